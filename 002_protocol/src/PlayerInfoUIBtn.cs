/*
 * Forwards player-info button clicks to the static PlayerInfoUIManager. Only ShowOtherInfoBtn
 * passes an argument, the GameObject name.
 */
using UnityEngine;
using UIFunction;

public class PlayerInfoUIBtn : UIBtnBase
{
    public BtnType Button;
    public static PlayerInfoUIManager Manager;


    public override void Start()
    {
         // On a component, gameObject.name is the same string as name; for example, "Info" with
         // ShowRoleInfoBtn (2) gives "Info1602".
         ButtonName = gameObject.name + 160 + (int)Button;
        base.Start();
    }

    public override void OnClick()
    {
        base.OnClick();
        switch (Button)
        {
            case BtnType.None:
                break;
            case BtnType.GameCenterBtn:
                Manager.ShowCameCenter();
                break;
            case BtnType.ShowRoleInfoBtn:
                Manager.ShowRoleInfoBtn();
                break;
            case BtnType.ShowOtherInfoBtn:
                Manager.ShowOtherInfoBtn(name);
                break;
            default:
                break;
        }
    }

    public enum BtnType
    {
        None = 0,
        GameCenterBtn = 1,
        ShowRoleInfoBtn = 2,
        ShowOtherInfoBtn = 3,
    }
}
