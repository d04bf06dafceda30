/*
 * Untyped ArrayList subclass, so its items need casting when read.
 */
namespace protocol
{
	public class PtGuildJoinApplyList : System.Collections.ArrayList
	{
		public PtGuildJoinApplyList() : base() {}
	}
}
