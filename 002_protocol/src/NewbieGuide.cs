/*
 * Runs a step-by-step tutorial that highlights one button at a time. NewbieGuideManager picks a
 * big step from config using the saved progress, the current panel and the player's level.
 * clickOverUpdate then walks that step's little steps, looking each button name up in
 * UIMain.UIBtnDIC. A 2D button is cloned onto the guide root with an arrow; for a 3D button, the
 * shared world click object is pointed at it. The NewbieGuideButton on the clone or world object
 * calls OnButtonClick, which removes the current highlight and moves on. The static
 * misNewbieGuideing flag, curBigStep, curLittleStep and CopyedBtn are shared by all these calls.
 */
using UnityEngine;
using System.Collections;
using DataStyle;

/// <summary>
/// Kept over its target every frame and reports clicks to the manager; sits on each cloned 2D
/// button and on the shared world click object.
/// </summary>
public class NewbieGuideButton:MonoBehaviour
{
    // 自己
    public Transform SelfTF;
    // 瞄准的目标
    public Transform TargetTF;
    // 3D摄像机
    public Camera WorldCamera;
    public Transform WorldCameraTF;
    // 是否双击
    public bool isDoubleClick;
    // 是否3D按钮
    public bool is3DButton = false;

    // 初始化
    public void Start()
    {
        if (SelfTF == null)
        {
            SelfTF = transform;
        }
        // The camera is cached only here, so a 3D follower gets one only if is3DButton is already
        // true when Start runs.
        if (is3DButton)
        {
            WorldCamera = Camera.main;
            WorldCameraTF = WorldCamera.transform;
        }
    }

    /// <summary>
    /// Runs after the frame's other updates, so the follower lands where the target ended up. 3D
    /// projects a point half a unit above the target into UI coordinates; 2D copies the world
    /// position of the original UI button so the clone sits exactly on it.
    /// </summary>
    private void LateUpdate()
    {
        if (is3DButton)
        {
            SelfTF.localPosition = Helper.WorldToCameraViewportPoint(WorldCamera, WorldCameraTF, TargetTF.position + Vector3.up * 0.5f);
        }
        else
        {
            SelfTF.position = TargetTF.position;
        }
    }

    // 单击后相应
    public void OnClick()
    {
        // Steps that need a double click ignore single clicks, so only OnDoubleClick can advance
        // them.
        if (isDoubleClick)
            return;
        if (is3DButton)
        {
            // Relaying must come first: OnButtonClick starts clickOverUpdate, whose synchronous
            // first part sets CopyedBtn to null.
            NewbieGuideManager.instance.CopyedBtn.OnClick();
        }
        NewbieGuideManager.instance.OnButtonClick();
    }
    public void OnDoubleClick()
    {
        if (isDoubleClick)
        {
            if (is3DButton)
            {
                NewbieGuideManager.instance.CopyedBtn.OnDoubleClick();
            }
            NewbieGuideManager.instance.OnButtonClick();
        }
    }
}
public class NewbieGuideManager : MonoBehaviour
{
    // root指的是自己
    public GameObject RootGO = null;
    public Transform RootTF = null;
    // 小箭头
    public GameObject ArrowGO = null;
    public Transform ArrowTF = null;
    // 文字描述
    public GameObject DesGO = null;
    public Transform DesTF = null;
    public UILabel DesContent = null;

    // 场景新手引导接受按钮
    public GameObject WorldClickGO = null;
    public NewbieGuideButton WorldNewbieGuideButton = null;
    /// <summary>
    /// During a step this is the clone for a 2D button and the real scene button for a 3D one; it
    /// is null between steps.
    /// </summary>
    public UIBtnBase CopyedBtn = null;

    // 单例
    private static NewbieGuideManager minstance = null;
    /// <summary>
    /// Null until Awake has run on the scene's manager.
    /// </summary>
    public static NewbieGuideManager instance
    {
        get
        {
            return NewbieGuideManager.minstance;
        }
    }

    /// <summary>
    /// Set at the start of checkNewbieGuide and cleared by StopNewbieGuide or a failed start, so it
    /// also blocks re-entry during the 0.5 s check delay.
    /// </summary>
    private static bool misNewbieGuideing = false;
    public static bool isNewbieGuideing
    {
        get
        {
            return NewbieGuideManager.misNewbieGuideing;
        }
    }
    // 当前大步
    private NewbieGuideBigStepInfo curBigStep = null;
    /// <summary>
    /// Threshold on the -1..1 normalized position; beyond it on both axes, a button counts as being
    /// in that screen corner for arrow placement.
    /// </summary>
    private float screenSide = 0.6f;
    /// <summary>
    /// Per-corner arrow offsets in the clone's local space; a -1 scale component mirrors the arrow
    /// on that axis.
    /// </summary>
    private Vector3 ArrowOffsetTopRight = new Vector3(-45f, -80, 0f);
    private Vector3 TopRightScale = new Vector3(1, -1, 1);
    private Vector3 ArrowOffsetTopLeft = new Vector3(50, -95, 0f);
    private Vector3 TopLeftScale = new Vector3(-1, -1, 1);
    private Vector3 ArrowOffsetDownRight = new Vector3(22, 84, 0f);
    private Vector3 DownRightScale = new Vector3(-1, 1, 1);
    private Vector3 ArrowOffsetDownLeft = new Vector3(15, 120, 0f);
    private Vector3 DownLeftScale = Vector3.one;
    // 当前小步
    private int curLittleStep = -1;

    /// <summary>
    /// The reset hides every guide element at load, so the inspector references used by
    /// StopNewbieGuide must be assigned.
    /// </summary>
    private void Awake()
    {
        minstance = this;
        // 停止引导判断一次
        StopNewbieGuide(false);
    }
    public void StartNewbieGuide()
    {
        // curBigStep is chosen by checkNewbieGuide; with CopyedBtn null, clickOverUpdate skips
        // teardown and goes straight to step 0.
        if (curBigStep == null)
            return;
        RootGO.SetActive(true);
        StartCoroutine(clickOverUpdate());
    }
    /// <summary>
    ///  判断是否结束
    /// </summary>
    public void StopNewbieGuide(bool isover = false)
    {
        // 需要判断完成情况再发包
        if (isover)
        {
            // Reports the finished big step to the server; it reads curBigStep.ID, so it is only
            // valid while a big step is set.
            NetTask.instance.RecNewGuidePos((short)curBigStep.ID);
        }
        // 还原所有状态
        ArrowTF.parent = RootTF;
        CopyedBtn = null;
        curLittleStep = -1;
        curBigStep = null;
        DesContent.text = string.Empty;
        misNewbieGuideing = false;
        RootGO.SetActive(false);
        ArrowTF.localScale = Vector3.one;
        ArrowGO.SetActive(false);
    }
    /// <summary>
    /// 判断是否需要开启新手引导功能
    /// </summary>
    public void CheckNeedNewbieGuide()
    {
        if (misNewbieGuideing)
        {
            return;
        }
        if (GameDefine.isNeedNewbieGuide)
        {
            StartCoroutine(checkNewbieGuide());
        }
    }
    /// <summary>
    /// Looks up the big step one past the saved progress (saved 3 gives step 4); it starts only if
    /// the current panel is in its StartPanels and the level test passes.
    /// </summary>
    private IEnumerator checkNewbieGuide()
    {
        misNewbieGuideing = true;
        yield return new WaitForSeconds(0.5f);
        // 根据当前宏步骤找出并开始对应的步骤
        if (NewbieGuideConfig.NewbieGuideBigStepDIC.TryGetValue(GameData.instance.NewGuidePos + 1, out curBigStep) && curBigStep != null
            && curBigStep.StartPanels.Contains(UIMain.instance.CurPanelState))
        {
            bool canStart = false;
            // NeedPlayerLevel 5 with Greater needs level 6 or more; with Equal, exactly 5. Any
            // other LevelType leaves canStart false.
            switch (curBigStep.LevelType)
            {
                case NumStyle.Equal:
                    canStart = GameData.instance.PlayerLevel == curBigStep.NeedPlayerLevel;
                    break;
                case NumStyle.Greater:
                    canStart = GameData.instance.PlayerLevel > curBigStep.NeedPlayerLevel;
                    break;
                case NumStyle.Lesser:
                    canStart = GameData.instance.PlayerLevel < curBigStep.NeedPlayerLevel;
                    break;
            }
            if (canStart)
            {
                StartNewbieGuide();
                // Leaving here keeps the flag true while the guide runs; every failed path falls
                // through to clear it.
                yield break;
            }
        }
        misNewbieGuideing = false;
    }

    /// <summary>
    /// 按钮按下后执行动作检测是否结束并点亮下一个按钮（有些按钮在按下过后会消失或者卡顿，所以延时0.5s等待刷新）
    /// </summary>
    public void OnButtonClick()
    {
        StartCoroutine(clickOverUpdate());
    }
    /// <summary>
    /// Removes the last highlight, waits for the frame to finish, then advances until a step's
    /// button is found or the list runs out.
    /// </summary>
    private IEnumerator clickOverUpdate()
    {
        // 如果存在复制的button
        if (CopyedBtn != null)
        {
            ArrowTF.parent = RootTF;
            // 如果是2d按钮，销毁复制出来的对象
            if (CopyedBtn.is2DButton)
            {
                // Only the clone is destroyed; the real button stays in UIBtnDIC.
                Destroy(CopyedBtn.SelfGO);
            }
            // 3d按钮，直接开关场景点击触发器
            else
            {
                WorldClickGO.SetActive(false);
            }
            // 清空描述
            DesContent.text = string.Empty;
            CopyedBtn = null;
            // 还原原始引导箭头大小
            ArrowTF.localScale = Vector3.one;
            ArrowGO.SetActive(false);
        }
        // Lets the click's own effects, such as panels opening, settle before the next button is
        // searched.
        yield return new WaitForEndOfFrame();

        // 开始判断是否结束，是否需要找下一步数据
        bool isNotFind = true;
        while (isNotFind)
        {
            // 检测是否需要更换下一步
            curLittleStep++;
            // Past the last step the big step is done and reported; with isContinue, clearing the
            // flag first lets CheckNeedNewbieGuide start the next one.
            if (curBigStep.Steps.Count <= curLittleStep)
            {
                if (curBigStep.isContinue)
                {
                    StopNewbieGuide(true);
                    CheckNeedNewbieGuide();
                }
                else
                {
                    StopNewbieGuide(true);
                }
                yield break;
            }
            // 如果有描述，加上描述
            if (curBigStep.Steps[curLittleStep].DesID > 0)
            {
                // Without a DesID the label keeps its text, which teardown has already emptied.
                DesContent.text = LanguageConfig.GetText(curBigStep.Steps[curLittleStep].DesID);
            }
            // 强制延迟半秒执行后面的判断
            yield return new WaitForSeconds(0.5f);
            Debuger.Log("BigStep:"+curBigStep.ID +" Step:"+curLittleStep);
            int FindTimes = 0;
            // Up to three lookups 0.1 s apart, giving a button about 0.3 s beyond the 0.5 s delay
            // to register in UIBtnDIC.
            while (FindTimes < 3)
            {
                // 如果找到就开始附着或者复制按钮
                if (UIMain.UIBtnDIC.TryGetValue(curBigStep.Steps[curLittleStep].ButtonName, out CopyedBtn))
                {
                    // 如果是2D对象就复制一个按钮并显示
                    if (CopyedBtn.is2DButton)
                    {
                        // 复制对象
                        CopyedBtn = ((GameObject)GameObject.Instantiate(CopyedBtn.SelfGO)).GetComponent<UIBtnBase>();
                        // CopyedBtn now refers to the clone; the original is still reached through
                        // UIBtnDIC by the step's ButtonName.
                        CopyedBtn.isCopyed = true;
                        CopyedBtn.SelfTF.parent = RootTF;
                        // 先使其位置与待机UI一致
                        CopyedBtn.SelfTF.position = UIMain.UIBtnDIC[curBigStep.Steps[curLittleStep].ButtonName].SelfTF.position;
                        NewbieGuideButton nbtn = CopyedBtn.SelfGO.AddComponent<NewbieGuideButton>();
                        nbtn.isDoubleClick = curBigStep.Steps[curLittleStep].ButtonClick > 1;
                        nbtn.is3DButton = false;
                        nbtn.TargetTF = UIMain.UIBtnDIC[curBigStep.Steps[curLittleStep].ButtonName].SelfTF;
                        CopyedBtn.SelfGO.name = CopyedBtn.SelfGO.name.Substring(0, CopyedBtn.SelfGO.name.Length - 7);// 去掉7个字符的(Clone)后缀
                        // 判定是否需要进行箭头方向调整
                        float x = CopyedBtn.SelfTF.localPosition.x * 2 / GameDefine.UIResolution.x;
                        float y = CopyedBtn.SelfTF.localPosition.y * 2 / GameDefine.UIResolution.y;
                        // 去掉复制出来的uibtn组件的联动性
                        // 判断自动调整脚本
                        UIAutoAdaption uiadaption = CopyedBtn.SelfGO.GetComponent<UIAutoAdaption>();
                        // Removing these stops layout and drag scrolling from moving the clone,
                        // whose position is set by NewbieGuideButton.
                        if (uiadaption != null)
                        {
                            Destroy(uiadaption);
                        }
                        UIDragScrollView dragscorl = CopyedBtn.SelfGO.GetComponent<UIDragScrollView>();
                        if (dragscorl != null)
                        {
                            Destroy(dragscorl);
                        }
                        // 开始设置箭头方向，默认已经调整好右下方向
                        ArrowTF.parent = CopyedBtn.SelfTF;
                        // Top-right, top-left and bottom-left need both axes past the threshold;
                        // every other position, the centre included, uses the bottom-right arrow.
                        if (x > screenSide && y > screenSide)
                        {
                            ArrowTF.localScale = TopRightScale;
                            ArrowTF.localPosition = ArrowOffsetTopRight;
                        }
                        else if (x < -screenSide && y > screenSide)
                        {
                            ArrowTF.localScale = TopLeftScale;
                            ArrowTF.localPosition = ArrowOffsetTopLeft;
                        }
                        else if (x < -screenSide && y < -screenSide)
                        {
                            ArrowTF.localScale = DownLeftScale;
                            ArrowTF.localPosition = ArrowOffsetDownLeft;
                        }
                        else
                        {
                            ArrowTF.localScale = DownRightScale;
                            ArrowTF.localPosition = ArrowOffsetDownRight;
                        }
                        ArrowGO.SetActive(true);
                    }
                    // 否则是3d按钮，开关3d场景对应按钮
                    else
                    {
                        
                        // The shared world object follows the scene button and relays clicks to
                        // it; its arrow always uses the bottom-right setup.
                        WorldNewbieGuideButton.TargetTF = CopyedBtn.SelfTF;
                        WorldClickGO.SetActive(true);
                        WorldNewbieGuideButton.is3DButton = true;
                        WorldNewbieGuideButton.isDoubleClick = curBigStep.Steps[curLittleStep].ButtonClick > 1;
                        ArrowTF.parent = WorldNewbieGuideButton.SelfTF;
                        // 设置箭头
                        ArrowTF.localScale = DownRightScale;
                        ArrowTF.localPosition = ArrowOffsetDownRight;
                        ArrowGO.SetActive(true);
                    }
                    // The button is shown, so the coroutine ends and waits for OnButtonClick.
                    yield break;
                }
                yield return new WaitForSeconds(0.1f);
                FindTimes++;
                Debuger.Log("FindTimes:" + FindTimes);
            }
            Debuger.Log("Can't Find Button :" + curBigStep.Steps[curLittleStep].ButtonName);
            // 如果已经是最后一步了，并且没有找到，则强制停止。
            if (curLittleStep == curBigStep.Steps.Count - 1)
            {
                isNotFind = false;
            }
        }
        // 强制将新手引导步骤设置为该步骤，并强制停止教程
        GameData.instance.NewGuidePos = (byte)curBigStep.ID;
        StopNewbieGuide(false);
    }
}

/// <summary>
/// 场景动态跟随-新手引导
/// </summary>
public class NewbieGuideWorldFollow : MonoBehaviour
{
    /// <summary>
    /// Pins an object on screen to the fixed WorldPos, projecting it each LateUpdate; the camera is
    /// always cached in Start.
    /// </summary>
    public Transform SelfTF;
    public Vector3 WorldPos;
    public Camera WorldCamera;
    public Transform WorldCameraTF;

    // 初始化
    public void Start()
    {
        if (SelfTF == null)
        {
            SelfTF = transform;
        }
        WorldCamera = Camera.main;
        WorldCameraTF = WorldCamera.transform;
    }

    private void LateUpdate()
    {
        SelfTF.localPosition = Helper.WorldToCameraViewportPoint(WorldCamera, WorldCameraTF, WorldPos);
    }
}
