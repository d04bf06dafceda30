namespace protocol
{
	/// <summary>
	/// 世界Boss争霸战基本信息
	/// </summary> 
	public struct PtWorldBossFightInfo
	{ 
		/// <summary> 争霸战编号 </summary> 
		public int WorldBossFightID;
		/// <summary> 本场争霸战出现的日期，0 表示出现在周日，配表 </summary> 
		public byte AppearedDayOneWeek;
		/// <summary> 开始时间，配表:2011-11-11 12:00:00 </summary> 
		public string StartTime;
		/// <summary> 持续时间，秒，配表 </summary> 
		public int ContinuedTime;
		/// <summary> 消耗的行动力，配表 </summary> 
		public int UsedActionForce;
		/// <summary> 游戏币奖励系数，配表 </summary> 
		public string GoldAwardRate;
		/// <summary> 赛车模式，赛道模式必须是BOSS挑战赛 </summary> 
		public EnumRacingMode RacingMode;
		/// <summary> 赛道编号，可以为多个，分隔 </summary> 
		public string MapID;
		/// <summary> BOSS单圈阻挡时间，单位秒 </summary> 
		public int CircleNums;
		/// <summary> BOSSID </summary> 
		public int BossID;
		/// <summary> BOSS的血量 </summary> 
		public int BossBlood;
		/// <summary> BOSS攻击时间,攻击时间为冷却时间，前后有2秒的提示时间 </summary> 
		public int BossAttackTime;
		/// <summary> 争霸战冷却时间 </summary> 
		public int FightCoolTime;
		/// <summary> 立即开始所需的现金 </summary> 
		public int FastStartConsumeCash;
		/// <summary> 成功后的排名奖励信息，格式:排名@游戏币奖励@经验奖励@现金奖励@点卷奖励，多段分隔;分隔 </summary> 
		public string RankAward;
	}
}
