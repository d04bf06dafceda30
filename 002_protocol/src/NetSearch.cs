/*
 * Sends player searches and active non-friend list requests, and routes the server's replies to
 * the friends event handler. A successful search reports only the first match, converted to a
 * share-info record. An empty result goes through the same failure path as a server error, using a
 * fixed code string. The non-friend list reply also tells the scene handler that this data request
 * is done.
 */
using System;

public class NetSearch : protocol.SearchProto.ClientRequest.IReceiveRequest
{
    private static NetSearch sInstance = null;

    private Netbase netbase = null;

    private NetSearch()
    {
        netbase = NetControl.netbase;
    }

    public static NetSearch instance
    {
        get { if (sInstance == null) { sInstance = new NetSearch(); } return sInstance; }
    }

    #region IReceiveRequest 成员

    public void On_RS2C_SearchPlayerOK(protocol.PtSearchedUserList searcheduserlist, byte cansearchup, byte cansearchdown, int sessionID)
    {
        Debuger.Log("查找玩家成功:" + searcheduserlist.Count);
        // Only element zero is used, and further matches in the list are dropped. An empty list is
        // reported as a failure with a fixed code instead of a server errinfo.
        if (searcheduserlist.Count > 0)
        {
            // The element is cast explicitly, so an element of another type would throw
            // InvalidCastException.
            dataprotocol.CntUserShareInfo sinfo = dataprotocol.DataConvert.PtSearchedUserInfo2ShareInfo((protocol.PtSearchedUserInfo)searcheduserlist[0]);
            ModuleManager.GetFriendsEventHandler().OnSearchPlayerOK(sinfo);
        }
        else
        {
            ModuleManager.GetFriendsEventHandler().OnSearchPlayerFail("10041");
        }
    }

    public void On_RS2C_SearchPlayerFail(protocol.PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("查找玩家失败：" + errinfo.Value);
        ModuleManager.GetFriendsEventHandler().OnSearchPlayerFail(errinfo.Value);
    }

    /// <summary>
    /// Left empty, so this reply changes nothing.
    /// </summary>
    public void On_RS2C_GetOnlinePlayerListOK(protocol.PtOnlineUserList onlineuserlist, byte cangetup, byte cangetdown, int sessionID)
    {
    }

    public void On_RS2C_GetOnlineNonfriendsListOK(protocol.PtOnlineUserList onlineuserlist, byte cangetup, byte cangetdown, int sessionID)
    {

        Debuger.Log(string.Format("获取活跃用户成功:{0}可向上{1}可向下{2}", onlineuserlist.Count, cangetup, cangetdown));
        ModuleManager.GetFriendsEventHandler().OnGetOnlineNonfriendsListOK(onlineuserlist, cangetup, cangetdown);
        // Sent after the friends handler has the list, so the completion signal follows the data
        // update.
        ModuleManager.GetSceneMainEventHandler().DataRequestOK(DataStyle.DataRequestType.GetOnlineNonfriendsList);
    }

    #endregion

    #region 发送服务器请求

    public void SearchPlayer(int referuserid, byte searchupordown, byte genderflt, byte searchtype, string matchsearch)
    {
        byte[] sendbytes = protocol.SearchProto.ClientCallback.SendCallback.C2RS_SearchPlayer(referuserid, searchupordown, genderflt, searchtype, matchsearch);
        netbase.SendMsg(netbase.m_asSid, sendbytes);
    }
  

    public void GetOnlineNonfriendsList(int referuserid, byte getupordown)
    {
        byte[] sendbytes = protocol.SearchProto.ClientCallback.SendCallback.C2RS_GetOnlineNonfriendsList(referuserid, getupordown);
        netbase.SendMsg(netbase.m_asSid, sendbytes);
    }

    #endregion 发送服务器请求
}
