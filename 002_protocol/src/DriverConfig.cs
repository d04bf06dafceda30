/********************************************************************
	created:	2014/07/30
	filename: 	Assets/_script_/A_GameInfo/DriverConfig.cs
	file path:	Assets/_script_/A_GameInfo
	file base:	DriverConfig
	file ext:	cs
	
	purpose:	玩家角色的描述表
*********************************************************************/

#region

using System.Collections.Generic;
using System.Xml;
using protocol;
using UnityEngine;

#endregion

/// <summary>
/// 玩家角色的描述信息
/// </summary>
public class DriverDescribeInfo
{
    /// <summary>
    /// GoodsID 物品ID（全局唯一，和物品表一致，用于实例化道具、推广记录等；）
    /// </summary>
    public int ID;

    /// <summary>
    /// Prefab 用于加载模型的名称
    /// </summary>
    public string Prefab;

    /// <summary>
    /// （1.0.1Sex 性别
    /// </summary>
    public byte Sex;
}


/// <summary>
/// 赛车描述信息表
/// </summary>
public class DriverConfig
{
    #region 变量
    /// <summary>
    /// 物品信息的字典集合
    /// </summary>
    public static Dictionary<int, DriverDescribeInfo> CharDescribeDict = new Dictionary<int, DriverDescribeInfo>();
    #endregion

    #region 函数

    /// <summary>
    /// 读取角色信息表
    /// </summary>
    public static void LoadDriverDes(string path)
    {
        // The dictionary is only added to, never cleared, so this loader expects to run once per
        // session.
        Debuger.Log("LoadCharDes");

        //读xml文档
        string xmltext = ((TextAsset)Resources.Load(path)).text;

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(xmltext);
        XmlNode xmlRoot = xmlDoc.DocumentElement;
        foreach (XmlNode childnode in xmlRoot.ChildNodes)
        {
            // Only Char elements are read; any other child of the root is skipped.
            if (childnode.Name == "Char")
            {
                //读取角色描述信息
                DriverDescribeInfo driverinfo = new DriverDescribeInfo();
                // ID, Prefab and Sex are all required; a missing attribute makes GetNamedItem
                // return null and the read throws.
                driverinfo.ID = int.Parse(childnode.Attributes.GetNamedItem("ID").Value);
                driverinfo.Prefab = childnode.Attributes.GetNamedItem("Prefab").Value;
                // Sex must fit in a byte (0 to 255) or byte.Parse throws.
                driverinfo.Sex = byte.Parse(childnode.Attributes.GetNamedItem("Sex").Value);
                //加入字典表
                CharDescribeDict.Add(driverinfo.ID, driverinfo);
            }
        }
        Debuger.Log("CharDes=" + CharDescribeDict.Count);
    }

    #endregion
}
