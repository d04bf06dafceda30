/*
 * Drives a three-tab reward window: tasks on the first tab, activities on the second and gift
 * activities on the third. Each tab is a fixed pool of cloned rows that is paged through.
 * OnStartInit builds the pools once from the TaskItem template. OnOpen resets every tab to page
 * one, asks the task and activity handlers for fresh lists and redraws the tabs from data held in
 * GameData. Button entry points lead to request methods that do nothing while IsOperating is set
 * and, when the logic handler accepts, store callbacks that redraw a tab. Every redraw also
 * recounts claimable entries for the badges and totalGetAwardNum.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using dataprotocol;
using DataStyle;
using protocol;

public class TaskUIManager : BaseUIManager
{
    #region 面板参数
    public GameObject TaskPanel;
    public UIPlayTween TaskTween;
    /// <summary>
    /// Template row that every slot on all three tabs is cloned from; its DragView.scrollView is
    /// rewritten before each tab's clones are made, so the clones of each tab copy that tab's
    /// scroll view.
    /// </summary>
    public TaskUIItem TaskItem;

    public GameObject PanelPart_1;
    public GameObject PanelPart_2;
    public GameObject PanelPart_3;

    public Transform PanelPart_1List;
    public Transform PanelPart_2List;
    public Transform PanelPart_3List;

    public UIScrollView Part_1ScrollView;
    public UIScrollView Part_2ScrollView;
    public UIScrollView Part_3ScrollView;


    /// <summary>
    /// Previous/next page buttons per tab; the init methods place each previous button one row step
    /// above the first slot and each next button one row step below the last slot.
    /// </summary>
    public GameObject LastPart_1PageBtn;
    public GameObject NextPart_1PageBtn;
    public GameObject LastPart_2PageBtn;
    public GameObject NextPart_2PageBtn;
    public GameObject LastPart_3PageBtn;
    public GameObject NextPart_3PageBtn;

    public UILabel Part_1Page;
    public UILabel Part_2Page;
    public UILabel Part_3Page;

    /// <summary>
    /// Badge labels for the number of claimable entries per tab; each refresh hides its badge when
    /// the count is zero and otherwise writes the count.
    /// </summary>
    public UILabel NotGetTaskNum;
    public UILabel NotGetActivityNum;
    public UILabel NotGetGiftNum;

    /// <summary>
    /// Passed to UIHelper.ChangPanelPart on every tab switch together with PanelPartDic.
    /// </summary>
    public List<UIToggle> PanelToggles=new List<UIToggle>();
    
    /// <summary>
    /// Comparer that orders the merged activity lists of tabs two and three before they are split
    /// into pages.
    /// </summary>
    ACTIVITY_COMPARE Activity_compare;

    //在线礼包
    TaskUIItem OnlineTimeAwardItem;
    //登陆签到
    TaskUIItem SignInItem;
    //4充
    TaskUIItem DayPresentItem;

    /// <summary>
    /// PanelItemsInit adds an empty list for every Part before dispatching, so the Part_2 and
    /// Part_3 keys exist here with lists that stay empty; only Part_1's list holds slots.
    /// </summary>
    Dictionary<PanelShowPart, List<TaskUIItem>> PanelItemsDic;

    /// <summary>
    /// Slot pools for Part_2 and Part_3, filled by ActivityItemsInit.
    /// </summary>
    Dictionary<PanelShowPart, List<TaskUIItem>> ActivityItemsDic;

    /// <summary>
    /// One-based current page and page count per tab; the current page is reset to 1 on every open
    /// and the count is recomputed on every refresh of that tab, which is what ChangNextPage
    /// compares against.
    /// </summary>
    int CurPart_1Page;
    int Part_1TotalPage;

    int CurPart_2Page;
    int Part_2TotalPage;

    int CurPart_3Page;
    int Part_3TotalPage;

    /// <summary>
    /// Claimable counts per tab; each is reset and recounted over the whole list, not just the
    /// visible page, when its tab is refreshed.
    /// </summary>
    int canGetTaskNum;//可以领取奖励的任务个数
    int canGetActivityNum;
    int canGetGiftNum;
    /// <summary>
    /// Description of the last day-present activity drawn, kept so ActivityItemsUpdate can append
    /// the remaining time to it every frame.
    /// </summary>
    string DayPresent4;
    #endregion
    #region 成员参数
    /// <summary>
    /// Sum of the three claimable counters as of each tab's last refresh; a tab that has not been
    /// refreshed since its data changed contributes a stale count.
    /// </summary>
    public int totalGetAwardNum
    {
        get
        {

            return canGetTaskNum + canGetActivityNum + canGetGiftNum;
        }
    }

    GameData mGameData;

    GameTimeManager mGameTimeManager;
    #endregion
    #region BaseUIManager虚函数
    protected override void OnAwakeInit()
    {
        
    }

    /// <summary>
    /// Caches the singletons, builds both slot dictionaries and the part-to-panel map, then hides
    /// the window until OnOpen.
    /// </summary>
    protected override void OnStartInit()
    {
        mGameData = GameData.instance;
        mGameTimeManager = GameTimeManager.instance;
        // Static field set before any row is cloned, pointing TaskUIBtn at this manager instance.
        TaskUIBtn.Manager = this;
        Activity_compare = new ACTIVITY_COMPARE();
        PanelItemsDic = new Dictionary<PanelShowPart, List<TaskUIItem>>();
        ActivityItemsDic = new Dictionary<PanelShowPart, List<TaskUIItem>>();

        // Each call clones GameDefine.ItemOffset rows; Part_2 and Part_3 are passed on to
        // ActivityItemsInit, so after these calls every tab has a full page of inactive slots.
        PanelItemsInit(PanelShowPart.Part_1);
        PanelItemsInit(PanelShowPart.Part_2);
        PanelItemsInit(PanelShowPart.Part_3);

        PanelPartDic.Add(PanelShowPart.Part_1, PanelPart_1);
        PanelPartDic.Add(PanelShowPart.Part_2, PanelPart_2);
        PanelPartDic.Add(PanelShowPart.Part_3, PanelPart_3);

        // Hidden at start; OnOpen calls ShowUI again.
        HideUI();
    }

    /// <summary>
    /// PageDataInit runs before any redraw so every tab opens on page 1; ChangePanelPart redraws
    /// tab one and requests the task list, while tabs two and three are drawn straight away from
    /// the cached activity data.
    /// </summary>
    protected override void OnOpen()
    {
        ShowUI();

        PageDataInit();
        ModuleManager.GetActivityLogicHandler().GetActivityList();

        StartCoroutine(UIHelper.OnWindowOpen(null, TaskTween, null));

        ChangePanelPart(PanelShowPart.Part_1);
        RefreshPanelItems(PanelShowPart.Part_2);
        RefreshPanelItems(PanelShowPart.Part_3);
    }

    /// <summary>
    /// ShowUI keeps the window visible for the close tween; HideUI is handed to
    /// UIHelper.OnWindowClose as its callback instead of being called here.
    /// </summary>
    protected override void OnClose()
    {
        ShowUI();

        StartCoroutine(UIHelper.OnWindowClose(null, TaskTween, HideUI));

    }

    /// <summary>
    /// Runs ActivityItemsUpdate, so the countdown text on the activity tab is rewritten every time
    /// this update fires.
    /// </summary>
    protected override void OnUpdate()
    {
        ActivityItemsUpdate();
    }

    /// <summary>
    /// Redraws all three tabs from the data currently held in GameData without sending any request.
    /// </summary>
    protected override void OnOverLoading()
    {
        RefreshPanelItems(PanelShowPart.Part_1);
        RefreshPanelItems(PanelShowPart.Part_2);
        RefreshPanelItems(PanelShowPart.Part_3);
    }
    #endregion

    #region 按键响应
    /// <summary>
    /// The name must match a PanelShowPart member exactly; Enum.Parse is case-sensitive here and
    /// throws ArgumentException for any other string.
    /// </summary>
    public void ChangPanelPartBtn(string name)
    {
        PanelShowPart Part = (PanelShowPart)System.Enum.Parse(typeof(PanelShowPart), name);
        ChangePanelPart(Part);
    }

    /// <summary>
    /// Public entry points wired to buttons; each forwards its argument unchanged to the private
    /// method of matching name.
    /// </summary>
    public void ChangLastPageBtn()
    {
        ChangLastPage();
    }

    public void ChangNextPageBtn()
    {
        ChangNextPage();
    }

    public void TakeTaskAwardBtn(string name)
    {
        // The button name is expected to be the decimal TaskID that RefreshPanelItems writes with
        // ChangeName; int.Parse throws FormatException for anything else.
        int TaskID = int.Parse(name);

        TakeTaskAward(TaskID);
    }

    public void GetActivityAwardBtn(int activityid)
    {
        GetActivityAward(activityid);
    }

    public void GetOnlineTimeRewardBtn()
    {
        GetOnlineTimeReward();
    }

    public void SignInBtn()
    {
        SignIn();
    }

    public void TakeDayPresent4ChargeAwardBtn(int id)
    {
        TakeDayPresent4ChargeAward(id);
    }

    public void GetContinuousLoginAwardBtn(int num)
    {
        GetContinuousLoginAward(num);
    }
    public void ReceiveInviteAwardBtn(int num)
    {
        ReceiveInviteAward(num);
    }

    public void GetContinuousLoginDailyAwardBtn()
    {
        GetContinuousLoginDailyAward();
    }
    #endregion
    #region 初始化界面
    //数据初始化
    void PageDataInit()
    {
        // All three tabs restart on page 1; the page counts are left to the next refresh.
        CurPart_1Page = CurPart_2Page = CurPart_3Page = 1;
    }
    //页面切换
    void ChangePanelPart(PanelShowPart Part)
    {
        // Saved before UIHelper.ChangPanelPart rewrites CurPanelPart through the ref argument.
        LastPanelPart = CurPanelPart;

        UIHelper.ChangPanelPart<PanelShowPart>(Part, ref CurPanelPart, PanelPartDic, PanelToggles, false);
        // Draws the tab at once from cached data; for Part_1 a second redraw follows when the task
        // request succeeds.
        RefreshPanelItems(Part);

        switch (Part)
        {
            //任务界面
            case PanelShowPart.Part_1:
                // Only the task tab asks for fresh data on every switch; the activity list is
                // requested once per open in OnOpen.
                RequestTaskInfo();
                break;
            //活动界面
            case PanelShowPart.Part_2:
                break;
            //礼包界面
            case PanelShowPart.Part_3:
                break;
        }
    }

    /// <summary>
    /// 奖励面板Items初始化
    /// </summary>
    void PanelItemsInit(PanelShowPart Part)
    {
        // Builds the task tab's pool of GameDefine.ItemOffset inactive rows laid out on a slanted
        // column and hands the two activity tabs to ActivityItemsInit. Call it once per Part: a
        // second call would throw on the duplicate dictionary key.
        GameObject ItemGO = TaskItem.SelfGO;

        PanelItemsDic.Add(Part, new List<TaskUIItem>());

        GameObject NextPageBtn, LastPageBtn,ItemParentGO;

        Transform Parent;
        List<TaskUIItem> Items = PanelItemsDic[Part];

        switch (Part)
        {
            case PanelShowPart.Part_1:
                Parent = PanelPart_1List;
                NextPageBtn = NextPart_1PageBtn;
                LastPageBtn = LastPart_1PageBtn;
                // Assigned on the template before cloning, so every clone made below carries
                // Part_1ScrollView.
                TaskItem.DragView.scrollView = Part_1ScrollView;
                break;
            case PanelShowPart.Part_2:
            case PanelShowPart.Part_3:
                // The empty list added above stays in PanelItemsDic for this Part; the real slots
                // go into ActivityItemsDic.
                ActivityItemsInit(Part);
                return;
            default:
                return;
        }



        TaskUIItem CurItem;
        int offset = -100;
        Vector3 LeftTopPos = new Vector3(15, 140, 0);
        // Row step is (-100·ItemSlope, -100, 0): each row sits 100 units lower and shifts left by
        // 100·ItemSlope. With ItemSlope 0, row 2 lands at (15, -60, 0).
        Vector3 CallebLeftTopPos = new Vector3(GameDefine.ItemSlope, 1, 0) * offset;

        // Previous button goes one step before row 0 and next button one step after the last row;
        // with ItemSlope 0 and 5 rows these are y 240 and y -360.
        LastPageBtn.transform.localPosition = LeftTopPos - CallebLeftTopPos;
        NextPageBtn.transform.localPosition = LeftTopPos + GameDefine.ItemOffset * CallebLeftTopPos;


        for (int i = 0; i < GameDefine.ItemOffset; i++)
        {
            ItemParentGO = Instantiate(ItemGO) as GameObject;

            CurItem = ItemParentGO.GetComponent<TaskUIItem>();

            // Even rows and odd rows get different text colours and backgrounds so adjacent rows
            // alternate; the description colour is the same for both.
            if (i % 2 == 0)
            {
                CurItem.Describe.color = ColorConfig.GameColorDic[ColorType.Type_10];
                CurItem.RewardsNum[0].color = CurItem.RewardsNum[1].color = CurItem.RewardsNum[2].color = ColorConfig.GameColorDic[ColorType.Type_11];
                CurItem.Name.color = CurItem.Progress[0].color = CurItem.Progress[1].color = ColorConfig.GameColorDic[ColorType.Type_11];
                CurItem.BackGround.spriteName = "background_9";
            }
            else
            {
                CurItem.Describe.color = ColorConfig.GameColorDic[ColorType.Type_10];
                CurItem.RewardsNum[0].color = CurItem.RewardsNum[1].color = CurItem.RewardsNum[2].color = ColorConfig.GameColorDic[ColorType.Type_13];
                CurItem.Name.color =CurItem.Progress[0].color = CurItem.Progress[1].color = ColorConfig.GameColorDic[ColorType.Type_13];
                CurItem.BackGround.spriteName = "background_8";
            }

            CurItem.SelfTF.parent = Parent;
            // Parenting comes before setting localPosition so the offset is measured in the list
            // transform's space.
            CurItem.SelfTF.localPosition = LeftTopPos + CallebLeftTopPos * i;

            Items.Add(CurItem);
            // Slots start inactive; RefreshPanelItems activates only as many as the page needs.
            CurItem.SelfGO.SetActive(false);
        }
    }

    /// <summary>
    /// 奖励面板Items刷新
    /// </summary>
    void RefreshPanelItems(PanelShowPart Part)
    {

        // Redraws the task tab: counts finished tasks over the whole list, fills one slot per task
        // on the current page, hides leftover slots and updates the page label, page buttons and
        // badge. Part_2 and Part_3 are handed on to RefershActivityItems, so this is the single
        // redraw entry for any tab.
        List<TaskUIItem> Items = PanelItemsDic[Part];
        List<CntUserTaskInfo> TaskList = new List<CntUserTaskInfo>();

        UILabel CurPageLabel;
        UIScrollView CurScrollView;

        GameObject LastPageBtn, NextPageBtn;
        int CurPage, TotalPage;

        switch (Part)
        {
            case PanelShowPart.Part_1:
                CurPage = CurPart_1Page;
                CurPageLabel = Part_1Page;
                CurScrollView = Part_1ScrollView;
                NextPageBtn = NextPart_1PageBtn;
                LastPageBtn = LastPart_1PageBtn;
                TaskList = mGameData.UserTaskInfoList;
                // Page count is the ceiling of Count / ItemOffset: with 12 tasks and 5 per page,
                // 12 % 5 = 2, so the count is 12 / 5 + 1 = 3; an empty list gives 0 pages.
                if (TaskList.Count % GameDefine.ItemOffset == 0)
                    Part_1TotalPage = TotalPage = TaskList.Count / GameDefine.ItemOffset;
                else
                    Part_1TotalPage = TotalPage = TaskList.Count / GameDefine.ItemOffset + 1;
                break;
            case PanelShowPart.Part_2:
            case PanelShowPart.Part_3:
                RefershActivityItems(Part);
                return;
            default:
                return;
        }



        // Guards against a pool that was never filled; the task badge is not recounted in that
        // case.
        if (Items.Count == 0)
            return;

        int TaskItemsCount = 0;
        canGetTaskNum = 0;
        // Half-open index range of the page: page 2 at 5 per page shows indices 5 to 9.
        int Begin = (CurPage - 1) * GameDefine.ItemOffset;
        int End = (CurPage) * GameDefine.ItemOffset;

        Debuger.Log(string.Format("任务总数：{0}当前页数：{1}总页数：{2}", TaskList.Count, CurPage, TotalPage));

        for (int i = 0; i < TaskList.Count; i++)
        {
            CntUserTaskInfo CurTaskInfo = TaskList[i];

            #region 统计可以领取奖励任务数量
            // Counted before the page filter, so the badge includes finished tasks on other pages.
            if (CurTaskInfo.State == TaskState.Finished)
                canGetTaskNum++;
            #endregion

            if (i < Begin || i >= End)
                continue;



            StringBuilder builder = new StringBuilder();
            TaskDescInfo TaskDesc = CurTaskInfo.GetTaskDescInfo;
            TaskUIItem Item = Items[TaskItemsCount];
            // The TaskID is written into both the row name and the button name; TakeTaskAwardBtn
            // parses this string back into the ID.
            Item.SelfGO.name = CurTaskInfo.TaskID.ToString();
            Item.Button_1.ChangeName(CurTaskInfo.TaskID.ToString());



            Item.Describe.text = LanguageConfig.GetText(TaskDesc.TaskDescID);

            // The name reads "(" + type label + ") " + task name; task types not listed leave the
            // brackets empty, giving "() name".
            builder.Append('(');
            switch (TaskDesc.TaskType)
            {

                case TaskType.DailyTask_1:
                case TaskType.DailyTask_2:
                    builder.Append(LanguageConfig.GetText(100153));
                    break;
                case TaskType.WeeklyTask:
                    builder.Append(LanguageConfig.GetText(100154));
                    break;
                case TaskType.MasterstrokeTask:
                    builder.Append(LanguageConfig.GetText(100155));
                    break;
            }
            builder.Append(')');
            builder.Append(' ');
            builder.Append(LanguageConfig.GetText(TaskDesc.TaskNameID));
            Item.Name.text = builder.ToString();

            // Only finished tasks show the claim button; any other state hides it.
            switch (CurTaskInfo.State)
            {
                case TaskState.Finished:
                    Item.Button_1.gameObject.SetActive(true);
                    Item.BtnLabel.text = LanguageConfig.GetText(100079);
                    break;
                default:
                    Item.Button_1.gameObject.SetActive(false);
                    break;
            }

            // Both progress labels are cleared first so a reused slot does not keep a previous
            // task's progress when this task has fewer conditions.
            Item.Progress[0].enabled = Item.Progress[1].enabled = false;
            for (int j = 0; j < CurTaskInfo.CondList.Count; j++)
            {
                CntUserTaskCondInfo Cond = CurTaskInfo.CondList[j];

                switch (CurTaskInfo.State)
                {
                    case TaskState.Finished:
                        Item.Progress[j].enabled = false;
                        break;
                    default:
                        Item.Progress[j].enabled = true;
                        // Unfinished tasks show progress as current/needed per condition, for
                        // example "3/10"; finished tasks leave the label hidden.
                        Item.Progress[j].text = Cond.C_DataCurrent + "/" + Cond.C_NeedDataValue;
                        break;
                }
            }

            for (int j = 0; j < TaskDesc.GetAward.Awards.Count; j++)
            {
                PtTaskAwardInfo info = TaskDesc.GetAward.Awards[j];
                Item.RewardsIcon[j].enabled = true;
                Item.RewardsNum[j].enabled = true;

                Item.RewardsIcon[j].spriteName = GoodsConfig.GetGoodsInfo(info.GoodsID).Icon;
                // MakePixelPerfect first restores the sprite's native size, so the third icon is
                // scaled to 60% of that size on every redraw instead of shrinking further each
                // time: 100×80 becomes 60×48.
                if (j == 2)
                {
                    Item.RewardsIcon[j].MakePixelPerfect();
                    Item.RewardsIcon[j].width = (int)(Item.RewardsIcon[j].width * 0.6f);
                    Item.RewardsIcon[j].height = (int)(Item.RewardsIcon[j].height * 0.6f);
                }
                Item.RewardsNum[j].text = info.Num.ToString();
            }

            // Reward slots beyond the task's award count are hidden, since the slot may have shown
            // more rewards on an earlier page.
            for (int j = TaskDesc.GetAward.Awards.Count; j < Item.RewardsIcon.Count; j++)
            {
                Item.RewardsIcon[j].enabled = false;
                Item.RewardsNum[j].enabled = false;
            }

            Item.SelfGO.SetActive(true);

            TaskItemsCount++;
        }

        // Slots past the last task on this page are deactivated, so a short final page shows no
        // stale rows.
        for (int i = TaskItemsCount; i < Items.Count; i++)
        {
            TaskUIItem Item = Items[i];
            Item.SelfGO.SetActive(false);
        }

        // With zero pages the page label is hidden, although its text is still written below.
        if (TotalPage <= 0)
        {
            CurPageLabel.enabled = false;
        }
        else
        {
            CurPageLabel.enabled = true;
        }

        if (canGetTaskNum <= 0)
        {
            NotGetTaskNum.gameObject.SetActive(false);
        }
        else
        {
            NotGetTaskNum.gameObject.SetActive(true);
            NotGetTaskNum.text = canGetTaskNum.ToString();
        }
        // Written even when hidden, for example "1/0" for an empty list.
        CurPageLabel.text = CurPage + "/" + TotalPage;
        UIHelper.ChangPageBtnShowHide(CurScrollView, LastPageBtn, NextPageBtn, CurPage, TotalPage, true);
    }

    /// <summary>
    /// 活动Item初始化
    /// </summary>
    void ActivityItemsInit(PanelShowPart Part)
    {


        // Builds a pool of GameDefine.ItemOffset inactive rows for Part_2 or Part_3 using the same
        // slanted layout and alternating colours as the task tab, binding the template's DragView
        // to the tab's own scroll view before cloning. Any other Part returns after adding an
        // empty list.
        GameObject ItemGO = TaskItem.SelfGO;

        ActivityItemsDic.Add(Part, new List<TaskUIItem>());

        GameObject NextPageBtn, LastPageBtn;

        Transform Parent;
        List<TaskUIItem> Items = ActivityItemsDic[Part];

        switch (Part)
        {
            case PanelShowPart.Part_2:
                Parent = PanelPart_2List;
                NextPageBtn = NextPart_2PageBtn;
                LastPageBtn = LastPart_2PageBtn;
                TaskItem.DragView.scrollView = Part_2ScrollView;
                break;
            case PanelShowPart.Part_3:
                Parent = PanelPart_3List;
                NextPageBtn = NextPart_3PageBtn;
                LastPageBtn = LastPart_3PageBtn;
                TaskItem.DragView.scrollView = Part_3ScrollView;
                break;
            default:
                return;
        }

        TaskUIItem CurItem;
        int offset = -100;
        Vector3 LeftTopPos = new Vector3(15, 140, 0);
        Vector3 CallebLeftTopPos = new Vector3(GameDefine.ItemSlope, 1, 0) * offset;
        // The list was created just above, so clearing it here leaves it empty before the clones
        // are added.
        Items.Clear();
        LastPageBtn.transform.localPosition = LeftTopPos - CallebLeftTopPos;
        NextPageBtn.transform.localPosition = LeftTopPos + GameDefine.ItemOffset * CallebLeftTopPos;

        for (int i = 0; i < GameDefine.ItemOffset; i++)
        {
            GameObject Parentitem = Instantiate(ItemGO) as GameObject;

            CurItem = Parentitem.GetComponent<TaskUIItem>();
            if (i % 2 == 0)
            {
                CurItem.Name.color = CurItem.RewardsNum[0].color = CurItem.RewardsNum[1].color = CurItem.RewardsNum[2].color = CurItem.Progress[0].color = CurItem.Progress[1].color= ColorConfig.GameColorDic[ColorType.Type_11];
                CurItem.Describe.color = ColorConfig.GameColorDic[ColorType.Type_10];
                CurItem.BackGround.spriteName = "background_9";
            }
            else
            {
                CurItem.Name.color = CurItem.RewardsNum[0].color = CurItem.RewardsNum[1].color = CurItem.RewardsNum[2].color = CurItem.Progress[0].color = CurItem.Progress[1].color = ColorConfig.GameColorDic[ColorType.Type_13];
                CurItem.Describe.color = ColorConfig.GameColorDic[ColorType.Type_10];
                CurItem.BackGround.spriteName = "background_8";
            }

            CurItem.Describe.color = ColorConfig.GameColorDic[ColorType.Type_10];
            CurItem.SelfTF.parent = Parent;
            CurItem.SelfTF.localPosition = LeftTopPos + CallebLeftTopPos * i;
            Items.Add(CurItem);


            CurItem.SelfGO.SetActive(false);
        }
    }

    /// <summary>
    /// 活动Item刷新
    /// </summary>
    /// <param name="Part"></param>
    void RefershActivityItems(PanelShowPart Part)
    {
        // Redraws an activity tab: builds a merged list from GameData, sorts it with
        // Activity_compare, counts entries in the CanGetAward state and fills the current page.
        // Each visible slot gets a button label and sprite from its state, a progress line and a
        // button type from its activity type, and the activity ID as its name. Leftover slots, the
        // page label, the page buttons and the badge are then updated as on the task tab.
        List<TaskUIItem> Items = ActivityItemsDic[Part];
        List<CntActivityInfo> ActivityList = new List<CntActivityInfo>();

        UILabel CurPageLabel, NotgetLabel;
        UIScrollView CurScrollView;
        GameObject LastPageBtn, NextPageBtn;

        StringBuilder builder;

        int CurPage, TotalPage;
        switch (Part)
        {
            case PanelShowPart.Part_2:
                canGetActivityNum = 0;
                // Cleared so ActivityItemsUpdate only touches slots reassigned during this redraw;
                // an activity that has moved off the current page leaves its reference null.
                OnlineTimeAwardItem = SignInItem = DayPresentItem = null;
                CurPage = CurPart_2Page;
                CurPageLabel = Part_2Page;
                CurScrollView = Part_2ScrollView;
                LastPageBtn = LastPart_2PageBtn;
                NextPageBtn = NextPart_2PageBtn;
                NotgetLabel = NotGetActivityNum;

                // Both dictionaries are appended into one list before sorting, so paging runs over
                // the combined, sorted order.
                Helper.DicToList<int, CntActivityInfo>(mGameData.OtherActivityInfoDic, ref ActivityList, false);
                Helper.DicToList<int, CntActivityInfo>(mGameData.ActivityInfoDic, ref ActivityList, false);

                #region 排序
                ActivityList.Sort(Activity_compare);
                #endregion

                if (ActivityList.Count % GameDefine.ItemOffset == 0)
                    TotalPage = Part_2TotalPage = ActivityList.Count / GameDefine.ItemOffset;
                else
                    TotalPage = Part_2TotalPage = ActivityList.Count / GameDefine.ItemOffset + 1;
                break;
            case PanelShowPart.Part_3:
                canGetGiftNum = 0;
                CurPage = CurPart_3Page;
                CurPageLabel = Part_3Page;
                CurScrollView = Part_3ScrollView;
                LastPageBtn = LastPart_3PageBtn;
                NextPageBtn = NextPart_3PageBtn;
                NotgetLabel = NotGetGiftNum;

                Helper.DicToList<int, CntActivityInfo>(mGameData.ActivityGiftInfoDic, ref ActivityList, false);
                // The continuous-login and invite-code gift groups are added only when GameData
                // holds an entry for that activity type.
                if (mGameData.OtherActivityGiftInfoDic.ContainsKey(EnumActivityType.EAT_ContinuousLogin))
                    Helper.DicToList<int, CntActivityInfo>(mGameData.OtherActivityGiftInfoDic[EnumActivityType.EAT_ContinuousLogin], ref ActivityList, false);
                if (mGameData.OtherActivityGiftInfoDic.ContainsKey(EnumActivityType.EAT_InviteCodeUsedAward))
                    Helper.DicToList<int, CntActivityInfo>(mGameData.OtherActivityGiftInfoDic[EnumActivityType.EAT_InviteCodeUsedAward], ref ActivityList, false);
                #region 排序
                ActivityList.Sort(Activity_compare);
                #endregion

                if (ActivityList.Count % GameDefine.ItemOffset == 0)
                    TotalPage = Part_3TotalPage = ActivityList.Count / GameDefine.ItemOffset;
                else
                    TotalPage = Part_3TotalPage = ActivityList.Count / GameDefine.ItemOffset + 1;
                break;
            default:
                return;
        }


        if (Items.Count == 0)
            return;

        int ItemsCount = 0;
        // Local count for this tab's badge; the matching field canGetActivityNum or canGetGiftNum
        // is raised alongside it for totalGetAwardNum.
        int GetCount = 0;
        int Begin = (CurPage - 1) * GameDefine.ItemOffset;
        int End = CurPage * GameDefine.ItemOffset;

        for (int i = 0; i < ActivityList.Count; i++)
        {
            CntActivityInfo info = ActivityList[i];

            // Counted before the page filter, as on the task tab, so entries on other pages are
            // included.
            if (info.State == ActivityState.CanGetAward)
            {
                GetCount++;
                switch (Part)
                {
                    case PanelShowPart.Part_2:
                        canGetActivityNum++;
                        break;
                    case PanelShowPart.Part_3:
                        canGetGiftNum++;
                        break;
                }
            }

            if (i < Begin || i >= End)
                continue;
            TaskUIItem Item = Items[ItemsCount];
            builder = new StringBuilder();
            Item.SelfGO.SetActive(true);


            // All reward icons are hidden for activity rows; nothing below turns them on again.
            for (int j = 0; j < Item.RewardsIcon.Count; j++)
            {
                Item.RewardsIcon[j].enabled = false;
                Item.RewardsNum[j].enabled = false;
            }

            // States not listed leave the label and sprite that the reused slot showed before.
            switch (info.State)
            {
                case ActivityState.CanGetAward:
                    Item.BtnLabel.text = LanguageConfig.GetText(100079);
                    Item.BtnBack.spriteName = "yellow_btn";
                    break;
                case ActivityState.CantGetAward:
                    Item.BtnLabel.text = LanguageConfig.GetText(100078);
                    Item.BtnBack.spriteName = "gray_btn";
                    break;
                case ActivityState.HaveGetAward:
                    Item.BtnLabel.text = LanguageConfig.GetText(100080);
                    Item.BtnBack.spriteName = "gray_btn";
                    break;
                case ActivityState.CanSignIn:
                    Item.BtnLabel.text = LanguageConfig.GetText(100143);
                    Item.BtnBack.spriteName = "yellow_btn";
                    break;
                case ActivityState.HaveSignIn:
                    Item.BtnLabel.text = LanguageConfig.GetText(100144);
                    Item.BtnBack.spriteName = "gray_btn";
                    break;
            }


            // Selects the TaskUIBtn.BtnType of the slot's button and builds its progress text;
            // because slots are reused across pages every branch overwrites the type, with None
            // for unlisted activity types.
            switch (info.ActivityType)
            {
                //在线礼包
                case EnumActivityType.EAT_OnlineTimeAward:
                    // Remembered so ActivityItemsUpdate can rewrite this row's countdown and
                    // button each frame.
                    OnlineTimeAwardItem = Item;
                    builder.Append(LanguageConfig.GetText(100090));
                    builder.Append(info.CurParam);
                    builder.Append('/');
                    builder.Append(info.NeedParam);

                    Item.Progress[1].text = builder.ToString();
                    Item.Button_1.Button = TaskUIBtn.BtnType.GetOnlineTimeRewardBtn;
                    break;
                //签到奖励
                case EnumActivityType.EAT_ContinuousLogin:
                    builder.Append(LanguageConfig.GetText(100177));
                    builder.Append(info.CurParam);

                    Item.Button_1.Button = TaskUIBtn.BtnType.GetContinuousLoginAwardBtn;
                    break;
                //每日奖励
                case EnumActivityType.EAT_ContinuousLoginDailyDraw:
                    builder.Append(LanguageConfig.GetText(100174));
                    builder.Append(info.CurParam);

                    Item.Progress[1].text = builder.ToString();
                    Item.Button_1.Button = TaskUIBtn.BtnType.GetContinuousLoginDailyAwardBtn;
                    break;
                //登陆签到
                case EnumActivityType.EAT_SignIn:
                    SignInItem = Item;
                    builder.Append(LanguageConfig.GetText(100175));
                    builder.Append(info.CurParam);
                    builder.Append('/');
                    builder.Append(info.NeedParam);

                    Item.Button_1.Button = TaskUIBtn.BtnType.SignInBtn;
                    break;
                //4充礼包
                case EnumActivityType.EAT_DayPresent4Charge:
                    DayPresentItem = Item;
                    builder.Append(LanguageConfig.GetText(100176));
                    builder.Append(info.CurParam);
                    builder.Append('/');
                    builder.Append(info.NeedParam);
                    // Saved for ActivityItemsUpdate, which rebuilds the description as this text
                    // followed by the time left today.
                    DayPresent4 = info.ActivityDescribe;

                    Item.Button_1.Button = TaskUIBtn.BtnType.TakeDayPresent4ChargeAwardBtn;
                    break;
                //升级奖励
                case EnumActivityType.EAT_LevelUp:
                    builder.Append(LanguageConfig.GetText(100178));
                    builder.Append(info.CurParam);

                    Item.Button_1.Button = TaskUIBtn.BtnType.GetActivityAwardBtn;
                    break;
                case EnumActivityType.EAT_InviteCodeUsedAward:
                    builder.Append(LanguageConfig.GetText(100179));
                    builder.Append(info.CurParam);

                    Item.Button_1.Button = TaskUIBtn.BtnType.ReceiveInviteAwardBtn;
                    break;
                case EnumActivityType.EAT_GlobalPresent:
                    Item.Button_1.Button = TaskUIBtn.BtnType.GetActivityAwardBtn;
                    break;

                default:
                    Item.Button_1.Button = TaskUIBtn.BtnType.None;
                    break;
            }

            // Written for every type, so the cases that fill Progress[1] earlier end with the same
            // text, and GlobalPresent or unlisted types clear it to an empty string.
            Item.Progress[1].text = builder.ToString();
            // The ActivityID becomes both the row name and the button name.
            Item.SelfGO.name = info.ActivityID.ToString();
            Item.Button_1.ChangeName(Item.SelfGO.name);
            Item.Name.text = info.ActivityName;
            Item.Describe.text = info.ActivityDescribe;

            ItemsCount++;
        }

        Debuger.Log(string.Format("总数：{0}当前页数：{1}总页数：{2}", ActivityList.Count, CurPage, TotalPage));
        for (int i = ItemsCount; i < Items.Count; i++)
        {
            TaskUIItem Item = Items[i];
            Item.SelfGO.SetActive(false);
        }

        if (TotalPage <= 0)
        {
            CurPageLabel.enabled = false;
        }
        else
        {
            CurPageLabel.enabled = true;
        }

        // Badge shows the claimable count for the whole list of this tab, not just the visible
        // page.
        if (GetCount <= 0)
        {
            NotgetLabel.gameObject.SetActive(false);
        }
        else
        {
            NotgetLabel.gameObject.SetActive(true);
            NotgetLabel.text = GetCount.ToString();
        }
        CurPageLabel.text = CurPage + "/" + TotalPage;
        UIHelper.ChangPageBtnShowHide(CurScrollView, LastPageBtn, NextPageBtn, CurPage, TotalPage, true);
    }

    /// <summary>
    /// Runs every update while the activity tab is current and rewrites the live countdowns of the
    /// remembered slots; on other tabs nothing happens.
    /// </summary>
    void ActivityItemsUpdate()
    {
        switch (CurPanelPart)
        {
            //活动界面
            case PanelShowPart.Part_2:
                if (OnlineTimeAwardItem != null)
                {
                    // This return leaves the whole method, so the sign-in and day-present
                    // countdowns are also not rewritten in that call.
                    if (!mGameData.OtherActivityInfoDic.ContainsKey(8))
                        return;
                    CntActivityInfo temp = mGameData.OtherActivityInfoDic[8];
                    // Seconds left until RefreshEndTime; the int cast truncates, so 0.9 s left
                    // becomes 0 and the else branch runs.
                    int AwayTime = (int)(temp.RefreshEndTime - mGameTimeManager.Local_Time).TotalSeconds;
                    if (AwayTime > 0)
                    {
                        // While time remains only the description is rewritten with the remaining
                        // time; the button is left as the last redraw set it.
                        OnlineTimeAwardItem.Describe.text = string.Format(LanguageConfig.GetText(122003), Helper.IntSecondsToHMS(AwayTime));
                    }
                    else
                    {
                        // Once the time has passed, a positive CurParam switches the button to the
                        // yellow sprite and the claim label; otherwise only the label text
                        // changes.
                        if (temp.CurParam > 0)
                        {
                            OnlineTimeAwardItem.BtnBack.spriteName = "yellow_btn";
                            OnlineTimeAwardItem.BtnLabel.text = LanguageConfig.GetText(100079);
                        }
                        else
                        {
                            OnlineTimeAwardItem.BtnLabel.text = LanguageConfig.GetText(100080);
                        }

                    }
                }


                if (SignInItem != null)
                {
                    // Sign-in and day-present rows count down to the end of the day from
                    // GetTodayLastTime.
                    SignInItem.Describe.text = string.Format(LanguageConfig.GetText(122005), Helper.IntSecondsToHMS(mGameTimeManager.GetTodayLastTime));
                }

                if (DayPresentItem != null)
                {
                    DayPresentItem.Describe.text = DayPresent4 + Helper.IntSecondsToHMS(mGameTimeManager.GetTodayLastTime);
                }
                break;
        }
    }
    /// <summary>
    /// 当前页差1为第一页
    /// </summary>
    void ChangLastPage()
    {
        // Moves the current tab back one page unless it is already on page 1, then redraws; at the
        // first page nothing is redrawn.
        switch (CurPanelPart)
        {
            case PanelShowPart.Part_1:
                if (CurPart_1Page <= 1)
                    return;
                CurPart_1Page--;
                break;
            case PanelShowPart.Part_2:
                if (CurPart_2Page <= 1)
                    return;
                CurPart_2Page--;
                break;
            case PanelShowPart.Part_3:
                if (CurPart_3Page <= 1)
                    return;
                CurPart_3Page--;
                break;

        }

        RefreshPanelItems(CurPanelPart);
    }

    /// <summary>
    /// 当前页等于总页数为最后一页
    /// </summary>
    void ChangNextPage()
    {
        // Moves forward only while the page is below the count from the last refresh; with a count
        // of 0 the check 1 >= 0 stops it at once.
        switch (CurPanelPart)
        {
            case PanelShowPart.Part_1:
                if (CurPart_1Page >= Part_1TotalPage)
                    return;
                CurPart_1Page++;
                break;
            case PanelShowPart.Part_2:
                if (CurPart_2Page >= Part_2TotalPage)
                    return;
                CurPart_2Page++;
                break;
            case PanelShowPart.Part_3:
                if (CurPart_3Page >= Part_3TotalPage)
                    return;
                CurPart_3Page++;
                break;

        }

        // Redraw goes through RefreshPanelItems, which sends Part_2 and Part_3 on to
        // RefershActivityItems.
        RefreshPanelItems(CurPanelPart);
    }
    #endregion

    #region 任务数据请求
    /// <summary>
    /// Sends the task list request, then stores OnRequestTaskInfoOK as the success callback; no
    /// failure callback is set for this request.
    /// </summary>
    void RequestTaskInfo()
    {
        ModuleManager.GetTaskLogicHandler().GetTaskList();
        CurOnOperateOK = new UIOperateOK(OnRequestTaskInfoOK);
    }

    void OnRequestTaskInfoOK()
    {
        // Skips the redraw when the window has been closed before the reply arrived.
        if (IsOpen)
        {
            RefreshPanelItems(PanelShowPart.Part_1);

        }
    }
    #endregion
    #region 领取任务奖励
    /// <summary>
    /// Claim requests share one pattern: do nothing while IsOperating is set, ask the logic
    /// handler, and store success and failure callbacks only when the handler accepts. A refusal
    /// here returns silently, unlike the activity claims, which show a prompt.
    /// </summary>
    void TakeTaskAward(int TaskID)
    {
        if (IsOperating)
            return;
        if (!ModuleManager.GetTaskLogicHandler().TakeTaskAward(TaskID))
            return;
        else
        {
            CurOnOperateOK = new UIOperateOK(OnTakeTaskAwardOK);
            CurOnOperateFail = new UIOperateFail(DefaultOperateFail);
        }
    }


    void OnTakeTaskAwardOK()
    {
        // Shows a prompt and then redraws whichever tab is current.
        UIHelper.PopPromptMessage(100152);
        RefreshPanelItems(CurPanelPart);
    }
    #endregion

    #region 领取活动礼包
    /// <summary>
    /// Looks the ID up in the gift dictionary, then in the activity dictionary; when both hold it
    /// the ActivityInfoDic entry wins because it is checked second, and an ID in neither ends the
    /// method without a request.
    /// </summary>
    void GetActivityAward(int activityid)
    {
        if (IsOperating)
            return;
        CntActivityInfo data = null;
        if (mGameData.ActivityGiftInfoDic.ContainsKey(activityid))
            data = mGameData.ActivityGiftInfoDic[activityid];
        if (mGameData.ActivityInfoDic.ContainsKey(activityid))
            data = mGameData.ActivityInfoDic[activityid];
        if (data == null)
            return;
        if (!ModuleManager.GetActivityLogicHandler().TakeActivityAward(data))
        {
            UIHelper.PopPromptMessage(100252);
            return;
        }
        else
        {
            CurOnOperateOK = new UIOperateOK(OnGetActivityAwardOK);
            CurOnOperateFail = new UIOperateFail(DefaultOperateFail);
        }
    }


    void OnGetActivityAwardOK()
    {
        UIHelper.PopPromptMessage(100152);
        RefreshPanelItems(CurPanelPart);
    }

    /// <summary>
    /// Same pattern as GetActivityAward, but the request goes through the scene-main handler and
    /// needs no activity lookup.
    /// </summary>
    void GetOnlineTimeReward()
    {
        if (IsOperating)
            return;

        if (!ModuleManager.GetSceneMainLogicHandler().GetOnlineTimeReward())
        {
            UIHelper.PopPromptMessage(100252);
            return;
        }
        else
        {
            CurOnOperateOK = new UIOperateOK(OnGetOnlineTimeRewardOK);
            CurOnOperateFail = new UIOperateFail(DefaultOperateFail);
        }
    }

    void OnGetOnlineTimeRewardOK()
    {
        UIHelper.PopPromptMessage(100152);
        RefreshPanelItems(CurPanelPart);
    }

    void SignIn()
    {
        if (IsOperating)
            return;

        if (!ModuleManager.GetSceneMainLogicHandler().SignIn())
        {
            UIHelper.PopPromptMessage(100252);
            return;
        }
        else
        {
            CurOnOperateOK = new UIOperateOK(OnSignInOK);
            CurOnOperateFail = new UIOperateFail(DefaultOperateFail);
        }
    }

    /// <summary>
    /// Goes straight to RefershActivityItems for the current tab instead of through the
    /// RefreshPanelItems dispatch.
    /// </summary>
    void OnSignInOK()
    {
        UIHelper.PopPromptMessage(100246);
        RefershActivityItems(CurPanelPart);
    }


    void TakeDayPresent4ChargeAward(int id)
    {
        if (IsOperating)
            return;

        if (!ModuleManager.GetSceneMainLogicHandler().TakeDayPresent4ChargeAward(id))
        {
            UIHelper.PopPromptMessage(100252);
            return;
        }
        else
        {
            CurOnOperateOK = new UIOperateOK(OnTakeDayPresent4ChargeAwardOK);
            CurOnOperateFail = new UIOperateFail(DefaultOperateFail);
        }
    }

    /// <summary>
    /// Redraws the current tab without showing a prompt, unlike the sign-in and task claim
    /// callbacks.
    /// </summary>
    void OnTakeDayPresent4ChargeAwardOK()
    {

        RefershActivityItems(CurPanelPart);
    }


    /// <summary>
    /// Public as well as wrapped by GetContinuousLoginAwardBtn; it follows the same guard, request
    /// and callback pattern, and num is forwarded unchanged.
    /// </summary>
    public void GetContinuousLoginAward(int num)
    {
        if (IsOperating)
            return;

        if (!ModuleManager.GetSceneMainLogicHandler().GetContinuousLoginAward(num))
        {
            UIHelper.PopPromptMessage(100252);
            return;
        }
        else
        {
            CurOnOperateOK = new UIOperateOK(OnGetContinuousLoginAwardOK);
            CurOnOperateFail = new UIOperateFail(DefaultOperateFail);
        }

    }

    void OnGetContinuousLoginAwardOK()
    {
        RefershActivityItems(CurPanelPart);
    }

    public void ReceiveInviteAward(int num)
    {
        if (IsOperating)
            return;

        if (!ModuleManager.GetSceneMainLogicHandler().ReceiveInviteAward(num))
        {
            UIHelper.PopPromptMessage(100252);
            return;
        }
        else
        {
            CurOnOperateOK = new UIOperateOK(OnReceiveInviteAwardOK);
            CurOnOperateFail = new UIOperateFail(DefaultOperateFail);
        }

    }

    void OnReceiveInviteAwardOK()
    {
        RefershActivityItems(CurPanelPart);
    }

    void GetContinuousLoginDailyAward()
    {
        if (IsOperating)
            return;

        if (!ModuleManager.GetSceneMainLogicHandler().GetContinuousLoginDailyAward())
        {
            UIHelper.PopPromptMessage(100252);
            return;
        }
        else
        {
            CurOnOperateOK = new UIOperateOK(OnGetContinuousLoginDailyAwardOK);
            CurOnOperateFail = new UIOperateFail(DefaultOperateFail);
        }
    }

    void OnGetContinuousLoginDailyAwardOK()
    {
        RefershActivityItems(CurPanelPart);
    }
    #endregion

    /// <summary>
    /// Public way to redraw the task tab from current GameData without sending a request.
    /// </summary>
    public void RefreshTaskItems()
    {
        RefreshPanelItems(PanelShowPart.Part_1);
    }
}
