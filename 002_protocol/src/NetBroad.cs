/*
 * Connects the bulletin board to the server and to the game's data and UI. Each request method
 * builds a byte payload with SendCallback and sends it on the shared Netbase session
 * `netbase.m_asSid`. Replies and server pushes arrive through the On_CS2C_ callbacks. Board-list
 * pages are stored in GameData, and the reply to page 1 requests any later pages. Send and comment
 * results go to the chat event handler, while shield, unshield, set-top and comment-removal pushes
 * are only logged. The single instance keeps the NetControl.netbase and GameData.instance values
 * it read when it was created.
 */
using UnityEngine;

using protocol.BroadProto.ClientRequest;
using protocol.BroadProto.ClientCallback;
using protocol;
using dataprotocol;

/// <summary>
/// 处理公告栏数据
/// </summary>
public class NetBroad : IReceiveRequest
{
    /// <summary>
    /// Connection used by every request method; it is read once in the constructor and not
    /// refreshed, so a later Netbase replacement is not seen here.
    /// </summary>
    private Netbase netbase;
    private GameData mGameData;

    /// <summary>
    /// Private, so the only way to get an object is the instance property below.
    /// </summary>
    private NetBroad()
    {
        netbase = NetControl.netbase;
        mGameData = GameData.instance;
    }
    //单例
    private static NetBroad sInstance = null;
    /// <summary>
    /// Created on the first read and reused afterwards, so every caller shares the same netbase and
    /// mGameData captured at that moment.
    /// </summary>
    public static NetBroad instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetBroad();
            }
            return sInstance;
        }
    }

    #region IReceiveRequest 成员
    /// <summary>
    /// Handles one page of the board list; every page, including empty ones, is merged into
    /// GameData before anything else.
    /// </summary>
    public void On_CS2C_GetUserBroadListOK(string langType, byte gettype, byte pageno, byte totalpage, PtCntUserBroadList broadlist, int sessionID)
    {
        mGameData.Receive_MyUserBroadInfo(ref broadlist);
        if (pageno == 1)
        {
            // Only the reply to page 1 fans out requests for the remaining pages, so later pages
            // never request again. For example, totalpage 3 on page 1 sends requests for pages 2
            // and 3. With totalpage 0 or 1 the loop body does not run.
            for (byte i = 2; i <= totalpage; i++)
            {
                // Follow-up pages use the langType of this reply and gettype 0.
                GetUserBroadList(langType,0,i);
            }
        }

        // Completion is reported when the reply's pageno equals totalpage, or when totalpage is 0
        // for an empty board. For example, a single-page board (page 1 of 1) reports at once.
        if(pageno==totalpage || totalpage==0)
        {
            ModuleManager.GetSceneMainEventHandler().DataRequestOK(DataStyle.DataRequestType.GetUserBroadList);
        }
    }

	/// <summary>
	/// Only logged: no DataRequestOK is sent for GetUserBroadList on failure, so anything waiting
	/// on that signal is not told here.
	/// </summary>
	public void On_CS2C_GetUserBroadListFail(PtKeyValueInfo errinfo, string langType, byte gettype, byte pageno, int sessionID)
    {
        Debuger.Log("获取留言信息失败:" + errinfo.Value);
    }

	public void On_CS2C_SendUserBroadFail(PtKeyValueInfo errinfo, string langType, string broadContext, int sessionID)
    {
        Debuger.Log("On_CS2C_SendUserBroadFail:" + errinfo.Value);
        // Only the error text is forwarded; the language and the content that failed are dropped.
        ModuleManager.GetChatEventHandler().SendUserBroadFail(errinfo.Value);
    }

	public void On_CS2C_SendUserBroadOK(PtCntUserBroadInfo userbroad, int sessionID)
    {
        Debuger.Log("On_CS2C_SendUserBroadOK:" + userbroad.BroadID);
        // The protocol record is converted to the shared-info form by DataConvert before the UI
        // sees it; the same conversion is used for pushed new posts below.
        ModuleManager.GetChatEventHandler().SendUserBroadOK(DataConvert.PtCntUserBroadInfo2ShareInfo(userbroad));
    }

	public void On_CS2C_HasOneSendUserBroad(PtCntUserBroadInfo userbroad, int sessionID)
    {
        Debuger.Log("有新的玩家公告信息:" + userbroad.BroadID);
        ModuleManager.GetChatEventHandler().HasOneSendUserBroad(DataConvert.PtCntUserBroadInfo2ShareInfo(userbroad));
    }

    public void On_CS2C_HasOneDelUserBroad(long broadid, string deltime, int sessionID)
    {
        Debuger.Log("有玩家公告信息被删除:" + broadid);
        ModuleManager.GetChatEventHandler().HasOneDeleteUserBroad(broadid);
    }

	/// <summary>
	/// Shield, unshield, set-top and unset-top pushes only log; neither GameData nor the chat
	/// handler is updated by them.
	/// </summary>
	public void On_CS2C_HasOneShieldUserBroad(long broadid, string shieldtime, int sessionID)
    {
        Debuger.Log("有玩家公告信息被屏蔽:" + broadid);
    }

	public void On_CS2C_HasOneUnShieldUserBroad(long broadid, string broadContext, string shieldtime, int sessionID)
    {
        Debuger.Log("On_CS2C_HasOneUnShieldUserBroad:" + broadid);
    }

	public void On_CS2C_HasOneSetTopUserBroad(long broadid, string settoptime, int sessionID)
    {
        Debuger.Log("On_CS2C_HasOneSetTopUserBroad" + broadid);
    }

	public void On_CS2C_HasOneUnsetTopUserBroad(long broadid, string settoptime, int sessionID)
    {
        Debuger.Log("On_CS2C_HasOneUnsetTopUserBroad");
    }

	public void On_CS2C_CommentUserBroadFail(PtKeyValueInfo errinfo, long broadid, string commentContext, int sessionID)
    {
        Debuger.Log("On_CS2C_CommentUserBroadFail");
        ModuleManager.GetChatEventHandler().CommentUserBroadFail(errinfo.Value);
    }

	public void On_CS2C_CommentUserBroadOK(PtCntUserBroadCommentInfo broadcomment, int sessionID)
    {
        Debuger.Log("On_CS2C_CommentUserBroadOK");
        // Only the board ID reaches the UI, not the comment itself, so the handler must fetch
        // comments again if it needs the text.
        ModuleManager.GetChatEventHandler().CommentUserBroadOK(broadcomment.BroadID);
    }

	public void On_CS2C_HasOneCommentUserBroad(PtCntUserBroadCommentInfo broadcomment, int sessionID)
    {
        Debuger.Log("On_CS2C_HasOneCommentUserBroad");
        ModuleManager.GetChatEventHandler().BroadHasOneComment(broadcomment.BroadID);
    }

	public void On_CS2C_HasOneDelUserBroadComment(long broadid, int commentid, string deltime, int sessionID)
    {
        Debuger.Log("On_CS2C_HasOneDelUserBroadComment");
    }

	public void On_CS2C_HasOneShieldUserBroadComment(long broadid, int commentid, string shieldtime, int sessionID)
    {
        Debuger.Log("On_CS2C_HasOneShieldUserBroadComment");
    }

	public void On_CS2C_HasOneUnShieldUserBroadComment(long broadid, int commentid, string commentContext, string shieldtime, int sessionID)
    {
        Debuger.Log("On_CS2C_HasOneUnShieldUserBroadComment");
    }

	public void On_CS2C_GetUserBroadCommentOK(long broadid, byte pageno, byte totalpage, PtCntUserBroadCommentList commentlist, int sessionID)
    {
        Debuger.Log("On_CS2C_GetUserBroadCommentOK：" + broadid + "|" + pageno);

        // Comment pages go to the UI with their paging values unchanged; unlike the board list, no
        // follow-up pages are requested here.
        ModuleManager.GetChatEventHandler().GetUserBroadCommentOK(broadid, pageno, totalpage, commentlist);
    }

	public void On_CS2C_GetUserBroadCommentFail(PtKeyValueInfo errinfo, long broadid, byte pageno, int sessionID)
    {
        Debuger.Log("On_CS2C_GetUserBroadCommentFail" + errinfo.Value);

        ModuleManager.GetChatEventHandler().GetUserBroadCommentFail(errinfo.Value);
    }
    #endregion
    #region 请求
    /// <summary>
    /// All four request methods share one pattern: SendCallback serializes the arguments, and
    /// Netbase sends them on `m_asSid`. Results come back later through the callbacks above.
    /// Follow-up list pages pass gettype 0.
    /// </summary>
    public void GetUserBroadList(string langType, byte gettype, byte pageno)
    {
        byte[] data = SendCallback.C2CS_GetUserBroadList(langType, gettype, pageno);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    public void SendUserBroad(string langType, string broadContext)
    {
        byte[] data = SendCallback.C2CS_SendUserBroad(langType, broadContext);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    public void CommentUserBroad(long broadid, string commentContext)
    {
        byte[] data = SendCallback.C2CS_CommentUserBroad(broadid, commentContext);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    public void GetUserBroadComment(long broadid, byte pageno)
    {
        byte[] data = SendCallback.C2CS_GetUserBroadComment(broadid, pageno);
        netbase.SendMsg(netbase.m_asSid, data);
    }
    #endregion
}
