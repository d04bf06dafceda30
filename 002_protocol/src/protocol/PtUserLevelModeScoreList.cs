/*
 * Plain ArrayList subclass declaring nothing beyond its constructor.
 */
namespace protocol
{
	public class PtUserLevelModeScoreList : System.Collections.ArrayList
	{
		public PtUserLevelModeScoreList() : base() {}
	}
}
