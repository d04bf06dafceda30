/*
 * Drives the player info bar. On start it caches shared singletons and the role-info manager, then
 * hides itself; open, close and window-change each show the panel and run a tween coroutine.
 * RefreshPlayerInfo pushes the local player's currencies, portrait, action force, level and
 * experience into rolling counters and widgets. The overload taking CntUserRoleInfo switches to
 * the other-player section and fills it from that record. OnBackSelfHomeOK switches back and
 * repoints the role button, while OnUpdate shows a countdown to the stored recover time each
 * frame.
 */
using UnityEngine;
using System;
using System.Text;
public class PlayerInfoUIManager : BaseUIManager,IPlayerInfoUILogicHandler {

    public GameObject PlayerInfoPanel;
    public UIPlayTween PlayerInfoTween;

    public Transform TopInfo;
    public UILabel CashNum,GoldNum,PatchNum,ActionForceNum;
    public UITexture PlayerIcon;
    public UISlider EXPBar;
    public UILabel PlayerName;

    public UILabel PlayerLevel;

    public UILabel PlayerEXP;
    //恢复时间
    public UILabel RecoverTime;
    public UISprite PlayerVipLevel;

    public UISprite PlayerMember; 

    
    /// <summary>
    /// Seconds left until GameData.RecoverTime, recomputed each frame in OnUpdate and used only to
    /// fill the label.
    /// </summary>
    private int recoverTime=0;
    private GameData mGameData;
    
    private PortraitManager mPortraitManager;

    private GameMain mGameMain;

    private GameTimeManager mGameTimeManager;


    private RoleInfoUIManager mRoleInfoUIManager;

    public GameObject SelfInfo, OthersInfo;


    public UIRollerNumber CashRollNum, GoldRollNum, PatchRollNum, ActionForceRollNum;
    public PlayerInfoUIBtn OpenRoleInfoBtn;
    public UIRollerNumber OtherPatchRollNum, OtherGoldRollNum,
        OtherCupRollNum, OtherFlowerRollNum;
    #region UIManager实现
    protected override void OnAwakeInit()
    {
    }

    protected override void OnStartInit()
    {
        mGameData = GameData.instance;
        mPortraitManager = PortraitManager.Instance;
        mGameTimeManager = GameTimeManager.instance;
        mGameMain = GameMain.instance;
        // ShowOtherInfoBtn forwards to this instance, so the role-info panel must already be
        // registered in UIManagerDic.
        mRoleInfoUIManager = mUIMain.UIManagerDic[DataStyle.PanelState.RoleInfoPanel].curInstance<RoleInfoUIManager>();

        // Static hook that routes every PlayerInfoUIBtn click to this manager.
        PlayerInfoUIBtn.Manager = this;
        // Starts hidden until OnOpen runs.
        HideUI();

    }

    protected override void OnOpen()
    {
        ShowUI();
        StartCoroutine(UIHelper.OnWindowOpen(null, PlayerInfoTween, null));
    }

    protected override void OnClose()
    {
        // Shown first so the close tween plays on a visible panel; HideUI is handed to the
        // coroutine as its completion callback.
        ShowUI();
        StartCoroutine(UIHelper.OnWindowClose(null,PlayerInfoTween,HideUI));
    }

    protected override void OnWindowChange()
    {
        ShowUI();
        StartCoroutine(UIHelper.OnWindowChange(PlayerInfoTween));
    }

    protected override void OnOverLoading()
    {
        RefreshPlayerInfo();
    }

    protected override void OnUpdate()
    {
        // The countdown runs only while the recover time is still ahead; for example, 95 seconds
        // ahead gives recoverTime 95, which IntSecondsToMS formats. Outside Operate_State the
        // label keeps its previous state and text.
        if (mGameData.RecoverTime.CompareTo(mGameTimeManager.Local_Time) > 0)
        {

            if (mGameMain.CurGameState == DataStyle.GameState.Operate_State)
            {
                RecoverTime.enabled = true;
                this.recoverTime = (int)(mGameData.RecoverTime - mGameTimeManager.Local_Time).TotalSeconds;
                // Holds the value at zero or above.
                this.recoverTime=(int)Mathf.Clamp(recoverTime, 0, float.MaxValue);
                RecoverTime.text = Helper.IntSecondsToMS(recoverTime);
            }
        }
        else
        {
            RecoverTime.enabled = false;
        }
    }
    #endregion

    #region IPlayerInfoUILogicHandler
    /// <summary>
    /// 显示游戏中心
    /// </summary>
    public void ShowCameCenter()
    {
        Debuger.Log("ShowGameCenter");
        MoreGameApi.Open();
    }

    /// <summary>
    /// 展示个人信息
    /// </summary>
    public void ShowRoleInfoBtn()
    {
        // The role panel opens with the flag false from any panel except the main one, and true
        // from the main panel.
        if(this.mUIMain.CurPanelState != DataStyle.PanelState.MainPanel)
        {
            this.mUIMain.ChangPanelState(DataStyle.PanelState.RoleInfoPanel, false);
        }
        else
        {
            this.mUIMain.ChangPanelState(DataStyle.PanelState.RoleInfoPanel,true);
        }
    }

    /// <summary>
    /// 展示其他玩家
    /// </summary>
    /// <param name="name"></param>
    public void ShowOtherInfoBtn(string name)
    {
        mRoleInfoUIManager.ShowOtherInfoBtn(name);
    }

    public void RefreshPlayerInfo()
    {
        // While visiting, the bar shows the visited player's data, so local values are not written
        // over it.
        if (mGameMain.CurGameState == DataStyle.GameState.Visiting_State)
            return;

        //刷新其他数据
        this.Set_MainCashForRoll(mGameData.Cash);
        this.Set_MainGoldForRoll(mGameData.Gold);
        this.Set_MainPatchForRoll(mGameData.Patch);
        mPortraitManager.LoadPortrait(PlayerIcon, mGameData.Portrait);
        // Passes the limit as RollToNum's second argument, where every other counter passes 0.
        this.Set_MainActionForceForRoll(mGameData.ActionForce, mGameData.ActionForceLimit);
        this.Set_MainPlayerLevel(mGameData.PlayerLevel);
        this.Set_MainEXPBar(mGameData.PlayerExp, mGameData.UpgradeExp);
    }

    
    public void OnBackSelfHomeOK()
    {
        SelfInfo.SetActive(true);
        OthersInfo.SetActive(false);

        RefreshPlayerInfo();
        // The button's GameObject name carries the user id, and Button selects which handler the
        // click reaches.
        OpenRoleInfoBtn.name = mGameData.UserID.ToString();
        OpenRoleInfoBtn.Button = PlayerInfoUIBtn.BtnType.ShowRoleInfoBtn;
        SelectCarTarget.instance.OnEnable();
    }

    public void RefreshPlayerInfo(dataprotocol.CntUserRoleInfo Info)
    {
        SelfInfo.SetActive(false);
        OthersInfo.SetActive(true);
        this.Set_OtherGoldForRoll(Info.Gold);
        this.Set_OtherPatchForRoll(Info.Patch);
        this.Set_OtherFlowerForRoll(Info.HousePraisedTimes);
        this.Set_OtherCupForRoll(Info.PremierCup);

        // Portrait and level widgets are shared with the self view, so these calls overwrite the
        // local player's values until RefreshPlayerInfo runs again.
        mPortraitManager.LoadPortrait(PlayerIcon, Info.Icon);
        this.Set_MainPlayerLevel(Info.Level);
        this.Set_MainPlayerName(Info.RoleName);
        this.Set_MainVipLevel(Info.C_IsVip);
        OpenRoleInfoBtn.name = Info.UserID.ToString();
        OpenRoleInfoBtn.Button = PlayerInfoUIBtn.BtnType.ShowOtherInfoBtn;


        //会员
        this.Ste_MainMember(Helper.IsMember(Info.MemberExpireTime));
    }
    #endregion


    public void Set_MainCashForRoll(int num)
    {
        CashRollNum.RollToNum(num, 0);
    }

    public void Set_MainGoldForRoll(int gold)
    {
        GoldRollNum.RollToNum(gold, 0);
    }

    public void Set_OtherGoldForRoll(int gold)
    {
        OtherGoldRollNum.RollToNum(gold, 0);
    }

    public void Set_MainPatchForRoll(int patch)
    {
        PatchRollNum.RollToNum(patch, 0);
    }
    public void Set_OtherPatchForRoll(int patch)
    {
        OtherPatchRollNum.RollToNum(patch, 0);
    }

    public void Set_OtherFlowerForRoll(int flowernum)
    {
        OtherFlowerRollNum.RollToNum(flowernum, 0);
    }

    public void Set_OtherCupForRoll(int cupnum)
    {
        OtherCupRollNum.RollToNum(cupnum, 0);
    }
    public void Set_MainActionForceForRoll(int num, int mNum)
    {
        ActionForceRollNum.RollToNum(num, mNum);
    }

    public void Set_MainPlayerLevel(byte level)
    {
        PlayerLevel.text = level.ToString();
    }

    public void Set_MainPlayerExp(int exp, int max_exp)
    {
        StringBuilder sb = new StringBuilder(exp.ToString());
        sb.Append('/');
        sb.Append(max_exp);
        // Gives "text:exp/max"; for example, exp 40 and max 100 give text 100007 followed by
        // ":40/100".
        PlayerEXP.text = LanguageConfig.GetText(100007) + ":" + sb.ToString();
    }

    public void Set_MainEXPBar(int exp, int max_exp)
    {
        // Float division: exp 40 and max 100 give 0.4. A max_exp of 0 yields infinity or NaN, not
        // an exception.
        EXPBar.value = (exp * 1.0f) / max_exp;
    }

    public void Set_MainPlayerName(string name)
    {
        PlayerName.text = name;
    }

    public void Set_MainVipLevel(int vip)
    {
        // The VIP sprite is visible for any positive value and hidden for 0 or negatives.
        PlayerVipLevel.enabled = (vip > 0);
    }

    public void Ste_MainMember(bool isMember)
    {
        PlayerMember.enabled = isMember;
    }
}
