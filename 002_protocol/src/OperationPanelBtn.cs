/*
 * A generic panel button whose only action is returning to the previous panel through UIMain.
 */
using UnityEngine;


public class OperationPanelBtn : UIBtnBase
{
    public PanelButtonType PanelButton;

    private UIMain mUIMain;

    public override void Start()
    {
        // Reads UIMain.instance directly because mUIMain is only assigned after base.Start. The
        // panel state is read once here, so later panel changes do not alter ButtonName.
        ButtonName = name + (int)UIMain.instance.CurPanelState + (int)PanelButton;
        base.Start();

        mUIMain = UIMain.instance;
    }

    public override void OnClick()
    {
        base.OnClick();

        switch (PanelButton)
        {
            case PanelButtonType.Null:
                break;
            case PanelButtonType.BackLastPanelBtn:
                mUIMain.BackLastPanelBtn();
                break;
            default:
                break;
        }
    }

    public enum PanelButtonType
    {
        Null = 0,
        
        BackLastPanelBtn = 1,
    }
}
