/*
 * Adds nothing to ArrayList, so it accepts objects of any type.
 */
namespace protocol
{
	public class PtGuildList : System.Collections.ArrayList
	{
		public PtGuildList() : base() {}
	}
}
