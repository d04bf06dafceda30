/*
 * Loads racing level configuration from XML text assets in Unity Resources into static
 * dictionaries, then answers lookups against them. Each Load method replaces its dictionary and
 * walks the XML, reading required attributes into typed info objects. Multi-value attributes are
 * split on '|' by GetValue and GetIntArray, and award tables are parsed by GetAwards.
 * LoadTuituInfo must run before LoadTuituDescribeInfo, because description entries copy their
 * drive level and race data from the loaded level entries. Most getters return a fixed fallback
 * entry when a key is missing, so those fallback IDs have to be present in the loaded data.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

/// <summary>
/// 读配置
/// </summary>
public class TuituConfig
{
    /// <summary>
    /// 图腾单篇数据
    /// </summary>
    public static Dictionary<int, Dictionary<int, BaseLevelInfo>> BaseLevelInfoDict;
    /// <summary>
    /// Keyed first by base level ID and then by difficulty, matching the layout of
    /// BaseLevelInfoDict. It is filled only by LoadTuituDescribeInfo.
    /// </summary>
    public static Dictionary<int, Dictionary<int, BaseLevelDescribeInfo>> BaseLevelDescribeInfoDict;
    /// <summary>
    /// Keyed by the byte DriveLicenseID read from each DriveLicense node. It is filled by
    /// LoadTuituInfo together with the base levels.
    /// </summary>
    public static Dictionary<byte, DriveLicenseInfo> DriveLicenseInfoDic;

    /// <summary>
    /// 竞速字典
    /// </summary>
    public static Dictionary<int, TournamentInfo> TournamentInfoDic;

    /// <summary>
    /// 工资队模式
    /// </summary>
    public static Dictionary<int, DailyRacingInfo> DailyRacingInfoDic;

    /// <summary>
    /// 锦标赛字典
    /// </summary>
    public static Dictionary<int, DailyTournamentInfo> DailyTournamentInfoDic;

    /// <summary>
    /// Reads BaseLevel and DriveLicense nodes under the root "Items" element. Any other node name
    /// is ignored, and a different root name leaves both dictionaries empty. Every attribute read
    /// here is required: a missing attribute makes GetNamedItem return null and the .Value access
    /// throws, and text that is not a number makes the Parse calls throw.
    /// </summary>
    public static void LoadTuituInfo(string path)
    {
        Debuger.Log("LoadTuituInfo");
        // Both dictionaries are replaced before loading, so calling this again discards the
        // earlier data instead of merging into it.
        BaseLevelInfoDict = new Dictionary<int, Dictionary<int, BaseLevelInfo>>();
        DriveLicenseInfoDic = new Dictionary<byte, DriveLicenseInfo>();

        // Resources.Load returns null when no asset exists at the path, and the 'as' cast gives
        // null for a non-text asset; either way the .text access on the next line throws.
        TextAsset mTextAsset = Resources.Load(path) as TextAsset;
        string temp = mTextAsset.text;
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(temp);
        XmlNode rootNode = xml.DocumentElement;

        if (rootNode.Name == "Items")
        {
            foreach (XmlNode n in rootNode.ChildNodes)
            {
                if (n.Name == "BaseLevel")
                {
                    BaseLevelInfo levelinfo = new BaseLevelInfo();
                    levelinfo.LittleLevelItems = new List<LittleLevelInfo>();
                    // The award object is created before the attributes are read so that the four
                    // totals below can be added to it in order: Gold, EXP, Cash, then Patch.
                    levelinfo.ClearedAward = new DataStyle.AwardInfo();
                    levelinfo.ID = int.Parse(n.Attributes.GetNamedItem("ID").Value);
                    levelinfo.Difficulty = int.Parse(n.Attributes.GetNamedItem("Difficulty").Value);
                    levelinfo.NeedDriveLevel = (DataStyle.DriveLevel)int.Parse(n.Attributes.GetNamedItem("NeedDriveLevel").Value);
                    levelinfo.NeedPreBaseLevelID = int.Parse(n.Attributes.GetNamedItem("NeedPreBaseLevelID").Value);
                    levelinfo.ClearedPatchAward = int.Parse(n.Attributes.GetNamedItem("ClearedPatchAward").Value);
                    levelinfo.ClearedGoldAward = int.Parse(n.Attributes.GetNamedItem("ClearedGoldAward").Value);
                    levelinfo.ClearedExpAward = int.Parse(n.Attributes.GetNamedItem("ClearedExpAward").Value);
                    levelinfo.ClearedCashAward = int.Parse(n.Attributes.GetNamedItem("ClearedCashAward").Value);


                    levelinfo.ClearedAward.AddSpecialGoods(DataStyle.SpecialGoods.Gold, levelinfo.ClearedGoldAward);
                    levelinfo.ClearedAward.AddSpecialGoods(DataStyle.SpecialGoods.EXP, levelinfo.ClearedExpAward);
                    levelinfo.ClearedAward.AddSpecialGoods(DataStyle.SpecialGoods.Cash, levelinfo.ClearedCashAward);
                    levelinfo.ClearedAward.AddSpecialGoods(DataStyle.SpecialGoods.Patch, levelinfo.ClearedPatchAward);

                    levelinfo.NeedPreBaseLevelStarNum = int.Parse(n.Attributes.GetNamedItem("NeedPreBaseLevelStarNum").Value);
                    // Each child of a BaseLevel node becomes one little level, stored in document
                    // order. GetLittleLevelInfo later uses that list position as the level ID.
                    foreach (XmlNode n2 in n.ChildNodes)
                    {
                        LittleLevelInfo lli = new LittleLevelInfo();

                        lli.ID = int.Parse(n2.Attributes.GetNamedItem("ID").Value);
                        lli.BaseID = int.Parse(n2.Attributes.GetNamedItem("BaseID").Value);
                        // Little levels carry no difficulty attribute of their own, so they take
                        // the difficulty of their parent base level.
                        lli.Difficulty = levelinfo.Difficulty;

                        lli.NeedPreLittleLevelID = int.Parse(n2.Attributes.GetNamedItem("NeedPreLittleLevelID").Value);
                        lli.NeedEnergy = int.Parse(n2.Attributes.GetNamedItem("NeedEnergy").Value);
                        lli.DailyPlayTimes = int.Parse(n2.Attributes.GetNamedItem("DailyPlayTimes").Value);

                        lli.StarMode = (DataStyle.RaceStarType)int.Parse(n2.Attributes.GetNamedItem("StarMode").Value);
                        lli.RaceMode = (DataStyle.CarRaceType)int.Parse(n2.Attributes.GetNamedItem("RaceMode").Value);
                        lli.MapID = int.Parse(n2.Attributes.GetNamedItem("MapID").Value);
                        lli.CarCount = int.Parse(n2.Attributes.GetNamedItem("CarCount").Value);
                        lli.LapCount = int.Parse(n2.Attributes.GetNamedItem("LapCount").Value);
                        lli.NeedCarType = (DataStyle.CarType)int.Parse(n2.Attributes.GetNamedItem("NeedCarType").Value);


                        // Only the first '|' piece of RandomAwardItemList is kept, and the cast
                        // truncates it. For example, "12|5" gives 12, and "3.7" gives 3.
                        lli.DropID = (int)GetValue(n2.Attributes.GetNamedItem("RandomAwardItemList").Value)[0];
                        // These award and requirement fields keep every '|' piece as a float list.
                        // For example, "100|200|300" becomes [100, 200, 300].
                        lli.GetStarNeed = GetValue(n2.Attributes.GetNamedItem("GetStarNeed").Value);
                        lli.GoldAward = GetValue(n2.Attributes.GetNamedItem("GoldAward").Value);
                        lli.ExpAward = GetValue(n2.Attributes.GetNamedItem("ExpAward").Value);
                        lli.PatchAward = GetValue(n2.Attributes.GetNamedItem("PatchAward").Value);
                        lli.CashAward = GetValue(n2.Attributes.GetNamedItem("CashAward").Value);

                        lli.AILevel = GetIntArray(n2.Attributes.GetNamedItem("AILevel").Value);
                        lli.AICarID = GetIntArray(n2.Attributes.GetNamedItem("AICarID").Value);

                        lli.BossFightID = int.Parse(n2.Attributes.GetNamedItem("BossFightID").Value);
                        lli.InitTime = int.Parse(n2.Attributes.GetNamedItem("InitTime").Value);
                        // Uses the invariant culture, so a decimal point is always read as '.'
                        // whatever the device locale.
                        lli.RecommendedSpeed = float.Parse(n2.Attributes.GetNamedItem("RecommendedSpeed").Value, CultureInfo.InvariantCulture);

                        levelinfo.LittleLevelItems.Add(lli);
                    }

                    // The same base ID can appear in several BaseLevel nodes, one per difficulty.
                    // The inner dictionary is created on the first occurrence. A repeated (ID,
                    // Difficulty) pair makes the Add below throw ArgumentException.
                    if (!BaseLevelInfoDict.ContainsKey(levelinfo.ID))
                    {
                        BaseLevelInfoDict.Add(levelinfo.ID, new Dictionary<int, BaseLevelInfo>());
                    }
                    BaseLevelInfoDict[levelinfo.ID].Add(levelinfo.Difficulty, levelinfo);
                }
                if (n.Name == "DriveLicense")
                {
                    DriveLicenseInfo dli = new DriveLicenseInfo();
                    // byte.Parse throws OverflowException for values outside 0 to 255, because the
                    // ID has to fit the byte key of DriveLicenseInfoDic.
                    dli.DriveLicenseID = byte.Parse(n.Attributes.GetNamedItem("DriveLicenseID").Value);
                    dli.UsedActionForce = int.Parse(n.Attributes.GetNamedItem("UsedActionForce").Value);
                    dli.MapID = int.Parse(n.Attributes.GetNamedItem("MapID").Value);
                    dli.CarLimit = int.Parse(n.Attributes.GetNamedItem("CarLimit").Value);
                    dli.CircleNums = int.Parse(n.Attributes.GetNamedItem("CircleNums").Value);
                    dli.StarMode = int.Parse(n.Attributes.GetNamedItem("StarMode").Value);
                    dli.GetStarNeed = int.Parse(n.Attributes.GetNamedItem("GetStarNeed").Value);
                    dli.GoldAward = int.Parse(n.Attributes.GetNamedItem("GoldAward").Value);
                    dli.ExpAward = int.Parse(n.Attributes.GetNamedItem("ExpAward").Value);

                    dli.AILevel = GetIntArray(n.Attributes.GetNamedItem("AILevel").Value);
                    dli.AICarID = GetIntArray(n.Attributes.GetNamedItem("AICarID").Value);

                    // A duplicate DriveLicenseID makes Add throw ArgumentException, which stops
                    // the rest of the file from loading.
                    DriveLicenseInfoDic.Add(dli.DriveLicenseID, dli);
                }
            }
        }
    }



    //竞速
    public static void LoadTournamentInfo(string path)
    {
        Debuger.Log("LoadTournamentInfo");
        // Replaced on every call. Unlike LoadTuituInfo, every child of "Items" is read as an
        // entry, with no check on the node name.
        TournamentInfoDic = new Dictionary<int, TournamentInfo>();

        TextAsset mTextAsset = Resources.Load(path) as TextAsset;
        string temp = mTextAsset.text;
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(temp);
        XmlNode rootNode = xml.DocumentElement;

        if (rootNode.Name == "Items")
        {
            foreach (XmlNode n in rootNode.ChildNodes)
            {
                TournamentInfo e = new TournamentInfo();
                e.ID = int.Parse(n.Attributes.GetNamedItem("ID").Value);
                e.ApplyCost = int.Parse(n.Attributes.GetNamedItem("ApplyCost").Value);
                e.SquadNum = int.Parse(n.Attributes.GetNamedItem("SquadNum").Value);
                e.ParticipationNum = int.Parse(n.Attributes.GetNamedItem("ParticipationNum").Value);
                e.NeedDriveLevel = (DataStyle.DriveLevel)int.Parse(n.Attributes.GetNamedItem("NeedDriveLevel").Value);
                e.NeedEnergy = int.Parse(n.Attributes.GetNamedItem("NeedEnergy").Value);

                e.StarMode = (DataStyle.RaceStarType)int.Parse(n.Attributes.GetNamedItem("StarMode").Value);
                e.RaceMode = (DataStyle.CarRaceType)int.Parse(n.Attributes.GetNamedItem("RaceMode").Value);
                // MapID is fixed at 1 rather than read from the XML, and LoadDailyRacingInfo and
                // LoadDailyTournamentInfo do the same.
                e.MapID = 1;
                e.CarCount = int.Parse(n.Attributes.GetNamedItem("CarCount").Value);
                e.LapCount = int.Parse(n.Attributes.GetNamedItem("LapCount").Value);
                e.NeedCarType = (DataStyle.CarType)int.Parse(n.Attributes.GetNamedItem("NeedCarType").Value);


                // As with the base levels, only the truncated first '|' piece of
                // RandomAwardItemList becomes DropID.
                e.DropID = (int)GetValue(n.Attributes.GetNamedItem("RandomAwardItemList").Value)[0];
                e.GetStarNeed = GetValue(n.Attributes.GetNamedItem("GetStarNeed").Value);
                e.GoldAward = GetValue(n.Attributes.GetNamedItem("GoldAward").Value);
                e.ExpAward = GetValue(n.Attributes.GetNamedItem("ExpAward").Value);
                e.PatchAward = GetValue(n.Attributes.GetNamedItem("PatchAward").Value);
                e.CashAward = GetValue(n.Attributes.GetNamedItem("CashAward").Value);

                e.BossFightID = int.Parse(n.Attributes.GetNamedItem("BossFightID").Value);
                e.InitTime = int.Parse(n.Attributes.GetNamedItem("InitTime").Value);

                e.AILevel = GetIntArray(n.Attributes.GetNamedItem("AILevel").Value);
                e.AICarID = GetIntArray(n.Attributes.GetNamedItem("AICarID").Value);

                e.ModeName = int.Parse(n.Attributes.GetNamedItem("ModeName").Value);


                // The LastAward attribute is parsed with the default isseverParam of false, so
                // each drop ID is expanded through OtherConfig's drop table.
                e.Awards = GetAwards(n.Attributes.GetNamedItem("LastAward").Value);
                // A duplicate ID throws ArgumentException from Add.
                TournamentInfoDic.Add(e.ID, e);
            }
        }
    }

    //工资队
    public static void LoadDailyRacingInfo(string path)
    {
        Debuger.Log("LoadDailyRacingInfo");
        // Replaced on every call, and every child of "Items" is read as an entry.
        DailyRacingInfoDic = new Dictionary<int, DailyRacingInfo>();

        TextAsset mTextAsset = Resources.Load(path) as TextAsset;
        string temp = mTextAsset.text;
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(temp);
        XmlNode rootNode = xml.DocumentElement;

        if (rootNode.Name == "Items")
        {
            foreach (XmlNode n in rootNode.ChildNodes)
            {
                DailyRacingInfo e = new DailyRacingInfo();
                e.ID = int.Parse(n.Attributes.GetNamedItem("ID").Value);
                e.LastingDays = int.Parse(n.Attributes.GetNamedItem("LastingDays").Value);
                // TestDriveCarID is fixed at 1001 rather than read from the XML, while
                // TestDriveCarLevel is still read from its attribute.
                e.TestDriveCarID = 1001;
                e.TestDriveCarLevel = int.Parse(n.Attributes.GetNamedItem("TestDriveCarLevel").Value);
                e.NeedEnergy = int.Parse(n.Attributes.GetNamedItem("NeedEnergy").Value);

                e.StarMode = (DataStyle.RaceStarType)int.Parse(n.Attributes.GetNamedItem("StarMode").Value);
                e.RaceMode = (DataStyle.CarRaceType)int.Parse(n.Attributes.GetNamedItem("RaceMode").Value);
                e.MapID = 1;
                e.CarCount = int.Parse(n.Attributes.GetNamedItem("CarCount").Value);
                e.LapCount = int.Parse(n.Attributes.GetNamedItem("LapCount").Value);
                e.NeedCarType = (DataStyle.CarType)int.Parse(n.Attributes.GetNamedItem("NeedCarType").Value);


                e.GetStarNeed = GetValue(n.Attributes.GetNamedItem("GetStarNeed").Value);
                e.GoldAward = GetValue(n.Attributes.GetNamedItem("GoldAward").Value);
                e.ExpAward = GetValue(n.Attributes.GetNamedItem("ExpAward").Value);
                // DropID is the truncated first '|' piece, as in the other loaders. PatchAward is
                // not read for this mode.
                e.DropID = (int)GetValue(n.Attributes.GetNamedItem("RandomAwardItemList").Value)[0];
                e.CashAward = GetValue(n.Attributes.GetNamedItem("CashAward").Value);

                e.BossFightID = int.Parse(n.Attributes.GetNamedItem("BossFightID").Value);
                e.InitTime = int.Parse(n.Attributes.GetNamedItem("InitTime").Value);

                e.AILevel = GetIntArray(n.Attributes.GetNamedItem("AILevel").Value);
                e.AICarID = GetIntArray(n.Attributes.GetNamedItem("AICarID").Value);


                // A duplicate ID throws ArgumentException from Add.
                DailyRacingInfoDic.Add(e.ID, e);
            }
        }
    }

    //锦标赛
    public static void LoadDailyTournamentInfo(string path)
    {
        Debuger.Log("LoadDailyTournamentInfo");
        // Replaced on every call, and every child of "Items" is read as an entry.
        DailyTournamentInfoDic = new Dictionary<int, DailyTournamentInfo>();

        TextAsset mTextAsset = Resources.Load(path) as TextAsset;
        string temp = mTextAsset.text;
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(temp);
        XmlNode rootNode = xml.DocumentElement;
        if (rootNode.Name == "Items")
        {
            foreach (XmlNode n in rootNode.ChildNodes)
            {
                DailyTournamentInfo e = new DailyTournamentInfo();
                e.ID = int.Parse(n.Attributes.GetNamedItem("ID").Value);
                e.StarMode = (DataStyle.RaceStarType)int.Parse(n.Attributes.GetNamedItem("StarMode").Value);
                e.RaceMode = (DataStyle.CarRaceType)int.Parse(n.Attributes.GetNamedItem("RaceMode").Value);
                e.MapID = 1;
                e.NeedEnergy = int.Parse(n.Attributes.GetNamedItem("NeedEnergy").Value);
                e.CarCount = int.Parse(n.Attributes.GetNamedItem("CarCount").Value);
                e.LapCount = int.Parse(n.Attributes.GetNamedItem("LapCount").Value);

                // DropID is the truncated first '|' piece. BossFightID, InitTime and the AI arrays
                // are not read for this mode.
                e.DropID = (int)GetValue(n.Attributes.GetNamedItem("RandomAwardItemList").Value)[0];
                e.GetStarNeed = GetValue(n.Attributes.GetNamedItem("GetStarNeed").Value);
                e.GoldAward = GetValue(n.Attributes.GetNamedItem("GoldAward").Value);
                e.ExpAward = GetValue(n.Attributes.GetNamedItem("ExpAward").Value);
                e.PatchAward = GetValue(n.Attributes.GetNamedItem("PatchAward").Value);
                e.NeedCarType = (DataStyle.CarType)int.Parse(n.Attributes.GetNamedItem("NeedCarType").Value);
                e.NeedDriveLevel = (DataStyle.DriveLevel)int.Parse(n.Attributes.GetNamedItem("NeedDriveLevel").Value);


                // Awards are parsed with the default isseverParam of false, so drop IDs are
                // expanded through OtherConfig.
                e.Awards = GetAwards(n.Attributes.GetNamedItem("LastAward").Value);


                DailyTournamentInfoDic.Add(e.ID, e);
            }
        }
    }



    /// <summary>
    /// v3.2界面新内容
    /// </summary>
    /// <param name="path"></param>
    public static void LoadTuituDescribeInfo(string path)
    {
        // Depends on data from LoadTuituInfo. Both GetBaseLeveInfo and GetLittleLevelInfo are
        // called for every entry, so running this first throws on the null BaseLevelInfoDict.
        Debuger.Log("LoadTuituDescribeInfo");
        BaseLevelDescribeInfoDict = new Dictionary<int, Dictionary<int, BaseLevelDescribeInfo>>();

        TextAsset mTextAsset = Resources.Load(path) as TextAsset;
        string temp = mTextAsset.text;
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(temp);
        XmlNode rootNode = xml.DocumentElement;
        // There is no check on the root element's name. Only children named "Body" are read, each
        // of their children is one base level description, and its children are the little level
        // descriptions.
        foreach (XmlNode n in rootNode.ChildNodes)
        {
            if (n.Name == "Body")
            {
             
                foreach (XmlNode n1 in n.ChildNodes)
                {
                    BaseLevelDescribeInfo Describeinfo = new BaseLevelDescribeInfo();
                    Describeinfo.LittleLevelItems = new List<LittleLevelDescribeInfo>();
                    Describeinfo.ID = int.Parse(n1.Attributes.GetNamedItem("ID").Value);
                    Describeinfo.Difficulty = int.Parse(n1.Attributes.GetNamedItem("Difficulty").Value);
                    Describeinfo.NameID = int.Parse(n1.Attributes.GetNamedItem("NameID").Value);
                    Describeinfo.DescribeID = int.Parse(n1.Attributes.GetNamedItem("DescribeID").Value);
                    // Position expects three '|'-separated floats. Any other count gives
                    // Vector3.zero, as handled in GetPosition.
                    Describeinfo.Position = new DataStyle.MyVector3(GetPosition(n1.Attributes.GetNamedItem("Position").Value));
                    // When the ID and difficulty pair is missing from the level data,
                    // GetBaseLeveInfo returns the level 1000 difficulty 1 entry. In that case its
                    // drive level is copied silently.
                    Describeinfo.NeedDriveLevel = GetBaseLeveInfo(Describeinfo.ID, Describeinfo.Difficulty).NeedDriveLevel;
                    foreach (XmlNode n2 in n1.ChildNodes)
                    {
                        LittleLevelDescribeInfo lds = new LittleLevelDescribeInfo();
                        lds.ID = int.Parse(n2.Attributes.GetNamedItem("ID").Value);
                        lds.NameID = int.Parse(n2.Attributes.GetNamedItem("NameID").Value);
                        lds.DescribeID = int.Parse(n2.Attributes.GetNamedItem("DescribeID").Value);
                        lds.RaceModeID = int.Parse(n2.Attributes.GetNamedItem("RaceModeID").Value);
                        // lds.ID is used as an index into the matching base level's little level
                        // list. RankType is avgrank when that level's StarMode is AvgSpeed, and
                        // rank for any other mode.
                        lds.RankType = GetLittleLevelInfo(Describeinfo.ID, Describeinfo.Difficulty, lds.ID).StarMode == DataStyle.RaceStarType.AvgSpeed ? protocol.EnumMapResultRankType.avgrank : protocol.EnumMapResultRankType.rank;
                        lds.RaceMode = GetLittleLevelInfo(Describeinfo.ID, Describeinfo.Difficulty, lds.ID).RaceMode;
                        Describeinfo.LittleLevelItems.Add(lds);
                    }
                    // The same two-level keying as BaseLevelInfoDict. A repeated (ID, Difficulty)
                    // pair throws ArgumentException.
                    if (!BaseLevelDescribeInfoDict.ContainsKey(Describeinfo.ID))
                    {
                        BaseLevelDescribeInfoDict.Add(Describeinfo.ID, new Dictionary<int, BaseLevelDescribeInfo>());
                    }

                    BaseLevelDescribeInfoDict[Describeinfo.ID].Add(Describeinfo.Difficulty, Describeinfo);
                }
            }
        
        }        
    }

    /// <summary>
    /// 取得图腾对应的难度
    /// </summary>
    /// <param name="baseid"></param>
    /// <param name="difficulty"></param>
    /// <returns></returns>
    public static BaseLevelInfo GetBaseLeveInfo(int baseid, int difficulty)
    {
        // The fallback is read before any check, so a missing base level 1000 or difficulty 1
        // throws KeyNotFoundException even for lookups that would succeed.
        BaseLevelInfo defaultbli = BaseLevelInfoDict[1000][1];
        if (!BaseLevelInfoDict.ContainsKey(baseid))
        {
            Debuger.Log("GetBaseLeveInfo:此baseid不存在！" + baseid);
            return defaultbli;
        }

        // A known base ID with an unknown difficulty also returns the level 1000 difficulty 1
        // fallback, not another difficulty of the same base.
        if (!BaseLevelInfoDict[baseid].ContainsKey(difficulty))
        {
            Debuger.Log(baseid + "GetBaseLeveInfo:此difficulty不存在！" + difficulty);
            return defaultbli;
        }

        defaultbli = BaseLevelInfoDict[baseid][difficulty];
        return defaultbli;
    }

    /// <summary>
    /// 取得小关卡
    /// </summary>
    /// <param name="baseid"></param>
    /// <param name="difficulty"></param>
    /// <param name="levelid"></param>
    /// <returns></returns>
    public static LittleLevelInfo GetLittleLevelInfo(int baseid, int difficulty, int levelid)
    {
        // levelid is a zero-based position in LittleLevelItems. The check only logs; the indexing
        // below still runs, so an out-of-range or negative levelid throws
        // ArgumentOutOfRangeException right after the log.
        if (levelid >= GetBaseLeveInfo(baseid, difficulty).LittleLevelItems.Count)
        {
            Debuger.LogError("TuituDescribe表和Tuitu表内容不一致！请策划仔细查看。" + baseid + "|" + levelid);
        }

        return GetBaseLeveInfo(baseid, difficulty).LittleLevelItems[levelid];
    }


    /// <summary>
    /// 取得图腾Describe对应的难度
    /// </summary>
    /// <param name="baseid"></param>
    /// <param name="difficulty"></param>
    /// <returns></returns>
    public static BaseLevelDescribeInfo GetBaseLevelDescribeInfo(int baseid, int difficulty)
    {
        // Difficulty 0 is treated as 1 before the lookup. For example, (1005, 0) looks up
        // [1005][1].
        if (difficulty==0) //别问为什么，后端数据差异
        {
            difficulty =1;
        }
        // As in GetBaseLeveInfo, the level 1000 difficulty 1 description must exist, because it is
        // read before the key checks.
        BaseLevelDescribeInfo defaultbli = BaseLevelDescribeInfoDict[1000][1];
        if (!BaseLevelDescribeInfoDict.ContainsKey(baseid))
        {
            Debuger.Log("GetBaseLevelDescribeInfo:此baseid不存在！" + baseid);
            return defaultbli;
        }

        if (!BaseLevelDescribeInfoDict[baseid].ContainsKey(difficulty))
        {
            Debuger.Log("GetBaseLevelDescribeInfo:此difficulty不存在！" + difficulty);
            return defaultbli;
        }

        defaultbli = BaseLevelDescribeInfoDict[baseid][difficulty];
        return defaultbli;
    }

    /// <summary>
    /// 取得驾照信息
    /// </summary>
    /// <param name="DriveLicenseID"></param>
    /// <returns></returns>
    public static DriveLicenseInfo GetDriveLicenseInfo(byte DriveLicenseID)
    {
        // Unlike the other getters there is no fallback: an unknown ID throws
        // KeyNotFoundException.
        return DriveLicenseInfoDic[DriveLicenseID];
    }

    /// <summary>
    /// 取得竞速数据
    /// </summary>
    /// <param name="ID"></param>
    /// <returns></returns>
    public static TournamentInfo GetTournamentInfo(int ID)
    {
        // An unknown ID falls back to entry 1000, which must exist or the fallback itself throws.
        if (TournamentInfoDic.ContainsKey(ID))
        {
            return TournamentInfoDic[ID];
        }
        Debuger.Log("GetDriveLicenseInfo:此ID不存在！");
        return TournamentInfoDic[1000];
    }


    /// <summary>
    /// 取得工资队数据
    /// </summary>
    /// <param name="ID"></param>
    /// <returns></returns>
    public static DailyRacingInfo GetDailyRacingInfo(int ID)
    {
        // An unknown ID falls back to entry 1001, which must exist or the fallback itself throws.
        if (DailyRacingInfoDic.ContainsKey(ID))
        {
            return DailyRacingInfoDic[ID];
        }
        Debuger.Log("GetDailyRacingInfo:此ID不存在！");
        return DailyRacingInfoDic[1001];
    }


    /// <summary>
    /// 取得锦标赛数据
    /// </summary>
    /// <param name="ID"></param>
    /// <returns></returns>
    public static DailyTournamentInfo GetDailyTournamentInfo(int ID)
    {
        // An unknown ID falls back to entry 1001, which must exist or the fallback itself throws.
        if (DailyTournamentInfoDic.ContainsKey(ID))
        {
            return DailyTournamentInfoDic[ID];
        }
        Debuger.Log("GetDailyTournamentInfo:此ID不存在！");
        return DailyTournamentInfoDic[1001];
    }

    /// <summary>
    /// Splits on '|' and parses each piece as a float. An empty string gives one empty piece, so
    /// float.Parse throws; "3|1.5" gives [3, 1.5]. Parsing uses the invariant culture.
    /// </summary>
    private static List<float> GetValue(string str)
    {
        string[] tempstr = str.Split('|');
        List<float> temp = new List<float>();
        for (int i = 0; i < tempstr.Length; i++)
        {
            temp.Add(float.Parse(tempstr[i], CultureInfo.InvariantCulture));
        }

        return temp;
    }

    /// <summary>
    /// Splits on '|' and parses each piece as an int, so "5|7" gives [5, 7]. An empty string or an
    /// empty piece, such as one left by a trailing '|', makes int.Parse throw.
    /// </summary>
    private static int[] GetIntArray(string str)
    {
        string[] tempstr = str.Split('|');
        int[] temp = new int[tempstr.Length];
        for (int i = 0; i < tempstr.Length; i++)
        {
            temp[i] = int.Parse(tempstr[i]);
        }

        return temp;
    }

    /// <summary>
    /// Builds a Vector3 from a '|' list of floats. "1|2.5|3" gives (1, 2.5, 3), while "1|2" or
    /// "1|2|3|4" gives Vector3.zero. Text that cannot be parsed still throws inside GetValue.
    /// </summary>
    private static Vector3 GetPosition(string str)
    {
        Vector3 temp = new Vector3();
        List<float> values = GetValue(str);
        if (values.Count == 3)
        {
            temp.x = values[0];
            temp.y = values[1];
            temp.z = values[2];
        }
        else
        {
            temp = Vector3.zero;
        }

        return temp;
    }

    /// <summary>
    /// x|x;x|x;x|x
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static List<TournamentLastAward> GetAwards(string str, bool isseverParam = false)
    {
        // Each ';' group must hold at least seven '|' fields, or the smallstr indexing throws
        // IndexOutOfRangeException. A trailing ';' leaves an empty group, whose first int.Parse
        // throws.
        List<TournamentLastAward> list = new List<TournamentLastAward>();
        //3|17|0|0|0|60000|0,
        string[] allstr = str.Split(';');
        for (int i = 0; i < allstr.Length; i++)
        {
            string[] smallstr = allstr[i].Split('|');
            TournamentLastAward tla = new TournamentLastAward();
            tla.AInfo = new DataStyle.AwardInfo();

            // The first two fields are stored as-is in NumberStar and NumberEnd. For example,
            // "1|3|500|0|0|0|0;4|10|200|0|0|0|0" gives two entries, (1, 3) with 500 Gold and (4,
            // 10) with 200 Gold.
            tla.NumberStar = int.Parse(smallstr[0]);
            tla.NumberEnd = int.Parse(smallstr[1]);
            // Fields 2 to 5 are Gold, EXP, Cash and Patch, in that order. Only positive amounts
            // are added, so a 0 or a negative value leaves that goods type out of AInfo.
            if (int.Parse(smallstr[2]) > 0)
            {
                tla.AInfo.AddSpecialGoods(DataStyle.SpecialGoods.Gold, int.Parse(smallstr[2]));
            }
                
            if (int.Parse(smallstr[3]) > 0)
            {
                tla.AInfo.AddSpecialGoods(DataStyle.SpecialGoods.EXP, int.Parse(smallstr[3]));
            }
             
            if (int.Parse(smallstr[4]) > 0)
            {
                tla.AInfo.AddSpecialGoods(DataStyle.SpecialGoods.Cash, int.Parse(smallstr[4]));
            }
              
            if (int.Parse(smallstr[5]) > 0)
            {
                tla.AInfo.AddSpecialGoods(DataStyle.SpecialGoods.Patch, int.Parse(smallstr[5]));
            }

            //掉落
            if (int.Parse(smallstr[6]) > 0)
            {
                // When isseverParam is true, the drop ID itself is added as a single normal goods
                // item with count 1, without looking it up.
                if (isseverParam)
                {
                    //为了显示方便直接写出来了
                    tla.AInfo.AddNormalGoods(int.Parse(smallstr[6]), 1);
                }
                else
                {
                    // Otherwise each entry in the drop table's DropGoods list is added with count
                    // 1. For example, a table listing goods 301 and 302 adds both items, one of
                    // each.
                    DropGoodsInfo d = OtherConfig.GetDropGoodsInfo(int.Parse(smallstr[6]));
                    for (int j = 0; j < d.DropGoods.Count; j++)
                    {
                        tla.AInfo.AddNormalGoods(d.DropGoods[j], 1);
                    }

                }
            }
          

            list.Add(tla);
        }

        return list;
    }
}
