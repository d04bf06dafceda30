using System;
using protocol;
using UnityEngine;

namespace dataprotocol {
    /// <summary>
    /// 在线进度奖励
    /// </summary>
    public class CntOnlineTimeRewardInfo {
        /// <summary>
        /// 剩余领取次数
        /// </summary>
        public int LeftDrawTimes;
        /// <summary>
        /// 可领取礼包总数
        /// </summary>
        public int CanDrawTotalTimes;

        /// <summary>
        /// 剩余刷新秒数
        /// </summary>
        public int LeftCoolSeconds;

        /// <summary>
        /// 刷新结束时间
        /// </summary>
        public DateTime RefreshEndTime;
    }

}
