/*
 * Untyped ArrayList subclass with no fields or methods of its own.
 */
namespace protocol
{
	public class PtCntUserExchangeTypeGoodsList : System.Collections.ArrayList
	{
		public PtCntUserExchangeTypeGoodsList() : base() {}
	}
}
