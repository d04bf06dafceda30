/*
 * Switches between UI panels, keeping one BaseUIManager per PanelState in UIManagerDic and
 * tracking the current and previous state. It forwards server operation results to the current
 * panel's manager. ChangPanelState is the only path between states: it closes the old panel, opens
 * the new one, and shows banner ads only for states listed in mContainAdsPanels. Each frame,
 * Update derives the wait and re-login screen masks from BaseUIManager's shared waiting flags. It
 * then calls PromptForTimeOut, which counts BaseUIManager.CurWaitingTime down and escalates from a
 * link warning to a forced re-login. The notice coroutines use the UIReference that Init caches.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System;
using ProtoBuf;
using dataprotocol;
using RssAnalyse;
using GameConst;
using DataStyle;
using protocol;
using NetProtoType = protocol.NetProtoType;

public class UIMain : MonoBehaviour {
	
	private static UIMain sInstance;

    public static bool isUIWaiting = false;
    private UIReference mReference;
    //是否正在操作时间过长
    private bool IsOperating = false;
    private bool IsLinkOpen = false;
    private bool IsTimeOutOpen = false;
    //是否等待滚动显示
    private bool showWait;
    //是否显示等待重登界面
    private bool showLogin;
    //显示横幅广告的UI状态
    private static List<PanelState> mContainAdsPanels = new List<PanelState>
    {
        PanelState.ChatPanel,
        PanelState.RoleInfoPanel,
        PanelState.ShopPanel,
        PanelState.SettingPanel,
        PanelState.RankPanel,
        PanelState.PackagePanel,
        PanelState.TaskPanel,
        PanelState.FriendsPanel,
        PanelState.ExchangPanel,
        PanelState.EventPanel,
    };
   
    //所有的Btn的索引
    public static Dictionary<string, UIBtnBase> UIBtnDIC = new Dictionary<string, UIBtnBase>();
    //SceneData UIManagerDic
	public Dictionary<PanelState, BaseUIManager> UIManagerDic = new Dictionary<PanelState, BaseUIManager>();
	 //Panel状态
	private PanelState mCurPanelState;
	/// <summary>
	/// mCurPanelState starts at PanelState's default value, so a first ChangPanelState to that
	/// value returns without opening anything.
	/// </summary>
	private PanelState mLastPanelState = PanelState.MainPanel;

	public static UIMain instance 
	{
		get{
			// Looks up the UIMain on the GameObject named "Anchor" when accessed before Awake has
			// run; Awake then overwrites it with its own instance.
			if (sInstance == null)
            {
				sInstance = GameObject.Find("Anchor").GetComponent<UIMain>();
            }
			return sInstance;
		}
	}
	
	public void Awake()
    {
		sInstance = this;
	}
	
	public void Init(bool isTest)
    {
        mReference = UIReference.instance;
        // Test mode keeps the reference but opens no panel.
        if (isTest)
        {
            return;
        }
        ChangPanelState(PanelState.LoginPanel);
	}
	
    void Update()
    {
        IsOperating = (BaseUIManager.isWaitingSeverOK || BaseUIManager.isWaitingSeverFaile);
        // The wait mask shows while an operation awaits the server, unless a message box is up, or
        // whenever isUIWaiting is set.
        showWait = (IsOperating && !MessageBoxUIManager.instance.IsMessageBoxShow) || isUIWaiting;
        showLogin = ModuleManager.GetGameMainLogicHandler().GetIsReLogin() && !MessageBoxUIManager.instance.IsMessageBoxShow;
        // Comparing with activeSelf first avoids calling SetActive every frame.
        if (mReference != null && mReference.ScreenMaskForWait.activeSelf != showWait)
        {
            mReference.ScreenMaskForWait.SetActive(showWait);
        }
        if (mReference != null && mReference.ScreenMaskForLogin.activeSelf != showLogin)
        {
            mReference.ScreenMaskForLogin.SetActive(showLogin);
        }
        PromptForTimeOut();
    }

    #region excute command method
    /// <summary>
    /// 操作结果
    /// </summary>
    public void OnOperateOK()
    {
        Debuger.Log(mCurPanelState);
        // Results always go to the manager of the current panel; a state missing from UIManagerDic
        // throws KeyNotFoundException.
        UIManagerDic[mCurPanelState].OperateOK();
    }

    public void OnOperateOK<T>(T value,byte type)
    {
        UIManagerDic[mCurPanelState].OperateOK<T>(value, type);
    }

    public void OnOperateFail(string value)
    {
        UIManagerDic[mCurPanelState].OperateFail(value);
    }

    public void OnOperateCancel()
    {
        UIManagerDic[mCurPanelState].OperateCancel();
    }
    #endregion
    #region public method
    /// <summary>
    /// 弹出公告
    /// </summary>
    public void OnHaveOneBoard()
    {
        StartCoroutine(HaveOneBoard());
    }

    IEnumerator HaveOneBoard()
    {
        yield return new WaitForEndOfFrame();
        ModuleManager.GetMainUILogicHandler().OnBoardMessageHide();
        // Only the first queued broadcast is shown, so the list must hold at least one entry.
        CntChatShareInfo Info = GameData.instance.UserBroadInfoList[0];
        //更换格式
        StringBuilder builder = new StringBuilder();
		string sendrolename=string.Format(GameDefine.CHAT_OTHERNAME_COLOR, Info.SendRoleName,String.Empty);
        string content = string.Format(GameDefine.CHAT_TEXT_COLOR, Info.Context);
		builder.Append(sendrolename);
        builder.Append(content);
        mReference.BoardText.text = builder.ToString();
		mReference.BoardPlayTween.collider.enabled = true;
        mReference.BoardPlayTween.Play(true);
        // The tween's collider is enabled only for the BoardShowTime seconds the notice is shown,
        // after which the tween plays in reverse.
        yield return new WaitForSeconds(GameDefine.BoardShowTime);
        mReference.BoardPlayTween.collider.enabled = false;
        mReference.BoardPlayTween.Play(false);
        ModuleManager.GetMainUILogicHandler().OnBoardMessageShow();
    }
    /// <summary>
    /// 弹出有人进入提示
    /// </summary>
    /// <param name="visitUser"></param>
    public void OnHaveVisitorIn(PtVisitUserInfo visitUser)
    {
        StartCoroutine(HaveVisitorIn(visitUser));
    }

    IEnumerator HaveVisitorIn(PtVisitUserInfo visitUser)
    {
        MusicManager.instance.PlayEventSound(SoundType.Sound_haveonecomein);
        string content = string.Format(LanguageConfig.GetText(100272), visitUser.RoleName);
        mReference.VisitText.text = content;
        // Both reply buttons carry the visitor's UserID as their GameObject name.
        mReference.VisitMessageBtn_1.name = mReference.VisitMessageBtn_2.name = visitUser.UserID.ToString();
        mReference.HaveVisitMessage.SetActive(true);
        yield return new WaitForSeconds(GameDefine.BoardShowTime);
        mReference.HaveVisitMessage.SetActive(false);
    }

    public void OnHaveVisitorLeave()
    {
    }
    /// <summary>
    /// 退出完结
    /// </summary>
    public void OnOverLoading(bool isMain = true)
    {
        if (isMain)
        {
            // LoginPanel's manager is called here first and is then reached again in the loop
            // along with every other manager.
            UIManagerDic[PanelState.LoginPanel].OverLoading();
            foreach (var item in UIManagerDic)
            {
                item.Value.OverLoading();
            }
            ChangPanelState(PanelState.MainPanel);
            // A claimable entry 6 in DailyLoginAwardInfoDic opens DailyAwardPanel in place of
            // MainPanel, which becomes the last state.
            if (GameData.instance.DailyLoginAwardInfoDic.ContainsKey(6) && GameData.instance.DailyLoginAwardInfoDic[6].State == ActivityState.CanGetAward)
            {
                ChangPanelState(PanelState.DailyAwardPanel);
            }
            SelectCarPlatform.instance.ShowCenterCarUI();
        }
    }
    #endregion

    #region reLogin game method
    /// <summary>
    /// 为时间小于某时间时，重连后，回复数据;
    /// </summary>
    public void UIResumeForReLogin(bool iscloseMessageBox = true)
    {
        if (NewbieGuideManager.isNewbieGuideing)
        {
            NewbieGuideManager.instance.StopNewbieGuide(false);
        }
        //比赛中退出则返回比赛主界面
        if (ModuleManager.GetGameMainLogicHandler().GetCurGameState() == GameState.InGame_State)
        {
            RaceBackGameBtn();
        }
        if (ModuleManager.GetGameMainLogicHandler().GetCurGameState() == GameState.Visiting_State)
        {
            ModuleManager.GetGameMainLogicHandler().SetCurGameState(GameState.Operate_State);
            ModuleManager.GetMainUILogicHandler().BackSelfHomeForReLogin();
        }
		if (iscloseMessageBox)
        {
            MessageBoxUIManager.instance.Close();
            IsTimeOutOpen = false;
            IsLinkOpen = false;
        }
        // Clearing both waiting flags and the timer ends the wait mask and the timeout countdown
        // on the next Update.
        BaseUIManager.isWaitingSeverOK=BaseUIManager.isWaitingSeverFaile = false;
        BaseUIManager.CurWaitingTime = 0f;
    }
    public void UIResumeForLogOut()
    {
        UIResumeForReLogin();
        // Going through MainPanel first makes LoginPanel open even when it was already current,
        // since ChangPanelState ignores a switch to the current state.
        ChangPanelState(PanelState.MainPanel);
        ChangPanelState(PanelState.LoginPanel);
    }
    /// <summary>
    /// 时间到，提示时间到，并返回登录界面
    /// </summary>
    public void PromptForTimeOut()
    {
        // No timeout handling happens on the login screen.
        if (ModuleManager.GetGameMainLogicHandler().GetCurGameState() == GameState.Login_State)
        {
            return;
        }
        if (IsOperating)
        {
            // CurWaitingTime falls only while a server wait is active. For example, if it starts
            // at 10 and OPERATE_TIMEOUT_2 - OPERATE_TIMEOUT_1 is 4, prompt 7 appears after about 6
            // seconds, and prompt 8 plus a re-login follow after 10. The two flags keep each
            // prompt to once per wait.
            BaseUIManager.CurWaitingTime -= Time.deltaTime;
            if (BaseUIManager.CurWaitingTime < GameDefine.OPERATE_TIMEOUT_2 - GameDefine.OPERATE_TIMEOUT_1 && !IsLinkOpen)
            {
                //链接不稳定
                UIHelper.PromptReLogin(7);
                IsLinkOpen = true;
            }
            if (BaseUIManager.CurWaitingTime < 0 && !IsTimeOutOpen)
            {
                UIHelper.PromptReLogin(8);
                ModuleManager.GetGameMainLogicHandler().NIReLogin(false);
                IsTimeOutOpen = true;
            }
        }
        else if (IsTimeOutOpen || IsLinkOpen)
        {
            // Once the wait ends, any timeout prompt still open is closed and both flags are
            // reset.
            MessageBoxUIManager.instance.Close();
            IsTimeOutOpen = false;
            IsLinkOpen = false;
        }
      
    }
    #endregion

    #region button event
    public void RaceBackGameBtn()
    {
        Debuger.Log("RaceBackGameBtn");
        // The race is ended before switching to RaceCenterPanel and the Operate game state.
        ModuleManager.GetSceneMainLogicHandler().EndGame();
        ChangPanelState(PanelState.RaceCenterPanel);
        GameMain.instance.GameStateChange(GameState.Operate_State);
    }
    public void BackLastPanelBtn()
    {
        BackLastPanel();
    }
    #endregion
    #region PanelState method
    public PanelState CurPanelState
    {
        get { return mCurPanelState; }
    }
    public PanelState LastPanelState
    {
        get { return mLastPanelState; }
    }
    public void ChangPanelState(PanelState State,bool closecur=true)
    {
        Debuger.Log(State + "|" + mCurPanelState + "|" + closecur);
        // The newbie guide check runs on every call, including calls that then return without
        // switching.
        NewbieGuideManager.instance.CheckNeedNewbieGuide();
        if (mCurPanelState == State)
        {
            return;
        }
        // Unknown states are ignored, so the current state is switched only to panels that have a
        // manager.
        if (!UIManagerDic.ContainsKey(State))
        {
            return;
        }
        if (mContainAdsPanels.Contains(State))
        {
            PluginAgency.Instance.ShowBannerAds();
        }
        else
        {
            PluginAgency.Instance.HideBannerAds();
        }
        // With closecur false, the old panel stays open under the new one but is still recorded as
        // the last state.
        mLastPanelState = mCurPanelState;
        mCurPanelState = State;
        if (closecur)
        {
            CloseCurPanel(mLastPanelState);
        }
        UIManagerDic[mCurPanelState].Open();        
    }
    private void CloseCurPanel(PanelState State)
    {
        if (UIManagerDic.ContainsKey(State))
        {
            UIManagerDic[State].Close();
        }
    }
    public void BackLastPanel()
    {
        Debuger.Log(mLastPanelState + "|" + mCurPanelState);
        // States not listed, including MainPanel, leave the panel unchanged.
        switch (mCurPanelState)
        {
            case PanelState.MainPanel:
                break;
            case PanelState.RankPanel:
            case PanelState.RewardCenterPanel:
            case PanelState.SettingPanel:
            case PanelState.ShopPanel:
            case PanelState.SharePanel:
            case PanelState.EventPanel:
            case PanelState.ExchangPanel:
            case PanelState.PVPPanel:
            case PanelState.ActivityPanel:
            case PanelState.ChatPanel:
            case PanelState.FriendsPanel:
            case PanelState.TaskPanel:
                ChangPanelState(PanelState.MainPanel);
                break;
            case PanelState.RaceCenterPanel:
            case PanelState.GaragePanel:
                // These panels step back internally first; only a true result from BackLastPart
                // returns to MainPanel, and a false result leaves the state as it is.
                if (UIManagerDic[mCurPanelState].BackLastPart())
                {
                    ChangPanelState(PanelState.MainPanel);
                }
                break;
            case PanelState.RoleInfoPanel:
            case PanelState.PackagePanel:
            case PanelState.NoticePanel:
            case PanelState.ProducersPanel:
                // These panels return to whichever state was current before them.
                ChangPanelState(mLastPanelState);
                break;
        }
    }
    #endregion
}
