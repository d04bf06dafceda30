/*
 * Untyped ArrayList subclass that accepts objects of any type.
 */
namespace protocol
{
	public class PtUserCarEquipList : System.Collections.ArrayList
	{
		public PtUserCarEquipList() : base() {}
	}
}
