using System;
using protocol;

namespace dataprotocol
{
    /// <summary>
    /// 公会成员信息
    /// </summary>
    public class GuildMemberInfo
    {
        /// <summary>
        /// 公会ID
        /// </summary>
        public int GuildID;

        /// <summary>
        /// The user this membership row belongs to, within the guild given by GuildID.
        /// </summary>
        public int UserID;

        /// <summary>
        /// 玩家名称
        /// </summary>
        public String C_RoleName;

        /// <summary>
        /// 玩家性别
        /// </summary>
        public Byte C_Gender;

        public String C_Icon;

        /// <summary>
        /// 玩家等级
        /// </summary>
        public Byte C_Level;

        /// <summary>
        /// 会员到期时间
        /// </summary>
        public String C_MemberExpireTime;

        /// <summary>
        /// 是否是VIP
        /// </summary>
        public Byte C_IsVip;

        /// <summary>
        /// 贡献
        /// </summary>
        public int C_Contribution;

        /// <summary>
        /// 加入时间
        /// </summary>
        public String JoinTime;

        /// <summary>
        /// 职位 0-会长|1-副会长|2-守护者|3-精英|4-成员
        /// </summary>
        public EnumGuildPostType GuildPost;

        /// <summary>
        /// 是否在线
        /// </summary>
        public Byte C_IsOnline = 0;

        /// <summary>
        /// Lock flag of the member, with C_LockTime giving when the lock was set; both default to 0
        /// or null until the server fills them.
        /// </summary>
        public Byte C_IsLocked = 0;

        public String C_LockTime;
    }

    /// <summary>
    /// Guild summary; the fields prefixed with C_ are filled in by the server alongside the stored
    /// guild columns.
    /// </summary>
    public class GuildInfo
    {
        /// <summary>
        /// 公会ID
        /// </summary>
        public int GuildID;

        /// <summary>
        /// 公会名称
        /// </summary>
        public String GuildName;

        /// <summary>
        /// 公会等级
        /// </summary>
        public Byte Level;

        /// <summary>
        /// 公会经验
        /// </summary>
        public int Exp;

        /// <summary>
        /// 升级所需经验
        /// </summary>
        public int C_UpdNeedExp;

        /// <summary>
        /// 创建者
        /// </summary>
        public int CreateUserID;

        /// <summary>
        /// 创建者昵称
        /// </summary>
        public String C_CreateRoleName;

        /// <summary>
        /// 创建时间
        /// </summary>
        public String CreateTime;

        /// <summary>
        /// 会长
        /// </summary>
        public int C_ChairUserID;

        /// <summary>
        /// 会长昵称
        /// </summary>
        public String C_ChairRoleName;

        /// <summary>
        /// 公会名旗
        /// </summary>
        public int GuildFlag;

        /// <summary>
        /// 公会宗旨
        /// </summary>
        public string GuildPurpose;

        /// <summary>
        /// 公会公告
        /// </summary>
        public string GuildBroad;

        /// <summary>
        /// 会员数
        /// </summary>
        public int C_MemberCount;

        /// <summary>
        /// 会员限制
        /// </summary>
        public int C_MaxMemberLimit;

        /// <summary>
        /// 申请验证方式 0-无需验证 1-验证
        /// </summary>
        public Byte JoinAuditType;

        /// <summary>
        /// 状态 0-正常 1-冻结
        /// </summary>
        public Byte C_State;
    }

    /// <summary>
    /// A pending request from one user to join one guild, identified by the pair GuildID and
    /// UserID.
    /// </summary>
    public class GuildJoinApplyInfo
    {
        public int GuildID;

        public int UserID;

        /// <summary>
        /// 玩家昵称
        /// </summary>
        public String C_RoleName;

        /// <summary>
        /// 玩家性别
        /// </summary>
        public Byte C_Gender;

        public String C_Icon;

        /// <summary>
        /// 玩家等级
        /// </summary>
        public Byte C_Level;

        /// <summary>
        /// 会员到期时间
        /// </summary>
        public String C_MemberExpireTime;

        /// <summary>
        /// 玩家是否VIP
        /// </summary>
        public Byte C_IsVip;

        /// <summary>
        /// 申请时间
        /// </summary>
        public String ApplyTime;
    }

}
