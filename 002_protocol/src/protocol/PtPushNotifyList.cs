/*
 * Adds nothing to ArrayList, so readers must cast each element.
 */
namespace protocol
{
	public class PtPushNotifyList : System.Collections.ArrayList
	{
		public PtPushNotifyList() : base() {}
	}
}
