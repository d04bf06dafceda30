/*
 * Runs the local player's car on top of CarControllBase: it drives the follow camera, the race
 * HUD, the skid marks and the network broadcast. Three input components below it (keyboard, device
 * tilt and touch) feed driving commands through BaseControllCar. CheckWhoControll adds one of
 * these components, or an AI one, according to WhoControll. It then shows the matching on-screen
 * controls and binds the smooth camera through PlayerControllInit. CheckWhoControll uses
 * mUIManager, so it relies on Init having run. Coroutines refresh the countdown every 0.2 s and
 * send position packets every P2PSendRate seconds. The HUD labels are rewritten only when their
 * cached values change.
 */
using UnityEngine;
using System.Collections;


//玩家赛车控制器
public class PlayerCarControll : CarControllBase 
{

    private InGameUIManager mUIManager;

    private ParticleSelect mParticleSelect;

    /// <summary>
    /// Sequence number sent with each position packet. The post-increment in CarToNetUpdate sends
    /// 0, then 1, and so on.
    /// </summary>
    public int OrderID;

    /// <summary>
    /// Shared hit buffer for the four wheel raycasts in SkideMarkUpdate; each ShotLine call
    /// overwrites it.
    /// </summary>
    private RaycastHit rayhit;

    private GameObject mParticle;

    #region 数值接口

    /// <summary>
    /// Seconds between position broadcasts in CarToNetUpdate. ChangeSendTime replaces it, and
    /// ShadowCarControll reads it through GetSendTime.
    /// </summary>
    public float P2PSendRate = 0.03f;
    /// <summary>
    /// Upper and lower bounds, in seconds, for the record interval computed by WaitTime.
    /// </summary>
    float MaxRecordTime = 0.2f;
    float MinRecordTime = 0.03f;

    /// <summary>
    /// Highest waypoint id seen so far. Starting at -9 lets the first waypoint with any id above -9
    /// count.
    /// </summary>
    private int lastwaypointid = -9;


    #endregion
    public override void Init( string name = null, string photo = null)
    {
        // Assigned before base.Init so that the UI manager is already set during the base
        // initialisation.
        mUIManager = RaceMain.instance.mUIManager;
        base.Init(name, photo);
        mParticleSelect = ParticleSelect.instance;
        CarUIInfoUpdate();
        SpeedLine = CameraParticles.instance.SpeedLine;
        CurCarConfig.PlayerRoleInfo.SetActive(false);
    }
    public override void RefreshCarMode()
    {
        base.RefreshCarMode();
        Helper.ChangeLayer(transform, LayerMask.NameToLayer("PlayerCar"));
        Helper.ChangeLayer(No2Fire.transform, LayerMask.NameToLayer("PlayerCar"), true);
        // Clears the ShadowCar bit from the raycast mask, so the player's ShotLine casts do not
        // hit replay cars.
        ShotLayer -= 1 << LayerMask.NameToLayer("ShadowCar");
    }
    public override void CheckWhoControll()
    {
        base.CheckWhoControll();
        // Each branch adds a fresh controller component. The AI types all share AIControllCar but
        // still get the player camera through PlayerControllInit.
        switch (WhoControll)
        {
            case DataStyle.CarControllType.PlayerTouch:
                mUIManager.SHowHideGSensorControll(false);
                mUIManager.SHowHideGameTouchContorll(true);
                Controller = gameObject.AddComponent<PlayerTouchControllCar>();
                PlayerControllInit();
                break;
            case DataStyle.CarControllType.PlayerKeyBoard:
                mUIManager.SHowHideGameTouchContorll(false);
                mUIManager.SHowHideGSensorControll(false);
                Controller = gameObject.AddComponent<PlayerControllCar>();
                PlayerControllInit();
                break;
            case DataStyle.CarControllType.PlayerGravity:
                mUIManager.SHowHideGameTouchContorll(false);
                mUIManager.SHowHideGSensorControll(true);
                Controller = gameObject.AddComponent<PlayerGSensorControllCar>();
                PlayerControllInit();
                break;
            case DataStyle.CarControllType.EasyAI:
            case DataStyle.CarControllType.MediumAI:
            case DataStyle.CarControllType.HardAI:
            case DataStyle.CarControllType.NiuBiAI:
            case DataStyle.CarControllType.PlayerAI:
                Controller = gameObject.AddComponent<AIControllCar>();
                PlayerControllInit();
                break;
        }
    }

    private void PlayerControllInit()
    {
        mSmoothCamera = SmoonthCamera.instance;
        // Stores the camera's current distance and height in curSmoothCDis and curSmoothCHei.
        curSmoothCDis = mSmoothCamera.Distance;
        curSmoothCHei = mSmoothCamera.Height;
        mSmoothCamera.PlayerCarCameraObj.SetActive(true);
        ModelShield.enabled = false;
    }
    public override void GameStart(float starttime)
    {
        base.GameStart(starttime);
    }

    public override void GameEnd(bool iswin)
    {
        base.GameEnd(iswin);
        CarUIInfoUpdate();
        CameraLook.localEulerAngles = new Vector3(0, 180, 0);
        ShowSpeedLine(false);
        mSmoothCamera.AddFoVForce(false);
    }

    void FixedUpdate()
    {
        // Whenever FixedUpdateOver returns false, the camera falls back to race-over follow mode,
        // the same as after the finish.
        if (FixedUpdateOver())
        {
            if (!isRaceOver && !isFallDownResetting)
            {
                mSmoothCamera.NewFollowUpdate2(mCurSpeed.z);
                mSmoothCamera.AddFoVForce(isAllNo2Start);
                // Speed lines appear only while forward speed mCurSpeed.z exceeds 0.8, and are
                // hidden again at or below it.
                if (mCurSpeed.z > 0.8f)
                {
                    ShowSpeedLine(true);
                }
                else ShowSpeedLine(false);

            }
            else if (isFallDownResetting)
            {
                mSmoothCamera.ResettingLookUpdate();
            }

            else
            {
                mSmoothCamera.RaceOverFollowUpdate();
            }
        }
        else
        {
            mSmoothCamera.RaceOverFollowUpdate();
        }
    }

    public override bool CarUIInfoUpdate()
    {
        // The HUD labels are refreshed only when the base update reports true, and that result is
        // passed on to the caller.
        if (base.CarUIInfoUpdate()) { UIInfoUpdate(); return true; }
        return false;
    }

    public override IEnumerator CarLeftTimeUpdate()
    {
        // Waits one second, then polls every 0.2 s. The remaining time is truncated for display,
        // so 3.9 s shows as 3. WeedCar is called with PlayerID once the time is zero or below.
        yield return new WaitForSeconds(1.0f);

        while (true)
        {
            yield return new WaitForSeconds(0.2f);
            float time = LeftTime - RaceMain.CurRunTime;
            mUIManager.SetCountDown((int)time);
            if (time <= 0)
            {
                RaceMain.instance.WeedCar(PlayerID);
            }
        }
    }

    //向联网赛车发送赛车信息
    public override IEnumerator CarToNetUpdate()
    {

        while (true)
        {
            if (RaceMain.instance.isNetGameStart && !isRaceOver)
            {
                // Sent only after the network race has started and before this car finishes.
                // OrderID++ sends the current number and then increments it.
                Singleton<GameProtocal>.Instance.BroadcastPosition(OrderID++, (int)this.mCurState, mCurSpeed, SelfTF.position, SelfTF.eulerAngles, this.mTurnSpeed, this.mMoveSpeed, this.isAllNo2Start,this.LastWayPoint.id);
            }
            yield return new WaitForSeconds(P2PSendRate);
        }
    }
    public override void ChangeSendTime(float time)
    {
        // Keeps the interval between one physics step and 100 s. A request of 0 becomes
        // mDeltaTime, and 250 becomes 100.
        time = Mathf.Clamp(time, mDeltaTime, 100);
        P2PSendRate = time;
    }
    public override float GetSendTime()
    {
        return P2PSendRate;
    }

    /// <summary>
    /// The record interval shrinks linearly with speed magnitude. For example, 0 gives 0.2 s, 0.5
    /// gives 0.2 - 0.5*0.17 = 0.115 s, and 1 or more clamps to 0.03 s.
    /// </summary>
    float WaitTime { get { return Mathf.Clamp(MaxRecordTime - mCurSpeed.magnitude * (MaxRecordTime - MinRecordTime), MinRecordTime, MaxRecordTime); } }
    IEnumerator RecordUpdate()
    {
        while (true)
        {
            // The same WaitTime is stored in the frame and used as the delay that follows, so each
            // frame carries the gap to the next one.
            RecordCarRace.instance.AddKeyFrame(WaitTime, (int)this.mCurState, this.mCurSpeed, transform.position, transform.rotation.eulerAngles, this.mTurnSpeed, this.mMoveSpeed, isNo2Start);

            yield return new WaitForSeconds(WaitTime);
        }
    }

    public override void ShowHideWrongWay(bool show)
    {
        mUIManager.ShowHideWrongWay(show);
    }

    public override void ReachedTheWayPoint(DataStyle.WayPoint pot)
    {
        base.ReachedTheWayPoint(pot);
        // Only waypoints with a higher id than any reached before trigger the drift hint, so
        // driving back over earlier points sends no repeat notice.
        if (pot.id > lastwaypointid)
        {
            lastwaypointid = pot.id;
            if (pot.WPtype == DataStyle.WayPointStyle.StartDrift || pot.WPtype == DataStyle.WayPointStyle.DriftRight || pot.WPtype == DataStyle.WayPointStyle.DriftLeft)
            {
                RaceModeManager.instance.FirstNotifyWillStartDrift();
            }
        }
    }

    public override bool CheckCarContrary()
    {
        // Any WhoControll whose enum value is 11 or more counts as driving the wrong way, without
        // asking the base check.
        if ((int)WhoControll >= 11) return true;
        return base.CheckCarContrary();
    }

    private void SkideMarkUpdate()
    {
        // Marks are laid only while drifting. Below the full DriftRotaRadius, all four trails are
        // cut.
        if (CurState == CarState.DriftLeft || CurState == CarState.DriftRight)
        {
            if (CurDriftRadius < DriftRotaRadius)
            {
                mSkidMark.EndAllSkidMark();
                return;
            }
            // Each wheel casts 0.5 units down along its own negative up axis. A hit with sideways
            // speed above 0.0005 extends that wheel's trail at the hit point. A miss or near-zero
            // side speed ends only that wheel's trail.
            if (ShotLine(FrontLWheels.position, -FL.up, out rayhit, 0.5f))
            {
                if (Mathf.Abs(mCurSpeed.x) > 0.0005f)
                    mSkidMark.SHowSkidMark(Wheel.FrontLeft, rayhit.point, rayhit.normal, 0.9f);
                else
                    mSkidMark.EndSkidMark(Wheel.FrontLeft);

            }
            else
            {
                mSkidMark.EndSkidMark(Wheel.FrontLeft);
            }

            if (ShotLine(FrontRWheels.position, -FR.up, out rayhit, 0.5f))
            {
                if (Mathf.Abs(mCurSpeed.x) > 0.0005f)
                    mSkidMark.SHowSkidMark(Wheel.FrontRight, rayhit.point, rayhit.normal, 0.9f);
                else
                    mSkidMark.EndSkidMark(Wheel.FrontRight);
            }
            else
            {
                mSkidMark.EndSkidMark(Wheel.FrontRight);
            }

            if (ShotLine(BackLWheels.position, -BL.up, out rayhit, 0.5f))
            {
                if (Mathf.Abs(mCurSpeed.x) > 0.0005f)
                    mSkidMark.SHowSkidMark(Wheel.BackLeft, rayhit.point, rayhit.normal, 0.9f);
                else
                    mSkidMark.EndSkidMark(Wheel.BackLeft);
            }
            else
            {
                mSkidMark.EndSkidMark(Wheel.BackLeft);
            }

            if (ShotLine(BackRWheels.position, -BR.up, out rayhit, 0.5f))
            {
                if (Mathf.Abs(mCurSpeed.x) > 0.0005f)
                    mSkidMark.SHowSkidMark(Wheel.BackRight, rayhit.point, rayhit.normal, 0.9f);
                else
                    mSkidMark.EndSkidMark(Wheel.BackRight);
            }
            else
            {
                mSkidMark.EndSkidMark(Wheel.BackRight);
            }
        }
        else
        {
            mSkidMark.EndAllSkidMark();
        }
    }

    public override void turnCar(float percent = 1f)
    {
        // After the race ends, steering is forced to 0 whatever the controller asks for.
        if (isRaceOver) base.turnCar(0);
        else base.turnCar(percent);
    }

    public override bool ProtectCar(Vector3 direction, float raydis, float dis, RaycastHit rayhit, Space space = Space.Self)
    {
        if (base.ProtectCar(direction, raydis, dis, rayhit, space))
        {
            // The collision particle plays only when the base protection actually reacted.
            mParticleSelect.PlayPraticle(SelfTF, "kart_collision");
            return true;
        }
        return false;
    }

    /// <summary>
    /// A -1 start value differs from the first real reading, so the first UIInfoUpdate writes every
    /// label.
    /// </summary>
    protected float LastCurSpeedKM = -1;
    protected float LastCurAVGSpeed = -1;
    protected int LastUILapCount = -1;
    protected float LastNo2Percent = -1;
    private void UIInfoUpdate()
    {
        //刷新UI
        if (CurSpeedKM != LastCurSpeedKM)
        {
            LastCurSpeedKM = CurSpeedKM;
            // The cast truncates the speed, so 87.9 km/h is shown as 87.
            mUIManager.RefreshSpeedLable(((int)CurSpeedKM).ToString());
        }
        if (LastCurAVGSpeed != CurAVGSpeed)
        {
            LastCurAVGSpeed = CurAVGSpeed;
            mUIManager.RefreshAVGSpeedLable(((int)CurAVGSpeed).ToString());
        }

        if (LastNo2Percent != CurNo2Percent)
        {
            LastNo2Percent = CurNo2Percent;
            No2Slider.value = CurNo2Percent;
        }

        if (LastUILapCount != LapCount)
        {
            LastUILapCount = LapCount;
            mUIManager.RefreshLapCount(LapCount.ToString(), RaceMain.instance.LapCount.ToString());
        }

    }
    string showGetPropsIconName = string.Empty;
    public override void RefreshPropsUI(bool isShow, Props.PropsInfo prop = null)
    {
        base.RefreshPropsUI(isShow, prop);
        Debuger.Log("RefreshPropsUI");
        if (prop != null)
        {
            mUIManager.RefreshPropsUI(isShow, prop.Props_Icon, prop.GetCount);
        }
        else
        {
            mUIManager.RefreshPropsUI(isShow, null, 0);
        }

        // When isShow is true, prop is read for its icon name. Each pickup adds PropsGetShowTime
        // to the remaining display time, so quick pickups extend one display. The
        // isShowingPropsIcon flag keeps a single showGetPropsIcon coroutine running.
        if (isShow)
        {
            showGetPropsIconTime += PropsCenter.PropsGetShowTime;
            showGetPropsIconName = prop.Props_Icon;
            if (!isShowingPropsIcon)
            {
                StartCoroutine(showGetPropsIcon());
                isShowingPropsIcon = true;
            }
            RaceModeManager.instance.FirstNotifyGetOneProp();
        }
    }
    float showGetPropsIconTime = 0f;
    bool isShowingPropsIcon = false;
    /// <summary>
    /// Counts the display time down by fixedDeltaTime each physics step. For example, 1.0 s at 0.02
    /// s lasts 50 steps. It then hides the icon and clears the flag so the next pickup starts a new
    /// coroutine.
    /// </summary>
    IEnumerator showGetPropsIcon()
    {
        while (showGetPropsIconTime > 0)
        {
            yield return new WaitForFixedUpdate();
            mUIManager.ShowGetPropsIcon(true, showGetPropsIconName);
            showGetPropsIconTime -= Time.fixedDeltaTime;
        }
        mUIManager.ShowGetPropsIcon(false, showGetPropsIconName);
        isShowingPropsIcon = false;
    }

    public override void ShowBlackOil(bool isshow)
    {
        mUIManager.ShowBlackOil(isshow);
    }

    public override void ShowWarnPrompt(bool isshow, Props.PropsType type)
    {
        mUIManager.ShowWarnPrompt(isshow, type);
        mUIManager.ShowWarningPropsIcon(isshow);
    }

    public override void AddGold(int i)
    {
        base.AddGold(i);
        mUIManager.GoldsCount.text = Gold.ToString();
    }

    public override void AddLeftTime(int atime)
    {
        base.AddLeftTime(atime);
        mUIManager.PlayCountDown();
    }

    public override void ReduceLife(float damage)
    {
        base.ReduceLife(damage);
        // The screen greys in proportion to the life lost. Life 30 of MaxLife 100 gives a gray
        // amount of 0.7, blended over one second.
        mSmoothCamera.CarmeraEffect.SmoothToGray(1 - Life / MaxLife, 1f);
    }
    public override void OnDrawGizmos()
    {
        base.OnDrawGizmos();
    }

    public override void NotifyDrifting()
    {
        base.NotifyDrifting();
        RaceModeManager.instance.NotifyDirfting();
    }
}

//玩家赛车 键盘控制车辆
public class PlayerControllCar : BaseControllCar 
{

	void Start () 
    {
        Init();
	}
	
	void FixedUpdate () 
    {
        GetKeyBoardInput();
	}

    /// <summary>
    /// Polled every physics step. Up takes priority over Down, and Left over Right. Shift and Ctrl
    /// must be held, because releasing them calls DriftOver and No2End. C fires a prop on every
    /// step while held. R, X, V and P act once per press: reset, map toggle with the CarTest flag,
    /// self camera, and a driver animation.
    /// </summary>
    private void GetKeyBoardInput()
    {
        if (Input.GetKey(KeyCode.UpArrow))
        {
            MoveFront(1);
        }
        else if (Input.GetKey(KeyCode.DownArrow))
        {
            MoveFront(-1);
        }
        else
        {
            DontMove();
        }

        if (Input.GetKey(KeyCode.LeftArrow))
        {
            TurnCar(-1);
        }

        else if (Input.GetKey(KeyCode.RightArrow))
        {
            TurnCar(1);
        }

        else
        {
            TurnFront();
        }
        if (Input.GetKey(KeyCode.LeftShift))
        {
            DriftStart();
        }
        else
        {
            DriftOver();
        }

        if (Input.GetKeyDown(KeyCode.R))
        {
            ResetCar();
        }

        if (Input.GetKey(KeyCode.LeftControl))
        {
            No2Start();
        }
        else
        {
            No2End();
        }
        if (Input.GetKey(KeyCode.C))
        {
            CoroutineReleaseProp();
        }
        if (Input.GetKeyDown(KeyCode.X))
        {
            RaceMain.instance.InActiveMap();
            SelfCar.CarTest = !SelfCar.CarTest;
        }
        if (Input.GetKeyDown(KeyCode.V))
        {
            SelfCar.CurCarConfig.SelfCamera.SetActive(!SelfCar.CurCarConfig.SelfCamera.activeInHierarchy);
        }
        if(Input.GetKeyDown(KeyCode.P))
        {
            SelfCar.DriverAnim.Play(DataStyle.DriverAnimationState.despise_left, 0f);
        }

    }
}

//玩家赛车,重力感应控制车辆
public class PlayerGSensorControllCar : BaseControllCar 
{
    private float shift;
    private float deltaoffset;
    private float offset ;
    private float F1;
    private float F2;

    void Start()
    {
        Init();
    }
    void FixedUpdate()
    {
        ControllCar_2();
    }

    private void ControllCar_2()
    {
        // Only the x axis of the tilt reading steers, after smoothing by DataProcessing.
        shift = DataProcessing(Input.acceleration.x);
        // Throttle is applied only after the start, and moveback chooses reverse. Steering is
        // applied even before the start.
        if (isGameStart)
        {
            if (moveback)
            {
                MoveFront(-1);
            }
            else
            {
                MoveFront(1);
            }
        }
        TurnCar(shift);
    }

    /// <summary>
    /// A damped spring pulls offset toward the scaled tilt. The reading is first divided by (1 -
    /// sensitivity*limit), so higher sensitivity amplifies it. The pull (F1 - F2) adds to a
    /// velocity that loses 30% each step. The result is clamped to -1..1 for TurnCar.
    /// </summary>
    private float DataProcessing(float acceleration)
    {
        acceleration /= (1 - GameData.GSensor_Sensitivity * GameDefine.SensitivityLimit);
        F1 = acceleration * GameDefine.GSensor_K;
        F2 = offset * GameDefine.GSensor_K;
        deltaoffset += (F1 - F2) * Time.deltaTime;
        deltaoffset *= 0.7f;
        offset += deltaoffset;
        offset = Mathf.Clamp(offset, -1, 1);

        return offset;
    }

}

////玩家赛车,控制车辆
public class PlayerTouchControllCar : BaseControllCar
{

    void Start()
    {
        Init();
    }

    /// <summary>
    /// The touch car always drives, forward or in reverse according to moveback. Turning flags come
    /// from outside this class, and the wheels straighten only when neither flag is set.
    /// </summary>
    void FixedUpdate()
    {
        if (moveback)
        {
            MoveFront(-1);
        }
        else
        {
            MoveFront(1);
        }
        if (!isTurnLeft && !isTurnRight)
            TurnFront();
    }
}
