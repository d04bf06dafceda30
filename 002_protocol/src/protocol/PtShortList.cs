/*
 * ArrayList subclass, so values added to it are boxed as objects.
 */
namespace protocol
{
	public class PtShortList : System.Collections.ArrayList
	{
		public PtShortList() : base() {}
	}
}
