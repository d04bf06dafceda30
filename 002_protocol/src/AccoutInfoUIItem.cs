/*
 * Shows one saved account in the login account list. Show stores a CtAccounINFO and then calls
 * Refresh. Refresh writes the account name, ticks the toggle when the account equals GameData's
 * last account, and shows the delete button only for that ticked entry.
 */
using UnityEngine;
using DataStyle;


public class AccoutInfoUIItem : LoginUIBtn
{


    #region Variable
    public UILabel AccoutText;
    public GameObject DelAcc;

    public UIToggle CurrentSelectSign;

    public LoginUIBtn DelBtn;

    public CtAccounINFO Info;

    bool IsStart = false;

    #endregion

    #region Function
    public override void Start()
    {
        if (IsStart)
            return;
        IsStart = true;
    }

    public void Show(CtAccounINFO info)
    {
        Info = info;
        Refresh();
    }

    public void Refresh()
    {
        AccoutText.text = Info.Account;
        CurrentSelectSign.value = Info.Account == GameData.instance.LastAccount;
        DelBtn.gameObject.SetActive(CurrentSelectSign.value);
        // The delete button's GameObject name carries the entry's MainKey, so a handler reading
        // the name gets the entry's key.
        DelBtn.name = Info.MainKey;
    }

    #endregion
}
