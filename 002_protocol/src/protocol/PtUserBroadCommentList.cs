/*
 * Plain ArrayList subclass with no own members and untyped items.
 */
namespace protocol
{
	public class PtUserBroadCommentList : System.Collections.ArrayList
	{
		public PtUserBroadCommentList() : base() {}
	}
}
