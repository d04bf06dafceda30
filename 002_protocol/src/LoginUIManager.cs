/*
 * Runs the login screen, which shows one of seven sub-panels at a time, keyed by
 * DataStyle.PanelShowPart and switched through ChangePanelPart. Each panel's init step moves the
 * shared account and password inputs under its own panel and opens a matching message box. Login,
 * register and password-recovery requests go to the loading logic handler. The outcome arrives
 * through the CurOnOperateOK/CurOnOperateFail callbacks, which are assigned only after the request
 * has been accepted. While game data loads, SetLoadSider sets a target, OnUpdate moves the slider
 * toward it at 0.3 per second, and reaching 1 calls LoadAllOver.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;

/// <summary>
/// 登陆界面管理类
/// </summary>
public class LoginUIManager : BaseUIManager
{
     #region Panel 相关控件
    public GameObject LoginPanel;           //登陆界面

    public GameObject PanelPart_1;          //PanelPart_1
    public GameObject PanelPart_2;          //PanelPart_2
    public GameObject PanelPart_3;          //PanelPart_3
    /// <summary>
    /// PanelPart_1 to PanelPart_7 are registered in PanelPartDic under Part_1 to Part_7 in
    /// OnStartInit, and every visibility change indexes that dictionary with CurPanelPart.
    /// </summary>
    public GameObject PanelPart_4;
    public GameObject PanelPart_5;
    public GameObject PanelPart_6;
    public GameObject PanelPart_7;
    public GameObject PanelBtns;            //PanelBtns
    /// <summary>
    /// ChangePanelPart shows this button on every part except Part_1, and PanelPart_1_Init hides it
    /// again.
    /// </summary>
    public GameObject BackBtn;              //PanelPart_2返回
    public UISprite GameLog;                //游戏logo
    public UISlider LoadingSilder;          //加载条
    public UIInput AccountInput;            //账号输入框
    public UIInput PasswordInput;           //密码输入框
    public UISprite PlayIcon;               //开始游戏按钮
    public UISprite BottomBtnsBG;           //底部BotttomBtnsBG
    public UILabel  CurSeverName;           //ChooseServ 显示服务器名称
    public UILabel CurVersion;
    public GameObject RegisterBtn;          //注册按钮

    /// <summary>
    /// Raw server list text, parsed by ChooseServerItem.GetChooseServerList in GetServerListOK and
    /// handed unparsed to UIChooseServer in SelectServer.
    /// </summary>
    public string m_severlist;                          //服务器列表
    #endregion

    /// <summary>
    /// Value shown on the slider; OnUpdate moves it toward m_desValue and clamps it there.
    /// </summary>
    private float m_curValue;               // 当前值
    private float m_desValue;               //下一个值
    /// <summary>
    /// True while the slider is animating; set by SetLoadSider and cleared by OnUpdate once
    /// m_curValue reaches the target.
    /// </summary>
    private bool LoadFlag;

    /// <summary>
    /// Set by LoginGame so the success and failure handlers know which login path to follow up.
    /// </summary>
    private DataStyle.LOGIN_TYPE LoginType; //登陆类型
    /// <summary>
    /// Cached from the inputs on an account login; PanelPart_2_AccountInit may refill the inputs
    /// from these, and OnLoginGameSuc saves them to the history list.
    /// </summary>
    private string account;                 //登陆需要用到的账号
    private string password;                //登陆需要用到的密码

    /// <summary>
    /// A new chooser is built each time SelectServer runs.
    /// </summary>
    public UIChooseServer chooseserver;
    /// <summary>
    /// Rebuilt each time Part_7 opens; SelectAccount and DelAccount call into it, so Part_7 must
    /// have been shown before either is used.
    /// </summary>
    public UIHitroyAcc historyacc;

    /// <summary>
    /// LoadInGameData reads both flags, but this class sets mInGameDataLoading back to false only
    /// when the data was already loaded.
    /// </summary>
    public bool mInGameDataLoaded;
    public bool mInGameDataLoading;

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
        // Stores this instance in the static LoginUIBtn.Manager so code reading that field reaches
        // this manager.
        LoginUIBtn.Manager = this;
         //进行PanelDictionary的初始化
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_1, PanelPart_1);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_2, PanelPart_2);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_3, PanelPart_3);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_4, PanelPart_4);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_5, PanelPart_5);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_6, PanelPart_6);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_7, PanelPart_7);

        // The register button is visible only when the game runs inside the Unity editor.
        RegisterBtn.SetActive(Application.isEditor);
        CurVersion.text = GameDefine.GAME_VERSION;

        // Only sends the request; nothing here waits for the reply.
        GetServerList();
    }

    /// <summary>
    /// 回调事件，界面打开之后处理
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();
        // Stops any slider animation left over from an earlier session.
        LoadFlag = false;
        MessageBoxUIManager.instance.Close();
        PlayerInfoUIManager playerInfoUIManager = UIModuleManager.GetPlayerInfoUIManager();
        if (playerInfoUIManager)
        {
            playerInfoUIManager.Close();
        }
        LoadingSilder.gameObject.SetActive(false);
        CurSeverName.text = ChooseServerItem.GetServerItemName();

        // ChangePanelPart selects Part_1, and the explicit SetActive below shows it again, because
        // LoginGame and OnLoginGameFail toggle the current part's object directly.
        ChangePanelPart(DataStyle.PanelShowPart.Part_1);
        PanelPartDic[CurPanelPart].SetActive(true);
        PanelBtns.SetActive(true);
        // Restores the logo and bottom background that LoginGame turns off.
        GameLog.enabled = true;
        BottomBtnsBG.enabled = true;
    }

    /// <summary>
    /// 回调事件，处理该类关闭之后处理
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
    }
    /// <summary>
    /// Undoes LoginGame's hiding of the current part, slider and buttons, but leaves GameLog and
    /// BottomBtnsBG as they are.
    /// </summary>
    protected override void OnOverLoading()
    {
        base.OnOverLoading();
        PanelPartDic[CurPanelPart].SetActive(true);
        LoadingSilder.gameObject.SetActive(false);
        PanelBtns.SetActive(true);
    }

    /// <summary>
    /// 回调，界面返回上个界面，由调用者控制是否回调不定事件处理
    /// </summary>
    /// <returns>true 表示使用系统界面返回，false表示定制返回，此类没有LastPart</returns>
    protected override bool OnBackLastPart()
    {
        // Parts 2 to 4 go back to Part_1 and parts 5 to 7 go back to Part_2; Part_1 has no case
        // and stays put. Returning false keeps the system-level back handling out of it.
        switch (CurPanelPart)
        {
            case DataStyle.PanelShowPart.Part_2:
            case DataStyle.PanelShowPart.Part_3:
            case DataStyle.PanelShowPart.Part_4:
                ChangePanelPart(DataStyle.PanelShowPart.Part_1);
                MessageBoxUIManager.instance.Close();
                break;
            case DataStyle.PanelShowPart.Part_5:
                // Part_5 moved the account input to (-58, 65), so its position on Part_2 is
                // restored before switching back.
                AccountInput.transform.localPosition = new Vector3(-58, 115, 0);
                ChangePanelPart(DataStyle.PanelShowPart.Part_2);
                break;
            case DataStyle.PanelShowPart.Part_6:
                ChangePanelPart(DataStyle.PanelShowPart.Part_2);
                break;
            case DataStyle.PanelShowPart.Part_7:
                ChangePanelPart(DataStyle.PanelShowPart.Part_2);
                break;
        }
        return false;
    }

    /// <summary>
    /// 游戏循环，处理Update轮询
    /// </summary>
    protected override void OnUpdate()
    {
        // The slider advances 0.3 per second. At 60 fps deltaTime is about 0.0167, so each step is
        // about 0.005, and going from 0 to a target of 0.5 takes about 1.7 seconds.
        if(LoadFlag)
        {
   
            m_curValue += Time.deltaTime*0.3f;
            // Overshoot is clamped to the target and the animation stops. Only a target of 1 or
            // more finishes loading.
            if (m_curValue >= m_desValue)
            {
                LoadFlag = false;
                m_curValue = m_desValue;
                if (m_curValue >= 1)
                {
                    LoadAllOver();
                }
            }
            SetSliderValue(m_curValue);
        }
    }

    #endregion

    #region  LoginUIManager Event Area

    /// <summary>
    /// 切换界面
    /// </summary>
    /// <param name="name"> 目标PanelPart</param>
    public void ChangPanelPartBtn(string name)
    {
        // Enum.Parse is case-sensitive and throws ArgumentException if the name is not a
        // PanelShowPart member, so button data must use names such as "Part_3".
        DataStyle.PanelShowPart TargetPartName = (DataStyle.PanelShowPart)Enum.Parse(typeof(DataStyle.PanelShowPart), name);
        ChangePanelPart(TargetPartName);
    }

    /// <summary>
    /// 返回上个界面
    /// </summary>
    public void BackLastPartBtn()
    {
        // Closes any open box before navigating back so the previous panel's box does not stay on
        // screen.
        if (MessageBoxUIManager.instance.IsMessageBoxShow)
        {
            MessageBoxUIManager.instance.Close();
        }
        BackLastPart();
    }

    /// <summary>
    /// 本地登陆游戏
    /// </summary>
    public void LoginByLocalBtn()
    {
        LoginGame(DataStyle.LOGIN_TYPE.Local_Type);
    }

    /// <summary>
    /// 使用账号登陆游戏
    /// </summary>
    public void LoginByAccountBtn()
    {
        LoginGame(DataStyle.LOGIN_TYPE.Account_Type);
    }

    /// <summary>
    /// 上次登陆的最高等级玩家
    /// </summary>
    public void LoginStartGameBtn()
    {
        LoginGame(DataStyle.LOGIN_TYPE.Last_Type);
    }

    /// <summary>
    /// 切换界面LoginPanel子界面
    /// </summary>
    /// <param name="Part">目标界面</param>
    private void ChangePanelPart(DataStyle.PanelShowPart Part)
    {
        // The old part is saved before UIHelper.ChangPanelPart updates CurPanelPart through the
        // ref parameter.
        LastPanelPart = CurPanelPart;
        UIHelper.ChangPanelPart<DataStyle.PanelShowPart>(Part, ref CurPanelPart, PanelPartDic, null, false);

        // Every part except Part_1 shows the back button and hides the logo; PanelPart_1_Init
        // reverses both.
        if (Part != DataStyle.PanelShowPart.Part_1)
        {
            BackBtn.SetActive(true);
            GameLog.gameObject.SetActive(false);
        }

        switch (Part)
        {
            case DataStyle.PanelShowPart.Part_1:
                PanelPart_1_Init();
                break;
            case DataStyle.PanelShowPart.Part_2:
                PanelPart_2_AccountInit();
                break;
            case DataStyle.PanelShowPart.Part_3:
                PanelPart_3_ServerInit();
                break;
            case DataStyle.PanelShowPart.Part_4:
                PanelPart_4_AgreementInit();
                break;
            case DataStyle.PanelShowPart.Part_5:
                PanelPart_5_FindPasswordInit();
                break;
            case DataStyle.PanelShowPart.Part_6:
                PanelPart_6_RegisterInit();
                break;
            case DataStyle.PanelShowPart.Part_7:
                PanelPart_7_HistroyInit();
                break;
        }
    }

    /// <summary>
    /// 初始化PanelPart_1
    /// </summary>
    private void PanelPart_1_Init()
    {
        BackBtn.SetActive(false);
        GameLog.gameObject.SetActive(true);
        CurSeverName.text = ChooseServerItem.GetServerItemName();
    }

    /// <summary>
    /// 初始化PanelPart_2
    /// </summary>
    private void PanelPart_2_AccountInit() 
    {
        MessageBoxUIManager.instance.Close();
        // The same two input objects are shared by several parts, so each init moves them under
        // its own panel before use.
        AccountInput.transform.parent = PanelPart_2.transform;
        PasswordInput.transform.parent = PanelPart_2.transform;

        // With no saved account, both inputs are cleared and show placeholder text; otherwise they
        // are filled from the saved account and password.
        if (string.IsNullOrEmpty(GameData.instance.LastAccount))
        {
            AccountInput.value = string.Empty;
            AccountInput.label.text = LanguageConfig.GetText(100138);
            PasswordInput.value = string.Empty;
            PasswordInput.label.text = LanguageConfig.GetText(100139);
        }
        else
        {
            AccountInput.value = GameData.instance.LastAccount;
            PasswordInput.value = GameData.instance.LastPassword;
        }

        // The check is on the saved LastAccount, not on the cached one. If the session has a
        // cached account and the saved account fails the email check, the values typed this
        // session win.
        if (!string.IsNullOrEmpty(account) && !Helper.CheckRightEmial(GameData.instance.LastAccount))
        {
            AccountInput.value = account;
            PasswordInput.value = password;
        }

        // Opens a blank message box with no buttons.
        MessageBoxUIManager.instance.MessageBoxShow(new MessageBoxEventNote(MessageBoxUIManager.instance, " ",
                null, null, MessageBtnType.eMBT_NoAll, null, false));
    }

    /// <summary>
    /// 初始化PanelPart_3
    /// </summary>
    private void PanelPart_3_ServerInit() 
    {
        // Server selection puts the inputs back under Part_2.
        AccountInput.transform.parent = PanelPart_2.transform;
        PasswordInput.transform.parent = PanelPart_2.transform;
    }

    /// <summary>
    /// 初始化PanelPart_4
    /// </summary>
    private void PanelPart_4_AgreementInit() 
    {
        // Both box buttons call BackLastPartBtn, so either choice returns to Part_1.
        AccountInput.transform.parent = PanelPart_5.transform;
        AccountInput.value = string.Empty;
        AccountInput.label.text = LanguageConfig.GetText(100138);
        MessageBoxUIManager.instance.Close();
        MessageBoxUIManager.instance.MessageBoxShow(new MessageBoxEventNote(MessageBoxUIManager.instance, " ",
                new OnBoxFunc(BackLastPartBtn), new OnBoxFunc(BackLastPartBtn), MessageBtnType.eMBT_Choose, LanguageConfig.GetText(100442), LanguageConfig.GetText(100147), false));
    }

    /// <summary>
    /// 初始化PanelPart_5
    /// </summary>
    private void PanelPart_5_FindPasswordInit() 
    {
        AccountInput.transform.parent = PanelPart_5.transform;
        // OnBackLastPart puts this input back at y = 115 when leaving Part_5.
        AccountInput.transform.localPosition = new Vector3(-58, 65, 0);
        AccountInput.value = string.Empty;
        AccountInput.label.text = LanguageConfig.GetText(100138);
        MessageBoxUIManager.instance.Close();
        // Cancel navigates back; confirm runs LoginByAccountBtn.
        MessageBoxUIManager.instance.MessageBoxShow(new MessageBoxEventNote(MessageBoxUIManager.instance, " ",
               new OnBoxFunc(BackLastPartBtn), new OnBoxFunc(LoginByAccountBtn), MessageBtnType.eMBT_NoAll, null, false));
    }

    /// <summary>
    /// 初始化PanelPart_6
    /// </summary>
    private void PanelPart_6_RegisterInit()
    {
        // Registration starts from empty inputs showing placeholder text.
        AccountInput.transform.parent = PanelPart_6.transform;
        PasswordInput.transform.parent = PanelPart_6.transform;
        AccountInput.label.text = LanguageConfig.GetText(100138);
        AccountInput.value = string.Empty;
        PasswordInput.label.text = LanguageConfig.GetText(100139);
        PasswordInput.value = string.Empty;
        MessageBoxUIManager.instance.Close();
        MessageBoxUIManager.instance.MessageBoxShow(new MessageBoxEventNote(MessageBoxUIManager.instance, " ",
               null, null, MessageBtnType.eMBT_NoAll, null, false));

    }

    private void PanelPart_7_HistroyInit()
    {
        MessageBoxUIManager.instance.Close();
        // The history box is built fresh from the handler's current account dictionary, so
        // deletions made earlier show up the next time it opens.
        historyacc = new UIHitroyAcc(ModuleManager.GetLoadingLogicHandler().GetHistroyAccountDict(), MessageBoxUIManager.instance, " ",
            new OnBoxFunc(BackLastPartBtn), new OnBoxFunc(LoginByAccountBtn), string.Empty, string.Empty, MessageBtnType.eMBT_NoAll, null, false);
        MessageBoxUIManager.instance.MessageBoxShow(historyacc);
    }
    #endregion

    #region AccountPanel Btn Event Area

    /// <summary>
    /// 注册游戏
    /// </summary>
    public void RegistGame()
    {
        string Acc = AccountInput.value;
        string Pas = PasswordInput.value;
        // No callbacks are set when an operation is already running or when the handler rejects
        // the input, so that earlier operation's callbacks stay in place.
        if (IsOperating) return;
        if (!ModuleManager.GetLoadingLogicHandler().Register(Acc, Pas)) return;
        CurOnOperateOK = OnRegistGameOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    /// <summary>
    /// 处理注册账号返回
    /// </summary>
    public void OnRegistGameOK()
    {
        // Switching parts runs PanelPart_2_AccountInit, which overwrites the inputs, so the
        // registered account and password must be written after it.
        ChangePanelPart(DataStyle.PanelShowPart.Part_2);
        AccountInput.value = NetControl.netbase.Reg_Acc;
        PasswordInput.value = NetControl.netbase.Reg_Pw;
        UIHelper.PopPromptMessage(100447, DataStyle.TextType.Succeed);
    }

    /// <summary>
    /// 找回密码，向服务器发送验证信息
    /// </summary>
    public void FindPW()
    {
        string Acc = AccountInput.value;
        if (IsOperating) return;

        // The account must pass the email check first, then the length limit, and only then is a
        // request made.
        if (!Helper.CheckRightEmial(Acc))
        {
            UIHelper.PopPromptMessage(100218, DataStyle.TextType.Succeed);
            return;
        }

        if (Helper.GetStringCharLength(Acc) > GameDefine.ACCOUNT_LENGTH)
        {
            UIHelper.PopPromptMessage(100126, DataStyle.TextType.None);
            return;
        }

        // Only a GetNewServerIP value of 3 sends the web request; any other value shows a prompt
        // instead.
        if (NetControl.instance.GetNewServerIP == 3)
        {
            StartCoroutine(GetCurPassword(Acc));
        }
        else
        {
            UIHelper.PopPromptMessage(100027, DataStyle.TextType.None);
        }
        
        CurOnOperateOK = DefaultOperateOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    /// <summary>
    /// 获取当前服务器密码
    /// </summary>
    /// <param name="acc">账号</param>
    /// <returns></returns>
    private IEnumerator GetCurPassword(string acc)
    {
        // Posts the account to the password service as form fields and waits for the response
        // inside this coroutine.
        WWWForm form = new WWWForm();
        form.AddField("cnttype", "Rac");
        form.AddField("account", acc);

        WWW www = new WWW("http://203.0.113.10/GameUserAbout/GamePassFetch.aspx", form);
        yield return www;

        // A success needs no error and a non-empty body. The body "1" shows the success prompt;
        // any other body is URL-unescaped and mapped to a message by
        // LanguageConfig.GetWebErrParseText.
        if (www.error == null && www.text != null && www.text.Length > 0)
        {
            OperateOK();
            if (www.text == "1")
            {
                UIHelper.PopPromptMessage(100445, DataStyle.TextType.Succeed);
            }
            else
            {
                UIHelper.PopPromptMessage(LanguageConfig.GetWebErrParseText(WWW.UnEscapeURL(www.text)), DataStyle.TextType.None);
            }
        }
        else
        {
            // A transport error goes to OperateFail with the error text.
            OperateFail(www.error);
            Debuger.Log("... zhaohuimima..." + www.error);
        }
    }

    /// <summary>
    /// 登陆游戏
    /// </summary>
    /// <param name="Type">登陆类型</param>
    private void LoginGame(DataStyle.LOGIN_TYPE Type)
    {
        // Only the account path checks IsOperating and the handler's return value; the local and
        // last-player paths always continue to the UI changes below.
        switch (Type)
        {
            case DataStyle.LOGIN_TYPE.Account_Type:
                {
                    if (IsOperating) return;
                    account = AccountInput.value;
                    password = PasswordInput.value;
                    if (!ModuleManager.GetLoadingLogicHandler().LoginByAccount(account, password)) return;
                    break;
                }
            case DataStyle.LOGIN_TYPE.Local_Type:
                {
                    ModuleManager.GetLoadingLogicHandler().LoginByLocal();
                    break;
                }
            case DataStyle.LOGIN_TYPE.Last_Type:
                {
                    ModuleManager.GetLoadingLogicHandler().LoginStartGame();
                    break;
                }
        }
        LoginType = Type;
        // Back-navigation runs first, so the next line hides whichever part is current after it,
        // and the loading slider takes the panel's place.
        BackLastPartBtn();
        PanelPartDic[CurPanelPart].SetActive(false);
        LoadingSilder.gameObject.SetActive(true);
        PanelBtns.SetActive(false);
        BottomBtnsBG.enabled = false;
        GameLog.enabled = false;
        CurOnOperateOK = OnLoginGameSuc;
        CurOnOperateFail = OnLoginGameFail;
    }
    /// <summary>
    /// Passes false to ChangPanelState for the notice panel, whereas MainUIManager's notice button
    /// passes true.
    /// </summary>
    public void ViewBroad()
    {
        mUIMain.ChangPanelState(DataStyle.PanelState.NoticePanel, false);
    }
    /// <summary>
    /// 登陆游戏, 主要是发包操作，在这个方法的基础上进行操作
    /// </summary>
    private void OnLoginGameSuc()
    {
        // Only account logins are saved to history, using the credentials cached in LoginGame.
        if (LoginType == DataStyle.LOGIN_TYPE.Account_Type)
        {
            ModuleManager.GetLoadingLogicHandler().AddOneHistroyAccount(account,password);
        }
        Debuger.Log("login type " + LoginType.ToString());
    }

    /// <summary>
    /// 登陆游戏出错
    /// </summary>
    /// <param name="value">返回码</param>
    private void OnLoginGameFail(string value) 
    {
        // Restores everything LoginGame hid before reporting the error.
        PanelPartDic[CurPanelPart].SetActive(true);
        LoadingSilder.gameObject.SetActive(false);
        GameLog.enabled = true;
        BottomBtnsBG.enabled = true;
        PanelBtns.SetActive(true);
       
        // Three known codes map to text ids; any other code is shown raw as "Err:" followed by the
        // code.
        switch (value)
        { 
            case "10060":
                UIHelper.PopPromptMessage(100496, DataStyle.TextType.None);
                break;
            case "10055":
                UIHelper.PopPromptMessage(100497, DataStyle.TextType.None);
                break;
            case "10014":
                UIHelper.PopPromptMessage(100459, DataStyle.TextType.None);
                break;
            default:
                UIHelper.PopPromptMessage("Err:" + value, DataStyle.TextType.None);
                break;
        }

        // An account login returns to Part_2 (refilled by PanelPart_2_AccountInit), a last-player
        // login returns to Part_1, and a local login stays on the current part.
        switch (LoginType)
        {
            case DataStyle.LOGIN_TYPE.Account_Type:
                ChangePanelPart(DataStyle.PanelShowPart.Part_2);
                break;
            case DataStyle.LOGIN_TYPE.Local_Type:
                break;
            case DataStyle.LOGIN_TYPE.Last_Type:
                ChangePanelPart(DataStyle.PanelShowPart.Part_1);
                break;
        }
    }

    #endregion

    #region Server Btn Event Area

    /// <summary>
    /// 获取服务器列表返回
    /// </summary>
    public void GetServerListOK()
    {
        List<ChooseServerItem> NewServerList = ChooseServerItem.GetChooseServerList(m_severlist);
        // A server is picked only when no address is saved and the list is not empty. The highest
        // ServerID wins, and because of >= a tie goes to the later item: with IDs 3, 7, 7 the
        // second 7 is chosen.
        if (NativeDataManager.LastServerAdrress.Length < 1 && NewServerList.Count > 0)
        {
            ChooseServerItem MaxServer = new ChooseServerItem();
            foreach (ChooseServerItem item in NewServerList)
            {
                if (item.ServerID >= MaxServer.ServerID)
                {
                    MaxServer = item;
                }
            }
            NativeDataManager.LastServerAdrress = MaxServer.Server;
            NativeDataManager.LastServerPort = MaxServer.Port;
        }

        // Runs on every call, so a previously saved server is always used over the new list. The
        // short cast keeps only 16 bits: a port of 40000 is passed as -25536.
        NetControl.SetServerPort(NativeDataManager.LastServerAdrress, (short)NativeDataManager.LastServerPort);

    }

    public void GetSeverListFail(string err)
    {
        DefaultOperateFail(err);
    }

    /// <summary>
    /// 选择服务器
    /// </summary>
    public void SelectServer()
    {
        // Part_3 is entered before the chooser box opens. The chooser's cancel goes back and its
        // confirm logs in by account.
        ChangePanelPart(DataStyle.PanelShowPart.Part_3);
        chooseserver = new UIChooseServer(m_severlist, MessageBoxUIManager.instance, " ",
            new OnBoxFunc(BackLastPartBtn), new OnBoxFunc(LoginByAccountBtn), string.Empty, string.Empty, MessageBtnType.eMBT_NoAll, null, false);
        MessageBoxUIManager.instance.MessageBoxShow(chooseserver);
    }

    /// <summary>
    /// 从加载服务器列表
    /// </summary>
    private void GetServerList() 
    {
        NetControl.instance.GetServerList();
    }

    #endregion

    #region Account Btn Event Area

    /// <summary>
    /// 选择账号
    /// </summary>
    /// <param name="acc"></param>
    public void SelectAccount(string acc)
    {
        // Applies the chosen history account, then opens Part_2. Part_2's init loads its input
        // values from saved and cached data.
        historyacc.AccountChoice(acc);
        ChangePanelPart(DataStyle.PanelShowPart.Part_2);
    }

    /// <summary>
    /// 删除账号
    /// </summary>
    /// <param name="acc"></param>
    public void DelAccount(string acc)
    {
        historyacc.AccoutDel(acc);
    }

    #endregion

    #region SliderLoadingEvent Area

    /// <summary>
    /// 设置告诉变换Value的值
    /// </summary>
    /// <param name="value"></param>
    private void SetSliderValue(float value)
    {
        LoadingSilder.value = value;
    }

    /// <summary>
    /// 加载完成
    /// </summary>
    private void LoadAllOver()
    {
        // Tells the handler the slider has finished, then resets both values so the next load
        // starts from 0.
        ModuleManager.GetLoadingLogicHandler().LoadSliderOver();
        m_desValue = 0;
        m_curValue = 0;
    }

    /// <summary>
    /// 开始加载进度栏
    /// </summary>
    public void StartLoading()
    {
        // Resets the slider to 0 without starting the animation; the next SetLoadSider call starts
        // it.
        m_desValue = 0;
        m_curValue = 0;
        SetSliderValue(0);
        LoadFlag = false;
    }

    /// <summary>
    /// 加载游戏内数据
    /// </summary>
    public void LoadInGameData()
    {
        // Repeated calls while loading is running do nothing. If the data is already loaded, the
        // flag is cleared at once; otherwise the data and UI coroutines start side by side.
        if (mInGameDataLoading == false)
        {
            mInGameDataLoading = true;
            if (!mInGameDataLoaded)
            {
                StartCoroutine(DataInit.LoadInGameData());
                StartCoroutine(UIManagerInit.LoadInGameUI());
            }
            else
            {
                mInGameDataLoading = false;
            }
        }
    }

    /// <summary>
    /// 设置滑动值
    /// </summary>
    /// <param name="sliderValue"></param>
    public void SetLoadSider(float sliderValue)
    {
        // A target below the current value makes OnUpdate snap down to it on the next frame: from
        // 0.6, a target of 0.4 shows 0.4 one frame later.
        m_desValue = sliderValue;
        LoadFlag = true;
    }

    #endregion
}
