/*
 * Free-floating virtual joystick for the player's car. OnPosition places the knob and its
 * background at the touch point, OnDrag moves the knob and clamps it to MaxJoyDis from that
 * centre, and OnPress shows or hides both circles. While pressed, FixedUpdate drives at full
 * throttle and steers by the knob's horizontal offset divided by MaxJoyDis; when released it
 * straightens the wheels and stops the car.
 */
using UnityEngine;
using DataStyle;

public class JoyStickControl : MonoBehaviour 
{
    public GameObject Circle;
    public GameObject CircleBG;
    private Transform CircleTF;
    private Transform CircleBGTF;

    bool isPress = false;
    public float  MaxJoyDis = 85;
    private Vector3 curPosition;
    private Vector3 movPosition;
    private Vector3 myPosition;
    private Vector3 CurNormal;


    private float JoyDis =0;
    private float mScreenS;
    private float mScreenH;
    private float mScreenW;

		private RaceMain mRaceMain;
    // Use this for initialization
    void Start()
    {
        CircleTF = this.Circle.transform;
        CircleBGTF = this.CircleBG.transform;
        //本机分辨率  
        mScreenH = 768;
        // Screen units are mapped to a virtual 768-high space: at 1920×1080, mScreenW is about
        // 1365.3 and mScreenS is 1.40625.
        mScreenW = 1f * Screen.width / Screen.height * mScreenH;
        mScreenS = (float)Screen.height / mScreenH;

        myPosition = this.transform.localPosition;
			mRaceMain = RaceMain.instance;
    }

    //使用脚本时初始化isPress
    void OnEnable()
    {
        isPress = false;
    }
		void OnDisable()
		{
			isPress = false;	
		}

    void FixedUpdate()
    {
        if (isPress)
        {
				mRaceMain.PlayerControlCar.MoveFront(1f);

				// CurNormal is the offset measured before the clamp; an x of 42.5 with MaxJoyDis
				// 85 steers at 0.5.
				mRaceMain.PlayerControlCar.TurnCar(CurNormal.x / MaxJoyDis);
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
        CircleTF.localPosition += new Vector3(delta.x, delta.y, 0);
        JoyDis = Vector3.Distance(CircleTF.localPosition, curPosition);
        // This offset is what FixedUpdate steers by.
        CurNormal = CircleTF.localPosition - curPosition;
        if (JoyDis > MaxJoyDis)
        {
            CircleTF.localPosition = CurNormal.normalized * MaxJoyDis + curPosition;

        }



    }

    void OnPress(bool ispress)
    {

        isPress = ispress;
        ShowHideCircles(ispress);

    }

    void OnPosition(Vector2 pos)
    {

        // Converts a screen touch to this object's local space: undo the scale, move the origin
        // from the bottom-left corner to the centre, then subtract this object's position.
        pos /= mScreenS;
        pos.x += -mScreenW / 2;
        pos.y += -mScreenH / 2;
        pos.x -= myPosition.x;
        pos.y -= myPosition.y;

        curPosition = pos;
        CircleTF.localPosition = pos;
        CircleBGTF.localPosition = pos;
        CurNormal = Vector3.zero;

    }



    void ShowHideCircles(bool isShow)
    {
        Circle.SetActive(isShow);
        CircleBG.SetActive(isShow);

    }
}
