/*
 * Chase camera for a car Target, driven by whichever update method the caller invokes each step.
 * The modes are a fixed forward offset, a yaw follow whose distance reacts to speed changes, a
 * damped full-orientation follow that pulls back with speed, and two orbit modes. Each mode moves
 * the rig transform mSelfTF and aims or pitches the inner SelfCamera transform mSCTF. Start
 * divides culling masks so PlayerCamera can draw the player-car layers on its own. FixedUpdate
 * eases field of view back toward MinFoV unless AddFoVForce has set the No2 flag, and every change
 * is copied to the FollowCamera array.
 */
using UnityEngine;

public class SmoonthCamera : MonoBehaviour {

    /// <summary>
    /// Assigned in Awake, so it is null until an instance wakes, and the last instance to wake
    /// replaces any earlier one.
    /// </summary>
    private static SmoonthCamera minstance;
    public static SmoonthCamera instance {
        get {
            return minstance;
        }
    }
    public float Distance = 5.05f;
    public float Height = 1.26f;
    public float RotationDamping = 2.0f;
    public float blurRate = 1.5f;
    private Vector3 TargetPosition = Vector3.zero;
    private float CamreaRota = 20.0f;
	public Vector3 LookAt = Vector3.zero;
    public float DistanceDamping = 20.0f;

    public Camera SelfCamera;
    public Transform Target;
    public Camera PlayerCamera;
    public GameObject PlayerCarCameraObj;
    public bool isLaYuan = true;
    private float wantedRotationAngleY;
    private float wantedRotationAngleX;
    private float wantedHeight;
    private Vector3 wantedHeightPos;
    private float currentRotationAngleY;
    private float currentRotationAngleX;
    private float currentHeight;
    private Vector3 currentHeightPos;

    private Transform mSelfTF;
    public Transform SelfTF{
        get{
            return mSelfTF;
        }
    }
    private Transform mSCTF;
    private Vector3 nVec;
    private int PlayerCarLayer;
    private int NormalCarLayer;

    public GrayCarmeraEffect CarmeraEffect;
    public Camera CarCamera;
    public Camera[] FollowCamera;
    void Awake(){
        minstance = this;
    }
    private float lastspeed;
    private float acc;
    public float LineForce = 10f;
    public float CameraMass = 100f;
    private float curdistance;
    private float lastdistance ;
    private float offsetlength;
    /// <summary>
    /// Order matters here: PlayerCamera's mask is read before it is cleared, merged into
    /// SelfCamera, and that merged mask is stored as NormalCarLayer for ChangePlayerCameraLayer.
    /// </summary>
    void Start () {
        nVec = Vector3.zero;
        mSelfTF = transform;
        lastdistance = Distance;
        mSCTF = SelfCamera.transform;
        PlayerCarLayer = PlayerCamera.cullingMask;
        SelfCamera.cullingMask |= PlayerCarLayer;
        NormalCarLayer = SelfCamera.cullingMask;
        PlayerCamera.cullingMask = 0;
    }
    public void SetTarget(Transform trans){
        Target = trans;
    }
    public void ChangePlayerCameraLayer(bool isshow){
        if (isshow) {
            // Subtraction removes the player bits only because Start ORed them in. For example, a
            // Normal mask of 0b0111 minus a Player mask of 0b0100 gives 0b0011.
            SelfCamera.cullingMask = NormalCarLayer-PlayerCarLayer;
            PlayerCamera.cullingMask = PlayerCarLayer;
        }else{
            SelfCamera.cullingMask = NormalCarLayer;
            PlayerCamera.cullingMask = 0;
        }
    }

    /// <summary>
    /// Puts the rig dis units along the target's forward axis, ahead of the car for positive dis,
    /// and turns both rig and camera back toward it.
    /// </summary>
    public void PlatformFollowUpdate(float dis)
    {
        if (Target == null)
        {
            return;
        }
        mSelfTF.position = Target.position + Target.forward * dis;
        mSelfTF.LookAt(Target);
        mSCTF.LookAt(Target);
    }

    private Vector3 wantedAngle;
    private Vector3 currentAngle;
    public void FollowUpdate2(float speed)
    {
        if (Target == null)
        {
            return;
        }
        wantedRotationAngleY = Target.eulerAngles.y;
        wantedHeight = Target.position.y + Height;
        currentRotationAngleY = mSelfTF.eulerAngles.y;
        currentHeight = mSelfTF.position.y;
        // This eased height is overwritten on the next line, so height snaps to Target.y + Height
        // while only yaw is smoothed.
        currentRotationAngleY = Mathf.LerpAngle(currentRotationAngleY, wantedRotationAngleY, RotationDamping * Time.fixedDeltaTime);
        currentHeight = wantedHeight;

        var rotation = Quaternion.Euler(0, currentRotationAngleY, 0);
        mSelfTF.position = Target.position;
        acc = speed - lastspeed;
        // The distance changes like a spring pushed by acceleration. With mass 100, force 10 and a
        // speed rise of 0.2, offset = 100*0.2/10 = 2, clamped to [1, 2*Distance]. The distance
        // moves only when speed changes, so it shrinks back only as speed falls.
        offsetlength = CameraMass*acc/LineForce;
        curdistance = lastdistance+ offsetlength;
        curdistance = Mathf.Clamp(curdistance, 1f, 2 * Distance);
        // The rig backs off along a yaw-only rotation, so the target's pitch and roll do not tilt
        // the offset.
        mSelfTF.position -= rotation * Vector3.forward * curdistance;
        lastdistance = curdistance;
        nVec.x = mSelfTF.position.x;
        nVec.y = currentHeight;
        nVec.z = mSelfTF.position.z;
        mSelfTF.position = nVec;
        mSelfTF.LookAt(Target);
        mSCTF.LookAt(Target);
        lastspeed = speed;
    }
    /// <summary>
    /// Reads LookAt in the target's local axes (x right, y up, z forward) and returns a world
    /// offset from the target, not a point.
    /// </summary>
    private Vector3 CurLookAt{
        get{
            return Target.forward * LookAt.z + Target.up * LookAt.y + Target.right * LookAt.x;
        }
    }
    public float MaxFoV = 80f;
    public float MinFoV = 60f;
    public float FoVForce = 1f;
    public float FoVRecoverySpeed = 0.7f;
    public void NewFollowUpdate2(float speed){
        if (Target == null)
        {
            return;
        }
        TargetPosition = Vector3.Lerp(TargetPosition, Target.position, DistanceDamping * Time.fixedDeltaTime);
        // Keeps only the part of the lag that lies along the rig's up axis, so the followed point
        // trails vertically but matches the target horizontally.
        TargetPosition = Target.position + Vector3.Dot((TargetPosition - Target.position), mSelfTF.up) * mSelfTF.up;
        wantedAngle = Target.eulerAngles;
        currentAngle = mSelfTF.eulerAngles;
        // Pitch eases at twice the base rate and roll at 1.1 times it, while yaw uses
        // RotationDamping alone.
        currentAngle.x = Mathf.LerpAngle(currentAngle.x, wantedAngle.x, RotationDamping * 2 * Time.fixedDeltaTime);
        currentAngle.y = Mathf.LerpAngle(currentAngle.y, wantedAngle.y, RotationDamping * Time.fixedDeltaTime);
        currentAngle.z = Mathf.LerpAngle(currentAngle.z, wantedAngle.z, RotationDamping * 1.1f * Time.fixedDeltaTime); 

        var rotation = Quaternion.Euler(currentAngle);
        mSelfTF.position = TargetPosition;
        // With the clamp, the pull-back factor speed*0.25+1 stays between 0.925 and 1.5. For
        // example, Distance 5.05 at speed 2 gives 7.575.
        speed = Mathf.Clamp(speed, -0.3f, 2);
        if (isLaYuan)//是否拉远镜头
        {
            currentDistance = Distance * (speed * 0.25f + 1);
        }
        else
        {
            currentDistance = Distance;
        }
        mSelfTF.position -= rotation * Vector3.forward * currentDistance;
        nVec = mSelfTF.position + Target.up * Height;
        mSelfTF.position = nVec;
        
        mSelfTF.rotation = rotation;
        // The angle between the rig's up axis and the ray to the look point, minus 90, becomes the
        // inner camera's pitch. A ray at 90° gives pitch 0, and a ray at 100° tilts it down by
        // 10°.
        CamreaRota = Vector3.Angle(mSelfTF.up, TargetPosition  + CurLookAt - mSelfTF.position);
        mSCTF.localEulerAngles = new Vector3(CamreaRota-90, 0, 0);
    }

    /// <summary>
    /// Only turns the rig toward a point Height above the target along its up axis; position is
    /// left unchanged.
    /// </summary>
    public void ResettingLookUpdate()
    {
        if (Target == null)
        {
            return;
        }
        nVec = Target.position + Target.up * Height;
        mSelfTF.LookAt(nVec);
    }

    private float currentDistance;
    public bool isNo2Update = false;
    /// <summary>
    /// Exponential decay toward MinFoV. At FoV 80 with MinFoV 60, recovery 0.7 and a step of 0.02,
    /// FoV drops by 0.7*20*0.02 = 0.28 to 79.72.
    /// </summary>
    public void FixedUpdate()
    {
        if (!isNo2Update)
        {
            if (SelfCamera.fieldOfView > MinFoV)
            {
                SelfCamera.fieldOfView -= FoVRecoverySpeed * (SelfCamera.fieldOfView - MinFoV) * Time.fixedDeltaTime;
                SetCameraFov(SelfCamera.fieldOfView);
            }
        }
    }
    /// <summary>
    /// Raises MaxFoV to MinFoV+1 when the range is empty, which avoids division by zero but also
    /// changes MaxFoV. The defaults give 1/20 = 0.05.
    /// </summary>
    public float DragForce
    {
        get
        {
            if (MaxFoV <= MinFoV)
                MaxFoV = MinFoV + 1;
            return FoVForce / (MaxFoV - MinFoV);
        }
    }
    /// <summary>
    /// The growth rate FoVForce - DragForce*(fov - MinFoV) reaches zero at MaxFoV, so the FoV
    /// approaches MaxFoV with repeated calls. Passing false only clears the flag, which hands the
    /// FoV back to FixedUpdate's decay.
    /// </summary>
    public void AddFoVForce(bool isno2)
    {
        isNo2Update = isno2;
        if (isno2)
        {
            FovSpeed = (FoVForce - DragForce * (SelfCamera.fieldOfView - MinFoV)) * Time.fixedDeltaTime;
            SelfCamera.fieldOfView += FovSpeed;
            SetCameraFov(SelfCamera.fieldOfView);
        }
    }
    public void SetCameraFov(float fov){
        int length = FollowCamera.Length;
        for (int i = 0; i < length; i++)
        {
            FollowCamera[i].fieldOfView = fov;
        }
    } 
    private float FovSpeed;

    /// <summary>
    /// Orbits at 30°/s about world up, using fixedDeltaTime. The fixed lerp factors of 0.4 and 0.2
    /// per call make the smoothing depend on how often the method is called.
    /// </summary>
    public void RaceOverFollowUpdate()
    {
        if (Target == null) return;

        mSelfTF.Rotate(Vector3.up * Time.fixedDeltaTime * 30f, Space.World);

        wantedPosition = Target.position - mSelfTF.forward * 4.368f;

        mSelfTF.position = Vector3.Lerp(mSelfTF.position, wantedPosition, 0.4f);
        nVec.x = mSelfTF.position.x;
        nVec.y = Mathf.Lerp(mSelfTF.position.y, Target.position.y + 1.96f, 0.2f);
        nVec.z = mSelfTF.position.z;
        mSelfTF.position = nVec;
        mSelfTF.LookAt(Target);
        mSCTF.LookAt(Target);
    }

    /// <summary>
    /// Unlike the race-end orbit, this one spins at 250°/s scaled by Time.deltaTime, and it sits 5
    /// units out and 0.5 units above the target.
    /// </summary>
    public void PVPFollowUpdate()
    {
        if (Target == null) return;
        mSelfTF.Rotate(Vector3.up * Time.deltaTime * 250, Space.World);

        wantedPosition = Target.position - mSelfTF.forward * 5f;

        mSelfTF.position = Vector3.Lerp(mSelfTF.position, wantedPosition, 0.1f);
        nVec.x = mSelfTF.position.x;
        nVec.y = Mathf.Lerp(mSelfTF.position.y, Target.position.y + 0.5f, 0.1f);
        nVec.z = mSelfTF.position.z;
        mSelfTF.position = nVec;
        mSelfTF.LookAt(Target);
        mSCTF.LookAt(Target);
    }
    private Vector3 wantedPosition;
}
