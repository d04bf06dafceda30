/*
 * Shows a message box listing game servers parsed from a raw string, and applies the server the
 * user picks. ChooseServerItem parses entries such as "1=Alpha,host1,8000;2=Beta,host2,8001" into
 * a static list, rebuilt on each call. An entry counts as the current choice when its host equals
 * GameDefine.GAME_NETWORK_ADDRESS. Picking a row sets the host and port on NetControl and on the
 * scene-main handler.
 */
using UnityEngine;
using System.Collections.Generic;
using dataprotocol;
using MessageCenter;

public class UIChooseServer: MessageBoxEventNote
{
    /// <summary>
    /// Holds the raw server string from the constructor. It is parsed again every time the box is
    /// shown.
    /// </summary>
    private System.Object mood;
    private UIScrollView NoteScroller;
    private List<ServerChoiceUIItem> serveruilist = new List<ServerChoiceUIItem>();
    public UIChooseServer(object showdata, MessageBoxUIManager messageBox, string text, OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc, string comfirmbtntext = "", string cancelbtntext = "", MessageBtnType _eMBT = MessageBtnType.eMBT_Choose, GameObject attachpart = null, bool needprotect = true)
        : base(messageBox, text, OnCloseFunc, OnOkFunc, _eMBT, attachpart, needprotect)
    {
        mood = showdata;
    }

    public override void ShowMessageBoxNote()
    {
        if(ChooseServerItem.CurChooseServerItem == null)
        {
            ChooseServerItem.SetNewerstServer(mood);
        }
        base.ShowMessageBoxNote();
        // A new row list is made on each show, so SelectServer refreshes only the rows created by
        // the latest show.
        serveruilist = new List<ServerChoiceUIItem>();

        List<ChooseServerItem> choicelist = ChooseServerItem.GetChooseServerList(mood);
        List<GameObject> objlist = new List<GameObject>();
        foreach(ChooseServerItem info in choicelist)
        {
            ServerChoiceUIItem tempitem = Helper.NewGameObject(GameDefine.UIChooseServerItem).GetComponent<ServerChoiceUIItem>();
            tempitem.Show(info);
            serveruilist.Add(tempitem);
            objlist.Add(tempitem.gameObject);
            // Each row object is named after the server host.
            tempitem.name = info.Server;
        }
        MessageBox.SetShow(60, UIPosition.PositionWay.DeltaY, objlist);
        MessageBox.ScroollerPosi.transform.localPosition = new Vector3(-150f, 70f, 0f);
    }

    public void SelectServer(ServerChoiceUIItem item)
    {
        NetControl.SetServerPort(item.Info.Server,item.Info.Port);
        // Every row is refreshed after the port change, not only the picked one.
        for (int i = 0; i < serveruilist.Count; i++)
        {
            serveruilist[i].Refresh();
        }
        ModuleManager.GetSceneMainLogicHandler().SetServerPort(item.Info.Server, item.Info.Port);
    }
}

public class ChooseServerItem
{
    public byte ServerID;
    public string Server;
    public short Port;
    public string Name;
    public string OrginalData;
    public string LanguageSign;
    public bool IsNewServer;
    /// <summary>
    /// The result is worked out on each read by comparing the host with the global address, so it
    /// tracks later changes to that address.
    /// </summary>
    public bool IsCurChoice {
        get {
            return GameDefine.GAME_NETWORK_ADDRESS == Server;
        }
    }

    /// <summary>
    /// 总列表
    /// </summary>
    private static List<ChooseServerItem> ServerList = new List<ChooseServerItem>();
    /// <summary>
    /// 当前服务器选择信息
    /// </summary>
    public static ChooseServerItem CurChooseServerItem
    { 
        // A linear scan returns the first entry whose host equals the global address. It returns
        // null before any list has been parsed or when nothing matches.
        get {
            for (int i = 0; i < ServerList.Count; i++)
            {
                if (ServerList[i] != null && ServerList[i].Server == GameDefine.GAME_NETWORK_ADDRESS)
                {
                    return ServerList[i];
                }
            }
            return null;
        }
    }

    public static void SetNewerstServer(object data)
    {
    }

    /// <summary>
    /// 转化服务器信息，原始信息为字符串
    /// </summary>
    /// <param name="mood"></param>
    /// <returns></returns>
    public static ChooseServerItem ConvertChooseServerItem(System.Object mood)
    {
        // The cast throws InvalidCastException when the argument is not a string.
        string data = (string)mood;
        string[] itemdata = data.Split('=');
        ChooseServerItem item = new ChooseServerItem();
        // Entries without exactly one '=' give null and are skipped by the caller. An entry with
        // '=' but without exactly three comma fields still gives an item, holding only its
        // ServerID.
        if (itemdata.Length == 2)
        {
            // The id must fit a byte. A value above 255, or text that is not a number, leaves
            // ServerID at 0.
            byte.TryParse(itemdata[0], out item.ServerID);
            string[] datalist = itemdata[1].Split(',');
            if (datalist.Length == 3)
            {
                // The name field may hold "lang:text" pairs split by '|'. The text for the current
                // GameData.LanguageType is taken when present, otherwise the whole raw field.
                item.Name = Helper.ParseInfo_Format2(datalist[0].Split('|'), ':').ContainsKey(GameData.LanguageType.ToString()) ? Helper.ParseInfo_Format2(datalist[0].Split('|'), ':')[GameData.LanguageType.ToString()] : datalist[0];
                item.Server = datalist[1];
                // Ports are parsed as short, so a port above 32767 fails and leaves 0.
                short.TryParse(datalist[2], out item.Port);
            }
            return item;
        }
        return null;
    }
    /// <summary>
    /// 获取服务器群
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public static List<ChooseServerItem> GetChooseServerList( System.Object info)
    {
		string msg = (string)info;
        if (msg != null)
        {
            // The static list is cleared and rebuilt, and that same instance is returned, so
            // earlier callers see the new contents. A null string leaves the list unchanged.
            ServerList.Clear();
            string[] data = msg.Split(';');
            for (int i = 0; i < data.Length; i++)
            {
                ChooseServerItem ci = ConvertChooseServerItem(data[i]);
                if (ci != null) ServerList.Add(ConvertChooseServerItem(data[i]));
            }
            return ServerList;
        }
        return null;
    }


    public static string GetServerItemName()
    {
		// A single space is returned when no server matches the current address.
		if (CurChooseServerItem == null)
			return " ";
		else
			return CurChooseServerItem.Name;
    }
}
