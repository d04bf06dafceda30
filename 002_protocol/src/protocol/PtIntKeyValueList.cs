/*
 * ArrayList subclass with no fields or methods, so elements are untyped.
 */
namespace protocol
{
	public class PtIntKeyValueList : System.Collections.ArrayList
	{
		public PtIntKeyValueList() : base() {}
	}
}
