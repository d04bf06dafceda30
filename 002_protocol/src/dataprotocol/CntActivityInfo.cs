using System;
using System.Collections.Generic;
using protocol;

namespace dataprotocol {
    /// <summary>
    /// 活动
    /// </summary>
    public class CntActivityInfo {
        /// <summary>
        /// 活动类型 1-首充礼 2-签到活动 3-累计登陆奖励 4-临时活动 5-普通活动(福利天天领取活动,系统公告) 6-在线进度奖励 7-等级达标礼包奖励 8-购卡返利和复活猩疯2优惠
        /// DT_VipActivityClass = 11289,
        /// </summary>
        public EnumActivityType ActivityType;

        /// <summary>
        /// 活动ID
        /// </summary>
        public int ActivityID;

        /// <summary>
        /// 活动名称
        /// </summary>
        public String ActivityName;

        /// <summary>
        /// 活动描述
        /// </summary>
        public String ActivityDescribe;

        /// <summary>
        /// 活动开始时间
        /// </summary>
        public String ActivityStartTime;

        /// <summary>
        /// 活动结束时间
        /// </summary>
        public String ActivityEndTime;

        /// <summary>
        /// 需求vip -1-不需要是会员 大于0-几级VIP
        /// </summary>
        public Byte NeedVip;

        /// <summary>
        /// 需求会员 -1-不需要是会员 1-月会员 2-季度 3-半年 4-永久
        /// </summary>
        public Byte NeedMember;

        /// <summary>
        /// 条件描述
        /// </summary>
        public String CondDescribe;

        /// <summary>
        /// 奖励描述 补领后前端不显示
        /// </summary>
        public String AwardDescribe;

        /// <summary>
        /// 活动参数
        /// </summary>
        public String ActiveParam;

        /// <summary>
        /// 达成目标参数 进度要达成的数值
        /// </summary>
        public int NeedParam;

        /// <summary>
        /// 进度值
        /// </summary>
        public int CurParam;

        /// <summary>
        /// 刷新结束时间
        /// </summary>
        public DateTime RefreshEndTime;

        /// <summary>
        /// Parsed forms of ActiveParam and AwardDescribe, filled on the client rather than by the
        /// server mapping.
        /// </summary>
        public Dictionary<string, string> ActiveParamDic;

        public Dictionary<string, string> AwardDescribeDic;

        /// <summary>
        /// Client-side state of the activity.
        /// </summary>
        public DataStyle.ActivityState State;
    }
}
