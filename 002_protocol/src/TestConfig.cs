/*
 * Loads boss definitions and boss attack patterns from XML text assets under Unity Resources into
 * two static dictionaries. BossFightConfig.Load resolves each boss's Attack1, Attack2 and Attack3
 * IDs through BoosAttackConfig.AttackDict, so BoosAttackConfig.Load has to run first; an attack ID
 * not yet loaded makes the indexer throw. Both dictionaries are created once at type
 * initialization and never cleared, so loading the same data twice throws on the first repeated
 * ID.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DataStyle;
using protocol;
using System.Globalization;

public class BossInfo
{
    public int ID; 
    public String Prefab; 
    public float Life; 
    public float AtkDistance; 
    public float MinSpeed; 
    public float MinDistance; 
    public float MaxDistance; 
    public float LockDistance; 
    public float LockTime; 
    /// <summary>
    /// The three attacks are the objects stored in AttackDict, so bosses naming the same attack ID
    /// share one BoosAttack instance.
    /// </summary>
    public BoosAttack Attack1; 
    public BoosAttack Attack2;
    public BoosAttack Attack3;
}

/// <summary>
/// 读取Boss的配置
/// </summary>
public class BossFightConfig
{
    public static Dictionary<int, BossInfo> BossInfoDict = new Dictionary<int, BossInfo>();
    public static void Load(String path)
    {
        Debuger.Log("LoadBossFightInfo");
        string source = ((UnityEngine.TextAsset)UnityEngine.Resources.Load(path)).text;
        XmlDocument xDoc = new XmlDocument();
        xDoc.LoadXml(source);
        XmlNode xNode = xDoc.DocumentElement;
        foreach (XmlNode node in xNode.ChildNodes)
        {
            // Only elements named Boss are read, and each must carry every attribute below or the
            // Value access throws.
            if (node.Name.Equals("Boss"))
            {
                BossInfo info = new BossInfo();
                info.ID = int.Parse(node.Attributes.GetNamedItem("ID").Value);
                info.Prefab = node.Attributes.GetNamedItem("Prefab").Value;
                // InvariantCulture makes decimal values parse the same under any device locale.
                info.Life = float.Parse(node.Attributes.GetNamedItem("Life").Value, CultureInfo.InvariantCulture);
                info.MinDistance = float.Parse(node.Attributes.GetNamedItem("MinDistance").Value, CultureInfo.InvariantCulture);
                info.MaxDistance = float.Parse(node.Attributes.GetNamedItem("MaxDistance").Value, CultureInfo.InvariantCulture);
                info.LockDistance = float.Parse(node.Attributes.GetNamedItem("LockDistance").Value, CultureInfo.InvariantCulture);
                info.LockTime = float.Parse(node.Attributes.GetNamedItem("LockTime").Value, CultureInfo.InvariantCulture);
                info.MinSpeed = float.Parse(node.Attributes.GetNamedItem("MinSpeed").Value, CultureInfo.InvariantCulture);
                info.AtkDistance = float.Parse(node.Attributes.GetNamedItem("AtkDistance").Value, CultureInfo.InvariantCulture);
                // Each attack ID is parsed as an integer before the lookup, so a non-integer cell
                // fails in int.Parse before the dictionary is consulted.
                info.Attack1 = BoosAttackConfig.AttackDict[int.Parse(node.Attributes.GetNamedItem("Attack1").Value)];
                info.Attack2 = BoosAttackConfig.AttackDict[int.Parse(node.Attributes.GetNamedItem("Attack2").Value)];
                info.Attack3 = BoosAttackConfig.AttackDict[int.Parse(node.Attributes.GetNamedItem("Attack3").Value)];
                BossInfoDict.Add(info.ID, info);
            }
        }
    }
}
public class BoosAttack
{
    public int ID;
    public Props.PropsType Mode;
    public int NumberOneTimes;
    public float SmallInterval;
    public float BigInterval;
    public int Density;
    public float Power;
    public float Range;
}

public class BoosAttackConfig
{
    public static Dictionary<int, BoosAttack> AttackDict = new Dictionary<int, BoosAttack>();
    public static void Load(String path)
    {
        Debuger.Log("LoadBossFightInfo");
        string source = ((UnityEngine.TextAsset)UnityEngine.Resources.Load(path)).text;
        XmlDocument xDoc = new XmlDocument();
        xDoc.LoadXml(source);
        XmlNode xNode = xDoc.DocumentElement;
        foreach (XmlNode node in xNode.ChildNodes)
        {
            if (node.Name.Equals("Attack"))
            {
                BoosAttack info = new BoosAttack();
                info.ID = int.Parse(node.Attributes.GetNamedItem("ID").Value);
                // Mode is cast from its integer with no check that it is a defined Props.PropsType
                // value.
                info.Mode = (Props.PropsType)int.Parse(node.Attributes.GetNamedItem("Mode").Value);
                info.NumberOneTimes = int.Parse(node.Attributes.GetNamedItem("NumberOneTimes").Value);
                info.SmallInterval = float.Parse(node.Attributes.GetNamedItem("SmallInterval").Value, CultureInfo.InvariantCulture);
                info.BigInterval = float.Parse(node.Attributes.GetNamedItem("BigInterval").Value, CultureInfo.InvariantCulture);
                info.Density = int.Parse(node.Attributes.GetNamedItem("Density").Value);
                info.Power = float.Parse(node.Attributes.GetNamedItem("Power").Value, CultureInfo.InvariantCulture);
                info.Range = float.Parse(node.Attributes.GetNamedItem("Range").Value, CultureInfo.InvariantCulture);
                // Add throws on a repeated attack ID. Rows before it stay loaded and later rows
                // are skipped.
                AttackDict.Add(info.ID, info);
            }
        }
    }
}
