namespace protocol
{
	/// <summary>
	/// 世界Boss争霸战玩家的奖励结果信息，用于VIP用户领取后，记录日志，客户端VIP在线领取
	/// </summary> 
	public struct PtWorldBossFightUserAwardInfo
	{ 
		/// <summary> 争霸战编号 </summary> 
		public int WorldBossFightID;
		/// <summary> 结果，存储为int，客户端根据类型解析 </summary> 
		public int MyResult;
		/// <summary> 名次 </summary> 
		public int RankNo;
		/// <summary> 游戏币奖励，根据存储的第一个存储的排名段，找到对应的范围开始值的百分比，例如配置1-99|国服50000,2-2|国服10000,3-3|国服10000\n，则RankNo=3，对应开始值为3，获得系数(3-3)，基数10000，获得10000游戏币 </summary> 
		public int GoldAward;
		/// <summary> 经验奖励，计算方式同游戏币 </summary> 
		public int ExpAward;
		/// <summary> 现金奖励，计算方式同游戏币 </summary> 
		public int CashAward;
		/// <summary> 点卷奖励，计算方式同游戏币 </summary> 
		public int PatchAward;
	}
}
