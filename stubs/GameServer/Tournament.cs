// Stand-in for the game's tournament and daily race servers: the tournaments running (from
// PtTournamentInfo), tournament request, commit, restart and group rank (1935, 1949, 2060, 1985),
// the daily race (1955, 1958, 1961, 2063, from PtDailyRacingInfo), the daily tournament (2158,
// 2161, 2164, 2225, from PtDailyTournamentInfo), the daily race list (2266), and the race centre's
// purchases: action force (3018), a level's daily plays (3019) and tournament free times (2304).
// Everything is answered from the player's state; replies are written as the client reads them.
using System;
using System.Collections.Generic;
using protocol;
using VirtualWorld;

namespace GameServer
{
    public class Tournament
    {
        // Error codes sent in PtKeyValueInfo.Value.
        public const string ERR_NO_BUY_TIMES = "10095";

        // The prices the race centre shows (GameDefine.BUY_ACTIONFORCE, LevelPlayTimesLackBox).
        public const int BUY_ACTIONFORCE_CASH = 2;
        public const int RESET_LEVEL_CASH = 5;
        public const int RESET_CHAMPIONSHIPS_CASH = 2;
        public const int BUY_ACTIONFORCE_TIMES = 5;
        public const int DAILY_CHAMPIONSHIPS_FREE_TIMES = 3;

        private readonly Server m_Server;
        private readonly Gateway m_Gateway;

        public Tournament(Server server, Gateway gateway)
        {
            m_Server = server;
            m_Gateway = gateway;
        }

        /// <summary>
        /// Every tournament of the table runs until midnight, on the first map of MapRaceInfo; the
        /// rank awards are its LastAward.
        /// </summary>
        public static PtUserChampionshipsStateList States(Player p)
        {
            PtUserChampionshipsStateList list = new PtUserChampionshipsStateList();
            foreach (Dictionary<string, string> row in Tables.Rows("PtTournamentInfo"))
            {
                PtUserChampionshipsStateInfo info = new PtUserChampionshipsStateInfo();
                info.ChampionshipsID = Tables.Int(row, "ID");
                int raced;
                p.ChampionshipsRacedTimes.TryGetValue(info.ChampionshipsID, out raced);
                info.MyRacedTimes = (byte)raced;
                // The race centre counts LeftTime down to the tournament's end (CntTournamentInfo.EndTime).
                info.LeftTime = (int)(DateTime.Today.AddDays(1) - DateTime.Now).TotalSeconds;
                info.IsEnroll = (byte)(p.ChampionshipsRacedTimes.ContainsKey(info.ChampionshipsID) ? 1 : 0);
                info.MapID = MapID();
                info.param = "RankAward=" + Tables.Text(row, "LastAward");
                list.Add(info);
            }
            return list;
        }

        /// <summary>
        /// The daily race and daily tournament state the client reads from the player's self info.
        /// </summary>
        public static void SelfInfo(Player p, ref PtCntUserSelfInfo s)
        {
            s.C_TodayBuyActionForceTimes = p.BuyActionForceTimesToday;
            s.C_BuyActionForceTimesLimit = BUY_ACTIONFORCE_TIMES;
            s.DailyRacingContinueTimes = p.DailyRacingContinueTimes;
            s.C_PassDailyRacingToday = (byte)(p.PassDailyRacingToday ? 1 : 0);
            s.C_DailyChampionshipsLeftFreeTimes = p.DailyChampionshipsLeftFreeTimes;
            s.DailyRacingMapID = MapID();
            s.DailyRacingCarID = DailyRacingCarID();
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
                case 1935: RequestChampionships(link, p, os.ReadInt(), false); break;
                case 2060: RequestChampionships(link, p, os.ReadInt(), true); break;
                case 1949: CommitChampionships(link, p, os); break;
                case 1985: GroupRank(link, p, os.ReadInt(), os.ReadInt()); break;
                case 1955: RequestDailyRacing(link, p); break;
                case 1958: StartDailyRacing(link, p, os.ReadInt(), os.ReadInt(), 4728, 4729); break;
                case 2063: StartDailyRacing(link, p, os.ReadInt(), os.ReadInt(), 4732, 4733); break;
                case 1961: CommitDailyRacing(link, p, os); break;
                case 2158: RequestDailyChampionships(link, p, os.ReadByte()); break;
                case 2161: StartDailyChampionships(link, p, os.ReadByte(), os.ReadInt()); break;
                case 2164: CommitDailyChampionships(link, p, os); break;
                case 2225: DailyChampionshipsRank(link, p, os.ReadInt()); break;
                case 2266: GetDailyRaceList(link, p, os); break;
                case 2304: ResetChampionshipsFreeTimes(link, p, os.ReadByte(), os.ReadInt()); break;
                case 3018: BuyActionForce(link, p); break;
                case 3019: ResetLevelDailyPlayTimes(link, p, os.ReadInt(), os.ReadInt(), os.ReadInt()); break;
                default: return false;
            }
            return true;
        }

        #region Tournament
        /// <summary>
        /// FS2C_UserRequestChampionshipsRacing (or its restart): enrols the player, spends the
        /// action force and one of the tournament's plays.
        /// </summary>
        private void RequestChampionships(Link link, Player p, int id, bool restart)
        {
            Dictionary<string, string> row = Row("PtTournamentInfo", id);
            int raced;
            p.ChampionshipsRacedTimes.TryGetValue(id, out raced);
            int gold = raced == 0 && !restart && row != null ? Tables.Int(row, "ApplyCost") : 0;
            string err = row == null ? Race.ERR_LEVEL_LOCKED
                : p.ActionForce < Tables.Int(row, "NeedEnergy") ? Race.ERR_NO_ACTION_FORCE
                : raced >= Tables.Int(row, "ParticipationNum") ? Race.ERR_NO_PLAY_TIMES
                : p.Gold < gold ? Mall.ERR_GOLD
                : null;
            InStream s = new InStream();
            if (err != null)
            {
                s.WriteShort((short)(restart ? 4718 : 4714));
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("championships", err));
                s.WriteInt(id);
                Reply(link, p, s, false, "tournament " + id + " refused " + err);
                return;
            }
            int energy = Tables.Int(row, "NeedEnergy");
            p.Gold -= gold;
            p.ActionForce -= energy;
            p.ChampionshipsRacedTimes[id] = ++raced;
            p.RacingEntry = "tournament|" + id;
            s.WriteShort((short)(restart ? 4717 : 4713));
            s.WriteInt(id);
            if (!restart)
            {
                s.WriteInt(gold);
                s.WriteInt(0);
            }
            s.WriteInt(energy);
            s.WriteByte((byte)raced);
            if (!restart)
            {
                // No matched players: the tournament's AI cars race.
                METHODS.PtCntUserMatchableList_Write(s, new PtCntUserMatchableList());
            }
            Reply(link, p, s, true, "tournament " + id + (restart ? " restarted" : " entered") + ", raced " + raced);
        }

        private void CommitChampionships(Link link, Player p, OutStream os)
        {
            int id = os.ReadInt();
            Result r = new Result(os);
            Dictionary<string, string> row = Row("PtTournamentInfo", id);
            InStream s = new InStream();
            if (row == null || p.RacingEntry != "tournament|" + id)
            {
                s.WriteShort(4716);
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("championships", Race.ERR_NOT_RACING));
                s.WriteInt(id);
                Reply(link, p, s, false, "tournament " + id + " commit refused");
                return;
            }
            p.RacingEntry = null;
            byte best = (byte)(r.Best(p.ChampionshipsBest, id) ? 1 : 0);
            short stars = r.Award(p, row);
            s.WriteShort(4715);
            s.WriteInt(id);
            s.WriteByte(best);
            s.WriteByte((byte)stars);
            r.WriteAwards(s);
            Reply(link, p, s, true, "tournament " + id + " committed rank " + r.Rank + " time " + r.UsedTime + ": " + stars + " stars, gold +" + r.Gold);
        }

        /// <summary>
        /// FS2C_RequestGroupResultRankOK: the players who finished the tournament, by best time.
        /// </summary>
        private void GroupRank(Link link, Player p, int id, int requestNum)
        {
            PtUserGroupRankList list = new PtUserGroupRankList();
            List<Player> ranked = Ranked(o => o.ChampionshipsBest.ContainsKey(id), o => o.ChampionshipsBest[id]);
            for (int i = 0; i < ranked.Count && i < requestNum; i++)
            {
                PtUserGroupRankInfo info = new PtUserGroupRankInfo();
                info.RankNo = i + 1;
                info.UserID = ranked[i].UserID;
                info.MemberExpireTime = Player.Time(DateTime.Now);
                info.RoleName = ranked[i].RoleName;
                info.Gender = ranked[i].Gender;
                info.Icon = ranked[i].Icon;
                info.Level = ranked[i].Level;
                info.RankInt = ranked[i].ChampionshipsBest[id];
                list.Add(info);
            }
            int myBest;
            p.ChampionshipsBest.TryGetValue(id, out myBest);
            InStream s = new InStream();
            s.WriteShort(4720);
            s.WriteInt(id);
            METHODS.PtUserGroupRankList_Write(s, list);
            s.WriteInt(list.Count);
            s.WriteInt(myBest);
            s.WriteInt(ranked.IndexOf(p) + 1);
            Reply(link, p, s, false, null);
        }
        #endregion

        #region Daily race
        /// <summary>
        /// LS2C_UserRequestDailyRacing: one daily race a day, the row of the player's streak.
        /// </summary>
        private void RequestDailyRacing(Link link, Player p)
        {
            Dictionary<string, string> row = DailyRacingRow(p);
            string err = p.PassDailyRacingToday ? Race.ERR_NO_PLAY_TIMES : DailyRacingErr(p, row);
            InStream s = new InStream();
            if (err != null)
            {
                s.WriteShort(4727);
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("dailyracing", err));
                Reply(link, p, s, false, "daily race refused " + err);
                return;
            }
            s.WriteShort(4726);
            s.WriteInt(Tables.Int(row, "ID"));
            s.WriteInt(p.DailyRacingContinueTimes);
            METHODS.PtCntUserMatchableList_Write(s, new PtCntUserMatchableList());
            Reply(link, p, s, false, "daily race " + Tables.Int(row, "ID") + " offered");
        }

        /// <summary>
        /// The start and the restart spend the race's action force.
        /// </summary>
        private void StartDailyRacing(Link link, Player p, int id, int continueTimes, short ok, short fail)
        {
            Dictionary<string, string> row = DailyRacingRow(p);
            string err = p.PassDailyRacingToday ? Race.ERR_NO_PLAY_TIMES
                : row == null || Tables.Int(row, "ID") != id ? Race.ERR_LEVEL_LOCKED
                : DailyRacingErr(p, row);
            InStream s = new InStream();
            if (err != null)
            {
                s.WriteShort(fail);
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("dailyracing", err));
                s.WriteInt(id);
                s.WriteInt(continueTimes);
                Reply(link, p, s, false, "daily race start refused " + err);
                return;
            }
            p.ActionForce -= Tables.Int(row, "NeedEnergy");
            p.RacingEntry = "daily|" + id;
            s.WriteShort(ok);
            s.WriteInt(id);
            s.WriteInt(continueTimes);
            s.WriteInt(p.ActionForce);
            Reply(link, p, s, true, "daily race " + id + " started");
        }

        /// <summary>
        /// A completed daily race passes today's race and lengthens the streak while the table
        /// has a row for it.
        /// </summary>
        private void CommitDailyRacing(Link link, Player p, OutStream os)
        {
            int id = os.ReadInt();
            int continueTimes = os.ReadInt();
            Result r = new Result(os);
            Dictionary<string, string> row = Row("PtDailyRacingInfo", id);
            InStream s = new InStream();
            if (row == null || p.RacingEntry != "daily|" + id)
            {
                s.WriteShort(4731);
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("dailyracing", Race.ERR_NOT_RACING));
                s.WriteInt(id);
                s.WriteInt(continueTimes);
                s.WriteByte(r.IsComplete);
                Reply(link, p, s, false, "daily race commit refused");
                return;
            }
            p.RacingEntry = null;
            short stars = r.Award(p, row);
            if (r.IsComplete != 0)
            {
                p.PassDailyRacingToday = true;
                if (Row("PtDailyRacingInfo", id + 1) != null)
                {
                    p.DailyRacingContinueTimes++;
                }
            }
            s.WriteShort(4730);
            s.WriteInt(id);
            s.WriteInt(continueTimes);
            s.WriteByte(r.IsComplete);
            s.WriteShort(stars);
            r.WriteAwards(s);
            Reply(link, p, s, true, "daily race " + id + " committed rank " + r.Rank + ": " + stars + " stars, gold +" + r.Gold);
        }

        private static Dictionary<string, string> DailyRacingRow(Player p)
        {
            // The client names the race by its streak: ID 1001 + DailyRacingContinueTimes.
            return Row("PtDailyRacingInfo", 1001 + p.DailyRacingContinueTimes);
        }

        private static string DailyRacingErr(Player p, Dictionary<string, string> row)
        {
            return row == null ? Race.ERR_LEVEL_LOCKED : p.ActionForce < Tables.Int(row, "NeedEnergy") ? Race.ERR_NO_ACTION_FORCE : null;
        }
        #endregion

        #region Daily tournament
        /// <summary>
        /// LS2C_UserRequestDailyChampionshipsRacing: free plays only (CanConsumedCash 0), so no
        /// cash is needed.
        /// </summary>
        private void RequestDailyChampionships(Link link, Player p, byte canConsumedCash)
        {
            Dictionary<string, string> row = DailyChampionshipsRow();
            string err = DailyChampionshipsErr(p, row);
            InStream s = new InStream();
            if (err != null)
            {
                s.WriteShort(4735);
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("dailychampionships", err));
                Reply(link, p, s, false, "daily tournament refused " + err);
                return;
            }
            s.WriteShort(4734);
            s.WriteInt(Tables.Int(row, "ID"));
            s.WriteInt(0);
            METHODS.PtCntUserMatchableList_Write(s, new PtCntUserMatchableList());
            Reply(link, p, s, false, "daily tournament " + Tables.Int(row, "ID") + " offered");
        }

        private void StartDailyChampionships(Link link, Player p, byte canConsumedCash, int id)
        {
            Dictionary<string, string> row = DailyChampionshipsRow();
            string err = row == null || Tables.Int(row, "ID") != id ? Race.ERR_LEVEL_LOCKED : DailyChampionshipsErr(p, row);
            InStream s = new InStream();
            if (err != null)
            {
                s.WriteShort(4737);
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("dailychampionships", err));
                s.WriteInt(id);
                Reply(link, p, s, false, "daily tournament start refused " + err);
                return;
            }
            p.ActionForce -= Tables.Int(row, "NeedEnergy");
            p.DailyChampionshipsLeftFreeTimes--;
            p.RacingEntry = "dailychampionships|" + id;
            s.WriteShort(4736);
            s.WriteInt(id);
            s.WriteInt(0);
            s.WriteInt(p.ActionForce);
            Reply(link, p, s, true, "daily tournament " + id + " started, free plays left " + p.DailyChampionshipsLeftFreeTimes);
        }

        private void CommitDailyChampionships(Link link, Player p, OutStream os)
        {
            int id = os.ReadInt();
            Result r = new Result(os);
            Dictionary<string, string> row = Row("PtDailyTournamentInfo", id);
            InStream s = new InStream();
            if (row == null || p.RacingEntry != "dailychampionships|" + id)
            {
                s.WriteShort(4739);
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("dailychampionships", Race.ERR_NOT_RACING));
                s.WriteInt(id);
                s.WriteByte(r.IsComplete);
                Reply(link, p, s, false, "daily tournament commit refused");
                return;
            }
            p.RacingEntry = null;
            bool best = r.Best(p.DailyChampionshipsBest, id);
            short stars = r.Award(p, row);
            s.WriteShort(4738);
            s.WriteInt(id);
            s.WriteByte(r.IsComplete);
            s.WriteShort(stars);
            r.WriteAwards(s);
            s.WriteInt(best ? 1 : 0);
            Reply(link, p, s, true, "daily tournament " + id + " committed rank " + r.Rank + ": " + stars + " stars, gold +" + r.Gold);
        }

        /// <summary>
        /// FS2C_UserRequestCurrDailyChampionshipsRankInfoOK: the players who finished today's
        /// daily tournament, by best time.
        /// </summary>
        private void DailyChampionshipsRank(Link link, Player p, int requestNum)
        {
            Dictionary<string, string> row = DailyChampionshipsRow();
            int id = row == null ? 0 : Tables.Int(row, "ID");
            PtUserDailyChampionshipsRankList list = new PtUserDailyChampionshipsRankList();
            List<Player> ranked = Ranked(o => o.DailyChampionshipsBest.ContainsKey(id), o => o.DailyChampionshipsBest[id]);
            for (int i = 0; i < ranked.Count && i < requestNum; i++)
            {
                PtUserDailyChampionshipsRankInfo info = new PtUserDailyChampionshipsRankInfo();
                info.RankNo = i + 1;
                info.UserID = ranked[i].UserID;
                info.MemberExpireTime = Player.Time(DateTime.Now);
                info.RoleName = ranked[i].RoleName;
                info.Gender = ranked[i].Gender;
                info.Icon = ranked[i].Icon;
                info.Level = ranked[i].Level;
                info.RankInt = ranked[i].DailyChampionshipsBest[id];
                list.Add(info);
            }
            int myBest;
            p.DailyChampionshipsBest.TryGetValue(id, out myBest);
            InStream s = new InStream();
            s.WriteShort(4740);
            s.WriteInt(id);
            s.WriteInt(myBest);
            s.WriteInt(ranked.IndexOf(p) + 1);
            METHODS.PtUserDailyChampionshipsRankList_Write(s, list);
            s.WriteInt(ranked.Count);
            Reply(link, p, s, false, null);
        }

        private static Dictionary<string, string> DailyChampionshipsRow()
        {
            List<Dictionary<string, string>> rows = Tables.Rows("PtDailyTournamentInfo");
            return rows.Count == 0 ? null : rows[0];
        }

        private static string DailyChampionshipsErr(Player p, Dictionary<string, string> row)
        {
            return row == null ? Race.ERR_LEVEL_LOCKED
                : p.ActionForce < Tables.Int(row, "NeedEnergy") ? Race.ERR_NO_ACTION_FORCE
                : p.DailyChampionshipsLeftFreeTimes <= 0 ? Race.ERR_NO_PLAY_TIMES
                : null;
        }

        /// <summary>
        /// FS2C_GetDailyRaceListOK: the daily tournament running today. The daily race itself
        /// reaches the client in the self info (its car and map).
        /// </summary>
        private void GetDailyRaceList(Link link, Player p, OutStream os)
        {
            EnumDailyRacingType type;
            METHODS.EnumDailyRacingType_Read(os, out type);
            PtCntDailyRaceList list = new PtCntDailyRaceList();
            Dictionary<string, string> row = DailyChampionshipsRow();
            if (row != null && (type == EnumDailyRacingType.EDRT_All || type == EnumDailyRacingType.EDRT_DailyChampionships))
            {
                int id = Tables.Int(row, "ID");
                PtCntDailyRaceInfo info = new PtCntDailyRaceInfo();
                info.DailyRaceType = EnumDailyRacingType.EDRT_DailyChampionships;
                info.DailyRaceID = id;
                info.IsStart = 1;
                p.DailyChampionshipsBest.TryGetValue(id, out info.MyResult);
                info.MyRankNo = Ranked(o => o.DailyChampionshipsBest.ContainsKey(id), o => o.DailyChampionshipsBest[id]).IndexOf(p) + 1;
                info.MapID = MapID();
                info.param = "RankAward=" + Tables.Text(row, "LastAward");
                list.Add(info);
            }
            InStream s = new InStream();
            s.WriteShort(4754);
            METHODS.EnumDailyRacingType_Write(s, type);
            METHODS.PtCntDailyRaceList_Write(s, list);
            Reply(link, p, s, false, null);
        }
        #endregion

        #region Purchases
        /// <summary>
        /// LS2C_ResetChampionshipsFreeTimes: type 1 a tournament's plays, type 2 the daily
        /// tournament's free plays, for cash.
        /// </summary>
        private void ResetChampionshipsFreeTimes(Link link, Player p, byte type, int id)
        {
            Dictionary<string, string> row = type == 1 ? Row("PtTournamentInfo", id) : type == 2 ? Row("PtDailyTournamentInfo", id) : null;
            string err = row == null ? Race.ERR_LEVEL_LOCKED : p.Cash < RESET_CHAMPIONSHIPS_CASH ? Mall.ERR_CASH : null;
            InStream s = new InStream();
            if (err != null)
            {
                s.WriteShort(4759);
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("championships", err));
                s.WriteByte(type);
                s.WriteInt(id);
                Reply(link, p, s, false, "play reset refused " + err);
                return;
            }
            p.Cash -= RESET_CHAMPIONSHIPS_CASH;
            int freeTimes;
            if (type == 1)
            {
                p.ChampionshipsRacedTimes[id] = 0;
                freeTimes = Tables.Int(row, "ParticipationNum");
            }
            else
            {
                p.DailyChampionshipsLeftFreeTimes = DAILY_CHAMPIONSHIPS_FREE_TIMES;
                freeTimes = DAILY_CHAMPIONSHIPS_FREE_TIMES;
            }
            s.WriteShort(4760);
            s.WriteByte(type);
            s.WriteInt(id);
            s.WriteInt(RESET_CHAMPIONSHIPS_CASH);
            s.WriteInt(freeTimes);
            Reply(link, p, s, true, "plays of " + type + "|" + id + " reset to " + freeTimes);
        }

        /// <summary>
        /// LS2C_UserBuyActionForce: fills the action force up to its limit, a few times a day.
        /// </summary>
        private void BuyActionForce(Link link, Player p)
        {
            string err = p.Cash < BUY_ACTIONFORCE_CASH ? Mall.ERR_CASH : p.BuyActionForceTimesToday >= BUY_ACTIONFORCE_TIMES ? ERR_NO_BUY_TIMES : null;
            InStream s = new InStream();
            if (err != null)
            {
                s.WriteShort(3161);
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("actionforce", err));
                Reply(link, p, s, false, "action force purchase refused " + err);
                return;
            }
            int add = Math.Max(0, p.ActionForceLimit - p.ActionForce);
            p.Cash -= BUY_ACTIONFORCE_CASH;
            p.ActionForce += add;
            p.BuyActionForceTimesToday++;
            s.WriteShort(3160);
            s.WriteInt(BUY_ACTIONFORCE_CASH);
            s.WriteInt(add);
            Reply(link, p, s, true, "action force bought: +" + add);
        }

        /// <summary>
        /// LS2C_ResetLevelDailyPlayTimes: a career level gets its daily plays back, for cash.
        /// </summary>
        private void ResetLevelDailyPlayTimes(Link link, Player p, int baseID, int littleID, int difficulty)
        {
            int index = p.LevelScores.FindIndex(l => l.BaseLevelID == baseID && l.LittleLevelID == littleID && l.Difficulty == difficulty);
            Dictionary<string, string> level = Tables.Rows("TuituInfo", "Level").Find(r => Tables.Int(r, "BaseID") == baseID && Tables.Int(r, "ID") == littleID);
            string err = index < 0 || level == null ? Race.ERR_LEVEL_LOCKED : p.Cash < RESET_LEVEL_CASH ? Mall.ERR_CASH : null;
            InStream s = new InStream();
            s.WriteShort((short)(err == null ? 3162 : 3163));
            if (err != null)
            {
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("level", err));
            }
            s.WriteInt(baseID);
            s.WriteInt(littleID);
            s.WriteInt(difficulty);
            if (err != null)
            {
                Reply(link, p, s, false, "level play reset refused " + err);
                return;
            }
            PtCntUserLevelModeScoreInfo info = p.LevelScores[index];
            info.TodayLeftPlayTimes = Tables.Int(level, "DailyPlayTimes");
            p.LevelScores[index] = info;
            p.Cash -= RESET_LEVEL_CASH;
            s.WriteInt(RESET_LEVEL_CASH);
            s.WriteInt(info.TodayLeftPlayTimes);
            Reply(link, p, s, true, "level " + baseID + "|" + littleID + " plays reset to " + info.TodayLeftPlayTimes);
        }
        #endregion

        /// <summary>
        /// One race result as the commit requests carry it (no life left, unlike a career commit).
        /// </summary>
        private class Result
        {
            public byte IsComplete;
            public int AvgSpeed, UsedTime, Rank, LeftTime;
            public int Gold, Exp, Cash, Patch;

            public Result(OutStream os)
            {
                IsComplete = os.ReadByte();
                AvgSpeed = os.ReadInt();
                UsedTime = os.ReadInt();
                Rank = os.ReadInt();
                LeftTime = os.ReadInt();
            }

            /// <summary>
            /// A completed race in less time than the best kept becomes the best.
            /// </summary>
            public bool Best(Dictionary<int, int> bests, int id)
            {
                int best;
                if (IsComplete == 0 || (bests.TryGetValue(id, out best) && best <= UsedTime))
                {
                    return false;
                }
                bests[id] = UsedTime;
                return true;
            }

            /// <summary>
            /// Stars and awards as for a career level (Race.Stars, Race.Award), added to the player.
            /// </summary>
            public short Award(Player p, Dictionary<string, string> row)
            {
                short stars = Race.Stars(row, IsComplete, AvgSpeed, UsedTime, Rank, LeftTime, 0);
                Gold = Race.Award(row, "GoldAward", stars);
                Exp = Race.Award(row, "ExpAward", stars);
                Cash = Race.Award(row, "CashAward", stars);
                Patch = Race.Award(row, "PatchAward", stars);
                p.Gold += Gold;
                Race.AddExp(p, Exp);
                p.Cash += Cash;
                p.Patch += Patch;
                return stars;
            }

            public void WriteAwards(InStream s)
            {
                s.WriteInt(Gold);
                s.WriteInt(Exp);
                s.WriteInt(Cash);
                s.WriteInt(Patch);
                METHODS.PtCntUserGoodsList_Write(s, new PtCntUserGoodsList());
            }
        }

        /// <summary>
        /// Sends the reply and, where the player's state changed, the updated role and cash.
        /// </summary>
        private void Reply(Link link, Player p, InStream s, bool changed, string log)
        {
            m_Gateway.Reply(link, s.GetByteStream());
            if (changed)
            {
                m_Gateway.Mall.SendRole(link, p);
                m_Gateway.Mall.SendCash(link, p);
            }
            if (log != null)
            {
                Server.Log("tournament: " + p.LoginName + " " + log + ", action force " + p.ActionForce + ", cash " + p.Cash);
            }
        }

        private List<Player> Ranked(Predicate<Player> raced, Func<Player, int> best)
        {
            List<Player> ranked = new List<Player>();
            foreach (Player o in m_Server.Accounts.All)
            {
                if (raced(o))
                {
                    ranked.Add(o);
                }
            }
            ranked.Sort((a, b) => best(a).CompareTo(best(b)));
            return ranked;
        }

        private static Dictionary<string, string> Row(string table, int id)
        {
            return Tables.Rows(table).Find(r => Tables.Int(r, "ID") == id);
        }

        private static int MapID()
        {
            return Tables.Int(Tables.Rows("MapRaceInfo", "Map")[0], "ID");
        }

        // The daily race lends the last car of the car table.
        private static int DailyRacingCarID()
        {
            List<Dictionary<string, string>> cars = Tables.Rows("PtRacingCarInfo");
            return Tables.Int(cars[cars.Count - 1], "GoodsID");
        }
    }
}
