/*
 * Shows a notice window whose text comes from NoticeManager. The first start registers this UI,
 * requests the text and hides itself. IsInit becomes true only after the fetch succeeds.
 */
using UnityEngine;

public class NoticeUIManager : BaseUIManager 
{
    public UILabel NoticeText;
    public UIPlayTween NoticeTween;

    private NoticeManager mNoticeManager;
    private bool IsInit;

	protected override void OnAwakeInit()
	{}
	protected override void OnStartInit()
    {
        if (IsInit) return;

        base.OnStartInit();
        mNoticeManager = NoticeManager.instance;
        NoticeManager.instance.mNoticeUI = this;
        GetNotice();
        HideUI();
    }

    protected override void OnOpen()
    {
        if (!IsInit) OnStartInit();

        base.OnOpen();

        // 播放窗口弹出的声效
        MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_openwindow);

        StartCoroutine(UIHelper.OnWindowOpen(null, NoticeTween, null));
        NoticeText.text = mNoticeManager.notice;
    }

    protected override void OnClose()
    {
        // Shown before the close animation runs; HideUI runs when it finishes.
        ShowUI();  //防止播放动画效果异常
        StartCoroutine(UIHelper.OnWindowClose(null, NoticeTween, HideUI));
    }
    private void GetNotice()
    {
        // Skips the request while another operation is running.
        if (IsOperating) return;
        CurOnOperateOK = OnGetNoticeOK;
        CurOnOperateFail = DefaultOperateFail;

        mNoticeManager.GetNoticeText();
    }

    /// <summary>
    /// Success callback set in GetNotice; marks setup done so later opens skip OnStartInit.
    /// </summary>
    public void OnGetNoticeOK()
    {
        mUIMain.ChangPanelState(DataStyle.PanelState.NoticePanel, false);
        IsInit = true;
    }
}
