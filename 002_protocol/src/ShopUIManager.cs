/*
 * Drives a four-tab shop window: props bought with in-game money, a second item tab, cash top-ups,
 * and timed daily draws with an equipment-convert action. OnStartInit builds a fixed pool of rows
 * for each tab by cloning template items once. OnOpen resets every tab to page 1 and opens on
 * Part_4. Switching tabs or pages refills the pooled rows from game data and hides any rows left
 * over. Buttons reach this instance through the static ShopUIBtn.Manager, and purchase or draw
 * requests go to the scene logic handler, with success and failure callbacks set only after a
 * request is accepted.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using dataprotocol;
using protocol;

public class ShopUIManager : BaseUIManager
{
	public GameObject ShopPanel;
	public UIPlayTween ShopTween;
	
	/// <summary>
	/// Template row for Part_1 to Part_3. PanelItemsInit changes its settings before each clone, so
	/// clones inherit whatever the template holds at that moment.
	/// </summary>
	public ShopUIItem ShopItem;
	
	/// <summary>
	/// Template row cloned by MarketItemsInit for the Part_4 daily-draw list.
	/// </summary>
	public ShopMarketUIItem MarketItem;
	
	public GameObject PanelPart_1;
	public GameObject PanelPart_2;
	public GameObject PanelPart_3;
	public GameObject PanelPart_4;
	
	public Transform PanelPart_1List;
	public Transform PanelPart_2List;
	public Transform PanelPart_3List;
	public Transform PanelPart_4List;
	
	public UIScrollView Part_1ScrollView;
	public UIScrollView Part_2ScrollView;
	public UIScrollView Part_3ScrollView;
	public UIScrollView Part_4ScrollView;
	
	public GameObject LastPart_1PageBtn;
	public GameObject NextPart_1PageBtn;
	public GameObject LastPart_2PageBtn;
	public GameObject NextPart_2PageBtn;
	public GameObject LastPart_3PageBtn;
	public GameObject NextPart_3PageBtn;
	public GameObject LastPart_4PageBtn;
	public GameObject NextPart_4PageBtn;
	
	public GameObject DrawExplain;
	
	public UILabel Part_1Page;
	public UILabel Part_2Page;
	public UILabel Part_3Page;
	public UILabel Part_4Page;
	
	public List<UIToggle> PanelToggles;

	/// <summary>
	/// Pooled rows per tab. Each of Part_1 to Part_3 gets GameDefine.ItemOffset rows. Part_4 gets
	/// an empty list here because its rows live in MarketItemList.
	/// </summary>
	private Dictionary<DataStyle.PanelShowPart, List<ShopUIItem>> PanelItemsDic;
	
	
	private List<ShopMarketUIItem> MarketItemList;
	
	/// <summary>
	/// The Part_4 rows filled on the current page, in display order. Row i matches entry
	/// (CurPart_4Page - 1) * ItemOffset + i of DailyDrawInfoList, and MarketItemsUpdate depends on
	/// that alignment.
	/// </summary>
	private List<ShopMarketUIItem> NeedUpdateItems;
	
	/// <summary>
	/// Copy of the user's daily-draw dictionary, refilled on each RefreshMarketItems so paging and
	/// per-frame timers index the same order.
	/// </summary>
	private List<CntUserDailyDrawInfo> DailyDrawInfoList;
	
	/// <summary>
	/// Page numbers are 1-based once PageDataInit has run. Each total page count is recomputed on
	/// every refresh of its tab.
	/// </summary>
	private int CurPart_1Page = 0;
	
	private int Part_1TotalPage = 0;
	
	private int CurPart_2Page = 0;
	
	private int Part_2TotalPage = 0;
	
	private int CurPart_3Page = 0;
	
	private int Part_3TotalPage = 0;
	
	private int CurPart_4Page = 0;
	
	private int Part_4TotalPage = 0;
	
	/// <summary>
	/// Holds the goods id between the buy button and the confirmation box, because the box's
	/// callback BuyGoods takes no arguments.
	/// </summary>
	private int curBuyGoodsID = 0;
	
	GameData mGameData;
	
	GameTimeManager mGameTimeManager;
	
	/// <summary>
	/// The byte type passed to OnOperateOK is cast to this enum. Only OnDailyDrawOK is handled, and
	/// other values are ignored.
	/// </summary>
	public enum OperateOKType
	{
		None = 0,
		OnDailyDrawOK = 1
	}
	
	protected override void OnAwakeInit()
	{
		
	}
	
	protected override void OnStartInit()
	{
		mGameData = GameData.instance;
		mGameTimeManager = GameTimeManager.instance;
		
		// Static hook that lets every ShopUIBtn route its click to this instance.
		ShopUIBtn.Manager = this;
		
		PanelItemsDic = new Dictionary<DataStyle.PanelShowPart, List<ShopUIItem>>();
		
		MarketItemList = new List<ShopMarketUIItem>();
		
		NeedUpdateItems = new List<ShopMarketUIItem>();
		
		DailyDrawInfoList = new List<CntUserDailyDrawInfo>();
		
		// Order matters here. Each call changes the shared ShopItem template before cloning, so
		// Part_2 clones keep the cost icon, price pivot and BuyGoodsBtn type that the Part_1 call
		// set.
		PanelItemsInit(DataStyle.PanelShowPart.Part_1);
		PanelItemsInit(DataStyle.PanelShowPart.Part_2);
		PanelItemsInit(DataStyle.PanelShowPart.Part_3);
		PanelItemsInit(DataStyle.PanelShowPart.Part_4);
		
		// PanelPartDic maps each tab to its root object so UIHelper.ChangPanelPart can show one
		// tab and hide the others.
		PanelPartDic.Add(DataStyle.PanelShowPart.Part_1, PanelPart_1);
		PanelPartDic.Add(DataStyle.PanelShowPart.Part_2, PanelPart_2);
		PanelPartDic.Add(DataStyle.PanelShowPart.Part_3, PanelPart_3);
		PanelPartDic.Add(DataStyle.PanelShowPart.Part_4, PanelPart_4);
		
		HideUI();
	}
	
	protected override void OnOpen()
	{
		ShowUI();
		
		PageDataInit();
		
		StartCoroutine(UIHelper.OnWindowOpen(null, ShopTween, null));
		
		// ChangePanelPart returns at once if Part_4 is already the current tab, so that tab is
		// refreshed here instead.
		if( CurPanelPart == DataStyle.PanelShowPart.Part_4 )
		{
			RefreshPanelItems(DataStyle.PanelShowPart.Part_4);
		}
		
		ChangePanelPart(DataStyle.PanelShowPart.Part_4);
	}
	
	protected override void OnClose()
	{
		// The window is shown first so the close tween can play, and HideUI is handed to the close
		// coroutine instead of being called here.
		ShowUI();
		StartCoroutine(UIHelper.OnWindowClose(null, ShopTween, HideUI));
	}
	
	protected override void OnOperateOK<T>(T value, byte type)
	{
		// For OnDailyDrawOK the value is cast with as, so a value of another type reaches
		// OnDailyDrawOK as null.
		OperateOKType Opt = (OperateOKType)type;
		
		switch(Opt)
		{
		case OperateOKType.OnDailyDrawOK:
			OnDailyDrawOK(value as DataStyle.AwardInfo);
			break;
		}
	}
	
	protected override void OnUpdate()
	{
		MarketItemsUpdate();
	}
	
	protected override bool OnBackLastPart()
	{
		return base.OnBackLastPart();
	}
	
	public void ChangPanelPartBtn(string name)
	{
		// The name must match a PanelShowPart member exactly, because Enum.Parse throws on any
		// other string.
		DataStyle.PanelShowPart part = (DataStyle.PanelShowPart)Enum.Parse(typeof(DataStyle.PanelShowPart), name);
		
		ChangePanelPart(part);
	}
	
	public void ChangLastPageBtn()
	{
		ChangLastPage();
	}
	
	public void ChangNextPageBtn()
	{
		ChangNextPage();
	}
	
	public void BuyGoodsBtn(string name)
	{
		// The button name carries the goods id. A name that is not numeric makes int.Parse throw
		// before the box opens.
		curBuyGoodsID = int.Parse(name);
		
		UIHelper.OpenMessageBox(null, new OnBoxFunc(BuyGoods), MessageBoxType.eMBT_Buy, curBuyGoodsID);
	}
	
	public void BuyCashBtn(string name)
	{
		BuyCash(int.Parse(name));
	}
	
	public void DailyDrawBtn(int id)
	{
		DailyDraw(id);
	}
	
	public void ConvertEquipBtn(int id)
	{
		ConvertEquip(id);
	}
	
	public void GetFreeDiamonds()
	{
		Debuger.Log("GetFreeDiamonds");
		// Only starts a reward ad; this class does not grant or count any diamonds.
		AdsManager.Instance.ShowAds(AdsMode.Reward);
	}
	
	private void PageDataInit()
	{
		CurPart_1Page = CurPart_2Page = CurPart_3Page = CurPart_4Page = 1;
	}
	
	private void ChangePanelPart(DataStyle.PanelShowPart Part)
	{
		// Re-selecting the current tab does nothing, so callers that need a refresh of the current
		// tab, such as OnOpen, must call RefreshPanelItems themselves.
		if( Part == CurPanelPart )
		{
			return;
		}
		
		LastPanelPart = CurPanelPart;
		
		// CurPanelPart is updated inside the helper through ref, which is why LastPanelPart is
		// saved just before this call.
		UIHelper.ChangPanelPart(Part, ref CurPanelPart, PanelPartDic, PanelToggles);
		
		RefreshPanelItems(Part);
		
		switch(Part)
		{
		case DataStyle.PanelShowPart.Part_1:
			break;
		case DataStyle.PanelShowPart.Part_2:
			break;
		case DataStyle.PanelShowPart.Part_3:
			break;
		case DataStyle.PanelShowPart.Part_4:
			break;
		case DataStyle.PanelShowPart.Part_5:
			break;
		}
	}
	
	private void PanelItemsInit(DataStyle.PanelShowPart Part)
	{
		GameObject obj = ShopItem.SelfGO;

		PanelItemsDic.Add(Part, new List<ShopUIItem>());
		
		GameObject btn, lastBtn, newGameObj;
		
		Transform tran;
		
		List<ShopUIItem> list = PanelItemsDic[Part];
		
		ShopUIItem item;
		
		switch(Part)
		{
		case DataStyle.PanelShowPart.Part_1:
			{
				tran = PanelPart_1List;
				
				btn = NextPart_1PageBtn;
				
				lastBtn = LastPart_1PageBtn;
				
				// The shared template is changed before the clones are made, so these settings
				// carry over to the rows built for this tab.
				ShopItem.CostIcon.enabled = true;
				
				ShopItem.Price.pivot = UIWidget.Pivot.Left;
				
				ShopItem.Price.transform.localPosition = Vector3.zero;
				
				ShopItem.Button_1.Button = ShopUIBtn.BtnType.BuyGoodsBtn;
				
				ShopItem.DragView.scrollView = Part_1ScrollView;
			}
			break;
		case DataStyle.PanelShowPart.Part_2:
			{
				tran = PanelPart_2List;
				
				btn = NextPart_2PageBtn;
				
				lastBtn = LastPart_2PageBtn;
				
				ShopItem.DragView.scrollView = Part_2ScrollView;
			}
			break;
		case DataStyle.PanelShowPart.Part_3:
			{
				tran = PanelPart_3List;
				
				btn = NextPart_3PageBtn;
				
				lastBtn = LastPart_3PageBtn;
				
				ShopItem.CostIcon.enabled = false;
				
				ShopItem.Price.pivot = UIWidget.Pivot.Center;
				
				ShopItem.Price.transform.localPosition = Vector3.zero;
				
				ShopItem.Button_1.Button = ShopUIBtn.BtnType.BuyCashBtn;
				
				ShopItem.DragView.scrollView = Part_3ScrollView;
			}
			break;
		case DataStyle.PanelShowPart.Part_4:
			{
				MarketItemsInit();
			}
			return;
		default:
			return;
		}
		
		// Rows sit on a slanted line. For example, slopeOffset is (-100 * ItemSlope, -100, 0), so
		// row 0 sits at (15, 140), row 2 sits at (15 - 200 * ItemSlope, -60), and the
		// previous-page button sits one step before row 0 at y = 240.
		float OriginXPos = 15f;
		
		float OriginYPos = 140f;
		
		int lastOffSet = -100;
		
		Vector3 originPos = new Vector3(OriginXPos, OriginYPos, 0);
		
		Vector3 slopeOffset = new Vector3(GameDefine.ItemSlope, 1, 0) * lastOffSet;
		
		lastBtn.transform.localPosition = originPos - slopeOffset;
		
		// The next-page button takes the slot just after the last row, at index ItemOffset.
		btn.transform.localPosition = originPos + GameDefine.ItemOffset * slopeOffset;
		
		for(int i = 0; i < GameDefine.ItemOffset; i++)
		{
			newGameObj = GameObject.Instantiate(obj) as GameObject;
			
			item = newGameObj.GetComponent<ShopUIItem>();
			
			// Alternate rows swap the name color and background sprite, giving a striped list.
			if( i % 2 == 0 )
			{
				item.Name.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_11];
				
				item.Describe.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_10];
				
				item.BackGround.spriteName = "background_9";
			}
			else
			{
				item.Name.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_13];
				
				item.Describe.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_10];
				
				item.BackGround.spriteName = "background_8";
			}
			
			// The clone is parented to the list with a local position. When i is 0 the row sits
			// exactly at originPos.
			item.SelfTF.parent = tran;
			
			item.SelfTF.localPosition = originPos + slopeOffset * i;
			
			list.Add(item);
		}
		
	}
	
	private void RefreshPanelItems(DataStyle.PanelShowPart Part)
	{
		List<ShopUIItem> list = PanelItemsDic[Part];
		List<CntGoodsMallInfo> ItemInfos = new List<CntGoodsMallInfo>();
		
		int CurTPage;
		
		UILabel PageLabel;
		
		UIScrollView DragView;
		
		GameObject LastBtn;
		
		GameObject NextBtn;
		
		int totalPage;
		
		switch(Part)
		{
		case DataStyle.PanelShowPart.Part_1:
			CurTPage = CurPart_1Page;
			PageLabel = Part_1Page;
			DragView = Part_1ScrollView;
			NextBtn = NextPart_1PageBtn;
			LastBtn = LastPart_1PageBtn;
			
			ItemInfos = mGameData.MallPropsGoodsList;
			
			// Ceiling division. For example, if ItemOffset were 4, 9 entries would give 2 full
			// pages plus 1 entry, so 3 pages, and 8 entries would give exactly 2 pages.
			if (ItemInfos.Count % GameDefine.ItemOffset == 0)
			{
				totalPage = Part_1TotalPage = ItemInfos.Count / GameDefine.ItemOffset;
			}
			else
			{
				totalPage = Part_1TotalPage = ItemInfos.Count / GameDefine.ItemOffset + 1;
			}
			break;
		case DataStyle.PanelShowPart.Part_2:
			CurTPage = CurPart_2Page;
			PageLabel = Part_2Page;
			DragView = Part_2ScrollView;
			NextBtn = NextPart_2PageBtn;
			LastBtn = LastPart_2PageBtn;
			
			if (ItemInfos.Count % GameDefine.ItemOffset == 0)
			{
				totalPage = Part_2TotalPage = ItemInfos.Count / GameDefine.ItemOffset;
			}
			else
			{
				totalPage = Part_2TotalPage = ItemInfos.Count / GameDefine.ItemOffset + 1;
			}
			break;
		case DataStyle.PanelShowPart.Part_3:
			CurTPage = CurPart_3Page;
			PageLabel = Part_3Page;
			DragView = Part_3ScrollView;
			NextBtn = NextPart_3PageBtn;
			LastBtn = LastPart_3PageBtn;
			
			// The Part_3 rows come from the diamond config, converted to the same mall-info shape
			// so one fill loop can serve Part_1 to Part_3.
			ItemInfos = DataConvert.DiamondInfo2C(DiamondsInfoConfig.DiamondInfos);
			
			if (ItemInfos.Count % GameDefine.ItemOffset == 0)
			{
				totalPage = Part_3TotalPage = ItemInfos.Count / GameDefine.ItemOffset;
			}
			else
			{
				totalPage = Part_3TotalPage = ItemInfos.Count / GameDefine.ItemOffset + 1;
			}
			break;
		case DataStyle.PanelShowPart.Part_4:
			RefreshMarketItems();
			return;
		default:
			return;
		}
		
		// Without pooled rows there is nothing to fill, and the page label and buttons are left as
		// they were.
		if (list.Count == 0) return;

		int count = 0;

		// This is the index window for the current page. For example, with page 2 and ItemOffset
		// 4, entries 4 to 7 are shown, and count maps them to rows 0 to 3.
		int downBoundry = (CurTPage - 1) * GameDefine.ItemOffset;

		int upBoundry = CurTPage * GameDefine.ItemOffset;
		
		Debuger.Log(string.Format("商店总数：{0}当前页数：{1}总页数：{2}", ItemInfos.Count, CurTPage, totalPage));
		
		ShopUIItem tSUIItem;
		
		for(int i = 0; i < ItemInfos.Count; i++)
		{
			if (i < downBoundry || i >= upBoundry)
			{
				continue;
			}
			
			StringBuilder strBuilder = new StringBuilder();
			
			StringBuilder strBuilder_2 = new StringBuilder();
			
			CntGoodsMallInfo tGoodItem = ItemInfos[i];
			
			tSUIItem = list[count];
			
			GoodsInfo tGoodInfo = GoodsConfig.GetGoodsInfo(tGoodItem.GoodsID);
			
			tSUIItem.SelfGO.SetActive(true);

			// Goods 1 gets special handling. Its name is prefixed with the quantity, and its price
			// shows a currency prefix chosen by language. The row is named by the quantity instead
			// of the id.
			if (tGoodItem.GoodsID == 1)
			{
				strBuilder.Append(tGoodItem.Num);
				
				if (GameData.LocalLanguage == DataStyle.ELanguage.China)
				{
					strBuilder_2.Append("CNY ");
				}
				else
				{
					strBuilder_2.Append("USD ");
				}
				
				strBuilder_2.Append(tGoodItem.CurrPrice);

				tSUIItem.SelfGO.name = tGoodItem.Num.ToString();
				
				tSUIItem.Describe.text = LanguageConfig.GetText(100273);
				
				tSUIItem.Price.text = strBuilder_2.ToString();
			}
			else
			{
				tSUIItem.SelfGO.name = tGoodItem.GoodsID.ToString();
				
				tSUIItem.Describe.text = LanguageConfig.GetText(tGoodInfo.DescribeID);
				
				tSUIItem.Price.text = tGoodItem.CurrPrice.ToString();
			}
			
			// The button takes the row's name so that the id or quantity reaches the BuyGoodsBtn
			// or BuyCashBtn handler as a string for int.Parse.
			tSUIItem.Button_1.name = tSUIItem.SelfGO.name;
			
			strBuilder.Append(LanguageConfig.GetText(tGoodInfo.NameID));
			
			tSUIItem.Icon.spriteName = tGoodInfo.Icon;
			
			// Resizes the icon to its sprite's native size, since icons may differ in size from
			// good to good.
			tSUIItem.Icon.MakePixelPerfect();
			
			tSUIItem.Name.text = strBuilder.ToString();
			
			// The cost icon uses goods 1's icon for cash prices and goods 2's icon for any other
			// money type.
			tSUIItem.CostIcon.spriteName = tGoodItem.MoneyType == protocol.EnumMoneyType.EMT_Cash ? GoodsConfig.GetGoodsInfo(1).Icon : GoodsConfig.GetGoodsInfo(2).Icon;
			
			++count;
		}

		// Pooled rows beyond this page's entries are hidden. On a short last page, or with no
		// data, some or all rows disappear.
		for (int i = count; i < list.Count; i++)
		{
			tSUIItem = list[i];
			
			tSUIItem.SelfGO.SetActive(false);
		}
		
		// When there are no pages, the label is disabled but still gets the text "1/0".
		if (totalPage <= 0)
		{
			PageLabel.enabled = false;
		}
		else
		{
			PageLabel.enabled = true;				
		}
		
		PageLabel.text = CurTPage + "/" + totalPage;
		
		UIHelper.ChangPageBtnShowHide(DragView, LastBtn, NextBtn, CurTPage, totalPage);
	}
	
	
	private void MarketItemsInit()
	{
		ShopMarketUIItem item;
		
		GameObject newGameObj;
		
		float OriginXPos = 15f;
		
		float OriginYPos = 140f;
		
		int lastOffSet = -100;
		
		Vector3 originPos = new Vector3(OriginXPos, OriginYPos, 0);
		
		Vector3 slopeOffset = new Vector3(GameDefine.ItemSlope, 1, 0) * lastOffSet;
		
		// DrawExplain shares the previous-page button's spot, one step above the first row.
		LastPart_4PageBtn.transform.localPosition = originPos - slopeOffset;
		
		DrawExplain.transform.localPosition = originPos - slopeOffset;
		
		NextPart_4PageBtn.transform.localPosition = originPos + GameDefine.ItemOffset * slopeOffset;
		
		for(int i = 0; i < GameDefine.ItemOffset; i++)
		{
			newGameObj = GameObject.Instantiate(MarketItem.SelfGO) as GameObject;
			
			item = newGameObj.GetComponent<ShopMarketUIItem>();
			
			if( i % 2 == 0 )
			{
				item.Name.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_11];
				
				item.Describe.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_10];
				
				item.BackGround.spriteName = "background_9";
			}
			else
			{
				item.Name.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_13];
				
				item.Describe.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_10];
				
				item.BackGround.spriteName = "background_8";
			}
			
			item.SelfTF.parent = PanelPart_4List;
			
			item.SelfTF.localPosition = originPos + slopeOffset * i;
			
			MarketItemList.Add(item);
		}
	}
	
	private void RefreshMarketItems()
	{
		// Refills DailyDrawInfoList from the dictionary before paging. MarketItemsUpdate then
		// indexes this same list each frame.
		Helper.DicToList<int, CntUserDailyDrawInfo>(mGameData.UserDailyDrawInfoDic, ref DailyDrawInfoList);
		
		CntUserDailyDrawInfo tDD_Info;
		
		DailyDrawInfo tDailyDrawInfo;
		
		int count = 0;
		
		int downBoundry = (CurPart_4Page - 1) * GameDefine.ItemOffset;
		
		int upBoundry = CurPart_4Page * GameDefine.ItemOffset;
		
		if (DailyDrawInfoList.Count % GameDefine.ItemOffset == 0)
		{
			Part_4TotalPage = DailyDrawInfoList.Count / GameDefine.ItemOffset;
		}
		else
		{
			Part_4TotalPage = DailyDrawInfoList.Count / GameDefine.ItemOffset + 1;
		}
		
		// Cleared and rebuilt in page order, so that NeedUpdateItems[i] matches entry downBoundry
		// + i.
		NeedUpdateItems.Clear();
		
		string str;
		
		ShopMarketUIItem newItem;
		
		for(int i = 0; i < DailyDrawInfoList.Count; i++)
		{
			if (i < downBoundry || i >= upBoundry)
			{
				continue;
			}
			
			StringBuilder strBuilder = new StringBuilder();
			
			tDD_Info = DailyDrawInfoList[i];
			
			tDailyDrawInfo = tDD_Info.GetPtDailyDrawInfo;
			
			newItem = MarketItemList[count];
			
			NeedUpdateItems.Add(newItem);
			
			newItem.SelfGO.SetActive(true);
			
			newItem.SelfGO.name = tDD_Info.DailyDrawID.ToString();
			
			newItem.Button_1.name = newItem.SelfGO.name;
			
			newItem.Button_2.name = newItem.SelfGO.name;
			
			// Both buttons carry the draw id in their names. Button_1 requests a draw and Button_2
			// requests an equipment convert.
			newItem.Button_1.Button = ShopUIBtn.BtnType.DailyDrawBtn;
			
			newItem.Button_2.Button = ShopUIBtn.BtnType.ConvertEquipBtn;
			
			newItem.ActivityIcon.spriteName = tDailyDrawInfo.Icon;
			
			str = LanguageConfig.GetText(tDailyDrawInfo.NameID);

			strBuilder.Append(str);

			// The description text is used as a format string, and the draw's cash cost fills its
			// first placeholder.
			newItem.Describe.text = string.Format(LanguageConfig.GetText(tDailyDrawInfo.DescribeID), tDailyDrawInfo.NeedCash);
			
			// Only draws with HaveCycle above 0 show free uses in the name, for example "Name
			// (2/3)" for 2 of 3 free uses left.
			if (tDailyDrawInfo.HaveCycle > 0)
			{
				strBuilder.Append(" (");
				
				strBuilder.Append(tDD_Info.LeftFreeTimes + "/" + tDailyDrawInfo.FreeTimes);
				
				strBuilder.Append(")");
			}

			newItem.Name.text = strBuilder.ToString();

			newItem.Btn_1Label.text = LanguageConfig.GetText(100141);
			
			newItem.Btn_2Label.text = LanguageConfig.GetText(100142);
			
			// The convert button turns yellow once the undrawn equipment count reaches
			// MustObtainCardNum, and stays gray below it.
			if (tDD_Info.undrawedEquipCount >= tDailyDrawInfo.MustObtainCardNum)
			{
				newItem.Btn_2Back.spriteName = "yellow_btn";
			}
			else
			{
				newItem.Btn_2Back.spriteName = "gray_btn";
			}
			
			newItem.Progress.text = tDD_Info.undrawedEquipCount + "/" + tDailyDrawInfo.MustObtainCardNum;
			
			// This is the starting cooldown text. MarketItemsUpdate rewrites it each frame while
			// the draw is cooling.
			newItem.Label_1.text = Helper.IntSecondsToHMS(tDD_Info.LeftCoolSeconds);
			
			++count;
		}

		for (int i = count; i < MarketItemList.Count; i++)
		{
			newItem = MarketItemList[i];
			
			newItem.SelfGO.SetActive(false);
		}
		
		if (Part_4TotalPage <= 0)
		{
			Part_4Page.enabled = false;
		}
		else
		{
			Part_4Page.enabled = true;				
		}
		
		// The Part_4 page label adds a localized prefix that the other tabs lack.
		Part_4Page.text = LanguageConfig.GetText(100108) + CurPart_4Page + "/" + Part_4TotalPage;
		
		UIHelper.ChangPageBtnShowHide(Part_4ScrollView, LastPart_4PageBtn, NextPart_4PageBtn, CurPart_4Page, Part_4TotalPage);
		
		Debuger.Log(string.Format("总数：{0}当前页数：{1}总页数：{2}", DailyDrawInfoList.Count, CurPart_4Page, Part_4TotalPage));
	}
	
	private void MarketItemsUpdate()
	{
		// Runs every frame through OnUpdate, but only while the daily-draw tab is showing.
		if (CurPanelPart != DataStyle.PanelShowPart.Part_4)
		{
			return;
		}
		
		int i;
		
		int pageStart = (CurPart_4Page - 1) * GameDefine.ItemOffset;
		
		for (i = 0; i < NeedUpdateItems.Count; i++)
		{
			// NeedUpdateItems holds only the rows of the current page, so row i shows entry
			// pageStart + i of DailyDrawInfoList.
			if(DailyDrawInfoList[pageStart + i].State == DataStyle.DailyDrawState.Cooling)
			{
				// Remaining seconds are recomputed from the end time and local time, then written
				// back into the list entry. The value goes negative once the end time has passed
				// and the state is still Cooling.
				DailyDrawInfoList[pageStart + i].LeftCoolSeconds = (int)(DailyDrawInfoList[pageStart + i].RefreshEndTime - mGameTimeManager.Local_Time).TotalSeconds;
				
				NeedUpdateItems[i].Label_1.text = Helper.IntSecondsToHMS(DailyDrawInfoList[pageStart + i].LeftCoolSeconds);
			}
			else if (DailyDrawInfoList[pageStart + i].State == DataStyle.DailyDrawState.Free)
			{
				// Free draws show a fixed text. Rows in any other state keep whatever text they
				// already have.
				NeedUpdateItems[i].Label_1.text = LanguageConfig.GetText(100072);
			}
		}
	}
	
	private void DailyDraw(int dailydrawID)
	{
		// While an operation is in progress, a second request is dropped without a message.
		if( IsOperating )
		{
			return;
		}
		
		if( !ModuleManager.GetSceneMainLogicHandler().DailyDraw(dailydrawID) )
		{
			return;
		}
		
		// The callbacks are set only once the handler accepts the request. A rejected request
		// leaves the previous callbacks in place.
		CurOnOperateOK = DefaultOperateOK;
		
		CurOnOperateFail = DefaultOperateFail;
	}
	
	private void ConvertEquip(int dailydrawID)
	{
		if( IsOperating )
		{
			return;
		}
		
		// Unlike DailyDraw, a rejected convert shows prompt 100252 to the user.
		if( !ModuleManager.GetSceneMainLogicHandler().ConvertEquip(dailydrawID) )
		{
			UIHelper.PopPromptMessage(100252);
			
			return;
		}
		
		CurOnOperateOK = DefaultOperateOK;
		
		CurOnOperateFail = DefaultOperateFail;
	}
	
	private void OnDailyDrawOK(DataStyle.AwardInfo AInfo)
	{
		// The list is refilled before the award box opens, so counts and timers reflect the
		// finished draw.
		RefreshMarketItems();
		
		UIHelper.OpenMessageBox(null, AInfo);
	}
	
	/// <summary>
	/// Each tab keeps its own page, and the page shown is re-rendered after the change.
	/// </summary>
	private void ChangLastPage()
	{
		switch(CurPanelPart)
		{
		case DataStyle.PanelShowPart.Part_1:
			if( CurPart_1Page <= 1 ) return;
			--CurPart_1Page;
			break;
		case DataStyle.PanelShowPart.Part_2:
			if( CurPart_2Page <= 1 ) return;
			--CurPart_2Page;
			break;
		case DataStyle.PanelShowPart.Part_3:
			if( CurPart_3Page <= 1 ) return;
			--CurPart_3Page;
			break;
		case DataStyle.PanelShowPart.Part_4:
			if( CurPart_4Page <= 1 ) return;
			--CurPart_4Page;
			break;
		}
		
		RefreshPanelItems(CurPanelPart);
	}
	
	/// <summary>
	/// Stops at the total from the last refresh. With 0 total pages, page 1 is already at or past
	/// the limit, so nothing changes.
	/// </summary>
	private void ChangNextPage()
	{
		switch(CurPanelPart)
		{
		case DataStyle.PanelShowPart.Part_1:
			if( CurPart_1Page >= Part_1TotalPage ) return;
			++CurPart_1Page;
			break;
		case DataStyle.PanelShowPart.Part_2:
			if( CurPart_2Page >= Part_2TotalPage ) return;
			++CurPart_2Page;
			break;
		case DataStyle.PanelShowPart.Part_3:
			if( CurPart_3Page >= Part_3TotalPage ) return;
			++CurPart_3Page;
			break;
		case DataStyle.PanelShowPart.Part_4:
			if( CurPart_4Page >= Part_4TotalPage ) return;
			++CurPart_4Page;
			break;
		}
		
		RefreshPanelItems(CurPanelPart);
	}
	
	private void BuyGoods()
	{
		if( IsOperating )
		{
			return;
		}
		
		// The quantity comes from the buy message box through UIHelper.GetBuyGoodsNum, and the id
		// comes from the field set by BuyGoodsBtn.
		if( !ModuleManager.GetSceneMainLogicHandler().BuyGoods(curBuyGoodsID, UIHelper.GetBuyGoodsNum()) )
		{
			return;
		}
		
		CurOnOperateOK = BuyGoodsOk;
		
		CurOnOperateFail = DefaultOperateFail;
	}
	
	private void BuyGoodsOk()
	{
		MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_buy);
		
		UIHelper.PopPromptMessage(100019);
	}
	
	private void BuyCash(int cashnum)
	{
		if( IsOperating )
		{
			return;
		}
		
		// The parsed button name is used directly as the key into DiamondInfos.
		DiamondInfo tInfo = DiamondsInfoConfig.DiamondInfos[cashnum];
		
		if( !ModuleManager.GetSceneMainLogicHandler().GoPay(tInfo) )
		{
			return;
		}
		
		// A cash purchase gets its own result handlers. A failure shows the error string as a
		// warning.
		CurOnOperateOK = OnBuyCashOK;
		
		CurOnOperateFail = OnBuyCashFail;

	}
	
	public void OnBuyCashOK()
	{
		UIHelper.PopPromptMessage(130007);
	}
	
	public void OnBuyCashFail(string err)
	{
		UIHelper.PopPromptMessage(err, DataStyle.TextType.Warn);
	}
	
	public void OpenBuyCashPart()
	{
		// Brings this window into view in the main UI, then selects the cash tab.
		mUIMain.ChangPanelState(SelfState);
		
		ChangePanelPart(DataStyle.PanelShowPart.Part_3);
	}
}
