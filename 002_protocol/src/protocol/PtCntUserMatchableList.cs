/*
 * ArrayList subclass carrying the player lists of race request OK replies.
 */
namespace protocol
{
	public class PtCntUserMatchableList : System.Collections.ArrayList
	{
		public PtCntUserMatchableList() : base() {}
	}
}
