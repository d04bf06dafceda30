/*
 * ArrayList subclass read in the middle of reply 4748, before the trailing RankNum int.
 */
namespace protocol
{
	public class PtUserWorldBossFightRankList : System.Collections.ArrayList
	{
		public PtUserWorldBossFightRankList() : base() {}
	}
}
