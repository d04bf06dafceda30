/*
 * Sends the quick-finish click to a PVPUIManager held by each button, rather than through a static
 * manager field.
 */
using UnityEngine;
using UIFunction;

public class PVPUIBtn : UIBtnBase
{
    public BtnType Button;
    /// <summary>
    /// This is an instance field, so each button needs its own reference set before it is clicked.
    /// </summary>
    public PVPUIManager mManager;

    public override void Start()
    {
        ButtonName = name + 162 + (int)Button;
        base.Start();
    }

    public override void OnClick()
    {
        base.OnClick();

        switch (Button)
        {
            case BtnType.None:
                break;
            case BtnType.QuickFinish:
                mManager.QuickFinishClick();
                break;
            default:
                break;
        }
    }

    public enum BtnType
    {
        None = 0,
        QuickFinish = 1,
    }
}
