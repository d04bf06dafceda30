/*
 * Adds nothing to ArrayList, so it accepts and returns plain objects.
 */
namespace protocol
{
	public class PtWorldBossFightUserList : System.Collections.ArrayList
	{
		public PtWorldBossFightUserList() : base() {}
	}
}
