/*
 * Untyped ArrayList subclass with no members beyond its empty constructor.
 */
namespace protocol
{
	public class PtCntUserLevelModeScoreList : System.Collections.ArrayList
	{
		public PtCntUserLevelModeScoreList() : base() {}
	}
}
