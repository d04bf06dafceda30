/*
 * Untyped ArrayList subclass, so readers must cast each item.
 */
namespace protocol
{
	public class PtUserGoodsList : System.Collections.ArrayList
	{
		public PtUserGoodsList() : base() {}
	}
}
