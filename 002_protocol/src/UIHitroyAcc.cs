/*
 * Shows a message box listing saved accounts from the SortedDictionary passed as showdata, one row
 * per account in key order, each row named by its MainKey. Choosing a key copies that account and
 * password into GameData as the last login. Deleting removes the account through the loading
 * handler, from the dictionary and from the row list, then resets the last login to the first row
 * left, or to empty strings.
 */
using UnityEngine;
using dataprotocol;
using System.Collections.Generic;

public class UIHitroyAcc : MessageBoxEventNote
{
    private System.Object mood;
    private UIScrollView NoteScroller;
    private List<AccoutInfoUIItem> accuilist = new List<AccoutInfoUIItem>();
    private SortedDictionary<string, DataStyle.CtAccounINFO> accdict = new SortedDictionary<string, DataStyle.CtAccounINFO>();
    public UIHitroyAcc(object showdata, MessageBoxUIManager messageBox, string text, OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc, string comfirmbtntext = "", string cancelbtntext = "", MessageBtnType _eMBT = MessageBtnType.eMBT_Choose, GameObject attachpart = null, bool needprotect = true)
        : base(messageBox, text, OnCloseFunc, OnOkFunc, _eMBT, attachpart, needprotect)
    {
        mood = showdata;
    }

    public override void ShowMessageBoxNote()
    {
        base.ShowMessageBoxNote();
        accuilist = new List<AccoutInfoUIItem>();
        // showdata must be this exact dictionary type or the cast throws. The cast does not copy,
        // so later removals also change the caller's dictionary.
        accdict = (SortedDictionary<string, DataStyle.CtAccounINFO>)mood;
        List<GameObject> objlist = new List<GameObject>();
        foreach (DataStyle.CtAccounINFO info in accdict.Values)
        {
            AccoutInfoUIItem tempitem = Helper.NewGameObject(GameDefine.UIAccountInfoItem).GetComponent<AccoutInfoUIItem>();
            tempitem.Show(info);
            accuilist.Add(tempitem);
            objlist.Add(tempitem.gameObject);
            tempitem.name = info.MainKey;
        }
        MessageBox.SetShow(60, UIPosition.PositionWay.DeltaY, objlist);
        MessageBox.ScroollerPosi.transform.localPosition = new Vector3(-150f, 70f, 0f);
    }

    public void AccountChoice(string acc)
    {
        // An unknown key changes nothing.
        if(accdict.ContainsKey(acc))
        {
            GameData.instance.LastAccount = accdict[acc].Account;
            Debuger.Log(GameData.instance.LastAccount);
            GameData.instance.LastPassword = accdict[acc].Password;
        }
    }

    public void AccoutDel(string acc)
    {
        if(accdict.ContainsKey(acc))
        {
            ModuleManager.GetLoadingLogicHandler().DeleteOneHistroyAccount(acc);
            accdict.Remove(acc);
        }
        // The loop runs backwards so that RemoveAt does not shift rows it has not yet checked.
        // Rows are matched by object name, which was set from MainKey, so keys and MainKey must
        // agree.
        for(int i = accuilist.Count-1; i >=0 ; i--)
        {
            if (accuilist[i].name == acc)
            {
                accuilist.RemoveAt(i);
            }
        }
        // The first remaining row becomes the last login.
        if(accuilist.Count > 0)
        {
            GameData.instance.LastAccount = accuilist[0].Info.Account;
            GameData.instance.LastPassword = accuilist[0].Info.Password;
        }
        else
        {
            GameData.instance.LastAccount = string.Empty;
            GameData.instance.LastPassword = string.Empty;
        }
        for (int i = 0; i < accuilist.Count; i++)
        {
            if(accuilist[i] != null)
            {
                accuilist[i].Refresh();
            }
        }
        // The deleted row is taken off the scroller last, after the remaining rows are refreshed.
        MessageBox.ScroollerPosi.RomoveObj(acc);
    }
}
