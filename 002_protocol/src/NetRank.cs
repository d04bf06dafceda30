/// <summary>
/// Receives rank-protocol replies and sends rank requests over the shared network connection, as a
/// lazily created singleton. A user-rank fetch starts with a GetUserRank call for page 1. The reply
/// to page 1 sends requests for the remaining pages, and each page's list is handed to GameData.
/// The scene handler is told the data is ready when the last page number arrives. Map result rank
/// replies are forwarded to the race data handler.
/// </summary>
public class NetRank : protocol.RankProto.ClientRequest.IReceiveRequest
{
    private static NetRank sInstance = null;

    private Netbase netbase = null;
    private GameData mGameData=null;

    private NetRank()
    {
        netbase = NetControl.netbase;
        mGameData = GameData.instance;
    }
    public static NetRank instance
    {
        // Created on first access. The constructor reads NetControl.netbase and GameData.instance
        // once, so both must be set before the first use, and later changes to them are not picked
        // up.
        get { if (sInstance == null) { sInstance = new NetRank(); } return sInstance; }
    }


    public void On_RS2C_GetUserRankOK(protocol.EnumUserRankType ranktype, int pageno, int pagetotal, protocol.PtUserRankList ranklist, int sessionID)
    {
		Debuger.Log("获取排行信息成功"+ranktype);
		// Every page, first or later, is passed to GameData with its rank type.
		mGameData.Receive_MyUserRankInfo(ranktype, ref ranklist);

		// Caps the fan-out at ten pages. A server total of 15 becomes 10, so pages 11 to 15 are
		// never requested, and a negative total becomes 0.
		pagetotal = UnityEngine.Mathf.Clamp(pagetotal,0,10);
        // Only the first page sends requests for the rest, so replies for later pages don't
        // request anything again. With pagetotal 4, page 1 sends requests for pages 2, 3 and 4.
        if (pageno == 1)
        {
            for (int i = 2; i <= pagetotal; i++)
            {
                GetUserRank(ranktype, i);
            }
        }
        // Completion depends on the page number alone: it fires for the reply whose page equals
        // the clamped total, or at once when there are no pages. With a single page, page 1 is
        // both first and last and fires right away.
        if (pageno == pagetotal || pagetotal == 0)
        {
            // Any other rank type is stored but signals nothing.
            switch (ranktype)
            {
                case protocol.EnumUserRankType.EURT_UserLevel:
                    ModuleManager.GetSceneMainEventHandler().DataRequestOK(DataStyle.DataRequestType.GetUserLevelRank);
                    break;
                case protocol.EnumUserRankType.EURT_PraisedNum:
                    ModuleManager.GetSceneMainEventHandler().DataRequestOK(DataStyle.DataRequestType.GetUserPraisedRank);
                    break;
                case protocol.EnumUserRankType.EURT_PremierCupNum:
                    ModuleManager.GetSceneMainEventHandler().DataRequestOK(DataStyle.DataRequestType.GetUserCupRank);
                    break;
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Failure is only logged, so no DataRequestOK is raised for this rank type.
    /// </summary>
    public void On_RS2C_GetUserRankFail(protocol.PtKeyValueInfo errinfo, protocol.EnumUserRankType ranktype, int pageno, int sessionID)
    {
        Debuger.Log("获取排行信息失败:" + errinfo.Value);
    }
    public void On_RS2C_GetMyUserRankNoOK(protocol.EnumUserRankType ranktype, int myRankNo, protocol.PtUserRankInfo myRank, int sessionID)
    {

    }
    public void On_RS2C_GetMyUserRankNoFail(protocol.PtKeyValueInfo errinfo, protocol.EnumUserRankType ranktype, int sessionID)
    {
    }
    public void On_RS2C_GetMyPeripheryUserRankNoOK(protocol.EnumUserRankType ranktype, byte radius, int myRankNo, protocol.PtUserRankInfo myRank, protocol.PtUserRankList myFrontRankList, protocol.PtUserRankList myBehindRankList, int sessionID)
    {
    }
    public void On_RS2C_GetMyPeripheryUserRankNoFail(protocol.PtKeyValueInfo errinfo, protocol.EnumUserRankType ranktype, byte radius, int sessionID)
    {
    }
    public void On_RS2C_GetGameRankOK(protocol.EnumUserRankType ranktype, protocol.PtUserRankList topranklist, protocol.PtUserRankList nearranklist, int sessionID)
    {
    }
    public void On_RS2C_GetGameRankFail(protocol.PtKeyValueInfo errinfo, protocol.EnumUserRankType ranktype, int sessionID)
    {
    }

    public void On_RS2C_GetMapResultRankOK(int MapID, protocol.EnumMapResultRankType ResultType, protocol.PtUserRankList TopRankList, int MyRankNo, int MyBestResult, int sessionID)
    {
      
        Debuger.Log("On_RS2C_GetMapResultRankOK"+ResultType);
        ModuleManager.GetRaceDataEventHandler().GetMapResultRankOK( MapID,  ResultType, ref TopRankList,  MyRankNo,  MyBestResult); 
    }
    public void On_RS2C_GetMapResultRankFail(protocol.PtKeyValueInfo errinfo, int MapID, protocol.EnumMapResultRankType ResultType, int sessionID)
    {
        Debuger.Log("On_RS2C_GetMapResultRankFail");
        ModuleManager.GetRaceDataEventHandler().GetMapResultRankFail(errinfo.Value);
    }
    /// <summary>
    /// Also called by On_RS2C_GetUserRankOK to fetch pages 2 onward.
    /// </summary>
    public void GetUserRank(protocol.EnumUserRankType ranktype, int pageno)
    {
        byte[] sendbytes = protocol.RankProto.ClientCallback.SendCallback.C2RS_GetUserRank(ranktype, pageno);
        netbase.SendMsg(netbase.m_asSid, sendbytes);
    }
    public void GetMapResultRank(int MapID, protocol.EnumMapResultRankType ResultType)
    {
        byte[] sendbytes = protocol.RankProto.ClientCallback.SendCallback.C2RS_GetMapResultRank(MapID, ResultType);
        netbase.SendMsg(netbase.m_asSid, sendbytes);
    }
}
