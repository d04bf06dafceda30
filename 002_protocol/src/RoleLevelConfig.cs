/*
 * Loads the experience needed for each role level from XML into a static table and records the
 * highest level seen in MaxLevel.
 */
using UnityEngine;  
using System.Xml;
using System.Collections.Generic;  

public class RoleLevelConfig {

    /// <summary>
    /// Never cleared, so a level repeated in the file, or a second LoadXML call, makes Add throw.
    /// </summary>
    static Dictionary<int, int> RoleLevelExpDict = new Dictionary<int, int>();
    public static int MaxLevel = 0;
    public static void LoadXML(string filepath)
    {
        string content = (Resources.Load(filepath) as TextAsset).text;
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(content);

        XmlNode root = xmlDoc.DocumentElement;

        int level;
        int exp;
        foreach (XmlNode node in root.ChildNodes)
        {
            if (node.Name == "Data") 
            {
                level = int.Parse(node.Attributes.GetNamedItem("Level").Value);
                exp = int.Parse(node.Attributes.GetNamedItem("NeedExp").Value);
                if (level >= MaxLevel)
                {
                    MaxLevel = level;
                }
                RoleLevelExpDict.Add(level,exp);
            }
        }
             
    }

    public static int Get_RoleLevelExpInfoByLevel(int lv)
    {
        // An unknown level throws KeyNotFoundException rather than returning a default.
        return RoleLevelExpDict[lv];
    }
}
