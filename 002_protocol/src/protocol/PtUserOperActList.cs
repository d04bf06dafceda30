/*
 * ArrayList subclass with no own members, so elements need casting.
 */
namespace protocol
{
	public class PtUserOperActList : System.Collections.ArrayList
	{
		public PtUserOperActList() : base() {}
	}
}
