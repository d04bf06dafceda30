/*
 * Turns a click into a call on the static DailyAwardUIManager to claim the continuous-login daily
 * award. The only button type, TakeDailyAward, is also the default.
 */
using UnityEngine;

public class DailyAwardBtn : UIBtnBase {


    public static DailyAwardUIManager Manager;
    public BtnType ButtonType = BtnType.TakeDailyAward;

    public enum BtnType
    {
        TakeDailyAward=1,
    }
	// Use this for initialization
	public override void Start () {
        
        // Unlike the other button classes, Start leaves ButtonName unset before the base runs.
        base.Start(); 
	}
	
    public override void OnClick()
    {
        base.OnClick();

        BtnType btntype = ButtonType;
        switch (btntype)
        {
            case BtnType.TakeDailyAward:
                Manager.GetContinuousLoginDailyAward();
                break;
        }
    }
}
