using System;

namespace dataprotocol
{
    /// <summary>
    /// 在线用户
    /// </summary>
    public class CntOnlineUserInfo
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public Int32 UserID;

        /// <summary>
        /// 昵称
        /// </summary>
        public String RoleName;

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
    }
}
