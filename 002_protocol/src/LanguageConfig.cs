/*
 * Loads localized strings from one XML resource into a per-language cache and serves lookups from
 * whichever language was loaded last. LoadXML must run before any getter, because the getters read
 * mCurrentLanguage directly. Switching back to a language that is already loaded only repoints the
 * current table and does not reparse the XML.
 */
using UnityEngine;  
using System.Xml;
using System.Collections.Generic;  


public partial class LanguageConfig : MonoBehaviour {

    /// <summary>
    /// Caches one ID-to-text table per language, so each language's XML is parsed at most once per
    /// run.
    /// </summary>
    static Dictionary<DataStyle.ELanguage, Dictionary<int, DataStyle.LanguageInfo>> mLanguages = new Dictionary<DataStyle.ELanguage, Dictionary<int, DataStyle.LanguageInfo>>();
    static Dictionary<int, DataStyle.LanguageInfo> mCurrentLanguage;

    //字符ID 字段值 类型
    public static void LoadXML(DataStyle.ELanguage type)
    {
        Debuger.Log("LoadLanguage:"+type.ToString());
        if (mLanguages.TryGetValue(type,out mCurrentLanguage))
        {
            return;
        }

        mCurrentLanguage = new Dictionary<int, DataStyle.LanguageInfo>();
        mLanguages.Add(type, mCurrentLanguage);
        string FullPath = GameDefine.XML_PATH +"LanguageInfo"; 
        string content = (Resources.Load(FullPath) as TextAsset).text;

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(content);
        XmlNode root = xmlDoc.DocumentElement;

        foreach (XmlNode node in root.ChildNodes)
        {
            if (node.Name == "La")
            {
                DataStyle.LanguageInfo newinfo = new DataStyle.LanguageInfo();
                newinfo.ID = int.Parse(node.Attributes.GetNamedItem("ID").Value);
                // The text comes from the attribute whose name matches the language enum member's
                // name, so every La node needs such an attribute for each language that gets
                // loaded.
                newinfo.Text = node.Attributes.GetNamedItem(type.ToString()).Value;
                newinfo.Type = (DataStyle.TextType)int.Parse(node.Attributes.GetNamedItem("Type").Value);
                // A repeated ID keeps its first text and only logs a warning.
                if (!mCurrentLanguage.ContainsKey(newinfo.ID))
                {
                    mCurrentLanguage.Add(newinfo.ID, newinfo);
                }
                else
                {
                    Debuger.LogWarning(newinfo.ID + "已存在！");
                }
            }
        }
    }
     
    public static DataStyle.LanguageInfo GetTextInfo(int ID)
    {
        DataStyle.LanguageInfo info;
        if (!mCurrentLanguage.TryGetValue(ID,out info))
        {
            Debuger.LogWarning("Not found Text:"+ID);
            // A missing ID yields an empty LanguageInfo instead of null, so callers can read its
            // fields without a null check.
            return new DataStyle.LanguageInfo(); 
        }
        return info;
    }

    public static string GetText(int ID) 
    {
        DataStyle.LanguageInfo info;
        if (!mCurrentLanguage.TryGetValue(ID, out info))
        {
            Debuger.Log("!!!!!!!!!!!!!!!!!!Not found Text:" + ID);
            return string.Empty; 
        }
        return Helper.ProgressNewLine(info.Text);
    }
    public static string GetWebErrParseText(string txt) {
        // Any text containing "201:" anywhere is replaced by the localized entry 100459;
        // everything else passes through unchanged.
        if (txt.Contains("201:"))
            return LanguageConfig.GetText(100459);
        else 
            return txt;

    }
}
