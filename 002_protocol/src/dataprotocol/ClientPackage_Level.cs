using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

namespace dataprotocol
{
    /// <summary>
    /// 大关卡历史成绩
    /// </summary>
    public class CntBaseLevelInfo
    {
        /// <summary>
        /// Id of the large stage; Progress and LittleLevelList are both keyed by difficulty first.
        /// </summary>
        public int BaseID;

        /// <summary>
        /// 难度
        /// </summary>
        public int Difficult;

        /// <summary>
        /// 进度，key  难度，value  值为最后一个小关卡的星级
        /// </summary>
        public Dictionary<int, int> Progress;

        /// <summary>
        /// 是否开启
        /// </summary>
        public bool IsOpen = false;

        /// <summary>
        /// 小关卡集合
        /// </summary>
        public Dictionary<int, Dictionary<int, CntUserLevelModeScoreInfo>> LittleLevelList;
    }

    /// <summary>
    /// 小关卡历史成绩
    /// </summary>
    public class CntUserLevelModeScoreInfo
    {
        /// <summary>
        /// 小关卡ID
        /// </summary>
        public int LittleID;

        /// <summary>
        /// The large stage this small stage belongs to, matching CntBaseLevelInfo.BaseID.
        /// </summary>
        public int BaseID;

        /// <summary>
        /// 难度
        /// </summary>
        public int Difficult;

        /// <summary>
        /// 本小关是否完成
        /// </summary>
        public bool IsComplete = false;

        /// <summary>
        /// 本小关是否开启
        /// </summary>
        public bool IsOpen = false;

        /// <summary>
        /// 本小关星级
        /// </summary>
        public Int32 CurrStarNum;
        
        /// <summary>
        /// 本小关卡最佳成绩
        /// </summary>
        public Int32 BestResult;

        /// <summary>
        /// 今天剩余的游戏次数
        /// </summary>
        public Int32 TodayLeftPlayTimes;

        /// <summary>
        /// 最好成绩产生时间
        /// </summary>
        public DateTime WhenGetBest;

        /// <summary>
        /// 最后一次游戏时间
        /// </summary>
        public DateTime LastPlayTime;
    }

    /// <summary>
    /// 用户自体附加信息
    /// 这个Class中的属性名称与服务器端Mapping表中的代码名称间有对应关系
    /// 因为会使用Reflection生成对象数据
    /// </summary>
    public class CntUserSelfInfo
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID;

        /// <summary>
        /// 使用的邀请码
        /// </summary>
        public String UsedInviteCode;

        /// <summary>
        /// 保护期开始时间
        /// </summary>
        public String ProtectStartTime;

        /// <summary>
        /// 保护持续时间
        /// </summary>
        public Int32 ProtectHoldSeconds;

        /// <summary>
        /// 1号护盟的购买时间
        /// </summary>
        public string C_LastBuyTime4Protect1;

        /// <summary>
        /// 2号护盟的购买时间
        /// </summary>
        public string C_LastBuyTime4Protect2;

        /// <summary>
        /// 3号护盟的购买时间
        /// </summary>
        public string C_LastBuyTime4Protect3;

        /// <summary>
        /// 新手引导流程条目
        /// </summary>
        public Int16 NewGuidePos;

        /// <summary>
        /// 通关关卡数
        /// </summary>
        public Int16 CompleteLevelModeNum;

        /// <summary>
        /// 当前行动力
        /// </summary>
        public Int32 CurrActionForce;

        /// <summary>
        /// 行动力上限
        /// </summary>
        public Int32 ActionForceLimit;

        /// <summary>
        /// 行动力下次回复时间
        /// </summary>
        public String ActionForceResumeTime;

        /// <summary>
        /// 行动力回复间隔(秒)
        /// </summary>
        public Int32 ActionForceResumeInterval;
    }

    /// <summary>
    /// Account data for the logged-in user, as opposed to the role data in CntUserRoleInfo.
    /// </summary>
    public class CntUserInfo
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        public Int32 UserID;

        /// <summary>
        /// 登陆账号名
        /// </summary>
        public String LoginName;

        /// <summary>
        /// 平台的KEY
        /// </summary>
        public String PlatKey;

        /// <summary>
        /// 注册时间
        /// </summary>
        public String RegTime;

        /// <summary>
        /// Email and identity-card values of the account as sent by the server.
        /// </summary>
        public String EMail;

        public String IdentityCard;

        /// <summary>
        /// 公司赠送的试玩券
        /// </summary>
        public Int32 Cash;
    }

    #region 用户游戏日志

    /// <summary>
    /// 用户游戏日志
    /// </summary>
    public class CntUserGameLogInfo
    {
        /// <summary>
        /// 日志类型
        /// </summary>
        public EnumGameLogType LogType;

        /// <summary>
        /// 关联的用户ID
        /// </summary>
        public Int32 RelatedUserID;

        /// <summary>
        /// 关联的角色名
        /// </summary>
        public String RelatedRoleName;

        /// <summary>
        /// 性别
        /// </summary>
        public Byte RelatedGender;

        /// <summary>
        /// 头像
        /// </summary>
        public String RelatedIcon;

        /// <summary>
        /// 等级
        /// </summary>
        public Byte RelatedLevel;

        /// <summary>
        /// 日志时间
        /// </summary>
        public String LogTime;

        /// <summary>
        /// 日志内容
        /// </summary>
        public EnumGameLogContext LogContext;

        /// <summary>
        /// 日志参数
        /// </summary>
        public String LogParam;

        /// <summary>
        /// 是否已读
        /// </summary>
        public Byte Audited;
    }

    #endregion
}
