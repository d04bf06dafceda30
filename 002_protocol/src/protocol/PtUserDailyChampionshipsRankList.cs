/*
 * ArrayList subclass read in the middle of reply 4740, before the trailing RankNum int.
 */
namespace protocol
{
	public class PtUserDailyChampionshipsRankList : System.Collections.ArrayList
	{
		public PtUserDailyChampionshipsRankList() : base() {}
	}
}
