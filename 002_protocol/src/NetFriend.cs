/*
 * Handles the friend and house-visit protocol. Request methods build payloads with SendCallback
 * and send them on the shared Netbase session, and the On_BS2C_ and On_LS2C_ callbacks handle the
 * replies and pushes. The friend-list reply fills GameData before refreshing the friends logic and
 * reporting DataRequestOK. Friend login and logout only update GameData. Most other results go to
 * the friends event handler, and an added friend also shows a prompt. Room-chat, give-action-force
 * and room-owner-give callbacks are empty, and add-friend results are only logged. The single
 * instance keeps the NetControl.netbase and GameData.instance values it read when first created.
 */
using UnityEngine;
using System;

using protocol.FriendProto.ClientRequest;
using protocol.FriendProto.ClientCallback;
using protocol;
using dataprotocol;

/// <summary>
/// 处理好友服务器数据
/// </summary>
public class NetFriend : IReceiveRequest
{
    private Netbase netbase;
    private GameData mGameData;

    private NetFriend()
    {
        // Both references are read once, so all later requests and updates use the objects that
        // existed at first access.
        netbase = NetControl.netbase;
        mGameData = GameData.instance;
    }
    //单例
    private static NetFriend sInstance = null;
    /// <summary>
    /// Created on the first read and shared by every caller afterwards.
    /// </summary>
    public static NetFriend instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetFriend();
            }
            return sInstance;
        }
    }
    #region IReceiveRequest 成员
    public void On_BS2C_GetMyFriendListOK(byte orderid, byte sendover, PtCntUserFriendList friendlist, int friendlimit, int sessionID)
    {
        Debuger.Log("获取好友信息成功:" + friendlist.Count);

        // The limit and list are stored first, so RefreshFriendsInfo reads the new data. orderid
        // and sendover are not checked, so every OK reply is treated as the complete list and
        // reports DataRequestOK.
        mGameData.FriendLimit = friendlimit;
        mGameData.Receive_MyUserFriendsInfo(ref friendlist);
        ModuleManager.GetFriendsLogicHandler().RefreshFriendsInfo();
        ModuleManager.GetSceneMainEventHandler().DataRequestOK(DataStyle.DataRequestType.GetMyFriendList);
    }

    public void On_BS2C_GetMyFriendListFail(PtKeyValueInfo errinfo, int sessionID)
    {
        //接收失败 ->重复
        Debuger.Log("获取好友信息失败，将重试:" + errinfo.Value);
        // Each failure sends the same request again at once, with no count or delay, so repeated
        // failures keep requesting.
        GetMyFriendList();
    }

    public void On_BS2C_ApplyFriendFail(PtKeyValueInfo errinfo, int frienduserid, int sessionID)
    {
        Debuger.Log("On_BS2C_ApplyFriendFail" + errinfo.Value);
        ModuleManager.GetFriendsEventHandler().OnApplyFriendFail(errinfo.Value);
    }

    public void On_BS2C_ApplyFriendOK(int frienduserid, int sessionID)
    {
        Debuger.Log("On_BS2C_ApplyFriendOK" + frienduserid);
        ModuleManager.GetFriendsEventHandler().OnApplyFriendOK();
    }

    public void On_BS2C_AuditFriendApplyFail(PtKeyValueInfo errinfo, int applyuserid, byte auditresult, int sessionID)
    {
        Debuger.Log("On_BS2C_AuditFriendApplyFail" + errinfo.Value);
        ModuleManager.GetFriendsEventHandler().OnAuditFriendApplyFail(errinfo.Value);

    }

    public void On_BS2C_AuditFriendApplyOK(int applyuserid, byte auditresult, int sessionID)
    {
        Debuger.Log("On_BS2C_ApplyFriendOK" + applyuserid);
        ModuleManager.GetFriendsEventHandler().OnAuditFriendApplyOK(applyuserid, auditresult);
    }

    public void On_BS2C_NotifyAddFriend(PtCntUserFriendInfo friendinfo, int sessionID)
    {
        Debuger.Log("On_BS2C_NotifyAddFriend" + friendinfo.FriendUserID);
        // Converted to shared-info form once; the same object feeds the event handler and the role
        // name in the Index_100706 prompt.
        CntUserShareInfo usershareinfo = DataConvert.PtCntUserFriendInfo2ShareInfo(friendinfo);

        ModuleManager.GetFriendsEventHandler().OnAddOneFriend(usershareinfo);

        UIHelper.PopPromptMessage(LanguageConfig.Indexs.Index_100706, usershareinfo.RoleName, DataStyle.TextType.Succeed);
    }

    public void On_BS2C_AddFriendFail(PtKeyValueInfo errinfo, int frienduserid, int sessionID)
    {
        Debuger.Log("On_BS2C_AddFriendFail" + errinfo.Value);
    }

    public void On_BS2C_AddFriendOK(PtCntUserFriendInfo friendinfo, int sessionID)
    {
        Debuger.Log("On_BS2C_AddFriendOK" + friendinfo.FriendUserID);
    }

    public void On_BS2C_DelFriendFail(PtKeyValueInfo errinfo, int frienduserid, int sessionID)
    {
        Debuger.Log("On_BS2C_DelFriendFail" + errinfo.Value);
        ModuleManager.GetFriendsEventHandler().OnDeleteOneFriendFail(errinfo.Value);
    }

    public void On_BS2C_DelFriendOK(int frienduserid, int sessionID)
    {
        Debuger.Log("On_BS2C_DelFriendOK" + frienduserid);
        // This client's own deletion goes to OnDeleteOneFriendOK, while the notice below uses
        // OnDeleteOneFrined; both pass only the user ID.
        ModuleManager.GetFriendsEventHandler().OnDeleteOneFriendOK(frienduserid);
    }

    public void On_BS2C_NotifyPassiveDelFriend(int frienduserid, int sessionID)
    {
        Debuger.Log("On_BS2C_NotifyPassiveDelFriend" + frienduserid);
        ModuleManager.GetFriendsEventHandler().OnDeleteOneFrined(frienduserid);
    }

    public void On_BS2C_HaveFriendLogin(int frienduserid, int sessionID)
    {
        Debuger.Log("On_BS2C_HaveFriendLogin" + frienduserid);
        // Only GameData changes here; no UI event is raised by this class, so any display update
        // depends on GameData.
        mGameData.HaveFriendLogin(frienduserid);
    }

    public void On_BS2C_HaveFriendLogout(int frienduserid, int sessionID)
    {
        Debuger.Log("On_BS2C_HaveFriendLogout" + frienduserid);
        // Mirrors the login case: only GameData is updated.
        mGameData.HaveFriendLogout(frienduserid);
    }

    public void On_LS2C_OneInviteYouToVisit(int fromUserID, string fromRoleName, int sessionID)
    {
        Debuger.Log("On_LS2C_OneInviteYouToVisit" + fromUserID);
        // Only the sender's ID is forwarded; the role name in the message is dropped.
        ModuleManager.GetFriendsEventHandler().OneInviteYouToVisit(fromUserID);
    }

    public void On_LS2C_OneRefuseYourVisitInvite(int toUserID, string toRoleName, int sessionID)
    {
        Debuger.Log("On_LS2C_OneRefuseYourVisitInvite" + toUserID);
        ModuleManager.GetFriendsEventHandler().OneRefuseYourVisitInvite(toUserID);
    }

    public void On_LS2C_GetVisitListInHouseFail(PtKeyValueInfo errinfo, int houseOwnerUserID, int sessionID)
    {
        Debuger.Log("On_LS2C_GetVisitListInHouseFail" + errinfo.Value);

        ModuleManager.GetFriendsEventHandler().OnGetVisitListInHouseFail(errinfo.Value);
    }

    public void On_LS2C_GetVisitListInHouseOK(int houseOwnerUserID, PtVisitUserList visitUserList, int sendorder, byte sendover, int sessionID)
    {
        Debuger.Log("On_LS2C_GetVisitListInHouseOK" + visitUserList.Count);

        // The list is passed by ref, and sendorder and sendover are ignored, so each received
        // chunk is forwarded on its own.
        ModuleManager.GetFriendsEventHandler().OnGetVisitListInHouseOK(ref visitUserList);
    }

    public void On_LS2C_ChatInRoomFail(PtKeyValueInfo errinfo, int roomowneruserid, string chatmsg, int sessionID)
    {

    }

    public void On_LS2C_ChatInRoomOK(int roomowneruserid, string chatmsg, int sessionID)
    {

    }

    public void On_LS2C_HaveOneChatInRoom(int roomowneruserid, int senduserid, string sendrolename, string chatmsg, int sessionID)
    {

    }

    public void On_LS2C_GiveActionForceToVisitorOK(int visitoruserid, int dailygivetimes, int sessionID)
    {

    }

    public void On_LS2C_GiveActionForceToVisitorFail(PtKeyValueInfo errinfo, int visitoruserid, int sessionID)
    {

    }

    public void On_LS2C_NotifyRoomOwnerGiveAction(int roomowneruserid, int givenum, int sessionID)
    {

    }

    public void On_LS2C_RoomBonusGoodsFail(PtKeyValueInfo errinfo, int targetuserid, int roombonusgoodsid, string roombonusgoodsuniqueid, int sessionID)
    {
        Debuger.Log("On_LS2C_RoomBonusGoodsFail" + errinfo.Value);
        // RoomBonusGoods results are reported through the give-action-force handler methods, with
        // only the error text forwarded.
        ModuleManager.GetFriendsEventHandler().OnGiveActionForceToVisitorFail(errinfo.Value);
    }

    public void On_LS2C_RoomBonusGoodsOK(int targetuserid, int AddActionForce, int sessionID)
    {
        Debuger.Log("On_LS2C_RoomBonusGoodsOK" + targetuserid);
        // Neither the target ID nor AddActionForce reaches the handler, so the UI only learns that
        // the gift succeeded.
        ModuleManager.GetFriendsEventHandler().OnGiveActionForceToVisitorOK();
    }

    public void On_LS2C_RoomOwnerBonusGoods(int roomowneruserid, int roombonusgoodsid, int AddActionForce, int sessionID)
    {
        Debuger.Log("On_LS2C_RoomOwnerBonusGoods" + roomowneruserid);
        // The owner and amount are dropped; the handler is only told that the room owner gave
        // goods.
        ModuleManager.GetFriendsEventHandler().OnRoomOwnerBonusGoods();
    }
    #endregion
    #region 请求
    //方法
    public void GetMyFriendList()
    {
        // Every request method follows this pattern: a SendCallback builder (C2BS_ for friends,
        // C2LS_ for visits) makes the payload, which always goes on `m_asSid`. Replies come back
        // through the callbacks above.
        byte[] data = SendCallback.C2BS_GetMyFriendList();
        netbase.SendMsg(netbase.m_asSid, data);
    }

    public void ApplyFriend(int frienduserid)
    {
        byte[] data = SendCallback.C2BS_ApplyFriend(frienduserid);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    public void AuditFriendApply(int applyuserid, byte auditresult)
    {
        // auditresult is passed through unchanged and comes back in the audit reply, which
        // forwards it to the friends handler.
        byte[] data = SendCallback.C2BS_AuditFriendApply(applyuserid, auditresult);
        netbase.SendMsg(netbase.m_asSid, data);
    }
    public void DelFriend(int frienduserid)
    {
        byte[] data = SendCallback.C2BS_DelFriend(frienduserid);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    public void InviteVisit(int toUserID)
    {
        byte[] data = SendCallback.C2LS_InviteVisit(toUserID);
        // The visit invite has no reply callback here; refusals from the other side arrive through
        // On_LS2C_OneRefuseYourVisitInvite.
        netbase.SendMsg(netbase.m_asSid, data);
    }

    public void RefuseVisitInvite(int fromUserID)
    {
        byte[] data = SendCallback.C2LS_RefuseVisitInvite(fromUserID);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    public void GetVisitListInHouse(int houseOwnerUserID)
    {
        byte[] data = SendCallback.C2LS_GetVisitListInHouse(houseOwnerUserID);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    public void RoomBonusGoods(int targetuserid, int roombonusgoodsid, string roombonusgoodsuniqueid)
    {
        // The unique goods ID string is sent along with the numeric goods ID; the reply arrives
        // through On_LS2C_RoomBonusGoodsOK or On_LS2C_RoomBonusGoodsFail.
        byte[] data = SendCallback.C2LS_RoomBonusGoods(targetuserid, roombonusgoodsid, roombonusgoodsuniqueid);
        netbase.SendMsg(netbase.m_asSid, data);
    }
    #endregion
}
