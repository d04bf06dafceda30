/*
 * Untyped ArrayList subclass that declares nothing beyond its empty constructor.
 */
namespace protocol
{
	public class PtCntCarMallList : System.Collections.ArrayList
	{
		public PtCntCarMallList() : base() {}
	}
}
