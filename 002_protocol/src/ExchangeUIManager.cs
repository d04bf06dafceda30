/*
 * Runs an exchange window with three tabbed panels, each showing one page of exchangeable goods at
 * a time. On start it builds a fixed pool of row items for each panel by cloning a template and
 * registers the panel roots; opening resets every panel to page one and shows the first panel. The
 * public button methods receive strings (object names such as a goods id) and parse them before
 * calling the private handlers. Every tab, page or exchange change ends in RefreshPanelItems,
 * which fills the pooled rows from config tables and the player's held exchange goods. An exchange
 * request stores success and failure callbacks in CurOnOperateOK and CurOnOperateFail for the
 * pending operation.
 */
using UnityEngine;
using System.Collections.Generic;
using DataStyle;
using protocol;

public class ExchangeUIManager : BaseUIManager {

	#region 字段
	public GameObject ExchangePanel;
	public UIPlayTween ExchangeTween;
	public ExchangeUIItem ExchangeItem;
	public GameObject PanelPart_1;
	public GameObject PanelPart_2;
	public GameObject PanelPart_3;
	public Transform PanelPart_1List;
	public Transform PanelPart_2List;
	public Transform PanelPart_3List;
	public UIScrollView Part_1ScrollView;
	public UIScrollView Part_2ScrollView;
	public UIScrollView Part_3ScrollView;
	public GameObject LastPart_1PageBtn;
	public GameObject NextPart_1PageBtn;
	public GameObject LastPart_2PageBtn;
	public GameObject NextPart_2PageBtn;
	public GameObject LastPart_3PageBtn;
	public GameObject NextPart_3PageBtn;
	public UILabel Part_1Page;
	public UILabel Part_2Page;
	public UILabel Part_3Page;
	public List<UIToggle> PanelToggles;
	public UIDropTipsHelper DropTipsHelper;

	/// <summary>
	/// Pooled rows per panel, created once in PanelItemsInit with GameDefine.ItemOffset rows each;
	/// page changes reuse them rather than creating new ones.
	/// </summary>
	private Dictionary<PanelShowPart, List<ExchangeUIItem>> PanelItemsDic;
	// Part_1分页
	private int CurPart_1Page;
	/// <summary>
	/// Page numbers are 1-based. The totals are recomputed on every refresh, and ChangNextPage uses
	/// them as its upper bound.
	/// </summary>
	private int Part_1TotalPage;
	// Part_2 分页
	private int CurPart_2Page;
	private int Part_2TotalPage;
	// Part_3 分页
	private int CurPart_3Page;
	private int Part_3TotalPage;
	
	// 游戏数据
	private GameData mGameData;

	#endregion

	//---------------------------------------------------------------------
	protected override void OnAwakeInit() {
		
	}

	//---------------------------------------------------------------------
	protected override void OnStartInit() {
		mGameData = GameData.instance;
		// Sets the static reference so button scripts can reach this instance.
		ExchangeUIBtn.Manager = this;
		// Must exist before the PanelItemsInit calls, which add to it.
		PanelItemsDic = new Dictionary<PanelShowPart, List<ExchangeUIItem>>();
		PanelItemsInit(PanelShowPart.Part_1);
		PanelItemsInit(PanelShowPart.Part_2);
		PanelItemsInit(PanelShowPart.Part_3);
		// Dictionary.Add throws on a duplicate key, so this setup must run only once per instance.
		PanelPartDic.Add(PanelShowPart.Part_1, PanelPart_1);
		PanelPartDic.Add(PanelShowPart.Part_2, PanelPart_2);
		PanelPartDic.Add(PanelShowPart.Part_3, PanelPart_3);
		HideUI();
	}

	//---------------------------------------------------------------------
	protected override void OnOpen() {
		ShowUI();
		// Resets paging on every open, so the window never reopens on the page it was left on.
		PageDataInit();
		StartCoroutine(UIHelper.OnWindowOpen(null, ExchangeTween, null));
		ChangePanelPart(PanelShowPart.Part_1);
	}

	//---------------------------------------------------------------------
	protected override void OnClose() {
		// Shows the UI first so the close tween plays on visible objects; HideUI is handed to the
		// close coroutine instead of being called here.
		ShowUI();
		HideDropTips();
		StartCoroutine(UIHelper.OnWindowClose(null, ExchangeTween, HideUI));
	}
	
	//---------------------------------------------------------------------
	// 改变面板显示部分按钮
	public void ChangPanelPartBtn(string name) {
		// Enum.Parse needs the exact member name (e.g. "Part_2") and throws ArgumentException
		// otherwise.
		PanelShowPart Part = (PanelShowPart)System.Enum.Parse(typeof(PanelShowPart), name);
		ChangePanelPart(Part);
	}

	//---------------------------------------------------------------------
	// 点击兑换按钮
	public void GoodsExchangeBtn(string name) {
		// The name is the target goods id that RefreshPanelItems writes onto Button_1; a
		// non-numeric name makes int.Parse throw FormatException.
		GoodsExchange(int.Parse(name));
	}

	//---------------------------------------------------------------------
	// 改变上一页按钮
	public void ChangLastPageBtn() {
		ChangLastPage();
	}

	//---------------------------------------------------------------------
	// 改变下一页按钮
	public void ChangNextPageBtn() {
		ChangNextPage();
	}

	//---------------------------------------------------------------------
	// 显示掉落提示tips
	public void ShowDropTipsBtn(string name, Transform trans) {
		// The name comes from a need icon, whose object name RefreshPanelItems sets to the needed
		// goods id.
		ShowDropTips(int.Parse(name), trans);
	}
	
	#region 函数

	//---------------------------------------------------------------------
	// 页码数据初始化
	private void PageDataInit() {
		CurPart_1Page = CurPart_2Page = CurPart_3Page = 1;
	}

	//---------------------------------------------------------------------
	// 改变面板显示部分
	private void ChangePanelPart(PanelShowPart Part) {
		// Drop tips close only when switching to a different panel; reselecting the current panel
		// keeps them open.
		if (Part != CurPanelPart) {
			HideDropTips();
		}
		// Records the old panel before the helper overwrites CurPanelPart through the ref
		// argument.
		LastPanelPart = CurPanelPart;
		UIHelper.ChangPanelPart<PanelShowPart>(Part, ref CurPanelPart, PanelPartDic, PanelToggles, false);
		// Refreshes on every switch, so held counts and button colours reflect the current data.
		RefreshPanelItems(Part);
		switch (Part) {
		case PanelShowPart.Part_1:
			break;
		case PanelShowPart.Part_2:
			break;
		case PanelShowPart.Part_3:
			break;
		case PanelShowPart.Part_4:
			break;
		case PanelShowPart.Part_5:
			break;
		}
	}

	//---------------------------------------------------------------------
	// 面板item初始化
	private void PanelItemsInit(PanelShowPart Part) {
		// The template's DragView.scrollView is changed per panel below before cloning, so each
		// Instantiate copy carries its own panel's scroll view.
		GameObject ItemObj = ExchangeItem.SelfGO;
		PanelItemsDic.Add(Part, new List<ExchangeUIItem>());

		GameObject nextbtn;
		GameObject lastbtn;
		Transform parent;
		switch(Part) {
		case PanelShowPart.Part_1:
			parent = PanelPart_1List;
			nextbtn = NextPart_1PageBtn;
			lastbtn = LastPart_1PageBtn;
			ExchangeItem.DragView.scrollView = Part_1ScrollView;
			break;
		case PanelShowPart.Part_2:
			parent = PanelPart_2List;
			nextbtn = NextPart_2PageBtn;
			lastbtn = LastPart_2PageBtn;
			ExchangeItem.DragView.scrollView = Part_2ScrollView;
			break;
		case PanelShowPart.Part_3:
			parent = PanelPart_3List;
			nextbtn = NextPart_3PageBtn;
			lastbtn = LastPart_3PageBtn;
			ExchangeItem.DragView.scrollView = Part_3ScrollView;
			break;
		default: return;
		}
		
		ExchangeUIItem item;
		GameObject itemobj;
		List<ExchangeUIItem> itemlist = PanelItemsDic[Part];
		float offset = -100;
		Vector3 start = new Vector3(15f, 140f, 0);
		// v is (ItemSlope, 1, 0) * -100, so each row sits 100 units lower than the one before and
		// shifts -100*ItemSlope horizontally; row 0 is at (15,140), row 1 at (15-100*ItemSlope,
		// 40).
		Vector3 v = new Vector3(GameDefine.ItemSlope, 1f, 0f) * offset;

		// 上一页，下一页按钮位置初始化
		lastbtn.transform.localPosition = start - v;
		nextbtn.transform.localPosition = start + GameDefine.ItemOffset * v;

		for (int i = 0; i < GameDefine.ItemOffset; i++) {
			itemobj = Instantiate(ItemObj) as GameObject;
			item = itemobj.GetComponent<ExchangeUIItem>();
			// Rows alternate in style: even indices get the Type_10 colour and background_9, odd
			// ones get Type_13 and background_8. The colour applies to the name and every need
			// count label.
			if (i % 2 == 0) {
				item.Name.color = ColorConfig.GameColorDic[ColorType.Type_10];
				for (int j = 0; j < item.ExchangeNeeds.Count; j++) {
					item.ExchangeNeeds[j].Num.color = ColorConfig.GameColorDic[ColorType.Type_10];
				}
				item.BackGround.spriteName = "background_9";
			}
			else {
				item.Name.color = ColorConfig.GameColorDic[ColorType.Type_13];
				for (int j = 0; j < item.ExchangeNeeds.Count; j++) {
					item.ExchangeNeeds[j].Num.color = ColorConfig.GameColorDic[ColorType.Type_13];
				}
				item.BackGround.spriteName = "background_8";
			}
			// Reparents before setting localPosition, so the position is relative to the panel's
			// list.
			item.SelfTF.parent = parent;
			item.SelfTF.localPosition = start + v * i;
			itemlist.Add(item);
		}
	}

	//---------------------------------------------------------------------
	// 刷新Item
	private void RefreshPanelItems(PanelShowPart Part) {
		List<ExchangeUIItem> itemlist = PanelItemsDic[Part];
		List<GoodsExchangeInfo> list;
		UILabel page;
		UIScrollView scrollview;
		GameObject lastbtn;
		GameObject nextbtn;
		int Page;
		int Total;
		int PageItenBeginIndex;
		int PageItenEndIndex;
		switch (Part) {
		case PanelShowPart.Part_1:
			Page = CurPart_1Page;
			page = Part_1Page;
			scrollview = Part_1ScrollView;
			nextbtn = NextPart_1PageBtn;
			lastbtn = LastPart_1PageBtn;
			list = GoodsExchangeConfig.CardExchangeInfoList;
			// Ceiling division for the page count: with a page size of 5, 7 entries give 7/5+1 = 2
			// pages, 10 give 2, and 0 give 0.
			if (list.Count % GameDefine.ItemOffset == 0) {
				Total = Part_1TotalPage = list.Count / GameDefine.ItemOffset;
			}
			else {
				Total = Part_1TotalPage = list.Count / GameDefine.ItemOffset + 1;
			}
			break;
		case PanelShowPart.Part_2:
			Page = CurPart_2Page;
			page = Part_2Page;
			scrollview = Part_2ScrollView;
			nextbtn = NextPart_2PageBtn;
			lastbtn = LastPart_2PageBtn;
			list = GoodsExchangeConfig.CarExchangeInfoList;
			if (list.Count % GameDefine.ItemOffset == 0) {
				Total = Part_2TotalPage = list.Count / GameDefine.ItemOffset;
			}
			else {
				Total = Part_2TotalPage = list.Count / GameDefine.ItemOffset + 1;
			}
			break;
		case PanelShowPart.Part_3:
			Page = CurPart_3Page;
			page = Part_3Page;
			scrollview = Part_3ScrollView;
			nextbtn = NextPart_3PageBtn;
			lastbtn = LastPart_3PageBtn;
			// Part_3 gets a fresh empty list, so its Total is 0 and no rows are filled.
			list = new List<GoodsExchangeInfo>();
			if (list.Count % GameDefine.ItemOffset == 0) {
				Total = Part_3TotalPage = list.Count / GameDefine.ItemOffset;
			}
			else {
				Total = Part_3TotalPage = list.Count / GameDefine.ItemOffset + 1;
			}
			break;
		default: return;
		}

		// The pool is empty only if PanelItemsInit created no rows; stopping here leaves the page
		// label and buttons untouched.
		if (itemlist.Count == 0) {
			return;
		}

		int listindex = 0;
		// Half-open index range of the current page: page 2 with a page size of 5 covers entries 5
		// to 9.
		PageItenBeginIndex = (Page - 1) * GameDefine.ItemOffset;
		PageItenEndIndex = Page * GameDefine.ItemOffset;
		Debuger.Log(string.Format("总数：{0}当前页数：{1}总页数：{2}", list.Count, Page, Total));
		GoodsExchangeInfo info;
		dataprotocol.CntUserExchangeGoodsInfo userExchangeGoods;
		GoodsInfo OutGoodsInfo;
		ExchangeUIItem item;

		// Scans the whole list and skips entries outside the page; listindex counts the pooled
		// rows filled so far.
		for (int i = 0; i < list.Count; ++i) {
			if (i < PageItenBeginIndex || i >= PageItenEndIndex) {
				continue;
			}
			// Stays true only if the player holds at least the required amount of every need; it
			// chooses the button sprite below.
			bool state = true;
			info = list[i];
			OutGoodsInfo = GoodsConfig.GetGoodsInfo(info.TargetGoodsID);
			string name = LanguageConfig.GetText(OutGoodsInfo.NameID);
			item = itemlist[listindex];
			item.SelfGO.SetActive(true);
			// Both names carry the target goods id so the exchange button's string argument can be
			// parsed back into it.
			item.SelfGO.name = info.TargetGoodsID.ToString();
			item.Button_1.name = item.SelfGO.name;
			for (int j = 0; j < item.ExchangeNeeds.Count; j++) {
				// Hides need slots beyond this entry's needs; an entry with more needs than slots
				// would index past item.ExchangeNeeds in the loops below.
				item.ExchangeNeeds[j].SelfGO.SetActive(j < info.ExchangeNeed.Count);
			}
			switch (Part) {
			case PanelShowPart.Part_1:
				for (int j = 0; j < info.ExchangeNeed.Count; j++) {
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					// Builds "held/required" text, e.g. holding 3 of 5 gives "3/5" and clears
					// state.
					userExchangeGoods = mGameData.GetUserExchangGoodsInfo(info.ExchangeNeed[j].key);
					sb.Append(userExchangeGoods.Num);
					sb.Append('/');
					sb.Append(info.ExchangeNeed[j].value);
					ExchangeGoodsInfo neededgoodinfo = GoodsConfig.GetExchangeGoodsInfo(info.ExchangeNeed[j].key);
					if (userExchangeGoods.Num < info.ExchangeNeed[j].value) {
						state = false;
					}
					// On this panel needs are drawn as fragment cards, with a back chosen by
					// FragmentPart and stars from FragmentStar.
					AwardUIItem icons = item.ExchangeNeeds[j];
					icons.Icon.enabled = false;
					icons.StarCardIcon.SetActive(true);
					icons.CardIcon.spriteName = neededgoodinfo.Icon;
					icons.CardIcon.MakePixelPerfect();
					icons.Num.text = sb.ToString();
					icons.SelfGO.name = neededgoodinfo.GoodsID.ToString();
					icons.CardBack.spriteName = UIHelper.GetFragmentBack(neededgoodinfo.FragmentPart);
					UIHelper.ShowStars(icons.CardStars, neededgoodinfo.FragmentStar, ShowStarType.CardStar);
				}
				StarCardInfo StarInfo = GoodsConfig.GetStarCardInfo(OutGoodsInfo.GoodsID);
				// The goods name text is used as a format pattern, with the kart name as its
				// argument.
				name = string.Format(name, LanguageConfig.GetText(StarInfo.KartName));
				item.GoodsIcon.enabled = false;
				item.StarCardIcon.SetActive(true);
				item.CardIcon.spriteName = StarInfo.Icon;
				item.CardIcon.MakePixelPerfect();
				item.CardBack.spriteName = UIHelper.GetStarCardBack(StarInfo.NeedCarStar);
				// Shows one more star than NeedCarStar.
				UIHelper.ShowStars(item.CardStars, StarInfo.NeedCarStar + 1, ShowStarType.CardStar);
				break;
			case PanelShowPart.Part_2:
				for (int j = 0; j < info.ExchangeNeed.Count; j++) {
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					userExchangeGoods = mGameData.GetUserExchangGoodsInfo(info.ExchangeNeed[j].key);
					sb.Append(userExchangeGoods.Num);
					sb.Append('/');
					sb.Append(info.ExchangeNeed[j].value);
					ExchangeGoodsInfo neededgoodinfo = GoodsConfig.GetExchangeGoodsInfo(info.ExchangeNeed[j].key);
					if (userExchangeGoods.Num < info.ExchangeNeed[j].value) {
						state = false;
					}
					AwardUIItem icons = item.ExchangeNeeds[j];
					icons.Icon.enabled = false;
					icons.StarCardIcon.SetActive(true);
					icons.CardIcon.spriteName = neededgoodinfo.Icon;
					icons.CardIcon.MakePixelPerfect();
					icons.Num.text = sb.ToString();
					icons.SelfGO.name = neededgoodinfo.GoodsID.ToString();
					icons.CardBack.spriteName = UIHelper.GetFragmentBack(neededgoodinfo.FragmentPart);
					// Needs on this panel use the card back but hide the star row.
					icons.CardStars.gameObject.SetActive(false);
				}
				item.GoodsIcon.enabled = true;
				item.StarCardIcon.SetActive(false);
				item.GoodsIcon.spriteName = OutGoodsInfo.Icon;
				item.GoodsIcon.MakePixelPerfect();
				break;
			default:
				// Any other panel shows needs and output as plain icons with no card visuals.
				for (int j = 0; j < info.ExchangeNeed.Count; j++) {
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					userExchangeGoods = mGameData.GetUserExchangGoodsInfo(info.ExchangeNeed[j].key);
					sb.Append(userExchangeGoods.Num);
					sb.Append('/');
					sb.Append(info.ExchangeNeed[j].value);
					ExchangeGoodsInfo neededgoodinfo = GoodsConfig.GetExchangeGoodsInfo(info.ExchangeNeed[j].key);
					if (userExchangeGoods.Num < info.ExchangeNeed[j].value) {
						state = false;
					}
					AwardUIItem icons = item.ExchangeNeeds[j];
					icons.Icon.enabled = true;
					icons.StarCardIcon.SetActive(false);
					icons.Icon.spriteName = neededgoodinfo.Icon;
					icons.Icon.MakePixelPerfect();
					icons.Num.text = sb.ToString();
					icons.SelfGO.name = neededgoodinfo.GoodsID.ToString();
				}
				item.GoodsIcon.enabled = true;
				item.StarCardIcon.SetActive(false);
				item.GoodsIcon.spriteName = OutGoodsInfo.Icon;
				item.GoodsIcon.MakePixelPerfect();
				break;
			}
			if (state) {
				item.BtnBack.spriteName = "yellow_btn";
			}
			else {
				item.BtnBack.spriteName = "gray_btn";
			}
			item.Name.text = name;
			listindex++;
		}

		// Hides pooled rows the page didn't fill, e.g. a last page holding 2 entries when the page
		// size is 5.
		for (int i = listindex; i < itemlist.Count; i++) {
			item = itemlist[i];
			item.SelfGO.SetActive(false);
		}

		// The label is hidden when there are no pages, though its text is still set (e.g. "1/0").
		if (Total <= 0) {
			page.enabled = false;
		}
		else {
			page.enabled = true;
		}
		page.text = Page + "/" + Total;
		UIHelper.ChangPageBtnShowHide(scrollview, lastbtn, nextbtn, Page, Total, true);
	}

	//---------------------------------------------------------------------
	// 改变上一页
	private void ChangLastPage() {
		// Page 1 is the floor; returning early also skips the refresh.
		switch (CurPanelPart) {
		case PanelShowPart.Part_1:
			if (CurPart_1Page <= 1) {
				return;
			}
			CurPart_1Page--;
			break;
		case PanelShowPart.Part_2:
			if (CurPart_2Page <= 1) {
				return;
			}
			CurPart_2Page--;
			break;
		case PanelShowPart.Part_3:
			if (CurPart_3Page <= 1) {
				return;
			}
			CurPart_3Page--;
			break;
		}
		RefreshPanelItems(CurPanelPart);
	}

	//---------------------------------------------------------------------
	// 改变下一页
	private void ChangNextPage() {
		switch (CurPanelPart) {
		case PanelShowPart.Part_1:
			// Uses the total from the last refresh; with Total 0 the check 1 >= 0 stops paging.
			if (CurPart_1Page >= Part_1TotalPage) {
				return;
			}
			CurPart_1Page++;
			break;
		case PanelShowPart.Part_2:
			if (CurPart_2Page >= Part_2TotalPage) {
				return;
			}
			CurPart_2Page++;
			break;
		case PanelShowPart.Part_3:
			if (CurPart_3Page >= Part_3TotalPage) {
				return;
			}
			CurPart_3Page++;
			break;
		}
		RefreshPanelItems(CurPanelPart);
	}
	
	//---------------------------------------------------------------------
	// 商品兑换
	private void GoodsExchange(int targetgoodsid) {
		// Ignores new requests while an operation is pending.
		if (IsOperating) {
			return;
		}
		// If the request is not sent, a prompt appears and no callbacks are stored.
		if (!ModuleManager.GetSceneMainLogicHandler().GoodsExchange(targetgoodsid)) {
			UIHelper.PopPromptMessage(100197, TextType.None);
			return;
		}
		// The callbacks are set only after a request is sent, so the success callback belongs to
		// this exchange.
		CurOnOperateOK = OnGoodsExchangeOK;
		CurOnOperateFail = DefaultOperateFail;
	}

	//---------------------------------------------------------------------
	// 商品兑换成功回掉
	private void OnGoodsExchangeOK() {
		UIHelper.PopPromptMessage(100196, TextType.None);
		// Refreshes so held counts and button colours reflect the completed exchange.
		RefreshPanelItems(CurPanelPart);
	}

	//---------------------------------------------------------------------
	private void ShowDropTips(int goodsid, Transform trans) {
		GoodsInfo goodsinfo = GoodsConfig.GetGoodsInfo(goodsid);
		// Only goods of the exchange-goods class have drop info; any other class shows nothing.
		if (goodsinfo.GoodsClass == EnumGoodsClass.EGC_ExchangeGoods) {
			ExchangeGoodsInfo egoodsinfo = GoodsConfig.GetExchangeGoodsInfo(goodsid);
			StartCoroutine(DropTipsHelper.ShowDropTips(egoodsinfo.DropLevelInfos, trans));
		}
	}
	
	//---------------------------------------------------------------------
	private void HideDropTips() {
		DropTipsHelper.HideDropTips();
	}

	#endregion
}
