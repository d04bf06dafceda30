/*
 * Plain ArrayList subclass, so readers must cast each element they take out.
 */
namespace protocol
{
	public class PtCntUserBroadList : System.Collections.ArrayList
	{
		public PtCntUserBroadList() : base() {}
	}
}
