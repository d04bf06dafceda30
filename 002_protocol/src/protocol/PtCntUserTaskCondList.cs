/*
 * Untyped ArrayList subclass with no own members, so its elements need casting.
 */
namespace protocol
{
	public class PtCntUserTaskCondList : System.Collections.ArrayList
	{
		public PtCntUserTaskCondList() : base() {}
	}
}
