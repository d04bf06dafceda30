/*
 * Applies race-mode rules and runs the tutorial tip sequence for one race. New must run first: it
 * makes sure the singleton object exists, stores the race type in static state and caches RaceMain
 * and its UI manager. StartRun then resets the tutorial flags and starts a coroutine for the mode,
 * and EndRun stops every coroutine. Game code reports waypoints, laps, props, crashes, nitro,
 * drifting and reversing through the Notify methods, which switch on the stored type to change
 * time, life or gold through RaceMain or to move the tutorial on. Each tutorial step checks that
 * its tip is current and its flag unset, marks the tip OK, and schedules closing it and opening
 * the next tip through delayed coroutines.
 */
using UnityEngine;
using System.Collections;


public class RaceModeManager : MonoBehaviour
{
    /// <summary>
    /// A destroyed instance compares equal to null under Unity's overloaded ==, so both the getter
    /// and New replace it.
    /// </summary>
    private static RaceModeManager minstance = null;
    public static RaceModeManager instance
    {
        get
        {
            if (minstance == null)
            {
                // Looks the object up by the same name New gives it, so New (or a scene object
                // with that name) must exist before first use.
                minstance = GameObject.Find("RaceModeManager").GetComponent<RaceModeManager>();
                   
            }
            return minstance;
        }
    }
    /// <summary>
    /// Static, so the type chosen by New is shared by every instance and is what every Notify
    /// method switches on.
    /// </summary>
    private static DataStyle.CarRaceType RaceType;
    public static DataStyle.CarRaceType CurRaceType
    {
        get { return RaceType; }
    }
    /// <summary>
    /// Set in New and checked for null there, so a destroyed RaceMain is fetched again while a live
    /// one is reused.
    /// </summary>
    private static RaceMain mRaceMain;
    private static InGameUIManager mManager;


    /// <summary>
    /// Must run before StartRun and before any Notify call: the instance methods read mRaceMain and
    /// mManager without null checks.
    /// </summary>
    public static void New(DataStyle.CarRaceType Type)
    {
        if (mRaceMain == null)
        {
            mRaceMain = RaceMain.instance;
        }
       
        if (minstance == null)
        {
            minstance = new GameObject("RaceModeManager").AddComponent<RaceModeManager>();
        }
        RaceType = Type;
        // Read again on every call, unlike mRaceMain, so it follows whichever UI manager the
        // cached RaceMain holds now.
        mManager = mRaceMain.mUIManager;


        // Clears the career-guide flags so a guide armed in an earlier race cannot trigger the
        // extra branches in NotifyUseNo2, NotifyDirfting or NotifyReleasedProps.
        firstMapDrift = false;
        firstMapReleaseProps = false;
        firstUseNo2 = false;
    }

    #region 模式外部启动时的接口
    public void StartRun()
    {
        // Resets the per-step flags first so each tutorial step can complete once in this run;
        // race types without a case below start no coroutine.
        boolInit();
        switch (RaceType)
        {
            case DataStyle.CarRaceType.Weed:
                StartCoroutine(WeedModeUpdate());
                break;
            case DataStyle.CarRaceType.PracticeRacing1:
            case DataStyle.CarRaceType.FirstRace://新手赛
                StartCoroutine(FirstRaceUpdate());
                break;
            case DataStyle.CarRaceType.PracticeRacing2:
                StartCoroutine(Pracetic2RaceUpdate());
                break;
            case DataStyle.CarRaceType.PracticeRacing3:
                StartCoroutine(Practice3RaceUpdate());
                break;
        }
        // Hides the auto-drive arrows. WillStartRace may show them, so whichever of the two runs
        // later decides what is visible.
        mManager.AutoDriveArrowTipsGO.SetActive(false);
    }

    public void EndRun()
    {
        switch (RaceType)
        {
            case DataStyle.CarRaceType.Weed:
                // Only weed mode spawns the mine, and WeedModeUpdate may already have destroyed
                // it; Unity's null check also covers that destroyed case.
                if (Item != null)
                {
                    Destroy(Item.gameObject);
                }
              
                break;
           
        }
        // Also cancels pending DelayOpenTip, DelayCloseTip and DelayOKTip coroutines, so no tip or
        // race-end step fires after the run ends.
        StopAllCoroutines();
    }

    void boolInit()
    {
        isTurned = false;
        isUsedNo2 = false;
        isDirfted = false;
        isBacked = false;
        isReleasedProps = false;
        isStopedNo2 = false;
        // DriftOverTimes counts the rounds of the two-round drift lesson in NotifyDirftingOver.
        DriftOverTimes = 0;
    }
    #endregion

    #region 模式启动时的协同

    IEnumerator FirstRaceUpdate()
    {
        // Each tutorial mode shows only its first tip here, one second after the start; every
        // later tip is chained from the Notify handlers.
        yield return new WaitForSeconds(1f);
        mManager.FirstRace.ShowTip(DataStyle.FirstRaceTip.TurnTip);
    }

    IEnumerator Pracetic2RaceUpdate()
    {
        yield return new WaitForSeconds(1f);
        mManager.FirstRace.ShowTip(DataStyle.FirstRaceTip.DriftLeftTip);
    }

    IEnumerator Practice3RaceUpdate()
    {
        yield return new WaitForSeconds(1f);
        mManager.FirstRace.ShowTip(DataStyle.FirstRaceTip.DirftTip);
    }

    /// <summary>
    /// The spawned mine, kept as a field so EndRun can destroy it if the coroutine is stopped
    /// early.
    /// </summary>
    WeedModeItem Item;
    IEnumerator WeedModeUpdate()
    {

        int time = 0;

        // time is the countdown in seconds; it serves as the initial delay and as the length of
        // each fuse.
        time = mRaceMain.RaceAddTime;
        int count = mRaceMain.RankList.Count;
        // lastID starts as the leader's id, so on the first pass it differs from the last-place
        // car (unless only one car ranks), and the mine attaches to last place.
        int lastID = mRaceMain.RankList[0].id;

        // Loaded from the props path and kept hidden until the initial delay has passed.
        Item = ((GameObject)Instantiate(Resources.Load<GameObject>(GameDefine.PROPS_PATH + "WeedMode_Mine"))).GetComponent<WeedModeItem>();
        Item.gameObject.SetActive(false);

        yield return new WaitForSeconds(time);
        Item.gameObject.SetActive(true);

        while (true)
        {
            // Last place changed: the mine flies off the old holder, whose nitro is restored if it
            // is still in the dictionary. After 0.5 s the code reads last place again, attaches
            // the mine to that car, flies it in and gives the car endless nitro.
            if (lastID != mRaceMain.RankList[count - 1].id)
            {
                Item.FlyOut();
                if (mRaceMain.CarControllDict.ContainsKey(lastID))
                {
                    mRaceMain.CarControllDict[lastID].ReStoreNo2();
                }
                yield return new WaitForSeconds(0.5f);
                lastID = mRaceMain.RankList[count - 1].id;
                Item.SetParent(mRaceMain.CarControllDict[lastID].SelfTF);
                Item.FlyIn();
                (mRaceMain.CarControllDict[lastID]).EndlessNo2();
                yield return new WaitForSeconds(0.5f);
                // The career nitro guide is considered only when the player holds the mine.
                if (mRaceMain.CarControllDict[lastID].isPlayer)
                {
                    FirstNotifyUseEndlessNo2();
                }
                Item.Stay();
            }
            // If the holder has finished the race the mode ends: the countdown is cleared and the
            // mine destroyed.
            if (mRaceMain.CarControllDict[lastID].isRaceOver)
            {
                mRaceMain.mUIManager.SetCountDown(string.Empty);
                Destroy(Item.gameObject);
                yield break;
            }
            mRaceMain.mUIManager.SetCountDown(time);
            // Fuse expired: count drops so that RankList[count - 1] indexes the last of the
            // remaining counted cars, the mine detaches and explodes, RaceMain.WeedCar is called
            // for the holder, and the fuse resets.
            if (time <= 0)
            {
                count--;
                Item.SelfTF.parent = null;
                Item.Boom();
                mRaceMain.WeedCar(lastID);
                yield return new WaitForSeconds(0.5f);
                mRaceMain.mUIManager.SetCountDown(string.Empty);
                time = mRaceMain.RaceAddTime;
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
            // time is decremented even right after a reset. With RaceAddTime 10, the first fuse
            // shows 10 down to 0; the reset sets 10 and this line makes it 9, so later fuses show
            // 9 down to 0.
            time--;
            // The loop ends once one counted car or none remains.
            if (count <= 1)
            {
                Destroy(Item.gameObject);

                yield break;
            }
        }
    }
    #endregion

    #region 各种游戏外部对模式内部的影响通知
    /// <summary>
    /// 轨迹点触发的通知
    /// </summary>
    /// <param name="point"></param>
    public void NotifyOneWayPointReached(DataStyle.WayPoint point)
    {
        // Only endless mode reacts to waypoints, asking the map's random system to check the next
        // track by waypoint id; every other type ignores the call.
        switch (RaceType)
        {
            case DataStyle.CarRaceType.EndLess:
                RaceMain.instance.CurMapRandomSys.CheckNextTrack(point.id);
                break;
        }
    }

    /// <summary>
    /// 跑完一圈轨迹点的通知
    /// </summary>
    /// <param name="PlayerID"></param>
    public void NotifyOneLapReached(int PlayerID)
    {
        // The timed modes add RaceAddTime to that car once per lap.
        switch (RaceType)
        {
            case DataStyle.CarRaceType.PlusSpeed:
            case DataStyle.CarRaceType.EndLess:
                RaceMain.instance.AddCarRaceTime(PlayerID, RaceMain.instance.RaceAddTime);
                break;
        }
    }

    /// <summary>
    /// 触发道具通知
    /// </summary>
    /// <param name="info"></param>
    /// <param name="PlayerID"></param>
    public void NotifyTriggerProps(Props.PropsInfo info, int PlayerID)
    {
        // PlusSpeed adds the prop's time bonus. BossFight and Survival turn ATTACK props into
        // damage and GAIN props into healing by passing the negated AddLife, so an AddLife of 20
        // becomes ReduceCarLife with -20. EndLess GAIN props add both time and gold. Props of
        // other styles do nothing in those cases, and other race types do nothing.
        switch (RaceType)
        {
            case DataStyle.CarRaceType.PlusSpeed:// 计时赛
                RaceMain.instance.AddCarRaceTime(PlayerID, info.Props_Effect.Effect_AddTime);
                break;
            case DataStyle.CarRaceType.BossFight: // 竞技赛
            case DataStyle.CarRaceType.Survival://生存赛
                if (info.Props_Style == Props.PropsStyle.ATTACK)
                {
                    RaceMain.instance.ReduceCarLife(PlayerID, info.Props_Effect.Effect_Damage);
                }
                if (info.Props_Style == Props.PropsStyle.GAIN)
                {
                    RaceMain.instance.ReduceCarLife(PlayerID, -info.Props_Effect.Effect_AddLife);
                }
                break;
            case DataStyle.CarRaceType.EndLess://无尽赛
                if (info.Props_Style == Props.PropsStyle.GAIN)
                {
                    RaceMain.instance.AddCarRaceTime(PlayerID, info.Props_Effect.Effect_AddTime);
                    RaceMain.instance.AddCarGold(PlayerID, info.Props_Effect.Effect_AddGold);
                }
                break;
        }
    }

    /// <summary>
    /// 收到道具现实基础效果通知
    /// </summary>
    /// <param name="PlayerID"></param>
    public void NotifyReceiveProps(int PlayerID)
    {
        // In boss fights, the player receiving a prop marks the boss as locked;
        // CheckCanReleaseProps requires that lock and NotifyReleasedProps removes it.
        switch (RaceType)
        {
            case DataStyle.CarRaceType.BossFight:
                if (PlayerID == RaceMain.instance.PlayerID)
                {
                    RaceMain.instance.CarControllDict[RaceMain.instance.BossID].Controller.NotifyBossBeLocked();
                }
                break;
        }
    }

    /// <summary>
    /// Only boss fights can refuse: without a lock on the boss a prompt is shown and false is
    /// returned. Every other type returns true.
    /// </summary>
    public bool CheckCanReleaseProps()
    {
        switch (RaceType)
        {
            case DataStyle.CarRaceType.BossFight:
                if (RaceMain.instance.CarControllDict[RaceMain.instance.BossID].Controller.CheckBossBeLocked())
                {
                    return true;
                }
                else
                {
                    UIHelper.PopPromptMessage(100889, DataStyle.TextType.InRaceWarn);
                    return false;
                }
        }
        return true;
    }

    /// <summary>
    /// 碰撞减血通知
    /// </summary>
    /// <param name="OtherID"></param>
    /// <param name="Life"></param>
    public void NotifyCrashReduceLife(int OtherID, float Life)
    {
        // Crash damage counts only in survival mode, and Life is applied to OtherID.
        switch (RaceType)
        {
            case DataStyle.CarRaceType.Survival:
                RaceMain.instance.ReduceCarLife(OtherID, Life);
                break;
        }
    }

    /// <summary>
    /// 是否需要更新剩余时间通知
    /// </summary>
    /// <returns></returns>
    public bool NeedUpdateLeftTime()
    {
        // True for the same two timed modes that gain time from laps and props.
        switch (RaceType)
        {
            case DataStyle.CarRaceType.PlusSpeed:
            case DataStyle.CarRaceType.EndLess:
                return true;
            default:
                return false;
        }
    }

    #endregion

    #region 新手引导的通知函数
    /// <summary>
    /// 转动方向轮通知
    /// </summary>
    /// <param name="percent"></param>
    public void NotifyTurnedCar(float percent)
    {
        // Tutorial steps share one pattern: act only while the expected tip is current and the
        // step's flag is unset, set the flag so repeats are ignored, mark the tip OK, then
        // schedule closing it and opening the next tip.
        switch (RaceType)
        {
            case DataStyle.CarRaceType.PracticeRacing1:
            case DataStyle.CarRaceType.FirstRace:
                if (mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.TurnTip && !isTurned)
                {
                    isTurned = true;
                    mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.TurnTip);
                    // All of these coroutines start now, so each delay counts from this call and
                    // not from the previous step. With CarFirstRaceTipOKStayTime 1, TurnTip closes
                    // at 2 s, TouchTip opens at 3 s, is marked OK by timer at 4 s and closes at 7
                    // s, and No2Tip opens at 8 s.
                    StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.TurnTip, 1 + GameDefine.CarFirstRaceTipOKStayTime));
                    StartCoroutine(DelayOpenTip(DataStyle.FirstRaceTip.TouchTip, 2 + GameDefine.CarFirstRaceTipOKStayTime));
                    StartCoroutine(DelayOKTip(DataStyle.FirstRaceTip.TouchTip, 3 + GameDefine.CarFirstRaceTipOKStayTime));
                    StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.TouchTip, 6 + GameDefine.CarFirstRaceTipOKStayTime));
                    StartCoroutine(DelayOpenTip(DataStyle.FirstRaceTip.No2Tip, 7 + GameDefine.CarFirstRaceTipOKStayTime));
                }
                break;
            case DataStyle.CarRaceType.PracticeRacing2:

                // Practice 2 counts steering only while the car is already drifting: state
                // DriftRight with a positive percent here, and DriftLeft with a negative percent
                // in the mirrored branch.
                if (mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.DriftLeftTurnRightTip && !isTurned)
                {
                    if (mRaceMain.PlayerCarControl.CurState == CarControllBase.CarState.DriftRight && percent > 0)
                    {
                        isTurned = true;
                        mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.DriftLeftTurnRightTip);
                        StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.DriftLeftTurnRightTip, 1));
                        StartCoroutine(DelayOpenTip(DataStyle.FirstRaceTip.DriftOverWithHand, 2));
                    }
                }
                else if (mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.DriftRightTurnLeftTip && !isTurned)
                {
                    if (mRaceMain.PlayerCarControl.CurState == CarControllBase.CarState.DriftLeft && percent < 0)
                    {
                        isTurned = true;
                        mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.DriftRightTurnLeftTip);
                        StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.DriftRightTurnLeftTip, 1));
                        StartCoroutine(DelayOpenTip(DataStyle.FirstRaceTip.DriftOverWithHand, 2));
                    }
                }
                break;

        }
    }

    /// <summary>
    /// 使用氮气通知
    /// </summary>
    public void NotifyUseNo2(int usedPlayerID)
    {
        // In the first race, nitro on No2Tip leads to the drift tip. Practice 3 counts nitro only
        // while the car is really drifting, and then asks the player to stop it.
        switch (RaceType)
        {
            case DataStyle.CarRaceType.PracticeRacing1:
            case DataStyle.CarRaceType.FirstRace:
                if (mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.No2Tip && !isUsedNo2)
                {
                    isUsedNo2 = true;
                    mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.No2Tip);
                    StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.No2Tip, 1 + GameDefine.CarFirstRaceTipOKStayTime));
                    StartCoroutine(DelayOpenTip(DataStyle.FirstRaceTip.DirftTip, 2 + GameDefine.CarFirstRaceTipOKStayTime));
                }
                break;
            case DataStyle.CarRaceType.PracticeRacing3:
                if (mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.DriftNo2Tip && !isUsedNo2 && mRaceMain.PlayerCarControl.isRealDrifting)
                {
                    isUsedNo2 = true;
                    mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.DriftNo2Tip);
                    StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.DriftNo2Tip, 1));
                    StartCoroutine(DelayOpenTip(DataStyle.FirstRaceTip.DriftOverNo2Tip, 2));
                }
                break;
        }

        // Career guide armed by FirstNotifyUseEndlessNo2: only the player's nitro counts, and the
        // tip just closes after 1 s. In the first race the switch above has already set isUsedNo2,
        // so this branch cannot repeat that step.
        if (firstUseNo2)
        {
            if (usedPlayerID == RaceMain.instance.PlayerID && mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.No2Tip && !isUsedNo2)
            {
                isUsedNo2 = true;
                mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.No2Tip);
                StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.No2Tip, 1));
            }
        }
    }

    public void NotifyStopedNo2(int usedPlayerID)
    {
        switch (RaceType)
        {
            case DataStyle.CarRaceType.PracticeRacing3:
                // Final practice 3 step: stopping nitro on DriftOverNo2Tip while still drifting
                // opens OverTip 4 s later, which ends the lesson.
                if (mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.DriftOverNo2Tip && !isStopedNo2 && mRaceMain.PlayerCarControl.isRealDrifting)
                {
                    isStopedNo2 = true;
                    mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.DriftOverNo2Tip);
                    StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.DriftOverNo2Tip, 1));
                    StartCoroutine(DelayOpenTip(DataStyle.FirstRaceTip.OverTip, 4));
                }
                break;
        }
    }

    /// <summary>
    /// 进入漂移通知
    /// </summary>
    public void NotifyDirfting()
    {
        // Each mode leads a drift to a different next tip: the first race to reversing, practice 2
        // to steering against the drift, practice 3 to nitro during the drift.
        switch (RaceType)
        {
            case DataStyle.CarRaceType.PracticeRacing1:
            case DataStyle.CarRaceType.FirstRace:
                if (mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.DirftTip && !isDirfted)
                {

                    isDirfted = true;
                    mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.DirftTip);
                    StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.DirftTip, 1 + GameDefine.CarFirstRaceTipOKStayTime));
                    StartCoroutine(DelayOpenTip(DataStyle.FirstRaceTip.BackTip, 2 + GameDefine.CarFirstRaceTipOKStayTime));
                }
                break;
            case DataStyle.CarRaceType.PracticeRacing2:

                if (mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.DriftLeftTip && !isDirfted)
                {
                    if (mRaceMain.PlayerCarControl.CurState == CarControllBase.CarState.DriftRight)
                    {
                        isDirfted = true;
                        mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.DriftLeftTip);
                        StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.DriftLeftTip, 1));
                        StartCoroutine(DelayOpenTip(DataStyle.FirstRaceTip.DriftLeftTurnRightTip, 1.5f));
                    }
                }
                else if (mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.DriftRightTip && !isDirfted)
                {
                    if (mRaceMain.PlayerCarControl.CurState == CarControllBase.CarState.DriftLeft)
                    {
                        isDirfted = true;
                        mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.DriftRightTip);
                        StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.DriftRightTip, 1));
                        StartCoroutine(DelayOpenTip(DataStyle.FirstRaceTip.DriftRightTurnLeftTip, 1.5f));
                    }
                }
                break;
            case DataStyle.CarRaceType.PracticeRacing3:
                if (mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.DirftTip && !isDirfted)
                {
                    isDirfted = true;
                    mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.DirftTip);
                    StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.DirftTip, 1));
                    StartCoroutine(DelayOpenTip(DataStyle.FirstRaceTip.DriftNo2Tip, 1.5f));
                }
                break;
        }


        // Career drift guide armed by FirstNotifyWillStartDrift. It shares isDirfted with the
        // switch, so a single drift is handled by only one of them.
        if (firstMapDrift)
        {
            if (mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.DirftTip && !isDirfted)
            {
                isDirfted = true;
                mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.DirftTip);
                StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.DirftTip, 1 + GameDefine.CarFirstRaceTipOKStayTime));
            }
        }
    }

    /// <summary>
    /// 松开方向轮还在漂
    /// </summary>
    public void NotifyDirftingOver()
    {
        switch (RaceType)
        {
            case DataStyle.CarRaceType.PracticeRacing2:
                // Two rounds: the first release on DriftOverWithHand opens the mirrored
                // DriftRightTip and clears isDirfted and isTurned so the drift and turn handlers
                // can fire again. The second release counts only after both flags are set again,
                // and it opens OverTip 4 s later.
                if (mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.DriftOverWithHand && DriftOverTimes == 0)
                {
                    DriftOverTimes = 1;
                    mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.DriftOverWithHand);
                    StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.DriftOverWithHand, 1));
                    StartCoroutine(DelayOpenTip(DataStyle.FirstRaceTip.DriftRightTip, 2));
                    isDirfted = false;
                    isTurned = false;
                }
                else if (mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.DriftOverWithHand && DriftOverTimes == 1 && isDirfted && isTurned)
                {
                    DriftOverTimes = 2;
                    mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.DriftOverWithHand);
                    StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.DriftOverWithHand, 1));
                    StartCoroutine(DelayOpenTip(DataStyle.FirstRaceTip.OverTip, 4));
                }
                break;
        }
    }
    /// <summary>
    /// 倒车通知
    /// </summary>
    public void NotifyBackCar()
    {
        switch (RaceType)
        {
            case DataStyle.CarRaceType.FirstRace:
            case DataStyle.CarRaceType.PracticeRacing1:
                // Reversing on BackTip leads to the props tip, and opening that tip gives the
                // player a prop.
                if (mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.BackTip && !isBacked)
                {
                    isBacked = true;
                    mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.BackTip);
                    StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.BackTip, 1 + GameDefine.CarFirstRaceTipOKStayTime));
                    StartCoroutine(DelayOpenTip(DataStyle.FirstRaceTip.PropsTip, 2 + GameDefine.CarFirstRaceTipOKStayTime));
                }
                break;
        }
    }

    /// <summary>
    /// 释放道具通知
    /// </summary>
    public void NotifyReleasedProps(int ReleasedPlayerID)
    {
        switch (RaceType)
        {
            case DataStyle.CarRaceType.FirstRace:
            case DataStyle.CarRaceType.PracticeRacing1:
                // Releasing a prop on PropsTip completes the first race; OverTip then ends it.
                if (mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.PropsTip && !isReleasedProps)
                {
                    isReleasedProps = true;
                    mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.PropsTip);
                    StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.PropsTip, 1 + GameDefine.CarFirstRaceTipOKStayTime));
                    StartCoroutine(DelayOpenTip(DataStyle.FirstRaceTip.OverTip, 2 + GameDefine.CarFirstRaceTipOKStayTime));
                }
                break;

            case DataStyle.CarRaceType.BossFight:
                // In boss fights the player's release unlocks the boss, so another prop must be
                // received before CheckCanReleaseProps allows the next release.
                if (ReleasedPlayerID == RaceMain.instance.PlayerID)
                {
                    RaceMain.instance.CarControllDict[RaceMain.instance.BossID].Controller.NotifyBossUnLocked();
                }
                break;
        }


        // Career props guide armed by FirstNotifyGetOneProp or FirstNotifyLockBossReleaseProps;
        // only the player's release counts.
        if (firstMapReleaseProps)
        {
            if (ReleasedPlayerID == RaceMain.instance.PlayerID && mManager.FirstRace.CurTip == DataStyle.FirstRaceTip.PropsTip && !isReleasedProps)
            {
                isReleasedProps = true;
                mManager.FirstRace.TipOK(DataStyle.FirstRaceTip.PropsTip);
                StartCoroutine(DelayCloseTip(DataStyle.FirstRaceTip.PropsTip, 1));
            }
        }
    }

    /// <summary>
    /// 延迟隐藏提示
    /// </summary>
    /// <param name="tip"></param>
    /// <param name="time"></param>
    /// <returns></returns>
    IEnumerator DelayCloseTip(DataStyle.FirstRaceTip tip, float time = 2)
    {
        yield return new WaitForSeconds(time);
        mManager.FirstRace.CloseTip(tip);
        // Undoes the zero nitro cost that DelayOpenTip set for nitro tips. DriftNo2Tip is not
        // listed because DriftOverNo2Tip follows it and restores the cost when it closes.
        switch (tip)
        {
            case DataStyle.FirstRaceTip.No2Tip:
            case DataStyle.FirstRaceTip.DriftOverNo2Tip: 
                mRaceMain.PlayerCarControl.RestoreNo2CostSpeed();
                break;
        }
    }

    /// <summary>
    /// One flag per tutorial step. boolInit resets them all at StartRun, and the FirstNotify
    /// methods and NotifyDirftingOver reset single flags when a step must be repeatable.
    /// </summary>
    bool isTurned, isUsedNo2, isStopedNo2, isDirfted, isBacked, isReleasedProps;
    int DriftOverTimes;

    /// <summary>
    /// 延迟显示只有ok提示
    /// </summary>
    /// <param name="tip"></param>
    /// <param name="time"></param>
    /// <returns></returns>
    IEnumerator DelayOpenTip(DataStyle.FirstRaceTip tip, float time = 2)
    {
        yield return new WaitForSeconds(time);
        mManager.FirstRace.ShowTip(tip);
        // Nitro tips fill the gauge and set its cost speed to 0 so the player can practise;
        // DelayCloseTip restores the cost.
        switch (tip)
        {
            case DataStyle.FirstRaceTip.No2Tip:
            case DataStyle.FirstRaceTip.DriftNo2Tip:
            case DataStyle.FirstRaceTip.DriftOverNo2Tip:
                mRaceMain.PlayerCarControl.FillNo2(1);
                mRaceMain.PlayerCarControl.SetNo2CostSpeed(0);
                break;
            case DataStyle.FirstRaceTip.PropsTip:
                // Half a second after the props tip shows, the player's car is given a prop to
                // release.
                yield return new WaitForSeconds(0.5f);
                mRaceMain.PlayerControlCar.GiveProp();
                break;
            case DataStyle.FirstRaceTip.OverTip:
                  // Ends the lesson: hides the race UI, ends the player's game, reports progress
                  // and sets the result text for the race type, then stops the background music,
                  // plays the finish sound and starts the end music 3.5 s later.
                  mRaceMain.PlayUIMainRoot.SetActive(false);

                mRaceMain.PlayerCarControl.GameEnd(true);
                switch (RaceType)
                {
                    case DataStyle.CarRaceType.PracticeRacing1:
                    case DataStyle.CarRaceType.FirstRace:
                        NetTask.instance.RecNewGuidePos(1);
                        mManager.FirstRace.OverLabel.text = LanguageConfig.GetText(100360);
                        break;
                    case DataStyle.CarRaceType.PracticeRacing2:
                        NetTask.instance.DirectFinishTask(1092);
                        mManager.FirstRace.OverLabel.text = LanguageConfig.GetText(100915);
                        break;
                    case DataStyle.CarRaceType.PracticeRacing3:
                        NetTask.instance.DirectFinishTask(1093);
                        mManager.FirstRace.OverLabel.text = LanguageConfig.GetText(100916);
                        break;
                }
                MusicManager.instance.StopBackgroud();
                MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_finish);
                yield return new WaitForSeconds(3.5f);
                MusicManager.instance.PlayBackgroud(DataStyle.SoundType.Music_end);
                break;
        }
    }
    /// <summary>
    /// 延迟隐藏只有ok提示
    /// </summary>
    /// <param name="tip"></param>
    /// <param name="time"></param>
    /// <returns></returns>
    IEnumerator DelayOKTip(DataStyle.FirstRaceTip tip, float time = 2)
    {
        // Marks a tip OK after a delay without player input; used for TouchTip, which no Notify
        // handler completes.
        yield return new WaitForSeconds(time);
        mManager.FirstRace.TipOK(tip);
    }
    #endregion

    #region 主界面的第一次引导
    /// <summary>
    /// Static guide flags, set by the FirstNotify methods and cleared by New. Unlike the switch
    /// branches, they apply whatever the race type.
    /// </summary>
    static bool firstMapDrift, firstMapReleaseProps, firstUseNo2;
    public void FirstNotifyWillStartDrift()
    {
        // Every career guide requires career mode, a control mode at or below Touch in enum order
        // and level BaseID 1000; the sub-level ID picks the guide: 0 drift, 1 props, 2 nitro, 3
        // boss-lock props.
        if (RaceDataManager.instance.CurRaceMode == DataStyle.RaceModeType.CareerMode &&
            mRaceMain.PlayerControllMode <= DataStyle.CarControllMode.Touch &&
            RaceDataManager.instance.CurLittleLevelInfo.BaseID == 1000 &&
            RaceDataManager.instance.CurLittleLevelInfo.ID == 0)
        {
            isDirfted = false;
            mManager.FirstRace.ShowTip(DataStyle.FirstRaceTip.DirftTip);
            firstMapDrift = true;
        }
    }

    public void FirstNotifyGetOneProp()
    {
        if (RaceDataManager.instance.CurRaceMode == DataStyle.RaceModeType.CareerMode &&
            mRaceMain.PlayerControllMode <= DataStyle.CarControllMode.Touch &&
            RaceDataManager.instance.CurLittleLevelInfo.BaseID == 1000 &&
            RaceDataManager.instance.CurLittleLevelInfo.ID == 1)
        {
            isReleasedProps = false;
            mManager.FirstRace.ShowTip(DataStyle.FirstRaceTip.PropsTip);
            firstMapReleaseProps = true;
        }
    }


    public void FirstNotifyLockBossReleaseProps()
    {
        if (RaceDataManager.instance.CurRaceMode == DataStyle.RaceModeType.CareerMode &&
            mRaceMain.PlayerControllMode <= DataStyle.CarControllMode.Touch &&
            RaceDataManager.instance.CurLittleLevelInfo.BaseID == 1000 &&
            RaceDataManager.instance.CurLittleLevelInfo.ID == 3)
        {
            isReleasedProps = false;
            mManager.FirstRace.ShowTip(DataStyle.FirstRaceTip.PropsTip);
            firstMapReleaseProps = true;
        }
        // Runs whether or not the guide conditions hold, so the player's car is always told the
        // boss is locked.
        mRaceMain.PlayerControlCar.NotifyBossBeLocked();
    }

    public void FirstNotifyUseEndlessNo2()
    {
        if (RaceDataManager.instance.CurRaceMode == DataStyle.RaceModeType.CareerMode &&
            mRaceMain.PlayerControllMode <= DataStyle.CarControllMode.Touch &&
            RaceDataManager.instance.CurLittleLevelInfo.BaseID == 1000 &&
            RaceDataManager.instance.CurLittleLevelInfo.ID == 2)
        {
            isUsedNo2 = false;
            mManager.FirstRace.ShowTip(DataStyle.FirstRaceTip.No2Tip);
            firstUseNo2 = true;
        }
    }

    /// <summary>
    /// The caller must start this coroutine; after one second it shows the auto-drive arrows on the
    /// BaseID 1000 career levels.
    /// </summary>
    public IEnumerator WillStartRace()
    {
        yield return new WaitForSeconds(1f);
        if (RaceDataManager.instance.CurRaceMode == DataStyle.RaceModeType.CareerMode &&
          mRaceMain.PlayerControllMode <= DataStyle.CarControllMode.Touch &&
          RaceDataManager.instance.CurLittleLevelInfo.BaseID == 1000)
        {
            mManager.AutoDriveArrowTipsGO.SetActive(true);
        }

    }
    #endregion
}
