/*
 * Adds nothing to ArrayList, so its items are stored as object.
 */
namespace protocol
{
	public class PtUserTaskCondList : System.Collections.ArrayList
	{
		public PtUserTaskCondList() : base() {}
	}
}
