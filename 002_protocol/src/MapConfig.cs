/*
 * Reads map and random-track definitions from XML resources into static lookup tables. LoadMapInfo
 * builds three views of the same MapInfo objects: grouped by type and then ID, by ID alone, and in
 * file order. A change made through one view is therefore seen in all three. LoadRandTrackInfo
 * fills a separate table, and ConvertVector turns the comma-separated vector text that both
 * loaders read into a Vector3.
 */
using UnityEngine;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;

public class MapInfo
{
    public int          Type;       //地图类型:0:赛车主页;1:快速赛车;2:对战模式;3指定比赛场景
    public int          ID;         //地图主ID
    public int          ListID;     //地图在地图数组中的ID,用于切换地图
    public string       Name;       //地图名字
    public string       Map_Icon;    //地图介绍
    public Vector3      StartPos;   //主角初始位置
    public Vector3      StartRota;  //主角初始旋转
    public byte         Difficult;  //地图难度
}

public class RandomTrackInfo{
    public int          ID;         //地图ID
	public int			Difficulty; //地图难度
    public List<Vector3> BoneRotas;  //挂载点旋转，向量
}

public class MapConfig
{
    /// <summary>
    /// The outer key is MapInfo.Type and the inner key is MapInfo.ID.
    /// </summary>
    public static Dictionary<int, Dictionary<int, MapInfo>> MapInfoDict;
    public static Dictionary<int, MapInfo>                  MapInfoIdDict;
    public static List<MapInfo>                             MapInfoList;
    public static Dictionary<int, RandomTrackInfo>          RandomTrackDict;
    public static void LoadMapInfo(string path)
    {
        Debuger.Log("LoadMapInfo");
        string content = (Resources.Load(path) as TextAsset).text;

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(content);
        XmlNode root = xmlDoc.DocumentElement;
        // Each call replaces all three tables, so a reload does not mix with earlier data.
        MapInfoDict = new Dictionary<int, Dictionary<int, MapInfo>>();
        MapInfoIdDict = new Dictionary<int, MapInfo>();
        MapInfoList = new List<MapInfo>();

        foreach (XmlNode node in root.ChildNodes)
        {
            if (node.Name == "Map")
            {
                MapInfo newinfo         = new MapInfo();
                newinfo.Type            = int.Parse(node.Attributes.GetNamedItem("Type").Value);
                newinfo.ID              = int.Parse(node.Attributes.GetNamedItem("ID").Value);
                newinfo.Name            = node.Attributes.GetNamedItem("Name").Value;
                newinfo.StartPos        = ConvertVector(node.Attributes.GetNamedItem("StartPos").Value);
                newinfo.StartRota       = ConvertVector(node.Attributes.GetNamedItem("StartRota").Value);
                newinfo.Difficult       = byte.Parse(node.Attributes.GetNamedItem("Difficult").Value);
                newinfo.Map_Icon        = node.Attributes.GetNamedItem("Des").Value;
                // The first map of a type creates that type's inner table. A repeated ID within a
                // type, or anywhere in MapInfoIdDict, makes Add throw.
                if (!MapInfoDict.ContainsKey(newinfo.Type))
                {
                    MapInfoDict.Add(newinfo.Type, new Dictionary<int, MapInfo>());
                    MapInfoDict[newinfo.Type].Add(newinfo.ID, newinfo);
                }
                else
                {
                     MapInfoDict[newinfo.Type].Add(newinfo.ID, newinfo);
                }
                MapInfoIdDict.Add(newinfo.ID,newinfo);
                // ListID is the index the map gets in MapInfoList, taken before the Add, so the
                // third Map node read gets 2.
                newinfo.ListID = MapInfoList.Count;
                MapInfoList.Add(newinfo);
            }
        }
    }
    //加载活地图
    public static void LoadRandTrackInfo(string path) {
        Debuger.Log("LoadRandMapInfo");
        string content = (Resources.Load(path) as TextAsset).text;

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(content);
        XmlNode root = xmlDoc.DocumentElement;
        RandomTrackDict = new Dictionary<int, RandomTrackInfo>();
        // Every child node is read whatever its name, and each one must carry all twenty
        // attributes, BoneRota0 to BoneRota19.
        foreach (XmlNode node in root.ChildNodes) {
            RandomTrackInfo newinfo = new RandomTrackInfo();
            newinfo.ID  = int.Parse(node.Attributes.GetNamedItem("ID").Value);
			newinfo.Difficulty		=  int.Parse(node.Attributes.GetNamedItem("Difficult").Value);
            newinfo.BoneRotas       = new List<Vector3>();
            for (int i = 0; i < 20; ++i)
                newinfo.BoneRotas.Add(ConvertVector(node.Attributes.GetNamedItem("BoneRota" + i).Value));
            RandomTrackDict.Add(newinfo.ID, newinfo);
        }
    }

    public static MapInfo GetMapInfo(int type, int id) 
    {
        // Throws KeyNotFoundException when either the type or the ID is absent, unlike the
        // single-key overload.
        return MapInfoDict[type][id];
    }

    public static MapInfo GetMapInfo(int id)
    {
        if (MapInfoIdDict.ContainsKey(id))
        {
            return MapInfoIdDict[id];
        }
        Debuger.Log("GetMapInfo此ID不存在：" + id);
        // An unknown ID logs a message and falls back to the map with ID 1.
        return MapInfoIdDict[1];
    }

    public static Vector3 ConvertVector( string res) 
    {
        // For "1,2.5,-3" the parts give (1, 2.5, -3). Parts beyond the third are ignored, and
        // fewer than three throw IndexOutOfRangeException.
        string[] vector = res.Split(new char[] { ',' });
        // Values are parsed with the invariant culture, so '.' is always the decimal separator.
        return new Vector3(float.Parse(vector[0], CultureInfo.InvariantCulture), float.Parse(vector[1], CultureInfo.InvariantCulture), float.Parse(vector[2], CultureInfo.InvariantCulture));
    }
}
