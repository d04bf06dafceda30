// Stand-in for the game's logic servers: tasks, the newcomer guide's progress, activities (level
// gift, charge present, sign-in, daily login award, continuous-login and invite-count awards,
// online-time draws), activation codes, race awards and the control mode. Each player's state is
// kept on the Player; claims are checked against it and answered with the Fail reply when the rule
// says no. Task and tournament rewards come from the game's own tables.
using System;
using System.Collections.Generic;
using protocol;
using VirtualWorld;

namespace GameServer
{
    public class Awards
    {
        // Error codes sent in PtKeyValueInfo.Value.
        public const string ERR_NOT_FINISHED = "10081";
        public const string ERR_TAKEN = "10082";
        public const string ERR_NO_CODE = "10083";
        public const string ERR_BOUND = "10084";

        // Task states (DataStyle.TaskState).
        public const byte TASK_RECEIVED = 1;
        public const byte TASK_FINISHED = 2;

        public const int LEVEL_GIFT_ID = 205;
        public const int CHARGE_PRESENT_ID = 301;
        public const int CHARGE_PRESENT_CASH = 10;
        public const int SIGN_IN_TIMES = 7;
        public const int DAILY_LOGIN_DAYS = 7;
        public const int ONLINE_DRAW_GOLD = 100;
        // Goods 2 is gold (DataStyle.SpecialGoods).
        public const int GOLD = 2;

        // Activation code -> gold it gives once per player.
        public static readonly Dictionary<string, int> ActiveCards = new Dictionary<string, int> { { "RACER2026", 1000 } };

        private readonly Server m_Server;
        private readonly Gateway m_Gateway;

        public Awards(Server server, Gateway gateway)
        {
            m_Server = server;
            m_Gateway = gateway;
        }

        /// <summary>
        /// A new role gets every task of the task table, each with one condition not yet reached.
        /// </summary>
        public static void NewRole(Player p)
        {
            foreach (Dictionary<string, string> row in Tables.Rows("PtTaskInfo"))
            {
                PtCntUserTaskCondInfo cond = new PtCntUserTaskCondInfo();
                cond.CondID = 1;
                cond.DataWhenCreate = "0";
                cond.C_DataCurrent = "0";
                cond.C_NeedDataValue = "1";
                PtCntUserTaskInfo task = new PtCntUserTaskInfo();
                task.TaskID = Tables.Int(row, "TaskID");
                task.State = TASK_RECEIVED;
                task.CondList = new PtCntUserTaskCondList();
                task.CondList.Add(cond);
                p.Tasks.Add(task);
            }
        }

        /// <summary>
        /// The task's condition is reached: it can be claimed.
        /// </summary>
        public static void FinishTask(Player p, int taskid)
        {
            int i = p.Tasks.FindIndex(t => t.TaskID == taskid);
            if (i < 0)
            {
                return;
            }
            PtCntUserTaskInfo task = p.Tasks[i];
            PtCntUserTaskCondInfo cond = (PtCntUserTaskCondInfo)task.CondList[0];
            cond.C_DataCurrent = cond.C_NeedDataValue;
            cond.C_IsReach = 1;
            task.CondList[0] = cond;
            task.State = TASK_FINISHED;
            p.Tasks[i] = task;
        }

        /// <summary>
        /// Counts the days logged in running: the first login of a day after one the day before
        /// adds a day, after a gap starts again at one.
        /// </summary>
        public static void OnLogin(Player p)
        {
            if (p.LastLoginDay != DateTime.Today)
            {
                p.ContinuousLoginDays = p.LastLoginDay == DateTime.Today.AddDays(-1) ? p.ContinuousLoginDays + 1 : 1;
                p.LastLoginDay = DateTime.Today;
            }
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
                case 1756: TakeTaskAward(link, p, os.ReadInt(), true); return true;
                case 1759: TakeTaskAward(link, p, os.ReadInt(), false); return true;
                case 1762: RecNewGuidePos(link, p, os.ReadShort()); return true;
                case 1997: AcceptChampionshipsAward(link, p, os.ReadInt()); return true;
                case 2269:
                    {
                        EnumAcceptRaceAwardType type;
                        METHODS.EnumAcceptRaceAwardType_Read(os, out type);
                        GetCanAcceptRaceAwardList(link, p, type);
                    }
                    return true;
                case 3011: TakeActivityAward(link, p, os.ReadByte(), os.ReadInt()); return true;
                case 3012: SignIn(link, p); return true;
                case 3013: TakeDayPresent4ChargeAward(link, p, os.ReadInt()); return true;
                case 3024: ExchangeActiveCard(link, p, os.ReadString()); return true;
                case 3200: SetGameOperType(link, p, os.ReadByte()); return true;
                case 3205: BindGameAccount(link, p, os.ReadString(), os.ReadString()); return true;
                case 3212: ReceiveInviteAward(link, p, os.ReadInt()); return true;
                case 3213: GetContinuousLoginAward(link, p, os.ReadInt()); return true;
                case 3216: GetOnlineTimeReward(link, p); return true;
                case 3234: GetContinuousLoginDailyAward(link, p); return true;
            }
            return false;
        }

        private void Reply(Link link, InStream s)
        {
            m_Gateway.Reply(link, s.GetByteStream());
        }

        private static InStream Fail(short cmd, string key, string code)
        {
            InStream s = new InStream();
            s.WriteShort(cmd);
            METHODS.PtKeyValueInfo_Write(s, Gateway.Error(key, code));
            Server.Log("award: " + key + " refused " + code);
            return s;
        }

        private static string Today()
        {
            return DateTime.Now.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Adds goods to the player and tells the client as the mall does: the special goods ids are
        /// money, experience and patches, the others go into the bag.
        /// </summary>
        private void Give(Link link, Player p, int goodsid, int num)
        {
            switch (goodsid)
            {
                case 1: p.Cash += num; m_Gateway.Mall.SendCash(link, p); return;
                case 2: p.Gold += num; break;
                case 3: p.Patch += num; break;
                case 9: Race.AddExp(p, num); break;
                default: m_Gateway.Mall.GiveGoods(link, p, goodsid, num); return;
            }
            m_Gateway.Mall.SendRole(link, p);
        }

        private static PtCntUserGoodsList GoodsList(int goodsid, int num)
        {
            PtCntUserGoodsList list = new PtCntUserGoodsList();
            if (goodsid > 9)
            {
                PtCntUserGoodsInfo g = new PtCntUserGoodsInfo();
                g.GoodsID = goodsid;
                g.UniqueID = string.Empty;
                g.Num = num;
                g.ExpireTime = string.Empty;
                g.C_GoodsName = string.Empty;
                list.Add(g);
            }
            return list;
        }

        /// <summary>
        /// LS2C_TakeTaskAward: a finished task gives the rewards of the task award table and is
        /// gone; any other task fails. LS2C_DirectFinishTask (direct) finishes a held task first,
        /// as the guide's practice races do at their end, and sends the task as finished.
        /// </summary>
        private void TakeTaskAward(Link link, Player p, int taskid, bool direct)
        {
            if (direct)
            {
                FinishTask(p, taskid);
            }
            int i = p.Tasks.FindIndex(t => t.TaskID == taskid);
            if (i < 0 || p.Tasks[i].State != TASK_FINISHED)
            {
                InStream fail = Fail((short)(direct ? 1757 : 1760), "TaskID", ERR_NOT_FINISHED);
                fail.WriteInt(taskid);
                Reply(link, fail);
                return;
            }
            PtCntUserTaskInfo task = p.Tasks[i];
            p.Tasks.RemoveAt(i);
            int[] money = new int[10];
            PtCntUserGoodsList goods = new PtCntUserGoodsList();
            foreach (Dictionary<string, string> row in Tables.Rows("PtTaskAwardInfo"))
            {
                if (Tables.Int(row, "TaskID") != taskid)
                {
                    continue;
                }
                int goodsid = Tables.Int(row, "GoodsID");
                int num = Tables.Int(row, "Num");
                Give(link, p, goodsid, num);
                if (goodsid <= 9)
                {
                    money[goodsid] += num;
                }
                goods.AddRange(GoodsList(goodsid, num));
            }
            InStream s = new InStream();
            s.WriteShort((short)(direct ? 1758 : 1761));
            s.WriteInt(taskid);
            if (direct)
            {
                METHODS.PtCntUserTaskInfo_Write(s, task);
            }
            s.WriteInt(money[1]);
            s.WriteInt(money[2]);
            s.WriteInt(money[3]);
            s.WriteInt(money[9]);
            METHODS.PtCntUserGoodsList_Write(s, goods);
            Reply(link, s);
            Server.Log("task " + taskid + " of " + p.RoleName + " claimed");
        }

        /// <summary>
        /// LS2C_RecNewGuidePos: the guide's progress only moves forward.
        /// </summary>
        private void RecNewGuidePos(Link link, Player p, short pos)
        {
            if (pos <= p.NewGuidePos)
            {
                InStream fail = Fail(1763, "NewGuidePos", ERR_TAKEN);
                fail.WriteShort(pos);
                Reply(link, fail);
                return;
            }
            p.NewGuidePos = pos;
            InStream s = new InStream();
            s.WriteShort(1764);
            s.WriteShort(pos);
            Reply(link, s);
            Server.Log("guide of " + p.RoleName + " at step " + pos);
        }

        /// <summary>
        /// The activities running for the player, as LS2C_GetActivityListOK lists them: names and
        /// descriptions are text ids, the state and counts are in ActiveParam.
        /// </summary>
        public static PtCntActivityList Activities(Player p)
        {
            PtCntActivityList list = new PtCntActivityList();
            list.Add(Activity(EnumActivityType.EAT_LevelUp, LEVEL_GIFT_ID, string.Empty, GOLD + "=500",
                (byte)(p.Taken.Contains("2:" + LEVEL_GIFT_ID) ? 1 : 0)));
            list.Add(Activity(EnumActivityType.EAT_DayPresent4Charge, CHARGE_PRESENT_ID,
                "AwardCond=" + p.ChargedCash + ";TotalDays=7;DayAward=" + CHARGE_PRESENT_CASH + ";PassDays=1", string.Empty,
                (byte)(p.Taken.Contains("3:" + Today()) ? 1 : (p.ChargedCash > 0 ? 0 : 2))));
            list.Add(Activity(EnumActivityType.EAT_SignIn, 501, "AwardSignInTimes=" + SIGN_IN_TIMES + ";HasSignInTimes=" + p.SignInTimes
                + ";IsSignIn=" + (p.Taken.Contains("5:" + Today()) ? 1 : 0), string.Empty, 0));
            list.Add(Activity(EnumActivityType.EAT_ContinuousLoginDailyDraw, 601, "IsRecvAward=" + (p.Taken.Contains("6:" + Today()) ? 1 : 0)
                + ";HasContinueLoginTimes=" + p.ContinuousLoginDays + ";TotalContinueLoginTimes=" + DAILY_LOGIN_DAYS, string.Empty, 0));
            foreach (int days in new[] { 1, 3 })
            {
                list.Add(Activity(EnumActivityType.EAT_ContinuousLogin, 700 + days, "DayNum=" + days + ";GoodsID=" + GOLD
                    + ";GoodsNum=" + (100 * days) + ";ContinuousLoginNum=" + p.ContinuousLoginDays, string.Empty,
                    (byte)(p.Taken.Contains("7:" + days) ? 1 : 0)));
            }
            list.Add(Activity(EnumActivityType.EAT_OnlineTimeAward, 801, "CanDrawTotalTimes=" + Data.ONLINE_DRAWS_PER_DAY
                + ";LeftDrawTimes=" + Math.Max(0, Data.ONLINE_DRAWS_PER_DAY - p.OnlineDrawsToday) + ";LeftCoolSeconds=0", string.Empty, 0));
            list.Add(Activity(EnumActivityType.EAT_InviteCodeUsedAward, 901, "InviteNum=1;CurrInviteNum=" + p.InviteCodeUsedNum
                + ";GoodsID=" + GOLD + ";GoodsNum=500", string.Empty, (byte)(p.Taken.Contains("9:1") ? 1 : 0)));
            return list;
        }

        private static PtCntActivityInfo Activity(EnumActivityType type, int id, string param, string award, byte state)
        {
            PtCntActivityInfo a = new PtCntActivityInfo();
            a.ActivityType = type;
            a.ActivityID = id;
            a.ActivityName = (480000 + (int)type).ToString();
            a.ActivityDescribe = (481000 + (int)type).ToString();
            a.ActivityStartTime = Player.Time(DateTime.Today);
            a.ActivityEndTime = Player.Time(DateTime.Today.AddDays(30));
            a.CondDescribe = string.Empty;
            a.AwardDescribe = award;
            a.ActiveParam = param;
            a.State = state;
            return a;
        }

        /// <summary>
        /// LS2C_TakeActivityAward: the level gift, once, from its level on.
        /// </summary>
        private void TakeActivityAward(Link link, Player p, byte type, int id)
        {
            string err = null;
            if (type != (byte)EnumActivityType.EAT_LevelUp || id != LEVEL_GIFT_ID || p.Level < id - 200)
            {
                err = ERR_NOT_FINISHED;
            }
            else if (!p.Taken.Add("2:" + id))
            {
                err = ERR_TAKEN;
            }
            if (err != null)
            {
                InStream fail = Fail(3137, "ActivityID", err);
                fail.WriteByte(type);
                fail.WriteInt(id);
                Reply(link, fail);
                return;
            }
            Give(link, p, GOLD, 500);
            InStream s = new InStream();
            s.WriteShort(3138);
            s.WriteByte(type);
            s.WriteInt(id);
            s.WriteInt(0);
            s.WriteInt(500);
            METHODS.PtCntUserGoodsList_Write(s, new PtCntUserGoodsList());
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_SignIn: once a day; each sign-in gives gold.
        /// </summary>
        private void SignIn(Link link, Player p)
        {
            if (!p.Taken.Add("5:" + Today()))
            {
                Reply(link, Fail(3142, "SignIn", ERR_TAKEN));
                return;
            }
            p.SignInTimes = Math.Min(p.SignInTimes + 1, SIGN_IN_TIMES);
            Give(link, p, GOLD, 100);
            InStream s = new InStream();
            s.WriteShort(3143);
            s.WriteByte((byte)p.SignInTimes);
            s.WriteString(Player.Time(DateTime.Now));
            s.WriteByte(SIGN_IN_TIMES);
            s.WriteInt(GOLD);
            s.WriteInt(100);
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_TakeDayPresent4ChargeAward: once a day for a player who has charged.
        /// </summary>
        private void TakeDayPresent4ChargeAward(Link link, Player p, int id)
        {
            string err = id != CHARGE_PRESENT_ID || p.ChargedCash <= 0 ? ERR_NOT_FINISHED : (!p.Taken.Add("3:" + Today()) ? ERR_TAKEN : null);
            if (err != null)
            {
                InStream fail = Fail(3139, "ActivityID", err);
                fail.WriteInt(id);
                Reply(link, fail);
                return;
            }
            Give(link, p, 1, CHARGE_PRESENT_CASH);
            InStream s = new InStream();
            s.WriteShort(3140);
            s.WriteInt(id);
            foreach (PtCntActivityInfo a in Activities(p))
            {
                if (a.ActivityID == id)
                {
                    METHODS.PtCntActivityInfo_Write(s, a);
                }
            }
            s.WriteInt(CHARGE_PRESENT_CASH);
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_ExchangeActiveCard: a known code gives its gold once; an unknown or used one fails.
        /// </summary>
        private void ExchangeActiveCard(Link link, Player p, string code)
        {
            int gold;
            string err = !ActiveCards.TryGetValue(code, out gold) ? ERR_NO_CODE : (!p.Taken.Add("card:" + code) ? ERR_TAKEN : null);
            if (err != null)
            {
                InStream fail = Fail(3122, "CardCode", err);
                fail.WriteString(code);
                Reply(link, fail);
                return;
            }
            Give(link, p, GOLD, gold);
            InStream s = new InStream();
            s.WriteShort(3123);
            s.WriteString(code);
            s.WriteInt(GOLD);
            s.WriteInt(gold);
            METHODS.PtCntUserGoodsList_Write(s, new PtCntUserGoodsList());
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_SetGameOperType: kept for the role info of the next login.
        /// </summary>
        private void SetGameOperType(Link link, Player p, byte opertype)
        {
            p.OperType = (EnumGameOperType)opertype;
            InStream s = new InStream();
            s.WriteShort(3301);
            s.WriteByte(opertype);
            Reply(link, s);
            Server.Log("control mode of " + p.RoleName + ": " + p.OperType);
        }

        /// <summary>
        /// LS2C_BindGameAccount: a device account takes a free login name (an email) and a
        /// password, so it can log in with them.
        /// </summary>
        private void BindGameAccount(Link link, Player p, string account, string password)
        {
            lock (m_Server.Accounts)
            {
                string err = p.Password.Length > 0 ? ERR_BOUND : (m_Server.Accounts.Find(account) != null ? Login.ERR_ACCOUNT_TAKEN : null);
                InStream s;
                if (err != null)
                {
                    s = Fail(3311, "BindAccount", err);
                }
                else
                {
                    p.LoginName = account;
                    p.Email = account;
                    p.Password = password;
                    s = new InStream();
                    s.WriteShort(3312);
                    Server.Log("bind " + p.UserID + " to " + account);
                }
                s.WriteString(account);
                s.WriteString(password);
                Reply(link, s);
            }
        }

        /// <summary>
        /// LS2C_ClickReceiveInviteAward: once the invite code has been used that many times.
        /// </summary>
        private void ReceiveInviteAward(Link link, Player p, int num)
        {
            string err = num != 1 || p.InviteCodeUsedNum < num ? ERR_NOT_FINISHED : (!p.Taken.Add("9:" + num) ? ERR_TAKEN : null);
            if (err != null)
            {
                InStream fail = Fail(3334, "InviteCodeUsedNum", err);
                fail.WriteInt(num);
                Reply(link, fail);
                return;
            }
            Give(link, p, GOLD, 500);
            InStream s = new InStream();
            s.WriteShort(3335);
            s.WriteInt(p.UserID);
            s.WriteInt(num);
            s.WriteString(num + "=" + GOLD + "=500");
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_GetContinuousLoginAward: once the player has logged in that many days in a row.
        /// </summary>
        private void GetContinuousLoginAward(Link link, Player p, int days)
        {
            string err = (days != 1 && days != 3) || p.ContinuousLoginDays < days ? ERR_NOT_FINISHED : (!p.Taken.Add("7:" + days) ? ERR_TAKEN : null);
            if (err != null)
            {
                InStream fail = Fail(3339, "ContinuousLoginNum", err);
                fail.WriteInt(days);
                Reply(link, fail);
                return;
            }
            Give(link, p, GOLD, 100 * days);
            InStream s = new InStream();
            s.WriteShort(3340);
            s.WriteInt(p.UserID);
            s.WriteInt(days);
            s.WriteInt(GOLD);
            s.WriteInt(100 * days);
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_GetOnlineTimeReward: one of the day's online-time draws.
        /// </summary>
        private void GetOnlineTimeReward(Link link, Player p)
        {
            if (p.OnlineDrawsToday >= Data.ONLINE_DRAWS_PER_DAY)
            {
                Reply(link, Fail(3353, "LeftDrawTimes", ERR_TAKEN));
                return;
            }
            p.OnlineDrawsToday++;
            Give(link, p, GOLD, ONLINE_DRAW_GOLD);
            InStream s = new InStream();
            s.WriteShort(3354);
            s.WriteInt(Data.ONLINE_DRAWS_PER_DAY - p.OnlineDrawsToday);
            s.WriteInt(Data.ONLINE_DRAWS_PER_DAY);
            s.WriteInt(0);
            s.WriteInt(0);
            s.WriteInt(ONLINE_DRAW_GOLD);
            s.WriteInt(0);
            s.WriteInt(0);
            METHODS.PtCntUserGoodsList_Write(s, new PtCntUserGoodsList());
            Reply(link, s);
        }

        /// <summary>
        /// LS2C_GetContinuousLoginDailyAward: once a day, more gold for a longer run of logins.
        /// </summary>
        private void GetContinuousLoginDailyAward(Link link, Player p)
        {
            if (!p.Taken.Add("6:" + Today()))
            {
                Reply(link, Fail(3356, "DailyAward", ERR_TAKEN));
                return;
            }
            int gold = 100 * Math.Min(p.ContinuousLoginDays, DAILY_LOGIN_DAYS);
            Give(link, p, GOLD, gold);
            InStream s = new InStream();
            s.WriteShort(3357);
            s.WriteInt(0);
            s.WriteInt(gold);
            s.WriteInt(0);
            s.WriteInt(0);
            METHODS.PtCntUserGoodsList_Write(s, new PtCntUserGoodsList());
            Reply(link, s);
        }

        /// <summary>
        /// FS2C_NotifyHaveUnacceptAward, when the player has race awards to accept.
        /// </summary>
        public void NotifyRaceAwards(Link link, Player p)
        {
            if (p.RaceAwards.Count > 0)
            {
                InStream s = new InStream();
                s.WriteShort(4756);
                Reply(link, s);
            }
        }

        /// <summary>
        /// FS2C_GetCanAcceptRaceAwardListOk: the player's race awards of that type (all for EARAT_All).
        /// </summary>
        private void GetCanAcceptRaceAwardList(Link link, Player p, EnumAcceptRaceAwardType type)
        {
            PtCntAcceptRaceAwardList list = new PtCntAcceptRaceAwardList();
            foreach (PtCntAcceptRaceAwardInfo award in p.RaceAwards)
            {
                if (type == EnumAcceptRaceAwardType.EARAT_All || award.RaceAwardType == type)
                {
                    list.Add(award);
                }
            }
            InStream s = new InStream();
            s.WriteShort(4757);
            METHODS.EnumAcceptRaceAwardType_Write(s, type);
            METHODS.PtCntAcceptRaceAwardList_Write(s, list);
            Reply(link, s);
        }

        /// <summary>
        /// A championship award for the rank, from the tournament table's gold and experience.
        /// </summary>
        public static void AddChampionshipsAward(Player p, int championshipsid, int rank)
        {
            PtCntAcceptRaceAwardInfo award = new PtCntAcceptRaceAwardInfo();
            award.RaceAwardType = EnumAcceptRaceAwardType.EARAT_Championships;
            award.RaceID = championshipsid;
            award.RaceDate = Today();
            award.RankNo = rank;
            award.AwardList = new PtIntKeyValueList();
            award.Param = string.Empty;
            foreach (Dictionary<string, string> row in Tables.Rows("PtTournamentInfo"))
            {
                if (Tables.Int(row, "ID") != championshipsid)
                {
                    continue;
                }
                string[] gold = Tables.Text(row, "GoldAward").Split('|');
                string[] exp = Tables.Text(row, "ExpAward").Split('|');
                int i = Math.Clamp(rank, 1, gold.Length) - 1;
                award.AwardList.Add(KeyValue(GOLD, int.Parse(gold[i])));
                award.AwardList.Add(KeyValue(9, int.Parse(exp[Math.Min(i, exp.Length - 1)])));
            }
            p.RaceAwards.Add(award);
        }

        private static PtIntKeyValueInfo KeyValue(int key, int value)
        {
            PtIntKeyValueInfo kv = new PtIntKeyValueInfo();
            kv.Key = key;
            kv.Value = value;
            return kv;
        }

        /// <summary>
        /// FS2C_AcceptChampionshipsAward: an award the player has gives its goods and is gone;
        /// another (or one already accepted) fails.
        /// </summary>
        private void AcceptChampionshipsAward(Link link, Player p, int championshipsid)
        {
            int i = p.RaceAwards.FindIndex(a => a.RaceAwardType == EnumAcceptRaceAwardType.EARAT_Championships && a.RaceID == championshipsid);
            if (i < 0)
            {
                InStream fail = Fail(4725, "ChampionshipsID", ERR_TAKEN);
                fail.WriteInt(championshipsid);
                Reply(link, fail);
                return;
            }
            PtCntAcceptRaceAwardInfo award = p.RaceAwards[i];
            p.RaceAwards.RemoveAt(i);
            int[] money = new int[10];
            foreach (PtIntKeyValueInfo kv in award.AwardList)
            {
                Give(link, p, kv.Key, kv.Value);
                if (kv.Key <= 9)
                {
                    money[kv.Key] += kv.Value;
                }
            }
            InStream s = new InStream();
            s.WriteShort(4724);
            s.WriteInt(championshipsid);
            s.WriteInt(0);
            s.WriteInt(0);
            s.WriteInt(award.RankNo);
            s.WriteInt(money[2]);
            s.WriteInt(money[9]);
            s.WriteInt(money[1]);
            s.WriteInt(money[3]);
            METHODS.PtCntUserGoodsList_Write(s, new PtCntUserGoodsList());
            Reply(link, s);
            Server.Log("championship award " + championshipsid + " of " + p.RoleName + " accepted");
        }
    }
}
