/*
 * ArrayList subclass declaring no fields or methods beyond its constructor.
 */
namespace protocol
{
	public class PtDailyChampionshipsUserAwardList : System.Collections.ArrayList
	{
		public PtDailyChampionshipsUserAwardList() : base() {}
	}
}
