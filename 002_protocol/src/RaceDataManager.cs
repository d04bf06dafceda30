/*
 * Runs one race from the choice of mode to the settlement screen. Setting CurRaceMode clears the
 * matched players and picks the check stored in canRequest. RequestRacing then sends the request
 * for that mode. The OK handlers store the server's player list, send a start request where the
 * mode has one, and end in RacingGranted, which sets isRequested and reports OperateOK to the
 * current panel; a refused request or start goes through RacingRefused. UserCommitScore saves the
 * completion flag and rank, then sends the mode's commit. The commit replies open the settlement
 * panel with the server's rewards, or with zeros when the commit fails.
 */
using protocol;
using dataprotocol;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps the data of the race being prepared or run (mode, level, matched players, results), sends
/// the race requests through NetRace, NetMall and NetRank, and passes the server replies on to
/// GameData and to the screens: the current panel's OperateOK/OperateFail, the race centre and the
/// in-game settlement panel.
/// </summary>
public class RaceDataManager : BaseGameManager<RaceDataManager>, IRaceDataEventHandler
{
    /// <summary>
    /// Checks done before a race or restart request; a failed check has already shown its message
    /// box.
    /// </summary>
    public delegate bool RequestCheck();

    //排名请求的条数
    private const int RANK_REQUEST_NUM = 20;

    #region 数据
    /// <summary>
    /// Filled once in OnInit. Almost every request and reply method below dereferences these
    /// fields, so OnInit must have run before any of them is called.
    /// </summary>
    private UIMain mUIMain;
    private GameData mGameData;
    private ScenceMain mScenceMain;
    private NetRace mNetRace;

    /// <summary>
    /// Starts at Null, so canRequest stays null until the CurRaceMode setter runs. Writing this
    /// field directly would skip both the clearing of players and the choice of check.
    /// </summary>
    private DataStyle.RaceModeType mCurRaceMode = DataStyle.RaceModeType.Null;

    /// <summary>
    /// The configuration of the current race, one field per mode. Each mode's check, request,
    /// restart and commit read only their own field, so the caller sets the matching one before
    /// RequestRacing. RequestDriveLicenseRacingOK also replaces CurDriveLicenseInfo.
    /// </summary>
    public LittleLevelInfo CurLittleLevelInfo;
    public TournamentInfo CurTournamentInfo;
    public DriveLicenseInfo CurDriveLicenseInfo;
    public DailyRacingInfo CurDailyRacingInfo;
    public DailyTournamentInfo CurDailyTournamentInfo;

    /// <summary>
    /// The other players of the race, by user ID; the local player is kept apart (GetMatchableInfo).
    /// </summary>
    public Dictionary<int, CntUserMatchableInfo> MatchableInfoDic = new Dictionary<int, CntUserMatchableInfo>();
    /// <summary>
    /// List form of MatchableInfoDic, rebuilt only in ResetMatchableIndex through Helper.DicToList.
    /// AddOneMatchableInfo does not rebuild it, so a player added there reaches NextMatchableInfo
    /// only after the next reset, for example a restart.
    /// </summary>
    private List<CntUserMatchableInfo> mMatchableList = new List<CntUserMatchableInfo>();
    private int mMatchableIndex = 0;
    /// <summary>
    /// A single reused object for the local player. GetMatchableInfo overwrites its profile fields
    /// on each call, while the rank, time and speed that SetCarResult writes stay until the next
    /// result.
    /// </summary>
    private CntUserMatchableInfo mSelfMatchableInfo = new CntUserMatchableInfo();

    /// <summary>
    /// True once the server has granted the race, until the score is committed or the race is
    /// left.
    /// </summary>
    public bool isRequested = false;

    /// <summary>
    /// Set with CurRaceMode; null until a mode is chosen.
    /// </summary>
    public RequestCheck canRequest;

    //每日赛和每日锦标赛服务器给出的ID
    private int mDailyRacingID;
    /// <summary>
    /// Saved by UserRequestDailyRacingOK because the daily restart and the daily commit both send
    /// this same ID and continue count back to the server.
    /// </summary>
    private int mDailyRacingContinueTimes;
    /// <summary>
    /// Saved by UserRequestDailyChampionshipsRacingOK. The daily tournament commit sends it back.
    /// </summary>
    private int mDailyChampionshipsID;

    //最后一次提交的成绩，用于结算界面
    private byte mCommitIsComplete;
    /// <summary>
    /// Saved in UserCommitScore, before the server answers. The commit replies carry no rank, and
    /// the tournament reply carries no completion flag, so OpenSettlement and CommitFail build the
    /// award info from these two fields.
    /// </summary>
    private int mCommitRank;
    #endregion

    /// <summary>
    /// Takes the four singletons once. Nothing later reads them again, so these are the instances
    /// used for this manager's whole lifetime.
    /// </summary>
    protected override void OnInit()
    {
        mUIMain = UIMain.instance;
        mGameData = GameData.instance;
        mScenceMain = ScenceMain.instance;
        mNetRace = NetRace.instance;
    }

    #region 属性
    /// <summary>
    /// Choosing a mode forgets the players of the last race and picks the check run before a
    /// request.
    /// </summary>
    public DataStyle.RaceModeType CurRaceMode
    {
        get { return mCurRaceMode; }
        set
        {
            // The setter runs even when the same mode is set again, so choosing a mode a second
            // time still drops the matched players.
            mCurRaceMode = value;
            ClearMatchableInfo();
            switch (value)
            {
                case DataStyle.RaceModeType.CareerMode:
                    canRequest = CareerCanRequest;
                    break;
                case DataStyle.RaceModeType.Tournament:
                    canRequest = TournamentCanRequest;
                    break;
                case DataStyle.RaceModeType.DailyRacing:
                    canRequest = DailyRacingCanRequest;
                    break;
                case DataStyle.RaceModeType.DailyTournament:
                    canRequest = DailyTournamentCanRequest;
                    break;
                case DataStyle.RaceModeType.DriverExam:
                    canRequest = DriverExamCanRequest;
                    break;
                // DriverExam has its own check above. Every mode without a case here, such as the
                // first race, endless racing and the practice races, gets NoNeedCheck.
                default:
                    canRequest = NoNeedCheck;
                    break;
            }
        }
    }

    /// <summary>
    /// The matched players in turn, one per call, then null; RaceMain asks once per car slot.
    /// </summary>
    public CntUserMatchableInfo NextMatchableInfo
    {
        get
        {
            // Post-increment: with three players, the calls return list[0], list[1] and list[2],
            // then null on every later call until ResetMatchableIndex sets the index back to 0.
            if (mMatchableIndex >= mMatchableList.Count)
            {
                return null;
            }
            return mMatchableList[mMatchableIndex++];
        }
    }
    #endregion

    #region 匹配玩家
    /// <summary>
    /// The local player's entry is refreshed from GameData and the car chosen for the race; its
    /// result fields stay.
    /// </summary>
    public CntUserMatchableInfo GetMatchableInfo(int userId)
    {
        // Only the local user's ID is answered from GameData. Any other ID is looked up in
        // MatchableInfoDic, and an ID that is missing there yields null.
        if (userId == mGameData.UserID)
        {
            mSelfMatchableInfo.UserID = mGameData.UserID;
            mSelfMatchableInfo.RoleName = mGameData.PlayerName;
            mSelfMatchableInfo.Gender = (byte)mGameData.Gender;
            mSelfMatchableInfo.Icon = mGameData.Portrait;
            mSelfMatchableInfo.Level = mGameData.PlayerLevel;
            mSelfMatchableInfo.IsVip = mGameData.Vip;
            mSelfMatchableInfo.MemberExpireTime = mGameData.MemberExpireTime;
            mSelfMatchableInfo.ReadyCatchline = mGameData.ReadyCatchline;
            mSelfMatchableInfo.OverTakeCatchline = mGameData.OverTakeCatchline;
            mSelfMatchableInfo.RacingRoleItemID = mGameData.PlayerRoleID;
            mSelfMatchableInfo.HatID = mGameData.PlayerHatID;
            mSelfMatchableInfo.RacingCar = mGameData.GetUserCurCarInfo;
            return mSelfMatchableInfo;
        }
        CntUserMatchableInfo info;
        MatchableInfoDic.TryGetValue(userId, out info);
        return info;
    }

    /// <summary>
    /// A Wi-Fi player joins the race's players; VipAndMemberTime is "vip|memberTime".
    /// </summary>
    public void AddOneMatchableInfo(P2PPlayerInfo playerInfo)
    {
        CntUserMatchableInfo info = new CntUserMatchableInfo();
        info.UserID = playerInfo.UserID;
        info.RoleName = playerInfo.Name;
        info.Icon = playerInfo.PhotoName;
        info.Level = (byte)playerInfo.PlayerLevel;
        // The string is split on '|': part 0 is parsed as a byte for IsVip and part 1 as a
        // DateTime. A string with no '|' has no part 1 and throws, and so does a part that cannot
        // be parsed.
        string[] VipAndMem = playerInfo.VipAndMemberTime.Split('|');
        info.IsVip = byte.Parse(VipAndMem[0]);
        info.MemberExpireTime = System.DateTime.Parse(VipAndMem[1]);
        info.ReadyCatchline = playerInfo.ReadyCatchline;
        info.OverTakeCatchline = playerInfo.OverTakeCatchline;
        info.RacingRoleItemID = playerInfo.DriverId;
        info.HatID = playerInfo.HatID;
        info.RacingCar = new DataStyle.CarShareInfo();
        info.RacingCar.RacingCarItemID = playerInfo.CarId;
        info.RacingCar.Level = playerInfo.CarLevel;
        info.RacingCar.StarLevel = playerInfo.CarStar;
        info.RacingCar.Color = playerInfo.ColorID;
        // Uses the indexer, so a second join under the same user ID replaces the earlier entry
        // instead of throwing.
        MatchableInfoDic[info.UserID] = info;
    }

    /// <summary>
    /// Writes one car's result into its entry and onto the settlement rows.
    /// </summary>
    public void SetCarResult(int userId, int rank, string time, string avg)
    {
        // Goes through GetMatchableInfo, so the local player's result lands on the shared self
        // entry and other players' results land on their dictionary entries. An unknown ID is
        // logged and skipped.
        CntUserMatchableInfo info = GetMatchableInfo(userId);
        if (info == null)
        {
            Debuger.LogWarning("SetCarResult: no player " + userId);
            return;
        }
        info.rank = rank;
        info.costTime = time;
        info.avgSpeed = avg;
        UIModuleManager.GetInGameUIManager().SetCarResult(info);
    }

    private void SetMatchableInfo(ref PtCntUserMatchableList PlayerList)
    {
        // Replaces the whole dictionary with the server's list. It then rebuilds the list that
        // NextMatchableInfo hands out and sets its index back to the start.
        MatchableInfoDic = DataConvert.PtCntUserMatchableList2Dic(ref PlayerList);
        ResetMatchableIndex();
    }

    private void ClearMatchableInfo()
    {
        // Clears the dictionary in place, whereas SetMatchableInfo swaps in a new dictionary
        // object.
        MatchableInfoDic.Clear();
        ResetMatchableIndex();
    }

    private void ResetMatchableIndex()
    {
        // The only place the list is rebuilt. Each set, clear and restart comes through here, so
        // the index always restarts at 0 on a fresh list.
        Helper.DicToList(MatchableInfoDic, ref mMatchableList);
        mMatchableIndex = 0;
    }
    #endregion

    #region 请求前的检查
    /// <summary>
    /// Check for modes with nothing to verify: canRequest always passes.
    /// </summary>
    private bool NoNeedCheck()
    {
        return true;
    }

    /// <summary>
    /// Shared by every mode check. It fails, and shows the lack-of-action-force box, only when the
    /// player has less than need. Example: with ActionForce 4, a need of 5 fails and a need of 4
    /// passes.
    /// </summary>
    private bool HaveActionForce(int need)
    {
        if (mGameData.ActionForce < need)
        {
            UIModuleManager.GetRaceCenterUIManager().LackActionForceBox();
            return false;
        }
        return true;
    }

    private bool CareerCanRequest()
    {
        // Energy is checked first, so a player short of both energy and plays sees only the action
        // force box.
        if (!HaveActionForce(CurLittleLevelInfo.NeedEnergy))
        {
            return false;
        }
        // A DailyPlayTimes of -1 means the level has no daily limit.
        if (CurLittleLevelInfo.DailyPlayTimes != -1 &&
            mGameData.GetCntLittleLevelInfo(CurLittleLevelInfo.BaseID, CurLittleLevelInfo.Difficulty, CurLittleLevelInfo.ID).TodayLeftPlayTimes <= 0)
        {
            // Plays are counted per little level and difficulty; StartLevelModeRacingOK lowers the
            // count after each granted start.
            UIModuleManager.GetRaceCenterUIManager().LevelPlayTimesLackBox(DataStyle.RaceModeType.CareerMode);
            return false;
        }
        return true;
    }

    private bool TournamentCanRequest()
    {
        if (!HaveActionForce(CurTournamentInfo.NeedEnergy))
        {
            return false;
        }
        CntTournamentInfo info;
        // A tournament that is missing from UserTournamentInfoDic passes this test. Only a known
        // entry with no races left is refused.
        if (mGameData.UserTournamentInfoDic.TryGetValue(CurTournamentInfo.ID, out info) && info.RemainNum <= 0)
        {
            UIModuleManager.GetRaceCenterUIManager().LevelPlayTimesLackBox(DataStyle.RaceModeType.Tournament);
            return false;
        }
        return true;
    }

    private bool DailyRacingCanRequest()
    {
        return HaveActionForce(CurDailyRacingInfo.NeedEnergy);
    }

    private bool DailyTournamentCanRequest()
    {
        if (!HaveActionForce(CurDailyTournamentInfo.NeedEnergy))
        {
            return false;
        }
        // DailyTournamentCount holds the remaining free races. ResetDailyTournamentTimesOK sets it
        // again from the server.
        if (mGameData.DailyTournamentCount <= 0)
        {
            UIModuleManager.GetRaceCenterUIManager().LevelPlayTimesLackBox(DataStyle.RaceModeType.DailyTournament);
            return false;
        }
        return true;
    }

    private bool DriverExamCanRequest()
    {
        return HaveActionForce(CurDriveLicenseInfo.UsedActionForce);
    }
    #endregion

    #region 比赛流程
    /// <summary>
    /// Asks the server for the race of the current mode. Server modes answer through the
    /// UserRequest...OK handlers (and a start request where the mode has one); the local modes
    /// are granted at once. The grant reaches the current panel as OperateOK.
    /// </summary>
    public void RequestRacing()
    {
        // The flag is cleared first, so a grant left over from the last race cannot count for this
        // one. The players are also dropped before the server sends the new list.
        isRequested = false;
        ClearMatchableInfo();
        switch (mCurRaceMode)
        {
            case DataStyle.RaceModeType.CareerMode:
                // The career request only asks. UserRequestLevelModeRacingOK sends the start
                // request, and StartLevelModeRacingOK grants the race.
                mNetRace.UserRequestLevelModeRacing(CurLittleLevelInfo.BaseID, CurLittleLevelInfo.ID, CurLittleLevelInfo.Difficulty);
                break;
            case DataStyle.RaceModeType.Tournament:
                // Tournaments have no start step: UserRequestChampionshipsRacingOK grants the race
                // directly.
                mNetRace.UserRequestChampionshipsRacing(CurTournamentInfo.ID);
                break;
            case DataStyle.RaceModeType.DailyRacing:
                // Daily races go request, then start: UserRequestDailyRacingOK sends the start,
                // and UserStartDailyRacingOK grants.
                mNetRace.UserRequestDailyRacing();
                break;
            case DataStyle.RaceModeType.DailyTournament:
                // 0: the free race times are used, no cash.
                mNetRace.UserRequestDailyChampionshipsRacing(0);
                break;
            case DataStyle.RaceModeType.FirstRace:
            case DataStyle.RaceModeType.EndlessRacing:
            case DataStyle.RaceModeType.PracticeRacing1:
            case DataStyle.RaceModeType.PracticeRacing2:
            case DataStyle.RaceModeType.PracticeRacing3:
                // No server race: granted on the next frame, after the panel has set its callback.
                StartCoroutine(LocalRacingGranted());
                break;
            default:
                // DriverExam and other unlisted modes send nothing from here, so isRequested stays
                // false.
                Debuger.LogWarning("RequestRacing: no request for " + mCurRaceMode);
                break;
        }
    }

    /// <summary>
    /// Yielding null resumes the coroutine on the next frame. There it grants the race the same way
    /// a server reply would.
    /// </summary>
    System.Collections.IEnumerator LocalRacingGranted()
    {
        yield return null;
        RacingGranted();
    }

    private void RacingGranted()
    {
        // Every successful request path ends here. The flag is set before OnOperateOK, so the
        // panel's handler already sees the race as granted.
        isRequested = true;
        mUIMain.OnOperateOK();
    }

    private void RacingRefused(string err)
    {
        // Every refusal, whether of a request or of a start, clears the grant and passes the
        // server's message to the current panel.
        isRequested = false;
        mUIMain.OnOperateFail(err);
    }

    /// <summary>
    /// Modes without a server restart start again at once; Wi-Fi races are never restarted.
    /// </summary>
    public void RequestRestartRacing()
    {
        // The daily tournament and the driver exam take the default branch here: a warning is
        // logged and no restart happens.
        switch (mCurRaceMode)
        {
            case DataStyle.RaceModeType.CareerMode:
                mNetRace.UserRestartLevelModeRacing(CurLittleLevelInfo.BaseID, CurLittleLevelInfo.ID, CurLittleLevelInfo.Difficulty);
                break;
            case DataStyle.RaceModeType.Tournament:
                mNetRace.UserRestartChampionshipsRacing(CurTournamentInfo.ID);
                break;
            case DataStyle.RaceModeType.DailyRacing:
                // Sends the ID and continue count saved from the daily request, not values from
                // the configuration.
                mNetRace.UserRestartDailyRacing(mDailyRacingID, mDailyRacingContinueTimes);
                break;
            case DataStyle.RaceModeType.FirstRace:
            case DataStyle.RaceModeType.EndlessRacing:
            case DataStyle.RaceModeType.PracticeRacing1:
            case DataStyle.RaceModeType.PracticeRacing2:
            case DataStyle.RaceModeType.PracticeRacing3:
                // The local modes restart at once, with no one-frame wait as in RequestRacing.
                RequestRestartGameOk();
                break;
            default:
                Debuger.LogWarning("RequestRestartRacing: no restart for " + mCurRaceMode);
                break;
        }
    }

    /// <summary>
    /// Sends the player's result for the current mode. Modes the server does not score show the
    /// settlement at once, without rewards; the first race and the practice races end with their
    /// own tips.
    /// </summary>
    public void UserCommitScore(bool IsComplete, int time, int AvgSpeed, int Rank, int LeftTime, int lifePercent, int RacingDistance, int MaxSpeed, int N2OTimes, int ShiftTimes, int PropUseNums)
    {
        // Example: IsComplete true is stored as 1. Both fields are saved before the switch because
        // the replies and CommitFail rebuild the settlement from them.
        mCommitIsComplete = (byte)(IsComplete ? 1 : 0);
        mCommitRank = Rank;
        switch (mCurRaceMode)
        {
            case DataStyle.RaceModeType.CareerMode:
                mNetRace.UserCommitLevelModeScore(CurLittleLevelInfo.BaseID, CurLittleLevelInfo.ID, CurLittleLevelInfo.Difficulty, mCommitIsComplete,
                    AvgSpeed, time, Rank, LeftTime, lifePercent, RacingDistance, MaxSpeed, N2OTimes, ShiftTimes, PropUseNums);
                break;
            case DataStyle.RaceModeType.Tournament:
                mNetRace.UserCommitChampionshipsResult(CurTournamentInfo.ID, mCommitIsComplete,
                    AvgSpeed, time, Rank, LeftTime, RacingDistance, MaxSpeed, N2OTimes, ShiftTimes, PropUseNums);
                break;
            case DataStyle.RaceModeType.DailyRacing:
                mNetRace.UserCommitDailyRacingScore(mDailyRacingID, mDailyRacingContinueTimes, mCommitIsComplete,
                    AvgSpeed, time, Rank, LeftTime, RacingDistance, MaxSpeed, N2OTimes, ShiftTimes, PropUseNums);
                break;
            case DataStyle.RaceModeType.DailyTournament:
                mNetRace.UserCommitDailyChampionshipsResult(mDailyChampionshipsID, mCommitIsComplete,
                    AvgSpeed, time, Rank, LeftTime, RacingDistance, MaxSpeed, N2OTimes, ShiftTimes, PropUseNums);
                break;
            case DataStyle.RaceModeType.FirstRace:
            case DataStyle.RaceModeType.PracticeRacing1:
            case DataStyle.RaceModeType.PracticeRacing2:
            case DataStyle.RaceModeType.PracticeRacing3:
                // Only the grant is cleared here. No commit is sent and no settlement opens.
                isRequested = false;
                break;
            default:
                // Reached by EndlessRacing, DriverExam and any other unlisted mode. The settlement
                // opens at once with zero stars, gold, experience, cash and patches, and no goods.
                isRequested = false;
                OpenSettlement(mCommitIsComplete, 0, 0, 0, 0, 0, null);
                break;
        }
    }

    /// <summary>
    /// The player left before finishing: nothing is committed and the race is no longer granted.
    /// </summary>
    public void ForceQuitRace()
    {
        // Only the flag changes here. The matched players stay until the next mode change or the
        // next request.
        isRequested = false;
    }

    private void OpenSettlement(byte isComplete, short starNum, int gold, int exp, int cash, int patch, PtCntUserGoodsList goodsList)
    {
        // Each settlement, whether rewarded or not, ends the grant here.
        isRequested = false;
        // The rank always comes from the last UserCommitScore, whichever reply led here.
        CntUserRacingAwardInfo info = new CntUserRacingAwardInfo(isComplete, mCommitRank, starNum, gold, exp, cash, patch, goodsList);
        UIModuleManager.GetInGameUIManager().OpenRaceSettlementPanel(info);
    }

    /// <summary>
    /// A failed commit is reported, and the settlement still opens so the race can be left.
    /// </summary>
    private void CommitFail(string err)
    {
        mUIMain.OnOperateFail(err);
        OpenSettlement(mCommitIsComplete, 0, 0, 0, 0, 0, null);
    }

    public void RequestRestartGameOk()
    {
        // Sets NextMatchableInfo back to the first player, so the restarted scene can ask for the
        // same opponents again from the start.
        ResetMatchableIndex();
        isRequested = true;
        mScenceMain.RestartGame();
    }

    public void RequestRestartGameErr(string err)
    {
        mUIMain.OnOperateFail(err);
    }
    #endregion

    #region 生涯模式
    public void UserRequestLevelModeRacingOK(int BaseLevelID, int LittleLevelID, int Difficulty, ref PtCntUserMatchableList PlayerList)
    {
        SetMatchableInfo(ref PlayerList);
        // The start request uses the IDs from the reply, not those in CurLittleLevelInfo.
        mNetRace.UserStartLevelModeRacing(BaseLevelID, LittleLevelID, Difficulty);
    }

    public void UserRequestLevelModeRacingFail(string err)
    {
        RacingRefused(err);
    }

    public void StartLevelModeRacingOK(int BaseLevelID, int LittleLevelID, int Difficulty)
    {
        // A limit of -1 is never counted down. Otherwise each granted start lowers the count, for
        // example from 3 plays left to 2, and CareerCanRequest then checks the new count.
        if (CurLittleLevelInfo.DailyPlayTimes != -1)
        {
            mGameData.GetCntLittleLevelInfo(BaseLevelID, Difficulty, LittleLevelID).TodayLeftPlayTimes--;
        }
        RacingGranted();
    }

    public void StartLevelModeRacingFail(string err)
    {
        RacingRefused(err);
    }

    /// <summary>
    /// The level keeps its best stars, which the race centre shows and counts.
    /// </summary>
    public void UserCommitLevelModeScoreOK(int BaseLevelID, int LittleLevelID, int Difficulty, byte IsComplete, short MaxStarNum, int Gold, int Exp, int Cash, int Patch, PtCntUserGoodsList GoodsList)
    {
        CntUserLevelModeScoreInfo level = mGameData.GetCntLittleLevelInfo(BaseLevelID, Difficulty, LittleLevelID);
        // Only a better result on an open level counts. Example: with 1 star stored and 3
        // received, the base level's Progress for that difficulty rises by 2 and the level stores
        // 3; receiving 1 changes nothing.
        if (level.IsOpen && MaxStarNum > level.CurrStarNum)
        {
            mGameData.UserBaseLevelInfoDic[BaseLevelID].Progress[Difficulty] += MaxStarNum - level.CurrStarNum;
            level.CurrStarNum = MaxStarNum;
        }
        // Once a level is complete it stays complete; a later failed run does not clear it.
        level.IsComplete |= IsComplete != 0;
        OpenSettlement(IsComplete, MaxStarNum, Gold, Exp, Cash, Patch, GoodsList);
    }

    public void UserCommitLevelModeScoreFail(string err)
    {
        CommitFail(err);
    }

    public bool UserRequestFastFinishRacing()
    {
        // Returns true as soon as the request is sent. The award arrives later in
        // UserRequestFastFinishRacingOK.
        mNetRace.UserRequestFastFinishRacing(CurLittleLevelInfo.BaseID, CurLittleLevelInfo.ID, CurLittleLevelInfo.Difficulty);
        return true;
    }

    public void UserRequestFastFinishRacingOK(DataStyle.AwardInfo award)
    {
        // The byte tag tells the race centre which operation succeeded.
        mUIMain.OnOperateOK<DataStyle.AwardInfo>(award, (byte)RaceCenterUIManager.OperateOKType.OnFastFinishRacingOK);
    }

    public void UserRequestFastFinishRacingFail(string err)
    {
        mUIMain.OnOperateFail(err);
    }

    /// <summary>
    /// The level opens with its daily races; a new base level is noted in CurUnLockBaseLevel,
    /// which the race centre reads.
    /// </summary>
    public void UnlockLittleLevel(int BaseLevelID, int LittleLevelID, int Difficulty)
    {
        CntUserLevelModeScoreInfo info = new CntUserLevelModeScoreInfo();
        info.BaseID = BaseLevelID;
        info.LittleID = LittleLevelID;
        info.Difficult = Difficulty;
        info.IsOpen = true;
        // The count starts at the configured daily limit, so a level with no limit (-1) starts at
        // -1, which the limit checks skip.
        info.TodayLeftPlayTimes = TuituConfig.GetLittleLevelInfo(BaseLevelID, Difficulty, LittleLevelID).DailyPlayTimes;
        mGameData.AddOneLevelInfoToDic(info);
        UIModuleManager.GetRaceCenterUIManager().UnlockLittleLevel(BaseLevelID, LittleLevelID, Difficulty);
    }

    /// <summary>
    /// Difficulty is passed before the little level, as the race centre calls it; NetMall takes
    /// the little level first.
    /// </summary>
    public bool ResetLevelDailyPlayTimes(int BaseLevelID, int Difficulty, int LittleLevelID)
    {
        NetMall.instance.ResetLevelDailyPlayTimes(BaseLevelID, LittleLevelID, Difficulty);
        return true;
    }

    public void ResetLevelDailyPlayTimesOK()
    {
        // NetMall passes no count: the level asked for has its daily plays back.
        mGameData.GetCntLittleLevelInfo(CurLittleLevelInfo.BaseID, CurLittleLevelInfo.Difficulty, CurLittleLevelInfo.ID).TodayLeftPlayTimes = CurLittleLevelInfo.DailyPlayTimes;
        mUIMain.OnOperateOK();
    }

    public void ResetLevelDailyPlayTimesFail(string err)
    {
        mUIMain.OnOperateFail(err);
    }

    public void GetMapResultRank(int MapID, EnumMapResultRankType ResultType)
    {
        NetRank.instance.GetMapResultRank(MapID, ResultType);
    }

    public void GetMapResultRankOK(int MapID, EnumMapResultRankType ResultType, ref PtUserRankList TopRankList, int MyRankNo, int MyBestResult)
    {
        // The reply gives the best result before the rank; they are passed to SelfRankInfo rank
        // first.
        mGameData.Receive_LevelRankListDic(MapID, ResultType, ref TopRankList, SelfRankInfo(MyRankNo, MyBestResult));
    }

    public void GetMapResultRankFail(string err)
    {
        // A failure is only logged; no panel is told.
        Debuger.Log("GetMapResultRankFail" + err);
    }
    #endregion

    #region 驾照考试
    // There is no drive licence request in the protocol; these keep what the server reports.
    public void RequestDriveLicenseRacingOK(byte DriveLicense)
    {
        // The licence level from the server replaces CurDriveLicenseInfo, which
        // DriverExamCanRequest reads.
        CurDriveLicenseInfo = TuituConfig.GetDriveLicenseInfo(DriveLicense);
        RacingGranted();
    }

    public void RequestDriveLicenseRacingFail(string err)
    {
        RacingRefused(err);
    }

    public void StartDriveLicenseRacingOK(byte DriveLicense)
    {
        Debuger.Log("StartDriveLicenseRacingOK" + DriveLicense);
    }

    public void StartDriveLicenseRacingFail(string err)
    {
        RacingRefused(err);
    }

    public void UserCommitDriveLicenseResultOK(byte IsGetLicense, byte DriveLicense, int ReputationAward, int Gold, int Exp, int Cash, PtCntUserGoodsList GoodsList)
    {
        // Whether the licence was won is passed as the completion byte. The reputation award and
        // the licence level are not passed to the settlement.
        OpenSettlement(IsGetLicense, 0, Gold, Exp, Cash, 0, GoodsList);
    }

    public void UserCommitDriveLicenseResultFail(string err)
    {
        CommitFail(err);
    }

    public void UnlockDriverExam(byte DriveLicense)
    {
        Debuger.Log("UnlockDriverExam" + DriveLicense);
    }
    #endregion

    #region 锦标赛
    public void UserRequestChampionshipsRacingOK(int ChampionshipsID, byte CurrRacedTimes, ref PtCntUserMatchableList PlayerList)
    {
        // The players are stored before the enrolment is updated. There is no start step, so the
        // grant follows at once.
        SetMatchableInfo(ref PlayerList);
        CntTournamentInfo info;
        if (mGameData.UserTournamentInfoDic.TryGetValue(ChampionshipsID, out info))
        {
            // The request enrols the player.
            info.isApply = true;
            // Example: with ParticipationNum 5 and CurrRacedTimes 2, RemainNum becomes 3, which
            // TournamentCanRequest checks.
            info.RemainNum = TuituConfig.GetTournamentInfo(ChampionshipsID).ParticipationNum - CurrRacedTimes;
        }
        RacingGranted();
    }

    public void UserRequestChampionshipsRacingFail(string err)
    {
        RacingRefused(err);
    }

    public void UserCommitChampionshipsResultOK(int ChampionshipsID, byte IsBestResult, byte StarNum, int Gold, int Exp, int Cash, int Patch, PtCntUserGoodsList GoodsList)
    {
        // The reply's StarNum and IsBestResult say nothing about completion, so completion comes
        // from the value saved at commit.
        OpenSettlement(mCommitIsComplete, StarNum, Gold, Exp, Cash, Patch, GoodsList);
    }

    public void UserCommitChampionshipsResultFail(string err)
    {
        CommitFail(err);
    }

    public void HaveOneTournamentStart()
    {
        RefreshTournament();
    }

    public void HaveOneTournamentOver()
    {
        RefreshTournament();
    }

    /// <summary>
    /// Only a shown race centre is refreshed; it rebuilds its list whenever it opens.
    /// </summary>
    private void RefreshTournament()
    {
        if (mUIMain.CurPanelState == DataStyle.PanelState.RaceCenterPanel)
        {
            // The ongoing list is refreshed both when a tournament starts and when one ends.
            UIModuleManager.GetRaceCenterUIManager().NeedRefreshTournament(DataStyle.TournamentType.Ongoing);
        }
    }

    public void RequestGroupResultRank(int ChampionshipsID)
    {
        // Asks for the top RANK_REQUEST_NUM (20) rows of the tournament's group ranking.
        mNetRace.RequestGroupResultRank(ChampionshipsID, RANK_REQUEST_NUM);
    }

    public void RequestGroupResultRankOK(int ChampionshipsID, ref PtUserGroupRankList GroupRankList, int ResponseNum, int MyBestResult, int MyRankNo)
    {
        mGameData.Receive_TournamentRankDic(ChampionshipsID, ref GroupRankList, SelfRankInfo(MyRankNo, MyBestResult));
    }

    public void RequestGroupResultRankFail(string err)
    {
        Debuger.Log("RequestGroupResultRankFail" + err);
    }

    public bool ResetTournamentTimes(int ChampionshipsID)
    {
        // Sends 1 for a tournament reset; the daily tournament reset below sends 2.
        mNetRace.ResetChampionshipsFreeTimes(1, ChampionshipsID);
        return true;
    }

    public void ResetTournamentTimesOK(int ChampionshipsID, int FreeTimes)
    {
        CntTournamentInfo info;
        if (mGameData.UserTournamentInfoDic.TryGetValue(ChampionshipsID, out info))
        {
            // The server's FreeTimes replaces the remaining count instead of adding to it.
            info.RemainNum = FreeTimes;
        }
        mUIMain.OnOperateOK();
    }

    public void ResetTournamentTimesFail(string err)
    {
        mUIMain.OnOperateFail(err);
    }
    #endregion

    #region 每日赛
    public void GetDailyRaceList()
    {
        mNetRace.GetDailyRaceList(EnumDailyRacingType.EDRT_All);
    }

    public void OnGetDailyRaceListOK(PtCntDailyRaceList DailyRaceList)
    {
        // Each entry is converted and stored one at a time. An empty list still reports OperateOK.
        for (int i = 0; i < DailyRaceList.Count; i++)
        {
            mGameData.Receive_MyUserDailyRaceInfoDic(DataConvert.PtCntDailyRaceInfo2C((PtCntDailyRaceInfo)DailyRaceList[i]));
        }
        mUIMain.OnOperateOK();
    }

    public void OnGetDailyRaceListFail(string err)
    {
        mUIMain.OnOperateFail(err);
    }

    public void UserRequestDailyRacingOK(int DailyRacingID, int DailyRacingContinueTimes, ref PtCntUserMatchableList PlayerList)
    {
        // Both values are saved before the start request, so the restart and the commit can send
        // them back.
        mDailyRacingID = DailyRacingID;
        mDailyRacingContinueTimes = DailyRacingContinueTimes;
        SetMatchableInfo(ref PlayerList);
        mNetRace.UserStartDailyRacing(DailyRacingID, DailyRacingContinueTimes);
    }

    public void UserRequestDailyRacingFail(string err)
    {
        RacingRefused(err);
    }

    public void UserStartDailyRacingOK(int DailyRacingID)
    {
        RacingGranted();
    }

    public void UserStartDailyRacingFail(string err)
    {
        RacingRefused(err);
    }

    public void UserCommitDailyRacingScoreOK(byte IsComplete, short MaxStarNum, int Gold, int Exp, int Cash, PtCntUserGoodsList GoodsList)
    {
        OpenSettlement(IsComplete, MaxStarNum, Gold, Exp, Cash, 0, GoodsList);
    }

    public void UserCommitDailyRacingScoreFail(string err)
    {
        CommitFail(err);
    }

    public void UserRequestDailyChampionshipsRacingOK(int DailyChampionshipsID, int NeedCash, PtCntUserMatchableList PlayerList)
    {
        mDailyChampionshipsID = DailyChampionshipsID;
        SetMatchableInfo(ref PlayerList);
        // The start uses the ID from this reply, and the commit later sends the same ID.
        mNetRace.UserStartDailyChampionshipsRacing(0, DailyChampionshipsID);
    }

    public void UserRequestDailyChampionshipsRacingFail(string err)
    {
        RacingRefused(err);
    }

    public void UserStartDailyChampionshipsRacingOK()
    {
        RacingGranted();
    }

    public void UserStartDailyChampionshipsRacingFail(string err)
    {
        RacingRefused(err);
    }

    public void UserCommitDailyChampionshipsResultOK(byte IsComplete, short MaxStarNum, int Gold, int Exp, int Cash, int Patch, PtCntUserGoodsList GoodsList, int RankFlag)
    {
        // RankFlag is not passed on; the settlement uses the rank saved at commit.
        OpenSettlement(IsComplete, MaxStarNum, Gold, Exp, Cash, Patch, GoodsList);
    }

    public void UserCommitDailyChampionshipsResultFail(string err)
    {
        CommitFail(err);
    }

    public void RequestDailyTournamentRank()
    {
        // Asks for RANK_REQUEST_NUM (20) rows of the current daily tournament ranking.
        mNetRace.UserRequestCurrDailyChampionshipsRankInfo(RANK_REQUEST_NUM);
    }

    public void RequestDailyTournamentRankOK(int ChampionshipsID, int MyBestResult, int RankNo, PtUserDailyChampionshipsRankList RankList)
    {
        mGameData.Receive_MyUserDailyTournamentRank(RankList, SelfRankInfo(RankNo, MyBestResult));
    }

    public bool ResetDailyTournamentTimes(int DailyChampionshipsID)
    {
        mNetRace.ResetChampionshipsFreeTimes(2, DailyChampionshipsID);
        return true;
    }

    public void ResetDailyTournamentTimesOK(int FreeTimes)
    {
        // Updates both the counter that DailyTournamentCanRequest checks and, when present, the
        // remaining races on the shown tournament info.
        mGameData.DailyTournamentCount = FreeTimes;
        if (mGameData.DailyTournamentInfo != null)
        {
            mGameData.DailyTournamentInfo.MyLeftRaceTimes = FreeTimes;
        }
        mUIMain.OnOperateOK();
    }

    public void ResetDailyTournamentTimesFail(string err)
    {
        mUIMain.OnOperateFail(err);
    }
    #endregion

    #region 赛事奖励
    public void On_FS2C_NotifyHaveUnacceptAward()
    {
        // The notice carries no list, so the full list of every award type is fetched.
        mNetRace.GetCanAcceptRaceAwardList(EnumAcceptRaceAwardType.EARAT_All);
    }

    public void OnGetCanAcceptRaceAwardListOK(PtCntAcceptRaceAwardList AwardList)
    {
        mGameData.Receive_MyUserRaceAwardInfo(ref AwardList);
        // The main screen shows or hides its accept-award button based on the list just stored.
        ModuleManager.GetMainUILogicHandler().ShowHideAcceptAwardBtn();
    }

    public void OnGetCanAcceptRaceAwardListFail(string err)
    {
        Debuger.Log("OnGetCanAcceptRaceAwardListFail" + err);
    }
    #endregion

    #region 行动力
    /// <summary>
    /// The price is the one the race centre shows (GameDefine.BUY_ACTIONFORCE).
    /// </summary>
    public bool BuyActionForce()
    {
        // When Helper.ConsumePlayerCash returns false, the lack-of-cash box opens and nothing is
        // sent. Only a true result sends the purchase to NetMall.
        if (!Helper.ConsumePlayerCash(GameDefine.BUY_ACTIONFORCE))
        {
            UIHelper.OpenLackCashMessageBox();
            return false;
        }
        NetMall.instance.UserBuyActionForce();
        return true;
    }

    public void BuyActionForceOK()
    {
        mUIMain.OnOperateOK();
    }

    public void BuyActionForceFail(string err)
    {
        mUIMain.OnOperateFail(err);
    }
    #endregion

    /// <summary>
    /// The player's own row of a ranking, from the rank number and best result the server sent.
    /// </summary>
    private CntUserRankInfo SelfRankInfo(int RankNo, int BestResult)
    {
        // Only the rank number and the best result come from the server. Every profile field of
        // this row is the local player's own, taken from GameData.
        CntUserRankInfo Info = new CntUserRankInfo();
        Info.RankNo = RankNo;
        Info.UserID = mGameData.UserID;
        Info.RoleName = mGameData.PlayerName;
        Info.Gender = mGameData.Gender;
        Info.IsVip = mGameData.Vip;
        Info.MemberExpireTime = mGameData.MemberExpireTime;
        Info.Icon = mGameData.Portrait;
        Info.Level = mGameData.PlayerLevel;
        Info.RankInt = BestResult;
        return Info;
    }
}
