/*
 * Forwards main-screen button clicks to the static MainUIManager, one call per BtnType. The two
 * fight buttons share one manager method and differ only in the flag they pass.
 */
using UnityEngine;
using UIFunction;


public class MainUIBtn : UIBtnBase
{
    public BtnType Button;

    /// <summary>
    /// Static and shared by all main-screen buttons; it must be set before a click, or OnClick
    /// throws a NullReferenceException.
    /// </summary>
    public static MainUIManager Manager;

    public override void Start()
    {
        // For example, "Shop" with OpenShopPanelBtn (6) gives "Shop1306".
        ButtonName = name + 130 + (int)Button;
        base.Start();
    }

    public override void OnClick()
    {
        base.OnClick();
        switch (Button)
        {
            case BtnType.None:
                
                break;
            case BtnType.OpenEventPanelBtn:
                Manager.OpenEventPanelBtn();
                break;
            case BtnType.OpenFriendsPanelBtn:
                Manager.OpenFriendsPanelBtn();
                break;
            case BtnType.OpenPackagePanelBtn:
                Manager.OpenPackagePanelBtn();
                break;
            case BtnType.OpenRankPanelBtn:
                Manager.OpenRankPanelBtn();
                break;
            case BtnType.OpenSetingPanelBtn:
                Manager.OpenSetingPanelBtn();
                break;
            case BtnType.OpenShopPanelBtn:
                Manager.OpenShopPanelBtn();
                break;
            case BtnType.OpenRewardCenterPaneBtn:
                Manager.OpenRewardCenterPaneBtn();
                break;
            case BtnType.OpenTaskPaneBtn:
                Manager.OpenTaskPaneBtn();
                break;
            case BtnType.OpenChatPaneBtn:
                Manager.OpenChatPaneBtn();
                break;
            case BtnType.OpenRaceCenterBtn:
                Manager.OpenRaceCenterBtn();
                break;
                   //截图
            case BtnType.ScreenShotsBtn:
                Manager.ScreenShotsBtn();
                break;
            case BtnType.PraiseHouseBtn:
                Manager.PraiseHouseBtn();
                break;
             //占领玩家车库
            case BtnType.RobWithOwnerBtn:
                // Passes true for RobWithOwnerBtn; PremierFreindsBtn below passes false, which is
                // the only difference between the two.
                Manager.FightWithOtherBtn(true);
                break;
                //切磋好友，可不收费
            case BtnType.PremierFreindsBtn:
                Manager.FightWithOtherBtn(false);
                break;
            case BtnType.OpenNoticePanelBtn:
                Manager.OpenNoticePanelBtn();
                break;
            case BtnType.BackSelfHomeBtn:
                Manager.BackSelfHomeBtn();
                break;
            case BtnType.OpenExchangePanelBtn:
                Manager.OpenExchangePanelBtn();
                break;
        }
    }

    /// <summary>
    /// OpenEventPanelBtn through RobWithOwnerBtn take 1 to 13. PremierFreindsBtn is pinned to 17
    /// and OpenNoticePanelBtn to 14, so BackSelfHomeBtn is 15 and OpenExchangePanelBtn is 16. No
    /// two members share a value.
    /// </summary>
    public enum BtnType
    {
        None = 0,
        /// <summary>
        /// 随机事件
        /// </summary>
        OpenEventPanelBtn = 1,
        /// <summary>
        /// 好友
        /// </summary>
        OpenFriendsPanelBtn,
        /// <summary>
        /// 背包
        /// </summary>
        OpenPackagePanelBtn,

        /// <summary>
        /// 排行榜
        /// </summary>
        OpenRankPanelBtn,

        /// <summary>
        /// 设置
        /// </summary>
        OpenSetingPanelBtn,

        /// <summary>
        /// 商城
        /// </summary>
        OpenShopPanelBtn,

        /// <summary>
        /// 奖励中心
        /// </summary>
        OpenRewardCenterPaneBtn,

        /// <summary>
        /// 车业任务
        /// </summary>
        OpenTaskPaneBtn,

        /// <summary>
        /// 聊天室
        /// </summary>
        OpenChatPaneBtn,

        /// <summary>
        /// 赛车中心
        /// </summary>
        OpenRaceCenterBtn,

        /// <summary>
        /// 截图
        /// </summary>
        ScreenShotsBtn,

        /// <summary>
        /// 点赞
        /// </summary>
        PraiseHouseBtn,

        /// <summary>
        /// 抢人的名下车库,要收费
        /// </summary>
        RobWithOwnerBtn,

        /// <summary>
        /// 切磋好友，可不收费
        /// </summary>
        PremierFreindsBtn = 17,

        /// <summary>
        /// 打开公告栏
        /// </summary>
        OpenNoticePanelBtn = 14,
        
        /// <summary>
        /// 返回自己的家
        /// </summary>
        BackSelfHomeBtn,
        /// <summary>
        /// 打开兑换码
        /// </summary>
        OpenExchangePanelBtn
    }
}
