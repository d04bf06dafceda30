/*
 * Plain ArrayList subclass with only an empty constructor and untyped items.
 */
namespace protocol
{
	public class PtCntUserTaskList : System.Collections.ArrayList
	{
		public PtCntUserTaskList() : base() {}
	}
}
