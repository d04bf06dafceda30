/*
 * Task and reward panel button. Start builds ButtonName, and ChangeName reruns Start so ButtonName
 * follows the name. OnClick routes by BtnType to the static TaskUIManager, passing either the
 * GameObject name or its integer value.
 */
using UnityEngine;

public class TaskUIBtn : UIBtnBase
{
    public BtnType Button;
    public override void Start()
    {
        // A button named 5 with GetActivityAwardBtn (5) gets "52035".
        ButtonName = name + "203" + (int)Button;
        base.Start();
    }

    public override void ChangeName(string sname)
    {
        base.ChangeName(sname);
        // Start rebuilds ButtonName from the current name; without this call ButtonName would keep
        // the old name.
        Start();
    }

    public override void OnClick()
    {
        base.OnClick();
        switch (Button)
        {
            case BtnType.ChangPanelPartBtn:
                Manager.ChangPanelPartBtn(name);
                break;

            case BtnType.ChangLastPageBtn:
                Manager.ChangLastPageBtn();
                break;

            case BtnType.ChangNextPageBtn:
                Manager.ChangNextPageBtn();
                break;

            case BtnType.TakeTaskAwardBtn:
                Manager.TakeTaskAwardBtn(name);
                break;
            case BtnType.GetActivityAwardBtn:
                // int.Parse throws FormatException when the name is not an integer, unlike the
                // TryParse used by other buttons. These buttons must therefore be named by their
                // id.
                Manager.GetActivityAwardBtn(int.Parse(name));
                break;
            case BtnType.GetOnlineTimeRewardBtn:
                Manager.GetOnlineTimeRewardBtn();
                break;
            case BtnType.SignInBtn:
                Manager.SignInBtn();
                break;
            case BtnType.TakeDayPresent4ChargeAwardBtn:
                Manager.TakeDayPresent4ChargeAwardBtn(int.Parse(name));
                break;
            case BtnType.GetContinuousLoginAwardBtn:
                Manager.GetContinuousLoginAwardBtn(int.Parse(name));
                break;
            case BtnType.ReceiveInviteAwardBtn:
                Manager.ReceiveInviteAwardBtn(int.Parse(name));
                break;
            case BtnType.GetContinuousLoginDailyAwardBtn:
                Manager.GetContinuousLoginDailyAwardBtn();
                break;
            default:
                break;
        }
    }

    #region Variable
    public enum BtnType
    {
        None,
        ChangPanelPartBtn,
        ChangLastPageBtn,
        ChangNextPageBtn,
        TakeTaskAwardBtn,
        GetActivityAwardBtn,
        GetOnlineTimeRewardBtn,
        SignInBtn,
        TakeDayPresent4ChargeAwardBtn,
        GetContinuousLoginAwardBtn,
        ReceiveInviteAwardBtn,
        GetContinuousLoginDailyAwardBtn,
    }

    /// <summary>
    /// Static and shared by all task buttons; it must be assigned before a click.
    /// </summary>
    public static TaskUIManager Manager;

    #endregion
}
