using System;
using protocol;
using UnityEngine;

namespace dataprotocol {
	/// <summary>
	/// 查看好友信息
	/// </summary>
	public class CntUserShareInfo {
		
		/// <summary>
		/// 用户ID
		/// </summary>
		public Int32 UserID;

        /// <summary>
        /// 角色名
        /// </summary>
        public String RoleName;

        /// <summary>
        /// 车管所房间号
        /// </summary>
        public Int32 HouseNo;

        /// <summary>
        /// 性别
        /// </summary>
        public DataStyle.EGender Gender;

        /// <summary>
        /// 头像
        /// </summary>
        public String Icon;

        /// <summary>
        /// 等级
        /// </summary>
        public Byte Level;

        /// <summary>
        /// 1-VIP 0-非VIP
        /// </summary>
        public Byte IsVip;

        /// <summary>
        /// 会员有效期
        /// </summary>
        public DateTime MemberExpireTime;

        /// <summary>
        /// 最后退出时间
        /// </summary>
        public DateTime LastLogoutTime;

        /// <summary>
        /// 是否在线
        /// </summary>
        public Byte C_IsOnline;
        /// <summary>
        /// 拥有的赛车的类型，以逗号分割
        /// </summary>
        public string RacingCarItemIdSet;
	}
}
