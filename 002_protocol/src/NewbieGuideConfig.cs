/*
 * Parses tutorial guide definitions from an XML resource into a static table of big steps keyed by
 * ID. Each child of Root becomes one big step holding a level condition, the panels it may start
 * on, the isOverContinue flag, and an ordered list of little steps. Those little steps come from
 * the child's own elements.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;


public class NewbieGuideLittleStepInfo {
    public string ButtonName;
    public int ButtonClick;
    public int DesID;
}

public class NewbieGuideBigStepInfo {
    public int ID;
    public NumStyle LevelType;
    public int NeedPlayerLevel;
    public List<DataStyle.PanelState> StartPanels;
    public bool isContinue;
    public List<NewbieGuideLittleStepInfo> Steps;
    public NewbieGuideBigStepInfo() {
        StartPanels = new List<DataStyle.PanelState>();
        Steps = new List<NewbieGuideLittleStepInfo>();
    }
}
public class NewbieGuideConfig {

    /// <summary>
    /// Never cleared, so loading a file twice, or loading two files that share an ID, makes Add
    /// throw.
    /// </summary>
    public static Dictionary<int, NewbieGuideBigStepInfo> NewbieGuideBigStepDIC = new Dictionary<int, NewbieGuideBigStepInfo>();
    public static void LoadNewbieGuideInfo(string path)
    {
        Debuger.Log("LoadNewbieGuideInfo");
        string xmlString = (Resources.Load(path) as TextAsset).text;
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(xmlString);
        XmlElement root = xmlDoc["Root"];
        // The loop casts each child of Root to XmlElement, so the root should hold only elements.
        foreach (XmlElement rootNode in root) {
            NewbieGuideBigStepInfo newbieGuideBigInfo = new NewbieGuideBigStepInfo();
            newbieGuideBigInfo.ID = int.Parse(rootNode.Attributes["ID"].Value);
            string levelInfo = rootNode.Attributes["NeedPlayerLevel"].Value;
            // The first character picks the comparison: ">10" gives Greater and "<10" gives
            // Lesser. "=" or any other character gives Equal.
            string SpanString = levelInfo.Substring(0, 1);
            switch (SpanString) {
                case "=":
                    newbieGuideBigInfo.LevelType = NumStyle.Equal;
                    break;
                case ">":
                    newbieGuideBigInfo.LevelType = NumStyle.Greater;
                    break;
                case "<":
                    newbieGuideBigInfo.LevelType = NumStyle.Lesser;
                    break;
                default:
                    newbieGuideBigInfo.LevelType = NumStyle.Equal;
                    break;
            }
            // Drops the first character and keeps the rest. For example, ">10" has length 3, so
            // Substring(1, 2) yields "10".
            string num = levelInfo.Substring(1, levelInfo.Length - SpanString.Length);
            newbieGuideBigInfo.NeedPlayerLevel = int.Parse(num);
            string panelNames = rootNode.Attributes["StartPanel"].Value;
            // Names are split on '|', so "Main|RaceCenter" adds MainPanel and then
            // RaceCenterPanel. Unrecognised names also add MainPanel.
            string[] eachPanel = panelNames.Split(new char[] { '|' });
            foreach (string panel in eachPanel) {
                switch (panel) {
                    case "Main":
                        newbieGuideBigInfo.StartPanels.Add(DataStyle.PanelState.MainPanel);
                        break;
                    case "RaceCenter":
                        newbieGuideBigInfo.StartPanels.Add(DataStyle.PanelState.RaceCenterPanel);
                        break;
                    default:
                        newbieGuideBigInfo.StartPanels.Add(DataStyle.PanelState.MainPanel);
                        break;
                }
            }
            // Only the exact string "1" sets the flag; "true" or "0" leave it false.
            newbieGuideBigInfo.isContinue = rootNode.Attributes["isOverContinue"].Value == "1" ? true : false;
            // Little steps are stored in Steps in the same order they appear in the document.
            foreach (XmlElement subNode in rootNode) {
                NewbieGuideLittleStepInfo newbieGuideInfo = new NewbieGuideLittleStepInfo();
                newbieGuideInfo.ButtonName = subNode.Attributes["BtnName"].Value;
                newbieGuideInfo.DesID = int.Parse(subNode.Attributes["DesID"].Value);
                newbieGuideInfo.ButtonClick = int.Parse(subNode.Attributes["BtnClick"].Value);
                newbieGuideBigInfo.Steps.Add(newbieGuideInfo);
            }
            Debuger.Log(newbieGuideBigInfo.Steps.Count);
            NewbieGuideBigStepDIC.Add(newbieGuideBigInfo.ID, newbieGuideBigInfo);
        }
    }
}
