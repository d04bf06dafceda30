/*
 * Adds nothing to ArrayList, so items come back as object.
 */
namespace protocol
{
	public class PtKeyValueList : System.Collections.ArrayList
	{
		public PtKeyValueList() : base() {}
	}
}
