/*
 * ArrayList subclass that forms the entire body of race reply 4719.
 */
namespace protocol
{
	public class PtUserChampionshipsStateList : System.Collections.ArrayList
	{
		public PtUserChampionshipsStateList() : base() {}
	}
}
