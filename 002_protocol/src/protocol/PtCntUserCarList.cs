/*
 * ArrayList subclass declaring only an empty constructor, with untyped elements.
 */
namespace protocol
{
	public class PtCntUserCarList : System.Collections.ArrayList
	{
		public PtCntUserCarList() : base() {}
	}
}
