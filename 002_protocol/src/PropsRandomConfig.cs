/*
 * Builds per-rank weighted tables of prop types from XML and draws a random prop for a given rank.
 * Rank nodes fill PropsRandomDict and set PropsMaxRank to their count, while LiveRank nodes fill
 * LivePropsRandomDict. Both getters scale the rank by that same count, then pick a uniformly
 * random slot from the expanded table.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class PropsRandomInfo
{
    public int RankNum;//排名区间编号
    public byte[] PropsRand;//排名区间的单例道具随机表（有编号）
    public int RandLength;
}

public class PropsRandomConfig
{
    public static int PropsMaxRank = 0;
    public static Dictionary<int, PropsRandomInfo> PropsRandomDict;
    public static Dictionary<int, PropsRandomInfo> LivePropsRandomDict;

    public static void LoadPropsRandomInfo(string path)
    {
        // Reset so that a reload counts Rank nodes afresh instead of adding to the previous total.
        PropsMaxRank = 0;
        Debuger.Log("LoadPropsRandomInfo");
        PropsRandomDict = new Dictionary<int, PropsRandomInfo>();
        LivePropsRandomDict = new Dictionary<int, PropsRandomInfo>();
        string content = (Resources.Load(path) as TextAsset).text;

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(content);
        XmlNode root = xmlDoc.DocumentElement;
        foreach (XmlNode node in root.ChildNodes)
        {
            if (node.Name.Equals("Rank"))
            {
                PropsRandomInfo newI = new PropsRandomInfo();
                newI.RankNum = int.Parse(node.Attributes.GetNamedItem("RankNum").Value);
                newI.PropsRand = RandomToArray(node.Attributes.GetNamedItem("PropsRand").Value);
                PropsMaxRank++;
                newI.RandLength = newI.PropsRand.Length;
                PropsRandomDict.Add(newI.RankNum, newI);
            }
            else if (node.Name.Equals("LiveRank"))
            {
                PropsRandomInfo newI = new PropsRandomInfo();
                newI.RankNum = int.Parse(node.Attributes.GetNamedItem("RankNum").Value);
                newI.PropsRand = RandomToArray(node.Attributes.GetNamedItem("PropsRand").Value);
                newI.RandLength = newI.PropsRand.Length;
                LivePropsRandomDict.Add(newI.RankNum, newI);
            }
        }
    }

    /// <summary>
    /// Expands "value|count" pairs into repeated bytes, walking the pairs from last to first. For
    /// example, "3|2,5|1" yields [5,3,3], so a uniform pick returns 3 two times in three.
    /// </summary>
    private static byte[] RandomToArray(string str)
    {
        List<byte> list = new List<byte>();
        string[] data = str.Split(new char[] { ',' });
        int dataLength = data.Length;
        int dataCount = 0;
        int max;
        byte intValue;
        while (dataLength-- > 0)
        {
            string[] t = data[dataLength].Split(new char[] { '|' });
            intValue = byte.Parse( t[0]);
            // max is cumulative, so the inner loop adds exactly count copies of the value.
            max = int.Parse(t[1]) + dataCount;
            for (; dataCount < max; dataCount++)
            {
                list.Add(intValue);
            }
        }
        return list.ToArray();
    }

    public static Props.PropsType GetRankProps(int Rank, int MaxRank)
    {
        // Maps the 1-based rank onto the table count, e.g. rank 3 of 8 with 4 tables gives 1 and
        // the last rank the last table; MaxRank 0 gives a bad index.
        int ndxDic = (int)(1.0f * (Rank - 1) / MaxRank * PropsMaxRank);
        // The computed index runs from 0 to PropsMaxRank - 1, so the RankNum values in the file
        // must use those same keys.
        int length = PropsRandomDict[ndxDic].RandLength;
        // Random.Range with int arguments excludes the upper bound, giving an index from 0 to
        // length - 1.
        int ndxRandom = UnityEngine.Random.Range(0, length);
        return (Props.PropsType)PropsRandomDict[ndxDic].PropsRand[ndxRandom];
    }

    public static Props.PropsType GetLiveRankProps(int Rank, int MaxRank)
    {
        // Scales by PropsMaxRank, which is the Rank node count, so the LiveRank keys must cover
        // the same 0-based range.
        int ndxLive = (int)(1.0f * (Rank - 1) / MaxRank * PropsMaxRank);
        Debuger.Log(ndxLive);
        int length = LivePropsRandomDict[ndxLive].RandLength;
        int ndxRandom = UnityEngine.Random.Range(0, length);
        return (Props.PropsType)LivePropsRandomDict[ndxLive].PropsRand[ndxRandom];
    }
}
