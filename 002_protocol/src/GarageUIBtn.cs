/*
 * Routes garage-panel input to the static GarageUIManager. Clicks go through OnClick and drags on
 * the three colour buttons go through OnDrag, and both choose the call by the Button value set per
 * instance. Arguments come from the GameObject itself: its name as a string, its name parsed as an
 * integer, or the EquipPart of a GarageKartHoleItem on the same object.
 */
using UnityEngine;

public class GarageUIBtn : UIBtnBase 
{
	
	public enum BtnType
	{
		/// <summary>
		/// None is -1 so that ChangPanelPartBtn can be 0. With None, ButtonName ends in "-1", for
		/// example "Car70-1".
		/// </summary>
		None=-1,
		ChangPanelPartBtn=0,
		ChangCarLevelBtn=1,
		ChangLastCarBtn=2,
		ChangNextCarBtn=3,
		BuyCarBtn=4,
		ChangeCarColor_HBtn=5,
		ChangeCarColor_SBtn=6,
		ChangeCarColor_LBtn=7,
		ResetKartColorBtn=8,
		ChangLastWallPaperBtn=9,
		ChangNextWallPaperBtn=10,
		ChangWallPaperBtn=11,
		BuyWallPaperBtn=12,
		OpenPart_5ChoseCarBtn=13,
		UnlockCarHoleBtn=14,
		OpenHolePropsShopBtn=15,
		RequestRacingBtn=16,
		ResetCarColorBtn=17,
		TrialCarColourBtn=18,
		UpKartLevelBtn=19,
		UpKartStarBtn=20,
		ExitUpKartStarPartBtn=21,
		RandomCarColourBtn=22,
		RequestComposeRacingCarBtn=23,
		ChangeCarColorBtn=24,
		BuyDecorateBtn=25,
		ChangeDecorateBtn=26,
		ChangeLastDecorateBtn=27,
		ChangeNextDecorateBtn=28,
		OpenEquipPartBtn=29,
		ChangeCarNameBtn=30,
		ChangeDecoratePartBtn=31,
	}
	public BtnType Button;
	public static  GarageUIManager Manager;
	
	public override void Start ()
	{
		// Concatenation: "Car" with UpKartLevelBtn (19) gives "Car7019".
		ButtonName=name+70+(int)Button;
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
			Manager.ChangePanelPartBtn(name);
			break;
		case BtnType.ChangCarLevelBtn:
			Manager.ChangCarLevelBtn(name);
			break;
		case BtnType.ChangLastCarBtn:
			Manager.ChangLastCarBtn();
			break;
		case BtnType.ChangNextCarBtn:
			Manager.ChangNextCarBtn();
			break;
		case BtnType.BuyCarBtn:
			Manager.BuyCarBtn();
			break;
		// ResetKartColorBtn and ResetCarColorBtn are separate calls: this one takes no argument,
		// and the other takes an integer parsed from the name.
		case BtnType.ResetKartColorBtn:
			Manager.ResetKartColorBtn();
			break;
		case BtnType.ChangLastWallPaperBtn:
			Manager.ChangLastWallPaperBtn();
			break;
		case BtnType.ChangNextWallPaperBtn:
			Manager.ChangNextWallPaperBtn();
			break;
		case BtnType.ChangWallPaperBtn:
			Manager.ChangWallPaperBtn();
			break;
		case BtnType.BuyWallPaperBtn:
			Manager.BuyWallPaperBtn();
			break;	
		case BtnType.OpenPart_5ChoseCarBtn:
			Manager.OpenPart_5ChoseCarBtn();
			break;
		case BtnType.UnlockCarHoleBtn:
			Manager.UnlockCarHoleBtn(name);
			break;
		case BtnType.OpenHolePropsShopBtn:
			Manager.OpenHolePropsShopBtn();
			break;
		case BtnType.RequestRacingBtn:
			Manager.RequestRacingBtn();
			break;
		case BtnType.ResetCarColorBtn:
			// These three cases need a numeric GameObject name; any other name makes int.Parse
			// throw FormatException.
			Manager.ResetCarColorBtn(int.Parse(name));
			break;
		case BtnType.TrialCarColourBtn:
			Manager.TrialCarColourBtn(int.Parse(name));
			break;
		case BtnType.UpKartLevelBtn:
			Manager.UpKartLevelBtn(int.Parse(name));
			break;
		case BtnType.UpKartStarBtn:
			Manager.UpKartStarBtn();
			break;
		case BtnType.ExitUpKartStarPartBtn:
			Manager.ExitUpKartStarPartBtn();
			break;
		case BtnType.RandomCarColourBtn:
			Manager.RandomCarColourBtn();
			break;
		case BtnType.RequestComposeRacingCarBtn:
			Manager.RequestComposeRacingCarBtn();
			break;
		case BtnType.ChangeCarColorBtn:
			Manager.ChangeCarColorBtn();
			break;
		case BtnType.BuyDecorateBtn:
			Manager.BuyDecorateBtn();
			break;
		case BtnType.ChangeDecorateBtn:
			Manager.ChangeDecorateBtn();
			break;
		case BtnType.ChangeLastDecorateBtn:
			Manager.ChangeLastDecorateBtn();
			break;
		case BtnType.ChangeNextDecorateBtn:
			Manager.ChangeNextDecorateBtn();
			break;
		case BtnType.OpenEquipPartBtn:
			// This case needs a GarageKartHoleItem on the same GameObject. Without one,
			// GetComponent returns null and reading EquipPart throws.
			Manager.OpenEquipPartBtn(GetComponent<GarageKartHoleItem>().EquipPart);
			break;
		case BtnType.ChangeCarNameBtn:
			Manager.ChangeCarNameBtn();
			break;
		case BtnType.ChangeDecoratePartBtn:
			Manager.ChangeDecoratePartBtn(name);
			break;
		}
		
	}
	
	/// <summary>
	/// The ChangeCarColor_H, _S and _L buttons act only while dragged. OnClick has no case for
	/// them, so a plain click on one does only the base handling.
	/// </summary>
	void OnDrag()
	{
		switch(Button)
		{
		case BtnType.ChangeCarColor_HBtn:
			Manager.ChangeCarColor_HBtn();
			break;
		case BtnType.ChangeCarColor_SBtn:
			Manager.ChangeCarColor_SBtn();
			break;
		case BtnType.ChangeCarColor_LBtn:
			Manager.ChangeCarColor_LBtn();
			break;
		}
	}
	
	#endregion
}
