namespace dataprotocol
{
    using System.Collections.Generic;
    using dataprotocol;
    using protocol;
    using System;

    /// <summary>
    /// 待领取奖励
    /// </summary>
    public class CntAcceptRaceAwardInfo
    {
        /// <summary>
        /// 奖励类型
        /// </summary>
        public EnumAcceptRaceAwardType RaceAwardType;

        /// <summary>
        /// 赛事ID 每日赛事ID或锦标赛ID
        /// </summary>
        public Int32 RaceID;

        /// <summary>
        /// 赛事年月日
        /// </summary>
        public DateTime RaceDate;

        /// <summary>
        /// 排名
        /// </summary>
        public Int32 RankNo;

        /// <summary>
        /// 奖励信息
        /// </summary>
        public List<PtIntKeyValueInfo> AwardList;

        /// <summary>
        /// 附件参数
        /// </summary>
        public String Param;

    }
}
