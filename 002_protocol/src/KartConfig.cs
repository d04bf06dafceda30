/*
 * Loads kart configuration from XML text assets under Unity Resources into static lookup tables
 * and derives a kart's effective stats from them. LoadKartInfo fills physics rows per ID and
 * level. LoadKartDiscribeInfo fills descriptions and also registers each kart as a goods entry in
 * GoodsConfig. The level and star loaders fill upgrade tables and write MaxLevel and MaxStar onto
 * the descriptions, so they must run after the description loader. The bonus overload of
 * GetKartInfo starts from a stored row and layers star, title, equipment, color and hat modifiers
 * on it through setHolePropertyValue and setHoleValue.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DataStyle;
using protocol;
using Object = UnityEngine.Object;
using ICSharpCode.SharpZipLib.Zip;
using System.Globalization;

/// <summary>
/// 车库信息
/// </summary>
[Serializable]
public class KartInfo
{
    //基础属性
    public int ID = 1007;
    /// <summary>
    /// These initializers are what GetKartInfo returns for an ID and level that were not loaded,
    /// because it falls back to new KartInfo(). LoadKartInfo sets every field of this class except
    /// ProductGold and CostTime.
    /// </summary>
    public int Level = 1;
    public float Life = 100;     //生命
    public float Defense = 5;
    public float CrashReduceLife = 5; //撞击减血
    public float Mass = 1000;
    public float PowerRating = 400;   //马达功率
    public float No2PowerRating = 720;//N2功率
    public float MaxSpeed = 165;         //最大速度
    public float MaxNo2Speed = 175;     //N2最高速度
    public float MaxNo2Capacity = 120;   //N2氮气容量
    public float GetNo2Speed = 0.38f;     //蓄气速度
    public float CostNo2Speed = 0.46f;    //消耗氮气速度
    public float Gravity = 0.7f; //重力

    public float SideMoveDrag = 427;
    public float FowardMoveDrag = 5;
    public float TurnDragKey = 25;   //转向阻力系数
    public float No2SideDragKey = 0.30f;   //N2加速侧阻力系数
    public float RotaRadius = 48;    //转弯半径
    public float DriftRotaRadius = 60; //漂移转弯半径
    public float DriftFrontKey = 0.6f;   //漂移前进系数
    public float DriftSideKey = 0.8f;   //漂移侧移系数
    public float MinSpeedDriftKey = 0.25f;

    //生成产出和生产时间
    public int ProductGold;
    /// <summary>
    /// ProductGold and CostTime stay zero in rows from LoadKartInfo. Only the bonus overload of
    /// GetKartInfo fills them, from the description's BaseProductGold through
    /// GameDefine.CarProductGoldsFormula and from BaseCostTime. GetDescribeInfo below does a fresh
    /// dictionary lookup on each access.
    /// </summary>
    public int CostTime;

    /// <summary>
    /// 获取赛车的描述
    /// </summary>
    public KartDescribeInfo GetDescribeInfo { get { return KartConfig.GetKartDescribeInfo(this.ID); } }
}
/// <summary>
/// 赛车道具描述
/// </summary>
[Serializable]
public class KartDescribeInfo
{
    public int ID;
    public int NameID;
    public int DescribeID;
    public string Icon;
    public int FragmentID;
    public string Prefab;
    /// <summary>
    /// DriveLevel and CarType are cast straight from the integers in Data04 and Data01, with no
    /// range check.
    /// </summary>
    public DriveLevel DriveLevel;
    public CarType CarType;
    public int HoleNum;
    public float DriverHeight;
    /// <summary>
    /// MaxLevel and MaxStar are not read with the description. LoadKartUpLevelInfo and
    /// LoadKartUpStarlInfo write them later, from the row whose gold or star-card cell is not an
    /// integer.
    /// </summary>
    public int MaxLevel;
    public int MaxStar;
    public int ExChangeNum;
    public bool IsBlack;
    public bool IsSell;
    public int BaseProductGold;
    public int BaseCostTime;
    /// <summary>
    /// Built by GetOpenHoleCells from Data10, with one entry per separated segment, malformed
    /// segments included.
    /// </summary>
    public List<OpenHoleCell> OpenHoleCells;
}
/// <summary>
/// 车库等级信息
/// </summary>
[Serializable]
public class KartUpLevelInfo
{
    public int ID;
    public int Level;
    public int Strength;
    public int UpLevelNeedGold;
    public int UpLevelNeedPatch;
}
/// <summary>
/// 车库升星信息
/// </summary>
[Serializable]
public class KartUpStarlInfo
{
    public int ID;
    public int StarLevel;
    public int StarCardID;
    public int NeedGold;
    public StarUpCell StarUpCells;
}

/// <summary>
/// 赛车配置类
/// </summary>
public class KartConfig
{
    /// <summary>
    /// Keyed first by kart ID, then by level, holding one KartInfo per pair.
    /// </summary>
    public static Dictionary<int, Dictionary<int, KartInfo>> KartInfoDict;
    public static Dictionary<int, KartDescribeInfo> KartDescribeDic;
    /// <summary>
    /// KartUpLevelInfoDict and KartUpStarlInfoDict use the same two-level shape, keyed by
    /// RacingCarItemID and then by level or star level.
    /// </summary>
    public static Dictionary<int, Dictionary<int, KartUpLevelInfo>> KartUpLevelInfoDict;
    public static Dictionary<int, Dictionary<int, KartUpStarlInfo>> KartUpStarlInfoDict;

    /// <summary>
    /// Holds every loaded KartInfo row whose ID is 0, across all its levels.
    /// </summary>
    public static List<KartInfo> AIKartList;

    /// <summary>
    /// Each terminal row read by the level and star loaders overwrites these, whichever kart it
    /// belongs to. With several karts they end up holding the last such row in the file, not a
    /// maximum over all karts.
    /// </summary>
    public static int KartMaxLevel;
    public static int KartMaxStar;

    /// <summary>
    /// 装配配置
    /// </summary>
    /// <param name="path"></param>
    public static void LoadKartInfo(String path)
    {
        // Replaces KartInfoDict and AIKartList. Each Kart element must carry every attribute read
        // below, or the Value access on a null node throws.
        Debuger.Log("LoadKartInfo");
        KartInfoDict = new Dictionary<int, Dictionary<int, KartInfo>>();
        AIKartList = new List<KartInfo>();
        string source = ((UnityEngine.TextAsset)UnityEngine.Resources.Load(path)).text;
        XmlDocument xDoc = new XmlDocument();
        xDoc.LoadXml(source);
        XmlNode xNode = xDoc.DocumentElement;
        foreach (XmlNode node in xNode.ChildNodes)
        {
            if (node.Name == "Kart")
            {
                KartInfo cell = new KartInfo();
                cell.ID = int.Parse(node.Attributes.GetNamedItem("ID").Value);
                cell.Level = int.Parse(node.Attributes.GetNamedItem("Level").Value);
                // InvariantCulture makes a value such as 0.38 parse the same on devices whose
                // locale uses a comma as the decimal mark.
                cell.Life = float.Parse(node.Attributes.GetNamedItem("Life").Value, CultureInfo.InvariantCulture);
                cell.Defense = float.Parse(node.Attributes.GetNamedItem("defense").Value, CultureInfo.InvariantCulture);
                cell.CrashReduceLife = float.Parse(node.Attributes.GetNamedItem("CrashReduceLife").Value, CultureInfo.InvariantCulture);
                cell.Mass = float.Parse(node.Attributes.GetNamedItem("Mass").Value, CultureInfo.InvariantCulture);
                cell.PowerRating = float.Parse(node.Attributes.GetNamedItem("PowerRating").Value, CultureInfo.InvariantCulture);
                cell.No2PowerRating = float.Parse(node.Attributes.GetNamedItem("No2PowerRating").Value, CultureInfo.InvariantCulture);
                cell.MaxSpeed = float.Parse(node.Attributes.GetNamedItem("MaxSpeed").Value, CultureInfo.InvariantCulture);
                cell.MaxNo2Speed = float.Parse(node.Attributes.GetNamedItem("MaxNo2Speed").Value, CultureInfo.InvariantCulture);
                cell.MaxNo2Capacity = float.Parse(node.Attributes.GetNamedItem("MaxNo2Capacity").Value, CultureInfo.InvariantCulture);
                cell.GetNo2Speed = float.Parse(node.Attributes.GetNamedItem("GetNo2Speed").Value, CultureInfo.InvariantCulture);
                cell.CostNo2Speed = float.Parse(node.Attributes.GetNamedItem("CostNo2Speed").Value, CultureInfo.InvariantCulture);
                cell.Gravity = float.Parse(node.Attributes.GetNamedItem("Gravity").Value, CultureInfo.InvariantCulture);
                cell.SideMoveDrag = float.Parse(node.Attributes.GetNamedItem("SideMoveDrag").Value, CultureInfo.InvariantCulture);
                cell.FowardMoveDrag = float.Parse(node.Attributes.GetNamedItem("FowardMoveDrag").Value, CultureInfo.InvariantCulture);
                cell.TurnDragKey = float.Parse(node.Attributes.GetNamedItem("TurnDragKey").Value, CultureInfo.InvariantCulture);
                cell.No2SideDragKey = float.Parse(node.Attributes.GetNamedItem("No2SideDragKey").Value, CultureInfo.InvariantCulture);
                cell.RotaRadius = float.Parse(node.Attributes.GetNamedItem("RotaRadius").Value, CultureInfo.InvariantCulture);
                cell.DriftRotaRadius = float.Parse(node.Attributes.GetNamedItem("DriftRotaRadius").Value, CultureInfo.InvariantCulture);
                cell.DriftFrontKey = float.Parse(node.Attributes.GetNamedItem("DriftFrontKey").Value, CultureInfo.InvariantCulture);
                cell.DriftSideKey = float.Parse(node.Attributes.GetNamedItem("DriftSideKey").Value, CultureInfo.InvariantCulture);
                cell.MinSpeedDriftKey = float.Parse(node.Attributes.GetNamedItem("MinSpeedDriftKey").Value, CultureInfo.InvariantCulture);
                // Rows with the same ID share one inner dictionary. A repeated ID and Level pair
                // makes the inner Add throw.
                if (!KartInfoDict.ContainsKey(cell.ID))
                {
                    KartInfoDict.Add(cell.ID, new Dictionary<int, KartInfo>());
                }
                KartInfoDict[cell.ID].Add(cell.Level, cell);
                // Rows with ID 0 are stored under key 0 in KartInfoDict as well as in AIKartList.
                if (cell.ID == 0)
                {
                    AIKartList.Add(cell);
                }
            }
        }
    }
    /// <summary>
    /// 赛车描述
    /// </summary>
    /// <param name="path"></param>
    public static void LoadKartDiscribeInfo(string path)
    {
        // Rows are read only when the root element is named Items. Any other root leaves
        // KartDescribeDic empty and raises no error.
        Debuger.Log("LoadKartDiscribeInfo");
        KartDescribeDic = new Dictionary<int, KartDescribeInfo>();
        string source = ((UnityEngine.TextAsset)UnityEngine.Resources.Load(path)).text;
        XmlDocument xDoc = new XmlDocument();
        xDoc.LoadXml(source);
        XmlNode xNode = xDoc.DocumentElement;
        if (xNode.Name == "Items")
        {
            foreach (XmlNode node in xNode.ChildNodes)
            {
                if (node.Name == "Data")
                {
                    KartDescribeInfo cell = new KartDescribeInfo();
                    // Each description also produces a GoodsInfo tagged EGC_RacingCar that shares
                    // its ID, name, description and icon, so GoodsConfig.GoodsInfoDict must
                    // already exist when this runs.
                    GoodsInfo goods = new GoodsInfo();
                    cell.ID = goods.GoodsID = int.Parse(node.Attributes.GetNamedItem("GoodsID").Value);
                    cell.NameID = goods.NameID = int.Parse(node.Attributes.GetNamedItem("NameID").Value);
                    cell.DescribeID = goods.DescribeID = int.Parse(node.Attributes.GetNamedItem("DescribeID").Value);
                    cell.Icon = goods.Icon = node.Attributes.GetNamedItem("Icon").Value;
                    goods.GoodsClass = EnumGoodsClass.EGC_RacingCar;
                    cell.Prefab = node.Attributes.GetNamedItem("Prefab").Value;
                    // The generic columns map as follows: Data01 to CarType, Data04 to DriveLevel,
                    // Data05 to BaseCostTime, Data06 to BaseProductGold, Data07 to ExChangeNum and
                    // Data10 to the open-hole list.
                    cell.DriveLevel = (DriveLevel)(int.Parse(node.Attributes.GetNamedItem("Data04").Value));
                    cell.HoleNum = 0;
                    cell.BaseCostTime = int.Parse(node.Attributes.GetNamedItem("Data05").Value);
                    cell.BaseProductGold = int.Parse(node.Attributes.GetNamedItem("Data06").Value);
                    cell.OpenHoleCells = GetOpenHoleCells(node.Attributes.GetNamedItem("Data10").Value);
                    cell.CarType = (CarType)(int.Parse(node.Attributes.GetNamedItem("Data01").Value));
                    cell.DriverHeight = float.Parse(node.Attributes.GetNamedItem("DriverHeight").Value, CultureInfo.InvariantCulture);
                    cell.ExChangeNum = int.Parse(node.Attributes.GetNamedItem("Data07").Value);
                    // Any value above zero makes IsBlack and IsSell true, zero or negative makes
                    // them false, and a non-integer fails int.Parse.
                    cell.IsBlack = int.Parse(node.Attributes.GetNamedItem("IsBlack").Value) > 0 ? true : false;
                    cell.IsSell = int.Parse(node.Attributes.GetNamedItem("IsSell").Value) > 0 ? true : false;
                    // The goods entry is added before KartDescribeDic.Add. That second Add throws
                    // on a repeated GoodsID, after the goods entry for the row is already in
                    // place.
                    GoodsConfig.GoodsInfoDict.Add(goods.GoodsID, goods);
                    KartDescribeDic.Add(cell.ID, cell);
                }
            }
        }
    }

    /// <summary>
    /// 等级
    /// </summary>
    /// <param name="path"></param>
    public static void LoadKartUpLevelInfo(string path)
    {
        // Must run after LoadKartDiscribeInfo. A row whose UpLevelNeedGold is not an integer marks
        // its level as the kart's top level by writing into KartDescribeDic, and that indexer
        // throws if the ID has no description.
        Debuger.Log("LoadKartUpLevelInfo");
        KartUpLevelInfoDict = new Dictionary<int, Dictionary<int, KartUpLevelInfo>>();
        string source = ((UnityEngine.TextAsset)UnityEngine.Resources.Load(path)).text;
        XmlDocument xDoc = new XmlDocument();
        xDoc.LoadXml(source);
        XmlNode xNode = xDoc.DocumentElement;
        foreach (XmlNode node in xNode.ChildNodes)
        {
            if (node.Name == "Data")
            {
                KartUpLevelInfo cell = new KartUpLevelInfo();
                cell.ID = int.Parse(node.Attributes.GetNamedItem("RacingCarItemID").Value);
                cell.Level = int.Parse(node.Attributes.GetNamedItem("Level").Value);
                cell.Strength = int.Parse(node.Attributes.GetNamedItem("Strength").Value);
                // TryParse leaves UpLevelNeedGold at 0 on failure. For example, if a kart's rows
                // run from level 1 to 20 and the level 20 gold cell is empty, its MaxLevel becomes
                // 20 and the level 20 row is still stored, with zero gold.
                if (!int.TryParse(node.Attributes.GetNamedItem("UpLevelNeedGold").Value, out cell.UpLevelNeedGold))
                {
                    KartDescribeDic[cell.ID].MaxLevel = cell.Level;
                    KartMaxLevel = cell.Level;
                }
                // A non-integer patch cost is stored as 0 and has no other effect.
                int.TryParse(node.Attributes.GetNamedItem("UpLevelNeedPatch").Value, out cell.UpLevelNeedPatch);
                if (!KartUpLevelInfoDict.ContainsKey(cell.ID))
                {
                    KartUpLevelInfoDict.Add(cell.ID, new Dictionary<int, KartUpLevelInfo>());
                }
                KartUpLevelInfoDict[cell.ID].Add(cell.Level, cell);
            }
        }
    }
    /// <summary>
    /// 升星
    /// </summary>
    /// <param name="path"></param>
    public static void LoadKartUpStarlInfo(string path)
    {
        // Mirrors the level loader. A NeedStarCardInfo value that is not an integer stores
        // StarCardID 0 and marks that star as the kart's MaxStar, so LoadKartDiscribeInfo must
        // have run first.
        Debuger.Log("LoadKartUpStarlInfo");
        KartUpStarlInfoDict = new Dictionary<int, Dictionary<int, KartUpStarlInfo>>();
        string source = ((UnityEngine.TextAsset)UnityEngine.Resources.Load(path)).text;
        XmlDocument xDoc = new XmlDocument();
        xDoc.LoadXml(source);
        XmlNode xNode = xDoc.DocumentElement;
        foreach (XmlNode node in xNode.ChildNodes)
        {
            if (node.Name == "Data")
            {
                KartUpStarlInfo cell = new KartUpStarlInfo();
                cell.ID = int.Parse(node.Attributes.GetNamedItem("RacingCarItemID").Value);
                cell.StarLevel = int.Parse(node.Attributes.GetNamedItem("StarLevel").Value);
                if (!int.TryParse(node.Attributes.GetNamedItem("NeedStarCardInfo").Value, out cell.StarCardID))
                {
                    KartDescribeDic[cell.ID].MaxStar = cell.StarLevel;
                    KartMaxStar = cell.StarLevel;
                }
                // A blank or non-integer gold cost becomes 0.
                int.TryParse(node.Attributes.GetNamedItem("UpStarLevelNeedGold").Value, out cell.NeedGold);
                if (!KartUpStarlInfoDict.ContainsKey(cell.ID))
                {
                    KartUpStarlInfoDict.Add(cell.ID, new Dictionary<int, KartUpStarlInfo>());
                }
                KartUpStarlInfoDict[cell.ID].Add(cell.StarLevel, cell);
            }
        }

    }
    #region 解析配置使用的方法
    /// <summary>
    /// An empty string returns a default cell. Otherwise PartsID and PartsNum are filled only when
    /// the text splits into exactly two parts on GameDefine.EQUALSPLIT; any other part count leaves
    /// both at their defaults.
    /// </summary>
    private static StarUpCell GetStarUpCell(String str)
    {
        if (str == String.Empty)
        {
            return new StarUpCell();
        }
        StarUpCell cell = new StarUpCell();
        String[] keyValue = str.Split(GameDefine.EQUALSPLIT);
        if (keyValue.Length == 2)
        {
            cell.PartsID = int.Parse(keyValue[0]);
            cell.PartsNum = int.Parse(keyValue[1]);
        }
        return cell;
    }
    /// <summary>
    /// Splits the text on GameDefine.SEMISPLIT into entries, then splits each entry on
    /// GameDefine.EQUALSPLIT into hole number and price. An entry without exactly two parts still
    /// adds a default cell. An empty string therefore gives a list with one default cell, not an
    /// empty list, and a trailing separator adds an extra default cell.
    /// </summary>
    private static List<OpenHoleCell> GetOpenHoleCells(String str)
    {
        List<OpenHoleCell> list = new List<OpenHoleCell>();
        OpenHoleCell cell;
        String[] openInfo = str.Split(GameDefine.SEMISPLIT);
        for (int i = 0; i < openInfo.Length; i++)
        {
            cell = new OpenHoleCell();
            String[] keyValue = openInfo[i].Split(GameDefine.EQUALSPLIT);
            if (keyValue.Length == 2)
            {
                cell.HoleNum = int.Parse(keyValue[0]);
                cell.Price = int.Parse(keyValue[1]);
            }
            list.Add(cell);
        }
        return list;
    }
    #endregion
    #region Get方法
    /// <summary>
    /// A level of 0 is treated as 1. For a loaded pair the result is the object held in
    /// KartInfoDict itself, so a caller's changes to it show up in later lookups. An unknown pair
    /// logs and returns a new KartInfo carrying the field defaults.
    /// </summary>
    public static KartInfo GetKartInfo(int ID, int level)
    {
        if (level == 0)
        {
            level = 1;
        }
        if (KartInfoDict.ContainsKey(ID) && KartInfoDict[ID].ContainsKey(level))
        {
            return KartInfoDict[ID][level];
        }
        Debuger.Log("GetKartInfo此ID不存在:" + ID + " Level:" + level);
        return new KartInfo();
    }
    /// <summary>
    /// 加成后
    /// </summary>
    /// <param name="ID">商品ID</param>
    /// <param name="level">赛车等级</param>
    /// <param name="star">赛车星级</param>
    /// <param name="Leveltitleid">等级称号ID</param>
    /// <param name="Startitleid">星级称后ID</param>
    /// <param name="Equips">使用装备</param>
    /// <param name="colorid"></param>
    /// <returns></returns>
    public static KartInfo GetKartInfo(int ID, int level, int star, int Leveltitleid = 0, int Startitleid = 0, Dictionary<EnumEquipPart, PtCntUserCarEquipInfo> Equips = null, int colorid = 0,int hatid = 0)
    {
        // A level or star of 0 is treated as 1. Modifiers are applied in a fixed order: star,
        // level title, star title, equipment, color, then hat. Because setHoleValue type 2 scales
        // the running value, the order changes the result. For example, a MaxSpeed of 100 with a
        // +10 title and a type 2 equip of 10 gives (100 + 10) * 1.1 = 121, while applying the
        // equip first would give 120.
        if (level == 0)
        {
            level = 1;
        }
        if (star == 0)
        {
            star = 1;
        }
        // The stored row is passed through Helper.ValueClone before any modifier touches it. An ID
        // without a description falls back to a default one, giving BaseProductGold and
        // BaseCostTime of 0.
        KartInfo car = Helper.ValueClone<KartInfo>(GetKartInfo(ID, level));
        KartDescribeInfo describe = GetKartDescribeInfo(ID);
        //星基础加成
        car.MaxSpeed += GameDefine.CarStarMaxSpeedAddition * (star - 1);
        // Each star above the first adds one step of the matching GameDefine addition, so star 1
        // adds nothing and star 3 adds two steps.
        car.PowerRating += GameDefine.CarStarPowerRatingAddition * (star - 1);
        car.MaxNo2Speed += GameDefine.CarStarMaxNo2SpeedAddition * (star - 1);
        car.No2PowerRating += GameDefine.CarStarNo2PowerRatingAddition * (star - 1);
        car.MaxNo2Capacity += GameDefine.CarStarMaxNo2CapacityAddition * (star - 1);
        car.GetNo2Speed += GameDefine.CarStarGetNo2SpeedAddition * (star - 1);
        // CrashReduceLife is multiplied rather than added: a base of 5 at star 3 becomes 15,
        // before the star title's AtkUp is added.
        car.CrashReduceLife *= star;

        car.ProductGold = GameDefine.CarProductGoldsFormula(describe.BaseProductGold, level, star);

        car.CostTime = describe.BaseCostTime;
        //称号
        if (Leveltitleid != 0)
        {
            // Title bonuses are flat additions read from OtherConfig. An ID of 0 skips the lookup
            // entirely.
            PlayerLevelTitleInfo info = OtherConfig.GetPlayerLevelTitleInfo(Leveltitleid);
            car.Defense += info.DefUp;
            car.MaxSpeed += info.Spd;
            car.MaxNo2Speed += info.N2Spd;
        }

        if (Startitleid != 0)
        {
            PlayerStarTitleInfo info1 = OtherConfig.GetPlayerStarTitleInfo(Startitleid);
            car.CrashReduceLife += info1.AtkUp;
            car.PowerRating += info1.Pow;
            car.No2PowerRating += info1.N2Pow;
        }


        //装置加成
        if (Equips != null)
        {
            // Each equipped part is resolved by EquipmentItemID and applied through its Property
            // name, Add type and GoodsValue. The dictionary's keys play no part.
            foreach (var item in Equips.Values)
            {
                EquipPartsInfo equipInfo = GoodsConfig.GetEquipPartsInfo(item.EquipmentItemID);
                Debuger.Log(LanguageConfig.GetText(equipInfo.NameID) + "|" + equipInfo.Property + "|" + equipInfo.GoodsValue);
                setHolePropertyValue(equipInfo.Property, equipInfo.Add, equipInfo.GoodsValue, ref car);
            }
        }
        if (colorid != 0)
        {
            CarColor info = ColorConfig.GetCarColorInfo(colorid);
            setHolePropertyValue(info.Property, info.Add, info.GainValue, ref car);
        }
        if (hatid != 0)
        {
            // The hat is fetched with the DriverDressInfoDic indexer, not a checked lookup, and
            // its Hole modifier is applied the same way as equipment.
            DriverDressInfo info = GoodsConfig.DriverDressInfoDic[hatid];
            setHolePropertyValue(info.Hole.Property,info.Hole.Add,info.Hole.GoodsValue, ref car);
        }
        return car;
    }

    /// <summary>
    /// Maps a property name to a KartInfo field and rewrites that field through setHoleValue. Names
    /// match case-sensitively and use the XML attribute spelling, including lowercase defense. Any
    /// name outside these eleven fields is ignored, so mass, gravity, drag and drift values cannot
    /// be changed this way.
    /// </summary>
    private static void setHolePropertyValue(string property,int addtype,float addvalue,ref KartInfo car)
    {
        switch (property)
        {
            case "PowerRating": car.PowerRating = setHoleValue(addtype, addvalue, car.PowerRating); break;
            case "No2PowerRating": car.No2PowerRating = setHoleValue(addtype, addvalue, car.No2PowerRating); break;
            case "GetNo2Speed": car.GetNo2Speed = setHoleValue(addtype, addvalue, car.GetNo2Speed); break;
            case "MaxNo2Capacity": car.MaxNo2Capacity = setHoleValue(addtype, addvalue, car.MaxNo2Capacity); break;
            case "MaxNo2Speed": car.MaxNo2Speed = setHoleValue(addtype, addvalue, car.MaxNo2Speed); break;
            case "MaxSpeed": car.MaxSpeed = setHoleValue(addtype, addvalue, car.MaxSpeed); break;
            case "CostNo2Speed": car.CostNo2Speed = setHoleValue(addtype, addvalue, car.CostNo2Speed); break;
            case "Life": car.Life = setHoleValue(addtype, addvalue, car.Life); break;
            case "CrashReduceLife": car.CrashReduceLife = setHoleValue(addtype, addvalue, car.CrashReduceLife); break;
            case "defense": car.Defense = setHoleValue(addtype, addvalue, car.Defense); break;
            case "RotaRadius": car.RotaRadius = setHoleValue(addtype, addvalue, car.RotaRadius); break;
        }
    }

    /// <summary>
    /// Type 1 adds addvalue as a flat amount. Type 2 treats it as a percentage: 400 with addvalue
    /// 20 gives 400 * 120 * 0.01 = 480, and -20 gives 320. Any other type returns the value
    /// unchanged.
    /// </summary>
    public static float setHoleValue(int type, float addvalue, float value)
    {
        switch (type)
        {
            case 1: value = value + addvalue; break;
            case 2: value = value * (100 + addvalue) * 0.01f; break;
        }

        return value;
    }

    /// <summary>
    /// Level 0 maps to 1. An unknown pair returns a new object whose strength and costs are all 0.
    /// </summary>
    public static KartUpLevelInfo GetKartUpLevelInfo(int ID, int level)
    {
        if (level == 0)
        {
            level = 1;
        }
        if (KartUpLevelInfoDict.ContainsKey(ID) && KartUpLevelInfoDict[ID].ContainsKey(level))
        {
            return KartUpLevelInfoDict[ID][level];
        }
        Debuger.Log("GetKartUpLevelInfo此ID不存在:" + ID);
        return new KartUpLevelInfo();
    }

    /// <summary>
    /// Uses the same fallback as the level lookup: star level 0 maps to 1, and an unknown pair
    /// returns a default object.
    /// </summary>
    public static KartUpStarlInfo GetKartUpStarlInfo(int ID, int starLevel)
    {
        if (starLevel == 0)
        {
            starLevel = 1;
        }
        if (KartUpStarlInfoDict.ContainsKey(ID) && KartUpStarlInfoDict[ID].ContainsKey(starLevel))
        {
            return KartUpStarlInfoDict[ID][starLevel];
        }
        Debuger.Log("GetKartUpStarlInfo此ID不存在:" + ID + "|" + starLevel);
        return new KartUpStarlInfo();
    }

    /// <summary>
    /// An unknown ID yields a new description with null Prefab, Icon and OpenHoleCells and zero
    /// base values, which the bonus GetKartInfo then uses for ProductGold and CostTime.
    /// </summary>
    public static KartDescribeInfo GetKartDescribeInfo(int ID)
    {
        if (KartDescribeDic.ContainsKey(ID))
        {
            return KartDescribeDic[ID];
        }
        Debuger.Log("GetKartDescribeInfo此ID不存在:" + ID);
        return new KartDescribeInfo();
    }
    #endregion
}
