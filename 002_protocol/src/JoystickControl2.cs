/*
 * Quarter-circle steering joystick. The knob is kept on an arc of radius MaxJoyDis around the
 * background's starting position, limited to the quadrant between up and right. Touch and drag
 * update a tracked point, and SetCirclePos snaps the knob onto the arc and returns its angle from
 * up. FixedUpdate turns that angle into steering (angle − 45) / 45 at full throttle while pressed,
 * and straightens and stops the car when released.
 */
using UnityEngine;
using DataStyle;

public class JoyStickControl2 : MonoBehaviour 
{
    public GameObject Circle;
    public GameObject CircleBG;
    private Transform CircleTF;
    private Transform CircleBGTF;

    bool isPress = false;
    public float MaxJoyDis = 85;
	
	public bool UseTransition = false;
    private Vector3 curPosition;
    private Vector3 movPosition;
    private Vector3 myPosition;
    private Vector3 CircleCenter;
    private Vector3 CurNormal;

    private float JoyDis = 0;
    private float mScreenS;
    private float mScreenH;
    private float mScreenW;

    private float CurAngle;
	
	private RaceMain mRaceMain;
    void Start()
    {
        CircleTF = this.Circle.transform;
        CircleBGTF = this.CircleBG.transform;
        //本机分辨率  
        mScreenH = 768;
        mScreenW = 1f * Screen.width / Screen.height * mScreenH;
        mScreenS = (float)Screen.height / mScreenH;

        myPosition = this.transform.localPosition;

        // Captured once in Start with z set to zero, so angles are measured in the XY plane around
        // a fixed centre.
        CircleCenter = CircleBGTF.localPosition;
        CircleCenter.z = 0;
		mRaceMain = RaceMain.instance;
    }

    void OnEnable()
    {
        isPress = false;
    }

    void FixedUpdate()
    {
        if (isPress)
        {
			mRaceMain.PlayerControlCar.MoveFront(1f);
			// Examples: up (0°) gives −1, 45° gives 0, and right (90°) gives +1.
			mRaceMain.PlayerControlCar.TurnCar((CurAngle - 45)/45f);
        }
        else
        {
			mRaceMain.PlayerControlCar.TurnFront();
            mRaceMain.PlayerControlCar.DontMove();
        }
    }

    //move
    void OnDrag(Vector2 delta)
    {
        delta /= mScreenS;
        // The point accumulates without any clamp, so the finger can move far away and the knob
        // still stays on the arc.
        curPosition += new Vector3(delta.x, delta.y, 0);
        CurAngle = SetCirclePos(curPosition);
    }

    void OnPress(bool ispress)
    {
        isPress = ispress;
        ShowHideCircles(ispress);
    }

    void OnPosition(Vector2 pos)
    {
        pos /= mScreenS;
        pos.x += -mScreenW / 2;
        pos.y += -mScreenH / 2;
        pos.x -= myPosition.x;
        pos.y -= myPosition.y;

        curPosition = pos;
        CurAngle = SetCirclePos(curPosition);
    }

    void ShowHideCircles(bool isShow)
    {
        // Only the knob is hidden; the background stays visible.
        Circle.SetActive(isShow);
    }

    float SetCirclePos(Vector3 pos)
    {

        float inangle = 0;
        float a = Vector3.Angle((pos - CircleCenter), Vector3.right);
        float b = Vector3.Angle((pos - CircleCenter), Vector3.up);

        // An angle over 90° from right means the point is left of centre, which pins the knob to
        // up (0°); otherwise an angle over 90° from up means it is below centre, which pins it to
        // right (90°).
        if (a > 90)
        {
            CircleTF.localPosition = CircleCenter + Vector3.up * MaxJoyDis;
            inangle = 0;
        }
        else if (b > 90)
        {
            CircleTF.localPosition = CircleCenter + Vector3.right * MaxJoyDis;
            inangle = 90;
        }
        else
        {
            CircleTF.localPosition = CircleCenter + ((pos - CircleCenter).normalized * MaxJoyDis);
            // Within the quadrant, the angle from up is returned as is, for example 30° steers at
            // −0.333.
            inangle = b;
        }
        
        return inangle;
    }
}
