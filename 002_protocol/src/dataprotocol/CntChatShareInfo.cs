using System;

namespace dataprotocol
{
    /// <summary>
    /// A chat message; unlike broadcasts, its times are DateTime values rather than strings.
    /// </summary>
    public class CntChatShareInfo
    {
        /// <summary>
        /// Server id of the chat message.
        /// </summary>
        public Int64 ChatID;
        
        /// <summary>
        /// 语言类型 0-简体中文 1-繁体中文 2-韩文 3-英文 4-德文 5-其他
        /// </summary>
        public String LangType;
        
        /// <summary>
        /// 发送者ID
        /// </summary>
        public Int32 SendUserID;

        /// <summary>
        /// 发送者角色名
        /// </summary>
        public String SendRoleName;

        /// <summary>
        /// 发送者是否VIP
        /// </summary>
        public Byte SendIsVip;

        /// <summary>
        /// 会员有效期
        /// </summary>
        public DateTime SendMemberExpireTime;

        /// <summary>
        /// 发送性别
        /// </summary>
        public DataStyle.EGender SendGender;

        /// <summary>
        /// 头像
        /// </summary>
        public String SendIcon;

        /// <summary>
        /// 等级
        /// </summary>
        public Byte SendLevel;

        /// <summary>
        /// 聊天内容
        /// </summary>
        public String Context;

        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime SendTime;

        /// <summary>
        /// 聊天聊天状态 0-审核中 1-已审核
        /// </summary>
        public Byte State;

        /// <summary>
        /// 聊天状态改变时间 
        /// </summary>
        public DateTime StateChangeTime;

        /// <summary>
        /// 是否置顶 0-否 1-是
        /// </summary>
        public Byte SetTop;

        /// <summary>
        /// 被置顶的时间
        /// </summary>
        public DateTime SetTopTime;

        /// <summary>
        /// 评论统计
        /// </summary>
        public int C_CommentCount;

        /// <summary>
        /// 阅读统计
        /// </summary>
        public Int32 IsReaded;
    }
}
