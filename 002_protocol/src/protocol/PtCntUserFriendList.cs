/*
 * Plain ArrayList subclass, so elements come back as object and need casting.
 */
namespace protocol
{
	public class PtCntUserFriendList : System.Collections.ArrayList
	{
		public PtCntUserFriendList() : base() {}
	}
}
