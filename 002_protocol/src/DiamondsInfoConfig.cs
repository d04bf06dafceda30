/********************************************************************
	created:	2014/11/20
	filename: 	Assets/_script_/A_GameInfo/DiamondsInfoConfig.cs
	file path:	Assets/_script_/A_GameInfo
	file base:	DiamondsInfoConfig
	file ext:	cs
	
	purpose:	商店兑换商品表
*********************************************************************/
using System.Collections.Generic;
using System.Xml;
using protocol;
using UnityEngine;
using System.Globalization;


/// <summary>
/// Holds the diamond purchase table in one static dictionary keyed by diamond amount.
/// LoadDiamondsInfo fills it, and DiamondInfos exposes that same instance.
/// </summary>
public class DiamondsInfoConfig
{
    /// <summary>
    /// Created once and never cleared, so a row that repeats a DiamondNum, or a second load of the
    /// same file, makes Add throw ArgumentException.
    /// </summary>
    private static Dictionary<int, DiamondInfo> mDiamondInfos = new Dictionary<int, DiamondInfo>();
    public static Dictionary<int, DiamondInfo> DiamondInfos { get { return mDiamondInfos; } }

    /// <summary>
    /// 加载
    /// </summary>
    /// <param name="path"></param>
    public static void LoadDiamondsInfo(string path)
    {
        Debuger.Log("LoadDiamondsInfo");
        string xmltext = ((TextAsset)Resources.Load(path)).text;
        XmlDocument xml_doc = new XmlDocument();
        xml_doc.LoadXml(xmltext);
        XmlElement xmlRoot = xml_doc["root"];
        // Every child element of the root element becomes one entry, whatever the child's element
        // name.
        foreach (XmlElement xmle in xmlRoot)
        {
            DiamondInfo diamondInfo = new DiamondInfo();
            diamondInfo.DiamondNum = int.Parse(xmle.GetAttribute("DiamondNum"));
            diamondInfo.ProductId_Ali = xmle.GetAttribute("ProductId_Ali");
            diamondInfo.ProductId_AiBei = xmle.GetAttribute("ProductId_AiBei");
            diamondInfo.ProductId_GooglePlay = xmle.GetAttribute("ProductId_GooglePlay");
            diamondInfo.ProductId_IOS = xmle.GetAttribute("ProductId_IOS");
            // Price comes from the CNY attribute when GameData.LocalLanguage is China and from USD
            // otherwise. It is parsed with the invariant culture, so a value such as "6.00" reads
            // the same under any device locale.
            diamondInfo.Price = GameData.LocalLanguage == DataStyle.ELanguage.China ? float.Parse(xmle.GetAttribute("CNY"), CultureInfo.InvariantCulture) : float.Parse(xmle.GetAttribute("USD"), CultureInfo.InvariantCulture);
            mDiamondInfos.Add(diamondInfo.DiamondNum, diamondInfo);
        }

    }
}
