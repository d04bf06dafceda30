/*
 * Plain ArrayList subclass with no fields or methods beyond construction.
 */
namespace protocol
{
	public class PtUserCarList : System.Collections.ArrayList
	{
		public PtUserCarList() : base() {}
	}
}
