/*
 * Holds the game's configuration records for tasks, levels, driving-license races, tournaments and
 * daily events, and loads the two task tables from XML. TaskConfig reads XML text assets from
 * Unity Resources into two static dictionaries keyed by task ID. The Get methods then serve
 * lookups from those dictionaries, so the matching Load method must run first. The level classes
 * do not store their display data; their properties fetch it from TuituConfig on every access,
 * using BaseID or ID together with Difficulty. The remaining classes are serializable field bags
 * with no behaviour of their own.
 */
using System.Collections.Generic;
using System.Xml;
using System;

/// <summary>
/// 单个任务的奖励
/// </summary>
public class TaskAwardInfo
{
    /// <summary>
    /// TaskID
    /// </summary>	
    public int TaskID;
    
    

    /// <summary>
    /// 奖励列表
    /// </summary>	
    public List<protocol.PtTaskAwardInfo> Awards = null;
}

/// <summary>
/// 任务配置表
/// </summary>
public class TaskConfig
{
    /// <summary>
    /// 任务描述配置文件
    /// </summary>
    public static Dictionary<int, TaskDescInfo> TaskDescInfoDic;

    /// <summary>
    /// 任务对应的奖励配置文件
    /// </summary>
    public static Dictionary<int, TaskAwardInfo> TaskAwardInfoDic;

    /// <summary>
    /// 加载任务描述的配置文件
    /// </summary>
    /// <param name="filepath"></param>
    public static void LoadTaskDescInfo(string filepath)
    {
        // Each call builds a new dictionary, so a reload discards every entry from any earlier
        // load rather than merging with it.
        Debuger.Log("LoadTaskDescInfo");
        TaskDescInfoDic = new Dictionary<int, TaskDescInfo>();
        TaskDescInfo task;

        // Resources.Load takes a path relative to a Resources folder. If nothing is found, the
        // cast yields null and reading .text throws NullReferenceException.
        string xml_text = ((UnityEngine.TextAsset)UnityEngine.Resources.Load(filepath)).text;
        XmlDocument xml = new XmlDocument();
        // With a null resolver, the parser does not fetch external DTDs or entities referenced by
        // the XML text.
        xml.XmlResolver = null;
        xml.LoadXml(xml_text);
        XmlNode rootNode = xml.DocumentElement;

        // Only direct children of the root element named "Data" become records; any other child
        // nodes, and anything nested deeper, are skipped.
        foreach (XmlNode node_1 in rootNode.ChildNodes)
        {
            if (node_1.Name == "Data")
            {
                task = new TaskDescInfo();
                // If an attribute is missing, GetNamedItem returns null and .Value throws. A
                // non-integer value makes int.Parse throw FormatException. Either way the load
                // stops with the dictionary partly filled.
                task.TaskID = int.Parse(node_1.Attributes.GetNamedItem("TaskID").Value);
                // The enum cast accepts any integer, including values with no named TaskType
                // member.
                task.TaskType = (DataStyle.TaskType)int.Parse(node_1.Attributes.GetNamedItem("TaskType").Value);
                task.TaskNameID = int.Parse(node_1.Attributes.GetNamedItem("TaskNameID").Value);
                task.TaskDescID = int.Parse(node_1.Attributes.GetNamedItem("TaskDescID").Value);
          
                // Dictionary.Add throws ArgumentException on a second row with the same TaskID, so
                // each TaskID may appear only once in this file.
                TaskDescInfoDic.Add(task.TaskID, task);

                

            }
        }
    }


    /// <summary>
    /// 加载任务奖励的配置文件
    /// </summary>
    /// <param name="filepath"></param>
    public static void LoadTaskAwardInfo(string filepath)
    {
        // Unlike the description table, this table has one row per award item, and rows sharing a
        // TaskID are grouped. For example, rows (TaskID 1001, GoodsID 5, Num 2) and (1001, 7, 1)
        // give one entry for 1001 whose Awards list holds both items in file order.
        Debuger.Log("LoadTaskAwardInfo");
        TaskAwardInfoDic = new Dictionary<int, TaskAwardInfo>();

        TaskAwardInfo task;
        protocol.PtTaskAwardInfo taskaward;
        int taskid;
        int goodsid;
        int num;
        string xml_text = ((UnityEngine.TextAsset)UnityEngine.Resources.Load(filepath)).text;
        XmlDocument xml = new XmlDocument();
        xml.XmlResolver = null;
        xml.LoadXml(xml_text);
        XmlNode rootNode = xml.DocumentElement;

        foreach (XmlNode node_1 in rootNode.ChildNodes)
        {
            if (node_1.Name == "Data")
            {
                // A new PtTaskAwardInfo is created for every row, so each list element is a
                // distinct object.
                taskaward = new protocol.PtTaskAwardInfo();
                taskid = int.Parse(node_1.Attributes.GetNamedItem("TaskID").Value);
                goodsid = int.Parse(node_1.Attributes.GetNamedItem("GoodsID").Value);
                num = int.Parse(node_1.Attributes.GetNamedItem("Num").Value);
                taskaward.TaskID = taskid;
                taskaward.GoodsID = goodsid;
                taskaward.Num = num;
                // The first row seen for a TaskID creates the group and its list. Later rows only
                // append, which is why the Awards list is never empty for a stored task.
                if (!TaskAwardInfoDic.ContainsKey(taskid))
                {
                    task = new TaskAwardInfo();
                    task.Awards = new List<protocol.PtTaskAwardInfo>();
                    task.TaskID = taskid;
                    task.Awards.Add(taskaward);
                    TaskAwardInfoDic.Add(taskid, task);
                }
                else
                {
                    // The existing group is fetched by key and extended in place; the dictionary
                    // entry itself is not replaced.
                    task = TaskAwardInfoDic[taskid];
                    task.Awards.Add(taskaward);
                }
            }
        }
    }


    /// <summary>
    /// 获取TaskDesc
    /// </summary>
    /// <param name="TaskID"></param>
    /// <returns></returns>
    public static TaskDescInfo GetTaskDescInfo(int TaskID)
    {
        // Calling this before LoadTaskDescInfo leaves the dictionary null, and this line throws
        // NullReferenceException.
        if (TaskDescInfoDic.ContainsKey(TaskID))
        {
            return TaskDescInfoDic[TaskID];
        }
        else
        {
            Debuger.Log("GetTaskDescInfo:此ID不存在！" + TaskID);
            // An unknown ID is logged and answered with the record for ID 1001 rather than null.
            // If 1001 is also absent, the indexer throws KeyNotFoundException.
            return TaskDescInfoDic[1001];
        }
    }

    /// <summary>
    /// 获取taskawaardinfo
    /// </summary>
    /// <param name="TaskID"></param>
    /// <returns></returns>
    public static TaskAwardInfo GetTaskAwardInfo(int TaskID)
    {
        if (TaskAwardInfoDic.ContainsKey(TaskID))
        {
            // Calling this before LoadTaskAwardInfo leaves the dictionary null, which makes the
            // ContainsKey call above throw.
            return TaskAwardInfoDic[TaskID];
        }
        else
        {
            Debuger.Log(("GetTaskDescInfo:此ID不存在！" + TaskID));
            // As with descriptions, an unknown ID falls back to task 1001's awards, and a missing
            // 1001 throws KeyNotFoundException.
            return TaskAwardInfoDic[1001];
        }
    }


}

/// <summary>
/// 关卡描述
/// </summary>
[System.Serializable]
public class BaseLevelInfo
{
    /// <summary>
    /// 关卡ID
    /// </summary>
    public int ID;

    /// <summary>
    /// 难度ID
    /// </summary>
    public int Difficulty;

    /// <summary>
    /// 需要驾照等级
    /// </summary>
    public DataStyle.DriveLevel NeedDriveLevel;

    /// <summary>
    /// 需要大关卡ID
    /// </summary>
    public int NeedPreBaseLevelID;

    /// <summary>
    ///Boss通关奖励补丁值
    /// </summary>
    public int ClearedPatchAward;

    /// <summary>
    ///Boss通关奖励金币
    /// </summary>
    public int ClearedGoldAward;

    /// <summary>
    ///Boss通关奖励经验随
    /// </summary>
    public int ClearedExpAward;
    /// <summary>
    /// Boss通关奖励B币
    /// </summary>
    public int ClearedCashAward;


    /// <summary>
    ///Boss通关奖励Item
    /// </summary>
    public DataStyle.AwardInfo ClearedAward;

    /// <summary>
    /// 需要大关卡ID的星星数
    /// </summary>
    public int NeedPreBaseLevelStarNum;

    public List<LittleLevelInfo> LittleLevelItems;


    /// <summary>
    /// 详细信息
    /// </summary>
    public BaseLevelDescribeInfo GetDescirbeInfo
    {
        get
        {
            // Nothing is cached; each read asks TuituConfig again, keyed by this level's ID and
            // Difficulty.
            return TuituConfig.GetBaseLevelDescribeInfo(ID, Difficulty);
        }
    }


   






}


/// <summary>
/// Sub-level race settings. BaseID and Difficulty locate the parent base level, and ID locates this
/// entry within it.
/// </summary>
[System.Serializable]
public class LittleLevelInfo
{
    /// <summary>
    /// 关卡ID
    /// </summary>
    public int ID;
    /// <summary>
    /// BaseID here plays the role that ID plays in BaseLevelInfo, so the two properties below pair
    /// it with Difficulty for their lookups.
    /// </summary>
    public int BaseID;
    public int Difficulty;
   
    /// <summary>
    /// 需要次关卡
    /// </summary>
    public int NeedPreLittleLevelID;

    /// <summary>
    /// 需要体力
    /// </summary>
    public int NeedEnergy;

    /// <summary>
    /// 每天进入次数
    /// </summary>
    public int DailyPlayTimes;

    /// <summary>
    /// 比赛模式
    /// </summary>
    public DataStyle.CarRaceType RaceMode;

  
    /// <summary>
    /// 需要地图
    /// </summary>
    public int MapID;
 
    /// <summary>
    /// 进入赛道时的赛车数量
    /// </summary>
    public int CarCount;

    /// <summary>
    /// 比赛圈数
    /// </summary>
    public int LapCount;

    /// <summary>
    /// 星星类型
    /// </summary>
    public DataStyle.RaceStarType StarMode;


 
    /// <summary>
    /// 掉落包
    /// </summary>
    public int DropID;

    /// <summary>
    /// 获取星的需求
    /// </summary>
    public List<float> GetStarNeed;
    /// <summary>
    /// 金币奖励
    /// </summary>
    public List<float> GoldAward;
    /// <summary>
    /// 经验奖励
    /// </summary>
    public List<float> ExpAward;

    public List<float> PatchAward;

    public List<float> CashAward;

    /// <summary>
    /// 进入赛道时需要车的等级
    /// </summary>
    public DataStyle.CarType NeedCarType;

    /// <summary>
    /// AI赛车的AI等级
    /// </summary>
    public int[] AILevel;

    /// <summary>
    /// AI赛车的ID
    /// </summary>
    public int[] AICarID;



    /// <summary>
    /// 关卡#初始化车辆#进度条初始时间
    /// </summary>
    public int InitTime;

    /// <summary>
    /// BossFightID
    /// </summary>
    public int BossFightID;

    /// <summary>
    /// 推荐速度
    /// </summary>
    public float RecommendedSpeed;

    /// <summary>
    /// 详细信息
    /// </summary>
    public LittleLevelDescribeInfo GetDescirbeInfo
    {
        get {
            // Logs the three keys on every read before the lookup runs, so a failing lookup can be
            // traced to them.
            Debuger.Log(string.Format("BaseID{0}Difficulty{1}ID{2}",BaseID,Difficulty,ID));
            // ID is used as a list index, not matched against LittleLevelDescribeInfo.ID. It must
            // therefore be a zero-based position in the parent's describe list: ID 2 returns the
            // third entry, and an ID past the end throws ArgumentOutOfRangeException.
            return TuituConfig.GetBaseLevelDescribeInfo(BaseID, Difficulty).LittleLevelItems[ID];
        }
    }

    /// <summary>
    /// 对应的关卡
    /// </summary>
    public BaseLevelInfo GetBaseLevelInfo
    {
        get
        {
            // Fetches the parent record from TuituConfig on each read; no reference to it is
            // stored on this object.
            return TuituConfig.GetBaseLeveInfo(BaseID,Difficulty);
        }
    }
}

/// <summary>
/// 关卡名称地点描述
/// </summary>
[System.Serializable]
public class BaseLevelDescribeInfo
{
    /// <summary>
    /// 关卡ID
    /// </summary> 
    public int ID;

    /// <summary>
    /// 难度
    /// </summary>
    public int Difficulty;
    /// <summary>
    /// 名字ID
    /// </summary>
    public int NameID;

    /// <summary>
    /// 说明ID
    /// </summary>
    public int DescribeID;

    /// <summary>
    /// 需要驾照等级
    /// </summary>
    public DataStyle.DriveLevel NeedDriveLevel;

    /// <summary>
    /// 关卡列表界面点击位置
    /// </summary>
    public DataStyle.MyVector3 Position;

    /// <summary>
    /// 小关卡信息
    /// </summary>
    public List<LittleLevelDescribeInfo> LittleLevelItems;
}

/// <summary>
/// 小关卡描述信息
/// </summary>
[System.Serializable]
public class LittleLevelDescribeInfo
{
    /// <summary>
    /// 关卡ID
    /// </summary> 
    public int ID;

    /// <summary>
    /// 名字ID
    /// </summary>
    public int NameID;
    /// <summary>
    /// 说明ID
    /// </summary>
    public int DescribeID;

    /// <summary>
    /// 地图类型
    /// </summary>
    public int RaceModeID;
    public DataStyle.CarRaceType RaceMode;
    public protocol.EnumMapResultRankType RankType;
}






/// <summary>
/// Settings for a driving-license race. Its star requirement and rewards are single ints, whereas
/// the level, tournament and daily classes hold List&lt;float&gt; fields with the same names.
/// </summary>
[System.Serializable]
public class DriveLicenseInfo
{
    /// <summary>
    /// 驾照ID
    /// </summary>
    public byte DriveLicenseID;

    /// <summary>
    /// 消耗体力值
    /// </summary>
    public int UsedActionForce;

    /// <summary>
    /// 地图ID
    /// </summary>
    public int MapID;

    /// <summary>
    /// 星星的类型（0==领先，1==平均，2==综合）
    /// </summary>
    public int StarMode;

    /// <summary>
    /// 赛车限制数（默认最多2辆）
    /// </summary>
    public int CarLimit;

    /// <summary>
    /// 赛道的圈数（默认2圈）
    /// </summary>
    public int CircleNums;

    /// <summary>
    /// 升星的条件
    /// </summary>
    public int GetStarNeed;


    /// <summary>
    /// 掉落包
    /// </summary>
    public int DropID;

    /// <summary>
    /// AI赛车的AI等级
    /// </summary>
    public int[] AILevel;

    /// <summary>
    /// AI赛车的ID
    /// </summary>
    public int[] AICarID;

    /// <summary>
    /// 比赛奖励 - 经验值
    /// </summary>
    public int ExpAward;

    /// <summary>
    /// 比赛奖励 - 金币
    /// </summary>
    public int GoldAward;

    public DataStyle.CarType NeedCarType;
}


/// <summary>
/// Tournament settings share the race fields of LittleLevelInfo and add entry cost, squad and
/// participant counts, a drive-level requirement, a mode name ID and a list of TournamentLastAward
/// entries.
/// </summary>
[System.Serializable]
public class TournamentInfo
{
    public int ID;

    public int ApplyCost;

    public int SquadNum;

    public int ParticipationNum;

    public DataStyle.DriveLevel NeedDriveLevel;

    public int NeedEnergy;

    public int DropID;

    public DataStyle.CarRaceType RaceMode;

    public int MapID;

    public int CarCount;

    public int LapCount;

    public DataStyle.RaceStarType StarMode;


    public List<float> GetStarNeed;


    public List<float> GoldAward;


    public List<float> ExpAward;


    public List<float> PatchAward;


    public List<float> CashAward;

    public DataStyle.CarType NeedCarType;

    public int InitTime;

    public int BossFightID;

    public int ModeName;

    public int[] AILevel;


    public int[] AICarID;

    /// <summary>
    /// Each element carries NumberStar, NumberEnd and an AwardInfo; the same element type is used
    /// by DailyTournamentInfo and DailyBossFightInfo.
    /// </summary>
    public List<TournamentLastAward> Awards;
}

/// <summary>
/// Daily race settings add LastingDays and a test-drive car ID and level. Unlike the tournament
/// classes, this class has no drive-level requirement and no Awards list.
/// </summary>
[System.Serializable]
public class DailyRacingInfo
{
    public int ID;

    public int LastingDays;

    public int TestDriveCarID;

    public int TestDriveCarLevel;

    public int NeedEnergy;

    public int DropID;

    public DataStyle.CarRaceType RaceMode;

    public int MapID;

    public int CarCount;

    public int LapCount;

    public DataStyle.RaceStarType StarMode;


    public List<float> GetStarNeed;


    public List<float> GoldAward;


    public List<float> ExpAward;


    public List<float> PatchAward;


    public List<float> CashAward;

    public DataStyle.CarType NeedCarType;

    public int InitTime;

    public int BossFightID;


    public int[] AILevel;


    public int[] AICarID;
}


/// <summary>
/// A narrower set than TournamentInfo: it has no entry cost, squad data, InitTime, BossFightID or
/// AI arrays.
/// </summary>
[System.Serializable]
public class DailyTournamentInfo
{
    public int ID;

    public int MapID;

    public int CarCount;

    public int LapCount;

    public int NeedEnergy;

    public int DropID;

    public DataStyle.RaceStarType StarMode;

    public DataStyle.CarRaceType RaceMode;

    public DataStyle.DriveLevel NeedDriveLevel;


    public DataStyle.CarType NeedCarType;

    public List<float> GetStarNeed;


    public List<float> GoldAward;


    public List<float> ExpAward;


    public List<float> PatchAward;


    public List<float> CashAward;

    public List<TournamentLastAward> Awards;
}

/// <summary>
/// Declares the same field names and types as DailyTournamentInfo, in a slightly different order.
/// </summary>
[System.Serializable]
public class DailyBossFightInfo
{
    public int ID;

    public int MapID;

    public int CarCount;

    public int LapCount;

    public int NeedEnergy;

    public int DropID;

    public DataStyle.RaceStarType StarMode;

    public DataStyle.CarRaceType RaceMode;

    public DataStyle.DriveLevel NeedDriveLevel;


    public DataStyle.CarType NeedCarType;

    public List<float> GetStarNeed;


    public List<float> GoldAward;


    public List<float> ExpAward;


    public List<float> PatchAward;


    public List<float> CashAward;

    public List<TournamentLastAward> Awards;

}




/// <summary>
/// Holds NumberStar, NumberEnd and an AwardInfo; it is used only as the element type of the Awards
/// lists above.
/// </summary>
public class TournamentLastAward
{
    public int NumberStar;

    public int NumberEnd;

    public DataStyle.AwardInfo AInfo;
}
