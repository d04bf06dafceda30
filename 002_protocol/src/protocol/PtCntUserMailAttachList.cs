/*
 * Adds nothing to ArrayList, so items are untyped and readers must cast.
 */
namespace protocol
{
	public class PtCntUserMailAttachList : System.Collections.ArrayList
	{
		public PtCntUserMailAttachList() : base() {}
	}
}
