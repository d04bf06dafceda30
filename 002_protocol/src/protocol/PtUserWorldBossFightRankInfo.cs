namespace protocol
{
	/// <summary>
	/// 世界Boss排名信息，该信息为在线查询的结果，和历史结果一致
	/// </summary> 
	public struct PtUserWorldBossFightRankInfo
	{ 
		/// <summary> 排名，从1开始 </summary> 
		public int RankNo;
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
		/// <summary> 玩家的结果，存储为int，客户端根据类型解析 </summary> 
		public int RankInt;
	}
}
