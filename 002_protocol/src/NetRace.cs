/*
 * Connects the race protocol to the game's race state for career levels, driving-licence races,
 * championships, daily races and daily championships. Server replies come in through the On_LS2C_
 * and On_FS2C_ callbacks of the IReceiveRequest interface. Each callback logs and passes the
 * values it uses to RaceDataManager, GameData, ScenceMain or a message box. The public request
 * methods work the other way: they encode their arguments with the generated SendCallback builders
 * and send the bytes on one session. A request method returns as soon as it has sent, and its
 * result arrives later in the matching OK or Fail callback. Apart from cached singleton
 * references, the only state is the award-list retry flag, which the two award-list handlers
 * share.
 */
using protocol;
using dataprotocol;
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Implements the receive side of the race protocol so that the protocol layer can call these
/// handlers. The single shared instance serves both sending and receiving.
/// </summary>
public class NetRace : protocol.RaceProto.ClientRequest.IReceiveRequest
{
    /// <summary>
    /// Created on the first read of instance and never cleared, so every caller shares the same
    /// handlers and the same retry flag.
    /// </summary>
    private static NetRace sInstance = null;

    /// <summary>
    /// Every request method sends through this connection to its m_asSid session, including methods
    /// whose builder names start with C2FS rather than C2LS.
    /// </summary>
    Netbase netbase;
    /// <summary>
    /// Receives most race results and errors. Each handler passes it only some of the fields from
    /// the reply.
    /// </summary>
    RaceDataManager mRaceDataManager;
    /// <summary>
    /// Per-user championship data, replaced when a start notice arrives and trimmed when a
    /// championship ends.
    /// </summary>
    GameData mGameData;
    /// <summary>
    /// Scene-level receiver for championship award results and for the signal that championship
    /// state data has arrived.
    /// </summary>
    ScenceMain mScenceMain;
    /// <summary>
    /// True only between a first failed award-list request and the reply to the resend that failure
    /// triggered.
    /// </summary>
    bool mAwardListRetried = false;

    /// <summary>
    /// Captures the four singletons once, on the first access of instance. These references never
    /// change afterwards, so the singletons must exist before NetRace is first used, and if any of
    /// them is later replaced, this class keeps using the old one.
    /// </summary>
    private NetRace()
    {
        netbase = NetControl.netbase;
        mRaceDataManager = RaceDataManager.instance;
        mGameData = GameData.instance;
        mScenceMain = ScenceMain.instance;
    }

    public static NetRace instance
    {
        get
        {
            // Lazy creation: the constructor runs on the first read, not at program start.
            if (sInstance == null)
            {
                sInstance = new NetRace();
            }
            return sInstance;
        }
    }

    //用户请求生涯关卡比赛成功通知
    public void On_LS2C_UserRequestLevelModeRacingOK(int BaseLevelID, int LittleLevelID, int Difficulty, protocol.PtCntUserMatchableList PlayerList, int sessionID)
    {
        Debuger.Log("On_LS2C_UserRequestLevelModeRacingOK");
        // Only the level identifiers, difficulty and player list are forwarded, and sessionID is
        // not used. PlayerList is passed by ref, so the manager may replace this method's copy,
        // which has no effect beyond this call.
        mRaceDataManager.UserRequestLevelModeRacingOK(BaseLevelID, LittleLevelID, Difficulty, ref PlayerList);
    }

    //用户请求生涯关卡比赛失败通知
    public void On_LS2C_UserRequestLevelModeRacingFail(protocol.PtKeyValueInfo errinfo, int BaseLevelID, int LittleLevelID, int Difficulty, int sessionID)
    {
        Debuger.Log("On_LS2C_UserRequestLevelModeRacingFail" + errinfo.Value);
        // Only the error text in errinfo.Value reaches the manager. The level identifiers that
        // come with the failure are not passed on.
        mRaceDataManager.UserRequestLevelModeRacingFail(errinfo.Value);
    }

    //用户开始生涯关卡比赛成功通知
    public void On_LS2C_UserStartLevelModeRacingOK(int BaseLevelID, int LittleLevelID, int Difficulty, int ActionForceLeft, int sessionID)
    {
        Debuger.Log("On_LS2C_UserStartLevelModeRacingOK");
        // ActionForceLeft arrives with the reply but is not forwarded, so this handler does not
        // update the remaining action value.
        mRaceDataManager.StartLevelModeRacingOK(BaseLevelID, LittleLevelID, Difficulty);
    }

    //用户开始生涯关卡比赛失败通知
    public void On_LS2C_UserStartLevelModeRacingFail(protocol.PtKeyValueInfo errinfo, int BaseLevelID, int LittleLevelID, int Difficulty, int sessionID)
    {
        Debuger.Log("On_LS2C_UserStartLevelModeRacingFail" + errinfo.Value);
        mRaceDataManager.StartLevelModeRacingFail(errinfo.Value);
    }

    //用户提交生涯关卡比赛结算成功通知
    public void On_LS2C_UserCommitLevelModeScoreOK(int BaseLevelID, int LittleLevelID, int Difficulty, byte IsComplete, short MaxStarNum, int Gold, int Exp, int Cash, int Patch, protocol.PtCntUserGoodsList GoodsList, int sessionID)
    {
        Debuger.Log("On_LS2C_UserCommitLevelModeScoreOK");
        // Every settlement value, including the raw GoodsList, is forwarded unchanged. The
        // fast-finish handler below does it differently and packs the values into an AwardInfo
        // first.
        mRaceDataManager.UserCommitLevelModeScoreOK(BaseLevelID, LittleLevelID, Difficulty, IsComplete, MaxStarNum, Gold, Exp, Cash, Patch, GoodsList);
    }

    //用户提交生涯关卡比赛结算失败通知
    public void On_LS2C_UserCommitLevelModeScoreFail(protocol.PtKeyValueInfo errinfo, int BaseLevelID, int LittleLevelID, int Difficulty, byte IsComplete, int sessionID)
    {
        Debuger.Log("On_LS2C_UserCommitLevelModeScoreFail" + errinfo.Value);
        mRaceDataManager.UserCommitLevelModeScoreFail(errinfo.Value);
    }

    //用户重开生涯关卡比赛成功通知
    public void On_LS2C_UserRestartLevelModeRacingOK(int BaseLevelID, int LittleLevelID, int Difficulty, int ActionForceLeft, int sessionID)
    {
        // Career, licence, championship and daily restarts all end in this RequestRestartGameOk
        // call, which takes no arguments. From this call alone, the manager cannot tell which mode
        // replied.
        mRaceDataManager.RequestRestartGameOk();
    }

    //用户重开生涯关卡比赛失败通知
    public void On_LS2C_UserRestartLevelModeRacingFail(protocol.PtKeyValueInfo errinfo, int BaseLevelID, int LittleLevelID, int Difficulty, int sessionID)
    {
        // Every restart mode's failure handler uses this same call, and only the error text is
        // passed.
        mRaceDataManager.RequestRestartGameErr(errinfo.Value);
    }

    public void On_LS2C_UserRequestFastFinishRacingOK(int BaseLevelID, int LittleLevelID, int Difficulty, int ActionForceLeft, int Gold, int Exp, int Cash, int Patch, protocol.PtCntUserGoodsList GoodsList, int sessionID)
    {
        // Logs the number of goods entries in the reply.
        Debuger.Log("On_LS2C_UserRequestFastFinishRacingOK" + GoodsList.Count);
        // Builds one AwardInfo from the four currency amounts, then the item list, in the order
        // Cash, EXP, Gold, Patch, items. The two award-acceptance handlers below use the same
        // order. Example: Gold 100, Exp 20, Cash 0, Patch 5 gives four AddSpecialGoods calls,
        // including one with 0 for Cash, followed by whatever the converter returns for the goods
        // list.
        DataStyle.AwardInfo award = new DataStyle.AwardInfo();
        award.AddSpecialGoods(DataStyle.SpecialGoods.Cash, Cash);
        award.AddSpecialGoods(DataStyle.SpecialGoods.EXP, Exp);
        award.AddSpecialGoods(DataStyle.SpecialGoods.Gold, Gold);
        award.AddSpecialGoods(DataStyle.SpecialGoods.Patch, Patch);
        // The protocol goods list is converted to client goods entries and appended after the
        // special goods.
        award.GoodList.AddRange(DataConvert.PtCntUserGoodsInfoList2C(ref GoodsList));
        // The manager gets the finished award, not the separate amounts.
        mRaceDataManager.UserRequestFastFinishRacingOK(award);
    }

    public void On_LS2C_UserRequestFastFinishRacingFail(protocol.PtKeyValueInfo errinfo, int BaseLevelID, int LittleLevelID, int Difficulty, int sessionID)
    {
        Debuger.Log("On_LS2C_UserRequestFastFinishRacingFail" + errinfo.Value);
        mRaceDataManager.UserRequestFastFinishRacingFail(errinfo.Value);
    }

    public void On_LS2C_NotifyPassBaseLevel(int BaseLevelID, int Difficulty, int GoldAward, int ExpAward, int CashAward, int PatchAward, int sessionID)
    {
        // Shows the pass rewards in a message box. RaceDataManager is not called by this handler.
        Debuger.Log(string.Format("生涯模式大关卡{0}难度{1}通关:", BaseLevelID, Difficulty));
        // Same bundling as elsewhere, but in the order Gold, EXP, Patch, Cash and with no item
        // list.
        DataStyle.AwardInfo info = new DataStyle.AwardInfo();
        info.AddSpecialGoods(DataStyle.SpecialGoods.Gold, GoldAward);
        info.AddSpecialGoods(DataStyle.SpecialGoods.EXP, ExpAward);
        info.AddSpecialGoods(DataStyle.SpecialGoods.Patch, PatchAward);
        Debuger.Log("Path:" + PatchAward);
        info.AddSpecialGoods(DataStyle.SpecialGoods.Cash, CashAward);
        // The first argument is null, the award goes in the second slot, and the text is looked up
        // by id in LanguageConfig.
        UIHelper.OpenMessageBox(null, info, LanguageConfig.GetText(100913));
    }

    public void On_LS2C_NotifyBaseLevelPassBest(int BaseLevelID, int Difficulty, int sessionID)
    {
        Debuger.Log(string.Format("生涯模式大关卡{0}难度{1}满星通关:", BaseLevelID, Difficulty));
        // Uses the OpenMessageBox overload that takes a numeric id and a MessageBtnType, with a
        // single button. No award is shown for a full-star pass.
        UIHelper.OpenMessageBox(100277, null, null, MessageBtnType.eMBT_Single, true);
    }

    public void On_LS2C_NotifyUnlockLittleLevel(int BaseLevelID, int LittleLevelID, int Difficulty, int sessionID)
    {
        Debuger.Log("On_LS2C_NotifyUnlockLittleLevel:新关卡开启" + BaseLevelID + "|" + LittleLevelID);
        // The server sends unlock notices on its own, not as a reply to one of the requests below.
        // The manager updates the given level and difficulty.
        mRaceDataManager.UnlockLittleLevel(BaseLevelID, LittleLevelID, Difficulty);
    }

    public void On_LS2C_RequestDriveLicenseRacingOK(byte DriveLicense, PtCntUserMatchableList PlayerList, int sessionID)
    {
        Debuger.Log("On_LS2C_RequestDriveLicenseRacingOK");
        // The matched PlayerList is not forwarded for licence races, unlike the career,
        // championship and daily request replies.
        mRaceDataManager.RequestDriveLicenseRacingOK(DriveLicense);
    }

    public void On_LS2C_RequestDriveLicenseRacingFail(PtKeyValueInfo errinfo, byte DriveLicense, int sessionID)
    {
        Debuger.Log("On_LS2C_RequestDriveLicenseRacingFail" + errinfo.Value);
        mRaceDataManager.RequestDriveLicenseRacingFail(errinfo.Value);
    }

    public void On_LS2C_StartDriveLicenseRacingOK(byte DriveLicense, int ActionForceLeft, int sessionID)
    {
        Debuger.Log("On_LS2C_StartDriveLicenseRacingOK");
        // ActionForceLeft is not forwarded here, as in the career start handler.
        mRaceDataManager.StartDriveLicenseRacingOK(DriveLicense);
    }

    public void On_LS2C_StartDriveLicenseRacingFail(PtKeyValueInfo errinfo, byte DriveLicense, int sessionID)
    {
        Debuger.Log("On_LS2C_StartDriveLicenseRacingFail" + errinfo.Value);
        mRaceDataManager.StartDriveLicenseRacingFail(errinfo.Value);
    }

    public void On_LS2C_UserCommitDriveLicenseResultOK(byte IsGetLicense, byte DriveLicense, int ReputationAward, int Gold, int Exp, int Cash, PtCntUserGoodsList GoodsList, int sessionID)
    {
        Debuger.Log("On_LS2C_UserCommitDriveLicenseResultOK");
        // IsGetLicense and DriveLicense are protocol bytes and go through unconverted, together
        // with the raw GoodsList.
        mRaceDataManager.UserCommitDriveLicenseResultOK(IsGetLicense, DriveLicense, ReputationAward, Gold, Exp, Cash, GoodsList);
    }

    public void On_LS2C_UserCommitDriveLicenseResultFail(PtKeyValueInfo errinfo, byte DriveLicense, int sessionID)
    {
        Debuger.Log("On_LS2C_UserCommitDriveLicenseResultFail" + errinfo.Value);
        mRaceDataManager.UserCommitDriveLicenseResultFail(errinfo.Value);
    }

    //用户重开驾照比赛成功通知
    public void On_LS2C_RestartDriveLicenseRacingOK(byte DriveLicense, int ActionForceLeft, int sessionID)
    {
        // Licence restarts use the same restart path as every other mode.
        mRaceDataManager.RequestRestartGameOk();
    }

    //用户重开驾照比赛失败通知
    public void On_LS2C_RestartDriveLicenseRacingFail(protocol.PtKeyValueInfo errinfo, byte DriveLicense, int sessionID)
    {
        mRaceDataManager.RequestRestartGameErr(errinfo.Value);
    }

    //通知用户解锁了新的驾照
    public void On_LS2C_NotifyUserHasNewDriveLicense(byte DriveLicense, int sessionID)
    {
        Debuger.Log("解锁新驾照:驾照级别" + DriveLicense);
        // Passes the licence level exactly as the server sent it, as a byte.
        mRaceDataManager.UnlockDriverExam(DriveLicense);
    }

    // 请求锦标赛比赛
    public void On_FS2C_UserRequestChampionshipsRacingOK(int ChampionshipsID, int ConsumedGold, int ConsumedCash, int ConsumedActionForce, byte CurrRacedTimes, PtCntUserMatchableList PlayerList, int sessionID)
    {
        Debuger.Log("On_FS2C_UserRequestChampionshipsRacingOK");
        // ConsumedGold, ConsumedCash and ConsumedActionForce are not forwarded, but CurrRacedTimes
        // is. PlayerList is passed by ref, as in the career request reply.
        mRaceDataManager.UserRequestChampionshipsRacingOK(ChampionshipsID, CurrRacedTimes, ref PlayerList);
    }

    //请求锦标赛比赛失败
    public void On_FS2C_UserRequestChampionshipsRacingFail(PtKeyValueInfo errinfo, int ChampionshipsID, int sessionID)
    {
        Debuger.Log("On_FS2C_UserRequestChampionshipsRacingFail" + errinfo.Value);
        mRaceDataManager.UserRequestChampionshipsRacingFail(errinfo.Value);
    }

    //用户提交锦标赛结果
    public void On_FS2C_UserCommitChampionshipsResultOK(int ChampionshipsID, byte IsBestResult, byte StarNum, int Gold, int Exp, int Cash, int Patch, PtCntUserGoodsList GoodsList, int sessionID)
    {
        Debuger.Log("On_FS2C_UserCommitChampionshipsResultOK");
        // IsBestResult and StarNum go through as the raw bytes from the reply, and the goods list
        // stays in protocol form.
        mRaceDataManager.UserCommitChampionshipsResultOK(ChampionshipsID, IsBestResult, StarNum, Gold, Exp, Cash, Patch, GoodsList);
    }

    //用户提交锦标赛结果失败
    public void On_FS2C_UserCommitChampionshipsResultFail(PtKeyValueInfo errinfo, int ChampionshipsID, int sessionID)
    {
        Debuger.Log("On_FS2C_UserCommitChampionshipsResultFail" + errinfo.Value);
        mRaceDataManager.UserCommitChampionshipsResultFail(errinfo.Value);
    }

    /*通知用户重开锦标赛比赛Res成功*/
    public void On_FS2C_UserRestartChampionshipsRacingOK(int ChampionshipsID, int ConsumedActionForce, byte CurrRacedTimes, int sessionID)
    {
        // Championship restarts end in the same manager call as the other modes.
        // ConsumedActionForce and CurrRacedTimes are not used.
        mRaceDataManager.RequestRestartGameOk();
    }

    /*通知用户重开锦标赛比赛Res失败*/
    public void On_FS2C_UserRestartChampionshipsRacingFail(PtKeyValueInfo errinfo, int ChampionshipsID, int sessionID)
    {
        mRaceDataManager.RequestRestartGameErr(errinfo.Value);
    }

    //锦标赛结束奖励通知
    public void On_FS2C_SendChampionshipsOverAward(int ChampionshipsID, int MyBestResult, int GroupBestResult, byte Rank, int Gold, int Exp, int Cash, int Patch, PtUserGroupRankList GroupRankList, int sessionID)
    {
        Debuger.Log("On_FS2C_SendChampionshipsOverAward" + ChampionshipsID);
    }

    //通知锦标赛结束
    public void On_FS2C_NotifyChampionshipsOver(int ChampionshipsID, int sessionID)
    {
        Debuger.Log("锦标赛结束:" + ChampionshipsID);
        // The stored info is removed before the manager is told, so code run by
        // HaveOneTournamentOver already finds the championship gone from GameData.
        mGameData.DeleteOneTournamentInfo(ChampionshipsID);
        mRaceDataManager.HaveOneTournamentOver();
    }

    //通知锦标赛开始
    public void On_FS2C_NotifyChampionshipsStart(PtUserChampionshipsStateList UserChampionshipsStateList, int sessionID)
    {
        Debuger.Log("锦标赛信息接收成功！" + UserChampionshipsStateList.Count);
        // The list goes to GameData first. The manager and then the scene are told only after the
        // data is stored, and the scene records the RequestChampionshipsState data request as
        // done.
        mGameData.Receive_MyUserTournamentInfoDic(ref UserChampionshipsStateList);
        mRaceDataManager.HaveOneTournamentStart();
        mScenceMain.DataRequestOK(DataStyle.DataRequestType.RequestChampionshipsState);
    }

    //请求小组比赛结果排名
    public void On_FS2C_RequestGroupResultRankOK(int ChampionshipsID, protocol.PtUserGroupRankList GroupRankList, int ResponseNum, int MyBestResult, int MyRankNo, int sessionID)
    {
        Debuger.Log("On_FS2C_RequestGroupResultRankOK");
        // ResponseNum, the player's best result and the player's rank number are forwarded
        // together with the group list.
        mRaceDataManager.RequestGroupResultRankOK(ChampionshipsID, ref  GroupRankList, ResponseNum, MyBestResult, MyRankNo);
    }

    //请求小组比赛结果排名失败
    public void On_FS2C_RequestGroupResultRankFail(protocol.PtKeyValueInfo errinfo, int ChampionshipsID, int RequestNum, int sessionID)
    {
        Debuger.Log("On_FS2C_RequestGroupResultRankFail" + errinfo.Value);
        // Only the error text is passed. The championship id and request number that come with the
        // failure are not used.
        mRaceDataManager.RequestGroupResultRankFail(errinfo.Value);
    }

    //获取所有可以领取的玩家锦标赛奖励列表
    public void On_FS2C_RequestMyChampionshipsAwardListOK(protocol.PtChampionshipsUserAwardList ChampionshipsAwardList, int sessionID)
    {
        // Any success clears the flag, so the next failure after a success gets its own single
        // retry.
        mAwardListRetried = false;
        Debuger.Log("获取锦标赛奖励信息列表成功！" + ChampionshipsAwardList.Count);
    }

    //获取可以领取的玩家锦标赛奖励列表失败
    public void On_FS2C_RequestMyChampionshipsAwardListFail(protocol.PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("获取锦标赛奖励信息列表失败,将重试！" + errinfo.Value);
        // Sends the list request again once from its own failure handler. A second failure in a
        // row stops the retry and clears the flag for the next request.
        if (mAwardListRetried)
        {
            mAwardListRetried = false;
            return;
        }
        // Set before resending so that the failure reply to this resend finds the flag and stops.
        // Trace: first failure, flag false then true, resend; second failure, flag true then
        // false, stop. Or: failure, resend, then OK, which leaves the flag false.
        mAwardListRetried = true;
        // The resend goes through the public request method, so it uses the same session as any
        // other request.
        RequestMyChampionshipsAwardList();
    }

    //响应用户锦标赛奖励领取结果
    public void On_FS2C_AcceptChampionshipsAwardOK(int ChampionshipsID, int MyBestResult, int GroupBestResult, int Rank, int Gold, int Exp, int Cash, int Patch, protocol.PtCntUserGoodsList GoodsList, int sessionID)
    {
        Debuger.Log("On_FS2C_AcceptChampionshipsAwardOK");
        // Same four-currency-plus-items bundle as the fast-finish handler, but delivered to
        // ScenceMain instead of RaceDataManager, with the championship id.
        DataStyle.AwardInfo award = new DataStyle.AwardInfo();
        award.AddSpecialGoods(DataStyle.SpecialGoods.Cash, Cash);
        award.AddSpecialGoods(DataStyle.SpecialGoods.EXP, Exp);
        award.AddSpecialGoods(DataStyle.SpecialGoods.Gold, Gold);
        award.AddSpecialGoods(DataStyle.SpecialGoods.Patch, Patch);
        award.GoodList.AddRange(DataConvert.PtCntUserGoodsInfoList2C(ref GoodsList));
        mScenceMain.AcceptChampionshipsAwardOK(ChampionshipsID, award);
    }

    //用户领取锦标赛奖励失败
    public void On_FS2C_AcceptChampionshipsAwardFail(protocol.PtKeyValueInfo errinfo, int ChampionshipsID, int sessionID)
    {
        Debuger.Log("On_FS2C_AcceptChampionshipsAwardFail" + errinfo.Value);
        // Acceptance errors also go to ScenceMain, not the race manager.
        mScenceMain.AcceptChampionshipsAwardFail(errinfo.Value);
    }

    //用户请求每日赛成功
    public void On_LS2C_UserRequestDailyRacingOK(int DailyRacingID, int DailyRacingContinueTimes, PtCntUserMatchableList PlayerList, int sessionID)
    {
        Debuger.Log("On_LS2C_UserRequestDailyRacingOK");
        // The continue count is forwarded with the race id and the player list, which is passed by
        // ref.
        mRaceDataManager.UserRequestDailyRacingOK(DailyRacingID, DailyRacingContinueTimes, ref PlayerList);
    }

    //用户请求每日赛失败
    public void On_LS2C_UserRequestDailyRacingFail(protocol.PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_UserRequestDailyRacingFail" + errinfo.Value);
        mRaceDataManager.UserRequestDailyRacingFail(errinfo.Value);
    }

    //用户开始每日赛成功
    public void On_LS2C_UserStartDailyRacingOK(int DailyRacingID, int DailyRacingContinueTimes, int ActionForceLeft, int sessionID)
    {
        Debuger.Log("On_LS2C_UserStartDailyRacingOK");
        // Only the race id is forwarded. The continue count and ActionForceLeft are not used.
        mRaceDataManager.UserStartDailyRacingOK(DailyRacingID);
    }

    //用户开始每日赛失败
    public void On_LS2C_UserStartDailyRacingFail(protocol.PtKeyValueInfo errinfo, int DailyRacingID, int DailyRacingContinueTimes, int sessionID)
    {
        Debuger.Log("On_LS2C_UserStartDailyRacingFail" + errinfo.Value);
        mRaceDataManager.UserStartDailyRacingFail(errinfo.Value);
    }

    //用户提交每日赛结算成功
    public void On_LS2C_UserCommitDailyRacingScoreOK(int DailyRacingID, int DailyRacingContinueTimes, byte IsComplete, short MaxStarNum, int Gold, int Exp, int Cash, int Patch, protocol.PtCntUserGoodsList GoodsList, int sessionID)
    {
        Debuger.Log("On_LS2C_UserCommitDailyRacingScoreOK");
        // DailyRacingID, DailyRacingContinueTimes and Patch are not passed to the manager here,
        // although the daily-championship settlement below does pass Patch.
        mRaceDataManager.UserCommitDailyRacingScoreOK(IsComplete, MaxStarNum, Gold, Exp, Cash, GoodsList);
    }

    //用户提交每日赛结算失败
    public void On_LS2C_UserCommitDailyRacingScoreFail(protocol.PtKeyValueInfo errinfo, int DailyRacingID, int DailyRacingContinueTimes, byte IsComplete, int sessionID)
    {
        Debuger.Log("On_LS2C_UserCommitDailyRacingScoreFail" + errinfo.Value);
        mRaceDataManager.UserCommitDailyRacingScoreFail(errinfo.Value);
    }

    //用户重开每日赛成功
    public void On_LS2C_UserRestartDailyRacingOK(int DailyRacingID, int DailyRacingContinueTimes, int ActionForceLeft, int sessionID)
    {
        Debuger.Log("On_LS2C_UserRestartDailyRacingOK");
        // Unlike the career and licence restart handlers, the daily restart handlers log before
        // making the shared restart call.
        mRaceDataManager.RequestRestartGameOk();
    }

    //用户重开每日赛失败
    public void On_LS2C_UserRestartDailyRacingFail(protocol.PtKeyValueInfo errinfo, int DailyRacingID, int DailyRacingContinueTimes, int sessionID)
    {
        Debuger.Log("On_LS2C_UserRestartDailyRacingFail" + errinfo.Value);
        mRaceDataManager.RequestRestartGameErr(errinfo.Value);
    }

    //用户请求每日锦标赛比赛成功
    public void On_LS2C_UserRequestDailyChampionshipsRacingOK(int DailyChampionshipsID, int NeedCash, protocol.PtCntUserMatchableList PlayerList, int sessionID)
    {
        Debuger.Log("On_LS2C_UserRequestDailyChampionshipsRacingOK");
        // PlayerList is passed by value here, not by ref as in the other request replies, and
        // NeedCash goes along with it.
        mRaceDataManager.UserRequestDailyChampionshipsRacingOK(DailyChampionshipsID, NeedCash, PlayerList);
    }

    //用户请求每日锦标赛比赛失败
    public void On_LS2C_UserRequestDailyChampionshipsRacingFail(protocol.PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_UserRequestDailyChampionshipsRacingFail" + errinfo.Value);
        mRaceDataManager.UserRequestDailyChampionshipsRacingFail(errinfo.Value);
    }

    //用户开始每日锦标赛比赛成功
    public void On_LS2C_UserStartDailyChampionshipsRacingOK(int DailyChampionshipsID, int ConsumedCash, int ActionForceLeft, int sessionID)
    {
        Debuger.Log("On_LS2C_UserStartDailyChampionshipsRacingOK");
        // No values from the reply reach the manager. The call only signals success, and
        // ConsumedCash and ActionForceLeft are not used.
        mRaceDataManager.UserStartDailyChampionshipsRacingOK();
    }

    //用户开始每日锦标赛比赛失败
    public void On_LS2C_UserStartDailyChampionshipsRacingFail(protocol.PtKeyValueInfo errinfo, int DailyChampionshipsID, int sessionID)
    {
        Debuger.Log("On_LS2C_UserStartDailyChampionshipsRacingFail" + errinfo.Value);
        mRaceDataManager.UserStartDailyChampionshipsRacingFail(errinfo.Value);
    }

    //用户提交每日锦标赛比赛结果成功
    public void On_LS2C_UserCommitDailyChampionshipsResultOK(int DailyChampionshipsID, byte IsComplete, short MaxStarNum, int Gold, int Exp, int Cash, int Patch, protocol.PtCntUserGoodsList GoodsList, int RankFlag, int sessionID)
    {
        Debuger.Log("On_LS2C_UserCommitDailyChampionshipsResultOK");
        // RankFlag is forwarded last, after the settlement values and the raw goods list. The
        // daily championship id is not passed.
        mRaceDataManager.UserCommitDailyChampionshipsResultOK(IsComplete, MaxStarNum, Gold, Exp, Cash, Patch, GoodsList, RankFlag);
    }

    //用户提交每日锦标赛比赛结果失败
    public void On_LS2C_UserCommitDailyChampionshipsResultFail(protocol.PtKeyValueInfo errinfo, int DailyChampionshipsID, byte IsComplete, int sessionID)
    {
        Debuger.Log("On_LS2C_UserCommitDailyChampionshipsResultFail" + errinfo.Value);
        mRaceDataManager.UserCommitDailyChampionshipsResultFail(errinfo.Value);
    }

    //响应查询当前每日锦标赛周的排名信息
    public void On_FS2C_UserRequestCurrDailyChampionshipsRankInfoOK(int ChampionshipsID, int MyBestResult, int RankNo, protocol.PtUserDailyChampionshipsRankList RankList, int RankNum, int sessionID)
    {

        Debuger.Log("On_FS2C_UserRequestCurrDailyChampionshipsRankInfoOK");
        // RankNum and sessionID are not forwarded. The manager gets the id, best result, rank
        // number and list.
        mRaceDataManager.RequestDailyTournamentRankOK(ChampionshipsID, MyBestResult, RankNo, RankList);
    }

    //通知用户查询当前每日锦标赛周的排名信息失败
    public void On_FS2C_UserRequestCurrDailyChampionshipsRankInfoFail(protocol.PtKeyValueInfo errinfo, int requestnum, int sessionID)
    {
        Debuger.Log("On_FS2C_UserRequestCurrDailyChampionshipsRankInfoFail" + errinfo.Value);
    }

    //用户领取每日锦标赛奖励成功
    public void On_LS2C_UserAcceptDailyChampionshipsAwardOK(int DailyChampionshipsID, int RankNo, int Gold, int Exp, int Cash, int Patch, protocol.PtCntUserGoodsList GoodsList, int sessionID)
    {
        Debuger.Log("On_LS2C_UserAcceptDailyChampionshipsAwardOK");
        // Same award bundling as the other acceptance handlers. The result goes to ScenceMain
        // together with the daily championship id, and RankNo is not used.
        DataStyle.AwardInfo award = new DataStyle.AwardInfo();
        award.AddSpecialGoods(DataStyle.SpecialGoods.Cash, Cash);
        award.AddSpecialGoods(DataStyle.SpecialGoods.EXP, Exp);
        award.AddSpecialGoods(DataStyle.SpecialGoods.Gold, Gold);
        award.AddSpecialGoods(DataStyle.SpecialGoods.Patch, Patch);
        award.GoodList.AddRange(DataConvert.PtCntUserGoodsInfoList2C(ref GoodsList));
        mScenceMain.AcceptDailyChampionshipsAwardOK(DailyChampionshipsID, award);
    }

    //用户领取每日锦标赛奖励失败
    public void On_LS2C_UserAcceptDailyChampionshipsAwardFail(protocol.PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_UserAcceptDailyChampionshipsAwardFail" + errinfo.Value);
        // Daily championship acceptance errors also go to ScenceMain.
        mScenceMain.AcceptDailyChampionshipsAwardFail(errinfo.Value);
    }

    /// <summary>
    /// 回应用户请求开始挑战世界BOSS赛的请求
    /// </summary>
    /// <param name="WorldBossFightID"></param>
    /// <param name="CurrFightTimes"></param>
    /// <param name="CurrAdditionTimes"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_UserStartWorldBossFightOK(int WorldBossFightID, int CurrFightTimes, int CurrAdditionTimes, int ConsumedCash, int ActionForceLeft, int BossTotalBlood, int BossLeftBlood, int MapID, int sessionID)
    {
    }

    /// <summary>
    /// 回应用户请求开始挑战世界BOSS赛失败通知
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_UserStartWorldBossFightFail(protocol.PtKeyValueInfo errinfo, int sessionID)
    {
    }

    /// <summary>
    /// 回应用户完成世界BOSS赛的请求
    /// </summary>
    /// <param name="WorldBossFightID"></param>
    /// <param name="IsComplete"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_UserCommitWorldBossFightResultOK(int WorldBossFightID, byte IsComplete, int Gold, int Exp, int Cash, int Patch, protocol.PtCntUserGoodsList GoodsList, int RankFlag, int BossTotalBlood, int BossLeftBlood, int CurrFightTimes, int FightCD, int sessionID)
    {
    }

    /// <summary>
    /// 回应用户完成世界BOSS赛失败通知
    /// </summary>
    /// <param name="WorldBossFightID"></param>
    /// <param name="IsComplete"></param>
    /// <param name="errinfo"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_UserCommitWorldBossFightResultFail(protocol.PtKeyValueInfo errinfo, int WorldBossFightID, byte IsComplete, int sessionID)
    {
    }

    /// <summary>
    /// 回应当前世界BOSS挑战比赛的排名信息
    /// </summary>
    /// <param name="WorldBossFightID"></param>
    /// <param name="MyBestResult"></param>
    /// <param name="RankNo"></param>
    /// <param name="RankList"></param>
    /// <param name="RankNum"></param>
    /// <param name="sessionID"></param>
    public void On_FS2C_UserRequestCurrWorldBossFightRankInfoOK(int WorldBossFightID, int MyBestResult, int RankNo, protocol.PtUserWorldBossFightRankList RankList, int RankNum, int sessionID)
    {
    }

    /// <summary>
    /// 响应查询世界BOSS排名信息失败通知
    /// </summary>
    /// <param name="requestnum"></param>
    /// <param name="sessionID"></param>
    public void On_FS2C_UserRequestCurrWorldBossFightRankInfoFail(protocol.PtKeyValueInfo errinfo, int requestnum, int sessionID)
    {
    }

    /// <summary>
    /// 回应用户领取世界BOSS赛的奖励的请求
    /// </summary>
    /// <param name="WorldBossFightID"></param>
    /// <param name="RankNo"></param>
    /// <param name="Gold"></param>
    /// <param name="Exp"></param>
    /// <param name="Cash"></param>
    /// <param name="Patch"></param>
    /// <param name="GoodsList"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_UserAcceptWorldBossFightAwardOK(int WorldBossFightID, int RankNo, int Gold, int Exp, int Cash, int Patch, protocol.PtCntUserGoodsList GoodsList, int sessionID)
    {
    }

    /// <summary>
    /// 响应用户领取世界BOSS赛的奖励失败
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_UserAcceptWorldBossFightAwardFail(protocol.PtKeyValueInfo errinfo, int sessionID)
    {
    }

    //回应用户购买次数的请求
    public void On_LS2C_UserBuyAdditionOK(int AdditionTimes, int ConsumedMoneyType, int ConsumedNum, int sessionID)
    {
    }

    //响应用户购买次数通知
    public void On_LS2C_UserBuyAdditionFail(protocol.PtKeyValueInfo errinfo, int sessionID)
    {
    }

    //响应玩家查询每日赛列表
    public void On_FS2C_GetDailyRaceListOK(protocol.EnumDailyRacingType DailyRaceType, protocol.PtCntDailyRaceList DailyRaceList, int sessionID)
    {
        Debuger.Log("获取每日赛信息成功：" + DailyRaceList.Count);
        // The race type that comes back with the list is not forwarded, so the manager gets the
        // list without the type it answers.
        mRaceDataManager.OnGetDailyRaceListOK(DailyRaceList);
    }

    public void On_FS2C_GetDailyRaceListFail(protocol.PtKeyValueInfo errinfo, protocol.EnumDailyRacingType DailyRaceType, int sessionID)
    {
        Debuger.Log("获取每日赛信息失败：" + errinfo.Value);
        // As with the success case, only the error text is passed and the race type is not used.
        mRaceDataManager.OnGetDailyRaceListFail(errinfo.Value);
    }

    public void On_FS2C_NotifyHaveUnacceptAward(int sessionID)
    {
        Debuger.Log("有新的赛事奖励信息！");
        // The notice carries no data besides the session id, so the manager gets only the signal.
        mRaceDataManager.On_FS2C_NotifyHaveUnacceptAward();
    }


    //响应玩家查询可以领取的赛事奖励列表
    public void On_FS2C_GetCanAcceptRaceAwardListOk(protocol.EnumAcceptRaceAwardType RaceAwardType, protocol.PtCntAcceptRaceAwardList AwardList, int sessionID)
    {
        Debuger.Log("获取领奖中心信息成功：" + AwardList.Count);
        // The award type in the reply is not forwarded. Only the list reaches the manager.
        mRaceDataManager.OnGetCanAcceptRaceAwardListOK(AwardList);
    }

    public void On_FS2C_GetCanAcceptRaceAwardListFail(protocol.PtKeyValueInfo errinfo, protocol.EnumAcceptRaceAwardType RaceAwardType, int sessionID)
    {
        Debuger.Log("获取领奖中心信息失败：" + errinfo.Value);
        mRaceDataManager.OnGetCanAcceptRaceAwardListFail(errinfo.Value);
    }

    //响应玩家重置赛事免费次数失败
    public void On_LS2C_ResetChampionshipsFreeTimesFail(protocol.PtKeyValueInfo errinfo, byte ChampionshipsType, int ChampionshipsID, int sessionID)
    {
        Debuger.Log("On_LS2C_ResetChampionshipsFreeTimesFail" + errinfo.Value);
        // Type 1 goes to the tournament reset path and type 2 to the daily tournament path. Any
        // other value is only logged, and the manager is not called.
        switch (ChampionshipsType)
        {
            case 1:
                mRaceDataManager.ResetTournamentTimesFail(errinfo.Value);	
                break;
            case 2:
                mRaceDataManager.ResetDailyTournamentTimesFail(errinfo.Value);
                break;
            default:
                break;
        }
    }

    //响应玩家重置赛事免费次数成功
    public void On_LS2C_ResetChampionshipsFreeTimesOK(byte ChampionshipsType, int ChampionshipsID, int ConsumedCash, int FreeTimes, int sessionID)
    {
        Debuger.Log("On_LS2C_ResetChampionshipsFreeTimesOK"+ChampionshipsID);
        switch (ChampionshipsType)
        {
            case 1:
                // For type 1 the championship id and the new free-times count are passed. For type
                // 2 only the count is passed. ConsumedCash is not used in either case.
                mRaceDataManager.ResetTournamentTimesOK(ChampionshipsID, FreeTimes);
                break;
            case 2:
                mRaceDataManager.ResetDailyTournamentTimesOK(FreeTimes);
                break;
            default:
                break;
        }
    }



    //用户请求生涯关卡竞赛
    public void UserRequestLevelModeRacing(int BaseLevelID, int LittleLevelID, int Difficulty)
    {
        Debuger.Log("UserRequestLevelModeRacing");
        // Every request method has the same two steps: the generated builder encodes the arguments
        // into a byte array, then SendMsg sends it on m_asSid. Nothing waits for the reply, which
        // arrives later through the matching callback above.
        byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2LS_UserRequestLevelModeRacing(BaseLevelID, LittleLevelID, Difficulty);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    //用户开始生涯关卡竞赛
    public void UserStartLevelModeRacing(int BaseLevelID, int LittleLevelID, int Difficulty)
    {
        Debuger.Log("UserStartLevelModeRacing");
        byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2LS_UserStartLevelModeRacing(BaseLevelID, LittleLevelID, Difficulty);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    //用户提交生涯关卡比赛结果
    public void UserCommitLevelModeScore(int BaseLevelID, int LittleLevelID, int Difficulty, byte IsComplete, int AverageSpeed, int UsedTime, int Rank, int LeftTime, int LeftBloodRate, int RacingDistance, int MaxSpeed, int N2OTimes, int ShiftTimes, int PropUseNums)
    {
        Debuger.Log("UserCommitLevelModeScore");
        // The argument order must match the builder's signature. Every statistic is a plain int
        // except IsComplete, which is a byte, and LeftBloodRate is sent only by this career
        // commit.
        byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2LS_UserCommitLevelModeScore(BaseLevelID, LittleLevelID, Difficulty, IsComplete, AverageSpeed, UsedTime, Rank, LeftTime, LeftBloodRate, RacingDistance, MaxSpeed, N2OTimes, ShiftTimes, PropUseNums);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    //用户重开生涯比赛
    public void UserRestartLevelModeRacing(int BaseLevelID, int LittleLevelID, int Difficulty)
    {
        Debuger.Log("UserRestartLevelModeRacing");
        byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2LS_UserRestartLevelModeRacing(BaseLevelID, LittleLevelID, Difficulty);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    //用户请求快速完成生涯比赛
    public void UserRequestFastFinishRacing(int BaseLevelID, int LittleLevelID, int Difficulty)
    {
        // Its result comes back through the fast-finish handlers, which bundle the rewards into an
        // AwardInfo.
        byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2LS_UserRequestFastFinishRacing(BaseLevelID, LittleLevelID, Difficulty);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    //用户请求当前赛事运行状态信息
    public void RequestChampionshipsState()
    {
        // Same encode-and-send pattern, with an empty argument list.
        byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2FS_RequestChampionshipsState();
        netbase.SendMsg(netbase.m_asSid, data);
    }

    //用户请求锦标赛比赛
    public void UserRequestChampionshipsRacing(int ChampionshipsID)
    {
        byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2FS_UserRequestChampionshipsRacing(ChampionshipsID);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    //用户提交锦标赛比赛成绩
    public void UserCommitChampionshipsResult(int ChampionshipsID, byte IsComplete, int AverageSpeed, int UsedTime, int Rank, int LeftTime, int RacingDistance, int MaxSpeed, int N2OTimes, int ShiftTimes, int PropUseNums)
    {
        // The championship and daily commits have the same statistics as the career commit, minus
        // LeftBloodRate.
        byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2FS_UserCommitChampionshipsResult(ChampionshipsID, IsComplete, AverageSpeed, UsedTime, Rank, LeftTime, RacingDistance, MaxSpeed, N2OTimes, ShiftTimes, PropUseNums);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    //用户请求重新开始锦标赛比赛
    public void UserRestartChampionshipsRacing(int ChampionshipsID)
    {
        byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2FS_UserRestartChampionshipsRacing(ChampionshipsID);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    //请求小组比赛结果排名
    public void RequestGroupResultRank(int ChampionshipsID, int RequestNum)
    {
        // The fail reply returns a value named RequestNum, and the OK reply carries ResponseNum.
        byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2FS_RequestGroupResultRank(ChampionshipsID, RequestNum);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    //获取所有可以领取的玩家锦标赛奖励列表
    public void RequestMyChampionshipsAwardList()
    {
        // Also called from the award-list failure handler for its single retry. Each call sends a
        // new request.
        byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2FS_RequestMyChampionshipsAwardList();
        netbase.SendMsg(netbase.m_asSid, data);
    }

    //用户领取锦标赛奖励
    public void AcceptChampionshipsAward(int ChampionshipsID)
    {
        // The reply to this request goes to ScenceMain, not to the race manager.
        byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2FS_AcceptChampionshipsAward(ChampionshipsID);
        netbase.SendMsg(netbase.m_asSid, data);
    }

	//用户请求每日赛
	public void UserRequestDailyRacing()
	{
		// Takes no arguments. The OK reply carries the race id, the continue count and the matched
		// players.
		byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2LS_UserRequestDailyRacing();
		netbase.SendMsg(netbase.m_asSid, data);
	}
	
	//用户开始每日赛
	public void UserStartDailyRacing(int DailyRacingID, int DailyRacingContinueTimes)
	{
		// Sends the race id and the continue count together, in that order.
		byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2LS_UserStartDailyRacing(DailyRacingID,DailyRacingContinueTimes);
		netbase.SendMsg(netbase.m_asSid, data);
	}

	//用户提交每日赛结算
	public void UserCommitDailyRacingScore(int DailyRacingID, int DailyRacingContinueTimes, byte IsComplete, int AverageSpeed, int UsedTime, int Rank, int LeftTime, int RacingDistance, int MaxSpeed, int N2OTimes, int ShiftTimes, int PropUseNums)
	{
		// The same statistics layout as the championship commit, with the continue count added
		// after the race id.
		byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2LS_UserCommitDailyRacingScore(DailyRacingID,DailyRacingContinueTimes,IsComplete,AverageSpeed,UsedTime,Rank,LeftTime,RacingDistance,MaxSpeed,N2OTimes,ShiftTimes,PropUseNums);
		netbase.SendMsg(netbase.m_asSid, data);
	}
	
	//用户重开每日赛
	public void UserRestartDailyRacing(int DailyRacingID, int DailyRacingContinueTimes)
	{
		// The restart reply ends in the shared RequestRestartGameOk or RequestRestartGameErr call.
		byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2LS_UserRestartDailyRacing(DailyRacingID,DailyRacingContinueTimes);
		netbase.SendMsg(netbase.m_asSid, data);
	}

	//用户请求每日锦标赛比赛
	public void UserRequestDailyChampionshipsRacing(byte CanConsumedCash)
	{
		// CanConsumedCash is sent as a byte. The OK reply carries NeedCash and the matched player
		// list.
		byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2LS_UserRequestDailyChampionshipsRacing(CanConsumedCash);
		netbase.SendMsg(netbase.m_asSid, data);	
	}

	//用户开始每日锦标赛比赛
	public void UserStartDailyChampionshipsRacing(byte CanConsumedCash, int DailyChampionshipsID)
	{
		// CanConsumedCash comes before the daily championship id in the encoded message.
		byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2LS_UserStartDailyChampionshipsRacing(CanConsumedCash,DailyChampionshipsID);
		netbase.SendMsg(netbase.m_asSid, data);
	}

	//用户提交每日锦标赛比赛结果
	public void UserCommitDailyChampionshipsResult(int DailyChampionshipsID, byte IsComplete, int AverageSpeed, int UsedTime, int Rank, int LeftTime, int RacingDistance, int MaxSpeed, int N2OTimes, int ShiftTimes, int PropUseNums)
	{
		// The reply's RankFlag is passed on to the manager by the commit handler above.
		byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2LS_UserCommitDailyChampionshipsResult(DailyChampionshipsID,IsComplete,AverageSpeed,UsedTime,Rank,LeftTime,RacingDistance,MaxSpeed,N2OTimes,ShiftTimes, PropUseNums);
		netbase.SendMsg(netbase.m_asSid, data);
	}

	//用户请求查询当前每日锦标赛周的排名信息
	public void UserRequestCurrDailyChampionshipsRankInfo(int requestnum)
	{
		// requestnum is returned in the failure reply. The OK reply carries RankNum instead.
		byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2FS_UserRequestCurrDailyChampionshipsRankInfo(requestnum);
		netbase.SendMsg(netbase.m_asSid, data);
	}	
	
	//用户领取每日锦标赛奖励
	public void UserAcceptDailyChampionshipsAward()
	{
		// No arguments. The result goes to ScenceMain through the daily award handlers.
		byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2LS_UserAcceptDailyChampionshipsAward();
		netbase.SendMsg(netbase.m_asSid, data);
	}

    //用户请求获取赛事列表
    public void GetDailyRaceList(protocol.EnumDailyRacingType DailyRaceType)
    {
        // The type is returned in both the OK and the Fail reply, but neither handler passes it
        // on.
        byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2FS_GetDailyRaceList(DailyRaceType);
        netbase.SendMsg(netbase.m_asSid, data);
    }


    //用户请求获取赛事奖励列表
    public void GetCanAcceptRaceAwardList(protocol.EnumAcceptRaceAwardType RaceAwardType)
    {
        // The award type is returned in both replies and is not passed on by either handler.
        byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2FS_GetCanAcceptRaceAwardList(RaceAwardType);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    /// <summary>
    /// ChampionshipsType decides where the reply goes in the reset handlers: 1 and 2 are handled,
    /// and any other value is only logged.
    /// </summary>
    public void ResetChampionshipsFreeTimes(byte ChampionshipsType,int ChampionshipsID)
    {
        byte[] data = protocol.RaceProto.ClientCallback.SendCallback.C2LS_ResetChampionshipsFreeTimes(ChampionshipsType, ChampionshipsID);
        netbase.SendMsg(netbase.m_asSid, data);
    }

}
