/*
 * Untyped ArrayList subclass with no members of its own, so elements need casting.
 */
namespace protocol
{
	public class PtActiveCardList : System.Collections.ArrayList
	{
		public PtActiveCardList() : base() {}
	}
}
