/*
 * Dispatches exchange-panel clicks to the static ExchangeUIManager by Button value. The clicks
 * cover switching panel parts, paging, exchanging the goods named by the GameObject, and showing
 * drop tips.
 */
using UnityEngine;

public class ExchangeUIBtn : UIBtnBase 
{
	public enum BtnType
	{
		None=0,
		ChangPanelPartBtn=1,
		ChangLastPageBtn=2,
		ChangNextPageBtn=3,
		GoodsExchangeBtn=4,
		ShowDropTipsBtn=5,
		
	}
	public BtnType Button;
	public static  ExchangeUIManager Manager;
	
	public override void Start ()
	{
		// Name "Item" with ShowDropTipsBtn (5) gives ButtonName "Item535".
		ButtonName=name+53+(int)Button;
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
		
		case BtnType.GoodsExchangeBtn:
			Manager.GoodsExchangeBtn(name);
			break;
		case BtnType.ShowDropTipsBtn:
			// This case also hands over the button's own transform alongside its name.
			Manager.ShowDropTipsBtn(name,transform);
			break;
		}
		
	}
	#endregion
}
