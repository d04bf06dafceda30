/*
 * Shows the continuous-login award window and moves the today marker onto the slot for the current
 * login streak. Start-up caches the game data and scene singletons, registers itself with
 * DailyAwardBtn and hides the panel. Opening places the marker before the open tween runs.
 */
using MessageCenter;
using UnityEngine;
using UIDefine;
using dataprotocol;
using protocol;
using Module.Log;


public class DailyAwardUIManager : BaseUIManager
{
    public UIPlayTween ActivityTween;
    public Transform[] DaysTFs;
    public Transform TodayTF;

    private GameData mGameData;
    private ScenceMain mScenceMain;

    public DailyAwardUIManager()
    { }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnAwakeInit()
    {

    }

    protected override void OnStartInit()
    {
        mGameData = GameData.instance;
        mScenceMain = ScenceMain.instance;

        DailyAwardBtn.Manager = this;

        HideUI();
    }

    protected override void OnOpen()
    {
        ShowUI();

        PageDataInit();

        StartCoroutine(UIHelper.OnWindowOpen(null, ActivityTween, null));
    }

    protected override void OnClose()
    {
        // ShowUI keeps the panel visible while the close tween plays; HideUI runs only as the
        // tween's completion callback.
        ShowUI();

        StartCoroutine(UIHelper.OnWindowClose(null, ActivityTween, HideUI));
    }

    protected override void OnOverLoading()
    {
        base.OnOverLoading();
    }

    private void PageDataInit()
    {
        CntActivityInfo tmpAct = mGameData.DailyLoginAwardInfoDic[6];

        //curParam表示连续登陆的天数 
        int curDay = tmpAct.CurParam - 1;
        // The clamp keeps the index inside DaysTFs: a streak of 1 gives slot 0, a streak of 0
        // gives -1 and is raised to 0, and with seven slots a streak of 10 gives 9 and is lowered
        // to 6.
        curDay = Mathf.Clamp(curDay, 0, DaysTFs.Length - 1);
        Debug.Log(curDay);
        TodayTF.localPosition = DaysTFs[curDay].localPosition;
    }

    public void GetContinuousLoginDailyAward()
    {
        mScenceMain.GetContinuousLoginDailyAward();
        mUIMain.ChangPanelState(DataStyle.PanelState.MainPanel, true);

        OperateInit();
    }


}
