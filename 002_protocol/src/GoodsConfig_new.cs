/*
 * Defines the item record types of the goods table and loads the table from an XML resource into
 * static dictionaries. LoadGoodsInfo recreates all nine dictionaries and registers a GoodsInfo for
 * each SpecialGoods value. It then builds one object per Data row, choosing the subclass by
 * GoodsClass: for each handled class it fills the class fields and puts the object in that class's
 * dictionary, then fills the shared fields and adds it to GoodsInfoDict. The Get methods look up
 * these dictionaries and return a new default object when an ID is missing, so LoadGoodsInfo must
 * run before any of them. Static min/max fields record the ID ranges of wallpapers, roles and
 * apparel.
 */
using System.Collections.Generic;
using protocol;
using System.Xml;
using UnityEngine;
using DataStyle;



/// <summary>
/// 物品描述信息
/// </summary>
public class GoodsInfo
{
    /// <summary>
    /// 物品ID（全局唯一）
    /// </summary>
    public int GoodsID;

    /// <summary>
    /// （不按Client/Server分，而是按使用者划分，如角色有关的，称号、头像、项链等）
    /// </summary>
    public EnumGoodsClass GoodsClass;

    /// <summary>
    /// 物品图标
    /// </summary>
    public string Icon;

    /// <summary>
    /// 物品名称
    /// </summary>
    public int NameID;

    /// <summary>
    /// 物品描述
    /// </summary>
    public int DescribeID;

    /// <summary>
    /// 物品价格的货币类型
    /// </summary>
    public EnumMoneyType MoneyType;

    /// <summary>
    /// 购买价格
    /// </summary>
    public int GoodsPrice;

    /// <summary>
    /// 出售物品时的价格
    /// </summary>
    public int SellPrice;

    /// <summary>
    /// 是否可使用
    /// </summary>
    public bool CanUse;

    /// <summary>
    /// 排序（根据具体的显示来配置）
    /// </summary>
    public int SortOrder;
}

/// <summary>
/// 道具信息(客户端需要的信息)
/// </summary>
public class HolePropGoodsInfo : GoodsInfo
{
    /// <summary>
    /// 影响的属性 计到配置表去
    /// </summary>
    public string mProperty;
    /// <summary>
    /// Setting Property also sets the inherited NameID from a fixed map of property keys; for
    /// example "Life" gives 100334, and an unlisted key leaves NameID as it was. The loader sets
    /// this on DriverDressInfo.Hole, whose NameID the later base-field step does not touch.
    /// </summary>
    public string Property
    {
        get { return mProperty; }
        set 
        { 
            mProperty = value;
            switch (mProperty)
            {
                case "PowerRating": NameID = 100700;break;//额定功率
                case "No2PowerRating":NameID = 100701;break;//加速功率
                case "GetNo2Speed":NameID = 100702;break;//自动获得速度
                case "MaxNo2Capacity":NameID = 100337;break;//最大能量
                case "MaxNo2Speed":NameID = 100336;break;//能量获取速度
                case "MaxSpeed":NameID = 100703;break;//最大时速
                case "CostNo2Speed":NameID = 100336;break;//能量消耗
                case "Life":NameID = 100334;break;//生命值
                case "CrashReduceLife": NameID = 100332; break;//生命值下降速度
                case "defense":NameID = 100335;break;//护盾
            }
        }
    }

    /// <summary>
    /// 相加还是相乘
    /// </summary>
    public int Add;
    /// <summary>
    /// Backing field for GoodsValue. Writing it directly skips the GoodsDes update.
    /// </summary>
    public int mGoodsValue;
    /// <summary>
    /// The setter reads Add at the moment of assignment, so Add must be set first. With Add equal
    /// to ValueAddType.Add and a value of 20, GoodsDes becomes "+20"; with Multiplying and 15 it
    /// becomes "+15%"; any other Add leaves GoodsDes unchanged.
    /// </summary>
    public int GoodsValue
    {
        get {return mGoodsValue;}
        set
        {
            mGoodsValue = value;

            switch (Add)
            {
                case (int)ValueAddType.Add:
                    GoodsDes = "+" + mGoodsValue;
                    break;
                case (int)ValueAddType.Multiplying:
                    GoodsDes = "+" + mGoodsValue + "%";
                    break;
            }
        }
    }
    /// <summary>
    /// Display text written only by the GoodsValue setter. It stays null until GoodsValue is set
    /// while Add holds one of the two matching values.
    /// </summary>
    public string GoodsDes;

}

/// <summary>
/// 装备部件物品信息
/// </summary>
public class EquipPartsInfo : GoodsInfo
{	
    /// <summary>
    /// 装备的ID
    /// </summary>
    public int CarID;

    /// <summary>
    /// 最大星级
    /// </summary>
    public int MaxStarLevel;

    /// <summary>
    /// 部件星级
    /// </summary>
    public int StarLevel;

    /// <summary>
    /// 影响的属性
    /// </summary>
    public string Property;

	/// <summary>
	/// 相加还是相乘
	/// </summary>
	public int Add;

	/// <summary>
	/// 属性值
	/// </summary>
	public int GoodsValue;

    /// <summary>
    /// 部件类型
    /// </summary>
    public EnumEquipPart EquipPart;

    /// <summary>
    /// 升级信息
    /// </summary>
    public PartsStarUpCell StarUpCell;
}


/// <summary>
/// 屋内背景
/// </summary>
public class WallPaperInfo : GoodsInfo
{
    /// <summary>
    /// 墙壁名
    /// </summary>
    public string WallName;
    /// <summary>
    /// 底面名
    /// </summary>
    public string BottomName;
}



/// <summary>
/// 赛车角色信息
/// </summary>
public class RaceRoleInfo : GoodsInfo
{
    /// <summary>
    /// 角色名
    /// </summary>
    public string RolePrefab;
}




/// <summary>
/// 车辆星级卡信息
/// </summary>
public class StarCardInfo : GoodsInfo
{
    /// <summary>
    /// 合成需要的车辆星级
    /// </summary>
    public int NeedCarStar;

    /// <summary>
    /// 赛车名字
    /// </summary>
    public int KartName;
}

/// <summary>
/// 兑换道具信息
/// </summary>
public class ExchangeGoodsInfo : GoodsInfo
{
    /// <summary>
    /// 是否碎片
    /// </summary>
    public bool IsFragment;

    /// <summary>
    /// 该碎片该碎片属于哪个部位
    /// </summary>
    public int FragmentPart;

    /// <summary>
    /// 该碎片最少星级
    /// </summary>
    public int FragmentStar;

    /// <summary>
    /// 赛车名字
    /// </summary>
    public int KartName;

    /// <summary>
    /// 掉落比例信息
    /// </summary>
    /// <returns></returns>
    public List<DataStyle.KeyValue> DropLevelInfos;
}


/// <summary>
/// 角色形象物品信息
/// </summary>
public class DriverDressInfo : GoodsInfo
{
    /// <summary>
    /// 实例化出的物件名称
    /// </summary>
    public string Prefab;
    /// <summary>
    /// 装备的父物体
    /// </summary>
    public string Parent;

    /// <summary>
    /// 位置
    /// </summary>
    public Vector3 Position;

    /// <summary>
    /// 角度
    /// </summary>
    public Vector3 Angel;

    /// <summary>
    /// 大小
    /// </summary>
    public Vector3 Scale;

    /// <summary>
    /// 影响的属性
    /// </summary>
    public HolePropGoodsInfo Hole;

    public DriverDressInfo()
    {
        // Hole is created here so the loader can assign Hole.Property, Hole.Add and
        // Hole.GoodsValue without a null check.
        Hole = new HolePropGoodsInfo();
    }
}



/// <summary>
/// 物品信息表
/// </summary>
public class GoodsConfig
{
    #region 变量

    /// <summary>
    /// 物品信息的字典集合（物品表）
    /// </summary>
    public static Dictionary<int, GoodsInfo> GoodsInfoDict;

    /// <summary>
    /// 特定类型物品信息的字典集合
    /// </summary>
	public static Dictionary<int, GoodsInfo> SpecialGoodsInfoDict;

    /// <summary>
    /// 道具信息的字典集合
    /// </summary>
	public static Dictionary<int, HolePropGoodsInfo> HolePropGoodsInfoDict;

    /// <summary>
    /// 装备部件物品信息的字典集合
    /// </summary>
	public static Dictionary<int, EquipPartsInfo> EquipPartsInfoDic;

	/// <summary>
	/// 屋内背景物品信息的字典集合
	/// </summary>
	public static Dictionary<int, WallPaperInfo> WallPaperInfoDic;

	/// <summary>
	/// 赛车角色物品信息的字典集合
	/// </summary>
	public static Dictionary<int, RaceRoleInfo> RaceRoleInfoDic;

    /// <summary>
    /// 车辆星级卡信息的字典集合
    /// </summary>
    public static Dictionary<int, StarCardInfo> StarCardInfoDic;

    /// <summary>
    /// 存放兑换信息的字典集合
    /// </summary>
    public static Dictionary<int, ExchangeGoodsInfo> ExchangeGoodsInfoDic;

    /// <summary>
    /// 角色形象物品信息的字典集合
    /// </summary>
    public static Dictionary<int, DriverDressInfo> DriverDressInfoDic;

    #endregion

    #region 最值
    /// <summary>
    /// 最大的屋内背景的ID
    /// </summary>
    public static int MaxWallPaperID = - 1;
    /// <summary>
    /// 最小的屋内背景的ID
    /// </summary>
    public static int MinWallPaperID = int.MaxValue;
    /// <summary>
    /// 最大的人物模型ID
    /// </summary>
    public static int MaxRoleID = -1;
    /// <summary>
    /// 最小的人物模型ID
    /// </summary>
    public static int MinRoleID = int.MaxValue;

    /// <summary>
    /// 最大的形象物品ID
    /// </summary>
    public static int MaxHatID = -1;
    /// <summary>
    /// 最小的形象物品ID
    /// </summary>
    public static int MinHatID = int.MaxValue;
    #endregion

    #region 函数

    /// <summary>
    /// 读取物品信息表
    /// </summary>
    public static void LoadGoodsInfo(string path)
    {
        // The steps run in this order: recreate the dictionaries, register the SpecialGoods
        // entries, then parse the Data rows. Each row gets its class-specific fields first and its
        // shared GoodsInfo fields after, and ends up in GoodsInfoDict.
        Debuger.Log("LoadGoodsInfo");

        //分类表初始化
        HolePropGoodsInfoDict = new Dictionary<int, HolePropGoodsInfo>();
        // Each call replaces these dictionaries and drops their earlier contents. The min/max ID
        // fields are not reset here, so they keep the extremes from any earlier load.
        EquipPartsInfoDic = new Dictionary<int, EquipPartsInfo>();
        WallPaperInfoDic = new Dictionary<int, WallPaperInfo>();
        RaceRoleInfoDic = new Dictionary<int, RaceRoleInfo>();
        StarCardInfoDic = new Dictionary<int, StarCardInfo>();
        ExchangeGoodsInfoDic = new Dictionary<int, ExchangeGoodsInfo>();

        // GoodsInfoDict and SpecialGoodsInfoDict must exist before SpecialGoodsProcessing runs,
        // because it adds to both.
        GoodsInfoDict = new Dictionary<int, GoodsInfo>();
        SpecialGoodsInfoDict = new Dictionary<int, GoodsInfo>();
        DriverDressInfoDic = new Dictionary<int, DriverDressInfo>();

        //特殊物品配置
        SpecialGoodsProcessing();

        // Every switch branch, including default, assigns this, so the base-field step after the
        // switch always has an object to fill.
        GoodsInfo _goodsinfo;

        //读xml文档
        string xmltext = ((TextAsset)Resources.Load(path)).text;
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(xmltext);
        XmlNode xmlRoot = xmlDoc.DocumentElement;

        //解析
        if (xmlRoot.Name == "Items")
        {
            // Rows are read only under a root named Items; with any other root only the
            // SpecialGoods entries exist. Child nodes not named Data are skipped.
            foreach (XmlNode childnode in xmlRoot.ChildNodes)
            {
                if (childnode.Name == "Data")
                {
                    // Any integer is cast to EnumGoodsClass without a range check. A value with no
                    // case below becomes a plain GoodsInfo stored only in GoodsInfoDict.
                    EnumGoodsClass GoodsClass = (EnumGoodsClass)(int.Parse(childnode.Attributes.GetNamedItem("GoodsClass").Value));
                    // The ID keys both the class dictionary and GoodsInfoDict. An ID already
                    // present in either makes that Add throw ArgumentException, which stops the
                    // load.
                    int goodsID = int.Parse(childnode.Attributes.GetNamedItem("GoodsID").Value);
                    switch (GoodsClass)
                    {
                        case EnumGoodsClass.EGC_EquipParts:
                            EquipPartsInfo equiPartsInfo = new EquipPartsInfo();
                            equiPartsInfo.EquipPart = (EnumEquipPart)(int.Parse(childnode.Attributes.GetNamedItem("Data01").Value));
                            // Data02 packs three '='-separated parts: property key, Add and value.
                            // For example "MaxSpeed=1=20" gives Property "MaxSpeed", Add 1 and
                            // GoodsValue 20. Fewer than three parts throws
                            // IndexOutOfRangeException.
                            equiPartsInfo.Property = childnode.Attributes.GetNamedItem("Data02").Value.Split('=')[0];
                            equiPartsInfo.Add = int.Parse(childnode.Attributes.GetNamedItem("Data02").Value.Split('=')[1]);
							equiPartsInfo.GoodsValue = int.Parse(childnode.Attributes.GetNamedItem("Data02").Value.Split('=')[2]);
                            _goodsinfo = equiPartsInfo;
                            // The same object goes into the class dictionary here and, once the
                            // base fields are set, into GoodsInfoDict, so both lookups see the
                            // same data.
                            EquipPartsInfoDic.Add(goodsID, equiPartsInfo);
                            break;

						case EnumGoodsClass.EGC_House:
							WallPaperInfo wallPaperInfo = new WallPaperInfo();
							wallPaperInfo.WallName = childnode.Attributes.GetNamedItem("Data01").Value;
							wallPaperInfo.BottomName = childnode.Attributes.GetNamedItem("Data02").Value;
                            _goodsinfo = wallPaperInfo;
							WallPaperInfoDic.Add(goodsID, wallPaperInfo);
                            // Tracks the lowest and highest wallpaper ID seen. For example, IDs
                            // 3005, 3001 and 3009 leave Min at 3001 and Max at 3009.
                            if (goodsID > MaxWallPaperID)
                            {
                                MaxWallPaperID = goodsID;
                            }
                            if (goodsID < MinWallPaperID)
                            {
                                MinWallPaperID = goodsID;
                            }
							break;

                        case EnumGoodsClass.EGC_Apparel:
                            DriverDressInfo driverDressInfo = new DriverDressInfo();
                            driverDressInfo.Prefab = childnode.Attributes.GetNamedItem("Data04").Value;
                            driverDressInfo.Parent = childnode.Attributes.GetNamedItem("Data05").Value;
                            // Position, angle and scale come from Data06 to Data08, each converted
                            // to a Vector3 by MapConfig.ConvertVector.
                            driverDressInfo.Position = MapConfig.ConvertVector(childnode.Attributes.GetNamedItem("Data06").Value);
                            driverDressInfo.Angel = MapConfig.ConvertVector(childnode.Attributes.GetNamedItem("Data07").Value);
                            driverDressInfo.Scale = MapConfig.ConvertVector(childnode.Attributes.GetNamedItem("Data08").Value);

                            // Data09 uses the same "Property=Add=Value" form as Data02. Property
                            // is set first, which sets Hole.NameID, and Add is set before
                            // GoodsValue so the GoodsValue setter builds Hole.GoodsDes.
                            driverDressInfo.Hole.Property = childnode.Attributes.GetNamedItem("Data09").Value.Split('=')[0];
                            driverDressInfo.Hole.Add = int.Parse(childnode.Attributes.GetNamedItem("Data09").Value.Split('=')[1]);
							driverDressInfo.Hole.GoodsValue = int.Parse(childnode.Attributes.GetNamedItem("Data09").Value.Split('=')[2]);

                            _goodsinfo = driverDressInfo;
                            DriverDressInfoDic.Add(goodsID, driverDressInfo);
                            // Same min/max tracking as for wallpapers, here over apparel IDs.
                            if (goodsID > MaxHatID)
                            {
                                MaxHatID = goodsID;
                            }
                            if (goodsID < MinHatID)
                            {
                                MinHatID = goodsID;
                            }
                            break;


						case EnumGoodsClass.EGC_RacingRole:
							RaceRoleInfo raceRoleInfo = new RaceRoleInfo();
							// The role prefab comes from the GoodsName attribute rather than from
							// a DataNN column.
							raceRoleInfo.RolePrefab = childnode.Attributes.GetNamedItem("GoodsName").Value;
                            _goodsinfo = raceRoleInfo;
							RaceRoleInfoDic.Add(goodsID, raceRoleInfo);
                            if (goodsID > MaxRoleID)
                            {
                                MaxRoleID = goodsID;
                            }
                            if (goodsID < MinRoleID)
                            {
                                MinRoleID = goodsID;
                            }
							break;

                        case EnumGoodsClass.EGC_EquipQualityUpgrade:
                            StarCardInfo starCardInfo = new StarCardInfo();
                            // KartName is stored as an integer, so the attribute must parse as
                            // one.
                            starCardInfo.NeedCarStar = int.Parse(childnode.Attributes.GetNamedItem("Data02").Value);
                            starCardInfo.KartName = int.Parse(childnode.Attributes.GetNamedItem("KartName").Value);
                            _goodsinfo = starCardInfo;
                            StarCardInfoDic.Add(goodsID, starCardInfo);
                            break;

                        case EnumGoodsClass.EGC_ExchangeGoods:
                            ExchangeGoodsInfo exchangeGoodsInfo = new ExchangeGoodsInfo();
                            exchangeGoodsInfo.FragmentPart = int.Parse(childnode.Attributes.GetNamedItem("Data01").Value);
                            // Any Data02 value above zero marks a fragment: "1" gives true, while
                            // "0" or "-1" give false.
                            exchangeGoodsInfo.IsFragment = int.Parse(childnode.Attributes.GetNamedItem("Data02").Value) > 0 ? true : false;
                            exchangeGoodsInfo.FragmentStar = int.Parse(childnode.Attributes.GetNamedItem("Data03").Value);
                            // Data04 holds the drop list that GetDropLevelInfos parses.
                            exchangeGoodsInfo.DropLevelInfos = GetDropLevelInfos(childnode.Attributes.GetNamedItem("Data04").Value);
                            exchangeGoodsInfo.KartName = int.Parse(childnode.Attributes.GetNamedItem("KartName").Value);
                            _goodsinfo = exchangeGoodsInfo;
                            ExchangeGoodsInfoDic.Add(goodsID, exchangeGoodsInfo);
                            break;

						default:
							// Unhandled classes get only the shared fields set below.
							_goodsinfo = new GoodsInfo();
							break;
                    }

                    //基础信息加载
                    _goodsinfo.GoodsID = goodsID;
                    _goodsinfo.GoodsClass = GoodsClass;
                    // GetNamedItem returns null for a missing attribute, so each of these reads
                    // throws NullReferenceException when the row lacks that attribute.
                    _goodsinfo.Icon = childnode.Attributes.GetNamedItem("Icon").Value;
                    _goodsinfo.NameID = int.Parse(childnode.Attributes.GetNamedItem("NameID").Value);
                    _goodsinfo.DescribeID = int.Parse(childnode.Attributes.GetNamedItem("DescribeID").Value);
                    _goodsinfo.SellPrice = int.Parse(childnode.Attributes.GetNamedItem("SellPrice").Value);
                    // CanUse is true for any value above zero.
                    _goodsinfo.CanUse = int.Parse(childnode.Attributes.GetNamedItem("CanUse").Value) > 0;
                    _goodsinfo.SortOrder = int.Parse(childnode.Attributes.GetNamedItem("SortOrder").Value);

                    //闪钻价
                    int iCash;
                    // Both CashPrice and GoldPrice are tried, gold last, so gold wins when both
                    // parse. "50" and "1000" give Gold at 1000; "50" and "" give Cash at 50; if
                    // neither parses, MoneyType keeps its default and GoodsPrice stays 0.
                    if (int.TryParse(childnode.Attributes.GetNamedItem("CashPrice").Value, out iCash))
                    {
                        _goodsinfo.MoneyType = EnumMoneyType.EMT_Cash;
                        _goodsinfo.GoodsPrice = iCash;
                    }

                    //金币价
                    int iGold;
                    if (int.TryParse(childnode.Attributes.GetNamedItem("GoldPrice").Value, out iGold))
                    {
                        _goodsinfo.MoneyType = EnumMoneyType.EMT_Gold;
                        _goodsinfo.GoodsPrice = iGold;
                    }

                    // A row that reuses a SpecialGoods ID fails here, because those IDs are
                    // already in GoodsInfoDict.
                    GoodsInfoDict.Add(_goodsinfo.GoodsID, _goodsinfo);
                }
            }
        }
    }

    #region 取得数据方法
    /// <summary>
    /// 取得某个时间点的道具物品的信息
    /// </summary>
    /// <param name="goodsid">物品ID</param>
    /// <returns>道具物品的信息</returns>
    public static HolePropGoodsInfo GetHolePropGoodsInfo(int goodsid)
    {
        // Like every getter here, this needs LoadGoodsInfo to have created the dictionary first;
        // before that the field is null and the lookup throws NullReferenceException.
        if (HolePropGoodsInfoDict.ContainsKey(goodsid))
        {
            return HolePropGoodsInfoDict[goodsid];
        }
        // On a miss the ID is logged and a new default object is returned instead of null. It is
        // not stored, so any changes made to it are lost.
        Debuger.Log("GetHolePropGoodsInfo此ID不存在！" + goodsid);
        return new HolePropGoodsInfo();
    }


    /// <summary>
    /// 取得某个时间点的部件物品的信息
    /// </summary>
    /// <param name="goodsid">部件物品ID</param>
    /// <returns>部件物品的信息</returns>
    public static EquipPartsInfo GetEquipPartsInfo(int goodsid)
    {
        // Direct lookup by goods ID, unlike the overload below, which scans by car and part.
        if (EquipPartsInfoDic.ContainsKey(goodsid))
        {
            return EquipPartsInfoDic[goodsid];
        }
        Debuger.Log("GetEquipPartsInfo此ID不存在！" + goodsid);
        return new EquipPartsInfo();
    }


    /// <summary>
    /// 取得某辆车的某个位置的部件物品的信息
    /// </summary>
    /// <param name="carid">要取的车辆ID</param>
    /// <param name="Part">要取得部件的部位类型</param>
    /// <returns>部件物品的信息</returns>
    public static EquipPartsInfo GetEquipPartsInfo(int carid,EnumEquipPart Part)
    {
        // Linear scan that returns the first item, in dictionary enumeration order, whose CarID
        // and EquipPart both match. With no match it logs and returns a new default object.
        foreach (EquipPartsInfo info in EquipPartsInfoDic.Values)
        {
            if (info.CarID == carid && info.EquipPart == Part)
            {
                return info;
            }
        }
        Debuger.Log("GetEquipPartsInfo没匹配到符合的信息!" + carid);
        return new EquipPartsInfo();
    }


	/// <summary>
	/// 取得某个时间点的屋内背景的信息
	/// </summary>
	/// <param name="goodsid">屋内背景ID</param>
	/// <returns>屋内背景的信息</returns>
	public static WallPaperInfo GetWallPaperInfo(int goodsid)
	{
		// Looks up WallPaperInfoDic; a miss logs the ID and returns an empty WallPaperInfo.
		if (WallPaperInfoDic.ContainsKey(goodsid))
		{
			return WallPaperInfoDic[goodsid];
		}
		Debuger.Log("GetWallPaperInfo此ID不存在！" + goodsid);
		return new WallPaperInfo();
	}




    /// <summary>
    /// 取得某个时间点的车辆星级卡的信息
    /// </summary>
    /// <param name="goodsid">车辆星级卡ID</param>
    /// <returns>车辆星级卡的信息</returns>
    public static StarCardInfo GetStarCardInfo(int goodsid)
    {
        if (StarCardInfoDic.ContainsKey(goodsid))
        {
            return StarCardInfoDic[goodsid];
        }
        Debuger.Log("GetStarCardInfo此ID不存在！" + goodsid);
        return new StarCardInfo();
    }


	/// <summary>
	/// 取得某个时间点的兑换道具的信息
	/// </summary>
	/// <param name="goodsid">兑换道具ID</param>
	/// <returns>兑换道具的信息</returns>
	public static ExchangeGoodsInfo GetExchangeGoodsInfo(int goodsid)
	{
		if (ExchangeGoodsInfoDic.ContainsKey(goodsid))
		{
			return ExchangeGoodsInfoDic[goodsid];
		}
		Debuger.Log("GetExchangeGoodsInfo此ID不存在！" + goodsid);
		return new ExchangeGoodsInfo();
	}


    /// <summary>
    /// 取得某个时间点的物品的信息
    /// </summary>
    /// <param name="goodsid">物品ID</param>
    /// <returns>物品的信息</returns>
    public static GoodsInfo GetGoodsInfo(int goodsid)
    {
        // GoodsInfoDict also holds the SpecialGoods entries, so their enum IDs resolve here too.
        if (GoodsInfoDict.ContainsKey(goodsid))
        {
            return GoodsInfoDict[goodsid];
        }
        Debuger.Log("GetGoodsInfo此ID不存在！" + goodsid);
        return new GoodsInfo();
    }

    #endregion

    #region 数据方法
    /// <summary>
    /// 取得部件的升级信息
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    private static PartsStarUpCell GetPartsStarUpCell(string str)
    {
        PartsStarUpCell cell = new PartsStarUpCell();
        // Expects exactly three '='-separated integers: "1001=2=500" gives NeedPartsID 1001,
        // NeedNum 2 and NeedGold 500. Any other part count returns a cell with default values, and
        // a non-numeric part throws FormatException.
        string[] strs = str.Split('=');

        if (strs.Length == 3)
        {
            cell.NeedPartsID = int.Parse(strs[0]);
            cell.NeedNum = int.Parse(strs[1]);
            cell.NeedGold = int.Parse(strs[2]);
        }
        return cell;
    }

    /// <summary>
    /// 取得掉落比例信息
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    private static List<KeyValue> GetDropLevelInfos(string str)
    {
        List<KeyValue> list = new List<KeyValue>();
        KeyValue temp;
        // Entries are ';'-separated "key|value" pairs, so "3|50;5|20" gives (3,50) and (5,20).
        // Pieces without exactly one '|' are skipped, so an empty string or a trailing ';' adds no
        // entry, and non-numeric parts throw FormatException.
        string[] strs = str.Split(';');
        for (int i = 0; i < strs.Length; i++)
        {
            string[] infos = strs[i].Split('|');
            if (infos.Length == 2)
            {
                temp = new KeyValue();
                temp.key = int.Parse(infos[0]);
                temp.value = int.Parse(infos[1]);
                list.Add(temp);
            }
        }
        return list;
    }

    #endregion

    /// <summary>
    /// 处理特殊物品类型(自定义ID)
    /// </summary>
    private static void SpecialGoodsProcessing()
    {
        GoodsInfo goodsInfo;

        //初始化
        foreach (SpecialGoods type in System.Enum.GetValues(typeof(SpecialGoods)))
        {
            // A new object for each enum value, so no two special entries share an instance.
            goodsInfo = new GoodsInfo();

            // Each case sets the icon sprite name and the name and description text IDs. An enum
            // value with no case here is still registered, with a null Icon and zero IDs.
            switch (type)
            {
                case SpecialGoods.Cash:
                    goodsInfo.Icon = "cash_icon";
                    goodsInfo.NameID = 100011;
                    goodsInfo.DescribeID = 100011;
                    break;
                case SpecialGoods.Gold:
                    goodsInfo.Icon = "gold_icon";
                    goodsInfo.NameID = 100008;
                    goodsInfo.DescribeID = 100008;
                    break;
                case SpecialGoods.Patch:
                    goodsInfo.Icon = "part_icon";
                    goodsInfo.NameID = 100081;
                    goodsInfo.DescribeID = 100081;
                    break;
                case SpecialGoods.Reputation:
                    goodsInfo.Icon = "cash_icon";
                    goodsInfo.NameID = 100009;
                    goodsInfo.DescribeID = 100009;
                    break;
                case SpecialGoods.ActionForce:
                    goodsInfo.Icon = "cash_icon";
                    goodsInfo.NameID = 100010;
                    goodsInfo.DescribeID = 100010;
                    break;
                case SpecialGoods.EXP:
                    goodsInfo.Icon = "exp_icon";
                    goodsInfo.NameID = 100007;
                    goodsInfo.DescribeID = 100007;
                    break;
                case SpecialGoods.Cup:
                    goodsInfo.Icon = "cup_icon";
                    goodsInfo.NameID = 100241;
                    goodsInfo.DescribeID = 100241;
                    break;
            }

            // The ID is the enum member's numeric value. Table rows must not reuse these IDs, or
            // the GoodsInfoDict Add in LoadGoodsInfo throws.
            goodsInfo.GoodsID = (int)type;
            GoodsInfoDict.Add(goodsInfo.GoodsID, goodsInfo);
            // The same instance is placed in both dictionaries.
            SpecialGoodsInfoDict.Add(goodsInfo.GoodsID, goodsInfo);
        }
    }

    #endregion
}
