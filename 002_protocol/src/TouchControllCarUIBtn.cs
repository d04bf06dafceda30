/*
 * Race touch controls, where each instance is one on-screen control chosen by ThisBtn. NGUI press,
 * click and drag events drive RaceMain's PlayerControlCar. Left and Right steer on every
 * FixedUpdate while held, and drags adjust the strength through DeltaMove. Drift, MoveBack, RJoy
 * and PropsRelease act on press or release, and No2 toggles on click. The static LeftPos and
 * RightPos come from the Left and Right buttons' Start and give the span that drags are measured
 * against.
 */
using UnityEngine;
using protocol;

/// <summary>
/// UIButton控制按钮类
/// </summary>
public class TouchControllCarUIBtn : UIBtnBase
{
    #region 几个用来判定滑动的值
    /// <summary>
    /// Shared by all instances, and held in hardware pixels once Start converts them.
    /// </summary>
    static float LeftPos = 0;
    static float RightPos = 0;
    #endregion

    #region 枚举
    public enum Button
    {
        Right = -2,
        Left = -1,
        Drift,
        No2,
        RJoy,
        PropsRelease = 15,
        MoveBack = 18,
    }
    #endregion

    //这里用来判定是哪一个按钮
    public Button ThisBtn;
    //按钮下面的可供玩家查看的反馈
    public GameObject Children;

    private bool isPress = false;
    private RaceMain mRaceMain;
    private UIReference mReference;
    private UIMain mUIMain;
    //初始化
    public override void Start()
    {
        mRaceMain = RaceMain.instance;

        switch (ThisBtn)
        {
            case Button.Left:
                LeftPos = this.transform.localPosition.x;
                // Converts UI-space x to hardware pixels. With UIResolution.x 1280 and
                // HardResolution.x 1920, x = -500 becomes -500 / 640 * 960 = -750.
                LeftPos = LeftPos / (GameDefine.UIResolution.x * 0.5f) * GameDefine.HardResolution.x * 0.5f;
                break;

            case Button.Right:
                RightPos = this.transform.localPosition.x;
                RightPos = RightPos / (GameDefine.UIResolution.x * 0.5f) * GameDefine.HardResolution.x * 0.5f;
                break;

        }
    }

    private void OnEnable()
    {
        // Releasing on enable and disable clears any held drift, reverse or turn when the control
        // is shown or hidden mid-press. The first OnEnable runs before Start, so mRaceMain is
        // still null and this is skipped.
        if (mRaceMain != null && mRaceMain.PlayerControlCar != null)
        {
            OnPress(false);
        }
    }

    private void OnDisable()
    {
        if (mRaceMain != null && mRaceMain.PlayerControlCar != null)
        {
            OnPress(false);
        }
    }

    /// <summary>
    /// Steering offset from dragging: 0 to 2 for Left and -2 to 0 for Right, added to the base turn
    /// of -1 or 1.
    /// </summary>
    private float DeltaMove = 0;

    /// <summary>
    /// Total horizontal drag since the press began; it is cleared on release.
    /// </summary>
    private float movedPos = 0;

    private void FixedUpdate()
    {
        if (mRaceMain.PlayerControlCar == null)
        {
            return;
        }
        if (isPress)
        {
            switch (ThisBtn)
            {
                case Button.Left:
                    // TurnCar gets -1 to 1 for Left and 1 to -1 for Right, so dragging far enough
                    // reverses the turn direction.
                    mRaceMain.PlayerControlCar.TurnCar(-1 + DeltaMove);
                    break;
                case Button.Right:
                    mRaceMain.PlayerControlCar.TurnCar(1 + DeltaMove);
                    break;
            }
        }
    }

    /// <summary>
    /// 每个按钮种类的判定
    /// </summary>
    public override void OnClick()
    {
        if (mRaceMain.PlayerControlCar == null)
        {
            return;
        }
        switch (ThisBtn)
        {

            case Button.No2:
                // Each click flips the No2 state.
                if (mRaceMain.PlayerControlCar.SelfCar.isNo2Start)
                {
                    mRaceMain.PlayerControlCar.No2End();
                }
                else
                {
                    mRaceMain.PlayerControlCar.No2Start();
                }

                break;

        }
    }

    //按住判定
    private void OnPress(bool ispress)
    {
        if (mRaceMain.PlayerControlCar == null)
        {
            return;
        }
        // Set before the switch, so FixedUpdate starts or stops steering from the next physics
        // step.
        isPress = ispress;

        if (!isPress)
        {
            switch (ThisBtn)
            {
                case Button.Drift:
                    mRaceMain.PlayerControlCar.DriftOver();
                    Children.SetActive(false);
                    Debuger.Log("DriftOver");
                    break;
                case Button.MoveBack:
                    mRaceMain.PlayerControlCar.moveback = false;
                    break;
                case Button.Left:
                    mRaceMain.PlayerControlCar.isTurnLeft = false;
                    // Resetting here makes the next press start at full turn with no leftover
                    // drag.
                    DeltaMove = 0f;
                    movedPos = 0f;
                    break;
                case Button.Right:
                    mRaceMain.PlayerControlCar.isTurnRight = false;
                    DeltaMove = 0f;
                    movedPos = 0f;
                    break;
            }
        }
        else
        {
            switch (ThisBtn)
            {
                case Button.Drift:
                    mRaceMain.PlayerControlCar.DriftStart();
                    Children.SetActive(true);
                    Debuger.Log("DriftStart");
                    break;
                case Button.RJoy:
                    mRaceMain.PlayerControlCar.ResetCar();
                    break;
                case Button.MoveBack: //AI倒车标记(长摁时)
                    mRaceMain.PlayerControlCar.moveback = true;
                    break;
                case Button.PropsRelease:
                    mRaceMain.PlayerControlCar.CoroutineReleaseProp();
                    break;
                case Button.Left:
                    mRaceMain.PlayerControlCar.isTurnLeft = true;
                    break;
                case Button.Right:
                    mRaceMain.PlayerControlCar.isTurnRight = true;
                    break;
            }
        }
    }

    private void OnDrag(Vector2 delta)
    {
        // Drags accumulate across events, and the 1.2 factor makes the offset grow faster than the
        // finger moves.
        movedPos += delta.x;
        switch (ThisBtn)
        {
            case Button.Left:
                // With a span of 750, dragging right 250 gives 300 and a DeltaMove of 0.8, so Left
                // turns with -0.2. Leftward drags clamp to 0. LeftPos and RightPos must differ for
                // a finite result.
                float moveData = Mathf.Clamp(movedPos * 1.2f, 0, Helper.Abs(RightPos - LeftPos));
                DeltaMove = moveData / Helper.Abs(RightPos - LeftPos) * 2;
                break;

            case Button.Right:
                moveData = Mathf.Clamp(movedPos * 1.2f, -Helper.Abs(RightPos - LeftPos), 0);
                DeltaMove = moveData / Helper.Abs(RightPos - LeftPos) * 2;
                break;
        }
    }

    private void OnDragOut()
    {
        if (mRaceMain.PlayerControlCar == null)
        {
            return;
        }
        switch (ThisBtn)
        {
            case Button.No2:
                // Dragging off the No2 button ends it, and dragging back on restarts it in
                // OnDragOver.
                mRaceMain.PlayerControlCar.No2End();
                break;
        }
    }

    private void OnDragOver()
    {
        if (mRaceMain.PlayerControlCar == null)
        {
            return;
        }

        switch (ThisBtn)
        {
            case Button.No2:
                mRaceMain.PlayerControlCar.No2Start();
                break;
            case Button.PropsRelease:
                mRaceMain.PlayerControlCar.CoroutineReleaseProp();
                break;
        }

    }
}
