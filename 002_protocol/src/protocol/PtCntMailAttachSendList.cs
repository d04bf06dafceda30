/*
 * ArrayList subclass with no own members, whose elements are stored as object.
 */
namespace protocol
{
	public class PtCntMailAttachSendList : System.Collections.ArrayList
	{
		public PtCntMailAttachSendList() : base() {}
	}
}
