/*
 * Declares the data shapes carried by the protocol: every type below is a public struct of public
 * fields with no methods, so nothing here validates, defaults or links values, and all meaning
 * lies with the code that fills and reads them. Many types come in parallel families: a per-user
 * row such as PtUserCarInfo keyed by UserID, a PtCntUser counterpart that often drops UserID and
 * adds C_-prefixed fields, and a PtGmUser counterpart that keeps UserID and in some cases adds C_
 * fields. Nested collections are reached through separate list types. Because these are value
 * types, assigning or passing one copies every field, so changing a copy, such as one read through
 * a list indexer, leaves the original untouched. Most timestamps are strings and many flags are
 * bytes, so parsing and the meaning of each flag value are left to the reader.
 */
using System;

namespace protocol {
/// <summary>
/// Holds one broadcast in client form; unlike PtUserBroadInfo it has no nested comment list and
/// carries C_CommentCount instead, so a reader gets how many comments exist without the comments
/// themselves.
/// </summary>
public struct PtCntUserBroadInfo {
    public long BroadID;
    public string LangType;							// 国际化语言
    public int SendUserID;
    public string SendRoleName;
    public byte SendIsVip;
    public string SendMemberExpireTime;
    public byte SendGender;
    public string SendIcon;
    public byte SendLevel;
    public string BroadContext;
    public string SendTime;
    public byte State;
    public string StateChangeTime;
    public byte SetTop;
    public string SetTopTime;
    public int C_CommentCount;						// 关联评论的数量
}
/// <summary>
/// Equipment on one car, with the fields of PtUserCarEquipInfo minus UserID plus a name and an
/// EnumEquipPart; PtGmUserCarEquipInfo is this same layout with UserID added in front.
/// </summary>
public struct PtCntUserCarEquipInfo {
    public int CarID;								// 赛车的唯一ID
    public int EquipmentItemID;
    /// <summary>
    /// UniqueID separates two purchases of the same EquipmentItemID, so matching on the item ID
    /// alone can conflate distinct rows.
    /// </summary>
    public string UniqueID;							// 购入装备时产生的唯一标识
    public int Num;
    public string ExpireTime;						// 道具的过期时间
    public string C_EquipName;
    /// <summary>
    /// An enum field left unset holds the value 0, whether or not EnumEquipPart names a member with
    /// that value, so a struct made with new or default reports that part.
    /// </summary>
    public EnumEquipPart C_EquipPart;
}
/// <summary>
/// Client view of one owned car: the stored fields of PtUserCarInfo minus UserID, plus C_-prefixed
/// production and rating figures and the equipment list. PtCntUserMatchableInfo embeds one of these
/// whole as RacingCar, so that copy is separate from any list entry it was taken from.
/// </summary>
public struct PtCntUserCarInfo {
    public int UserCarID;							// 赛车的唯一ID
    public int RacingCarItemID;
    public int StarLevel;
    public short Level;
    public short HoleNum;							// 开的洞数
    public string ExpireTime;						// 购入道具的时间
    public string NickName;							// 昵称
    public int Color;								// 颜色
    public string ColorExpireTime;					// 颜色的过期时间
    public byte IsShow;								// 是否显示出来
    public byte ParkingID;							// 停放位置
    /// <summary>
    /// Of the money-production fields, only ProduceMoneyExpireTime and IsAccelerated also exist in
    /// PtUserCarInfo and PtGmUserCarInfo; the C_ ones occur only in this client form, so converting
    /// from either of those leaves them at 0.
    /// </summary>
    public int C_CalcProduceMoneyNum;				// 计划生产的现金数
    public int C_ProduceMoneyNeedMinutes;			// 生产现金所需的分钟数
    public string ProduceMoneyExpireTime;			// 生产金钱的过期时间
    public int C_ProduceMoneyCoolTime;				// 生产金钱的冷却时间
    public byte IsAccelerated;						// 是否已经加速过
    public int C_CurrProduceMoneyNum;				// 当前可生产的现金数
    public int C_Grade;								// 评分
    public int C_Quality;							// 品质分
    /// <summary>
    /// A short here but an int in PtDailyChampionshipsInfo.CarClass; comparing the two widens this
    /// one implicitly, while assigning the int back into this field needs an explicit cast.
    /// </summary>
    public short C_CarClass;						// 赛车等级(1:A、2:B、3:C...)
    public PtCntUserCarEquipList CarEquipList;
}
/// <summary>
/// Counted goods identified by GoodsID alone: unlike PtCntUserGoodsInfo there is no UniqueID or
/// ExpireTime, so rows are told apart only by GoodsID.
/// </summary>
public struct PtCntUserExchangeTypeGoodsInfo {
    public int GoodsID;
    public int Num;
    public string C_GoodsName;
    public EnumGoodsClass C_GoodsClass;
    public int C_SortOrder;
}
/// <summary>
/// One friend as the owning user sees them: RelationShip is this side's value and RelationShipToMe
/// the friend's, each with its own C_ level and name; there is no UserID, unlike PtUserFriendInfo,
/// so the owner is whoever the row was sent to.
/// </summary>
public struct PtCntUserFriendInfo {
    public int FriendUserID;
    public string AddTime;							// 加入好友关系的时间
    /// <summary>
    /// Kept as free text rather than an enum, so checks against the listed sources must match those
    /// literals exactly; C# string equality is ordinal and case-sensitive, so "return visit" would
    /// not equal "Return Visit".
    /// </summary>
    public string AddSource;						// 加入好友关系的来源("Search"、"Return Visit"、"Interact"、"Request"、"System")
    public int RelationShip;						// 好感度
    /// <summary>
    /// A byte counter, so an unchecked increment past 255 wraps to 0.
    /// </summary>
    public byte C_TodayInteractiveAddRelationShipTimes;// 今日因互动增加好感的次数
    public byte C_RelationShipLevel;				// 好感度等级
    public string C_RelationShipName;				// 等级名称
    public string RoleName;
    public byte IsVip;
    public string MemberExpireTime;
    public int HouseNo;
    public byte Gender;
    public string Icon;
    public string Birthday;
    public int C_Age;								// 年龄
    public string Country;
    public string City;
    public byte Level;
    public string LastLogoutTime;					// 上次下线时间
    public int RacingRoleItemID;					// 正在使用的赛车手道具ID
    public string CarItemIdSet;						// 拥有的赛车道具ID集合
    public int RelationShipToMe;
    public byte C_RelationShipToMeLevel;			// 对方指向自己的关系等级
    public string C_RelationShipToMeName;			// 等级名称
    /// <summary>
    /// A byte rather than a bool; C# has no implicit byte-to-bool conversion, so tests must compare
    /// against 1 or 0.
    /// </summary>
    public byte C_IsOnline;							// 是否当前在线(1-在线、0-不在线)
}
/// <summary>
/// One game-log entry: type and content enums plus a snapshot of the related user's display fields
/// and an optional broadcast comment. CommentID is a short here but an int in
/// PtUserBroadCommentInfo, so copying from there needs an explicit narrowing cast and ids above
/// 32767 cannot be represented.
/// </summary>
public struct PtCntUserGameLogInfo {
    public EnumGameLogType LogType;					// 日志类型 1-抢点赞
    public int RelatedUserID;
    public byte RelatedIsVip;
    public string RelatedMemberExpireTime;
    public string RelatedRoleName;
    public byte RelatedGender;
    public string RelatedIcon;
    public byte RelatedLevel;
    public string LogTime;
    public EnumGameLogContext LogContext;			// 日志内容 1-抢点赞掉73%威望
    public string LogParam;							// 日志附带的参数集(由LogContext决定格式)
    public short CommentID;							// 广播的评论ID
    public string CommentMsg;						// 评论内容
    public byte Audited;							// 是否已审核评论
}
/// <summary>
/// One bag entry per purchase, keyed by UniqueID. C_HasExpired is a byte separate from the
/// ExpireTime string, and nothing here keeps the two consistent, so whoever fills the struct sets
/// both.
/// </summary>
public struct PtCntUserGoodsInfo {
    public int GoodsID;
    public string UniqueID;							// 购入道具时产生的唯一标识
    public int Num;
    public string ExpireTime;						// 道具的过期时间
    public byte C_HasExpired;						// 道具是否已过期
    public string C_GoodsName;
    public EnumGoodsClass C_GoodsClass;				// 物品的大类(1-装备、2-会员卡、3-耗材、4-卡牌、5-车位卡)
    public int C_SortOrder;							// 排列次序(此处为取得后的累计排序值)
}
/// <summary>
/// Account fields in client form: the leading fields of PtUserInfo with Password, MacCode and
/// RegFrom removed and everything after Cash omitted.
/// </summary>
public struct PtCntUserInfo {
    public int UserID;
    /// <summary>
    /// Kept as a string, so a name such as "004521" keeps its leading zeros; as an int it would
    /// become 4521.
    /// </summary>
    public string LoginName;						// 登陆名(除特殊情况外,主要是6位数字)
    public string PlatKey;							// 平台渠道记录该玩家唯一性的key
    public string RegTime;
    public string EMail;
    public string IdentityCard;
    /// <summary>
    /// An int, so under C#'s default unchecked arithmetic, adding past 2147483647 wraps to a
    /// negative balance.
    /// </summary>
    public int Cash;								// 现金
}
/// <summary>
/// Per-stage progress keyed by BaseLevelID plus LittleLevelID. PtUserLevelModeScoreInfo and
/// PtGmUserLevelModeScoreInfo have the same fields in the same order with UserID added in front, so
/// converting between the three is a straight field-by-field copy.
/// </summary>
public struct PtCntUserLevelModeScoreInfo {
    public int BaseLevelID;							// 基础关Id
    public int LittleLevelID;						// 小关Id
    /// <summary>
    /// The default of 0 is outside the 1–3 range, so a row that was never filled can be recognised
    /// by Difficulty alone.
    /// </summary>
    public int Difficulty;							// 难度( 1-简单、2-中等、3-困难 )
    public byte IsComplete;							// 是否完成过小关( 1-完成 )
    public short CurrStarNum;						// 当前星数
    public int BestResult;							// 最好成绩
    public string WhenGetBest;						// 取最好成绩的时间
    public int TodayLeftPlayTimes;					// 今日剩余挑战次数
    public string LastPlayTime;						// 上次游戏的时间
    public int TotalPlayTimes;						// 总计游戏次数
}
/// <summary>
/// One mail attachment as a typed row. Its fields follow the order of a segment of
/// PtUserMailInfo.Attach, so parsing a segment fills them in sequence: "2,2001,U7,3,1,0,0,T,0"
/// gives AttachID 2, GoodsID 2001, UniqueID U7, Num 3, Level 1, StarLevel 0, HoleNum 0, ExpireTime
/// T and IsTaked 0.
/// </summary>
public struct PtCntUserMailAttachInfo {
    public byte AttachID;
    public int GoodsID;
    public string UniqueID;
    public int Num;
    public int Level;
    public int StarLevel;
    public int HoleNum;
    public string ExpireTime;
    public byte IsTaked;
}
/// <summary>
/// Client form of a mail: PtUserMailInfo's Attach string becomes AttachList, and UserID, ReadTime
/// and HoldTime are dropped, leaving only the IsReaded and IsHolded flags.
/// </summary>
public struct PtCntUserMailInfo {
    public long MailID;
    public int SendUserID;
    public byte SendIsVip;
    public string SendMemberExpireTime;
    public string SendRoleName;
    public byte SendGender;
    public string SendIcon;
    public byte SendLevel;
    public string Title;
    public string Context;
    /// <summary>
    /// Stored separately from AttachList; nothing in the struct ties a 0 here to an empty list or a
    /// 1 to a filled one.
    /// </summary>
    public byte HasAttach;
    public string SendTime;
    public byte IsReaded;
    public byte IsHolded;
    public PtCntUserMailAttachList AttachList;
}
/// <summary>
/// A player profile carrying one RacingCar as a whole PtCntUserCarInfo value, where
/// PtUserMatchableInfo carries a CarList instead. Editing RacingCar on a copy of this struct
/// changes only that copy.
/// </summary>
public struct PtCntUserMatchableInfo {
    public int UserID;
    public byte IsVip;
    public string MemberExpireTime;
    public string RoleName;
    public byte Gender;
    public string Icon;
    public byte Level;
    public string ReadyCatchline;					// 准备时标语
    public string OverTakeCatchline;				// 超车时标语
    public int RacingRoleItemID;					// 正在使用的赛车手道具ID
    public int HatID;								// 帽子的道具ID
    public PtCntUserCarInfo RacingCar;				// 当前正在使用的赛车
}
/// <summary>
/// Same as PtUserMessageInfo without UserID, ReadTime and HoldTime. Unlike mail it has no sender
/// VIP or level fields.
/// </summary>
public struct PtCntUserMessageInfo {
    public long MessageID;
    public int SendUserID;
    public string SendRoleName;
    public byte SendGender;
    public string SendIcon;
    public string Context;
    public string SendTime;
    public byte IsReaded;
    public byte IsHolded;
}
/// <summary>
/// The main per-role record in client form: profile text, currencies, gold-bag and house figures,
/// worn items with their UniqueID and expiry, guild membership, and four nested lists.
/// PtGmUserRoleInfo repeats most of these fields as separate declarations, so a field added here
/// does not appear there unless added there too. PtRobInfo embeds two of these by value.
/// </summary>
public struct PtCntUserRoleInfo {
    public int UserID;
    public int HouseNo;								// 文博号
    public string RoleName;
    public string CreateTime;
    public byte Gender;
    public string Icon;
    public string Birthday;
    public int C_Age;
    public string Blood;							// 血型
    public string Country;
    public string City;
    public string Signature;						// 个性签名
    public string ReadyCatchline;					// 准备时标语
    public string OverTakeCatchline;				// 超车时标语
    public EnumGameOperType OperType;				// 操作类型
    public string C_MyInviteCode;					// 我的邀请码
    public string MemberExpireTime;					// 会员过期时间
    /// <summary>
    /// Stored beside MemberExpireTime with nothing tying them together, so the flag and the date
    /// can disagree unless both are set together.
    /// </summary>
    public byte C_IsVip;							// 是否会员
    public int Gold;								// 库存金币数
    public int GoldBag;								// 金币袋中的金币数
    public string TakeGoldBagTime;					// 收取金币袋中的金币的时间
    public byte GoldBagLvl;							// 金币袋当前级
    /// <summary>
    /// C_GoldBagMax and C_GoldBagUpdNeed also exist in PtGmUserRoleInfo, but C_NextLevelBagMax
    /// exists only here.
    /// </summary>
    public int C_GoldBagMax;						// 金币袋容量最大值
    public int C_GoldBagUpdNeed;					// 金币袋升级所需金币数
    public int C_NextLevelBagMax;					// 下一级别金币袋容量最大值
    public int Patch;								// 零件数量
    public byte Level;
    /// <summary>
    /// An int admits negatives, so the lower bound in the note beside it holds only if every writer
    /// clamps the value.
    /// </summary>
    public int Exp;									// 经验,不少于0
    public int C_UpgradeExp;						// 升级所需经验值
    public string ProtectEndTime;					// 保护期结束时间
    /// <summary>
    /// Named C_VisitedToday here but VisitedToday in PtGmUserRoleInfo, which also has
    /// LastVisitedTime, so mapping code must pair them by hand.
    /// </summary>
    public int C_VisitedToday;						// 今日被访问的次数
    public int VisitedTotal;						// 被访问的总次数
    public int HousePraisedTimes;					// 被赞的次数
    public string C_LastHousePraisedByMeTime;		// 最近一次赞别人的时间
    public int HouseScore;							// 家园分数
    public int PremierCup;							// 车王杯
    public int WallPaperID;							// 墙纸道具ID
    public string WallPaperUniqueID;				// 墙纸购入时产生的唯一标识
    public string WallPaperExpireTime;				// 墙纸过期时间
    public byte OpenedCarShowNum;					// 已经开启的展示位数量
    /// <summary>
    /// A set packed into one string; PtGmUserRoleInfo adds C_OnceHasCarBreedsNum as a separate
    /// count, which nothing keeps equal to the number of entries here.
    /// </summary>
    public string OnceHasCarBreeds;					// 曾经拥有的赛车的车型ID集合
    public byte C_HasCarTitle;						// 是否拥有赛车车型的称号
    public byte C_HasCarStarLevelTitle;				// 是否拥有赛车星级的称号
    public byte C_HasCarLevelTitle;					// 是否拥有赛车等级的称号
    public string HasFreshCowryTimeSet;				// 免费领取的金币袋时间段集合
    public int CurrUserCarID;						// 当前游戏的赛车ID
    /// <summary>
    /// Named RacingRoleID here and in PtGmUserRoleInfo but RacingRoleItemID in the friend,
    /// matchable, search and robot rows, so conversions must map the name explicitly.
    /// </summary>
    public int RacingRoleID;						// 正在使用的赛车手道具ID
    public string RacingRoleUniqueID;				// 赛车手购入时产生的唯一标识
    public string RacingRoleExpireTime;				// 赛车手道具的过期时间
    public int HatID;								// 帽子的道具ID
    public string HatUniqueID;						// 帽子购入时产生的唯一标识
    public string HatExpireTime;					// 帽子的过期时间
    public byte UserRacingState;					// 玩家赛车的状态
    public int InGuildID;							// 公会ID
    public string InGuildName;						// 公会名称
    public int InGuildFlag;							// 公会Logo
    /// <summary>
    /// A byte here, while PtGuildMemberInfo.GuildPost is an EnumGuildPostType; moving a value
    /// between them needs an explicit cast either way.
    /// </summary>
    public byte InGuildPost;						// 公会职务
    public PtCntUserLevelModeScoreList LevelModeScoreList;
    public PtCntUserCarList CarList;
    public PtCntUserGoodsList GoodsBag;
    public PtCntUserExchangeTypeGoodsList ExchangeTypeGoodsBag;
}
/// <summary>
/// Per-role fields sharing UserID with PtCntUserRoleInfo: guide step, stars, licence levels,
/// action-force regeneration, daily racing and visit state. HasFreshCowryTimeSet appears in both
/// structs, so the two copies can differ if only one is updated.
/// </summary>
public struct PtCntUserSelfInfo {
    public int UserID;
    public string UsedInviteCode;					// 使用过的邀请码
    public string HasFreshCowryTimeSet;				// 免费领取的金币袋时间段集合
    public short NewGuidePos;						// 新手引导步骤位置
    public int StarNum;								// 星级
    public int DriveLevel;							// 驾照等级
    public int CanTestDriveLevel;					// 当前可考的驾照等级
    public int CurrActionForce;						// 当前行动力
    public int ActionForceLimit;					// 行动力上限
    /// <summary>
    /// ActionForceResumeTime is a string, while the left cool time and the interval below are
    /// second counts, so combining them means parsing the time first. Both counts use seconds, so a
    /// left time of 120 compares directly with an interval of 300.
    /// </summary>
    public string ActionForceResumeTime;			// 行动力恢复时间
    public int C_ActionForceResumeLeftCoolTime;		// 行动力恢复剩余冷却时间(单位:秒)
    public int ActionForceResumeInterval;			// 行动力恢复时间的间隔秒数
    /// <summary>
    /// The purchases left follow from the limit below minus this count, e.g. 5 − 3 = 2; nothing in
    /// the struct stops this count from passing the limit.
    /// </summary>
    public int C_TodayBuyActionForceTimes;			// 今日购买行动力次数
    public int C_BuyActionForceTimesLimit;			// 购买行动力次数限制
    public int DailyRacingContinueTimes;			// 每日挑战的连续次数
    public string LastDailyRacingTime;				// 每日挑战最近一次的时间
    public byte DailyRacingStarNum;					// 每日挑战得到的星数
    public byte C_PassDailyRacingToday;				// 今日是否已通过了每日挑战
    public int C_DailyChampionshipsLeftFreeTimes;	// 每周定时赛今天剩余免费参赛次数
    public int DailyRacingMapID;					// 每日挑战的地图ID
    public int DailyRacingCarID;					// 每日挑战使用的赛车ID
    public EnumRoleActState ActState;				// 玩家活动状态
    public int VisitedUserID;						// 正串门的玩家ID
    public byte IsReturnVisit;						// 是回访吗？只对串门者有效
    public byte C_NextTimeUnlockParkNeedLevel;		// 下一次解锁停车位需要的级别
    public int C_BuyMemberPackageCoolSeconds;		// 购买会员包的冷却秒数
    public int C_FastFinishLevelModeTodayTimes;		// 闪过今日已闪过的次数
    public int C_FightWithOtherLeftFreeTimes;		// 和对方PK剩余免费次数
}
/// <summary>
/// Condition progress held as strings. Compared as strings, "9" sorts after "10", so numeric values
/// must be parsed before comparing C_DataCurrent with C_NeedDataValue. C_IsReach is stored
/// separately and is not derived here.
/// </summary>
public struct PtCntUserTaskCondInfo {
    public byte CondID;
    public string DataWhenCreate;					// 条件生成时的基准值
    public string C_DataCurrent;					// 现时值
    public string C_NeedDataValue;					// 需要达到的值
    public byte C_IsReach;							// 是否条件已达成
}
public struct PtCntUserTaskInfo {
    public int TaskID;
    /// <summary>
    /// The states are named, but the field is a byte, so the number-to-name mapping lives outside
    /// this struct.
    /// </summary>
    public byte State;								// 当前状态(NotYetAccept、Accepted、Finished、Commited、Unable、Timeouted)
    public PtCntUserTaskCondList CondList;
}
/// <summary>
/// A visit row carrying a snapshot of VisitUserID's profile fields; it has no owner UserID, so it
/// belongs to whichever user the list was built for.
/// </summary>
public struct PtCntUserVisitedLogInfo {
    public int VisitUserID;
    public string VisitTime;
    public byte IsVip;
    public string MemberExpireTime;
    public string RoleName;
    public int HouseNo;								// 文博号
    public byte Gender;
    public string Birthday;
    public int C_Age;
    public string Country;
    public string City;
    public string Icon;
    public byte Level;
    public string CarItemIdSet;						// 拥有的赛车道具ID集合
}
/// <summary>
/// AwardGoodsID is a string, unlike the int GoodsID used elsewhere, so it has to be parsed before
/// it can be matched against PtGoodsInfo.GoodsID.
/// </summary>
public struct PtContinuousLoginAwardInfo {
    public byte ContinuousDay;
    public int AwardCash;
    public int AwardGold;
    public int AwardPatch;
    public string AwardGoodsID;
}
/// <summary>
/// Definition of one recurring event. Its award fields are strings covering the top three places,
/// while PtDailyChampionshipsUserAwardInfo holds single int amounts per user, so the per-place
/// string must be split before its values can be copied over.
/// </summary>
public struct PtDailyChampionshipsInfo {
    public int DailyChampionshipsID;
    public byte AppearedDayOneWeek;					// 该赛事一周内在哪些天出现
    public int UsedActionForce;
    /// <summary>
    /// Setting 0 works even if EnumRacingResultType has no member named for 0;
    /// (EnumRacingResultType)0 compiles and equals the field's default.
    /// </summary>
    public EnumRacingResultType ResultAvailableType;// 有条件判定赛果的类型，没条件限制时，可设定成0
    public string ResultJudgeCondition;				// 赛果判定的条件（不同的结果类型有不同意义，1：主要是判定相关结果数值index+判定值；2：固定格式为每级星数需要多少h.m.s)
    public string GoldAward;						// 冠亚季军名次的金币奖励
    public string ExpAward;							// 冠亚季军名次的经验奖励
    public string CashAward;						// 冠亚季军名次的现金奖励
    public string PatchAward;						// 冠亚季军名次的零件奖励
    public string SubAwardItemList;					// 冠亚季军名次奖励的物品列表( 格式：[GoodsID1],[GoodsNum1]:[GoodsID2],[GoodsNum2] ......)
    public string ChampionshipsAwardList;			// 金银铜牌名次获得（Championships表里的）ID列表
    public EnumRacingMode RacingMode;				// Single、Team
    /// <summary>
    /// A string here but an int in PtDriveLicenseInfo and PtLittleLevelInfo. An unassigned field is
    /// null rather than "", so string.IsNullOrEmpty catches both cases where a length check alone
    /// would throw on null.
    /// </summary>
    public string MapID;			                // 地图ID集合，可以为空
    public int CarClass;							// 允许参赛的车型For赛车等级 1:A、2:B、3:C...
    public int CarLimit;							// 队伍内车辆数
    public int CircleNums;							// 竞赛制时一赛事内参赛的圈数
}
/// <summary>
/// Per-user result for one event, joined to PtDailyChampionshipsInfo on DailyChampionshipsID.
/// </summary>
public struct PtDailyChampionshipsUserAwardInfo {
    public int DailyChampionshipsID;
    public int MyBestResult;
    public int RankNo;
    public int GoldAward;
    public int ExpAward;
    public int CashAward;
    public int PatchAward;
}
/// <summary>
/// A user's row for one event with a display snapshot; IsHistoryRecord and IsAcceptAward are
/// independent byte flags, and RecordDate is a string.
/// </summary>
public struct PtDailyChampionshipsUserInfo {
    public int UserID;
    public byte IsVip;
    public string MemberExpireTime;
    public string RoleName;
    public byte Gender;
    public string Icon;
    public byte Level;
    public int ChampionshipsID;
    public int MyBestResult;
    public int RankNo;
    public byte IsHistoryRecord;
    public byte IsAcceptAward;
    public string RecordDate;
}
/// <summary>
/// Draw definition; PtUserDailyDrawInfo rows join on DailyDrawID. Its LeftFreeTimes shares the byte
/// range of FreeTimes, and its LeftCoolSeconds counts in the same seconds as FreeDrawInterval.
/// </summary>
public struct PtDailyDrawInfo {
    public int DailyDrawID;
    public byte HaveCycle;							// 是否有周期性
    public byte CycleDays;							// 周期天数
    public byte FreeTimes;							// 免费次数
    public int FreeDrawInterval;					// 免费抽奖的间隔秒数
    public int NeedCash;							// 花费现金
    public int DrawGroupID;							// 抽奖组ID
}
/// <summary>
/// Definition of one daily-racing step. Award amounts are strings, whereas PtDriveLicenseInfo holds
/// the same kinds of award as ints, so code handling both cannot share one reader.
/// </summary>
public struct PtDailyRacingInfo {
    public int DailyRacingID;
    public byte ContinueDays;						// 连续天数
    public byte Difficulty;							// 难度系数
    public int UsedActionForce;						// 需消耗行动力(一次游戏为单位)
    public int DriveLevelLimit;						// 需求驾照级别
    public EnumRacingMode RacingMode;				// 比赛模式
    public string MapID;							// 地图ID集合
    public EnumRacingResultType ResultAvailableType;// 有条件判定赛果的类型，没条件限制时，可设定成0
    public string ResultJudgeCondition;				// 赛果判定的条件（不同的结果类型有不同意义）
    public string GoldAward;						// 获得黄金的奖励
    public string ExpAward;							// 获得银星的奖励
    public string CashAward;						// 获得白金的奖励
    public string PatchAward;						// 获得钻石的奖励
    /// <summary>
    /// Per the format in the note, "5001,2:5002,1" would grant two of goods 5001 and one of 5002;
    /// pairs are split on ':' and then on ','.
    /// </summary>
    public string AwardItemList;					// 赠送的物品列表( 格式：[GoodsID1],[GoodsNum1]:[GoodsID2],[GoodsNum2] ......)
    public string CarIDLimit;						// 允许使用的车型列表
    public int CarNums;								// 该场游戏取只参赛汽车数量(单人模式：1 队伍模式：组队数量不变)
    public int CircleNums;							// 一场游戏的圈数
}
/// <summary>
/// Licence-test definition keyed by a byte DriveLicenseID, so at most 256 ids fit. It has a single
/// int MapID and an int ConditionLimit where other definitions carry a MapID set and a
/// ResultJudgeCondition string.
/// </summary>
public struct PtDriveLicenseInfo {
    public byte DriveLicenseID;						// 驾照ID
    public int UsedActionForce;
    public int NeedStarNum;
    public int NeedRoleLevel;
    public int MapID;								// 地图ID
    public int CarLimit;							// 允许取的参赛车辆数
    public int CircleNums;							// 一场游戏的圈数
    public EnumRacingResultType ResultAvailableType;// 有条件判定赛果的类型，没条件限制时，可设定成0
    public int ConditionLimit;						// 赛果判定上限
    public string AwardItemList;					// 赠送的物品列表( 格式：[GoodsID1],[GoodsNum1]:[GoodsID2],[GoodsNum2] ......)
    public int GoldAward;							// 获得黄金的奖励
    public int ExpAward;							// 获得银星的奖励
    public int CashAward;							// 获得白金的奖励
}
/// <summary>
/// Five untyped string slots whose meaning is set entirely by the caller; PtFourElementInfo and
/// PtThreeElementInfo have the same shape with fewer slots.
/// </summary>
public struct PtFiveElementInfo {
    public string Element1;
    public string Element2;
    public string Element3;
    public string Element4;
    public string Element5;
}
public struct PtFourElementInfo {
    public string Element1;
    public string Element2;
    public string Element3;
    public string Element4;
}
/// <summary>
/// Exactly PtCntUserCarEquipInfo with UserID added in front, so the two convert field for field.
/// </summary>
public struct PtGmUserCarEquipInfo {
    public int UserID;
    public int CarID;								// 赛车的唯一ID
    public int EquipmentItemID;
    public string UniqueID;							// 购入装备时产生的唯一标识
    public int Num;
    public string ExpireTime;						// 道具的过期时间
    public string C_EquipName;
    public EnumEquipPart C_EquipPart;
}
/// <summary>
/// UserID plus the stored fields of PtUserCarInfo, with C_Grade, C_Quality, C_CarClass and
/// C_Describe added but none of the C_ money-production fields of PtCntUserCarInfo.
/// </summary>
public struct PtGmUserCarInfo {
    public int UserID;
    public int UserCarID;							// 赛车的唯一ID
    public int RacingCarItemID;
    public int StarLevel;
    public short Level;
    public short HoleNum;							// 开的洞数
    public string ExpireTime;						// 购入道具的时间
    public string NickName;							// 昵称
    public int Color;								// 颜色
    public string ColorExpireTime;					// 颜色的过期时间
    public byte IsShow;								// 是否显示出来
    public byte ParkingID;							// 停放位置
    public string ProduceMoneyExpireTime;			// 生产金钱的过期时间
    public byte IsAccelerated;						// 是否已经加速过
    public int C_Grade;								// 评分
    public int C_Quality;							// 品质分
    public short C_CarClass;						// 赛车等级(1:A、2:B、3:C...)
    public string C_Describe;						// 赛车描述
    public PtGmUserCarEquipList CarEquipList;
}
/// <summary>
/// PtCntUserExchangeTypeGoodsInfo with UserID added in front.
/// </summary>
public struct PtGmUserExchangeTypeGoodsInfo {
    public int UserID;
    public int GoodsID;
    public int Num;
    public string C_GoodsName;
    public EnumGoodsClass C_GoodsClass;
    public int C_SortOrder;
}
/// <summary>
/// PtCntUserGoodsInfo with UserID added in front; the same UniqueID and C_HasExpired rules apply.
/// </summary>
public struct PtGmUserGoodsInfo {
    public int UserID;
    public int GoodsID;
    public string UniqueID;							// 购入道具时产生的唯一标识
    public int Num;
    public string ExpireTime;						// 道具的过期时间
    public byte C_HasExpired;						// 道具是否已过期
    public string C_GoodsName;
    public EnumGoodsClass C_GoodsClass;				// 物品的大类(1-装备、2-会员卡、3-耗材、4-卡牌、5-车位卡)
    public int C_SortOrder;							// 排列次序(此处为取得后的累计排序值)
}
public struct PtGmUserLevelModeScoreInfo {
    public int UserID;
    public int BaseLevelID;							// 基础关Id
    public int LittleLevelID;						// 小关Id
    public int Difficulty;							// 难度( 1-简单、2-中等、3-困难 )
    public byte IsComplete;							// 是否完成过小关( 1-完成 )
    public short CurrStarNum;						// 当前星数
    public int BestResult;							// 最好成绩
    public string WhenGetBest;						// 取最好成绩的时间
    public int TodayLeftPlayTimes;					// 今日剩余挑战次数
    public string LastPlayTime;						// 上次游戏的时间
    public int TotalPlayTimes;						// 总计游戏次数
}
/// <summary>
/// Same fields as PtUserMapResultInfo. RacingMode is a raw byte here while definitions use
/// EnumRacingMode, so moving a value between them needs a cast.
/// </summary>
public struct PtGmUserMapResultInfo {
    public int UserID;
    public int MapID;								// 小关ID
    public byte ResultType;							// 结果类型
    public byte RacingMode;							// 比赛模式
    public int BestResult;							// 最好成绩
    public string WhenGetBest;						// 取最好成绩的时间
}
/// <summary>
/// Combined role record: most fields of PtCntUserRoleInfo and PtCntUserSelfInfo together, plus
/// fields found only here, and seven nested lists including operation, map-result and task lists.
/// Being a struct, it is copied whole on every assignment, including all the list fields.
/// </summary>
public struct PtGmUserRoleInfo {
    public int UserID;
    public int HouseNo;								// 文博号
    public string RoleName;
    public string CreateTime;
    public byte Gender;
    public string Icon;
    public string Birthday;
    public int C_Age;
    public string Blood;							// 血型
    public string Country;
    public string City;
    public string Signature;						// 个性签名
    public string ReadyCatchline;					// 准备时标语
    public string OverTakeCatchline;				// 超车时标语
    public EnumGameOperType OperType;				// 操作类型
    public string C_MyInviteCode;					// 我的邀请码
    public string UsedInviteCode;					// 使用过的邀请码
    public string MemberExpireTime;					// 会员过期时间
    public byte C_IsVip;							// 是否会员
    public int Gold;								// 库存金币数
    public int GoldBag;								// 金币袋中的金币数
    public string TakeGoldBagTime;					// 收取金币袋中的金币的时间
    public byte GoldBagLvl;							// 金币袋当前级
    public int C_GoldBagMax;						// 金币袋容量最大值
    public int C_GoldBagUpdNeed;					// 金币袋升级所需金币数
    public int Patch;								// 零件数量
    public byte Level;
    public int Exp;									// 经验,不少于0
    public int C_UpgradeExp;						// 升级所需经验值
    public string ProtectEndTime;					// 保护期结束时间
    public int HouseWorth;							// 家园身价
    public int VisitedToday;						// 今日被访问的次数
    public string LastVisitedTime;					// 最近被访问的时间
    public int VisitedTotal;						// 被访问的总次数
    public int HousePraisedTimes;					// 被赞的次数
    public int HouseScore;							// 家园分数
    public int PremierCup;							// 车王杯
    public int WallPaperID;							// 墙纸道具ID
    public string WallPaperUniqueID;				// 墙纸购入时产生的唯一标识
    public string WallPaperExpireTime;				// 墙纸过期时间
    public byte OpenedCarShowNum;					// 已经开启的展示位数量
    public string OnceHasCarBreeds;					// 曾经拥有的赛车的车型ID集合
    public byte C_OnceHasCarBreedsNum;				// 曾经拥有过的赛车品种数量
    public byte C_HasCarTitle;						// 是否拥有赛车车型的称号
    public string HasFreshCowryTimeSet;				// 免费领取的金币袋时间段集合
    public int CurrUserCarID;						// 当前游戏的赛车ID
    public int RacingRoleID;						// 正在使用的赛车手道具ID
    public string RacingRoleUniqueID;				// 赛车手购入时产生的唯一标识
    public string RacingRoleExpireTime;				// 赛车手道具的过期时间
    public int HatID;								// 帽子的道具ID
    public string HatUniqueID;						// 帽子购入时产生的唯一标识
    public string HatExpireTime;					// 帽子的过期时间
    public short NewGuidePos;						// 新手引导步骤位置
    public int StarNum;								// 星级
    public int DriveLevel;							// 驾照等级
    public int CanTestDriveLevel;					// 当前可考的驾照等级
    public int CurrActionForce;						// 当前行动力
    public int ActionForceLimit;					// 行动力上限
    public string ActionForceResumeTime;			// 行动力恢复时间
    public int ActionForceResumeInterval;			// 行动力恢复时间的间隔秒数
    public byte UserRacingState;					// 玩家赛车的状态
    public int DailyRacingContinueTimes;			// 每日挑战的连续次数
    public string LastDailyRacingTime;				// 每日挑战最近一次的时间
    public byte DailyRacingStarNum;					// 每日挑战得到的星数
    public int DailyRacingMapID;					// 每日挑战的地图ID
    public int DailyRacingCarID;					// 每日挑战使用的赛车ID
    public int InGuildID;							// 公会ID
    public string InGuildName;						// 公会名称
    public int InGuildFlag;							// 公会Logo
    public byte InGuildPost;						// 公会职务
    /// <summary>
    /// FriendNum, MaxRelationShip and ChargedCash appear in no other struct in this file.
    /// </summary>
    public int FriendNum;							// 好友总数
    public int MaxRelationShip;						// 好友之间的最大好感
    public int ChargedCash;							// 累计充值现金
    public EnumRoleActState ActState;				// 玩家活动状态
    public int VisitedUserID;						// 正串门的玩家ID
    public byte IsReturnVisit;						// 是回访吗？只对串门者有效
    public PtGmUserLevelModeScoreList LevelModeScoreList;
    public PtGmUserCarList CarList;
    public PtGmUserGoodsList GoodsBag;
    public PtGmUserExchangeTypeGoodsList ExchangeTypeGoodsBag;
    public PtUserOperActList OperActList;
    public PtGmUserMapResultList MapResultList;
    public PtGmUserTaskList TaskList;
}
/// <summary>
/// Joins a task-condition definition, namely the CondType, Param1–3 and CondDesc of PtTaskCondInfo,
/// with the user progress fields of PtCntUserTaskCondInfo, keyed by UserID, TaskID and CondID.
/// </summary>
public struct PtGmUserTaskCondInfo {
    public int UserID;
    public int TaskID;
    public byte CondID;
    public EnumTaskCondType CondType;
    public string Param1;							// 参数1
    public string Param2;							// 参数2
    public string Param3;							// 参数3
    public string CondDesc;							// 条件描述
    public string DataWhenCreate;					// 条件生成时的基准值
    public string C_DataCurrent;					// 现时值
    public string C_NeedDataValue;					// 需要达到的值
    public byte C_IsReach;							// 是否条件已达成
}
/// <summary>
/// Adds TaskName and TaskType from PtTaskInfo to a user's task state and times; State is a byte, as
/// in PtCntUserTaskInfo.
/// </summary>
public struct PtGmUserTaskInfo {
    public int UserID;
    public int TaskID;
    public string TaskName;
    public byte TaskType;
    public byte State;								// 当前状态(NotYetAccept、Accepted、Finished、Commited、Unable、Timeout)
    public string AcceptTime;						// 接受时间
    public string FinishTime;						// 达到完成条件的时间
    public int FinishNum;							// 完成次数
    public PtGmUserTaskCondList CondList;
}
/// <summary>
/// A recipe with up to four (goods id, count) inputs in fixed slots. A recipe that uses fewer
/// inputs leaves the later slots at whatever the filler sets, which is 0 by default.
/// </summary>
public struct PtGoodsExchangeInfo {
    public int TargetGoodsID;
    public byte ExchangeWay;						// 交换方式(0-兑换,1-合成,2-角色升级)
    public byte CanUseCash;							// 能转成相应价值的现金吗
    public int UseGoodsID1;
    public int UseGoodsNum1;
    public int UseGoodsID2;
    public int UseGoodsNum2;
    public int UseGoodsID3;
    public int UseGoodsNum3;
    public int UseGoodsID4;
    public int UseGoodsNum4;
}
/// <summary>
/// Goods definition; other rows join to it on GoodsID. Data01–Data10 are untyped strings whose
/// meaning this struct does not fix.
/// </summary>
public struct PtGoodsInfo {
    public int GoodsID;
    public string GoodsName;						// 物品名称
    public EnumGoodsClass GoodsClass;				// 物品的大类(1-装备、2-会员卡、3-耗材、4-卡牌、5-车位卡)
    public int SortOrder;							// 用于客户端排序或显示
    public string BagClass;							// 背包分类ID集合
    public string Icon;
    /// <summary>
    /// An int cap on one stack; counts such as Num elsewhere are ints too, so they compare
    /// directly.
    /// </summary>
    public int CumulateLimit;						// 可叠加数量限制
    public int CashPrice;							// 现金交易价格
    public int GoldPrice;							// 金币交易价格
    public byte RepairPriceRate;					// 修复价格比例(实现百位角色等级)
    public int SellPrice;
    public string Describe;
    public byte RecOperAct;							// 是否记录玩家的所有操作(1-记录)
    public byte NeedRoleLevel;
    public int UnlockNeedCash;						// 现金开锁值
    public byte UseNeedRoleLevel;					// 使用需求角色的等级
    public byte CanUpLevel;							// 可以完成升级
    public string Data01;							// 数据项１
    public string Data02;							// 数据项２
    public string Data03;							// 数据项３
    public string Data04;							// 数据项４
    public string Data05;							// 数据项５
    public string Data06;							// 数据项６
    public string Data07;							// 数据项７
    public string Data08;							// 数据项８
    public string Data09;							// 数据项９
    public string Data10;							// 数据项10
}
/// <summary>
/// A mall listing joined to PtGoodsInfo on GoodsID; it carries its own CurrCashPrice and
/// CurrGoldPrice, so a listed price can differ from the base CashPrice and GoldPrice.
/// </summary>
public struct PtGoodsMallInfo {
    public int MallID;								// 商城ID
    public string ViewClass;						// 界面分类id集
    public int GoodsID;
    public byte NeedMallLevel;						// 需求商城等级
    public int CurrCashPrice;
    public int CurrGoldPrice;
    public byte IsHotSell;							// 是否热销(10%, 一周对数器处理热销概率)
    public byte IsNewSell;							// 是否新品
}
/// <summary>
/// Guild record; C_MemberCount and C_MaxMemberLimit are separate ints with nothing here keeping the
/// count at or below the limit. JoinAuditType and C_State are bytes, though their values have
/// names.
/// </summary>
public struct PtGuildInfo {
    public int GuildID;
    public string GuildName;
    public byte Level;								// 等级(用于计算最大人数和活动)
    public int Exp;									// 经验
    public int C_UpdNeedExp;						// 升级所需经验值
    public int CreateUserID;
    public string C_CreateRoleName;
    public string CreateTime;
    public int C_ChairUserID;						// 当前会长的角色ID
    public string C_ChairRoleName;
    public int GuildFlag;							// 公会的徽标
    public string GuildPurpose;						// 公会创建宗旨
    public string GuildBroad;						// 公会公告
    public int C_MemberCount;						// 现有成员数
    public int C_MaxMemberLimit;					// 最多成员限制
    public byte JoinAuditType;						// 加入审批类型(Directly-直接加入, Approve-需批准, RefusedJoin-禁止加入)
    public byte C_State;							// 公会状态(NotYetPass-公会未通过审核、Normal-正常、Vanish-公会消散)
}
/// <summary>
/// One pending application with a display snapshot of the applicant, keyed by GuildID plus UserID.
/// </summary>
public struct PtGuildJoinApplyInfo {
    public int GuildID;								// 公会编号
    public int UserID;								// 申请人角色的ID
    public string C_RoleName;
    public byte C_Gender;
    public string C_Icon;
    public byte C_Level;
    public string C_MemberExpireTime;
    public byte C_IsVip;							// 是否会员
    public string ApplyTime;						// 申请的时间
}
/// <summary>
/// One guild member with display fields. GuildPost is an enum here, but the matching InGuildPost on
/// role records is a byte.
/// </summary>
public struct PtGuildMemberInfo {
    public int GuildID;
    public int UserID;
    public string C_RoleName;
    public byte C_Gender;
    public string C_Icon;
    public byte C_Level;
    public string C_MemberExpireTime;
    public byte C_IsVip;							// 是否会员
    public int C_Contribution;						// 贡献值
    public string JoinTime;							// 加入时间
    public EnumGuildPostType GuildPost;				// 职务类型(Member-成员、Chairman-会长、ViceChairman1、ViceChairman2...)
    public byte C_IsOnline;							// 是否当前在线(1-在线、0-不在线)
    public byte C_IsLocked;							// 是否被冻结(1-已冻结 0-未冻结)
    public string C_LockTime;						// 冻结时间（24小时内禁止做任何操作）
}
/// <summary>
/// An int key and value with no uniqueness rule; a list of these may repeat a key, and picking
/// between duplicates is up to the reader.
/// </summary>
public struct PtIntKeyValueInfo {
    public int Key;
    public int Value;
}
/// <summary>
/// One fixed drop list plus ten numbered drop lists, all strings, with a byte DropGoodsTimes.
/// </summary>
public struct PtInteractDropGoodsInfo {
    public int InteractDropID;
    public string FixDropGoodsList;					// 固定出现的掉落物品列表
    public byte DropGoodsTimes;						// 本次掉落物品次数
    public string DropGoodsList1;					// 掉落列表1(现金袋等)
    public string DropGoodsList2;
    public string DropGoodsList3;					// 掉落列表3(零件箱等)
    public string DropGoodsList4;
    public string DropGoodsList5;
    public string DropGoodsList6;
    public string DropGoodsList7;
    public string DropGoodsList8;
    public string DropGoodsList9;
    public string DropGoodsList10;
}
/// <summary>
/// A typed drop entry whose two int rate fields are stored independently; nothing here recomputes
/// OccupyRateBase from earlier entries.
/// </summary>
public struct PtInteractDropInfo {
    public EnumDropInteractType DropInteractType;	// 掉落类型
    public int InteractDropID;
    public int OccupyRateBase;						// 概率基准值(用于累加区间值)
    public int OccupyRate;							// 概率占用值
}
/// <summary>
/// Same shape as PtLoginValueInfo, with the invite count as the first field instead of the
/// login-day count.
/// </summary>
public struct PtInviteValueInfo {
    public int InviteNum;
    public int GoodsID;
    public int GoodsNum;
    public int Value;
}
public struct PtKeyValueInfo {
    public string Key;
    public string Value;
}
/// <summary>
/// Stage definition; PreLittleLevelID points to another LittleLevelID, so stages chain through that
/// field. Awards are strings, as in PtDailyRacingInfo.
/// </summary>
public struct PtLittleLevelInfo {
    public int LittleLevelID;
    public int BaseLevelID;
    public int PreLittleLevelID;
    public int UsedActionForce;
    public EnumRacingMode RacingMode;				// Single、Team
    public int MapID;								// 赛道ID
    public int CarLimit;							// 取只参赛汽车数量(单人模式：1 队伍模式：组队数量不变)
    public int CircleNums;							// 一场比赛的圈数
    public int DailyPlayTimes;						// 每日游戏次数限制
    public byte IsConsumedTimesUnpass;				// 挑战次数耗尽背后是否算通关
    public EnumRacingResultType ResultAvailableType;// 有条件判定赛果的类型，没条件限制时，可设定成0
    public string ResultJudgeCondition;				// 赛果判定的条件（不同的结果类型有不同意义）
    public string AwardItemList;					// 奖励的物品列表( 格式：[GoodsID1],[GoodsNum1]:[GoodsID2],[GoodsNum2] ......)
    public string PatchAward;						// 零件的奖励
    public string GoldAward;						// 黄金的奖励
    public string ExpAward;							// 银星的奖励
    public string CashAward;						// 白金的奖励
    public int NeedCarType;							// 需求赛车品种ID
}
public struct PtLoginValueInfo {
    public int ContinuousLoginNum;					// 连续登陆天数
    public int GoodsID;
    public int GoodsNum;
    public int Value;
}
/// <summary>
/// Per the note, PrizeRate is out of 10000, so 250 is 2.5%. ExpireTime here is an int day count,
/// not a time string like the ExpireTime fields on owned-goods rows.
/// </summary>
public struct PtLuckyDrawItemInfo {
    public int GroupID;								// 组ID
    public int ID;
    public int DrawItemID;
    public int GiveNum;
    public int PrizeRate;							// 获得奖励概率1万
    public int ExpireTime;							// 道具的有效期天数
}
/// <summary>
/// Minimal display snapshot of a user, with HouseNo.
/// </summary>
public struct PtOnlineUserInfo {
    public int UserID;
    public int HouseNo;								// 文博号
    public byte IsVip;
    public string MemberExpireTime;
    public string RoleName;
    public byte Gender;
    public string Icon;
    public byte Level;
}
/// <summary>
/// One push notification with a long ID; ClientType is a byte, and the 0 default falls on the value
/// the note marks as unknown.
/// </summary>
public struct PtPushNotifyInfo {
    public long ID;									// ID
    public int GmID;								// GM编号
    public string PushTime;							// 推送时间
    public string NotifyMsg;						// 通知消息内容
    public string CmdOper;							// 命令操作
    public string ExpireTime;						// 过期时间
    public byte ClientType;							// 客户端类型: 0-未知, 1-ios, 2-android
    public string LangType;							// 国际化语言
    public string FilterCond;						// 过滤条件
    public int PushNum;								// 推送号码
}
/// <summary>
/// Per-level upgrade cost row; the same CarID appears once per Level, so lookups need both fields.
/// </summary>
public struct PtRacingCarLevelUpInfo {
    public int CarID;
    public int Level;
    public int Strength;							// 强度
    public int UpLevelNeedGold;						// 升级所需金币
    public int UpLevelNeedPatch;					// 升级所需零件数
}
/// <summary>
/// Star-level row keyed by CarID plus StarLevel, with its requirement packed into the
/// NeedStarCardInfo string.
/// </summary>
public struct PtRacingCarStarLevelUpInfo {
    public int CarID;
    public int StarLevel;
    public string NeedStarCardInfo;					// 所需星卡信息
}
/// <summary>
/// A rob record embedding both role records by value. The source side's cars are a PtIntList while
/// the destination's are a PtCntUserCarList, so the two sides cannot be read with the same code.
/// </summary>
public struct PtRobInfo {
    public long RobID;
    public PtCntUserRoleInfo SrcUserRole;
    public PtIntList SrcUserCarList;
    public PtCntUserRoleInfo DstUserRole;
    public PtCntUserCarList DstUserCarList;
    public string RobFor;							// 抢劫方的内容
    public string ParamStr;							// 参数集
    public string LaunchTime;						// 发起时间
    public byte State;								// 状态(Unchecked-未检查、Processing-处理中、Processed-已处理)
    public string StartTime;						// 开始时间
    public string EndTime;							// 结束时间
    public byte Result;								// 结果
}
/// <summary>
/// Bot profile; Reputation appears in no other struct here, and its cars are a packed string set.
/// </summary>
public struct PtRobotInfo {
    public int UserID;
    public string RoleName;
    public byte Gender;
    public string Icon;
    public byte Level;
    public int Reputation;
    public int RacingRoleItemID;					// 正在使用的赛车手道具ID
    public string RacingCarItemIDSet;				// 出阵的赛车ID集
}
/// <summary>
/// AddedVal is an int, so a negative amount can be represented; whether one is accepted depends on
/// the code that applies the change.
/// </summary>
public struct PtRolePropChangeInfo {
    public EnumRoleProp RoleProp;					// 角色属性
    public int AddedVal;							// 增加的数值
}
/// <summary>
/// Search result with display snapshot and packed string sets of car and equipment item ids.
/// </summary>
public struct PtSearchedUserInfo {
    public int UserID;
    public string RoleName;
    public int HouseNo;
    public byte IsVip;
    public string MemberExpireTime;
    public byte Gender;
    public string Birthday;
    public int C_Age;
    public string Country;
    public string City;
    public string Icon;
    public byte Level;
    public int RacingRoleItemID;					// 正在使用的赛车手道具ID
    public string RacingCarItemIdSet;				// 出阵的赛车道具ID集
    public string CarEquipItemIdSet;				// 所有装备的道具ID集
    public byte C_IsOnline;							// 是否当前在线(1-在线、0-不在线)
}
/// <summary>
/// Server entry with separate internal and outer address/port pairs; ServerType is a short coded by
/// number rather than an enum.
/// </summary>
public struct PtServerInfo {
    public string ServerName;
    public short ServerType;						// 服务器类型(1-代理服务器、2-逻辑服务器、3-DbIo服务器)
    public string Address;
    public short Port;								// 监听端口
    public string OutAddress;
    public short OutPort;
    public string LogFile;							// 日志路径
    public string LogName;							// 日志名称
    public int MaxUserConnect;						// 最大用户连接数
    public int SessionID;							// 会话编号
    public int Pressure;
    public string Envirment;
}
/// <summary>
/// Task reward row; ExpireTime is an int day count, as in PtLuckyDrawItemInfo.
/// </summary>
public struct PtTaskAwardInfo {
    public int TaskID;
    public int GoodsID;
    public int Num;
    public int ExpireTime;							// 道具的有效期天数
    public string AwardDesc;						// 奖励描述
}
/// <summary>
/// Condition definition keyed by TaskID plus CondID; PtGmUserTaskCondInfo carries these same fields
/// with progress added.
/// </summary>
public struct PtTaskCondInfo {
    public int TaskID;
    public byte CondID;
    public EnumTaskCondType CondType;				// 条件类型
    public string Param1;							// 参数1
    public string Param2;							// 参数2
    public string Param3;							// 参数3
    public string CondDesc;							// 条件描述
}
/// <summary>
/// PreTaskID points to another TaskID, so tasks chain through it.
/// </summary>
public struct PtTaskInfo {
    public int TaskID;
    public string TaskName;
    public byte TaskType;							// 任务类型(0-普通任务,1-主线任务)
    public int PreTaskID;							// 前置任务ID
    public byte NeedRoleLevel;						// 需求角色级别
    public int FinishableCash;						// 直接完成时需要的现金数
    public string TaskDesc;							// 任务描述
}
public struct PtThreeElementInfo {
    public string Element1;
    public string Element2;
    public string Element3;
}
/// <summary>
/// One comment tied to a broadcast by BroadID, which is a long as in the broadcast structs.
/// </summary>
public struct PtUserBroadCommentInfo {
    public long BroadID;
    public int CommentID;
    public int SendUserID;
    public string SendRoleName;
    public byte SendIsVip;
    public string SendMemberExpireTime;
    public byte SendGender;
    public string SendIcon;
    public byte SendLevel;
    public string CommentContext;
    public string SendTime;
    public byte State;
    public string StateChangeTime;
}
/// <summary>
/// Stored broadcast form: the same leading fields as PtCntUserBroadInfo, with a CommentList in
/// place of C_CommentCount.
/// </summary>
public struct PtUserBroadInfo {
    public long BroadID;
    public string LangType;							// 国际化语言
    public int SendUserID;
    public string SendRoleName;
    public byte SendIsVip;
    public string SendMemberExpireTime;
    public byte SendGender;
    public string SendIcon;
    public byte SendLevel;
    public string BroadContext;
    public string SendTime;
    public byte State;
    public string StateChangeTime;
    public byte SetTop;
    public string SetTopTime;
    public PtUserBroadCommentList CommentList;
}
/// <summary>
/// Storage row for equipment on a car: PtCntUserCarEquipInfo's leading fields with UserID and
/// without the C_ fields.
/// </summary>
public struct PtUserCarEquipInfo {
    public int UserID;
    public int CarID;								// 赛车的唯一ID
    public int EquipmentItemID;
    public string UniqueID;							// 购入装备时产生的唯一标识
    public int Num;
    public string ExpireTime;						// 道具的过期时间
}
/// <summary>
/// Storage row for a car: UserID plus the non-C_ fields of PtCntUserCarInfo, with the same field
/// order.
/// </summary>
public struct PtUserCarInfo {
    public int UserID;
    public int UserCarID;							// 赛车的唯一ID
    public int RacingCarItemID;
    public int StarLevel;
    public short Level;
    public short HoleNum;							// 开的洞数
    public string ExpireTime;						// 购入道具的时间
    public string NickName;							// 昵称
    public int Color;								// 颜色
    public string ColorExpireTime;					// 颜色的过期时间
    public byte IsShow;								// 是否显示出来
    public byte ParkingID;							// 停放位置
    public string ProduceMoneyExpireTime;			// 生产金钱的过期时间
    public byte IsAccelerated;						// 是否已经加速过
    public PtUserCarEquipList CarEquipList;
}
public struct PtUserChampionshipsStateInfo {
    public int ChampionshipsID;						// 定时赛ID
    public byte MyRacedTimes;						// 我参赛次数
    /// <summary>
    /// The sentinels share the field with a second count, so callers must check for 0 and −1 before
    /// treating the value as a duration.
    /// </summary>
    public int LeftTime;							// 距开始时间有多少秒了(0：正在进行 -1：已结束)
    public byte IsEnroll;							// 是否已报名
    public int MapID;								// 赛事地图
    public string param;							// 客户端额外参数
}
/// <summary>
/// Same fields as PtUserGroupRankInfo; PtUserRankInfo adds HouseNo and LastRankNo.
/// </summary>
public struct PtUserDailyChampionshipsRankInfo {
    public int RankNo;
    public int UserID;
    public byte IsVip;
    public string MemberExpireTime;
    public string RoleName;
    public byte Gender;
    public string Icon;
    public byte Level;
    public int RankInt;								// 名次整数值
}
/// <summary>
/// Per-user draw state joined to PtDailyDrawInfo on DailyDrawID.
/// </summary>
public struct PtUserDailyDrawInfo {
    public int DailyDrawID;
    public int LeftCoolSeconds;						// 离下次抽取的间隔秒数
    public byte LeftFreeTimes;						// 剩余免费次数
    public int undrawedEquipCount;					// 未领取装备数
}
public struct PtUserExchangeTypeGoodsInfo {
    public int UserID;
    public int GoodsID;
    public int Num;
}
/// <summary>
/// Stored friend row: it keeps LastInteractiveAddRelationShipTime and UserID, which the client form
/// drops, and lacks the C_ level and name fields that the client form adds.
/// </summary>
public struct PtUserFriendInfo {
    public int UserID;
    public int FriendUserID;
    public string AddTime;							// 加入好友关系的时间
    public string AddSource;						// 加入好友关系的来源("Search"、"Return Visit"、"Interact"、"Request"、"System")
    public int RelationShip;						// 好感度
    public byte TodayInteractiveAddRelationShipTimes;// 今日因互动增加好感的次数
    public string LastInteractiveAddRelationShipTime;// 最近一次因互动增加好感的时间
    public string RoleName;
    public byte IsVip;
    public string MemberExpireTime;
    public int HouseNo;
    public byte Gender;
    public string Birthday;
    public string Country;
    public string City;
    public string Icon;
    public byte Level;
    public string LastLogoutTime;					// 上次下线时间
    public int RacingRoleItemID;					// 正在使用的赛车手道具ID
    public string CarItemIdSet;						// 拥有的赛车道具ID集合
    public int RelationShipToMe;					// 对方指向自己的好感度
}
/// <summary>
/// PtCntUserGameLogInfo with UserID in front; CommentID is again a short.
/// </summary>
public struct PtUserGameLogInfo {
    public int UserID;
    public EnumGameLogType LogType;					// 日志类型 1-抢点赞
    public int RelatedUserID;
    public byte RelatedIsVip;
    public string RelatedMemberExpireTime;
    public string RelatedRoleName;
    public byte RelatedGender;
    public string RelatedIcon;
    public byte RelatedLevel;
    public string LogTime;
    public EnumGameLogContext LogContext;			// 日志内容 1-抢点赞掉73%威望
    public string LogParam;							// 日志附带的参数集(由LogContext决定格式)
    public short CommentID;							// 广播的评论ID
    public string CommentMsg;						// 评论内容
    public byte Audited;							// 是否已审核评论
}
/// <summary>
/// Storage row for one owned goods purchase: the non-C_ fields of PtCntUserGoodsInfo plus UserID.
/// </summary>
public struct PtUserGoodsInfo {
    public int UserID;
    public int GoodsID;
    public string UniqueID;							// 购入道具时产生的唯一标识
    public int Num;
    public string ExpireTime;						// 道具的过期时间
}
public struct PtUserGroupRankInfo {
    public int RankNo;
    public int UserID;
    public byte IsVip;
    public string MemberExpireTime;
    public string RoleName;
    public byte Gender;
    public string Icon;
    public byte Level;
    public int RankInt;								// 名次整数值
}
/// <summary>
/// Full account row. OnlineSeconds is a long running total while OnlineSecondsToday is an int; a
/// day has 86400 seconds, which fits an int easily.
/// </summary>
public struct PtUserInfo {
    public int UserID;
    public string LoginName;						// 登陆名(除特殊情况外,主要是6位数字)
    public string Password;							// 密码
    public string MacCode;							// 登陆客户端的MAC码
    public string PlatKey;							// 平台渠道记录该玩家唯一性的key
    public byte RegFrom;							// 注册来源平台
    public string RegTime;							// 注册时间
    public string EMail;							// 电子邮箱
    public string IdentityCard;						// 身份证号
    public int Cash;								// 现金
    public long OnlineSeconds;						// 在线时间总秒数
    public int OnlineSecondsToday;					// 今日在线时间秒数
    public string LastOstRecTime;					// 最近一次重置在线时间的时间
    public byte State;								// 账户状态(0-未激活,1-正常,2-冻结,3-锁定,4-异常,5-错误)
    public string StateSetTime;						// 账户状态设置时间
    /// <summary>
    /// Carries two sentinels in a day count: 0 and −1 must be checked before the value is added to
    /// StateSetTime as days, and the short range caps real counts at 32767.
    /// </summary>
    public short StateHoldDays;						// 保持状态为目标值的天数(0-永久, -1-未激活期间, #-天数)
    public byte GagState;							// 发言状态(0:正常,1:禁言)
    public string GagSetTime;						// 设置发言状态的时间
    /// <summary>
    /// GagHoldMinutes counts from GagSetTime; the start is a string and the span is in minutes, so
    /// the end time is found by parsing GagSetTime and adding the minutes.
    /// </summary>
    public int GagHoldMinutes;						// 本次警告保持的分钟数
    public byte IsGM;								// 是GM吗
    public string LoginTime;						// 本次未退出时的登陆时间
    public string LogoutTime;						// 退出时间
    public string LoginIP;							// 本次登陆的IP地址
    public short LoginPort;							// 本次登陆的端口
}
/// <summary>
/// Same fields and order as PtCntUserLevelModeScoreInfo with UserID in front.
/// </summary>
public struct PtUserLevelModeScoreInfo {
    public int UserID;
    public int BaseLevelID;							// 基础关Id
    public int LittleLevelID;						// 小关Id
    public int Difficulty;							// 难度( 1-简单、2-中等、3-困难 )
    public byte IsComplete;							// 是否完成过小关( 1-完成 )
    public short CurrStarNum;						// 当前星数
    public int BestResult;							// 最好成绩
    public string WhenGetBest;						// 取最好成绩的时间
    public int TodayLeftPlayTimes;					// 今日剩余挑战次数
    public string LastPlayTime;						// 上次游戏的时间
    public int TotalPlayTimes;						// 总计游戏次数
}
/// <summary>
/// Stored mail with attachments packed into the Attach string; each ';'-ended segment maps in order
/// onto a PtCntUserMailAttachInfo.
/// </summary>
public struct PtUserMailInfo {
    public long MailID;
    public int UserID;
    public int SendUserID;
    public byte SendIsVip;
    public string SendMemberExpireTime;
    public string SendRoleName;
    public byte SendGender;
    public string SendIcon;
    public byte SendLevel;
    public string Title;
    public string Context;
    public byte HasAttach;
    public string Attach;							// 附件格式:"AttachID,GoodsID,UniqueID,GoodsNum,Level,StarLevel,HoleNum,ExpireTime,IsTaken;"..."
    public string SendTime;
    public byte IsReaded;
    public string ReadTime;
    public byte IsHolded;
    public string HoldTime;
}
/// <summary>
/// MapID here is noted as a stage id; the row is keyed by UserID and MapID, with ResultType and
/// RacingMode as raw bytes.
/// </summary>
public struct PtUserMapResultInfo {
    public int UserID;
    public int MapID;								// 小关ID
    public byte ResultType;							// 结果类型
    public byte RacingMode;							// 比赛模式
    public int BestResult;							// 最好成绩
    public string WhenGetBest;						// 取最好成绩的时间
}
/// <summary>
/// Stored form of the matchable profile, holding a CarList instead of the single RacingCar used in
/// PtCntUserMatchableInfo.
/// </summary>
public struct PtUserMatchableInfo {
    public int UserID;
    public byte IsVip;
    public string MemberExpireTime;
    public string RoleName;
    public byte Gender;
    public string Icon;
    public byte Level;
    public string ReadyCatchline;					// 准备时标语
    public string OverTakeCatchline;				// 超车时标语
    public int RacingRoleItemID;					// 正在使用的赛车手道具ID
    public int HatID;								// 帽子的道具ID
    public PtUserCarList CarList;
}
public struct PtUserMessageInfo {
    public long MessageID;
    public int UserID;
    public int SendUserID;
    public string SendRoleName;
    public byte SendGender;
    public string SendIcon;
    public string Context;
    public string SendTime;
    public byte IsReaded;
    public string ReadTime;
    public byte IsHolded;
    public string HoldTime;
}
/// <summary>
/// Per-user operation counters for several periods side by side; nothing in the struct rolls a
/// period's count over when it ends, so that falls to whoever updates LastTime.
/// </summary>
public struct PtUserOperActInfo {
    public int UserID;
    public string OperClass;						// 操作类型
    public string OperAct;							// 操作动作
    public string OperData;							// 操作携带数据
    public string FirstTime;						// 首次操作时间
    public string LastTime;							// 最近操作时间
    public int LastStatNum;							// 最近操作统计次数
    public int DayStatNum;							// 今天该操作统计次数
    public int WeekStatNum;							// 本周该操作统计次数
    public int MonthStatNum;						// 本月该操作统计次数
    public int YearStatNum;							// 今年该操作统计次数
    public int TotalStatNum;						// 总计该操作统计次数
}
/// <summary>
/// LastRankNo sits beside RankNo, so movement is their difference: LastRankNo 5 and RankNo 3 means
/// the user rose two places.
/// </summary>
public struct PtUserRankInfo {
    public int RankNo;								// 排名，5-1-2-4时，是1-2-3-4
    public int UserID;
    public int HouseNo;								// 文博号
    public byte IsVip;
    public string MemberExpireTime;
    public string RoleName;
    public byte Gender;
    public string Icon;
    public byte Level;
    public int RankInt;								// 名次整数值
    public int LastRankNo;							// 上一次的名次
}
/// <summary>
/// Input for creating a role. It has a plain Age where stored role records use C_Age, and
/// RacingCarID where stored records track a current user car.
/// </summary>
public struct PtUserRoleCreateInfo {
    public string RoleName;
    public byte Gender;
    public string Icon;
    public string Birthday;
    public int Age;
    public string Blood;							// 血型
    public int WallPaperID;							// 墙纸道具ID
    public int RacingRoleID;						// 正在使用的赛车手道具ID
    public int RacingCarID;							// 正在使用的赛车ID
}
}
