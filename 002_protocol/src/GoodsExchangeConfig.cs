/*
 * Reads goods exchange rules from an XML text asset under Unity Resources and keeps them in static
 * tables: one dictionary keyed by target goods ID, plus card and car lists split by exchange type.
 * LoadGoodsExchangeInfo must run before GetGoodsExchangeInfo, which returns a fresh default object
 * for IDs not loaded.
 */
using System.Collections.Generic;
using System;
using protocol;
using System.Xml;
using DataStyle;
using System.Text;

public class GoodsExchangeConfig
{
    public static Dictionary<int, GoodsExchangeInfo> GoodsExchangeInfoDic;
    public static List<GoodsExchangeInfo> CardExchangeInfoList;
    public static List<GoodsExchangeInfo> CarExchangeInfoList;

    public static void LoadGoodsExchangeInfo(String path)
    {
        Debuger.Log("LoadGoodsExchangeInfo");
        string source = ((UnityEngine.TextAsset)UnityEngine.Resources.Load(path)).text;
        // All three collections are recreated on every call, so a reload discards earlier rows
        // instead of merging with them.
        GoodsExchangeInfoDic = new Dictionary<int, GoodsExchangeInfo>();
        CardExchangeInfoList = new List<GoodsExchangeInfo>();
        CarExchangeInfoList = new List<GoodsExchangeInfo>();
        XmlDocument xDoc = new XmlDocument();
        xDoc.LoadXml(source);
        XmlNode xNode = xDoc.DocumentElement;
        foreach (XmlNode node in xNode.ChildNodes)
        {
            if (node.Name == "Data")
            {
                GoodsExchangeInfo cell = new GoodsExchangeInfo();
                cell.TargetGoodsID = int.Parse(node.Attributes.GetNamedItem("TargetGoodsID").Value);
                cell.ExchangeWay = byte.Parse(node.Attributes.GetNamedItem("ExchangeWay").Value);
                cell.CanUseCash = int.Parse(node.Attributes.GetNamedItem("CanUseCash").Value) > 0 ? true : false;
                cell.ExType = (ExchangeType)Enum.Parse(typeof(ExchangeType), node.Attributes.GetNamedItem("exchangetype").Value);
                // Each row must carry all four UseGoodsID1..4 and UseGoodsNum1..4 attributes. A
                // missing one makes GetNamedItem return null so the Value access throws, and a
                // blank one fails int.Parse. Every slot becomes an ExchangeNeed entry, used or
                // not.
                for (int i = 1; i <= 4; i++)
                {
                    KeyValue kv = new KeyValue();
                    StringBuilder sb = new StringBuilder();
                    sb.Append("UseGoodsID"); sb.Append(i);
                    kv.key = int.Parse(node.Attributes.GetNamedItem(sb.ToString()).Value);
                    sb = new StringBuilder();
                    sb.Append("UseGoodsNum"); sb.Append(i);
                    kv.value = int.Parse(node.Attributes.GetNamedItem(sb.ToString()).Value);
                    cell.ExchangeNeed.Add(kv);
                }
                // Exchange types other than card and car go only into the dictionary.
                switch (cell.ExType)
                {
                    case ExchangeType.card:
                        CardExchangeInfoList.Add(cell);
                        break;
                    case ExchangeType.car:
                        CarExchangeInfoList.Add(cell);
                        break;
                }
                // Add throws on a repeated TargetGoodsID, which stops the load with the earlier
                // rows kept.
                GoodsExchangeInfoDic.Add(cell.TargetGoodsID, cell);
            }
        }
    }

    public static GoodsExchangeInfo GetGoodsExchangeInfo(int id)
    {
        if (GoodsExchangeInfoDic.ContainsKey(id))
        {
            return GoodsExchangeInfoDic[id];
        }
        Debuger.Log("GetGoodsExchangeInfo此ID不存在:" + id);
        return new GoodsExchangeInfo();
    }
}
