/*
 * Loads two XML colour tables from Unity Resources text assets into static dictionaries and looks
 * entries up by ID. LoadGameColor maps each ColorType attribute to an RGBA colour. LoadCarColor
 * builds one CarColor record per element, parsing a vector, an RGB colour and a three-part
 * GainValue string. Each loader builds a new dictionary, so a lookup needs its loader to have run
 * first, or it dereferences a null dictionary. Lookups log unknown IDs and return default values.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using System.Globalization;

public class ColorConfig
{
    public static Dictionary<DataStyle.ColorType, UnityEngine.Color32> GameColorDic;
    public static Dictionary<int, DataStyle.CarColor> CarColorDic;
    private static Dictionary<string, int> gz;
    public static void LoadGameColor(string path)
    {
        Debuger.Log("LoadGameColor");
        // Resources.Load returns null for a missing asset, so the cast and .text then throw before
        // any dictionary is created.
        string res = ((TextAsset)Resources.Load(path)).text;
        // A new dictionary on every call means reloading replaces the earlier entries instead of
        // merging with them.
        GameColorDic = new Dictionary<DataStyle.ColorType, Color32>();
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        doc.LoadXml(res);
        System.Xml.XmlNode node = doc.DocumentElement;
        foreach (System.Xml.XmlNode element in node.ChildNodes)
        {
            // Only direct children of the root named "Data" are read; other elements and nested
            // nodes are skipped.
            if (element.Name == "Data")
            {
                // A missing attribute makes GetNamedItem return null and .Value throw, and a
                // repeated ColorType makes Add throw, leaving the dictionary partly filled.
                DataStyle.ColorType type = (DataStyle.ColorType)int.Parse(element.Attributes.GetNamedItem("ColorType").Value);
                Color32 clo = GetColor(element.Attributes.GetNamedItem("Value").Value);
                GameColorDic.Add(type, clo);
            }
        }
    }
    /// <summary>
    /// Expects "r,g,b,a" with bytes 0–255, e.g. "255,128,0,255" gives r=255 g=128 b=0 a=255. Any
    /// other field count returns the all-zero default colour, and a field like "256" makes
    /// byte.Parse throw.
    /// </summary>
    static Color32 GetColor(string str)
    {
        Color32 clo;
        clo = new Color32();
        string[] address = str.Split(',');
        if (address.Length == 4)
        {
            clo.r = byte.Parse(address[0]);
            clo.g = byte.Parse(address[1]);
            clo.b = byte.Parse(address[2]);
            clo.a = byte.Parse(address[3]);
        }

        return clo;
    }
    public static void LoadCarColor(string path)
    {
        string res = ((TextAsset)Resources.Load(path)).text;
        CarColorDic = new Dictionary<int, DataStyle.CarColor>();
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        doc.LoadXml(res);
        System.Xml.XmlNode node = doc.DocumentElement;
        foreach (System.Xml.XmlNode element in node.ChildNodes)
        {
            if (element.Name == "Data")
            {
                DataStyle.CarColor data = new DataStyle.CarColor();
                data.ID = int.Parse(element.Attributes.GetNamedItem("ColorID").Value);
                data.MoneyType = (protocol.EnumMoneyType)int.Parse(element.Attributes.GetNamedItem("ConsumedGoodsID").Value);
                data.ColorPrice = int.Parse(element.Attributes.GetNamedItem("ConsumedNum").Value);
                data.Icon = element.Attributes.GetNamedItem("Icon").Value;
                data.HSL = ConvertVector(element.Attributes.GetNamedItem("Value").Value);
                data.RGB = GetColor(element.Attributes.GetNamedItem("RGB").Value);
                // GainValue has the form "Property=Add=Gain", e.g. "MaxSpeed=1=0.5" gives Property
                // "MaxSpeed", Add 1 and GainValue 0.5. Fewer than three parts throws
                // IndexOutOfRangeException.
                data.Property = element.Attributes.GetNamedItem("GainValue").Value.Split('=')[0];
                data.Add = int.Parse(element.Attributes.GetNamedItem("GainValue").Value.Split('=')[1]);
                // Only this float is parsed with the invariant culture, so it always uses '.' as
                // the decimal separator whatever the device locale.
                data.GainValue = float.Parse(element.Attributes.GetNamedItem("GainValue").Value.Split('=')[2], CultureInfo.InvariantCulture);
                // Only "MaxSpeed" assigns GainType; every other property, including unknown ones,
                // leaves the value set by new CarColor().
                switch (data.Property)
                {
                    case "PowerRating":
                        break;
                    case "No2PowerRating":
                        break;
                    case "MaxSpeed":
                        data.GainType = 100703;
                        break;
                    case "GetNo2Speed":
                        break;
                    case "MaxNo2Capacity":
                        break;
                    case "MaxNo2Speed":
                        break;
                    case "CostNo2Speed":
                        break;
                    case "Life":
                        break;
                    case "CrashReduceLife":
                        break;
                    case "defense":
                        break;
                    case "RotaRadius":
                        break;
                    default: break;
                }
                // A repeated ColorID throws here and stops the load partway.
                CarColorDic.Add(data.ID, data);
            }
        }
    }
    public static Vector3 GetColorInfo(int id)
    {
        if (CarColorDic.ContainsKey(id))
        {
            return CarColorDic[id].HSL;
        }
        else
        {
            Debuger.Log("GetColorInfo此ID不存在:" + id);
        }
        return Vector3.zero;
    }

    /// <summary>
    /// IDs of zero or below are mapped to 1, so GetCarColorInfo(0) or GetCarColorInfo(-5) returns
    /// entry 1. An unknown ID returns a fresh CarColor rather than null, so callers get default
    /// fields.
    /// </summary>
    public static DataStyle.CarColor GetCarColorInfo(int id)
    {
        if (id <= 0)
        {
            id = 1;
        }
        if (CarColorDic.ContainsKey(id))
        {
            return CarColorDic[id];
        }
        else
        {
            Debuger.Log("GetCarColorInfo此ID不存在:" + id);
        }
        return new DataStyle.CarColor();
    }


    /// <summary>
    /// Needs at least three comma-separated floats, e.g. "0.5,0.2,0.8" gives (0.5, 0.2, 0.8); fewer
    /// throws IndexOutOfRangeException.
    /// </summary>
    public static Vector3 ConvertVector(string res)
    {
        string[] temp = res.Split(',');
        // Reads the first three comma-separated fields and ignores any more.
        return new Vector3(float.Parse(temp[0], CultureInfo.InvariantCulture), float.Parse(temp[1], CultureInfo.InvariantCulture), float.Parse(temp[2], CultureInfo.InvariantCulture));
    }
}
