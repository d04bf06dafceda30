/*
 * ArrayList subclass with no own members, so its elements need casting.
 */
namespace protocol
{
	public class PtLoginValueList : System.Collections.ArrayList
	{
		public PtLoginValueList() : base() {}
	}
}
