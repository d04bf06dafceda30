/*
 * Keeps each user's private chat history and contact list in local text files, and passes
 * broadcast, private chat and mail requests to the network layer, applying the server's replies to
 * GameData and the UI. SetLocalChatData must run first: it fixes the record folder, loads the
 * contact book and builds the display text that later calls read. Each private message goes
 * through ChatRecordSaveToLocal, which updates the contact entry and unread count and then appends
 * to that player's file. ChatContenProcess turns stored lines into coloured display strings.
 * Records are '@'-separated lines, and the contact book is an append log that LinkmanRefresh
 * compacts.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using protocol;
using dataprotocol;


public class ChatManager : BaseGameManager<ChatManager>, IChatEventHandler, IChatLogicHandler
{
    private NetBroad mNetBroad;
    private NetChat mNetChat;
    private NetMail mNetMail;
    private GameData mGameData;
    private GameTimeManager mGameTimeManager;
    private UIMain mUIMain;
    

    /// <summary>
    /// Folder for this user's chat files; after SetLocalChatData succeeds it ends with '/', so
    /// player IDs and file names are appended directly.
    /// </summary>
    private string mLocalChatRecordPath;
    /// <summary>
    /// Full path of the contact book; LinkmanInit sets it even when the file does not exist yet, so
    /// the first append creates the file.
    /// </summary>
    private String LM_PATH;
    private String txt;
    private String ContactBook;
    private StreamReader smReader;
    private StreamWriter smWriter;
    private StreamWriter lmWriter;
    /// <summary>
    /// Field separator for every chat and contact line; parsing splits with a field limit, so an
    /// '@' inside message text survives in the last field.
    /// </summary>
    private char SpotChar;
    /// <summary>
    /// Number of lines kept when a player's chat file is trimmed.
    /// </summary>
    private int CacheCount;
    /// <summary>
    /// A chat file is trimmed only once it holds more than this many lines, so trimming runs in
    /// batches rather than on every message.
    /// </summary>
    private int BufferCount;

    /// <summary>
    /// Contact IDs in order of last activity, oldest first; each ID appears once and has an entry
    /// in LinkmanItemDict.
    /// </summary>
    private List<int> LinkmanIDList;
    private Dictionary<int, LinkmanItem> LinkmanItemDict;
    /// <summary>
    /// For each contact, the formatted display strings, built from disk or added as messages
    /// arrive.
    /// </summary>
    public Dictionary<int, ChatContent> PrivateChatRecord;

    /// <summary>
    /// Contact-book lines appended since the file was last rewritten; after 30 the whole file is
    /// compacted.
    /// </summary>
    private int ReceiveCount;
    /// <summary>
    /// Which conversation is open; messages from that player are stored as already read.
    /// </summary>
    private bool isChatNow;
    private int ChatPlayerNow;

    /// <summary>
    /// Total unread count as of the last ReViewLinkmanList call.
    /// </summary>
    private int NotReadChatNum;

    protected override void OnInit()
    {
        mGameData = GameData.instance;
        mGameTimeManager = GameTimeManager.instance;
        mUIMain = UIMain.instance;

        mNetBroad = NetBroad.instance;
        mNetChat = NetChat.instance;
        mNetMail = NetMail.instance;

        SpotChar = '@';
        txt = ".txt";
        ContactBook = "ContactBook";
        CacheCount = GameDefine.CHAT_CACHE_COUNT;
        BufferCount = GameDefine.CHAT_CACHE_COUNT + GameDefine.CHAT_CACHE_BUFFER;

        isChatNow = false;
        ChatPlayerNow = 0;
        NotReadChatNum = 0;
    }

    /// <summary>
    /// The other record methods rely on the path and collections set here. If the folder cannot be
    /// created, the exception is logged and nothing else is set up.
    /// </summary>
    public void SetLocalChatData()
    {
        mLocalChatRecordPath = string.Format(GameDefine.ChatRecordPath, GameDefine.GAME_NETWORK_ADDRESS, mGameData.UserID);
        DirectoryInfo myInfo = new DirectoryInfo(mLocalChatRecordPath);
        if (!myInfo.Exists)
        {
            try
            {
                myInfo.Create();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return;
            }
        }
        mLocalChatRecordPath += "/";

        LinkmanIDList = new List<int>();
        LinkmanItemDict = new Dictionary<int, LinkmanItem>();
        PrivateChatRecord = new Dictionary<int, ChatContent>();

        // Contacts must be loaded first, because LoadLocalChatRecord walks LinkmanIDList.
        LinkmanInit();
        LoadLocalChatRecord();
    }

    /// <summary>
    /// Trims a chat file to its newest CacheCount lines once it holds more than BufferCount. With a
    /// cache of 50 and a buffer of 10, for example, a file can reach 61 lines after an append; the
    /// next save cuts it to the last 50 before appending, leaving 51.
    /// </summary>
    private void CheckForChatCount(string part_path)
    {
        if (!File.Exists(part_path))
        {
            return;
        }
        smReader = new StreamReader(part_path, System.Text.Encoding.UTF8);
        List<string> ContextList = new List<string>();
        string Line;
        while ((Line = smReader.ReadLine()) != null)
        {
            ContextList.Add(Line);
        }
        smReader.Close();
        smReader.Dispose();

        if (ContextList.Count <= BufferCount)
        {
            return;
        }
        // Passing false overwrites the file rather than appending to it.
        smWriter = new StreamWriter(part_path, false, Encoding.UTF8);

        for (int i = ContextList.Count - CacheCount; i < ContextList.Count; i++)
        {
            smWriter.WriteLine(ContextList[i]);
        }
        smWriter.Close();
        smWriter.Dispose();
    }

    /// <summary>
    /// Saves one message; SendorRec is 0 for a message this user sent and 1 for one received. The
    /// contact entry is updated first, then the file is trimmed, and then the line
    /// time@SendorRec@PlayerID@Content is appended.
    /// </summary>
    public void ChatRecordSaveToLocal(byte SendorRec, int PlayerID, string PlayerName, String Content)
    {
        ReceiveLinkmanRecord(SendorRec, PlayerID, Content);

        StringBuilder PlayerPath = new StringBuilder(mLocalChatRecordPath);
        PlayerPath.Append(PlayerID);
        PlayerPath.Append(txt);

        CheckForChatCount(PlayerPath.ToString());

        smWriter = new StreamWriter(PlayerPath.ToString(), true, Encoding.UTF8);

        StringBuilder ChatRecord = new StringBuilder();
        // The time is written with DateTime's default culture formatting and read back with
        // DateTime.Parse, so both must run under the same culture.
        ChatRecord.Append(GameTimeManager.instance.Local_Time);
        ChatRecord.Append(SpotChar);
        ChatRecord.Append(SendorRec);
        ChatRecord.Append(SpotChar);
        ChatRecord.Append(PlayerID);
        ChatRecord.Append(SpotChar);
        ChatRecord.Append(Content);
        smWriter.WriteLine(ChatRecord.ToString());
        smWriter.Close();
        smWriter.Dispose();
    }

    /// <summary>
    /// Returns the player's stored messages oldest first, or an empty list if there is no file;
    /// lines without four fields are skipped.
    /// </summary>
    public List<ChatItem> GetChatRecordFromLocal(int PlayerID)
    {
        List<ChatItem> ret_list = new List<ChatItem>();
        StringBuilder PlayerPath = new StringBuilder(mLocalChatRecordPath);
        PlayerPath.Append(PlayerID);
        PlayerPath.Append(txt);
        String P_Path = PlayerPath.ToString();

        if (!File.Exists(P_Path))
        {
            return ret_list;
        }

        String Line;
        ChatItem ci = null;
        smReader = new StreamReader(P_Path, System.Text.Encoding.UTF8);
        while ((Line = smReader.ReadLine()) != null)
        {
            if (AnalyseChat(ref Line, ref ci))
            {
                ret_list.Add(ci);
            }
        }
        smReader.Close();
        smReader.Dispose();
        return ret_list;
    }

    /// <summary>
    /// Fills ci from one stored line and returns true. The split stops at four fields, so
    /// 'T@1@42@a@b' gives the content 'a@b'. A line with fewer fields returns false, and a bad
    /// time, direction or ID throws from Parse or Convert.
    /// </summary>
    private bool AnalyseChat(ref String chat, ref ChatItem ci)
    {
        String[] chat_info = chat.Split(new char[] { SpotChar }, 4);
        if (chat_info.Length != 4)
        {
            return false;
        }
        ci = new ChatItem();
        ci.Time = DateTime.Parse(chat_info[0]);
        ci.SendorRec = Convert.ToByte(chat_info[1]);
        ci.PlayerID = Convert.ToInt32(chat_info[2]);
        ci.Content = chat_info[3];
        return true;
    }

    /// <summary>
    /// Loads the contact book, whose lines are PlayerID@unread@time@SendorRec@lastContent. Because
    /// ReceiveLinkmanRecord appends rather than rewrites, an ID may appear several times. A later
    /// line replaces the earlier entry and moves the ID to the end, so LinkmanIDList ends up in
    /// order of last activity.
    /// </summary>
    private void LinkmanInit()
    {
        StringBuilder path = new StringBuilder(mLocalChatRecordPath);
        path.Append(ContactBook);
        path.Append(txt);
        LM_PATH = path.ToString();

        if (!File.Exists(LM_PATH))
        {
            return;
        }
        String Line;
        StreamReader sr = new StreamReader(LM_PATH, System.Text.Encoding.UTF8);
        while ((Line = sr.ReadLine()) != null)
        {
            String[] LinkmanUnit = Line.Split(new char[] { SpotChar }, 5);
            if (LinkmanUnit.Length != 5)
            {
                continue;
            }
            LinkmanItem li = new LinkmanItem();
            ChatItem last_ci = new ChatItem();
            li.PlayerID = last_ci.PlayerID = int.Parse(LinkmanUnit[0]);
            li.NotReadCount = int.Parse(LinkmanUnit[1]);
            li.Record = Line;
            li.chatitem = last_ci;

            last_ci.HadRead = li.NotReadCount == 0;
            last_ci.Time = DateTime.Parse(LinkmanUnit[2]);
            last_ci.SendorRec = Convert.ToByte(LinkmanUnit[3]);
            last_ci.Content = LinkmanUnit[4];
            


            if (LinkmanItemDict.ContainsKey(li.PlayerID))
            {
                LinkmanIDList.Remove(li.PlayerID);
                LinkmanItemDict[li.PlayerID] = li;
            }
            else
            {
                LinkmanItemDict.Add(li.PlayerID, li);
            }
            LinkmanIDList.Add(li.PlayerID);
        }
        sr.Close();
        sr.Dispose();
        // The book is written back with one line per contact, so the count of appended lines
        // restarts at zero.
        LinkmanRefresh();
        ReceiveCount = 0;
    }

    /// <summary>
    /// Rewrites the contact book with one Record per contact, in LinkmanIDList order. It does
    /// nothing if the file does not exist, so the file is first created by an append in
    /// ReceiveLinkmanRecord; with an empty list it truncates the file.
    /// </summary>
    private void LinkmanRefresh()
    {
        if (!File.Exists(LM_PATH))
        {
            return;
        }
        lmWriter = new StreamWriter(LM_PATH, false, System.Text.Encoding.UTF8);
        for (int i = 0; i < LinkmanIDList.Count; i++)
        {
            lmWriter.WriteLine(LinkmanItemDict[LinkmanIDList[i]].Record);
        }
        lmWriter.Close();
        lmWriter.Dispose();
    }

    /// <summary>
    /// Rebuilds PrivateChatRecord from disk for every contact, replacing any earlier entries;
    /// contacts no longer in the friends list are deleted along with their chat file.
    /// </summary>
    public void LoadLocalChatRecord()
    {
        List<ChatItem> ChatList;
        int id;
        string Context, ret;
        for (int i = 0; i < LinkmanIDList.Count; i++)
        {
            Context = string.Empty;
            id = LinkmanIDList[i];
            if (!mGameData.UserFriendsInfoDic.ContainsKey(id))
            {
                DeleteLinkmanByID(id);
                // DeleteLinkmanByID removed this ID from LinkmanIDList, which shifts the next ID
                // into index i, so i is stepped back to avoid skipping it.
                i--;
                continue;
            }
            ChatList = GetChatRecordFromLocal(id);

            if (!PrivateChatRecord.ContainsKey(id))
            {
                PrivateChatRecord.Add(id, new ChatContent());
            }
            else
            {
                PrivateChatRecord[id] = new ChatContent();
            }
            for (int j = 0; j < ChatList.Count; j++)
            {
                ret = ChatContenProcess(ChatList[j].SendorRec, id, ChatList[j].Content, ChatList[j].Time);
                PrivateChatRecord[id].ChatItems.Add(ret);
                // Content stays the exact concatenation of ChatItems, which
                // AddOnePrivateChatRecord relies on when it drops the oldest item.
                Context += ret;
            }
            PrivateChatRecord[id].Content = Context;
        }
    }

    /// <summary>
    /// Updates a contact's entry for a new message. The unread count is 0 when this user sent the
    /// message or the conversation is open. Otherwise it is the previous count plus 1, capped at
    /// CHAT_CACHE_COUNT, or 1 for a new contact.
    /// </summary>
    private void ReceiveLinkmanRecord(byte SendorRec, int PlayerID, string Content)
    {
        ReceiveCount++;
        int ReadCount = 1;
        // The || skips CheckReadNow for sent messages. For a message received from a player other
        // than the open one, CheckReadNow also clears the open-chat state.
        if (SendorRec == 0 || CheckReadNow(PlayerID))
        {
            ReadCount = 0;
        }
        else
        {
            if (LinkmanItemDict.ContainsKey(PlayerID))
            {
                ReadCount = LinkmanItemDict[PlayerID].NotReadCount + 1;
                if (ReadCount > GameDefine.CHAT_CACHE_COUNT)
                {
                    ReadCount = GameDefine.CHAT_CACHE_COUNT;
                }
            }
        }

        // Moving the ID to the end keeps LinkmanIDList ordered by last activity.
        LinkmanIDList.Remove(PlayerID);
        LinkmanIDList.Add(PlayerID);

        StringBuilder LM_Line = new StringBuilder();
        LM_Line.Append(PlayerID);
        LM_Line.Append(SpotChar);
        LM_Line.Append(ReadCount);
        LM_Line.Append(SpotChar);
        LM_Line.Append(mGameTimeManager.Local_Time);
        LM_Line.Append(SpotChar);
        LM_Line.Append(SendorRec);
        LM_Line.Append(SpotChar);
        LM_Line.Append(Content);

        if (LinkmanItemDict.ContainsKey(PlayerID))
        {
            LinkmanItemDict[PlayerID].NotReadCount = ReadCount;
            LinkmanItemDict[PlayerID].Record = LM_Line.ToString();
            LinkmanItemDict[PlayerID].chatitem.SendorRec = SendorRec;
            LinkmanItemDict[PlayerID].chatitem.Time = mGameTimeManager.Local_Time;
            LinkmanItemDict[PlayerID].chatitem.Content = Content;
            LinkmanItemDict[PlayerID].chatitem.HadRead = (ReadCount == 0);
        }
        else
        {
            LinkmanItem li = new LinkmanItem();
            ChatItem new_ci = new ChatItem();
            li.PlayerID = new_ci.PlayerID = PlayerID;
            li.NotReadCount = ReadCount;
            li.Record = LM_Line.ToString();
            li.chatitem = new_ci;

            new_ci.HadRead = (ReadCount == 0);
            new_ci.Time = mGameTimeManager.Local_Time;
            new_ci.SendorRec = SendorRec;
            new_ci.Content = Content;
            LinkmanItemDict.Add(PlayerID, li);
        }

        // Calls 1 to 30 since the last rewrite append a line; call 31 rewrites the whole book and
        // resets the count. LinkmanInit resolves the duplicate appended lines at load by keeping
        // the last one.
        if (ReceiveCount > 30)
        {
            LinkmanRefresh();
            ReceiveCount = 0;
        }
        else
        {
            lmWriter = new StreamWriter(LM_PATH, true, System.Text.Encoding.UTF8);
            lmWriter.WriteLine(LM_Line.ToString());
            lmWriter.Close();
            lmWriter.Dispose();
        }
    }

    /// <summary>
    /// Returns contacts newest first and recomputes NotReadChatNum as the sum of their unread
    /// counts.
    /// </summary>
    public List<CntChatShareInfo> ReViewLinkmanList()
    {
        NotReadChatNum = 0;
        
        List<CntChatShareInfo> ret_list = new List<CntChatShareInfo>();
        for (int i = LinkmanIDList.Count-1; i >=0; i--)
        {
            ret_list.Add(DataConvert.LinkmanItem2ShareInfo(LinkmanItemDict[LinkmanIDList[i]]));
            NotReadChatNum += LinkmanItemDict[LinkmanIDList[i]].NotReadCount;
        }
        return ret_list;
    }

    /// <summary>
    /// Clears the open conversation, so later received messages from any player count as unread.
    /// </summary>
    public void PrivateChatInit()
    {
        isChatNow = false;
        ChatPlayerNow = 0;
    }

    /// <summary>
    /// Marks a conversation as open. If that contact has unread messages, its count and Record are
    /// set to 0 and the whole contact book is rewritten; with none unread, nothing is written.
    /// </summary>
    public void SetCurChatPlayer(int PlayerID)
    {
        isChatNow = true;
        ChatPlayerNow = PlayerID;
        if (LinkmanItemDict.ContainsKey(PlayerID))
        {
            if (LinkmanItemDict[PlayerID].NotReadCount == 0)
            {
                return;
            }
            LinkmanItemDict[PlayerID].NotReadCount = 0;
            StringBuilder LM_Line = new StringBuilder();
            LM_Line.Append(PlayerID);
            LM_Line.Append(SpotChar);
            LM_Line.Append(0);
            LM_Line.Append(SpotChar);
            LM_Line.Append(LinkmanItemDict[PlayerID].chatitem.Time);
            LM_Line.Append(SpotChar);
            LM_Line.Append(LinkmanItemDict[PlayerID].chatitem.SendorRec);
            LM_Line.Append(SpotChar);
            LM_Line.Append(LinkmanItemDict[PlayerID].chatitem.Content);
            LinkmanItemDict[PlayerID].Record = LM_Line.ToString();
            LinkmanRefresh();
        }
    }

    /// <summary>
    /// Removes the contact and its chat file; the contact book is rewritten only when the ID had an
    /// entry.
    /// </summary>
    public void DeleteLinkmanByID(int playerid)
    {
        LinkmanIDList.Remove(playerid);
        if (LinkmanItemDict.ContainsKey(playerid))
        {
            LinkmanItemDict.Remove(playerid);
            LinkmanRefresh();
        }
        StringBuilder PlayerPath = new StringBuilder(mLocalChatRecordPath);
        PlayerPath.Append(playerid);
        PlayerPath.Append(txt);
        String P_Path = PlayerPath.ToString();

        if (File.Exists(P_Path))
        {
            File.Delete(P_Path);
        }
    }

    /// <summary>
    /// Deletes the chat file of each contact in LinkmanItemDict and empties both collections;
    /// LinkmanRefresh then truncates an existing contact book to nothing.
    /// </summary>
    public void DeleteLinkmanAll()
    {
        Dictionary<int, LinkmanItem>.Enumerator it = LinkmanItemDict.GetEnumerator();
        while(it.MoveNext())
        {
            LinkmanItem li = it.Current.Value;
            StringBuilder PlayerPath = new StringBuilder(mLocalChatRecordPath);
            PlayerPath.Append(li.PlayerID);
            PlayerPath.Append(txt);
            String P_Path = PlayerPath.ToString();

            if (File.Exists(P_Path))
            {
                File.Delete(P_Path);
            }
        }
        LinkmanItemDict.Clear();
        LinkmanIDList.Clear();
        LinkmanRefresh();
        ReceiveCount = 0;
    }

    /// <summary>
    /// Returns true only when a conversation is open with PlayerID; a false result also clears the
    /// open-conversation state.
    /// </summary>
    private bool CheckReadNow(int PlayerID)
    {
        if (isChatNow && PlayerID == ChatPlayerNow)
        {
            return true;
        }
        else
        {
            isChatNow = false;
            ChatPlayerNow = 0;
            return false;
        }
    }

    public int GetNotReadChatNum()
    {
        return NotReadChatNum;
    }

    /// <summary>
    /// Reloads every contact's history from disk before answering, which also refreshes the elapsed
    /// times in the headers and prunes non-friends. Returns an empty string for an unknown player.
    /// </summary>
    public String GetPrivateChatContent(int PlayerID)
    {
        LoadLocalChatRecord();
        if (PrivateChatRecord.ContainsKey(PlayerID))
        {
            return PrivateChatRecord[PlayerID].Content;
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Appends one formatted message to the in-memory record. A new ChatContent's Content starts as
    /// null, and null plus a string gives that string.
    /// </summary>
    private void AddOnePrivateChatRecord(int PlayerID, string content)
    {
        if (!PrivateChatRecord.ContainsKey(PlayerID))
        {
            PrivateChatRecord.Add(PlayerID, new ChatContent());
        }

        PrivateChatRecord[PlayerID].ChatItems.Add(content);
        PrivateChatRecord[PlayerID].Content += content;
        // Past CHAT_VIEW_COUNT items, the oldest is cut from the front of Content by its length;
        // for example, Content 'A\nB\n' with first item 'A\n' becomes 'B\n'.
        if (PrivateChatRecord[PlayerID].ChatItems.Count > GameDefine.CHAT_VIEW_COUNT)
        {
            string cons = PrivateChatRecord[PlayerID].Content;
            cons = cons.Remove(0, PrivateChatRecord[PlayerID].ChatItems[0].Length);
            PrivateChatRecord[PlayerID].Content = cons;
            PrivateChatRecord[PlayerID].ChatItems.RemoveAt(0);
        }
    }

    /// <summary>
    /// Sends a broadcast only after three checks, each of which shows a prompt and returns false on
    /// failure. The text must be non-empty and not equal to text 100115, its
    /// Helper.GetStringCharLength must be within CHAT_BROAD_LENGTH, and goods 99001 must have a
    /// positive count.
    /// </summary>
    public bool SendUserBroad(string broadContext)
    {
        if (string.IsNullOrEmpty(broadContext) || broadContext == LanguageConfig.GetText(100115))
        {
            UIHelper.PopPromptMessage(100127, DataStyle.TextType.None);
            return false;
        }
        if (Helper.GetStringCharLength(broadContext) > GameDefine.CHAT_BROAD_LENGTH)
        {
            UIHelper.PopPromptMessage(100126, DataStyle.TextType.None);
            return false;
        }

        if (mGameData.GetUserGoodsInfo(99001).Num <= 0)
        {
            UIHelper.PopPromptMessage(100136, DataStyle.TextType.None);
            return false;
        }

        // The language is sent as the enum's name, the same string that HasOneSendUserBroad
        // compares against.
        mNetBroad.SendUserBroad(GetBroadLanguage().ToString(), broadContext); 
        return true;
    }

    /// <summary>
    /// The language broadcasts are tagged with, sent, asked for and compared by.
    /// </summary>
    public static DataStyle.ELanguage GetBroadLanguage()
    {
        DataStyle.ELanguage ltype = GameData.LanguageType;
        // Broadcasts are tagged with China for both China and TChina.
        if (ltype == DataStyle.ELanguage.TChina)
        {
            ltype = DataStyle.ELanguage.China;
        }
        return ltype;
    }

    public void SendUserBroadOK(CntChatShareInfo Info)
    {
        mGameData.AddOneBroadInfo(Info);
        mGameData.BroadInfoSort();
        mUIMain.OnOperateOK();
    }

    public void SendUserBroadFail(string err)
    {
        mUIMain.OnOperateFail(err);
    }

    /// <summary>
    /// Ignores broadcasts tagged with another language; all others are stored, re-sorted and
    /// announced to the chat UI.
    /// </summary>
    public void HasOneSendUserBroad(CntChatShareInfo Info)
    {
        if (Info.LangType != GetBroadLanguage().ToString())
        {
            return;
        }
        mGameData.AddOneBroadInfo(Info);
        mGameData.BroadInfoSort();

        UIModuleManager.GetChatUIManager().OnHaveOneBoard();
    }

    public void HasOneDeleteUserBroad(long broadid)
    {
        mGameData.DeleteOneBroadInfo(broadid);

        UIModuleManager.GetChatUIManager().RefreshPanelPart(DataStyle.PanelShowPart.Part_1);
    }

    /// <summary>
    /// Unlike the send methods, a rejection here shows no prompt; the caller only gets false.
    /// </summary>
    public bool CommentUserBroad(long broadid, string commentContext)
    {        
        if (commentContext == LanguageConfig.GetText(100115) || commentContext == string.Empty)
        {
            return false;
        }
        mNetBroad.CommentUserBroad(broadid, commentContext);
        return true;
    }

    /// <summary>
    /// Mirrors a confirmed comment locally by raising the count, which stops at MessageMaxCount; an
    /// unknown broadcast returns without notifying the UI.
    /// </summary>
    public void CommentUserBroadOK(long BroadID)
    {
        if (!mGameData.UserBroadInfoDic.ContainsKey(BroadID))
        {
            return;
        }

        if (mGameData.UserBroadInfoDic[BroadID].C_CommentCount < GameDefine.MessageMaxCount)
        {
            mGameData.UserBroadInfoDic[BroadID].C_CommentCount++;
        }
        mUIMain.OnOperateOK();
    }

    /// <summary>
    /// Applies the same count rule for a comment pushed by the server, with no UI callback.
    /// </summary>
    public void BroadHasOneComment(long BroadID)
    {
        if (mGameData.UserBroadInfoDic == null || !mGameData.UserBroadInfoDic.ContainsKey(BroadID))
        {
            return;
        }

        if (mGameData.UserBroadInfoDic[BroadID].C_CommentCount < GameDefine.MessageMaxCount)
        {
            mGameData.UserBroadInfoDic[BroadID].C_CommentCount++;
        }
    }

    public void CommentUserBroadFail(string err)
    {
        mUIMain.OnOperateFail(err);
    }

    public void GetUserBroadComment( long broadid, byte pageno)
    {
        mNetBroad.GetUserBroadComment(broadid, pageno);
    }

    public void GetUserBroadCommentOK(long broadid, byte pageno, byte totalpage, PtCntUserBroadCommentList commentlist)
    {
        mGameData.Receive_MyUserBroadCommentInfo(broadid, ref commentlist);
        mUIMain.OnOperateOK();
    }

    public void GetUserBroadCommentFail(string err)
    {
        mUIMain.OnOperateFail(err);
    }

    /// <summary>
    /// Checks the text the same way as SendUserBroad, with limit CHAT_PRIVATE_LENGTH, then refuses
    /// offline targets. targetuserid must be in UserFriendsInfoDic, or the indexer throws.
    /// </summary>
    public bool SendPrivateChat(int targetuserid, string chatmsg)
    {
        if (chatmsg == LanguageConfig.GetText(100115) || chatmsg == string.Empty)
        {
            UIHelper.PopPromptMessage(100127, DataStyle.TextType.None);
            return false;
        }
        if (Helper.GetStringCharLength(chatmsg) > GameDefine.CHAT_PRIVATE_LENGTH)
        {
            UIHelper.PopPromptMessage(100126, DataStyle.TextType.None);
            return false;
        }

        if (mGameData.UserFriendsInfoDic[targetuserid].C_IsOnline == 0)
        {
            UIHelper.PopPromptMessage(100131, DataStyle.TextType.None);
            return false;
        }
        mNetChat.PrivateChat(targetuserid, chatmsg);
        return true;
    }

    /// <summary>
    /// Stores the sent message with SendorRec 0 before formatting it, so the file and contact entry
    /// are updated first; formatting with Local_Time gives an elapsed time of about zero.
    /// </summary>
    public void SendPrivateChatOK(int targetuserid, string targetrolename,  string chatmsg)
    {
        ChatRecordSaveToLocal(0, targetuserid, targetrolename, chatmsg);
        chatmsg = ChatContenProcess(0, targetuserid, chatmsg, mGameTimeManager.Local_Time);
        AddOnePrivateChatRecord(targetuserid, chatmsg);

        mUIMain.OnOperateOK();
    }

    public void SendPrivateChatFail(string err)
    {
        mUIMain.OnOperateFail(err);
    }

    /// <summary>
    /// Follows the same path as a sent message but with SendorRec 1, so the unread count is already
    /// updated when the chat UI is notified.
    /// </summary>
    public void HaveOnePrivateChat(int senduserid, string sendrolename, string chatmsg)
    {
        ChatRecordSaveToLocal(1, senduserid, sendrolename, chatmsg);
        chatmsg = ChatContenProcess(1, senduserid, chatmsg, mGameTimeManager.Local_Time);
        AddOnePrivateChatRecord(senduserid, chatmsg);
        UIModuleManager.GetChatUIManager().OnHaveOnePrivateChat(senduserid);
    }

    /// <summary>
    /// Builds the display text: a header holding the name and elapsed time, then a line indented by
    /// two spaces holding the coloured content. When SendorRec is above 0 it uses the friend's
    /// RoleName, which requires GetOneFriendsInfo to return an entry. The elapsed time is fixed at
    /// formatting; a message 90 seconds old, for example, gets Helper's string for 90 followed by
    /// text 100117.
    /// </summary>
    public string ChatContenProcess(byte SendorRec, int PlayerID, string Content, DateTime SendTime)
    {
        StringBuilder allRet = new StringBuilder();

        CntUserShareInfo fInfo = mGameData.GetOneFriendsInfo(PlayerID);
        string name_ret;
        string time = Helper.IntSecondsToSingleDHString((int)(mGameTimeManager.Local_Time - SendTime).TotalSeconds) + LanguageConfig.GetText(100117);

        if (SendorRec > 0)
        {
            name_ret = string.Format(GameDefine.CHAT_OTHERNAME_COLOR, fInfo.RoleName, time);
        }
        else
        {
            name_ret = string.Format(GameDefine.CHAT_MYNAME_COLOR, mGameData.PlayerName, time);
        }
        Content = string.Format(GameDefine.CHAT_TEXT_COLOR, Content);
        allRet.Append(name_ret);
        allRet.Append("\n");
        allRet.Append("  ");
        allRet.Append(Content);
        allRet.Append("\n");
        return allRet.ToString();
    }

    /// <summary>
    /// Validates the body the same way as SendPrivateChat, with limit CHAT_EMAIL_LENGTH, then sends
    /// it with an empty attachment list; the title is not checked.
    /// </summary>
    public bool SendMail(int targetuserid, string title, string context)
    {
        if (context == LanguageConfig.GetText(100115) || context == string.Empty)
        {
            UIHelper.PopPromptMessage(100127, DataStyle.TextType.None);
            return false;
        }
        if (Helper.GetStringCharLength(context) > GameDefine.CHAT_EMAIL_LENGTH)
        {
            UIHelper.PopPromptMessage(100126, DataStyle.TextType.None);
            return false;
        }
        
        PtCntMailAttachSendList attachList = new PtCntMailAttachSendList();

        mNetMail.SendMail(targetuserid, title, context, attachList);
        return true;
    }

    public void SendMailOk()
    {
        mUIMain.OnOperateOK();
    }

    public void SendMailFail(string err)
    {
        mUIMain.OnOperateFail(err);
    }

    public void HasReceiveOneMail(CntChatShareInfo Info)
    {
        mGameData.AddOneMailInfo(Info);
        mGameData.MailInfoSort();
        UIModuleManager.GetChatUIManager().HasReceiveOneMail();
    }

    /// <summary>
    /// Unknown or already-read mails are ignored; otherwise the mail is marked read locally before
    /// the server is told.
    /// </summary>
    public void ReadMail(long mailid)
    {
        if (!mGameData.UserMailInfoDic.ContainsKey(mailid))
        {
            return;
        }

        if (mGameData.UserMailInfoDic[mailid].IsReaded > 0)
        {
            return;
        }

        mGameData.HaveMailReaded(mailid);

        mNetMail.ReadMail(mailid);
    }

    /// <summary>
    /// Only sends the request; DeleteMailOK removes the local copy once the server confirms.
    /// </summary>
    public bool DeleteMail(long mailid)
    {
        if (!mGameData.UserMailInfoDic.ContainsKey(mailid))
        {
            return false;
        }
        mNetMail.DelMail(mailid);

        return true;
    }

    public void DeleteMailOK(long mailid)
    {
        mGameData.DeleteOneMailInfo(mailid);
        mUIMain.OnOperateOK();
    }

    public void DeleteMailFail(string err)
    {
        mUIMain.OnOperateFail(err);
    }
}

/// <summary>
/// One stored chat line, or a contact's latest message. SendorRec is 0 for sent and 1 for received,
/// and LinkmanInit and ReceiveLinkmanRecord set HadRead to whether the unread count is zero.
/// </summary>
public class ChatItem
{
    public DateTime Time;
    public bool HadRead;
    public byte SendorRec;
    public int PlayerID;
    public string Content;
}

/// <summary>
/// Display form of one conversation: the formatted messages in order, with Content holding their
/// concatenation.
/// </summary>
public class ChatContent
{
    public List<string> ChatItems;
    public string Content;
    public ChatContent() {
        ChatItems = new List<string>();
    }
}

/// <summary>
/// One contact entry; Record is the exact contact-book line that LinkmanRefresh writes back.
/// </summary>
public class LinkmanItem
{
    public int PlayerID;
    public int NotReadCount;
    public string Record;
    public ChatItem chatitem;
}
