/*
 * Holds one player's client-side account, profile and game-state data in a singleton that is
 * created on first access. Most Receive_ methods turn a protocol list into client objects through
 * DataConvert and pass each item to an AddOne or Update method. Those methods keep paired
 * dictionaries and lists, counters such as CurFriendNum or UnReadMailNum, and ownership lists in
 * step with each other. Init must run first to load saved settings from PlayerPrefs and create the
 * comparers used for sorting. PlayerDataInit must run before any method that touches the
 * collections, because most of them start null. TotalCarInfoDic is rebuilt from the mall goods and
 * the owned cars, so the mall lists have to arrive before that catalogue has any entries.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DataStyle;
using protocol;
using dataprotocol;
public class GameData
{
    /// <summary>
    /// Backing field for the instance getter, which creates the object the first time it is read
    /// and returns the same one afterwards.
    /// </summary>
    private static GameData sInstance;
    
    private string m_account = null;
    private string m_password = null;
    public string Account
    {
        get { return m_account; }
        set { m_account = value; }
    }
    public string PassWord
    {
        get { return m_password; }
        set { m_password = value; }
    }
    /// <summary>
    /// The Last* account values are only loaded in Get_GameSetting, and only when a saved login
    /// type exists in PlayerPrefs; otherwise they stay null.
    /// </summary>
    private string mlastaccount = null;
    private string mlastpassword = null;
    public string LastAccount
    {
        get { return mlastaccount; }
        set {mlastaccount = value;}
    }
    public string LastPassword
    {
        get { return mlastpassword; }
        set { mlastpassword = value; }
    }
    /// <summary>
    /// The last login mode starts at 1 and the current one at Register; Get_GameSetting replaces
    /// the last mode with the saved value or with Register.
    /// </summary>
    private int mlastloginMode = 1;
    private int mLoginMode = (int)ELoginMode.Register;
    
    public int LoginMode
    {
        get { return mLoginMode; }
        set { mLoginMode = value; }
    }
    public int LastLoginMode
    {
        get { return mlastloginMode; }
        set { mlastloginMode = value; }
    }
    public string GameID = "";//游戏ID
    public string ZoneID = null;//区服ID

    public int appScoreType = 0;
    //玩家游戏信息基本数据//Common
    public PtCntUserRoleInfo PlayerInfo;
    public PtCntUserSelfInfo PlayerSelfInfo;
    public string PlayerName;//角色名
    public int PlayerAge;//角色年龄
    public string PlayerCity;//角色城市
    public string PlayerSignature;//角色个性签名
    public int PlayerTitleID;//角色公开称号的CarModelID
    public int HasCarStarTitle = 0;
    public int HasCarLevelTitle = 0;
    public EGender Gender = EGender.EG_Man;//角色性别
    public int HousePraisedTimes;//该玩家被点赞的次数
    public bool HaveAccountBuind = false;//是否绑定账号,服务器返回的邮箱地址不为空即为绑定有账户
    public int PlayerCupNum = 0;//玩家已经集到的奖杯数目(锦标赛获得)
    public int UserID = 0;
    public byte Vip = 0;//是否VIP，默认非VIP0,年VIP-1,月VIP-2
    /// <summary>
    /// These DateTime fields start at the moment the singleton is created and keep that value until
    /// Receive_MyPtCntUserRoleInfo sets them.
    /// </summary>
    public DateTime ProtectEndTime = DateTime.Now;//玩家保护期结束时间
    public DateTime MemberExpireTime = DateTime.Now;//会员到期时间
    public string Portrait = null;
    public byte PlayerLevel;		// 玩家等级
    public short NewGuidePos;//新手引导步骤
    public DriveLevel DriveLevel;//玩家当前试驾阶段
    public byte CanTestDriveLevel = 0;//玩家可以试驾的阶段(大于0即可升级,数值为可达到的最大试驾阶段)
    public int PlayerExp;			// 玩家经验
    public int UpgradeExp;			// 升级标准经验值
    /// <summary>
    /// ActionForce, ActionForceLimit, ActionForceResumeInterval and ActionForceResumeLeftCoolTime
    /// together drive the timing that ResumeActionNotification schedules.
    /// </summary>
    public int ActionForce;//当前行动力
    public int ActionForceLimit;//行动力积攒上限
    public int ActionForceResumeInterval;//回复行动力时间间隔（单位：分钟）
    public int ActionForceResumeLeftCoolTime;//行动力恢复剩余冷却时间（单位：毫秒）
    public int BuyActionNum;//今日已经购买行动力的次数
    public int BuyActionLimit;//今日购买行动力次数限制
    public int Cash;//玩家现金
    public int Gold;				// 玩家金币
    public DateTime RecoverTime = DateTime.Now;//行动力恢复时间
    public DateTime MemberPackageCoolTime = DateTime.Now;//会员礼包冷却时间
    //玩家金币包积攒金币
    public int GoldBag;//玩家当前金币袋中存储的金币
    public DateTime TakeGoldBagTime = DateTime.Now;//玩家上次领取生金币袋时的时间
    public byte GoldBagLvl;//金币袋等级
    public int GoldBagMax;	//金币袋装满的标准
    public int NextGoldBagMax; //下级升级后 	
    public int GoldBagUpdNeed;//金币袋升级至下一级需要该等级的时间
    public int Patch;// 金币加速倍率

    //玩家邀请码，大于零可用，否则FREE
    public string InviteCode = "";
    public string UsedInviteCode = "";//输入该码，若为空,则是FREE

    //工会信息
	public int GuildID;//玩家所在公会ID
	public string GuildName;//玩家所在公会名字
	public int GuildFlag;//玩家所在公会旗帜名字
	public byte GuildPost;//玩家在工会状态，工会会长或普通会员

    //车库玩家记录信息
    public int OpenedParkNum;//玩家已经解锁车位数
    public int NextTimeUnlockParkNeedLevel;//下次解锁车位需要的玩家等级
    public int FastFinishLevelModeTodayTimes;//关卡模式今日快速完成额外双倍奖励领取次数
    public int DailyTournamentCount = 0;             //每日锦标赛可参赛次数
    public int CareerLevelTotalStar = 0;//玩家星级
    public int TodayFreePvPTimes = 0;

    //用户记录信息
    public int CurFriendNum;//玩家当前好友个数
    public int OnlineFriendNum;//玩家当前在线好友数
    public int CurFriendApplyNum;//玩家当前好友申请个数

    /// <summary>
    /// The stored value is only a default, because the FriendLimit getter rebuilds it from
    /// GameDefine constants on every read.
    /// </summary>
    private int mFriendLimit = GameDefine.NORMAL_FRIENDSLIMIT;//玩家好友上限
    public int FriendLimit
    {
        // Starts from the normal limit and adds FRIENDSLIMIT_ADD once for an active membership and
        // once more for any VIP value above zero, so a player with both gets two increments.
        get
        {
            mFriendLimit = GameDefine.NORMAL_FRIENDSLIMIT;
            if (IsMember)
                mFriendLimit += GameDefine.FRIENDSLIMIT_ADD;
            if (Vip > 0)
                mFriendLimit += GameDefine.FRIENDSLIMIT_ADD;
            return mFriendLimit;
        }
        set { mFriendLimit = value; }
    }

    //好友对战宣言信息
    private string readyCatchline;
    private string overTakeCatchline;
    /// <summary>
    /// Before the first assignment this returns null; after any assignment it returns either the
    /// given text or the localized default that the setter puts in place of null or empty text.
    /// </summary>
    public string ReadyCatchline
    {
        get { return readyCatchline; }
        set
        {
            // Null and empty catchlines are both replaced with text 100269 from LanguageConfig, so
            // role info that has no catchline still shows a default line.
            if (string.IsNullOrEmpty(value))
                readyCatchline = LanguageConfig.GetText(100269);
            else readyCatchline = value;
        }
    }
    public string OverTakeCatchline
    {
        get { return overTakeCatchline; }
        set
        {
            // Same fallback as ReadyCatchline, using text 100270.
            if (string.IsNullOrEmpty(value))
                overTakeCatchline = LanguageConfig.GetText(100270);
            else overTakeCatchline = value;
        }
    }

    //玩家当前操作的车辆ID
    public bool canUpDriveLevel = false;
    /// <summary>
    /// curUserCarID is a key into UserHaveKartWithUserCarIDDic and is set from role info;
    /// playerCarID caches the item ID last resolved from it.
    /// </summary>
    private int curUserCarID;//当前操作的车UserID
    private int playerCarID;//车ItemID
    public int CurUserCarID
    {
        get { return curUserCarID; }
        set { curUserCarID = value; }
    }
    public int PlayerCarID
    {
        // Resolves the item ID of the current car through UserHaveKartWithUserCarIDDic. When the
        // key is absent, it logs a warning and returns the last resolved value, which is 0 if no
        // lookup has succeeded yet.
        get 
        {
            if (!UserHaveKartWithUserCarIDDic.ContainsKey(curUserCarID))
            {
                Debuger.LogWarning("此UserCarID不存在" + curUserCarID);
                return playerCarID;
            }
            playerCarID = UserHaveKartWithUserCarIDDic[curUserCarID].RacingCarItemID;
            return playerCarID;
        }
    }

    //玩家角色基本信息
    public int PlayerRoleID;
    public int PlayerHatID;

    /// <summary>
    /// True only while MemberExpireTime is strictly later than GameTimeManager's local time; equal
    /// times count as expired.
    /// </summary>
    public bool IsMember
    {
        get { return MemberExpireTime.CompareTo(GameTimeManager.instance.Local_Time) > 0; }
    }

    //锦标赛情况
    public Dictionary<int, CntTournamentInfo> UserTournamentInfoDic = null;//锦标赛
    //锦标赛排名
    public Dictionary<int, List<CntUserRankInfo>> TournamentRankDic = null;// 锦标赛排名
    public Dictionary<int, CntUserRankInfo> UserTournamentRankDic = null;	// 玩家锦标赛排名
    public Dictionary<int, CntChampionshipsUserAwardInfo> UserTournamentAwardDic=null;//锦标赛奖励
    /// <summary>
    /// Replaces any existing entry with the same ID, so a later message always overwrites an
    /// earlier one for the same tournament.
    /// </summary>
    public void AddOneTournamentInfo(CntTournamentInfo Info)
    {
        if (UserTournamentInfoDic.ContainsKey(Info.ID))
            UserTournamentInfoDic.Remove(Info.ID);
        UserTournamentInfoDic.Add(Info.ID, Info);
        Debuger.Log("锦标赛随机地图ID为:" + Info.MapID);
    }
    /// <summary>
    /// An unknown ID is ignored rather than treated as an error.
    /// </summary>
    public void DeleteOneTournamentInfo(int ChampionshipsID)
    {
        if (!UserTournamentInfoDic.ContainsKey(ChampionshipsID))
            return;
        UserTournamentInfoDic.Remove(ChampionshipsID);
    }
    /// <summary>
    /// Award entries are keyed by ChampionshipsID, so at most one award is kept per championship
    /// and the newest one wins.
    /// </summary>
    public void AddOneTournamentAwardInfo(CntChampionshipsUserAwardInfo Info)
    {
        if (UserTournamentAwardDic.ContainsKey(Info.ChampionshipsID))
            UserTournamentAwardDic.Remove(Info.ChampionshipsID);
        UserTournamentAwardDic.Add(Info.ChampionshipsID, Info);
    }

    //关卡模式情况
    public int CurUnLockBaseLevel;
    public Dictionary<int, CntBaseLevelInfo> UserBaseLevelInfoDic = null;
    //关卡模式排名
    //CurrStarNum 通关后的星级
    public Dictionary<int, Dictionary<EnumMapResultRankType, List<CntUserRankInfo>>> LevelRankListDic = null;//关卡排名
    public Dictionary<int, Dictionary<EnumMapResultRankType, CntUserRankInfo>> UserLevelRankDic = null;//关卡个人排名

    /// <summary>
    /// Builds a three-level index of base level, difficulty and little level, and keeps
    /// Progress[difficulty] as the running star total for that difficulty. The first score for a
    /// base creates its record, and the first score for a difficulty creates that difficulty's
    /// progress and stage map.
    /// </summary>
    public void AddOneLevelInfoToDic(CntUserLevelModeScoreInfo Info)
    {
        // Reset on every call, so only the call that creates a new base leaves a non-zero value
        // here.
        CurUnLockBaseLevel = 0;
        if (!UserBaseLevelInfoDic.ContainsKey(Info.BaseID))
        {
            CurUnLockBaseLevel = Info.BaseID;
            CntBaseLevelInfo info = new CntBaseLevelInfo();
            info.Difficult = Info.Difficult;
            info.BaseID = Info.BaseID;
            info.IsOpen = true;
            UserBaseLevelInfoDic.Add(Info.BaseID, info);
            info.Progress = new Dictionary<int, int>();
            info.LittleLevelList = new Dictionary<int, Dictionary<int, CntUserLevelModeScoreInfo>>();
           
        }
        CntBaseLevelInfo LevelInfo = UserBaseLevelInfoDic[Info.BaseID];
        if (!LevelInfo.LittleLevelList.ContainsKey(Info.Difficult))
        {
            // Only the two listed difficulties are logged; any other difficulty value is still
            // created below, just without a log line.
            switch (Info.Difficult)
            {
                case (int)EnumTaskLevelModeSchedule.ETLMS_1:
                    Debuger.Log(string.Format("{0}普通副本{1}开启,次数{2}", Info.BaseID, Info.LittleID, Info.TodayLeftPlayTimes));
                    break;
                case (int)EnumTaskLevelModeSchedule.ETLMS_2:
                    Debuger.Log(string.Format("{0}精英副本{1}开启,次数{2}", Info.BaseID, Info.LittleID, Info.TodayLeftPlayTimes));
                    break;
            }
            LevelInfo.Progress.Add(Info.Difficult, 0);
            LevelInfo.LittleLevelList.Add(Info.Difficult, new Dictionary<int, CntUserLevelModeScoreInfo>());
        }
        // A repeat score adjusts Progress by the star difference. For example, with Progress 5, a
        // stage stored at 2 stars and a new result of 3 stars, Progress becomes 5 + (3 - 2) = 6.
        if (LevelInfo.LittleLevelList[Info.Difficult].ContainsKey(Info.LittleID))
        {//更新数据
            LevelInfo.Progress[Info.Difficult] += Info.CurrStarNum - LevelInfo.LittleLevelList[Info.Difficult][Info.LittleID].CurrStarNum;
            LevelInfo.LittleLevelList[Info.Difficult][Info.LittleID] = Info;
        }
        else
        {//首次通关
            LevelInfo.Progress[Info.Difficult] += Info.CurrStarNum;
            LevelInfo.LittleLevelList[Info.Difficult].Add(Info.LittleID, Info);
        }
    }

    /// <summary>
    /// Returns a fresh empty object instead of null when any of the three keys is missing, so
    /// callers get default values rather than a null check.
    /// </summary>
    public CntUserLevelModeScoreInfo GetCntLittleLevelInfo(int BaseID, int Difficult, int LittleID)
    {
        if (UserBaseLevelInfoDic.ContainsKey(BaseID) && UserBaseLevelInfoDic[BaseID].LittleLevelList.ContainsKey(Difficult) &&
            UserBaseLevelInfoDic[BaseID].LittleLevelList[Difficult].ContainsKey(LittleID))
            return UserBaseLevelInfoDic[BaseID].LittleLevelList[Difficult][LittleID];
        return new CntUserLevelModeScoreInfo();
    }

    //每日比赛玩家本地情况
    public Dictionary<EnumDailyRacingType, CntDailyRaceInfo> UserDailyRaceInfoDic = null;//玩家每日赛的信息
    public Dictionary<EnumDailyRacingType, List<CntUserRankInfo>> UserDailyRaceRankListDic;//玩家每日赛排行信息(目前只有每日锦标赛)
    public Dictionary<EnumDailyRacingType, CntUserRankInfo> UserDailyRaceRankDic;//玩家每日赛排行信息(目前只有每日锦标赛)
    /// <summary>
    /// Replaces any existing entry of the same race type. For the daily championship, the remaining
    /// count is then overwritten with DailyTournamentCount, so that field must already hold the
    /// server value when this runs.
    /// </summary>
    public void AddOneDailyRaceInfo(CntDailyRaceInfo Info)
    {
        if (UserDailyRaceInfoDic.ContainsKey(Info.DailyRaceType))
            UserDailyRaceInfoDic.Remove(Info.DailyRaceType);
        UserDailyRaceInfoDic.Add(Info.DailyRaceType, Info);

        if (Info.DailyRaceType == EnumDailyRacingType.EDRT_DailyChampionships)
            Info.MyLeftRaceTimes = DailyTournamentCount;

        Debuger.Log("每日赛随机地图ID为:" + Info.MapID + Info.DailyRaceType+Info.DailyRacingCarID);
    }
    /// <summary>
    /// Uses the indexer directly, so reading this before a daily racing entry exists throws
    /// KeyNotFoundException; Receive_MyPtCntUserRoleInfo adds that entry.
    /// </summary>
    public CntDailyRaceInfo DailyRacingInfo { get { return UserDailyRaceInfoDic[EnumDailyRacingType.EDRT_DailyRacing]; } }
    public CntDailyRaceInfo DailyTournamentInfo
    {
        get
        {
            // Unlike the daily racing and world boss getters, this one returns null when no
            // championship entry exists.
            if (UserDailyRaceInfoDic.ContainsKey(EnumDailyRacingType.EDRT_DailyChampionships)) return UserDailyRaceInfoDic[EnumDailyRacingType.EDRT_DailyChampionships]; return null;
        }
    }
	/// <summary>
	/// Reads the world boss entry with the indexer, so it throws KeyNotFoundException if that race
	/// type was never added.
	/// </summary>
	public CntDailyRaceInfo DailyWorldBossFightInfo { get { return UserDailyRaceInfoDic[EnumDailyRacingType.EDRT_WorldBossFight]; } }

    //完成任务，领取奖励
    public Dictionary<EnumAcceptRaceAwardType, Dictionary<int, CntAcceptRaceAwardInfo>> RaceAwardInfoDic;
    public List<CntAcceptRaceAwardInfo> RaceAwardInfoList;
    /// <summary>
    /// The inner dictionary for a type is created on first use. An existing race ID is overwritten
    /// in the dictionary, and the list gets one more element on every call.
    /// </summary>
    public void AddOneRaceAwardInfo(CntAcceptRaceAwardInfo Info)
    {
        if (!RaceAwardInfoDic.ContainsKey(Info.RaceAwardType))
            RaceAwardInfoDic.Add(Info.RaceAwardType, new Dictionary<int, CntAcceptRaceAwardInfo>());
        if (RaceAwardInfoDic[Info.RaceAwardType].ContainsKey(Info.RaceID))
            RaceAwardInfoDic[Info.RaceAwardType][Info.RaceID] = Info;
        else
            RaceAwardInfoDic[Info.RaceAwardType].Add(Info.RaceID, Info);
        RaceAwardInfoList.Add(Info);
    }
    /// <summary>
    /// Removes the object currently stored for the type and race ID from the list by reference,
    /// then from the dictionary; unknown keys return without changes.
    /// </summary>
    public void DeleteOneRaceAwardInfo(EnumAcceptRaceAwardType mType, int raceid)
    {
        if (!RaceAwardInfoDic.ContainsKey(mType))
            return;
        if (!RaceAwardInfoDic[mType].ContainsKey(raceid))
            return;
        RaceAwardInfoList.Remove(RaceAwardInfoDic[mType][raceid]);
        RaceAwardInfoDic[mType].Remove(raceid);
    }

    //商城玩家信息
    public Dictionary<int, CntGoodsMallInfo> MallGoodsInfoDic;
    public List<CntGoodsMallInfo> MallPropsGoodsList;	// 道具商品列

    //车辆列表
    public Dictionary<int,CarShareInfo> UserHaveCarWithCarIDDic;   //用户拥有的车辆信息列 以车辆ID为键值
    /// <summary>
    /// Same car objects as UserHaveCarWithCarIDDic, but keyed by the per-player UserCarID;
    /// PlayerCarID reads from this dictionary.
    /// </summary>
    public Dictionary<int,CarShareInfo> UserHaveKartWithUserCarIDDic;  //用户拥有的车辆信息列 以  UserCarID  为键值
    /// <summary>
    /// Every racing car sold in the mall, owned or not, keyed by car item ID; GetTotalCarInfoDic
    /// rebuilds it from scratch.
    /// </summary>
    public Dictionary<int,CarShareInfo> TotalCarInfoDic;  //车辆占有情况 以车辆ID为键
    //改变车辆改在这个字典中！！！每次改变或增加车辆情况之后要重构这个字典

    public void AddOneCarInfoToDic(CarShareInfo Info)
    {
        UpdateCarInfoToDic(Info);
    }
    /// <summary>
    /// Stores the car under both keys. When an entry already exists, the new object takes over the
    /// old one's CarEquipDic first, so equipment data survives an update that carries only car
    /// stats.
    /// </summary>
    public void UpdateCarInfoToDic(CarShareInfo Info)
    {
        if (UserHaveCarWithCarIDDic.ContainsKey(Info.RacingCarItemID))
        {
            Info.CarEquipDic = UserHaveCarWithCarIDDic[Info.RacingCarItemID].CarEquipDic;
            UserHaveCarWithCarIDDic[Info.RacingCarItemID] = Info;
        }
        else
            UserHaveCarWithCarIDDic.Add(Info.RacingCarItemID, Info);
        if (UserHaveKartWithUserCarIDDic.ContainsKey(Info.UserCarID))
        {
            Info.CarEquipDic = UserHaveKartWithUserCarIDDic[Info.UserCarID].CarEquipDic;
            UserHaveKartWithUserCarIDDic[Info.UserCarID] = Info;
        }
        else
            UserHaveKartWithUserCarIDDic.Add(Info.UserCarID, Info);
        // Rebuilding after each car change keeps TotalCarInfoDic pointing at the newest owned car
        // objects.
        GetTotalCarInfoDic();
    }
    /// <summary>
    /// Adds StarLevel over owned cars only; for example, owned cars with 2 and 3 stars give 5.
    /// </summary>
    public int GetTotalCarStar
    {
        get
        {
            int OwnStar = 0;
            foreach (var item in UserHaveCarWithCarIDDic)
            {
                OwnStar += item.Value.StarLevel;
            }
            return OwnStar;
        }
    }
    public int GetTotalCarLevel
    {
        get
        {
            int OwnLevel = 0;
            foreach (var item in UserHaveCarWithCarIDDic)
            {
                OwnLevel += item.Value.Level;
            }
            return OwnLevel;
        }
    }
    /// <summary>
    /// Looks up the car model chosen in ScenceMain; the indexer throws if that model is not in
    /// TotalCarInfoDic, for example before the mall car list has been received.
    /// </summary>
    public CarShareInfo GetUserCurCarInfo
    {
        get {
            return TotalCarInfoDic[ScenceMain.instance.CurCarModelID];
        }
    }

    //活动信息
    public Dictionary<int,CntActivityInfo> ActivityInfoDic;	            // 具体活动列表
    public Dictionary<int,CntActivityInfo>       ActivityGiftInfoDic;           // 具体活动领奖列表
    public Dictionary<int,CntActivityInfo>       OtherActivityInfoDic;          // 其他活动列表
    public Dictionary<int,CntActivityInfo>       DailyLoginAwardInfoDic; 	    // 连续登录免费领奖活动列表，key是连续次数
	public Dictionary<EnumActivityType, Dictionary<int, CntActivityInfo>> OtherActivityGiftInfoDic;	// 其他活动领取等级列表
	public Dictionary<int, CntUserDailyDrawInfo> UserDailyDrawInfoDic;	// 玩家记录每日免费抽奖信息
	public CntOnlineTimeRewardInfo UserOnlineTimeRewardInfo;	        // 玩家在线抽奖活动信息

    //全局配置信息
    private static ELanguage mCurrentLanguage;           //游戏设置语言类型
    private static ELanguage mLocalLanguage;           //手机语言类型
    public static CarControllType PlayerControllMode = CarControllType.CCT_Hand;
    public static float GSensor_Sensitivity=0.8f;   //陀螺仪灵敏度
    /// <summary>
    /// Filled by Get_GameSetting from a '|' separated string in PlayerPrefs; it is an empty list
    /// when the key is missing.
    /// </summary>
    public static List<int> HolePropsID;//最近使用的道具
    private static bool m_IsMusicON=true;                  //音乐开闭
    private static bool m_IsSoundON=true;                  //音效开闭

    //聊天
    public Dictionary<long,CntChatShareInfo> UserBroadInfoDic;
    public List<CntChatShareInfo> UserBroadInfoList;
    public Dictionary<long, List<CntChatShareInfo>> UserBroadCommentInfoDic;
    public Dictionary<long, CntChatShareInfo> UserMailInfoDic;
    public List<CntChatShareInfo> UserMailInfoList;
    /// <summary>
    /// CurBroadNum and CurMailNum follow the dictionary sizes; UnReadMailNum is adjusted by the
    /// add, delete and read methods.
    /// </summary>
    public int CurBroadNum=0;
    public int CurMailNum = 0;
    public int UnReadMailNum = 0;

    //事件情况记录
    public List<PtCntUserGameLogInfo> UserEventLogList;
    public List<PtCntUserGameLogInfo> UserEventConsumeLogList;

    //玩家好友数据
    public Dictionary<int, CntUserShareInfo> UserFriendsInfoDic;
    public List<CntUserShareInfo> UserFriendsInfoList;
    public Dictionary<int, CntUserShareInfo> UserFriendApplyDic;
    public List<CntUserShareInfo> UserFriendApplyList;
    /// <summary>
    /// Replaced as a whole by Receive_MyOnlineUserInfo and not touched by other methods here.
    /// </summary>
    public List<CntUserShareInfo> OnlineUserInfoList;   //在线玩家列表，大厅收到即刷新

    //道具记录信息
    public Dictionary<int, CntUserGoodsInfo> UserGoodsInfoDic;
    public Dictionary<string, CntUserGoodsInfo> UserEquipDic;//Key为UniqueID，因为装备是单件的
    public Dictionary<int, CntUserExchangeGoodsInfo> UserExchangeGoodsDic;//玩家兑换物品信息
    public List<int> UserWallPaperList;//已经拥有的壁纸
    public List<int> UserRoleList;//已经拥有的角色
    public List<int> UserDressList;//已经拥有的装扮

    //任务信息
    public Dictionary<int, CntUserTaskInfo> UserTaskInfoDic = null;
    public List<CntUserTaskInfo> UserTaskInfoList;
    public List<CntUserTaskInfo> DailyTaskList;//日常任务列
    public List<CntUserTaskInfo> MasterstrokeTaskList;//主线任务列表

    //排行榜
    public Dictionary<EnumUserRankType, List<CntUserRankInfo>> UserRankInfoDic = null;//玩家排名信息

    /// <summary>
    /// Created once with the singleton; PlayerDataInit does not reset it.
    /// </summary>
    public RaceInfo mRaceInfo = new RaceInfo();//记录一次比赛过程的信息

    public GameData()
    {
    }
    /// <summary>
    /// Creates the object on the first read; the constructor does no work, so Init and
    /// PlayerDataInit still have to be called.
    /// </summary>
    public static GameData instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new GameData();
            }
            return sInstance;
        }
    }
    //*****Data_Compare*******///
    private FRIENDS_COMPARE Friends_Compare;
    private USERINFO_COMPARE UserInfo_Compare;
    private CARSHARE_COMPARE CarShare_Compare;
    private BROAD_COMPARE Broad_Compare;
    private MAIL_COMPARE Mail_Compare;
    private TAST_COMPARE Task_Compare;
    private MALLGOODS_COMPARE MallGoods_Compare;
    private EQUIPGOODS_COMPARE EquipGoods_Compare;

    //玩家游戏日志
    private GAMELOG_COMPARE GameLog_Compare;
    /// <summary>
    /// Loads the saved settings first, then creates every comparer; none of the collections are
    /// created here.
    /// </summary>
    public void Init()
    {
        //获取全局配置
        Get_GameSetting();
        //初始化比较器
        Friends_Compare = new FRIENDS_COMPARE();
        UserInfo_Compare = new USERINFO_COMPARE();
        CarShare_Compare = new CARSHARE_COMPARE();
        Broad_Compare = new BROAD_COMPARE();
        Mail_Compare = new MAIL_COMPARE();
        Task_Compare = new TAST_COMPARE();
        MallGoods_Compare = new MALLGOODS_COMPARE();
        EquipGoods_Compare = new EQUIPGOODS_COMPARE();
        GameLog_Compare = new GAMELOG_COMPARE();
    }
    //每个角色重新进入游戏必须清空的数据
    public void PlayerDataInit()
    {
        PlayerInfoInit();
        OtherDataInit();
    }
    private void PlayerInfoInit()
    {
    }
    /// <summary>
    /// Replaces every per-player collection with a new empty one. Data from a previous role is
    /// dropped, and all the null-initialized dictionaries become usable.
    /// </summary>
    private void OtherDataInit()
    {
        UserBaseLevelInfoDic = new Dictionary<int, CntBaseLevelInfo>();

        UserTournamentInfoDic = new Dictionary<int, CntTournamentInfo>();
        TournamentRankDic = new Dictionary<int, List<CntUserRankInfo>>();
        UserTournamentRankDic = new Dictionary<int, CntUserRankInfo>();
        UserTournamentAwardDic = new Dictionary<int, CntChampionshipsUserAwardInfo>();

        LevelRankListDic = new Dictionary<int, Dictionary<EnumMapResultRankType, List<CntUserRankInfo>>>();
        UserLevelRankDic = new Dictionary<int, Dictionary<EnumMapResultRankType, CntUserRankInfo>>();

        MallGoodsInfoDic = new Dictionary<int, CntGoodsMallInfo>();
        MallPropsGoodsList = new List<CntGoodsMallInfo>();

        UserHaveCarWithCarIDDic = new Dictionary<int, CarShareInfo>();
        UserHaveKartWithUserCarIDDic = new Dictionary<int, CarShareInfo>();
        TotalCarInfoDic = new Dictionary<int, CarShareInfo>();

        UserGoodsInfoDic = new Dictionary<int, CntUserGoodsInfo>();
        UserEquipDic = new Dictionary<string, CntUserGoodsInfo>();
        UserExchangeGoodsDic = new Dictionary<int, CntUserExchangeGoodsInfo>();
        UserWallPaperList = new List<int>();
        UserRoleList = new List<int>();
        UserDressList = new List<int>();

	    UserDailyDrawInfoDic = new Dictionary<int, CntUserDailyDrawInfo>();
	    UserOnlineTimeRewardInfo = new CntOnlineTimeRewardInfo();

        //玩家好友信息

        UserFriendsInfoDic = new Dictionary<int, CntUserShareInfo>();
        UserFriendsInfoList = new List<CntUserShareInfo>();
        UserFriendApplyDic = new Dictionary<int, CntUserShareInfo>();
        UserFriendApplyList = new List<CntUserShareInfo>();
        UserEventLogList = new List<PtCntUserGameLogInfo>();
        UserEventConsumeLogList = new List<PtCntUserGameLogInfo>();
        OnlineUserInfoList = new List<CntUserShareInfo>();

        UserTaskInfoDic = new Dictionary<int, CntUserTaskInfo>();
        UserTaskInfoList = new List<CntUserTaskInfo>();
        DailyTaskList = new List<CntUserTaskInfo>();
        MasterstrokeTaskList = new List<CntUserTaskInfo>();
        UserBroadInfoDic = new Dictionary<long, CntChatShareInfo>();
        UserBroadInfoList = new List<CntChatShareInfo>();
        UserBroadCommentInfoDic = new Dictionary<long, List<CntChatShareInfo>>();
        UserMailInfoDic = new Dictionary<long, CntChatShareInfo>();
        UserMailInfoList = new List<CntChatShareInfo>();

        UserRankInfoDic = new Dictionary<EnumUserRankType, List<CntUserRankInfo>>();

        ActivityGiftInfoDic = new Dictionary<int, CntActivityInfo>();
        ActivityInfoDic = new Dictionary<int, CntActivityInfo>();
        OtherActivityInfoDic = new Dictionary<int, CntActivityInfo>();
        DailyLoginAwardInfoDic = new Dictionary<int, CntActivityInfo>();
        OtherActivityGiftInfoDic = new Dictionary<EnumActivityType, Dictionary<int, CntActivityInfo>>();

        UserDailyRaceInfoDic = new Dictionary<EnumDailyRacingType, CntDailyRaceInfo>();
        UserDailyRaceRankListDic = new Dictionary<EnumDailyRacingType, List<CntUserRankInfo>>();
        UserDailyRaceRankDic = new Dictionary<EnumDailyRacingType, CntUserRankInfo>();

        RaceAwardInfoDic = new Dictionary<EnumAcceptRaceAwardType, Dictionary<int, CntAcceptRaceAwardInfo>>();
        RaceAwardInfoList = new List<CntAcceptRaceAwardInfo>();

    }
    /// <summary>
    /// Rebuilds TotalCarInfoDic from the current mall and owned-car data.
    /// </summary>
    public void OnOverLoading()
    {
        GetTotalCarInfoDic();
    }
    //场景切换时主动发送的请求
    public void DataRequest()
    {
        ModuleManager.GetSceneMainLogicHandler().DataRequest();
    }
    /// <summary>
    /// Online means C_IsOnline above 0 and UnOnline means exactly 0. Any other FriendType falls
    /// through and returns an empty list.
    /// </summary>
    public List<CntUserShareInfo> GetNeedFrindList(FriendType type)
    {
        List<CntUserShareInfo> list = new List<CntUserShareInfo>();
        switch (type)
        {
            case FriendType.All:
                // Returns the stored list itself rather than a filtered copy, so changes made by a
                // caller act on the shared friend list.
                return UserFriendsInfoList;
            case FriendType.Online:
                for (int i = 0; i < UserFriendsInfoList.Count; i++)
                {
                    if (UserFriendsInfoList[i].C_IsOnline > 0)
                        list.Add(UserFriendsInfoList[i]);
                }
                break;
            case FriendType.UnOnline:
                for (int i = 0; i < UserFriendsInfoList.Count; i++)
                {
                    if (UserFriendsInfoList[i].C_IsOnline == 0)
                        list.Add(UserFriendsInfoList[i]);
                }
                break;
        }
        return list;
    }
    /// <summary>
    /// Copies TotalCarInfoDic into a new list through Helper.DicToList, then sorts it with
    /// CarShare_Compare.
    /// </summary>
    public List<CarShareInfo> GetAllCars()
    {
        List<CarShareInfo> list = new List<CarShareInfo>();
        Helper.DicToList(TotalCarInfoDic, ref list, true);
        list.Sort(CarShare_Compare);
        return list;
    }
    /// <summary>
    /// Keeps every car whose State is anything other than Unhave, sorted with the same comparer.
    /// </summary>
    public List<CarShareInfo> GetHaveCars()
    {
        CarShareInfo info;
        List<CarShareInfo> list = new List<CarShareInfo>();
        foreach (var item in TotalCarInfoDic)
        {
            info = item.Value;
            if (info.State != CarState.Unhave)
                list.Add(info);
        }
        list.Sort(CarShare_Compare);
        return list;
    }
    /// <summary>
    /// CT_None means no type filter, so every catalogue car is returned.
    /// </summary>
    public List<CarShareInfo> GetAssignTypeCars(CarType carType)
    {
        CarShareInfo info;
        KartDescribeInfo kInfo;
        List<CarShareInfo> list = new List<CarShareInfo>();
        foreach (var item in TotalCarInfoDic)
        {
            info = item.Value;
            kInfo = KartConfig.GetKartDescribeInfo(info.RacingCarItemID);
            if (carType == CarType.CT_None || kInfo.CarType == carType)//若为赛车类型，则不筛选
                list.Add(info);
        }
        list.Sort(CarShare_Compare);
        return list;
    }
    /// <summary>
    /// Greater and Less both include equal levels; for example, Greater with a requested level of 2
    /// keeps cars at levels 2, 3 and above.
    /// </summary>
    public List<CarShareInfo> GetAssignLevelCars(DriveLevel driveLevel, CarLevelNeed Need)
    {
        CarShareInfo info;
        KartDescribeInfo kInfo;
        List<CarShareInfo> list = new List<CarShareInfo>();
        foreach (var item in TotalCarInfoDic)
        {
            info = item.Value;
            kInfo = KartConfig.GetKartDescribeInfo(info.RacingCarItemID);
            switch (Need)
            {
                case CarLevelNeed.Equal:
                    if (kInfo.DriveLevel == driveLevel)
                        list.Add(info);
                    break;
                case CarLevelNeed.Greater:
                    if ((int)kInfo.DriveLevel >= (int)driveLevel)
                        list.Add(info);
                    break;
                case CarLevelNeed.Less:
                    if ((int)kInfo.DriveLevel <= (int)driveLevel)
                        list.Add(info);
                    break;
            }
        }
        list.Sort(CarShare_Compare);
        return list;
    }
    /// <summary>
    /// Combines a minimum drive level (inclusive) with the car type filter, where CT_None again
    /// matches every type.
    /// </summary>
    public List<CarShareInfo> GetTypeLevelCars(CarType carType, DriveLevel driveLevel)
    {
        CarShareInfo info;
        KartDescribeInfo kInfo;
        List<CarShareInfo> list = new List<CarShareInfo>();
        foreach (var item in TotalCarInfoDic)
        {
            info = item.Value;
            kInfo = KartConfig.GetKartDescribeInfo(info.RacingCarItemID);
            if ((int)kInfo.DriveLevel >= (int)driveLevel)
            {
                if (carType == CarType.CT_None || kInfo.CarType == carType)
                    list.Add(info);
            }
        }
        list.Sort(CarShare_Compare);
        return list;
    }
    /// <summary>
    /// Returns the owned car object when one exists; otherwise it returns a new placeholder with
    /// only RacingCarItemID set. In both cases Strength is taken from KartConfig for the car's
    /// current level, so an owned entry is changed in place.
    /// </summary>
    private CarShareInfo GetAssignCarInfo(int carid)
    {
        // An ID missing from KartConfig is only logged; the method still goes on and asks
        // KartConfig for upgrade data.
        if (!KartConfig.KartDescribeDic.ContainsKey(carid))
            Debuger.Log("GetAssignCarInfo此ID不存在:" + carid);
        CarShareInfo info = new CarShareInfo();
        if (UserHaveCarWithCarIDDic.ContainsKey(carid))
            info = UserHaveCarWithCarIDDic[carid];
        else
            info.RacingCarItemID = carid;
        info.Strength = KartConfig.GetKartUpLevelInfo(info.RacingCarItemID, info.Level).Strength;
        return info;
    }
    /// <summary>
    /// Clears the catalogue and adds one entry per mall good of class EGC_RacingCar. Cars that are
    /// owned but not sold in the mall do not appear, and an empty mall leaves the catalogue empty.
    /// </summary>
    public void GetTotalCarInfoDic()
    {
        TotalCarInfoDic.Clear();
        CarShareInfo info;
        CntGoodsMallInfo goodsinfo;
        foreach (var item in MallGoodsInfoDic)
        {
            goodsinfo = item.Value;
            if (goodsinfo.ViewClass == EnumGoodsClass.EGC_RacingCar)
            {
                info = GetAssignCarInfo(goodsinfo.GoodsID);
                TotalCarInfoDic.Add(goodsinfo.GoodsID, info);
            }
        }
    }


    //收到玩家基本信息
    public void Receive_MyPtCntUserInfo(ref PtCntUserInfo ui)
    {
        // Only cash and login name are taken from the basic user info; everything else comes from
        // role info.
        Cash = ui.Cash;
        Account = ui.LoginName;
        // The account counts as bound when the login name passes Helper's e-mail check.
        HaveAccountBuind = Helper.CheckRightEmial(ui.LoginName);
    }
    //收到玩家游戏信息
    public void Receive_MyPtCntUserRoleInfo(ref PtCntUserRoleInfo ri, ref PtCntUserSelfInfo si)
    {
        PlayerInfo = ri;
        PlayerSelfInfo = si;
        // Switches the scene's operate mode to the one stored on the server.
        ScenceMain.instance.ChangeOperateMode(ri.OperType);
        UserID = ri.UserID;
        Vip = ri.C_IsVip;
        // DateTime.Parse throws FormatException if the server sends a time string it cannot read,
        // which stops the rest of this method.
        ProtectEndTime = DateTime.Parse(ri.ProtectEndTime);
        MemberExpireTime = DateTime.Parse(ri.MemberExpireTime);
        InviteCode = ri.C_MyInviteCode;
        UsedInviteCode = si.UsedInviteCode;
        NewGuidePos = si.NewGuidePos;
        // These go through the property setters, so empty server catchlines become the localized
        // defaults.
        ReadyCatchline = ri.ReadyCatchline;
        OverTakeCatchline = ri.OverTakeCatchline;
        TodayFreePvPTimes = si.C_FightWithOtherLeftFreeTimes;

        Portrait = ri.Icon;
        PlayerName = ri.RoleName;
        PlayerAge = ri.C_Age;
        PlayerCity = ri.City;
        Gender = (EGender)ri.Gender;
        PlayerSignature = ri.Signature;
        PlayerTitleID = ri.C_HasCarTitle;
        HasCarStarTitle = ri.C_HasCarStarLevelTitle;
        HasCarLevelTitle = ri.C_HasCarLevelTitle;


        GuildID = ri.InGuildID;
        GuildName = ri.InGuildName;
        GuildFlag = ri.InGuildFlag;
        GuildPost = ri.InGuildPost;

        OpenedParkNum = ri.OpenedCarShowNum;
        NextTimeUnlockParkNeedLevel = si.C_NextTimeUnlockParkNeedLevel;

        PlayerLevel = ri.Level;
        PlayerExp = ri.Exp;
        UpgradeExp = ri.C_UpgradeExp;
        Gold = ri.Gold;
        HousePraisedTimes = ri.HousePraisedTimes;
        // The server gives the cooldown in milliseconds, so it is divided by 1000 to get seconds;
        // for example, 90000 ms puts RecoverTime 90 seconds after local time.
        RecoverTime = GameTimeManager.instance.Local_Time.AddSeconds(si.C_ActionForceResumeLeftCoolTime / 1000f);
        // The member package cooldown already arrives in seconds and is added without conversion.
        MemberPackageCoolTime = GameTimeManager.instance.Local_Time.AddSeconds(si.C_BuyMemberPackageCoolSeconds);
        PlayerCupNum = ri.PremierCup;
        FastFinishLevelModeTodayTimes = si.C_FastFinishLevelModeTodayTimes;

        GoldBag = ri.GoldBag;
        Debuger.Log("GoldBag= " + GoldBag);
        TakeGoldBagTime = DateTime.Parse(ri.TakeGoldBagTime);
        GoldBagLvl = ri.GoldBagLvl;
        GoldBagMax = ri.C_GoldBagMax;
        NextGoldBagMax = ri.C_NextLevelBagMax;
        Debuger.Log("GoldBagMax= " + GoldBagMax);
        GoldBagUpdNeed = ri.C_GoldBagUpdNeed;
        Patch = ri.Patch;
        DriveLevel = (DriveLevel)si.DriveLevel;
        WallPaperID = ri.WallPaperID;

        PlayerRoleID = ri.RacingRoleID;
        PlayerHatID = ri.HatID;
        CurUserCarID = ri.CurrUserCarID;
        CanTestDriveLevel = (byte)si.CanTestDriveLevel;
        // Any value above 0 allows an upgrade, matching the rule in the CanTestDriveLevel field
        // comment.
        canUpDriveLevel = CanTestDriveLevel > 0 ? true : false;
        ActionForce = si.CurrActionForce;
        ActionForceLimit = si.ActionForceLimit;
        ActionForceResumeInterval = si.ActionForceResumeInterval;
        ActionForceResumeLeftCoolTime = si.C_ActionForceResumeLeftCoolTime;
        BuyActionNum = si.C_TodayBuyActionForceTimes;
        BuyActionLimit = si.C_BuyActionForceTimesLimit;

        // Must be set before AddOneDailyRaceInfo below, because championship entries copy this
        // count.
        DailyTournamentCount = si.C_DailyChampionshipsLeftFreeTimes;	// 每日赛免费次数
        CareerLevelTotalStar = si.StarNum;

        // Makes sure the equipped wallpaper and role are counted as owned even when no goods entry
        // has listed them yet.
        if (!UserWallPaperList.Contains(WallPaperID))
            UserWallPaperList.Add(WallPaperID);
        if (!UserRoleList.Contains(PlayerRoleID))
            UserRoleList.Add(PlayerRoleID);
        // A hat ID of 0 or below means no hat, so nothing is added.
        if (PlayerHatID > 0 && !UserDressList.Contains(PlayerHatID))
            UserDressList.Add(PlayerHatID);

        CntDailyRaceInfo DailyRace = new CntDailyRaceInfo();
        DailyRace.DailyRaceType = EnumDailyRacingType.EDRT_DailyRacing;
        // The ID is the continue count plus 1001; for example, 2 consecutive days gives ID 1003.
        DailyRace.DailyRaceID = si.DailyRacingContinueTimes + 1001;
        // One run per day: a passed flag of 1 leaves 0 runs and a flag of 0 leaves 1.
        DailyRace.MyLeftRaceTimes = 1 - si.C_PassDailyRacingToday;
        DailyRace.ContinueTimes = si.DailyRacingContinueTimes;
        DailyRace.MapID = si.DailyRacingMapID;
        DailyRace.DailyRacingCarID = si.DailyRacingCarID;
        AddOneDailyRaceInfo(DailyRace);

        // Runs last, so it sees the action force values set above.
        ResumeActionNotification();
    }
    /// <summary>
    /// Schedules a local notification for the moment the action force would be full, or cancels it
    /// when the force already equals the limit.
    /// </summary>
    private void ResumeActionNotification()
    {
        if (ActionForce != ActionForceLimit)
        {//当前行动力不满
            // The ongoing cooldown covers one point and every other missing point takes a full
            // interval. For example, limit 10, force 7, interval 6 minutes and 120000 ms left
            // gives (10-7-1)*6*60 + 120 = 840 seconds.
            int left = (ActionForceLimit - ActionForce - 1) * ActionForceResumeInterval * 60 + ActionForceResumeLeftCoolTime / 1000;
            Notification.UpdateLocalNotification(left, LanguageConfig.GetText(800003), (int)ELocalNotication.ActionForce);
        }
        else
            Notification.CancelLocalNotification((int)ELocalNotication.ActionForce);
    }
    //接收玩家个人信息
    public void Receive_MyUserDailyRaceInfoDic(CntDailyRaceInfo Info)
    {
        AddOneDailyRaceInfo(Info);
    }
    /// <summary>
    /// Replaces the daily championship ranking and the player's own rank as a pair, so the two
    /// dictionaries always hold the same key.
    /// </summary>
    public void Receive_MyUserDailyTournamentRank(PtUserDailyChampionshipsRankList list, CntUserRankInfo Info)
    {
        List<CntUserRankInfo> ranklist = DataConvert.PtUserDailyChampionshipsRankList2C(ref list);
        EnumDailyRacingType mType = EnumDailyRacingType.EDRT_DailyChampionships;
        if (UserDailyRaceRankListDic.ContainsKey(mType))
        {
            UserDailyRaceRankListDic.Remove(mType);
            UserDailyRaceRankDic.Remove(mType);
        }
        UserDailyRaceRankListDic.Add(mType, ranklist);
        UserDailyRaceRankDic.Add(mType, Info);
    }
    /// <summary>
    /// Each state entry is converted and added, so a tournament already stored is replaced and all
    /// others are kept.
    /// </summary>
    public void Receive_MyUserTournamentInfoDic(ref PtUserChampionshipsStateList list)
    {
        CntTournamentInfo tInfo;
        for (int i = 0; i < list.Count; i++)
        {
            tInfo = DataConvert.PtUserChampionshipsStateInfo2C((PtUserChampionshipsStateInfo)list[i]);
            AddOneTournamentInfo(tInfo);
        }
    }
    public void Receive_MyUserTournamentAwardDic(ref PtChampionshipsUserAwardList list)
    {
        CntChampionshipsUserAwardInfo tInfo;
        for (int i = 0; i < list.Count; i++)
        {
            tInfo = DataConvert.PtChampionshipsUserAwardInfo2c((PtChampionshipsUserAwardInfo)list[i]);
            AddOneTournamentAwardInfo(tInfo);
        }
    }
    /// <summary>
    /// Converts the protocol list, then sends each score through AddOneLevelInfoToDic so the star
    /// progress is kept up to date.
    /// </summary>
    public void Receive_MyUserScoreInfoDic(ref PtCntUserLevelModeScoreList list)
    {
        List<PtCntUserLevelModeScoreInfo> infoList = DataConvert.PtCntUserLevelModeScoreInfoList2C(ref list);
        for (int i = 0; i < infoList.Count; i++)
        {
            CntUserLevelModeScoreInfo uInfo = DataConvert.PtCntUserLevelModeScoreInfo2C(infoList[i]);
            AddOneLevelInfoToDic(uInfo);
        }
    }
    /// <summary>
    /// The per-map inner dictionaries are created together for both maps, and an existing result
    /// type is removed from both before the new list and own rank are added.
    /// </summary>
    public void Receive_LevelRankListDic(int MapID, EnumMapResultRankType ResultType, ref PtUserRankList list, CntUserRankInfo Info)
    {
        List<CntUserRankInfo> ranklist = DataConvert.PtUserRankList2C(ref list);
        if (!LevelRankListDic.ContainsKey(MapID))
        {
            LevelRankListDic.Add(MapID, new Dictionary<EnumMapResultRankType, List<CntUserRankInfo>>());
            UserLevelRankDic.Add(MapID, new Dictionary<EnumMapResultRankType, CntUserRankInfo>());
        }

        if (LevelRankListDic[MapID].ContainsKey(ResultType))
        {
            LevelRankListDic[MapID].Remove(ResultType);
            UserLevelRankDic[MapID].Remove(ResultType);
        }
        LevelRankListDic[MapID].Add(ResultType, ranklist);
        UserLevelRankDic[MapID].Add(ResultType, Info);
    }
    /// <summary>
    /// Each car goes through UpdateCarInfoToDic, so TotalCarInfoDic is rebuilt once for every car
    /// in the message.
    /// </summary>
    public void Receive_MyUserCurCarInfo(ref PtCntUserCarList list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            AddOneCarInfoToDic(DataConvert.PtCntUserCarInfo2Share((PtCntUserCarInfo)list[i]));
        }
    }
    /// <summary>
    /// Goods go through UpdateGoodsInfoToDic, so a zero count removes an item and ownership lists
    /// and car chests are handled per class.
    /// </summary>
    public void Receive_MyUserGoodsInfoDic(ref PtCntUserGoodsList list)
    {
        List<CntUserGoodsInfo> goodslist = DataConvert.PtCntUserGoodsInfoList2C(ref list);
        for (int i = 0; i < goodslist.Count; i++)
        {
            CntUserGoodsInfo Info = goodslist[i];
            AddOneGoodsInfoToDic(Info);
        }
    }
    /// <summary>
    /// An exchange item with a count of 0 that already exists is removed; one that does not exist
    /// yet is still added.
    /// </summary>
    public void Receive_MyExchangeGoodsInfoDic(ref PtCntUserExchangeTypeGoodsList list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            CntUserExchangeGoodsInfo Info = DataConvert.PtCntUserExchangeTypeGoodsInfo2C((PtCntUserExchangeTypeGoodsInfo)list[i]);
            AddOneExchangeGoodsInfoToDic(Info);
        }
    }

    //收到全局配置信息
    public void Receive_MallGoodsInfoDic(ref PtCntGoodsMallList list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            CntGoodsMallInfo Info = DataConvert.PtCntGoodsMallInfo2C((PtCntGoodsMallInfo)list[i]);
            if (!MallGoodsInfoDic.ContainsKey(Info.GoodsID))
                MallGoodsInfoDic.Add(Info.GoodsID, Info);
            switch (Info.ViewClass)
            {
                case EnumGoodsClass.EGC_Unknown:
                    break;
                case EnumGoodsClass.EGC_RacingRole:
                    break;
                case EnumGoodsClass.EGC_Apparel:
                    break;
                case EnumGoodsClass.EGC_RacingCar:
                    break;
                case EnumGoodsClass.EGC_EquipParts:
                    break;
                case EnumGoodsClass.EGC_RoleUpgrade:
                    break;
                case EnumGoodsClass.EGC_EquipQualityUpgrade:
                    break;
                // These classes go into the props list whether or not the same GoodsID was already
                // there; the other classes are only stored in the dictionary.
                case EnumGoodsClass.EGC_RoomBonus:
                case EnumGoodsClass.EGC_GoodsSet:
                case EnumGoodsClass.EGC_Others:
                case EnumGoodsClass.EGC_MemberCard:
                case EnumGoodsClass.EGC_Chest:
                    MallPropsGoodsList.Add(Info);
                    break;
            }
        }
        // Sorted once after the whole message, using MallGoods_Compare from Init.
        MallPropsGoodsList.Sort(MallGoods_Compare);
    }
    /// <summary>
    /// Car mall list: cars go into the same dictionary as the prop goods; duplicates are logged and
    /// the first entry is kept.
    /// </summary>
    public void Receive_MallGoodsInfoDic(ref PtCntCarMallList list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            CntGoodsMallInfo Info = DataConvert.PtCntCarMallInfo2C((PtCntCarMallInfo)list[i]);
            if (!MallGoodsInfoDic.ContainsKey(Info.GoodsID))
                MallGoodsInfoDic.Add(Info.GoodsID, Info);
            else
                Debuger.Log("商城发现重复商品:" + Info.GoodsID);
        }
    }
    //收到锦标赛排名TournamentRankList
    public void Receive_TournamentRankDic(int ChampionshipsID, ref PtUserGroupRankList GroupRankList, CntUserRankInfo Info)
    {
        // Both dictionaries are cleared first, so only the most recently received championship
        // ranking is kept.
        TournamentRankDic.Clear();
        UserTournamentRankDic.Clear();
        List<CntUserRankInfo> MyGroupRankList = DataConvert.PtUserGroupRankList2C(ref GroupRankList);
        TournamentRankDic.Add(ChampionshipsID, MyGroupRankList);
        UserTournamentRankDic.Add(ChampionshipsID, Info);

    }
    //收到玩家好友信息
    public void Receive_MyUserFriendsInfo(ref PtCntUserFriendList list)
    {
        // The online count restarts at 0 and AddOneFriendToDic adds one for each online friend in
        // the message. Friends already in the dictionary but not in this message stay in place.
        OnlineFriendNum = 0;
        CntUserShareInfo Info;
        for (int i = 0; i < list.Count; i++)
        {
            Info = DataConvert.PtCntUserFriendInfo2ShareInfo((PtCntUserFriendInfo)list[i]);
            AddOneFriendToDic(Info);
        }
        FriendsInfoSort();
    }

    //为某个玩家显示时提取单个玩家汇总信息，在线玩家列表和排名时调用
    public void Receive_MyOnlineUserInfo(ref PtOnlineUserList list)
    {
        OnlineUserInfoList.Clear();
        CntUserShareInfo Info;
        for (int i = 0; i < list.Count; i++)
        {
            Info = DataConvert.PtOnlineUserInfo2ShareInfo(((PtOnlineUserInfo)list[i]));
            OnlineUserInfoList.Add(Info);
        }
        OnlineUserInfoList.Sort(UserInfo_Compare);
    }
    /// <summary>
    /// Entries are used as protocol objects with no conversion and routed by AddOneGameLogInfo.
    /// </summary>
    public void Receive_MyUserGameLogInfo(ref PtCntUserGameLogList list)
    {
        PtCntUserGameLogInfo info;
        for (int i = 0; i < list.Count; i++)
        {
            info = (PtCntUserGameLogInfo)list[i];
            AddOneGameLogInfo(info);
        }
    }
    /// <summary>
    /// Tasks are merged by TaskID and the list is sorted once at the end; TaskDicToList must be
    /// called separately to refresh the daily and main task lists.
    /// </summary>
    public void Receive_MyUserTaskInfo(ref PtCntUserTaskList taskList)
    {
        CntUserTaskInfo tInfo;
        for (int i = 0; i < taskList.Count; i++)
        {
            tInfo = DataConvert.PtCntUserTaskInfo2C((PtCntUserTaskInfo)taskList[i]);
            AddOneTaskToDic(tInfo);
        }
        TaskInfoSort();
    }
    /// <summary>
    /// CurBroadNum is reset, and AddOneBroadInfo then sets it to the dictionary size after each
    /// insert.
    /// </summary>
    public void Receive_MyUserBroadInfo(ref PtCntUserBroadList broadlist)
    {
        CurBroadNum = 0;
        CntChatShareInfo bInfo;
        for (int i = 0; i < broadlist.Count; i++)
        {
            bInfo = DataConvert.PtCntUserBroadInfo2ShareInfo((PtCntUserBroadInfo)broadlist[i]);
            AddOneBroadInfo(bInfo);
        }
        BroadInfoSort();
    }
    /// <summary>
    /// The comment list for a broadcast is cleared or created, then refilled, so it holds only the
    /// latest message's comments.
    /// </summary>
    public void Receive_MyUserBroadCommentInfo(long BroadID, ref PtCntUserBroadCommentList commentlist)
    {
        if (UserBroadCommentInfoDic.ContainsKey(BroadID))
            UserBroadCommentInfoDic[BroadID].Clear();
        else
            UserBroadCommentInfoDic.Add(BroadID, new List<CntChatShareInfo>());
        CntChatShareInfo bInfo;
        for (int i = 0; i < commentlist.Count; i++)
        {
            bInfo = DataConvert.PtCntUserBroadCommentInfo2ShareInfo((PtCntUserBroadCommentInfo)commentlist[i]);
            UserBroadCommentInfoDic[BroadID].Add(bInfo);
        }
    }
    /// <summary>
    /// Both counters restart at 0; AddOneMailInfo restores CurMailNum from the dictionary size and
    /// adds one unread for each mail with IsReaded equal to 0.
    /// </summary>
    public void Receive_MyUserMailInfo(ref PtCntUserMailList maillist)
    {
        UnReadMailNum = CurMailNum = 0;
        CntChatShareInfo mInfo;
        for (int i = 0; i < maillist.Count; i++)
        {
            mInfo = DataConvert.PtCntUserMailInfo2ShareInfo((PtCntUserMailInfo)maillist[i]);
            AddOneMailInfo(mInfo);
        }
        MailInfoSort();
    }
    /// <summary>
    /// Converted entries are appended to the list already stored for this rank type; nothing is
    /// cleared here, so earlier pages stay in front of new ones.
    /// </summary>
    public void Receive_MyUserRankInfo(EnumUserRankType ranktype, ref PtUserRankList ranklist)
    {
        if (!UserRankInfoDic.ContainsKey(ranktype))
            UserRankInfoDic.Add(ranktype, new List<CntUserRankInfo>());
        Debuger.Log(ranktype + "|" + ranklist.Count);
        CntUserRankInfo Info;
        List<CntUserRankInfo> UserRankList = UserRankInfoDic[ranktype];
        for (int i = 0; i < ranklist.Count; i++)
        {
            Info = DataConvert.PtUserRankInfo2C((PtUserRankInfo)ranklist[i]);
            UserRankList.Add(Info);
        }
    }
    /// <summary>
    /// Clears all five activity collections, skips activities already claimed or signed in, and
    /// sorts the rest by type. Dictionary.Add throws on a repeated key, so each routed key must
    /// appear only once per message.
    /// </summary>
    public void Receive_MyActivityInfo(ref PtCntActivityList activityList)
    {
        ActivityInfoDic.Clear();
        ActivityGiftInfoDic.Clear();
        DailyLoginAwardInfoDic.Clear();
        OtherActivityInfoDic.Clear();
        OtherActivityGiftInfoDic.Clear();

        CntActivityInfo aInfo;
        for (int i = 0; i < activityList.Count; i++)
        {
            aInfo = DataConvert.PtCntActivityInfo2C((PtCntActivityInfo)activityList[i]);
            if (aInfo.State == ActivityState.HaveGetAward || aInfo.State == ActivityState.HaveSignIn) continue;

            switch (aInfo.ActivityType)
            {
                case EnumActivityType.EAT_ContinuousLogin:
                case EnumActivityType.EAT_InviteCodeUsedAward:
                    if (!OtherActivityGiftInfoDic.ContainsKey(aInfo.ActivityType))
                        OtherActivityGiftInfoDic.Add(aInfo.ActivityType, new Dictionary<int, CntActivityInfo>());
                    // Per-type dictionaries are keyed by NeedParam, such as the number of
                    // consecutive logins needed.
                    OtherActivityGiftInfoDic[aInfo.ActivityType].Add(aInfo.NeedParam, aInfo);
                    break;
                case EnumActivityType.EAT_ContinuousLoginDailyDraw:
                    // This dictionary and OtherActivityInfoDic are keyed by the activity type
                    // value, so each holds at most one entry per type.
                    DailyLoginAwardInfoDic.Add((int)aInfo.ActivityType, aInfo);
                    break;
                case EnumActivityType.EAT_SignIn://签到和在线免费抽奖
                case EnumActivityType.EAT_OnlineTimeAward:
                    OtherActivityInfoDic.Add((int)aInfo.ActivityType, aInfo);
                    break;
                case EnumActivityType.EAT_DayPresent4Charge:
                case EnumActivityType.EAT_GlobalPresent:
                    ActivityInfoDic.Add(aInfo.ActivityID, aInfo);
                    break;
                case EnumActivityType.EAT_LevelUp:
                    ActivityGiftInfoDic.Add(aInfo.ActivityID, aInfo);
                    break;
                // Unhandled activity types are only logged and not stored.
                default:
                    Debuger.Log(aInfo.ActivityID + "|" + aInfo.ActiveParam + "|" + aInfo.AwardDescribe);
                    break;
            }
        }
    }
    /// <summary>
    /// Merges daily draw entries by DailyDrawID; a repeated ID overwrites the earlier one.
    /// </summary>
    public void Receive_MyUserDailyDrawInfo(ref PtUserDailyDrawList list)
    {
        CntUserDailyDrawInfo dInfo;
        for (int i = 0; i < list.Count; i++)
        {
            dInfo = DataConvert.PtUserDailyDrawInfo2C((PtUserDailyDrawInfo)list[i]);
            if (UserDailyDrawInfoDic.ContainsKey(dInfo.DailyDrawID))
                UserDailyDrawInfoDic[dInfo.DailyDrawID] = dInfo;
            else
                UserDailyDrawInfoDic.Add(dInfo.DailyDrawID, dInfo);
        }
    }
	/// <summary>
	/// Only updates an online-time activity that Receive_MyActivityInfo already stored; otherwise
	/// the info is ignored.
	/// </summary>
	public void Receive_MyUserOnlineTimeRewardInfo(CntOnlineTimeRewardInfo Info)
    {
        if (!OtherActivityInfoDic.ContainsKey((int)EnumActivityType.EAT_OnlineTimeAward))
            return;
        CntActivityInfo aInfo = OtherActivityInfoDic[(int)EnumActivityType.EAT_OnlineTimeAward];
        aInfo.RefreshEndTime = Info.RefreshEndTime;
        aInfo.CurParam = Info.LeftDrawTimes;
        aInfo.NeedParam = Info.CanDrawTotalTimes;
        // A refresh end time still in the future means the player must wait; an end time now or in
        // the past makes the award claimable.
        if (aInfo.RefreshEndTime.CompareTo(GameTimeManager.instance.Local_Time) > 0)
            aInfo.State = ActivityState.CantGetAward;
        else
            aInfo.State = ActivityState.CanGetAward;
        // When no draws are left, the activity is removed, so later updates are ignored until the
        // activity list is received again.
        if (aInfo.CurParam <= 0)
            OtherActivityInfoDic.Remove((int)EnumActivityType.EAT_OnlineTimeAward);
    }
    /// <summary>
    /// Clears both collections before refilling them, so this message fully replaces the race award
    /// data.
    /// </summary>
    public void Receive_MyUserRaceAwardInfo(ref PtCntAcceptRaceAwardList list)
    {
        RaceAwardInfoList.Clear();
        RaceAwardInfoDic.Clear();
        CntAcceptRaceAwardInfo Info;
        for (int i = 0; i < list.Count; i++)
        {
            Info = DataConvert.PtCntAcceptRaceAwardInfo2C((PtCntAcceptRaceAwardInfo)list[i]);
            AddOneRaceAwardInfo(Info);
        }
    }
    //从外部进行排序
    public void FriendsInfoSort()
    {
        UserFriendsInfoList.Sort(Friends_Compare);
    }
    public void BroadInfoSort()
    {
        UserBroadInfoList.Sort(Broad_Compare);
    }
    public void MailInfoSort()
    {
        UserMailInfoList.Sort(Mail_Compare);
    }
    public void TaskInfoSort()
    {
        UserTaskInfoList.Sort(Task_Compare);
    }
    /*增加设置方案，可以自定义设置地区，语言类型，是否重新加载
  * 全局空间function GetLocalLanguage();
  * 获取游戏设置语言类型 ：静态成员 LanguageType
  * 获取手机语言类型:静态成员 LocalLanguage
  * 根据手机设置语言以及游戏本身的支持的语言类型设置语言类型LanguageType
  * 在菜单处设置语言类型LanguageType，设置完成后，提取LanguageType的值存储在
  * 玩家设置中.
  */
    #region 获取资源信息，设置游戏配置
    private void Get_LocalSetting()
    {
    }
    /// <summary>
    /// A language fixed in GameDefine wins over the device language reported by PluginAgency.
    /// </summary>
    private void GetLocalLanguage()
    {
        #region 获取手机语言类型
        if (GameDefine.NEEDLANGUAGE != ELanguage.NULL)
        {
            mLocalLanguage = GameDefine.NEEDLANGUAGE;
        }
        else
        {
            mLocalLanguage = PluginAgency.GetLanguageType();
        }
        #endregion
    }
    /// <summary>
    /// Maps the current language to a short identifier; Vietnamese, Thai and any language not
    /// listed fall back to "EN".
    /// </summary>
    public static string GetLanguageTypeIdentifier()
    {
        string ret = "CN";
        switch (mCurrentLanguage)
        {
            case ELanguage.China:
                ret = "CN";
                break;
            case ELanguage.TChina:
                ret = "TW";
                break;
            case ELanguage.Japanese:
                ret = "JP";
                break;
            case ELanguage.English:
            case ELanguage.Vietnam:
            case ELanguage.Thai:
                ret = "EN";
                break;
            default:
                ret = "EN";
                break;
        }
        return ret;
    }
    /// <summary>
    /// Music and sound stay on unless a saved value exists and is not 1.
    /// </summary>
    private void Get_GameSetting()
    {
        m_IsMusicON = !PlayerPrefs.HasKey(GameDefine.LastOpenMusic) || PlayerPrefs.GetInt(GameDefine.LastOpenMusic) == 1;
        m_IsSoundON = !PlayerPrefs.HasKey(GameDefine.LastOpenSound) || PlayerPrefs.GetInt(GameDefine.LastOpenSound) == 1;

        GetLocalLanguage();
        // A saved language is kept only when it is English or matches the device language;
        // otherwise the device language is used. For example, saved Japanese on a device set to
        // Chinese gives Chinese.
        if (PlayerPrefs.HasKey(GameDefine.LastLanguageType))
        {
            ELanguage lastlanType = (ELanguage)PlayerPrefs.GetInt(GameDefine.LastLanguageType);
            if (lastlanType == ELanguage.English || lastlanType == LocalLanguage)
                LanguageType = lastlanType;
            else
                LanguageType = LocalLanguage;
        }
        else
        {
            LanguageType = LocalLanguage;
        }
        Debuger.Log("LanguageType:" + LanguageType);

        // Control mode, sensitivity and store score type each fall back to a default when their
        // key is missing.
        if (PlayerPrefs.HasKey(GameDefine.LastOperateMode))
        {
            PlayerControllMode = (CarControllType)PlayerPrefs.GetInt(GameDefine.LastOperateMode);
        }
        else
            PlayerControllMode = GameDefine.Default_ControllMode;
        Debuger.Log("PlayerControllMode:" + PlayerControllMode);
        if (PlayerPrefs.HasKey(GameDefine.LastSensitivity))
        {
            GSensor_Sensitivity = PlayerPrefs.GetFloat(GameDefine.LastSensitivity);
        }
        else GSensor_Sensitivity = 0.8f;
        Debuger.Log("GSensor_Sensitivity:" + GSensor_Sensitivity);

        // Saved account and password are read only when a login type was saved; each is checked on
        // its own.
        if (PlayerPrefs.HasKey(GameDefine.LastLoginType))
        {
            LastLoginMode = PlayerPrefs.GetInt(GameDefine.LastLoginType);
            if (PlayerPrefs.HasKey(GameDefine.LastAccount))
            {
                LastAccount = PlayerPrefs.GetString(GameDefine.LastAccount);
            }
            if (PlayerPrefs.HasKey(GameDefine.LastPassword))
            {
                LastPassword = PlayerPrefs.GetString(GameDefine.LastPassword);
            }
        }
        else
            LastLoginMode = (int)ELoginMode.Register;
        if (PlayerPrefs.HasKey(GameDefine.AppStoreScore))
        {
            appScoreType = PlayerPrefs.GetInt(GameDefine.AppStoreScore);
        }
        else
            appScoreType = (int)EScoreType.ScoreFree;
		if (PlayerPrefs.HasKey(GameDefine.LastHoleProps))
        {
            HolePropsID = new List<int>();
            string ids = PlayerPrefs.GetString(GameDefine.LastHoleProps);
            string[] s = ids.Split('|');
            // Parses every segment except the last one Split returns. For example, "3|7|" splits
            // into "3", "7" and "", so 3 and 7 are added; int.Parse throws on a segment that is
            // not a number.
            for (int i = 0; i < s.Length - 1; i++)
            {
                HolePropsID.Add(int.Parse(s[i]));
            }
        }
        else
        {
            HolePropsID = new List<int>();
        }
    }
    #endregion
    #region 管理游戏音量，音效
    /// <summary>
    /// Static switches loaded by Get_GameSetting; setting them here does not write anything to
    /// PlayerPrefs.
    /// </summary>
    public static bool IsMusicON
    {
        get { return m_IsMusicON; }
        set { m_IsMusicON = value; }
    }
    public static bool IsSoundON
    {
        get { return m_IsSoundON; }
        set { m_IsSoundON = value; }
    }
    #endregion
    #region 广播、邮件
    //增加一条广播
    public void AddOneBroadInfo(CntChatShareInfo Info)
    {
        if (UserBroadInfoDic.ContainsKey(Info.ChatID))
            UserBroadInfoDic[Info.ChatID] = Info;
        else
            UserBroadInfoDic.Add(Info.ChatID, Info);
        Helper.DicToList(UserBroadInfoDic, ref UserBroadInfoList, true);
        CurBroadNum = UserBroadInfoDic.Count;
    }
    //删除一条广播
    public void DeleteOneBroadInfo(long BroadID)
    {
        if (!UserBroadInfoDic.ContainsKey(BroadID)) return;
        UserBroadInfoDic.Remove(BroadID);
        Helper.DicToList(UserBroadInfoDic, ref UserBroadInfoList, true);
        CurBroadNum = UserBroadInfoDic.Count;
    }

    //增加一条消息
    public void AddOneMailInfo(CntChatShareInfo Info)
    {
        if (UserMailInfoDic.ContainsKey(Info.ChatID))
            UserMailInfoDic[Info.ChatID] = Info;
        else
            UserMailInfoDic.Add(Info.ChatID, Info);
        Helper.DicToList(UserMailInfoDic, ref UserMailInfoList, true);
        CurMailNum = UserMailInfoDic.Count;
        if (Info.IsReaded == 0)
            UnReadMailNum += 1;
    }
    //删除一条消息
    public void DeleteOneMailInfo(long MailID)
    {
        if (!UserMailInfoDic.ContainsKey(MailID)) return;
        if (UserMailInfoDic[MailID].IsReaded==0)
            UnReadMailNum -= 1;
        UserMailInfoDic.Remove(MailID);
        Helper.DicToList(UserMailInfoDic, ref UserMailInfoList, true);
        CurMailNum = UserMailInfoDic.Count;
    }
    //某个玩家已经查看过某封消息
    public void HaveMailReaded(long MailID)
    {
        UserMailInfoDic[MailID].IsReaded = 1;
        UnReadMailNum -= 1;
        MailInfoSort();
    }
    #endregion

    #region 玩家日志
    //增加一条事件记录
    public void AddOneGameLogInfo(PtCntUserGameLogInfo Info)
    {
        switch (Info.LogType)
        {
            case EnumGameLogType.EGLT_Unknown:
                break;
            case EnumGameLogType.EGLT_CommentMe:
                break;
            case EnumGameLogType.EGLT_Event:
                //UI呈现在EventMessageHandler中
                UserEventLogList.Add(Info);
                // The whole list is sorted again after each insert, so it stays in GameLog_Compare
                // order.
                UserEventLogList.Sort(GameLog_Compare);
                break;
            case EnumGameLogType.EGLT_SelfRec:
                break;
            case EnumGameLogType.EGLT_Expense:
                //UI呈现在EventMessageHandler中
                switch (Info.LogContext)
                {
                    case EnumGameLogContext.EGLC_BuyGoods:
                    case EnumGameLogContext.EGLC_Recharge:
                    case EnumGameLogContext.EGLC_DailyDraw:
                    case EnumGameLogContext.EGLC_BuyActionForce:
                        UserEventConsumeLogList.Add(Info);
                        UserEventConsumeLogList.Sort(GameLog_Compare);
                        break;
                    default:
                        break;
                }
                break;
            // Only requests with Audited equal to 0 are stored, keyed by the requesting user so
            // that a repeat request replaces the earlier one.
            case EnumGameLogType.EGLT_FriendApply:
                if (Info.Audited == 0)
                {
                    CntUserShareInfo fInfo = DataConvert.PtCntUserGameLogInfo2ShareInfo(Info);
                    if (UserFriendApplyDic.ContainsKey(Info.RelatedUserID))
                        UserFriendApplyDic[Info.RelatedUserID] = fInfo;
                    else
                        UserFriendApplyDic.Add(Info.RelatedUserID, fInfo);
                    Helper.DicToList(UserFriendApplyDic, ref UserFriendApplyList, true);
                    CurFriendApplyNum = UserFriendApplyList.Count;
                }
                break;
            default:
                break;
        }
    }
    #endregion

    #region 用户好友信息
    /// <summary>
    /// Returns an empty object rather than null for a user who is not a friend.
    /// </summary>
    public CntUserShareInfo GetOneFriendsInfo(int userid)
    {
        if (UserFriendsInfoDic.ContainsKey(userid))
            return UserFriendsInfoDic[userid];
        return new CntUserShareInfo();
    }
    //增加一条好友建立记录
    public void AddOneFriendToDic(CntUserShareInfo Info)
    {
        if (UserFriendsInfoDic.ContainsKey(Info.UserID))
            UserFriendsInfoDic[Info.UserID] = Info;
        else
            UserFriendsInfoDic.Add(Info.UserID, Info);
        Helper.DicToList(UserFriendsInfoDic, ref UserFriendsInfoList, true);
        CurFriendNum = UserFriendsInfoList.Count;
        if (Info.C_IsOnline > 0)
            OnlineFriendNum += 1;
    }
    //删除一条好友记录
    public void DeleteOneFriendFromDic(int FriendUserID)
    {
        if (!UserFriendsInfoDic.ContainsKey(FriendUserID)) return;
        if (UserFriendsInfoDic[FriendUserID].C_IsOnline > 0)
            OnlineFriendNum -= 1;
        UserFriendsInfoDic.Remove(FriendUserID);
        Helper.DicToList(UserFriendsInfoDic, ref UserFriendsInfoList, true);
        FriendsInfoSort();
        CurFriendNum = UserFriendsInfoList.Count;
    }
    //删除一条好友邀请记录
    public void DeleteOneFriendApplyFromDic(int userid)
    {
        if (!UserFriendApplyDic.ContainsKey(userid)) return;
        UserFriendApplyDic.Remove(userid);
        Helper.DicToList(UserFriendApplyDic, ref UserFriendApplyList, true);
        CurFriendApplyNum = UserFriendApplyList.Count;
    }
    //某个玩家上线，增加在线好友
    public void HaveFriendLogin(int FriendUserID)
    {
        if (!UserFriendsInfoDic.ContainsKey(FriendUserID)) return;
        UserFriendsInfoDic[FriendUserID].C_IsOnline = 1;
        OnlineFriendNum += 1;
        FriendsInfoSort();
    }
    //某个玩家下线，在线好友减1
    public void HaveFriendLogout(int FriendUserID)
    {
        if (!UserFriendsInfoDic.ContainsKey(FriendUserID)) return;
        UserFriendsInfoDic[FriendUserID].C_IsOnline = 0;
        OnlineFriendNum -= 1;
        FriendsInfoSort();
    }
    #endregion

    #region 玩家道具信息

    public void AddOneGoodsInfoToDic(CntUserGoodsInfo Info)
    {
        UpdateGoodsInfoToDic(Info);
    }
    /// <summary>
    /// Existing goods are overwritten, and a count of 0 then removes them. New goods are added
    /// whatever their count. The class-specific handling below runs only for a non-zero count.
    /// </summary>
    public void UpdateGoodsInfoToDic(CntUserGoodsInfo Info)
    {
        if (UserGoodsInfoDic.ContainsKey(Info.GoodsID))
        {
            UserGoodsInfoDic[Info.GoodsID] = Info;
            if (Info.Num == 0)
                RemoveOneGoodsFromDic(Info);
        }
        else
            UserGoodsInfoDic.Add(Info.GoodsID, Info);
        if (Info.Num != 0)
            switch (Info.C_GoodsClass)
            {
                case EnumGoodsClass.EGC_Unknown:
                    break;
                case EnumGoodsClass.EGC_RacingRole:
                    if (!UserRoleList.Contains(Info.GoodsID))
                        UserRoleList.Add(Info.GoodsID);
                    break;
                case EnumGoodsClass.EGC_RacingCar:
                    break;
                case EnumGoodsClass.EGC_EquipParts:
                    // Equipment is also stored by UniqueID, since each piece is a single item and
                    // many can share a GoodsID.
                    if (!UserEquipDic.ContainsKey(Info.UniqueID))
                        UserEquipDic.Add(Info.UniqueID, Info);
                    else
                        UserEquipDic[Info.UniqueID] = Info;
                    break;
                case EnumGoodsClass.EGC_House:
                    if (!UserWallPaperList.Contains(Info.GoodsID))
                        UserWallPaperList.Add(Info.GoodsID);
                    break;
                case EnumGoodsClass.EGC_Apparel:
                    if (!UserDressList.Contains(Info.GoodsID))
                        UserDressList.Add(Info.GoodsID);
                    break;
                case EnumGoodsClass.EGC_RoleUpgrade:
                    break;
                case EnumGoodsClass.EGC_EquipQualityUpgrade:
                    break;
                case EnumGoodsClass.EGC_MemberCard:
                    break;
                case EnumGoodsClass.EGC_Chest:
                    break;
                case EnumGoodsClass.EGC_GoodsSet:
                    break;
                case EnumGoodsClass.EGC_Others:
                    break;
                // Receiving a car chest immediately asks NetMall to open it, using its GoodsID and
                // UniqueID.
                case EnumGoodsClass.EGC_CarChest:
                    NetMall.instance.OpenCarChest(Info.GoodsID, Info.UniqueID);
                    break;
            }
    }
    /// <summary>
    /// Equipment parts are removed only from UserEquipDic by UniqueID. Every other class is removed
    /// from the goods dictionary and from each ownership list that holds its GoodsID.
    /// </summary>
    public void RemoveOneGoodsFromDic(CntUserGoodsInfo Info)
    {
        if (Info.C_GoodsClass == EnumGoodsClass.EGC_EquipParts)
        {
            if (UserEquipDic.ContainsKey(Info.UniqueID))
                UserEquipDic.Remove(Info.UniqueID);
        }
        else
        {
            if (UserGoodsInfoDic.ContainsKey(Info.GoodsID))
                UserGoodsInfoDic.Remove(Info.GoodsID);
            if (UserWallPaperList.Contains(Info.GoodsID))
                UserWallPaperList.Remove(Info.GoodsID);
            if (UserRoleList.Contains(Info.GoodsID))
                UserRoleList.Remove(Info.GoodsID);
            if (UserDressList.Contains(Info.GoodsID))
                UserDressList.Remove(Info.GoodsID);
        }
    }

    public void AddOneExchangeGoodsInfoToDic(CntUserExchangeGoodsInfo Info)
    {
        UpdateExchangGoodsInfoToDic(Info);
    }
    /// <summary>
    /// Same update rule as goods: an existing entry is overwritten and then removed if its count is
    /// 0.
    /// </summary>
    public void UpdateExchangGoodsInfoToDic(CntUserExchangeGoodsInfo Info)
    {
        if (UserExchangeGoodsDic.ContainsKey(Info.GoodsID))
        {
            Debuger.Log(Info.GoodsID);
            UserExchangeGoodsDic[Info.GoodsID] = Info;
            if (Info.Num == 0)
                RemoveOneExchangGoodsFromDic(Info.GoodsID);
        }
        else
            UserExchangeGoodsDic.Add(Info.GoodsID, Info);
    }
    public void RemoveOneExchangGoodsFromDic(int goodsid)
    {
            if (UserExchangeGoodsDic.ContainsKey(goodsid))
                UserExchangeGoodsDic.Remove(goodsid);
    }
    /// <summary>
    /// Returns an empty object instead of null when the goods ID is unknown; GetUserGoodsInfo below
    /// does the same.
    /// </summary>
    public CntUserExchangeGoodsInfo GetUserExchangGoodsInfo(int goodsid)
    {
        if (UserExchangeGoodsDic.ContainsKey(goodsid))
            return UserExchangeGoodsDic[goodsid];
        return new CntUserExchangeGoodsInfo();
    }
    public CntUserGoodsInfo GetUserGoodsInfo(int goodsid)
    {
        if (UserGoodsInfoDic.ContainsKey(goodsid))
            return UserGoodsInfoDic[goodsid];
        return new CntUserGoodsInfo();
    }
    /// <summary>
    /// Keeps equipment whose GoodsConfig part matches the requested part, sorted with
    /// EquipGoods_Compare.
    /// </summary>
    public List<CntUserGoodsInfo> GetNeedEquips(EnumEquipPart Part)
    {
        CntUserGoodsInfo info;
        EquipPartsInfo equipInfo;
        List<CntUserGoodsInfo> list = new List<CntUserGoodsInfo>();
        foreach (var item in UserEquipDic)
        {
            info = item.Value;
            equipInfo = GoodsConfig.GetEquipPartsInfo(info.GoodsID);
            if (equipInfo.EquipPart == Part)
                list.Add(info);
        }
        list.Sort(EquipGoods_Compare);
        return list;
    }
    /// <summary>
    /// Type 2 selects quality upgrade items, and type 1 selects chests, sets, member cards, room
    /// bonuses and other consumables. Any other type value returns an empty list.
    /// </summary>
    public List<CntUserGoodsInfo> GetNeedGoodsInfo(int type)
    {
        CntUserGoodsInfo info;
        List<CntUserGoodsInfo> list = new List<CntUserGoodsInfo>();
        foreach (var item in UserGoodsInfoDic)
        {
            info = item.Value;
            switch (info.C_GoodsClass)
            {
                case EnumGoodsClass.EGC_Unknown:
                    break;
                case EnumGoodsClass.EGC_RacingRole:
                    break;
                case EnumGoodsClass.EGC_RacingCar:
                    break;
                case EnumGoodsClass.EGC_RoleUpgrade:
                    break;
                case EnumGoodsClass.EGC_EquipQualityUpgrade:
                    if (type == 2)
                        list.Add(info);
                    break;
                case EnumGoodsClass.EGC_RoomBonus:
                case EnumGoodsClass.EGC_Chest:
                case EnumGoodsClass.EGC_CarChest:
                case EnumGoodsClass.EGC_GoodsSet:
                case EnumGoodsClass.EGC_Others:
                case EnumGoodsClass.EGC_MemberCard:
                    if (type == 1)
                        list.Add(info);
                    break;
            }
        }
        return list;
    }
    #endregion

    #region 用户任务信息
    //增加一条任务情况
    public void AddOneTaskToDic(CntUserTaskInfo Info)
    {
        if (UserTaskInfoDic.ContainsKey(Info.TaskID))
            UserTaskInfoDic[Info.TaskID] = Info;
        else
            UserTaskInfoDic.Add(Info.TaskID, Info);
        Helper.DicToList(UserTaskInfoDic, ref UserTaskInfoList, true);
    }
    //删除一条任务情况
    public void DeleteOneTaskFromDic(int TaskID)
    {
        if (!UserTaskInfoDic.ContainsKey(TaskID)) return;
        UserTaskInfoDic.Remove(TaskID);
        Helper.DicToList(UserTaskInfoDic, ref UserTaskInfoList, true);
        TaskInfoSort();
    }
    //任务分类
    public void TaskDicToList()
    {
        DailyTaskList.Clear();
        MasterstrokeTaskList.Clear();
        CntUserTaskInfo tInfo;
        TaskDescInfo info;
        foreach (var item in UserTaskInfoDic)
        {
            tInfo = item.Value;
            info = TaskConfig.GetTaskDescInfo(tInfo.TaskID);
            switch (info.TaskType)
            {
                case TaskType.WeeklyTask:
                case TaskType.DailyTask_1:
                case TaskType.DailyTask_2:
                    DailyTaskList.Add(tInfo);
                    break;
                case TaskType.MasterstrokeTask:
                    MasterstrokeTaskList.Add(tInfo);
                    break;
            }
        }
    }
    #endregion

    #region 当地语言选择
    /// <summary>
    /// Set by Get_GameSetting and by the language menu; GetLanguageTypeIdentifier reads the same
    /// backing field.
    /// </summary>
    public static ELanguage LanguageType
    {
        get { return mCurrentLanguage; }
        set { mCurrentLanguage = value; }
    }
    /// <summary>
    /// Read-only; only GetLocalLanguage sets it, from GameDefine or the device.
    /// </summary>
    public static ELanguage LocalLanguage
    {
        get { return mLocalLanguage; }
    }
    #endregion

    /// <summary>
    /// Starts at the GameDefine default until role info replaces it, and is then added to
    /// UserWallPaperList if it is not already there.
    /// </summary>
    public int WallPaperID = GameDefine.Default_WallPaper;
}
