/*
 * Plain ArrayList subclass declaring nothing beyond its empty constructor.
 */
namespace protocol
{
	public class PtLuckyDrawItemList : System.Collections.ArrayList
	{
		public PtLuckyDrawItemList() : base() {}
	}
}
