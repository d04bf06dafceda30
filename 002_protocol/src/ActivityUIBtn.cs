/*
 * Routes clicks from an activity-panel button to the static ActivityUIManager. The Button value
 * set on each instance chooses which manager call is made, and some calls pass the GameObject's
 * name as the key.
 */
using UnityEngine;

public class ActivityUIBtn : UIBtnBase 
{
	public enum BtnType
	{
		None=0,
		ChangPanelPartBtn=1,
		DailyDrawBtn=2,
		ChangLastPageBtn=3,
		ChangNextPageBtn=4,
		GetActivityAwardBtn=5,
		GetOnlineTimeRewardBtn=6,
	}
	public BtnType Button;
	public static  ActivityUIManager Manager;
	
	public override void Start ()
	{
		// This is string concatenation, not addition: name "Btn" with GetActivityAwardBtn (5)
		// gives "Btn15".
		ButtonName=name+1+(int)Button;
		base.Start ();
	}
	
	#region BtnEvent
	public override void OnClick ()
	{
		base.OnClick ();
		switch(Button)
		{
		case BtnType.None:
			break;
		case BtnType.ChangPanelPartBtn:
			Manager.ChangPanelPartBtn(name);
			break;
		case BtnType.DailyDrawBtn:
			Manager.DailyDrawBtn(name);
			break;	
		case BtnType.ChangLastPageBtn:
			Manager.ChangLastPageBtn();
			break;		
		case BtnType.ChangNextPageBtn:
			Manager.ChangNextPageBtn();
			break;
		
		case BtnType.GetActivityAwardBtn:
			// The GameObject name must be a plain integer here, or int.Parse throws
			// FormatException.
			Manager.GetActivityAwardBtn(int.Parse(name));
			break;
		case BtnType.GetOnlineTimeRewardBtn:
			Manager.GetOnlineTimeRewardBtn();
			break;
		}
		
	}
	#endregion
}
