/*
 * Adds nothing to ArrayList, so readers must cast each item they take out.
 */
namespace protocol
{
	public class PtGmUserLevelModeScoreList : System.Collections.ArrayList
	{
		public PtGmUserLevelModeScoreList() : base() {}
	}
}
