/*
 * Untyped ArrayList subclass with no fields or methods of its own.
 */
namespace protocol
{
	public class PtRolePropChangeList : System.Collections.ArrayList
	{
		public PtRolePropChangeList() : base() {}
	}
}
