/*
 * Plain tournament record holding ID, application flag, remaining count and time, end time, map
 * and award list.
 */
using System;
using System.Collections.Generic;

namespace dataprotocol
{
    /// <summary>
    /// 锦标赛
    /// </summary>
    public class CntTournamentInfo
    {
        public Int32 ID;
        public bool isApply;
        public Int32 RemainNum;
        public DateTime EndTime;
        public int MapID;
        public float RemainTime;
        public List<TournamentLastAward> Awards;
    }
}
