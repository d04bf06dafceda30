/*
 * Passes rank-panel tab and paging clicks to the static RankUIManager. Only the tab button sends
 * an argument, the GameObject name.
 */
using UnityEngine;
using UIFunction;

public class RankUIBtn : UIBtnBase
{
    public BtnType Button;
    public static RankUIManager Manager;

    public override void Start()
    {
         // For example, "Next" with ChangNextPageBtn (3) gives "Next1823".
         ButtonName = name + 182 + (int)Button;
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
            default:
                break;
        }
    }

    public enum BtnType
    {
        /// <summary>
        /// Values run from 1 (ChangPanelPartBtn) to 3 (ChangNextPageBtn), and ButtonName depends on
        /// them.
        /// </summary>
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
    }
}
