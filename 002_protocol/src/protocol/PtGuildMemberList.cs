/*
 * Plain ArrayList subclass declaring only an empty constructor.
 */
namespace protocol
{
	public class PtGuildMemberList : System.Collections.ArrayList
	{
		public PtGuildMemberList() : base() {}
	}
}
