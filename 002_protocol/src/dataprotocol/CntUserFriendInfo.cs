using System;
using protocol;

namespace dataprotocol
{
    /// <summary>
    /// 用户好友信息
    /// </summary>
    public class CntUserFriendInfo
    {
        /// <summary>
        /// 好友用户ID
        /// </summary>
        public Int32 FriendUserID;

        /// <summary>
        /// 添加好友时间
        /// </summary>
        public DateTime AddTime;

        /// <summary>
        /// 添加好友来源
        /// </summary>
        public String AddSource;
        /// <summary>
        /// 关联的角色名
        /// </summary>
        public String RoleName;

        /// <summary>
        /// 0-非VIP 1-VIP
        /// </summary>
        public Byte IsVip;

        /// <summary>
        /// 会员有效期
        /// </summary>
        public DateTime MemberExpireTime;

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
        /// 最后退出时间
        /// </summary>
        public DateTime LastLogoutTime;

        /// <summary>
        /// 好友是否在线
        /// </summary>
        public Byte C_IsOnline;
    }
}
