/*
 * Share panel button. Start builds its ButtonName and fetches the ShareUIManager from UIMain's
 * SharePanel entry into a static field. A click closes the panel or shares to Weibo or WeiXin.
 */
using UnityEngine;



public class ShareUIBtn : UIBtnBase
{
    public enum BtnType
    {
        None,
        Close,
        WeiXin,
        Weibo,
    };
    public BtnType Button;

    public static ShareUIManager Manager;

    public override void Start()
    {
        ButtonName = name + "192" + (int)Button;
        base.Start();
        // Every button's Start repeats this lookup and writes the same static field.
        Manager = UIMain.instance.UIManagerDic[DataStyle.PanelState.SharePanel].curInstance<ShareUIManager>();
    }

    public override void OnClick()
    {
        base.OnClick();
        switch (Button)
        {
            case BtnType.Close:
                UIMain.instance.BackLastPanel();
                break;
            case BtnType.Weibo:
                Manager.ShareByWeibo();
                break;
            case BtnType.WeiXin:
                Manager.ShareByWeiXin();
                break;
        }
    }
}
