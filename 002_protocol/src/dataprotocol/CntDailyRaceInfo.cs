/*
 * Holds one daily race's client state as plain public fields: race type and ID, a start flag,
 * three cooldown timestamps, boss life totals, buff and attempt counters, the player's result and
 * rank, map, car and award list.
 */
using System;
using System.Collections.Generic;
using protocol;

namespace dataprotocol
{
    /// <summary>
    /// 每日赛事
    /// </summary>
    public class CntDailyRaceInfo
    {
        public EnumDailyRacingType DailyRaceType;
        public Int32 DailyRaceID;
        public Byte IsStart;
        public DateTime CoolTime;
        public DateTime AttackCoolTime;
        public DateTime BuffCoolTime;
        public Int32 BossTotalLife;
        public Int32 CurBossLife;
        public Int32 BuffCount;
        public Int32 CurrFightTimes;
        public Int32 MyLeftRaceTimes;
        public Int32 ContinueTimes;
        public Int32 MyResult;
        public Int32 MyRankNo;
        public Int32 MapID;
        public Int32 DailyRacingCarID;
        public List<TournamentLastAward> Awards;
    }
}
