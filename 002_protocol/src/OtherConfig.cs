/*
 * Loads four independent XML tables into static dictionaries and serves them by ID: daily draw
 * entries, drop lists, and two kinds of title data. Each loader recreates its dictionary and reads
 * Data children only when the root element is Items; otherwise the table stays empty. The two
 * title loaders also raise MaxLevelTitleID and MaxStarTitleID to the highest ID they read. On an
 * unknown ID, each getter logs the miss and returns a newly made default object rather than null.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;

public class DailyDrawInfo//抽奖库
{
    public int  DailyDrawID;
    public byte HaveCycle;
    public byte CycleDays;
    public byte FreeTimes;
    public int  FreeDrawInterval;
    public int  NeedCash; 
    public int  DrawGroupID;

    public int  NameID;
    public int  DescribeID;
    public string Icon;
    public int MustObtainCardNum;
}

public class DropGoodsInfo//砸金蛋掉落所有道具
{
    public int InteractDropID;
    public List<int> DropGoods = new List<int>();
}

public class PlayerLevelTitleInfo {
   
    public int TitleID;
    public int NameID;

    public int LevelNum;
    public int DefUp;
    public float Spd;
    public float N2Spd;
   
}

public class PlayerStarTitleInfo {

    public int TitleID;
    public int NameID;
    public int StarNum;
    public int AtkUp;
    public int Pow;
    public int N2Pow;     
}

public class OtherConfig
{
    public static Dictionary<int, DailyDrawInfo>      DailyDrawInfoDict;//抽奖库
    public static Dictionary<int, DropGoodsInfo>      DropGoodsInfoDict;//砸金蛋掉落所有道具
    public static Dictionary<int, PlayerLevelTitleInfo> PlayerLevelTitleInfoDict;//称号
    public static Dictionary<int, PlayerStarTitleInfo> PlayerStarTitleInfoDict;//称号

    /// <summary>
    /// Raised by its loader to the largest TitleID read; it is not reset when the table is
    /// reloaded.
    /// </summary>
    public static int MaxLevelTitleID = 0;
    public static int MaxStarTitleID = 0;

    public static void LoadDailyDrawInfo(string path)
    {
        Debuger.Log("LoadDailyDrawInfo");
        DailyDrawInfoDict = new Dictionary<int, DailyDrawInfo>();
        string content = (Resources.Load(path) as TextAsset).text;

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(content);
        XmlNode root = xmlDoc.DocumentElement;
        // A root with any other name leaves the freshly created dictionary empty instead of
        // failing.
        if (root.Name == "Items")
        {
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name == "Data")
                {
                    DailyDrawInfo newI  = new DailyDrawInfo();
                    newI.DailyDrawID     = int.Parse(node.Attributes.GetNamedItem("DailyDrawID").Value);
                    // byte.Parse rejects values outside 0 to 255, so these three attributes must
                    // stay in that range.
                    newI.HaveCycle       = byte.Parse(node.Attributes.GetNamedItem("HaveCycle").Value); 
                    newI.CycleDays       = byte.Parse(node.Attributes.GetNamedItem("CycleDays").Value); 
                    newI.FreeTimes       = byte.Parse(node.Attributes.GetNamedItem("FreeTimes").Value); 
                    newI.FreeDrawInterval = int.Parse(node.Attributes.GetNamedItem("FreeDrawInterval").Value);
                    newI.NeedCash        = int.Parse(node.Attributes.GetNamedItem("NeedCash").Value);
                    newI.DrawGroupID     = int.Parse(node.Attributes.GetNamedItem("DrawGroupID").Value);
                    newI.NameID          = int.Parse(node.Attributes.GetNamedItem("NameID").Value);
                    newI.DescribeID      = int.Parse(node.Attributes.GetNamedItem("DescribeID").Value);
                    newI.Icon = node.Attributes.GetNamedItem("Icon").Value;
                    // Not read from the XML; every loaded entry gets 15.
                    newI.MustObtainCardNum = 15;
                    // A repeated DailyDrawID makes Add throw and stops the rest of the file from
                    // loading.
                    DailyDrawInfoDict.Add(newI.DailyDrawID, newI);
                }
            }
        }
    }

    /// <summary>
    /// Each drop entry keeps only the item IDs parsed from its list attributes, in attribute order
    /// 1 to 10.
    /// </summary>
    public static void LoadDropGoodsInfo(string path)
    {
        Debuger.Log("LoadDropGoodsInfo");
        DropGoodsInfoDict = new Dictionary<int, DropGoodsInfo>();
        string content = (Resources.Load(path) as TextAsset).text;

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(content);
        XmlNode root = xmlDoc.DocumentElement;
        int result;
        string t_str, attribute;
        if (root.Name == "Items")
        {
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name == "Data")
                {
                    DropGoodsInfo dropGI = new DropGoodsInfo();
                    dropGI.InteractDropID = int.Parse(node.Attributes.GetNamedItem("InteractDropID").Value);
                    // Reads DropGoodsList1 to DropGoodsList10. All ten attributes must exist, but
                    // an empty one is skipped.
                    for (int i = 1; i <= 10; ++i)
                    {
                        attribute = "DropGoodsList" + i;
                        t_str = node.Attributes.GetNamedItem(attribute).Value;
                        if (t_str.Length > 0)
                        {
                            // Keeps only the text before the first '=', so "2005=3" adds 2005. A
                            // non-empty value without '=' makes Substring throw.
                            result = int.Parse(t_str.Substring(0, t_str.IndexOf('=')));
                            dropGI.DropGoods.Add(result);
                        }
                    }
                    DropGoodsInfoDict.Add(dropGI.InteractDropID, dropGI);
                }
            }
        }
    }

    public static void LoadPlayerLevelTitleInfo(string path)
    {
        Debuger.Log("LoadPlayerLevelTitleInfo");
        PlayerLevelTitleInfoDict = new Dictionary<int, PlayerLevelTitleInfo>();

        string content = (Resources.Load(path) as TextAsset).text;

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(content);
        XmlNode root = xmlDoc.DocumentElement;
        if (root.Name == "Items")
        {
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name == "Data")
                {
                    PlayerLevelTitleInfo newI = new PlayerLevelTitleInfo();
                    newI.TitleID = int.Parse(node.Attributes.GetNamedItem("ID").Value);
                    newI.NameID = int.Parse(node.Attributes.GetNamedItem("NameId").Value);
                    newI.LevelNum = int.Parse(node.Attributes.GetNamedItem("Lv").Value);
                    newI.DefUp = int.Parse(node.Attributes.GetNamedItem("DefUp").Value);
                    // The invariant culture makes '.' the decimal separator whatever the device
                    // locale is.
                    newI.Spd = float.Parse(node.Attributes.GetNamedItem("Spd").Value, CultureInfo.InvariantCulture);
                    newI.N2Spd = float.Parse(node.Attributes.GetNamedItem("N2Spd").Value, CultureInfo.InvariantCulture);

                    // Tracks the largest TitleID regardless of row order; for example, rows 3, 7
                    // and 5 leave 7.
                    if(MaxLevelTitleID <= newI.TitleID)
                    {
                        MaxLevelTitleID = newI.TitleID;
                    }

                    // A repeated ID makes Add throw and stops the rest of the file from loading.
                    PlayerLevelTitleInfoDict.Add(newI.TitleID, newI);
                }
            }
        }
    }



    public static void LoadPlayerStarTitleInfo(string path)
    {
        Debuger.Log("LoadPlayerStarTitleInfo");
        PlayerStarTitleInfoDict = new Dictionary<int, PlayerStarTitleInfo>();

        string content = (Resources.Load(path) as TextAsset).text;

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(content);
        XmlNode root = xmlDoc.DocumentElement;
        if (root.Name == "Items")
        {
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name == "Data")
                {
                    PlayerStarTitleInfo newI = new PlayerStarTitleInfo();
                    newI.TitleID = int.Parse(node.Attributes.GetNamedItem("ID").Value);
                    newI.NameID = int.Parse(node.Attributes.GetNamedItem("NameId").Value);
                    // The star and power values are read as integers, unlike the float speed
                    // fields of level titles.
                    newI.StarNum = int.Parse(node.Attributes.GetNamedItem("Star").Value);
                    newI.AtkUp = int.Parse(node.Attributes.GetNamedItem("AtkUp").Value);
                    newI.Pow = int.Parse(node.Attributes.GetNamedItem("Pow").Value);
                    newI.N2Pow = int.Parse(node.Attributes.GetNamedItem("N2Pow").Value);

                    if (MaxStarTitleID <= newI.TitleID)
                    {
                        MaxStarTitleID = newI.TitleID;
                    }

                    PlayerStarTitleInfoDict.Add(newI.TitleID, newI);
                }
            }
        }
    }

    public static DailyDrawInfo GetPtDailyDrawInfo(int DailyDrawID)
    {
        // Throws if LoadDailyDrawInfo has not run yet, because the dictionary is still null.
        if (DailyDrawInfoDict.ContainsKey(DailyDrawID))
        {
            return DailyDrawInfoDict[DailyDrawID];
        }
        Debuger.Log("GetPtDailyDrawInfo此ID不存在:" + DailyDrawID);
        // The default object has every numeric field at 0 and Icon null, so its MustObtainCardNum
        // is 0 here, not 15.
        return new DailyDrawInfo();
    }

    public static DropGoodsInfo GetDropGoodsInfo(int InteractDropID)
    {
        if (DropGoodsInfoDict.ContainsKey(InteractDropID))
        {
            return DropGoodsInfoDict[InteractDropID];
        }
        Debuger.Log("GetDropGoodsInfo此ID不存在:" + InteractDropID);
        // The default DropGoodsInfo still has an empty, non-null DropGoods list from its field
        // initializer.
        return new DropGoodsInfo();
    }

    public static PlayerLevelTitleInfo GetPlayerLevelTitleInfo(int TitleID)
    {
        if (PlayerLevelTitleInfoDict.ContainsKey(TitleID))
        {
            return PlayerLevelTitleInfoDict[TitleID];
        }
        Debuger.Log("GetPlayerLevelTitleInfo此ID不存在:" + TitleID);
        // A miss gives a title whose ID and stats are all 0.
        return new PlayerLevelTitleInfo();
    }

    public static PlayerStarTitleInfo GetPlayerStarTitleInfo(int TitleID)
    {
        if (PlayerStarTitleInfoDict.ContainsKey(TitleID))
        {
            return PlayerStarTitleInfoDict[TitleID];
        }
        Debuger.Log("GetPlayerStarTitleInfo此ID不存在:" + TitleID);
        // Uses the same fallback as the level-title getter: a new object with all fields at 0.
        return new PlayerStarTitleInfo();
    }


}
