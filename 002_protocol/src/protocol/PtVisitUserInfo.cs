namespace protocol
{
	/// <summary>
	/// 回访用户列表
	/// </summary> 
	public struct PtVisitUserInfo
	{ 
		/// <summary> 用户ID </summary> 
		public int UserID;
		/// <summary> 玩家的游戏ID（和编号类似） </summary> 
		public int HouseNo;
		/// <summary> 是否有效会员, 1 是, 0 过期了 </summary> 
		public byte IsVip;
		/// <summary> 会员过期的时间点 </summary> 
		public string MemberExpireTime;
		/// <summary> 角色名 </summary> 
		public string RoleName;
		/// <summary> 角色的性别 </summary> 
		public byte Gender;
		/// <summary> 角色的Icon </summary> 
		public string Icon;
		/// <summary> 角色的级数 </summary> 
		public byte Level;
	}
}
