/*
 * Adds no members to ArrayList, so elements come back typed as object.
 */
namespace protocol
{
	public class PtChampionshipsUserList : System.Collections.ArrayList
	{
		public PtChampionshipsUserList() : base() {}
	}
}
