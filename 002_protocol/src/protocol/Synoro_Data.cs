/*
 * Defines the codes for servers, money, goods, logs, racing, tasks and ranking, and plain structs
 * whose public fields hold records such as activities, cars, championships, mall items and
 * comments. The structs have no methods: callers fill and read the fields directly, and assigning
 * a struct copies its field values. Many flags and limits are bytes, and times of day and dates
 * are strings. Most enums use explicit, often gapped numbers, so when editing, the numbers
 * themselves must be kept, not just the member order.
 */
using UnityEngine;
using protocol;
using STNetWork;

namespace protocol
{
    /// <summary>
    /// Cash, Gold and Patch are 1 to 3, the same numbers as SpecialGoods.Cash, Gold and Patch in
    /// DataStyle. Unknown is 0, so a default money type is Unknown.
    /// </summary>
    public enum EnumMoneyType
    {
        EMT_Unknown = 0,
        EMT_Cash = 1,//类型:(1=赛车币),
        EMT_Gold = 2,//类型:(2=金币),
        EMT_Patch = 3,//类型:(3=代金),
    }

    /// <summary>
    /// Classes use fixed, gapped numbers: 5, 9 and 11 to 34, among others, have no member. Casting
    /// an unlisted number to the enum gives an unnamed value, not an error, and the default is
    /// Unknown 0.
    /// </summary>
    public enum EnumGoodsClass
    {
        EGC_Unknown = 0,
        EGC_RacingCar = 1,	// 赛车
        EGC_RacingRole = 2,	// 车手
        EGC_EquipParts = 3,	// 装备部件
        EGC_Apparel = 4,	// 装饰
        EGC_RoomBonus = 6,	// 台面飘花
        EGC_ExchangeGoods = 7,	// 兑换卡
        EGC_RoleUpgrade = 8,	// 车手升级经验石
        EGC_EquipQualityUpgrade = 10,	// 装备材料
        EGC_House = 35,	// 场馆
        EGC_MemberCard = 60,	// 会员卡
        EGC_Chest = 91,	// 物品宝箱
        EGC_CarChest = 93,	// 赛车宝箱
        EGC_GoodsSet = 98,	// 商品集
        EGC_Others = 99,	// 其他
    }

    public enum EnumEquipPart
    {
        EEP_Unknown = 0,
        EEP_Wheel = 1,	// 部件_轮子
        EEP_Engine = 2,	// 部件_发动机
        EEP_Exhaust = 3,	// 部件_排气管
        EEP_Nitrogen = 4,	// 部件_氮气控制器
    }

    public enum EnumApparel
    {
        EA_Unknown = 0,
        EA_Head = 1,	// 装饰_头部
    }

    public enum EnumGameOperType
    {
        EGOT_Unknown = 0,
        EGOT_GSensor = 1,	// 重力感应模式
        EGOT_PressKey = 2,	// 按键模式
    }

    public enum EnumRoleProp
    {
        ERP_Unknown = 0,
        ERP_RoleLevel = 1,	// CarName#标识赛车等级，ActionTime#标识当前等级所需车迹
        ERP_RoleExp = 2,	// CarName#标识赛车等级
    }

    public enum EnumCountry
    {
        EC_Unknown = 0,
        EC_China = 1,	// 中国
        EC_Japan = 2,	// 日本
        EC_Korea = 3,	// 韩国
    }
    /// <summary>
    /// Only 1 and 9 are named, so posts 2 to 8 have no member.
    /// </summary>
    public enum EnumGuildPostType
    {
        EGPT_Unknown = 0,
        EGPT_Chairman = 1,	// 社长
        EGPT_OrdMember = 9,	// 社员
    }

    /// <summary>
    /// InHome is 0, so a default state reads as at home; OutDoor jumps to 99.
    /// </summary>
    public enum EnumRoleActState
    {
        ERAS_InHome = 0,		// 在家
        ERAS_Visit = 1,		// 访问中
        ERAS_Racing = 2,		// 赛车中
        ERAS_OutDoor = 99,		// 外出
    }

    public enum EnumGameLogType
    {
        EGLT_Unknown = 0,
        EGLT_CommentMe = 1,		// 评论我的
        EGLT_Event = 2,		// 事件
        EGLT_SelfRec = 3,		// 自定义（功能用，不显示）
        EGLT_Expense = 4,		// 开支
        EGLT_FriendApply = 5,		// 好友申请
        /// <summary>
        /// EGLT_Count is implicit and comes out one above EGLT_FriendApply, at 6, which is also the
        /// number of members before it counting Unknown. A type added before it raises the count.
        /// </summary>
        EGLT_Count,			// 计数器
    }

    /// <summary>
    /// Context numbers fall in hundreds blocks, and each block's leading digit is the number of an
    /// EnumGameLogType member: 101 and 102 with EGLT_CommentMe 1, 2xx with EGLT_Event 2, 3xx with
    /// EGLT_SelfRec 3, 4xx with EGLT_Expense 4, and 501 with EGLT_FriendApply 5. Integer division
    /// by 100 yields that number, for example 404 / 100 = 4.
    /// </summary>
    public enum EnumGameLogContext
    {
        EGLC_Unknown = 0,
        EGLC_SendCommentMe = 101,	// 发评论到我的
        EGLC_ReplyMyComment = 102,	// 回复我的评论

        EGLC_GiveActionForce = 207,	// 赠予自己打工币
        EGLC_RoomOwnerGiveActiongForce = 208,	// 车场室友赠予室友打工币

        EGLC_PraiseHouse = 210,	// 赞自己车场
        EGLC_CreateGuild = 212,	// 创建社团
        EGLC_JoinGuild = 213,	// 加入社团
        EGLC_QuitGuild = 214,	// 离开社团
        EGLC_KickoffGuild = 215,	// 被踢出社团
        EGLC_DisbandGuild = 216,	// 被解散社团
        EGLC_AcceleratedCarProduceGold = 217,	// 加速赛车小金库生产时间
        EGLC_Robed = 218,	// 被抢劫
        EGLC_RoomBonusGoods = 219,	// 车场共享商品

        EGLC_LevelMode = 301,	// 闯关模式
        EGLC_DriveLicense = 302,	// 驾照考试
        EGLC_DailyRacing = 303,	// 单排
        EGLC_Championships = 304,	// 锦标赛
        EGLC_OnlineTimeAward = 305,	// 在线时长奖励
        EGLC_SignIn = 306,	// 签到奖励
        EGLC_SendMyComment = 307,	// 发评论到室友
        EGLC_ReplyOtComment = 308,	// 回复室友的评论
        EGLC_GiveActionForceToVisitor = 309,	// 赠予室友打工币
        EGLC_RacingCarUpStarLevel = 310,	// 赛事车升星
        EGLC_EquipmentUpStarLevel = 311,	// 装备升星
        EGLC_RacingCarUpLevel = 312,	// 赛车升级
        EGLC_RacingCarChangeAlone = 313,	// 赛车分割
        EGLC_UnlockHole = 314,	// 解锁车位
        EGLC_ChangeRolePhoto = 315,	// 更换头像
        EGLC_ChangeCarNickName = 316,		// 赛车改名
        EGLC_ChangeCarColor = 317,		// 赛车换颜色
        EGLC_DailyChampionshipsRacing = 318,	// 单排精英赛
        EGLC_MatchRec = 319,	// 改变胜场数与通用时间

        /// <summary>
        /// 320 continues the 3xx block after EGLC_MatchRec 319.
        /// </summary>
        EGLC_CarStarUpCardMix = 320,//赛车升星卡升级

        EGLC_GoodsExpired = 401,
        EGLC_ComposeCar = 402,
        EGLC_BuyCar = 403,	// 购买赛车
        EGLC_BuyGoods = 404,
        EGLC_RepaireGoods = 405,
        EGLC_Recharge = 406,
        EGLC_FreshCowry = 409,
        EGLC_DailyDraw = 410,
        EGLC_BuyActionForce = 411,
        EGLC_BuyHoleProp = 412,
        EGLC_ResetLevelModeTimes = 413,
        EGLC_ResetChampionshipsTimes = 414,

        EGLC_FriendApply = 501,
    }

    /// <summary>
    /// Server types run 1 to 15 with no gaps, with Unknown at 0.
    /// </summary>
    public enum EnumServerType
    {
        EST_Unknown = 0,
        EST_Admin = 1,	// 行政服务器
        EST_Proxy = 2,	// 代理服务器（连接缓冲服的单例）
        EST_ProxyAlloc = 3,	// 分配代理服务器（负责用户登陆请求）
        EST_Login = 4,	// 认证服务器（用户登陆认证）
        EST_Dbcache = 5,	// 缓冲服务器
        EST_Logic = 6,	// 逻辑服务器
        EST_Branch = 7,	// 分站服务器（逻辑服集群的一个单例）
        EST_Map = 8,	// 赛车服务器（逻辑服集群的赛车单例）
        EST_Rank = 9,	// 排名服务器（逻辑服集群的排行榜单例）
        EST_Fight = 10,	// 战斗服务器（逻辑服集群的战斗副本）
        EST_Guild = 11,	// 社团服务器（逻辑服集群的社团模块）
        EST_Chat = 12,	// 聊天服务器（逻辑服集群的聊天模块）
        EST_Gm = 13,	// GM服务器
        EST_UpDown = 14,	// 升降级服务器
        EST_Ad = 15,	// 广告服务器
    }

    public enum EnumLogoutReason
    {
        ELR_Unknown = 0,	// 未知
        ELR_ServerClose = 1,	// 服务器关闭
        ELR_UserSelfLogout = 2,	// 玩家主动退出
        ELR_UserDisconnect = 3,	// 玩家掉线
        ELR_DuplicateLogin = 4,	// 重复登录，顶号登出
        ELR_AgentNotify = 5,	// 来自代理的通知
        ELR_AgentConnectClosed = 6,	// 代理到路由的连接断开
        ELR_SessionOutTime = 7,	// 会话超时
        ELR_GmOper = 8,	// GM操作
    }

    /// <summary>
    /// Unlike most enums here, 0 is a real mode, DrivingLicenseTest, so a default EnumRacingMode
    /// reads as that mode. The 1 to 7 listed in PtChampionshipsInfo.RacingMode's comment are
    /// LivingRacing to MeanSpeedRacing, and BoosRacing is 8.
    /// </summary>
    public enum EnumRacingMode
    {
        ERM_DrivingLicenseTest = 0,		// 驾照考试
        ERM_LivingRacing = 1,		// 生存赛
        ERM_SpeedRacing = 2,		// 竞速赛
        ERM_MeleeRacing = 3,		// 混战赛
        ERM_DieOutRacing = 4,		// 死亡赛
        ERM_SpeedUpRacing = 5,		// 渐速赛
        ERM_ObstacleRacing = 6,		// 障碍赛
        ERM_MeanSpeedRacing = 7,		// 均速赛
        ERM_BoosRacing = 8,//BOSS赛
    }
    /// <summary>
    /// ERRT_Time to ERRT_LeftBloodRate are 1 to 5, the same numbers as DataStyle.RaceStarType's
    /// Time, Rank, AvgSpeed, LastTime and LastLifePercent, so a cast between the two keeps the
    /// matching kind.
    /// </summary>
    public enum EnumRacingResultType	// 赛车成绩记录类型
    {
        ERRT_Unknown = 0,
        ERRT_Time = 1,	// 时间
        ERRT_Ranking = 2,	// 名次
        ERRT_MeanSpeed = 3,	// 平均速度
        ERRT_LeftTime = 4,	// 剩余时间
        ERRT_LeftBloodRate = 5, // 剩余血量（百分比）
    }

    public enum EnumMapResultRankType
    {
        EMRT_Unknown = 0,
        EMRT_MapMinTime = 1,
        EMRT_MapAverageSpeed = 2,
        /// <summary>
        /// Other names the game uses: a result ranked by position is ranked by the best time, one
        /// ranked by average speed by the average speed.
        /// </summary>
        EMRRT_Rank = EMRT_MapMinTime,
        EMRRT_AvgSpeed = EMRT_MapAverageSpeed,
        rank = EMRT_MapMinTime,
        avgrank = EMRT_MapAverageSpeed,
        /// <summary>
        /// EMRT_Count is set to 3 explicitly, matching the three distinct numbers 0, 1 and 2, even
        /// though the aliases give the enum seven names besides EMRT_Count.
        /// </summary>
        EMRT_Count = 3,
    }

    /// <summary>
    /// EDRT_All is 4, a member of its own rather than a bit mask: 1 | 2 | 3 is 3, not 4, so
    /// checking for All takes an equality test.
    /// </summary>
    public enum EnumDailyRacingType
    {
        EDRT_Unknown = 0,
        EDRT_DailyRacing = 1,			// 单排赛
        EDRT_DailyChampionships = 2,			// 单排锦标赛
        EDRT_WorldBossFight = 3,			// 世界BOSS战
        EDRT_All = 4,			// 所有单排赛事
    }

    /// <summary>
    /// The numbers 2 to 4 match EnumDailyRacingType (DailyChampionships 2, WorldBossFight 3, All
    /// 4), but 1 differs: here it is Championships, there it is DailyRacing.
    /// </summary>
    public enum EnumAcceptRaceAwardType
    {
        EARAT_Unknow = 0,
        EARAT_Championships = 1,		// 锦标赛奖励
        EARAT_DailyChampionships = 2,		// 单排精英赛奖励
        EARAT_WorldBossFight = 3,		// 世界BOSS战奖励
        EARAT_All = 4,		// 所有赛事奖励
    }

    public enum EnumDropInteractType
    {
        EDIT_Unknown = 0,
        EDIT_PremierWin = 1,
        EDIT_TuiTu = 2,
        EDIT_Championships = 3,
        EDIT_DailyChampionships = 4,
        EDIT_DailyRaing = 5,
    }

    public enum EnumActivityType
    {
        EAT_Unknown = 0,
        EAT_GodOfWealth = 1,			// 财神驾到
        EAT_LevelUp = 2,			// 玩家升级
        EAT_DayPresent4Charge = 3,			// 天天有券
        EAT_GlobalPresent = 4,			// 全局赠送
        EAT_SignIn = 5,			// 每日签到
        EAT_ContinuousLoginDailyDraw = 6,			// 天天签到[只计算每天首次进入游戏的访问]
        EAT_ContinuousLogin = 7,			// 手气翻牌[根据活动开始时间,每次连续登录可以抽取1次]
        EAT_OnlineTimeAward = 8,			// 在线时长奖励
        EAT_InviteCodeUsedAward = 9,			// 邀请码奖励
    }

    /// <summary>
    /// Condition numbers come in groups: 1 to 14, 21 to 29, 31 and 41. The numbers 15 to 20, 30 and
    /// 32 to 40 have no member.
    /// </summary>
    public enum EnumTaskCondType
    {
        ETCT_Unknown = 0,
        ETCT_RoleLevel = 1,		// 玩家等级<param,at>
        ETCT_FriendNum = 2,		// 好友数量<param,ft>
        ETCT_ShiftTimes = 3,		// 本地换车次数<param,st>
        ETCT_StarTotalNum = 4,		// 八卦图通关总颗数<param,st>
        ETCT_CarNum = 5,		// 赛车总数量<param,st>
        ETCT_CarLevel = 6,		// 某一辆赛车等级<param,ct>
        ETCT_CarStarLevel = 7,		// 某一辆赛车星星等级<param,ct>
        ETCT_MaxSpeed = 8,		// 最佳时速<param,ms>
        ETCT_LevelMode = 9,		// 闯关模式<param,ln>
        ETCT_PassBaseLevel = 10,		// 任意基础关卡数量<param,st>
        ETCT_BindAccount = 11,		// 绑定账号<param,st>
        ETCT_ChangeRoleNameTimes = 12,		// 改变昵称次数<param,st>
        ETCT_ChangeRolePhotoTimes = 13,		// 改变头像次数<param,st>
        ETCT_GiveAppScore = 14,		// App评分<param,st>
        ETCT_UnbossLevelMode = 21,//普通闯关[param,st]
        ETCT_BossLevelMode = 22,//BOSS闯关[param,st]
        ETCT_ChampionshipsRacing = 23,//锦标赛系统[param,st]
        ETCT_PraiseFriend = 24,//赞[param,st]
        ETCT_CollectGoldFromCar = 25,//收取金币[param,st]
        ETCT_DailyDraw = 26,//每日抽奖[param,st]
        ETCT_WifiPlay = 27,//Wifi联机[param，st]
        ETCT_GiveActionForce = 28,//送体力[param,st]
        ETCT_Broad = 29,//发喇叭[param,st]
        ETCT_SharePhoto = 31,//分享照片[param,st]
        ETCT_NewGuide = 41,//新手引导[param,st]
    }

    /// <summary>
    /// EURT_Count is 7, one above EURT_PremierCupNum 6. Because 5 is unused, it is not the number
    /// of rank types, which is five besides Unknown.
    /// </summary>
    public enum EnumUserRankType
    {
        EURT_Unknown = 0,
        EURT_VisitedNum = 1,		// 車迹
        EURT_HouseValue = 2,		// 場館价值
        EURT_UserLevel = 3,		// 車手等級
        EURT_PraisedNum = 4,		// 赞
        EURT_PremierCupNum = 6,		// 車王杯
        EURT_Count = 7,
    }

    /// <summary>
    /// All is 0 in this enum and in EnumUserRoleUpdType, so a default update type is the All
    /// member.
    /// </summary>
    public enum EnumUserInfoUpdType
    {
        EUIUT_All = 0,
        EUIUT_LoginInfo = 1,	// 登录信息
        EUIUT_AccountInfo = 2,	// 账户信息
        EUIUT_OnlineInfo = 3,	// 在线信息
        EUIUT_State = 4,	// 玩家状态信息（防沉迷、封停信息）
        EUIUT_GagState = 5,	// 禁言信息（记录禁言时间）
    }

    public enum EnumUserRoleUpdType
    {
        EURUT_All = 0,
        EURUT_AllIns = 1,
        EURUT_RoleBase = 2,	// 车手基本信息
        EURUT_Member = 3,	// 用户会员信息
        EURUT_Money = 4,	// 玩家金钱信息
        EURUT_LevelInfo = 5,	// 车手等级信息
        EURUT_ActionInfo = 6,	// 车手行动信息
        EURUT_Protect = 7,	// 装备保护时间
        EURUT_HouseInfo = 8,	// 场馆信息
        EURUT_ValueData = 9,	// 玩家数值数据
        EURUT_ActionForce = 10,//打工币
        EURUT_RacingState = 11,//竞速状态信息
        EURUT_GuildInfo = 12,//社团信息
        EURUT_StaticNum = 13,//静态量信息
        EURUT_ActState = 14,	// 车手行动信息
        EURUT_RacingRole = 15,	// 车手赛车经纪人技能
    }

    public enum EnumUserCarUpdType
    {
        EUCUT_All = 0,
        EUCUT_RacingCar = 1,	// 赛车
    }

    /// <summary>
    /// Members follow their In, Out and Common headings in separate ranges: 1 to 24, 61 to 75 and
    /// 101 to 103. Inside the Out range, 66 and 70 to 72 are unused.
    /// </summary>
    public enum EnumUserGoodsInOutMode
    {
        EUGIOM_Unknown = 0,
        // In
        EUGIOM_MallBuy = 1,                         // 商城购买
        EUGIOM_TradeGet = 2,                        // 交易获得
        EUGIOM_SysPresent = 3,                      // 赠予系统
        EUGIOM_PlayerPresent = 4,                   // 赠予玩家
        EUGIOM_TaskGet = 5,                         // 任务获得
        EUGIOM_DropDown = 6,                        // 奖励掉落
        EUGIOM_EquipDown = 7,                       // 装备脱下
        EUGIOM_RoomUnset = 8,                       // 撤下场馆
        EUGIOM_ChestOpen = 9,                       // 宝箱开启
        EUGIOM_SysBack = 10,                        // 系统返还
        EUGIOM_ActiveCard = 11,                     // CDKEY激活
        EUGIOM_EventGet = 12,                       // 事件获得（排行榜等奖励）
        EUGIOM_ExchangeIn = 13,                     // 交换进入
        EUGIOM_MailAttachRecv = 14,                 // 邮件领取
        EUGIOM_LuckyDraw = 15,                      // 幸运抽奖
        EUGIOM_Activity = 16,                       // 活动
        EUGIOM_LevelMode = 17,                      // 闯关模式
        EUGIOM_ComposeCar = 18,                     // 合成赛车
        EUGIOM_DriveLicense = 19,                   // 驾照考试
        EUGIOM_DailyRacing = 20,                    // 单排
        EUGIOM_EquipUpStarLevel = 21,               // 装备升星
        EUGIOM_SignIn = 22,                         // 签到奖励
        EUGIOM_DailyChampionshipsRacing = 23,       // 单排精英赛
        EUGIOM_CarStarUpCardMix = 24,               // 赛车升星卡升级

        //=============================================
        // Out
        EUGIOM_GoodsUse = 61,                       // 商品使用
        EUGIOM_TradeOut = 62,                       // 交易卖出
        EUGIOM_GoodsBack = 63,                      // 商品返还
        EUGIOM_PresentPlayer = 64,                  // 赠予玩家
        EUGIOM_TaskOut = 65,                        // 任务释放
        EUGIOM_EquipUp = 67,                        // 装备穿上
        EUGIOM_RoomSet = 68,                        // 装备场馆
        EUGIOM_SysAdjust = 69,                      // 系统调整
        EUGIOM_ExchangeOut = 73,                    // 交换取出
        EUGIOM_MailAttachSend = 74,                 // 邮件附件
        EUGIOM_RacingCarUpStarLevel = 75,           // 赛事车星级升级

        //==========================================
        // Common
        EUGIOM_Renew = 101,                         // 续费合同
        EUGIOM_EquipChangeState = 102,              // 配件装备状态改变
        EUGIOM_RacingCarChangeInfo = 103,           // 赛车信息变化
    }

    public enum EnumUserRacingState
    {
        EURS_Unknown = 0,
        EURS_NoRacing = 1,		// 没有参赛
        EURS_NewGuideRacing = 2,		// 新手引导中
        EURS_LevelModeRacing = 3,		// 闯关模式中
        EURS_DriveLicenseRacing = 4,		// 驾照考试中
        EURS_ChampionshipsRacing = 5,		// 锦标赛
        EURS_DailyRacing = 6,		// 单排赛
        EURS_DailyChampionshipsRacing = 7,		// 单排精英赛
        EURS_WorldBossFight = 8,		// 世界BOSS战
    }

    /// <summary>
    /// UseLimit and State are bytes, so UseLimit holds at most 255 and State one of the codes in
    /// its comment. The times are strings whose format this struct does not fix.
    /// </summary>
    public struct PtActiveCardInfo
    {
        public int ActiveID;// 活动ID
        public string CardName;// 卡名
        public int CodeCapacity;// 卡码数
        public byte UseLimit;// 使用限制个数
        public int PresentGoodsID;// 赠予商品值
        public int PresentNum;// 赠予商品数量
        public string AddTime;// 添加时间
        public string StartTime;// 开始时间
        public string EndTime;// 结束时间
        public byte State;// 状态(0:停止 1:开始 2:无效)
        public string LastModTime;// 最终修改时间
    }

    // D2SReq
    public struct PtActivityInfo
    {
        public EnumActivityType ActivityType;		// 活动类型
        public int ActivityID;		// 活动ID
        public string ActivityName;		// 名称
        public string ActivityDescribe;		// 描述
        public byte DayLimitInGame;		// 当天限制[1=当天,0=启动开始]
        public string DayLimitBaseTime;		// 当天基础时间[如18:55:49]
        public string StartTime;		// 开始时间
        public string EndTime;		// 结束时间
        public byte NeedVip;		// 需要VIP[1=需要,0=不需要]
        public byte NeedMember;		// 需要成员[1=需要,0=不需要]
        public string CondDescribe;		// 条件描述
        public int CondValue1;		// 条件值1（各活动自行对应）
        public int CondValue2;		// 条件值2（各活动自行对应）
        public int CondValue3;		// 条件值3（各活动自行对应）
        public string AwardDescribe;		// 奖励描述
        public int AwardCash;		// 奖励赛车币
        public int AwardGold;		// 奖励金币
        public string AwardGoods;		// 奖励商品
    }

    /// <summary>
    /// price is text, while point and pkg_size are ints; the three targeting fields share the
    /// PtStringList type.
    /// </summary>
    public struct PtAdInfo
    {
        public string adid;
        public string adname;
        public string ad_copy;
        public string incentive_action;
        public string detail_incentive_action;
        public string logo_url;
        public string app_store_url;
        public string click_url;
        public string price;
        public int point;
        public int pkg_size;

        //设备及网络需求
        public PtStringList device_targeting;
        public PtStringList network_targeting;
        public PtStringList matching_requirements;
    }

    public struct PtBaseLevelInfo
    {
        public int BaseLevelID;
        /// <summary>
        /// char in C# is a 16-bit UTF-16 code unit, not a byte, so Difficulty holds one character
        /// rather than a small number.
        /// </summary>
        public char Difficulty;
        public int NeedDriveLicense;
        public int NeedPreBaseLevelID;
        public int NeedPreBaseLevelStarNum;
        public int GoldAward;
        public int ExpAward;
        public int CashAward;
        public int PatchAward;
    }

    public struct PtBuyColorForCarInfo
    {
        public int ColorID;
        public int GoodsID;
        public int ConsumedNum;
    }

    public struct PtCarExchangeInfo
    {
        public int TargetCarID;		// 目标赛车编号
        public byte ExchangeWay;		// 交换方式 1自动 2手动
        public byte CanUseCash;		// 可以用车币[1=可以，0=不可以]
        /// <summary>
        /// The four UseGoodsID and UseGoodsNum pairs are fixed slots rather than a list, so one
        /// exchange names at most four kinds of goods.
        /// </summary>
        public int UseGoodsID1;		// 使用商品编号1[赛车必须为赛车，其他可以为任意商品]
        public int UseGoodsNum1;		// 使用商品数量1
        public int UseGoodsID2;		// 使用商品编号2[赛车必须为赛车，其他可以为任意商品]
        public int UseGoodsNum2;		// 使用商品数量2
        public int UseGoodsID3;		// 使用商品编号3[赛车必须为赛车，其他可以为任意商品]
        public int UseGoodsNum3;		// 使用商品数量3
        public int UseGoodsID4;		// 使用商品编号4[赛车必须为赛车，其他可以为任意商品]
        public int UseGoodsNum4;		// 使用商品数量4
    }

    public struct PtCarInfo
    {
        //赛车信息
        public int CarID;
        public string CarName;
        public string Icon;
        public int CashPrice;
        public int GoldPrice;
        public int SellPrice;
        public string Describe;
        /// <summary>
        /// These six fields are bytes, so NeedRoleLevel and UseNeedRoleLevel cap at 255.
        /// </summary>
        public byte RecOperAct;
        public byte AvailableForCreateRole;
        public byte NeedRoleLevel;
        public int UnlockNeedCash;
        public byte UseNeedRoleLevel;
        public byte CanUpLevel;
        public byte BuyFlag;

        public string Data01;
        public string Data02;
        public string Data03;
        public string Data04;
        public string Data05;
        public string Data06;
        public string Data07;
        public string Data08;
        public string Data09;
        public string Data10;
    }

    public struct PtCashLogInfo
    {
        /// <summary>
        /// ID is a long, wider than the int UserID, and OperType is a byte code whose values are
        /// not listed here.
        /// </summary>
        public long ID;
        public int UserID;
        public string RoleName;
        public byte OperType;
        public int MoneyChanged;
        public int MoneyLeft;
        public string Remark;
        public string LogTime;
    }

    public struct PtChampionshipsGroupInfo
    {
        public int GroupID;
        public int ChampionshipsID;
        public int BestResult;		// 最佳成绩
        public PtChampionshipsUserList MemberList;		// 锦标赛成员列表
    }

    public struct PtChampionshipsInfo
    {
        public int ChampionshipsID;
        public string StartTime;
        public int ContinuedTime;
        /// <summary>
        /// AppearedDayOneWeek, PlayerLimitOneGroup and RacingCountLimit are bytes, so each caps at
        /// 255; ContinuedTime is an int whose unit is not stated here.
        /// </summary>
        public byte AppearedDayOneWeek;
        public byte PlayerLimitOneGroup;
        public byte RacingCountLimit;
        public int RegistrationFee;
        public int UsedActionForce;		// 用动力值
        public byte ResultAvailableType;		// 成绩有效类型(1=最近一次成绩,2=每次都有效)
        /// <summary>
        /// ResultJudgeCondition and the award fields below hold text, not numbers, even where the
        /// comment lists numeric codes.
        /// </summary>
        public string ResultJudgeCondition;		// 成绩评判条件(1=最小优先,2=小数优先,4=最大优先)
        public string GoldAward;		// 金币奖励列表
        public string ExpAward;		// 经验奖励列表
        public string CashAward;		// 车币奖励列表
        public string PatchAward;		// 代金奖励列表
        public string SubAwardItemList;		// 副奖励物品列表
        public string ChampionshipsAwardList;		// 锦标赛奖励列表
        // 锦标赛策划所需要字段
        public EnumRacingMode RacingMode;		// 竞速模式（1生存赛、2竞速赛、3混战赛、4死亡赛、5渐速赛、6障碍赛、7均速赛）
        /// <summary>
        /// MapID here is a string that holds a list of maps, unlike the int MapID in
        /// PtCntDailyRaceInfo.
        /// </summary>
        public string MapID;		// 赛车地图编号列表
        public int CarGrade;		// 赛车等级（车迹,≤cg）
        public int CarClass;		// 赛车类型（不限制=0）
        public int CarLimit;		// 赛车限制（0=无限制,1=1级赛车,2=2级碑车或赛事车,...）
        public int CircleNums;		// 比赛圈数
    }

    public struct PtChampionshipsUserAwardInfo
    {
        public int ChampionshipsID;
        public int MyBestResult;		// 我个人成绩（时间或名次）
        public int GroupBestResult;		// 我小组成绩（时间或名次）
        public int RankNo;
        public int GoldAward;
        public int ExpAward;
        public int CashAward;		// 车币
        public int PatchAward;		// 代金
        public PtUserGroupRankList GroupRankList;		// 小组排名列表
    }

    public struct PtChampionshipsUserInfo
    {
        public int UserID;
        public byte IsVip;
        public string MemberExpireTime;
        public string RoleName;
        public byte Gender;
        public string Icon;
        /// <summary>
        /// Level and RacedTimes are bytes, so each caps at 255; the two best-result fields are
        /// ints.
        /// </summary>
        public byte Level;
        public int ChampionshipsID;
        public byte RacedTimes;		// 参赛次数
        public int MyBestResult;		// 个人最佳成绩
        public byte RacingState;		// 参赛状态
        public int GroupID;
        public int GroupBestResult;		// 小组最佳成绩
        public int RankNo;		// 排名名次
        public byte IsAcceptAward;		// 领取标志
        public byte IsHistoryRecord;		// 是否历史记录
        public string RecordDate;		// 记录日期
    }

    public struct PtCntAcceptRaceAwardInfo
    {
        public EnumAcceptRaceAwardType RaceAwardType;		// 赛事奖励记录类型
        public int RaceID;		// 赛事编号
        public string RaceDate;		// 赛事日期（yyyy-mm-dd）
        public int RankNo;		// 个人名次
        public PtIntKeyValueList AwardList;		// 奖励列表
        public string Param;		// 扩展参数
    }

    public struct PtCntActivityInfo
    {
        public EnumActivityType ActivityType;		// 活动类型
        public int ActivityID;		// 活动编号
        public string ActivityName;		// 名称
        public string ActivityDescribe;		// 描述
        public string ActivityStartTime;		// 开始时间
        public string ActivityEndTime;		// 结束时间
        public byte NeedVip;		// 需要VIP[1=需要,0=不需要]
        public byte NeedMember;		// 需要成员[1=需要,0=不需要]
        public string CondDescribe;		// 条件描述
        public string AwardDescribe;		// 奖励描述
        public string ActiveParam;		// 活跃参数（各活动自行解析）
        public byte State;		// 返回状态[0=未知,1=已经开启,2=已经开始或未开启,3=玩家条件达成,4=已经领取有效奖励,5=已经领取无效奖励,6=已经结束]
    }

    public struct PtCntCarMallInfo
    {
        public int CarItemID;
        public int CurrCashPrice;		// 现价车币
        public int CurrGoldPrice;		// 现价金币
    }

    public struct PtCntDailyRaceInfo
    {
        public EnumDailyRacingType DailyRaceType;		// 赛事类型
        public int DailyRaceID;		// 赛事编号
        public byte IsStart;		// 启动标志[0=已结束,1=已启动]
        /// <summary>
        /// CoolTime is in seconds and MyResult in milliseconds, so a MyResult of 83500 is 83.5 s.
        /// MapID uses 0 as its invalid value, so 0 cannot name a real scene.
        /// </summary>
        public int CoolTime;		// 距离开始时间（s）
        public int MyResult;		// 我的赛事成绩（时间，单位：毫秒）
        public int MyRankNo;		// 我的排名名次
        public int MapID;		// 场景ID（无效值为0）
        public string param;		// 参数列表
    }

    public struct PtCntGoodsMallInfo
    {
        /// <summary>
        /// ViewClass is text, not an EnumGoodsClass value, and NeedMallLevel is a byte capped at
        /// 255.
        /// </summary>
        public string ViewClass;
        public int GoodsID;
        public byte NeedMallLevel;
        /// <summary>
        /// Each currency has both a current and an old price, and IsDiscount, IsHotSell and
        /// IsNewSell are byte flags beside them.
        /// </summary>
        public int CurrCashPrice;
        public int OldCashPrice;
        public int CurrGoldPrice;
        public int OldGoldPrice;
        public byte IsDiscount;
        public byte IsHotSell;
        public byte IsNewSell;
    }

    public struct PtCntMailAttachSendInfo
    {
        public int GoodsID;
        public string UniqueID;
        public int Num;
    }

    public struct PtCntUserBroadCommentInfo
    {
        public long BroadID;		// 喇叭编号
        public int CommentID;		// 评论编号
        public int SendUserID;		// 发送方玩家编号
        public string SendRoleName;		// 发送方玩家名称
        public byte SendIsVip;		// 发送方会员VIP状态[1=会员VIP,0=正常]
        public string SendMemberExpireTime;		// 发送方会员到期时间
        /// <summary>
        /// The codes 1, 2 and 0 are the same numbers as EGender.Male, Female and Unknown in
        /// DataStyle.
        /// </summary>
        public byte SendGender;		// 发送方性别（1=男,2=女,0=未知）
        public string SendIcon;		// 发送方头像值
        public byte SendLevel;		// 发送方车手等级
        public string CommentContext;		// 评论内容
        public string SendTime;		// 发送时间
        public byte State;		// 状态[0=未知,1=未读,2=已读,2=已删除]
    }
}
