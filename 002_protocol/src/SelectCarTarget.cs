/*
 * Orbit rig for the showroom camera. This transform is the SmoonthCamera target, and its parent
 * spins around the vertical. A drag sets an angular speed that decays each frame, and the scroll
 * wheel or a two-finger pinch changes distance through a decaying zoom speed. After 2.5 s idle the
 * rig eases back to the garage heading and default angle, then crossfades to an idle animation.
 * The camera pose is saved on disable and restored on enable.
 */
using UnityEngine;
using DataStyle;

public class SelectCarTarget : MonoBehaviour
{
	private static SelectCarTarget minstance;

	public float CurCameraDis = 3.8f;

	private float DefaultCamreaDis = 4f;

	private float MinCameraDis = 2.5f;

	private float MaxCamreaDis = 6.2f;

	private float MinRotaX;

	/// <summary>
	/// Pitch bound at the farthest distance; CameraUpdate interpolates to it through DeltaRota.
	/// </summary>
	private float MaxRotaX = -15f;

	private float DeltaRota;

	private SmoonthCamera SCamera;

	private Camera uiCamera;

	private Animation curAnimation;

	private Transform SelfTF;

	private Transform Parent;

	private float LerpDpiX;

	private float LerpDpiY;

	private Quaternion DefautRota;

	private Vector2 curSpeed;

	private Vector3 position = Vector3.zero;

	private Quaternion rotation = Quaternion.identity;

	private float waitTime = 2.5f;

	private GameMain mGameMain;

	private bool isStart;

	private float ctime;

	private Quaternion GarageRota = Quaternion.identity;

	private float CameraDisSpeed;

	private bool isPress;

	private bool isCanRota;

	private Vector3 DeltaPosition = Vector3.zero;

	public static SelectCarTarget instance
	{
		get
		{
			return minstance;
		}
	}

	private void Start()
	{
		init();
	}

	/// <summary>
	/// Runs once only, so OnEnable does nothing until Start has set isStart.
	/// </summary>
	private bool init()
	{
		if (isStart)
		{
			return false;
		}
		minstance = this;
		isStart = true;
		SelfTF = base.transform;
		Parent = SelfTF.parent;
		SCamera = SmoonthCamera.instance;
		SCamera.Target = SelfTF;
		CurCameraDis = DefaultCamreaDis;
		DefautRota = Quaternion.identity;
		DefautRota.eulerAngles = new Vector3(342f, 30f, 0f);
		curAnimation = base.animation;
		// (-15-0)/(6.2-2.5) ≈ -4.05 per unit. CameraUpdate's upper pitch bound
		// DeltaRota·(dist-2.5) is 0 at 2.5 and about -15 at 6.2.
		DeltaRota = (MaxRotaX - MinRotaX) / (MaxCamreaDis - MinCameraDis);
		uiCamera = UIReference.instance.mUICamera.camera;
		// Scales drag deltas to a 1024x768 reference so rotation speed doesn't depend on
		// resolution.
		LerpDpiX = 1024f / GameDefine.HardResolution.x;
		LerpDpiY = 768f / GameDefine.HardResolution.y;
		mGameMain = GameMain.instance;
		ScenceMain.instance.CurDriverExpression.StartLookAt(2f);
		return true;
	}

	public void OnEnable()
	{
		if (isStart)
		{
			SCamera.Target = SelfTF;
			SCamera.SelfTF.rotation = rotation;
			SCamera.SelfTF.position = position;
			SCamera.PlatformFollowUpdate(CurCameraDis);
			// Setting ctime to waitTime skips the idle delay, so the rig starts easing back at
			// once.
			ctime = waitTime;
			curAnimation.Stop();
			ScenceMain.instance.CurDriverExpression.StartLookAt(2f);
		}
	}

	private void OnDisable()
	{
		if (SCamera != null)
		{
			position = SCamera.SelfTF.position;
			rotation = SCamera.SelfTF.rotation;
		}
	}

	private void LateUpdate()
	{
		CameraUpdate();
		if (mGameMain.CurGameState == GameState.UnLogin_State || mGameMain.CurGameState == GameState.Login_State)
		{
			return;
		}
		if (Input.touchCount < 2)
		{
			if (Input.GetMouseButton(0))
			{
				if (CanRota(Input.mousePosition))
				{
					// On the first pressed frame DeltaPosition is zero, so the subtraction yields
					// the mouse position itself and the check below skips it; later frames give
					// the per-frame movement.
					DeltaPosition = Input.mousePosition - DeltaPosition;
					ctime = 0f;
					curAnimation.Stop();
					if (DeltaPosition != Input.mousePosition)
					{
						// Example: a 40 px move at 1024 width gives 40·1·0.3 = 12, which is
						// clamped to 7.
						DeltaPosition.x = Mathf.Clamp(DeltaPosition.x * LerpDpiX * 0.3f, -7f, 7f);
						DeltaPosition.y = Mathf.Clamp(DeltaPosition.y * LerpDpiY * 0.2f, -5f, 5f);
						curSpeed = new Vector2(DeltaPosition.x, 0f - DeltaPosition.y);
						DeltaPosition = Input.mousePosition;
					}
				}
			}
			else
			{
				if (isPress)
				{
					isPress = false;
				}
				if (DeltaPosition.x != 0f)
				{
					DeltaPosition = Vector2.zero;
				}
			}
		}
		DistanceUpdate();
		if (curSpeed.sqrMagnitude > 0.005f || CameraDisSpeed > 1E-05f)
		{
			// Speed is treated as radians per second and converted to degrees; it then decays by
			// 0.935 each frame.
			Parent.Rotate(Vector3.up * curSpeed.x * 57.29578f * Time.deltaTime, Space.World);
			SelfTF.Rotate(SCamera.SelfTF.right * curSpeed.y * 57.29578f * Time.deltaTime, Space.World);
			curSpeed *= 0.935f;
		}
		else if (!curAnimation.isPlaying)
		{
			ctime += Time.deltaTime;
			if (ctime > waitTime)
			{
				Parent.rotation = Quaternion.Lerp(Parent.rotation, GarageRota, 3f * Time.deltaTime);
				SelfTF.localRotation = Quaternion.Lerp(SelfTF.localRotation, DefautRota, 3f * Time.deltaTime);
				CurCameraDis = Mathf.Lerp(CurCameraDis, DefaultCamreaDis, 3f * Time.deltaTime);
				ctime = waitTime;
			}
			// Plays the idle animation once the parent heading is near 0 and the local yaw is near
			// 30.
			if (Helper.Abs(Parent.eulerAngles.y) < 0.07f && Helper.Abs(SelfTF.localEulerAngles.y - 30f) < 0.07f)
			{
				curAnimation.CrossFade("targetAnimation", 2f);
			}
		}
	}

	private void DistanceUpdate()
	{
		float scrollWheel = GetScrollWheel();
		// A stronger input replaces the zoom speed and resets the idle timer; otherwise the speed
		// decays by 0.85 each frame, so one wheel notch keeps zooming for a few frames.
		if (Helper.Abs(scrollWheel) > Helper.Abs(CameraDisSpeed))
		{
			ctime = 0f;
			CameraDisSpeed = scrollWheel;
		}
		CurCameraDis -= CameraDisSpeed;
		CameraDisSpeed *= 0.85f;
	}

	private float GetScrollWheel()
	{
		float axis = Input.GetAxis("Mouse ScrollWheel");
		if (Helper.Abs(axis) > 0.0001f)
		{
			return axis;
		}
		if (Input.touchCount > 1)
		{
			Touch touch = Input.GetTouch(0);
			Touch touch2 = Input.GetTouch(1);
			Vector2 vector = touch.position - touch2.position;
			// Equals the dot product of the fingers' relative movement with their separation, so
			// it is positive when they spread apart. A positive result lowers CurCameraDis (zoom
			// in); pinching inward uses the smaller 0.18 factor.
			float value = Vector2.Dot(touch.deltaPosition, vector) - Vector2.Dot(touch2.deltaPosition, vector);
			if (value < 0f)
			{
				return value / vector.magnitude * Time.deltaTime * 0.18f;
			}
			return value / vector.magnitude * Time.deltaTime * 0.2f;
		}
		return 0f;
	}

	private void CameraUpdate()
	{
		// Pitch is clamped between -50 and the distance-dependent bound, and the distance is then
		// kept within 2.5 to 6.2.
		SelfTF.localEulerAngles = new Vector3(Helper.ClampAngle(SelfTF.localEulerAngles.x, -50f, DeltaRota * (CurCameraDis - MinCameraDis)), SelfTF.localEulerAngles.y, SelfTF.localEulerAngles.z);
		CurCameraDis = Mathf.Clamp(CurCameraDis, MinCameraDis, MaxCamreaDis);
		SCamera.PlatformFollowUpdate(CurCameraDis);
	}

	/// <summary>
	/// The UI hit test runs only on the first frame of a press, so a drag that starts on UI never
	/// rotates.
	/// </summary>
	private bool CanRota(Vector3 pos)
	{
		if (!isPress)
		{
			isPress = true;
			isCanRota = !Helper.CheckHitAnyUI(pos, uiCamera);
		}
		return isCanRota;
	}

	/// <summary>
	/// Sets the target heading to 270 degrees and starts easing to it immediately.
	/// </summary>
	public void OnGarageIn()
	{
		GarageRota.eulerAngles = new Vector3(0f, 270f, 0f);
		ctime = waitTime;
		curAnimation.Stop();
	}

	public void OnGarageReturn()
	{
		GarageRota.eulerAngles = Vector3.zero;
		ctime = waitTime;
		curAnimation.Stop();
	}
}
