/*
 * ArrayList subclass read by PtCntUserGoodsList_Read in each race reward reply.
 */
namespace protocol
{
	public class PtCntUserGoodsList : System.Collections.ArrayList
	{
		public PtCntUserGoodsList() : base() {}
	}
}
