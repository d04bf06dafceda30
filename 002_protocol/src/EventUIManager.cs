/*
 * Drives a three-tab event log window that pages through the user's log entries with a fixed pool
 * of rows per tab. At start-up each tab gets GameDefine.ItemOffset rows cloned from the EventItem
 * template and laid out along a slope, with its page buttons at both ends. Opening resets every
 * tab to page 1 and shows tab Part_1. RefreshPanelItems works out the tab's page count, fills the
 * pooled rows with that page's entries, hides the rest, and updates the page label and buttons.
 * The paging buttons change the counter for CurPanelPart and refresh again. OnStartInit must run
 * once before any open, because it builds the pools.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UIDefine;
using dataprotocol;
using protocol;

public class EventUIManager : BaseUIManager
{
    /// <summary>
    /// 事件栏面板
    /// </summary>
    public GameObject EventPanel;
    /// <summary>
    /// 面板动画控制
    /// </summary>
    public UIPlayTween EventTween;
    /// <summary>
    /// 事件内容
    /// </summary>
    public EventUIItem EventItem;

    /// <summary>
    /// 选项卡对象
    /// </summary>
    public GameObject PanelPart_1;
    public GameObject PanelPart_2;
    public GameObject PanelPart_3;
    /// <summary>
    /// 事件列表对象
    /// </summary>
    public Transform PanelPart_1List;
    public Transform PanelPart_2List;
    public Transform PanelPart_3List;
    /// <summary>
    /// 拖动区域
    /// </summary>
    public UIScrollView Part_1ScrollView;
    public UIScrollView Part_2ScrollView;
    public UIScrollView Part_3ScrollView;
    /// <summary>
    /// 翻页按钮
    /// </summary>
    public GameObject LastPart_1PageBtn;
    public GameObject NextPart_1PageBtn;
    public GameObject LastPart_2PageBtn;
    public GameObject NextPart_2PageBtn;
    public GameObject LastPart_3PageBtn;
    public GameObject NextPart_3PageBtn;
    /// <summary>
    /// 页码数
    /// </summary>
    public UILabel Part_1Page;
    public UILabel Part_2Page;
    public UILabel Part_3Page;

    /// <summary>
    /// 过滤标签
    /// </summary>
    public List<UIToggle> PanelToggles;

    /// <summary>
    /// 各个选项里的事件内容列表
    /// </summary>
    private Dictionary<DataStyle.PanelShowPart, List<EventUIItem>> PanelItemsDic;
    /// <summary>
    /// 记录各个选项当前显示的页数
    /// </summary>
    private int CurPart_1Page;
    /// <summary>
    /// The totals are written by RefreshPanelItems and read by ChangNextPage, so they hold whatever
    /// the last refresh of that tab computed.
    /// </summary>
    private int Part_1TotalPage;
    private int CurPart_2Page;
    private int Part_2TotalPage;
    private int CurPart_3Page;
    private int Part_3TotalPage;

    private GameData mGameData;
    private GameTimeManager mGameTimeManager;

    public EventUIManager()
    { }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnAwakeInit()
    {
        
    }

    protected override void OnStartInit()
    {
        mGameData = GameData.instance;
        mGameTimeManager = GameTimeManager.instance;

        EventUIBtn.Manager = this;

        // The dictionary has to exist before PanelItemsInit adds to it. A second run of
        // OnStartInit would throw, because Dictionary.Add rejects a duplicate key, both here and
        // in PanelPartDic.
        PanelItemsDic = new Dictionary<DataStyle.PanelShowPart, List<EventUIItem>>();

        PanelItemsInit(DataStyle.PanelShowPart.Part_1);
        PanelItemsInit(DataStyle.PanelShowPart.Part_2);
        PanelItemsInit(DataStyle.PanelShowPart.Part_3);

        // PanelPartDic maps each tab to its root object and is passed to UIHelper.ChangPanelPart
        // on every tab switch.
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_1, PanelPart_1);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_2, PanelPart_2);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_3, PanelPart_3);

        HideUI();
    }

    protected override void OnOpen()
    {
        ShowUI();

        PageDataInit();

        StartCoroutine(UIHelper.OnWindowOpen(null, EventTween, null));

        // ChangePanelPart returns at once if Part_1 is already the current tab, so that tab is
        // refreshed here instead.
        if (CurPanelPart == DataStyle.PanelShowPart.Part_1)
        {
            RefreshPanelItems(DataStyle.PanelShowPart.Part_1);
        }
        ChangePanelPart(DataStyle.PanelShowPart.Part_1);
    }

    protected override void OnClose()
    {
        ShowUI();

        StartCoroutine(UIHelper.OnWindowClose(null, EventTween, HideUI));
    }

    public void ChangPanelPartBtn(string name)
    {
        // The button name must match an enum member exactly, such as "Part_2". Enum.Parse throws
        // on any other name.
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

    /// <summary>
    /// 页码数据初始化
    /// </summary>
    private void PageDataInit()
    {
        // Only the current pages are reset. The totals are recomputed on every refresh, so there
        // is no need to reset them here.
        CurPart_1Page = CurPart_2Page = CurPart_3Page = 1;
    }

    /// <summary>
    /// 界面TAB切换
    /// </summary>
    /// <param name="Part"></param>
    private void ChangePanelPart(DataStyle.PanelShowPart Part)
    {
        if (Part == CurPanelPart)
        {
            return;
        }

        // LastPanelPart is saved first because UIHelper.ChangPanelPart updates CurPanelPart
        // through the ref argument.
        LastPanelPart = CurPanelPart;
        UIHelper.ChangPanelPart(Part, ref CurPanelPart, PanelPartDic, PanelToggles, false);

        // The rows are filled only after the tab switch, so the new tab shows the page stored for
        // it.
        RefreshPanelItems(Part);

        switch (Part)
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
            default:
                break;
        }
    }

    /// <summary>
    /// 初始化界面TAB的事件项
    /// </summary>
    /// <param name="Part"></param>
    private void PanelItemsInit(DataStyle.PanelShowPart Part)
    {
        // Every row is a clone of this template, so any change made to the template below is
        // copied into the rows created after it.
        GameObject use = EventItem.SelfGO;
        GameObject item;
        Transform parent;
        GameObject NextBtn, LastBtn;

        Vector3 ContentBigLocalPos = new Vector3(-390, 0, 0);
        Vector3 ContentSmallLocalPos = new Vector3(-300, -15, 0);

        // The list is registered before the switch, so a part without a case keeps an empty pool
        // in the dictionary.
        PanelItemsDic.Add(Part, new List<EventUIItem>());

        List<EventUIItem> itemlist = PanelItemsDic[Part];

        // The template is reset on every call. Without this, the shown UserInfo and smaller
        // content position set for Part_1 would carry into the Part_2 and Part_3 clones.
        EventItem.UserInfo.SetActive(false);
        EventItem.Content.transform.localPosition = ContentBigLocalPos;

        switch (Part)
        {
            case DataStyle.PanelShowPart.Part_1:
                parent = PanelPart_1List;
                NextBtn = NextPart_1PageBtn;
                LastBtn = LastPart_1PageBtn;

                EventItem.UserInfo.SetActive(true);
                EventItem.Content.transform.localPosition = ContentSmallLocalPos;

                // Setting the scroll view on the template means every clone for this tab drags
                // that tab's scroll view.
                EventItem.DragView.scrollView = Part_1ScrollView;
                break;
            case DataStyle.PanelShowPart.Part_2:
                parent = PanelPart_2List;
                NextBtn = NextPart_2PageBtn;
                LastBtn = LastPart_2PageBtn;

                EventItem.DragView.scrollView = Part_2ScrollView;
                break;
            case DataStyle.PanelShowPart.Part_3:
                parent = PanelPart_3List;
                NextBtn = NextPart_3PageBtn;
                LastBtn = LastPart_3PageBtn;

                EventItem.DragView.scrollView = Part_3ScrollView;
                break;
            default:
                return;
        }

        EventUIItem tmpitem;
        int one = -100;
        Vector3 poolstart = new Vector3(15, 140, 0);
        // Each row sits one step of (ItemSlope, 1) times -100 from the last, so it is 100 units
        // lower and ItemSlope*100 to the left. With ItemSlope 0.2, row 1 would be at (-5, 40) and
        // row 2 at (-25, -60).
        Vector3 itemmove = new Vector3(GameDefine.ItemSlope, 1, 0) * one;

        // The previous-page button sits one step above row 0, and the next-page button sits at
        // step ItemOffset, just past the last row.
        LastBtn.transform.localPosition = poolstart - itemmove;
        NextBtn.transform.localPosition = poolstart + GameDefine.ItemOffset * itemmove;
        // The pool holds exactly one page of rows, ItemOffset of them, and RefreshPanelItems
        // reuses it for every page.
        for (int i = 0; i < GameDefine.ItemOffset; i++)
        {
            item = UnityEngine.Object.Instantiate(use) as GameObject;
            tmpitem = item.GetComponent<EventUIItem>();
            // Even and odd rows alternate their name colour and background sprite. The content and
            // time colours are the same for both.
            if (i % 2 == 0)
            {
                tmpitem.Name.color = (Color)ColorConfig.GameColorDic[DataStyle.ColorType.Type_11];
                tmpitem.Content.color = tmpitem.Time.color = (Color)ColorConfig.GameColorDic[DataStyle.ColorType.Type_10];
                tmpitem.BackGround.spriteName = "background_9";
            }
            else
            {
                tmpitem.Name.color = (Color)ColorConfig.GameColorDic[DataStyle.ColorType.Type_13];
                tmpitem.Content.color = tmpitem.Time.color = (Color)ColorConfig.GameColorDic[DataStyle.ColorType.Type_10];
                tmpitem.BackGround.spriteName = "background_8";
            }

            tmpitem.SelfTF.parent = parent;
            tmpitem.SelfTF.localPosition = poolstart + itemmove * i;

            itemlist.Add(tmpitem);
        }
    }
    /// <summary>
    /// 刷新界面内容
    /// </summary>
    /// <param name="Part"></param>
    private void RefreshPanelItems(DataStyle.PanelShowPart Part)
    {
        // Only Part_1 to Part_3 were added by PanelItemsInit, so the indexer throws
        // KeyNotFoundException for any other part.
        List<EventUIItem> itemlist = PanelItemsDic[Part];

        List<PtCntUserGameLogInfo> datasource = new List<PtCntUserGameLogInfo>();
        UILabel currPageShow;
        int currentPage;
        UIScrollView dragview;
        int totlePage = 0;
        GameObject nextpagebtn, lastpagebtn;

        switch (Part)
        {
            case DataStyle.PanelShowPart.Part_1:
                currentPage = CurPart_1Page;
                currPageShow = Part_1Page;
                dragview = Part_1ScrollView;
                nextpagebtn = NextPart_1PageBtn;
                lastpagebtn = LastPart_1PageBtn;
                datasource = mGameData.UserEventLogList;

                // The page count is a ceiling division. With 10 rows per page, 25 entries give 2
                // plus 1 for the remainder, so 3 pages, and 0 entries give 0 pages.
                if (datasource.Count % GameDefine.ItemOffset == 0)
                {
                    Part_1TotalPage = totlePage = datasource.Count / GameDefine.ItemOffset;
                }
                else
                {
                    Part_1TotalPage = totlePage = datasource.Count / GameDefine.ItemOffset + 1;
                }

                break;
            case DataStyle.PanelShowPart.Part_2:
                currentPage = CurPart_2Page;
                currPageShow = Part_2Page;
                dragview = Part_2ScrollView;
                nextpagebtn = NextPart_2PageBtn;
                lastpagebtn = LastPart_2PageBtn;
                datasource = mGameData.UserEventConsumeLogList;

                if (datasource.Count % GameDefine.ItemOffset == 0)
                {
                    Part_2TotalPage = totlePage = datasource.Count / GameDefine.ItemOffset;
                }
                else
                {
                    Part_2TotalPage = totlePage = datasource.Count / GameDefine.ItemOffset + 1;
                }

                break;
            case DataStyle.PanelShowPart.Part_3:
                currentPage = CurPart_3Page;
                currPageShow = Part_3Page;
                dragview = Part_3ScrollView;
                nextpagebtn = NextPart_3PageBtn;
                lastpagebtn = LastPart_3PageBtn;

                if (datasource.Count % GameDefine.ItemOffset == 0)
                {
                    Part_3TotalPage = totlePage = datasource.Count / GameDefine.ItemOffset;
                }
                else
                {
                    Part_3TotalPage = totlePage = datasource.Count / GameDefine.ItemOffset + 1;
                }
                break;
            default:
                return;
        }

        // A tab with no pooled rows has nothing to fill, so the label and buttons are left as they
        // are.
        if (itemlist.Count == 0)
        {
            return;
        }


        int i = 0;
        // pageEnd is one past the last index on the page; e.g. page 2 at 10 per page shows indices
        // 10 to 19.
        int pageBegin = (currentPage - 1) * GameDefine.ItemOffset;
        int pageEnd = currentPage * GameDefine.ItemOffset;
        // info is declared outside the loop and cleared for each row, so log types that set no
        // text show an empty text.
        string info = string.Empty;
        Debuger.Log(string.Format("事件总数：{0}当前页数：{1}总页数：{2}",datasource.Count,currentPage,totlePage));
        // The loop walks the whole list and skips entries outside the page window. Because the
        // window holds exactly ItemOffset entries, the row index i never goes past the pool.
        for (int index = 0; index < datasource.Count; index++)
        {
            PtCntUserGameLogInfo tmpinfo = datasource[index];
            if(index < pageBegin || index >= pageEnd)
            {
                continue;
            }
            EventUIItem tmpitem = itemlist[i];
            tmpitem.SelfGO.SetActive(true);
            info = string.Empty;

            switch (tmpinfo.LogContext)
            {
                case EnumGameLogContext.EGLC_SendCommentMe://别人房间留言
                    break;

                case EnumGameLogContext.EGLC_RoomBonusGoods://房间红包内容
                    info = LanguageConfig.GetText(110011);
                    break;

                case EnumGameLogContext.EGLC_ReplyMyComment://自己房间留言
                    break;

                case EnumGameLogContext.EGLC_PraiseHouse://赞助别人
                    info = LanguageConfig.GetText(110000);
                    break;

                case EnumGameLogContext.EGLC_AcceleratedCarProduceGold://加速黄金矿工
                    info = LanguageConfig.GetText(110003);
                    break;

                case EnumGameLogContext.EGLC_GiveActionForce://赠送别人行动力
                    info = LanguageConfig.GetText(110004);
                    break;

                case EnumGameLogContext.EGLC_CreateGuild://创建公会
                    break;

                case EnumGameLogContext.EGLC_JoinGuild://加入公会
                    break;

                case EnumGameLogContext.EGLC_QuitGuild://退出公会
                    break;

                case EnumGameLogContext.EGLC_KickoffGuild://踢出公会
                    break;

                case EnumGameLogContext.EGLC_DisbandGuild://解散公会
                    break;

                case EnumGameLogContext.EGLC_GoodsExpired://商品到期
                    break;

                case EnumGameLogContext.EGLC_BuyGoods://购买商品//商品Id|数量|方式（0.金币1.元宝）
                    // The fields are split on '|': goods id, count, and payment mode. Mode 1 adds
                    // the count with one currency text and any other mode uses the other text. The
                    // goods name is looked up from the id.
                    string[] datas = tmpinfo.LogParam.Split('|');
                    List<string> eventcontent = new List<string>();
                    if (int.Parse(datas[2]) == 1)//VB
                    {
                        eventcontent.Add(datas[1] + LanguageConfig.GetText(100011));
                    }
                    else//Gold
                    {
                        eventcontent.Add(datas[1] + LanguageConfig.GetText(100008));
                    }
                    eventcontent.Add(LanguageConfig.GetText(GoodsConfig.GetGoodsInfo(int.Parse(datas[0])).NameID));

                    info = Helper.ConvertReplaceString(LanguageConfig.GetText(110001), eventcontent);
                    break;

                case EnumGameLogContext.EGLC_BuyActionForce://购买行动力//数量|方式（0.金币1.元宝）
                    // Count and mode are put into the template as they are, without the currency
                    // lookup used for goods.
                    datas = tmpinfo.LogParam.Split('|');
                    eventcontent = new List<string>();
                    eventcontent.Add(datas[0]);
                    eventcontent.Add(datas[1]);

                    info = Helper.ConvertReplaceString(LanguageConfig.GetText(110002), eventcontent);
                    break;

                case EnumGameLogContext.EGLC_DailyDraw://今日抽签//今日抽签ID|数量|消耗元宝数量|方式（0 免费 1 元宝）
                    datas = tmpinfo.LogParam.Split('|');
                    // The goods id is field 1. Fields 3 and 2 go into the template first, then the
                    // goods name.
                    GoodsInfo goodsinfo = GoodsConfig.GetGoodsInfo(int.Parse(datas[1]));
                    string goodsname = LanguageConfig.GetText(goodsinfo.NameID);
                    eventcontent = new List<string>();
                    eventcontent.Add(datas[3]);
                    eventcontent.Add(datas[2]);
                    // For upgrade cards and exchange goods the goods name is itself a format
                    // string, filled with the kart name. Other classes use the name unchanged.
                    switch (goodsinfo.GoodsClass)
                    {
                        case EnumGoodsClass.EGC_EquipQualityUpgrade://升星卡
                            StarCardInfo starinfo = GoodsConfig.GetStarCardInfo(goodsinfo.GoodsID);
                            goodsname = string.Format(goodsname, LanguageConfig.GetText(starinfo.KartName));
                            break;
                        case EnumGoodsClass.EGC_ExchangeGoods://兑换商品
                            ExchangeGoodsInfo exchangeinfo = GoodsConfig.GetExchangeGoodsInfo(goodsinfo.GoodsID);
                            goodsname = string.Format(goodsname, LanguageConfig.GetText(exchangeinfo.KartName));
                            break;
                    }
                    eventcontent.Add(goodsname);

                    info = Helper.ConvertReplaceString(LanguageConfig.GetText(110012), eventcontent);
                    break;

                case EnumGameLogContext.EGLC_BuyHoleProp://购买锦囊卡片//道具Id
                    break;

                case EnumGameLogContext.EGLC_FriendApply://好友请求
                    break;

                case EnumGameLogContext.EGLC_MatchRec://比赛结果
                    datas = tmpinfo.LogParam.Split('|');
                    // Result 0 and 1 put the second field into different templates; 2 uses fixed
                    // text, and any other value leaves the text empty.
                    int level = int.Parse(datas[0]);
                    switch (level)
                    {
                        case 0:
                            info = Helper.ConvertReplaceString(LanguageConfig.GetText(110006),datas[1]);
                            break;
                        case 1:
                            info = Helper.ConvertReplaceString(LanguageConfig.GetText(110005),datas[1]);
                            break;
                        case 2:
                            info = LanguageConfig.GetText(110007);
                            break;
                    }
                    break;

                case EnumGameLogContext.EGLC_Robed://抢夺结h果
                    datas = tmpinfo.LogParam.Split('|');
                    // Result 0 and 2 use fixed texts, and only result 1 puts the second field into
                    // a template. Any other value leaves the text empty.
                    int level1 = int.Parse(datas[0]);
                    switch (level1)
                    {
                        case 0:
                            info = LanguageConfig.GetText(110008);
                            break;
                        case 1:
                            info = Helper.ConvertReplaceString(LanguageConfig.GetText(110010),datas[1]);
                            break;
                        case 2:
                            info = LanguageConfig.GetText(110009);
                            break;
                    }
                    break;

                case EnumGameLogContext.EGLC_Recharge://充值
                    datas = tmpinfo.LogParam.Split('|');
                    info = Helper.ConvertReplaceString(LanguageConfig.GetText(110013),datas[0]);
                    break;
            }

            // The row object and its portrait are both renamed to the related user id, so each
            // reused row is named after the entry it now shows.
            tmpitem.SelfGO.name = tmpinfo.RelatedUserID.ToString();
            tmpitem.Portrait.name = tmpitem.SelfGO.name;
            tmpitem.Name.text = tmpinfo.RelatedRoleName;
            tmpitem.Level.text = tmpinfo.RelatedLevel.ToString();
            tmpitem.Content.text = info;
            // The VIP mark shows for any value above zero.
            tmpitem.IsVIP.enabled = tmpinfo.RelatedIsVip > 0;
            DateTime exptime;
            // If the expiry string does not parse, TryParse leaves exptime at DateTime.MinValue.
            DateTime.TryParse(tmpinfo.RelatedMemberExpireTime, out exptime);
            tmpitem.IsMember.enabled = Helper.IsMember(exptime);
            // The elapsed time is the local game time minus the log time, in whole seconds. A log
            // at 10:00:00 seen at 11:30:00 gives 5400. DateTime.Parse throws if LogTime does not
            // parse.
            tmpitem.Time.text = Helper.ConvertReplaceString(LanguageConfig.GetText(100137), Helper.IntSecondsToSingleDHString((int)(mGameTimeManager.Local_Time - DateTime.Parse(tmpinfo.LogTime)).TotalSeconds));

            // The portrait is loaded into the reused row on every refresh, using the entry's icon.
            ModuleManager.GetPortraitLogicHandler().LoadPortrait(tmpitem.Portrait, tmpinfo.RelatedIcon);

            i++;
        }
        // Rows past the last filled one are hidden. For example, a last page holding 5 of 10
        // entries leaves rows 5 to 9 inactive.
        for (int j = i; j < itemlist.Count; j++)
        {
            EventUIItem tmpitem = itemlist[j];
            tmpitem.SelfGO.SetActive(false);
        }

        // With no entries the label is hidden, though its text below is still set, for example to
        // "1/0".
        if (totlePage <= 0)
        {
            currPageShow.enabled = false;
        }
        else
        {
            currPageShow.enabled = true;
        }

        currPageShow.text = currentPage + "/" + totlePage;

        // The scroll view, both page buttons, the current page and the total go to
        // UIHelper.ChangPageBtnShowHide together, after the label is updated.
        UIHelper.ChangPageBtnShowHide(dragview, lastpagebtn, nextpagebtn, currentPage, totlePage, true);
    }

    private void ChangLastPage()
    {
        // Other parts match no case and fall through to the refresh. There RefreshPanelItems
        // returns in its default branch.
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
        }

        RefreshPanelItems(CurPanelPart);
    }

    private void ChangNextPage()
    {
        switch (CurPanelPart)
        {
            case DataStyle.PanelShowPart.Part_1:
                // The bound is the total stored by the last refresh of this tab, so the tab must
                // have been shown before next-page can advance.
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
        }

        RefreshPanelItems(CurPanelPart);
    }
}
