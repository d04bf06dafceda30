namespace protocol
{
	/// <summary>
	/// 世界Boss争霸战的Buff信息，暂时只提供战场内购买
	/// </summary> 
	public struct PtWorldBossFightBuffInfo
	{ 
		/// <summary> 该玩家使用Buff的次数 </summary> 
		public byte UseBuffTimes;
		/// <summary> Buff增益效果 </summary> 
		public string BuffAddition;
		/// <summary> 物品ID </summary> 
		public int ConsumeItemID;
		/// <summary> 数量 </summary> 
		public int ConsumeNum;
		/// <summary> 冷却时间，秒为单位 </summary> 
		public int CoolTimes;
	}
}
