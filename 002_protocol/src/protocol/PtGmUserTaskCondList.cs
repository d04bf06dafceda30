/*
 * Plain ArrayList subclass whose elements are stored as plain objects.
 */
namespace protocol
{
	public class PtGmUserTaskCondList : System.Collections.ArrayList
	{
		public PtGmUserTaskCondList() : base() {}
	}
}
