/*
 * Tracks one daily draw entry and derives its State from the cooldown seconds, the free-draw count
 * and the configured draw info looked up by DailyDrawID. State then decides which refresh end time
 * is kept. The LeftCoolSeconds setter reads DailyDrawID and LeftFreeTimes, and the RefreshEndTime
 * setter reads State. Because of this, the order in which these members are assigned changes the
 * results.
 */
using System;
using protocol;

namespace dataprotocol
{
    /// <summary>
    /// 每日领取
    /// </summary>
    public class CntUserDailyDrawInfo
    {
        public Int32 DailyDrawID;

        /// <summary>
        /// 剩余冷却秒数
        /// </summary>
        private int leftCoolSeconds;

        /// <summary>
        /// 每天免费次数
        /// </summary>
        public byte LeftFreeTimes;

        public DataStyle.DailyDrawState State;

        /// <summary>
        /// 刷新结束时间
        /// </summary>
        private DateTime refreshEndTime;

        public int undrawedEquipCount = 0;

        public int LeftCoolSeconds
        {
            get { return leftCoolSeconds; }
            set
            {
                leftCoolSeconds = value;
                // Any positive remainder gives Cooling, whatever the free-draw count is.
                if (leftCoolSeconds > 0)
                {
                    //上次没领取完还在冷却中
                    State = DataStyle.DailyDrawState.Cooling;
                }
                else
                {
                    //上次领取完成进入这一次
                    if (OtherConfig.GetPtDailyDrawInfo(DailyDrawID).HaveCycle > 0)
                    {
                        //还在免费次数中
                        if (LeftFreeTimes > 0)
                        {
                            State = DataStyle.DailyDrawState.Free;
                        }
                        //免费次数刷完了
                        else
                        {
                            // Reached when a cycled draw has no free draws left and the cooldown
                            // is zero or negative; a value such as -3 is stored as 0.
                            State = DataStyle.DailyDrawState.FreeUseUp;
                            leftCoolSeconds = 0;
                        }
                    }
                    else
                    {
                        State = DataStyle.DailyDrawState.Free;
                    }
                }
            }
        }

        public DateTime RefreshEndTime
        {
            get { return refreshEndTime; }
            set
            {
                // Outside Cooling, the passed value is dropped and the current local game time
                // from GameTimeManager is kept instead.
                refreshEndTime = State == DataStyle.DailyDrawState.Cooling ? value : GameTimeManager.instance.Local_Time;
                Debuger.Log("刷新结束时间:" + refreshEndTime);
            }
        }

        public DailyDrawInfo GetPtDailyDrawInfo
        {
            get { return OtherConfig.GetPtDailyDrawInfo(DailyDrawID); }
        }
    }
}
