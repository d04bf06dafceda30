/*
 * Drives a three-part activity window. One pool of row objects per part is built at start, and the
 * pool is then filled page by page from game data dictionaries. OnOpen resets every part to page 1
 * and shows Part_1. Part toggles and page buttons go through RefreshPanelItems, which works out
 * the page count, binds rows for the current page and hides the rest. Part_1 lists daily draws,
 * and LateUpdate ticks their cooldown labels through NeedUpdateItems. Award requests go to logic
 * handlers and register callbacks, and success shows a prompt and refreshes the current part.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using dataprotocol;

public class ActivityUIManager : BaseUIManager
{
    #region UIDeclare

    public GameObject ActivityPanel;
    public UIPlayTween ActivityTween;
    public ActivityUIItem ActivityItem;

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

    #endregion

    #region Private Field

    /// <summary>
    /// One pooled row list per part, created once in OnStartInit. The rows are reused for every
    /// page instead of being rebuilt.
    /// </summary>
    Dictionary<DataStyle.PanelShowPart, List<ActivityUIItem>> PanelItemsDic;

    /// <summary>
    /// Page numbers start at 1 and are reset by PageDataInit. The totals are only recomputed by
    /// RefreshPanelItems, so ChangNextPage compares against the count from the last refresh.
    /// </summary>
    int CurPart_1Page;                    //用于记录Part_1的页数
    int Part_1TotalPage;
    int CurPart_2Page;                    //用于记录Part_2的页数
    int Part_2TotalPage;
    int CurPart_3Page;                    //用于记录Part_3的页数
    int Part_3TotalPage;

    /// <summary>
    /// Rows that the last Part_1 refresh filled, in page order. PanelItemsUpdate maps row i back to
    /// entry pageStart + i of DailyDrawInfoList.
    /// </summary>
    List<ActivityUIItem> NeedUpdateItems;
    /// <summary>
    /// Kept as a field rather than a local because PanelItemsUpdate reads and updates these entries
    /// every frame after the refresh has filled them.
    /// </summary>
    List<CntUserDailyDrawInfo> DailyDrawInfoList;

    GameData mGameData;
    GameTimeManager mGameTimeManager;
    #endregion

    #region Unity Event

    /// <summary>
    /// Runs every frame after Update. Only Part_1 has time-driven text, so the call does nothing
    /// while another part is shown.
    /// </summary>
    void LateUpdate()
    {
        PanelItemsUpdate(CurPanelPart);
    }

    #endregion


    #region BaseUIManager Members

    protected override void OnAwakeInit()
    {
    }

    protected override void OnStartInit()
    {
         // Caches the singletons so the per-frame update does not look them up again.
         mGameData = GameData.instance;
        mGameTimeManager = GameTimeManager.instance;
        ActivityUIBtn.Manager = this;
        NeedUpdateItems = new List<ActivityUIItem>(); ;
        DailyDrawInfoList = new List<CntUserDailyDrawInfo>();
        PanelItemsDic = new Dictionary<DataStyle.PanelShowPart, List<ActivityUIItem>>();
        // The pools must exist before OnOpen runs, because RefreshPanelItems indexes PanelItemsDic
        // by part and would throw on a missing key.
        PanelItemsInit(DataStyle.PanelShowPart.Part_1);
        PanelItemsInit(DataStyle.PanelShowPart.Part_2);
        PanelItemsInit(DataStyle.PanelShowPart.Part_3);
        // Dictionary.Add throws on a duplicate key, so this init must run only once per instance.
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_1, PanelPart_1);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_2, PanelPart_2);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_3, PanelPart_3);
        // The window starts hidden until OnOpen.
        HideUI();
    }

    protected override void OnOpen()
    {
        ShowUI();
        // Reopening always lands on page 1 of every part, whatever page was showing before
        // closing.
        PageDataInit();
        StartCoroutine(UIHelper.OnWindowOpen(null, ActivityTween, null));
        // ChangePanelPart returns early when the part already matches CurPanelPart, so if Part_1
        // was still current the rows are refreshed directly here.
        if (CurPanelPart == DataStyle.PanelShowPart.Part_1)
        {
            RefreshPanelItems(DataStyle.PanelShowPart.Part_1);
        }
        ChangePanelPart (DataStyle.PanelShowPart.Part_1);
    }

    protected override void OnClose()
    {
        // The panel is kept shown while the close tween plays, and HideUI is passed to the
        // coroutine as the callback that ends it.
        ShowUI();
        StartCoroutine(UIHelper.OnWindowClose(null, ActivityTween, HideUI));
    }

    protected override void OnOverLoading()
    {
        base.OnOverLoading();
    }

    #endregion

    #region BindingUIMethod

    public void ChangPanelPartBtn(string name)
    {
        // Enum.Parse matches the button's string against member names and throws ArgumentException
        // when no member matches, such as "Part_4".
        DataStyle.PanelShowPart showpart = (DataStyle.PanelShowPart)System.Enum.Parse(typeof(DataStyle.PanelShowPart),name);
        ChangePanelPart(showpart);
    }

   public void DailyDrawBtn(string name)
    {
    }

    public void ChangLastPageBtn()
    {
        ChangLastPage();
    }

    public void ChangNextPageBtn()
    {
       ChangNextPage();
    }

    public void GetActivityAwardBtn(int activityid)
    {
        GetActivityAward(activityid);
    }
    public void GetOnlineTimeRewardBtn(){
        GetOnlineTimeReward();
    }
    
    #endregion


    #region Private UITools

    void PageDataInit()
    {
        CurPart_1Page = CurPart_2Page = CurPart_3Page = 1;
    }

    void ChangePanelPart(DataStyle.PanelShowPart Part)
    {
        if (Part == CurPanelPart)
        {
          return;
        }
        // Saved before UIHelper rewrites CurPanelPart through the ref argument.
        LastPanelPart = CurPanelPart;
        UIHelper.ChangPanelPart<DataStyle.PanelShowPart>(Part,ref CurPanelPart,PanelPartDic,PanelToggles,false);
        RefreshPanelItems(Part);
    }

    void PanelItemsInit(DataStyle.PanelShowPart Part)
    {
        // Rows are cloned from the single ActivityItem template. Settings made on the template
        // below carry into each clone.
        GameObject ItemPrefab = ActivityItem.SelfGO;
        PanelItemsDic.Add(Part, new List<ActivityUIItem>());
        Transform ActivityListTrans; GameObject NextPageBtn, LastPageBtn; GameObject ItemGo;
        ActivityUIItem item;
        List<ActivityUIItem> ItemList = PanelItemsDic[Part];
        switch (Part)
        {
            case DataStyle.PanelShowPart.Part_1: ActivityListTrans = PanelPart_1List; NextPageBtn = NextPart_1PageBtn; LastPageBtn = LastPart_1PageBtn;
                // Points the template's drag component at this part's scroll view before cloning,
                // so dragging any row scrolls the correct list.
                ActivityItem.DragView.scrollView = Part_1ScrollView;
                break;
            case DataStyle.PanelShowPart.Part_2: ActivityListTrans = PanelPart_2List; NextPageBtn = NextPart_2PageBtn; LastPageBtn = LastPart_2PageBtn;
                ActivityItem.DragView.scrollView = Part_2ScrollView;
                break;
            case DataStyle.PanelShowPart.Part_3: ActivityListTrans = PanelPart_3List; NextPageBtn = NextPart_3PageBtn; LastPageBtn = LastPart_3PageBtn;
                ActivityItem.DragView.scrollView = Part_3ScrollView;
                break;
            default: ActivityListTrans = PanelPart_1List; NextPageBtn = NextPart_1PageBtn; LastPageBtn = LastPart_1PageBtn;
                ActivityItem.DragView.scrollView = Part_1ScrollView;
                break;
        }

        // Direction is (ItemSlope, 1, 0) * -100, so each row sits 100 units lower than the one
        // before it and shifts sideways by -100 * ItemSlope. For example, row 2 has y = 140 - 200
        // = -60.
        int index = -100;
       Vector3 StartPose = new Vector3(15f,140f ,0);
        Vector3 Direction = new Vector3(GameDefine.ItemSlope, 1, 0) * index;
        ItemList.Clear();
        // The previous-page button sits one step above row 0. The next-page button sits one step
        // below the last row, at step ItemOffset.
        LastPageBtn.transform.localPosition = StartPose - Direction;
        NextPageBtn.transform.localPosition = StartPose + GameDefine.ItemOffset * Direction;
        // ItemOffset doubles as the number of rows per page. RefreshPanelItems divides by the same
        // value, so one pool covers exactly one page.
        for (int i = 0; i < GameDefine.ItemOffset; i++)
        {
            ItemGo = Instantiate(ItemPrefab) as GameObject;
            item = ItemGo.GetComponent<ActivityUIItem>();
            // Alternating row styles: even rows use colour types 10 and 11 with background_9, and
            // odd rows use 13 and 14 with background_8.
            if (i % 2 == 0)
            {
                 item.Name.color = item.RewardsNum[0].color = item.RewardsNum[1].color = item.RewardsNum[2].color = (Color)ColorConfig.GameColorDic[DataStyle.ColorType.Type_10];
                item.Describe.color =item.Progress.color = (Color)ColorConfig.GameColorDic[DataStyle.ColorType.Type_11];
                item.BackGround.spriteName = "background_9";
            }
            else
            {
                item.Name.color = item.RewardsNum[0].color = item.RewardsNum[1].color = item.RewardsNum[2].color = (Color)ColorConfig.GameColorDic[DataStyle.ColorType.Type_13];
                item.Describe.color = item.Progress.color = (Color)ColorConfig.GameColorDic[DataStyle.ColorType.Type_14];
                item.BackGround.spriteName = "background_8";
            }
            // Parenting before setting localPosition makes the position relative to this part's
            // list transform.
            item.SelfTF.parent = ActivityListTrans;
            item.SelfTF.localPosition = StartPose + Direction * i;
            ItemList.Add(item);
        }
    }

    void RefreshPanelItems(DataStyle.PanelShowPart Part)
    {
        List<ActivityUIItem> ItemList = PanelItemsDic[Part];
        List<CntActivityInfo> TmpList = new List<CntActivityInfo>();
        UILabel Page; UIScrollView ScrollView; GameObject LastPageBtn, NextPageBtn; StringBuilder TmpSb;
        int index; int First_Index; int Last_Index; int CurPages; int AllPages;
        #region 确定显示所需参数
        switch (Part)
        {
            case DataStyle.PanelShowPart.Part_1:
                CurPages = CurPart_1Page;
                Page = Part_1Page;
                ScrollView = Part_1ScrollView;
                LastPageBtn = LastPart_1PageBtn;
                NextPageBtn = NextPart_1PageBtn;
                // Rebuilds the draw list from the game data dictionary on every refresh, so counts
                // and states reflect the latest data.
                Helper.DicToList<int, CntUserDailyDrawInfo>(mGameData.UserDailyDrawInfoDic, ref DailyDrawInfoList, true);
                // Ceiling division. With ItemOffset 5, 10 entries give 2 pages and 7 entries give
                // 7 / 5 + 1 = 2 pages. An empty list gives 0 pages.
                if (DailyDrawInfoList.Count % GameDefine.ItemOffset == 0)
                {
                    AllPages = Part_1TotalPage = DailyDrawInfoList.Count / GameDefine.ItemOffset;
                }
                else
                {
                    AllPages = Part_1TotalPage = DailyDrawInfoList.Count / GameDefine.ItemOffset + 1;;
                }
                break;
            case DataStyle.PanelShowPart.Part_2:
                CurPages = CurPart_2Page;
                Page = Part_2Page;
                ScrollView = Part_2ScrollView;
                LastPageBtn = LastPart_2PageBtn;
                NextPageBtn = NextPart_2PageBtn;
                // Part_2 and Part_3 use the local TmpList, because only Part_1 entries are needed
                // again after the refresh.
                Helper.DicToList<int, CntActivityInfo>(mGameData.ActivityInfoDic, ref TmpList, true);
                if (TmpList.Count % GameDefine.ItemOffset == 0)
                {
                    AllPages = Part_2TotalPage = TmpList.Count / GameDefine.ItemOffset;
                }
                else
                {
                    AllPages = Part_2TotalPage = TmpList.Count / GameDefine.ItemOffset + 1;
                }
                break;
            case DataStyle.PanelShowPart.Part_3:
                CurPages = CurPart_3Page;
                Page = Part_3Page;
                ScrollView = Part_3ScrollView;
                LastPageBtn = LastPart_3PageBtn;
                NextPageBtn = NextPart_3PageBtn;
                Helper.DicToList<int, CntActivityInfo>(mGameData.ActivityGiftInfoDic, ref TmpList, true);
                if (TmpList.Count % GameDefine.ItemOffset == 0)
                {
                    AllPages = Part_3TotalPage = TmpList.Count / GameDefine.ItemOffset;
                }
                else
                {
                    AllPages = Part_3TotalPage = TmpList.Count / GameDefine.ItemOffset + 1;
                }
                break;
            default:
                return;
        }
        #endregion
        // Page totals are already stored at this point, so they stay current even when there are
        // no rows to fill.
        if (ItemList.Count == 0)
        {
            return;
        }
        index = 0;//激活物品的计数
        // Range of the current page as list indexes. Page 2 with ItemOffset 5 covers indexes 5
        // through 9, and Last_Index is exclusive.
        First_Index = (CurPages - 1) * GameDefine.ItemOffset;
        Last_Index = CurPages * GameDefine.ItemOffset;
        ActivityUIItem item;
        switch (Part)
        {
            case DataStyle.PanelShowPart.Part_1:
                // Cleared only for Part_1, so the list keeps Part_1's rows while the other parts
                // are refreshed.
                NeedUpdateItems.Clear();
                CntUserDailyDrawInfo DailyDrawInfo;              
                for (int i = 0; i < DailyDrawInfoList.Count; i++)
                {

                    // Walks the whole list and skips entries outside the page. index counts only
                    // the rows actually filled, and starts at pool slot 0.
                    if (i < First_Index || i >= Last_Index)
                    {
                        continue;
                    }
                    TmpSb = new StringBuilder();
                    DailyDrawInfo = DailyDrawInfoList[i];
                    item = ItemList[index];
                    NeedUpdateItems.Add(item);
                    item.SelfGO.SetActive(true);
                    item.Progress.enabled = false;
                    // Reward icons and numbers are hidden on every reused row, so nothing is left
                    // over from earlier content.
                    for (int j = 0; j < item.RewardsIcon.Count; j++)
                    {
                        item.RewardsIcon[j].enabled = false;
                        item.RewardsNum[j].enabled = false;
                    }
                    // The row object and its award button both take the draw ID as their name.
                    item.SelfGO.name = DailyDrawInfo.DailyDrawID.ToString();
                    item.GetAwardBtn.name = item.SelfGO.name;
                    item.Button_1.Button = ActivityUIBtn.BtnType.DailyDrawBtn;
                    string name = LanguageConfig.GetText(DailyDrawInfo.GetPtDailyDrawInfo.NameID);
                    TmpSb.Append(name);
                    item.Describe.text = string.Format(LanguageConfig.GetText(DailyDrawInfo.GetPtDailyDrawInfo.DescribeID),DailyDrawInfo.GetPtDailyDrawInfo.NeedCash);
                    // Cycled draws show remaining free uses after the name, such as "Name (2/3)"
                    // for LeftFreeTimes 2 of FreeTimes 3.
                    if (DailyDrawInfo.GetPtDailyDrawInfo.HaveCycle > 0)
                    {
                        TmpSb.Append(" (");
                        TmpSb.Append(DailyDrawInfo.LeftFreeTimes + "/" + DailyDrawInfo.GetPtDailyDrawInfo.FreeTimes);
                        TmpSb.Append(")");
                    }
                    item.Name.text = TmpSb.ToString();
                    item.BtnLabel.text = LanguageConfig.GetText(100141);
                    // Initial cooldown text. The Part_1 branch of PanelItemsUpdate rewrites it
                    // each frame while the state is Cooling.
                    item.Label_1.text = Helper.IntSecondsToHMS(DailyDrawInfo.LeftCoolSeconds);
                    index++;
                }
                Debuger.Log(string.Format("总数：{0}当前页数：{1}总页数：{2}", DailyDrawInfoList.Count,CurPages,AllPages));
                break;
            case DataStyle.PanelShowPart.Part_2:
            case DataStyle.PanelShowPart.Part_3:
                CntActivityInfo ActivityInfo;
                for (int i = 0; i < TmpList.Count; i++)
                {
                    if (i < First_Index || i >= Last_Index)
                    {
                        continue;
                    }
                    ActivityInfo = TmpList[i];
                    item = ItemList[index];
                    item.SelfGO.SetActive(true);
                    item.Progress.enabled = false;
                    // These parts have no cooldown, so Label_1 is hidden rather than left with
                    // text from another use.
                    item.Label_1.enabled = false;
                    for (int j = 0; j < item.RewardsIcon.Count; j++)
                    {
                        item.RewardsIcon[j].enabled = false;
                        item.RewardsNum[j].enabled = false;
                    }
                    item.Button_1.Button = ActivityUIBtn.BtnType.GetActivityAwardBtn;
                    item.BtnLabel.text = LanguageConfig.GetText(100142);
                    item.Name.text = ActivityInfo.ActivityName;
                    item.Describe.text = ActivityInfo.ActivityDescribe;
                    Debuger.Log(ActivityInfo.AwardDescribe);
                    index++;
                }            
                Debuger.Log(string.Format("总数：{0}当前页数：{1}总页数：{2}", TmpList.Count, CurPages, AllPages));
                break;
        }
        // Hides the pool rows past the last filled one, for example 3 of 5 on a last page holding
        // 2 entries, or every row when the list is empty.
        for (int i = index; i < ItemList.Count; i++)//将未激活的Item重置状态
        {
            item = ItemList[i];
            item.SelfGO.SetActive(false);
        }

        // With 0 pages the label is hidden, although its text is still set, to "…1/0".
        if (AllPages <= 0)
        {
            Page.enabled = false;
        }
        else
        {
            Page.enabled = true;
        }
        Page.text = LanguageConfig.GetText(100108) + CurPages + "/" + AllPages;
        // Current and total page counts go to UIHelper together with the buttons and scroll view,
        // so the page buttons track the new page.
        UIHelper.ChangPageBtnShowHide(ScrollView, LastPageBtn, NextPageBtn, CurPages, AllPages, true);
    }

    /// <summary>
    /// Ticks cooldowns on screen. Counts come from NeedUpdateItems, and data is read from
    /// DailyDrawInfoList starting at the first index of the current page.
    /// </summary>
    void PanelItemsUpdate(DataStyle.PanelShowPart Part)
    {

        switch (Part)
        {
                case DataStyle.PanelShowPart.Part_1:
                // Row i on screen came from this list index in the last refresh, because that
                // refresh filled rows in order from First_Index.
                int pageStart = (CurPart_1Page - 1) * GameDefine.ItemOffset;
                for (int i = 0; i < NeedUpdateItems.Count; i++)
                {
                    if (DailyDrawInfoList[pageStart + i].State == DataStyle.DailyDrawState.Cooling)
                    {
                        // Recomputes the remaining seconds from the end time and the local clock,
                        // and stores the result back on the entry. The int cast truncates, so 90.7
                        // seconds shows as 90.
                        DailyDrawInfoList[pageStart + i].LeftCoolSeconds = (int)(DailyDrawInfoList[pageStart + i].RefreshEndTime - mGameTimeManager.Local_Time).TotalSeconds;
                        NeedUpdateItems[i].Label_1.text = Helper.IntSecondsToHMS(DailyDrawInfoList[pageStart + i].LeftCoolSeconds);
                    }
                    else if (DailyDrawInfoList[pageStart + i].State == DataStyle.DailyDrawState.Free)
                    {
                        // Free entries show fixed text. Entries in other states keep whatever
                        // label they already have.
                        NeedUpdateItems[i].Label_1.text = LanguageConfig.GetText(100072);
                    }
                }
                    break;
        }
    }

    void ChangLastPage()
    {
        switch (CurPanelPart)
        {
            case DataStyle.PanelShowPart.Part_1:
                // Page 1 is the floor. Nothing is refreshed when already there.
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

    void ChangNextPage()
    {
        switch (CurPanelPart)
        {
            case DataStyle.PanelShowPart.Part_1:
                // The cap comes from the last refresh's total. When the total is 0 the page stays
                // at 1.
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

    void GetActivityAward(int activityid)
    {
        // Ignores clicks while an earlier request is still pending.
        if (IsOperating)
        {
            return;
        }
        // Only the gift dictionary is consulted. An ID that is not in it returns without sending a
        // request.
        if (!mGameData.ActivityGiftInfoDic.ContainsKey(activityid))
        {
            return;
        }
        dataprotocol.CntActivityInfo activityinfo = mGameData.ActivityGiftInfoDic[activityid];
        IActivityLogicHandler activitymodule = ModuleManager.GetActivityLogicHandler();
        // A false return means the request was not made, so no callbacks are registered.
        if (!activitymodule.TakeActivityAward(activityinfo))
        {
            return;
        }
        // Callbacks are set after the request call, for the base class to run when the pending
        // operation finishes.
        CurOnOperateOK = OnGetActivityAwardOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    void OnGetActivityAwardOK()
    {
        UIHelper.PopPromptMessage(100152,DataStyle.TextType.None);
        // Refreshes the current part so rows reflect the data after the award.
        RefreshPanelItems(CurPanelPart);
    }

    /// <summary>
    /// 获取时长奖励
    /// </summary>
    void GetOnlineTimeReward()
    {
        // Same guard as GetActivityAward: one pending operation at a time.
        if (IsOperating)
        {
            return;
        }
        ISceneMainLogicHandler mainModule = ModuleManager.GetSceneMainLogicHandler();
        if (!mainModule.GetOnlineTimeReward())
        {
            return;
        }
        // Reuses the activity award success handler, so this reward shows the same prompt and
        // refresh.
        CurOnOperateOK = OnGetActivityAwardOK;
        CurOnOperateFail = DefaultOperateFail;
    }
    #endregion
}
