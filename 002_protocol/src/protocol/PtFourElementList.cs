/*
 * ArrayList subclass with no own members, so items need casting when read.
 */
namespace protocol
{
	public class PtFourElementList : System.Collections.ArrayList
	{
		public PtFourElementList() : base() {}
	}
}
