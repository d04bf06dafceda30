using System;
using protocol;

namespace dataprotocol
{
    /// <summary>
    /// 玩家间广播
    /// </summary>
    public class CntUserBroadInfo
    {
        /// <summary>
        /// Server id of the broadcast; comments refer back to it through
        /// CntUserBroadCommentInfo.BroadID.
        /// </summary>
        public Int64 BroadID;

        /// <summary>
        /// 语言类型 0-简体中文 1-繁体中文 2-韩文 3-英文 5-其他
        /// </summary>
        public String LangType;

        /// <summary>
        /// UserID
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
        public String SendMemberExpireTime;

        /// <summary>
        /// 发送者性别
        /// </summary>
        public DataStyle.EGender SendGender;

        /// <summary>
        /// 发送者头像
        /// </summary>
        public String SendIcon;

        /// <summary>
        /// 发送者等级
        /// </summary>
        public Byte SendLevel;

        /// <summary>
        /// 广播内容	
        /// </summary>
        public String BroadContext;

        /// <summary>
        /// 发送时间
        /// </summary>
        public String SendTime;

        /// <summary>
        /// 广播状态 0-审核中 1-已审核
        /// </summary>
        public Byte State;

        /// <summary>
        /// 广播状态改变时间 
        /// </summary>
        public String StateChangeTime;

        /// <summary>
        /// 是否置顶 0-否 1-是
        /// </summary>
        public Byte SetTop;

        /// <summary>
        /// 被置顶的时间
        /// </summary>
        public String SetTopTime;

        /// <summary>
        /// 评论统计
        /// </summary>
        public Int32 C_CommentCount;
    }
}
