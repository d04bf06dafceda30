using System;
using System.Collections.Generic;
using protocol;

namespace dataprotocol
{
    /// <summary>
    /// 用户邮件
    /// </summary>
    public class CntUserMailInfo
    {
        /// <summary>
        /// 邮件序列号
        /// </summary>
        public Int64 MailID;

        /// <summary>
        /// 发送者UserID
        /// </summary>
        public Int32 SendUserID;

        /// <summary>
        /// 发送者角色名
        /// </summary>
        public String SendRoleName;

        /// <summary>
        /// 性别
        /// </summary>
        public Byte SendGender;

        /// <summary>
        /// 发送者头像
        /// </summary>
        public String SendIcon;

        /// <summary>
        /// 邮件标题
        /// </summary>
        public String Title;

        /// <summary>
        /// 邮件内容
        /// </summary>
        public String Context;

        /// <summary>
        /// 是否有附件
        /// </summary>
        public Byte HasAttach;

        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime SendTime;

        /// <summary>
        /// 是否已读
        /// </summary>
        public Byte IsReaded;

        /// <summary>
        /// 是否锁定
        /// </summary>
        public Byte IsHolded;

        /// <summary>
        /// Attachments of this mail; expected to be empty when HasAttach is 0.
        /// </summary>
        public List<CntUserMailAttachInfo> AttachList;
    }
}
