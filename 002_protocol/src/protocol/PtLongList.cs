/*
 * Untyped ArrayList subclass, so values added to it are boxed as objects.
 */
namespace protocol
{
	public class PtLongList : System.Collections.ArrayList
	{
		public PtLongList() : base() {}
	}
}
