/*
 * Runs one kart's movement, effects and race tracking on a hand-built kinematic model. mCurSpeed
 * holds a local-frame displacement per fixed step. Gravity, boost, drift, ground-spring raycasts
 * and wall raycasts adjust it each step, and then MoveUpdate applies it with Transform.Translate.
 * Setup runs Init (ConfigInit, then StartInit) to wire references and waypoints, then
 * RefreshCarMode and RefreshCarInfo to load the model and stats, then RefreshData to derive
 * per-step limits and set isStartUpdate, which gates the physics in FixedUpdateOver. Control goes
 * in through MoveFront, turnCar, DriftStart and No2Start, and ChangeCarState keeps the state that
 * drag, drift, sound and animation read. Coroutines started in GameStart track waypoints for lap
 * and rank, while ResetingCar and RaceOver handle resets and the finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DataStyle;
using protocol;
using Props;
using UnityEngine;

/// <summary>
/// All stats and references are public fields hidden from the Inspector and filled from code.
/// ConfigInit copies references from the CarConfig component, RefreshCarInfo copies KartInfo stats,
/// and RefreshData turns Mass, Gravity and the speed limits into per-step values. A runtime change
/// to those needs a RefreshData call before the physics sees it.
/// </summary>
public class CarControllBase : MonoBehaviour
{
    [HideInInspector]
    public Transform CameraLook;
    [HideInInspector]
    public Transform FrontRWheels;
    [HideInInspector]
    public Transform FrontLWheels;
    [HideInInspector]
    public Transform CarBody;
    [HideInInspector]
    public Transform BackRWheels;
    [HideInInspector]
    public Transform BackLWheels;
    [HideInInspector]
    public Transform DriverHead;
    [HideInInspector]
    public Transform Driver;
    [HideInInspector]
    public Animation BeAttackedAnim;
    [HideInInspector]
    public DriverAnimationController DriverAnim;
    [HideInInspector]
    public DriverExpressionSystem DriverExpression;
    [HideInInspector]
    public DriverDressSystem DriverDress;
    [HideInInspector]
    public GameObject KartSomke;
    [HideInInspector]
    public GameObject No2Fire;
    [HideInInspector]
    public GameObject SpeedLine;
    [HideInInspector]
    public GameObject DriftSmoke;
    [HideInInspector]
    public GameObject DriftBule;
    [HideInInspector]
    public GameObject DriftRed;
    [HideInInspector]
    public Transform Shadow;
    [HideInInspector]
    public AutoShield ModelShield;
    [HideInInspector]
    public CarSoundSys CarAudioCenter;
    [HideInInspector]
    public Transform Info;
    [HideInInspector]
    public UISlider No2Slider;
    [HideInInspector]
    public UISlider LifeSlider;
    /// <summary>
    /// FL, FR, BL and BR are the corner points from which DownRayCast casts the ground rays and
    /// whose distances size the wall rays. DC is the centre, used as the wall-ray origin, the
    /// turning pivot and the waypoint probe.
    /// </summary>
    [HideInInspector]
    public Transform FL;
    [HideInInspector]
    public Transform FC;
    [HideInInspector]
    public Transform FR;
    [HideInInspector]
    public Transform BL;
    [HideInInspector]
    public Transform BC;
    [HideInInspector]
    public Transform BR;
    [HideInInspector]
    public Transform RC;
    [HideInInspector]
    public Transform DC;
    [HideInInspector]
    public Transform LC;
    /// <summary>
    /// These are defaults only: RefreshCarInfo overwrites Life, MaxLife, Defense and
    /// CrashReduceLife from KartInfo. Outside Survival and BossFight, CheckRaceMode sets MaxLife to
    /// -1 so CarUIInfoUpdate skips the life bar.
    /// </summary>
    [HideInInspector]
    public float Life = 100f;
    [HideInInspector]
    public float Defense = 5f;
    [HideInInspector]
    public float CrashReduceLife = 5f;
    [HideInInspector]
    public float MaxLife = 100f;
    [HideInInspector]
    public int Gold;
    [HideInInspector]
    public float LeftTime;
    /// <summary>
    /// Overwritten from CurCarConfig in RefreshData. A corner ray shorter than RDownLength marks
    /// the car grounded. Below RDownCLength the suspension starts pushing up, with stronger stages
    /// at 60%, 40% and 30% of it.
    /// </summary>
    [HideInInspector]
    public float RDownLength = 1.2f;
    [HideInInspector]
    public float RDownCLength = 1f;
    [HideInInspector]
    public float Mass = 1000f;
    [HideInInspector]
    public float PowerRating = 400f;
    [HideInInspector]
    public float No2PowerRating = 720f;
    [HideInInspector]
    public float MaxSpeed = 165f;
    [HideInInspector]
    public float MaxNo2Speed = 175f;
    [HideInInspector]
    public float MaxNo2Capacity = 120f;
    /// <summary>
    /// GetNo2Speed is added to the manual boost tank on every drift step, and CostNo2Speed is
    /// removed on every manual or large boost step. With a 120 tank and cost 0.46, a full tank
    /// lasts about 261 steps.
    /// </summary>
    [HideInInspector]
    public float GetNo2Speed = 0.38f;
    [HideInInspector]
    public float CostNo2Speed = 0.46f;
    [HideInInspector]
    public float Gravity = 0.7f;
    [HideInInspector]
    public float SideMoveDrag = 427f;
    [HideInInspector]
    public float FowardMoveDrag = 5f;
    [HideInInspector]
    public float TurnDragKey = 25f;
    [HideInInspector]
    public float No2SideDragKey = 0.3f;
    [HideInInspector]
    public float RotaRadius = 48f;
    [HideInInspector]
    public float DriftRotaRadius = 60f;
    /// <summary>
    /// ChangeCarState scales the entry speed by DriftFrontKey and DriftSideKey to get the drift's
    /// forward and sideways targets. MinSpeedDriftKey is the fraction of the per-step top speed
    /// that CanDrift requires.
    /// </summary>
    [HideInInspector]
    public float DriftFrontKey = 0.8f;
    [HideInInspector]
    public float DriftSideKey = 1.27f;
    [HideInInspector]
    public float MinSpeedDriftKey = 0.25f;
    [HideInInspector]
    public bool isPlayer;
    [HideInInspector]
    public int CarID;
    [HideInInspector]
    public int CarColorID = 1;
    [HideInInspector]
    public int CarLevel = 1;
    [HideInInspector]
    public int CarStar = 1;
    [HideInInspector]
    public int DriverID;
    [HideInInspector]
    public int HatID;
    [HideInInspector]
    public int PlayerID;
    [HideInInspector]
    public int PlayerUserID;
    [HideInInspector]
    public string PlayerRoleName;
    [HideInInspector]
    public CarControllType WhoControll = CarControllType.None;
    [HideInInspector]
    public BaseControllCar Controller;
    [HideInInspector]
    public bool isGameStart;
    [HideInInspector]
    public bool isStartUpdate;
    [HideInInspector]
    public bool isRaceOver;
    [HideInInspector]
    public int CurRank = 1;
    /// <summary>
    /// Base copies made in RefreshCarInfo. CostNo2SpeedDu is what RestoreNo2CostSpeed, ReStoreNo2
    /// and ResetCarPower put back, and MaxSpeedDu sizes the too-slow drift prompt in CheckDrifting.
    /// </summary>
    [HideInInspector]
    public float PowerRatingDu;
    [HideInInspector]
    public float MaxSpeedDu;
    [HideInInspector]
    public float CostNo2SpeedDu;
    /// <summary>
    /// Race counters. UseNo2Count counts manual boosts, DriftCount counts drifts ended by
    /// DriftOver(false), DriftDistance adds the mRaceDistance covered in each drift, and TopSpeed
    /// is raised as a side effect of reading CurSpeedKM.
    /// </summary>
    [HideInInspector]
    public int UseNo2Count;
    [HideInInspector]
    public int DriftCount;
    [HideInInspector]
    public float DriftDistance;
    [HideInInspector]
    public float TopSpeed;
    [HideInInspector]
    public int UsePropsCount;
    [HideInInspector]
    public int GoldCount;
    [HideInInspector]
    public RaceCarInfoLogic CurRaceCarUIInfo;
    [HideInInspector]
    public string ReadyCatchline = string.Empty;
    [HideInInspector]
    public string OverTakeCatchline = string.Empty;
    /// <summary>
    /// Layer mask for every ShotLine raycast. 2147483647 has bits 0 to 30 set, so rays hit
    /// colliders on every layer except layer 31.
    /// </summary>
    [HideInInspector]
    public int ShotLayer = 2147483647;
    /// <summary>
    /// Set in StartInit on the per-step scale of mCurSpeed.z: a GameDefine value of 10 with a 0.02
    /// fixed step gives 10 * 0.277 * 0.02 = 0.0554. CheckNeedReset compares against the first
    /// value, CheckNeedSHowSmoke against the second.
    /// </summary>
    [HideInInspector]
    public float CarResetMinSpeed;
    [HideInInspector]
    public float CarShowSmokeMinSpeed;
    public bool OpenDebugData;
    /// <summary>
    /// Hop given by ToDrifting when drift is pressed on the ground, multiplied by mDeltaTime: 23.2
    /// * 0.02 = 0.464 of upward speed in that step.
    /// </summary>
    public float JumpHeight = 23.2f;
    /// <summary>
    /// Seconds between the checks in CheckDrifting, which turns a held drift into DriftLeft or
    /// DriftRight once the car is steering.
    /// </summary>
    public float CheckTime = 0.4f;
    [HideInInspector]
    public float LastLapTime;
    public bool CarTest;

    /// <summary>
    /// Read by MoveDrag, MoveForce, the drift and the boost code. Change it through
    /// ChangeCarState(CarState) so sound and animation follow; the CurState setter and
    /// ChangeCarState(int) assign it directly.
    /// </summary>
    protected CarState mCurState = CarState.Stop;
    /// <summary>
    /// Velocity in the car's own axes (x right, y up, z forward), stored as distance per fixed step
    /// because MoveUpdate passes it to Translate in Space.Self once per call.
    /// </summary>
    protected Vector3 mCurSpeed = Vector3.zero;
    /// <summary>
    /// Last steering amount from turnCar. MoveDrag uses its size to blend in turning drag, and
    /// TurnFront resets it to 0.
    /// </summary>
    protected float mTurnSpeed = 0;
    protected float mMoveSpeed = 0;
    protected Transform mSelfTF;
    /// <summary>
    /// Per-step speed ceilings and their reciprocals, all set in RefreshData. With MaxSpeed 165 and
    /// a 0.02 step, the ceiling is 165 * 0.28 * 0.02 = 0.924 units per step.
    /// </summary>
    protected float mDeltaMaxSpeed;
    protected float mDeltaMaxSpeedFen1;
    protected float mDeltaMaxNo2SpeedFen1;
    protected float mDeltaMaxNo2Speed;
    /// <summary>
    /// Squared length of the boosted drift velocity: (DriftFrontKey² + DriftSideKey²) times the
    /// squared boost ceiling. ChangeCarState subtracts the sideways part from it to get
    /// No2DriftFrontSpeed.
    /// </summary>
    protected float mDeltaNo2DriftForwardMaxSpeedKey;
    protected float mDeltaTime;
    /// <summary>
    /// Converts a per-step speed to the figure CurSpeedKM reports: 1 / 0.02 * 3.6 = 180, so the
    /// 0.924 ceiling reads about 166.
    /// </summary>
    protected float mDeltatoHour;
    /// <summary>
    /// Gravity per step: 0.02 * 0.7 = 0.014 with the default Gravity.
    /// </summary>
    protected float mGravityDeltaTime;
    /// <summary>
    /// mDeltaTime / Mass, which turns a force into a per-step speed change. The spring, tilt and
    /// hit forces are multiples of Mass, so mass cancels out of them.
    /// </summary>
    protected float mDeltaTimeChuMass;
    /// <summary>
    /// Manual boost tank. Driving and drifting fill it, it is clamped to 0..MaxNo2Capacity, and
    /// No2OutUpdate spends it.
    /// </summary>
    protected float mCurNo2Capacity;
    /// <summary>
    /// Remaining steps of the small boost; LittleNo2Update counts it down by one per step.
    /// </summary>
    protected int mCurLittleNo2Capacity;
    protected float mCurBigNo2Capacity;
    protected int mStartLittleNo2Time = 0;
    /// <summary>
    /// Counts steps spent at full drift radius. It picks the smoke, blue or red effect and sets the
    /// size of the small boost that LittleNo2Start grants.
    /// </summary>
    protected int mDriftBlueRedKey;
    private float mAirDragKey = 600f;
    /// <summary>
    /// Recomputed every step by DownRayCast: true when any corner ray lands within RDownLength.
    /// </summary>
    protected bool isGround;
    /// <summary>
    /// Wheelbase width and length with their reciprocals, set in RefreshData from the corner
    /// points. RotateCar uses them to turn height differences into tilt angles.
    /// </summary>
    protected float RLDis;
    protected float RLDisFen1;
    protected float FBDis;
    protected float FBDisFen1;
    /// <summary>
    /// Start pose captured in StartInit and replaceable through SetWiFiOffset.
    /// </summary>
    protected Vector3 mOffsetPositon = Vector3.zero;
    protected Quaternion mOffsetRota = Quaternion.identity;
    protected Transform mMainCamera;
    private static string propsTag = "Props";
    private static string slowTag = "SlowRoad";

    [HideInInspector]
    public bool isNo2Start;
    protected bool isLittleNo2Start;
    protected bool isBigNo2Start;

    protected SmoonthCamera mSmoothCamera;
    protected float curSmoothCDis;
    protected float curSmoothCHei;
    protected float DriftFrontSpeed;
    protected float No2DriftFrontSpeed;
    protected float DriftSideSpeed;
    protected float CurDriftRadius = 0;
    protected SkidMarkControll mSkidMark;
    protected CarModel mCarModel;
    protected ScriptShadow mScriptShadow;
    /// <summary>
    /// LastWayPoint is the last gate reached, NextWayPoints holds the candidates one id ahead or
    /// behind, and CurNextWayPoint is the nearest candidate. UpdateWayPoint refreshes all three
    /// each step.
    /// </summary>
    protected WayPoint LastWayPoint;
    protected List<WayPoint> NextWayPoints;
    protected WayPoint CurNextWayPoint;
    /// <summary>
    /// Race progress: (LapCount - 1) * RaceMain.OneLapValue, plus the last waypoint id, plus the
    /// 0..1 fraction toward the next one. RaceMain.SetRankValue turns it into CurRank.
    /// </summary>
    public float RankValue;
    protected int LapCount;
    /// <summary>
    /// Waypoint ids reached in the current lap. A lap only counts if, when waypoint 0 is crossed,
    /// more than 90% of RaceMain.MaxWayPoints are in it.
    /// </summary>
    protected Dictionary<int, WayPoint> ReachPointsDict;
    /// <summary>
    /// mRaceDistance when the current drift began; DriftOver adds the difference to DriftDistance.
    /// </summary>
    protected float LastDistance;
    /// <summary>
    /// Sum of the per-step speed magnitudes from MoveUpdate, which is the distance travelled in
    /// world units.
    /// </summary>
    protected float mRaceDistance;
    /// <summary>
    /// Speeds below this count as zero in MoveUpdate, ChangeCarState and CheckCarContrary.
    /// </summary>
    protected float minValue = 0.0002f;

    /// <summary>
    /// Switched together by SetIsUpdate; each one skips its own part of the step when false.
    /// </summary>
    protected bool UseRayCast = true;
    protected bool UseGravity = true;
    protected bool UseMove = true;
    public CarConfig CurCarConfig;
    /// <summary>
    /// Reciprocal of RDownCLength, set in RefreshData. RotateCar uses it to test whether the
    /// front-back height gap exceeds half the rest distance.
    /// </summary>
    private float mRDownCLengthFen1 = 1f;
    private float mFLRTDLength = 1f;
    private float mBLRTDLength = 1f;
    /// <summary>
    /// Multiplier on the corner distances that sets the wall-ray length.
    /// ForwardBackLeftRightRayCast2 sets it to twice the sideways speed, clamped to 1.2..3.
    /// </summary>
    private float mCollisionProtection = 1.2f;
    /// <summary>
    /// A random offset, set in StartInit, spreads UI refreshes of different cars over frames.
    /// </summary>
    protected float UIUpdateDeltaTime = 0F;
    /// <summary>
    /// A gate is only reached when DC is within this distance of the line through the waypoint
    /// along its right vector.
    /// </summary>
    private float minLineDis = 6f;
    /// <summary>
    /// Last value given to ShowKartSmoke, so SetActive is called only when it changes.
    /// </summary>
    private bool msmokeshow;

    public Transform SelfTF
    {
        get { return mSelfTF; }
    }

    /// <summary>
    /// Turning angle in degrees per step, signed by the forward speed so that reversing turns the
    /// other way. RotaRadius 48 with a 0.02 step gives 0.96 degrees per step at full steer.
    /// </summary>
    public float RotaSpeed
    {
        get
        {
            if (mCurSpeed.z == 0f)
            {
                return 0f;
            }
            float forward = mCurSpeed.z > 0 ? 1 : -1;
            return forward * RotaRadius * mDeltaTime;
        }
    }

    /// <summary>
    /// Speed on the ground plane times mDeltatoHour. Reading it also raises TopSpeed when the car
    /// is grounded and not drifting; that update uses forward speed only and caps at MaxNo2Speed.
    /// </summary>
    public float CurSpeedKM
    {
        get
        {
            float speed = Mathf.Sqrt(mCurSpeed.x * mCurSpeed.x + mCurSpeed.z * mCurSpeed.z) * mDeltatoHour;
            if (isGround && !isRealDrifting && (mCurSpeed.z * mDeltatoHour) > this.TopSpeed)
            {
                this.TopSpeed = mCurSpeed.z * mDeltatoHour;
                if (this.TopSpeed > this.MaxNo2Speed)
                {
                    this.TopSpeed = this.MaxNo2Speed;
                }
            }
            return speed;
        }
    }

    public Vector3 CurSpeed
    {
        get { return mCurSpeed; }
    }

    /// <summary>
    /// mRaceDistance divided by RaceMain.CurRunTime, times 3.6: 900 units after 60 seconds gives 15
    /// * 3.6 = 54.
    /// </summary>
    public float CurAVGSpeed
    {
        get
        {
            return mRaceDistance / RaceMain.CurRunTime * 3.6F;
        }
    }

    public float RaceDistance
    {
        get { return this.mRaceDistance; }
    }

    public Vector3 CarSpeed
    {
        get { return mCurSpeed; }
    }

    /// <summary>
    /// Quadratic drag: the squared speed along the speed direction, times AirDragKey *
    /// mDeltaTimeChuMass; AirDragUpdate subtracts it. At 0.9 forward with mass 1000 and a 0.02 step
    /// it is 0.81 * 600 * 0.00002 = 0.00972 per step. In the air or while drifting only the
    /// vertical part remains; on the ground the sideways part is halved.
    /// </summary>
    public Vector3 AirDrag
    {
        get
        {
            Vector3 air = Vector3.zero;
            air = mCurSpeed.sqrMagnitude * mCurSpeed.normalized * this.AirDragKey * mDeltaTimeChuMass;
            if (!this.isGround || this.isRealDrifting)
            {
                air.z *= 0f;
                air.x *= 0f;
                air.y *= 1f;
            }
            else
            {
                air.x *= 0.5f;
            }
            return air;
        }
    }

    public bool isAllNo2Start
    {
        get { return isNo2Start || isLittleNo2Start || isBigNo2Start; }
    }

    public bool isRealDrifting
    {
        get { return mCurState == CarState.DriftLeft || mCurState == CarState.DriftRight; }
    }

    /// <summary>
    /// Drifting needs forward speed above MinSpeedDriftKey of the per-step ceiling, e.g. 0.25 *
    /// 0.924 = 0.231.
    /// </summary>
    public bool CanDrift
    {
        get { return mCurSpeed.z > MinSpeedDriftKey * mDeltaMaxSpeed; }
    }

    public float CntNo2Capacity
    {
        set { this.mCurNo2Capacity = value; }
    }

    public int StartLittleNo2Time
    {
        set { this.mStartLittleNo2Time = value; }
    }

    /// <summary>
    /// Rolling friction, applied only on the ground outside a drift. It is a constant on each axis,
    /// signed to match that axis's speed, and MoveDragUpdate subtracts it.
    /// </summary>
    public Vector3 MoveDrag
    {
        get
        {
            Vector3 da = Vector3.zero;
            if (isGround && !isRealDrifting)
            {
                float forward = mCurSpeed.z > 0 ? 1 : -1;
                da.z = FowardMoveDrag * mDeltaTimeChuMass * forward;
                if (CurState == CarState.FrontTurnLeft ||
                    CurState == CarState.FrontTurnRight)
                {
                    // While turning, plain drag is blended with drag times TurnDragKey by the
                    // steering amount. At mTurnSpeed 1 and TurnDragKey 25, the forward drag is 25
                    // times the plain 5 * 0.00002 = 0.0001.
                    da.z = da.z * (1f - Mathf.Abs(mTurnSpeed))
                           + da.z * MaxTurnDragKey * Mathf.Abs(
                               mTurnSpeed);
                    if (Mathf.Abs(mCurSpeed.z) < mDeltaMaxSpeed * 0.26f)
                    {
                        // Below 26% of the ceiling while turning, the drag becomes negative.
                        // Subtracting it then pushes the car on by PowerRating * 0.01333 *
                        // mDeltaTimeChuMass, about 0.000107 with the defaults.
                        da.z = -this.PowerRating * 0.01333f *
                               mDeltaTimeChuMass *
                               forward;
                    }
                }
                forward = mCurSpeed.x > 0 ? 1 : -1;
                da.x = SideMoveDrag * mDeltaTimeChuMass * forward;

                // When the friction on an axis exceeds that axis's remaining speed, half the speed
                // is removed instead, so friction shrinks speed toward zero rather than reversing
                // it. At crawl speed this also replaces the turning push.
                if (Mathf.Abs(mCurSpeed.z) < FowardMoveDrag * mDeltaTimeChuMass)
                {
                    da.z = mCurSpeed.z * 0.5F;
                }

                if (Mathf.Abs(mCurSpeed.x) < SideMoveDrag * mDeltaTimeChuMass)
                {
                    da.x = mCurSpeed.x * 0.5F;
                }
            }
            return da;
        }
    }

    /// <summary>
    /// Engine force for MoveFront. p falls from 1 at rest to 0 at the ceiling. The ground-drag and
    /// a² * AirDragKey terms cancel what MoveDragUpdate and AirDragUpdate remove in straight
    /// motion. At half the ceiling with the defaults, the force is 200 + 5 + 128 = 333.
    /// </summary>
    public float MoveForce
    {
        get
        {
            if (!isGround || isRealDrifting)
            {
                return 0;
            }
            float a = Mathf.Abs(mCurSpeed.z);
            float p = 1 - a * mDeltaMaxSpeedFen1;
            // Above the ceiling p goes negative and the pedal brakes; during any boost p is held
            // at 0, so pedalling does not work against the boost.
            if (isAllNo2Start && p < 0)
            {
                p = 0;
            }
            return p * PowerRating + FowardMoveDrag + a * a * AirDragKey;
        }
    }

    /// <summary>
    /// Boost force used by no2SpeedUpdate, shaped like MoveForce but measured against the boost
    /// ceiling. While drifting it returns the full rating. In the air the ground-drag term is left
    /// out because MoveDrag is zero there.
    /// </summary>
    public float No2MoveForce
    {
        get
        {
            if (isRealDrifting)
            {
                return No2PowerRating;
            }
            float a = Mathf.Abs(mCurSpeed.z);
            float p = 1 - a * mDeltaMaxNo2SpeedFen1;
            if (isGround)
            {
                return p * No2PowerRating + FowardMoveDrag + a * a *
                    AirDragKey;
            }
            return p * No2PowerRating + a * a * AirDragKey;
        }
    }

    public CarState CurState
    {
        get { return mCurState; }
        set { mCurState = value; }
    }

    /// <summary>
    /// Base size of the small boost; LittleNo2Start multiplies it by mDriftBlueRedKey * 0.02.
    /// </summary>
    public float LittleNo2Capacity
    {
        get { return MaxNo2Capacity * 0.3F; }
    }

    public float AirDragKey
    {
        get { return mAirDragKey; }
    }

    public float MaxTurnDragKey
    {
        get { return TurnDragKey; }
    }

    public float CurNo2Percent
    {
        get { return mCurNo2Capacity / MaxNo2Capacity; }
    }

    public SmoonthCamera smoothCamera
    {
        get { return mSmoothCamera; }
    }

    public WayPoint CurLastWayPoint
    {
        get { return LastWayPoint; }
    }

    /// <summary>
    /// Wall-ray lengths: the corner-to-centre distance from RefreshCarInfo times
    /// mCollisionProtection.
    /// </summary>
    private float mFLRCDis
    {
        get
        {
            return mFLRTDLength * mCollisionProtection;
        }
    }

    private float mBLRCDis
    {
        get
        {
            return mBLRTDLength * mCollisionProtection;
        }
    }

    /// <summary>
    /// ConfigInit runs before StartInit because it sets mSelfTF, which StartInit reads.
    /// </summary>
    public virtual void Init(string name = null, string photo = null)
    {
        ConfigInit(name, photo);
        StartInit();
    }

    public virtual void Init(int ID)
    {
    }

    /// <summary>
    /// Copies scene references from the CarConfig on this object and prepares the name plate. Each
    /// reference used here is expected to be assigned on CarConfig, because methods are called on
    /// several of them straight away.
    /// </summary>
    void ConfigInit(string name = null, string photo = null)
    {
        CurCarConfig = this.gameObject.GetComponent<CarConfig>();
        CameraLook = CurCarConfig.CameraLook;
        FrontRWheels = CurCarConfig.FrontRWheels;
        FrontLWheels = CurCarConfig.FrontLWheels;
        CarBody = CurCarConfig.CarBody;
        BackRWheels = CurCarConfig.BackRWheels;
        BackLWheels = CurCarConfig.BackLWheels;
        Driver = CurCarConfig.Driver;
        DriverAnim = CurCarConfig.DriverAnim;
        BeAttackedAnim = CurCarConfig.BeAttackedAnim;
        KartSomke = CurCarConfig.Somke;
        No2Fire = CurCarConfig.No2Fire;
        SpeedLine = CurCarConfig.SpeedLine;
        DriftSmoke = CurCarConfig.DriftSomke;
        DriftBule = CurCarConfig.DriftBule;
        DriftRed = CurCarConfig.DriftRed;
        Shadow = CurCarConfig.Shadow;
        mScriptShadow = Shadow.GetComponentInChildren<ScriptShadow>();
        ModelShield = CurCarConfig.ModelShield;
        CarAudioCenter = CurCarConfig.CarAudioCenter;
        CarAudioCenter.Init();
        // Audio starts disabled; DelayOpenAudio switches it on 0.7 seconds later.
        CarAudioCenter.gameObject.SetActive(false);
        StartCoroutine(DelayOpenAudio());
        Info = CurCarConfig.Info;
        Info.gameObject.SetActive(true);
        No2Slider = RaceMain.instance.mUIManager.No2Slider;
        LifeSlider = CurCarConfig.LifeSlider;
        LifeSlider.gameObject.SetActive(false);
        FL = CurCarConfig.FL;
        FC = CurCarConfig.FC;
        FR = CurCarConfig.FR;
        BL = CurCarConfig.BL;
        BC = CurCarConfig.BC;
        BR = CurCarConfig.BR;
        LC = CurCarConfig.LC;
        DC = CurCarConfig.DC;
        RC = CurCarConfig.RC;
        mSelfTF = this.transform;
        // AI cars get their own floating info panel and lose the blue-red effect children listed
        // on their config.
        if (!this.isPlayer)
        {
            this.CurRaceCarUIInfo = ((GameObject)UnityEngine.Object.Instantiate(RaceMain.instance.RaceCarInfoPanel)).GetComponent<RaceCarInfoLogic>();
            this.CurRaceCarUIInfo.Init(this.mSelfTF, name, photo);
            int nCnt = CurCarConfig.listAICarBlueRedChildren.Count;
            for (int i = 0; i < nCnt; ++i)
            {
                UnityEngine.Object.Destroy(CurCarConfig.listAICarBlueRedChildren[i].gameObject);
            }
            CurCarConfig.listAICarBlueRedChildren.Clear();
        }
        // Without a name, the GameObject's current name becomes PlayerRoleName.
        if (name != null)
        {
            CurCarConfig.PlayerName.text = name;
            this.PlayerRoleName = name;
        }
        else
        {
            this.PlayerRoleName = this.gameObject.name;
        }
        if (photo != null)
        {
            PortraitManager.Instance.LoadPortrait(CurCarConfig.PlayerPhoto, photo);
        }

        // A fallback AI car carries the player's own user id and has no entry.
        if (!DataInit.CarTest && !isPlayer && RaceDataManager.instance.MatchableInfoDic.ContainsKey(this.PlayerUserID))
        {
            this.CurCarConfig.VipGO.SetActive(RaceDataManager.instance.MatchableInfoDic[this.PlayerUserID].IsVip > 0);
            this.CurCarConfig.MemberGO.SetActive(Helper.IsMember(RaceDataManager.instance.MatchableInfoDic[this.PlayerUserID].MemberExpireTime));
            this.CurCarConfig.LevelLabel.text = RaceDataManager.instance.MatchableInfoDic[this.PlayerUserID].Level.ToString();
        }
    }

    System.Collections.IEnumerator DelayOpenAudio()
    {
        yield return new WaitForSeconds(0.7F);
        this.CarAudioCenter.gameObject.SetActive(true);
    }

    /// <summary>
    /// Resets run state and picks the starting waypoints. Waypoint 0 becomes LastWayPoint and is
    /// entered in ReachPointsDict, and the first entry RaceMain returns for id 1 becomes
    /// CurNextWayPoint. It reads mSelfTF and Camera.main, so ConfigInit must have run and a main
    /// camera must exist.
    /// </summary>
    public void StartInit()
    {
        mMainCamera = Camera.main.transform;
        mCurSpeed = Vector3.zero;
        mDeltaTime = Time.fixedDeltaTime;
        UIUpdateDeltaTime = UnityEngine.Random.value * 0.033F;
        CarResetMinSpeed = GameDefine.CarResetMinSpeed * 0.277f * mDeltaTime;
        CarShowSmokeMinSpeed = GameDefine.CarShowSmokeMinSpeed * 0.277f * mDeltaTime;
        isGround = false;
        isRaceOver = false;
        mSkidMark = RaceMain.instance.GetSkideMarkControll();
        LastWayPoint = RaceMain.instance.GetWayPoint(0, true)[0];
        NextWayPoints = RaceMain.instance.GetWayPoint(1, true);
        CurNextWayPoint = NextWayPoints[0];
        RankValue = 0;
        LapCount = 0;
        ReachPointsDict = new Dictionary<int, WayPoint>();
        ReachPointsDict.Add(0, LastWayPoint);
        CheckWhoControll();
        CheckRaceMode();
        mOffsetPositon = mSelfTF.position;
        mOffsetRota = mSelfTF.rotation;
    }

    public virtual void CheckWhoControll()
    {
    }

    /// <summary>
    /// Survival and BossFight keep MaxLife and show the bar. Other modes set MaxLife to -1, which
    /// CarUIInfoUpdate treats as having no life bar.
    /// </summary>
    public virtual void CheckRaceMode()
    {
        switch (RaceModeManager.CurRaceType)
        {
            case CarRaceType.Survival:
            case CarRaceType.BossFight:
                this.LifeSlider.gameObject.SetActive(true);
                break;
            default:
                this.MaxLife = -1;
                this.LifeSlider.gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Parents the driver model from RaceMain under Driver, at zero local offset.
    /// </summary>
    public void RefreshCharMode()
    {
        var model = RaceMain.instance.GetDriver(this.DriverID);
        model.transform.parent = this.Driver;
        model.transform.localPosition = Vector3.zero;
        model.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// Fetches the car model, moves it to this car and hands it to the GameObject overload, then
    /// attaches the driver.
    /// </summary>
    public virtual void RefreshCarMode()
    {
        var model = RaceMain.instance.GetCar(this.CarID);
        model.transform.position = mSelfTF.position;
        RefreshCarMode(model);
        RefreshCharMode();
    }

    /// <summary>
    /// Takes a model apart into this car's rig. The body and four wheels move under CarBody and the
    /// wheel transforms, the anchors under kartPos place the CarPosList and CarBlueRed transforms,
    /// and the leftover model root is destroyed. The model must contain children named car_body,
    /// kartPos and the four tyre names, and kartPos needs at least four children.
    /// </summary>
    public void RefreshCarMode(GameObject car)
    {
        Debuger.Log("RefreshCarMode=" + car.name);
        mCarModel = new CarModel();
        mCarModel.Car = car;
        Helper.SetCarColour(car, this.CarColorID,
                            !KartConfig.GetKartDescribeInfo(CarID).IsBlack);
        this.mSelfTF.position = car.transform.position;
        mCarModel.Car.transform.parent = this.mSelfTF;
        mCarModel.Car.transform.localPosition = Vector3.zero;
        mCarModel.Car.transform.localRotation = Quaternion.identity;
        mCarModel.Name = mCarModel.Car.transform.FindChild("Name");
        mCarModel.Body = mCarModel.Car.transform.FindChild("car_body");
        mCarModel.CarPos = mCarModel.Car.transform.FindChild("kartPos");
        mCarModel.FLWheel = mCarModel.Car.transform.FindChild("tyre_left");
        mCarModel.FRWheel = mCarModel.Car.transform.FindChild("tyre_right");
        mCarModel.BLWheel = mCarModel.Car.transform.FindChild("tyre_leftback");
        mCarModel.BRWheel = mCarModel.Car.transform.FindChild("tyre_rightback");
        // CarBody takes over the body's offset so that the body can sit at zero under it.
        CarBody.localPosition = mCarModel.Body.localPosition;
        mCarModel.Body.parent = CarBody;
        mCarModel.Body.localPosition = Vector3.zero;
        List<Transform> listCarpos = new List<Transform>();
        listCarpos.AddRange(mCarModel.CarPos.GetComponentsInChildren<Transform>(true));
        // GetComponentsInChildren lists kartPos itself first, so index 0 is removed to leave only
        // its children.
        listCarpos.RemoveAt(0);
        Debuger.Log("PosList=" + listCarpos.Count);
        int nPosLen = listCarpos.Count;
        int i = 0;
        // Slots 0 and 1 take anchors 2 and 3, and from slot 2 on each slot takes the anchor with
        // its own index. With five anchors, slots 0-1 get anchors 2-3, slots 2-4 get anchors 2-4,
        // a clone of slot 0 is placed at anchor 4, and later slots are hidden. CarPosList needs at
        // least as many entries as there are anchors.
        for (i = 0; i < 2; i++)
        {
            CurCarConfig.CarPosList[i].position = listCarpos[i + 2].position;
        }
        for (; i < nPosLen; i++)
        {
            CurCarConfig.CarPosList[i].position = listCarpos[i].position;
            if (i > 3)
            {
                var posTemp = (GameObject)UnityEngine.Object.Instantiate(CurCarConfig.CarPosList[0].gameObject);
                Transform posTf = posTemp.transform;
                posTf.parent = CurCarConfig.CarPosList[0].parent;
                posTf.position = listCarpos[i].position;
            }
        }
        if (i < CurCarConfig.CarPosList.Count)
        {
            for (; i < CurCarConfig.CarPosList.Count; i++)
            {
                CurCarConfig.CarPosList[i].gameObject.SetActive(false);
            }
        }
        // Anchors 0 and 1 place the two three-piece groups in CarBlueRed (entries 0-2 and 3-5), so
        // CarBlueRed needs six entries.
        Transform pos1a = CurCarConfig.CarBlueRed[0];
        Vector3 npos1 = listCarpos[0].position;
        CurCarConfig.CarBlueRed[2].position = npos1;
        CurCarConfig.CarBlueRed[1].position = npos1;
        pos1a.position = npos1;
        Transform pos2a = CurCarConfig.CarBlueRed[3];
        npos1 = listCarpos[1].position;
        CurCarConfig.CarBlueRed[5].position = npos1;
        CurCarConfig.CarBlueRed[4].position = npos1;
        pos2a.position = npos1;
        if (mCarModel.Name != null)
        {
            mCarModel.Name.parent = CarBody;
        }
        // Each rig wheel takes the model wheel's offset, and the model wheel moves under it at
        // zero. That offset is stored as the rest position that DownRayCast returns the wheel to
        // and offsets it from.
        FrontLWheels.localPosition = mCarModel.FLWheel.localPosition;
        mCarModel.FLWheel.parent = FrontLWheels;
        mCarModel.FLWheel.localPosition = Vector3.zero;
        mCarModel.FLWheel.gameObject.AddComponent<WheelRotate>().WheelRadius = 0.18F;
        this.mCarModel.FLPos = FrontLWheels.localPosition;

        FrontRWheels.localPosition = mCarModel.FRWheel.localPosition;
        mCarModel.FRWheel.parent = FrontRWheels;
        mCarModel.FRWheel.localPosition = Vector3.zero;
        mCarModel.FRWheel.gameObject.AddComponent<WheelRotate>().WheelRadius = 0.18F;
        this.mCarModel.FRPos = FrontRWheels.localPosition;

        BackLWheels.localPosition = mCarModel.BLWheel.localPosition;
        mCarModel.BLWheel.parent = BackLWheels;
        mCarModel.BLWheel.localPosition = Vector3.zero;
        mCarModel.BLWheel.gameObject.AddComponent<WheelRotate>().WheelRadius = 0.2F;
        this.mCarModel.BLPos = BackLWheels.localPosition;
        BackRWheels.localPosition = mCarModel.BRWheel.localPosition;
        mCarModel.BRWheel.parent = BackRWheels;
        mCarModel.BRWheel.localPosition = Vector3.zero;
        mCarModel.BRWheel.gameObject.AddComponent<WheelRotate>().WheelRadius = 0.2F;
        this.mCarModel.BRPos = BackRWheels.localPosition;

        // The model root is destroyed only after the body and wheels have been moved out of it;
        // Car then points at CarBody's GameObject.
        Destroy(mCarModel.Car);
        mCarModel.Car = mCarModel.Body.parent.gameObject;
        Info.gameObject.SendMessage("SetUpdateDeltaTime", 0.05F,
                                    SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Adds the driver animation, expression and dress components to Driver. The expression system
    /// looks at mMainCamera, so StartInit must have run first.
    /// </summary>
    public void RefreshDirver()
    {
        this.DriverAnim =
            this.Driver.gameObject.AddComponent<DriverAnimationController>();
        this.DriverAnim.SetAnimator(this.DriverID);
        DriverExpression =
            Driver.gameObject.AddComponent<DriverExpressionSystem>();
        DriverExpression.LookAtTF = this.mMainCamera;
        DriverExpression.ChangeScence(DriverScenceState.OnRacingMap);
        DriverExpression.DriverAnimation = DriverAnim;
        DriverDress = Driver.gameObject.AddComponent<DriverDressSystem>();
        DriverDress.AddOneDress(HatID);
    }

    /// <summary>
    /// Stats come from info when it is given. Otherwise they come from KartConfig by CarID, level
    /// and star, or by aiCarID when that is 0 or more.
    /// </summary>
    public void RefreshCarInfo(KartInfo info = null, int aiCarID = -1)
    {
        KartInfo kart = info;
        if (info == null)
        {
            if (aiCarID < 0)
            {
                kart = KartConfig.GetKartInfo(this.CarID, this.CarLevel, this.CarStar, 0, 0, null, 0, 0);
            }
            else
            {
                kart = KartConfig.GetKartInfo(0, aiCarID);
            }
        }
        Life = kart.Life;
        MaxLife = kart.Life;
        Debuger.Log(PlayerID + "kart.Life=" + Life);
        Defense = kart.Defense;
        CrashReduceLife = kart.CrashReduceLife;
        // The "_" + PlayerID suffix on the collider name is what ProtectCar splits on to find
        // which car it hit.
        this.name += "_" + PlayerID;
        this.CurCarConfig.CarCollider.name = "_" + this.PlayerID;
        LeftTime = RaceMain.instance.RaceAddTime;
        Mass = kart.Mass;
        PowerRating = kart.PowerRating;
        No2PowerRating = kart.PowerRating;
        MaxSpeed = kart.MaxSpeed;
        MaxNo2Speed = kart.MaxNo2Speed;
        MaxNo2Capacity = kart.MaxNo2Capacity;
        GetNo2Speed = kart.GetNo2Speed;
        CostNo2Speed = kart.CostNo2Speed;
        CostNo2SpeedDu = CostNo2Speed;
        Gravity = kart.Gravity;
        SideMoveDrag = kart.SideMoveDrag;
        FowardMoveDrag = kart.FowardMoveDrag;
        TurnDragKey = kart.TurnDragKey;
        No2SideDragKey = kart.No2SideDragKey;
        RotaRadius = kart.RotaRadius;
        DriftRotaRadius = kart.DriftRotaRadius;
        DriftFrontKey = kart.DriftFrontKey;
        DriftSideKey = kart.DriftSideKey;
        MinSpeedDriftKey = kart.MinSpeedDriftKey;
        PowerRatingDu = PowerRating;
        MaxSpeedDu = MaxSpeed;
        // Wall-ray base lengths are measured from the current corner positions, so the rig must
        // already be placed.
        this.mFLRTDLength = (this.FL.position - this.DC.position).magnitude;
        this.mBLRTDLength = (this.BL.position - this.DC.position).magnitude;

    }

    /// <summary>
    /// Lifts Driver to the kart's configured height and moves Info and its children to the World
    /// layer.
    /// </summary>
    public void RefreshCarOtherInfo()
    {
        var kart = KartConfig.GetKartDescribeInfo(CarID);
        Driver.localPosition = new Vector3(0, kart.DriverHeight, 0);
        Helper.ChangeLayer(Info, LayerMask.NameToLayer("World"), true);
    }

    /// <summary>
    /// Derives every per-step value from the current stats and sets isStartUpdate, which lets
    /// FixedUpdateOver run the physics. mDeltaTime comes from StartInit and the corner points from
    /// ConfigInit, so it must run after both; the speed-changing methods call it again.
    /// </summary>
    public void RefreshData()
    {
        mDeltatoHour = 1 / mDeltaTime * 3.6F;
        RDownCLength = CurCarConfig.RDownCLength;
        mRDownCLengthFen1 = 1f / RDownCLength;
        RDownLength = CurCarConfig.RDownLength;
        RDownCLength1 = RDownCLength * 0.6F;
        RDownCLength2 = RDownCLength * 0.4F;
        RDownCLength3 = RDownCLength * 0.3F;
        RLDis = Vector3.Distance(FL.position, FR.position);
        RLDisFen1 = 1 / RLDis;
        FBDis = Vector3.Distance(FL.position, BL.position);
        FBDisFen1 = 1 / FBDis;
        mGravityDeltaTime = mDeltaTime * Gravity;
        mDeltaTimeChuMass = mDeltaTime / Mass;
        mDeltaMaxSpeed = MaxSpeed * 0.28f * mDeltaTime;
        mDeltaMaxNo2Speed = MaxNo2Speed * 0.28f * mDeltaTime;
        mDeltaMaxSpeedFen1 = 1f / mDeltaMaxSpeed;
        mDeltaMaxNo2SpeedFen1 = 1f / mDeltaMaxNo2Speed;
        mDeltaNo2DriftForwardMaxSpeedKey = (DriftFrontKey * DriftFrontKey +
                                           DriftSideKey * DriftSideKey) *
                                          mDeltaMaxNo2Speed *
                                          mDeltaMaxNo2Speed;
        // Spring stages are 6, 12 and 24 times Mass * Gravity. Multiplied by mDeltaTimeChuMass the
        // mass cancels, so stage one adds 6 * 0.7 * 0.02 = 0.084 of upward speed per unit of
        // compression.
        perForce1 = (6 * Mass * Gravity);
        perForce2 = (perForce1 * 2);
        perForce3 = (perForce2 * 2);
        // rotaForce is 4, rotaForce2 is 7 and hitForce is 9 times Mass * Gravity; these are also
        // mass-free after mDeltaTimeChuMass.
        rotaForce = (4 * Mass * Gravity);
        rotaForce2 = (rotaForce + 3 * Mass * Gravity);
        hitForce = (9 * Mass * Gravity);
        isStartUpdate = true;
    }

    /// <summary>
    /// Starts the race for this car. Rank begins at PlayerID, and the CarToNetUpdate, waypoint and
    /// optional time-limit coroutines start. LapCount goes to 1, so RankValue starts near 0.
    /// </summary>
    public virtual void GameStart(float starttime)
    {
        CurRank = this.PlayerID;
        isGameStart = true;
        StartCoroutine(CarToNetUpdate());
        StartCoroutine(UpdateWayPoint());
        if (RaceModeManager.instance.NeedUpdateLeftTime())
        {
            // Started by name so that GameEnd can stop it with StopCoroutine("CarLeftTimeUpdate").
            StartCoroutine("CarLeftTimeUpdate");
        }
        Controller.NotifyGameStart();

        // Clears a drift pressed before the start.
        DriftOver(false);
        // Start boost. StartLittleNo2 seeds mDriftBlueRedKey with 80 and adds 40 per unit of
        // mStartLittleNo2Time; a value of 0 gives 80 * 0.02 * 36 = 57 steps of small boost with a
        // 120 tank.
        StartLittleNo2(mStartLittleNo2Time);
        LapCount++;
        this.LastLapTime = starttime;

    }

    /// <summary>
    /// Winds the car down. The state is set to Stop first, because ChangeCarState ignores calls
    /// once isRaceOver is set. Then forward friction rises 20 times, air drag 1.5 times, speed
    /// drops to 70%, and all boosts, drifts and particles end.
    /// </summary>
    public virtual void GameEnd(bool iswin)
    {
        ChangeCarState(CarState.Stop);
        isRaceOver = true;
        if (RaceModeManager.instance.NeedUpdateLeftTime())
        {
            this.StopCoroutine("CarLeftTimeUpdate");
        }
        ShowHideWrongWay(false);
        ShowWarnPrompt(false, Props.PropsType.Banana);
        StartCoroutine(RaceOver(iswin));
        FowardMoveDrag *= 20f;
        MaxSpeed *= 0.5F;
        mCurSpeed *= 0.7f;
        mAirDragKey *= 1.5F;
        No2OutEnd();
        DriftOver(true);
        HideAllParticles();
        this.Info.gameObject.SetActive(false);
        if (!this.isPlayer)
        {
            this.CurRaceCarUIInfo.OverProgress();
        }

    }

    /// <summary>
    /// After three seconds it stops the physics and tells the controller, then waits a frame. It
    /// then plays the win or lose reaction, silences the audio and stops every coroutine on this
    /// component, including UpdateWayPoint.
    /// </summary>
    public virtual System.Collections.IEnumerator RaceOver(bool iswin)
    {
        yield return new WaitForSeconds(3);
        isStartUpdate = false;
        mScriptShadow.ResetShadowRatation();
        isGameStart = false;
        Controller.NotifyGameEnd();
        yield return new WaitForEndOfFrame();

        Debuger.Log(PlayerRoleName + " RaceOver");
        if (iswin)
        {
            this.DriverAnim.Play(DriverAnimationState.win);
            DriverExpression.OnWinTheRace();
        }
        else
        {
            this.DriverAnim.Play(RaceMain.instance.GetLoseState());
            DriverExpression.OnLoseTheRace();
        }
        CarAudioCenter.StopAll();
        this.StopAllCoroutines();
    }

    /// <summary>
    /// One physics step. Order matters: gravity and boosts change the speed, and drift rotates the
    /// car. The ground rays then add spring speed and set isGround and the tilt in CarRota,
    /// RotateUpdate applies that tilt, and MoveUpdate applies drag and moves. Returns whether the
    /// physics ran.
    /// </summary>
    public bool FixedUpdateOver()
    {
        bool b = CarUIInfoUpdate();
        if (isStartUpdate)
        {
            GravityUpdate();
            No2OutUpdate();
            LittleNo2Update();
            BigNo2Update();
            DriftUpdate();
            RaycastCollierUpdate();
            RotateUpdate();
            MoveUpdate();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Refreshes the floating info about 30 times a second: turns it to face the camera and writes
    /// the life bar and percentage. Returns true on the frames where it refreshes.
    /// </summary>
    public virtual bool CarUIInfoUpdate()
    {
        UIUpdateDeltaTime += Time.deltaTime;
        if (UIUpdateDeltaTime < 0.033F)
        {
            return false;
        }
        UIUpdateDeltaTime = 0F;
        Info.rotation = mMainCamera.rotation;
        if (MaxLife>0)
        {
            LifeSlider.value = Life / MaxLife;
            this.CurCarConfig.LifeLable.text = (int)(LifeSlider.value * 100) + "%";
        }
        return true;
    }

    /// <summary>
    /// After a one-second delay, checks every fixed step whether RaceMain.CurRunTime has reached
    /// LeftTime. Once it has, it calls RaceMain.WeedCar on each step until the coroutine is
    /// stopped.
    /// </summary>
    public virtual IEnumerator CarLeftTimeUpdate()
    {
        yield return new WaitForSeconds(1f);
        while (true)
        {
            yield return new WaitForFixedUpdate();
            if ((LeftTime - RaceMain.CurRunTime) <= 0)
            {
                RaceMain.instance.WeedCar(PlayerID);
            }
        }
    }

    /// <summary>
    /// Yields once and ends; overrides can replace it.
    /// </summary>
    public virtual IEnumerator CarToNetUpdate()
    {
        yield return 0;
    }

    public virtual void ChangeSendTime(float time)
    {
    }

    /// <summary>
    /// Default send interval; ChangeSendTime does nothing at this level.
    /// </summary>
    public virtual float GetSendTime()
    {
        return 0.05f;
    }

    /// <summary>
    /// Runs every fixed step until the race ends. It picks the nearest next waypoint, marks gates
    /// as reached, counts laps and converts position into RankValue. When CarTest is set it only
    /// waits.
    /// </summary>
    public IEnumerator UpdateWayPoint()
    {
        while (!isRaceOver)
        {
            if (CarTest)
            {
                yield return new WaitForFixedUpdate();
                continue;
            }
            //获得当前这一段中的 下一个点
            if (CheckCarContrary())
            {
                // CheckCarContrary returns true when the car faces the course or was just reset,
                // so candidates are taken one id ahead; otherwise they are taken one id behind.
                isNotContrary = true;
                NextWayPoints = RaceMain.instance.GetWayPoint(LastWayPoint.id + 1, true);
            }
            else
            {
                isNotContrary = false;
                NextWayPoints = RaceMain.instance.GetWayPoint(LastWayPoint.id - 1, true);
            }
            // Picks the candidate with the smallest squared distance from DC to its centre; pdis
            // keeps that distance.
            int count = NextWayPoints.Count;
            float pdis = float.MaxValue;
            WayPoint pot = LastWayPoint;
            for (int i = 0; i < count; i++)
            {
                pot = NextWayPoints[i];
                float cpdis = (DC.position - pot.CenterPos).sqrMagnitude;
                if (pdis > cpdis)
                {
                    pdis = cpdis;
                    CurNextWayPoint = pot;
                }
                else
                { }
            }
            pot = CurNextWayPoint;
            // RadiusPow2 is a squared radius, matching the squared distance it is compared with.
            if (pdis < pot.RadiusPow2)
            {
                // Distance from DC to the line through pot.position along pot.right: the straight
                // distance times the sine of the angle to that line. A point 10 units away at 30
                // degrees gives 5, which is under minLineDis, so the gate counts.
                var dis = Vector3.Distance(DC.position, pot.position) *
                          Mathf.Sin(Vector3.Angle(pot.right,
                                                  DC.position - pot.position) * Mathf.Deg2Rad);
                if (dis < minLineDis)
                {
                    ReachedTheWayPoint(pot);
                    // With the reached gate now LastWayPoint, the candidates are refreshed. pdis
                    // still holds the reached gate's distance, so a candidate replaces
                    // CurNextWayPoint only if it is nearer; otherwise CurNextWayPoint stays equal
                    // to LastWayPoint.
                    NextWayPoints = RaceMain.instance.GetWayPoint(LastWayPoint.id + (isNotContrary ? 1 : -1), true);
                    count = NextWayPoints.Count;
                    for (int i = 0; i < count; i++)
                    {
                        WayPoint temp = NextWayPoints[i];
                        float cpdis = (DC.position - temp.CenterPos).sqrMagnitude;
                        if (pdis > cpdis)
                        {
                            pdis = cpdis;
                            CurNextWayPoint = temp;
                        }
                        else
                        { }
                    }
                    // Crossing waypoint 0 completes a lap only if more than 90% of the course was
                    // collected: with 50 waypoints that means 46 entries. Clearing the dictionary
                    // lets waypoint 0 be added again just below.
                    if (pot.id == 0 && ReachPointsDict.Count * 1f / RaceMain.MaxWayPoints > 0.9f)
                    {
                        OneLapReached();
                        ReachPointsDict.Clear();
                    }
                    // Each id is reported to RaceModeManager once per lap.
                    if (!ReachPointsDict.ContainsKey(pot.id))
                    {
                        ReachPointsDict.Add(pot.id, pot);
                        RaceModeManager.instance.NotifyOneWayPointReached(pot);
                    }
                }
            }
            float posVal = 1;
            // Projects DC onto the segment between the centre-line points of the last and next
            // gate. The clamped 0..1 fraction is added to the last gate's id.
            if (CurNextWayPoint.id != LastWayPoint.id)
            {
                //计算投影位置
                Vector3 Carnormal = DC.position - LastWayPoint.CLinePos;
                Vector3 potnormal = CurNextWayPoint.CLinePos - LastWayPoint.CLinePos;
                posVal = Vector3.Dot(Carnormal, potnormal);
                // A zero-length segment also gives a zero dot product, so this test keeps 0/0 out
                // of the division.
                if (posVal != 0)
                {
                    posVal /= potnormal.sqrMagnitude;
                }
                posVal = Mathf.Clamp(posVal, 0, 1);
                // Lap 2, OneLapValue 50, last gate 12 and halfway along gives 50 + 12 + 0.5 =
                // 62.5.
                RankValue = (LapCount - 1) * RaceMain.OneLapValue +
                            LastWayPoint.id + posVal;
            }
            else
            {
                RankValue = (LapCount - 1) * RaceMain.OneLapValue +
                            LastWayPoint.id;
            }
            if (!isRaceOver)
            {
                // RaceMain.SetRankValue returns the new rank from this value and the previous
                // rank.
                CurRank = RaceMain.instance.SetRankValue(PlayerID, RankValue, CurRank);
            }
            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Course direction at the last gate: the sum of the vectors from its centre to the centre of
    /// each following gate. The stored sum is reused while lastwaypointid matches LastWayPoint.id.
    /// </summary>
    private Vector3 getCurWayForward()
    {
        if (this.lastwaypointid == this.LastWayPoint.id)
        {
            return this.waypointnormal;
        }
        this.waypointnormal = Vector3.zero;
        var nextPot = this.LastWayPoint.Next;
        var nextl = nextPot.Count;
        while (nextl-- > 0)
        {
            this.waypointnormal += (nextPot[nextl].CenterPos - this.LastWayPoint.CenterPos);
        }
        return this.waypointnormal;
    }

    /// <summary>
    /// Compares the direction of travel with the course. When sideways speed exceeds minValue it
    /// uses the world velocity on the car's plane, otherwise the facing. Beyond 100 degrees the
    /// wrong-way timer grows: it warns after CarStartContraryWarningTime, and after
    /// CarContraryResetTime it resets the car and returns true. While the car is wrong-way but not
    /// yet reset, it returns false.
    /// </summary>
    public virtual bool CheckCarContrary()
    {
        float rota = 0f;
        if (Helper.Abs(this.mCurSpeed.x) >= minValue)
        {
            rota = Vector3.Angle(GetWorldSpeedNotY(), getCurWayForward());
        }
        else
        {
            rota = Vector3.Angle(mSelfTF.forward, getCurWayForward());
        }

        if (rota > 100)
        {
            time += mDeltaTime;
            if (time >= GameDefine.CarStartContraryWarningTime)
            {
                ShowHideWrongWay(true);
            }

            if (time >= GameDefine.CarContraryResetTime)
            {
                ResetCar();
                time = 0f;
                return true;
            }
            return false;
        }
        ShowHideWrongWay(false);

        // Facing the right way only winds the timer down by one step at a time, so short swings
        // back and forth keep adding up.
        if (time > 0)
        {
            time -= mDeltaTime;
        }

        return true;
    }

    /// <summary>
    /// RaceMain.NotifyOneLapReached is asked first, with the next lap number. LapCount only
    /// advances, and RaceModeManager is only told, when that call returns false.
    /// </summary>
    private void OneLapReached()
    {
        if (!RaceMain.instance.NotifyOneLapReached(LapCount + 1, this))
        {
            ++LapCount;
            RaceModeManager.instance.NotifyOneLapReached(this.PlayerID);
        }
    }

    public virtual void ShowHideWrongWay(bool show)
    {
    }

    /// <summary>
    /// Only stores the gate; overrides can react to each gate.
    /// </summary>
    public virtual void ReachedTheWayPoint(WayPoint pot)
    {
        LastWayPoint = pot;
    }

    /// <summary>
    /// Manual boost. Each step it pushes forward and drains CostNo2Speed; at zero it clamps and
    /// ends. A 120 tank at 0.46 lasts about 261 steps.
    /// </summary>
    public virtual void No2OutUpdate()
    {
        if (isNo2Start)
        {
            if (mCurNo2Capacity > 0)
            {
                no2SpeedUpdate();
                mCurNo2Capacity -= CostNo2Speed ;
                if (mCurNo2Capacity <= 0)
                {
                    mCurNo2Capacity = 0;
                    No2OutEnd();
                }
            }
        }
    }

    /// <summary>
    /// Applies one step of boost to forward speed for all three boost kinds. While drifting it
    /// pushes at DriftFrontKey strength up to No2DriftFrontSpeed; otherwise it pushes up to
    /// mDeltaMaxNo2Speed. The lower clamp of 0 means a boost cancels any reverse speed.
    /// </summary>
    protected void no2SpeedUpdate()
    {
        if (isRaceOver)
        {
            No2Fire.SetActive(false);
            return;
        }
        if (CurState == CarState.DriftLeft ||
            CurState == CarState.DriftRight)
        {
            // Once already at the boosted drift speed, nothing is added and the flame and
            // animation are left untouched.
            if (mCurSpeed.z == No2DriftFrontSpeed)
            {
                return;
            }
            mCurSpeed.z += No2MoveForce * mDeltaTimeChuMass * DriftFrontKey;
            mCurSpeed.z = Mathf.Clamp(mCurSpeed.z, 0, No2DriftFrontSpeed);
        }
        else
        {
            mCurSpeed.z += No2MoveForce * mDeltaTimeChuMass;
            mCurSpeed.z = Mathf.Clamp(mCurSpeed.z, 0, mDeltaMaxNo2Speed);
        }
        No2Fire.SetActive(true);
        DriverAnim.Play(DriverAnimationState.n2o);
    }

    /// <summary>
    /// Starts the manual boost only when the tank holds more than 2% of MaxNo2Capacity (2.4 of
    /// 120). It replaces a running small or large boost by clearing their flags.
    /// </summary>
    private void No2OutStart()
    {
        if (mCurNo2Capacity <= 0)
        {
            return;
        }
        if (isNo2Start)
        {
            return;
        }
        if (mCurNo2Capacity > MaxNo2Capacity * 0.02F)
        {
            this.isLittleNo2Start = false;
            this.isBigNo2Start = false;
            No2Fire.SetActive(true);
            isNo2Start = true;
            UseNo2Count++;
            this.DriverExpression.OnReleaseNo2();
            this.No2SoundPlay(true);
            RaceModeManager.instance.NotifyUseNo2(this.PlayerID);

        }
    }

    private void No2OutEnd()
    {
        if (isNo2Start)
        {
            isNo2Start = false;
            // When a small or large boost is still running, the flame, sound and animation are
            // left to it.
            if (isBigNo2Start||isLittleNo2Start)
            {
                return;
            }
            No2Fire.SetActive(false);
            this.DriverExpression.OnOverNo2();
            this.DriverAnim.Play(DriverAnimationState.n2oover);
            this.No2SoundPlay(false);
            RaceModeManager.instance.NotifyStopedNo2(this.PlayerID);
        }
    }

    /// <summary>
    /// Seeds mDriftBlueRedKey with 80, above the threshold of 40 in LittleNo2Start, and adds 40 per
    /// unit of addtime.
    /// </summary>
    private void StartLittleNo2(int addtime = 0)
    {
        mDriftBlueRedKey = 80;
        LittleNo2Start(addtime * 40);
    }

    /// <summary>
    /// Grants a small boost when none is running and the drift key is over 40. The key is clamped
    /// to 40..200, the bonus is added, and the duration in steps is LittleNo2Capacity * key * 0.02:
    /// key 100 with a 120 tank gives 36 * 2 = 72 steps. The key is reset to 0 whether or not a
    /// boost starts.
    /// </summary>
    public void LittleNo2Start(int addtimes = 0)
    {
        if (!this.isLittleNo2Start && !this.isBigNo2Start && this.mDriftBlueRedKey > 40)
        {
            this.isNo2Start = false;
            this.isLittleNo2Start = true;
            this.mDriftBlueRedKey = Mathf.Clamp(this.mDriftBlueRedKey, 40, 200) + addtimes;
            this.mCurLittleNo2Capacity = (int)(this.LittleNo2Capacity * (this.mDriftBlueRedKey * 0.02F));
            this.DriverExpression.OnReleaseNo2();
            No2SoundPlay(true);
        }
        this.mDriftBlueRedKey = 0;
    }

    private void LittleNo2End()
    {
        isLittleNo2Start = false;
        this.No2Fire.SetActive(false);
        mDriftBlueRedKey = 0;
        this.DriverAnim.Play(DriverAnimationState.n2oover);
        this.DriverExpression.OnOverNo2();
        No2SoundPlay(false);
    }

    /// <summary>
    /// Counts down one per step and ends once the count is below zero, so a capacity of 57 lasts 58
    /// steps.
    /// </summary>
    private void LittleNo2Update()
    {
        if (isLittleNo2Start)
        {
            no2SpeedUpdate();
            if ((mCurLittleNo2Capacity -= 1) < 0)
            {
                LittleNo2End();
            }
        }
    }

    /// <summary>
    /// Large boost, sized as a fraction of MaxNo2Capacity and drained by CostNo2Speed per step.
    /// percent 0.5 with a 120 tank at 0.46 lasts about 131 steps. It leaves the manual tank alone.
    /// </summary>
    public void BigNo2Start(float percent)
    {
        isNo2Start = false;
        isLittleNo2Start = false;
        isBigNo2Start = true;
        mCurBigNo2Capacity = MaxNo2Capacity * percent;
        this.DriverExpression.OnReleaseNo2();
        No2SoundPlay(true);
    }

    private void BigNo2End()
    {
        isBigNo2Start = false;
        No2Fire.SetActive(false);
        mCurBigNo2Capacity = 0;
        this.DriverAnim.Play(DriverAnimationState.n2oover);
        this.DriverExpression.OnOverNo2();
        No2SoundPlay(false);
    }

    private void BigNo2Update()
    {
        if (isBigNo2Start)
        {
            no2SpeedUpdate();
            mCurBigNo2Capacity = Mathf.Clamp(mCurBigNo2Capacity -
                                             CostNo2Speed, 0,
                                             MaxNo2Capacity);
            if (mCurBigNo2Capacity <= 0)
            {
                BigNo2End();
            }
        }
    }

    /// <summary>
    /// Stopping keeps the sound while any other boost is still active.
    /// </summary>
    private void No2SoundPlay( bool isplay )
    {
        if (isplay)
        {
            this.CarAudioCenter.PlayNo2Sound(SoundType.Sound_air_injection);
        }
        else
        {
            if (isAllNo2Start)
            {
                return;
            }
            this.CarAudioCenter.PlayNo2Sound(SoundType.None);
        }
    }

    /// <summary>
    /// Applies drag, then moves the car by mCurSpeed in local space. It also adds to mRaceDistance
    /// and sets the engine pitch, then runs the smoke and reset checks. Below minValue the car
    /// stops; after the race this also sets isStartUpdate to false, which ends the physics.
    /// </summary>
    public void MoveUpdate()
    {
        if (UseMove)
        {
            AirDragUpdate();
            MoveDragUpdate();
            if (mCurSpeed.magnitude < minValue)
            {
                mCurSpeed = Vector3.zero;
                if (!isRaceOver)
                {
                    ChangeCarState(CarState.Stop);
                }
                else
                {
                    isStartUpdate = false;
                }
                return;
            }
            // Called every step. ChangeCarState ignores a repeat of the current state, and it
            // keeps a drift or the boost engine sound from being replaced by MoveFront.
            if (mCurSpeed.z >= -minValue)
            {
                ChangeCarState(CarState.MoveFront);
            }
            else if (mCurSpeed.z < -minValue)
            {
                ChangeCarState(CarState.MoveBack);
            }
            mRaceDistance += mCurSpeed.magnitude;
            // Pitch runs from 0.7 at rest to 1.5 at the per-step ceiling.
            CarAudioCenter.SetCarSoundPitch( 0.7F + Helper.Abs(this.mCurSpeed.z)/this.mDeltaMaxSpeed * 0.8F);
            mSelfTF.Translate(mCurSpeed, Space.Self);
            CheckNeedSHowSmoke();
            if (mCurSpeed.magnitude > minValue * 0.5f)
            {
                CheckNeedReset();
            }
        }
    }

    private void CheckNeedSHowSmoke()
    {
        if (Helper.Abs( this.mCurSpeed.z) < this.CarShowSmokeMinSpeed)
        {
            ShowKartSmoke(true);
        }
        else
        {
            ShowKartSmoke(false);
        }
    }

    /// <summary>
    /// Resets a car that has fallen more than CarResetMaxHeight below the average height of its
    /// last and next waypoints. It also resets one that stays slower than CarResetMinSpeed for
    /// CarMinSpeedResetTime. The slow timer winds down once the car moves again.
    /// </summary>
    private void CheckNeedReset()
    {
        if (!isGameStart)
        {
            return;
        }
        if (mSelfTF.position.y <
            getCurHeight() - GameDefine.CarResetMaxHeight)
        {
            isFallDownResetting = true;
            ResetCar();
            return;
        }
        if (CarTest)
        {
            return;
        }
        if (Helper.Abs(this.mCurSpeed.z) < CarResetMinSpeed)
        {
            speedResetTime += mDeltaTime;
            if (speedResetTime > GameDefine.CarMinSpeedResetTime)
            {
                ResetCar();
                speedResetTime = 0f;
                return;
            }
        }
        else if (speedResetTime > 0)
        {
            speedResetTime -= mDeltaTime;
        }
    }

    private float getCurHeight()
    {
        return (LastWayPoint.position.y + NextWayPoints[0].position.y) * 0.5f;
    }

    public void AirDragUpdate()
    {
        mCurSpeed -= AirDrag;
    }

    public void MoveDragUpdate()
    {
        mCurSpeed -= MoveDrag;
    }

    private float dangle;

    /// <summary>
    /// Projects world down onto the car's axes, so on a slope gravity also pulls forward or
    /// sideways; on level ground y drops by 0.014 per step. Falling speed is capped at 0.6 per
    /// step. On the ground y is damped (upward by 0.52, downward by 0.784) before DownRayCast adds
    /// spring speed later in the step.
    /// </summary>
    public void GravityUpdate()
    {
        if (UseGravity)
        {
            mCurSpeed.x += Vector3.Dot(-Vector3.up,
                                       mSelfTF.right) * mGravityDeltaTime;
            mCurSpeed.z += Vector3.Dot(-Vector3.up,
                                       mSelfTF.forward) * mGravityDeltaTime;
            mCurSpeed.y -= Vector3.Dot(-Vector3.up,
                                    -mSelfTF.up) * mGravityDeltaTime;
            if (mCurSpeed.y < -0.6)
            {
                mCurSpeed.y = -0.6f;
            }
            if (!isGround)
            {
                UpdateCarPosinAir();
            }
            else
            {
                if (mCurSpeed.y > 0)
                {
                    mCurSpeed.y *= 0.52f;
                }
                else
                {
                    mCurSpeed.y *= 0.784f;
                }
            }
        }
    }

    /// <summary>
    /// In the air, eases pitch and roll 1% toward level per step.
    /// </summary>
    private void UpdateCarPosinAir()
    {
        if (!isGround)
        {
            Vector3 curEularAngle = mSelfTF.localEulerAngles;
            curEularAngle.x = Mathf.LerpAngle(curEularAngle.x, 0, 0.01f);
            curEularAngle.z = Mathf.LerpAngle(curEularAngle.z, 0, 0.01f);
            mSelfTF.localEulerAngles = curEularAngle;
        }
    }

    /// <summary>
    /// Scales an angle about zero: 350 becomes -10, times 0.5 is -5, returned as 355.
    /// </summary>
    private float Rota180(float a, float percent)
    {
        if (a > 180)
        {
            a = a - 360;
        }
        a *= percent;
        if (a < 0)
        {
            a += 360;
        }
        return a;
    }

    /// <summary>
    /// Adds 10 * mDeltaTime degrees to a pitch, caps it at 10 and keeps the 0..360 form.
    /// </summary>
    private float RotaX(float x)
    {
        if (x > 180)
        {
            x = x - 360;
        }
        x = Mathf.Clamp(x + 10 * mDeltaTime, -180, 10);
        if (x < 0)
        {
            x += 360;
        }
        return x;
    }

    /// <summary>
    /// Maps 0..360 to -180..180.
    /// </summary>
    private float GetEulerX(float x)
    {
        if (x > 180)
        {
            x = x - 360;
        }
        return x;
    }

    /// <summary>
    /// DriftLeft passes 1 and DriftRight passes -1. CheckDrifting enters DriftRight from
    /// FrontTurnLeft, and -1 rotates the same way as a negative turnCar percent.
    /// </summary>
    private void DriftUpdate()
    {
        switch (mCurState)
        {
            case CarState.DriftLeft:
                UpdateDriftParam(1f);
                break;
            case CarState.DriftRight:
                UpdateDriftParam(-1f);
                break;
        }
    }

    private void UpdateDriftParam(float normal)
    {
        // The drift radius grows by DriftRotaRadius * mDeltaTime * 35 per step, 60 * 0.02 * 35 =
        // 42, so it is full on the second step. The car then turns by radius * mDeltaTime, which
        // is 1.2 degrees per step.
        CurDriftRadius = Mathf.Clamp(CurDriftRadius +
                                     DriftRotaRadius * mDeltaTime * 35f, 0,
                                     DriftRotaRadius);
        mSelfTF.RotateAround(DC.position, mSelfTF.up,
                             normal * CurDriftRadius * mDeltaTime);
        // Sideways speed eases toward -normal * DriftSideSpeed by 5% per step (2.5 * 0.02).
        // Forward speed eases toward DriftFrontSpeed unless a boost is driving it.
        mCurSpeed.x = Mathf.Lerp(mCurSpeed.x, -normal * DriftSideSpeed,
                                 2.5f * mDeltaTime);
        if (!isAllNo2Start)
        {
            mCurSpeed.z = Mathf.Lerp(mCurSpeed.z, DriftFrontSpeed,
                                     4f * mDeltaTime);
        }
        // Every drift step adds GetNo2Speed to the manual boost tank.
        mCurNo2Capacity = Mathf.Clamp(mCurNo2Capacity + GetNo2Speed, 0,
                                      MaxNo2Capacity);
        // The drift key only counts at full radius. On the ground the key chooses the effect: none
        // below 10, smoke below 50, blue below 90, red after that. In the air the effects and
        // drift sound are hidden without resetting the key.
        if (CurDriftRadius >= DriftRotaRadius)
        {
            mDriftBlueRedKey++;
            if (isGround)
            {
                if (mDriftBlueRedKey < 10)
                {
                }
                else if (mDriftBlueRedKey < 50)
                {
                    ShowDriftSmoke(true);
                }
                else if (mDriftBlueRedKey < 90)
                {
                    ShowDriftBlue(true);
                }
                else
                {
                    ShowDriftRed(true);
                }
                CarAudioCenter.PlayDriftSound(SoundType.Sound_drifting);

            }
            else
            {
                driftParticlesOver();
                CarAudioCenter.PlayDriftSound(SoundType.None);
            }
        }
    }

    #region 碰撞部分

    private bool isHitWall = false;
    private bool isOnSlowRoad;

    /// <summary>
    /// Both passes share the rayhit field. DownRayCast also sets isGround and CarRota, which
    /// RotateUpdate reads later in the step.
    /// </summary>
    protected void RaycastCollierUpdate()
    {
        if (UseRayCast)
        {
            DownRayCast();
            ForwardBackLeftRightRayCast2();
        }
    }

    /// <summary>
    /// Default shadow corners from ScriptShadow with y set to -20; they are kept for any corner
    /// whose ray misses.
    /// </summary>
    private void ShadowPointsInit()
    {
        sp1 = ScriptShadow.pos1; sp1.y = -20F;
        sp2 = ScriptShadow.pos2; sp2.y = -20F;
        sp3 = ScriptShadow.pos3; sp3.y = -20F;
        sp4 = ScriptShadow.pos4; sp4.y = -20F;
    }

    /// <summary>
    /// Derived in RefreshData: the spring stage thresholds at 60%, 40% and 30% of RDownCLength, and
    /// the force constants for springs, tilt and wall hits.
    /// </summary>
    private float RDownCLength1;
    private float RDownCLength2;
    private float RDownCLength3;
    private float perForce1;
    private float perForce2;
    private float perForce3;
    private float rotaForce;
    private float rotaForce2;
    private float hitForce;

    /// <summary>
    /// Per-corner ground distances from the last DownRayCast, capped at RDownLength.
    /// </summary>
    private float fl;
    private float fr;
    private float bl;
    private float br;
    private Vector3 h;

    private Vector3 sp1;
    private Vector3 sp2;
    private Vector3 sp3;
    private Vector3 sp4;
    //下射线碰撞事
    private void DownRayCast()
    {
        // Each corner casts down along the car's -up for up to five times RDownLength, so more
        // distant ground is still found. A hit farther than RDownLength counts as air and puts the
        // wheel at rest. A nearer hit grounds the car and eases the wheel toward RDownCLength
        // minus the distance, clamped to -0.11..0.107.
        fl = fr = bl = br = RDownLength;
        h = Vector3.zero;
        isGround = false;
        ShadowPointsInit();
        bool hitSlowRoad = false;
        if (ShotLine(FL.position, -DC.up, out rayhit, RDownLength * 5F))
        {
            fl = rayhit.distance;
            sp1 = rayhit.point;
            if (fl > RDownLength)
            {
                fl = RDownLength;
                FrontLWheels.localPosition = this.mCarModel.FLPos;
            }
            else
            {
                isGround = true;
                h.y = Mathf.Clamp(RDownCLength - fl, -0.11F, 0.107F);
                FrontLWheels.localPosition = Vector3.Lerp(FrontLWheels.localPosition, h + mCarModel.FLPos, 2F * mDeltaTime);
                if (!hitSlowRoad)
                {
                    if (rayhit.collider.CompareTag(slowTag))
                    {
                        hitSlowRoad = true;
                    }
                }
            }
            // Staged spring: with RDownCLength 1 and a hit at 0.5, stage one adds 0.084 * 0.5 =
            // 0.042 and stage two adds 12 * 0.014 * 0.1 = 0.0168, so this corner adds 0.0588 of
            // upward speed.
            if (fl <= RDownCLength)
            {
                mCurSpeed.y += perForce1 * (RDownCLength - fl) *
                               mDeltaTimeChuMass;
                if (fl < RDownCLength1)
                {
                    mCurSpeed.y += perForce2 * (RDownCLength1 - fl) *
                                   mDeltaTimeChuMass;
                }
                if (fl < RDownCLength2)
                {
                    mCurSpeed.y += perForce3 * (RDownCLength2 - fl) *
                                   this.mDeltaTimeChuMass;
                    mCurSpeed.y *= 0.95f;
                }
                // Below 30% of the rest distance, ProtectCar lifts the car: a hit at 0.2 with a
                // threshold of 0.3 moves it 0.11 along its own up.
                if (fl < RDownCLength3)
                {
                    ProtectCar(-Vector3.up, rayhit.distance,
                               RDownCLength3, rayhit);
                    mCurSpeed.y *= 0.5f;
                }
            }
        }
        if (ShotLine(FR.position, -DC.up, out rayhit, RDownLength * 5F))
        {
            fr = rayhit.distance;
            sp2 = rayhit.point;
            if (fr > RDownLength)
            {
                fr = RDownLength;
                FrontRWheels.localPosition = this.mCarModel.FRPos;
            }
            else
            {
                isGround = true;
                h.y = Mathf.Clamp(RDownCLength - fr, -0.11F, 0.107F);
                FrontRWheels.localPosition = Vector3.Lerp(FrontRWheels.localPosition, h + mCarModel.FRPos, 10 * mDeltaTime);
                if (!hitSlowRoad)
                {
                    if (rayhit.collider.CompareTag(slowTag))
                    {
                        hitSlowRoad = true;
                    }
                }
            }
            if (fr <= RDownCLength)
            {
                mCurSpeed.y += perForce1 * (RDownCLength - fr) *
                               mDeltaTimeChuMass;
                if (fr < RDownCLength1)
                {
                    mCurSpeed.y += perForce2 * (RDownCLength1 - fr) *
                                   mDeltaTimeChuMass;
                }
                if (fr < RDownCLength2)
                {
                    mCurSpeed.y += perForce3 * (RDownCLength2 - fr) *
                                   this.mDeltaTimeChuMass;
                    mCurSpeed.y *= 0.95f;
                }
                if (fr < RDownCLength3)
                {
                    ProtectCar(-Vector3.up, rayhit.distance,
                               RDownCLength3, rayhit);
                    mCurSpeed.y *= 0.5f;
                }
            }
        }
        if (ShotLine(BL.position, -DC.up, out rayhit, RDownLength * 5F))
        {
            bl = rayhit.distance;
            sp3 = rayhit.point;
            if (bl > RDownLength)
            {
                bl = RDownLength;
                BackLWheels.localPosition = this.mCarModel.BLPos;
            }
            else
            {
                isGround = true;
                h.y = Mathf.Clamp(RDownCLength - bl, -0.11F, 0.107F);
                BackLWheels.localPosition = Vector3.Lerp(BackLWheels.localPosition, h + mCarModel.BLPos, 10 * mDeltaTime);
                if (!hitSlowRoad)
                {
                    if (rayhit.collider.CompareTag(slowTag))
                    {
                        hitSlowRoad = true;
                    }
                }
            }
            if (bl <= RDownCLength)
            {
                mCurSpeed.y += perForce1 * (RDownCLength - bl) *
                               mDeltaTimeChuMass;
                if (bl < RDownCLength1)
                {
                    mCurSpeed.y += perForce2 * (RDownCLength1 - bl) *
                                   mDeltaTimeChuMass;
                }
                if (bl < RDownCLength2)
                {
                    mCurSpeed.y += perForce3 * (RDownCLength2 - bl) * this.mDeltaTimeChuMass;
                }
                if (bl < RDownCLength3)
                {
                    ProtectCar(-Vector3.up, rayhit.distance,
                               RDownCLength3, rayhit);
                }
            }
        }
        if (ShotLine(BR.position, -DC.up, out rayhit, RDownLength * 5F))
        {
            br = rayhit.distance;
            sp4 = rayhit.point;
            if (br > RDownLength)
            {
                br = RDownLength;
                BackRWheels.localPosition = this.mCarModel.BRPos;
            }
            else
            {
                isGround = true;
                h.y = Mathf.Clamp(RDownCLength - br, -0.11F, 0.107F);
                BackRWheels.localPosition = Vector3.Lerp(BackRWheels.localPosition, h + mCarModel.BRPos, 10 * mDeltaTime);
                if (!hitSlowRoad)
                {
                    if (rayhit.collider.CompareTag(slowTag))
                    {
                        hitSlowRoad = true;
                    }
                }
            }
            if (br <= RDownCLength)
            {
                mCurSpeed.y += perForce1 * (RDownCLength - br) *
                               mDeltaTimeChuMass;
                if (br < RDownCLength1)
                {
                    mCurSpeed.y += perForce2 * (RDownCLength1 - br) *
                                   mDeltaTimeChuMass;
                }
                if (br < RDownCLength2)
                {
                    mCurSpeed.y += perForce3 * (RDownCLength2 - br) * this.mDeltaTimeChuMass;
                }
                if (br < RDownCLength3)
                {
                    ProtectCar(-Vector3.up, rayhit.distance,
                               RDownCLength3, rayhit);
                }
            }

        }
        // If any grounded corner is on a slowTag surface, power and top speed are scaled by 0.4
        // once on entry. Leaving scales them by 2.5, and 0.4 * 2.5 = 1 restores them. isOnSlowRoad
        // keeps the factor from stacking.
        if (hitSlowRoad)
        {
            if (!this.isOnSlowRoad)
            {
                this.SetPowMaxSpeed(0.4f, 0.4f);
                this.isOnSlowRoad = true;
            }
        }
        else
        {
            if (this.isOnSlowRoad)
            {
                this.ResetPowMaxSpeed(2.5f, 2.5f);
                this.isOnSlowRoad = false;
            }
        }
        // While the shield object is shown, the hit points become offsets from Shadow and reshape
        // the shadow mesh.
        if (ModelShield.ShieldObject.activeInHierarchy)
        {
            sp1 -= Shadow.position;
            sp2 -= Shadow.position;
            sp3 -= Shadow.position;
            sp4 -= Shadow.position;
            if (!UseRayCast)
            {
                ShadowPointsInit();
            }
            mScriptShadow.UpdateShadowMesh(sp1, sp2, sp3, sp4);
        }

        // The four distances feed the tilt that RotateUpdate applies in this step.
        RotateCar(fr, fl, br, bl);
    }

    private float frontheight;
    private float sideheight;
    private float fangle;
    private float sangle;

    /// <summary>
    /// Turns the differences between corner distances into pitch and roll, added to CarRota. With
    /// Gravity 0.7 and a 0.02 step, a front-back gap of 0.2 on a 1.5 wheelbase adds 0.2 / 1.5 * 4 *
    /// 0.7 * 0.02 * 57.3 = 0.43 degrees of pitch.
    /// </summary>
    private void RotateCar(float FR, float FL, float BR, float BL)
    {
        float fh = FR + FL;
        float bh = BR + BL;
        float lh = FL + BL;
        float rh = FR + BR;
        frontheight = (fh - bh) * 0.5F;
        sideheight = (lh - rh) * 0.5F;
        fangle = frontheight * FBDisFen1 * rotaForce * mDeltaTimeChuMass * Mathf.Rad2Deg;
        sangle = sideheight * RLDisFen1 * rotaForce * mDeltaTimeChuMass * Mathf.Rad2Deg;
        CarRota.x += fangle;
        CarRota.z += sangle;

        // When the front-back gap exceeds half the rest distance, a second and stronger pitch term
        // is added.
        if (Mathf.Abs(frontheight) * mRDownCLengthFen1 > 0.5F)
        {
            CarRota.x += frontheight * FBDisFen1 * rotaForce2 * mDeltaTimeChuMass * Mathf.Rad2Deg;
        }
    }
    private Vector3 CarRota = Vector3.zero;
    /// <summary>
    /// Applies CarRota about the car's own axes, then decays it: x and z keep 85% per step and y
    /// keeps 42.5%. In the air it is cleared.
    /// </summary>
    public void RotateUpdate()
    {
        mSelfTF.Rotate(mSelfTF.right, CarRota.x, Space.World);
        mSelfTF.Rotate(mSelfTF.forward, CarRota.z, Space.World);
        mSelfTF.Rotate(mSelfTF.up, CarRota.y, Space.World);
        CarRota *= 0.85F;
        CarRota.y *= 0.5F;
        if (!isGround)
        {
            this.CarRota = Vector3.zero;
        }
    }

    /// <summary>
    /// Casts four diagonal rays from DC toward the corners, and each hit pushes speed away from the
    /// wall. The rays grow with sideways speed: 0.9 sideways gives a factor of 1.8.
    /// </summary>
    private void ForwardBackLeftRightRayCast2()
    {
        isHitWall = false;
        mCollisionProtection = Mathf.Clamp(Helper.Abs(mCurSpeed.x) * 2.0F, 1.2F, 3.0F);
        RayColliderTest(DC.position, FL.position - DC.position,
                        FL.localPosition - DC.localPosition, out rayhit,
                        mFLRCDis);
        RayColliderTest(DC.position, BR.position - DC.position,
                        BR.localPosition - DC.localPosition, out rayhit,
                        mBLRCDis);
        RayColliderTest(DC.position, FR.position - DC.position,
                        FR.localPosition - DC.localPosition, out rayhit,
                        mFLRCDis);
        RayColliderTest(DC.position, BL.position - DC.position,
                        BL.localPosition - DC.localPosition, out rayhit,
                        mBLRCDis);
    }

    private Vector3 mNormal = Vector3.zero;

    /// <summary>
    /// Pushes the car off a wall. The penetration is the part of the ray beyond the hit, scaled by
    /// how directly the ray meets the surface. It is split into the car's right and forward axes
    /// and removed from speed at hitForce per unit, 9 * 0.7 * 0.02 = 0.126. Speed then keeps 93%.
    /// ProtectCar moves the car out along the normal when the hit is closer than 84% of the ray: on
    /// a 2.0 ray, a hit at 1.5 moves it 0.19.
    /// </summary>
    private void RayColliderTest(Vector3 start, Vector3 direction,
                                 Vector3 localdirection, out RaycastHit rayhit,
                                 float distance)
    {


        if (ShotLine(start, direction, out rayhit, distance))
        {
            mNormal = rayhit.normal;
            float dis = (distance - rayhit.distance) * Vector3.Dot(mNormal, -direction);
            float RDis = Vector3.Dot(mNormal, -DC.right) * dis;
            float FDis = Vector3.Dot(mNormal, -DC.forward) * dis;
            var oldSpeed = mCurSpeed;
            mCurSpeed.x -= CarHitSpeed(RDis, hitForce);
            mCurSpeed.z -= CarHitSpeed(FDis, hitForce);
            mCurSpeed *= 0.93F;
            // If the push reversed forward speed, that speed is zeroed, so the wall stops the car
            // instead of throwing it backward.
            if (mCurSpeed.z != 0f && (mCurSpeed.z / oldSpeed.z) <= 0f)
            {
                mCurSpeed.z = 0;
            }
            //限制墙壁穿透力
            ProtectCar(-mNormal, rayhit.distance,
                       distance*0.84F, rayhit, Space.World);
            // turnCar doubles its turning rate while this is set.
            isHitWall = true;
        }
    }

    /// <summary>
    /// Shared hit buffer for every raycast in a step.
    /// </summary>
    private RaycastHit rayhit;
    private float angle;


    private float dis;
    private float force;
    /// <summary>
    /// Raycast that skips two kinds of hit. A prop is reported to Controller.ReceiveProp by
    /// collider name, and a surface nearly parallel to the ray is ignored.
    /// </summary>
    protected bool ShotLine(Vector3 start, Vector3 direction,
                            out RaycastHit rayhit,
                            float distance)
    {
        if (Physics.Raycast(start, direction, out rayhit,
                            distance, ShotLayer))
        {
            Vector3 normal = rayhit.normal;
            if (rayhit.collider.CompareTag(propsTag))
            {
                Controller.ReceiveProp(rayhit.collider.name);
                return false;
            }
            if (isFlat(direction.normalized, normal))
            {
                return false;
            }
            return true;
        }
        return false;
    }

    private bool InCollider(Vector3 normal, Vector3 direction)
    {
        if (Vector3.Dot(normal, direction) > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Counts as near-parallel when |dot| is under 0.25, which means the ray meets the normal at
    /// more than about 75.5 degrees.
    /// </summary>
    private bool isFlat(Vector3 normal, Vector3 direction)
    {
        if (Mathf.Abs(Vector3.Dot(normal, direction)) < 0.25F)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Mass cancels out: length * force * mDeltaTime / Mass.
    /// </summary>
    private float CarHitSpeed(float length, float force)
    {
        return length * force * mDeltaTimeChuMass;
    }

    private void TranslateCar(Vector3 direction, Space space = Space.Self)
    {
        mSelfTF.Translate(direction, space);
    }

    private bool isCrash;
    private float lastCollisionSoundTime = 0F;
    /// <summary>
    /// Handles a contact closer than dis. It ends any drift, reports crash damage to the car it
    /// hit, and moves this car back by raydis - (dis + 0.01) along direction so it sits just
    /// outside. Returns true when it moved the car. A boosting car that hits an NPC collider calls
    /// that NPC's OnHit, and this car's crash animation is skipped.
    /// </summary>
    public virtual bool ProtectCar(Vector3 direction, float raydis, float dis, RaycastHit rayhit,
                                   Space space = Space.Self)
    {
        isCrash = true;
        // The crash sound plays at most once per 0.1 second.
        if (Time.time - lastCollisionSoundTime > 0.1F)
        {
            lastCollisionSoundTime = Time.time;
            CarAudioCenter.PlayEventSound(SoundType.Sound_collision);
        }
        if (rayhit.collider.gameObject.layer ==
            LayerMask.NameToLayer("CarCollider"))
        {
            if (isAllNo2Start &&
                RaceMain.instance.NpcDic.ContainsKey(rayhit.collider.gameObject.name))
            {
                RaceMain.instance.NpcDic[rayhit.collider.gameObject.name].
                    OnHit(SelfTF, mCurSpeed.z);
                isCrash = false;
            }
        }
        if (raydis < dis)
        {
            DriftOver(true);
            if (rayhit.collider.gameObject.layer ==
                    LayerMask.NameToLayer("AICar") ||
                rayhit.collider.gameObject.layer ==
                    LayerMask.NameToLayer("PlayerCar")
                )
            {
                // RefreshCarInfo names car colliders "_" + PlayerID, so the id after '_'
                // identifies the car hit; names on these layers must follow that pattern for
                // int.Parse to succeed. Damage is CrashReduceLife * mDeltaTime per contact step,
                // doubled under boost.
                int ai = int.Parse(rayhit.collider.gameObject.name.Split('_')[
                                                                  1]);
                if (isAllNo2Start)
                {
                    RaceModeManager.instance.NotifyCrashReduceLife(ai,
                                                          CrashReduceLife * 2 *
                                                          this.mDeltaTime);
                }
                else
                {
                    RaceModeManager.instance.NotifyCrashReduceLife(ai,
                                                          CrashReduceLife * this.mDeltaTime);
                }
            }
            TranslateCar(direction * (raydis - (dis + 0.01f)), space);
            if (!this.isRaceOver)
            {
                if (isCrash)
                {
                    this.DriverAnim.Play(DriverAnimationState.crash);
                }
            }

            return true;
        }
        return false;
    }


    #endregion

    #region 移动部分

    /// <summary>
    /// 切换运动状态
    /// </summary>
    /// <param name="state"></param>
    public void ChangeCarState(CarState state)
    {
        // Central state switch; repeats and calls after the race are ignored. Turn and TurnFront
        // requests resolve into concrete states by calling back in. The other states play sound
        // and animation before the state is stored.
        if (mCurState == state)
        {
            return;
        }
        if (this.isRaceOver)
        {
            return;
        }
        switch (state)
        {
            case CarState.MoveFront:
                switch (CurState)
                {
                    case CarState.BackTurnLeft:
                    case CarState.BackTurnRight:
                    case CarState.MoveBack:
                        
                        this.DriverAnim.Play(DriverAnimationState.reversing2);
                        break;
                }
                // MoveFront is refused during a drift and while the boost engine sound plays, so
                // those states are kept.
                if (mCurState == CarState.DriftRight)
                {
                    return;
                }
                if (mCurState == CarState.DriftLeft)
                {
                    return;
                }
                if (this.CarAudioCenter.curEngineSound ==
                    SoundType.Sound_air_injection)
                {
                    return;
                }
                CarAudioCenter.PlayEngineSound(SoundType.Sound_speed_up);
                
                break;
            case CarState.MoveBack:
                this.DriverAnim.Play(DriverAnimationState.reversing1);
                CarAudioCenter.PlayEngineSound(SoundType.Sound_speed_up);
                RaceModeManager.instance.NotifyBackCar();
                break;
            case CarState.FrontTurnLeft:
                break;
            case CarState.FrontTurnRight:
                break;
            case CarState.BackTurnLeft:
                break;
            case CarState.BackTurnRight:
                break;
            // TurnLeft does nothing from Stop, a drift or FrontTurnLeft. From forward motion it
            // becomes FrontTurnLeft, and from reverse it becomes BackTurnLeft.
            case CarState.TurnLeft:
                if (mCurState == CarState.DriftRight ||
                    mCurState == CarState.DriftLeft)
                {
                    return;
                }
                if (mCurState == CarState.FrontTurnLeft)
                {
                    return;
                }
                if (mCurState == CarState.Stop)
                {
                    return;
                }
                if (mCurState == CarState.MoveFront ||
                    mCurState == CarState.FrontTurnRight)
                {
                    ChangeCarState(CarState.FrontTurnLeft);
                    return;
                }
                if (mCurState == CarState.MoveBack ||
                    mCurState == CarState.BackTurnRight)
                {
                    ChangeCarState(CarState.BackTurnLeft);
                    return;
                }
                break;
            case CarState.TurnRight:
                if (mCurState == CarState.DriftRight ||
                    mCurState == CarState.DriftLeft)
                {
                    return;
                }
                if (mCurState == CarState.FrontTurnRight)
                {
                    return;
                }
                if (mCurState == CarState.Stop)
                {
                    return;
                }
                if (mCurState == CarState.MoveFront ||
                    mCurState == CarState.FrontTurnLeft)
                {
                    ChangeCarState(CarState.FrontTurnRight);
                    return;
                }
                if (mCurState == CarState.MoveBack ||
                    mCurState == CarState.BackTurnLeft)
                {
                    ChangeCarState(CarState.BackTurnRight);
                    return;
                }
                break;
            // Straightening picks MoveFront, MoveBack or Stop from the sign of the forward speed;
            // a drift or Stop is kept.
            case CarState.TurnFront:
                if (mCurState == CarState.DriftRight ||
                    mCurState == CarState.DriftLeft ||
                    mCurState == CarState.Stop)
                {
                    return;
                }
                if (mCurSpeed.z < -minValue)
                {
                    ChangeCarState(CarState.MoveBack);
                    return;
                }
                if (mCurSpeed.z > minValue)
                {
                    ChangeCarState(CarState.MoveFront);
                    return;
                }
                ChangeCarState(CarState.Stop);
                return;
            // The entry speed is capped at the ceiling and split by the drift keys. At 0.924 with
            // keys 0.8 and 1.27, forward is 0.739 and sideways is 1.173. With a 0.98 boost
            // ceiling, the boosted forward speed is sqrt(2.164 - 1.377) = 0.887.
            case CarState.DriftLeft:
            case CarState.DriftRight:
                float speed = Mathf.Sqrt(mCurSpeed.z * mCurSpeed.z +
                                         mCurSpeed.x * mCurSpeed.x);
                if (speed >= mDeltaMaxSpeed)
                {
                    speed = mDeltaMaxSpeed;
                }
                DriftFrontSpeed = speed * DriftFrontKey;
                DriftSideSpeed = speed * DriftSideKey;
                No2DriftFrontSpeed =
                    Mathf.Sqrt(mDeltaNo2DriftForwardMaxSpeedKey -
                               DriftSideSpeed *
                               DriftSideSpeed);
                CurDriftRadius = 0;
                LastDistance = RaceDistance;
                CarAudioCenter.PlayDriftSound(SoundType.Sound_drifting);
                mCurState = state;
                NotifyDrifting();
                break;
            case CarState.Stop:
                switch (CurState)
                {
                    case CarState.BackTurnLeft:
                    case CarState.BackTurnRight:
                    case CarState.MoveBack:
                        this.DriverAnim.Play(DriverAnimationState.reversing2);
                        break;
                    default:
                        this.DriverAnim.Play(DriverAnimationState.idle);
                        break;
                }
                CarAudioCenter.PlayDriftSound(
                    SoundType.None);
                CarAudioCenter.PlayEngineSound(
                    SoundType.Sound_idle);
                break;
        }
        mCurState = state;
    }
    #endregion

    #region 其他移动相关特殊移动

    /// <summary>
    /// 是否在重置
    /// </summary>
    public bool isResettingCar
    {
        get { return misResettingCar; }
    }

    /// <summary>
    /// Ignored after the race; ResetingCar itself ignores overlapping calls.
    /// </summary>
    public void ResetCar()
    {
        if (isRaceOver)
        {
            return;
        }
        StartCoroutine(ResetingCar());
    }

    private bool misResettingCar = false;
    private float speedResetTime = 0f;

    /// <summary>
    /// Blinks the shield six times, 0.15 s apart. It then places the car one unit above the last
    /// gate's centre-line point, facing that gate's angles, zeroes the speed and ends any drift.
    /// After nine more blinks it leaves the shield on. The flag is cleared right after the
    /// teleport, so a new reset can begin during the second blink phase.
    /// </summary>
    private System.Collections.IEnumerator ResetingCar()
    {
        if (misResettingCar)
        {
            yield break;
        }
        misResettingCar = true;
        int t = 0;
        while (t < 6)
        {
            if (ModelShield != null)
            {
                ModelShield.ShieldObject.SetActive(!ModelShield.ShieldObject.activeInHierarchy);
            }
            yield return new WaitForSeconds(0.15F);
            t++;
        }
        mSelfTF.eulerAngles = LastWayPoint.eulerAngels;
        mSelfTF.position = LastWayPoint.CLinePos + Vector3.up;
        DriftOver(true);
        mCurSpeed = Vector3.zero;
        NextWayPoints = RaceMain.instance.GetWayPoint(LastWayPoint.id + 1, true);
        misResettingCar = false;

        isFallDownResetting = false;
        speedResetTime = 0f;
        while (t < 15)
        {
            if (ModelShield != null)
            {
                ModelShield.ShieldObject.SetActive(!ModelShield.ShieldObject.activeInHierarchy);
            }
            yield return new WaitForSeconds(0.15F);
            t++;
        }
        if (ModelShield != null && !ModelShield.ShieldObject.activeInHierarchy)
        {
            ModelShield.ShieldObject.SetActive(true);
        }
    }

    [HideInInspector]
    public bool isFallDownResetting = false;

    /// <summary>
    /// Leans the body. Type 1 leans negative and type 2 positive, by half the forward speed per
    /// call, limited to ±3 * percent; type 3 eases the lean back by 7%. At speed 0.8 a type 1 lean
    /// reaches -2.0 on the fifth call, past the ±1.8 line that reports a turned car.
    /// </summary>
    public void RotaCarBody(byte typ, float percent = 1)
    {
        Vector3 rota = CarBody.localEulerAngles;
        if (rota.z > 180)
        {
            rota.z -= 360;
        }
        switch (typ)
        {
            case 1:
                rota.z = Mathf.Clamp(rota.z - Mathf.Abs(mCurSpeed.z) * 0.5F, -3 * percent, 3 * percent);
                break;
            case 2:
                rota.z = Mathf.Clamp(rota.z + Mathf.Abs(mCurSpeed.z) * 0.5F, -3 * percent, 3 * percent);
                break;
            case 3:
                rota.z *= 0.93f;
                break;
        }
        if (rota.z <= -1.8000001f)
        {
            RaceModeManager.instance.NotifyTurnedCar(-1F);
        }
        else if (rota.z >= 1.8000001f)
        {
            RaceModeManager.instance.NotifyTurnedCar(1F);
        }
        if (rota.z < 0)
        {
            rota.z += 360;
        }
        CarBody.localEulerAngles = rota;
    }


    private float tpercent;
    /// <summary>
    /// 转弯
    /// </summary>
    /// <param name="percent">转弯速度</param>
    public virtual void turnCar(float percent = 1)
    {
        // Steering input is clamped to ±2 for the visuals, and the front wheels turn 20 degrees
        // per unit. Before the start, or when the car is stationary, only the visuals change.
        tpercent = Mathf.Clamp(percent, -2, 2);

        if (isRaceOver)
        {
            this.DriverAnim.Play(DriverAnimationState.turn2);
        }
        else
        {
            this.DriverAnim.Play(DriverAnimationState.turn1, tpercent);
        }

        FrontLWheels.localEulerAngles = Vector3.up * 20f * tpercent;
        FrontRWheels.localEulerAngles = Vector3.up * 20f * tpercent;
        if (!isGameStart)
        {
            return;
        }
        if (mCurSpeed.magnitude == 0)
        {
            return;
        }
        if (percent < 0)
        {
            ChangeCarState(CarState.TurnLeft);
            RotaCarBody(1, -tpercent);
        }
        else if (percent > 0)
        {
            ChangeCarState(CarState.TurnRight);
            RotaCarBody(2, tpercent);
        }
        // On the ground the car spins about DC by RotaSpeed * percent, and twice that after a wall
        // hit.
        if (isGround)
        {
            if (isHitWall)
            {
                mSelfTF.RotateAround(DC.position, mSelfTF.up,
                                     RotaSpeed * 2f * percent);
            }
            else
            {
                mSelfTF.RotateAround(DC.position, mSelfTF.up,
                                     RotaSpeed * percent);
            }
        }
        else
        {
            // In the air the local velocity is rotated back by the same angle the body turns.
            // World velocity therefore stays the same, and the car spins without changing course.
            float forwardSpeed = mCurSpeed.z;
            float sideSpeed = mCurSpeed.x;
            mCurSpeed.z = Mathf.Cos(RotaSpeed * percent * Mathf.Deg2Rad) * forwardSpeed;
            mCurSpeed.x = -Mathf.Sin(RotaSpeed * percent * Mathf.Deg2Rad) * forwardSpeed;
            mCurSpeed.z += Mathf.Sin(RotaSpeed * percent * Mathf.Deg2Rad) * sideSpeed;
            mCurSpeed.x += Mathf.Cos(RotaSpeed * percent * Mathf.Deg2Rad) * sideSpeed;
            mSelfTF.RotateAround(DC.position, mSelfTF.up,
                                 RotaSpeed * percent);
        }
        mTurnSpeed = percent;
    }

    /// <summary>
    /// Public wrapper for turnCar.
    /// </summary>
    public void TurnCar(float percent)
    {
        turnCar(percent);
    }

    /// <summary>
    /// Centres the wheels, eases the body lean back and clears the steering amount.
    /// </summary>
    public void TurnFront()
    {
        FrontLWheels.localEulerAngles = Vector3.zero;
        FrontRWheels.localEulerAngles = Vector3.zero;
        RotaCarBody(3);
        ChangeCarState(CarState.TurnFront);
        mTurnSpeed = 0;
        this.DriverAnim.Play(DriverAnimationState.turn2);
    }

    /// <summary>
    /// 开始移动
    /// </summary>
    /// <param name="percent">移动速度</param>
    public void MoveFront(float percent)
    {
        // Accelerates only on the ground, after the start and before the finish; inputs under
        // 0.001 are ignored. A negative percent applies the same force backward.
        if (!isGround)
        {
            return;
        }
        if (!isGameStart)
        {
            return;
        }

        if (isRaceOver)
        {
            return;
        }
        if (Mathf.Abs(percent) < 0.001f)
        {
            return;
        }
        // From rest with the defaults, full throttle adds 405 * 0.00002 = 0.0081 per step.
        float speed = mCurSpeed.z + percent * MoveForce * mDeltaTimeChuMass;
        mCurSpeed.z = speed;
        mMoveSpeed = percent;
        // Throttle also fills the manual boost tank by GameDefine.CarNormalCollectNo2Speed times
        // the throttle amount.
        mCurNo2Capacity = Mathf.Clamp(mCurNo2Capacity +
                                      GameDefine.CarNormalCollectNo2Speed * Mathf.Abs( percent), 0,
                                      MaxNo2Capacity);
    }

    public void DontMove()
    {
        mMoveSpeed = 0;
    }

    /// <summary>
    /// misDriftPress marks a held drift button. Only DriftOver(false) clears it, so a new press is
    /// ignored until release.
    /// </summary>
    private bool misDriftPress = false;
    private bool misDrifting = false;

    public bool isDirfting
    {
        get { return misDrifting; }
        set { misDrifting = value; }
    }

    /// <summary>
    /// 开始漂移
    /// </summary>
    public void DriftStart()
    {
        if (!isGameStart)
        {
            return;
        }

        if (isRaceOver)
        {
            return;
        }
        if (!isDirfting)
        {
            ToDrifting();
        }
    }

    /// <summary>
    /// On the ground the press gives a hop that replaces a falling speed or adds to a rising one.
    /// It then starts CheckDrifting by name.
    /// </summary>
    private void ToDrifting()
    {
        if (!misDriftPress)
        {
            isDirfting = true;
            misDriftPress = true;
            if (isGround)
            {
                if (mCurSpeed.y < 0)
                {
                    mCurSpeed.y = this.JumpHeight * this.mDeltaTime;
                }
                else
                {
                    mCurSpeed.y += this.JumpHeight * this.mDeltaTime;
                }
            }
            StartCoroutine("CheckDrifting");
        }
    }

    /// <summary>
    /// Runs every CheckTime seconds while drift is held. If the car is too slow, the check ends;
    /// for a human-controlled player it first shows a prompt with MinSpeedDriftKey * MaxSpeedDu (41
    /// for 0.25 and 165). FrontTurnLeft enters DriftRight and FrontTurnRight enters DriftLeft, and
    /// then the check ends; going straight keeps polling.
    /// </summary>
    private IEnumerator CheckDrifting()
    {
        while (isDirfting)
        {
            yield return new WaitForSeconds(CheckTime);
            if (!CanDrift)
            {
                if (isPlayer)
                {
                    if (WhoControll != CarControllType.PlayerAI)
                    {
                        UIHelper.PopPromptMessage(100924, ((int)(MinSpeedDriftKey * MaxSpeedDu)).ToString(), TextType.InRaceWarn);

                    }
                }
                yield break;
            }
            if (isDirfting)
            {
                if (CurState == CarState.FrontTurnLeft)
                {
                    ChangeCarState(CarState.DriftRight);
                    driftParticleStart();
                }
                else if (CurState == CarState.FrontTurnRight)
                {
                    ChangeCarState(CarState.DriftLeft);
                    driftParticleStart();
                }
                yield break;
            }
        }
    }

    private void driftParticleStart()
    {
        mDriftBlueRedKey = 0;
    }

    /// <summary>
    /// 漂移结束
    /// </summary>
    /// <returns>强制漂移是否已结束</returns>
    public virtual bool DriftOver(bool ispress = false)
    {
        // A forced end (wall, reset, slow road, finish) ends only an active drift and clears the
        // drift key. It adds the drift distance but not DriftCount, and leaves misDriftPress set.
        if (ispress)
        {
            if (isDirfting)
            {
                isDirfting = false;
                ChangeCarState(CarState.Stop);
                Controller.NotifyDriftOver();
                mDriftBlueRedKey = 0;
                driftParticlesOver();
                DriftDistance += RaceDistance - LastDistance;
                return true;
            }
        }
        else
        {
            // Release ends the press and any drift, counts it and notifies RaceModeManager. It
            // returns true whenever the button was held, even if no drift state was reached.
            if (misDriftPress)
            {
                isDirfting = false;
                misDriftPress = false;
                ChangeCarState(CarState.Stop);
                Controller.NotifyDriftOver();
                driftParticlesOver();
                DriftCount++;
                DriftDistance += RaceDistance - LastDistance;
                RaceModeManager.instance.NotifyDirftingOver();
                return true;
            }
        }
        return false;
    }

    private void driftParticlesOver()
    {
        HideAllDirftBlueRed();
    }

    /// <summary>
    /// 开始氮气
    /// </summary>
    public void No2Start()
    {
        // Runs only while the race is on; No2OutStart checks the tank.
        if (!isGameStart)
        {
            return;
        }

        if (isRaceOver)
        {
            return;
        }

        No2OutStart();
    }

    /// <summary>
    /// 停止氮气
    /// </summary>
    public void No2End()
    {
        if (!isGameStart)
        {
            return;
        }
        No2OutEnd();
    }

    #endregion

    #region 路径判断相关内容

    /// <summary>
    /// Cache for getCurWayForward, keyed by lastwaypointid.
    /// </summary>
    private Vector3 waypointnormal;
    private int lastwaypointid = -1;
    private bool isNotContrary = true;
    /// <summary>
    /// Wrong-way timer in seconds, used by CheckCarContrary.
    /// </summary>
    private float time = 0;



    public virtual void OnDrawGizmos()
    {
        if (mSelfTF != null)
        {
            Gizmos.color = Color.magenta;
            if (CurNextWayPoint != null)
            {
                Gizmos.DrawLine(mSelfTF.position, CurNextWayPoint.position);
            }
        }
    }
    #endregion

    /// <summary>
    /// Converts the local step velocity to world space using the car's axes; the NotY version
    /// leaves out the up component, for direction checks.
    /// </summary>
    public Vector3 GetWorldSpeed()
    {
        return mSelfTF.forward * mCurSpeed.z + mSelfTF.right * mCurSpeed.x + mSelfTF.up * mCurSpeed.y;
    }

    public Vector3 GetWorldSpeedNotY()
    {
        return mSelfTF.forward * mCurSpeed.z + mSelfTF.right * mCurSpeed.x;
    }

    public void SetSpeed(Vector3 speed)
    {
        mCurSpeed = speed;
    }

    public void SetForwardSpeed(float z)
    {
        mCurSpeed.z = z;
    }

    public void SetWiFiOffset(Vector3 pos, Quaternion rota)
    {
        mOffsetPositon = pos;
        mOffsetRota = rota;
    }

    /// <summary>
    /// Only moves LastWayPoint back by 1 to 3 ids: with a last gate of 20, id 18 is applied while
    /// id 22 or 15 is ignored.
    /// </summary>
    public void SetLastWayPoint(int id)
    {
        int val = LastWayPoint.id - id;
        if (val > 0 && val < 4)
        {
            LastWayPoint = RaceMain.instance.GetWayPoint(id, true)[0];
        }
    }

    public virtual void SetOffsetValue(float off)
    {
    }

    public void SeTurnSpeed(float speed)
    {
        mTurnSpeed = speed;
    }

    public void SetMoveSpeed(float speed)
    {
        mMoveSpeed = speed;
    }

    /// <summary>
    /// Sets the state number directly, with no sound, animation or race-over check.
    /// </summary>
    public virtual void ChangeCarState(int state)
    {
        mCurState = (CarState)state;
    }

    public WayPoint GetCurWayPoint()
    {
        return LastWayPoint;
    }

    public WayPoint GetNextWayPoint()
    {
        return CurNextWayPoint;
    }

    public void ShowKartSmoke(bool isSHow)
    {
        if (msmokeshow == isSHow)
        {
            return;
        }
        msmokeshow = isSHow;
        KartSomke.SetActive(isSHow);
    }

    /// <summary>
    /// The three drift effects are exclusive: each Show method turns the other two off.
    /// </summary>
    public void ShowDriftSmoke(bool isshow)
    {
        DriftSmoke.SetActive(isshow);
        DriftRed.SetActive(!isshow);
        DriftBule.SetActive(!isshow);
    }

    public void ShowDriftBlue(bool isshow)
    {
        DriftRed.SetActive(!isshow);
        DriftSmoke.SetActive(!isshow);
        DriftBule.SetActive(isshow);
    }

    public void ShowDriftRed(bool isshow)
    {
        DriftRed.SetActive(isshow);
        DriftBule.SetActive(!isshow);
        DriftSmoke.SetActive(!isshow);
    }

    public void HideAllDirftBlueRed()
    {
        DriftSmoke.SetActive(false);
        DriftRed.SetActive(false);
        DriftBule.SetActive(false);
    }

    public void ShowSpeedLine(bool isshow)
    {
        SpeedLine.SetActive(isshow);
    }

    public void HideAllParticles()
    {
        HideAllDirftBlueRed();
        ShowKartSmoke(false);
        No2Fire.SetActive(false);
    }

    /// <summary>
    /// Slows the car to speedrate of its current speed over about a second. Each step removes (1 -
    /// speedrate) * speed * mDeltaTime, so rate 0.3 with a 0.02 step removes 70% over 50 steps. It
    /// stops early once speed falls below 0.1 and sets Stop at the end.
    /// </summary>
    public IEnumerator SetSpeed(float speedrate)
    {
        float timer = 0f;

        Vector3 v = (mCurSpeed - mCurSpeed * speedrate) * mDeltaTime;
        while (timer < 1f)
        {
            timer += Time.deltaTime;
            mCurSpeed -= v;
            if (mCurSpeed.sqrMagnitude < 0.01f)
            {
                mCurSpeed = Vector3.zero;
                yield break;
            }
            yield return new WaitForFixedUpdate();
        }
        ChangeCarState(CarState.Stop);
    }

    /// <summary>
    /// Multiplies power and both top speeds, then rebuilds the per-step values. ResetPowMaxSpeed is
    /// the same and is called with reciprocal factors, as the slow road does with 0.4 and 2.5.
    /// During a drift the drift speeds are scaled too, and the drift ends if sideways speed drops
    /// below the minimum drift side speed. That minimum uses the ceiling from before the call,
    /// because RefreshData runs last.
    /// </summary>
    public void SetPowMaxSpeed(float powrate, float maxrate)
    {
        PowerRating *= powrate;
        MaxSpeed *= maxrate;
        MaxNo2Speed *= maxrate;

        if (CurState == CarState.DriftLeft ||
            CurState == CarState.DriftRight
            )
        {
            DriftFrontSpeed *= maxrate;
            DriftSideSpeed *= maxrate;
            if (DriftSideSpeed <MinSpeedDriftKey * mDeltaMaxSpeed * DriftSideKey)
            {
                DriftOver(true);
            }
        }
        Debuger.Log("发动机推动力:" + PowerRating);
        Debuger.Log("最大速度:" + MaxSpeed);
        RefreshData();
    }

    public void ResetPowMaxSpeed(float powrate, float maxrate)
    {
        PowerRating *= powrate;
        MaxSpeed *= maxrate;
        MaxNo2Speed *= maxrate;
        if (CurState == CarState.DriftLeft ||
            CurState == CarState.DriftRight
            )
        {
            DriftFrontSpeed *= maxrate;
            DriftSideSpeed *= maxrate;
            if (DriftSideSpeed < MinSpeedDriftKey * mDeltaMaxSpeed * DriftSideKey)
            {
                DriftOver(true);
            }
        }
        Debuger.Log("发动机推动力:" + PowerRating);
        Debuger.Log("最大速度:" + MaxSpeed);
        RefreshData();
    }

    /// <summary>
    /// Divides by the given factors, undoing a matching SetPowMaxSpeed, and can also restore the
    /// boost cost.
    /// </summary>
    public void ResetCarPower(float powrate,float maxrate,bool resetcost = false)
    {
        PowerRating *= 1f/powrate;
        MaxSpeed *= 1f / maxrate;
        MaxNo2Speed *= 1f /maxrate;

        if (CurState == CarState.DriftLeft ||
            CurState == CarState.DriftRight
            )
        {
            DriftFrontSpeed *= 1f / maxrate;
            DriftSideSpeed *= 1f / maxrate;
        }
        if (resetcost)
        {
            this.CostNo2Speed = this.CostNo2SpeedDu;
        }
        
        Debuger.Log("发动机推动力:" + PowerRating);
        Debuger.Log("最大速度:" + MaxSpeed);
        RefreshData();
    }

    public void SetNo2CostSpeed(float speed)
    {
        this.CostNo2Speed = speed;
    }

    public void RestoreNo2CostSpeed()
    {
        this.CostNo2Speed = this.CostNo2SpeedDu;
    }

    public void PlayAttackedAnim(string anim)
    {
        BeAttackedAnim.Play(anim);
    }

    /// <summary>
    /// Sets the tank to the given fraction of its capacity.
    /// </summary>
    public void FillNo2(float no2rate)
    {
        mCurNo2Capacity = MaxNo2Capacity * no2rate;
    }

    /// <summary>
    /// Fills the tank and sets the cost to 0, so manual and large boosts do not drain until the
    /// cost is restored.
    /// </summary>
    public void EndlessNo2()
    {
        FillNo2(1F);
        this.CostNo2Speed = 0;
    }

    public void ReStoreNo2()
    {
        this.CostNo2Speed = CostNo2SpeedDu;
    }


    /// <summary>
    /// Turns gravity, raycasts, movement and the car collider off or on together; boosts, drift and
    /// rotation still run in FixedUpdateOver.
    /// </summary>
    public void SetIsUpdate(bool set)
    {
        this.UseGravity = set;
        this.UseRayCast = set;
        this.UseMove = set;
        CurCarConfig.CarCollider.SetActive(set);
    }

    /// <summary>
    /// Hiding the prop UI while racing counts as using a prop.
    /// </summary>
    public virtual void RefreshPropsUI(bool isShow, PropsInfo prop = null)
    {
        if (!isShow && isGameStart)
        {
            UseProps();
        }
    }

    private void UseProps()
    {
        this.DriverAnim.Play(DriverAnimationState.useitem);
        UsePropsCount++;
        RaceModeManager.instance.NotifyReleasedProps(PlayerID);
    }

    public virtual void ShowBlackOil(bool isshow)
    {
    }

    public virtual void ShowWarnPrompt(bool isshow, PropsType type)
    {
    }

    /// <summary>
    /// Damage is subtracted from Life, and negative damage heals up to MaxLife. A result at or
    /// below 0 removes the car through RaceMain.WeedCar. Calls after the race are ignored.
    /// </summary>
    public virtual void ReduceLife(float damage)
    {
        if (!this.isRaceOver)
        {
            Life -= damage;
            if (Life <= 0)
            {
                RaceMain.instance.WeedCar(PlayerID);
            }
            if (Life > MaxLife)
            {
                Life = MaxLife;
            }
        }
    }

    public virtual void AddGold(int i)
    {
        Gold += i;
    }

    public virtual void AddLeftTime(int atime)
    {
        LeftTime += atime;
    }

    private int lookBackTime = 0;

    /// <summary>
    /// Reacts to another car at most once per 60 frames, and only after 50 units of race distance.
    /// </summary>
    public virtual void StartLookAt(CarControllBase car)
    {
        if (isRaceOver)
        {
            return;
        }
        if (RaceDistance < 50)
        {
            return;
        }
        if (Time.frameCount - lookBackTime > 60)
        {
            StartCoroutine(startLookAt(car));
            lookBackTime = Time.frameCount;
        }
    }

    /// <summary>
    /// After 0.2 s, drops the reaction if the other car now ranks ahead or is gone. Otherwise an AI
    /// car overtaking the player says its catchline. The driver then plays the look-back or despise
    /// animation toward the side the other car is on.
    /// </summary>
    private IEnumerator startLookAt(CarControllBase car)
    {
        yield return new WaitForSeconds(0.2f);
        if (car.CurRank < CurRank || car.SelfTF == null)
        {
            yield break;
        }
        if (!isPlayer && car.isPlayer)
        {
            CurCarConfig.SayWord(this.OverTakeCatchline, PlayerRoleName);
        }
        Vector3 pos = car.SelfTF.position - SelfTF.position;
        bool isRight = Vector3.Dot(pos, SelfTF.right) > 0;
        if (isRight)
        {
            if (isDirfting)
            {
                this.DriverAnim.Play(DriverAnimationState.despise_right);
            }
            else
            {
                this.DriverAnim.Play(DriverAnimationState.lookback_right);
            }
        }
        else
        {
            if (isDirfting)
            {
                this.DriverAnim.Play(DriverAnimationState.despise_left);
            }
            else
            {
                this.DriverAnim.Play(DriverAnimationState.lookback_left);
            }
        }
        if (this.isDirfting)
        {
            DriverExpression.OnDriftOnvertakeCar();
        }
        else
        {
            DriverExpression.OnOvertakeCar();
        }
    }

    /// <summary>
    /// Plays the ready pose after a random 0.1 to 2 s delay; AI cars say their ready line after
    /// time seconds.
    /// </summary>
    public virtual void StartAction(int ready, float time)
    {
        StartCoroutine(delayStartLookAt(ready));
        StartCoroutine(delayStartSayWord(time));
    }

    private IEnumerator delayStartLookAt(int ready)
    {
        yield return new WaitForSeconds(UnityEngine.Random.Range(0.1f, 2f));
        switch (ready)
        {
            case 1:
                this.DriverAnim.Play(
                    DriverAnimationState.ready1);
                break;
            case 2:
                this.DriverAnim.Play(
                    DriverAnimationState.ready2);
                break;
            case 3:
                this.DriverAnim.Play(
                    DriverAnimationState.ready3);
                break;
        }
    }

    private IEnumerator delayStartSayWord(float time)
    {
        yield return new WaitForSeconds(time);
        if (!isPlayer)
        {
            CurCarConfig.SayWord(this.ReadyCatchline, PlayerRoleName);
        }
    }

    public virtual void OtherTriggerProps()
    {
        this.DriverAnim.Play(DriverAnimationState.propshitOther);
    }

    /// <summary>
    /// Removes an AI car's info panel along with the car.
    /// </summary>
    public void ToDestroy()
    {
        Debuger.Log(PlayerRoleName + "_CarDestory");
        if (!isPlayer && this.CurRaceCarUIInfo != null)
        {
            this.CurRaceCarUIInfo.ToDestroy();
        }
        Destroy(gameObject);
    }

    public virtual void NotifyDrifting()
    {
    }

    /// <summary>
    /// Holds the pieces of a loaded model. After RefreshCarMode, Car points at CarBody's
    /// GameObject, and the Pos fields are the wheel rest positions used by DownRayCast.
    /// </summary>
    public class CarModel
    {
        /// <summary>
        /// 赛车
        /// </summary>
        public GameObject Car;
        /// <summary>
        /// 赛车名
        /// </summary>
        public Transform Name;
        /// <summary>
        /// 车身
        /// </summary>
        public Transform Body;
        /// <summary>
        /// 车身三个特技尾焰位置
        /// </summary>
        public Transform CarPos;
        /// <summary>
        /// 右前轮
        /// </summary>
        public Transform FRWheel;
        /// <summary>
        /// 右前轮初始坐标
        /// </summary>
        public Vector3 FRPos;
        /// <summary>
        /// 左前轮
        /// </summary>
        public Transform FLWheel;
        /// <summary>
        /// 左前轮初始化坐标
        /// </summary>
        public Vector3 FLPos;
        /// <summary>
        /// 右后轮
        /// </summary>
        public Transform BRWheel;
        /// <summary>
        /// 右后轮初始化坐标
        /// </summary>
        public Vector3 BRPos;
        /// <summary>
        /// 左后轮
        /// </summary>
        public Transform BLWheel;
        /// <summary>
        /// 左后轮初始化坐标
        /// </summary>
        public Vector3 BLPos;
    }

    /// <summary>
    /// 车子运动状态
    /// </summary>
    public enum CarState
    {
        MoveFront = 1,
        MoveBack = 2,

        FrontTurnLeft = 3,
        FrontTurnRight = 4,
        BackTurnLeft = 10,
        BackTurnRight = 11,

        /// <summary>
        /// TurnLeft, TurnRight and TurnFront are requests that ChangeCarState resolves into the
        /// concrete turn or move states.
        /// </summary>
        TurnLeft = 5,
        TurnRight = 6,
        TurnFront = 7,
        DriftLeft = 8,
        DriftRight = 9,

        Stop = 12
    }
}
