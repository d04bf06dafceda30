namespace protocol
{
	/// <summary>
	/// 角色信息列表
	/// </summary> 
	public struct PtUserRoleInfo
	{ 
		/// <summary> 用户ID </summary> 
		public int UserID;
		/// <summary> 玩家的游戏ID </summary> 
		public int HouseNo;
		/// <summary> 角色名 </summary> 
		public string RoleName;
		/// <summary> 角色的创建时间 </summary> 
		public string CreateTime;
		/// <summary> 性别, 0 男 1 女 </summary> 
		public byte Gender;
		/// <summary> 角色头像 </summary> 
		public string Icon;
		/// <summary> 生日YYYYMMDD </summary> 
		public string Birthday;
		/// <summary> 血型 </summary> 
		public string Blood;
		/// <summary> 国家 </summary> 
		public string Country;
		/// <summary> 城市 </summary> 
		public string City;
		/// <summary> 简介签名 </summary> 
		public string Signature;
		/// <summary> “准备”的标语（集结号） </summary> 
		public string ReadyCatchline;
		/// <summary> “超越、省着点用等”标语（集结号） </summary> 
		public string OverTakeCatchline;
		/// <summary> 操作类型 </summary> 
		public EnumGameOperType OperType;
		/// <summary> 邀请码 </summary> 
		public string UsedInviteCode;
		/// <summary> 会员过期时间 </summary> 
		public string MemberExpireTime;
		/// <summary> 游戏币 </summary> 
		public int Gold;
		/// <summary> 小金库现有游戏币数量 </summary> 
		public int GoldBag;
		/// <summary> 领取小金库游戏币时间 </summary> 
		public string TakeGoldBagTime;
		/// <summary> 小金库等级 </summary> 
		public byte GoldBagLvl;
		/// <summary> 点券 </summary> 
		public int Patch;
		/// <summary> 玩家的级数 </summary> 
		public byte Level;
		/// <summary> 玩家的经验 </summary> 
		public int Exp;
		/// <summary> 房屋保护过期时间 </summary> 
		public string ProtectEndTime;
		/// <summary> 房屋财富值 </summary> 
		public int HouseWorth;
		/// <summary> 玩家房屋当日被浏览次数 </summary> 
		public int VisitedToday;
		/// <summary> 房屋上一次浏览时间 </summary> 
		public string LastVisitedTime;
		/// <summary> 玩家房屋历史被浏览次数 </summary> 
		public int VisitedTotal;
		/// <summary> 玩家房屋历史被赞美的次数 </summary> 
		public int HousePraisedTimes;
		/// <summary> 玩家房屋的综合评分 </summary> 
		public int HouseScore;
		/// <summary> 玩家总部杯数量 </summary> 
		public int PremierCup;
		/// <summary> 玩家的壁纸ID </summary> 
		public int WallPaperID;
		/// <summary> 房屋壁纸的唯一标识 </summary> 
		public string WallPaperUniqueID;
		/// <summary> 房屋壁纸过期时间 </summary> 
		public string WallPaperExpireTime;
		/// <summary> 已开放的展厅位置数量，32#展厅的位置数量是6个 </summary> 
		public byte OpenedCarShowNum;
		/// <summary> 拥有过赛车（含已解体）的赛车种类集合，赛车种类之间用逗号分开，如1，2，3，5 </summary> 
		public string OnceHasCarBreeds;
		/// <summary> 是否已设置现金奖励时间，1 已设置，0 否 </summary> 
		public string HasFreshCowryTimeSet;
		/// <summary> 当前使用的赛车类型ID </summary> 
		public int CurrUserCarID;
		/// <summary> 赛手编号 </summary> 
		public int RacingRoleID;
		/// <summary> 赛车手的唯一标识 </summary> 
		public string RacingRoleUniqueID;
		/// <summary> 赛车手的过期时间 </summary> 
		public string RacingRoleExpireTime;
		/// <summary> 赛车帽子样式ID </summary> 
		public int HatID;
		/// <summary> 帽子的唯一标识 </summary> 
		public string HatUniqueID;
		/// <summary> 赛车帽子的过期时间 </summary> 
		public string HatExpireTime;
		/// <summary> 玩家完成入门向导到第几步，客户端AI控制场景跳转 </summary> 
		public short NewGuidePos;
		/// <summary> 玩家的明星数 </summary> 
		public int StarNum;
		/// <summary> 玩家的驾驶等级 </summary> 
		public int DriveLevel;
		/// <summary> 当前可以由草根到正式的驾校等级 </summary> 
		public int CanTestDriveLevel;
		/// <summary> 用户当前的行动力 </summary> 
		public int CurrActionForce;
		/// <summary> 用户每天的行动力上限 </summary> 
		public int ActionForceLimit;
		/// <summary> 用户行动力回复时间 </summary> 
		public string ActionForceResumeTime;
		/// <summary> 用户每次行动力回复的时间间隔 </summary> 
		public int ActionForceResumeInterval;
		/// <summary> 用户比赛状态 </summary> 
		public EnumUserRacingState UserRacingState;
		/// <summary> 当日日常任务连胜次数 </summary> 
		public int DailyRacingContinueTimes;
		/// <summary> 日常任务上一次比赛产生星星时间 </summary> 
		public string LastDailyRacingTime;
		/// <summary> 静晶当前日常任务星级 </summary> 
		public byte DailyRacingStarNum;
		/// <summary> 静晶当前日常任务赛道 </summary> 
		public int DailyRacingMapID;
		/// <summary> 静晶当前日常任务敌手赛车 </summary> 
		public int DailyRacingCarID;
		/// <summary> 所在的帮会编号 </summary> 
		public int InGuildID;
		/// <summary> 帮会名 </summary> 
		public string InGuildName;
		/// <summary> 帮会旗号 </summary> 
		public int InGuildFlag;
		/// <summary> 在帮会中的职务 </summary> 
		public byte InGuildPost;
		/// <summary> 我的朋友数 </summary> 
		public int FriendNum;
		/// <summary> 我的最大朋友关系 </summary> 
		public int MaxRelationShip;
		/// <summary> 我已经充值的金额 </summary> 
		public int ChargedCash;
		/// <summary> 访问状态, 0 访客, 1 主人 </summary> 
		public EnumRoleActState ActState;
		/// <summary> 玩家房屋被哪个玩家访问中 </summary> 
		public int VisitedUserID;
		/// <summary> 是否回访, 0 不是(首次访问), 1 是回访 </summary> 
		public byte IsReturnVisit;
		/// <summary> 用户关卡模式分数列表 </summary> 
		public PtUserLevelModeScoreList LevelModeScoreList;
		/// <summary> 用户展厅赛车列表 </summary> 
		public PtUserCarList CarList;
		/// <summary> 用户游戏币背包 </summary> 
		public PtUserGoodsList GoodsBag;
		/// <summary> 用户特殊道具背包（可以兑换的道具） </summary> 
		public PtUserExchangeTypeGoodsList ExchangeTypeGoodsBag;
		/// <summary> 玩家操作活动列表 </summary> 
		public PtUserOperActList OperActList;
		/// <summary> 用户的地图结果列表 </summary> 
		public PtUserMapResultList MapResultList;
		/// <summary> 用户的任务列表 </summary> 
		public PtUserTaskList TaskList;
	}
}
