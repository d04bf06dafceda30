/*
 * ArrayList subclass with no own members and only a default constructor.
 */
namespace protocol
{
	public class PtGmUserTaskList : System.Collections.ArrayList
	{
		public PtGmUserTaskList() : base() {}
	}
}
