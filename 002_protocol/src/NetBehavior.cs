/*
 * Connects the client's UI modules with the server's behavior protocol. The request methods at the
 * bottom each serialize one call through SendCallback into a byte buffer and pass it to the shared
 * Netbase on its m_asSid. The server's replies come back through the On_LS2C_* callbacks. A reply
 * handler logs, builds a DataStyle.AwardInfo or updates GameData, then forwards the result to a
 * ModuleManager event handler or to SelectCarPlatform. Requests and replies are linked only by
 * protocol name; nothing here tracks which request is outstanding. All state sits in a lazily
 * created singleton that captures the Netbase and GameData on first use.
 */
using UnityEngine;
using System;
using dataprotocol;
using protocol;
using protocol.BehaviorProto.ClientCallback;
using BehaviorProto = protocol.BehaviorProto;
using ICSharpCode.SharpZipLib.GZip;


/// <summary>
/// The On_LS2C_* methods are the reply side of the behavior protocol. Any that IReceiveRequest
/// declares must keep the exact signature the interface gives, even when the body is empty.
/// </summary>
public class NetBehavior : BehaviorProto.ClientRequest.IReceiveRequest
{
    /// <summary>
    /// The one shared object, created the first time the instance getter is read.
    /// </summary>
    private static NetBehavior sInstance;
    /// <summary>
    /// Read from NetControl.netbase once, in the constructor, and used by every request method
    /// below. If NetControl.netbase is later replaced, this object keeps sending through the one it
    /// captured.
    /// </summary>
    private Netbase netbase;
    /// <summary>
    /// Captured once from GameData.instance. Reply handlers write received state into it, such as
    /// the operation type, car title flags and the online reward timer.
    /// </summary>
    private GameData mGameData;
    /// <summary>
    /// Private, so the instance property is the only way to get an object. Because both fields are
    /// read here, NetControl.netbase and GameData.instance must already be set up before instance
    /// is first touched.
    /// </summary>
    private NetBehavior() 
    {
        netbase = NetControl.netbase;
        mGameData = GameData.instance;
    }

    /// <summary>
    /// Lazy creation: the first read builds the object and every later read returns that same
    /// object.
    /// </summary>
    public static NetBehavior instance { get { if (sInstance == null) { sInstance = new NetBehavior(); } return sInstance; } }

    public void On_LS2C_SetGameOperTypeFail(PtKeyValueInfo errinfo, Byte opertype, Int32 sessionID)
    {
    }

    /// <summary>
    /// The server echoes the chosen operation type as a byte.
    /// </summary>
    public void On_LS2C_SetGameOperTypeOK(Byte opertype, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_SetGameOperTypeOK");
            // The byte is cast back to EnumGameOperType and stored in PlayerInfo.
            // SetGameOperareMode does not touch PlayerInfo, so the local mode changes only when
            // this OK reply arrives.
            mGameData.PlayerInfo.OperType = (protocol.EnumGameOperType)opertype;
    }

    public void On_LS2C_SetInviteCodeFail(PtKeyValueInfo errinfo, String invitecode, Int32 sessionID)
    {
        // Both the error key and its text are logged, but only the text (Value) reaches the
        // friends handler.
        Debuger.Log("On_LS2C_SetInviteCodeFail " + errinfo.Value + "  " + errinfo.Key);
        ModuleManager.GetFriendsEventHandler().OnSetInviteCodeFail(errinfo.Value);
    }
    public void On_LS2C_SetInviteCodeOK(String invitecode, Int32 awardcash, Int32 awardgold, Int32 awardpatch, PtCntUserGoodsList awardgoodslist, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_SetInviteCodeOK ");
        // Collects the invite reward into one AwardInfo: the three currency amounts first, then
        // the item list, so the handler receives a single object.
        DataStyle.AwardInfo awardinfo = new DataStyle.AwardInfo();
        awardinfo.AddSpecialGoods(DataStyle.SpecialGoods.Cash, awardcash);
        awardinfo.AddSpecialGoods(DataStyle.SpecialGoods.Gold, awardgold);
        awardinfo.AddSpecialGoods(DataStyle.SpecialGoods.Patch, awardpatch);
        // The wire list is passed by ref, as DataConvert's signature requires. The converted items
        // are appended after the currency entries.
        awardinfo.GoodList.AddRange(DataConvert.PtCntUserGoodsInfoList2C(ref awardgoodslist));
        ModuleManager.GetFriendsEventHandler().OnSetInviteCodeOK(awardinfo);
    }
    public void On_LS2C_NotifyRecvInviteAward(Int32 inviteduserid, String invitedrolename, Int32 awardcash, Int32 awardgold, Int32 awardpatch, PtCntUserGoodsList awardgoodslist, Int32 sessionID)
    {
        
    }

    public void On_LS2C_ChangeRoleNameFail(PtKeyValueInfo errinfo, String newrolename, Int32 sessionID)
    {
        // Only the error text goes to the role info handler. The name that was attempted is not
        // forwarded.
        Debuger.Log("修改角色名失败:"+errinfo.Value);
        ModuleManager.GetRoleInfoEventHandler().OnChangeRoleNameFail(errinfo.Value);
    }
    public void On_LS2C_ChangeRoleNameOK(String newrolename, Int32 sessionID)
    {
        Debuger.Log("修改角色名成功:" + newrolename);
        // The accepted name is forwarded to the handler. GameData is not updated here.
        ModuleManager.GetRoleInfoEventHandler().OnChangeRoleNameOK(newrolename);
    }
    public void On_LS2C_ModifyRoleInfoFail(PtKeyValueInfo errinfo, PtUserRoleModifyInfo rolemodify, Int32 sessionID)
    {
        Debuger.Log("修改角色信息失败:"+errinfo.Value);
        ModuleManager.GetRoleInfoEventHandler().OnModifyRoleInfoFail(errinfo.Value);
    }
    public void On_LS2C_ModifyRoleInfoOK(PtCntUserRoleInfo userrole, Int32 sessionID)
    {
        Debuger.Log("修改角色信息成功:");
        // The full role record from the server is passed on as received, without conversion.
        ModuleManager.GetRoleInfoEventHandler().OnModifyRoleInfoOK(userrole);
    }

    public void On_LS2C_SetCatchlineOK(Byte ConsumedMoneyType, Int32 ConsumedMoney, String ReadyCatchline, String OverTakeCatchline, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_SetCatchlineOK");
        // Only the two catchline strings are forwarded. The consumed money type and amount are not
        // passed on.
        ModuleManager.GetRoleInfoEventHandler().OnSetCatchlineOK(ReadyCatchline, OverTakeCatchline);
    }

    public void On_LS2C_SetCatchlineFail(PtKeyValueInfo errinfo, String ReadyCatchline, String OverTakeCatchline, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_SetCatchlineFail " + errinfo.Value);
        ModuleManager.GetRoleInfoEventHandler().OnSetCatchlineFail(errinfo.Value);
    }
    public void On_LS2C_BindGameAccountFail(PtKeyValueInfo errinfo, String bindaccount, String bindpass, Int32 sessionID)
    {
        // The log carries the account and the error. The password field of the reply is not
        // logged.
        Debuger.Log("On_LS2C_BindGameAccountFail " + bindaccount + "  " + errinfo.Value + "  " + errinfo.Key);
        ModuleManager.GetSceneMainEventHandler().BindGameAccountFail(errinfo.Value);
    }
    public void On_LS2C_BindGameAccountOK(String bindaccount, String bindpass, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_BindGameAccountOK " + bindaccount);
        // Both the bound account and the password from the reply are forwarded to the main scene
        // handler.
        ModuleManager.GetSceneMainEventHandler().BindGameAccountOK(bindaccount, bindpass);
    }



    public void On_LS2C_GiveCommentFail(PtKeyValueInfo errinfo, Int32 visiteduserid, Int16 commentid, String commentmsg, Int32 sessionID)
    {
    }
    public void On_LS2C_GiveCommentOK(Int32 visiteduserid, Int16 commentid, String commentmsg, Int32 sessionID)
    {
    }
    public void On_LS2C_GiveHouseScoreFail(PtKeyValueInfo errinfo, Int32 visiteduserid, Int32 givescore, Int32 sessionID)
    {
    }
    public void On_LS2C_GiveHouseScoreOK(Int32 visiteduserid, Int32 givescore, Int32 housescore, Int32 sessionID)
    {
    }
    public void On_LS2C_MyHouseScoreChanged(Int32 housescore, Int32 sessionID)
    {
    }
    public void On_LS2C_PraiseHouseFail(PtKeyValueInfo errinfo, Int32 visiteduserid, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_PraiseHouseFail " + errinfo.Value);
        // The handler getter name GetInteractionEventHancler is used exactly as declared
        // elsewhere.
        ModuleManager.GetInteractionEventHancler().OnPraiseHouseFail(errinfo.Value);
    }
    public void On_LS2C_PraiseHouseOK(Int32 visiteduserid, Int32 praisedtimes, Int32 awardgold, Int32 awardexp, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_PraiseHouseOK " + praisedtimes);
        // The praise reward holds EXP then Gold. The new praise count is forwarded separately,
        // next to the award.
        DataStyle.AwardInfo awardInfo = new DataStyle.AwardInfo();
        awardInfo.AddSpecialGoods(DataStyle.SpecialGoods.EXP, awardexp);
        awardInfo.AddSpecialGoods(DataStyle.SpecialGoods.Gold, awardgold);
        ModuleManager.GetInteractionEventHancler().OnPraiseHouseOK(praisedtimes, awardInfo);
    }
    public void On_LS2C_MyHousePraisedTimesChanged(Int32 praisedtimes, Int32 sessionID)
    {
    }
    public void On_LS2C_ChangeHouseWallPaperFail(PtKeyValueInfo errinfo, Int32 wallpaperid, String wallpaperuniqueid, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_ChangeHouseWallPaperFail " + errinfo.Value);
        // A wallpaper failure sends only the error text to the main scene handler.
        ModuleManager.GetSceneMainEventHandler().OnRequstChangWallPaperFail(errinfo.Value);
    }
    public void On_LS2C_ChangeHouseWallPaperOK(Int32 wallpaperid, String wallpaperuniqueid, String wallpaperexpiretime, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_ChangeHouseWallPaperOK " + wallpaperid);
        // The OK callback takes no arguments. The wallpaper id is only logged, and the expire time
        // is not passed on.
        ModuleManager.GetSceneMainEventHandler().OnRequstChangWallPaperOK();
    }
    public void On_LS2C_UseRoleUpgradeGoodsFail(PtKeyValueInfo errinfo, Int32 roleupgradegoodsid, String roleupgradegoodsuniqueid, Int32 sessionID)
    {
        // A failure here is only logged; no UI handler is told.
        Debuger.Log("On_LS2C_UseRoleUpgradeGoodsFail " + errinfo.Value);
    }
    public void On_LS2C_UseRoleUpgradeGoodsOK(PtRolePropChangeList rolepropchanglist, Int32 sessionID)
    {
    }
    public void On_LS2C_SetIosNotifyPushFail(PtKeyValueInfo errinfo, Byte openit, String deviceToken, String lang, Int32 sessionID)
    {
    }
    public void On_LS2C_SetIosNotifyPushOK(Byte openit, String deviceToken, String lang, Int32 sessionID)
    {
    }
    public void On_LS2C_GetInviteCodeUsedNumFail(PtKeyValueInfo errinfo, Int32 sessionID)
    {
    }
    public void On_LS2C_GetInviteCodeUserNumOK(Int32 userid, Int32 invitecodeusednum, PtInviteValueList receveawardlist, Int32 sessionID)
    {
    }
    public void On_LS2C_ClickReceiveInviteAwardFail(PtKeyValueInfo errinfo, Int32 invitecodeusednum, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_ClickReceiveInviteAwardFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnReceiveInviteAwardFail(errinfo.Value);
    }
    public void On_LS2C_ClickReceiveInviteAwardOK(Int32 userid, Int32 invitecodeusednum, String awardgoodsinfo, Int32 sessionID)
    {
        // The reward arrives as one '='-separated string rather than as a goods list.
        Debuger.Log("On_LS2C_ClickReceiveInviteAwardOK" +invitecodeusednum);
        DataStyle.AwardInfo awardInfo = new DataStyle.AwardInfo();
        // For example, the string "a=12=3" splits into ["a","12","3"], and AddNormalGoods(12, 3)
        // is called. The first field is not read.
        string[] awardinfo = awardgoodsinfo.Split('=');
        // Requires at least three parts, with whole numbers at indexes 1 and 2. Otherwise the
        // indexing or int.Parse throws before the handler is reached.
        awardInfo.AddNormalGoods(int.Parse(awardinfo[1]), int.Parse(awardinfo[2]));
        ModuleManager.GetSceneMainEventHandler().OnReceiveInviteAwardOK(invitecodeusednum, awardInfo);
    }
    public void On_LS2C_NotifyInviteCodeUsed(Int32 inviteduserid, Int32 invitecodeusednum, Int32 sessionID)
    {
    }
    public void On_LS2C_GetContinuousLoginNumFail(PtKeyValueInfo errinfo, Int32 sessionID)
    {
    }
    public void On_LS2C_GetContinuousLoginNumOK(Int32 userid, Int32 continuousloginnum, PtLoginValueList awardlist, Int32 sessionID)
    {
    }
    public void On_LS2C_GetContinuousLoginAwardFail(PtKeyValueInfo errinfo, Int32 continuousloginnum, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_GetContinuousLoginAwardFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnGetContinuousLoginAwardFail(errinfo.Value);
    }
    public void On_LS2C_GetContinuousLoginAwardOK(Int32 userid, Int32 continuousloginnum, Int32 awarditemid, Int32 awardnum, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_GetContinuousLoginAwardOK" + continuousloginnum);
        DataStyle.AwardInfo awardInfo = new DataStyle.AwardInfo();
        // A single item id and count make up the whole reward for a continuous-login award.
        awardInfo.AddNormalGoods(awarditemid, awardnum);
        ModuleManager.GetSceneMainEventHandler().OnGetContinuousLoginAwardOK(continuousloginnum, awardInfo);
    }
    public void On_LS2C_CarAssembleEquipFail(PtKeyValueInfo errinfo, Int32 usercarid, Int32 equipmentitemid, String equipmentitemuniqueid, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_CarAssembleEquipFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnCarAssembleEquipFail(errinfo.Value);
    }
    public void On_LS2C_CarAssembleEquipOK(Int32 usercarid, PtCntUserCarEquipInfo carequip, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_CarAssembleEquipOK" + usercarid);
        // The assembled equipment record from the server goes to the handler; the car id is only
        // logged.
        ModuleManager.GetSceneMainEventHandler().OnCarAssembleEquipOK(carequip);
    }
    public void On_LS2C_CarRemoveEquipFail(PtKeyValueInfo errinfo, Int32 usercarid, Int32 equipmentitemid, String equipmentitemuniqueid, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_CarRemoveEquipFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnCarRemoveEquipFail(errinfo.Value);
    }
    public void On_LS2C_CarRemoveEquipOK(Int32 usercarid, Int32 equipmentitemid, String equipmentitemuniqueid, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_CarRemoveEquipOK" + usercarid);
        // The car id and equipment item id are forwarded, but the equipment's unique id is not.
        ModuleManager.GetSceneMainEventHandler().OnCarRemoveEquipOK(usercarid, equipmentitemid);
    }

    public void On_LS2C_CarStarUpCardMixFail(PtKeyValueInfo errinfo, Int32 usercarid, Int32 targetCardGoodsID, PtIntKeyValueList selectCardList, Int32 sessionID)
    {
    }
    public void On_LS2C_CarStarUpCardMixOK(Int32 usercarid, Int32 targetCardGoodsID, String targetCardUniqueID, Int32 sessionID)
    {
    }




    public void On_LS2C_StarCardUpLevelOK(Int32 targetCardGoodsID, String targetCardUniqueID, Int32 sessionID)
    {

    }
    public void On_LS2C_StarCardUpLevelFail(PtKeyValueInfo errinfo, PtIntKeyValueList selectCardList, Int32 sessionID)
    {
    }
    public void On_LS2C_RacingCarUpStarLevelOK(Int32 usercarid, Int32 UpToStarLevel, Int32 sessionID)
    {
        // Logs the car id and the star level it reached. The handler call carries no arguments.
        Debuger.Log(string.Format("赛车{0}升级{1}星成功!",usercarid,UpToStarLevel));
        ModuleManager.GetSceneMainEventHandler().CarUpStarLevelOK();
    }
    public void On_LS2C_RacingCarUpStarLevelFail(PtKeyValueInfo errinfo, Int32 usercarid, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_RacingCarUpStarLevelFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().CarUpStarLevelFail(errinfo.Value);
    }

    public void On_LS2C_CarChangeFail(PtKeyValueInfo errinfo, Int32 usercarid, Int32 sessionID)
    {
        // A car change reply, whether OK or failed, is only logged; no handler is notified.
        Debuger.Log("On_LS2C_CarChangeFail" + errinfo.Value);
    }
    public void On_LS2C_CarChangeOK(Int32 usercarid, PtCntUserCarInfo usercarinfo, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_CarChangeOK");
    }
    public void On_LS2C_GetContinuousLoginDailyAwardFail(PtKeyValueInfo errinfo, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_GetContinuousLoginDailyAwardFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnGetContinuousLoginDailyAwardFail(errinfo.Value);
    }
    public void On_LS2C_GetContinuousLoginDailyAwardOK(Int32 AwardCash, Int32 AwardGold, Int32 AwardPatch, Int32 AwardRoleExp, PtCntUserGoodsList AwardGoodsList, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_GetContinuousLoginDailyAwardOK");
        // The daily award combines four currencies, including role EXP, and then the converted
        // goods list.
        DataStyle.AwardInfo awardInfo = new DataStyle.AwardInfo();
        awardInfo.AddSpecialGoods(DataStyle.SpecialGoods.Cash, AwardCash);
        awardInfo.AddSpecialGoods(DataStyle.SpecialGoods.Gold, AwardGold);
        awardInfo.AddSpecialGoods(DataStyle.SpecialGoods.Patch, AwardPatch);
        awardInfo.AddSpecialGoods(DataStyle.SpecialGoods.EXP, AwardRoleExp);
        awardInfo.GoodList.AddRange(DataConvert.PtCntUserGoodsInfoList2C(ref AwardGoodsList));
        ModuleManager.GetSceneMainEventHandler().OnGetContinuousLoginDailyAwardOK(awardInfo);
    }
    public void On_LS2C_GetOnlineTimeAwardStateOK(Int32 LeftDrawTimes, Int32 CanDrawTotalTimes, Int32 LeftCoolSeconds, Int32 sessionID)
    {
        Debuger.Log("获取在线奖励信息成功!" + LeftDrawTimes);

        // Builds the online reward timer record from the server counts.
        CntOnlineTimeRewardInfo onlinetimerewardinfo = new CntOnlineTimeRewardInfo();
        onlinetimerewardinfo.LeftDrawTimes = LeftDrawTimes;
        onlinetimerewardinfo.CanDrawTotalTimes = CanDrawTotalTimes;
        onlinetimerewardinfo.LeftCoolSeconds = LeftCoolSeconds;
        // The cooldown end is turned into an absolute local time. For example, LeftCoolSeconds =
        // 90 gives RefreshEndTime = GameTimeManager Local_Time + 90 s.
        onlinetimerewardinfo.RefreshEndTime = GameTimeManager.instance.Local_Time.AddSeconds(LeftCoolSeconds);
        // The record is stored in GameData before the handler is notified, so anything reacting to
        // DataRequestOK reads the new values.
        mGameData.Receive_MyUserOnlineTimeRewardInfo(onlinetimerewardinfo);
        
        // Reports completion through the generic DataRequestOK path, tagged with
        // GetOnlineTimeAwardState.
        ModuleManager.GetSceneMainEventHandler().DataRequestOK(DataStyle.DataRequestType.GetOnlineTimeAwardState);
    }

    public void On_LS2C_GetOnlineTimeAwardStateFail(PtKeyValueInfo errinfo, Int32 sessionID)
    {
        Debuger.Log("获取在线奖励信息失败，将重试!" + errinfo.Value);
        // Each failure reply immediately sends one more state request. There is no counter or
        // delay here, so the retry repeats as long as failures keep arriving.
        GetOnlineTimeAwardState();
    }

    public void On_LS2C_GetOnlineTimeRewardFail(PtKeyValueInfo errinfo, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_GetOnlineTimeRewardFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().GetOnlineTimeRewardFail(errinfo.Value);
    }

    public void On_LS2C_GetOnlineTimeRewardOK(Int32 LeftDrawTimes, Int32 CanDrawTotalTimes, Int32 LeftCoolSeconds, Int32 awardCash, Int32 awardGold, Int32 awardRoleExp, Int32 awardpatch, PtCntUserGoodsList awardGoodsList, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_GetOnlineTimeRewardOK");
        DataStyle.AwardInfo awardInfo = new DataStyle.AwardInfo();

        // Builds the same kind of timer record as the state reply, including RefreshEndTime from
        // Local_Time plus LeftCoolSeconds. Here it is not stored in GameData; it goes to the
        // handler together with the award.
        CntOnlineTimeRewardInfo onlinetimerewardinfo = new CntOnlineTimeRewardInfo();
        onlinetimerewardinfo.LeftDrawTimes = LeftDrawTimes;
        onlinetimerewardinfo.CanDrawTotalTimes = CanDrawTotalTimes;
        onlinetimerewardinfo.LeftCoolSeconds = LeftCoolSeconds;
        onlinetimerewardinfo.RefreshEndTime = GameTimeManager.instance.Local_Time.AddSeconds(LeftCoolSeconds);

        // Reward entries are added in the order Cash, EXP, Gold, Patch, and the converted goods
        // list comes last.
        awardInfo.AddSpecialGoods(DataStyle.SpecialGoods.Cash, awardCash);
        awardInfo.AddSpecialGoods(DataStyle.SpecialGoods.EXP, awardRoleExp);
        awardInfo.AddSpecialGoods(DataStyle.SpecialGoods.Gold, awardGold);
        awardInfo.AddSpecialGoods(DataStyle.SpecialGoods.Patch, awardpatch);
        awardInfo.GoodList.AddRange(DataConvert.PtCntUserGoodsInfoList2C(ref awardGoodsList));
        ModuleManager.GetSceneMainEventHandler().GetOnlineTimeRewardOK(awardInfo,onlinetimerewardinfo);
    }
    public void On_LS2C_CanGetOnlineTimeReward(Int32 CurrCanDrawTimes, Int32 sessionID)
    {
        Debuger.Log("可以领取在线奖励啦!" + CurrCanDrawTimes);
        // The server pushes this when a draw becomes available. The draw count is only logged, and
        // the handler call has no arguments.
        ModuleManager.GetSceneMainEventHandler().CanGetOnlineTimeReward();
    }

    public void On_LS2C_CarChangeAloneFail(PtKeyValueInfo errinfo, Int32 usercarid, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_CarChangeAloneFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().CarChangeAloneFail(errinfo.Value);
    }
    public void On_LS2C_CarChangeAloneOK(Int32 usercarid, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_CarChangeAloneOK" + usercarid);
        ModuleManager.GetSceneMainEventHandler().CarChangeAloneOK();
    }
    public void On_LS2C_RacingRoleChangeFail(PtKeyValueInfo errinfo, Int32 racingroleid, String racingroleuniqueid, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_RacingRoleChangeFail" + errinfo.Value);
        // A role change and an apparel change share the OnRequstChangDecorate OK and Fail pair, so
        // that handler cannot tell which request the reply answers.
        ModuleManager.GetSceneMainEventHandler().OnRequstChangDecorateFail(errinfo.Value);
    }
    public void On_LS2C_RacingRoleChangeOK(Int32 racingroleid, String racingroleuniqueid, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_RacingRoleChangeOK"+racingroleid);
        ModuleManager.GetSceneMainEventHandler().OnRequstChangDecorateOK();
    }
    public void On_LS2C_ApparelChangeFail(PtKeyValueInfo errinfo, Byte appareltype, Int32 apparelid, String appareluniqueid, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_ApparelChangeFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnRequstChangDecorateFail(errinfo.Value);
    }
    public void On_LS2C_ApparelChangeOK(Byte appareltype, Int32 apparelid, String appareluniqueid, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_ApparelChangeOK"+apparelid);
        ModuleManager.GetSceneMainEventHandler().OnRequstChangDecorateOK();
    }
    public void On_LS2C_RequestUnlockHoleRacingCarOK(Int32 usercarid, Int32 currholenum, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_RequestUnlockHoleRacingCarOK"+usercarid+"|"+currholenum);
        // The car id and new hole count are only logged; the handler gets no arguments.
        ModuleManager.GetSceneMainEventHandler().RequestUnlockHoleRacingCarOK();
    }
    public void On_LS2C_RequestUnlockHoleRacingCarFail(PtKeyValueInfo errinfo, Int32 usercarid, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_RequestUnlockHoleRacingCarFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().RequestUnlockHoleRacingCarFail(errinfo.Value);
    }
    public void On_LS2C_RequestComposeRacingCarOK(Int32 caritemid, Int32 ConsumedPatch, Byte C_HasCarStarLevelTitle, Byte C_HasCarLevelTitle, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_RequestComposeRacingCarOK"+caritemid);
        // The two title flags from the reply are stored as ints in GameData before the handler is
        // called, so the handler already sees the updated values.
        mGameData.HasCarLevelTitle = (int)C_HasCarLevelTitle;
        mGameData.HasCarStarTitle = (int)C_HasCarStarLevelTitle;
        ModuleManager.GetSceneMainEventHandler().RequestComposeRacingCarOK();
    }
    public void On_LS2C_RequestComposeRacingCarFail(PtKeyValueInfo errinfo, Int32 caritemid, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_RequestComposeRacingCarFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().RequestComposeRacingCarFail(errinfo.Value);
    }
    public void On_LS2C_RequestUpLevelRacingCarOK(Int32 usercarid, Int32 level, Int32 consumedgold, Int32 consumedpatch, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_RequestUpLevelRacingCarOK车辆升级成功"+usercarid+"|"+level);
        // The new level and the consumed gold and patch are only used in the log or not at all;
        // the handler gets no arguments.
        ModuleManager.GetSceneMainEventHandler().RequestUpLevelRacingCarOK();
    }
    public void On_LS2C_RequestUpLevelRacingCarFail(PtKeyValueInfo errinfo, Int32 usercarid, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_RequestUpLevelRacingCarFail车辆升级失败" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().RequestUpLevelRacingCarFail(errinfo.Value);
    }
    public void On_LS2C_RequestChangeRolePhotoOK(String newicon, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_RequestChangeRolePhotoOK");
        // Portrait replies go to the portrait handler. The new icon name is not forwarded on
        // success.
        ModuleManager.GetPortraitEventHandler().OnChangePortraitOk();
    }
    public void On_LS2C_RequestChangeRolePhotoFail(PtKeyValueInfo errinfo, String newicon, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_RequestChangeRolePhotoFail" + errinfo.Value);
        ModuleManager.GetPortraitEventHandler().OnChangePortraitFail(errinfo.Value);
    }
    public void On_LS2C_GiveActionForceToFriendOK(Int32 targetuserid, Int32 CurrGivenNums, Int32 sessionID)
    {
    }
    public void On_LS2C_GiveActionForceToFriendFail(PtKeyValueInfo errinfo, Int32 targetuserid, Int32 sessionID)
    {
    }
    public void On_LS2C_ChangeRacingCarNickNameOK(Int32 usercarid, String NewNickName, EnumMoneyType ConsumedMoneyType, String ConsumedNum, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_ChangeRacingCarNickNameOK"+NewNickName);
        // The car id and the accepted nickname are forwarded so the caller can update the matching
        // car.
        ModuleManager.GetSceneMainEventHandler().OnChangeCarNameOK(usercarid, NewNickName);
    }
    public void On_LS2C_ChangeRacingCarNickNameFail(PtKeyValueInfo errinfo, Int32 usercarid, String NewNickName, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_ChangeRacingCarNickNameFail"+errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnChangeCarNameFail(errinfo.Value);
    }
    public void On_LS2C_ChangeRacingCarColorOK(Int32 usercarid, Int32 NewColor, EnumMoneyType ConsumedMoneyType, Int32 ConsumedNum, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_ChangeRacingCarColorOK" + NewColor);
        // The new color is only logged; the handler call carries no arguments.
        ModuleManager.GetSceneMainEventHandler().OnChangeRacingCarColorOK();
    }
    public void On_LS2C_ChangeRacingCarColorFail(PtKeyValueInfo errinfo, Int32 usercarid, Int32 NewColor, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_ChangeRacingCarColorFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnChangeRacingCarColorFail(errinfo.Value);
    }
    public void On_LS2C_AccelerateFriendCarProduceGoldFail(PtKeyValueInfo errinfo, Int32 visiteduserid, Int32 usercarid, Int32 sessionID)
    {

        Debuger.Log("On_LS2C_AccelerateFriendCarProduceGoldFail" + errinfo.Value);
        // The same SelectCarPlatform.OnFail receives the text of this failure and of a
        // collect-money failure.
        SelectCarPlatform.instance.OnFail(errinfo.Value);
    }
    public void On_LS2C_AccelerateFriendCarProduceGoldOK(Int32 visiteduserid, Int32 usercarid, Int32 awardgold, Int32 awardexp, Int32 C_ProduceMoneyNum, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_AccelerateFriendCarProduceGoldOK");
        // Forwards the car id, the gold and EXP earned by accelerating, and the car's
        // produce-money figure from the server.
        SelectCarPlatform.instance.OnAccelerateFriendCarOK(usercarid, awardgold, awardexp, C_ProduceMoneyNum);
    }
    public void On_LS2C_MyCarProduceGoldAccelerated(Int32 visiteuserid, Int32 usercarid, Int32 C_ProduceMoneyNum, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_MyCarProduceGoldAccelerated");
        // A push message when another user accelerates one of this player's cars. It forwards the
        // visitor id, the car id and the new produce-money figure.
        SelectCarPlatform.instance.OnBeAccelerateCarOK(visiteuserid, usercarid, C_ProduceMoneyNum);
    }

    public void On_LS2C_GoldBagLvlUpFail(PtKeyValueInfo errinfo, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_GoldBagLvlUpFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnGoldBagLvlUpFail(errinfo.Value);
    }
    public void On_LS2C_GoldBagLvlUpOK(Int32 consumedGold, Byte goldBagLvl, Int32 c_GoldBagMax, Int32 c_GoldBagUpdNeed, Int32 c_NextLevelBagMax, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_GoldBagLvlUpOK");
        // The byte level is widened to int. Only the level, the current maximum and the next
        // level's maximum are forwarded.
        ModuleManager.GetSceneMainEventHandler().OnGoldBagLvlUpOK((int)goldBagLvl, c_GoldBagMax, c_NextLevelBagMax);
    }
    public void On_LS2C_CollectMoneyFromShowCarOK(Int32 usercarid, Int32 getgold, Int32 CoolTimes, Byte ignoreCoolTime, Int32 sessionID)
    {
        Debuger.Log("CollectMoneyFromShowCarOK");
        // Forwards the car id, the collected gold and the cool-down count to SelectCarPlatform.
        SelectCarPlatform.instance.OnCollectOk(usercarid, getgold, CoolTimes);
    }
    public void On_LS2C_CollectMoneyFromShowCarFail(PtKeyValueInfo errinfo, Int32 usercarid, Byte ignoreCoolTime, Int32 sessionID)
    {
        Debuger.Log("CollectMoneyFromShowCarFail");
        // Shares SelectCarPlatform.OnFail with the acceleration failure. This log omits the error
        // text.
        SelectCarPlatform.instance.OnFail(errinfo.Value);
    }
    public void On_LS2C_ShowAndUnShowCarFail(PtKeyValueInfo errinfo, PtIntKeyValueList showusercaridlist, PtIntKeyValueList unshowusercaridlist, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_ShowAndUnShowCarFail " + errinfo.Value);
        // The lists the request tried to show or unshow are not forwarded; only the error text is.
        SelectCarPlatform.instance.OnOperateFail(errinfo.Value);
    }
    public void On_LS2C_ShowAndUnShowCarOK(PtIntKeyValueList usercarstatechangelist, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_ShowAndUnShowCarOK");

        // Expects at least one entry and reads only the first one. Its Key and Value are forwarded
        // as one car id and park pair, which matches ShowCar and UnShowCar sending one car per
        // request.
        PtIntKeyValueInfo info = (PtIntKeyValueInfo)(usercarstatechangelist[0]);
        SelectCarPlatform.instance.OnOperateOK(info.Key,info.Value);
    }
    public void On_LS2C_RandomRacingCarColorOK(Int32 usercarid, Int32 NewColor, EnumMoneyType ConsumedMoneyType, Int32 ConsumedNum, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_RandomRacingCarColorOK" + NewColor);
        // The rolled color is only logged; the handler call has no arguments.
        ModuleManager.GetSceneMainEventHandler().OnRandomRacingCarColorOK();
    }
    public void On_LS2C_RandomRacingCarColorFail(PtKeyValueInfo errinfo, Int32 usercarid, Byte canconsumecash, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_RandomRacingCarColorFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnRandomRacingCarColorFail(errinfo.Value);
    }

    public void On_LS2C_UseItemEnergyFail(PtKeyValueInfo errinfo, Int32 goodsid, String uniqueid, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_UseItemEnergyFail" + errinfo.Value);
        // Energy item failures reuse the generic use-goods failure handler.
        ModuleManager.GetSceneMainEventHandler().OnUseGoodsFail(errinfo.Value);
    }
    public void On_LS2C_UseItemEnergyOK(Int32 goodsid, String uniqueid, Int32 AddActionForce, Int32 sessionID)
    {
        Debuger.Log("On_LS2C_UseItemEnergyOK"+goodsid);
        // Passes null where the other OK handlers pass an AwardInfo, so OnUseGoodsOK receives no
        // reward object on this path.
        ModuleManager.GetSceneMainEventHandler().OnUseGoodsOK(null);
    }

    

    #region 		请求接口

    /// <summary>
    /// Maps the client control scheme to the protocol's operation type and sends it. PlayerInfo
    /// only changes when On_LS2C_SetGameOperTypeOK arrives.
    /// </summary>
    public void SetGameOperareMode(DataStyle.CarControllType type)
    {
        Debuger.Log("SetGameOperareMode");
        // The starting value is always overwritten by the switch. Both the gravity case and the
        // default case map to EGOT_GSensor.
        protocol.EnumGameOperType operType = protocol.EnumGameOperType.EGOT_GSensor;
        switch (type)
        {
            case DataStyle.CarControllType.PlayerGravity:
                operType = protocol.EnumGameOperType.EGOT_GSensor;
                break;
            case DataStyle.CarControllType.PlayerKeyBoard:
                operType = protocol.EnumGameOperType.EGOT_PressKey;
                break;
            // Touch and keyboard both map to EGOT_PressKey, so the server cannot tell them apart.
            case DataStyle.CarControllType.PlayerTouch:
                operType = protocol.EnumGameOperType.EGOT_PressKey;
                break;
            default:
                operType = protocol.EnumGameOperType.EGOT_GSensor;
                break;
        }
        // The enum is narrowed to a byte for the wire. The OK reply casts it back.
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_SetGameOperType((byte)operType);
        // Every request method below follows this pattern: build the buffer through SendCallback,
        // then send it on netbase.m_asSid. The result arrives later through the matching On_LS2C_
        // callback.
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    public void SetInviteCode(String invitecode)
    {
        Debuger.Log("SetInviteCode");
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_SetInviteCode(invitecode);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    public void SetCatchline(String ReadyCatchline, String OverTakeCatchline)
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_SetCatchline(ReadyCatchline, OverTakeCatchline);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    public void ChangeRoleName(String newrolename)
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_ChangeRoleName(newrolename);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
        // Logged after sending, with the session id, the buffer length and the requested name.
        Debuger.Log(netbase.m_asSid+"  "+tempBuffer.Length+"  "+newrolename);
    }

    public void ModifyRoleInfo(PtUserRoleModifyInfo rolemodify)
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_ModifyRoleInfo(rolemodify);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    public void BindGameAccount(String bindaccount, String bindpass)
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_BindGameAccount(bindaccount, bindpass);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    public void UseRoleUpgradeGoods(Int32 roleupgradegoodsid, String roleupgradegoodsuniqueid)
    { 
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_UseRoleUpgradeGoods(roleupgradegoodsid, roleupgradegoodsuniqueid);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    public void SharePhoto()
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_SharePhoto();
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    public void GiveAppScore()
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_GiveAppScore();
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    public void MessageInvite()
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_MessageInvite();
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    public void WifiPlayed()
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_WifiPlay();
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    public void SetIosNotifyPush(Byte openit, String deviceToken, String lang)
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_SetIosNotifyPush(openit, deviceToken, lang);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    /// <summary>
    /// Uses the ClickReceiveInviteAward message. Its reply lands in
    /// On_LS2C_ClickReceiveInviteAwardOK or On_LS2C_ClickReceiveInviteAwardFail.
    /// </summary>
    public void ReceiveInviteAward(Int32 invitecodeusednum)
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_ClickReceiveInviteAward(invitecodeusednum);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    public void GetContinuousLoginAward(Int32 continuousloginnum)
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_GetContinuousLoginAward(continuousloginnum);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    public void RacingCarUpStarLevel(Int32 usercarid)
    { 
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_RacingCarUpStarLevel(usercarid);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    /// <summary>
    /// Also called from On_LS2C_GetOnlineTimeAwardStateFail, so each failed state reply sends this
    /// request again.
    /// </summary>
    public void GetOnlineTimeAwardState()
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_GetOnlineTimeAwardState();
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    /// <summary>
    /// Its reply, On_LS2C_GetOnlineTimeRewardOK, returns both the reward and the refreshed timer
    /// counts.
    /// </summary>
    public void GetOnlineTimeReward()
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_GetOnlineTimeReward();
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    public void CarChangeAlone(Int32 usercarid)
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_CarChangeAlone(usercarid);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    public void RacingRoleChange(Int32 racingroleid, String racingroleuniqueid)
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_RacingRoleChange(racingroleid, racingroleuniqueid);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    /// <summary>
    /// The apparel enum is narrowed to a byte for the wire. The reply reports it back as
    /// appareltype.
    /// </summary>
    public void RacingAppareChange(EnumApparel appareltype, Int32 apparelid, String appareluniqueid)
    {
        Debuger.Log("RacingAppareChange");
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_ApparelChange((byte)appareltype, apparelid, appareluniqueid);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    public void RequestComposeRacingCar(Int32 caritemid)
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_RequestComposeRacingCar(caritemid);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    public void RequestUpLevelRacingCar(Int32 usercarid)
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_RequestUpLevelRacingCar(usercarid);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    public void RequestChangeRolePhoto(String newicon)
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_RequestChangeRolePhoto(newicon);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    public void ChangeHouseWallPaper(Int32 wallpaperid, String wallpaperuniqueid)
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_ChangeHouseWallPaper(wallpaperid, wallpaperuniqueid);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    public void PraiseHouse(Int32 visiteduserid)
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_PraiseHouse(visiteduserid);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    public void ShowCar(Int32 CarID, Int32 ParkID)
    {
        Debuger.Log("ShowCar");
        // PtIntKeyValueInfo is a struct; declaring it without new and then assigning both fields
        // is only valid for a value type. Key holds the car id and Value the park id.
        PtIntKeyValueInfo showinfo;
        showinfo.Key = CarID;
        showinfo.Value = ParkID;
        PtIntKeyValueList showlist = new PtIntKeyValueList();
        showlist.Add(showinfo);
        // The show list goes first and an empty unshow list second. UnShowCar sends the same pair
        // in the opposite order.
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_ShowAndUnShowCar(showlist,new PtIntKeyValueList());
        netbase.SendMsg(netbase.m_asSid, tempBuffer);

    }
    public void UnShowCar(Int32 CarID, Int32 ParkID)
    {
        PtIntKeyValueInfo showinfo;
        showinfo.Key = CarID;
        showinfo.Value = ParkID;
        PtIntKeyValueList showlist = new PtIntKeyValueList();
        showlist.Add(showinfo);
        // The same single-entry list as in ShowCar, but placed in the unshow position after an
        // empty show list.
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_ShowAndUnShowCar(new PtIntKeyValueList(), showlist);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    public void AccelerateFriendCarProduceGold(Int32 visiteduserid, Int32 usercarid)
    {
        Debuger.Log("AccelerateFriendCarProduceGold");
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_AccelerateFriendCarProduceGold(visiteduserid, usercarid);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    public void CollectMoneyFromShowCar(Int32 userCarID, bool ignoreCoolTime=false)
    {
        // The bool is sent as a byte: 1 when the cool time is ignored, otherwise 0.
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_CollectMoneyFromShowCar(userCarID, ignoreCoolTime? (byte)1: (byte)0);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);

    }
    public void RandomRacingCarColor(Int32 usercarid,Byte canconsumecash)
    {
        // canconsumecash is already a byte and is passed through unchanged; the failure reply
        // echoes it back.
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_RandomRacingCarColor(usercarid, canconsumecash);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    public void ChangeRacingCarColor(Int32 usercarid,Int32 NewColor)
    {
        // On success the server replies with the consumed money type and amount, which
        // On_LS2C_ChangeRacingCarColorOK does not forward.
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_ChangeRacingCarColor(usercarid, NewColor);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    public void ChangeRacingCarNickName(Int32 usercarid, String NewNickName)
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_ChangeRacingCarNickName(usercarid, NewNickName);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    public void CarAssembleEquip(Int32 usercarid, Int32 equipmentitemid, String equipmentitemuniqueid)
    {
        // The equipment is named by both its item id and its unique id, and the failure reply
        // echoes both.
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_CarAssembleEquip(usercarid, equipmentitemid, equipmentitemuniqueid);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    public void CarRemoveEquip(Int32 usercarid, Int32 equipmentitemid, String equipmentitemuniqueid)
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_CarRemoveEquip(usercarid, equipmentitemid, equipmentitemuniqueid);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    public void GoldBagLvlUp()
    {
        // Takes no arguments. The OK reply reports the new level and the bag limits, of which only
        // some reach the UI.
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_GoldBagLvlUp();
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    public void GetContinuousLoginDailyAward()
    {
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_GetContinuousLoginDailyAward();
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }

    public void UseItemEnergy(Int32 goodsid, String uniqueid)
    {
        // The reply is handled by On_LS2C_UseItemEnergyOK or On_LS2C_UseItemEnergyFail, which
        // reuse the generic use-goods handlers.
        Byte[] tempBuffer = BehaviorProto.ClientCallback.SendCallback.C2LS_UseItemEnergy(goodsid, uniqueid);
        netbase.SendMsg(netbase.m_asSid, tempBuffer);
    }
    #endregion

}
