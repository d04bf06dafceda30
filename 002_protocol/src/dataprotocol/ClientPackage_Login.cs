using System;
using protocol;

namespace dataprotocol
{
    /// <summary>
    /// 用户角色创建请求包
    /// 这个Class中的属性名称与服务器端Mapping表中的代码名称间有对应关系
    /// 因为会使用Reflection生成对象数据
    /// </summary>
    public class UserRoleCreateInfo{
		/// <summary>
		/// 用户角色名称
		/// </summary>
		public string RoleName;
		/// <summary>
		/// 用户性别
		/// </summary>
		public Byte Gender;
		/// <summary>
		/// Field names must match the server's mapping table because values are filled in by
		/// reflection; renaming one breaks creation.
		/// </summary>
		public string Icon;
        public int RacingRoleID;
        public int RacingCarID;
	}

	/// <summary>
	/// 用户角色信息修改请求包
	/// 这个Class中的属性名称与服务器端Mapping表中的代码名称间有对应关系
	/// 因为会使用Reflection生成对象数据
	/// </summary>
	public class UserRoleModifyInfo
	{
		/// <summary>
		/// 用户性别
		/// </summary>
		public Byte Gender;
	}

}
