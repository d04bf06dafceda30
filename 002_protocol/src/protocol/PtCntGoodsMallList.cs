/*
 * Adds nothing to ArrayList, so items are plain objects that need casting.
 */
namespace protocol
{
	public class PtCntGoodsMallList : System.Collections.ArrayList
	{
		public PtCntGoodsMallList() : base() {}
	}
}
