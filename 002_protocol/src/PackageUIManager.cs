/*
 * Drives the inventory window: six tabbed parts, each with a fixed pool of row widgets cloned once
 * at start and reused for every page of a list that is rebuilt on each refresh. Parts 1 and 2 list
 * goods from GameData by category. Parts 3 to 6 list the current car's fitted item for one slot,
 * followed by the spare equipment for that slot. OnStartInit must run first because it builds the
 * pools and the part-to-panel map; OnOpen then resets pages to 1, selects Normal mode and shows
 * Part_1. Each row's button is set up for use, equip, remove or sell according to the item class,
 * the mode, and which of Package or Equips is active; requests go to the scene logic handler and
 * store OK/fail callbacks that refresh the current part.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System;

public class PackageUIManager : BaseUIManager
{
    #region 背包组件

    //packagePanel
    public GameObject PackagePanel;
    public UIPlayTween PackageTween;

    /// <summary>
    /// Template row: PanelItemsInit changes its icon, star-card icon and drag scroll view before
    /// cloning, so the clones inherit the settings of the part they are made for.
    /// </summary>
    public PackageUIItem PackageItem;
    /// <summary>
    /// Package and Equips are toggled as a pair; RefreshGoodsItem only acts while Package is
    /// active, and RefreshEquipItem only while Equips is active.
    /// </summary>
    public GameObject Package, Equips;
    /// <summary>
    /// ChangPackageMode keeps exactly one of these two visible: enter in Normal mode, exit in sell
    /// mode.
    /// </summary>
    public GameObject EnterSellModeButton, ExitSellModeButton;
    #region part_1
    public GameObject PanelPart_1;
    public Transform PanelPart_1List;

    public UIScrollView Part_1ScrollView;

    public GameObject LastPart_1PageBtn, NextPart_1PageBtn;
    public UILabel Part_1Page;
    #endregion


    #region part_2
    public GameObject PanelPart_2;
    public Transform PanelPart_2List;

    public UIScrollView Part_2ScrollView;

    public GameObject LastPart_2PageBtn, NextPart_2PageBtn;
    public UILabel Part_2Page;
    #endregion

    #region part_3
    public GameObject PanelPart_3;
    public Transform PanelPart_3List;

    public UIScrollView Part_3ScrollView;

    public GameObject LastPart_3PageBtn, NextPart_3PageBtn;
    public UILabel Part_3Page;
    #endregion

    #region part_4
    public GameObject PanelPart_4;
    public Transform PanelPart_4List;

    public UIScrollView Part_4ScrollView;

    public GameObject LastPart_4PageBtn, NextPart_4PageBtn;
    public UILabel Part_4Page;
    #endregion

    #region part_5
    public GameObject PanelPart_5;
    public Transform PanelPart_5List;

    public UIScrollView Part_5ScrollView;

    public GameObject LastPart_5PageBtn, NextPart_5PageBtn;
    public UILabel Part_5Page;
    #endregion
    
    #region part_6
    public GameObject PanelPart_6;
    public Transform PanelPart_6List;

    public UIScrollView Part_6ScrollView;

    public GameObject LastPart_6PageBtn, NextPart_6PageBtn;
    public UILabel Part_6Page;
    #endregion

    //PanelToggle
    public List<UIToggle> PanelToggles;

    /// <summary>
    /// Row pool per part, filled once by PanelItemsInit with GameDefine.ItemOffset clones;
    /// RefreshPanelItems reuses these rows for whatever page is shown and hides the ones it doesn't
    /// need.
    /// </summary>
    private Dictionary<DataStyle.PanelShowPart, List<PackageUIItem>> PanelItemsDic;

    /// <summary>
    /// Current pages are 1-based and PageDataInit resets them to 1 on each open. The totals are
    /// written by RefreshPanelItems and bound ChangNextPage, so a part's next-page button does
    /// nothing until that part has been refreshed.
    /// </summary>
    private int CurPart_1Page;
    private int Part_1TotalPage;

    private int CurPart_2Page;
    private int Part_2TotalPage;

    private int CurPart_3Page;
    private int Part_3TotalPage;

    private int CurPart_4Page;
    private int Part_4TotalPage;

    private int CurPart_5Page;
    private int Part_5TotalPage;

    private int CurPart_6Page;
    private int Part_6TotalPage;

    /// <summary>
    /// 记录出售物品信息
    /// </summary>
    private dataprotocol.CntUserGoodsInfo CurSellGoodsInfo;

    /// <summary>
    /// None is the enum's default value, so CurPackageType starts as None and the first
    /// ChangPackageMode(Normal) in OnOpen is not skipped by its same-mode check.
    /// </summary>
    public enum PackageType
    {
        None,   
        Normal,     //普通模式
        SellType,   //出售物品模式
    }
    private PackageType CurPackageType;//当前模式

    private GameData mGameData;
    #endregion

    #region 消息框组件
    private MessageBoxUIManager mMessageBoxUIManager;
    #endregion


    #region 接口

    protected override void OnAwakeInit()
    {

    }
    /// <summary>
    /// PanelItemsDic is created before the six PanelItemsInit calls, which add one entry each, and
    /// before HideUI leaves the window hidden until OnOpen.
    /// </summary>
    protected override void OnStartInit()
    {
        mGameData = GameData.instance;
        mMessageBoxUIManager = MessageBoxUIManager.instance;

        // Manager is a static on PackageUIBtn, so it points at the last manager that started.
        PackageUIBtn.Manager = this;
        PanelItemsDic = new Dictionary<DataStyle.PanelShowPart, List<PackageUIItem>>();
        PanelItemsInit(DataStyle.PanelShowPart.Part_1);
        PanelItemsInit(DataStyle.PanelShowPart.Part_2);
        PanelItemsInit(DataStyle.PanelShowPart.Part_3);
        PanelItemsInit(DataStyle.PanelShowPart.Part_4);
        PanelItemsInit(DataStyle.PanelShowPart.Part_5);
        PanelItemsInit(DataStyle.PanelShowPart.Part_6);

        PanelPartDic.Add(DataStyle.PanelShowPart.Part_1, PanelPart_1);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_2, PanelPart_2);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_3, PanelPart_3);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_4, PanelPart_4);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_5, PanelPart_5);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_6, PanelPart_6);

        HideUI();
    }
    /// <summary>
    /// ShowUI runs first and pages are reset before any refresh. ChangPackageMode refreshes
    /// CurPanelPart only if the mode actually changes; ChangePanelPart(Part_1) then refreshes
    /// Part_1 using the freshly reset page numbers.
    /// </summary>
    protected override void OnOpen()
    {
        ShowUI();
        PageDataInit();
        StartCoroutine(UIHelper.OnWindowOpen(null, PackageTween, null));
        ChangPackageMode(PackageType.Normal);
        ChangePanelPart(DataStyle.PanelShowPart.Part_1);
    }
    /// <summary>
    /// Shows the UI again so the close tween has something to animate, puts back the Package view
    /// so the next open starts there, and passes HideUI as the tween's completion callback.
    /// </summary>
    protected override void OnClose()
    {
        ShowUI();
        ClosePart_3_EquipPart();
        StartCoroutine(UIHelper.OnWindowClose(null, PackageTween, HideUI));
    }
    #endregion


    #region 按钮调用
    /// <summary>
    /// name must match a PanelShowPart member exactly, because this Enum.Parse overload is
    /// case-sensitive and throws ArgumentException on any other string.
    /// </summary>
    public void ChangPanelPartBtn(string name)
    {
        DataStyle.PanelShowPart Part = (DataStyle.PanelShowPart)Enum.Parse(typeof(DataStyle.PanelShowPart), name);
        ChangePanelPart(Part);
    }
    public void ChangLastPageBtn()
    {
        ChangLastPage();
    }
    public void ChangNextPageBtn()
    {
        ChangNextPage();
    }
    public void CarAssembleEquipBtn(string equipmentitemuniqueid)
    {
        CarAssembleEquip(equipmentitemuniqueid);
    }
    public void CarRemoveEquipBtn(string equipmentitemuniqueid)
    {
        CarRemoveEquip(equipmentitemuniqueid);
    }
    public void EnterSellModeBtn()
    {
        ChangPackageMode(PackageType.SellType);
    }
    public void ExitSellModeBtn()
    {
        ChangPackageMode(PackageType.Normal);
    }
    /// <summary>
    /// Looks the argument up as a UniqueID in UserEquipDic, the same form RefreshPanelItems uses to
    /// name equipment rows; unknown ids return silently. The record is kept in CurSellGoodsInfo
    /// because RecoveryEquip reads it later, once the message box is confirmed.
    /// </summary>
    public void RecoveryEquipBtn(string name)
    {
        //装备
        if (!mGameData.UserEquipDic.ContainsKey(name))
        {
            return;
        }
        CurSellGoodsInfo = mGameData.UserEquipDic[name];

        GoodsInfo Info = GoodsConfig.GetGoodsInfo(CurSellGoodsInfo.GoodsID);
        string Text = LanguageConfig.GetText(100237);
        // Text 100237 is formatted with the localized item name and its SellPrice as its two
        // arguments.
        Text = string.Format(Text, LanguageConfig.GetText(Info.NameID), Info.SellPrice);
        UIHelper.OpenMessageBox( Text, null, new OnBoxFunc(RecoveryEquip), MessageBtnType.eMBT_Choose, false);
    }
    /// <summary>
    /// Parses its argument as a goods ID, the form used to name non-equipment rows. There is no key
    /// check here: a non-numeric name throws FormatException and an absent ID throws
    /// KeyNotFoundException. The quantity to sell is read later, in RecoveryGoods.
    /// </summary>
    public void RecoveryGoodsBtn(string name)
    {
        //商品
        CurSellGoodsInfo = mGameData.UserGoodsInfoDic[int.Parse(name)];
        UIHelper.OpenMessageBox(null, new OnBoxFunc(RecoveryGoods), MessageBoxType.eMBT_Sell, CurSellGoodsInfo.GoodsID);
    }
    /// <summary>
    /// The argument is parsed as an int goods ID, so a non-numeric row name throws FormatException.
    /// </summary>
    public void UseGoodsBtn(string name)
    {
        UseGoods(int.Parse(name));
    }
    #endregion


    #region 方法
    /// <summary>
    /// 打开面板
    /// </summary>
    /// <param name="Part"></param>
    public void OpenPart_3_EquipPart(protocol.EnumEquipPart Part)
    {
        // Switches to the equipment view. Package is hidden and Equips shown before the part
        // changes, so the refresh that follows sets up equipment buttons; RefreshEquipItem only
        // acts while Equips is active. Slot values other than the four listed keep the current
        // part and do not refresh.
        mUIMain.ChangPanelState(SelfState, false);
        Package.SetActive(false);
        Equips.SetActive(true);
        switch (Part)
        {
            case protocol.EnumEquipPart.EEP_Wheel:
                ChangePanelPart(DataStyle.PanelShowPart.Part_3);
                break;
            case protocol.EnumEquipPart.EEP_Engine:
                ChangePanelPart(DataStyle.PanelShowPart.Part_4);
                break;
            case protocol.EnumEquipPart.EEP_Nitrogen:
                ChangePanelPart(DataStyle.PanelShowPart.Part_5);
                break;
            case protocol.EnumEquipPart.EEP_Exhaust:
                ChangePanelPart(DataStyle.PanelShowPart.Part_6);
                break;

            default:
                break;
        }
    }
 
    /// <summary>
    /// Sets every part back to page 1; the totals stay as they were until the next refresh
    /// recomputes them.
    /// </summary>
    void PageDataInit()
    {
        CurPart_1Page = CurPart_2Page = CurPart_3Page = CurPart_4Page = CurPart_5Page = CurPart_6Page = 1;
    }
    /// <summary>
    /// 改变显示的面板
    /// </summary>
    /// <param name="Part"></param>
    void ChangePanelPart(DataStyle.PanelShowPart Part)
    {
        // LastPanelPart is captured before UIHelper.ChangPanelPart updates CurPanelPart through
        // the ref argument.
        LastPanelPart = CurPanelPart;
        UIHelper.ChangPanelPart(Part, ref CurPanelPart, PanelPartDic, PanelToggles);
        // The refresh uses the requested Part, not CurPanelPart.
        RefreshPanelItems(Part);
    }

    /// <summary>
    /// 初始化面板上的组件
    /// </summary>
    void  PanelItemsInit(DataStyle.PanelShowPart Part)
    {
        // Builds the fixed row pool for one part; it must run only once per part, since
        // PanelItemsDic.Add throws on a duplicate key.
        GameObject ItemGO = PackageItem.SelfGO;
        PanelItemsDic.Add(Part, new List<PackageUIItem>());
        GameObject NextBtn, LastBtn;
        Transform Parent;
        PackageUIItem gi;
        List<PackageUIItem> dic = PanelItemsDic[Part];

        // Clones copy the template's current state, so it is reset first: icon on, star-card icon
        // off. Only Part_2 switches these the other way; without this reset, Part_2's settings
        // would carry into Parts 3 to 6, which are built after it.
        PackageItem.Icon.enabled = true;
        PackageItem.StarCardIcon.SetActive(false);

        switch (Part)
        {
            case DataStyle.PanelShowPart.Part_1:
                Parent = PanelPart_1List;
                NextBtn = NextPart_1PageBtn;
                LastBtn = LastPart_1PageBtn;
                // The drag target is set on the template so each clone scrolls its own part's
                // scroll view.
                PackageItem.DragView.scrollView = Part_1ScrollView;
                break;
            case DataStyle.PanelShowPart.Part_2:
                Parent = PanelPart_2List;
                NextBtn = NextPart_2PageBtn;
                LastBtn = LastPart_2PageBtn;
                PackageItem.Icon.enabled = false;
                PackageItem.StarCardIcon.SetActive(true);
                PackageItem.DragView.scrollView = Part_2ScrollView;
                break;
            case DataStyle.PanelShowPart.Part_3:
                Parent = PanelPart_3List;
                NextBtn = NextPart_3PageBtn;
                LastBtn = LastPart_3PageBtn;
                PackageItem.DragView.scrollView = Part_3ScrollView;
                break;
            case DataStyle.PanelShowPart.Part_4:
                Parent = PanelPart_4List;
                NextBtn = NextPart_4PageBtn;
                LastBtn = LastPart_4PageBtn;
                PackageItem.DragView.scrollView = Part_4ScrollView;
                break;
            case DataStyle.PanelShowPart.Part_5:
                Parent = PanelPart_5List;
                NextBtn = NextPart_5PageBtn;
                LastBtn = LastPart_5PageBtn;
                PackageItem.DragView.scrollView = Part_5ScrollView;
                break;
            case DataStyle.PanelShowPart.Part_6:
                Parent = PanelPart_6List;
                NextBtn = NextPart_6PageBtn;
                LastBtn = LastPart_6PageBtn;
                PackageItem.DragView.scrollView = Part_6ScrollView;
                break;
            default:
                return;
        }
        // Rows run along a slanted line. Offset is (-100·ItemSlope, -100, 0), so each row sits 100
        // units below the one before it and is shifted by -100·ItemSlope in x. For example, row 2
        // sits at y = 140 - 200 = -60.
        int StartX = -5 * 20; 
        Vector3 StartPosV3 = new Vector3(15, 140f, 0f);
        Vector3 Offset = new Vector3(GameDefine.ItemSlope, 1, 0) * StartX;
        // The previous-page button takes the slot one step before row 0 (y = 240); the next-page
        // button takes the slot just after the last row, at index ItemOffset.
        LastBtn.transform.localPosition = StartPosV3 - Offset;
        NextBtn.transform.localPosition = StartPosV3 + GameDefine.ItemOffset * Offset;


        GameObject go;
        // Makes exactly GameDefine.ItemOffset rows per part, the same page size RefreshPanelItems
        // uses to slice the list.
        for (int i = 0; i < GameDefine.ItemOffset; i++)
        {
            go = Instantiate(ItemGO) as GameObject;
            gi = go.GetComponent<PackageUIItem>();
            // Even and odd rows alternate name color and background sprite; both use the same
            // describe color.
            if (i % 2 == 0)
            {
                gi.Name.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_11];
                gi.Describe.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_10];
                gi.BackGround.spriteName = "background_9";
            }
            else
            {
                gi.Name.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_13];
                gi.Describe.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_10];
                gi.BackGround.spriteName = "background_8";
            }

            // The parent is set before localPosition, so the position is relative to this part's
            // list transform.
            gi.SelfTF.parent = Parent;
            gi.SelfTF.localPosition = StartPosV3 + Offset * i;
            dic.Add(gi);
        }
    }

   /// <summary>
    /// 刷新面板上的组件
   /// </summary>
   /// <param name="Part"></param>
    void RefreshPanelItems(DataStyle.PanelShowPart Part)
    {
        // Rebuilds the item list for Part from GameData on every call, works out its page count,
        // and fills the pooled rows with the current page's slice. Parts with no pool are ignored.
        if (!PanelItemsDic.ContainsKey(Part))
        {
            return;
        }
        List<PackageUIItem> dic = PanelItemsDic[Part];

        List<dataprotocol.CntUserGoodsInfo> list = new List<dataprotocol.CntUserGoodsInfo>();
        int CurPage, TotalPage;
        UILabel PageText;
        UIScrollView ScrollView;
        GameObject NextBtn, LastBtn;
        switch (Part)
        {
            case DataStyle.PanelShowPart.Part_1:
                CurPage = CurPart_1Page;
                PageText = Part_1Page;
                ScrollView = Part_1ScrollView;
                NextBtn = NextPart_1PageBtn;
                LastBtn = LastPart_1PageBtn;
                // Part_1 and Part_2 take goods from GetNeedGoodsInfo, with category 1 and 2
                // respectively.
                list = mGameData.GetNeedGoodsInfo(1);
                // The page count is the ceiling of count / ItemOffset: with a page size of 4, 8
                // items give 2 pages, 9 give 3 and 0 give 0. It is also stored in the part's total
                // field for ChangNextPage.
                if ( list.Count % GameDefine.ItemOffset ==0 )
                {
                    TotalPage = Part_1TotalPage =  list.Count / GameDefine.ItemOffset;
                }
                else
                {
                    TotalPage = Part_1TotalPage = list.Count / GameDefine.ItemOffset + 1;
                }
                break;
            case DataStyle.PanelShowPart.Part_2:
                CurPage = CurPart_2Page;
                PageText = Part_2Page;
                ScrollView = Part_2ScrollView;
                NextBtn = NextPart_2PageBtn;
                LastBtn = LastPart_2PageBtn;
                list = mGameData.GetNeedGoodsInfo(2);
                if (list.Count % GameDefine.ItemOffset == 0)
                {
                    TotalPage = Part_2TotalPage = list.Count / GameDefine.ItemOffset;
                }
                else
                {
                    TotalPage = Part_2TotalPage = list.Count / GameDefine.ItemOffset + 1;
                }
                break;
            case DataStyle.PanelShowPart.Part_3:
                CurPage = CurPart_3Page;
                PageText = Part_3Page;
                ScrollView = Part_3ScrollView;
                NextBtn = NextPart_3PageBtn;
                LastBtn = LastPart_3PageBtn;
                // Equipment parts read the current car's entry from TotalCarInfoDic; the indexer
                // throws if the current car model has no entry. The item already fitted in this
                // slot is converted to goods form and added first, so it is always the first row
                // of page 1, ahead of the GetNeedEquips results.
                Dictionary<protocol.EnumEquipPart, protocol.PtCntUserCarEquipInfo> EquipDic = mGameData.TotalCarInfoDic[ModuleManager.GetSceneMainLogicHandler().GetCurCarModelID()].CarEquipDic;
                if (EquipDic.ContainsKey(protocol.EnumEquipPart.EEP_Wheel))
                {
                    list.Add(dataprotocol.DataConvert.PtCntUserCarEquipInfo2Goods(EquipDic[protocol.EnumEquipPart.EEP_Wheel]));
                }
                list.AddRange(mGameData.GetNeedEquips(protocol.EnumEquipPart.EEP_Wheel));
                if (list.Count % GameDefine.ItemOffset == 0)
                {
                    TotalPage = Part_3TotalPage = list.Count / GameDefine.ItemOffset;
                }
                else
                {
                    TotalPage = Part_3TotalPage = list.Count / GameDefine.ItemOffset + 1;
                }
                break;
            case DataStyle.PanelShowPart.Part_4:
                CurPage = CurPart_4Page;
                PageText = Part_4Page;
                ScrollView = Part_4ScrollView;
                NextBtn = NextPart_4PageBtn;
                LastBtn = LastPart_4PageBtn;
                EquipDic = mGameData.TotalCarInfoDic[ModuleManager.GetSceneMainLogicHandler().GetCurCarModelID()].CarEquipDic;
                if (EquipDic.ContainsKey(protocol.EnumEquipPart.EEP_Engine))
                {
                    list.Add(dataprotocol.DataConvert.PtCntUserCarEquipInfo2Goods(EquipDic[protocol.EnumEquipPart.EEP_Engine]));
                }
                list.AddRange(mGameData.GetNeedEquips(protocol.EnumEquipPart.EEP_Engine));
                if (list.Count % GameDefine.ItemOffset == 0)
                {
                    TotalPage = Part_4TotalPage = list.Count / GameDefine.ItemOffset;
                }
                else
                {
                    TotalPage = Part_4TotalPage = list.Count / GameDefine.ItemOffset + 1;
                }
                break;
            case DataStyle.PanelShowPart.Part_5:
                CurPage = CurPart_5Page;
                PageText = Part_5Page;
                ScrollView = Part_5ScrollView;
                NextBtn = NextPart_5PageBtn;
                LastBtn = LastPart_5PageBtn;
                EquipDic = mGameData.TotalCarInfoDic[ModuleManager.GetSceneMainLogicHandler().GetCurCarModelID()].CarEquipDic;
                if (EquipDic.ContainsKey( protocol.EnumEquipPart.EEP_Nitrogen) )
                {
                    list.Add(dataprotocol.DataConvert.PtCntUserCarEquipInfo2Goods(EquipDic[protocol.EnumEquipPart.EEP_Nitrogen]));
                }
                list.AddRange(mGameData.GetNeedEquips(protocol.EnumEquipPart.EEP_Nitrogen));
                if (list.Count % GameDefine.ItemOffset == 0)
                {
                    TotalPage = Part_5TotalPage = list.Count / GameDefine.ItemOffset;
                }
                else
                {
                    TotalPage = Part_5TotalPage = list.Count / GameDefine.ItemOffset + 1;
                }
                break;
            case DataStyle.PanelShowPart.Part_6:
                CurPage = CurPart_6Page;
                PageText = Part_6Page;
                ScrollView = Part_6ScrollView;
                NextBtn = NextPart_6PageBtn;
                LastBtn = LastPart_6PageBtn;
                EquipDic = mGameData.TotalCarInfoDic[ModuleManager.GetSceneMainLogicHandler().GetCurCarModelID()].CarEquipDic;
                if (EquipDic.ContainsKey( protocol.EnumEquipPart.EEP_Exhaust))
                {
                    list.Add(dataprotocol.DataConvert.PtCntUserCarEquipInfo2Goods(EquipDic[protocol.EnumEquipPart.EEP_Exhaust]));
                }
                list.AddRange(mGameData.GetNeedEquips(protocol.EnumEquipPart.EEP_Exhaust));
                if (list.Count % GameDefine.ItemOffset == 0)
                {
                    TotalPage = Part_6TotalPage = list.Count / GameDefine.ItemOffset;
                }
                else
                {
                    TotalPage = Part_6TotalPage = list.Count / GameDefine.ItemOffset + 1;
                }
                break;

            default:
                return;
        }
        // The page totals above are already stored even when there are no rows to fill.
        if (dic.Count == 0)
        {
            return;
        }
        int BackGroundIndex = 0;
        // The page slice is [StartIndex, EndIndex). On page 2 with a page size of 4 that is list
        // indices 4 to 7; the loop skips every other index.
        int StartIndex = (CurPage - 1) * GameDefine.ItemOffset;
        int EndIndex = (CurPage) * GameDefine.ItemOffset;
        Debuger.Log(string.Format( "背包总数：{0}当前页数：{1}总页数：{2}", list.Count, CurPage, TotalPage));
        StringBuilder sb;
        dataprotocol.CntUserGoodsInfo Info;
        GoodsInfo ginfo;
        PackageUIItem pui;
        for (int i = 0; i < list.Count; ++i)
        {
            if (i < StartIndex || i >= EndIndex)
            {
                continue;
            }
            sb = new StringBuilder();
            Info = list[i];
            // BackGroundIndex counts the rows filled so far. At most ItemOffset indices pass the
            // filter, which matches the pool size, so the index stays in range.
            pui = dic[BackGroundIndex];
            ginfo = GoodsConfig.GetGoodsInfo(Info.GoodsID);
            pui.SelfGO.SetActive(true);
            string name = LanguageConfig.GetText(ginfo.NameID);
            string describe = LanguageConfig.GetText(ginfo.DescribeID);
           
            switch (Info.C_GoodsClass)
            {
                case protocol.EnumGoodsClass.EGC_EquipParts://装备
                    sb.Append(name);
                    // Equipment rows are named by UniqueID and other rows by GoodsID; the name is
                    // copied to Button_1 below. These are the forms the handlers expect: a
                    // UniqueID for RecoveryEquipBtn and the equip and remove handlers, a numeric
                    // ID for RecoveryGoodsBtn and UseGoodsBtn.
                    pui.SelfGO.name = Info.UniqueID;
                    // An EquipState above 0 gives a yellow remove button (text 100163) in any
                    // mode. Otherwise RefreshEquipItem chooses equip or sell from the mode, and
                    // this branch only sets the label color and blue sprite.
                    if (Info.EquipState > 0)
                    {
                        pui.BtnLabel.text = LanguageConfig.GetText(100163);
                        pui.BtnLabel.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_10];
                        pui.Button_1.Button = PackageUIBtn.BtnType.CarRemoveEquipBtn;
                        pui.BtnBack.spriteName = "yellow_btn";
                    }
                    else
                    {
                        RefreshEquipItem(pui);
                        pui.BtnLabel.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_1];
                        pui.BtnBack.spriteName = "blue_btn";
                    }
                    break;
                case protocol.EnumGoodsClass.EGC_EquipQualityUpgrade://星卡
                    StarCardInfo SCInfo = GoodsConfig.GetStarCardInfo(Info.GoodsID);
                    pui.SelfGO.name = Info.GoodsID.ToString();
                    pui.CardIcon.spriteName = ginfo.Icon;
                    pui.CardIcon.MakePixelPerfect();
                    pui.Icon.MakePixelPerfect();
                    pui.CardBack.spriteName = UIHelper.GetStarCardBack(SCInfo.NeedCarStar);
                    // The number of stars shown is NeedCarStar + 1, so a NeedCarStar of 2 shows 3
                    // stars.
                    UIHelper.ShowStars(pui.CardStars, SCInfo.NeedCarStar + 1, DataStyle.ShowStarType.CardStar);
                    // The localized name and description are format strings that take the
                    // localized kart name as their single argument.
                    name = string.Format(name, LanguageConfig.GetText(SCInfo.KartName));
                    describe = string.Format(describe, LanguageConfig.GetText(SCInfo.KartName));
                    sb.Append(name);
                    // Counts above 1 are appended, so 3 of an item reads "Name (x3)"; single items
                    // show no count.
                    if (Info.Num > 1)
                    {
                        sb.Append(" (x");
                        sb.Append(Info.Num);
                        sb.Append(')');
                    }
                    RefreshGoodsItem(pui, ginfo);
                    break;
                default://其他
                    sb.Append(name);
                    pui.SelfGO.name = Info.GoodsID.ToString();
                    if (Info.Num > 1)
                    {
                        sb.Append(" (x");
                        sb.Append(Info.Num);
                        sb.Append(')');
                    }
                    RefreshGoodsItem(pui, ginfo);
                    break;
            }
            // Icon, button name, name text and description are set after the switch for every item
            // class.
            pui.Icon.spriteName = ginfo.Icon;
            pui.Icon.MakePixelPerfect();
            pui.Button_1.name = pui.SelfGO.name;
            pui.Name.text = sb.ToString();
            pui.Describe.text = describe;
            BackGroundIndex++;
        }
        //关闭剩余的
        for (int i = BackGroundIndex; i < dic.Count; ++i)
        {
            // Rows past the filled count are hidden; for example, a last page holding 2 items with
            // a page size of 4 hides rows 2 and 3.
            pui = dic[i];
            pui.SelfGO.SetActive(false);
        }

        // With an empty list TotalPage is 0, so the label is hidden, though its text is still set,
        // to "1/0".
        if (TotalPage <= 0)
        {
            PageText.enabled = false;
        }
        else
        {
            PageText.enabled = true;
        }
        PageText.text = CurPage + "/" + TotalPage;


        UIHelper.ChangPageBtnShowHide(ScrollView, LastBtn, NextBtn, CurPage, TotalPage);
    }
    /// <summary>
    /// 刷新装备物品状态
    /// </summary>
    /// <param name="gi"></param>
    void RefreshEquipItem(PackageUIItem gi)
    {
        // Sets the button text and type only while Equips is shown; otherwise the row keeps the
        // button state it already had. A mode of None matches no case and changes nothing.
        if (!Equips.activeSelf)
        {
            return;
        }
        switch (CurPackageType)
        {
            case PackageType.Normal:
                gi.BtnLabel.text = LanguageConfig.GetText(100189);
                gi.Button_1.Button = PackageUIBtn.BtnType.CarAssembleEquipBtn;
                break;
            case PackageType.SellType:
                gi.BtnLabel.text = LanguageConfig.GetText(100018);
                gi.Button_1.Button = PackageUIBtn.BtnType.RecoveryEquipBtn;
                break;
        }
    }

    /// <summary>
    /// 刷新商品状态
    /// </summary>
    /// <param name="gi"></param>
    void RefreshGoodsItem(PackageUIItem gi, GoodsInfo Info)
    {
        // Acts only while Package is shown. In Normal mode the button appears only for goods whose
        // CanUse is set; in sell mode every row gets a sell button.
        if (!Package.activeSelf)
        {
            return;
        }
        switch (CurPackageType)
        {
            case PackageType.Normal:
                gi.Button_1.gameObject.SetActive(Info.CanUse);
                gi.BtnLabel.text = LanguageConfig.GetText(100189);
                gi.Button_1.Button = PackageUIBtn.BtnType.UseGoodsBtn;
                break;
            case PackageType.SellType:
                gi.Button_1.gameObject.SetActive(true);
                gi.BtnLabel.text = LanguageConfig.GetText(100018);
                gi.Button_1.Button = PackageUIBtn.BtnType.RecoveryGoodsBtn;
                break;
        }
    }

    #region 页数改变
    /// <summary>
    /// Moves the current part back one page and stops at page 1 without refreshing; a part value
    /// outside the six cases skips the switch but still refreshes.
    /// </summary>
    void ChangLastPage()
    {
        switch (CurPanelPart)
        {
            case DataStyle.PanelShowPart.Part_1:
                if (CurPart_1Page <= 1)
                {
                    return;
                }
                CurPart_1Page--;
                break;
            case DataStyle.PanelShowPart.Part_2:
                if (CurPart_2Page <= 1)
                {
                    return;
                }
                CurPart_2Page--;
                break;
            case DataStyle.PanelShowPart.Part_3:
                if (CurPart_3Page <= 1)
                {
                    return;
                }
                CurPart_3Page--;
                break;
            case DataStyle.PanelShowPart.Part_4:
                if (CurPart_4Page <= 1)
                {
                    return;
                }
                CurPart_4Page--;
                break;
            case DataStyle.PanelShowPart.Part_5:
                if (CurPart_5Page <= 1)
                {
                    return;
                }
                CurPart_5Page--;
                break;
            case DataStyle.PanelShowPart.Part_6:
                if (CurPart_6Page <= 1)
                {
                    return;
                }
                CurPart_6Page--;
                break;
        }
        RefreshPanelItems(CurPanelPart);
    }
    /// <summary>
    /// Moves forward until the stored total is reached; a part that has never been refreshed has a
    /// total of 0, so it cannot move past page 1.
    /// </summary>
    void ChangNextPage()
    {
        switch (CurPanelPart)
        {
            case DataStyle.PanelShowPart.Part_1:
                if (CurPart_1Page >= Part_1TotalPage)
                {
                    return;
                }
                CurPart_1Page++;
                break;
            case DataStyle.PanelShowPart.Part_2:
                if (CurPart_2Page >= Part_2TotalPage)
                {
                    return;
                }
                CurPart_2Page++;
                break;
            case DataStyle.PanelShowPart.Part_3:
                if (CurPart_3Page >= Part_3TotalPage)
                {
                    return;
                }
                CurPart_3Page++;
                break;
            case DataStyle.PanelShowPart.Part_4:
                if (CurPart_4Page >= Part_4TotalPage)
                {
                    return;
                }
                CurPart_4Page++;
                break;
            case DataStyle.PanelShowPart.Part_5:
                if (CurPart_5Page >= Part_5TotalPage)
                {
                    return;
                }
                CurPart_5Page++;
                break;
            case DataStyle.PanelShowPart.Part_6:
                if (CurPart_6Page >= Part_6TotalPage)
                {
                    return;
                }
                CurPart_6Page++;
                break;
        }
        RefreshPanelItems(CurPanelPart);
    }
    #endregion

    /// <summary>
    /// 关闭部件窗口
    /// </summary>
    void ClosePart_3_EquipPart()
    {
        //还原
        Package.SetActive(true);
        // Reverses the view swap from OpenPart_3_EquipPart; no refresh happens here.
        Equips.SetActive(false);
    }
    #region 操作
    /// <summary>
    /// 装备部件，省去一个个按钮
    /// </summary>
    /// <param name="equipmentitemuniqueid"></param>
    void CarAssembleEquip(string equipmentitemuniqueid)
    {
        // The click is ignored while IsOperating is set. Otherwise the request is sent, and then
        // the OK/fail pair for it is stored in CurOnOperateOK and CurOnOperateFail.
        if (IsOperating)
        {
            return;
        }
        ModuleManager.GetSceneMainLogicHandler().CarAssembleEquip(equipmentitemuniqueid);
        CurOnOperateOK = OnCarAssembleEquipOK;
        CurOnOperateFail = DefaultOperateFail;
    }
    /// <summary>
    /// Shared by equip and remove: it refreshes the current part, which re-reads the car's fitted
    /// item, and then the garage's car info.
    /// </summary>
    void OnCarAssembleEquipOK()
    {
        RefreshPanelItems(CurPanelPart);
        ModuleManager.GetGarageUILogicHandler().RefreshCarInfo();
    }

    /// <summary>
    /// 卸装部件
    /// </summary>
    /// <param name="equipmentitemuniqueid"></param>
    void CarRemoveEquip(string equipmentitemuniqueid)
    {
        // The slot to clear comes from the current part, not from the id; Parts 1 and 2 return
        // without sending a request.
        if (IsOperating)
        {
            return;
        }
        protocol.EnumEquipPart part;
        switch (CurPanelPart)
        {
            case DataStyle.PanelShowPart.Part_3:
                part = protocol.EnumEquipPart.EEP_Wheel;
                break;
            case DataStyle.PanelShowPart.Part_4:
                part = protocol.EnumEquipPart.EEP_Engine;
                break;
            case DataStyle.PanelShowPart.Part_5:
                part = protocol.EnumEquipPart.EEP_Nitrogen;
                break;
            case DataStyle.PanelShowPart.Part_6:
                part = protocol.EnumEquipPart.EEP_Exhaust;
                break;
            default:
                return;
        }
        ModuleManager.GetSceneMainLogicHandler().CarRemoveEquip( part);
        CurOnOperateOK = OnCarAssembleEquipOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    /// <summary>
    /// 改变背包模式
    /// </summary>
    /// <param name="mType"></param>
    void ChangPackageMode(PackageType mType)
    {
        // A call with the current mode returns early without a refresh. A real change swaps the
        // enter/exit sell buttons and refreshes the current part so each row's button matches the
        // new mode.
        if (CurPackageType == mType)
        {
            return;
        }
        CurPackageType = mType;
        switch (CurPackageType)
        {
            case PackageType.Normal:
                EnterSellModeButton.SetActive(true);
                ExitSellModeButton.SetActive(false);
                break;
            case PackageType.SellType:
                EnterSellModeButton.SetActive(false);
                ExitSellModeButton.SetActive(true);
                break;
        }
        RefreshPanelItems(CurPanelPart);
    }

    /// <summary>
    /// 回收装备
    /// </summary>
    void RecoveryEquip()
    {
        if (IsOperating)
        {
            return;
        }
        // Equipment is sold one at a time, using the CurSellGoodsInfo set by RecoveryEquipBtn
        // before the message box opened.
        ModuleManager.GetSceneMainLogicHandler().RecoveryGoods(CurSellGoodsInfo.GoodsID,CurSellGoodsInfo.UniqueID ,1);
        CurOnOperateOK = OnRecoveryEquipOK;
        CurOnOperateFail = DefaultOperateFail;
    }
    void OnRecoveryEquipOK()
    {
        UIHelper.PopPromptMessage(100017, DataStyle.TextType.None);
        RefreshPanelItems(CurPanelPart);
        // Also refreshes the garage resource info, which OnRecoveryGoodsOK does not.
        ModuleManager.GetGarageUILogicHandler().RefreshResourceInfo();
    }
    /// <summary>
    /// 回收商品
    /// </summary>
    void RecoveryGoods()
    {
        if (IsOperating)
        {
            return;
        }
        // The quantity is MessageBoxUIManager's SellGoodsNum, read at the time the sell box is
        // confirmed; the goods record comes from RecoveryGoodsBtn.
        ModuleManager.GetSceneMainLogicHandler().RecoveryGoods(CurSellGoodsInfo.GoodsID, CurSellGoodsInfo.UniqueID, mMessageBoxUIManager.SellGoodsNum);
        CurOnOperateOK = OnRecoveryGoodsOK;
        CurOnOperateFail = DefaultOperateFail;
    }
    void OnRecoveryGoodsOK()
    {
        UIHelper.PopPromptMessage(100017, DataStyle.TextType.None);
        RefreshPanelItems(CurPanelPart);
    }

    void UseGoods(int goodsid)
    {
        if (IsOperating)
        {
            return;
        }
        // If the logic handler returns false, no callbacks are stored, so no OK handler is set for
        // this click.
        if (!ModuleManager.GetSceneMainLogicHandler().UseGoods(goodsid))
        {
            return;
        }
        CurOnOperateOK = OnUseGoodsOK;
        CurOnOperateFail = DefaultOperateFail;
    }
    void OnUseGoodsOK()
    {
        // Shows prompt 100239, then refreshes, since using goods can change the counts or remove a
        // row.
        UIHelper.PopPromptMessage(100239, DataStyle.TextType.None);
        RefreshPanelItems(CurPanelPart);
    }
    #endregion
    #endregion
}
