/*
 * Handles role-info panel clicks by calling the static RoleInfoUIManager, mostly one method per
 * BtnType. The portrait tap is handled here instead. TapUserPhotoStart compares the portrait width
 * with 80 to choose an open or close sound and to raise its depth. TapUserPhotoOver puts the depth
 * back to 3 under the same width test.
 */
using UnityEngine;
using DataStyle;
using UIFunction;

public class RoleInfoUIBtn : UIBtnBase
{
    public BtnType Button;
    public static RoleInfoUIManager Manager;

    public override void Start()
    {
        // For example, "Car" with ReleaseCarBtn (12) gives "Car18112".
        ButtonName = name + 181 + (int)Button;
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
                Manager.ChangPanelPartBtn(name);
                break;
            case BtnType.ShowOtherInfoBtn:
                Manager.ShowOtherInfoBtn(name);
                break;
            case BtnType.ChangRoleInfoBtn:
                Manager.ChangRoleInfoBtn();
                break;
            case BtnType.BackLastPartBtn:
                Manager.BackLastPartBtn();
                break;
            case BtnType.ChangGenderBtn:
                Manager.ChangGenderBtn();
                break;
            case BtnType.ShowChangPortraitBtn:
                Manager.ShowChangPortraitBtn();
                break;
            case BtnType.HideChangProtraitBtn:
                Manager.HideChangProtraitBtn();
                break;
            case BtnType.ChooseFileBtn:
                Manager.ChooseFileBtn();
                break;
            case BtnType.TakePhotoBtn:
                Manager.TakePhotoBtn();
                break;
            case BtnType.ReleaseCarBtn:
                // Both car buttons parse the object name as an integer, so a non-numeric name
                // throws a FormatException.
                Manager.ReleaseCarBtn(int.Parse(name));
                break;
            case BtnType.CallInCarrBtn:
                Manager.CallInCarrBtn(int.Parse(name));
                break;
            case BtnType.ChangLastPageBtn:
                Manager.ChangLastPageBtn();

                break;
            case BtnType.ChangNextPageBtn:
                Manager.ChangNextPageBtn();

                break;

            case BtnType.EnterSloganEidtBtn:
                Manager.EnterSloganEidtBtn();

                break;
            case BtnType.ExitrSloganEidtBtn:
                Manager.ExitrSloganEidtBtn();

                break;
            case BtnType.SetCatchlineBtn:
                Manager.SetCatchlineBtn();

                break;
            case BtnType.TapUserPhoto:
                 TapUserPhotoStart();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Below 80 wide, the portrait's depth is raised to 200 along with the open sound. At 80 or
    /// wider, only the close sound plays and the depth is left unchanged.
    /// </summary>
    public void TapUserPhotoStart()
    {
        if(Manager.UserPortrait.width < 80)
        {
            MusicManager.instance.PlayEventSound(SoundType.Sound_openwindow);
            Manager.UserPortrait.depth = 200;
        }
        else
        {
            MusicManager.instance.PlayEventSound(SoundType.Sound_closewindow);
        }
    }

    /// <summary>
    /// Restores depth 3 only while the width is still under 80, reversing the raise made by
    /// TapUserPhotoStart.
    /// </summary>
    public void TapUserPhotoOver()
    {
        if(Manager.UserPortrait.width < 80)
        {
            Manager.UserPortrait.depth = 3;
        }
    }



    /// <summary>
    /// VisitFriendBtn and PrivateChatWithFriendBtn have no case in OnClick, so clicks on them do
    /// nothing. The implicit values end with TapUserPhoto at 19.
    /// </summary>
    public enum BtnType
    {
        None = 0,
        /// <summary>
        /// 翻标签
        /// </summary>
        ChangPanelPartBtn = 1,

        /// <summary>
        /// 玩家详细信息
        /// </summary>
        ShowOtherInfoBtn,

        ChangRoleInfoBtn,
        /// <summary>
        /// 后退一个标签
        /// </summary>
        BackLastPartBtn,

        /// <summary>
        /// 翻转后角色性别切换
        /// </summary>
        ChangGenderBtn,

        /// <summary>
        /// 打开更改头像界面
        /// </summary>
        ShowChangPortraitBtn,

        /// <summary>
        /// 关闭更换头像界面
        /// </summary>
        HideChangProtraitBtn,

        /// <summary>
        /// 选择头像文件
        /// </summary>
        ChooseFileBtn,

        /// <summary>
        /// 拍摄头像
        /// </summary>
        TakePhotoBtn,

        /// <summary>
        /// 访问好友
        /// </summary>
        VisitFriendBtn,

        /// <summary>
        /// 与好友密聊
        /// </summary>
        PrivateChatWithFriendBtn,
        ReleaseCarBtn,

        CallInCarrBtn,
        /// <summary>
        /// 切换上一页
        /// </summary>
        ChangLastPageBtn,

        /// <summary>
        /// 切换下一页
        /// </summary>
        ChangNextPageBtn,

        EnterSloganEidtBtn,
        ExitrSloganEidtBtn,
        SetCatchlineBtn,
        TapUserPhoto

    }

}
