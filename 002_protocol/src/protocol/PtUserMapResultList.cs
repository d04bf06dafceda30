/*
 * Untyped ArrayList subclass with no fields or methods of its own.
 */
namespace protocol
{
	public class PtUserMapResultList : System.Collections.ArrayList
	{
		public PtUserMapResultList() : base() {}
	}
}
