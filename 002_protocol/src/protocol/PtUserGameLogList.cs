/*
 * ArrayList subclass with no own members and only an empty constructor.
 */
namespace protocol
{
	public class PtUserGameLogList : System.Collections.ArrayList
	{
		public PtUserGameLogList() : base() {}
	}
}
