/*
 * Adds nothing to ArrayList beyond a default constructor.
 */
namespace protocol
{
	public class PtThreeElementList : System.Collections.ArrayList
	{
		public PtThreeElementList() : base() {}
	}
}
