/*
 * Moves a car whose state comes from the network rather than local input. FixedUpdate runs
 * gravity, collision rays, nitro, drift and turning each physics step. After those steps,
 * OffsetUpdate pulls the car toward the last received position and rotation, and MoveUpdate runs
 * last. Drift speeds are set only when the state changes into a drift, and the per-step drift code
 * then eases toward them. GameEnd zeroes the pull factor so the car stops correcting toward
 * network targets.
 */
using UnityEngine;

public class NetCarControll : CarControllBase
{
    /// <summary>
    /// Pull rate toward the network target per second; GameEnd sets it to 0.
    /// </summary>
    private float Offset = 3.8f;

    private CarState lastCarState = CarState.Stop;
    public override void CheckWhoControll()
    {
        switch (WhoControll)
        {
            case DataStyle.CarControllType.NetCar:
                // Only the NetCar control type attaches a controller; other types leave Controller
                // unchanged.
                Controller = gameObject.AddComponent<NetControllCar>();
                break;
        }
    }
    public override void RefreshCarMode()
    {
        base.RefreshCarMode();
        Helper.ChangeLayer(transform, LayerMask.NameToLayer("NetCar"));
    }
    public override void GameStart(float starttime)
    {
        isGameStart = true;
        StartCoroutine(UpdateWayPoint());
        LapCount++;
        // Starts the car at 5% of its max speed rather than from rest.
        mCurSpeed.z =  mDeltaMaxSpeed * 0.05f;
        LastLapTime = starttime;
    }

	public override void GameEnd(bool iswin)
    {
		base.GameEnd(iswin);
        mMoveSpeed = 0;
        Offset = 0;
        // Targets are set to the current pose so any remaining correction is toward where the car
        // already is.
        mOffsetPositon = mSelfTF.position;
        mTurnSpeed = 0;
        mOffsetRota = SelfTF.rotation;
    }

    void FixedUpdate()
    {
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

    void MoveCarUpdate()
    {
        MoveFront(mMoveSpeed);
    }

    void OffsetUpdate()
    {
        if (isGameStart)
        {
            // Each step covers Offset × fixedDeltaTime of the gap; with 3.8 and 0.02 that is 7.6%,
            // so a 1-unit gap shrinks by 0.076 this step.
            mSelfTF.Translate((mOffsetPositon - SelfTF.position) * Offset * Time.fixedDeltaTime, Space.World);
            mSelfTF.rotation = Quaternion.Lerp(mSelfTF.rotation, mOffsetRota, Offset * Time.fixedDeltaTime);
        }
    }

    void TurnCarUpdate()
    {
        // Turn speeds under 0.001 in magnitude count as straight ahead.
        if (Mathf.Abs(mTurnSpeed) < 0.001f)
        {
            TurnFront();
        }
        else
        {
            TurnCar(mTurnSpeed);
        }
    }

    void DriftUpdate()
    {
        switch (mCurState)
        {
            case CarState.DriftLeft://向左飘逸
                UpdateDriftParam(1);
                break;
            case CarState.DriftRight://向右飘逸
                UpdateDriftParam(-1);
                break;
            case CarState.Stop://停车状态
                CarAudioCenter.PlayDriftSound(DataStyle.SoundType.None);
                CarAudioCenter.PlayEngineSound(DataStyle.SoundType.Sound_idle);
                break;
            // Straight driving is the only case that moves the car forward and applies drag here,
            // and it resets the drift radius.
            default://直线行驶
                MoveCarUpdate();
                AirDragUpdate();
                MoveDragUpdate();
                CurDriftRadius = 0;
                CarAudioCenter.PlayDriftSound(DataStyle.SoundType.None);
                CarAudioCenter.PlayEngineSound(DataStyle.SoundType.Sound_speed_up);
                break;
        }
    }
    void UpdateDriftParam(float normal)
    {

        // The drift turn rate grows by DriftRotaRadius × mDeltaTime × 35 each step and is clamped
        // between 0 and DriftRotaRadius.
        CurDriftRadius = Mathf.Clamp(CurDriftRadius + DriftRotaRadius * mDeltaTime * 35, 0, DriftRotaRadius);
        // Normal is 1 for a left drift and -1 for a right drift; it sets the rotation direction
        // around DC and, negated, the side slide direction.
        mSelfTF.RotateAround(DC.position, mSelfTF.up, normal * CurDriftRadius * mDeltaTime);
        mCurSpeed.x = Mathf.Lerp(mCurSpeed.x, -normal * DriftSideSpeed, 2.5f * mDeltaTime);
        // While nitro is on, forward speed is left to No2OutUpdate.
        if (!isNo2Start)
            mCurSpeed.z = Mathf.Lerp(mCurSpeed.z, DriftFrontSpeed, 4 * mDeltaTime);
        if (!isGround)
            CarAudioCenter.PlayDriftSound(DataStyle.SoundType.None);
        else
            CarAudioCenter.PlayDriftSound(DataStyle.SoundType.Sound_drifting);
    }

    public override bool DriftOver(bool ispress = false)
    {
        CurDriftRadius = 0;
        Controller.NotifyDriftOver();
        return true;
    }

    public override void No2OutUpdate()
    {
        if (isNo2Start)
        {

            DriverAnim.Play(DataStyle.DriverAnimationState.n2o, 0);
            if (CurState == CarState.DriftLeft || CurState == CarState.DriftRight)
            {
                // When forward speed already equals the drift nitro cap, the method returns before
                // enabling the flame or requesting the nitro sound.
                if (mCurSpeed.z == No2DriftFrontSpeed)
                    return;
                // During a drift the nitro push is scaled by DriftFrontKey and capped at
                // No2DriftFrontSpeed; outside a drift it is capped at mDeltaMaxNo2Speed.
                mCurSpeed.z += No2MoveForce * mDeltaTimeChuMass * DriftFrontKey;
                mCurSpeed.z = Mathf.Clamp(mCurSpeed.z, 0, No2DriftFrontSpeed);
            }
            else
            {
                mCurSpeed.z += No2MoveForce * mDeltaTimeChuMass;
                mCurSpeed.z = Mathf.Clamp(mCurSpeed.z, 0, mDeltaMaxNo2Speed);
            }
            No2Fire.SetActive(true);
            CarAudioCenter.PlayNo2Sound(DataStyle.SoundType.Sound_air_injection);
        }
        else
        {
            if (No2Fire.activeInHierarchy)
                No2Fire.SetActive(false);
            DriverAnim.Play(DataStyle.DriverAnimationState.n2oover, 0);
            CarAudioCenter.PlayNo2Sound(DataStyle.SoundType.None);
        }
    }

    public override void ChangeCarState(int state)
    {
        CarState NewState = (CarState)state;
        // Only a change into a drift state recomputes drift speeds; repeating the same state skips
        // this block.
        if (NewState != lastCarState)
        {
            if (NewState == CarState.DriftLeft || NewState == CarState.DriftRight)
            {
                // Planar speed from both axes, for example x = 3 and z = 4 gives 5, capped at
                // mDeltaMaxSpeed before being split into forward and side drift speeds.
                float cur = Mathf.Sqrt(mCurSpeed.z * mCurSpeed.z + mCurSpeed.x * mCurSpeed.x);
                if (cur >= mDeltaMaxSpeed)
                    cur = mDeltaMaxSpeed;
                    DriftFrontSpeed = cur * DriftFrontKey;
                    DriftSideSpeed = cur * DriftSideKey;
               
                // The nitro drift forward cap is the square root of the key minus the side speed
                // squared.
                No2DriftFrontSpeed = Mathf.Sqrt(mDeltaNo2DriftForwardMaxSpeedKey - DriftSideSpeed * DriftSideSpeed);
                CurDriftRadius = 0;
                
            }
        }
        base.ChangeCarState(state);
        // Recorded after the base call, so the comparison above always sees the previously applied
        // state.
        lastCarState = NewState;
    }
}
