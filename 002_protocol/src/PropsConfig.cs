/*
 * Moves prop definitions between XML and memory with XmlSerializer. LoadPropsInfoXML deserializes
 * a PropsInfoList resource and indexes its entries by prop type in a static table.
 * SavePropsInfoXML writes a file containing the single sample entry that SetTestPropsList builds.
 * ValueClone returns a copy of an entry that has its own effect object and mask list.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Text;


public class PropsConfig : MonoBehaviour {

    //道具资料信息
    public static Dictionary<Props.PropsType, Props.PropsInfo> PropsInfoDic = new Dictionary<Props.PropsType, Props.PropsInfo>();

    public static void LoadPropsInfoXML(string path)
    {
        Debuger.Log("LoadPropsInfo");
        System.Xml.Serialization.XmlSerializer xmlSerializer;
        xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(Props.PropsInfoList));
        string content = (Resources.Load(path) as TextAsset).text;

        // The resource text is re-encoded as UTF-8 bytes so XmlReader can read it from a
        // MemoryStream.
        MemoryStream memoryStream = new MemoryStream(Helper.StringToUTF8ByteArray(content));
        XmlReader xmlReader = XmlReader.Create(memoryStream);
         
        Props.PropsInfoList tPropsList = (Props.PropsInfoList)xmlSerializer.Deserialize(xmlReader);//读取相关信息到tPropsList
        foreach (Props.PropsInfo p in tPropsList.PropsList)
        {
            // The first entry for a type wins and later duplicates are dropped silently. The table
            // is not cleared, so entries from an earlier load also stay.
            if (!PropsInfoDic.ContainsKey(p.Props_Type))
                PropsInfoDic.Add(p.Props_Type, p);//添加到道具列表
        }
        memoryStream.Close();
        memoryStream.Dispose();  
        
    }

    public static void SavePropsInfoXML(string characterName)
    {
        XmlWriterSettings writerSettings = new XmlWriterSettings();
        // Newlines inside values are written as character entities, so they survive a round trip
        // through an XML reader.
        writerSettings.NewLineHandling = NewLineHandling.Entitize;
        writerSettings.Encoding = System.Text.Encoding.UTF8;
        writerSettings.Indent = true;

        // The file name is characterName plus .xml under Assets/Resources/XML, relative to the
        // process working directory.
        XmlWriter tWriter = XmlWriter.Create

            ("Assets/Resources/XML/" + characterName + ".xml", writerSettings);
        System.Xml.Serialization.XmlSerializer xmlSerializer;

        xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(Props.PropsInfoList));
      
        Props.PropsInfoList tPropsList = new Props.PropsInfoList();
        
        // Rebuilds the sample list on each call, so the written file holds just that one entry.
        SetTestPropsList();
        foreach(Props.PropsInfo p in TestPropsList)
            tPropsList.PropsList.Add(p);
        xmlSerializer.Serialize(tWriter, tPropsList);
        tWriter.Close();
    }
    /// <summary>
    /// Holds only the sample entry written by SavePropsInfoXML.
    /// </summary>
    private static List<Props.PropsInfo> TestPropsList;
    private static void SetTestPropsList()
    {
        TestPropsList = new List<Props.PropsInfo>();

        Props.PropsInfo t_Info;
        t_Info = new Props.PropsInfo();
        t_Info.Props_Name = "保护罩";
        t_Info.Props_Icon = "aa";
        t_Info.Props_Prefab = "aa";
        t_Info.Props_TargetPrefab = "aa";
        t_Info.Props_Effect = new Props.PropsEffect();
        t_Info.Props_Effect.Effect_Ani = "aa";
        t_Info.Props_Effect.Effect_Particle = "aa";

        TestPropsList.Add(t_Info);
    }

    /// <summary>
    /// Copies field by field. Value fields and strings are assigned directly, while Props_Effect
    /// and Props_Mask get new instances, so editing the clone's effect or mask leaves obj
    /// unchanged.
    /// </summary>
    public static Props.PropsInfo ValueClone(Props.PropsInfo obj)
    {
        Props.PropsInfo t_clone = new Props.PropsInfo();

        t_clone.Props_ItemID     = obj.Props_ItemID;
        t_clone.Props_Name       = obj.Props_Name;
        t_clone.Props_Icon       = obj.Props_Icon ;
        t_clone.Props_Prefab     = obj.Props_Prefab;
        t_clone.Props_ItemID     = obj.Props_ItemID;
        t_clone.Props_TargetPrefab  = obj.Props_TargetPrefab;
        t_clone.Props_Type          = obj.Props_Type;
        t_clone.Props_EffType       = obj.Props_EffType;
        t_clone.Props_Style         = obj.Props_Style;
        t_clone.Props_State         = obj.Props_State;
        t_clone.Props_NeedWarn             = obj.Props_NeedWarn;
        t_clone.Props_TrackMode            = obj.Props_TrackMode;
        t_clone.Props_NeedReset            = obj.Props_NeedReset;
        t_clone.Props_DisImmediately       = obj.Props_DisImmediately;
        t_clone.Props_ReleaseDelay         = obj.Props_ReleaseDelay;
        t_clone.Props_TriggerDelay         = obj.Props_TriggerDelay;
        t_clone.Props_Hight                = obj.Props_Hight;
        t_clone.Props_ExistTime            = obj.Props_ExistTime;
        t_clone.Props_AkDistance           = obj.Props_AkDistance;
        t_clone.Props_Speed = obj.Props_Speed;

        // obj.Props_Effect must not be null, since its fields are read without a check.
        t_clone.Props_Effect = new Props.PropsEffect();
        t_clone.Props_Effect.Effect_Ani        = obj.Props_Effect.Effect_Ani;
        t_clone.Props_Effect.Effect_Prefab     = obj.Props_Effect.Effect_Prefab;
        t_clone.Props_Effect.Effect_Particle   = obj.Props_Effect.Effect_Particle;
        t_clone.Props_Effect.Effect_Hight             = obj.Props_Effect.Effect_Hight;
        t_clone.Props_Effect.Effect_Duration          = obj.Props_Effect.Effect_Duration;
        t_clone.Props_Effect.Effect_SpeedRate         = obj.Props_Effect.Effect_SpeedRate;
        t_clone.Props_Effect.Effect_MaxSpeedRate      = obj.Props_Effect.Effect_MaxSpeedRate;
        t_clone.Props_Effect.Effect_PwerRate          = obj.Props_Effect.Effect_PwerRate;
        t_clone.Props_Effect.Effect_No2Rate           = obj.Props_Effect.Effect_No2Rate;
        t_clone.Props_Effect.Effect_Damage            = obj.Props_Effect.Effect_Damage;
        t_clone.Props_Effect.Effect_AddGold           = obj.Props_Effect.Effect_AddGold;
        t_clone.Props_Effect.Effect_AddTime           = obj.Props_Effect.Effect_AddTime;
       
        // Copies the mask element by element into a new list; a null obj.Props_Mask would throw.
        t_clone.Props_Mask = new List<Props.PropsType>();
        for (int i = 0; i < obj.Props_Mask.Count; i++)
        {
            t_clone.Props_Mask.Add(obj.Props_Mask[i]);
        }    
        return t_clone;
    }
}
