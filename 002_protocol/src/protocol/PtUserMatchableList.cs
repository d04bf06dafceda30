/*
 * ArrayList subclass with only a default constructor, holding untyped items.
 */
namespace protocol
{
	public class PtUserMatchableList : System.Collections.ArrayList
	{
		public PtUserMatchableList() : base() {}
	}
}
