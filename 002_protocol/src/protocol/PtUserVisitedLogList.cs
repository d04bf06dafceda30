/*
 * ArrayList subclass with no fields or methods, so elements are untyped.
 */
namespace protocol
{
	public class PtUserVisitedLogList : System.Collections.ArrayList
	{
		public PtUserVisitedLogList() : base() {}
	}
}
