namespace protocol
{
	/// <summary>
	/// 角色资料修改列表
	/// </summary> 
	public struct PtUserRoleModifyInfo
	{ 
		/// <summary> 性别, 0 男 1 女 </summary> 
		public byte Gender;
		/// <summary> 生日YYYYMMDD </summary> 
		public string Birthday;
		/// <summary> 年龄 </summary> 
		public int Age;
		/// <summary> 血型 </summary> 
		public string Blood;
		/// <summary> 国家 </summary> 
		public string Country;
		/// <summary> 城市 </summary> 
		public string City;
		/// <summary> 简介签名 </summary> 
		public string Signature;
	}
}
