/*
 * Handles the friends features by sitting between the UI and the network singletons. Request
 * methods check `GameData` (the player's own id, the friend dictionary, the friend count limit),
 * show a prompt and return false on rejection, or else forward to `NetFriend`, `NetSearch` or
 * `NetBehavior`. A true result only means the request was sent. The `On...` callbacks update
 * `GameData` and this class's lists, then report `OperateOK`/`OperateFail` to the friends UI
 * manager. `OnInit` must run first, because it caches the singletons and creates both lists.
 */
using DataStyle;
using dataprotocol;
using protocol;
using System;
using System.Collections.Generic;
using UnityEngine;

public class FriendsManager : BaseGameManager<FriendsManager>, IFriendsEventHandler, IFriendsLogicHandler
{
	private UIMain mUIMain;

	private NetFriend mNetFriend;

	private NetSearch mNetSearch;

	private NetBehavior mNetBehavior;

	private GameData mGameData;

	private ChatManager mChatManager;

	/// <summary>
	/// Paging flags taken from the last online non-friend reply; a nonzero byte from the server
	/// becomes true.
	/// </summary>
	public bool Cangetup;

	public bool Cangetdown;

	/// <summary>
	/// User ids of friends whose visit invitation is pending. `OneInviteYouToVisit` adds each id
	/// once; refusing, agreeing or deleting that friend removes it.
	/// </summary>
	public List<int> InvitedList;

	/// <summary>
	/// Replaced in place by each `OnGetVisitListInHouseOK`; `GetVisitUserList` hands out this same
	/// instance, so callers see later refreshes.
	/// </summary>
	public List<CntUserShareInfo> VisitUserList;

	protected override void OnInit()
	{
		this.mUIMain = UIMain.instance;
		this.mNetFriend = NetFriend.instance;
		this.mNetSearch = NetSearch.instance;
		this.mNetBehavior = NetBehavior.instance;
		this.mGameData = GameData.instance;
		this.mChatManager = ChatManager.instance;
		this.InvitedList = new List<int>();
		this.VisitUserList = new List<CntUserShareInfo>();
	}

	public void RequestFriendsInfo()
	{
		this.mNetFriend.GetMyFriendList();
	}

	public void RefreshFriendsInfo()
	{
	}

	public void SearchPlayer(int userid)
	{
		this.mNetSearch.SearchPlayer(0, 0, 0, 0, userid.ToString());
	}

	public bool CanGetup()
	{
		return this.Cangetup;
	}

	public bool CanGetdown()
	{
		return this.Cangetdown;
	}

	public List<CntUserShareInfo> GetVisitUserList()
	{
		return this.VisitUserList;
	}

	/// <summary>
	/// Picks a paging cursor from the cached online list: type 0 sends the last entry's `UserID`,
	/// any other type sends the first one's. With ids 10,20,30, type 0 sends 30 and type 1 sends
	/// 10; an empty list sends 0.
	/// </summary>
	public void GetOnlineNonfriendsList(byte type)
	{
		int startsearchuserid = 0;
		if (this.mGameData.OnlineUserInfoList.Count > 0)
		{
			if (type == 0)
			{
				startsearchuserid = this.mGameData.OnlineUserInfoList[this.mGameData.OnlineUserInfoList.Count - 1].UserID;
			}
			else
			{
				startsearchuserid = this.mGameData.OnlineUserInfoList[0].UserID;
			}
		}
		this.mNetSearch.GetOnlineNonfriendsList(startsearchuserid, type);
	}

	public void GetOnlineNonfriendsListDefault()
	{
		this.mNetSearch.GetOnlineNonfriendsList(0, 0);
	}

	/// <summary>
	/// Checks run in order (self, already a friend, friend limit), and the first one that fails
	/// shows its prompt and stops before any network call.
	/// </summary>
	public bool ApplyFriend(int FriendUserID)
	{
		if (FriendUserID == this.mGameData.UserID)
		{
			UIHelper.PopPromptMessage(100105, TextType.None);
			return false;
		}
		if (this.mGameData.UserFriendsInfoDic.ContainsKey(FriendUserID))
		{
			UIHelper.PopPromptMessage(100103, TextType.None);
			return false;
		}
		if (this.mGameData.CurFriendNum >= this.mGameData.FriendLimit)
		{
			UIHelper.PopPromptMessage(100100, TextType.None);
			return false;
		}
		this.mNetFriend.ApplyFriend(FriendUserID);
		return true;
	}

	/// <summary>
	/// The friend limit is checked whatever `auditresult` is, so a full list also blocks answering
	/// an application.
	/// </summary>
	public bool AuditFriendApply(int FriendUserID, byte auditresult)
	{
		if (this.mGameData.CurFriendNum >= this.mGameData.FriendLimit)
		{
			UIHelper.PopPromptMessage(100100, TextType.None);
			return false;
		}
		this.mNetFriend.AuditFriendApply(FriendUserID, auditresult);
		return true;
	}

	/// <summary>
	/// Local data is not touched here; the friend is removed only when `OnDeleteOneFriendOK`
	/// arrives.
	/// </summary>
	public bool DeleteOneFriend(int FriendUserID)
	{
		if (!this.mGameData.UserFriendsInfoDic.ContainsKey(FriendUserID))
		{
			return false;
		}
		this.mNetFriend.DelFriend(FriendUserID);
		return true;
	}

	public GameState GetGameState()
	{
		return GameMain.instance.CurGameState;
	}

	public bool InviteVisit(int FriendUserID)
	{
		if (!this.mGameData.UserFriendsInfoDic.ContainsKey(FriendUserID))
		{
			return false;
		}
		this.mNetFriend.InviteVisit(FriendUserID);
		return true;
	}

	public bool RefuseVisitInvite(int FriendUserID)
	{
		if (!this.mGameData.UserFriendsInfoDic.ContainsKey(FriendUserID))
		{
			return false;
		}
		this.mNetFriend.RefuseVisitInvite(FriendUserID);
		if (this.InvitedList.Contains(FriendUserID))
		{
			this.InvitedList.Remove(FriendUserID);
		}
		return true;
	}

	public bool AgreeVisitInvite(int FriendUserID)
	{
		if (!this.mGameData.UserFriendsInfoDic.ContainsKey(FriendUserID))
		{
			return false;
		}
		if (this.InvitedList.Contains(FriendUserID))
		{
			this.InvitedList.Remove(FriendUserID);
		}
		return true;
	}

	public void GetVisitListInHouse(int houseOwnerUserID)
	{
		this.mNetFriend.GetVisitListInHouse(houseOwnerUserID);
	}

	/// <summary>
	/// Needs a goods entry keyed 6001 in `UserGoodsInfoDic`; that entry's `GoodsID` and `UniqueID`
	/// are sent along with the visitor's id.
	/// </summary>
	public bool GiveActionForceToVisitor(int visitoruserid)
	{
		if (!this.mGameData.UserGoodsInfoDic.ContainsKey(6001))
		{
			UIHelper.PopPromptMessage(100247, TextType.None);
			return false;
		}
		CntUserGoodsInfo cntUserGoodsInfo = this.mGameData.UserGoodsInfoDic[6001];
		this.mNetFriend.RoomBonusGoods(visitoruserid, cntUserGoodsInfo.GoodsID, cntUserGoodsInfo.UniqueID);
		return true;
	}

	/// <summary>
	/// Rejected when the code is empty, when a code was already used, when the player level is
	/// above `InviteCodeLimitLevel`, or when it equals the player's own code; otherwise it is sent
	/// uppercased.
	/// </summary>
	public bool SetInviteCode(string invitecode)
	{
		if (string.IsNullOrEmpty(invitecode))
		{
			return false;
		}
		if (!string.IsNullOrEmpty(this.mGameData.UsedInviteCode))
		{
			return false;
		}
		if (this.mGameData.PlayerLevel > GameDefine.InviteCodeLimitLevel)
		{
			return false;
		}
		if (invitecode.Equals(this.mGameData.InviteCode))
		{
			return false;
		}
		invitecode = invitecode.ToUpper();
		this.mNetBehavior.SetInviteCode(invitecode);
		return true;
	}

	public void VisitFriend(int userid, byte isreturnvisit, short forcommentid)
	{
		// Only `userid` is forwarded to the main panel's manager; the other two arguments go out
		// as 0.
		MainUIManager mainUIManager = this.mUIMain.UIManagerDic[PanelState.MainPanel].curInstance<MainUIManager>();
		mainUIManager.VisitFriend(userid, 0, 0);
	}

	public void PrivateChatWithFriend(int userid)
	{
		// The chat panel is switched to first, and then its manager instance is fetched from
		// `UIManagerDic`.
		this.mUIMain.ChangPanelState(PanelState.ChatPanel, true);
		ChatUIManager chatUIManager = this.mUIMain.UIManagerDic[PanelState.ChatPanel].curInstance<ChatUIManager>();
		chatUIManager.PrivateChatWithFriend(userid);
	}

	public void SendMailToFriend(string userid)
	{
		this.mUIMain.ChangPanelState(PanelState.ChatPanel, true);
		ChatUIManager chatUIManager = this.mUIMain.UIManagerDic[PanelState.ChatPanel].curInstance<ChatUIManager>();
		chatUIManager.OpenSendMailBtn(userid);
	}

	public void OnSearchPlayerOK(CntUserShareInfo Info)
	{
		// A search result is shown only while the friends panel is current; in any other panel
		// state it is dropped.
		switch (this.mUIMain.CurPanelState)
		{
		case PanelState.FriendsPanel:
			UIModuleManager.GetFriendsUIManager().OperateOK<CntUserShareInfo>(Info, 1);
			break;
		}
	}

	public void OnSearchPlayerFail(string err)
	{
		UIModuleManager.GetFriendsUIManager().OperateFail(err);
	}

	public void OnGetOnlineNonfriendsListOK(PtOnlineUserList list, byte cangetup, byte cangetdown)
	{
		this.Cangetup = ((cangetup > 0) ? true : false);
		this.Cangetdown = ((cangetdown > 0) ? true : false);
		// The paging flags are stored before the list reaches `GameData`, so the UI reads both
		// when `OperateOK` fires.
		this.mGameData.Receive_MyOnlineUserInfo(ref list);
		UIModuleManager.GetFriendsUIManager().OperateOK();
	}

	public void OnApplyFriendOK()
	{
		UIModuleManager.GetFriendsUIManager().OperateOK();
	}

	public void OnApplyFriendFail(string err)
	{
		UIModuleManager.GetFriendsUIManager().OperateFail(err);
	}

	public void OnHaveOneApply()
	{
		UIModuleManager.GetFriendsUIManager().OnHaveOneApply();
	}

	public void OnAuditFriendApplyOK(int FriendUserID, byte auditresult)
	{
		this.mGameData.DeleteOneFriendApplyFromDic(FriendUserID);
		UIModuleManager.GetFriendsUIManager().OperateOK();
	}

	public void OnAuditFriendApplyFail(string err)
	{
		UIModuleManager.GetFriendsUIManager().OperateFail(err);
	}

	/// <summary>
	/// A new friend's pending application is cleared first, then the friend is added and the friend
	/// list re-sorted; no UI notification is sent here.
	/// </summary>
	public void OnAddOneFriend(CntUserShareInfo Info)
	{
		if (this.mGameData.UserFriendApplyDic.ContainsKey(Info.UserID))
		{
			this.mGameData.DeleteOneFriendApplyFromDic(Info.UserID);
		}
		this.mGameData.AddOneFriendToDic(Info);
		this.mGameData.FriendsInfoSort();
	}

	public void OnDeleteOneFriendOK(int FriendUserID)
	{
		this.OnDeleteOneFrined(FriendUserID);
		UIModuleManager.GetFriendsUIManager().OperateOK();
	}

	public void OnDeleteOneFriendFail(string err)
	{
		UIModuleManager.GetFriendsUIManager().OperateFail(err);
	}

	/// <summary>
	/// Removes every local trace of the friend: `GameData` entry, chat linkman, friends UI, and any
	/// pending invitation. `OnDeleteOneFriendOK` calls this too.
	/// </summary>
	public void OnDeleteOneFrined(int FriendUserID)
	{
		this.mGameData.DeleteOneFriendFromDic(FriendUserID);
		this.mChatManager.DeleteLinkmanByID(FriendUserID);
		UIModuleManager.GetFriendsUIManager().OnDeleteOneFriend();
		if (this.InvitedList.Contains(FriendUserID))
		{
			this.InvitedList.Remove(FriendUserID);
		}
	}

	/// <summary>
	/// Repeated invitations from the same friend are ignored until the id leaves `InvitedList`, so
	/// the UI is told only once.
	/// </summary>
	public void OneInviteYouToVisit(int FriendUserID)
	{
		if (!this.InvitedList.Contains(FriendUserID))
		{
			this.InvitedList.Add(FriendUserID);
		}
		else
		{
			return;
		}
		UIModuleManager.GetFriendsUIManager().OneInviteYouToVisit(FriendUserID);
	}

	public void OneRefuseYourVisitInvite(int FriendUserID)
	{
		// Refusals from users not in the friend dictionary are dropped silently.
		if (!this.mGameData.UserFriendsInfoDic.ContainsKey(FriendUserID))
		{
			return;
		}
		UIModuleManager.GetFriendsUIManager().OneRefuseYourVisitInvite(FriendUserID);
	}

	public void OnGetVisitListInHouseOK(ref PtVisitUserList visitUserList)
	{
		// Cleared first, so the list holds exactly the converted entries of this reply.
		this.VisitUserList.Clear();
		for (int i = 0; i < visitUserList.Count; i++)
		{
			CntUserShareInfo item = DataConvert.PtVisitUserInfo2ShareInfo((PtVisitUserInfo)visitUserList[i]);
			this.VisitUserList.Add(item);
		}
		UIModuleManager.GetFriendsUIManager().OperateOK();
	}

	public void OnGetVisitListInHouseFail(string err)
	{
		UIModuleManager.GetFriendsUIManager().OperateFail(err);
	}

	public void OnGiveActionForceToVisitorOK()
	{
		UIModuleManager.GetFriendsUIManager().OperateOK();
	}

	public void OnGiveActionForceToVisitorFail(string err)
	{
		UIModuleManager.GetFriendsUIManager().OperateFail(err);
	}

	public void OnRoomOwnerBonusGoods()
	{
		UIModuleManager.GetFriendsUIManager().OnRoomOwnerBonusGoods();
	}

	public void OnSetInviteCodeOK(AwardInfo Info)
	{
		// The award is shown in a message box before success is reported to the friends UI.
		UIHelper.OpenMessageBox(null, Info, string.Empty);
		UIModuleManager.GetFriendsUIManager().OperateOK();
	}

	public void OnSetInviteCodeFail(string err)
	{
		UIModuleManager.GetFriendsUIManager().OperateFail(err);
	}
}
