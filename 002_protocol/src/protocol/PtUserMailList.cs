/*
 * Adds nothing to ArrayList, so elements come back typed as object.
 */
namespace protocol
{
	public class PtUserMailList : System.Collections.ArrayList
	{
		public PtUserMailList() : base() {}
	}
}
