/*
 * Routes login-screen button clicks to the shared LoginUIManager, or opens an agreement URL,
 * depending on the Button field. Several actions pass the GameObject's name as their argument.
 */
using UnityEngine;
using UIFunction;


public class LoginUIBtn : UIBtnBase
{
    /// <summary>
    /// Implicit values continue from 1, for example LoginByLocalBtn = 2 and HistoryAcc = 15. These
    /// values feed into ButtonName.
    /// </summary>
    public BtnType Button;

    /// <summary>
    /// Static and shared by every login button; it must be assigned before any click reaches
    /// OnClick.
    /// </summary>
    public static LoginUIManager Manager;

    public override void Start()
    {
        // For example, "Login" with LoginByAccountBtn (3) becomes "Login1203".
        ButtonName = name + 120 + (int)Button;
        base.Start();
    }

    public override void OnClick()
    {
        base.OnClick();

        switch (Button)
        {
            case BtnType.None:
                break;
            case BtnType.ChangPanelPartBtn:
                // The GameObject name is passed unchanged, so renaming the object changes the
                // argument the manager receives.
                Manager.ChangPanelPartBtn(name);
                break;
            case BtnType.LoginByLocalBtn:
                Manager.LoginByLocalBtn();
                break;
            case BtnType.LoginByAccountBtn:
                Manager.LoginByAccountBtn();
                break;
            case BtnType.LoginStartGameBtn:
                Manager.LoginStartGameBtn();
                break;
            case BtnType.BackLastPartBtn:
                Manager.BackLastPartBtn();
                break;
            case BtnType.RegisterBtn:
                Manager.RegistGame();
                break;
            case BtnType.FindPassWord:
                Manager.FindPW();
                break;
            case BtnType.PrivateBtn:
                // Skips the manager and opens the URL from GameDefine directly.
                Application.OpenURL(GameDefine.PrivateAgreenmentUrl);
                break;
            case BtnType.UserBtn:
                Application.OpenURL(GameDefine.UserAgreenmentUrl);
                break;
            case BtnType.SelectServer:
                Manager.SelectServer();
                break;

            case BtnType.ViewBroad:
                Manager.ViewBroad();
                break;

            case BtnType.AccoutChoice:
                Manager.SelectAccount(name);
                break;
            case BtnType.AccoutDel:
                Manager.DelAccount(name);
                break;
        }
    }

    /// <summary>
    /// ServerChoice and HistoryAcc have no case in OnClick, so clicks on them do nothing.
    /// </summary>
    public enum BtnType
    {
        None = 0,
        /// <summary>
        /// 翻面板
        /// </summary>
        ChangPanelPartBtn = 1,
        /// <summary>
        /// 本地登陆
        /// </summary>
        LoginByLocalBtn,
        /// <summary>
        /// 账户登陆
        /// </summary>
        LoginByAccountBtn,
        /// <summary>
        /// 登陆后开始游戏
        /// </summary>
        LoginStartGameBtn,
        /// <summary>
        /// 后退一个面板
        /// </summary>
        BackLastPartBtn,
        // 注册按钮
        RegisterBtn,
        // 找回密码
        FindPassWord,
        // 隐私协议
        PrivateBtn,
        // 用户协议
        UserBtn,
        // 服务器选择
        SelectServer,
        //查看公告
        ViewBroad,
        //服务器选择
        ServerChoice,
        //账号选择
        AccoutChoice,
        //账号删除
        AccoutDel,
        //账号历史
        HistoryAcc
    }
}
