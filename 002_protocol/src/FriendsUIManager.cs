/*
 * Drives a tabbed friends window with six sections: Part_1 lists the player's friends, Part_2
 * online non-friends, Part_3 incoming friend applications, Part_4 visitors to a house, Part_5 the
 * invite text and code entry, and Part_6 a search by user ID. Parts 1 to 4 reuse fixed pools of
 * cloned row items that RefreshPanelItems fills from GameData or the friends logic handler one
 * page at a time. Row buttons reach the public *Btn methods through FriendsUIBtn, which gets this
 * instance as its static Manager, and they pass the clicked object's name, which the refresh sets
 * to the row's user ID. Server requests go through ModuleManager's logic handlers; the result
 * handlers are stored in the inherited CurOnOperateOK and CurOnOperateFail slots, and IsOperating
 * blocks most new requests while one is pending.
 */
using System.Collections.Generic;
using dataprotocol;
using DataStyle;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;

public class FriendsUIManager : BaseUIManager {

    public GameObject FriendsPanel;

    public UIPlayTween FriendsTween;

    /// <summary>
    /// Template row. PanelItemsInit rewrites its buttons and labels before cloning, so each clone
    /// carries its part's setup. Part_4 deactivates Button_2 here and nothing turns it back on, so
    /// Part_4 must be initialized last, as OnStartInit does.
    /// </summary>
    public FriendsUIItem FriendsItem;

    /// <summary>
    /// Single result row for Part_6; it is filled only by OnSearchPlayerInfoOK and hidden again by
    /// Part_6_SearchInit.
    /// </summary>
    public FriendsUIItem SearchResult;

    public GameObject PanelPart_1, PanelPart_2, PanelPart_3, PanelPart_4, PanelPart_5, PanelPart_6;

    public Transform PanelPart_1List, PanelPart_2List, PanelPart_3List, PanelPart_4List;

    public UIScrollView Part_1ScrollView, Part_2ScrollView, Part_3ScrollView, Part_4ScrollView;

    public GameObject EnterDeleteModeButton, ExitDeleteModeButton;

    public GameObject LastPageBtn;

    public GameObject NextPageBtn;

    public UIInput FriendApplyID, CodeInput;

    public UILabel Part_1CurNum, Part_1Page, Part_2Page, Part_3Page, Part_4Page, Part_2Label, InviteText;

    public List<UIToggle> PanelToggles;

    /// <summary>
    /// Row pools for Part_1 to Part_4 only, each holding GameDefine.ItemOffset clones; parts
    /// without a pool make RefreshPanelItems return at once.
    /// </summary>
    private Dictionary<PanelShowPart, List<FriendsUIItem>> PanelItemsDic;

    /// <summary>
    /// Page numbers start at 1. Each part's total is recomputed in RefreshPanelItems and read by
    /// ChangNextPage as the upper bound.
    /// </summary>
    private int CurPart_1Page;

    private int Part_1TotalPage;

    private int CurPart_2Page;

    private int Part_2TotalPage;

    private int CurPart_3Page;

    private int Part_3TotalPage;

    private int CurPart_4Page;

    private int Part_4TotalPage;

    /// <summary>
    /// Holds the ID between the confirm box opened by DeleteOneFriendBtn and the DeleteOneFriend
    /// callback the box runs.
    /// </summary>
    private int DeleteFriendID;

    /// <summary>
    /// Audit code sent with the last application answer: 1 from the agree button, 2 from the refuse
    /// button.
    /// </summary>
    private int CurAuditresult;

    /// <summary>
    /// Inviter's ID, kept from OneInviteYouToVisit until the player answers the message box.
    /// </summary>
    private int CurInviteUserID;

    /// <summary>
    /// In Delete mode Part_1 rows show DeleteBtn in place of ItemBtns (see RefreshFriendsItem).
    /// </summary>
    private FriendType CurFriendType;

    private GameData mGameData;

    private GameTimeManager mGameTimeManager;

    public enum FriendType
    {
        None = 0,
        Normal,
        Delete
    }

    /// <summary>
    /// Byte codes that OnOperateOK maps to a handler; only the search result is routed this way.
    /// </summary>
    public enum OperateOKType
    {
        None = 0,
        OnSearchPlayerInfoOK
    }

    #region 初始化

    protected override void OnAwakeInit()
    {
        
    }    

    /// <summary>
    /// FriendsUIBtn.Manager must be set before any row button is clicked, since the buttons forward
    /// to this instance. Pools are built here, so RefreshPanelItems must not run before this
    /// method.
    /// </summary>
    protected override void OnStartInit()
    {
        mGameData = GameData.instance;
        mGameTimeManager = GameTimeManager.instance;

        FriendsUIBtn.Manager = this;

        PanelItemsDic = new Dictionary<PanelShowPart, List<FriendsUIItem>>();

        PanelItemsInit(PanelShowPart.Part_1);
        PanelItemsInit(PanelShowPart.Part_2);
        PanelItemsInit(PanelShowPart.Part_3);
        PanelItemsInit(PanelShowPart.Part_4);

        PanelPartDic.Add(PanelShowPart.Part_1, PanelPart_1);
        PanelPartDic.Add(PanelShowPart.Part_2, PanelPart_2);
        PanelPartDic.Add(PanelShowPart.Part_3, PanelPart_3);
        PanelPartDic.Add(PanelShowPart.Part_4, PanelPart_4);
        PanelPartDic.Add(PanelShowPart.Part_5, PanelPart_5);
        PanelPartDic.Add(PanelShowPart.Part_6, PanelPart_6);

        HideUI();

        PageDataInit();
    }

    /// <summary>
    /// The default non-friends request is sent without setting any callback here; Part_1 is then
    /// shown and refreshed from data already held in GameData.
    /// </summary>
    protected override void OnOpen()
    {
        ShowUI();
        ModuleManager.GetFriendsLogicHandler().GetOnlineNonfriendsListDefault();
        StartCoroutine(UIHelper.OnWindowOpen(null, FriendsTween));
        ChangePanelPart(PanelShowPart.Part_1);
        
    }
    
    /// <summary>
    /// ShowUI keeps the window visible while the close tween plays; HideUI is passed as the tween's
    /// completion action.
    /// </summary>
    protected override void OnClose()
    {
        ShowUI();
        StartCoroutine(UIHelper.OnWindowClose(null, FriendsTween, HideUI));
    }

    /// <summary>
    /// The value is converted with "as", so a payload of another type reaches OnSearchPlayerInfoOK
    /// as null.
    /// </summary>
    protected override void OnOperateOK<T>(T value, byte type)
    {
        OperateOKType OType = (OperateOKType)type;
        switch (OType)
        {
            case OperateOKType.OnSearchPlayerInfoOK:
                OnSearchPlayerInfoOK(value as CntUserShareInfo);
                break;
            default:
                break;
        }
    }

    #endregion

    #region 公共方法

    /// <summary>
    /// The name must exactly match a PanelShowPart member name; Enum.Parse throws on anything else.
    /// </summary>
    public void ChangPanelPartBtn(string name)
    {
        PanelShowPart mPart = (PanelShowPart)System.Enum.Parse(typeof(PanelShowPart), name);
        ChangePanelPart(mPart);
    }

    public void ChangLastPageBtn()
    {
        ChangLastPage();
    }

    public void ChangNextPageBtn()
    {
        ChangNextPage();
    }

    public void SearchPlayerInfoBtn()
    {
        SearchPlayerInfo();
    }

    /// <summary>
    /// The argument is the clicked button's name, which RefreshPanelItems or OnSearchPlayerInfoOK
    /// set to a user ID; int.Parse throws if it is not numeric.
    /// </summary>
    public void ApplyFriendBtn(string name)
    {
        ApplyFriend(int.Parse(name));
    }

    /// <summary>
    /// The literal 1 is the agree code; OnAuditFriendApplyOK shows its prompt only for this code.
    /// </summary>
    public void AgreeFriendApplyBtn(string userid)
    {
        AuditFriendApply(int.Parse(userid), 1);
    }

    /// <summary>
    /// The literal 2 is the refuse code; it refreshes the list but shows no prompt.
    /// </summary>
    public void RefuseFriendApplyBtn(string userid)
    {
        AuditFriendApply(int.Parse(userid), 2);
    }

    public void EnterDeleteModeBtn()
    {
        ChangFriendsMode(FriendType.Delete);
    }

    public void ExitDeleteModeBtn()
    {
        ChangFriendsMode(FriendType.Normal);
    }

    public void ChangeToSearchPartBtn()
    {
        ChangePanelPart(PanelShowPart.Part_6);
    }

    public void ExitSearchPartBtn()
    {
        ChangePanelPart(PanelShowPart.Part_2);
    }

    /// <summary>
    /// Nothing is sent yet; DeleteOneFriend runs only if the confirm box's accept action is taken.
    /// </summary>
    public void DeleteOneFriendBtn(string userid)
    {
        DeleteFriendID = int.Parse(userid);
        UIHelper.OpenMessageBox(100238, null, DeleteOneFriend, MessageBtnType.eMBT_Choose);
    }

    public void VisitFriendBtn(string name)
    {
        VisitFriend(int.Parse(name));
    }

    /// <summary>
    /// If the main UI is in a different panel state, switch to this window's state first so the
    /// applications part opens inside a visible window.
    /// </summary>
    public void OpenPart_3ApplyBtn()
    {
        if (mUIMain.CurPanelState != SelfState)
        {
            mUIMain.ChangPanelState(SelfState);
        }
        ChangePanelPart(PanelShowPart.Part_3);
    }

    public void PrivateChatWithFriendBtn(string name)
    {
        PrivateChatWithFriend(int.Parse(name));
    }

    public void SendMailToFriendBtn(string name)
    {
        SendMailToFriend(name);
    }

    public void InviteVisitBtn(string name)
    {
        InviteVisit(int.Parse(name));
    }

    /// <summary>
    /// Shares the same formatted invite text that Part_5_InviteInit displays, built from text
    /// 130008 with the invite code and the user ID as format arguments.
    /// </summary>
    public void InviteFriendsByWeibo()
    {
        Debuger.Log("InviteFriendsByWeibo");
        ShareInfo mShareInfo;
        mShareInfo.msg = string.Format(LanguageConfig.GetText(130008), GameData.instance.InviteCode, GameData.instance.UserID.ToString());
        mShareInfo.imagePath = string.Empty;
        ShareManager.Instance.ShareByMode(mShareInfo, ShareMode.SinaWeibo);
    }

    /// <summary>
    /// Same message as the Weibo share, sent through the Weixin share mode.
    /// </summary>
    public void InviteFriendsByWeixin()
    {
        Debuger.Log("InviteFriendsByWeixin");
        ShareInfo mShareInfo;
        mShareInfo.msg = string.Format(LanguageConfig.GetText(130008), GameData.instance.InviteCode, GameData.instance.UserID.ToString());
        mShareInfo.imagePath = string.Empty;
        ShareManager.Instance.ShareByMode(mShareInfo, ShareMode.Weixin);
    }

    public void GiveActionForceToVisitorBtn(string name)
    {
        GiveActionForceToVisitor(int.Parse(name));
    }

    public void SetInviteCodeBtn()
    {
        SetInviteCode(CodeInput.value);
    }

    #endregion

    #region 总方法

    /// <summary>
    /// Resets all four page counters to 1; called once from OnStartInit.
    /// </summary>
    private void PageDataInit()
    {
        CurPart_1Page = CurPart_2Page = CurPart_3Page = CurPart_4Page = 1;
    }

    /// <summary>
    /// Switches the visible part and refreshes its rows. For any target other than Part_2 or
    /// Part_6, ExitSearchPartBtn first runs a nested ChangePanelPart(Part_2), which resets Part_2's
    /// page to 1, resets its label and refreshes its rows, and then this call continues to the
    /// requested part. Both calls copy the same CurPanelPart, so LastPanelPart still ends up as the
    /// part shown before this call.
    /// </summary>
    private void ChangePanelPart(PanelShowPart Part)
    {
        LastPanelPart = CurPanelPart;

        if(Part != PanelShowPart.Part_6 && Part != PanelShowPart.Part_2)
        {
            ExitSearchPartBtn();
        }

        // Leaves delete mode on every switch, so Part_1 always opens in Normal mode.
        ExitDeleteModeBtn();

        UIHelper.ChangPanelPart(Part, ref CurPanelPart, PanelPartDic, PanelToggles);

        switch(Part)
        {
            case PanelShowPart.Part_1:
                Part_1_FriendsInit();
                break;
            case PanelShowPart.Part_2:
                Part_2_ActiveUserInit();
                break;
            case PanelShowPart.Part_3:
                break;
            case PanelShowPart.Part_4:
                // Sends the visitor request and resets the Part_4 page; the RefreshPanelItems
                // below shows the list already held, and OnGetVisitListInHouseOK refreshes again
                // when the reply arrives.
                GetVisitListInHouse();
                break;
            case PanelShowPart.Part_5:
                Part_5_InviteInit();
                break;
            case PanelShowPart.Part_6:
                Part_6_SearchInit();
                break;
        }

        // Both page buttons are hidden before the refresh; UIHelper.ChangPageBtnShowHide inside
        // RefreshPanelItems decides which to show again.
        NextPageBtn.SetActive(false);
        LastPageBtn.SetActive(false);

        RefreshPanelItems(Part);
    }

    #endregion

    #region 列表相关

    /// <summary>
    /// Clones ItemOffset rows for one part under that part's list transform. The template's button
    /// actions, labels, sound and scroll view are set before cloning, so every clone in the part
    /// shares them.
    /// </summary>
    private void PanelItemsInit(PanelShowPart Part)
    {
        GameObject mGO = FriendsItem.SelfGO;
        PanelItemsDic.Add(Part, new List<FriendsUIItem>());
        GameObject InitGO;
        FriendsUIItem mFriendsItem;
        Transform mParent;
        List<FriendsUIItem> mItemList = PanelItemsDic[Part];

        // Clears the settings an earlier part left on the shared template: Button_3 is hidden and
        // Button_2's sound set to click unless Part_1 overrides them.
        FriendsItem.Button_3.gameObject.SetActive(false);
        FriendsItem.Button_2.ButtonSound = SoundType.Sound_click;

        switch (Part)
        {
            case PanelShowPart.Part_1:
                mParent = PanelPart_1List;

                FriendsItem.Button_3.gameObject.SetActive(true);
                FriendsItem.Button_2.ButtonSound = SoundType.Sound_openwindow;
                FriendsItem.Button_1.Button = FriendsUIBtn.BtnType.VisitFriendBtn;
                FriendsItem.Button_2.Button = FriendsUIBtn.BtnType.PrivateChatWithFriendBtn;
                FriendsItem.Button_3.Button = FriendsUIBtn.BtnType.InviteVisitBtn;

                FriendsItem.Button_1Label.text = LanguageConfig.GetText(100149);
                FriendsItem.Button_2Label.text = LanguageConfig.GetText(100151);
                FriendsItem.Button_3Label.text = LanguageConfig.GetText(100150);          

                FriendsItem.DragView.scrollView = Part_1ScrollView;
                break;
            case PanelShowPart.Part_2:
                mParent = PanelPart_2List;

                FriendsItem.Button_1.Button = FriendsUIBtn.BtnType.VisitFriendBtn;
                FriendsItem.Button_2.Button = FriendsUIBtn.BtnType.ApplyFriendBtn;

                FriendsItem.Button_1Label.text = LanguageConfig.GetText(100149);
                FriendsItem.Button_2Label.text = LanguageConfig.GetText(100146);

                FriendsItem.DragView.scrollView = Part_2ScrollView;
                break;
            case PanelShowPart.Part_3:
                mParent = PanelPart_3List;

                FriendsItem.Button_1.Button = FriendsUIBtn.BtnType.AgreeFriendApplyBtn;
                FriendsItem.Button_2.Button = FriendsUIBtn.BtnType.RefuseFriendApplyBtn;

                FriendsItem.Button_1Label.text = LanguageConfig.GetText(100147);
                FriendsItem.Button_2Label.text = LanguageConfig.GetText(100148);

                FriendsItem.DragView.scrollView = Part_3ScrollView;
                break;
            case PanelShowPart.Part_4:
                mParent = PanelPart_4List;

                FriendsItem.Button_2.gameObject.SetActive(false);
                FriendsItem.Button_1.Button = FriendsUIBtn.BtnType.GiveActionForceToVisitorBtn;

                FriendsItem.Button_1Label.text = LanguageConfig.GetText(100451);

                FriendsItem.DragView.scrollView = Part_4ScrollView;
                break;
            default:
                return;
        }

        // Rows step 100 units down and ItemSlope * 100 units sideways: OffsetVec is (-100 *
        // ItemSlope, -100, 0), so row 2 sits at (15 - 200 * ItemSlope, -60, 0).
        int InitX = -100;

        Vector3 InitPos = new Vector3(15, 140, 0);
        Vector3 OffsetVec = new Vector3(GameDefine.ItemSlope, 1, 0) * (float)InitX;

        for (int i = 0; i < GameDefine.ItemOffset; i++)
        {
            InitGO = Instantiate(mGO) as GameObject;
            mFriendsItem = InitGO.GetComponent<FriendsUIItem>();

            // Even and odd rows alternate name colour and background sprite so that neighbouring
            // rows look different.
            if (i % 2 == 0)
            {
                mFriendsItem.Name.color = (Color)ColorConfig.GameColorDic[ColorType.Type_11];
                mFriendsItem.UserID.color = mFriendsItem.LastLoginTime.color = (Color)ColorConfig.GameColorDic[ColorType.Type_10];
                mFriendsItem.BackGround.spriteName = "background_9";
            }
            else
            {
                mFriendsItem.Name.color = (Color)ColorConfig.GameColorDic[ColorType.Type_13];
                mFriendsItem.UserID.color = mFriendsItem.LastLoginTime.color = (Color)ColorConfig.GameColorDic[ColorType.Type_10];
                mFriendsItem.BackGround.spriteName = "background_8";
            }

            mFriendsItem.SelfTF.parent = mParent;
            mFriendsItem.SelfTF.localPosition = InitPos + OffsetVec * i;
            mItemList.Add(mFriendsItem);
        }
    }

    /// <summary>
    /// Fills the part's pooled rows from its data list, hides the unused rows, updates the page
    /// label and lets UIHelper set the page buttons and scroll reset. needReset is passed when the
    /// page changes so the scroll view returns to its start.
    /// </summary>
    private void RefreshPanelItems(PanelShowPart Part, bool needReset = false)
    {
        if (!PanelItemsDic.ContainsKey(Part))
            return;
        List<FriendsUIItem> mItemList = PanelItemsDic[Part];

        // Placeholder only; every pooled case below replaces it with the part's own list.
        List<CntUserShareInfo> mInfoList = new List<CntUserShareInfo>();
        UILabel mPage ;
        UIScrollView mScrollView;
        // When true, rows are picked locally by page. Part_2 clears it because its list holds only
        // the page the server sent.
        bool isMembertoList = true;
        int CurPage, MaxNum, MinNum, TotalPage;
        Transform mParent;

        switch (Part)
        {
            case PanelShowPart.Part_1:
                mParent = PanelPart_1List;
                CurPage = CurPart_1Page;
                mPage = Part_1Page;
                mScrollView = Part_1ScrollView;
                mInfoList = mGameData.UserFriendsInfoList;

                StringBuilder mSB = new StringBuilder();
                mSB.Append(LanguageConfig.GetText(100109));
                mSB.Append(mInfoList.Count);
                mSB.Append('/');
                mSB.Append(mGameData.FriendLimit);
                Part_1CurNum.text = mSB.ToString();

                // Pages are rounded up. If ItemOffset were 5, 12 friends give 12 % 5 = 2, so 12 /
                // 5 + 1 = 3 pages, while 10 friends give exactly 2.
                if (mInfoList.Count % GameDefine.ItemOffset == 0)
                {
                    TotalPage = Part_1TotalPage = mInfoList.Count / GameDefine.ItemOffset;
                }
                else
                {
                    TotalPage = Part_1TotalPage = mInfoList.Count / GameDefine.ItemOffset + 1;
                }
                break;
            case PanelShowPart.Part_2:
                isMembertoList = false;
                mParent = PanelPart_2List;
                CurPage = CurPart_2Page;
                mPage = Part_2Page;
                mScrollView = Part_2ScrollView;
                mInfoList = mGameData.OnlineUserInfoList;

                // Part_2 does not know its total count: if the handler reports more can be fetched
                // there is one page past the current one, otherwise the current page is the last,
                // or 0 when the list is empty.
                if (ModuleManager.GetFriendsLogicHandler().CanGetdown())
                {
                    TotalPage = Part_2TotalPage = CurPage + 1;
                }
                else if (mInfoList.Count > 0)
                {
                    TotalPage = Part_2TotalPage = CurPage;
                }
                else
                {
                    TotalPage = Part_2TotalPage = 0;
                }
                break;
            case PanelShowPart.Part_3:
                mParent = PanelPart_3List;
                CurPage = CurPart_3Page;
                mPage = Part_3Page;
                mScrollView = Part_3ScrollView;
                mInfoList = mGameData.UserFriendApplyList;

                // Side effect on the main UI: the new-friend button shows, keyed to the first
                // applicant's ID, only while applications exist and the friend count is below the
                // limit; otherwise it is hidden.
                if (mInfoList.Count > 0 && mGameData.CurFriendNum < mGameData.FriendLimit)
                {
                    ModuleManager.GetMainUILogicHandler().ShowMainUINewFriendBtn(mInfoList[0].UserID.ToString());
                }
                else
                {
                    ModuleManager.GetMainUILogicHandler().HideMainUINewFriendBtn();
                }

                if (mInfoList.Count % GameDefine.ItemOffset == 0)
                {
                    TotalPage = Part_3TotalPage = mInfoList.Count / GameDefine.ItemOffset;
                }
                else
                {
                    TotalPage = Part_3TotalPage = mInfoList.Count / GameDefine.ItemOffset + 1;
                }
                break;
            case PanelShowPart.Part_4:
                mParent = PanelPart_4List;
                CurPage = CurPart_4Page;
                mPage = Part_4Page;
                mScrollView = Part_4ScrollView;
                mInfoList = ModuleManager.GetFriendsLogicHandler().GetVisitUserList();

                if (mInfoList.Count % GameDefine.ItemOffset == 0)
                {
                    TotalPage = Part_4TotalPage = mInfoList.Count / GameDefine.ItemOffset;
                }
                else
                {
                    TotalPage = Part_4TotalPage = mInfoList.Count / GameDefine.ItemOffset + 1;
                }
                break;
            default:
                return;
        }

        int Num = 0;

        // Index window for the current page. With ItemOffset 5 and page 2, MinNum = 5 and MaxNum =
        // 10, so list indices 5 to 9 fill rows 0 to 4.
        MinNum = (CurPage - 1) * GameDefine.ItemOffset;
        MaxNum = CurPage * GameDefine.ItemOffset;
        Debuger.Log(string.Format("好友总数：{0}当前页数：{1}总页数：{2}", mInfoList.Count, CurPage, TotalPage));

        for (int i = 0; i < mInfoList.Count; i++)
        {
            if (isMembertoList && (i < MinNum || i >= MaxNum))
                continue;

            CntUserShareInfo mInfo = mInfoList[i];

            // Num counts the rows filled so far and indexes the pool, so a page never needs more
            // rows than the pool holds.
            FriendsUIItem mItem = mItemList[Num];
            RefreshFriendsItem(mItem, Part);

            mItem.SelfGO.SetActive(true);
            // Every clickable child takes the user ID as its name; the *Btn handlers parse that
            // name back into the ID.
            mItem.SelfGO.name = mInfo.UserID.ToString();
            mItem.DeleteBtn.name = mItem.SelfGO.name;
            mItem.Button_1.name = mItem.SelfGO.name;
            mItem.Button_2.name = mItem.SelfGO.name;
            mItem.Button_3.name = mItem.SelfGO.name;
            mItem.Portrait.name = mItem.SelfGO.name;

            mItem.Name.text = mInfo.RoleName;

            StringBuilder mSB = new StringBuilder();
            mSB.Append('(');
            mSB.Append(mInfo.UserID);
            mSB.Append(')');
            mItem.UserID.text = mSB.ToString();

            mItem.IsMember.enabled = Helper.IsMember(mInfo.MemberExpireTime);
            mItem.IsVIP.enabled = mInfo.IsVip > 0;
            mItem.Level.text = mInfo.Level.ToString();

            // Online players get a white portrait and no last-seen text; offline players get a
            // gray portrait and a text built from the seconds between local time and
            // LastLogoutTime.
            if (mInfo.C_IsOnline > 0)
            {
                mItem.Portrait.color = Color.white;
                mItem.LastLoginTime.text = string.Empty;

                switch (Part)
                {
                    case PanelShowPart.Part_1:
                        // In Part_1 an online friend offers private chat and the invite-visit
                        // button; the offline branch below swaps Button_2 to send mail and hides
                        // Button_3. Pool rows are reused, so both branches must set these fields
                        // every time.
                        mItem.Button_3.gameObject.SetActive(true);
                        mItem.Button_2.Button = FriendsUIBtn.BtnType.PrivateChatWithFriendBtn;
                        mItem.Button_2Label.text = LanguageConfig.GetText(100151);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                mItem.Portrait.color = Color.gray;
                mItem.LastLoginTime.text = Helper.ConvertReplaceString(LanguageConfig.GetText(100130),
                    Helper.IntSecondsToSingleDHString((int)((mGameTimeManager.Local_Time - mInfo.LastLogoutTime).TotalSeconds)));

                switch (Part)
                {
                    case PanelShowPart.Part_1:
                        mItem.Button_3.gameObject.SetActive(false);
                        mItem.Button_2.Button = FriendsUIBtn.BtnType.SendMailToFriendBtn;
                        mItem.Button_2Label.text = LanguageConfig.GetText(100303);
                        break;
                    default:
                        break;
                }
            }

            ModuleManager.GetPortraitLogicHandler().LoadPortrait(mItem.Portrait, mInfo.Icon);
            // While visiting another house, the visitor list hides Button_1 (giving action force);
            // in all other cases Button_1 is shown again on each refresh.
            if ((Part == PanelShowPart.Part_4) && (ModuleManager.GetFriendsLogicHandler().GetGameState() == GameState.Visiting_State))
            {
                mItem.Button_1.gameObject.SetActive(false);
            }
            else
            {
                mItem.Button_1.gameObject.SetActive(true);
            }

            Num++;
        }


        // Rows past the last filled one are hidden so a short page shows no stale entries.
        for (int i = Num; i < mItemList.Count; i++)
        {
            FriendsUIItem mItem = mItemList[i];
            mItem.SelfGO.SetActive(false);
        }
        // Even if no reset was requested, ask for one when the last filled row sits above y 200 or
        // the first row below y 140 in the parent's space, which means the list has scrolled out
        // of its usual range.
        if (needReset == false)
        {
            if (Num > 0)
            {
                if (mItemList[Num - 1].SelfTF.localPosition.y + mParent.localPosition.y > 200f)
                    needReset = true;
            }
            if (mItemList[0].SelfTF.localPosition.y + mParent.localPosition.y < 140f)
            {
                needReset = true;
            }
        }

        // With zero pages, for example an empty list, the page label is hidden instead of showing
        // "0/0".
        if (TotalPage <= 0)
        {
            mPage.enabled = false;
        }
        else
        {
            mPage.enabled = true;
            mPage.text = LanguageConfig.GetText(100108) + CurPage + "/" + TotalPage;
        }

        UIHelper.ChangPageBtnShowHide(mScrollView, LastPageBtn, NextPageBtn,
            CurPage, TotalPage, needReset);

        // Next is kept only when every pooled row was filled; a partly filled page is treated as
        // the last one.
        if (NextPageBtn.activeInHierarchy)
        {
            NextPageBtn.SetActive(Num == mItemList.Count);
        }
    }

    /// <summary>
    /// Parts 1, 3 and 4 page locally and force a scroll reset. Part_2 asks the server for the
    /// previous page (type 1), and its rows refresh in OnGetOnlineNonfriendsListOK.
    /// </summary>
    private void ChangLastPage()
    {
        switch (CurPanelPart)
        {
            case PanelShowPart.Part_1:
                if (CurPart_1Page <= 1)
                    return;

                CurPart_1Page -= 1;
                RefreshPanelItems(CurPanelPart, true);
                break;
            case PanelShowPart.Part_2:
                if (CurPart_2Page <= 1)
                    return;

                CurPart_2Page -= 1;
                GetOnlineNonfriendsList(1);
                break;
            case PanelShowPart.Part_3:
                if (CurPart_3Page <= 1)
                    return;

                CurPart_3Page -= 1;
                RefreshPanelItems(CurPanelPart, true);
                break;
            case PanelShowPart.Part_4:
                if (CurPart_4Page <= 1)
                    return;

                CurPart_4Page -= 1;
                RefreshPanelItems(CurPanelPart, true);
                break;
        }
    }

    /// <summary>
    /// Mirrors ChangLastPage, bounded by the total from the last refresh; Part_2 requests the next
    /// page with type 0.
    /// </summary>
    private void ChangNextPage()
    {
        switch (CurPanelPart)
        {
            case PanelShowPart.Part_1:
                if (CurPart_1Page >= Part_1TotalPage)
                    return;

                CurPart_1Page += 1;
                RefreshPanelItems(CurPanelPart, true);
                break;
            case PanelShowPart.Part_2:
                if (CurPart_2Page >= Part_2TotalPage)
                    return;

                CurPart_2Page += 1;
                GetOnlineNonfriendsList(0);
                break;
            case PanelShowPart.Part_3:
                if (CurPart_3Page >= Part_3TotalPage)
                    return;

                CurPart_3Page += 1;
                RefreshPanelItems(CurPanelPart, true);
                break;
            case PanelShowPart.Part_4:
                if (CurPart_4Page >= Part_4TotalPage)
                    return;

                CurPart_4Page += 1;
                RefreshPanelItems(CurPanelPart, true);
                break;
        }
    }

    #endregion

    #region 好友管理

    /// <summary>
    /// Only resets the buttons and the field; ChangePanelPart has already left delete mode through
    /// ExitDeleteModeBtn.
    /// </summary>
    private void Part_1_FriendsInit()
    {
        EnterDeleteModeButton.SetActive(true);
        ExitDeleteModeButton.SetActive(false);
        CurFriendType = FriendType.Normal;
    }

    /// <summary>
    /// Returns early when the mode is unchanged, so repeated exit calls from ChangePanelPart cost
    /// nothing. Rows are redrawn only if Part_1 is visible; otherwise they get the mode on the next
    /// refresh.
    /// </summary>
    private void ChangFriendsMode(FriendType mType)
    {
        if (CurFriendType == mType)
            return;

        CurFriendType = mType;
        switch (CurFriendType)
        {
            case FriendType.Normal:
                EnterDeleteModeButton.SetActive(true);
                ExitDeleteModeButton.SetActive(false);
                break;
            case FriendType.Delete:
                EnterDeleteModeButton.SetActive(false);
                ExitDeleteModeButton.SetActive(true);
                break;
        }

        if (CurPanelPart == PanelShowPart.Part_1)
            RefreshPanelItems(CurPanelPart);
    }

    /// <summary>
    /// Only Part_1 rows switch between delete and normal buttons; rows of other parts are left as
    /// they are.
    /// </summary>
    private void RefreshFriendsItem(FriendsUIItem gi, PanelShowPart Part)
    {
        if (Part != PanelShowPart.Part_1)
            return;
        
        switch (CurFriendType)
        {
            case FriendType.Normal:
                gi.DeleteBtn.gameObject.SetActive(false);
                gi.ItemBtns.SetActive(true);
                break;
            case FriendType.Delete:
                gi.DeleteBtn.gameObject.SetActive(true);
                gi.ItemBtns.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Runs as the confirm box's accept action. The callbacks are set after the request call and
    /// are expected to fire when the reply arrives.
    /// </summary>
    private void DeleteOneFriend()
    {
        if (IsOperating)
            return;

        ModuleManager.GetFriendsLogicHandler().DeleteOneFriend(DeleteFriendID);
        CurOnOperateOK = OnDeleteOneFriendOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    private void OnDeleteOneFriendOK()
    {
        UIHelper.PopPromptMessage(100094, TextType.None);
    }

    /// <summary>
    /// Redraws whichever part is current, not only Part_1.
    /// </summary>
    public void OnDeleteOneFriend()
    {
        RefreshPanelItems(CurPanelPart);
    }

    #endregion

    #region 好友请求

    /// <summary>
    /// Each visit to Part_2 starts again at page 1 and restores its label.
    /// </summary>
    private void Part_2_ActiveUserInit()
    {
        CurPart_2Page = 1;
        Part_2Label.text = LanguageConfig.GetText(100315);
    }

    /// <summary>
    /// If the handler refuses the request, no callbacks are set and CurAuditresult keeps its old
    /// value.
    /// </summary>
    private void AuditFriendApply(int userid, byte type)
    {
        if (IsOperating)
            return;

        if (!ModuleManager.GetFriendsLogicHandler().AuditFriendApply(userid, type))
            return;
        CurAuditresult = type;
        CurOnOperateOK = OnAuditFriendApplyOK;
        CurOnOperateFail = OnAuditFriendApplyFail;
    }

    /// <summary>
    /// Only agreeing (1) shows a prompt; the list is refreshed for either answer.
    /// </summary>
    private void OnAuditFriendApplyOK()
    {
        switch (CurAuditresult)
        {
            case 0:
                break;
            case 1:
                UIHelper.PopPromptMessage(100098, TextType.None);
                break;
        }
        RefreshPanelItems(CurPanelPart);
    }

    /// <summary>
    /// Error code "10064" gets its own prompt; any other code is shown with its text from
    /// ErrorInfoConfig as a warning.
    /// </summary>
    private void OnAuditFriendApplyFail(string value)
    {
        switch(value)
        {
            case "10064":
                UIHelper.PopPromptMessage(100101, TextType.None);
                break;
            default:
                string mStr = value + ": " + ErrorInfoConfig.GetError(value);
                UIHelper.PopPromptMessage(mStr, TextType.Warn);
                break;
        }
    }

    /// <summary>
    /// Unlike most requests here, this one does not check IsOperating; page turns in Part_2 send it
    /// directly.
    /// </summary>
    private void GetOnlineNonfriendsList(byte type)
    {
        ModuleManager.GetFriendsLogicHandler().GetOnlineNonfriendsList(type);
        CurOnOperateOK = OnGetOnlineNonfriendsListOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    /// <summary>
    /// If another part is showing, switching to Part_2 resets CurPart_2Page to 1 before drawing;
    /// otherwise the current page is redrawn in place.
    /// </summary>
    private void OnGetOnlineNonfriendsListOK()
    {
        if (CurPanelPart != PanelShowPart.Part_2)
        {
            ChangePanelPart(PanelShowPart.Part_2);
        }
        else
        {
            RefreshPanelItems(CurPanelPart);
        }
    }

    #endregion

    #region 来访列表

    /// <summary>
    /// The visitor list is for the house being visited while in visiting state, otherwise for the
    /// player's own house. If a request is pending, nothing is sent and the page is not reset.
    /// </summary>
    private void GetVisitListInHouse()
    {
        if (IsOperating)
            return;

        if (ModuleManager.GetFriendsLogicHandler().GetGameState() == GameState.Visiting_State)
        {
            ModuleManager.GetFriendsLogicHandler().GetVisitListInHouse(ModuleManager.GetInteractionLogicHancler().GetCurUserid());
        }
        else
        {
            ModuleManager.GetFriendsLogicHandler().GetVisitListInHouse(mGameData.UserID);
        }

        CurOnOperateOK = OnGetVisitListInHouseOK;
        CurOnOperateFail = DefaultOperateFail;
        CurPart_4Page = 1;
    }

    private void OnGetVisitListInHouseOK()
    {
        RefreshPanelItems(PanelShowPart.Part_4);
    }

    #endregion

    #region 邀请

    /// <summary>
    /// Clears any code typed earlier and shows the invite text built from the invite code and user
    /// ID.
    /// </summary>
    private void Part_5_InviteInit()
    {
        CodeInput.value = string.Empty;
        InviteText.text = string.Format(LanguageConfig.GetText(130008), GameData.instance.InviteCode, GameData.instance.UserID.ToString());
    }

    #endregion

    #region 搜索

    /// <summary>
    /// Search mode reuses Part_2Label with a different text and colour, and hides the result from
    /// any earlier search.
    /// </summary>
    private void Part_6_SearchInit()
    {
        Part_2Label.text = LanguageConfig.GetText(100316);
        Part_2Label.color = (Color)ColorConfig.GameColorDic[ColorType.Type_12];
        FriendApplyID.value = string.Empty;
        FriendApplyID.label.text = string.Empty;
        SearchResult.SelfGO.SetActive(false);
    }

    /// <summary>
    /// The ID is read from the input's label text. Text that does not parse as an int shows the
    /// same prompt as a failed search and sends nothing.
    /// </summary>
    private void SearchPlayerInfo()
    {
        if (IsOperating)
            return;

        int UserId = -1;
        if (!int.TryParse(FriendApplyID.label.text, out UserId))
        {
            UIHelper.PopPromptMessage(100096, TextType.None);
            return;
        }

        ModuleManager.GetFriendsLogicHandler().SearchPlayer(UserId);
        // The success handler is left null because the result arrives through OnOperateOK as
        // OnSearchPlayerInfoOK.
        CurOnOperateOK = null;
        CurOnOperateFail = OnSearchPlayerInfoFail;
    }

    /// <summary>
    /// Clears the input, then fills the single result row. Its name, Button_1 and Portrait are set
    /// to the user ID so the row's buttons can parse it like list rows.
    /// </summary>
    private void OnSearchPlayerInfoOK(CntUserShareInfo Info)
    {
        FriendApplyID.value = string.Empty;
        FriendApplyID.label.text = string.Empty;

        SearchResult.SelfGO.SetActive(true);
        SearchResult.name = Info.UserID.ToString();
        SearchResult.Button_1.name = Info.UserID.ToString();
        SearchResult.UserID.text = "(" + Info.UserID + ")";
        SearchResult.Name.text = Info.RoleName;
        SearchResult.Level.text = Info.Level.ToString();
        SearchResult.Portrait.name = Info.UserID.ToString();

        SearchResult.IsVIP.enabled = Info.IsVip > 0;
        SearchResult.IsMember.enabled = Helper.IsMember(Info.MemberExpireTime);

        if (Info.C_IsOnline > 0)
        {
            SearchResult.Portrait.color = Color.white;
        }
        else
        {
            SearchResult.Portrait.color = Color.gray;
        }

        ModuleManager.GetPortraitLogicHandler().LoadPortrait(SearchResult.Portrait, Info.Icon);
    }

    private void OnSearchPlayerInfoFail(string value)
    {
        UIHelper.PopPromptMessage(100096, TextType.None);
    }

    #endregion

    #region 拜访

    private void VisitFriend(int userid)
    {
        ModuleManager.GetFriendsLogicHandler().VisitFriend(userid, 0, 0);
    }

    /// <summary>
    /// No reply is awaited: the prompt shows as soon as the handler accepts the invite.
    /// </summary>
    private void InviteVisit(int userid)
    {
        if (IsOperating)
            return;

        if (!ModuleManager.GetFriendsLogicHandler().InviteVisit(userid))
            return;

        OnInviteVisitOK();
    }

    private void OnInviteVisitOK()
    {
        UIHelper.PopPromptMessage(100215, TextType.None);
    }

    private void RefuseVisitInvite()
    {
        if (IsOperating)
            return;

        if(!ModuleManager.GetFriendsLogicHandler().RefuseVisitInvite(CurInviteUserID))
            return;
    }

    /// <summary>
    /// Accepting works only in Operate_State. It first starts the visit, then tells the handler the
    /// invite was agreed.
    /// </summary>
    private void AgreeVisitInvite()
    {
        if (ModuleManager.GetFriendsLogicHandler().GetGameState() != GameState.Operate_State)
            return;

        VisitFriend(CurInviteUserID);
        ModuleManager.GetFriendsLogicHandler().AgreeVisitInvite(CurInviteUserID);
    }

    /// <summary>
    /// Invites are ignored unless in Operate_State. The inviter must be in UserFriendsInfoDic,
    /// since the dictionary indexer throws for an unknown key. Refuse is the box's first action and
    /// agree the second.
    /// </summary>
    public void OneInviteYouToVisit(int FriendUserID)
    {
        if (ModuleManager.GetFriendsLogicHandler().GetGameState() != GameState.Operate_State)
            return;
        Debug.Log("OneInviteYouToVisit");
        CurInviteUserID = FriendUserID;
        string str = string.Format(LanguageConfig.GetText(100217), mGameData.UserFriendsInfoDic[FriendUserID].RoleName);
        UIHelper.OpenMessageBox(str, RefuseVisitInvite, AgreeVisitInvite, MessageBtnType.eMBT_Choose, 100052, 100051);
    }

    /// <summary>
    /// The refusing player must be in UserFriendsInfoDic for the name lookup to succeed.
    /// </summary>
    public void OneRefuseYourVisitInvite(int FriendUserID)
    {
        string str = string.Format(LanguageConfig.GetText(100216), mGameData.UserFriendsInfoDic[FriendUserID].RoleName);
        UIHelper.PopPromptMessage(str, TextType.None);
    }

    #endregion

    #region 发送好友申请

    /// <summary>
    /// A request the handler rejects sets no callbacks, so the pending handlers stay as they were.
    /// </summary>
    private void ApplyFriend(int userid)
    {
        if (IsOperating)
            return;

        if (!ModuleManager.GetFriendsLogicHandler().ApplyFriend(userid))
            return;
        CurOnOperateOK = OnApplyFriendOK;
        CurOnOperateFail = OnApplyFriendFail;
    }

    private void OnApplyFriendOK()
    {
        UIHelper.PopPromptMessage(100095, TextType.None);
    }

    /// <summary>
    /// Same error mapping as OnAuditFriendApplyFail: "10064" has its own prompt, other codes show
    /// their ErrorInfoConfig text.
    /// </summary>
    private void OnApplyFriendFail(string value)
    {
        switch (value)
        {
            case "10064":
                UIHelper.PopPromptMessage(100101, TextType.None);
                break;
            default:
                string mStr = value + ": " + ErrorInfoConfig.GetError(value);
                UIHelper.PopPromptMessage(mStr, TextType.Warn);
                break;
        }
    }

    /// <summary>
    /// Refreshes Part_3 even when it is hidden; this also updates the main UI new-friend button in
    /// RefreshPanelItems.
    /// </summary>
    public void OnHaveOneApply()
    {
        RefreshPanelItems(PanelShowPart.Part_3);
    }

    #endregion

    #region 与好友交互

    private void PrivateChatWithFriend(int userid)
    {
        ModuleManager.GetFriendsLogicHandler().PrivateChatWithFriend(userid);
    }

    private void SendMailToFriend(string userid)
    {
        ModuleManager.GetFriendsLogicHandler().SendMailToFriend(userid);
    }

    /// <summary>
    /// The visitor's ID comes from Part_4's Button_1 name; the handler can refuse, in which case no
    /// callbacks are set.
    /// </summary>
    private void GiveActionForceToVisitor(int visitoruserid)
    {
        if (IsOperating)
            return;

        if (!ModuleManager.GetFriendsLogicHandler().GiveActionForceToVisitor(visitoruserid))
            return;
        CurOnOperateOK = OnGiveActionForceToVisitorOK;
        CurOnOperateFail = OnGiveActionForceToVisitorFail;
    }

    private void OnGiveActionForceToVisitorOK()
    {
        UIHelper.PopPromptMessage(100248, TextType.None);
    }

    private void OnGiveActionForceToVisitorFail(string err)
    {
        UIHelper.PopPromptMessage(100250, TextType.None);
    }

    /// <summary>
    /// Only shows a prompt; no list is refreshed.
    /// </summary>
    public void OnRoomOwnerBonusGoods()
    {
        UIHelper.PopPromptMessage(100249, TextType.None);
    }

    #endregion

    #region 设置邀请码

    /// <summary>
    /// Sends the code typed in CodeInput; DefaultOperateFail handles failures, and success does
    /// nothing in the UI.
    /// </summary>
    private void SetInviteCode(string invitecode)
    {
        if (IsOperating)
            return;

        if (!ModuleManager.GetFriendsLogicHandler().SetInviteCode(invitecode))
            return;
        CurOnOperateOK = OnSetInviteCodeOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    private void OnSetInviteCodeOK()
    {

    }

    #endregion

}
