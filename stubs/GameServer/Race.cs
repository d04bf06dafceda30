// Stand-in for the game's level server: career races (request 1688, start 1691, commit 1694,
// restart 2054) and the level rank (1922), answered from the players' state and the level table
// (TuituInfo). Replies are written as RaceProto.ClientRequest.ReceiveRequest and
// RankProto.ClientRequest.ReceiveRequest read them.
using System;
using System.Collections.Generic;
using protocol;
using VirtualWorld;

namespace GameServer
{
    public class Race
    {
        // Error codes sent in PtKeyValueInfo.Value.
        public const string ERR_LEVEL_LOCKED = "10091";
        public const string ERR_NO_ACTION_FORCE = "10092";
        public const string ERR_NO_PLAY_TIMES = "10093";
        public const string ERR_NOT_RACING = "10094";
        // The rows the race centre's rank list shows (RaceCenterUIManager.RaceInfoRankInit makes 21).
        private const int RANK_SIZE = 20;

        private readonly Server m_Server;
        private readonly Gateway m_Gateway;

        public Race(Server server, Gateway gateway)
        {
            m_Server = server;
            m_Gateway = gateway;
        }

        /// <summary>
        /// A new role has the first level of the first base level open.
        /// </summary>
        public static void OpenFirstLevel(Player p)
        {
            foreach (Dictionary<string, string> row in LevelRows())
            {
                if (Tables.Int(row, "NeedPreLittleLevelID") < 0)
                {
                    Open(p, Tables.Int(row, "BaseID"), Tables.Int(row, "ID"), 1);
                    return;
                }
            }
        }

        public bool Handle(Link link, short cmd, OutStream os)
        {
            if (link.Session != null && cmd == 1922)
            {
                int mapID = os.ReadInt();
                EnumMapResultRankType type;
                METHODS.EnumMapResultRankType_Read(os, out type);
                MapResultRank(link, link.Session.Player, mapID, type);
                return true;
            }
            if (link.Session == null || (cmd != 1688 && cmd != 1691 && cmd != 1694 && cmd != 2054))
            {
                return false;
            }
            Player p = link.Session.Player;
            int baseID = os.ReadInt();
            int littleID = os.ReadInt();
            int difficulty = os.ReadInt();
            Dictionary<string, string> level = Level(baseID, littleID);
            int score = LevelScoreIndex(p, baseID, littleID, difficulty);
            string err = null;
            if (level == null || score < 0)
            {
                err = ERR_LEVEL_LOCKED;
            }
            else if (cmd != 1694 && p.ActionForce < Tables.Int(level, "NeedEnergy"))
            {
                err = ERR_NO_ACTION_FORCE;
            }
            else if (cmd != 1694 && Tables.Int(level, "DailyPlayTimes") != -1 && p.LevelScores[score].TodayLeftPlayTimes <= 0)
            {
                err = ERR_NO_PLAY_TIMES;
            }
            else if (cmd == 1694 && p.RacingLevel != baseID + "|" + littleID + "|" + difficulty)
            {
                err = ERR_NOT_RACING;
            }

            InStream s = new InStream();
            switch (cmd)
            {
                case 1688:
                    s.WriteShort((short)(err == null ? 4700 : 4701));
                    if (err != null)
                    {
                        METHODS.PtKeyValueInfo_Write(s, Gateway.Error("level", err));
                    }
                    WriteLevel(s, baseID, littleID, difficulty);
                    if (err == null)
                    {
                        // The other players the server keeps fill the level's other cars; AI cars race
                        // in the slots left.
                        METHODS.PtCntUserMatchableList_Write(s, Matchable(p, Tables.Int(level, "CarCount") - 1));
                    }
                    break;
                case 1691:
                case 2054:
                    s.WriteShort((short)(cmd == 1691 ? (err == null ? 4702 : 4703) : (err == null ? 4706 : 4707)));
                    if (err != null)
                    {
                        METHODS.PtKeyValueInfo_Write(s, Gateway.Error("level", err));
                    }
                    WriteLevel(s, baseID, littleID, difficulty);
                    if (err == null)
                    {
                        Start(p, level, score, baseID + "|" + littleID + "|" + difficulty);
                        s.WriteInt(p.ActionForce);
                    }
                    break;
                case 1694:
                    byte isComplete = os.ReadByte();
                    if (err != null)
                    {
                        s.WriteShort(4705);
                        METHODS.PtKeyValueInfo_Write(s, Gateway.Error("level", err));
                        WriteLevel(s, baseID, littleID, difficulty);
                        s.WriteByte(isComplete);
                        break;
                    }
                    Commit(link, p, level, score, isComplete, os, s);
                    break;
            }
            m_Gateway.Reply(link, s.GetByteStream());
            if (err == null && cmd != 1688)
            {
                m_Gateway.Mall.SendRole(link, p);
            }
            Server.Log("race: " + p.LoginName + " " + cmd + " level " + baseID + "|" + littleID + "|" + difficulty
                + (err == null ? " ok" : " refused " + err) + ", action force " + p.ActionForce);
            return true;
        }

        /// <summary>
        /// A race's experience; experience that reaches the level's upgrade experience (C_UpgradeExp)
        /// raises the level, the rest is kept.
        /// </summary>
        public static void AddExp(Player p, int exp)
        {
            p.Exp += exp;
            while (p.Exp >= Login.UpgradeExp(p) && p.Level < byte.MaxValue)
            {
                p.Exp -= Login.UpgradeExp(p);
                p.Level++;
                Server.Log("level: " + p.LoginName + " rises to " + p.Level);
            }
        }

        private static void Start(Player p, Dictionary<string, string> level, int score, string racing)
        {
            p.ActionForce -= Tables.Int(level, "NeedEnergy");
            PtCntUserLevelModeScoreInfo info = p.LevelScores[score];
            if (Tables.Int(level, "DailyPlayTimes") != -1)
            {
                info.TodayLeftPlayTimes--;
            }
            info.TotalPlayTimes++;
            info.LastPlayTime = Player.Time(DateTime.Now);
            p.LevelScores[score] = info;
            p.RacingLevel = racing;
        }

        /// <summary>
        /// The gold and experience awards are the ones for the stars won. A completed level opens
        /// the levels that need it.
        /// </summary>
        private void Commit(Link link, Player p, Dictionary<string, string> level, int score, byte isComplete, OutStream os, InStream s)
        {
            int avgSpeed = os.ReadInt();
            int usedTime = os.ReadInt();
            int rank = os.ReadInt();
            int leftTime = os.ReadInt();
            int leftBloodRate = os.ReadInt();
            p.RacingLevel = null;

            short stars = Stars(level, isComplete, avgSpeed, usedTime, rank, leftTime, leftBloodRate);
            int gold = Award(level, "GoldAward", stars);
            int exp = Award(level, "ExpAward", stars);
            int cash = Award(level, "CashAward", stars);
            int patch = Award(level, "PatchAward", stars);
            p.Gold += gold;
            AddExp(p, exp);
            p.Cash += cash;
            p.Patch += patch;

            PtCntUserLevelModeScoreInfo info = p.LevelScores[score];
            if (stars > info.CurrStarNum)
            {
                p.StarNum += stars - info.CurrStarNum;
                info.CurrStarNum = stars;
            }
            if (isComplete != 0 && (info.IsComplete == 0 || usedTime < info.BestResult))
            {
                info.BestResult = usedTime;
                info.WhenGetBest = Player.Time(DateTime.Now);
            }
            if (isComplete != 0)
            {
                info.IsComplete = 1;
            }
            p.LevelScores[score] = info;
            int map = Tables.Int(level, "MapID");
            if (isComplete != 0 && (!p.MapBestAvgSpeed.ContainsKey(map) || avgSpeed > p.MapBestAvgSpeed[map]))
            {
                p.MapBestAvgSpeed[map] = avgSpeed;
            }

            s.WriteShort(4704);
            WriteLevel(s, info.BaseLevelID, info.LittleLevelID, info.Difficulty);
            s.WriteByte(isComplete);
            s.WriteShort(stars);
            s.WriteInt(gold);
            s.WriteInt(exp);
            s.WriteInt(cash);
            s.WriteInt(patch);
            METHODS.PtCntUserGoodsList_Write(s, new PtCntUserGoodsList());
            Server.Log("race: " + p.LoginName + " committed rank " + rank + " time " + usedTime + " complete " + isComplete
                + ": " + stars + " stars, gold +" + gold + " exp +" + exp + " (gold " + p.Gold + ")");

            if (isComplete == 0)
            {
                return;
            }
            foreach (Dictionary<string, string> row in LevelRows())
            {
                if (Tables.Int(row, "BaseID") == info.BaseLevelID && Tables.Int(row, "NeedPreLittleLevelID") == info.LittleLevelID
                    && LevelScoreIndex(p, info.BaseLevelID, Tables.Int(row, "ID"), info.Difficulty) < 0)
                {
                    Open(p, info.BaseLevelID, Tables.Int(row, "ID"), info.Difficulty);
                    InStream unlock = new InStream();
                    unlock.WriteShort(4712);
                    WriteLevel(unlock, info.BaseLevelID, Tables.Int(row, "ID"), info.Difficulty);
                    m_Gateway.Reply(link, unlock.GetByteStream());
                }
            }
        }

        /// <summary>
        /// Stars are the goals of GetStarNeed the result meets (StarMode: 1 time, 2 rank, 3 average
        /// speed, 4 time left, 5 life left).
        /// </summary>
        public static short Stars(Dictionary<string, string> level, byte isComplete, int avgSpeed, int usedTime, int rank, int leftTime, int leftBloodRate)
        {
            short stars = 0;
            if (isComplete != 0)
            {
                foreach (string need in Tables.Text(level, "GetStarNeed").Split('|'))
                {
                    float n;
                    float.TryParse(need, out n);
                    switch (Tables.Int(level, "StarMode"))
                    {
                        case 1: if (usedTime <= n * 1000) stars++; break;
                        case 2: if (rank <= n) stars++; break;
                        case 3: if (avgSpeed >= n) stars++; break;
                        case 4: if (leftTime >= n * 1000) stars++; break;
                        case 5: if (leftBloodRate >= n) stars++; break;
                    }
                }
            }
            return stars;
        }

        public static int Award(Dictionary<string, string> level, string name, int stars)
        {
            string[] awards = Tables.Text(level, name).Split('|');
            int award;
            return stars > 0 && int.TryParse(awards[Math.Min(stars, awards.Length) - 1], out award) ? award : 0;
        }

        /// <summary>
        /// The players with a role other than p, in the order the server keeps them, with their
        /// current car, driver and hat.
        /// </summary>
        private PtCntUserMatchableList Matchable(Player p, int count)
        {
            PtCntUserMatchableList list = new PtCntUserMatchableList();
            foreach (Player other in m_Server.Accounts.All)
            {
                if (list.Count >= count)
                {
                    break;
                }
                if (other == p || !other.HasRole)
                {
                    continue;
                }
                PtCntUserMatchableInfo m = new PtCntUserMatchableInfo();
                m.UserID = other.UserID;
                m.MemberExpireTime = Player.Time(other.MemberExpireTime);
                m.RoleName = other.RoleName;
                m.Gender = other.Gender;
                m.Icon = other.Icon;
                m.Level = other.Level;
                m.ReadyCatchline = other.ReadyCatchline;
                m.OverTakeCatchline = other.OverTakeCatchline;
                m.RacingRoleItemID = other.RacingRoleID;
                m.HatID = other.HatID;
                m.RacingCar = Login.CarInfo(other.Cars.Find(c => c.UserCarID == other.CurrUserCarID));
                list.Add(m);
            }
            return list;
        }

        /// <summary>
        /// RS2C_GetMapResultRankOK: the players' best completed results on the map (least time, or
        /// highest average speed), best first, then p's rank (0 without a result) and best.
        /// </summary>
        private void MapResultRank(Link link, Player p, int mapID, EnumMapResultRankType type)
        {
            bool byTime = type == EnumMapResultRankType.EMRT_MapMinTime;
            Dictionary<Player, int> bests = new Dictionary<Player, int>();
            foreach (Player other in m_Server.Accounts.All)
            {
                // The least time (BestResult) of the completed levels on the map, or the map's best average speed.
                foreach (PtCntUserLevelModeScoreInfo info in other.LevelScores)
                {
                    if (info.IsComplete != 0 && Tables.Int(Level(info.BaseLevelID, info.LittleLevelID), "MapID") == mapID
                        && (!bests.ContainsKey(other) || byTime && info.BestResult < bests[other]))
                    {
                        bests[other] = byTime ? info.BestResult : other.MapBestAvgSpeed[mapID];
                    }
                }
            }
            List<Player> players = new List<Player>(bests.Keys);
            players.Sort((a, b) => byTime ? bests[a].CompareTo(bests[b]) : bests[b].CompareTo(bests[a]));

            PtUserRankList list = new PtUserRankList();
            for (int i = 0; i < players.Count && i < RANK_SIZE; i++)
            {
                list.Add(Data.RankInfo(players[i], i + 1, bests[players[i]]));
            }
            int mine = players.IndexOf(p);
            InStream s = new InStream();
            s.WriteShort(1923);
            s.WriteInt(mapID);
            METHODS.EnumMapResultRankType_Write(s, type);
            METHODS.PtUserRankList_Write(s, list);
            s.WriteInt(mine + 1);
            s.WriteInt(mine < 0 ? 0 : bests[p]);
            m_Gateway.Reply(link, s.GetByteStream());
            Server.Log("rank: map " + mapID + " " + type + " for " + p.LoginName + ": " + list.Count + " players, own rank " + (mine + 1));
        }

        private static void WriteLevel(InStream s, int baseID, int littleID, int difficulty)
        {
            s.WriteInt(baseID);
            s.WriteInt(littleID);
            s.WriteInt(difficulty);
        }

        public static void Open(Player p, int baseID, int littleID, int difficulty)
        {
            PtCntUserLevelModeScoreInfo info = new PtCntUserLevelModeScoreInfo();
            info.BaseLevelID = baseID;
            info.LittleLevelID = littleID;
            info.Difficulty = difficulty;
            info.WhenGetBest = Player.Time(DateTime.Now);
            info.LastPlayTime = Player.Time(DateTime.Now);
            Dictionary<string, string> level = Level(baseID, littleID);
            info.TodayLeftPlayTimes = level == null ? 0 : Tables.Int(level, "DailyPlayTimes");
            p.LevelScores.Add(info);
        }

        private static int LevelScoreIndex(Player p, int baseID, int littleID, int difficulty)
        {
            return p.LevelScores.FindIndex(s => s.BaseLevelID == baseID && s.LittleLevelID == littleID && s.Difficulty == difficulty);
        }

        // The Level rows of TuituInfo sit inside its BaseLevel rows.
        private static List<Dictionary<string, string>> LevelRows()
        {
            return Tables.Rows("TuituInfo", "Level");
        }

        private static Dictionary<string, string> Level(int baseID, int littleID)
        {
            return LevelRows().Find(r => Tables.Int(r, "BaseID") == baseID && Tables.Int(r, "ID") == littleID);
        }
    }
}
