/*
 * Runs the main screen both in the player's own home and while visiting another player, switching
 * SelfHomeBtns and OtherHomeBtns. It swaps the scene's car, driver, hat, wallpaper and parked cars
 * through ScenceMain and SelectCarPlatform. Most buttons just ask mUIMain.ChangPanelState to open
 * another panel. Network actions (visiting, going home, praising, enlarging the fuel tank) send
 * through the interaction handler or ScenceMain and then set CurOnOperateOK/CurOnOperateFail.
 * Typed results come back through OnOperateOK, selected by a byte id. The singleton fields are
 * filled in OnStartInit, so they stay null until Start has run.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 主界面管理类
/// </summary>
public class MainUIManager : BaseUIManager, IMainUILogicHandler
{
    /// <summary>
    /// Byte ids passed to OnOperateOK; only OnPraiseHouseOK (1) has a handler, and any other id is
    /// ignored.
    /// </summary>
    public enum OperateOKType
    {
        None = 0,
        OnPraiseHouseOK = 1,
    }


    #region MainPanel 控件
    public GameObject MainPanel;
    public UIPlayTween MainTween;
    public UIPlayTween PartTween;
    public GameObject MainTweenGO;
    public TweenAlpha PanelMask;

    /// <summary>
    /// Shown while visiting another player; SelfHomeBtns takes its place back home.
    /// </summary>
    public GameObject OtherHomeBtns;                    //进入其他玩家房间按钮组
    public GameObject SelfHomeBtns;                     //玩家房间按钮组
    public GameObject CenterBtns;                       //赛车中心名字随选择车改变

    public GameObject NewChatBtn;                       //新消息提示按钮
    public GameObject NewMailBtn;                       //新邮件提示按钮
    public GameObject NewFriendBtn;                     //新好友提示按钮

    public GameObject NewAwardBtn;                      //新奖励提示按钮

    public GameObject ChatPanelBtn;                     //聊天板按钮

    public GameObject CompareBtn;                       //对比按钮
    public GameObject SendFlowersBtn;                   //发送鲜花按钮
    public GameObject ApplyFriendBtn;                   //加为好友按钮

    public UISprite HomeIcon;
    public UISprite RaceIcon;

    public UILabel CanGetAwardNum;                 //可领取奖励的数量
    public Animation CanGetAwardAnim;           //可领取奖励的动画（缩放）

    #endregion
    /// <summary>
    /// 当前交互的玩家信息
    /// </summary>
    private dataprotocol.CntUserRoleInfo CurUserRoleInfo;
    /// <summary>
    /// 当前拥有的赛车
    /// </summary>
    private List<DataStyle.CarShareInfo> CarList;
    /// <summary>
    /// 当前玩家ID
    /// </summary>
    private int CurUserID;
    /// <summary>
    /// 当前汽车ID
    /// </summary>
    private int CurUserCarID;
    /// <summary>
    /// 当前用户的壁纸
    /// </summary>
    private int CurUserWallPaperID;

    /// <summary>
    /// Singletons cached once in OnStartInit and used by the home-switching code below.
    /// </summary>
    private ScenceMain mScenceMain;
    private GameData mGameData;
    private InteractionManager mInteractionManager;
    private SelectCarPlatform mSelectCarPlatform;

    #region Unity life Cycle

    /// <summary>
    /// 唤醒回调
    /// </summary>
    protected override void OnAwakeInit() { }

    #endregion
    #region UIManagerBase.cs Event Area

    /// <summary>
    /// 回调，在该类启动时调用
    /// </summary>
    protected override void OnStartInit()
    {
        mScenceMain = ScenceMain.instance;
        mGameData = GameData.instance;
        mInteractionManager = InteractionManager.instance;
        mSelectCarPlatform = SelectCarPlatform.instance;

        // One list instance, refilled by Helper.DicToList on every home switch and then handed to
        // SelectCarPlatform.
        CarList = new List<DataStyle.CarShareInfo>();

        MainUIBtn.Manager = this;
        // The UI stays hidden from start until OnOpen calls ShowUI.
        HideUI();
    }

    /// <summary>
    /// 回调事件，界面打开之后处理
    /// </summary>
    protected override void OnOpen()
    {
        ShowUI();
        CenterBtns.SetActive(true);
        StartCoroutine(UIHelper.OnWindowOpen(WindowChange, MainTween));
        // With a total of zero or less, the award count and its scale animation are hidden;
        // otherwise the count is shown and the animation plays.
        if (UIModuleManager.GetTaskUIManager().totalGetAwardNum<=0)
        {
            //没有领奖等待任务时,隐藏领奖提示
            CanGetAwardNum.gameObject.SetActive(false);
            CanGetAwardAnim.Stop();
        }
        else
        {
            //有领奖等待任务时,显示领奖提示
            CanGetAwardNum.gameObject.SetActive(true);
            CanGetAwardAnim.Play();
            CanGetAwardNum.text = UIModuleManager.GetTaskUIManager().totalGetAwardNum.ToString();
        }
    }

    /// <summary>
    /// 回调事件，处理该类关闭之后处理
    /// </summary>
    protected override void OnClose()
    {
        HideUI();
    }

    /// <summary>
    /// 当指令发送成功回调函数，负责处理各地方的回调函数并分发到对应事件：如领取奖励
    /// </summary>
    /// <typeparam name="T">返回参数类型</typeparam>
    /// <param name="value">返回参数</param>
    /// <param name="type">当前指令id</param>
    protected override void OnOperateOK<T>(T value, byte type)
    {
        // The byte id is cast to OperateOKType. The result uses an "as" cast, so a value that is
        // not an AwardInfo reaches OnPraiseHouseOK as null.
        OperateOKType CurOperType = (OperateOKType)type;

        switch (CurOperType)
        {
            case OperateOKType.OnPraiseHouseOK:
                OnPraiseHouseOK(value as DataStyle.AwardInfo);
                break;
        }
    }

    protected override void OnWindowChange()
    {
       
        // The player info panel runs its own window change, and the mask is reset to its start
        // before the part tween runs.
        UIModuleManager.GetPlayerInfoUIManager().WindowChange();
        PanelMask.ResetToBeginning();
        StartCoroutine(UIHelper.OnWindowChange(PartTween));
    }

    protected override void OnOverLoading()
    {
        // Refreshes the race award button once loading ends.
        ShowHideAcceptAwardBtn();
    }
    #endregion
    #region MainPanel 中间按钮 Event Area

    /// <summary>
    /// 点击打开EventPanel
    /// </summary>
    public void OpenEventPanelBtn()
    {
        mUIMain.ChangPanelState(DataStyle.PanelState.EventPanel, true);
    }

    /// <summary>
    /// 点击打开Friends
    /// </summary>
    public void OpenFriendsPanelBtn()
    {
        mUIMain.ChangPanelState(DataStyle.PanelState.FriendsPanel, true);
    }

    /// <summary>
    /// 点击打开[装备]
    /// </summary>
    public void OpenPackagePanelBtn()
    {
        mUIMain.ChangPanelState(DataStyle.PanelState.PackagePanel, true);
    }

    /// <summary>
    /// 点击打开RankPanel
    /// </summary>
    public void OpenRankPanelBtn()
    {
        mUIMain.ChangPanelState(DataStyle.PanelState.RankPanel, true);
    }

    /// <summary>
    /// 点击打开SettingPanel
    /// </summary>
    public void OpenSetingPanelBtn()
    {
        mUIMain.ChangPanelState(DataStyle.PanelState.SettingPanel, true);
    }

    /// <summary>
    /// 点击打开ShopPanel
    /// </summary>
    public void OpenShopPanelBtn()
    {
        mUIMain.ChangPanelState(DataStyle.PanelState.ShopPanel, true);
    }

    /// <summary>
    /// 点击打开[任务奖励]
    /// </summary>
    public void OpenRewardCenterPaneBtn()
    {
        mUIMain.ChangPanelState(DataStyle.PanelState.RewardCenterPanel, true);
    }

    /// <summary>
    /// 点击打开[任务]
    /// </summary>
    public void OpenTaskPaneBtn()
    {
        mUIMain.ChangPanelState(DataStyle.PanelState.TaskPanel, true);
    }

    public void OpenChatPaneBtn()
    {
        mUIMain.ChangPanelState(DataStyle.PanelState.ChatPanel, true);
    }

    public void OpenNoticePanelBtn()
    {
        mUIMain.ChangPanelState(DataStyle.PanelState.NoticePanel, true);
    }

    /// <summary>
    /// 点击打开[赛车中心]
    /// </summary>
    public void OpenRaceCenterBtn()
    {
        mUIMain.ChangPanelState(DataStyle.PanelState.RaceCenterPanel, true);
    }

    /// <summary>
    /// 截图分享界面
    /// </summary>
    public void ScreenShotsBtn()
    {
        mUIMain.ChangPanelState(DataStyle.PanelState.SharePanel, true);
    }
    #endregion
    #region MainPanel RightBtns Event Area
    /// <summary>
    /// 打开兑换界面
    /// </summary>
    public void OpenExchangePanelBtn()
    {
        mUIMain.ChangPanelState(DataStyle.PanelState.ExchangPanel, true);
    }

    /// <summary>
    /// 返回自己房间按钮
    /// </summary>
    public void BackSelfHomeBtn()
    {
        BackSelfHome();
    }

    /// <summary>
    /// 赞房间按钮
    /// </summary>
    public void PraiseHouseBtn()
    {
        PraiseHouse();
    }

    public void FightWithOtherBtn(bool isRob)
    {
        if (!isRob)
        {
            // A premier or rob box opens; confirming targets CurUserID, which only OnVisitFriendOK
            // sets.
            UIHelper.OpenMessageBox(null, new OnBoxFunc(AskPvPPremier), MessageBoxType.eMBT_PVPPremier);
        }
        else
        {
            UIHelper.OpenMessageBox(null, new OnBoxFunc(AskPvPRob), MessageBoxType.eMBT_PVPRob);
        }
    }
    #endregion

    #region MainPanel LeftBtns Event Area

    #endregion

    /// <summary>
    /// 放大油箱业务
    /// </summary>
    public void GoldBagLvlUpBtn()
    {
        // When the next capacity equals the current one, a prompt is shown and no box opens.
        // Otherwise the text is filled with the price, the current maximum and the next maximum.
        if (mGameData.NextGoldBagMax == mGameData.GoldBagMax)
        {
            UIHelper.PopPromptMessage(100261, DataStyle.TextType.None);
            return;
        }
        string MsgBoxSrt = string.Format(LanguageConfig.GetText(100227), GameDefine.UP_GOLDBAGPRICE, mGameData.GoldBagMax, mGameData.NextGoldBagMax);
        UIHelper.OpenMessageBox(MsgBoxSrt,
            new OnBoxFunc(OperateCancel), new OnBoxFunc(GoldBagLvlUp), MessageBtnType.eMBT_Choose);
    }

    /// <summary>
    /// 关闭玩家信息的UI
    /// </summary>
    public void ClosePlayerInfoUI()
    {
        PlayerInfoUIManager PInfoUI = UIModuleManager.GetPlayerInfoUIManager();
        PInfoUI.Close();
    }

    /// <summary>
    /// 显示新的好友请求
    /// </summary>
    /// <param name="name">玩家名称</param>
    public void ShowMainUINewFriendBtn(string name)
    {
        NewFriendBtn.SetActive(true);
        // The button's GameObject name stores the player name for code that reads it later; the
        // chat and mail buttons below do the same.
        NewFriendBtn.name = name;
    }

    /// <summary>
    /// 好友界面已查看 隐藏新的好友提示
    /// </summary>
    public void HideMainUINewFriendBtn()
    {
        NewFriendBtn.SetActive(false);
    }

    /// <summary>
    /// 显示私人聊天提示
    /// </summary>
    /// <param name="name">玩家名字</param>
    public void ShowMainUIChatBtn(string name)
    {
        NewChatBtn.SetActive(true);
        NewChatBtn.name = name;
    }

    /// <summary>
    /// 隐藏聊天提示
    /// </summary>
    public void HideMainUIChatBtn()
    {
        NewChatBtn.SetActive(false);
    }

    public void ShowMainUIMailBtn(string name)
    {
        NewMailBtn.SetActive(true);
        NewMailBtn.name = name;
    }

    public void HideMainUIMailBtn()
    {
        NewMailBtn.SetActive(false);
    }

    /// <summary>
    /// 进入其他房间
    /// </summary>
    /// <param name="userid">玩家id 房间id</param>
    public void VisitFriend(int userid, byte isreturnvisit, short forcommentid)
    {
        // Callbacks are set only after the request is sent; a click during another operation is
        // ignored.
        if (IsOperating) return;
        ModuleManager.GetInteractionLogicHancler().VisitFriend(userid, isreturnvisit, forcommentid);
        CurOnOperateOK = OnVisitFriendOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    /// <summary>
    /// 进入其他玩家房间返回函数
    /// </summary>
    private void OnVisitFriendOK()
    {
        if (!IsOpen) ShowUI();
        // Closes whichever panel was open before the visit, if it is still open.
        if (mUIMain.UIManagerDic[mUIMain.LastPanelState].IsOpen)
        {
            mUIMain.UIManagerDic[mUIMain.LastPanelState].Close();
        }
        MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_haveonecomein);
        CurUserRoleInfo = mInteractionManager.CurUserRoleInfo;
        CurUserID = CurUserRoleInfo.UserID;
        // Friendship decides the buttons: a friend gets only SendFlowersBtn, a non-friend gets
        // CompareBtn and ApplyFriendBtn.
        CompareBtn.SetActive(!mGameData.UserFriendsInfoDic.ContainsKey(CurUserID));
        SendFlowersBtn.SetActive(mGameData.UserFriendsInfoDic.ContainsKey(CurUserID));
        ApplyFriendBtn.SetActive(!mGameData.UserFriendsInfoDic.ContainsKey(CurUserID));
        // The friend request button's name holds the visited user id as text.
        ApplyFriendBtn.name = CurUserRoleInfo.UserID.ToString();
        // Looks up the visited player's current car in CarInfoDic by CurrUserCarID; a missing key
        // throws KeyNotFoundException.
        CurUserCarID = CurUserRoleInfo.CarInfoDic[CurUserRoleInfo.CurrUserCarID].RacingCarItemID;
        CurUserWallPaperID = CurUserRoleInfo.WallPaperID;
        mUIMain.ChangPanelState(SelfState, true);
        UIModuleManager.GetPlayerInfoUIManager().RefreshPlayerInfo(CurUserRoleInfo);
        mScenceMain.ChangCarModel(CurUserCarID);
		mScenceMain.ChangeDriverModel(CurUserRoleInfo.RacingRoleID);
        mScenceMain.ChangWallPaper(CurUserWallPaperID);
		mScenceMain.ChangeDriverHat( CurUserRoleInfo.HatID );

        // Fills the shared CarList from the visited player's cars before the platform shows them.
        Helper.DicToList<int, DataStyle.CarShareInfo>(CurUserRoleInfo.CarInfoDic,ref CarList, true);

        mSelectCarPlatform.RefreshParkingCar(CarList);
        SelfHomeBtns.SetActive(false);
        OtherHomeBtns.SetActive(true);
    }

    /// <summary>
    /// 返回自己的房间
    /// </summary>
    private void BackSelfHome()
    {
        // Sends the go-home request; OnBackSelfHomeOK applies the result.
        if (IsOperating) return;
        ModuleManager.GetInteractionLogicHancler().GoHome();
        CurOnOperateOK = OnBackSelfHomeOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    /// <summary>
    /// 访问自己房间回调函数
    /// </summary>
    private void OnBackSelfHomeOK()
    {
        SelfHomeBtns.SetActive(true);
        OtherHomeBtns.SetActive(false);
        // Open runs OnOpen again, which shows the UI and refreshes the award badge. The scene is
        // then restored from the player's own GameData values.
        Open();
        mScenceMain.ChangCarModel(mGameData.PlayerCarID);
        mScenceMain.ChangWallPaper(mGameData.WallPaperID);
	    mScenceMain.ChangeDriverModel(mGameData.PlayerRoleID);
	    mScenceMain.ChangeDriverHat(mGameData.PlayerHatID);
        Helper.DicToList<int, DataStyle.CarShareInfo>(mGameData.UserHaveCarWithCarIDDic, ref CarList, true);
        mSelectCarPlatform.RefreshParkingCar(CarList);
        mSelectCarPlatform.ShowCenterCarUI();
        UIModuleManager.GetPlayerInfoUIManager().OnBackSelfHomeOK();
    }

    /// <summary>
    /// 赞房间
    /// </summary>
    private void PraiseHouse()
    {
        if (IsOperating) return;
        // Praises the home of the player being visited. The award result arrives through
        // OnOperateOK with id 1, while a failure only shows a prompt.
        ModuleManager.GetInteractionLogicHancler().PraiseHouse(CurUserID);
        CurOnOperateOK = DefaultOperateOK;
        CurOnOperateFail = OnPraiseHouseFail;
    }

    /// <summary>
    /// 赞房间返回函数
    /// </summary>
    /// <param name="AInfo">返回奖励</param>
    private void OnPraiseHouseOK(DataStyle.AwardInfo AInfo)
    {

        // Refreshes the info panel with the cached CurUserRoleInfo, shows the award box, then
        // shows the success prompt.
        UIModuleManager.GetPlayerInfoUIManager().RefreshPlayerInfo(CurUserRoleInfo);
        UIHelper.OpenMessageBox(null, AInfo, string.Empty);
        UIHelper.PopPromptMessage(100157, DataStyle.TextType.None);
    }

    /// <summary>
    /// 赞房间 出错
    /// </summary>
    /// <param name="err"></param>
    private void OnPraiseHouseFail(string err)
    {
        UIHelper.PopPromptMessage(100251, DataStyle.TextType.None);
    }


    /// <summary>
    /// 收到留言时,聊天入口
    /// </summary>
    public void OnBoardMessageShow()
    {
        ChatPanelBtn.SetActive(true);
    }

    /// <summary>
    /// 聊天入口
    /// </summary>
    public void OnBoardMessageHide()
    {
        ChatPanelBtn.SetActive(false);
    }

    #region  Net Requie

    /// <summary>
    /// 指数级增加油箱
    /// </summary> 
    private void GoldBagLvlUp()
    {
        // The click sound plays before the IsOperating check, so a click that is ignored still
        // makes a sound.
        MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_click);
        if (IsOperating) return;
        // No callbacks are set if ScenceMain reports that the request was not sent.
        if (!mScenceMain.GoldBagLvlUp()) return;
        CurOnOperateOK = OnGoldBagLvlUpOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    #endregion


    /// <summary>
    /// 请求PVP对手
    /// </summary>
    private void AskPvPRob()
    {
        // Uses CurUserID from the last visit as the PvP target.
        ModuleManager.GetInteractionLogicHancler().PvPRob(CurUserID);
    }

    private void AskPvPPremier()
    {
        ModuleManager.GetInteractionLogicHancler().PvPPremier(CurUserID);
    }

    public void ShowHideAcceptAwardBtn()
    {
        // The button is visible exactly when RaceAwardInfoList has at least one entry.
        if (mGameData.RaceAwardInfoList.Count > 0)
        {
            NewAwardBtn.SetActive(true);
        }
        else
        {
            NewAwardBtn.SetActive(false);
        }
    }

    #region Call Back Function

    /// <summary>
    /// 放大油箱回调函数
    /// </summary>
    private void OnGoldBagLvlUpOK()
    {
        UIHelper.PopPromptMessage(100228, DataStyle.TextType.None);
    }

    #endregion

    /// <summary>
    /// 重连服务器返回主界面时候访问自己房间
    /// </summary>
    public void BackSelfHomeForReLogin()
    {
        // Closes the PVP panel first if it is current, then applies the home state directly
        // without sending a go-home request.
        if (mUIMain.CurPanelState == DataStyle.PanelState.PVPPanel)
        {
            PVPUIManager.instance.Close();
        }
        OnBackSelfHomeOK();
    }
}
