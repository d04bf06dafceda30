/*
 * Base for panel controllers. On Awake each instance registers itself in UIMain's manager table
 * under its SelfState, and on Start it builds its page table; each step ends in a virtual hook for
 * subclasses. A pending server operation is held as an OK callback and a Fail callback. Assigning
 * a non-null one through the properties also sets the static waiting flags and timeout, which
 * every manager shares. The public Open, Close, OperateOK, OperateFail and similar methods are
 * thin wrappers over the protected virtual hooks.
 */
using System.Collections.Generic;
using UnityEngine;
using DataStyle;

/// <summary>
/// 界面管理基类
/// </summary>
public abstract class BaseUIManager : MonoBehaviour {
    //界面管理基类GameObject
    protected UIMain mUIMain = null;

    //等待服务器回应计时器，大于0才接受服务器回应，只能服务器回应一次
    public static float CurWaitingTime = 0;
    //是否等待服务器OK回复
    public static bool isWaitingSeverOK = false;
    //是否等待服务器Fail回复
    public static bool isWaitingSeverFaile = false;

    //界面状态
    public DataStyle.PanelState SelfState = PanelState.None;
    //当前页面
    protected DataStyle.PanelShowPart CurPanelPart;
    //上一个页面
    protected DataStyle.PanelShowPart LastPanelPart;
    //页面
    protected Dictionary<DataStyle.PanelShowPart, GameObject> PanelPartDic;

    //当前操作回调事件
    protected DataStyle.UIOperateOK mCurOnOperateOK = null;
    //当前操作失败回调事件
    protected DataStyle.UIOperateFail mCurOnOperateFail = null;

    protected BaseUIManager() {

    }

    #region public 接口
    //当前实例自身
    public T curInstance<T>() where T : BaseUIManager {
        // The as cast gives null when this instance is not a T, rather than throwing.
        return this as T;
    }

    //设置isWaiting值
    protected DataStyle.UIOperateOK CurOnOperateOK {
        get { return mCurOnOperateOK; }
        // A non-null callback restarts the shared timer at OPERATE_TIMEOUT_2 and raises the static
        // OK flag. Null lowers the flag but leaves CurWaitingTime as it was.
        set {
            if (value != null) {
                CurWaitingTime = GameDefine.OPERATE_TIMEOUT_2;
                isWaitingSeverOK = true;
            }
            else {
                isWaitingSeverOK = false;
            }
            mCurOnOperateOK = value;
        }
    }

    protected DataStyle.UIOperateFail CurOnOperateFail {
        get { return mCurOnOperateFail; }
        // Works the same way as CurOnOperateOK but for the Fail flag. Both share one timer, so
        // setting either callback restarts it.
        set {
            if (value != null) {
                CurWaitingTime = GameDefine.OPERATE_TIMEOUT_2;
                isWaitingSeverFaile = true;
            }
            else {
                isWaitingSeverFaile = false;
            }
            mCurOnOperateFail = value;
        }
    }
    #endregion

    protected void AwakeInit() {
        mUIMain = UIMain.instance;
        // A missing state is only logged, and the instance is still registered under
        // PanelState.None.
        if (SelfState == PanelState.None) {
            Debuger.LogError(this.name + ":请给该界面选择它对应的状态！~");
        }
        // Dictionary.Add throws on a duplicate key. If two managers have the same SelfState,
        // including two left at None, the second Awake fails before OnAwakeInit runs.
        Debuger.Log(this.name + "已注册.");
        //自注册
        mUIMain.UIManagerDic.Add(SelfState, this);

        OnAwakeInit();
    }
    
    protected void StartInit() {
        // PanelPartDic exists only from Start onward, so OnAwakeInit overrides cannot use it.
        PanelPartDic = new Dictionary<PanelShowPart, GameObject>();
        
        OnStartInit();
    }

    protected virtual void OnAwakeInit() { }

    protected virtual void OnStartInit() { }
    
    #region 界面操作检测
    private void Awake() {
        AwakeInit();
    }

    private void Start() {
        StartInit();
    }

    private void Update() {
        OnUpdate();
    }
    #endregion

    #region 界面操作
    virtual protected void OnOpen() {
        ShowUI();
    }

    virtual protected void OnClose() {
        HideUI();
    }

    protected void ShowUI() {
        this.gameObject.SetActive(true);
    }

    protected void HideUI() {
        this.gameObject.SetActive(false);
    }
    #endregion

    #region 界面引擎操作
    //界面刷新
    virtual protected void OnUpdate() { }
    //界面窗口位置改变
    virtual protected void OnWindowChange() { }
    //返回上一界面
    virtual protected bool OnBackLastPart() { return true; }
    virtual protected void OnOverLoading() { }
    #endregion

    #region UI基础操作
    //操作成功
    virtual protected void OnOperateOK() {
        // The OK callback runs first, and then OperateInit clears both callbacks and lowers the
        // shared flags.
        if (CurOnOperateOK != null)
            CurOnOperateOK();
        OperateInit();
    }
    /// <summary>
    /// The generic variant does not call the stored callback. It only clears the operation state.
    /// </summary>
    virtual protected void OnOperateOK<T>(T value, byte type) {
        OperateInit();
    }
    //操作失败
    virtual protected void OnOperateFail(string value) {
        if (CurOnOperateFail != null)
            CurOnOperateFail(value);
        OperateInit();
    }
    //操作取消
    virtual protected void OnOperateCancel() { OperateInit(); }

    #endregion

    #region 界面操作
    public void Open() {
        // mOperateInit clears only the callback fields and bypasses the property setters, so the
        // static waiting flags and timer keep whatever values they had.
        mOperateInit();
        OnOpen();
    }
    public void Close() {
        mOperateInit();
        OnClose();
    }
    #endregion

    #region 界面引擎操作
    //界面窗口位置改变
    public void WindowChange() { OnWindowChange(); }
    //返回上一界面,只有success 才能返回，否则停留在当前界面
    public bool BackLastPart() { return OnBackLastPart(); }
    public void OverLoading() {
        mOperateInit();
        OnOverLoading(); 
    }
    #endregion

    #region UI基础操作
    //操作成功
    public void OperateOK() {
        OnOperateOK();
    }
    public void OperateOK<T>(T value,byte type) {
        // OperateInit runs here as well as inside the base OnOperateOK<T>, so the state is cleared
        // even when an override does not call base.
        this.OnOperateOK<T>(value, type);
        OperateInit();
    }
    //操作失败
    public void OperateFail(string value) { OnOperateFail(value); }
    //操作取消
    public void OperateCancel() { OnOperateCancel(); }

    #endregion

    protected void DefaultOperateOK() {
        Debuger.Log(LanguageConfig.GetText(10018));
    }

    protected void DefaultOperateFail(string value) {
        // The failure string is used as the visible prefix and as the lookup key for
        // ErrorInfoConfig, and the combined text pops up as a warning.
        string showinfo = value + ": " + ErrorInfoConfig.GetError(value);
        UIHelper.PopPromptMessage(showinfo, TextType.Warn);
    }

    /// <summary>
    /// Goes through the property setters, so unlike mOperateInit it also lowers both static waiting
    /// flags.
    /// </summary>
    protected void OperateInit() {
        CurOnOperateOK = null;
        CurOnOperateFail = null;
    }

    protected void mOperateInit() {
        mCurOnOperateOK = null;
        mCurOnOperateFail = null;
    }

    #region public属性
    public bool IsOperating {
        // True while either callback is pending. Open, Close and OverLoading clear both.
        get { return (CurOnOperateOK != null || CurOnOperateFail != null); }
    }

    public bool IsOpen {
        // activeSelf reflects only this object's own flag, so a panel under an inactive parent can
        // still report itself as open.
        get { return gameObject.activeSelf; }
    }
    #endregion
}
