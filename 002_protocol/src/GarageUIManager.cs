/*
 * Runs the garage screen, which switches between seven panel parts: browsing and buying cars,
 * driver roles and hats, wallpapers, repainting, choosing a car before a race, levelling up and
 * raising star level. Buttons call ChangePanelPart, which records the previous part, lets UIHelper
 * swap the active panel and then runs that part's init method; the init and refresh methods read
 * the GameData and ScenceMain singletons and write labels, sliders and button visibility.
 * Purchases and upgrades all follow one shape: return while IsOperating, ask ScenceMain to send
 * the request, and only if it returns true store success and failure handlers in the inherited
 * CurOnOperateOK and CurOnOperateFail fields. OnStartInit must run before any handler, since it
 * fetches the singletons and fills PanelPartDic. OnClose gives the parking platform the owned-car
 * list again and puts back the saved driver, hat and wallpaper when the previewed ones differ or
 * are not in UserGoodsInfoDic.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 赛车场UI管理类．
/// </summary>
public class GarageUIManager:BaseUIManager,IGarageUILogicHandler
{
	#region UI组件

	public GameObject GaragePanel;
	/// <summary>
	/// Passed with PanelPosiReset to UIHelper.OnWindowOpen when the whole garage window opens in
	/// OnOpen.
	/// </summary>
	public UIPlayTween GarageTween;
	/// <summary>
	/// Used both for part switches in ChangePanelPart and for UIHelper.OnWindowChange in
	/// OnWindowChange.
	/// </summary>
	public UIPlayTween PartTween;
	
	/// <summary>
	/// Template object; PanelPart_4PaintingItemsInit instantiates one copy of it per configured car
	/// colour.
	/// </summary>
	public GaragePaintingItem PaintingItem;
	
	/// <summary>
	/// Rewound to its first frame by PanelPosiReset, the callback of the window-open tween.
	/// </summary>
	public TweenAlpha PanelMask;
	
	#region Part_1

	/// <summary>
	/// Shown by Part_1_CarInit and hidden by the Part 4, 5 and 6 init methods.
	/// </summary>
	public GameObject PanelParts;
	
	/// <summary>
	/// Hidden together with PanelInfo while Part 7 shows the star-up view; ExitUpKartStarPart turns
	/// both back on.
	/// </summary>
	public GameObject PanelBtns;
	public GameObject PanelInfo;

	public GameObject PanelPart_1;
	/// <summary>
	/// These car-management buttons are shown for an owned car and hidden otherwise by
	/// IsNeedBuyCar, which sets the buy and exchange buttons the opposite way.
	/// </summary>
	public GameObject UpCarLevelBtn;
	public GameObject UpCarStarBtn;
	public GameObject CarDressBtn;
	/// <summary>
	/// Reparented under PanelPart_1 by Part_1_CarInit and under PanelPart_5 by
	/// PanelPart_5_ChoseCarInit, so one button serves both parts.
	/// </summary>
	public GameObject NeedBuyCarBtn;
	public GameObject ExChangeCarBtn;

	/// <summary>
	/// Only visible in Part 5 outside daily racing; Part_1_CarInit hides it.
	/// </summary>
	public GameObject CarHoleList;
	public GameObject EquipParts;

    /// <summary>
    /// Hidden by IsNeedBuyCar for an owned car; ChangePanelPart forces it on for every part other
    /// than Part 1.
    /// </summary>
    public GameObject ResourceInfo;

	/// <summary>
	/// Price, cost icon and fragment labels are filled by RefreshCarPrice, which runs only for a
	/// car that is not owned.
	/// </summary>
	public UILabel CurCarPrice;
	public UILabel CurCarNum;
	public UILabel NeedFragmentNum;
	public UISprite CarCostIcon; 
	#endregion
	
	#region Part_2
	
	/// <summary>
	/// Selects which decoration the Part 2 arrows and the buy and equip buttons act on; None has no
	/// case in Part_2_DecorateInit, so with None nothing gets rebound.
	/// </summary>
	public enum DecoratePart
	{
		None,
		Role,
		Hat,
	}
	
	/// <summary>
	/// Kept between visits, so Part 2 reopens on the tab last chosen through ChangeDecoratePartBtn.
	/// </summary>
	public DecoratePart curDecoratePart = DecoratePart.Role;

	public GameObject PanelPart_2;
	public GameObject ChangeWallPaperBtn;
	public GameObject NeedBuyWallPaperBtn;
    /// <summary>
    /// The equip and buy buttons are shared by the role and hat tabs; IsNeedBuyRole and
    /// IsNeedBuyHat both drive them.
    /// </summary>
    public GameObject ExChangeRoleBtn;
    public GameObject NeedBuyRoleBtn;
	public GameObject ChangLastCarButton;
	public GameObject ChangNextCarButton;

	/// <summary>
	/// Parent for the instantiated colour items; their local positions are laid out relative to it.
	/// </summary>
	public Transform Part_4Colours;
	/// <summary>
	/// Star row of the Part 7 view, filled by UIHelper.ShowStars.
	/// </summary>
	public Transform CarStarLevel;

	public UILabel CurWallPaperPrice;
	public UILabel CurWallPaperNum;
	public UISprite WallPaperCostIcon;
    /// <summary>
    /// Also reused for hats: RefreshHatPric and RefreshHatIndex write to these role labels and the
    /// role cost icon.
    /// </summary>
    public UILabel CurRolePrice;
    public UILabel CurRoleNum;
    public UILabel CurRoleDes;
    public UISprite RoleCostIcon;
	#endregion

	#region Part_3
	
	public GameObject PanelPart_3;
	#endregion
	
	#region Part_4
	public GameObject PanelPart_4;

	public UILabel CurColourPrice;

	public UISprite CurColorMoneyType;

	/// <summary>
	/// Shows the held count of goods 99002 followed by "/1", for example "3/1".
	/// </summary>
	public UILabel ChangColorCardNum;
	#endregion

	#region Part_5
	public GameObject PanelPart_5;
	#endregion
	
	#region Part_6
	public GameObject PanelPart_6;
	
	/// <summary>
	/// Each slider runs from 0 to 1, with 0.5 mapping to a shader value of 0; hue maps to -180..180
	/// and saturation and lightness map to -360..360.
	/// </summary>
	public UISlider Slider_H;
	public UISlider Slider_S;
	public UISlider Slider_L;

	public UILabel Slider_H_Value;
	public UILabel Slider_S_Value;
	public UILabel Slider_L_Value;

	/// <summary>
	/// The three balance labels are rewritten together by RefreshResourceInfo.
	/// </summary>
	public UILabel PatchNum;
	public UILabel GoldNum;
	public UILabel CashNum;

	/// <summary>
	/// Current and next level labels of Part 6, written as "Lv." plus the number.
	/// </summary>
	public UILabel CurLevel;
	public UILabel UpLevel;

	/// <summary>
	/// The Part 6 stat labels and bars below are all filled by RefreshUpLevelInfo.
	/// </summary>
	public UILabel CurCarMaxSpeed;
	public UILabel CurCarPowerRate;
	public UILabel CurCarNo2Power;

	public UISlider CarMaxSpeed;
	public UISlider CarPowerRate;
	public UISlider CarNo2Power;

	public UILabel CurCarLife;
	public UILabel CurCarDefense;
	public UILabel CurCarAttack;

	public UISlider CarLife;
	public UISlider CarDefense;
	public UISlider CarAttack;

	public UILabel CostGold;
	public UILabel CostPatch;

	/// <summary>
	/// RefreshUpLevelInfo renames this button to the current car ID.
	/// </summary>
	public GameObject UpLevelBtn;
	#endregion

	#region Part_7
	public GameObject PanelPart_7;

	/// <summary>
	/// Part 7 shows only max speed and crash damage, filled by PanelPart_7_UpStarInit.
	/// </summary>
	public UILabel UpStarAttack;
	public UILabel UpStarMaxSpeed;
	
	public UISlider UpStarCarAttack;
	public UISlider UpStarCarMaxSpeed;
	#endregion
	
	/// <summary>
	/// Summary card of the current car, rewritten in full by RefreshCarInfo.
	/// </summary>
	public GarageCarInfoItem CarInfoItem;
	/// <summary>
	/// Handed to UIHelper.ChangPanelPart with every part switch.
	/// </summary>
	public List<UIToggle> PanelToggles;

	/// <summary>
	/// Set to the chosen drive level by ChangCarLevel.
	/// </summary>
	public List<UIToggle> CarLevelToggles;
	
	/// <summary>
	/// Materials of the current car model, cleared and refilled on each Part 4 entry; the HSL
	/// slider handlers and ResetCarColor() work on this list only.
	/// </summary>
	private List<Material> CurCarMaterials;

	/// <summary>
	/// RefreshCarHole reads indices 0 to 3, so the list needs at least four entries.
	/// </summary>
	public List<GarageKartHoleItem> KartHoleUIList;

	#endregion
	
	#region 内部参数
	/// <summary>
	/// Colour chosen in Part 4: starts as the car's saved colour and is replaced by each
	/// TrialCarColour; ChangeCarColorBtn does nothing while it is 0.
	/// </summary>
	private int CurColourID;
	
	/// <summary>
	/// Last hue, saturation and lightness in shader units, as set by the sliders or read from the
	/// materials.
	/// </summary>
	private float Cur_HValue;
	private float Cur_SValue;
	private float Cur_LValue;

	private Vector3 CarInfoLocalPos;

	/// <summary>
	/// Singleton and sibling-manager references, all assigned in OnStartInit.
	/// </summary>
	ScenceMain mScenceMain;
	GameData mGameData;
	SelectCarPlatform mSelectCarPlatform;
	RaceDataManager mRaceDataManager;
    PlayerInfoUIManager mPlayerInfoUIManager;
    SmoonthCamera mSmoonthCamera;
	PackageUIManager mPackageUIManager;
    /// <summary>
    /// ChangeCarName reads the first input field of this message box.
    /// </summary>
    public MessageBoxUIManager mMessageBoxUIManager;

    /// <summary>
    /// These delegates are bound only in ChangeDecoratePartBtn, so a tab must be chosen
    /// (Part_2_DecorateInit does this) before the decorate wrapper buttons can call them.
    /// </summary>
    private DataStyle.DecorateProgress DChangeLastDecorateBtn;
    private DataStyle.DecorateProgress DChangeNextDecorateBtn;
    private DataStyle.DecorateProgress DBuyDecorateBtn;
    private DataStyle.DecorateProgress DChangeDecorateBtn;

	#endregion

    protected override void OnAwakeInit()
    {
    }

    /// <summary>
    /// Singletons are fetched first and sibling managers second, through the inherited
    /// mUIMain.UIManagerDic keyed by panel state, so those three panels must already be registered
    /// there.
    /// </summary>
    protected override void OnStartInit()
    {
        mScenceMain = ScenceMain.instance;
		mGameData = GameData.instance;
		mSelectCarPlatform = SelectCarPlatform.instance;
		mRaceDataManager = RaceDataManager.instance;
        mSmoonthCamera = SmoonthCamera.instance;

		mPlayerInfoUIManager = mUIMain.UIManagerDic[DataStyle.PanelState.PlayerInfoPanel].curInstance<PlayerInfoUIManager>();
		mPackageUIManager = mUIMain.UIManagerDic[DataStyle.PanelState.PackagePanel].curInstance<PackageUIManager>();
        mMessageBoxUIManager = mUIMain.UIManagerDic[DataStyle.PanelState.MessageBoxPanel].curInstance<MessageBoxUIManager>();

		#region UI参数初始化

		// Static hook through which GarageUIBtn routes button presses to this instance.
		GarageUIBtn.Manager = this;
		CurCarMaterials = new List<Material> ();

		// The colour items are built once here rather than on each Part 4 visit.
		PanelItemsInit(DataStyle.PanelShowPart.Part_4);
		// Dictionary.Add throws on a repeated key, so this setup can run only once per instance
		// while PanelPartDic is still empty.
		PanelPartDic.Add (DataStyle.PanelShowPart.Part_1,PanelPart_1);
		PanelPartDic.Add (DataStyle.PanelShowPart.Part_2,PanelPart_2);
		PanelPartDic.Add (DataStyle.PanelShowPart.Part_3,PanelPart_3);
		PanelPartDic.Add (DataStyle.PanelShowPart.Part_4,PanelPart_4);
		PanelPartDic.Add (DataStyle.PanelShowPart.Part_5,PanelPart_5);
		PanelPartDic.Add (DataStyle.PanelShowPart.Part_6,PanelPart_6);
		PanelPartDic.Add (DataStyle.PanelShowPart.Part_7,PanelPart_7);

		HideUI();
		#endregion
    }

    /// <summary>
    /// Part 1 opens first, and its init refreshes the car info before the selected car's OnGarageIn
    /// runs and the open tween starts.
    /// </summary>
    protected override void OnOpen()
    {
  		ShowUI();
		mPlayerInfoUIManager.Close();
		RefreshResourceInfo();
		// Called with null here, while OnClose passes the list of owned cars.
		mSelectCarPlatform.RefreshParkingCar(null);
		// false is the IsBackLast flag handed on to UIHelper.ChangPanelPart.
		ChangePanelPart(DataStyle.PanelShowPart.Part_1,false);
        mSelectCarPlatform.CurSelectCarTarget.OnGarageIn();
		StartCoroutine(UIHelper.OnWindowOpen(PanelPosiReset,GarageTween));
    }

    /// <summary>
    /// Hides the UI, closes the current part and then rolls back any previewed scene changes.
    /// </summary>
    protected override void OnClose()
    {
    	HideUI();

        #region 退出游戏状态
        List<DataStyle.CarShareInfo> value = new List<DataStyle.CarShareInfo>();
        // Turns the owned-cars dictionary into a list for the parking platform.
        Helper.DicToList<int, DataStyle.CarShareInfo>(mGameData.UserHaveCarWithCarIDDic, ref value, true);
		mSelectCarPlatform.RefreshParkingCar(value);
        mSelectCarPlatform.CurSelectCarTarget.OnGarageReturn();
		// CurPanelPart can be Null here, which is not a key of PanelPartDic.
		if(PanelPartDic.ContainsKey(CurPanelPart))
		{
			PanelPartDic[CurPanelPart].SetActive(false);
		}
		// Reset so the next ChangePanelPart records Null as LastPanelPart.
		CurPanelPart = DataStyle.PanelShowPart.Null;

		//恢复所有操作还原
		if(mGameData.TotalCarInfoDic[mScenceMain.CurCarModelID].State == DataStyle.CarState.Have)
		{
			//如果在藏车界面换了其他拥有的车,则进来的时候还原
			if(mScenceMain.CurCarModelID != mGameData.PlayerCarID)
			{
                mScenceMain.CarChangeAlone(mScenceMain.CurCarModelID);
			}	
		}
		else 
		{
			//如果在藏车界面选购了一辆车,则出去的时候设置为默认值
			mScenceMain.ChangCarModel(mGameData.PlayerCarID);
		}
		
		// A previewed driver is reset when it differs from the saved one or is missing from
		// UserGoodsInfoDic; for example, previewing an unowned role puts PlayerRoleID back.
		if(mScenceMain.CurDriverModelID != mGameData.PlayerRoleID||!mGameData.UserGoodsInfoDic.ContainsKey(mScenceMain.CurDriverModelID))
		{
			//如果在选配角界面选中其他车手
			mScenceMain.ChangeDriverModel(mGameData.PlayerRoleID);
		}

		// Same rule for the wallpaper: a different or unowned preview is replaced by the saved
		// WallPaperID.
		if(mScenceMain.CurWallPaperID != mGameData.WallPaperID||!mGameData.UserGoodsInfoDic.ContainsKey(mScenceMain.CurWallPaperID))
		{
			//如果在车库选配界面换了墙纸
			mScenceMain.ChangWallPaper(mGameData.WallPaperID);
		}

		// Same rule for the hat, reset to PlayerHatID.
		if(mScenceMain.CurHatModelID != mGameData.PlayerHatID ||!mGameData.UserGoodsInfoDic.ContainsKey(mScenceMain.CurHatModelID))
		{
            //如果在车库选配界面换了头戴
            mScenceMain.ChangeDriverHat(mGameData.PlayerHatID);
		}
        #endregion
    }

	protected override void OnWindowChange()
	{
		ShowUI();
		StartCoroutine(UIHelper.OnWindowChange(PartTween));
	}
	/// <summary>
	/// Parts 1, 2 and 3 return true without acting. Part 4 reapplies the saved colour and goes back
	/// to Part 1, Part 5 switches mUIMain to the race-centre panel, Part 6 goes back to Part 1, and
	/// Part 7 and Null just return false.
	/// </summary>
	protected override bool OnBackLastPart()
	{
		switch (CurPanelPart) 
		{
			case DataStyle.PanelShowPart.Part_1:
				return true;
			case DataStyle.PanelShowPart.Part_2:
				return true;
			case DataStyle.PanelShowPart.Part_3:
				return true;
			case DataStyle.PanelShowPart.Part_4:
				ResetCarColor(mScenceMain.CurCarModelID);
				ChangePanelPart(DataStyle.PanelShowPart.Part_1,true);
				break;
			case DataStyle.PanelShowPart.Part_5:
                mUIMain.ChangPanelState(DataStyle.PanelState.RaceCenterPanel,true);
				break;
			case DataStyle.PanelShowPart.Part_6:
				ChangePanelPart(DataStyle.PanelShowPart.Part_1,true);
				break;
		}
	    return false;
	}
	#region Part_1_Btns
    /// <summary>
    /// name must match a PanelShowPart member exactly, such as "Part_6"; Enum.Parse throws
    /// ArgumentException for any other string.
    /// </summary>
    public void ChangePanelPartBtn(string name)
	{
		DataStyle.PanelShowPart Part = (DataStyle.PanelShowPart)System.Enum.Parse(typeof(DataStyle.PanelShowPart),name);
		ChangePanelPart(Part);
	}
	public void ChangCarLevelBtn(string name)
	{
		// Same rule as above for DriveLevel member names.
		DataStyle.DriveLevel DriveLevel = (DataStyle.DriveLevel)System.Enum.Parse(typeof(DataStyle.DriveLevel),name);
		ChangCarLevel(DriveLevel);	
	}

	public void ChangLastCarBtn()
	{
		// ViewKart must run first so the three refreshes read the new CurCarModelID and
		// CurCarIndex.
		mScenceMain.ViewKart(DataStyle.ViewType.Last);
		IsNeedBuyCar();
		RefreshCarInfo();
		RefreshCarIndex();
	}
	public void ChangNextCarBtn()
	{
		mScenceMain.ViewKart(DataStyle.ViewType.Next);
		IsNeedBuyCar();
		RefreshCarInfo();
		RefreshCarIndex();
	}

	public void ChangLastWallPaperBtn()
	{
		// Only the wallpaper buttons and price are refreshed, not the car info.
		mScenceMain.ViewWallPaper(DataStyle.ViewType.Last);
		IsNeedBuyWallPaper();
	}
	public void ChangNextWallPaperBtn()
	{
		mScenceMain.ViewWallPaper(DataStyle.ViewType.Next);
		IsNeedBuyWallPaper();
	}
    #region Part_2_View
    static System.Collections.Generic.Dictionary<string, int> hk;
    /// <summary>
    /// "Part1" binds the role handlers and "Part2" the hat handlers; any other name leaves the tab
    /// and delegates unchanged but still refreshes the car info.
    /// </summary>
    public void ChangeDecoratePartBtn(string name)
    {
        switch (name)
        {
            case "Part1":
                curDecoratePart = DecoratePart.Role;
                DChangeLastDecorateBtn = this.ChangeLastRoleBtn;
                DChangeNextDecorateBtn = this.ChangeNextRoleBtn;
                DChangeDecorateBtn = this.ChangeRoleBtn;
                DBuyDecorateBtn = this.BuyRoleBtn;
                IsNeedBuyRole();
                break;
            case "Part2":
                curDecoratePart = DecoratePart.Hat;
                DChangeLastDecorateBtn = this.ChangeLastHatBtn;
                DChangeNextDecorateBtn = this.ChangeNextHatBtn;
                DChangeDecorateBtn = this.ChangeHatBtn;
                DBuyDecorateBtn = this.BuyHatBtn;
                // With no hat previewed (ID 0), MinHatID is put on the driver first, so
                // IsNeedBuyHat and RefreshHatIndex look up a hat ID other than 0.
                if (mScenceMain.CurHatModelID == 0)
                {
                    mScenceMain.ChangeDriverHat(GoodsConfig.MinHatID);
                }
                IsNeedBuyHat();
                break;
        }
        
        // Needed because RefreshCarInfo passes CurHatModelID into KartConfig.GetKartInfo, so the
        // shown stats depend on the hat.
        RefreshCarInfo();
    }

    public void ChangeLastDecorateBtn()
    {

        // Calls the role or hat handler bound by ChangeDecoratePartBtn.
        DChangeLastDecorateBtn();
    }
    private void ChangeLastRoleBtn()
    {
        // Each arrow handler moves the preview, updates the shared buy and equip buttons, then
        // refreshes the stats.
        mScenceMain.ViewRole(DataStyle.ViewType.Last);
        IsNeedBuyRole();
        RefreshCarInfo();
    }
    private void ChangeLastHatBtn()
    {
        mScenceMain.ViewHat(DataStyle.ViewType.Last);
        IsNeedBuyHat();
        RefreshCarInfo();
    }

    public void ChangeNextDecorateBtn()
    {
        DChangeNextDecorateBtn();
    }
    private void ChangeNextRoleBtn()
    {
        mScenceMain.ViewRole(DataStyle.ViewType.Next);
        IsNeedBuyRole();
        RefreshCarInfo();
    }
    private void ChangeNextHatBtn()
    {
        mScenceMain.ViewHat(DataStyle.ViewType.Next);
        IsNeedBuyHat();
        RefreshCarInfo();
    }

    #endregion

    public void BuyWallPaperBtn()
	{
		// Buys whichever wallpaper is currently previewed.
		BuyWallPaper(mScenceMain.CurWallPaperID);
	}
	public void ChangWallPaperBtn()
	{
		ChangWallPaper();
	}

	public void BuyCarBtn()
	{
		// Buys the car currently shown on the platform.
		BuyCar(mScenceMain.CurCarModelID);
	}

    public void BuyDecorateBtn()
    {
        DBuyDecorateBtn();
    }
    private void BuyRoleBtn()
    {
        BuyRole(mScenceMain.CurDriverModelID);
    }
    private void BuyHatBtn()
    {
        BuyHat(mScenceMain.CurHatModelID);
    }
    public void ChangeDecorateBtn()
    {
        DChangeDecorateBtn();
    }
    private void ChangeRoleBtn()
    {
        ChangeRole();
    }
    private void ChangeHatBtn()
    {
        ChangeHat();
    }

   
	/// <summary>
	/// Makes the garage the active panel state through mUIMain before opening Part 5.
	/// </summary>
	public void OpenPart_5ChoseCarBtn()
	{
		mUIMain.ChangPanelState(SelfState,true);
		ChangePanelPart(DataStyle.PanelShowPart.Part_5,false);
	}
	

	/// <summary>
	/// The car ID comes from the caller, unlike UpKartStarBtn, which reads the current car itself.
	/// </summary>
	public void UpKartLevelBtn(int carid)
	{
		UpKartLevel (carid);
	}

	public void UpKartStarBtn()
	{
		int carid = mScenceMain.CurCarModelID;
        UpKartStar(carid);
	}

	public void ExitUpKartStarPartBtn()
	{
		ExitUpKartStarPart();
	}

	public void RandomCarColourBtn()
	{
		// With goods 99002 held, message 100167 is shown; otherwise message 100168 is formatted
		// with that goods item's current mall price. Both dialogs call RandomCarColour on confirm
		// and OperateCancel on cancel.
		if(mGameData.UserGoodsInfoDic.ContainsKey(99002))
		{
            UIHelper.OpenMessageBox(100167, OperateCancel, RandomCarColour, MessageBtnType.eMBT_Choose, false);
		}
		else 
		{
			string text = string.Format(LanguageConfig.GetText(100168),mGameData.MallGoodsInfoDic[99002].CurrPrice);
            UIHelper.OpenMessageBox(text, OperateCancel, RandomCarColour, MessageBtnType.eMBT_Choose, false);
		}
			
	}
	public void ChangeCarColorBtn()
	{
        // 0 means no colour is chosen, so no confirmation dialog opens.
        if (CurColourID == 0)
        {
            return;
        }
		// The confirmation text is formatted with the price of the chosen colour.
		string text = string.Format(LanguageConfig.GetText(100180),ColorConfig.GetCarColorInfo(CurColourID).ColorPrice);
        UIHelper.OpenMessageBox(text, OperateCancel, ChangeCarColor, MessageBtnType.eMBT_Choose, false);
	}


	public void OpenHolePropsShopBtn()
	{
	}
	public void UnlockCarHoleBtn(string id)
	{
	}
	public void OpenEquipPartBtn(protocol.EnumEquipPart Part)
	{
		// Equipment is handled by the package panel, which receives the part to open.
		mPackageUIManager.OpenPart_3_EquipPart(Part);
	}

	public void RequestComposeRacingCarBtn()
	{
		int carid = mScenceMain.CurCarModelID;
		RequestComposeRacingCar (carid);
	}

	public void RequestRacingBtn()
	{
		RequestRacing ();
	}

	public void TrialCarColourBtn(int id)
	{
		TrialCarColour(id);
	}

	public void ResetCarColorBtn(int id)
	{
		ResetCarColor(id);
	}
	public void ResetKartColorBtn()
	{
		ResetCarColor ();
	}

	public void ChangeCarColor_HBtn()
	{
		ChangeCarColor_H ();
	}
	public void ChangeCarColor_SBtn()
	{
		ChangeCarColor_S ();
	}
	public void ChangeCarColor_LBtn()
	{
		ChangeCarColor_L ();
	}

	public void ChangeCarNameBtn()
	{
        List<int> textids = new List<int>();
        textids.Add(100255);
        // Opens an input dialog with text 100255 and no cancel handler; ChangeCarName runs on
        // confirm.
        UIHelper.OpenMessageBox((OnBoxFunc)null, ChangeCarName, MessageBtnType.eMBT_Choose, textids);
	}

	#endregion

	#region Part_1_赛车选配界面

	/// <summary>
	/// LastPanelPart is saved before UIHelper updates CurPanelPart by ref, so each init below
	/// already sees the new part.
	/// </summary>
	private void ChangePanelPart(DataStyle.PanelShowPart Part,bool IsBackLast = false)
	{
		LastPanelPart = CurPanelPart;
		UIHelper.ChangPanelPart (Part, ref CurPanelPart, PanelPartDic, PanelToggles, IsBackLast);
		// The part tween is given PanelPartPosiReset, which calls the inherited WindowChange.
		StartCoroutine(UIHelper.OnWindowOpen(PanelPartPosiReset,PartTween));
		switch (Part) 
		{
			case DataStyle.PanelShowPart.Part_1:
				Part_1_CarInit();
				break;
			case DataStyle.PanelShowPart.Part_2:
                Part_2_DecorateInit();
				break;
			case DataStyle.PanelShowPart.Part_3:
				Part_3_GarageInit();
				break;
			case DataStyle.PanelShowPart.Part_4:
				PanelPart_4_PaintingInit();
				break;
			case DataStyle.PanelShowPart.Part_5:
				PanelPart_5_ChoseCarInit();
				break;
			case DataStyle.PanelShowPart.Part_6:
				PanelPart_6_UpLevelInit();
				break;
			case DataStyle.PanelShowPart.Part_7:
				PanelPart_7_UpStarInit();
				break;
			default:
				break;
		}

        // Part 1 keeps whatever IsNeedBuyCar set (hidden for an owned car), while every other part
        // shows the resource bar.
        if (CurPanelPart != DataStyle.PanelShowPart.Part_1 && !ResourceInfo.activeSelf)
        {
            ResourceInfo.SetActive(true);
        }
	}

    private void PanelPartPosiReset()
    {
		WindowChange();
    }

	void PanelPosiReset()
	{
		PanelMask.ResetToBeginning();
	}

	/// <summary>
	/// Public so other code can update the three balance labels after spending.
	/// </summary>
	public void RefreshResourceInfo()
	{
		PatchNum.text = mGameData.Patch.ToString();
		GoldNum.text = mGameData.Gold.ToString();
		CashNum.text = mGameData.Cash.ToString();
	}
	
	/// <summary>
	/// Only Part_4 builds anything; the other cases are empty.
	/// </summary>
	private void PanelItemsInit(DataStyle.PanelShowPart Part)
	{
		switch(Part)
		{
		case DataStyle.PanelShowPart.Part_1:
			break;
		case DataStyle.PanelShowPart.Part_2:
			break;
		case DataStyle.PanelShowPart.Part_3:
			break;
		case DataStyle.PanelShowPart.Part_4:
			PanelPart_4PaintingItemsInit();
			break;
		default:
			break;
		}
	}
	
	private void PanelPart_4PaintingItemsInit()
	{
		List<DataStyle.CarColor> Datas = new List<DataStyle.CarColor>();
		// Copies the colour config dictionary into a list before laying it out.
		Helper.DicToList<int, DataStyle.CarColor>(ColorConfig.CarColorDic, ref Datas, true);
		Vector3 toppint = new Vector3(-220f,-335f,0f);
		Vector3 dis = new Vector3(-130f,0,0);
		GaragePaintingItem MItem;
		GameObject mGameObject;
		DataStyle.CarColor mColor;
		int index = 0;
		// Walks the list from the end, so the last colour gets index 0 at (-220, -335) and each
		// next item sits 130 units further left; for example index 2 lands at x = -220 - 260 =
		// -480.
		for (int i = Datas.Count - 1; i >= 0; i--) 
		{
			mGameObject = Instantiate(PaintingItem.SelfGO) as GameObject;
			MItem = mGameObject.GetComponent<GaragePaintingItem>();
			mColor = Datas[i];
			// Parenting happens before localPosition is set, so the offset is relative to
			// Part_4Colours.
			MItem.SelfTF.parent = Part_4Colours;
			MItem.BackGround.color = mColor.RGB;
			// The object's name is set to the colour ID.
			MItem.SelfGO.name = mColor.ID.ToString();
			MItem.Button.Button = GarageUIBtn.BtnType.TrialCarColourBtn;
			// Label text is the localized gain type, then "+" and the gain value.
			MItem.ColourName.text = LanguageConfig.GetText(mColor.GainType) + "+" + mColor.GainValue;
			MItem.SelfTF.localPosition = toppint + dis * index;
			index++;
		}
	}
	
	private void Part_1_CarInit()
	{
		// Restores the shared panels and moves the buy button back under Part 1 from Part 5.
		PanelParts.SetActive(true);
		CarHoleList.SetActive(false);
		NeedBuyCarBtn.transform.parent = PanelPart_1.transform;
		// Opens the level tab that matches the current car's drive level.
		ChangCarLevel(KartConfig.GetKartDescribeInfo(mScenceMain.CurCarModelID).DriveLevel);
	}
	
	private void ChangCarLevel(DataStyle.DriveLevel Level)
	{
		// Filters the browsable car list to the cars whose drive level equals Level before the
		// refreshes read it.
		mScenceMain.GetNeedCarList(Level, DataStyle.CarLevelNeed.Equal);
		UIHelper.SetToggleValue(CarLevelToggles, Level, false);
		IsNeedBuyCar();
		RefreshCarInfo();
        RefreshCarIndex();
	}

    /// <summary>
    /// CurCarIndex is zero-based, so the third of seven listed cars shows as "3/7".
    /// </summary>
    void RefreshCarIndex()
    {
        System.Text.StringBuilder text = new System.Text.StringBuilder();
        text.Append(mScenceMain.CurCarIndex + 1);
        text.Append('/');
        text.Append(mScenceMain.CurCarShareInfos.Count);
        CurCarNum.text = text.ToString();   
    }
	
	/// <summary>
	/// Builds the current stats from level, star level, titles, equipment, colour and the previewed
	/// hat, and uses the two-argument GetKartInfo at MaxLevel as the reference for every bar.
	/// </summary>
	public void RefreshCarInfo()
	{
		int id = mScenceMain.CurCarModelID;
		System.Text.StringBuilder m_stringbiulder = new System.Text.StringBuilder ();
		DataStyle.CarShareInfo shareInfo = mGameData.TotalCarInfoDic [id];
        Debuger.Log(id + "号赛车，星级为:" + shareInfo.StarLevel);
		KartDescribeInfo DescribeInfo = KartConfig.GetKartDescribeInfo (id);
		KartInfo CurInfo = KartConfig.GetKartInfo (id,shareInfo.Level,shareInfo.StarLevel, mGameData.HasCarLevelTitle, mGameData.HasCarStarTitle, shareInfo.CarEquipDic, shareInfo.Color,mScenceMain.CurHatModelID);
		KartInfo MaxLevelInfo = KartConfig.GetKartInfo (id,DescribeInfo.MaxLevel);

		#region 赛车信息显示
		CarInfoItem.CarIcon.spriteName = DescribeInfo.Icon;
        CarInfoItem.CarIcon.MakePixelPerfect();

        CarInfoItem.CurCarName.text = shareInfo.NickName;
        //驾驶等级
        CarInfoItem.CurDriveLevel.text = DescribeInfo.DriveLevel.ToString();
        //战斗力
        CarInfoItem.CurCarStrength.text = KartConfig.GetKartUpLevelInfo(id, shareInfo.Level).Strength.ToString();
        //赛车等级
        CarInfoItem.CurCarLevel.text = shareInfo.Level.ToString();
        //极速
        CarInfoItem.CurCarMaxSpeed.text = CurInfo.MaxSpeed.ToString();
        //动力
        CarInfoItem.CurCarPowerRate.text = CurInfo.PowerRating.ToString();
        //氮气动力
        CarInfoItem.CurCarNo2Power.text = CurInfo.No2PowerRating.ToString();

        // Each bar is the current stat divided by the same stat at the car's maximum level.
        CarInfoItem.CarMaxSpeed.value = CurInfo.MaxSpeed / MaxLevelInfo.MaxSpeed;
        CarInfoItem.CarPowerRate.value = CurInfo.PowerRating / MaxLevelInfo.PowerRating;
        CarInfoItem.CarNo2Power.value = CurInfo.No2PowerRating / MaxLevelInfo.No2PowerRating;

        //生命
        CarInfoItem.CurCarLife.text = CurInfo.Life.ToString();
        //防御
        CarInfoItem.CurCarDefense.text = CurInfo.Defense.ToString();
        //碰撞伤害
        CarInfoItem.CurCarAttack.text = CurInfo.CrashReduceLife.ToString();
        CarInfoItem.CarLife.value = CurInfo.Life / MaxLevelInfo.Life;
        CarInfoItem.CarDefense.value = CurInfo.Defense / MaxLevelInfo.Defense;
        CarInfoItem.CarAttack.value = CurInfo.CrashReduceLife / MaxLevelInfo.CrashReduceLife;

        // An owned car shows its own production amount over C_ProduceMoneyNeedMinutes turned into
        // seconds (30 minutes becomes 1800); a car that is not owned shows the config ProductGold
        // over CostTime.
        if (shareInfo.State == DataStyle.CarState.Have)
        {
            //产量
            m_stringbiulder.Append('+');
            m_stringbiulder.Append(shareInfo.C_ProduceMoneyNum);
            m_stringbiulder.Append('/');
            m_stringbiulder.Append(Helper.IntSecondsToSingleDHString(shareInfo.C_ProduceMoneyNeedMinutes * 60));
        }
        else
        {
            m_stringbiulder.Append('+');
            m_stringbiulder.Append(CurInfo.ProductGold);
            m_stringbiulder.Append('/');
            m_stringbiulder.Append(Helper.IntSecondsToSingleDHString(CurInfo.CostTime));
        }
        CarInfoItem.CurCarProductivity.text = m_stringbiulder.ToString();

        UIHelper.ShowStars(CarInfoItem.CarStarLevel.transform, shareInfo.StarLevel, DataStyle.ShowStarType.CarStar);

        //类型
        CarInfoItem.CurCarType.text = LanguageConfig.GetText(Helper.GetCarTypeID(DescribeInfo.CarType));
		#endregion

        // Keeps the equipment slot icons in step with the car just shown.
        RefreshCarHole(id);
	}

	private void RefreshCarPrice()
	{
		int id = mScenceMain.CurCarModelID;
		// The mall entry is read before the IsSell check, so the car ID must be in
		// MallGoodsInfoDic even when it is not for sale.
		dataprotocol.CntGoodsMallInfo mCntGoodsMallInfo = mGameData.MallGoodsInfoDic[id];
		KartDescribeInfo DescribeInfo = KartConfig.GetKartDescribeInfo (id);
		if (DescribeInfo.IsSell) 
		{
			CurCarPrice.text =mCntGoodsMallInfo.CurrPrice.ToString();
			// Cash prices show goods 1's icon and any other money type shows goods 2's icon.
			CarCostIcon.spriteName = mCntGoodsMallInfo.MoneyType == protocol.EnumMoneyType.EMT_Cash?GoodsConfig.GetGoodsInfo(1).Icon:GoodsConfig.GetGoodsInfo(2).Icon;
			NeedFragmentNum.text = DescribeInfo.ExChangeNum.ToString();
		}
		else 
		{
			// Cars not for sale show text 100224 in both the price and fragment labels.
			string text = LanguageConfig.GetText(100224);
			NeedFragmentNum.text = text;
			CurCarPrice.text = text;
		}

	}

	private void IsNeedBuyCar()
	{
		// Owned cars get the management buttons and a hidden resource bar; any other state gets
		// the buy and exchange buttons, the resource bar and a price refresh.
		DataStyle.CarState State = mGameData.TotalCarInfoDic[mScenceMain.CurCarModelID].State;
		if(State == DataStyle.CarState.Have)
		{
			CarDressBtn.SetActive(true);
			UpCarLevelBtn.SetActive(true);
			UpCarStarBtn.SetActive(true);
			EquipParts.SetActive(true);
			NeedBuyCarBtn.SetActive(false);
			ExChangeCarBtn.SetActive(false);

            ResourceInfo.SetActive(false);

		}
		else 
		{
			CarDressBtn.SetActive(false);
			UpCarLevelBtn.SetActive(false);
			UpCarStarBtn.SetActive(false);
			EquipParts.SetActive(false);
			NeedBuyCarBtn.SetActive(true);
			ExChangeCarBtn.SetActive(true);

            ResourceInfo.SetActive(true);

			RefreshCarPrice();
		}
	}

	private void BuyCar(int carid)
	{
		// Same flow as every request here: skip while IsOperating, return if ScenceMain rejects
		// the request, otherwise register the result handlers.
		if(IsOperating)return;
		if (!mScenceMain.BuyCar(carid)) 
		{
			return;
		}
		CurOnOperateOK = OnBuyCarOk;
		CurOnOperateFail = DefaultOperateFail;
	}

	/// <summary>
	/// Refreshes the card, then swaps the buy buttons for the management ones, then updates the
	/// balances.
	/// </summary>
	void OnBuyCarOk()
	{
        UIHelper.PopPromptMessage(100019, DataStyle.TextType.None);
		RefreshCarInfo ();
		IsNeedBuyCar ();
		RefreshResourceInfo ();
        MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_buy);
	}

	#endregion

    #region Part_2_配角界面

    /// <summary>
    /// Reuses the tab handler so the delegates are rebound on each entry to Part 2.
    /// </summary>
    private void Part_2_DecorateInit()
    {
        switch (curDecoratePart)
        {
            case DecoratePart.Role:
                ChangeDecoratePartBtn("Part1");
                break;
            case DecoratePart.Hat:
                ChangeDecoratePartBtn("Part2");
                break;
            default:
                break;
        }
    }
    private void IsNeedBuyRole()
    {
        // An owned role that is not equipped shows the equip button, an equipped one shows neither
        // button, and an unowned one shows the buy button and its price.
        if (mGameData.UserRoleList.Contains(mScenceMain.CurDriverModelID))
        {
            if (mScenceMain.CurDriverModelID != mGameData.PlayerRoleID)
            {
                ExChangeRoleBtn.SetActive(true);
            }
            else
            {
                ExChangeRoleBtn.SetActive(false);
            }
            NeedBuyRoleBtn.SetActive(false);
        }
        else
        {
            ExChangeRoleBtn.SetActive(false);
            NeedBuyRoleBtn.SetActive(true);
            RefreshRolePric();
        }
        RefreshRoleIndex();
    }
    /// <summary>
    /// Same logic as IsNeedBuyRole, but ownership comes from UserDressList and the comparison is
    /// against PlayerHatID, using the same buttons.
    /// </summary>
    private void IsNeedBuyHat()
    {
        if (mGameData.UserDressList.Contains(mScenceMain.CurHatModelID))
        {
            if (mScenceMain.CurHatModelID != mGameData.PlayerHatID)
            {
                ExChangeRoleBtn.SetActive(true);
            }
            else
            {
                ExChangeRoleBtn.SetActive(false);
            }
            NeedBuyRoleBtn.SetActive(false);
        }
        else
        {
            ExChangeRoleBtn.SetActive(false);
            NeedBuyRoleBtn.SetActive(true);
            RefreshHatPric();
        }
        RefreshHatIndex();
    }
    private void RefreshRoleIndex()
    {
        System.Text.StringBuilder text = new System.Text.StringBuilder();
        // Shows the ID less 2000 over MaxRoleID less 2000; for example IDs 2003 and 2008 give
        // "3/8".
        text.Append(mScenceMain.CurDriverModelID-2000);
        text.Append('/');
        text.Append(GoodsConfig.MaxRoleID - 2000);
        this.CurRoleNum.text = text.ToString();
        // Roles show no description; RefreshHatIndex turns it on for hats.
        CurRoleDes.gameObject.SetActive(false);
    }
    private void RefreshHatIndex()
    {
        System.Text.StringBuilder text = new System.Text.StringBuilder();
        // Same indexing with 4000 as the offset; for example 4002 of 4006 gives "2/6".
        text.Append(mScenceMain.CurHatModelID - 4000);
        text.Append('/');
        text.Append(GoodsConfig.MaxHatID - 4000);
        this.CurRoleNum.text = text.ToString();
        CurRoleDes.gameObject.SetActive(true);
        // The description joins the localized hat name with its goods description, so
        // CurHatModelID must be a key of DriverDressInfoDic.
        CurRoleDes.text = LanguageConfig.GetText(GoodsConfig.DriverDressInfoDic[mScenceMain.CurHatModelID].Hole.NameID) + GoodsConfig.DriverDressInfoDic[mScenceMain.CurHatModelID].Hole.GoodsDes;
    }
    private void RefreshRolePric()
    {
        int id = mScenceMain.CurDriverModelID;

        Debuger.Log(id);
        // The previewed role must have an entry in MallGoodsInfoDic.
        dataprotocol.CntGoodsMallInfo mCntGoodsMallInfo = mGameData.MallGoodsInfoDic[id];
        CurRolePrice.text = mCntGoodsMallInfo.CurrPrice.ToString();
        RoleCostIcon.spriteName = mCntGoodsMallInfo.MoneyType == protocol.EnumMoneyType.EMT_Cash ? GoodsConfig.GetGoodsInfo(1).Icon : GoodsConfig.GetGoodsInfo(2).Icon;
    }
    private void RefreshHatPric()
    {
        int id = mScenceMain.CurHatModelID;
        Debuger.Log(id);
        dataprotocol.CntGoodsMallInfo mCntGoodsMallInfo = mGameData.MallGoodsInfoDic[id];
        CurRolePrice.text = mCntGoodsMallInfo.CurrPrice.ToString();
        RoleCostIcon.spriteName = mCntGoodsMallInfo.MoneyType == protocol.EnumMoneyType.EMT_Cash ? GoodsConfig.GetGoodsInfo(1).Icon : GoodsConfig.GetGoodsInfo(2).Icon;
    }

    private void BuyRole(int roleid)
    {
        if (IsOperating)
            return;
        // A role is bought as a single unit of goods through BuyGoods.
        if (!mScenceMain.BuyGoods(roleid, 1))
        {
            return;
        }
        CurOnOperateOK = OnBuyRoleOk;
        CurOnOperateFail = DefaultOperateFail;
    }
    private void BuyHat(int hatid)
    {
        if (IsOperating)
            return;
        if (!mScenceMain.BuyGoods(hatid, 1))
        {
            return;
        }
        CurOnOperateOK = OnBuyHatOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    void OnBuyRoleOk()
    {
        UIHelper.PopPromptMessage(100019, DataStyle.TextType.None);
        // The buttons are recomputed first so the bought role shows as owned.
        IsNeedBuyRole();
        RefreshResourceInfo();
        MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_buy);
    }
    void OnBuyHatOK()
    {
        UIHelper.PopPromptMessage(100019, DataStyle.TextType.None);
        IsNeedBuyHat();
        RefreshResourceInfo();
        MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_buy);
    }

    void ChangeRole()
    {
        if (IsOperating)
            return;
        // No ID is passed from here; the request takes no argument.
        if (!mScenceMain.RequstChangRole())
        {
            return;
        }
        CurOnOperateOK = OnChangeRoleOK;
        CurOnOperateFail = DefaultOperateFail;
    }
    void ChangeHat()
    {
        if (IsOperating)
            return;
        if (!mScenceMain.RequstChangHat())
        {
            return;
        }
        CurOnOperateOK = OnChangeHatOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    void OnChangeRoleOK()
    {
        UIHelper.PopPromptMessage(100184, DataStyle.TextType.None);
    }
    void OnChangeHatOK()
    {
        UIHelper.PopPromptMessage(100278, DataStyle.TextType.None);
    }
    #endregion

    #region Part_3_车库选配界面

    private void Part_3_GarageInit()
	{
		// Part 3 only needs the wallpaper buttons and price brought up to date.
		IsNeedBuyWallPaper ();
	}
	
	private void RefreshWallPaperPric()
	{
		int id = mScenceMain.CurWallPaperID;
		
		dataprotocol.CntGoodsMallInfo mCntGoodsMallInfo = mGameData.MallGoodsInfoDic [id];
		CurWallPaperPrice.text = mCntGoodsMallInfo.CurrPrice.ToString();
		WallPaperCostIcon.spriteName = mCntGoodsMallInfo.MoneyType == protocol.EnumMoneyType.EMT_Cash?GoodsConfig.GetGoodsInfo(1).Icon:GoodsConfig.GetGoodsInfo(2).Icon;
	}
	
	private void IsNeedBuyWallPaper()
	{
		// An owned wallpaper that is not equipped shows the equip button, the equipped one shows
		// neither, and an unowned one shows the buy button and its price.
		if (mGameData.UserWallPaperList.Contains (mScenceMain.CurWallPaperID)) 
		{
			if(mScenceMain.CurWallPaperID != mGameData.WallPaperID)
			{
				ChangeWallPaperBtn.SetActive (true);
			}
			else 
			{
				ChangeWallPaperBtn.SetActive (false);
			}
			NeedBuyWallPaperBtn.SetActive (false);
		} 
		else 
		{
			ChangeWallPaperBtn.SetActive(false);
			NeedBuyWallPaperBtn.SetActive (true);
			RefreshWallPaperPric ();
		}
		RefreshWallPaperIndex ();
	}

	private void RefreshWallPaperIndex()
	{
		System.Text.StringBuilder text = new System.Text.StringBuilder();
		// Shows the ID less 35000 over MaxWallPaperID less 35000; for example 35004 of 35010 gives
		// "4/10".
		text.Append(mScenceMain.CurWallPaperID - 35000);
		text.Append('/');
		text.Append(GoodsConfig.MaxWallPaperID - 35000);
		CurWallPaperNum.text = text.ToString();
	}
	
	private void BuyWallPaper(int wallpaperid)
	{
		if(IsOperating)return;
		if (!mScenceMain.BuyGoods(wallpaperid,1)) 
		{
			return;
		}
		CurOnOperateOK = OnBuyWallPaperOk;
		CurOnOperateFail = DefaultOperateFail;
	}
	
	void OnBuyWallPaperOk()
	{
        UIHelper.PopPromptMessage(100019, DataStyle.TextType.None);
		IsNeedBuyWallPaper ();	
		RefreshResourceInfo ();
        MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_buy);
	}

	void ChangWallPaper()
	{
		if(IsOperating)return;
		if(!mScenceMain.RequstChangWallPaper())
		{
			return;
		}
		CurOnOperateOK = OnChangWallPaperOK;
		CurOnOperateFail = DefaultOperateFail;
	}
	
	void OnChangWallPaperOK()
	{
		// The previewed wallpaper is now the equipped one, so its equip button is hidden.
		ChangeWallPaperBtn.SetActive(false);
        UIHelper.PopPromptMessage(100156, DataStyle.TextType.None);
	}

	#endregion

	#region Part_4_车漆选配界面

	private void PanelPart_4_PaintingInit()
	{
        int num = 0;
		// The chosen colour starts as the car's saved colour, so the price label shows that colour
		// first.
		CurColourID = GameData.instance.TotalCarInfoDic[mScenceMain.CurCarModelID].Color;
		RefreshColorPrice ();
		// With no goods 99002 in the dictionary, the count stays 0 and shows "0/1".
		if(mGameData.UserGoodsInfoDic.ContainsKey(99002))
		{
			//有改色卡拿取改色卡的数量
            num = mGameData.UserGoodsInfoDic[99002].Num;
		}
		ChangColorCardNum.text = num + "/1";

        CurCarMaterials.Clear();
        // Renderer.materials gives instanced materials, so the shader swap and slider changes act
        // on this model only.
        Renderer[] renderers = mScenceMain.CurCarModel.GetComponentsInChildren<Renderer>();
		for (int i = 0; i < renderers.Length; i++) 
		{
			CurCarMaterials.AddRange(renderers[i].materials);	
		}
		for (int i = 0; i < CurCarMaterials.Count; i++) 
		{
			// Only materials on a different shader are switched to the HSL shader; materials
			// already on it keep their own values.
			if(CurCarMaterials[i].shader.name != "Custom/ReflectiveDiffuseHSL")
			{
				CurCarMaterials[i].shader = Shader.Find("Custom/ReflectiveDiffuseHSL");
			}
			// These are overwritten on each pass, so the sliders end up showing the last
			// material's values.
			Cur_HValue = CurCarMaterials[i].GetFloat("_Hue");
			Cur_SValue = CurCarMaterials[i].GetFloat("_Saturation");
			Cur_LValue = CurCarMaterials[i].GetFloat("_Lightness");
		}
		// Inverse of the slider handlers: hue 90 gives 90/360 + 0.5 = 0.75, and saturation -180
		// gives -180/720 + 0.5 = 0.25.
		Slider_H.value = (Cur_HValue / 360f) + 0.5f;
		Slider_S.value = (Cur_SValue / 720f)+ 0.5f;
		Slider_L.value = (Cur_LValue / 720f) + 0.5f;
		// The int cast truncates toward zero, so 45.7 shows as "45" and -45.7 as "-45".
		Slider_H_Value.text = ((int)Cur_HValue).ToString();
		Slider_S_Value.text = ((int)Cur_SValue).ToString();
		Slider_L_Value.text = ((int)Cur_LValue).ToString();
		PanelParts.SetActive(false);
	}
	private void RefreshColorPrice()
	{
		DataStyle.CarColor ColorInfo = ColorConfig.GetCarColorInfo (CurColourID);
		// Only cash and gold set an icon; any other money type leaves the previous sprite.
		switch (ColorInfo.MoneyType) 
		{
			case protocol.EnumMoneyType.EMT_Cash:
				CurColorMoneyType.spriteName = "cash_icon";
				break;
			case protocol.EnumMoneyType.EMT_Gold:
				CurColorMoneyType.spriteName = "gold_icon";
				break;
		}
		CurColourPrice.text = ColorInfo.ColorPrice.ToString ();
	}
	/// <summary>
	/// Only previews the colour on the model and updates the price; the saved colour in GameData
	/// changes only after ChangeCarColor succeeds.
	/// </summary>
	private void TrialCarColour(int id)
	{
		CurColourID = id; 
		int CurCarModelID = mScenceMain.CurCarModelID;
		RefreshColorPrice ();
		KartDescribeInfo KartInfo = KartConfig.GetKartDescribeInfo (CurCarModelID);
		Helper.SetCarColour (mScenceMain.CurCarModel, id, !KartInfo.IsBlack);
	}

	/// <summary>
	/// Zeroes hue, saturation and lightness on the collected materials and centres the sliders at
	/// 0.5, which maps back to 0.
	/// </summary>
	private void ResetCarColor()
	{
		for (int i = 0; i < CurCarMaterials.Count; i++) 
		{
			CurCarMaterials[i].SetFloat("_Hue",0);
			CurCarMaterials[i].SetFloat("_Saturation",0);
			CurCarMaterials[i].SetFloat("_Lightness",0);
		}
		Slider_H.value = 0.5f;
		Slider_S.value = 0.5f;
		Slider_L.value = 0.5f;
		Slider_H_Value.text = "0";
		Slider_S_Value.text = "0";
		Slider_L_Value.text = "0";
	}
	/// <summary>
	/// Reapplies the car's saved colour ID to the current model, undoing trial colours.
	/// </summary>
	private void ResetCarColor(int carid)
	{
		int colorid = GameData.instance.TotalCarInfoDic [carid].Color;
		Helper.SetCarColour (mScenceMain.CurCarModel, colorid, !KartConfig.GetKartDescribeInfo(carid).IsBlack);
	}

	private void RandomCarColour()
	{
		if(IsOperating)return;

		if(!mScenceMain.RandomRacingCarColor())
		{
			return;
		}
		CurOnOperateOK = OnRandomCarColourOK;
		CurOnOperateFail = DefaultOperateFail;
	}
	/// <summary>
	/// Recounts goods 99002 after the random change; when it is not in the dictionary, the balances
	/// are refreshed instead.
	/// </summary>
	private void OnRandomCarColourOK()
	{
		int num = 0;
		if(mGameData.UserGoodsInfoDic.ContainsKey(99002))
		{
            num = mGameData.UserGoodsInfoDic[99002].Num;
		}
		else 
		{
			RefreshResourceInfo();
		}
		ChangColorCardNum.text = num + "/1";

		DataStyle.CarShareInfo shareInfo = mGameData.TotalCarInfoDic [mScenceMain.CurCarModelID];
		// Reads the colour now saved for the car, so the dialog reports the gain of the new
		// colour.
		DataStyle.CarColor mCarColor = ColorConfig.GetCarColorInfo (shareInfo.Color);
		string text = string.Format(LanguageConfig.GetText(100169), mCarColor.GainValue);
        // Single-button dialog with no handlers.
        UIHelper.OpenMessageBox(text, (OnBoxFunc)null, (OnBoxFunc)null, MessageBtnType.eMBT_Single, true);
		RefreshCarInfo ();
	}

	private void ChangeCarColor()
	{
		if(IsOperating)return;
		
		// Sends the colour last picked through TrialCarColour or the saved colour set on entering
		// Part 4.
		if(!mScenceMain.ChangeRacingCarColor(CurColourID))
		{
			return;
		}
		CurOnOperateOK = OnChangeRacingCarColorOK;
		CurOnOperateFail = DefaultOperateFail;
	}
	private void OnChangeRacingCarColorOK()
	{
		RefreshResourceInfo ();
        UIHelper.PopPromptMessage(100169, DataStyle.TextType.None);

		DataStyle.CarShareInfo shareInfo = mGameData.TotalCarInfoDic [mScenceMain.CurCarModelID];
		DataStyle.CarColor mCarColor = ColorConfig.GetCarColorInfo (shareInfo.Color);
		string text = string.Format(LanguageConfig.GetText(100169), mCarColor.GainValue);
        UIHelper.OpenMessageBox(text, (OnBoxFunc)null, (OnBoxFunc)null, MessageBtnType.eMBT_Single, true);
		RefreshCarInfo ();
	}

	private void ChangeCarColor_H()
	{
		// Slider 0.75 gives (0.75 - 0.5) * 360 = 90; the ends 0 and 1 give -180 and 180.
		Cur_HValue = (Slider_H.value - 0.5f) * 360f;
		for (int i = 0; i < CurCarMaterials.Count; i++) 
		{
			CurCarMaterials[i].SetFloat("_Hue",Cur_HValue);
		}
		Slider_H_Value.text = ((int)Cur_HValue).ToString();
	}
	private void ChangeCarColor_S()
	{
		// Twice the hue scale: slider 0.25 gives -180, and the range is -360 to 360.
		Cur_SValue = (Slider_S.value - 0.5f) * 720f;
		for (int i = 0; i < CurCarMaterials.Count; i++) 
		{
			CurCarMaterials[i].SetFloat("_Saturation",(Slider_S.value - 0.5f) * 720f);
		}
		Slider_S_Value.text = ((int)Cur_SValue).ToString();
	}
	private void ChangeCarColor_L()
	{
		// Same mapping as saturation; for example slider 1 gives 360.
		Cur_LValue = (Slider_L.value - 0.5f) * 720f;
		for (int i = 0; i < CurCarMaterials.Count; i++) 
		{
			CurCarMaterials[i].SetFloat("_Lightness",(Slider_L.value - 0.5f) * 720f);
		}
		Slider_L_Value.text = ((int)Cur_LValue).ToString();
	}
	#endregion
	
	#region Part_5_选择竞速车对话框初始化
	private void PanelPart_5_ChoseCarInit()
	{
		// Hides the shared panels and moves the buy button under Part 5 before the mode checks.
		PanelParts.SetActive(false);
		NeedBuyCarBtn.transform.parent = PanelPart_5.transform;
		mScenceMain.EquipHoleValuesInit ();
		// Outside daily racing the player can switch cars and see the equipment slots; in daily
		// racing both the arrows and the slots are hidden and the car is left as it is.
		if(mRaceDataManager.CurRaceMode != DataStyle.RaceModeType.DailyRacing)
		{
			// When ChangToBestFitCar returns false, the slots are refreshed for the current car
			// here.
			if(!mScenceMain.ChangToBestFitCar())
			{
				RefreshCarHole(mScenceMain.CurCarModelID);
			}
			ChangLastCarButton.SetActive (true);
			ChangNextCarButton.SetActive (true);
			CarHoleList.SetActive (true);
			IsNeedBuyCar ();
		}
		else 
		{
			CarHoleList.SetActive(false);
			ChangLastCarButton.SetActive (false);
			ChangNextCarButton.SetActive (false);
		}
	} 
	private void RefreshCarHole(int carid)
	{
		GarageKartHoleItem mItem;
		DataStyle.CarShareInfo mCarInfo = mGameData.TotalCarInfoDic[carid];
		// Fills the first four slots: an equipped part shows its goods icon, an empty slot shows
		// the default icon for its part, and an unknown part gets an empty sprite name.
		for(int i = 0; i< 4; i++)
        {
            mItem = KartHoleUIList[i];
            string icon;
            if (mCarInfo.CarEquipDic.ContainsKey(mItem.EquipPart))
            {
                GoodsInfo mGoodsInfo = GoodsConfig.GetGoodsInfo(mCarInfo.CarEquipDic[mItem.EquipPart].EquipmentItemID);
                icon = mGoodsInfo.Icon;
            }
            else
            {
                switch (mItem.EquipPart)
                {
                    case protocol.EnumEquipPart.EEP_Wheel:
                        icon = "wheel_icon_1";
                        break;
                    case protocol.EnumEquipPart.EEP_Engine:
                        icon = "engine_icon";
                        break;
                    case protocol.EnumEquipPart.EEP_Exhaust:
                        icon = "exhaust_icon";
                        break;
                    case protocol.EnumEquipPart.EEP_Nitrogen:
                        icon = "n2o_icon";
                        break;
                    default :
                        icon = string.Empty;
                        break;
                } 
                    
            }
            mItem.PropIcon.spriteName =icon;
            // Resizes the sprite to its native pixel size after each icon change.
            mItem.PropIcon.MakePixelPerfect();
        }
        Debuger.Log(mCarInfo.CarEquipDic.Count);
	}
	#region 使用或者卸载商品用接口自动处理, 现在只返回通知装载或卸载
	//通知装备道具
	public void EquipHoleProps(int HoleID, int GoodsID, float Cash, float Gold) { }
	//通知移除道具
	public void DeleteHoleProps(int HoleID, float Cash, float Gold) { }
	#endregion

	private void OnUnlockHoleOK()
	{
		RefreshCarHole(mScenceMain.CurCarModelID);
	}

	void RequestRacing()
	{
		if(IsOperating)return;
		if(!mScenceMain.RequestRacing())
		{
			return;
		}
		CurOnOperateOK = OnRequestRacingOK;
		CurOnOperateFail = DefaultOperateFail;
	}

	void OnRequestRacingOK()
	{
		// Called only from the success handler of RequestRacing.
		mScenceMain.StartGame();
	}
	
	#endregion

	#region Part_6_升级界面

	private void PanelPart_6_UpLevelInit()
	{
		PanelParts.SetActive(false);
		RefreshUpLevelInfo ();
	}

	/// <summary>
	/// The next level is clamped to [1, MaxLevel], so at level 10 of max 10 the next level is also
	/// 10 and no increments are shown.
	/// </summary>
	private void RefreshUpLevelInfo()
	{
		int id = mScenceMain.CurCarModelID;
		int currentLevel = 0;
		int upLevel = 0;
		System.Text.StringBuilder strBuilder;
		DataStyle.CarShareInfo shareInfo = mGameData.TotalCarInfoDic [id];
		KartDescribeInfo carDescribeInfo = KartConfig.GetKartDescribeInfo (id);
		currentLevel = shareInfo.Level;
		upLevel = currentLevel + 1;
		upLevel = Mathf.Clamp(upLevel, 1, carDescribeInfo.MaxLevel);
		//消耗及提升属性
		KartUpLevelInfo kartUpLevelInfo = KartConfig.GetKartUpLevelInfo (id, currentLevel);
		// Passes 0 for the hat where RefreshCarInfo passes CurHatModelID.
		KartInfo currLevelInfo = KartConfig.GetKartInfo (id,currentLevel,shareInfo.StarLevel, mGameData.HasCarLevelTitle, mGameData.HasCarStarTitle, shareInfo.CarEquipDic, shareInfo.Color, 0);
		KartInfo upLevelInfo = KartConfig.GetKartInfo (id,upLevel, shareInfo.StarLevel, mGameData.HasCarLevelTitle, mGameData.HasCarStarTitle, shareInfo.CarEquipDic, shareInfo.Color, 0); 
		KartInfo maxLevelInfo = KartConfig.GetKartInfo (id,carDescribeInfo.MaxLevel);

		#region 等级显示
		CurLevel.text = "Lv."+currentLevel;
		UpLevel.text = "Lv."+upLevel;
		#endregion

		#region 极速
		strBuilder = new System.Text.StringBuilder ();
		strBuilder.Append (currLevelInfo.MaxSpeed);
		if(upLevelInfo.MaxSpeed > currLevelInfo.MaxSpeed)
		{
			// NGUI colour tag: for 200 rising to 210 the label reads "200" plus the coloured
			// "(+10)"; [-] ends the colour.
			strBuilder.Append("[32CD32](+");
			strBuilder.Append(upLevelInfo.MaxSpeed - currLevelInfo.MaxSpeed);
			strBuilder.Append(")[-]");
		}
		CurCarMaxSpeed.text = strBuilder.ToString();
		#endregion
		
		#region 动力
		strBuilder = new System.Text.StringBuilder ();
		strBuilder.Append (currLevelInfo.PowerRating);
		if(upLevelInfo.PowerRating > currLevelInfo.PowerRating)
		{
			strBuilder.Append("[32CD32](+");
			strBuilder.Append(upLevelInfo.PowerRating - currLevelInfo.PowerRating);
			strBuilder.Append(")[-]");
		}
		CurCarPowerRate.text = strBuilder.ToString();

		#endregion

		#region 氮气动力
		strBuilder = new System.Text.StringBuilder ();
		strBuilder.Append (currLevelInfo.No2PowerRating);
		if(upLevelInfo.No2PowerRating > currLevelInfo.No2PowerRating)
		{
			strBuilder.Append("[32CD32](+");
			strBuilder.Append(upLevelInfo.No2PowerRating - currLevelInfo.No2PowerRating);
			strBuilder.Append(")[-]");
		}
		CurCarNo2Power.text = strBuilder.ToString();

		#endregion

		#region 值比例
		// Bars show current-level stats against max-level stats, with no next-level preview.
		CarMaxSpeed.value = currLevelInfo.MaxSpeed / maxLevelInfo.MaxSpeed;
		CarPowerRate.value = currLevelInfo.PowerRating / maxLevelInfo.PowerRating;
		CarNo2Power.value = currLevelInfo.No2PowerRating / maxLevelInfo.No2PowerRating;

		#endregion

		#region 生命
		strBuilder = new System.Text.StringBuilder ();
		strBuilder.Append (currLevelInfo.Life);
		if(upLevelInfo.Life > currLevelInfo.Life)
		{
			strBuilder.Append("[32CD32](+");
			strBuilder.Append(upLevelInfo.Life - currLevelInfo.Life);
			strBuilder.Append(")[-]");
		}
		CurCarLife.text = strBuilder.ToString();
		#endregion
		
		#region 碰撞伤害
		strBuilder = new System.Text.StringBuilder ();
		strBuilder.Append (currLevelInfo.CrashReduceLife);
		if(upLevelInfo.CrashReduceLife > currLevelInfo.CrashReduceLife)
		{
			strBuilder.Append("[32CD32](+");
			strBuilder.Append(upLevelInfo.CrashReduceLife - currLevelInfo.CrashReduceLife);
			strBuilder.Append(")[-]");
		}
		CurCarAttack.text = strBuilder.ToString();
		#endregion
		
		#region 护甲
		strBuilder = new System.Text.StringBuilder ();
		strBuilder.Append (currLevelInfo.Defense);
		if(upLevelInfo.Defense > currLevelInfo.Defense)
		{
			strBuilder.Append("[32CD32](+");
			strBuilder.Append(upLevelInfo.Defense - currLevelInfo.Defense);
			strBuilder.Append(")[-]");
		}
		CurCarDefense.text = strBuilder.ToString();
		#endregion
		
		CarLife.value = currLevelInfo.Life / maxLevelInfo.Life;
		CarDefense.value = currLevelInfo.Defense / maxLevelInfo.Defense;
		CarAttack.value = currLevelInfo.CrashReduceLife / maxLevelInfo.CrashReduceLife;

		CostPatch.text = kartUpLevelInfo.UpLevelNeedPatch.ToString();
		CostGold.text = kartUpLevelInfo.UpLevelNeedGold.ToString();
		// Names the button after the current car ID.
		UpLevelBtn.name = id.ToString ();
	}
	
	private void UpKartLevel(int carid)
	{
		if(IsOperating)return;
		if(!mScenceMain.RequestUpLevelRacingCar(carid))
		{
			return;
		}
		CurOnOperateOK = OnUpKartLevelOK;
		CurOnOperateFail = DefaultOperateFail;
	}
	private void OnUpKartLevelOK()
	{
		// Part 6 is recomputed for the new level, then the balances and car card are updated.
		RefreshUpLevelInfo ();
		RefreshResourceInfo ();
		RefreshCarInfo();

        MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_caruplevel);
	}
	#endregion
	#region Part_7_升星界面
	
	private void PanelPart_7_UpStarInit()
	{
        // The sound plays on every entry, including the re-entry from OnUpKartStarOK.
        MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_levelup);
		int upStarLevel;
		int id = mScenceMain.CurCarModelID;
		System.Text.StringBuilder strBuilder;
		DataStyle.CarShareInfo shareInfo = mGameData.TotalCarInfoDic [id];
		KartDescribeInfo carDescribeInfo = KartConfig.GetKartDescribeInfo (id);
		upStarLevel = shareInfo.StarLevel + 1;
		// Clamped to [1, MaxStar], so at max star both stat sets match and no increments appear.
		upStarLevel = Mathf.Clamp(upStarLevel, 1, carDescribeInfo.MaxStar);
		
		KartInfo currLevelInfo = KartConfig.GetKartInfo (id,shareInfo.Level,shareInfo.StarLevel, mGameData.HasCarLevelTitle, mGameData.HasCarStarTitle, shareInfo.CarEquipDic, shareInfo.Color,0);
		KartInfo upLevelInfo = KartConfig.GetKartInfo (id,shareInfo.Level, upStarLevel, mGameData.HasCarLevelTitle, mGameData.HasCarStarTitle, shareInfo.CarEquipDic, shareInfo.Color,0);
		KartInfo maxLevelInfo = KartConfig.GetKartInfo (id,carDescribeInfo.MaxLevel);

		strBuilder = new System.Text.StringBuilder ();
		strBuilder.Append (currLevelInfo.MaxSpeed);
		if(upLevelInfo.MaxSpeed > currLevelInfo.MaxSpeed)
		{
			strBuilder.Append("[32CD32](+");
			strBuilder.Append(upLevelInfo.MaxSpeed - currLevelInfo.MaxSpeed);
			strBuilder.Append(")[-]");
		}
		UpStarMaxSpeed.text = strBuilder.ToString();
		UpStarCarMaxSpeed.value = currLevelInfo.MaxSpeed / maxLevelInfo.MaxSpeed;

		strBuilder = new System.Text.StringBuilder ();
		strBuilder.Append (currLevelInfo.CrashReduceLife);
		if(upLevelInfo.CrashReduceLife > currLevelInfo.CrashReduceLife)
		{
			strBuilder.Append("[32CD32](+");
			strBuilder.Append(upLevelInfo.CrashReduceLife-currLevelInfo.CrashReduceLife);
			strBuilder.Append(")[-]");
		}
		UpStarAttack.text = strBuilder.ToString();
		UpStarCarAttack.value = currLevelInfo.CrashReduceLife / maxLevelInfo.CrashReduceLife;


        UIHelper.ShowStars(CarStarLevel, shareInfo.StarLevel, DataStyle.ShowStarType.CarStar);    
        #region 赛车升星特效
		// Switches to the car camera and hides the button and info panels; ExitUpKartStarPart
		// reverses all four settings.
		mSmoonthCamera.SelfCamera.enabled = false;
		mSmoonthCamera.CarCamera.enabled = true;
		PanelBtns.SetActive(false);
		PanelInfo.SetActive(false);

        #endregion

    }
    void UpKartStar(int carid)
	{
		if(IsOperating)return;
		if(!mScenceMain.RequestCarUpStarLevel(carid))
		{
			return;
		}
		CurOnOperateOK = OnUpKartStarOK;
		CurOnOperateFail = DefaultOperateFail;
	}
	private void OnUpKartStarOK()
	{
		RefreshCarInfo ();
		RefreshResourceInfo ();

		// Re-entering Part 7 recomputes the preview from the new star level.
		ChangePanelPart(DataStyle.PanelShowPart.Part_7,false);
	}
	private void ExitUpKartStarPart()
	{
		// The part switches first, then the camera and panels are restored.
		ChangePanelPart (DataStyle.PanelShowPart.Part_1);
		mSmoonthCamera.SelfCamera.enabled = true;
		mSmoonthCamera.CarCamera.enabled = false;
		PanelBtns.SetActive(true);
		PanelInfo.SetActive(true);
	}

	#endregion

	#region 合成码无限取赛车（OK）

	private void RequestComposeRacingCar(int carid)
	{
		if(IsOperating)return;
		if(!mScenceMain.RequestComposeRacingCar (carid))
		{
			return;
		}
		CurOnOperateOK = OnRequestComposeRacingCarOK;
		CurOnOperateFail = DefaultOperateFail;
	}

    void OnRequestComposeRacingCarOK()
    {
        // Same follow-up as a purchase: prompt, card, buttons, balances and sound.
        UIHelper.PopPromptMessage(100019, DataStyle.TextType.None);
        RefreshCarInfo();
        IsNeedBuyCar();
        RefreshResourceInfo();
        MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_buy);
    }

    #endregion

    #region 赛车命名
    /// <summary>
    /// Returns false when busy or when ScenceMain rejects the name, and true once the handlers are
    /// registered.
    /// </summary>
    bool ChangeCarName()
    {
        if(IsOperating)return false;
        // Reads the first input field of the message box.
        string value = mMessageBoxUIManager.MesInputs[0].value;
        if(!mScenceMain.ChangeCarName(value))
        {
            return false;
        }
        CurOnOperateOK = OnChangeCarNameOK;
        CurOnOperateFail = OnChangeCarNameFail;
        return true;
    }
    void OnChangeCarNameOK()
    {
        RefreshCarInfo();
        UIHelper.PopPromptMessage(100253, DataStyle.TextType.None);
    }
    /// <summary>
    /// Logs the error string and shows prompt 100254.
    /// </summary>
    void OnChangeCarNameFail(string err)
    {
        Debuger.Log(err);
        UIHelper.PopPromptMessage(100254, DataStyle.TextType.None);
    }
    #endregion

}
