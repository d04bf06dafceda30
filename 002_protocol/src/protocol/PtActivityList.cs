/*
 * Adds nothing to ArrayList, so elements are plain objects that readers must cast.
 */
namespace protocol
{
	public class PtActivityList : System.Collections.ArrayList
	{
		public PtActivityList() : base() {}
	}
}
