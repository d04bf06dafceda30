namespace protocol
{
	/// <summary>
	/// 世界Boss争霸战玩家信息，该信息进入战场登记即生成。在线查询时，IsHistoryRecord=0，历史数据中IsHistoryRecord=1
	/// </summary> 
	public struct PtWorldBossFightUserInfo
	{ 
		/// <summary> 角色ID </summary> 
		public int UserID;
		/// <summary> 是否VIP, 1 是 0 否 </summary> 
		public byte IsVip;
		/// <summary> VIP过期时间，非VIP可为空 </summary> 
		public string MemberExpireTime;
		/// <summary> 角色名 </summary> 
		public string RoleName;
		/// <summary> 性别, 0 男 1 女 </summary> 
		public byte Gender;
		/// <summary> 头像 </summary> 
		public string Icon;
		/// <summary> 玩家级数 </summary> 
		public byte Level;
		/// <summary> 争霸战编号 </summary> 
		public int WorldBossFightID;
		/// <summary> 玩家的结果，存储为int，客户端根据类型解析 </summary> 
		public int MyResult;
		/// <summary> 名次，为0时，表示榜外 </summary> 
		public int RankNo;
		/// <summary> 是否历史记录，0 表示在线实时查询，1 表示历史入库的 </summary> 
		public byte IsHistoryRecord;
		/// <summary> 是否已领取奖励信息，一个圈对象挑战玩家只能领取一次，0 未领取 1 已领取 </summary> 
		public byte IsAcceptAward;
		/// <summary> 记录时间YYYY-MM-DD </summary> 
		public string RecordDate;
		/// <summary> 一个BOSS攻击周期的挑战赛比赛次数上限 </summary> 
		public byte RacedTimes;
		/// <summary> 玩家在比赛中的当前状态，1 比赛中 0 冷却 </summary> 
		public byte RacingState;
		/// <summary> 下次挑战赛的时间 </summary> 
		public string NextPlayTime;
		/// <summary> 玩家当前周期买了多少次Buff </summary> 
		public byte BuffTimes;
		/// <summary> 下次可以购买Buff的时间 </summary> 
		public string NextBuyBuffTime;
	}
}
