/*
 * Forwards activity requests to the mall network layer: the list is requested with argument 0, and
 * an award claim is sent only when the activity's state allows it.
 */
using dataprotocol;
using protocol;

public class ActivityManager : BaseGameManager<ActivityManager>, IActivityLogicHandler
{
    private NetMall mNetMall;
    

    protected override void OnInit()
    {
        mNetMall = NetMall.instance;

    }
    public void GetActivityList()
    {
        mNetMall.GetActivityList(0);
    }
    public bool TakeActivityAward(CntActivityInfo CInfo)
    {
        if (CInfo.State != DataStyle.ActivityState.CanGetAward)
        {
            return false;
        }
        mNetMall.TakeActivityAward((byte)CInfo.ActivityType, CInfo.ActivityID);
        return true;
    }
}
