/*
 * Untyped ArrayList subclass with only an empty constructor, so items need casting.
 */
namespace protocol
{
	public class PtStringList : System.Collections.ArrayList
	{
		public PtStringList() : base() {}
	}
}
