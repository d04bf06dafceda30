/*
 * Plain ArrayList subclass with only a default constructor and nothing more.
 */
namespace protocol
{
	public class PtUserTaskList : System.Collections.ArrayList
	{
		public PtUserTaskList() : base() {}
	}
}
