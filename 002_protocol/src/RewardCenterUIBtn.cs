/*
 * Sends reward-center clicks to the static RewardCenterUIManager: tab switching, paging and two
 * award claims.
 */
using UnityEngine;
using UIFunction;

public class RewardCenterUIBtn : UIBtnBase
{
    public BtnType Button;
    public static RewardCenterUIManager Manager;

    public override void Start()
    {
        ButtonName = name + 183 + (int)Button;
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
            case BtnType.ChangLastPageBtn:
                Manager.ChangLastPageBtn();
                break;
            case BtnType.ChangNextPageBtn:
                Manager.ChangNextPageBtn();
                break;
            case BtnType.AcceptChampionshipsAwardBtn:
                // The name must parse as an integer, or int.Parse throws; the daily award button
                // below takes no argument.
                Manager.AcceptChampionshipsAwardBtn(int.Parse(name));
                break;
            case BtnType.AcceptDailyChampionshipsAwardBtn:
                Manager.AcceptDailyChampionshipsAwardBtn();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Values run from 1 (ChangPanelPartBtn) to 5 (AcceptDailyChampionshipsAwardBtn); reordering
    /// members changes the ButtonName built from them.
    /// </summary>
    public enum BtnType
    {
        None = 0,
        ChangPanelPartBtn = 1,

        /// <summary>
        /// 切换上一页
        /// </summary>
        ChangLastPageBtn,

        /// <summary>
        /// 切换下一页
        /// </summary>
        ChangNextPageBtn,


        /// <summary>
        /// 接受锦标赛奖励
        /// </summary>
        AcceptChampionshipsAwardBtn,

        /// <summary>
        /// 接收每日锦标赛奖励
        /// </summary>
        AcceptDailyChampionshipsAwardBtn,
    }

}
