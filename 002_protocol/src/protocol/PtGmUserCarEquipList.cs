/*
 * Adds nothing to ArrayList, so elements come back typed as object.
 */
namespace protocol
{
	public class PtGmUserCarEquipList : System.Collections.ArrayList
	{
		public PtGmUserCarEquipList() : base() {}
	}
}
