/*
 * Replays a recorded or remote car from outside state: mCurState, mMoveSpeed, mTurnSpeed,
 * mOffsetPositon and isNo2Start. Each physics step runs the base gravity, collision, nitro, drift,
 * turning, offset and movement steps in a fixed order. GameStart hands this car to PlayCarRace and
 * takes the offset scale from the player's send interval. GameEnd zeroes the replay inputs and
 * removes the player.
 */
using UnityEngine;

/// <summary>
/// 控制录像车辆
/// </summary>
public class ShadowCarControll : CarControllBase
{
    private float Offset = 0.05f;
    public override void Init(string name=null,string photo=null)
    {
        base.Init(name,photo);
    }
    public override void CheckWhoControll()
    {
        // Only the ShadowCar type adds a controller. Other types leave Controller unchanged, and
        // the base selection is not called.
        switch (this.WhoControll)               
        {
            case DataStyle.CarControllType.ShadowCar:
                Controller = gameObject.AddComponent<ShadowControllCar>();
                break;
        }
    }
    public override void RefreshCarMode()
    {
        base.RefreshCarMode();
        Helper.ChangeLayer(transform, LayerMask.NameToLayer("ShadowCar"),true);
        // Clears the PlayerCar bit from the raycast mask, so shadow cars cast through the player.
        ShotLayer -= 1 << LayerMask.NameToLayer("PlayerCar");
    }
    public override void GameStart(float starttime)
    {
        this.isGameStart = true;
        StartCoroutine(UpdateWayPoint());
        PlayCarRace.instance.Play(this);
        // The correction scale is taken from the player's broadcast interval, for example 0.03.
        // SetOffsetValue can replace it later.
        Offset = RaceMain.instance.PlayerCarControl.GetSendTime();
        LapCount++;
                LastLapTime = starttime;
    }
    public override void GameEnd(bool iswin)
    {
        mMoveSpeed = 0;
        mTurnSpeed = 0;
        mOffsetPositon = Vector3.zero;
        base.GameEnd(iswin);
        Offset = 0;
        PlayCarRace.instance.Delete();
        isNo2Start = false;
    }

    void FixedUpdate()
    {
        // Drift runs before turning and moving because its default branch applies the forward move
        // and drag for this step.
        if (isStartUpdate)
        {
            GravityUpdate();
            RaycastCollierUpdate();
            No2OutUpdate();
            DriftUpdate();
            RotateUpdate();
            TurnCarUpdate();
            OffsetUpdate();
            MoveUpdate();
        }
        
    }
    /// <summary>
    /// 向前移动
    /// </summary>
    private void MoveCarUpdate()
    {
        MoveFront(mMoveSpeed);
    }
    /// <summary>
    /// 位置调整
    /// </summary>
    private void OffsetUpdate()
    {           
            // Moves in world space by the offset vector scaled by Offset. With an offset of
            // (1,0,0) and Offset 0.03, the car moves 0.03 units along x per step.
            mSelfTF.Translate(mOffsetPositon * Offset , Space.World);       
    }
    /// <summary>
    /// 车辆转向
    /// </summary>
    private void TurnCarUpdate()
    {
        // Turn speeds below 0.001 in magnitude are treated as straight, so tiny values re-centre
        // the wheels.
        if (Mathf.Abs(mTurnSpeed) < 0.001f)
        {
            TurnFront();
        }
        else
        {
            TurnCar(mTurnSpeed);
        }
    }
    /// <summary>
    /// 车辆漂移处理
    /// </summary>
    private void DriftUpdate()
    {
        switch (mCurState)
        {
            case CarState.DriftLeft:
                UpdateDriftParam(1 );
                break;
            case CarState.DriftRight:
                UpdateDriftParam(-1);
                break;
            default:
                MoveCarUpdate();
                AirDragUpdate();
                MoveDragUpdate();
                CurDriftRadius = 0;
                break;
        }
    }

    private  void UpdateDriftParam(float normal)
    {
        // The drift radius ramps up by three times DriftRotaRadius per second, reaching its cap in
        // one third of a second. For example, a cap of 90 at a 0.02 step adds 5.4 per step.
        // DriftLeft passes +1 and DriftRight passes -1 as the rotation sign around DC.
        CurDriftRadius = Mathf.Clamp(CurDriftRadius + DriftRotaRadius * mDeltaTime * 3, 0, DriftRotaRadius);
        mSelfTF.RotateAround(DC.position, mSelfTF.up, normal * CurDriftRadius * mDeltaTime);
        if (!isGround)
        {
            DriftOver(false);
        }
    }

    /// <summary>
    /// Ends the drift without calling the base: it resets the radius, tells the controller, and
    /// always returns true.
    /// </summary>
    public override bool DriftOver(bool ispress=false)
    {
        this.CurDriftRadius = 0;
       Controller.NotifyDriftOver();
        return true;
    }

    public override void No2OutUpdate()
    {
        // The nitro fire and driver animation switch only on a state change, so the animation is
        // not restarted every step.
        if (isNo2Start)
        {
            if (!No2Fire.activeInHierarchy)
            {
                No2Fire.SetActive(true);
                DriverAnim.Play(DataStyle.DriverAnimationState.n2o, 0f);
            }               
        }
        else
        {
            if (No2Fire.activeInHierarchy)
            {
                DriverAnim.Play(DataStyle.DriverAnimationState.n2oover, 0f);
                No2Fire.SetActive(false);
            }          
        }
    }

    public override void SetOffsetValue(float off)
    {
        Offset = off;
    }
}

//录像车辆控制
public class ShadowControllCar : BaseControllCar
{
    void Start()
    {
        Init();
    }
}
