/*
 * Plain ArrayList subclass that declares no fields or methods beyond construction.
 */
namespace protocol
{
	public class PtCashLogList : System.Collections.ArrayList
	{
		public PtCashLogList() : base() {}
	}
}
