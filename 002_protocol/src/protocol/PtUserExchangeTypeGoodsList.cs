/*
 * Adds nothing to ArrayList, so items need casting when read.
 */
namespace protocol
{
	public class PtUserExchangeTypeGoodsList : System.Collections.ArrayList
	{
		public PtUserExchangeTypeGoodsList() : base() {}
	}
}
