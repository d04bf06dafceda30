/*
 * Shows the daily first-race tips. FirstRaceLogic holds Items in FirstRaceTip order (value minus
 * one is the index). Each FirstRaceItem slides in from a screen edge with its TweenPosition. It
 * sets Father.CurTip when its open tween ends and clears it when its close ends, so CloseAll knows
 * which tip to shut.
 */
using UnityEngine;
using System.Collections.Generic;
using DataStyle;

/// <summary>
/// 每日首次提示
/// </summary>
public class FirstRaceItem : MonoBehaviour
{
    public GameObject SelfGO = null;            // 自身
    public FirstRaceTip CurTip = FirstRaceTip.None;   // 当前是谁
    public GameObject BackGO = null;            // 不选中底图
    public GameObject OKGO = null;              // 已完成勾
    public TweenPosition CurTween = null;       // 动画
    public FirstRaceLogic Father = null;        // 父亲对象

    /// <summary>
    /// Init is called from FirstRaceLogic.Awake and from every Open; repeating it would push the
    /// target further out.
    /// </summary>
    private bool isInited = false;// 是否已经初始化

    /// <summary>
    /// 根据底框的左右位置相应的动画
    /// </summary>
    public void Init()
    {
        if (isInited)
            return;
        isInited = true;
        // 如果被激活并且有设置动画
        if (CurTween != null)
        {
            // 开始设置动作，根据屏幕宽度和自己偏移来算出是往左还是往右
            float width = GameDefine.UIResolution.x;
            Vector3 goalpos = transform.localPosition;
            // The sign of to.x picks the side, and the item moves (width/2 - 512) further out so
            // it hugs the edge on wider UIs; width 1280 and to.x 300 give 128 + 300 = 428.
            goalpos.x = (width / 2 - 512) * (CurTween.to.x / Mathf.Abs(CurTween.to.x)) + CurTween.to.x;
            // 以默认右边为例
            if (CurTween.from.x > 0)
            {
                // The start point is 400 units further toward the edge (828 in that example), so
                // the tween slides inward.
                CurTween.to = goalpos;
                goalpos.x += 400;
                CurTween.from = goalpos;
            }
            // 左边
            else
            {
                CurTween.to = goalpos;
                goalpos.x -= 400;
                CurTween.from = goalpos;
            }
            transform.localPosition = goalpos;
        }
    }
    /// <summary>
    /// 按钮
    /// </summary>
    public void Open()
    {
        Init();
        if (BackGO != null)
        {
            BackGO.SetActive(true);
        }
        if (OKGO != null)
        {
            OKGO.SetActive(false);
        }
        // 先显示自己
        SelfGO.SetActive(true);
        // 如果有动画的话
        if (CurTween != null)
        {
            // Resetting to from makes every Open replay the full slide.
            SelfGO.transform.localPosition = CurTween.from;
            // 设置动画
            CurTween.onFinished.Clear();
            // NGUI finds OpenOver by name, so renaming the method breaks this; clearing first
            // keeps an old CloseOver from firing.
            EventDelegate eventdelegate = new EventDelegate(this, "OpenOver");
            CurTween.onFinished.Add(eventdelegate);
            CurTween.PlayForward();
        }
    }
    /// <summary>
    /// 关闭带有提示（有先有动画）
    /// </summary>
    public void Close()
    {
        if (CurTween != null)
        {
            CurTween.onFinished.Clear();
            EventDelegate eventdelegate = new EventDelegate(this, "CloseOver");
            CurTween.onFinished.Add(eventdelegate);
            // Reversing slides back to from, and CloseOver hides the item when it ends.
            CurTween.PlayReverse();
        }
        else
        {
            CloseOver();
        }
    }
    /// <summary>
    /// 动画结束关闭自己
    /// </summary>
    public void CloseOver()
    {
        SelfGO.SetActive(false);
        // 告诉父容器; a close that ends after the next tip opened (one left by CloseAll ends in the
        // next race) leaves that tip current.
        if (Father.CurTip == CurTip)
            Father.CurTip = FirstRaceTip.None;
    }
    /// <summary>
    /// 打开动画结束
    /// </summary>
    public void OpenOver()
    {
        // 告诉父容器
        Father.CurTip = CurTip;
    }
    /// <summary>
    /// 选中OK后动作
    /// </summary>
    public void OK()
    {
        // Unlike Open, this assumes both BackGO and OKGO are assigned.
        BackGO.SetActive(false);
        OKGO.SetActive(true);
    }
}
/// <summary>
/// 每日首次提示逻辑
/// </summary>
public class FirstRaceLogic : MonoBehaviour
{
    public FirstRaceTip CurTip = FirstRaceTip.None;// 当前提示是谁了
    public List<FirstRaceItem> Items = null;    // 所有提示
    public GameObject SelfGO = null;            // 自身
    public UILabel OverLabel = null;            // 结束提示
    /// <summary>
    /// 初始化
    /// </summary>
    public void Awake()
    {
        int index = 0;
        int len = Items.Count;
        // 默认关闭所有提示
        for (index = 0; index < len; index++)
        {
            // Father is set before Init, and tip values follow list order (Items[0] is tip 1), so
            // the inspector order must match the enum.
            Items[index].Father = this;
            Items[index].Init();
            Items[index].CurTip = (FirstRaceTip)(index + 1);
        }
        SelfGO.SetActive(false);
    }
    /// <summary>
    /// 打开提示
    /// </summary>
    /// <param name="tip"></param>
    public void ShowTip(FirstRaceTip tip)
    {
        if (!SelfGO.activeInHierarchy)
        {
            SelfGO.SetActive(true);
        }
        // The container is shown even for None; only the item open is skipped.
        if (tip == FirstRaceTip.None)
        {
            return;
        }
        // Converts the tip to a list index (tip 2 gives Items[1]) with no range check.
        int index = (int)tip - 1;
        Items[index].Open();
    }
    /// <summary>
    /// 关闭提示
    /// </summary>
    /// <param name="tip"></param>
    public void CloseTip(FirstRaceTip tip)
    {
        if (tip == FirstRaceTip.None)
        {
            return;
        }
        int index = (int)tip - 1;
        // Closing only a visible item avoids reversing a tween on a hidden one.
        if (Items[index].SelfGO.activeInHierarchy)
        {
            Items[index].Close();
        }
    }
    /// <summary>
    /// 完成提示
    /// </summary>
    /// <param name="tip"></param>
    public void TipOK(FirstRaceTip tip)
    {
        MusicManager.instance.PlayEventSound(SoundType.Sound_laptip);
        int index = (int)tip - 1;
        Items[index].OK();
    }
    /// <summary>
    /// 关闭本次教程
    /// </summary>
    public void CloseAll()
    {
        // The container is deactivated right after, so the close tween stops until it is shown
        // again.
        CloseTip(CurTip);
        // 关闭时自己
        SelfGO.SetActive(false);
    }
}
