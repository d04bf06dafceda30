using System.Collections.Generic;
using dataprotocol;
using DataStyle;
using UnityEngine;

/// <summary>
/// 聊天界面管理类. Part 1 is the broadcast board, part 2 the private-chat contacts, part 3 one
/// broadcast with its comments, part 4 the mailbox, part 5 writing a mail, part 6 reading a mail
/// and part 7 the private chat with one player. Each list part (1-4) reuses one pool of rows cloned
/// from ChatItem; a row's buttons carry the broadcast, player or mail id in their names, which the
/// ChatUIBtn handlers parse.
/// </summary>
public class ChatUIManager : BaseUIManager
{
    public UIPlayTween ChatTween;

    public ChatUIItem ChatItem;

    public GameObject PanelPart_1, PanelPart_2, PanelPart_3, PanelPart_4, PanelPart_5, PanelPart_6, PanelPart_7;

    public Transform PanelPart_1List, PanelPart_2List, PanelPart_3List, PanelPart_4List;

    public UIScrollView Part_1ScrollView, Part_2ScrollView, Part_3ScrollView, Part_4ScrollView;

    public GameObject LastPageBtn;

    public GameObject NextPageBtn;

    public UILabel PageLabel;

    //喇叭、评论、邮件、私聊输入框
    public UIInput BroadInput, CommentInput, MailInput, PrivateChatInput;

    //Part_3：被评论的喇叭
    public UILabel CommentBroadText;

    //Part_5：收件人
    public UILabel MailTargetName;

    //Part_6：邮件发送者和内容
    public UILabel ReadMailName, ReadMailText;

    public ChatUIBtn ReadMailReplyBtn, ReadMailDeleteBtn;

    //Part_7：私聊对象和聊天记录
    public UILabel PrivateChatName, PrivateChatContent;

    public List<UIToggle> PanelToggles;

    /// <summary>
    /// One pool of GameDefine.ItemOffset rows per list part, reused on every refresh.
    /// </summary>
    private Dictionary<PanelShowPart, List<ChatUIItem>> PanelItemsDic;

    private Dictionary<PanelShowPart, int> CurPageDic;

    private Dictionary<PanelShowPart, int> TotalPageDic;

    private long CurBroadID;

    private int CurChatPlayerID;

    private int CurMailTargetID;

    private GameData mGameData;

    private GameTimeManager mGameTimeManager;

    #region 初始化

    protected override void OnStartInit()
    {
        mGameData = GameData.instance;
        mGameTimeManager = GameTimeManager.instance;

        // ChatUIBtn routes every click through this static manager.
        ChatUIBtn.Manager = this;

        PanelItemsDic = new Dictionary<PanelShowPart, List<ChatUIItem>>();
        CurPageDic = new Dictionary<PanelShowPart, int>();
        TotalPageDic = new Dictionary<PanelShowPart, int>();

        PanelItemsInit(PanelShowPart.Part_1, PanelPart_1List, Part_1ScrollView);
        PanelItemsInit(PanelShowPart.Part_2, PanelPart_2List, Part_2ScrollView);
        PanelItemsInit(PanelShowPart.Part_3, PanelPart_3List, Part_3ScrollView);
        PanelItemsInit(PanelShowPart.Part_4, PanelPart_4List, Part_4ScrollView);

        PanelPartDic.Add(PanelShowPart.Part_1, PanelPart_1);
        PanelPartDic.Add(PanelShowPart.Part_2, PanelPart_2);
        PanelPartDic.Add(PanelShowPart.Part_3, PanelPart_3);
        PanelPartDic.Add(PanelShowPart.Part_4, PanelPart_4);
        PanelPartDic.Add(PanelShowPart.Part_5, PanelPart_5);
        PanelPartDic.Add(PanelShowPart.Part_6, PanelPart_6);
        PanelPartDic.Add(PanelShowPart.Part_7, PanelPart_7);

        // Starts hidden. OnOpen shows the window.
        HideUI();
    }

    protected override void OnOpen()
    {
        ShowUI();
        StartCoroutine(UIHelper.OnWindowOpen(null, ChatTween));
        ChangePanelPart(PanelShowPart.Part_1);
    }

    protected override void OnClose()
    {
        // Messages from the last chat partner count as unread again once the window is closed.
        ModuleManager.GetChatLogicHandler().PrivateChatInit();
        ShowUI();
        StartCoroutine(UIHelper.OnWindowClose(null, ChatTween, HideUI));
    }

    #endregion

    #region 公共方法

    public void ChangPanelPartBtn(string name)
    {
        // The button name must match a PanelShowPart member exactly, or Enum.Parse throws.
        PanelShowPart mPart = (PanelShowPart)System.Enum.Parse(typeof(PanelShowPart), name);
        ChangePanelPart(mPart);
    }

    public void ChangLastPageBtn()
    {
        ChangPage(-1);
    }

    public void ChangNextPageBtn()
    {
        ChangPage(1);
    }

    public void BackLastPartBtn()
    {
        // The sub-parts (3, 5, 6, 7) go back to the part they were opened from.
        if (LastPanelPart == PanelShowPart.Null)
            ChangePanelPart(PanelShowPart.Part_1);
        else
            ChangePanelPart(LastPanelPart);
    }

    /// <summary>
    /// Opens the comments of the broadcast whose id is name.
    /// </summary>
    public void OpenPart_3Btn(string name)
    {
        OpenBroadComment(long.Parse(name));
    }

    /// <summary>
    /// Opens the private chat with the player whose id is name.
    /// </summary>
    public void OpenPart_7Btn(string name)
    {
        OpenPrivateChat(int.Parse(name));
    }

    /// <summary>
    /// Opens a new mail to the player whose id is name.
    /// </summary>
    public void OpenSendMailBtn(string name)
    {
        int userid = int.Parse(name);
        OpenSendMail(userid, mGameData.GetOneFriendsInfo(userid).RoleName);
    }

    public void SendUserBroadBtn()
    {
        SendUserBroad();
    }

    public void CommentUserBroadBtn()
    {
        CommentUserBroad();
    }

    public void SendPrivateChatBtn()
    {
        SendPrivateChat();
    }

    public void DeleteOneChatRecordBtn(string name)
    {
        // The record is local only, so the list is redrawn at once.
        ModuleManager.GetChatLogicHandler().DeleteLinkmanByID(int.Parse(name));
        RefreshPanelItems(PanelShowPart.Part_2);
    }

    public void SendMailBtn()
    {
        SendMail();
    }

    /// <summary>
    /// Writes a mail back to the sender of the mail whose id is name.
    /// </summary>
    public void ReplyMailBtn(string name)
    {
        CntChatShareInfo mInfo = mGameData.UserMailInfoDic[long.Parse(name)];
        OpenSendMail(mInfo.SendUserID, mInfo.SendRoleName);
    }

    public void ReadMailBtn(string name)
    {
        ModuleManager.GetChatLogicHandler().ReadMail(long.Parse(name));
        RefreshPanelPart(PanelShowPart.Part_4);
    }

    public void DeleteMailBtn(string name)
    {
        DeleteMail(long.Parse(name));
    }

    public void OpenReadMailBtn(string name)
    {
        OpenReadMail(long.Parse(name));
    }

    /// <summary>
    /// FriendsManager opens the panel first, then the chat with this friend.
    /// </summary>
    public void PrivateChatWithFriend(int userid)
    {
        OpenPrivateChat(userid);
    }

    #endregion

    #region 消息通知

    /// <summary>
    /// A new broadcast arrived: the main screen's board shows it and the board part is redrawn.
    /// </summary>
    public void OnHaveOneBoard()
    {
        mUIMain.OnHaveOneBoard();
        RefreshPanelPart(PanelShowPart.Part_1);
    }

    /// <summary>
    /// Only the part on screen is redrawn; the others are drawn from GameData when they open.
    /// </summary>
    public void RefreshPanelPart(PanelShowPart Part)
    {
        if (!IsOpen || CurPanelPart != Part)
            return;
        if (Part == PanelShowPart.Part_7)
            RefreshPrivateChat();
        else
            RefreshPanelItems(Part);
    }

    public void OnHaveOnePrivateChat(int senduserid)
    {
        if (CurPanelPart == PanelShowPart.Part_7 && CurChatPlayerID != senduserid)
            return;
        RefreshPanelPart(CurPanelPart == PanelShowPart.Part_7 ? PanelShowPart.Part_7 : PanelShowPart.Part_2);
    }

    public void HasReceiveOneMail()
    {
        RefreshPanelPart(PanelShowPart.Part_4);
    }

    #endregion

    #region 总方法

    private void ChangePanelPart(PanelShowPart Part)
    {
        LastPanelPart = CurPanelPart;

        // Leaving the private chat ends it, so later messages from that player count as unread.
        if (CurPanelPart == PanelShowPart.Part_7 && Part != PanelShowPart.Part_7)
        {
            ModuleManager.GetChatLogicHandler().PrivateChatInit();
        }

        UIHelper.ChangPanelPart(Part, ref CurPanelPart, PanelPartDic, PanelToggles);

        // Both page buttons are hidden first; RefreshPanelItems shows them again for the list parts.
        NextPageBtn.SetActive(false);
        LastPageBtn.SetActive(false);
        PageLabel.enabled = false;

        switch (Part)
        {
            case PanelShowPart.Part_1:
            case PanelShowPart.Part_2:
            case PanelShowPart.Part_3:
            case PanelShowPart.Part_4:
                CurPageDic[Part] = 1;
                RefreshPanelItems(Part, true);
                break;
            case PanelShowPart.Part_7:
                RefreshPrivateChat();
                break;
        }
    }

    #endregion

    #region 列表相关

    private void PanelItemsInit(PanelShowPart Part, Transform mParent, UIScrollView mScrollView)
    {
        List<ChatUIItem> mItemList = new List<ChatUIItem>();
        PanelItemsDic.Add(Part, mItemList);
        CurPageDic.Add(Part, 1);
        TotalPageDic.Add(Part, 0);

        // Rows step down by 100 from the list's origin.
        Vector3 OffsetVec = new Vector3(0, -100f, 0);
        for (int i = 0; i < GameDefine.ItemOffset; i++)
        {
            GameObject InitGO = Instantiate(ChatItem.SelfGO) as GameObject;
            ChatUIItem mItem = InitGO.GetComponent<ChatUIItem>();
            mItem.DragView.scrollView = mScrollView;
            mItem.SelfTF.parent = mParent;
            mItem.SelfTF.localPosition = OffsetVec * i;
            mItem.SelfGO.SetActive(false);
            mItemList.Add(mItem);
        }
    }

    /// <summary>
    /// The rows each list part shows: broadcasts, chat contacts, the open broadcast's comments or
    /// mails.
    /// </summary>
    private List<CntChatShareInfo> GetPartInfoList(PanelShowPart Part)
    {
        switch (Part)
        {
            case PanelShowPart.Part_1:
                return mGameData.UserBroadInfoList;
            case PanelShowPart.Part_2:
                return ModuleManager.GetChatLogicHandler().ReViewLinkmanList();
            case PanelShowPart.Part_3:
                if (mGameData.UserBroadCommentInfoDic.ContainsKey(CurBroadID))
                    return mGameData.UserBroadCommentInfoDic[CurBroadID];
                return new List<CntChatShareInfo>();
            case PanelShowPart.Part_4:
                return mGameData.UserMailInfoList;
        }
        return new List<CntChatShareInfo>();
    }

    /// <summary>
    /// Redraws the current page of one list part from GameData and updates the page label and
    /// page buttons.
    /// </summary>
    private void RefreshPanelItems(PanelShowPart Part, bool needReset = false)
    {
        if (!PanelItemsDic.ContainsKey(Part))
            return;
        List<ChatUIItem> mItemList = PanelItemsDic[Part];
        List<CntChatShareInfo> mInfoList = GetPartInfoList(Part);

        // Page count rounds up, e.g. 25 rows with ItemOffset 10 give 3 pages.
        int TotalPage = (mInfoList.Count + GameDefine.ItemOffset - 1) / GameDefine.ItemOffset;
        TotalPageDic[Part] = TotalPage;
        int CurPage = Mathf.Clamp(CurPageDic[Part], 1, Mathf.Max(TotalPage, 1));
        CurPageDic[Part] = CurPage;

        int MinNum = (CurPage - 1) * GameDefine.ItemOffset;
        int Num = 0;
        for (int i = MinNum; i < mInfoList.Count && Num < mItemList.Count; i++)
        {
            RefreshOneItem(mItemList[Num], mInfoList[i], Part);
            Num++;
        }
        // Rows past the data are hidden so entries of a longer page do not remain.
        for (int i = Num; i < mItemList.Count; i++)
        {
            mItemList[i].SelfGO.SetActive(false);
        }

        if (CurPanelPart != Part)
            return;

        if (TotalPage <= 0)
        {
            PageLabel.enabled = false;
        }
        else
        {
            PageLabel.enabled = true;
            PageLabel.text = LanguageConfig.GetText(100108) + CurPage + "/" + TotalPage;
        }
        UIHelper.ChangPageBtnShowHide(GetPartScrollView(Part), LastPageBtn, NextPageBtn, CurPage, TotalPage, needReset);
    }

    private void RefreshOneItem(ChatUIItem mItem, CntChatShareInfo mInfo, PanelShowPart Part)
    {
        mItem.SelfGO.SetActive(true);
        mItem.SelfGO.name = mInfo.ChatID.ToString();

        mItem.Name.text = mInfo.SendRoleName;
        mItem.Level.text = mInfo.SendLevel.ToString();
        mItem.Text.text = mInfo.Context;
        mItem.SendTime.text = Helper.IntSecondsToSingleDHString((int)(mGameTimeManager.Local_Time - mInfo.SendTime).TotalSeconds) + LanguageConfig.GetText(100117);
        mItem.IsMember.enabled = mInfo.SendMemberExpireTime.IsMember();
        mItem.IsVIP.enabled = mInfo.SendIsVip > 0;
        ModuleManager.GetPortraitLogicHandler().LoadPortrait(mItem.Portrait, mInfo.SendIcon);
        // The portrait's name is the sender's user id, for the player info it opens.
        mItem.Portrait.name = mInfo.SendUserID.ToString();

        mItem.CommentCount.enabled = Part == PanelShowPart.Part_1;
        mItem.CommentCount.text = mInfo.C_CommentCount.ToString();
        // Contacts and mails mark what has not been read yet.
        mItem.IsReaded.enabled = (Part == PanelShowPart.Part_2 || Part == PanelShowPart.Part_4) && mInfo.IsReaded == 0;

        mItem.Button_1.gameObject.SetActive(true);
        mItem.Button_2.gameObject.SetActive(true);
        switch (Part)
        {
            case PanelShowPart.Part_1:
                mItem.Button_1.Button = ChatUIBtn.BtnType.OpenPart_3Btn;
                mItem.Button_2.gameObject.SetActive(false);
                break;
            case PanelShowPart.Part_2:
                // A contact's ChatID is the player's user id.
                mItem.Button_1.Button = ChatUIBtn.BtnType.OpenPart_7Btn;
                mItem.Button_2.Button = ChatUIBtn.BtnType.DeleteOneChatRecordBtn;
                break;
            case PanelShowPart.Part_3:
                mItem.Button_1.gameObject.SetActive(false);
                mItem.Button_2.gameObject.SetActive(false);
                break;
            case PanelShowPart.Part_4:
                mItem.Button_1.Button = ChatUIBtn.BtnType.OpenReadMailBtn;
                mItem.Button_2.Button = ChatUIBtn.BtnType.DeleteMailBtn;
                break;
        }
        mItem.Button_1.name = mItem.SelfGO.name;
        mItem.Button_2.name = mItem.SelfGO.name;
    }

    private UIScrollView GetPartScrollView(PanelShowPart Part)
    {
        switch (Part)
        {
            case PanelShowPart.Part_1:
                return Part_1ScrollView;
            case PanelShowPart.Part_2:
                return Part_2ScrollView;
            case PanelShowPart.Part_3:
                return Part_3ScrollView;
            case PanelShowPart.Part_4:
                return Part_4ScrollView;
        }
        return null;
    }

    private void ChangPage(int delta)
    {
        if (!CurPageDic.ContainsKey(CurPanelPart))
            return;
        int page = CurPageDic[CurPanelPart] + delta;
        if (page < 1 || page > TotalPageDic[CurPanelPart])
            return;
        CurPageDic[CurPanelPart] = page;
        RefreshPanelItems(CurPanelPart, true);
    }

    #endregion

    #region 喇叭

    private void SendUserBroad()
    {
        if (IsOperating)
            return;

        // The logic handler prompts and sends nothing when the text is empty, too long or no horn
        // is left.
        if (!ModuleManager.GetChatLogicHandler().SendUserBroad(BroadInput.value))
            return;
        CurOnOperateOK = OnSendUserBroadOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    private void OnSendUserBroadOK()
    {
        BroadInput.value = string.Empty;
        CurPageDic[PanelShowPart.Part_1] = 1;
        RefreshPanelPart(PanelShowPart.Part_1);
    }

    private void OpenBroadComment(long broadid)
    {
        CurBroadID = broadid;
        CommentInput.value = string.Empty;
        if (mGameData.UserBroadInfoDic.ContainsKey(broadid))
        {
            CntChatShareInfo mInfo = mGameData.UserBroadInfoDic[broadid];
            CommentBroadText.text = string.Format(GameDefine.CHAT_OTHERNAME_COLOR, mInfo.SendRoleName, string.Empty)
                + string.Format(GameDefine.CHAT_TEXT_COLOR, mInfo.Context);
        }
        ChangePanelPart(PanelShowPart.Part_3);

        if (IsOperating)
            return;
        // The comments come back through GetUserBroadCommentOK; the first page is asked for.
        ModuleManager.GetChatLogicHandler().GetUserBroadComment(broadid, 1);
        CurOnOperateOK = OnGetUserBroadCommentOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    private void OnGetUserBroadCommentOK()
    {
        RefreshPanelPart(PanelShowPart.Part_3);
    }

    private void CommentUserBroad()
    {
        if (IsOperating)
            return;

        if (!ModuleManager.GetChatLogicHandler().CommentUserBroad(CurBroadID, CommentInput.value))
            return;
        CurOnOperateOK = OnCommentUserBroadOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    private void OnCommentUserBroadOK()
    {
        CommentInput.value = string.Empty;
    }

    #endregion

    #region 私聊

    private void OpenPrivateChat(int userid)
    {
        CurChatPlayerID = userid;
        // Marks the contact's messages read and counts new ones from this player as read.
        ModuleManager.GetChatLogicHandler().SetCurChatPlayer(userid);
        PrivateChatName.text = mGameData.GetOneFriendsInfo(userid).RoleName;
        PrivateChatInput.value = string.Empty;
        ChangePanelPart(PanelShowPart.Part_7);
    }

    private void RefreshPrivateChat()
    {
        PrivateChatContent.text = ModuleManager.GetChatLogicHandler().GetPrivateChatContent(CurChatPlayerID);
    }

    private void SendPrivateChat()
    {
        if (IsOperating)
            return;

        if (!ModuleManager.GetChatLogicHandler().SendPrivateChat(CurChatPlayerID, PrivateChatInput.value))
            return;
        CurOnOperateOK = OnSendPrivateChatOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    private void OnSendPrivateChatOK()
    {
        PrivateChatInput.value = string.Empty;
        RefreshPanelPart(PanelShowPart.Part_7);
    }

    #endregion

    #region 邮件

    private void OpenSendMail(int userid, string rolename)
    {
        CurMailTargetID = userid;
        MailTargetName.text = rolename;
        MailInput.value = string.Empty;
        ChangePanelPart(PanelShowPart.Part_5);
    }

    private void SendMail()
    {
        if (IsOperating)
            return;

        // Mail rows show only the text, so no title is asked for.
        if (!ModuleManager.GetChatLogicHandler().SendMail(CurMailTargetID, string.Empty, MailInput.value))
            return;
        CurOnOperateOK = OnSendMailOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    private void OnSendMailOK()
    {
        MailInput.value = string.Empty;
        BackLastPartBtn();
    }

    private void OpenReadMail(long mailid)
    {
        CntChatShareInfo mInfo = mGameData.UserMailInfoDic[mailid];
        ReadMailName.text = mInfo.SendRoleName;
        ReadMailText.text = mInfo.Context;
        ReadMailReplyBtn.name = mailid.ToString();
        ReadMailDeleteBtn.name = mailid.ToString();
        ModuleManager.GetChatLogicHandler().ReadMail(mailid);
        ChangePanelPart(PanelShowPart.Part_6);
    }

    private void DeleteMail(long mailid)
    {
        if (IsOperating)
            return;

        if (!ModuleManager.GetChatLogicHandler().DeleteMail(mailid))
            return;
        CurOnOperateOK = OnDeleteMailOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    private void OnDeleteMailOK()
    {
        if (CurPanelPart == PanelShowPart.Part_6)
            ChangePanelPart(PanelShowPart.Part_4);
        else
            RefreshPanelPart(PanelShowPart.Part_4);
    }

    #endregion
}
