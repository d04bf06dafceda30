/*
 * ArrayList subclass read in the middle of reply 4720, before three trailing ints.
 */
namespace protocol
{
	public class PtUserGroupRankList : System.Collections.ArrayList
	{
		public PtUserGroupRankList() : base() {}
	}
}
