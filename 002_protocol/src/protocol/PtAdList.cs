/*
 * An ArrayList subclass that adds nothing beyond the default constructor.
 */
using System.Collections;

namespace protocol
{
	public class PtAdList : System.Collections.ArrayList
	{
		public PtAdList() : base() {}
	}
}
