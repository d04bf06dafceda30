/*
 * Fetches notice text from a server by posting game, device and language codes. It stores the
 * reply in notice and tells the notice UI whether the request worked. GetNoticeText recomputes the
 * codes first, so a language change made after init is picked up, and then runs the request as a
 * coroutine.
 */
using UnityEngine;
using System.Collections;
public class NoticeManager : BaseGameManager<NoticeManager>
{
    /// <summary>
    /// Sent as the SvrIP form field.
    /// </summary>
    private string GameUDID = "Rac";
    private string GameDevice;
    private string GameLanguage;

    public NoticeUIManager mNoticeUI;

    public string notice;


    protected override void OnInit()
    {
        base.OnInit();

        ArgumentsProcess();
    }

    private void ArgumentsProcess()
    {
        //取参数
        switch (GameData.LanguageType)
        {
            case DataStyle.ELanguage.China:
                GameLanguage = "Cn";
                break;
            default:
                GameLanguage = "En";
                break;
        }
        // Editor builds report as Android. Any other version leaves GameDevice as it was, which is
        // null on the first call.
        switch (GameDefine.VERSION)
        {
            case DataStyle.VERSION_TYPE.EDITOR:
            case DataStyle.VERSION_TYPE.ANDROID:
                GameDevice = "And";
                break;
            case DataStyle.VERSION_TYPE.IOS:
                GameDevice = "Ios";
                break;
        }
    }

    public void GetNoticeText()
    {
        ArgumentsProcess();
        StartCoroutine(GetNotice());
    }

    IEnumerator GetNotice()
    {
        //表单形式传递
        WWWForm form = new WWWForm();
        form.AddField("SvrIP", GameUDID);
        form.AddField("SvrPort", GameDevice);
        form.AddField("Lang", GameLanguage);
        WWW www = new WWW(GameDefine.GAME_NOTICE_ADDRESS, form);
        yield return www;
        // An empty reply with no error matches neither branch, so the UI gets no callback.
        if (www.error == null && www.text != null)
        {
            if (www.text.Length > 0)
            {
                // The text is stored and the UI told only after an extra half second.
                yield return new WaitForSeconds(0.5f);
                notice = www.text;
                mNoticeUI.OperateOK();
            }
        }
        else
        {
            mNoticeUI.OperateFail(www.error);
        }
    }
}
