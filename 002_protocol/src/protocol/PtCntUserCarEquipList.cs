/*
 * Adds nothing to ArrayList, so it accepts objects of any type.
 */
namespace protocol
{
	public class PtCntUserCarEquipList : System.Collections.ArrayList
	{
		public PtCntUserCarEquipList() : base() {}
	}
}
