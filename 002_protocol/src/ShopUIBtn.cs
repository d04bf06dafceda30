/*
 * Shop button that routes clicks by BtnType to the static ShopUIManager. It passes its GameObject
 * name for part and buy buttons, and a parsed integer id for daily draw and equipment conversion.
 */
using System;
using UnityEngine;

public class ShopUIBtn : UIBtnBase
{
    public BtnType Button;

    /// <summary>
    /// Static, shared by all shop buttons and not set here; it must be assigned before a click.
    /// </summary>
    public static ShopUIManager Manager;

    /// <summary>
    /// Scratch target for the TryParse calls in OnClick; it holds only the last parsed id.
    /// </summary>
    private int id;

    public override void Start()
    {
        ButtonName = name + "191" + (int)Button;
        base.Start();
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

            case BtnType.BuyGoodsBtn:
                Manager.BuyGoodsBtn(name);
                break;
            case BtnType.BuyCashBtn:
                Manager.BuyCashBtn(name);
                break;
            case BtnType.DailyDrawBtn:
                // A name that is not an integer, such as "Draw", fails TryParse and the click is
                // ignored. A name of "12" calls DailyDrawBtn(12).
                if (Int32.TryParse(name,out id))
                {
                    Manager.DailyDrawBtn(id);
                }
                break;
            case BtnType.ConvertEquipBtn:
                if (Int32.TryParse(name, out id))
                {
                    Manager.ConvertEquipBtn(id);
                }
                break;
            case BtnType.FreeDiamondsBtn:
                Manager.GetFreeDiamonds();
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
        BuyGoodsBtn,
        BuyCashBtn,
        DailyDrawBtn,
        ConvertEquipBtn,
        FreeDiamondsBtn,
    };

    #endregion
}
