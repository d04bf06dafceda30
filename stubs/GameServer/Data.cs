// Stand-in for the game's logic servers: the data requests the client sends after entering the
// game (ScenceMain.DataRequest), answered from the players' state with the reply each client
// handler counts as success. What the shop sells comes from the game's own tables (Resources/XML
// beside the binaries, or UNITY_RESOURCES), as the real servers shared them with the client.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using protocol;
using VirtualWorld;

namespace GameServer
{
    public class Data
    {
        public const int PAGE_SIZE = 10;
        private const int FRIEND_LIMIT = 50;
        public const int ONLINE_DRAWS_PER_DAY = 3;

        private readonly Server m_Server;
        private readonly Gateway m_Gateway;

        public Data(Server server, Gateway gateway)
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
                case 1725:
                    {
                        EnumUserRankType ranktype;
                        METHODS.EnumUserRankType_Read(os, out ranktype);
                        GetUserRank(link, ranktype, os.ReadInt());
                    }
                    return true;
                case 1746: GetOnlineNonfriendsList(link, p, os.ReadInt(), os.ReadByte()); return true;
                case 1752: GetTaskList(link, p, os.ReadByte()); return true;
                case 1984: RequestChampionshipsState(link, p); m_Gateway.Awards.NotifyRaceAwards(link, p); return true;
                case 3000: OpenCarMall(link); return true;
                case 3002: OpenGoodsMall(link, os.ReadInt(), os.ReadString()); return true;
                case 3010: GetActivityList(link, p, os.ReadByte()); return true;
                case 3017: RequestDailyDrawCoolSeconds(link, p); return true;
                case 3215: GetOnlineTimeAwardState(link, p); return true;
                case 3400: GetMyFriendList(link, p); return true;
                case 3600:
                    {
                        EnumGameLogType logtype;
                        METHODS.EnumGameLogType_Read(os, out logtype);
                        GetMyGameLogList(link, p, logtype, os.ReadByte());
                    }
                    return true;
                case 3800: GetUserBroadList(link, os.ReadString(), os.ReadByte(), os.ReadByte()); return true;
                case 4200: GetMyMailList(link, p, os.ReadByte()); return true;
            }
            return false;
        }

        private void Reply(Link link, InStream s)
        {
            m_Gateway.Reply(link, s.GetByteStream());
        }

        private static int TotalPages(int count)
        {
            return (count + PAGE_SIZE - 1) / PAGE_SIZE;
        }

        public static string Expired()
        {
            return Player.Time(DateTime.Now.AddDays(-1));
        }

        /// <summary>
        /// RS2C_GetUserRankOK: one page of the players with a role, best first.
        /// </summary>
        private void GetUserRank(Link link, EnumUserRankType ranktype, int pageno)
        {
            List<Player> players = new List<Player>();
            foreach (Player p in m_Server.Accounts.All)
            {
                if (p.HasRole)
                {
                    players.Add(p);
                }
            }
            players.Sort((a, b) => RankValue(b, ranktype).CompareTo(RankValue(a, ranktype)));

            PtUserRankList list = new PtUserRankList();
            for (int i = (pageno - 1) * PAGE_SIZE; i >= 0 && i < players.Count && i < pageno * PAGE_SIZE; i++)
            {
                list.Add(RankInfo(players[i], i + 1, RankValue(players[i], ranktype)));
            }

            InStream s = new InStream();
            s.WriteShort(1726);
            METHODS.EnumUserRankType_Write(s, ranktype);
            s.WriteInt(pageno);
            s.WriteInt(TotalPages(players.Count));
            METHODS.PtUserRankList_Write(s, list);
            Reply(link, s);
        }

        /// <summary>
        /// A rank row: the player at rankNo (its last rank too) with its value.
        /// </summary>
        public static PtUserRankInfo RankInfo(Player p, int rankNo, int rankInt)
        {
            PtUserRankInfo r = new PtUserRankInfo();
            r.RankNo = rankNo;
            r.UserID = p.UserID;
            r.HouseNo = p.HouseNo;
            r.MemberExpireTime = Player.Time(p.MemberExpireTime);
            r.RoleName = p.RoleName;
            r.Gender = p.Gender;
            r.Icon = p.Icon;
            r.Level = p.Level;
            r.RankInt = rankInt;
            r.LastRankNo = rankNo;
            return r;
        }

        private static int RankValue(Player p, EnumUserRankType ranktype)
        {
            switch (ranktype)
            {
                case EnumUserRankType.EURT_UserLevel: return p.Level;
                case EnumUserRankType.EURT_PremierCupNum: return p.PremierCup;
                case EnumUserRankType.EURT_PraisedNum: return p.HousePraisedTimes;
                default: return 0;
            }
        }

        /// <summary>
        /// RS2C_GetOnlineNonfriendsListOK: the other players online now who are not friends.
        /// </summary>
        private void GetOnlineNonfriendsList(Link link, Player me, int referuserid, byte getupordown)
        {
            PtOnlineUserList list = new PtOnlineUserList();
            foreach (Player p in m_Gateway.OnlinePlayers())
            {
                if (p == me || !p.HasRole || me.Friends.ContainsKey(p.UserID))
                {
                    continue;
                }
                PtOnlineUserInfo u = new PtOnlineUserInfo();
                u.UserID = p.UserID;
                u.HouseNo = p.HouseNo;
                u.MemberExpireTime = Expired();
                u.RoleName = p.RoleName;
                u.Gender = p.Gender;
                u.Icon = p.Icon;
                u.Level = p.Level;
                list.Add(u);
            }
            InStream s = new InStream();
            s.WriteShort(1747);
            METHODS.PtOnlineUserList_Write(s, list);
            s.WriteByte(0);
            s.WriteByte(0);
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_GetTaskListOK with the player's tasks.
        /// </summary>
        private void GetTaskList(Link link, Player p, byte tasktype)
        {
            PtCntUserTaskList list = new PtCntUserTaskList();
            foreach (PtCntUserTaskInfo task in p.Tasks)
            {
                list.Add(task);
            }
            InStream s = new InStream();
            s.WriteShort(1754);
            s.WriteByte(tasktype);
            METHODS.PtCntUserTaskList_Write(s, list);
            Reply(link, s);
        }

        /// <summary>
        /// FS2C_NotifyChampionshipsStart with the tournaments running (Tournament.States).
        /// </summary>
        private void RequestChampionshipsState(Link link, Player p)
        {
            InStream s = new InStream();
            s.WriteShort(4719);
            METHODS.PtUserChampionshipsStateList_Write(s, Tournament.States(p));
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_OpenCarMallResult: every car the car table marks for sale, priced by its drive
        /// level.
        /// </summary>
        private void OpenCarMall(Link link)
        {
            PtCntCarMallList list = new PtCntCarMallList();
            foreach (Dictionary<string, string> row in Tables.Rows("PtRacingCarInfo"))
            {
                if (Tables.Int(row, "IsSell") <= 0)
                {
                    continue;
                }
                int driveLevel = Math.Max(1, Tables.Int(row, "Data04"));
                PtCntCarMallInfo car = new PtCntCarMallInfo();
                car.CarItemID = Tables.Int(row, "GoodsID");
                car.CurrGoldPrice = 20000 * driveLevel;
                list.Add(car);
            }
            InStream s = new InStream();
            s.WriteShort(3100);
            METHODS.PtCntCarMallList_Write(s, list);
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_OpenGoodsMallResult: the goods of the goods table with a cash or gold price, of the
        /// asked class (all classes for an empty one).
        /// </summary>
        private void OpenGoodsMall(Link link, int mallid, string viewclass)
        {
            PtCntGoodsMallList list = new PtCntGoodsMallList();
            foreach (Dictionary<string, string> row in Tables.Rows("PtGoodsInfo"))
            {
                string goodsClass = Tables.Text(row, "GoodsClass");
                int cash = Tables.Int(row, "CashPrice");
                int gold = Tables.Int(row, "GoldPrice");
                if ((viewclass.Length > 0 && viewclass != goodsClass) || (cash <= 0 && gold <= 0))
                {
                    continue;
                }
                PtCntGoodsMallInfo goods = new PtCntGoodsMallInfo();
                goods.ViewClass = goodsClass;
                goods.GoodsID = Tables.Int(row, "GoodsID");
                goods.CurrCashPrice = Math.Max(cash, 0);
                goods.OldCashPrice = goods.CurrCashPrice;
                goods.CurrGoldPrice = Math.Max(gold, 0);
                goods.OldGoldPrice = goods.CurrGoldPrice;
                list.Add(goods);
            }
            InStream s = new InStream();
            s.WriteShort(3103);
            s.WriteInt(mallid);
            s.WriteString(viewclass);
            METHODS.PtCntGoodsMallList_Write(s, list);
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_GetActivityListOK: the activities running for the player (Awards.cs).
        /// </summary>
        private void GetActivityList(Link link, Player p, byte activityType)
        {
            InStream s = new InStream();
            s.WriteShort(3134);
            s.WriteByte(activityType);
            METHODS.PtCntActivityList_Write(s, Awards.Activities(p));
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_RequestDailyDrawCoolSecondsOK: for each draw of the draw table, the player's free
        /// draws left today and the seconds until the next one.
        /// </summary>
        private void RequestDailyDrawCoolSeconds(Link link, Player p)
        {
            PtUserDailyDrawList list = new PtUserDailyDrawList();
            foreach (Dictionary<string, string> row in Tables.Rows("PtDailyDrawInfo"))
            {
                PtUserDailyDrawInfo draw = new PtUserDailyDrawInfo();
                draw.DailyDrawID = Tables.Int(row, "DailyDrawID");
                int used;
                p.DailyDrawsToday.TryGetValue(draw.DailyDrawID, out used);
                draw.LeftFreeTimes = (byte)Math.Max(0, Tables.Int(row, "FreeTimes") - used);
                list.Add(draw);
            }
            InStream s = new InStream();
            s.WriteShort(3156);
            METHODS.PtUserDailyDrawList_Write(s, list);
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_GetOnlineTimeAwardStateOK: draws left today of the daily online-time draws.
        /// </summary>
        private void GetOnlineTimeAwardState(Link link, Player p)
        {
            InStream s = new InStream();
            s.WriteShort(3351);
            s.WriteInt(Math.Max(0, ONLINE_DRAWS_PER_DAY - p.OnlineDrawsToday));
            s.WriteInt(ONLINE_DRAWS_PER_DAY);
            s.WriteInt(0);
            Reply(link, s);
        }

        /// <summary>
        /// BS2C_GetMyFriendListOK: all friends in one packet.
        /// </summary>
        private void GetMyFriendList(Link link, Player me)
        {
            List<Player> online = m_Gateway.OnlinePlayers();
            PtCntUserFriendList list = new PtCntUserFriendList();
            foreach (Player p in m_Server.Accounts.All)
            {
                DateTime added;
                if (!me.Friends.TryGetValue(p.UserID, out added))
                {
                    continue;
                }
                list.Add(FriendInfo(p, added, online.Contains(p)));
            }
            InStream s = new InStream();
            s.WriteShort(3500);
            s.WriteByte(0);
            s.WriteByte(1);
            METHODS.PtCntUserFriendList_Write(s, list);
            s.WriteInt(FRIEND_LIMIT);
            Reply(link, s);
        }

        public static PtCntUserFriendInfo FriendInfo(Player p, DateTime added, bool online)
        {
            PtCntUserFriendInfo f = new PtCntUserFriendInfo();
            f.FriendUserID = p.UserID;
            f.AddTime = Player.Time(added);
            f.AddSource = "Request";
            f.C_RelationShipName = string.Empty;
            f.RoleName = p.RoleName;
            f.MemberExpireTime = Expired();
            f.HouseNo = p.HouseNo;
            f.Gender = p.Gender;
            f.Icon = p.Icon;
            f.Birthday = p.Birthday;
            f.C_Age = p.Age;
            f.Country = string.Empty;
            f.City = string.Empty;
            f.Level = p.Level;
            f.LastLogoutTime = Player.Time(p.LastLogoutTime);
            f.RacingRoleItemID = p.RacingRoleID;
            f.CarItemIdSet = string.Empty;
            f.C_RelationShipToMeName = string.Empty;
            f.C_IsOnline = (byte)(online ? 1 : 0);
            return f;
        }

        /// <summary>
        /// BS2C_GetMyGameLogListOK: one page of the player's logs of that type; an empty log is one
        /// empty page.
        /// </summary>
        private void GetMyGameLogList(Link link, Player p, EnumGameLogType logtype, byte pageno)
        {
            List<PtCntUserGameLogInfo> logs = p.GameLogs.FindAll(l => l.LogType == logtype);
            PtCntUserGameLogList list = new PtCntUserGameLogList();
            for (int i = (pageno - 1) * PAGE_SIZE; i >= 0 && i < logs.Count && i < pageno * PAGE_SIZE; i++)
            {
                list.Add(logs[i]);
            }
            InStream s = new InStream();
            s.WriteShort(3700);
            METHODS.EnumGameLogType_Write(s, logtype);
            s.WriteByte(pageno);
            s.WriteByte((byte)Math.Max(1, TotalPages(logs.Count)));
            METHODS.PtCntUserGameLogList_Write(s, list);
            Reply(link, s);
        }

        /// <summary>
        /// CS2C_GetUserBroadListOK: one page of the posts in that language, newest first.
        /// </summary>
        private void GetUserBroadList(Link link, string langType, byte gettype, byte pageno)
        {
            List<PtCntUserBroadInfo> posts = m_Server.Broads.FindAll(b => b.LangType == langType);
            posts.Reverse();
            PtCntUserBroadList list = new PtCntUserBroadList();
            for (int i = (pageno - 1) * PAGE_SIZE; i >= 0 && i < posts.Count && i < pageno * PAGE_SIZE; i++)
            {
                list.Add(posts[i]);
            }
            InStream s = new InStream();
            s.WriteShort(3900);
            s.WriteString(langType);
            s.WriteByte(gettype);
            s.WriteByte(pageno);
            s.WriteByte((byte)TotalPages(posts.Count));
            METHODS.PtCntUserBroadList_Write(s, list);
            Reply(link, s);
        }

        /// <summary>
        /// BS2C_GetMyMailListOK: one page of the player's mail, newest first; an empty box is one
        /// empty page.
        /// </summary>
        private void GetMyMailList(Link link, Player p, byte pageno)
        {
            List<PtCntUserMailInfo> mails = new List<PtCntUserMailInfo>(p.Mails);
            mails.Reverse();
            PtCntUserMailList list = new PtCntUserMailList();
            for (int i = (pageno - 1) * PAGE_SIZE; i >= 0 && i < mails.Count && i < pageno * PAGE_SIZE; i++)
            {
                list.Add(mails[i]);
            }
            InStream s = new InStream();
            s.WriteShort(4301);
            s.WriteByte(pageno);
            s.WriteByte((byte)Math.Max(1, TotalPages(mails.Count)));
            METHODS.PtCntUserMailList_Write(s, list);
            Reply(link, s);
        }
    }

    /// <summary>
    /// Rows of the game's XML tables: the attributes of each element under the root.
    /// </summary>
    public static class Tables
    {
        private static readonly Dictionary<string, List<Dictionary<string, string>>> s_Loaded = new Dictionary<string, List<Dictionary<string, string>>>();

        /// <summary>
        /// The rows under the table's root, or with element, every element of that name.
        /// </summary>
        public static List<Dictionary<string, string>> Rows(string table, string element = null)
        {
            lock (s_Loaded)
            {
                List<Dictionary<string, string>> rows;
                if (s_Loaded.TryGetValue(table + "/" + element, out rows))
                {
                    return rows;
                }
                rows = new List<Dictionary<string, string>>();
                string dir = Environment.GetEnvironmentVariable("UNITY_RESOURCES");
                if (string.IsNullOrEmpty(dir))
                {
                    dir = Path.Combine(AppContext.BaseDirectory, "Resources");
                }
                string path = Path.Combine(dir, "XML", table + ".xml");
                if (File.Exists(path))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(path);
                    foreach (XmlNode node in element == null ? doc.DocumentElement.ChildNodes : doc.GetElementsByTagName(element))
                    {
                        if (node.NodeType != XmlNodeType.Element)
                        {
                            continue;
                        }
                        Dictionary<string, string> row = new Dictionary<string, string>();
                        foreach (XmlAttribute attr in node.Attributes)
                        {
                            row[attr.Name] = attr.Value;
                        }
                        rows.Add(row);
                    }
                }
                else
                {
                    Server.Log("table " + path + " not found; it counts as empty");
                }
                s_Loaded[table + "/" + element] = rows;
                return rows;
            }
        }

        public static string Text(Dictionary<string, string> row, string name)
        {
            string value;
            return row.TryGetValue(name, out value) ? value : string.Empty;
        }

        /// <summary>
        /// The attribute as a number; 0 when missing or not a number (such as "-").
        /// </summary>
        public static int Int(Dictionary<string, string> row, string name)
        {
            int value;
            return int.TryParse(Text(row, name), out value) ? value : 0;
        }
    }
}
