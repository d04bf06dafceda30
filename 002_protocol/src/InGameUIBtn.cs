/*
 * Handles the pause-menu and race-exit buttons shown during a race. Start caches UIMain,
 * ScenceMain and the in-game panel manager, and OnClick then branches on ThisBtn. Pause and
 * continue work as a pair: pause shows a panel and, outside network races, freezes Time.timeScale
 * and music. Continue plays the pause tween backwards and registers, by method name, a callback
 * that restores the play UI once the tween ends. Closing and restarting both go through a
 * confirmation message box before they act.
 */
using DataStyle;
using UnityEngine;


public class InGameUIBtn : UIBtnBase
{

    public Button ThisBtn;

    private UIMain mUIMain;
    private ScenceMain mScenceMain;
    private InGameUIManager mManager;
    private SettingUIManager mSettingUI;

    public override void Start()
    {
        // This is string concatenation: an object named "Pause" with PauseGame (20) gets
        // "Pause9020". It is set before base.Start, so it is already assigned when the base
        // initialisation runs.
        ButtonName = name + 90 + (int)ThisBtn;

        base.Start();
        mUIMain = UIMain.instance;
        mScenceMain = ScenceMain.instance;
        mManager = UIMain.instance.UIManagerDic[PanelState.InGamePanel].curInstance<InGameUIManager>();
        // mSettingUI stays null when DataInit.CarTest is set.
        if (!DataInit.CarTest)
        {
            mSettingUI = UIMain.instance.UIManagerDic[PanelState.SettingPanel].curInstance<SettingUIManager>();
        }

    }


    public override void OnClick()
    {
        base.OnClick();


        switch (ThisBtn)
        {
            case Button.BackGame:
                mUIMain.RaceBackGameBtn();
                break;
            case Button.PauseGame:
                // Network races never freeze time or stop music; they only show the pause panel.
                if (RaceMain.instance.isNetGameStart)
                {
                    mManager.ShowWifiPausePanel();
                }
                else
                {
                    if (CanReStart())
                    {
                        mManager.ShowNormalPausePanel();
                    }
                    else
                    {
                        mManager.ShowWifiPausePanel();
                    }
                    // Stops scaled time for the local race; ContinueGame sets it back to 1 under
                    // the same condition.
                    Time.timeScale = 0;
                    RaceMain.instance.StopMusic();
                }
                mManager.PlayUIPanel.gameObject.SetActive(false);
                mManager.GamePausePanle.SetActive(true);
                // Removes callbacks added by an earlier continue or close, so playing the tween
                // forward does not run them again.
                mManager.GamePausePlayTween.onFinished.Clear();
                mManager.GamePausePlayTween.Play(true);

                break;
            case Button.ContinueGame:
                // Bound by a method-name string, so renaming the private ContinueGame breaks this
                // binding without a compile error.
                EventDelegate func = new EventDelegate(this,"ContinueGame");
                mManager.GamePausePlayTween.onFinished.Add(func);
                mManager.GamePausePlayTween.Play(false);
                if (!RaceMain.instance.isNetGameStart)
                {
                    Time.timeScale = 1;
                    RaceMain.instance.PlayMusic();
                }
                
                break;
            case Button.RestartGame:
                if (!CanReStart())
                    return;
                UIHelper.OpenMessageBox(104001, null, RestartGameBth, MessageBtnType.eMBT_Choose);
                break;
            case Button.ControllSettingGame:
                mSettingUI.OpenChangeOperateModePart();
                break;
            case Button.CloseRaceGame:
                UIHelper.OpenMessageBox(104000, null, WillCloseRaceGameBtn, MessageBtnType.eMBT_Choose);
                break;
            case Button.NewGuidBack:
                mManager.FirstRace.CloseTip(FirstRaceTip.OverTip);
                mManager.FirstRace.SelfGO.SetActive(false);
                mUIMain.RaceBackGameBtn();
                break;
            case Button.AutoDrive: 
                // The coroutine runs on this component, so it stops if this button's GameObject is
                // deactivated.
                StartCoroutine(RaceMain.instance.CheckAutoDrive());
                break;
            default:
                break;
        }
    }

    private void WillCloseRaceGameBtn()
    {
        MusicManager.instance.PlayEventSound(SoundType.Sound_closewindow);
        // Runs CloseRaceGameBtn only after the reverse pause tween has finished.
        EventDelegate func = new EventDelegate(this,"CloseRaceGameBtn");
        mManager.GamePausePlayTween.onFinished.Add(func);
        mManager.GamePausePlayTween.Play(false);
    }

    private void CloseRaceGameBtn()
    {
        mUIMain.RaceBackGameBtn();
        mManager.GamePausePanle.SetActive(false);
    }

    private void ContinueGame()
    {
        mManager.PlayUIPanel.gameObject.SetActive(true);
        mManager.GamePausePanle.SetActive(false);
    }

    private void RestartGameBth()
    {
        mScenceMain.RequestRestartRacing();
    }

    /// <summary>
    /// Returns true for local races except the three practice race types, and false in every
    /// network race.
    /// </summary>
    private bool CanReStart()
    {
        if (RaceMain.instance.isNetGameStart)
        {
            return false;
        }

        switch (RaceModeManager.CurRaceType)
        {
            case CarRaceType.PracticeRacing1:
            case CarRaceType.PracticeRacing2:
            case CarRaceType.PracticeRacing3:
                return false;
        }

        return true;
    }

    public enum Button
    {
        NewGuidBack = 15,
        BackGame = 16,
        PauseGame = 20,
        ContinueGame = 21,
        RestartGame = 22,
        ControllSettingGame = 23,
        CloseRaceGame = 24,
        AutoDrive =25,

    }
}
