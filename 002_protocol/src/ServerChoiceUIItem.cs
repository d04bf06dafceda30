/*
 * One server entry in the server list. Show stores a ChooseServerItem, and Refresh writes its name
 * and ticks the toggle when it is the current choice. A click hands this item to
 * Manager.chooseserver.SelectServer when chooseserver is non-null.
 */
using DataStyle;
using UnityEngine;




public class ServerChoiceUIItem : LoginUIBtn
{
    #region Varibale
    public UILabel GameName;
    public UILabel NewText;

    public UIToggle CurrentSelectSign;


    public ChooseServerItem Info;

    bool IsStart = false;

    #endregion


    #region Function
    public override void Start()
    {
        if (IsStart)
            return;
        IsStart = true;
    }

    public void Show(ChooseServerItem info)
    {
        Info = info;
        Refresh();
    }

    public override void OnClick()
    {
        base.OnClick();
        if (Manager.chooseserver != null)
        {
            Manager.chooseserver.SelectServer(this);
        }
    }

    public void Refresh()
    {
        GameName.text = Info.Name;
        CurrentSelectSign.value = Info.IsCurChoice;
    }

    #endregion

}
