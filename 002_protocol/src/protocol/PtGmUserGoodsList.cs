/*
 * ArrayList subclass with only a default constructor, holding untyped elements.
 */
namespace protocol
{
	public class PtGmUserGoodsList : System.Collections.ArrayList
	{
		public PtGmUserGoodsList() : base() {}
	}
}
