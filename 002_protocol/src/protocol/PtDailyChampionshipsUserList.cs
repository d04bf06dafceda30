/*
 * Untyped ArrayList subclass, so any object may be added to it.
 */
namespace protocol
{
	public class PtDailyChampionshipsUserList : System.Collections.ArrayList
	{
		public PtDailyChampionshipsUserList() : base() {}
	}
}
