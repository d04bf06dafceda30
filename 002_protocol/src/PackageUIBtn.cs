/*
 * Dispatches backpack-panel button clicks to the static PackageUIManager. The page and sell-mode
 * buttons take no argument. The tab, equip, remove, recovery and use buttons pass the GameObject
 * name, so each of those buttons' names serves as its argument.
 */
using UnityEngine;
using UIFunction;

public class PackageUIBtn : UIBtnBase
{
    public BtnType Button;
    /// <summary>
    /// Shared by all package buttons; it must be assigned before the first click.
    /// </summary>
    public static PackageUIManager Manager;

    public override void Start()
    {
        // For example, "Use" with UseGoodsBtn (10) becomes "Use16110".
        ButtonName = name + 161 + (int)Button;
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
                // The object name is passed unchanged; interpreting it is up to the manager.
                Manager.ChangPanelPartBtn(name);
                break;
            case BtnType.ChangLastPageBtn:
                Manager.ChangLastPageBtn();
                break;
            case BtnType.ChangNextPageBtn:
                Manager.ChangNextPageBtn();
                break;
            case BtnType.CarAssembleEquipBtn:
                Manager.CarAssembleEquipBtn(name);
                break;
            case BtnType.CarRemoveEquipBtn:
                Manager.CarRemoveEquipBtn(name);
                break;
            case BtnType.EnterSellModeBtn:
                Manager.EnterSellModeBtn();
                break;
            case BtnType.ExitSellModeBtn:
                Manager.ExitSellModeBtn();
                break;
            case BtnType.RecoveryEquipBtn:
                Manager.RecoveryEquipBtn(name);
                break;
            case BtnType.RecoveryGoodsBtn:
                Manager.RecoveryGoodsBtn(name);
                break;
            case BtnType.UseGoodsBtn:
                Manager.UseGoodsBtn(name);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Values run from 1 (ChangPanelPartBtn) to 10 (UseGoodsBtn) in declaration order. Inserting a
    /// member shifts every later value and therefore their ButtonName.
    /// </summary>
    public enum BtnType
    {
        None = 0,
        /// <summary>
        /// 切换面板标签
        /// </summary>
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
        /// 车辆装配设备
        /// </summary>
        CarAssembleEquipBtn,

        /// <summary>
        /// 车辆拆除配备
        /// </summary>
        CarRemoveEquipBtn,

        /// <summary>
        /// 物品进入出售操作
        /// </summary>
        EnterSellModeBtn,

        /// <summary>
        /// 物品退出出售操作
        /// </summary>
        ExitSellModeBtn,

        /// <summary>
        /// 回收装备
        /// </summary>
        RecoveryEquipBtn,

        /// <summary>
        /// 回收物品
        /// </summary>
        RecoveryGoodsBtn,

        /// <summary>
        /// 使用物品
        /// </summary>
        UseGoodsBtn

    }
}
