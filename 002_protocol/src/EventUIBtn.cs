/*
 * Sends clicks from event-panel buttons to the static EventUIManager. A click either switches the
 * panel part named by the GameObject or pages back or forward.
 */
using UnityEngine;

public class EventUIBtn : UIBtnBase 
{
	public enum BtnType
	{
		None=0,
		ChangPanelPartBtn=1,
		ChangLastPageBtn=2,
		ChangNextPageBtn=3,
	}
	public BtnType Button;
	public static  EventUIManager Manager;
	
	public override void Start ()
	{
		// Concatenation: name "Tab" with ChangNextPageBtn (3) gives "Tab523".
		ButtonName=name+52+(int)Button;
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
		case BtnType.ChangLastPageBtn:
			Manager.ChangLastPageBtn();
			break;		
		case BtnType.ChangNextPageBtn:
			Manager.ChangNextPageBtn();
			break;
		
		}
		
	}
	#endregion
}
