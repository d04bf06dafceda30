/*
 * Shows three leaderboards as tabs, each a fixed pool of GameDefine.ItemOffset row objects built
 * once at start and refilled page by page from GameData.UserRankInfoDic. Part_1 reads
 * EURT_UserLevel, Part_2 reads EURT_PraisedNum and Part_3 reads EURT_PremierCupNum. Opening resets
 * every tab to page 1 and switches to Part_1. The tab and page buttons go through
 * ChangPanelPartBtn, ChangLastPageBtn and ChangNextPageBtn, which move the current page of
 * CurPanelPart and redraw it with RefreshPanelItems. Each redraw stores the tab's total page
 * count, which the next-page check then reads.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;

using DataStyle;
using protocol;
using protocol.config;
using dataprotocol;
using logicprotocol;

/// <summary>
/// 排行界面UI类
/// </summary>
public class RankUIManager : BaseUIManager
{
    public GameObject RankPanel;
    public UIPlayTween RankTween;
    public RankUIItem RankItem;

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

    /// <summary>
    /// 页面条目的集合
    /// </summary>
    private Dictionary<PanelShowPart, List<RankUIItem>> PanelItemsDic;

    /// <summary>
    /// Pages are 1-based. Each TotalPage field holds the count computed by the last redraw of its
    /// tab, and it is 0 when that board has no entries.
    /// </summary>
    private int CurPart_1Page;
    private int Part_1TotalPage;

    private int CurPart_2Page;
    private int Part_2TotalPage;

    private int CurPart_3Page;
    private int Part_3TotalPage;

    private GameData mGameData;

    protected override void OnAwakeInit()
    {
    }

    /// <summary>
    /// 初始化面板
    /// </summary>
    protected override void OnStartInit()
    {
        mGameData = GameData.instance;
        RankUIBtn.Manager = this;
        PanelItemsDic = new Dictionary<PanelShowPart, List<RankUIItem>>();

        // Each call adds its tab's key to PanelItemsDic with Add, so building a tab twice would
        // throw on the duplicate key.
        PanelItemsInit(PanelShowPart.Part_1);
        PanelItemsInit(PanelShowPart.Part_2);
        PanelItemsInit(PanelShowPart.Part_3);

        PanelPartDic.Add(PanelShowPart.Part_1, PanelPart_1);
        PanelPartDic.Add(PanelShowPart.Part_2, PanelPart_2);
        PanelPartDic.Add(PanelShowPart.Part_3, PanelPart_3);

        HideUI();
    }

    /// <summary>
    /// UI开启
    /// </summary>
    protected override void OnOpen()
    {
        ShowUI();
        // Pages are reset before the tab switch so that the first redraw shows page 1 of the
        // Part_1 board.
        PageDataInit();
        StartCoroutine(UIHelper.OnWindowOpen(null, RankTween, null));
        ChangePanelPart(PanelShowPart.Part_1);
        // Prompt 100210 pops up on every opening, not only the first.
        UIHelper.PopPromptMessage(100210, TextType.None);
    }

    protected override void OnClose()
    {
        ShowUI();
        StartCoroutine(UIHelper.OnWindowClose(null, RankTween, delegate()
        {
            HideUI();
        }));
    }

    /// <summary>
    ///切换排行版 
    /// </summary>
    /// <param name="name"></param>
    public void ChangPanelPartBtn(string name)
    {
        // Enum.Parse needs the exact member name, and case counts. For example, "Part_2" works,
        // while any name that is not a member throws ArgumentException.
        PanelShowPart PanelType = (PanelShowPart)System.Enum.Parse(typeof(PanelShowPart), name);
        ChangePanelPart(PanelType);
    }

    public void BackLastPartBtn()
    {
    }

    /// <summary>
    /// 上一页
    /// </summary>
    public void ChangLastPageBtn()
    {
        ChangLastPage();
    }

    /// <summary>
    /// 下一页
    /// </summary>
    public void ChangNextPageBtn()
    {
        ChangNextPage();
    }

    /// <summary>
    /// 页面数据初始化
    /// </summary>
    private void PageDataInit()
    {
        // Every tab returns to page 1 on each opening, so a page chosen during the last visit is
        // not kept.
        CurPart_1Page = CurPart_2Page = CurPart_3Page = 1;
    }

    /// <summary>
    /// 切换排行榜阶段
    /// </summary>
    /// <param name="Part"></param>
    private void ChangePanelPart(PanelShowPart Part)
    {
        // LastPanelPart is saved before UIHelper.ChangPanelPart rewrites CurPanelPart through ref.
        // The redraw then runs even when the same tab is picked again.
        LastPanelPart = CurPanelPart;
        UIHelper.ChangPanelPart(Part, ref CurPanelPart, PanelPartDic, PanelToggles, false);
        RefreshPanelItems(Part);
    }

    /// <summary>
    /// 排行条目初始化
    /// </summary>
    private void PanelItemsInit(PanelShowPart Part)
    {
        // RankItem is the template that every row of this tab is cloned from.
        GameObject SelfGO = RankItem.SelfGO;
        Transform ItemListTF = null;
        GameObject NextBtn;
        GameObject LastBtn;

        PanelItemsDic.Add(Part, new List<RankUIItem>());
        GameObject ItemGO;
        RankUIItem Item;
        List<RankUIItem> ItemList = PanelItemsDic[Part];

        switch (Part)
        {
            case PanelShowPart.Part_1:
                ItemListTF = PanelPart_1List;
                NextBtn = NextPart_1PageBtn;
                LastBtn = LastPart_1PageBtn;
                // The rank icon and the drag scroll view are set on the template before cloning,
                // so each clone made in the loop below inherits this tab's icon and scroll view.
                RankItem.RankSprite.spriteName = "power_icon_2";
                RankItem.DragView.scrollView = Part_1ScrollView;
                break;
            case PanelShowPart.Part_2:
                ItemListTF = PanelPart_2List;
                NextBtn = NextPart_2PageBtn;
                LastBtn = LastPart_2PageBtn;
                RankItem.RankSprite.spriteName = "flower_icon_1";
                RankItem.DragView.scrollView = Part_2ScrollView;
                break;
            case PanelShowPart.Part_3:
                ItemListTF = PanelPart_3List;
                NextBtn = NextPart_3PageBtn;
                LastBtn = LastPart_3PageBtn;
                RankItem.RankSprite.spriteName = "cup_icon";
                RankItem.DragView.scrollView = Part_3ScrollView;
                break;
            default:
                return;
        }
        RankItem.RankSprite.MakePixelPerfect();
        // Offset is (ItemSlope, 1, 0) × -100, so each row sits 100 units lower than the one before
        // and is shifted sideways by -100 × ItemSlope. Row 0 is at y = 140, row 1 at y = 40, and
        // so on.
        int StartY = -100;
        Vector3 StartV = new Vector3(15, 140, 0);
        Vector3 Offset = new Vector3(GameDefine.ItemSlope, 1, 0) * StartY;
        // The previous-page button sits one step above row 0, at y = 240. The next-page button
        // sits one step below the last row, in slot ItemOffset.
        LastBtn.transform.localPosition = StartV - Offset;
        NextBtn.transform.localPosition = StartV + GameDefine.ItemOffset * Offset;

        // The pool holds exactly ItemOffset rows, which matches the number of entries that one
        // page shows.
        for (int i = 0; i < GameDefine.ItemOffset; i++)
        {
            ItemGO = Object.Instantiate(SelfGO) as GameObject;
            Item = ItemGO.GetComponent<RankUIItem>();
            //背景渐变效果
            if (i % 2 == 0)
            {
                // Even rows get background_9 and one name color, odd rows get background_8 and
                // another. The ID and rank-number colors are the same for both.
                Item.Name.color = (Color)ColorConfig.GameColorDic[ColorType.Type_11];
                Item.UserID.color = Item.RankNum.color = (Color)ColorConfig.GameColorDic[ColorType.Type_10];
                Item.BackGround.spriteName = "background_9";
            }
            else
            {
                Item.Name.color = (Color)ColorConfig.GameColorDic[ColorType.Type_13];
                Item.UserID.color = Item.RankNum.color = (Color)ColorConfig.GameColorDic[ColorType.Type_10];
                Item.BackGround.spriteName = "background_8";
            }

            // The parent is set first, so the position that follows is local to this tab's list
            // transform.
            Item.SelfTF.parent = ItemListTF;
            Item.SelfTF.localPosition = StartV + Offset * i;
            ItemList.Add(Item);
        }
    }
    /// <summary>
    /// 刷新排行榜数据
    /// </summary>
    /// <param name="Part">Part.</param>
    private void RefreshPanelItems(PanelShowPart Part)
    {
        List<RankUIItem> ItemList = PanelItemsDic[Part];
        // The list starts empty, so a rank type missing from UserRankInfoDic gives 0 entries and 0
        // pages instead of a lookup failure.
        List<CntUserRankInfo> UserRankInfoList = new List<CntUserRankInfo>();
        int TotalPage, CurPage, DataStartIndex, RankStartIndex, RankEndIndex, ItemIndex;

        UILabel PageLabel = null;
        UIScrollView ScrollView = null;
        GameObject NextPageBtn = null;
        GameObject LastPageBtn = null;
        
        switch (Part)
        {
            case PanelShowPart.Part_1:
                CurPage = CurPart_1Page;
                PageLabel = Part_1Page;
                ScrollView = Part_1ScrollView;
                NextPageBtn = NextPart_1PageBtn;
                LastPageBtn = LastPart_1PageBtn;

                // RType is declared in this case, but all switch sections share one scope, so the
                // later cases assign it without declaring it again.
                EnumUserRankType RType = EnumUserRankType.EURT_UserLevel;
                if(mGameData.UserRankInfoDic.ContainsKey(RType))
                {
                    UserRankInfoList = mGameData.UserRankInfoDic[RType];
                }

                // The total is the count divided by ItemOffset, rounded up. If ItemOffset were 10,
                // 20 entries would give 2 pages and 23 entries would give 2 + 1 = 3 pages.
                if ((UserRankInfoList.Count % GameDefine.ItemOffset) == 0)
                {
                    TotalPage = Part_1TotalPage = (UserRankInfoList.Count / GameDefine.ItemOffset);
                }
                else
                {
                    TotalPage = Part_1TotalPage = (UserRankInfoList.Count / GameDefine.ItemOffset + 1);
                }
                break;
            case PanelShowPart.Part_2:
                CurPage = CurPart_2Page;
                PageLabel = Part_2Page;
                ScrollView = Part_2ScrollView;
                NextPageBtn = NextPart_2PageBtn;
                LastPageBtn = LastPart_2PageBtn;
                RType = EnumUserRankType.EURT_PraisedNum;
                if (mGameData.UserRankInfoDic.ContainsKey(RType))
                {
                    UserRankInfoList = mGameData.UserRankInfoDic[RType];
                }

                if ((UserRankInfoList.Count % GameDefine.ItemOffset) == 0)
                {
                    TotalPage = Part_2TotalPage = (UserRankInfoList.Count / GameDefine.ItemOffset);
                }
                else
                {
                    TotalPage = Part_2TotalPage = (UserRankInfoList.Count / GameDefine.ItemOffset + 1);
                }
                break;
            case PanelShowPart.Part_3:
                CurPage = CurPart_3Page;
                PageLabel = Part_3Page;
                ScrollView = Part_3ScrollView;
                NextPageBtn = NextPart_3PageBtn;
                LastPageBtn = LastPart_3PageBtn;
                RType = EnumUserRankType.EURT_PremierCupNum;
                if (mGameData.UserRankInfoDic.ContainsKey(RType))
                {
                    UserRankInfoList = mGameData.UserRankInfoDic[RType];
                }

                if ((UserRankInfoList.Count % GameDefine.ItemOffset) == 0)
                {
                    TotalPage = Part_3TotalPage = (UserRankInfoList.Count / GameDefine.ItemOffset);
                }
                else
                {
                    TotalPage = Part_3TotalPage = (UserRankInfoList.Count / GameDefine.ItemOffset + 1);
                }
                break;
            default:
                return;
        }

        // With no pooled rows, the method returns before drawing, and the page label and buttons
        // are left as they were.
        if(ItemList.Count==0)
        {
            return;
        }
        ItemIndex = 0; 
        // If ItemOffset were 10, page 2 would cover data indices 10 to 19 and ranks No.11 to
        // No.20.
        RankStartIndex = (CurPage - 1) * GameDefine.ItemOffset;	//排名起始索引
        DataStartIndex = (CurPage - 1) * GameDefine.ItemOffset;	//数据起始索引
        RankEndIndex = CurPage * GameDefine.ItemOffset;	//数据结束索引
        Debuger.Log(string.Format("排行总数：{0}当前页数：{1}总页数：{2}", UserRankInfoList.Count, CurPage, TotalPage));
        // The whole list is scanned and only indices in [start, end) are drawn. That range is
        // ItemOffset wide, so ItemIndex never passes the pool size.
        for (int i = 0; i < UserRankInfoList.Count; i++)
        {
            if (i < DataStartIndex || i >= RankEndIndex)
            {
                continue;
            }
            StringBuilder info = new StringBuilder();
            CntUserRankInfo UserRankInfo = UserRankInfoList[i];
            RankUIItem Item = ItemList[ItemIndex];
            Item.SelfGO.SetActive(true);
            // The row object and its portrait are both named after the user ID, the only place the
            // row keeps the ID apart from the label text.
            Item.SelfGO.name = UserRankInfo.UserID.ToString();
            Item.Portrait.name = Item.SelfGO.name;
            Item.Level.text = UserRankInfo.Level.ToString();
            Item.IsVIP.enabled = UserRankInfo.IsVip > 0;
            Item.IsMember.enabled = Helper.IsMember(UserRankInfo.MemberExpireTime);
            info.Append('(');
            info.Append(UserRankInfo.UserID);
            info.Append(')');
            Item.Name.text = UserRankInfo.RoleName;
            Item.UserID.text = info.ToString();
            Item.RankValue.text = UserRankInfo.RankInt.ToString();
            // The rank number comes from the page start plus the row position. For example, page 2
            // with ItemOffset 10 shows the third row as No.13.
            Item.RankNum.text = "No." + (RankStartIndex + ItemIndex + 1);
            
            ModuleManager.GetPortraitLogicHandler().LoadPortrait(Item.Portrait, UserRankInfo.Icon);
            ItemIndex += 1;
        }

        // Rows left over on a short last page are deactivated, so rows drawn for an earlier page
        // or tab do not stay visible.
        for (int i = ItemIndex; i < ItemList.Count; i++)
        {
            RankUIItem Item = ItemList[i];
            Item.SelfGO.SetActive(false);
        }

        //设置翻页
        if (TotalPage <= 0)
        {
            // With 0 pages the label is hidden, even though its text is still set to "1/0" below.
            PageLabel.enabled = false;
        }
        else
        {
            PageLabel.enabled = true;
        }
        PageLabel.text = CurPage + "/" + TotalPage;
        UIHelper.ChangPageBtnShowHide(ScrollView,LastPageBtn, NextPageBtn, CurPage, TotalPage, true);
    }
    /// <summary>
    /// 切换到上一页
    /// </summary>
    private void ChangLastPage()
    {
        switch (CurPanelPart)
        {
            case PanelShowPart.Part_1:
                // At page 1 the method returns without a redraw. Otherwise the page moves back and
                // the current tab is redrawn.
                if (CurPart_1Page <= 1)
                {
                    return;
                }
                CurPart_1Page -= 1;
                break;
            case PanelShowPart.Part_2:
                if (CurPart_2Page <= 1)
                {
                    return;
                }
                CurPart_2Page -= 1;
                break;
            case PanelShowPart.Part_3:
                if (CurPart_3Page <= 1)
                {
                    return;
                }
                CurPart_3Page -= 1;
                break;
        }
        RefreshPanelItems(CurPanelPart);
    }
    /// <summary>
    /// 切换到下一页
    /// </summary>
    private void ChangNextPage()
    {
        switch (CurPanelPart)
        {
            case PanelShowPart.Part_1:
                // The comparison uses the TotalPage stored by the last redraw. With an empty board
                // it is 0, so page 1 ≥ 0 blocks the move.
                if (CurPart_1Page >= Part_1TotalPage)
                {
                    return;
                }
                CurPart_1Page += 1;
                break;
            case PanelShowPart.Part_2:
                if (CurPart_2Page >= Part_2TotalPage)
                {
                    return;
                }
                CurPart_2Page += 1;
                break;
            case PanelShowPart.Part_3:
                if (CurPart_3Page >= Part_3TotalPage)
                {
                    return;
                }
                CurPart_3Page += 1;
                break;
        }
        RefreshPanelItems(CurPanelPart);
    }
}
