/*
 * Untyped ArrayList subclass, so numbers added to it are boxed as objects.
 */
namespace protocol
{
	public class PtIntList : System.Collections.ArrayList
	{
		public PtIntList() : base() {}
	}
}
