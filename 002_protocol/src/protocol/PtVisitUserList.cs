/*
 * Untyped ArrayList subclass, so readers cast each element they take out.
 */
namespace protocol
{
	public class PtVisitUserList : System.Collections.ArrayList
	{
		public PtVisitUserList() : base() {}
	}
}
