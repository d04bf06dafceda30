/*
 * Plain ArrayList subclass with only a default constructor and nothing more.
 */
namespace protocol
{
	public class PtFiveElementList : System.Collections.ArrayList
	{
		public PtFiveElementList() : base() {}
	}
}
