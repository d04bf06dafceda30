/*
 * ArrayList subclass with only a default constructor, holding untyped object items.
 */
namespace protocol
{
	public class PtByteList : System.Collections.ArrayList
	{
		public PtByteList() : base() {}
	}
}
