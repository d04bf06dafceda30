/*
 * Plain ArrayList subclass with only a default constructor and no other members.
 */
namespace protocol
{
	public class PtInviteValueList : System.Collections.ArrayList
	{
		public PtInviteValueList() : base() {}
	}
}
