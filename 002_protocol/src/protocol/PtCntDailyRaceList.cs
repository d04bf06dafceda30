/*
 * Plain ArrayList subclass that race reply 4754 decodes into after the type enum.
 */
namespace protocol
{
	public class PtCntDailyRaceList : System.Collections.ArrayList
	{
		public PtCntDailyRaceList() : base() {}
	}
}
