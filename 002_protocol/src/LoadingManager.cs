/*
 * Runs the login loading sequence and keeps a local history of saved accounts in PlayerPrefs. Each
 * login path fills GameData and enters First_State. Update then polls load_state every frame, and
 * ChangeLoadState moves the login panel's progress bar as network callbacks (login OK, enter game,
 * each data request, all data) advance the state, until LoadSliderOver hands control to the game.
 * Every account is stored as four PlayerPrefs entries, indexed by a '|'-joined list of MainKeys
 * and mirrored in AccounDict, which OnInit rebuilds. The Cur* properties edit the current account
 * record, while the Is* properties keep device-wide flags as 1/-1 ints.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using DataTable;
using Message;

public class LoadingManager : BaseGameManager<LoadingManager>, ILoadingEventHandler, ILoadingLogicHandler{

    /// <summary>
    /// Current step of the login sequence; only ChangeLoadState assigns it, and LoadStateUpdate
    /// reads it every frame.
    /// </summary>
    DataStyle.LOAD_STATE load_state;

    /// <summary>
    /// Which login path the player last started (local, account or last-used); OneReceive_LoginFail
    /// reads it to decide whether saved credentials are dropped.
    /// </summary>
    DataStyle.LOGIN_TYPE LoginType;
    bool UpdateType;
    /// <summary>
    /// Number of data requests captured from ScenceMain when entering the game; OnOneDataRequestOK
    /// divides the remaining count by it.
    /// </summary>
    int datacount;
    UIMain mUIMain;
    LoginUIManager mLoginUIManager;
    GameData mGameData;
    GameMain mGameMain;
    ScenceMain mScenceMain;

    /// <summary>
    /// True once a '|' list of account keys was found in PlayerPrefs or an account was added; while
    /// it is false, most Cur* getters return fixed defaults.
    /// </summary>
    public bool HasLocalAccountData = false;
    /// <summary>
    /// Raw '|'-joined MainKey list read from PlayerPrefs in ReadAccountInfo.
    /// </summary>
    string CountInfoName = string.Empty;
    /// <summary>
    /// Saved accounts keyed by MainKey. Because MainKey starts with a fixed-width yyyyMMddHHmmss
    /// timestamp, sorted order is oldest first, and CheckExtraAccount and ReturnNextInfo both take
    /// the first entry.
    /// </summary>
    public SortedDictionary<string, DataStyle.CtAccounINFO> AccounDict = new SortedDictionary<string, DataStyle.CtAccounINFO>();
    /// <summary>
    /// Account record that the Cur* properties read and write.
    /// </summary>
    public DataStyle.CtAccounINFO CurCountName;

    void Update(){
        LoadStateUpdate();
    }

    /// <summary>
    /// Only First_State, Fourth_State and WaitAdd_State act here; the other states are advanced by
    /// callbacks.
    /// </summary>
    void LoadStateUpdate() {
        switch (load_state) {
            case DataStyle.LOAD_STATE.First_State:
                // Every listed platform skips the second and third steps and goes straight to
                // loading in-game data.
                switch (GameDefine.VERSION) {
                    case DataStyle.VERSION_TYPE.EDITOR:
                    case DataStyle.VERSION_TYPE.IOS:
                        //未登陆时首先走到第四个状态
                        ChangeLoadState(DataStyle.LOAD_STATE.Fourth_State);
                        break;

                    case DataStyle.VERSION_TYPE.ANDROID:
                        ChangeLoadState(DataStyle.LOAD_STATE.Fourth_State);
                        break;
                }
                break;

            case DataStyle.LOAD_STATE.Second_State:
                break;

            case DataStyle.LOAD_STATE.Third_State:
                break;

            case DataStyle.LOAD_STATE.Fourth_State:
                // Waits, frame by frame, until the last server address is known and the login
                // panel reports its in-game data as loaded; entering WaitAdd_State starts the
                // server connection.
                if (GameDefine.IS_GET_LAST_ADDRESS && mLoginUIManager.mInGameDataLoaded) {
                    ChangeLoadState(DataStyle.LOAD_STATE.WaitAdd_State);
                }
                break;

            case DataStyle.LOAD_STATE.WaitAdd_State:
                // Runs every frame for as long as the state stays WaitAdd_State.
                NetControl.instance.NetworkInterruptForStartLogin();
                break;
        }

    }

    /// <summary>
    /// Called from StartInit, so the UIMain, GameData, GameMain and ScenceMain instances and the
    /// login panel must already be resolvable; it also loads the saved account history.
    /// </summary>
    protected override void OnInit() {
        load_state = DataStyle.LOAD_STATE.Empty_State;
        mUIMain = UIMain.instance;
        mGameData = GameData.instance;
        mGameMain = GameMain.instance;
        mScenceMain = ScenceMain.instance;
        mLoginUIManager = mUIMain.UIManagerDic[DataStyle.PanelState.LoginPanel].curInstance<LoginUIManager>();

        ReadAccountInfo();
    }

    /// <summary>
    /// Shared entry point for every login path once GameData holds the login mode and credentials.
    /// </summary>
    public void StartLogin() {
        ChangeLoadState(DataStyle.LOAD_STATE.First_State);
        mGameMain.GameStateChange(DataStyle.GameState.Login_State);
    }

    /// <summary>
    /// Each state sets the login panel's progress bar to a fixed fraction; the new state is
    /// recorded only after its side effects have run.
    /// </summary>
    void ChangeLoadState(DataStyle.LOAD_STATE state) {
        switch (state) {
            case DataStyle.LOAD_STATE.Empty_State:
                break;

            //打开更新面板，开启更新
            case DataStyle.LOAD_STATE.First_State:
                mLoginUIManager.StartLoading();
                break;

            case DataStyle.LOAD_STATE.Second_State:
                mLoginUIManager.SetLoadSider(0.10f);
                break;

            case DataStyle.LOAD_STATE.Third_State:
                mLoginUIManager.SetLoadSider(0.20f);
                break;

            case DataStyle.LOAD_STATE.Fourth_State:
                // Starts loading in-game data; LoadStateUpdate then waits for it to finish before
                // connecting.
                mLoginUIManager.LoadInGameData();
                mLoginUIManager.SetLoadSider(0.28f);
                break;

            case DataStyle.LOAD_STATE.WaitAdd_State:
                mLoginUIManager.SetLoadSider(0.30f);
                StartConnecToServer();
                break;

            case DataStyle.LOAD_STATE.Fifth_State:
                mLoginUIManager.SetLoadSider(0.40f);
                break;

            case DataStyle.LOAD_STATE.Sixth_State:
                mLoginUIManager.SetLoadSider(0.50f);
                break;

            // Chains through Eighth and Ninth in the same call, so the bar goes 0.8, 0.9 and then
            // 1.0 without waiting for a frame.
            case DataStyle.LOAD_STATE.Seventh_State:
                mLoginUIManager.SetLoadSider(0.80f);
                ChangeLoadState(DataStyle.LOAD_STATE.Eighth_State);
                break;

            case DataStyle.LOAD_STATE.Eighth_State:
                mLoginUIManager.SetLoadSider(0.90f);
                ChangeLoadState(DataStyle.LOAD_STATE.Ninth_State);
                break;

            case DataStyle.LOAD_STATE.Ninth_State:
                mLoginUIManager.SetLoadSider(1.00f);
                break;
        }
        load_state = state;
    }

    /// <summary>
    /// Returning to Empty_State stops LoadStateUpdate from acting, without touching the progress
    /// bar.
    /// </summary>
    public void CancelLogin() {
        ChangeLoadState(DataStyle.LOAD_STATE.Empty_State);
    }

    /// <summary>
    /// Finishes loading: clears the state, switches the game to Operate_State and tells ScenceMain
    /// that loading is over.
    /// </summary>
    public void LoadSliderOver() {
        ChangeLoadState(DataStyle.LOAD_STATE.Empty_State);
        mGameMain.GameStateChange(DataStyle.GameState.Operate_State);
        mScenceMain.OverLoading();
    }

    /// <summary>
    /// Marks the connection as a login, hands it the login data from GameMain and opens it to the
    /// configured address; Register uses the same address and port with a register purpose.
    /// </summary>
    void StartConnecToServer() {
        NetControl.netbase.m_NetConnectFor = (int)DataStyle.NetToSearvForType.Net_Login;
        NetControl.netbase.Login_Data = mGameMain.GetLoginData();
        NetControl.netbase.ConnectPolicy(GameDefine.GAME_NETWORK_ADDRESS, 843);
    }

    /// <summary>
    /// Remembers the successful login for next time. The mode is always saved, together with the
    /// device code for local logins or the account and password otherwise. The state then advances
    /// to Fifth_State (0.40).
    /// </summary>
    public void OnReceive_LoginOK() {
        PlayerPrefs.SetInt(GameDefine.LastLoginType, mGameData.LoginMode);
        mGameData.LastLoginMode = mGameData.LoginMode;
        Debuger.Log(mGameData.Account);
        if (mGameData.LoginMode == (int)DataStyle.LOGIN_TYPE.Local_Type) {
            PlayerPrefs.SetString(GameDefine.LastDeviceCode, mGameData.Account);
        }
        else {
            PlayerPrefs.SetString(GameDefine.LastAccount, mGameData.Account);
            PlayerPrefs.SetString(GameDefine.LastPassword, mGameData.PassWord);
            mGameData.LastAccount = mGameData.Account;
            mGameData.LastPassword = mGameData.PassWord;
        }
        mLoginUIManager.OperateOK();

        ChangeLoadState(DataStyle.LOAD_STATE.Fifth_State);
    }

    public void OneReceive_LoginFail(string err) {
        // A failed last-login retry falls back to local mode and drops the stored account and
        // password. The one exception is the error whose text equals LanguageConfig entry 100026.
        if (LoginType == DataStyle.LOGIN_TYPE.Last_Type && !err.Equals(LanguageConfig.GetText(100026))) {
            mGameData.LastLoginMode = (int)DataStyle.LOGIN_TYPE.Local_Type;
            PlayerPrefs.DeleteKey(GameDefine.LastAccount);
            PlayerPrefs.DeleteKey(GameDefine.LastPassword);
        }
        // Clearing the flag means a later OnGameDataRequestOK will not call LoadSliderOver by
        // itself unless the flag is set again.
        if (mGameMain.IsReLogin) {
            mGameMain.IsReLogin = false;
        }
        mLoginUIManager.OperateFail(err);
    }

    /// <summary>
    /// Starts the game-data requests and snapshots how many there are, so progress can be computed
    /// as each one completes; the bar moves to 0.50.
    /// </summary>
    public void OnReceiveEnterGameSendOK() {
        mGameData.DataRequest();
        datacount = mScenceMain.datacount;

        ChangeLoadState(DataStyle.LOAD_STATE.Sixth_State);
    }
    /// <summary>
    /// Maps the remaining request count onto the 0.50–0.90 band. With datacount 10: residue 10
    /// gives 0.50, residue 5 gives 0.90 - 5*0.4/10 = 0.70, and residue 0 gives 0.90.
    /// </summary>
    public void OnOneDataRequestOK(int residue) {//注意此方法已经走到MainThread中
        float slideramount = 0.90f - residue * 0.4f / datacount;
        mLoginUIManager.SetLoadSider(slideramount);
    }

    /// <summary>
    /// Sets the bar to full. On a relogin, loading also finishes immediately; otherwise
    /// LoadSliderOver must be called separately.
    /// </summary>
    public void OnGameDataRequestOK() {
        ChangeLoadState(DataStyle.LOAD_STATE.Ninth_State);
        if (mGameMain.IsReLogin) {
            LoadSliderOver();
        }
    }


    /// <summary>
    /// Only account logins store credentials here. Local login sets Account to the device id before
    /// calling in, and other modes keep what GameData already holds.
    /// </summary>
    void UserLoginProc(int loginMode, string Account = null, string Password = null) {
        mGameData.LoginMode = loginMode;
        if (loginMode == (int)DataStyle.LOGIN_TYPE.Account_Type) {
            mGameData.Account = Account;
            mGameData.PassWord = Password;
        }
        StartLogin();
    }

    public void LoginByLocal() {
        LoginType = DataStyle.LOGIN_TYPE.Local_Type;
        mGameData.Account = GameSystemInfo.DeviceUnique;
        UserLoginProc((int)DataStyle.LOGIN_TYPE.Local_Type);
    }


    /// <summary>
    /// Validates format and length before anything is stored; on failure a prompt is shown and
    /// false is returned, leaving GameData untouched.
    /// </summary>
    public bool LoginByAccount(string account, string password) {
        if (!Helper.CheckRightEmial(account)) {
            Debuger.Log("账号格式不正确！" + account);
            UIHelper.PopPromptMessage(100218, DataStyle.TextType.None);
            return false;
        }
        if (!Helper.CheckRightPassword(password)) {
            Debuger.Log("密码长度过短！");
            UIHelper.PopPromptMessage(100219, DataStyle.TextType.None);
            return false;
        }
        LoginType = DataStyle.LOGIN_TYPE.Account_Type;
        UserLoginProc((int)DataStyle.LOGIN_TYPE.Account_Type, account, password);
        return true;
    }

    /// <summary>
    /// Checks run in order (email format, length limit, password), and each stops at the first
    /// failure with its own prompt. A true result means only that the register connection was
    /// opened.
    /// </summary>
    public bool Register(string account, string password) {
        if (!Helper.CheckRightEmial(account)) {
            Debuger.Log("账号格式不正确！" + account);
            UIHelper.PopPromptMessage(100218, DataStyle.TextType.None);
            return false;
        }
        if (Helper.GetStringCharLength(account) > GameDefine.ACCOUNT_LENGTH) {
            UIHelper.PopPromptMessage(100126, DataStyle.TextType.None);
            return false;
        }
        if (!Helper.CheckRightPassword(password)) {
            Debuger.Log("密码长度过短！");
            UIHelper.PopPromptMessage(100219, DataStyle.TextType.None);
            return false;
        }
        NetControl.netbase.m_NetConnectFor = (int)DataStyle.NetToSearvForType.Net_Register;
        NetControl.netbase.Reg_Acc = account;
        NetControl.netbase.Reg_Pw = password;
        NetControl.netbase.ConnectPolicy(GameDefine.GAME_NETWORK_ADDRESS, 843);
        return true;
    }
    public void OnRegisterOK() {
        mLoginUIManager.OperateOK();
    }

    public void OnRegisterFail(string err) {
        mLoginUIManager.OperateFail(err);
    }

    /// <summary>
    /// Marks the attempt as Last_Type so that a failure goes through the fallback in
    /// OneReceive_LoginFail; GameMain performs the actual login.
    /// </summary>
    public void LoginStartGame() {
        LoginType = DataStyle.LOGIN_TYPE.Last_Type;
        mGameMain.GameLoginForStart();
    }
    /// <summary>
    /// Hands the raw server list string to the login panel before telling it the list arrived.
    /// </summary>
    public void OnGetServerListOK(string data) {
        mLoginUIManager.m_severlist = data;
        mLoginUIManager.GetServerListOK();
    }

    public void OnGetServerlistFail(string error) {
        mLoginUIManager.GetSeverListFail(error);
    }


    /// <summary>
    /// A known account is re-added as a fresh record with a new MainKey, so it becomes the newest.
    /// A new account is added, made current, and the history is trimmed to ten.
    /// </summary>
    public void CreatAcountInfo(string acc, string pw) {
        if (IsContainSetCurAccout(acc)) {
            UpdateMainKey(acc, pw);
            return;
        }

        CurCountName = AddOneAccountInfo(acc, pw);
        HasLocalAccountData = true;
        CheckExtraAccount();
    }

    /// <summary>
    /// Rebuilds the stored setting string in the layout that AddOneAccountInfo and
    /// ReadOneAccountInfo use: eight single-character flags followed by the parent-control
    /// password.
    /// </summary>
    string CalGameSettingString(DataStyle.CtAccounINFO count) {
        string resultstr = count.IsRemPsw.ToString()
            + count.IsAutoLog.ToString()
            + count.IsMusic.ToString()
            + count.IsSound.ToString()
            + count.IsFacebook.ToString()
            + count.IsTwitter.ToString()
            + count.IsParentMailBoxControl.ToString()
            + count.IsParentTalkControl.ToString()
            + count.ParentControlPW;
        return resultstr;
    }

    /// <summary>
    /// MainKey is a 14-digit local timestamp plus the first four characters of acc. So acc must
    /// have at least four characters, or Substring throws, and the resulting key must not already
    /// be in AccounDict, since Add throws on a duplicate.
    /// </summary>
    DataStyle.CtAccounINFO AddOneAccountInfo(string acc, string pw) {
        DataStyle.CtAccounINFO count = new DataStyle.CtAccounINFO();
        count.MainKey = System.DateTime.Now.ToString("yyyyMMddHHmmss") + acc.Substring(0, 4);
        count.Account = acc;
        // The three data keys derive from MainKey with the suffixes _n, _c and _e; MainInfo joins
        // them with '*' so ReadOneAccountInfo can find them again.
        count.AccountKey = count.MainKey + "_n";
        count.PWKey = count.MainKey + "_c";
        count.SettingKey = count.MainKey + "_e";

        // The flags come from the first eight characters of the default setting string, and the
        // rest becomes the parent-control password.
        char[] aryTest = GameDefine.GameDefaultSetting.ToCharArray(0, 8);
        count.IsRemPsw = aryTest[0];
        count.IsAutoLog = aryTest[1];
        count.IsMusic = aryTest[2];
        count.IsSound = aryTest[3];
        count.IsFacebook = aryTest[4];
        count.IsTwitter = aryTest[5];
        count.IsParentMailBoxControl = aryTest[6];
        count.IsParentTalkControl = aryTest[7];
        count.ParentControlPW = GameDefine.GameDefaultSetting.Substring(8);


        count.MainInfo = count.AccountKey + '*' + count.PWKey + '*' + count.SettingKey;
        AccounDict.Add(count.MainKey, count);

        // Persists the account, password, settings and key index. It then rewrites the '|' list of
        // all MainKeys and stores this record as the current one.
        PlayerPrefs.SetString(count.AccountKey, count.Account);
        PlayerPrefs.SetString(count.PWKey, pw);
        PlayerPrefs.SetString(count.SettingKey, GameDefine.GameDefaultSetting);
        PlayerPrefs.SetString(count.MainKey, count.MainInfo);
        PlayerPrefs.SetString(GameDefine.DefaultAccountInfo, CalAllCountInfoKey());//存主键
        PlayerPrefs.SetString(GameDefine.CurConutMainKeyStr, count.MainKey);
        return count;
    }

    /// <summary>
    /// Expects a MainKey present in AccounDict, otherwise the indexer throws KeyNotFoundException.
    /// If the current record is the one deleted, it is blanked with an empty MainKey, which the
    /// later branch uses as the signal to pick a replacement.
    /// </summary>
    public void DeleteOneAcc(string dele_mainKey) {
        if (dele_mainKey == CurCountName.MainKey) {
            CurCountName = new DataStyle.CtAccounINFO();
            CurCountName.MainKey = string.Empty;
        }
        DataStyle.CtAccounINFO tempCount = AccounDict[dele_mainKey];

        PlayerPrefs.DeleteKey(tempCount.AccountKey);
        PlayerPrefs.DeleteKey(tempCount.PWKey);
        PlayerPrefs.DeleteKey(tempCount.SettingKey);
        PlayerPrefs.DeleteKey(tempCount.MainKey);

        AccounDict.Remove(dele_mainKey);
        // With the last account gone, the flag, the current record and the stored index list are
        // all cleared.
        if (AccounDict.Count == 0) {
            HasLocalAccountData = false;
            CurCountName = new DataStyle.CtAccounINFO();
            CountInfoName = string.Empty;

            PlayerPrefs.DeleteKey(GameDefine.DefaultAccountInfo);

        }
        else {
            // The replacement is the first, that is the oldest, remaining record.
            if (CurCountName.MainKey == string.Empty) {
                CurCountName = ReturnNextInfo();
            }

            PlayerPrefs.SetString(GameDefine.CurConutMainKeyStr, CurCountName.MainKey);
            PlayerPrefs.SetString(GameDefine.DefaultAccountInfo, CalAllCountInfoKey());//存主键
        }
    }

    /// <summary>
    /// When no current record is set, returns the first record in sorted (oldest-first) order;
    /// otherwise returns a blank record with an empty MainKey. The loop always stops after the
    /// first element.
    /// </summary>
    DataStyle.CtAccounINFO ReturnNextInfo() {
        DataStyle.CtAccounINFO nextcount = new DataStyle.CtAccounINFO();
        nextcount.MainKey = string.Empty;
        foreach (DataStyle.CtAccounINFO count in AccounDict.Values) {
            if (CurCountName.MainKey == string.Empty) {
                nextcount = count;
            }
            break;
        }
        return nextcount;
    }

    /// <summary>
    /// Joins MainKeys in sorted order with '|', e.g. keys A and B give "A|B"; an empty dictionary
    /// gives an empty string.
    /// </summary>
    string CalAllCountInfoKey() {
        string resultstr = string.Empty;
        foreach (DataStyle.CtAccounINFO count in AccounDict.Values) {
            if (resultstr == string.Empty) {
                resultstr = count.MainKey;
            }
            else {
                resultstr = resultstr + "|" + count.MainKey;
            }
        }
        return resultstr;
    }

    /// <summary>
    /// Besides testing, this switches the current record to the matching account and persists its
    /// MainKey. It returns false without searching when no history exists.
    /// </summary>
    public bool IsContainSetCurAccout(string acc) {
        Debuger.Log("account: " + acc);
        bool b_result = false;
        if (!HasLocalAccountData) {
            return false;
        }
        if (CurCountName.Account == acc) {
            return true;
        }

        foreach (DataStyle.CtAccounINFO count in AccounDict.Values) {
            if (count.Account == acc) {
                b_result = true;
                CurCountName = count;
                PlayerPrefs.SetString(GameDefine.CurConutMainKeyStr, CurCountName.MainKey);
                break;
            }
        }
        return b_result;
    }


    /// <summary>
    /// Deletes the old record for acc, breaking right after, because changing the dictionary would
    /// make the next enumeration step throw. Then adds a new record that becomes current.
    /// </summary>
    void UpdateMainKey(string acc, string pw) {
        foreach (DataStyle.CtAccounINFO count in AccounDict.Values) {
            Debuger.Log("account: " + count.Account + " ak " + count.AccountKey + " " + count.MainKey + " " + count.MainInfo);
            if (count.Account == acc) {
                DeleteOneAcc(count.MainKey);
                break;
            }
        }
        CurCountName = AddOneAccountInfo(acc, pw);
    }

    /// <summary>
    /// Deletes only the first, oldest record, and only once per call, when more than ten are held.
    /// </summary>
    void CheckExtraAccount() {
        string mainkey = string.Empty;
        if (AccounDict.Count > 10) {
            foreach (DataStyle.CtAccounINFO count in AccounDict.Values) {
                if (mainkey == string.Empty) {
                    mainkey = count.MainKey;
                    DeleteOneAcc(mainkey);
                    break;
                }
            }
        }
    }



    /// <summary>
    /// Rebuilds AccounDict from PlayerPrefs. The '|' list names each MainKey, and only records that
    /// parse fully are kept, so broken entries are skipped instead of failing startup.
    /// </summary>
    void ReadAccountInfo() {
        HasLocalAccountData = false;
        AccounDict = new SortedDictionary<string, DataStyle.CtAccounINFO>();
        CurCountName = new DataStyle.CtAccounINFO();

        if (PlayerPrefs.HasKey(GameDefine.DefaultAccountInfo)) {
            CountInfoName = PlayerPrefs.GetString(GameDefine.DefaultAccountInfo);
            HasLocalAccountData = true;
        }

        string[] arraycount = CountInfoName.Split('|');

        for (int i = 0; i < arraycount.Length; i++) {
            // A MainKey listed twice is read only once.
            if (!AccounDict.ContainsKey(arraycount[i])) {
                DataStyle.CtAccounINFO onecount = new DataStyle.CtAccounINFO();
                onecount.MainKey = arraycount[i];
                if (ReadOneAccountInfo(arraycount[i], out onecount)) {//如果得到有效存档信息
                    AccounDict.Add(onecount.MainKey, onecount);
                }
            }
        }
    }

    /// <summary>
    /// Returns false with an empty MainInfo in three cases: the index entry does not split into
    /// three '*' parts, the setting string is not exactly 12 characters (8 flags plus a 4-character
    /// parent password), or an exception is thrown.
    /// </summary>
    bool ReadOneAccountInfo(string accinfo_key, out DataStyle.CtAccounINFO curcountinnfo) {
        DataStyle.CtAccounINFO count = new DataStyle.CtAccounINFO();
        try {
            string[] subarray = PlayerPrefs.GetString(accinfo_key).Split('*');
            if (subarray.Length != 3) {
                count.MainInfo = string.Empty;
                curcountinnfo = count;
                return false;
            }
            count.MainInfo = PlayerPrefs.GetString(accinfo_key);
            count.MainKey = accinfo_key;
            count.AccountKey = subarray[0];
            count.PWKey = subarray[1];
            count.SettingKey = subarray[2];
            count.Account = PlayerPrefs.GetString(subarray[0]);
            count.Password = PlayerPrefs.GetString(subarray[1]);
            string settingstr = PlayerPrefs.GetString(subarray[2]);
            if (settingstr.Length == 12) {
                char[] setarray = settingstr.ToCharArray(0, 8);
                count.IsRemPsw = setarray[0];
                count.IsAutoLog = setarray[1];
                count.IsMusic = setarray[2];
                count.IsSound = setarray[3];
                count.IsFacebook = setarray[4];
                count.IsTwitter = setarray[5];
                count.IsParentMailBoxControl = setarray[6];
                count.IsParentTalkControl = setarray[7];
                count.ParentControlPW = settingstr.Substring(8);
            }
            else {
                Debuger.Log("Sth's Wrong....Tell...Robin.....");
                count.MainInfo = string.Empty;
                curcountinnfo = count;
                return false;
            }

            curcountinnfo = count;
            return true;
        }
        catch (Exception e) {
            Debuger.Log(e.Source + "Error");
            count.MainInfo = string.Empty;
            curcountinnfo = count;
            return false;
        }
    }

    #region InterFace
    #region ///账户存档
    /// <summary>
    /// Empty unless history exists and the current record has an account. The setter writes through
    /// to PlayerPrefs under the current record's AccountKey and resyncs AccounDict.
    /// </summary>
    public string CurCount {
        get {
            if (HasLocalAccountData) {
                if (CurCountName.Account.Length > 0) {
                    return CurCountName.Account;
                }
            }
            return string.Empty;
        }
        set {
            CurCountName.Account = value;
            PlayerPrefs.SetString(CurCountName.AccountKey, value);
            UpdataDictData();
        }
    }

    /// <summary>
    /// Same pattern as CurCount, using the password and PWKey.
    /// </summary>
    public string CurPW {
        get {
            if (HasLocalAccountData) {
                if (CurCountName.Password.Length > 0) {
                    return CurCountName.Password;
                }
            }
            return string.Empty;
        }
        set {
            CurCountName.Password = value;
            PlayerPrefs.SetString(CurCountName.PWKey, value);
            UpdataDictData();
        }
    }

    /// <summary>
    /// Each flag property stores '1' or '0' in the current record and rewrites its whole setting
    /// string. Without history, this one reports true.
    /// </summary>
    bool CurPWSet {
        get {
            if (HasLocalAccountData) {
                return CurCountName.IsRemPsw == '1' ? true : false;
            }
            return true;
        }
        set {
            if (value == true) {
                CurCountName.IsRemPsw = '1';
            }
            else {
                CurCountName.IsRemPsw = '0';
            }
            PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
            UpdataDictData();
        }
    }

    /// <summary>
    /// Reports false when no history exists, unlike the other history-gated flags.
    /// </summary>
    bool CurLoginSet {
        get {
            if (HasLocalAccountData) {
                return CurCountName.IsAutoLog == '1' ? true : false;
            }
            return false;
        }
        set {
            if (value == true) {
                CurCountName.IsAutoLog = '1';
            }
            else {
                CurCountName.IsAutoLog = '0';
            }
            PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
            UpdataDictData();
        }
    }

    bool CurFaceBookSet {
        get {
            if (HasLocalAccountData) {
                return CurCountName.IsFacebook == '1' ? true : false;
            }
            return true;
        }
        set {
            if (value == true) {
                CurCountName.IsFacebook = '1';
            }
            else {
                CurCountName.IsFacebook = '0';
            }
            PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
            UpdataDictData();
        }
    }

    bool CurMusicSet {
        get {
            if (HasLocalAccountData) {
                return CurCountName.IsMusic == '1' ? true : false;
            }
            return true;
        }
        set {
            if (value == true) {
                CurCountName.IsMusic = '1';
            }
            else {
                CurCountName.IsMusic = '0';
            }
            Debuger.Log(CurCountName.IsMusic + "CurCountName.IsMusic");
            PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
            UpdataDictData();
        }
    }

    bool CurSoundSet {
        get {
            if (HasLocalAccountData) {
                return CurCountName.IsSound == '1' ? true : false;
            }
            return true;
        }
        set {
            if (value == true) {
                CurCountName.IsSound = '1';
            }
            else {
                CurCountName.IsSound = '0';
            }
            Debuger.Log(CurCountName.IsMusic + "CurCountName.IsMusic");
            PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
            UpdataDictData();
        }
    }

    bool CurTwitterkSet {
        get {
            if (HasLocalAccountData) {
                return CurCountName.IsTwitter == '1' ? true : false;
            }
            return true;
        }
        set {
            if (value == true) {
                CurCountName.IsTwitter = '1';
            }
            else {
                CurCountName.IsTwitter = '0';
            }
            PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
            UpdataDictData();
        }
    }

    /// <summary>
    /// The parent-control flags ignore HasLocalAccountData and read the current record directly.
    /// </summary>
    bool CurParentMailBoxSet {
        get {
            return CurCountName.IsParentMailBoxControl == '1' ? true : false;
        }
        set {
            if (value == true) {
                CurCountName.IsParentMailBoxControl = '1';
            }
            else {
                CurCountName.IsParentMailBoxControl = '0';
            }
            PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
            UpdataDictData();
        }
    }
    bool CurParentTalkSet {
        get {
            return CurCountName.IsParentTalkControl == '1' ? true : false;
        }
        set {
            if (value == true) {
                CurCountName.IsParentTalkControl = '1';
            }
            else {
                CurCountName.IsParentTalkControl = '0';
            }
            PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
            UpdataDictData();
        }
    }
    #endregion

    #region ///设置存档

    /// <summary>
    /// Fixed values; assignments are ignored.
    /// </summary>
    public bool IsRemPw {
        get {
            return true;
        }
        set {
        }
    }

    public bool IsAutoLog {
        get {
            return false;
        }
        set {
        }
    }


    /// <summary>
    /// Device-wide flags are stored as ints: 1 for true, -1 for false, and 0 when never set (see
    /// GetPlayerSetting). An unset value reads as true here.
    /// </summary>
    public bool Isfacebook {
        get {
            if (GetPlayerSetting("facebookset") == 0) {
                return true;
            }
            else if (GetPlayerSetting("facebookset") < 0) {
                return false;
            }
            else {
                return true;
            }
        }
        set {
            SetPlayerSetting("facebookset", value);
        }
    }

    /// <summary>
    /// The setter also passes the new value to OpCloseMusicEffect.
    /// </summary>
    public bool Ismusic {
        get {
            if (GetPlayerSetting("musicset") == 0) {
                return true;
            }
            else if (GetPlayerSetting("musicset") < 0) {
                return false;
            }
            else {
                return true;
            }
        }
        set {
            SetPlayerSetting("musicset", value);
            OpCloseMusicEffect(value);
        }
    }

    /// <summary>
    /// The setter also changes the global listener volume through OpCloseSoundEffect.
    /// </summary>
    public bool Issound {
        get {
            if (GetPlayerSetting("soundset") == 0) {
                return true;
            }
            else if (GetPlayerSetting("soundset") < 0) {
                return false;
            }
            else {
                return true;
            }
        }
        set {
            SetPlayerSetting("soundset", value);
            OpCloseSoundEffect(value);
        }
    }

    public bool Istwitter {
        get {
            if (GetPlayerSetting("twitterset") == 0) {
                return true;
            }
            else if (GetPlayerSetting("twitterset") < 0) {
                return false;
            }
            else {
                return true;
            }
        }
        set {
            SetPlayerSetting("twitterset", value);
        }
    }

    public bool IsPGMailBox {
        get {
            if (GetPlayerSetting("PGMailBox") == 0) {
                return true;
            }
            else if (GetPlayerSetting("PGMailBox") < 0) {
                return false;
            }
            else {
                return true;
            }
        }
        set {
            SetPlayerSetting("PGMailBox", value);
        }
    }

    public bool IsPGTalkSet {
        get {
            if (GetPlayerSetting("PGTalkSet") == 0) {
                return true;
            }
            else if (GetPlayerSetting("PGTalkSet") < 0) {
                return false;
            }
            else {
                return true;
            }
        }
        set {
            SetPlayerSetting("PGTalkSet", value);
        }
    }

    /// <summary>
    /// Unlike the flags above, this one and IsKakaoIcon read false until they are explicitly set to
    /// true.
    /// </summary>
    public bool IsPGMoneySet {
        get {
            if (GetPlayerSetting("PGMoneySet") == 0) {
                return false;
            }
            else if (GetPlayerSetting("PGMoneySet") < 0) {
                return false;
            }
            else {
                return true;
            }
        }
        set {
            SetPlayerSetting("PGMoneySet", value);
        }
    }

    public bool IsKakaoIcon {
        get {
            if (GetPlayerSetting("IsKakaoIconSet") == 0) {
                return false;
            }
            else if (GetPlayerSetting("IsKakaoIconSet") < 0) {
                return false;
            }
            else {
                return true;
            }
        }
        set {
            SetPlayerSetting("IsKakaoIconSet", value);
        }
    }

    /// <summary>
    /// 0 means the key was never written, since SetPlayerSetting stores only 1 or -1.
    /// </summary>
    int GetPlayerSetting(string key) {
        if (PlayerPrefs.HasKey(key)) {
            return PlayerPrefs.GetInt(key);
        }
        return 0;
    }

    void SetPlayerSetting(string key, bool value) {
        if (value == true) {
            PlayerPrefs.SetInt(key, 1);
        }
        else {
            PlayerPrefs.SetInt(key, -1);
        }
    }
    #endregion

    void OpCloseMusicEffect(bool isplay) {
        if (Application.loadedLevelName.Equals("LoadingLevel")) {
            return;
        }
    }

    /// <summary>
    /// Outside the LoadingLevel scene, mutes or unmutes all audio by setting AudioListener.volume
    /// to 0 or 1.
    /// </summary>
    void OpCloseSoundEffect(bool isplay) {
        if (Application.loadedLevelName.Equals("LoadingLevel")) {
            return;
        }
        if (isplay) {
            AudioListener.volume = 1;
        }
        else {
            AudioListener.volume = 0;
        }
    }

    /// <summary>
    /// Re-stores CurCountName under its MainKey so that AccounDict holds the edited current record.
    /// </summary>
    void UpdataDictData() {
        AccounDict.Remove(CurCountName.MainKey);
        AccounDict.Add(CurCountName.MainKey, CurCountName);
    }


    /// <summary>
    /// Returns the live dictionary, so changes made by callers alter this manager's history
    /// directly.
    /// </summary>
    public SortedDictionary<string, DataStyle.CtAccounINFO> GetHistroyAccountDict() {
        return AccounDict;
    }

    /// <summary>
    /// The argument is passed on as a MainKey, not as an account name.
    /// </summary>
    public void DeleteOneHistroyAccount(string acc) {
        DeleteOneAcc(acc);
    }

    /// <summary>
    /// Adds a record only when none has this account. Unlike CreatAcountInfo, it does not set
    /// CurCountName or HasLocalAccountData and does not trim the list. AddOneAccountInfo still
    /// stores the new record's key as the current one in PlayerPrefs.
    /// </summary>
    public void AddOneHistroyAccount(string ac, string pw) {
        bool b_isaccount=false;
        foreach (DataStyle.CtAccounINFO count in AccounDict.Values) {
            if (count.Account == ac) {
                b_isaccount = true;
            }
        }
        if (!b_isaccount) {
            AddOneAccountInfo(ac, pw);
        }
    }
    #endregion
}
