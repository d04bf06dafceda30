/*
 * ArrayList subclass with no own members, produced by METHODS for race reply 4722.
 */
namespace protocol
{
	public class PtChampionshipsUserAwardList : System.Collections.ArrayList
	{
		public PtChampionshipsUserAwardList() : base() {}
	}
}
