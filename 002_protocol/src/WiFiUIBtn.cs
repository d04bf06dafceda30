/*
 * WiFi race setup button. Start builds ButtonName, and OnClick routes by BtnType to its own
 * WiFiUIManager. The Left/Right pairs pass -1 or 1 as a step, and JoinBtn passes its name parsed
 * as an integer.
 */
using UnityEngine;




public class WiFiUIBtn : UIBtnBase
{
    /// <summary>
    /// Explicit values fix the integers used in ButtonName. RaceModeLeft and RaceModeRight follow
    /// as 5 and 6, MapLapRight through MapRight run from 10 to 14, and no member has 7 or 8.
    /// </summary>
    public enum BtnType
    {
        None = -1,
        NextBtn = 1,
        JoinBtn = 2,
        CreateBth = 3,
        GarageBth = 4,
        RaceModeLeft,
        RaceModeRight,
        MapLapLeft = 9,
        MapLapRight,
        CarTypeLeft,
        CarTypeRight,
        MapLeft,
        MapRight,
        JoinPanel = 15,
    };
    public BtnType Button;

    /// <summary>
    /// An instance field, unlike the static managers of the other buttons, so each button needs its
    /// own reference before a click.
    /// </summary>
    public WiFiUIManager Manager;

    public override void Start()
    {
        ButtonName = name + "203" + (int)Button;
        base.Start();
    }

    /// <summary>
    /// 每个按钮种类的判定
    /// </summary>
    public override void OnClick()
    {
        base.OnClick();

        switch (Button)
        {
            case BtnType.CarTypeLeft:
                Manager.CarTypeSelect(-1);
                break;
            case BtnType.CarTypeRight:
                Manager.CarTypeSelect(1);
                break;
            case BtnType.CreateBth:
                Manager.CreateBtnClick();
                break;
            case BtnType.GarageBth:
                Manager.OpenGaragePanel();
                break;
            case BtnType.JoinBtn:
                int num;
                // A non-numeric name is ignored, and a button named "3" calls JoinClick(3).
                if (int.TryParse(name, out num))
                {
                    Manager.JoinClick(num);
                }
                break;
            case BtnType.MapLapLeft:
                Manager.MapLapSelect(-1);
                break;
            case BtnType.MapLapRight:
                Manager.MapLapSelect(1);
                break;
            case BtnType.MapLeft:
                Manager.MapSelect(-1);
                break;
            case BtnType.MapRight:
                Manager.MapSelect(1);
                break;
            case BtnType.NextBtn:
                Manager.NextBtnClick();
                break;
            case BtnType.RaceModeLeft:
                Manager.RaceModeSelect(-1);
                break;
            case BtnType.RaceModeRight:
                Manager.RaceModeSelect(1);
                break;
            case BtnType.None:
                break;
            case BtnType.JoinPanel:
                Manager.OpenJoinPanel();
                break;
        }
    }

}
