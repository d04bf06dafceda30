/*
 * ArrayList subclass with only a default constructor and untyped elements.
 */
namespace protocol
{
	public class PtOnlineUserList : System.Collections.ArrayList
	{
		public PtOnlineUserList() : base() {}
	}
}
