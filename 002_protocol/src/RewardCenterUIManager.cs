/*
 * Lists the race rewards from GameData.RaceAwardInfoList a page at a time in a single tab, Part_1,
 * using a fixed pool of GameDefine.ItemOffset rows built at start. Each row shows one reward
 * entry: special items go in their own Rewards slots, other goods share one GoodsRewards slot, and
 * a caption is built from the award type, race date and rank. The two claim methods send a request
 * through the scene-main logic handler unless IsOperating is set. They then register handlers
 * that, on success, show prompt 100152 and redraw the current page.
 */
using UnityEngine;
using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;

using DataStyle;
using dictionary;
using protocol;
using protocol.config;
using dataprotocol;
using logicprotocol;

/// <summary>
/// 奖励中心界面UI类
/// </summary>
public class RewardCenterUIManager : BaseUIManager
{
    public GameObject RewardCenterPanel;
    public UIPlayTween RewardCenterTween;
    public RewardCenterUIItem RewardCenterItem;

    public GameObject PanelPart_1;
    public Transform PanelPart_1List;
    public UIScrollView Part_1ScrollView;
    public GameObject LastPart_1PageBtn;
    public GameObject NextPart_1PageBtn;
    public UILabel Part_1Page;

    public List<UIToggle> PanelToggles;

    /// <summary>
    /// 页面条目的集合
    /// </summary>
    private Dictionary<PanelShowPart, List<RewardCenterUIItem>> PanelItemsDic;
    /// <summary>
    /// This field is reassigned from GameData on every redraw and is the list that the drawing loop
    /// reads.
    /// </summary>
    private List<CntAcceptRaceAwardInfo> RaceAwardInfoList;

    private int CurPart_1Page;
    /// <summary>
    /// Holds the page count from the last redraw. It is 0 when there are no rewards, which stops
    /// the next-page step.
    /// </summary>
    private int Part_1TotalPage;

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
        PanelItemsDic = new Dictionary<PanelShowPart, List<RewardCenterUIItem>>();
        // The static RewardCenterUIBtn.Manager is pointed at this instance during start-up, before
        // the row pool is built.
        RaceAwardInfoList = new List<CntAcceptRaceAwardInfo>();
        RewardCenterUIBtn.Manager = this;

        PanelItemsInit(PanelShowPart.Part_1);
        PanelPartDic.Add(PanelShowPart.Part_1, PanelPart_1);
        HideUI();
    }

    /// <summary>
    /// UI开启
    /// </summary>
    protected override void OnOpen()
    {
        ShowUI();
        // The page is reset before the redraw below, so every opening starts on page 1.
        PageDataInit();
        StartCoroutine(UIHelper.OnWindowOpen(null, RewardCenterTween, null));
        // ChangePanelPart returns at once if Part_1 is already the current tab, so that tab is
        // refreshed here instead.
        if (CurPanelPart == PanelShowPart.Part_1)
        {
            RefreshPanelItems(PanelShowPart.Part_1);
        }
        ChangePanelPart(PanelShowPart.Part_1);
    }

    protected override void OnClose()
    {
        this.ShowUI();
        StartCoroutine(UIHelper.OnWindowClose(null, RewardCenterTween, delegate()
        {
            HideUI();
        }));
    }

    /// <summary>
    ///切换面板 
    /// </summary>
    /// <param name="name"></param>
    public void ChangPanelPartBtn(string name)
    {
        // Enum.Parse needs the exact, case-sensitive member name, and only Part_1 has rows here.
        // Any name that is not a member throws ArgumentException.
        PanelShowPart PanelType = (PanelShowPart)Enum.Parse(typeof(PanelShowPart), name);
        ChangePanelPart(PanelType);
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
    /// 领取锦标赛奖励
    /// </summary>
    /// <param name="ChampionshipsID"></param>
    public void AcceptChampionshipsAwardBtn(int ChampionshipsID)
    {
        AcceptChampionshipsAward(ChampionshipsID);
    }
    /// <summary>
    /// 领取每日锦标赛奖励
    /// </summary>
    public void AcceptDailyChampionshipsAwardBtn()
    {
        AcceptDailyChampionshipsAward();
    }
    /// <summary>
    /// 页面数据初始化
    /// </summary>
    private void PageDataInit()
    {
        CurPart_1Page = 1;
    }
    /// <summary>
    /// 切换面板阶段
    /// </summary>
    /// <param name="Part"></param>
    private void ChangePanelPart(PanelShowPart Part)
    {
        // Picking the tab that is already current does nothing, with no redraw. OnOpen covers that
        // case itself.
        if (Part == CurPanelPart)
        {
            return;
        }
        LastPanelPart = CurPanelPart;
        UIHelper.ChangPanelPart(Part, ref CurPanelPart, PanelPartDic, PanelToggles, false);
        RefreshPanelItems(Part);
    }
    /// <summary>
    /// 奖励条目初始化
    /// </summary>
    private void PanelItemsInit(PanelShowPart Part)
    {
        GameObject SelfGO = RewardCenterItem.SelfGO;
        Transform ItemListTF = null;
        GameObject ItemGO;
        RewardCenterUIItem Item;

        // Add throws if this tab already has a pool, so this runs once per tab, from OnStartInit.
        PanelItemsDic.Add(Part, new List<RewardCenterUIItem>());
        List<RewardCenterUIItem> ItemList = PanelItemsDic[Part];
        GameObject NextBtn;
        GameObject LastBtn;

        switch (Part)
        {
            case PanelShowPart.Part_1:
                ItemListTF = PanelPart_1List;
                NextBtn = NextPart_1PageBtn;
                LastBtn = LastPart_1PageBtn;
                break;
            default:
                return;
        }

        // Offset is (ItemSlope, 1, 0) × -100, so row i sits at y = 140 - 100 × i. The page buttons
        // go one step above row 0 and one step below the last row.
        int StartY = -100;
        Vector3 StartV = new Vector3(15, 140, 0);
        Vector3 Offset = new Vector3(GameDefine.ItemSlope, 1, 0) * StartY;
        // The list was created just above, so this Clear leaves it empty.
        ItemList.Clear();

        LastBtn.transform.localPosition = StartV - Offset;
        NextBtn.transform.localPosition = StartV + GameDefine.ItemOffset * Offset;

        for (int i = 0; i < GameDefine.ItemOffset; i++)
        {
            ItemGO = UnityEngine.Object.Instantiate(SelfGO) as GameObject;
            Item = ItemGO.GetComponent<RewardCenterUIItem>();
            //背景渐变效果
            if (i % 2 == 0)
            {
                // Even rows use background_9 and color Type_10, odd rows use background_8 and
                // Type_13.
                Item.Name.color = (Color)ColorConfig.GameColorDic[ColorType.Type_10];
                Item.BackGround.spriteName = "background_9";
            }
            else
            {
                Item.Name.color = (Color)ColorConfig.GameColorDic[ColorType.Type_13];
                Item.BackGround.spriteName = "background_8";
            }
            Item.SelfTF.parent = ItemListTF;
            Item.SelfTF.localPosition = StartV + Offset * i;
            ItemList.Add(Item);
        }
    }
    /// <summary>
    /// 刷新奖励数据
    /// </summary>
    /// <param name="Part">Part.</param>
    private void RefreshPanelItems(PanelShowPart Part)
    {
        List<RewardCenterUIItem> ItemList = PanelItemsDic[Part];
        int TotalPage, CurPage, LowerIndex, UpperIndex, ItemIndex;
        UILabel PageLabel;
        UIScrollView ScrollView;
        GameObject NextPageBtn;
        GameObject LastPageBtn;

        switch (Part)
        {
            case PanelShowPart.Part_1:
                CurPage = CurPart_1Page;
                PageLabel = Part_1Page;
                ScrollView = Part_1ScrollView;
                NextPageBtn = NextPart_1PageBtn;
                LastPageBtn = LastPart_1PageBtn;
                // The reward list is read fresh from GameData on every redraw, so a redraw after a
                // claim shows the data as GameData then holds it.
                RaceAwardInfoList = mGameData.RaceAwardInfoList;
                // The main UI's accept-award button is refreshed each time this page is drawn,
                // including the redraws after a successful claim.
                ModuleManager.GetMainUILogicHandler().ShowHideAcceptAwardBtn();
                // The page count is the entry count divided by ItemOffset, rounded up. If
                // ItemOffset were 5, 7 rewards would give 2 pages and 0 rewards would give 0.
                if ((RaceAwardInfoList.Count % GameDefine.ItemOffset) == 0)
                {
                    TotalPage = Part_1TotalPage = (RaceAwardInfoList.Count / GameDefine.ItemOffset);
                }
                else
                {
                    TotalPage = Part_1TotalPage = (RaceAwardInfoList.Count / GameDefine.ItemOffset + 1);
                }
                break;
            default:
                return;
        }

        // With no pooled rows, the method returns without touching the rows, the label or the page
        // buttons.
        if (ItemList.Count == 0)
        {
            return;
        }
        ItemIndex = 0;
        // Only entries with LowerIndex ≤ i < UpperIndex are drawn. If ItemOffset were 5, page 2
        // would cover indices 5 to 9.
        LowerIndex = (CurPage - 1) * GameDefine.ItemOffset;
        UpperIndex = CurPage * GameDefine.ItemOffset;

        int CardCount;
        for (int i = 0; i < RaceAwardInfoList.Count; i++)
        {
            if (i < LowerIndex || i >= UpperIndex)
            {
                continue;
            }
            // CardCount counts the special items seen so far in this entry, and that count picks
            // their slots.
            CardCount = 0;
            CntAcceptRaceAwardInfo CurInfo = RaceAwardInfoList[i];
            RewardCenterUIItem RewardCenterItem = ItemList[ItemIndex];
            RewardCenterItem.SelfGO.SetActive(true);
            // The shared goods slot starts hidden for each entry and is shown only when a
            // non-special good appears.
            RewardCenterItem.GoodsRewards.SelfGO.SetActive(false);
            AwardUIItem AwardItem;
            for (int j = 0; j < CurInfo.AwardList.Count; j++)
            {
                StringBuilder AwardValue = new StringBuilder();
                GoodsInfo Goods = GoodsConfig.GetGoodsInfo(CurInfo.AwardList[j].Key);

                //特殊奖励道具
                if (GoodsConfig.SpecialGoodsInfoDict.ContainsKey(Goods.GoodsID))
                {
                    CardCount++;
                    // The special item's slot is picked by its position among the special items.
                    AwardItem = RewardCenterItem.Rewards[CardCount - 1];
                    AwardItem.SelfGO.SetActive(true);
                    AwardItem.Icon.spriteName = Goods.Icon;
                    AwardItem.Icon.MakePixelPerfect();
                }
                else
                {
                    // All non-special goods of an entry write into this one slot, so when there
                    // are several, the last one in AwardList is what stays shown.
                    RewardCenterItem.GoodsRewards.SelfGO.SetActive(true);
                    AwardItem = RewardCenterItem.GoodsRewards;

                    switch (Goods.GoodsClass)
                    {
                        case EnumGoodsClass.EGC_ExchangeGoods:
                            ExchangeGoodsInfo ExcGoodsInfo = GoodsConfig.GetExchangeGoodsInfo(Goods.GoodsID);
                            // Fragments swap the plain icon for card art. The back is chosen from
                            // FragmentPart, and FragmentStar stars are shown.
                            if (ExcGoodsInfo.IsFragment)
                            {
                                AwardItem.GoodsBack.enabled = false;
                                AwardItem.Icon.enabled = false;
                                AwardItem.StarCardIcon.SetActive(true);
                                AwardItem.CardIcon.spriteName = ExcGoodsInfo.Icon;
                                AwardItem.CardIcon.MakePixelPerfect();
                                AwardItem.CardBack.spriteName = UIHelper.GetFragmentBack(ExcGoodsInfo.FragmentPart);
                                UIHelper.ShowStars(AwardItem.CardStars, ExcGoodsInfo.FragmentStar, ShowStarType.CardStar);
                            }
                            break;
                        case EnumGoodsClass.EGC_EquipQualityUpgrade:
                            AwardItem.GoodsBack.enabled = false;
                            AwardItem.Icon.enabled = false;
                            AwardItem.StarCardIcon.SetActive(true);
                            // Star cards show one star more than NeedCarStar. For example,
                            // NeedCarStar 2 shows 3 stars, and the card back is chosen from
                            // NeedCarStar.
                            StarCardInfo StarInfo = GoodsConfig.GetStarCardInfo(Goods.GoodsID);
                            AwardItem.CardIcon.spriteName = StarInfo.Icon;
                            AwardItem.Icon.MakePixelPerfect();
                            AwardItem.CardBack.spriteName = UIHelper.GetStarCardBack(StarInfo.NeedCarStar);
                            UIHelper.ShowStars(AwardItem.CardStars, StarInfo.NeedCarStar + 1, ShowStarType.CardStar);
                            break;
                        default:
                            // Any other goods class restores the plain icon and hides the card art
                            // that a reused slot may still show.
                            AwardItem.GoodsBack.enabled = true;
                            AwardItem.Icon.enabled = true;
                            AwardItem.StarCardIcon.SetActive(false);
                            AwardItem.Icon.spriteName = Goods.Icon;
                            AwardItem.Icon.MakePixelPerfect();
                            break;
                    }
                }
                // The amount is shown as "x" followed by the value. For example, 5 gives "x5".
                AwardValue.Append('x');
                AwardValue.Append(CurInfo.AwardList[j].Value);
                AwardItem.name = Goods.GoodsID.ToString();
                AwardItem.Num.text = AwardValue.ToString();

                //隐藏不应该显示的，避免出现复用错误的问题
                for (int v = CardCount; v < RewardCenterItem.Rewards.Count; v++)
                {
                    RewardCenterItem.Rewards[v].SelfGO.SetActive(false);
                }
            }
            StringBuilder AwardInfo = new StringBuilder();
            switch (CurInfo.RaceAwardType)
            {
                case EnumAcceptRaceAwardType.EARAT_Championships:
                    TournamentInfo Tournament = TuituConfig.GetTournamentInfo(CurInfo.RaceID);
                    // The button type decides which claim method the button calls. World boss
                    // rewards have no claim here, so their button gets none.
                    RewardCenterItem.Button_1.Button = RewardCenterUIBtn.BtnType.AcceptChampionshipsAwardBtn;
                    // Text 100185 is filled with the tournament mode name, the race date as
                    // yyyy-MM-dd and the rank. The other cases only change the name given in the
                    // first slot.
                    AwardInfo.Append(string.Format(LanguageConfig.GetText(100185),
                        LanguageConfig.GetText(Tournament.ModeName), CurInfo.RaceDate.ToString("yyyy-MM-dd"), CurInfo.RankNo));
                    break;
                case EnumAcceptRaceAwardType.EARAT_DailyChampionships:
                    RewardCenterItem.Button_1.Button = RewardCenterUIBtn.BtnType.AcceptDailyChampionshipsAwardBtn;
                    AwardInfo.Append(string.Format(LanguageConfig.GetText(100185),
                        LanguageConfig.GetText(105004), CurInfo.RaceDate.ToString("yyyy-MM-dd"), CurInfo.RankNo));
                    break;
                case EnumAcceptRaceAwardType.EARAT_WorldBossFight:
                    RewardCenterItem.Button_1.Button = RewardCenterUIBtn.BtnType.None;
                    AwardInfo.Append(string.Format(LanguageConfig.GetText(100185),
                        LanguageConfig.GetText(105005), CurInfo.RaceDate.ToString("yyyy-MM-dd"), CurInfo.RankNo));
                    break;
            }
            RewardCenterItem.SelfGO.name = CurInfo.RaceID.ToString();
            // The claim button takes the same name as its row, the race ID as text.
            RewardCenterItem.GetAwardBtn.name = RewardCenterItem.SelfGO.name;
            RewardCenterItem.Name.text = AwardInfo.ToString();
            ItemIndex += 1;
        }
        Debuger.Log(string.Format("总数：{0}当前页数：{1}总页数：{2}", RaceAwardInfoList.Count, CurPage, TotalPage));
        // Rows after the last drawn entry are deactivated, so a shorter page does not show stale
        // rewards.
        for (int i = ItemIndex; i < ItemList.Count; i++)
        {
            RewardCenterUIItem HideItem = ItemList[i];
            HideItem.SelfGO.SetActive(false);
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
        UIHelper.ChangPageBtnShowHide(ScrollView, LastPageBtn, NextPageBtn, CurPage, TotalPage, true);
    }
    /// <summary>
    /// 切换到上一页
    /// </summary>
    private void ChangLastPage()
    {
        switch (CurPanelPart)
        {
            case PanelShowPart.Part_1:
                // Page 1 is the floor, and at page 1 the method returns without a redraw.
                if (CurPart_1Page <= 1)
                {
                    return;
                }
                CurPart_1Page -= 1;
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
                // The bound is the Part_1TotalPage stored by the last redraw.
                if (CurPart_1Page >= Part_1TotalPage)
                {
                    return;
                }
                CurPart_1Page += 1;
                break;
        }
        RefreshPanelItems(CurPanelPart);
    }
    /// <summary>
    /// 领取锦标赛跑道奖励
    /// </summary>
    /// <param name="ChampionshipsID"></param>
    private void AcceptChampionshipsAward(int ChampionshipsID)
    {
        // While an operation is running, a second claim is ignored. Nothing is sent and no handler
        // is replaced.
        if (IsOperating)
        {
            return;
        }
        ModuleManager.GetSceneMainLogicHandler().AcceptChampionshipsAward(ChampionshipsID);
        // These handlers are registered after the request is sent. On success, the current page is
        // redrawn, which reloads the reward list from GameData.
        CurOnOperateOK = OnAcceptChampionshipsAwardOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    private void OnAcceptChampionshipsAwardOK()
    {
        UIHelper.PopPromptMessage(100152, TextType.None);
        RefreshPanelItems(CurPanelPart);
    }
    /// <summary>
    /// 领取每日锦标赛奖励
    /// </summary>
    private void AcceptDailyChampionshipsAward()
    {
        if (IsOperating)
        {
            return;
        }
        // The daily claim takes no ID and uses the same guard and handler steps as the
        // championship claim.
        ModuleManager.GetSceneMainLogicHandler().AcceptDailyChampionshipsAward();
        CurOnOperateOK = OnAcceptDailyChampionshipsAwardOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    private void OnAcceptDailyChampionshipsAwardOK()
    {
        // Shows the same prompt, 100152, as a championship claim and then redraws the current tab.
        UIHelper.PopPromptMessage(100152, TextType.None);
        RefreshPanelItems(CurPanelPart);
    }
}
