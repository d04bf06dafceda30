/*
 * Plain ArrayList subclass whose elements are stored as plain objects.
 */
namespace protocol
{
	public class PtUserFriendList : System.Collections.ArrayList
	{
		public PtUserFriendList() : base() {}
	}
}
