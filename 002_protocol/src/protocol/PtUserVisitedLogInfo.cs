namespace protocol
{
	/// <summary>
	/// 用户回访日志列表
	/// </summary> 
	public struct PtUserVisitedLogInfo
	{ 
		/// <summary> 被访问用户ID </summary> 
		public int UserID;
		/// <summary> 访客ID </summary> 
		public int VisitUserID;
		/// <summary> 最后一次访问时间 </summary> 
		public string VisitTime;
		/// <summary> 是否会员, 1 yes, 0 no </summary> 
		public byte IsVip;
		/// <summary> 会员到期时间 </summary> 
		public string MemberExpireTime;
		/// <summary> 角色名 </summary> 
		public string RoleName;
		/// <summary> 游戏IDS号 </summary> 
		public int HouseNo;
		/// <summary> 性别, 0 男 1 女 </summary> 
		public byte Gender;
		/// <summary> 生日 </summary> 
		public string Birthday;
		/// <summary> 国家 </summary> 
		public string Country;
		/// <summary> 城市 </summary> 
		public string City;
		/// <summary> 角色头像 </summary> 
		public string Icon;
		/// <summary> 角色等级 </summary> 
		public byte Level;
		/// <summary> 访客拥有的赛车编号列表, 编号之间用|分隔 </summary> 
		public string CarItemIdSet;
	}
}
