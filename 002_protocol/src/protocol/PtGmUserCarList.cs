/*
 * Untyped ArrayList subclass that declares only an empty constructor.
 */
namespace protocol
{
	public class PtGmUserCarList : System.Collections.ArrayList
	{
		public PtGmUserCarList() : base() {}
	}
}
