/*
 * Untyped ArrayList subclass, so any object can be added and items need casting.
 */
namespace protocol
{
	public class PtChampionshipsGroupList : System.Collections.ArrayList
	{
		public PtChampionshipsGroupList() : base() {}
	}
}
