/*
 * ArrayList subclass decoded as the last field of message reply 4501.
 */
namespace protocol
{
	public class PtCntUserMessageList : System.Collections.ArrayList
	{
		public PtCntUserMessageList() : base() {}
	}
}
