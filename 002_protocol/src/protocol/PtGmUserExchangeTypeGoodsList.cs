/*
 * Plain ArrayList subclass with no fields or methods of its own.
 */
namespace protocol
{
	public class PtGmUserExchangeTypeGoodsList : System.Collections.ArrayList
	{
		public PtGmUserExchangeTypeGoodsList() : base() {}
	}
}
