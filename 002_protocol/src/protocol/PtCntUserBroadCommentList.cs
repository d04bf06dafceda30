/*
 * Untyped ArrayList subclass with only a default constructor and no other members.
 */
namespace protocol
{
	public class PtCntUserBroadCommentList : System.Collections.ArrayList
	{
		public PtCntUserBroadCommentList() : base() {}
	}
}
