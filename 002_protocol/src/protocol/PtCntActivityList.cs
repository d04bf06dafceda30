/*
 * ArrayList subclass with only a default constructor, and its elements are untyped.
 */
namespace protocol
{
	public class PtCntActivityList : System.Collections.ArrayList
	{
		public PtCntActivityList() : base() {}
	}
}
