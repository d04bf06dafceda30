/*
 * Declares, as interfaces only, the calls that pass between the game's modules. Each Logic handler
 * lists requests a module accepts, such as ApplyFriend or BuyGoods, many of them returning bool.
 * Each Event handler lists outcome calls, many as pairs of an OK method carrying result data and a
 * Fail method carrying an error string. Some results are split over numbered methods, Send1 to
 * Send3, and then SendOver: one set for a visit and one for another user's data. No state or
 * behaviour lives here, and an implementing class must supply every member, overloads included,
 * with exactly these names and parameter types.
 */
using System.Collections.Generic;
using UnityEngine;
using DataStyle;
using dataprotocol;
using protocol;

// 各模块对外接口：ModuleManager 把各管理类单例按这些接口交给其他模块使用。
// Each interface lists the members other modules call through it; the class ModuleManager hands
// out implements them.

#region 好友模块
public interface IFriendsEventHandler
{
    /// <summary>
    /// Friend outcomes mix OK/Fail results with single calls that have no Fail partner. Examples
    /// are this one, which carries a CntUserShareInfo, and OneInviteYouToVisit, which carries a
    /// user id.
    /// </summary>
    void OnAddOneFriend(CntUserShareInfo Info);
    void OnApplyFriendOK();
    void OnApplyFriendFail(string err);
    void OnAuditFriendApplyOK(int FriendUserID, byte auditresult);
    void OnAuditFriendApplyFail(string err);
    void OnDeleteOneFriendOK(int FriendUserID);
    void OnDeleteOneFriendFail(string err);
    /// <summary>
    /// Stands apart from the OnDeleteOneFriendOK/OnDeleteOneFriendFail pair above; it has no Fail
    /// partner and takes only the friend's user id.
    /// </summary>
    void OnDeleteOneFrined(int FriendUserID);
    void OnGetOnlineNonfriendsListOK(PtOnlineUserList list, byte cangetup, byte cangetdown);
    /// <summary>
    /// visitUserList is passed by ref, so an implementation works on the caller's variable and may
    /// replace it; the caller must pass an assignable variable, not a property or a value.
    /// </summary>
    void OnGetVisitListInHouseOK(ref PtVisitUserList visitUserList);
    void OnGetVisitListInHouseFail(string err);
    void OnGiveActionForceToVisitorOK();
    void OnGiveActionForceToVisitorFail(string err);
    void OnRoomOwnerBonusGoods();
    void OnSearchPlayerOK(CntUserShareInfo Info);
    void OnSearchPlayerFail(string err);
    void OnSetInviteCodeOK(AwardInfo Info);
    void OnSetInviteCodeFail(string err);
    void OneInviteYouToVisit(int FriendUserID);
    void OneRefuseYourVisitInvite(int FriendUserID);
}

/// <summary>
/// Friend requests. Some return bool, and others, such as SearchPlayer, GetVisitListInHouse and
/// RefreshFriendsInfo, return void.
/// </summary>
public interface IFriendsLogicHandler
{
    bool AgreeVisitInvite(int FriendUserID);
    bool ApplyFriend(int FriendUserID);
    bool AuditFriendApply(int FriendUserID, byte auditresult);
    bool CanGetdown();
    bool DeleteOneFriend(int FriendUserID);
    /// <summary>
    /// Returns the same GameState type as IGameMainLogicHandler.GetCurGameState, but the two are
    /// separate members that a class must implement each.
    /// </summary>
    GameState GetGameState();
    void GetOnlineNonfriendsList(byte type);
    void GetOnlineNonfriendsListDefault();
    void GetVisitListInHouse(int houseOwnerUserID);
    List<CntUserShareInfo> GetVisitUserList();
    bool GiveActionForceToVisitor(int visitoruserid);
    bool InviteVisit(int FriendUserID);
    void PrivateChatWithFriend(int userid);
    void RefreshFriendsInfo();
    bool RefuseVisitInvite(int FriendUserID);
    void SearchPlayer(int userid);
    /// <summary>
    /// Takes the user id as a string, whereas the other friend methods take it as an int.
    /// </summary>
    void SendMailToFriend(string userid);
    bool SetInviteCode(string invitecode);
    /// <summary>
    /// Has the same parameter types as IInteractionLogicHandler.VisitFriend, so a class
    /// implementing both interfaces satisfies both with one public method unless it implements one
    /// of them explicitly.
    /// </summary>
    void VisitFriend(int userid, byte isreturnvisit, short forcommentid);
}
#endregion

#region 交互模块
/// <summary>
/// A visit's result arrives through three numbered OK methods, carrying role info, car equipment
/// and car list, followed by OnVisitFriendOK_SendOver. IRoleInfoEventHandler uses the same shape
/// for another user's data.
/// </summary>
public interface IInteractionEventHandler
{
    void OnGoHomeOK();
    void OnGoHomeFail(string err);
    void OnHaveVisitorIn(PtVisitUserInfo visitUser);
    void OnPraiseHouseOK(int praisedtimes, AwardInfo AInfo);
    void OnPraiseHouseFail(string err);
    void OnVisitFriendOK_Send1(PtCntUserRoleInfo RoleInfo);
    void OnVisitFriendOK_Send2(PtCntUserCarEquipList carequiplist);
    void OnVisitFriendOK_Send3(PtCntUserCarList carlist);
    void OnVisitFriendOK_SendOver();
    void OnVisitFriendFail(string err);
}

public interface IInteractionLogicHandler
{
    int GetCurUserid();
    void GoHome();
    void PraiseHouse(int userid);
    bool PvPPremier(int userid);
    bool PvPRob(int userid);
    void VisitFriend(int visiteduserid, byte isreturnvisit, short forcommentid);
}
#endregion

#region 个人头像相框模块
/// <summary>
/// ChooseFile and Photo take and return nothing, GetTexture hands back a Texture2D, UploadPortrait
/// returns bool, and LoadPortrait takes a UITexture together with a name.
/// </summary>
public interface IPortraitLogicHandler
{
    void ChooseFile();
    Texture2D GetTexture();
    void LoadPortrait(UITexture tex, string name);
    void Photo();
    bool UploadPortrait();
}

public interface IPortraitEventHandler
{
    void OnChangePortraitOk();
    void OnChangePortraitFail(string err);
    /// <summary>
    /// Upload success, which carries a name, is a separate member from the portrait change results
    /// OnChangePortraitOk and OnChangePortraitFail.
    /// </summary>
    void OnUploadOk(string name);
}
#endregion

#region 任务管理模块
public interface ITaskLogicHandler
{
    void GetTaskList();
    bool TakeTaskAward(int taskid);
}

public interface ITaskEventHandler
{
    void HasOneTaskAppear(PtCntUserTaskInfo TInfo);
    void HasOneTaskFinished(int taskid);
    /// <summary>
    /// Its name ends in a lowercase ok that implementers must match exactly; it carries the task id
    /// with an AwardInfo.
    /// </summary>
    void TakeTaskAwardok(int taskid, AwardInfo AInfo);
    void TakeTaskAwardFail(string err);
}
#endregion

#region 活动管理模块
/// <summary>
/// Has no event interface of its own; the award result is declared on ISceneMainEventHandler as
/// OnTakeActivityAwardOK and OnTakeActivityAwardFail.
/// </summary>
public interface IActivityLogicHandler
{
    void GetActivityList();
    /// <summary>
    /// Takes a whole CntActivityInfo, whereas OnTakeActivityAwardOK names the activity by its
    /// EnumActivityType and an int id.
    /// </summary>
    bool TakeActivityAward(CntActivityInfo CInfo);
}
#endregion

#region 游戏主控模块
public interface IGameMainLogicHandler
{
    bool AllowUserEnterGame(byte isAllow);
    GameState GetCurGameState();
    void SetCurGameState(GameState state);
    bool GetIsReLogin();
    void LogOutGame();
    /// <summary>
    /// NIReLogin comes as two overloads, one with no argument and one with iscloseMessageBox, and
    /// an implementer must provide both.
    /// </summary>
    void NIReLogin();
    void NIReLogin(bool iscloseMessageBox);
    bool VersionCodeCheck(string version_code);
}
#endregion

#region 场景信号管理模块
/// <summary>
/// The widest request set: scene setup and data requests, music and sound switches, control mode,
/// account binding, goods, equipment, draws and daily awards. Many purchase and award requests
/// return bool, while setup and switches return void.
/// </summary>
public interface ISceneMainLogicHandler
{
    void Init();
    void DataRequest();
    void ResumeForRelogin();
    /// <summary>
    /// Takes the port as a short, the same type HtNetLinkWork.Connect takes for its port.
    /// </summary>
    void SetServerPort(string add, short port);
    void LogOutGame();
    void EndGame();
    int GetCurCarModelID();
    List<UISpriteAutoChange> GetSpriteAutoList();
    List<TextLogicScript> GetTextLogicList();

    void OpenMusic();
    void CloseMusic();
    void OpenSound();
    void CloseSound();
    void ChangeOperateMode(EnumGameOperType type);
    /// <summary>
    /// needNotify's default comes from the static type of the call. It therefore applies when a
    /// caller uses this interface, even if the implementing method declares a different default or
    /// none.
    /// </summary>
    void ChangeOperateMode(CarControllType Type, bool needNotify = true);
    bool AccountBuind(string account, string password);
    bool ChangePassword(string password);

    bool BuyGoods(int goodsid, int num);
    void RecoveryGoods(int goodsid, string uniqueid, int num);
    bool UseGoods(int goodsid);
    bool GoodsExchange(int targetgoodsid);
    bool ExchangeActiveCard(string cardcode);
    bool GoPay(DiamondInfo info);
    void CarAssembleEquip(string equipmentitemuniqueid);
    /// <summary>
    /// Removes by EnumEquipPart, while OnCarRemoveEquipOK reports back a user car id and an
    /// equipment item id.
    /// </summary>
    void CarRemoveEquip(EnumEquipPart Part);
    bool DailyDraw(int dailydrawID);
    bool ConvertEquip(int dailydrawID);

    bool SignIn();
    bool GetContinuousLoginAward(int continuousloginnum);
    bool GetContinuousLoginDailyAward();
    bool GetOnlineTimeReward();
    bool ReceiveInviteAward(int invitecodeusednum);
    bool TakeDayPresent4ChargeAward(int id);
    void AcceptChampionshipsAward(int ChampionshipsID);
    void AcceptDailyChampionshipsAward();
}

/// <summary>
/// DataRequestOK names which DataRequestType finished, and many requests of ISceneMainLogicHandler
/// have an OK and Fail pair here.
/// </summary>
public interface ISceneMainEventHandler
{
    void DataRequestOK(DataRequestType DataType);
    void HasAddOneGameLog(PtCntUserGameLogInfo gamelog);
    void CanGetOnlineTimeReward();

    void BindGameAccountOK(string account, string password);
    void BindGameAccountFail(string err);
    void ChangePasswordOK(string password);
    void ChangePasswordFail(string err);

    void BuyGoodsOK();
    void BuyGoodsFail(string err);
    void RecoveryGoodsOK();
    void RecoveryGoodsFail(string err);
    /// <summary>
    /// Info defaults to null, so a caller using the interface may report success without an
    /// AwardInfo, and implementations must accept a null Info.
    /// </summary>
    void OnUseGoodsOK(AwardInfo Info = null);
    void OnUseGoodsFail(string err);
    void GoodsExchangeOK(AwardInfo AInfo);
    void GoodsExchangeFail(string err);
    void OnExchangeActiveCardOK(AwardInfo Info);
    void OnExchangeActiveCardFail(string err);
    void BuyAndConsumedHolePropOK();
    void BuyAndConsumedHolePropFail(string err);
    void DailyDrawOK(int dailydrawID, int leftTimes, int coolminutes, int undrawedEquipCount, AwardInfo AInfo);
    void DailyDrawFail(string err);
    void ConvertEquipOK(int dailydrawID, int undrawedEquipCount, AwardInfo AInfo);
    void ConvertEquipFail(string err);

    void OnBuyCarOK(CarShareInfo Info);
    void OnBuyCarFail(string errr);
    void CarChangeAloneOK();
    void CarChangeAloneFail(string err);
    void CarUpStarLevelOK();
    void CarUpStarLevelFail(string err);
    void RequestUpLevelRacingCarOK();
    void RequestUpLevelRacingCarFail(string err);
    void RequestComposeRacingCarOK();
    void RequestComposeRacingCarFail(string err);
    void RequestUnlockHoleRacingCarOK();
    void RequestUnlockHoleRacingCarFail(string err);
    void OnCarAssembleEquipOK(PtCntUserCarEquipInfo carequip);
    void OnCarAssembleEquipFail(string err);
    void OnCarRemoveEquipOK(int usercarid, int equipmentitemid);
    void OnCarRemoveEquipFail(string err);
    void OnChangeCarNameOK(int usercarid, string NewNickName);
    void OnChangeCarNameFail(string err);
    void OnChangeRacingCarColorOK();
    void OnChangeRacingCarColorFail(string err);
    void OnRandomRacingCarColorOK();
    void OnRandomRacingCarColorFail(string err);

    /// <summary>
    /// The two overloads differ only in the level type. A byte argument binds to the byte overload,
    /// while an int, short or other int-convertible argument binds to the int overload by C#
    /// overload resolution.
    /// </summary>
    void OnGoldBagLvlUpOK(byte goldBagLvl, int c_GoldBagMax, int c_NextLevelBagMax);
    void OnGoldBagLvlUpOK(int goldBagLvl, int c_GoldBagMax, int c_NextLevelBagMax);
    void OnGoldBagLvlUpFail(string err);
    void OnRequstChangDecorateOK();
    void OnRequstChangDecorateFail(string err);
    void OnRequstChangWallPaperOK();
    void OnRequstChangWallPaperFail(string err);

    void OnSignInOK(AwardInfo Info);
    void OnSignInFail(string err);
    void OnGetContinuousLoginAwardOK(int continuousloginnum, AwardInfo Info);
    void OnGetContinuousLoginAwardFail(string err);
    void OnGetContinuousLoginDailyAwardOK(AwardInfo Info);
    void OnGetContinuousLoginDailyAwardFail(string err);
    void GetOnlineTimeRewardOK(AwardInfo AInfo, CntOnlineTimeRewardInfo Info);
    void GetOnlineTimeRewardFail(string err);
    void OnReceiveInviteAwardOK(int invitecodeusednum, AwardInfo Info);
    void OnReceiveInviteAwardFail(string err);
    void OnTakeActivityAwardOK(EnumActivityType mType, int activityid, AwardInfo Info);
    void OnTakeActivityAwardFail(string err);
    void OnTakeDayPresent4ChargeAwardInOK(int id, AwardInfo AInfo);
    void OnTakeDayPresent4ChargeAwardFail(string err);
}
#endregion

#region 聊天管理模块
/// <summary>
/// Broadcast and mail ids are long and user ids are int, while pageno is a byte, matching
/// GetUserBroadCommentOK below.
/// </summary>
public interface IChatLogicHandler
{
    bool SendUserBroad(string broadContext);
    bool CommentUserBroad(long broadid, string commentContext);
    void GetUserBroadComment(long broadid, byte pageno);
    bool SendPrivateChat(int targetuserid, string chatmsg);
    List<CntChatShareInfo> ReViewLinkmanList();
    string GetPrivateChatContent(int PlayerID);
    void SetCurChatPlayer(int PlayerID);
    void PrivateChatInit();
    void DeleteLinkmanByID(int playerid);
    bool SendMail(int targetuserid, string title, string context);
    void ReadMail(long mailid);
    bool DeleteMail(long mailid);
}

public interface IChatEventHandler
{
    void SendUserBroadOK(CntChatShareInfo Info);
    void SendUserBroadFail(string err);
    void HasOneSendUserBroad(CntChatShareInfo Info);
    void HasOneDeleteUserBroad(long broadid);
    void CommentUserBroadOK(long BroadID);
    void CommentUserBroadFail(string err);
    void BroadHasOneComment(long BroadID);
    /// <summary>
    /// pageno and totalpage are bytes, so both stay within 0 to 255.
    /// </summary>
    void GetUserBroadCommentOK(long broadid, byte pageno, byte totalpage, PtCntUserBroadCommentList commentlist);
    void GetUserBroadCommentFail(string err);
    void SendPrivateChatOK(int targetuserid, string targetrolename, string chatmsg);
    void SendPrivateChatFail(string err);
    void HaveOnePrivateChat(int senduserid, string sendrolename, string chatmsg);
    void SendMailOk();
    void SendMailFail(string err);
    void HasReceiveOneMail(CntChatShareInfo Info);
    void DeleteMailOK(long mailid);
    void DeleteMailFail(string err);
}
#endregion

#region 场景UI模块
public interface IMainUILogicHandler
{
    void BackSelfHomeForReLogin();
    void ShowMainUINewFriendBtn(string name);
    void HideMainUINewFriendBtn();
    void OnBoardMessageShow();
    void OnBoardMessageHide();
    void ShowHideAcceptAwardBtn();
}

public interface IGarageUILogicHandler
{
    void RefreshCarInfo();
    void RefreshResourceInfo();
}
#endregion

#region 加载模块
public interface ILoadingLogicHandler
{
    void StartLogin();
    void LoginStartGame();
    void LoginByLocal();
    bool LoginByAccount(string account, string password);
    bool Register(string account, string password);
    void LoadSliderOver();
    /// <summary>
    /// Returns a SortedDictionary keyed by string, so enumerating it yields accounts in key order
    /// under the default string comparer.
    /// </summary>
    SortedDictionary<string, CtAccounINFO> GetHistroyAccountDict();
    void AddOneHistroyAccount(string ac, string pw);
    /// <summary>
    /// Delete takes only the account string, while Add takes both account and password.
    /// </summary>
    void DeleteOneHistroyAccount(string acc);
}

public interface ILoadingEventHandler
{
    void OnGetServerListOK(string data);
    void OnGetServerlistFail(string error);
    void OnReceive_LoginOK();
    /// <summary>
    /// This Fail method's name begins with One rather than On, and implementing classes must use it
    /// exactly as written.
    /// </summary>
    void OneReceive_LoginFail(string err);
    void OnRegisterOK();
    void OnRegisterFail(string err);
    void OnReceiveEnterGameSendOK();
}
#endregion

#region 角色系统模块
/// <summary>
/// Name, role info and catchline changes each have an OK and Fail pair. Another user's data arrives
/// in three numbered parts and SendOver, with one shared Fail.
/// </summary>
public interface IRoleInfoEventHandler
{
    void OnChangeRoleNameOK(string rolename);
    void OnChangeRoleNameFail(string err);
    void OnModifyRoleInfoOK(PtCntUserRoleInfo ri);
    void OnModifyRoleInfoFail(string err);
    void OnSetCatchlineOK(string ReadyCatchline, string OverTakeCatchline);
    void OnSetCatchlineFail(string err);
    void OnRequestSomeUserDataOK_Send1(PtCntUserRoleInfo RoleInfo);
    void OnRequestSomeUserDataOK_Send2(PtCntUserCarEquipList carequiplist);
    void OnRequestSomeUserDataOK_Send3(PtCntUserCarList carlist);
    void OnRequestSomeUserDataOK_SendOver();
    void OnRequestUserDataFail(string err);
}

/// <summary>
/// Has no members, so any class can implement it without code, and a reference of this type exposes
/// nothing to call.
/// </summary>
public interface IRoleInfoLogicHandler
{
}
#endregion

#region 游戏数据模块
public interface IRaceDataEventHandler
{
    void BuyActionForceOK();
    void BuyActionForceFail(string err);
    void ResetLevelDailyPlayTimesOK();
    void ResetLevelDailyPlayTimesFail(string err);
    /// <summary>
    /// Gives the map id, the rank type, the top list by ref, and the player's own rank number and
    /// best result.
    /// </summary>
    void GetMapResultRankOK(int MapID, EnumMapResultRankType ResultType, ref PtUserRankList TopRankList, int MyRankNo, int MyBestResult);
    void GetMapResultRankFail(string err);
}
#endregion

#region 好感度互动模块
public interface IPlayerInfoUILogicHandler
{
    void RefreshPlayerInfo();
    /// <summary>
    /// RefreshPlayerInfo has two overloads, one with no argument and one with a CntUserRoleInfo;
    /// each of the three ForRoll setters takes a single int.
    /// </summary>
    void RefreshPlayerInfo(CntUserRoleInfo Info);
    void Set_MainGoldForRoll(int gold);
    void Set_MainCashForRoll(int num);
    void Set_MainPatchForRoll(int patch);
}
#endregion

#region 赛车界面模块
public interface IRaceMainLogicHandler
{
    /// <summary>
    /// Takes the same CarControllType as ISceneMainLogicHandler's second ChangeOperateMode
    /// overload, but has no needNotify parameter.
    /// </summary>
    void ChangePlayerController(CarControllType type);
}
#endregion
