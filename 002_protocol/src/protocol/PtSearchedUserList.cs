/*
 * Plain ArrayList subclass whose items are stored as object.
 */
namespace protocol
{
	public class PtSearchedUserList : System.Collections.ArrayList
	{
		public PtSearchedUserList() : base() {}
	}
}
