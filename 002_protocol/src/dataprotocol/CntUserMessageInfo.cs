using System;
using protocol;

namespace dataprotocol
{
    /// <summary>
    /// 用户私信
    /// </summary>
    public class CntUserMessageInfo
    {
        /// <summary>
        /// 私信ID
        /// </summary>
        public Int64 MessageID;

        /// <summary>
        /// 发送者ID
        /// </summary>
        public Int32 SendUserID;

        /// <summary>
        /// 发送者角色名
        /// </summary>
        public String SendRoleName;

        /// <summary>
        /// 发送者性别
        /// </summary>
        public DataStyle.EGender SendGender;

        /// <summary>
        /// 发送者头像
        /// </summary>
        public String SendIcon;

        /// <summary>
        /// 私信内容
        /// </summary>
        public String Context;

        /// <summary>
        /// 发送时间
        /// </summary>
        public String SendTime;

        /// <summary>
        /// 是否已读 0-未读 1-已读
        /// </summary>
        public Boolean IsReaded;

        /// <summary>
        /// 锁定私信 -1-未锁定 1-锁定
        /// </summary>
        public Byte IsHolded;
    }
}
