/*
 * Untyped ArrayList subclass declaring nothing beyond its empty constructor.
 */
namespace protocol
{
	public class PtGmUserMapResultList : System.Collections.ArrayList
	{
		public PtGmUserMapResultList() : base() {}
	}
}
