/*
 * ArrayList subclass declaring only a constructor, so elements come back as object.
 */
namespace protocol
{
	public class PtUserBroadList : System.Collections.ArrayList
	{
		public PtUserBroadList() : base() {}
	}
}
