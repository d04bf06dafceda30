/*
 * Settings panel button. Start builds its ButtonName from its GameObject name and type. On click
 * it routes to the static SettingUIManager method for its BtnType; None does nothing.
 */
using UnityEngine;


public class SettingUIBtn : UIBtnBase
{
    public BtnType Button;

    public override void Start()
    {
        // ButtonName joins the name, the literal "190" and the enum's integer. A button named
        // Close with ClosePanelBtn (7) gives "Close1907", so reordering the enum changes every
        // name.
        ButtonName = name + "190" + (int)Button;
        base.Start();
    }

    public override void OnClick()
    {
        base.OnClick();
        switch (Button)
        {
            case BtnType.ChangPanelPartBtn:
                // This case and ChangeOperateModeBtn pass the GameObject name, so one handler
                // serves several buttons told apart by name.
                Manager.ChangPanelPartBtn(name);
                break;

            case BtnType.LogOutGameBtn:
                Manager.LogOutGameBtn();
                break;

            case BtnType.BoundAccountBtn:
                Manager.BoundAccountBtn();
                break;

            case BtnType.ChangeOperateModeBtn:
                Manager.ChangeOperateModeBtn(name);
                break;

            case BtnType.SetMusicBtn:
                Manager.SetMusicBtn();
                break;

            case BtnType.SetSoundBtn:
                Manager.SetSoundBtn();
                break;

            case BtnType.ClosePanelBtn:
                Manager.ClosePanelBtn();
                break;

            case BtnType.ChangePasswordBtn:
                Manager.ChangePasswordBtn();
                break;

            case BtnType.OpenNoticeBtn:
                Manager.OpenNoticeBtn();
                break;

            case BtnType.OpenProducersPanelBtn:
                Manager.OpenProducersPanelBtn();
                break;

            case BtnType.ExchangeActiveCardBtn:
                Manager.ExchangeActiveCardBtn();
                break;

        }
    }

    #region Variable
    /// <summary>
    /// Static and shared by every settings button; it must be assigned before any of them is
    /// clicked.
    /// </summary>
    public static SettingUIManager Manager;
    public enum BtnType
    {
        None,
        ChangPanelPartBtn,
        LogOutGameBtn,
        BoundAccountBtn,
        ChangeOperateModeBtn,
        SetMusicBtn,
        SetSoundBtn,
        ClosePanelBtn,
        ChangePasswordBtn,
        OpenNoticeBtn,
        OpenProducersPanelBtn,
        ExchangeActiveCardBtn,
    };
    #endregion
}
