/*
 * Plain ArrayList subclass declaring nothing beyond its empty constructor.
 */
namespace protocol
{
	public class PtWorldBossFightUserAwardList : System.Collections.ArrayList
	{
		public PtWorldBossFightUserAwardList() : base() {}
	}
}
