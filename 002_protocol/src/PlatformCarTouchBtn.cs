/*
 * Routes taps on the garage platform by the GameObject's name. "CarTouch" and "HeadTouch" open the
 * garage panel from the car-selection or main panel, except while visiting. Any other button
 * forwards single and double taps to the SelectItem on the same object.
 */
using UnityEngine;

public class PlatformCarTouchBtn : UIBtnBase
{
    private SelectItem CarItem;
    public override void Start()
    {
        // ButtonName has to be set before base.Start runs, and the OnClick and OnDoubleClick
        // switches compare against it.
        ButtonName = name;
        base.Start();
        CarItem = GetComponent<SelectItem>();
    }
    public override void OnClick()
    {
        switch(ButtonName)
        {
            case "CarTouch":
            case "HeadTouch":
                // Only the car-selection and main panels react, so taps on other panels do
                // nothing.
                switch (UIMain.instance.CurPanelState)
                {
                    case DataStyle.PanelState.ChoseCarPanel:
                    case DataStyle.PanelState.MainPanel:
                        if (GameMain.instance.CurGameState == DataStyle.GameState.Visiting_State)
                        {
                            return;
                        }
                        SelectCarPlatform.instance.HideCenterCarUI();
                        MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_openwindow);
                        UIMain.instance.ChangPanelState(DataStyle.PanelState.GaragePanel, true);
                        break;
                }
                break;
            default:
                if (CarItem != null)
                {
                    CarItem.OnTouch();
                }
                break;
        }
    }
    public override void OnDoubleClick()
    {
        switch (ButtonName)
        {
            case "CarTouch":
            case "HeadTouch":
                // Double taps on the car and head areas are ignored, so they do not also reach
                // SelectItem.
                break;
            default:
                if(CarItem!=null)
                {
                    CarItem.OnDoubleTouch();
                }
                break;
        }
    }
}
