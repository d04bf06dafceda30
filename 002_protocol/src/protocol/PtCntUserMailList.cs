/*
 * Plain ArrayList subclass declaring only a default constructor and nothing else.
 */
namespace protocol
{
	public class PtCntUserMailList : System.Collections.ArrayList
	{
		public PtCntUserMailList() : base() {}
	}
}
