namespace protocol
{
	/// <summary>
	/// 用户账户服务端信息
	/// </summary> 
	public struct PtUserSvrInfo
	{ 
		/// <summary> 用户ID </summary> 
		public int UserID;
		/// <summary> 登录名 </summary> 
		public string LoginName;
		/// <summary> 机器码 </summary> 
		public string MacCode;
		/// <summary> 是否是GM, 1 是, 0 否 </summary> 
		public byte IsGM;
		/// <summary> 登录时间 </summary> 
		public string LoginTime;
		/// <summary> 登录IP </summary> 
		public string LoginIP;
		/// <summary> 登录端口 </summary> 
		public short LoginPort;
		/// <summary> 报备注信息 </summary> 
		public string Remark;
		/// <summary> 分配服务器列表 </summary> 
		public PtKeyValueList AllocSvrList;
	}
}
