using DataStyle;
using dataprotocol;
using protocol;
using protocol.GameLogProto.ClientCallback;
using protocol.GameLogProto.ClientRequest;
using UnityEngine;

/// <summary>
/// Paged player activity logs per EnumGameLogType. Pages are stored in GameData, and per-type
/// completion is reported to the main scene handler.
/// </summary>
public class NetGameLog : IReceiveRequest
{

    #region  成员变量

    private static NetGameLog sInstance;
    Netbase netbase;
    GameData mGameData;
    #endregion

    #region 构造和属性
    private NetGameLog()
    {
        netbase = NetControl.netbase;
        mGameData = GameData.instance;
    }

    public static NetGameLog instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetGameLog();
            }
            return sInstance;                
        }
    }
    #endregion

    #region 接受接口
    /// <summary>
    /// 获取我的用户日志列表成功
    /// </summary>
    /// <param name="logtype"></param>
    /// <param name="pageno"></param>
    /// <param name="totalpage"></param>
    /// <param name="gameloglist"></param>
    /// <param name="sessionID"></param>
	public void On_BS2C_GetMyGameLogListOK( EnumGameLogType logtype, byte pageno, byte totalpage, PtCntUserGameLogList gameloglist, int sessionID )
    {
        mGameData.Receive_MyUserGameLogInfo( ref gameloglist );
        // At most 3 pages are ever fetched. Example: totalpage 7 gives 3, so pages 2 and 3 are
        // requested. Completion is compared with this clamped value, not with totalpage, so it
        // fires on page 3, and an empty list of totalpage 0 completes on page 1.
        int totalpagemax = Mathf.Clamp((int)totalpage, 1, 3);
        // Only the page 1 reply fans out. Pages from other types arrive interleaved, but each
        // request carries its own logtype.
        if (pageno == 1)
        {
            for (byte i = 2; i <= Mathf.Clamp((int)totalpage,0,3); i++)
            {
                GetMyGameLogList(logtype, i);
            }
        }

        // Only the Expense, Event and FriendApply types report completion. The other types are
        // stored but signal nothing.
        switch (logtype)
        {
            case EnumGameLogType.EGLT_Unknown:
                break;
            case EnumGameLogType.EGLT_CommentMe:
                break;
            case EnumGameLogType.EGLT_Expense:
                if (pageno == totalpagemax)
                {
                    //收齐了
                    ModuleManager.GetSceneMainEventHandler().DataRequestOK(DataRequestType.GetExpenseLogList);
                }                
                break;
            case EnumGameLogType.EGLT_Event:
                if (pageno == totalpagemax)
                {
                    //收齐了
                    ModuleManager.GetSceneMainEventHandler().DataRequestOK(DataRequestType.GetEventLogList);
                }  
                break;
            case EnumGameLogType.EGLT_FriendApply:
                if (pageno == totalpagemax)
                {
                    //收齐了
                    ModuleManager.GetSceneMainEventHandler().DataRequestOK(DataRequestType.GetFriendApplyLogList);
                }  
                break;
            case EnumGameLogType.EGLT_SelfRec:
                break;
        }
    }
    /// <summary>
    /// 获取本人游戏日志列表失败
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="logtype"></param>
    /// <param name="pageno"></param>
    /// <param name="sessionID"></param>
    public void On_BS2C_GetMyGameLogListFail(PtKeyValueInfo errinfo, EnumGameLogType logtype, byte pageno, int sessionID)
    {
        Debuger.Log("获取游戏日志列表失败，将重试:" + errinfo.Value);
        GetMyGameLogList(logtype, pageno);
    }
    /// <summary>
    /// 有新的游戏日志
    /// </summary>
    /// <param name="gamelog"></param>
    public void On_BS2C_HasAddOneGameLog(PtCntUserGameLogInfo gamelog, int sessionID)
    {
        Debuger.Log("有新的游戏日志消息：" + gamelog.LogType);
        ModuleManager.GetSceneMainEventHandler().HasAddOneGameLog(gamelog);
    }

    #endregion

    /// <summary>
    /// 获取玩家日志
    /// </summary>
    /// <param name="pageno">页数</param>
    /// <param name="logtype">参看日志类型</param>
    public void GetMyGameLogList(EnumGameLogType logtype, byte pageno)
    {
        byte[] callbackparams = SendCallback.C2BS_GetMyGameLogList(logtype, pageno);
        netbase.SendMsg(netbase.m_asSid, callbackparams);
    }
}
