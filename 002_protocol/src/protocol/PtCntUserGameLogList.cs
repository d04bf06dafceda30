/*
 * ArrayList subclass with only a default constructor that adds no behaviour.
 */
namespace protocol
{
	public class PtCntUserGameLogList : System.Collections.ArrayList
	{
		public PtCntUserGameLogList() : base() {}
	}
}
