// Stand-in for the game's social servers: player search, friends and their requests, house visits
// and likes, chat, broadcasts, mail and the profile, between the players this server keeps. What
// one player sends reaches the other's state, and the other's link when that player is online.
using System;
using System.Collections.Generic;
using protocol;
using VirtualWorld;

namespace GameServer
{
    public class Social
    {
        // Error codes sent in PtKeyValueInfo.Value.
        public const string ERR_NO_PLAYER = "10041";
        public const string ERR_NO_MAIL = "10042";
        public const string ERR_FRIEND = "10064";

        private const int BONUS_GOODS_ID = 6001;
        private const int BONUS_ACTION_FORCE = 10;
        private const int INVITE_AWARD_GOLD = 1000;
        private const int HORN_GOODS_ID = 99001;
        private const int RENAME_GOODS_ID = 99004;
        private const int CATCHLINE_GOLD = 100;

        private long m_NextMailID = 1;
        private readonly Dictionary<long, List<PtCntUserBroadCommentInfo>> m_Comments = new Dictionary<long, List<PtCntUserBroadCommentInfo>>();

        private readonly Server m_Server;
        private readonly Gateway m_Gateway;

        public Social(Server server, Gateway gateway)
        {
            m_Server = server;
            m_Gateway = gateway;
        }

        public bool Handle(Link link, short cmd, OutStream os)
        {
            if (link.Session == null)
            {
                return false;
            }
            Player p = link.Session.Player;
            switch (cmd)
            {
                case 1527:
                    {
                        string requestfor = os.ReadString();
                        PtIntList targets;
                        METHODS.PtIntList_Read(os, out targets);
                        RequestSomeUserData(link, requestfor, targets);
                    }
                    return true;
                case 1738:
                    os.ReadInt();
                    os.ReadByte();
                    os.ReadByte();
                    os.ReadByte();
                    SearchPlayer(link, p, os.ReadString());
                    return true;
                case 2101: GoHome(link, p); return true;
                case 2104: VisitFriend(link, p, os.ReadInt(), os.ReadByte(), os.ReadShort()); return true;
                case 1967:
                    {
                        byte updownType = os.ReadByte();
                        string uploadFor = os.ReadString();
                        string fileName = os.ReadString();
                        PtByteList fileContext;
                        METHODS.PtByteList_Read(os, out fileContext);
                        UploadFile(link, p, updownType, uploadFor, fileName, fileContext);
                    }
                    return true;
                case 3202: SetCatchline(link, p, os.ReadString(), os.ReadString()); return true;
                case 3203: ChangeRoleName(link, p, os.ReadString()); return true;
                case 3204:
                    {
                        PtUserRoleModifyInfo rolemodify;
                        METHODS.PtUserRoleModifyInfo_Read(os, out rolemodify);
                        ModifyRoleInfo(link, p, rolemodify);
                    }
                    return true;
                case 3222: RequestChangeRolePhoto(link, p, os.ReadString()); return true;
                case 3201: SetInviteCode(link, p, os.ReadString()); return true;
                case 3224: PraiseHouse(link, p, os.ReadInt()); return true;
                case 3801: SendUserBroad(link, p, os.ReadString(), os.ReadString()); return true;
                case 3802: CommentUserBroad(link, p, os.ReadLong(), os.ReadString()); return true;
                case 3803: GetUserBroadComment(link, os.ReadLong(), os.ReadByte()); return true;
                case 4000: WorldChat(link, p, os.ReadString(), os.ReadString()); return true;
                case 4001: PrivateChat(link, p, os.ReadInt(), os.ReadString()); return true;
                case 4201: GetMyMail(link, p, os.ReadLong()); return true;
                case 4202: DelMail(link, p, os.ReadLong()); return true;
                case 4204: ReadMail(p, os.ReadLong()); return true;
                case 4205:
                    {
                        int targetuserid = os.ReadInt();
                        string title = os.ReadString();
                        string context = os.ReadString();
                        PtCntMailAttachSendList attachsendlist;
                        METHODS.PtCntMailAttachSendList_Read(os, out attachsendlist);
                        SendMail(link, p, targetuserid, title, context, attachsendlist);
                    }
                    return true;
                case 3401: ApplyFriend(link, p, os.ReadInt()); return true;
                case 3402: AuditFriendApply(link, p, os.ReadInt(), os.ReadByte()); return true;
                case 3403: DelFriend(link, p, os.ReadInt()); return true;
                case 3404: VisitInvite(p, os.ReadInt(), 3514); return true;
                case 3405: VisitInvite(p, os.ReadInt(), 3515); return true;
                case 3406: GetVisitListInHouse(link, os.ReadInt()); return true;
                case 3407: RoomBonusGoods(link, p, os.ReadInt(), os.ReadInt(), os.ReadString()); return true;
            }
            return false;
        }

        private void Reply(Link link, InStream s)
        {
            m_Gateway.Reply(link, s.GetByteStream());
        }

        /// <summary>
        /// Sends to the player's link when the player is online.
        /// </summary>
        private void Push(Player p, InStream s)
        {
            Link link = m_Gateway.LinkOf(p);
            if (link != null)
            {
                m_Gateway.Reply(link, s.GetByteStream());
            }
        }

        /// <summary>
        /// Sends the player a message of one int, when the player is online.
        /// </summary>
        private void Tell(Player p, short cmd, int value)
        {
            InStream n = new InStream();
            n.WriteShort(cmd);
            n.WriteInt(value);
            Push(p, n);
        }

        private void Fail(Link link, short cmd, string code, params object[] echo)
        {
            InStream s = new InStream();
            s.WriteShort(cmd);
            METHODS.PtKeyValueInfo_Write(s, Gateway.Error("UserID", code));
            foreach (object o in echo)
            {
                if (o is int)
                {
                    s.WriteInt((int)o);
                }
                else if (o is byte)
                {
                    s.WriteByte((byte)o);
                }
                else if (o is short)
                {
                    s.WriteShort((short)o);
                }
                else if (o is long)
                {
                    s.WriteLong((long)o);
                }
                else
                {
                    s.WriteString((string)o);
                }
            }
            Reply(link, s);
            Server.Log("social: request " + cmd + " refused " + code);
        }

        /// <summary>
        /// RS2C_SearchPlayerOK with the player of that user number or role name.
        /// </summary>
        private void SearchPlayer(Link link, Player me, string matchsearch)
        {
            int userid;
            Player p = int.TryParse(matchsearch, out userid) ? m_Server.Accounts.FindByUserID(userid) : m_Server.Accounts.FindByRoleName(matchsearch);
            if (p == null)
            {
                Fail(link, 1743, ERR_NO_PLAYER);
                return;
            }
            PtSearchedUserInfo u = new PtSearchedUserInfo();
            u.UserID = p.UserID;
            u.RoleName = p.RoleName;
            u.HouseNo = p.HouseNo;
            u.MemberExpireTime = Data.Expired();
            u.Gender = p.Gender;
            u.Birthday = p.Birthday;
            u.C_Age = p.Age;
            u.Icon = p.Icon;
            u.Level = p.Level;
            u.RacingRoleItemID = p.RacingRoleID;
            u.C_IsOnline = (byte)(m_Gateway.LinkOf(p) != null ? 1 : 0);
            PtSearchedUserList list = new PtSearchedUserList();
            list.Add(u);
            InStream s = new InStream();
            s.WriteShort(1742);
            METHODS.PtSearchedUserList_Write(s, list);
            s.WriteByte(0);
            s.WriteByte(0);
            Reply(link, s);
        }

        /// <summary>
        /// BS2C_HaveFriendLogin / BS2C_HaveFriendLogout to the player's friends online.
        /// </summary>
        public void TellFriends(Player me, bool online)
        {
            foreach (Player f in m_Gateway.OnlinePlayers())
            {
                if (me.Friends.ContainsKey(f.UserID))
                {
                    Tell(f, (short)(online ? 3512 : 3513), me.UserID);
                }
            }
        }

        /// <summary>
        /// The request becomes a friend-application log of the other player (BS2C_HasAddOneGameLog
        /// when online), which that player audits.
        /// </summary>
        private void ApplyFriend(Link link, Player me, int frienduserid)
        {
            Player f = m_Server.Accounts.FindByUserID(frienduserid);
            if (f == null || f == me || me.Friends.ContainsKey(frienduserid))
            {
                Fail(link, 3502, f == null ? ERR_NO_PLAYER : ERR_FRIEND, frienduserid);
                return;
            }
            f.GameLogs.RemoveAll(l => l.LogType == EnumGameLogType.EGLT_FriendApply && l.RelatedUserID == me.UserID);
            InStream s = new InStream();
            s.WriteShort(3503);
            s.WriteInt(frienduserid);
            Reply(link, s);
            AddGameLog(f, me, EnumGameLogType.EGLT_FriendApply, EnumGameLogContext.EGLC_FriendApply);
            Server.Log("social: " + me.RoleName + " asks " + f.RoleName + " to be friends");
        }

        /// <summary>
        /// A log of the owner about the related player; an online owner is told
        /// (BS2C_HasAddOneGameLog).
        /// </summary>
        private void AddGameLog(Player owner, Player related, EnumGameLogType type, EnumGameLogContext context)
        {
            PtCntUserGameLogInfo log = new PtCntUserGameLogInfo();
            log.LogType = type;
            log.RelatedUserID = related.UserID;
            log.RelatedMemberExpireTime = Data.Expired();
            log.RelatedRoleName = related.RoleName;
            log.RelatedGender = related.Gender;
            log.RelatedIcon = related.Icon;
            log.RelatedLevel = related.Level;
            log.LogTime = Player.Time(DateTime.Now);
            log.LogContext = context;
            log.LogParam = string.Empty;
            log.CommentMsg = string.Empty;
            owner.GameLogs.Add(log);
            InStream n = new InStream();
            n.WriteShort(3702);
            METHODS.PtCntUserGameLogInfo_Write(n, log);
            Push(owner, n);
        }

        /// <summary>
        /// BS2C_AuditFriendApplyOK; agreeing (1) makes both friends and tells both
        /// (BS2C_NotifyAddFriend).
        /// </summary>
        private void AuditFriendApply(Link link, Player me, int applyuserid, byte auditresult)
        {
            Player f = m_Server.Accounts.FindByUserID(applyuserid);
            int removed = me.GameLogs.RemoveAll(l => l.LogType == EnumGameLogType.EGLT_FriendApply && l.RelatedUserID == applyuserid);
            if (f == null || removed == 0)
            {
                Fail(link, 3504, f == null ? ERR_NO_PLAYER : ERR_FRIEND, applyuserid, auditresult);
                return;
            }
            InStream s = new InStream();
            s.WriteShort(3505);
            s.WriteInt(applyuserid);
            s.WriteByte(auditresult);
            Reply(link, s);
            if (auditresult != 1)
            {
                return;
            }
            DateTime now = DateTime.Now;
            me.Friends[f.UserID] = now;
            f.Friends[me.UserID] = now;
            InStream mine = new InStream();
            mine.WriteShort(3506);
            METHODS.PtCntUserFriendInfo_Write(mine, Data.FriendInfo(f, now, m_Gateway.LinkOf(f) != null));
            Reply(link, mine);
            InStream theirs = new InStream();
            theirs.WriteShort(3506);
            METHODS.PtCntUserFriendInfo_Write(theirs, Data.FriendInfo(me, now, true));
            Push(f, theirs);
            Server.Log("social: " + me.RoleName + " and " + f.RoleName + " are friends");
        }

        private void DelFriend(Link link, Player me, int frienduserid)
        {
            Player f = m_Server.Accounts.FindByUserID(frienduserid);
            if (f == null || !me.Friends.Remove(frienduserid))
            {
                Fail(link, 3509, ERR_FRIEND, frienduserid);
                return;
            }
            f.Friends.Remove(me.UserID);
            InStream s = new InStream();
            s.WriteShort(3510);
            s.WriteInt(frienduserid);
            Reply(link, s);
            Tell(f, 3511, me.UserID);
        }

        /// <summary>
        /// An invite to visit (LS2C_OneInviteYouToVisit) or its refusal (LS2C_OneRefuseYourVisitInvite)
        /// goes to the friend; the sender gets no reply.
        /// </summary>
        private void VisitInvite(Player me, int frienduserid, short cmd)
        {
            Player f = m_Server.Accounts.FindByUserID(frienduserid);
            if (f == null || !me.Friends.ContainsKey(frienduserid))
            {
                return;
            }
            InStream n = new InStream();
            n.WriteShort(cmd);
            n.WriteInt(me.UserID);
            n.WriteString(me.RoleName);
            Push(f, n);
        }

        /// <summary>
        /// LS2C_GetVisitListInHouseOK: the online players visiting that house now.
        /// </summary>
        private void GetVisitListInHouse(Link link, int owneruserid)
        {
            PtVisitUserList list = new PtVisitUserList();
            foreach (Player p in m_Gateway.OnlinePlayers())
            {
                if (p.VisitingUserID == owneruserid && p.UserID != owneruserid)
                {
                    list.Add(VisitUser(p));
                }
            }
            InStream s = new InStream();
            s.WriteShort(3517);
            s.WriteInt(owneruserid);
            METHODS.PtVisitUserList_Write(s, list);
            s.WriteInt(0);
            s.WriteByte(1);
            Reply(link, s);
        }

        private static PtVisitUserInfo VisitUser(Player p)
        {
            PtVisitUserInfo v = new PtVisitUserInfo();
            v.UserID = p.UserID;
            v.HouseNo = p.HouseNo;
            v.MemberExpireTime = Data.Expired();
            v.RoleName = p.RoleName;
            v.Gender = p.Gender;
            v.Icon = p.Icon;
            v.Level = p.Level;
            return v;
        }

        /// <summary>
        /// Gives one of the owner's bonus goods to a visitor: the visitor gains action force, is told
        /// (LS2C_RoomOwnerBonusGoods) and gets the updated role.
        /// </summary>
        private void RoomBonusGoods(Link link, Player me, int targetuserid, int goodsid, string uniqueid)
        {
            Player f = m_Server.Accounts.FindByUserID(targetuserid);
            Goods goods = me.GoodsBag.Find(g => g.GoodsID == goodsid && g.Num > 0);
            if (f == null || goodsid != BONUS_GOODS_ID || goods == null || f.VisitingUserID != me.UserID)
            {
                Fail(link, 3521, f == null ? ERR_NO_PLAYER : ERR_FRIEND, targetuserid, goodsid, uniqueid);
                return;
            }
            m_Gateway.Mall.TakeGoods(link, me, goods, 1);
            f.ActionForce += BONUS_ACTION_FORCE;
            InStream s = new InStream();
            s.WriteShort(3522);
            s.WriteInt(targetuserid);
            s.WriteInt(BONUS_ACTION_FORCE);
            Reply(link, s);
            InStream n = new InStream();
            n.WriteShort(3523);
            n.WriteInt(me.UserID);
            n.WriteInt(goodsid);
            n.WriteInt(BONUS_ACTION_FORCE);
            Push(f, n);
            Link visitor = m_Gateway.LinkOf(f);
            if (visitor != null)
            {
                m_Gateway.Mall.SendRole(visitor, f);
            }
            AddGameLog(f, me, EnumGameLogType.EGLT_Event, EnumGameLogContext.EGLC_GiveActionForce);
        }

        /// <summary>
        /// LS2C_VisitFriendOK_Send1, _Send3, _SendOver with the host's role and cars; the host is told
        /// (LS2C_OneFriendVisitIn).
        /// </summary>
        private void VisitFriend(Link link, Player me, int visiteduserid, byte isreturnvisit, short forcommentid)
        {
            Player f = m_Server.Accounts.FindByUserID(visiteduserid);
            if (f == null || f == me)
            {
                Fail(link, 2105, ERR_NO_PLAYER, visiteduserid, isreturnvisit, forcommentid);
                return;
            }
            me.VisitingUserID = f.UserID;
            SendUserData(link, f, 2106, 2191, 2108, isreturnvisit, forcommentid, null);
            InStream n = new InStream();
            n.WriteShort(2328);
            METHODS.PtVisitUserInfo_Write(n, VisitUser(me));
            Push(f, n);
            Server.Log("social: " + me.RoleName + " visits " + f.RoleName);
        }

        /// <summary>
        /// The Send1, Send3, SendOver series of a visit (requestfor null) or of a role look-up.
        /// </summary>
        private void SendUserData(Link link, Player f, short send1, short send3, short sendOver, byte isreturnvisit, short forcommentid, string requestfor)
        {
            PtCntUserRoleInfo role = Login.RoleInfo(f);
            InStream s1 = new InStream();
            s1.WriteShort(send1);
            s1.WriteInt(f.UserID);
            s1.WriteInt(f.UserID);
            METHODS.PtCntUserRoleInfo_Write(s1, role);
            Reply(link, s1);
            InStream s3 = new InStream();
            s3.WriteShort(send3);
            s3.WriteInt(f.UserID);
            s3.WriteInt(f.UserID);
            s3.WriteByte(0);
            METHODS.PtCntUserCarList_Write(s3, role.CarList);
            Reply(link, s3);
            InStream over = new InStream();
            over.WriteShort(sendOver);
            over.WriteInt(f.UserID);
            if (requestfor == null)
            {
                over.WriteByte(isreturnvisit);
                over.WriteShort(forcommentid);
                over.WriteInt(f.UserID);
            }
            else
            {
                over.WriteInt(f.UserID);
                over.WriteString(requestfor);
            }
            Reply(link, over);
        }

        /// <summary>
        /// LS2C_RequestSomeUserDataOK series for each player asked for.
        /// </summary>
        private void RequestSomeUserData(Link link, string requestfor, PtIntList targets)
        {
            for (int i = 0; i < targets.Count; i++)
            {
                Player f = m_Server.Accounts.FindByUserID((int)targets[i]);
                if (f == null)
                {
                    InStream s = new InStream();
                    s.WriteShort(1528);
                    METHODS.PtKeyValueInfo_Write(s, Gateway.Error("UserID", ERR_NO_PLAYER));
                    s.WriteString(requestfor);
                    METHODS.PtIntList_Write(s, targets);
                    Reply(link, s);
                    return;
                }
                SendUserData(link, f, 1529, 2193, 1530, 0, 0, requestfor);
            }
        }

        /// <summary>
        /// LS2C_GoHomeOK; the host is told (LS2C_OneFriendVisitOut).
        /// </summary>
        private void GoHome(Link link, Player me)
        {
            Player f = m_Server.Accounts.FindByUserID(me.VisitingUserID);
            me.VisitingUserID = 0;
            InStream s = new InStream();
            s.WriteShort(2103);
            METHODS.EnumRoleActState_Write(s, EnumRoleActState.ERAS_InHome);
            s.WriteInt(me.UserID);
            s.WriteByte(1);
            Reply(link, s);
            if (f != null)
            {
                Tell(f, 2329, me.UserID);
            }
        }

        /// <summary>
        /// LS2C_PraiseHouseOK: once a day per house; the host is told its new count
        /// (LS2C_MyHousePraisedTimesChanged).
        /// </summary>
        private void PraiseHouse(Link link, Player me, int visiteduserid)
        {
            Player f = m_Server.Accounts.FindByUserID(visiteduserid);
            DateTime last;
            if (f == null || f == me || (me.PraisedHouses.TryGetValue(visiteduserid, out last) && last.Date == DateTime.Now.Date))
            {
                Fail(link, 3318, f == null ? ERR_NO_PLAYER : ERR_FRIEND, visiteduserid);
                return;
            }
            me.PraisedHouses[visiteduserid] = DateTime.Now;
            f.HousePraisedTimes++;
            InStream s = new InStream();
            s.WriteShort(3319);
            s.WriteInt(visiteduserid);
            s.WriteInt(f.HousePraisedTimes);
            s.WriteInt(0);
            s.WriteInt(0);
            Reply(link, s);
            Tell(f, 3320, f.HousePraisedTimes);
            AddGameLog(f, me, EnumGameLogType.EGLT_Event, EnumGameLogContext.EGLC_PraiseHouse);
            Server.Log("social: " + me.RoleName + " likes the house of " + f.RoleName);
        }

        /// <summary>
        /// LS2C_SetInviteCodeOK: the code is another player's (their user number); it is taken once,
        /// brings gold and counts for its owner's invite award.
        /// </summary>
        private void SetInviteCode(Link link, Player me, string invitecode)
        {
            int userid;
            Player f = int.TryParse(invitecode, out userid) ? m_Server.Accounts.FindByUserID(userid) : null;
            if (f == null || f == me || me.UsedInviteCode.Length > 0)
            {
                Fail(link, 3302, f == null ? ERR_NO_PLAYER : ERR_FRIEND, invitecode);
                return;
            }
            me.UsedInviteCode = invitecode;
            f.InviteCodeUsedNum++;
            me.Gold += INVITE_AWARD_GOLD;
            m_Gateway.Mall.SendRole(link, me);
            Server.Log("social: " + me.RoleName + " uses the invite code of " + f.RoleName + ", used " + f.InviteCodeUsedNum + " times");
            InStream s = new InStream();
            s.WriteShort(3303);
            s.WriteString(invitecode);
            s.WriteInt(0);
            s.WriteInt(INVITE_AWARD_GOLD);
            s.WriteInt(0);
            METHODS.PtCntUserGoodsList_Write(s, new PtCntUserGoodsList());
            Reply(link, s);
        }

        /// <summary>
        /// CS2C_SendUserBroadOK: a post on the board costs one horn; every other player online gets it
        /// (CS2C_HasOneSendUserBroad).
        /// </summary>
        private void SendUserBroad(Link link, Player me, string langType, string broadContext)
        {
            Goods horn = me.GoodsBag.Find(g => g.GoodsID == HORN_GOODS_ID && g.Num > 0);
            if (horn == null || broadContext.Length == 0)
            {
                Fail(link, 3902, Mall.ERR_NOT_OWNED, langType, broadContext);
                return;
            }
            m_Gateway.Mall.TakeGoods(link, me, horn, 1);
            PtCntUserBroadInfo b = new PtCntUserBroadInfo();
            b.BroadID = m_Server.Broads.Count + 1;
            b.LangType = langType;
            b.SendUserID = me.UserID;
            b.SendRoleName = me.RoleName;
            b.SendMemberExpireTime = Data.Expired();
            b.SendGender = me.Gender;
            b.SendIcon = me.Icon;
            b.SendLevel = me.Level;
            b.BroadContext = broadContext;
            b.SendTime = Player.Time(DateTime.Now);
            b.State = 1;
            b.StateChangeTime = b.SendTime;
            b.SetTopTime = b.SendTime;
            m_Server.Broads.Add(b);
            m_Comments[b.BroadID] = new List<PtCntUserBroadCommentInfo>();
            InStream s = new InStream();
            s.WriteShort(3903);
            METHODS.PtCntUserBroadInfo_Write(s, b);
            Reply(link, s);
            PushOthers(me, 3904, n => METHODS.PtCntUserBroadInfo_Write(n, b));
            Server.Log("social: " + me.RoleName + " posts on the board");
        }

        /// <summary>
        /// Sends a message to every player online but me.
        /// </summary>
        private void PushOthers(Player me, short cmd, Action<InStream> write)
        {
            foreach (Player p in m_Gateway.OnlinePlayers())
            {
                if (p != me)
                {
                    InStream n = new InStream();
                    n.WriteShort(cmd);
                    write(n);
                    Push(p, n);
                }
            }
        }

        /// <summary>
        /// CS2C_CommentUserBroadOK; the others online see the count grow (CS2C_HasOneCommentUserBroad).
        /// </summary>
        private void CommentUserBroad(Link link, Player me, long broadid, string commentContext)
        {
            int i = m_Server.Broads.FindIndex(b => b.BroadID == broadid);
            if (i < 0 || commentContext.Length == 0)
            {
                Fail(link, 3910, ERR_NO_PLAYER, broadid, commentContext);
                return;
            }
            PtCntUserBroadInfo broad = m_Server.Broads[i];
            broad.C_CommentCount++;
            m_Server.Broads[i] = broad;
            PtCntUserBroadCommentInfo c = new PtCntUserBroadCommentInfo();
            c.BroadID = broadid;
            c.CommentID = broad.C_CommentCount;
            c.SendUserID = me.UserID;
            c.SendRoleName = me.RoleName;
            c.SendMemberExpireTime = Data.Expired();
            c.SendGender = me.Gender;
            c.SendIcon = me.Icon;
            c.SendLevel = me.Level;
            c.CommentContext = commentContext;
            c.SendTime = Player.Time(DateTime.Now);
            c.State = 1;
            m_Comments[broadid].Add(c);
            InStream s = new InStream();
            s.WriteShort(3911);
            METHODS.PtCntUserBroadCommentInfo_Write(s, c);
            Reply(link, s);
            PushOthers(me, 3912, n => METHODS.PtCntUserBroadCommentInfo_Write(n, c));
        }

        /// <summary>
        /// CS2C_GetUserBroadCommentOK: one page of a post's comments, oldest first.
        /// </summary>
        private void GetUserBroadComment(Link link, long broadid, byte pageno)
        {
            List<PtCntUserBroadCommentInfo> comments;
            if (!m_Comments.TryGetValue(broadid, out comments))
            {
                Fail(link, 3917, ERR_NO_PLAYER, broadid, pageno);
                return;
            }
            PtCntUserBroadCommentList list = new PtCntUserBroadCommentList();
            for (int i = (pageno - 1) * Data.PAGE_SIZE; i >= 0 && i < comments.Count && i < pageno * Data.PAGE_SIZE; i++)
            {
                list.Add(comments[i]);
            }
            InStream s = new InStream();
            s.WriteShort(3916);
            s.WriteLong(broadid);
            s.WriteByte(pageno);
            s.WriteByte((byte)Math.Max(1, (comments.Count + Data.PAGE_SIZE - 1) / Data.PAGE_SIZE));
            METHODS.PtCntUserBroadCommentList_Write(s, list);
            Reply(link, s);
        }

        /// <summary>
        /// CS2C_WorldChatOK; every other player online hears it (CS2C_HaveOneWorldChat).
        /// </summary>
        private void WorldChat(Link link, Player me, string langType, string chatmsg)
        {
            InStream s = new InStream();
            s.WriteShort(4100);
            s.WriteString(langType);
            s.WriteString(chatmsg);
            Reply(link, s);
            PushOthers(me, 4102, n =>
            {
                n.WriteInt(me.UserID);
                n.WriteString(me.RoleName);
                n.WriteString(langType);
                n.WriteString(chatmsg);
            });
        }

        /// <summary>
        /// CS2C_PrivateChatOK when the other player is online, who gets the message
        /// (CS2C_HaveOnePrivateChat).
        /// </summary>
        private void PrivateChat(Link link, Player me, int targetuserid, string chatmsg)
        {
            Player f = m_Server.Accounts.FindByUserID(targetuserid);
            if (f == null || m_Gateway.LinkOf(f) == null || chatmsg.Length == 0)
            {
                Fail(link, 4104, ERR_NO_PLAYER, targetuserid, chatmsg);
                return;
            }
            InStream s = new InStream();
            s.WriteShort(4103);
            s.WriteInt(targetuserid);
            s.WriteString(f.RoleName);
            s.WriteString(chatmsg);
            Reply(link, s);
            InStream n = new InStream();
            n.WriteShort(4105);
            n.WriteInt(me.UserID);
            n.WriteString(me.RoleName);
            n.WriteString(chatmsg);
            Push(f, n);
        }

        /// <summary>
        /// BS2C_SendMailOK: the mail goes into the other player's box, with its attachments taken
        /// from the sender's goods; an online receiver is told (BS2C_HasReceiveOneMail).
        /// </summary>
        private void SendMail(Link link, Player me, int targetuserid, string title, string context, PtCntMailAttachSendList attachsendlist)
        {
            Player f = m_Server.Accounts.FindByUserID(targetuserid);
            bool haveAll = true;
            foreach (PtCntMailAttachSendInfo a in attachsendlist)
            {
                haveAll &= me.GoodsBag.Exists(g => g.GoodsID == a.GoodsID && g.Num >= a.Num && a.Num > 0);
            }
            if (f == null || f == me || context.Length == 0 || !haveAll)
            {
                InStream fail = new InStream();
                fail.WriteShort(4309);
                METHODS.PtKeyValueInfo_Write(fail, Gateway.Error("UserID", ERR_NO_PLAYER));
                fail.WriteInt(targetuserid);
                fail.WriteString(title);
                fail.WriteString(context);
                METHODS.PtCntMailAttachSendList_Write(fail, attachsendlist);
                Reply(link, fail);
                return;
            }
            PtCntUserMailInfo m = new PtCntUserMailInfo();
            m.MailID = m_NextMailID++;
            m.SendUserID = me.UserID;
            m.SendMemberExpireTime = Data.Expired();
            m.SendRoleName = me.RoleName;
            m.SendGender = me.Gender;
            m.SendIcon = me.Icon;
            m.SendLevel = me.Level;
            m.Title = title;
            m.Context = context;
            m.SendTime = Player.Time(DateTime.Now);
            m.AttachList = new PtCntUserMailAttachList();
            foreach (PtCntMailAttachSendInfo a in attachsendlist)
            {
                Goods goods = me.GoodsBag.Find(g => g.GoodsID == a.GoodsID);
                goods.Num -= a.Num;
                if (goods.Num == 0)
                {
                    me.GoodsBag.Remove(goods);
                }
                PtCntUserMailAttachInfo attach = new PtCntUserMailAttachInfo();
                attach.AttachID = (byte)(m.AttachList.Count + 1);
                attach.GoodsID = a.GoodsID;
                attach.UniqueID = a.UniqueID;
                attach.Num = a.Num;
                attach.ExpireTime = string.Empty;
                m.AttachList.Add(attach);
            }
            m.HasAttach = (byte)(m.AttachList.Count > 0 ? 1 : 0);
            f.Mails.Add(m);
            InStream s = new InStream();
            s.WriteShort(4310);
            s.WriteInt(targetuserid);
            Reply(link, s);
            InStream n = new InStream();
            n.WriteShort(4311);
            METHODS.PtCntUserMailInfo_Write(n, m);
            Push(f, n);
            Server.Log("social: " + me.RoleName + " mails " + f.RoleName);
        }

        private void GetMyMail(Link link, Player me, long mailid)
        {
            int i = me.Mails.FindIndex(m => m.MailID == mailid);
            if (i < 0)
            {
                Fail(link, 4304, ERR_NO_MAIL, mailid);
                return;
            }
            InStream s = new InStream();
            s.WriteShort(4303);
            METHODS.PtCntUserMailInfo_Write(s, me.Mails[i]);
            Reply(link, s);
        }

        /// <summary>
        /// C2BS_ReadMail has no reply; the mail is kept as read.
        /// </summary>
        private void ReadMail(Player me, long mailid)
        {
            int i = me.Mails.FindIndex(m => m.MailID == mailid);
            if (i >= 0)
            {
                PtCntUserMailInfo m = me.Mails[i];
                m.IsReaded = 1;
                me.Mails[i] = m;
            }
        }

        private void DelMail(Link link, Player me, long mailid)
        {
            if (me.Mails.RemoveAll(m => m.MailID == mailid) == 0)
            {
                Fail(link, 4305, ERR_NO_MAIL, mailid);
                return;
            }
            InStream s = new InStream();
            s.WriteShort(4306);
            s.WriteLong(mailid);
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_ChangeRoleNameOK: a rename takes one rename card; a name in use fails.
        /// </summary>
        private void ChangeRoleName(Link link, Player me, string newrolename)
        {
            Goods card = me.GoodsBag.Find(g => g.GoodsID == RENAME_GOODS_ID && g.Num > 0);
            if (card == null || newrolename.Length == 0 || m_Server.Accounts.FindByRoleName(newrolename) != null)
            {
                Fail(link, 3305, card == null ? Mall.ERR_NOT_OWNED : Login.ERR_ROLE_NAME_TAKEN, newrolename);
                return;
            }
            m_Gateway.Mall.TakeGoods(link, me, card, 1);
            Server.Log("social: " + me.RoleName + " is now " + newrolename);
            me.RoleName = newrolename;
            InStream s = new InStream();
            s.WriteShort(3306);
            s.WriteString(newrolename);
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_ModifyRoleInfoOK with the changed role.
        /// </summary>
        private void ModifyRoleInfo(Link link, Player me, PtUserRoleModifyInfo rolemodify)
        {
            me.Gender = rolemodify.Gender;
            me.Age = rolemodify.Age;
            me.City = rolemodify.City ?? string.Empty;
            me.Signature = rolemodify.Signature ?? string.Empty;
            InStream s = new InStream();
            s.WriteShort(3308);
            METHODS.PtCntUserRoleInfo_Write(s, Login.RoleInfo(me));
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_SetCatchlineOK: each changed line costs gold.
        /// </summary>
        private void SetCatchline(Link link, Player me, string ready, string overtake)
        {
            int cost = (ready != me.ReadyCatchline ? CATCHLINE_GOLD : 0) + (overtake != me.OverTakeCatchline ? CATCHLINE_GOLD : 0);
            if (cost > me.Gold)
            {
                Fail(link, 3310, Mall.ERR_GOLD, ready, overtake);
                return;
            }
            me.Gold -= cost;
            me.ReadyCatchline = ready;
            me.OverTakeCatchline = overtake;
            m_Gateway.Mall.SendRole(link, me);
            InStream s = new InStream();
            s.WriteShort(3309);
            s.WriteByte(1);
            s.WriteInt(cost);
            s.WriteString(ready);
            s.WriteString(overtake);
            Reply(link, s);
        }

        /// <summary>
        /// UDS2C_UploadFileOK: the file is kept under a name of its own, which the client then asks
        /// to become its portrait.
        /// </summary>
        private void UploadFile(Link link, Player me, byte updownType, string uploadFor, string fileName, PtByteList fileContext)
        {
            string name = me.UserID + "_" + (me.Uploads.Count + 1) + ".jpg";
            byte[] bytes = new byte[fileContext.Count];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)fileContext[i];
            }
            me.Uploads[name] = bytes;
            InStream s = new InStream();
            s.WriteShort(1969);
            s.WriteByte(updownType);
            s.WriteString(uploadFor);
            s.WriteString(name);
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_RequestChangeRolePhotoOK for a file this player uploaded.
        /// </summary>
        private void RequestChangeRolePhoto(Link link, Player me, string newicon)
        {
            if (!me.Uploads.ContainsKey(newicon))
            {
                Fail(link, 3369, ERR_NO_PLAYER, newicon);
                return;
            }
            me.Icon = newicon;
            Server.Log("social: " + me.RoleName + " has the portrait " + newicon);
            InStream s = new InStream();
            s.WriteShort(3368);
            s.WriteString(newicon);
            Reply(link, s);
        }
    }
}
