/*
 * Untyped ArrayList subclass with only a default constructor.
 */
namespace protocol
{
	public class PtUserDailyDrawList : System.Collections.ArrayList
	{
		public PtUserDailyDrawList() : base() {}
	}
}
