/*
 * Plain ArrayList subclass that race replies 4757 decode into through METHODS.
 */
namespace protocol
{
	public class PtCntAcceptRaceAwardList : System.Collections.ArrayList
	{
		public PtCntAcceptRaceAwardList() : base() {}
	}
}
