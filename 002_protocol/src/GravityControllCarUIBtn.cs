/*
 * Turns presses, releases and drags on an in-race control button into commands on the player's car
 * held by RaceMain. Start caches RaceMain and derives a DPI-scaled swipe threshold. OnPress starts
 * an action on press and, for Drift and MoveBack only, ends it on release. OnDrag treats a long,
 * mostly vertical drag as an extra gesture. OnEnable and OnDisable force a release so a held drift
 * or reverse flag is cleared whenever the button is shown or hidden.
 */
using DataStyle;
using UnityEngine;

public class GravityControllCarUIBtn : UIBtnBase
{

    /// <summary>
    /// Set per button instance; selects which car command each press, release or drag runs.
    /// </summary>
    public Button ThisBtn;
    private bool isPress;
    private RaceMain mRaceMain;
    private UIReference mReference;
    private UIMain mUIMain;
    private float slideDeltaValue = 40f;
    private float halfSlideDeltaValue = 20f;

    private float slideDeltaValuePow2;
    // Use this for initialization
    public override void Start()
    {

        mRaceMain = RaceMain.instance;
        // Swipe length scales with screen density, so the same physical distance triggers the
        // gesture on any screen.
        slideDeltaValue = 30 * GameDefine.DefaultDpiFen1 * GameDefine.CurScreenDpi;
        // This is 90% of slideDeltaValue; for example, a slideDeltaValue of 40 gives a horizontal
        // limit of 36.
        halfSlideDeltaValue = slideDeltaValue * 0.9f;

        // Squared once so OnDrag can compare with delta.sqrMagnitude without taking a square root.
        slideDeltaValuePow2 = slideDeltaValue * slideDeltaValue;
    }

    void OnEnable()
    {
        // On the first enable Unity runs OnEnable before Start, so mRaceMain is still null and
        // this guard skips the release.
        if (mRaceMain != null && mRaceMain.PlayerControlCar != null)
        {
            OnPress(false);
        }
    }

    void OnDisable()
    {
        if (mRaceMain != null && mRaceMain.PlayerControlCar != null)
        {
            OnPress(false);
        }
    }

    public override void OnClick()
    {
    }

    void OnPress(bool ispress)
    {
        if (mRaceMain.PlayerControlCar == null)
        {
            return;
        }

        isPress = ispress;

        // Only Drift and MoveBack have a release action; No2, RJoy and PropsRelease act once, on
        // press.
        if (!isPress)
        {
            switch (ThisBtn)
            {
                case Button.Drift:
                    mRaceMain.PlayerControlCar.DriftOver();
                    break;
                case Button.MoveBack:
                    mRaceMain.PlayerControlCar.moveback = false;
                    break;
            }
        }
        else
        {
            switch (ThisBtn)
            {
                case Button.Drift:
                    mRaceMain.PlayerControlCar.DriftStart();
                    break;
                case Button.No2:
                    mRaceMain.PlayerControlCar.No2Start();
                    break;
                case Button.RJoy:
                    mRaceMain.PlayerControlCar.ResetCar();
                    break;

                case Button.PropsRelease:
                    mRaceMain.PlayerControlCar.CoroutineReleaseProp();
                    break;

                case Button.MoveBack:
                    mRaceMain.PlayerControlCar.moveback = true;
                    break;
            }
        }
    }


    void OnDrag(Vector2 delta)
    {
        if (mRaceMain.PlayerControlCar == null)
        {
            return;
        }

        float fxdeltaValue = Helper.Abs(Vector2.Dot(delta, new Vector2(1, 0)));

        // With slideDeltaValue 40, delta (5, 45) has sqrMagnitude 2050 > 1600 and |x| 5 < 36, so
        // it counts as an upward swipe; delta (40, 20) fails the horizontal limit.
        if (delta.sqrMagnitude > slideDeltaValuePow2 && fxdeltaValue < halfSlideDeltaValue)
        {
            // A delta.y of exactly 0 matches neither direction, and nothing happens.
            if (delta.y > 0)
            {
                switch (ThisBtn)
                {
                    case Button.Drift:
                        mRaceMain.PlayerControlCar.No2Start();
                        break;
                    case Button.MoveBack:
                        mRaceMain.PlayerControlCar.CoroutineReleaseProp();
                        break;
                }
            }
            else if (delta.y < 0)
            {
                switch (ThisBtn)
                {
                    case Button.MoveBack:
                        mRaceMain.PlayerControlCar.No2End();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Right and Left have no case in OnPress or OnDrag, so those buttons do nothing here.
    /// </summary>
    public enum Button
    {
        Right = -2,
        Left = -1,

        Drift = 0,
        No2 = 1,
        RJoy = 2,
        PropsRelease = 15, // 道具释放
        MoveBack = 18,  // 后退

	}
}
