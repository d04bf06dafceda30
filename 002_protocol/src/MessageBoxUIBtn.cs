/*
 * Maps message box buttons onto the static MessageBoxUIManager. The two cancel variants share one
 * handler, the two confirm variants share another, and the last two call the add and reduce goods
 * methods.
 */
using UnityEngine;
using UIFunction;


public class MessageBoxUIBtn : UIBtnBase
{
    public BtnType Button;

    public static MessageBoxUIManager Manager;

    public override void Start()
    {
        ButtonName = name + 133 + (int)Button;
        base.Start();
    }

    public override void OnClick()
    {
        base.OnClick();
        switch (Button)
        {
            case BtnType.None:
                break;
            // CancelBtn and CLoseBtn both cancel, just as CenterYesBtn and YesBtn both confirm.
            case BtnType.CancelBtn:
            case BtnType.CLoseBtn:
                Manager.OnCancel();
                break;
            case BtnType.CenterYesBtn:
            case BtnType.YesBtn:
                Manager.OnComfirm();
                break;
            case BtnType.AddSellGoodsBtn:
                Manager.AddSellGoodsBtn();
                break;
            case BtnType.ReduceGoodsBtn:
                Manager.ReduceGoodsBtn();
                break;
        }
    }

    /// <summary>
    /// Values run from 1 (CancelBtn) to 6 (ReduceGoodsBtn) in declaration order.
    /// </summary>
    public enum BtnType
    {
        None = 0,
        /// <summary>
        /// 取消按钮
        /// </summary>
        CancelBtn = 1,
        /// <summary>
        /// 确定按钮
        /// </summary>
        CenterYesBtn,
        YesBtn,

        CLoseBtn,
        AddSellGoodsBtn,

        ReduceGoodsBtn,

    }
}
