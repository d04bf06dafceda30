/*
 * Plain ArrayList subclass that accepts objects of any type.
 */
namespace protocol
{
	public class PtUserMessageList : System.Collections.ArrayList
	{
		public PtUserMessageList() : base() {}
	}
}
