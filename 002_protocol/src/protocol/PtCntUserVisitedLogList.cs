/*
 * Adds nothing to ArrayList, so its elements are stored as object.
 */
namespace protocol
{
	public class PtCntUserVisitedLogList : System.Collections.ArrayList
	{
		public PtCntUserVisitedLogList() : base() {}
	}
}
