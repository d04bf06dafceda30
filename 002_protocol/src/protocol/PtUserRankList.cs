/*
 * Untyped ArrayList subclass declaring only an empty constructor.
 */
namespace protocol
{
	public class PtUserRankList : System.Collections.ArrayList
	{
		public PtUserRankList() : base() {}
	}
}
