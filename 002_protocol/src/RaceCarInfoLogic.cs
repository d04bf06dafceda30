/// <summary>
/// 显示在车辆上面的headphoto，包括血条，玩家名之类的信息
/// </summary>
using UnityEngine;

public class RaceCarInfoLogic : MonoBehaviour {
    public UIWidget [] SelfUIPanel = null;
    public UITexture HeadPhoto = null;
    public UILabel UINameLabel = null;
    public Transform SelfTF = null;
    public GameObject SelfGO = null;

    /// <summary>
    /// Each widget's starting depth, recorded in Init; SetDepth adds an offset to these so the
    /// widgets keep their order relative to each other.
    /// </summary>
    private int[] uiDepths = null;

    private int widgetCount = 0;
    private Camera MCamera = null;
    private Transform MCTF = null;
    /// <summary>
    /// Starts true so LateUpdate does nothing until Init has run; OverProgress and ToDestroy set it
    /// back to true.
    /// </summary>
    private bool OverUpdate = true;

    private Transform SelfCar = null;

    private Transform mTargetCar = null;
    private Transform TargetCar
    {
        get
        {
            if (mTargetCar == null)
            {
                //得到主角汽车
                mTargetCar = RaceMain.instance.PlayerCarControl.SelfTF;
            }
            return mTargetCar;
        }
    }

    private const float minDis = 1.0f; //在改间隔离的话，车辆车头消失画面中间不消失

    /// <summary>
    /// Distance past maxDis over which the alpha fades from 1 to 0.
    /// </summary>
    private const float DisapearDis = 7.0f; 

    /// <summary>
    /// The scale is 0.5 at this distance and keeps shrinking beyond it.
    /// </summary>
    private const float maxDis = 50.0f;

    /// <summary>
    /// 时间更新，使得刷新时间在30帧左右提示一次测试越短越及时，确保在微妙
    /// </summary>
    protected float UpdateDeltaTime = 0.0f;

    /// <summary>
    /// Creates the shared NGUI panel at depth 11 the first time any car needs it, then parents this
    /// UI under it and records the widget depths.
    /// </summary>
    public void Init(Transform mSelfCar, string name = null, string photo = null)
    {
        //如果没有边框初始化
        if (RaceMain.instance.mUIManager.RaceCarsInfoUI == null)
        {
            GameObject RaceCarsInfoUIPanel = new GameObject("RaceCarsUIPanel(ScriptClone)");
            RaceCarsInfoUIPanel.layer = LayerMask.NameToLayer("NGUI");
            RaceMain.instance.mUIManager.RaceCarsInfoUI = RaceCarsInfoUIPanel.transform;
            RaceMain.instance.mUIManager.RaceCarsInfoUI.parent = RaceMain.instance.mUIManager.PlayUIPanel;
            RaceCarsInfoUIPanel.transform.localPosition = Vector3.zero;
            UIPanel mPanel = RaceCarsInfoUIPanel.AddComponent<UIPanel>();
            mPanel.depth = 11;
        }

        widgetCount = SelfUIPanel.Length;
        uiDepths = new int[widgetCount];

        for (int i = 0; i < widgetCount; i++)
        {
            uiDepths[i] = SelfUIPanel[i].depth;
        }

        MCamera = Camera.main;
        MCTF = MCamera.transform;
        SelfTF.parent = RaceMain.instance.mUIManager.RaceCarsInfoUI;
        SelfCar = mSelfCar;
        if (name != null)
        {
            UINameLabel.text = name;
        }

        if (photo != null)
        {
            PortraitManager.Instance.LoadPortrait(HeadPhoto, photo);
        }

        // A random start offset below 0.04 s spreads the refreshes of different cars over
        // different frames.
        UpdateDeltaTime = Random.value * 0.04f;
        OverUpdate = false;
    }

    public void LateUpdate()
    {
        if (OverUpdate)
        {
            return;
        }

        if (SelfCar == null || TargetCar == null)
        {
            return;
        }

        UpdateDeltaTime += Time.deltaTime;
        // Refreshes at most once every 0.03 s of accumulated frame time.
        if (UpdateDeltaTime < 0.03f)
        {
            return;
        }
        UpdateDeltaTime = 0.0f;

        DistanceProgress(Vector3.Distance(SelfCar.position, TargetCar.position));

        // Runs after DistanceProgress so that its alpha of 0 for cars near the view centre
        // overrides the distance alpha.
        UIposProgress();
    }

    //距离变化导致的头像显示变化
    public void DistanceProgress(float curdis)
    {
        // Nearer cars get a higher depth and draw on top: at 3.7 units the offset is 1024-3=1021,
        // and at 40 units it is 984.
        SetDepth(1024 - (int)curdis);
        float endSale = 1.0f;

        SelfTF.localScale = Vector3.one;
        SetAlpha(1.0f);

        //在最近距离的话
        if (curdis < minDis)
        {
            // Fades out as the car gets closer than minDis: at 0.25 units the alpha is
            // 1-0.75/1=0.25.
            SetAlpha((1 - (minDis - curdis) / minDis));
            return;
        }

        // Falls linearly from 1 at minDis to 0.5 at maxDis: at 25.5 units it is
        // 1-0.5*24.5/49=0.75.
        endSale = 1.0f-0.5f*(curdis - minDis) / (maxDis - minDis);
        SelfTF.localScale = new Vector3(endSale, endSale, endSale);

        if (curdis < maxDis)
        {
            return;
        }

        if (curdis < maxDis+DisapearDis)
        {
            // At 53.5 units the alpha is 1-3.5/7=0.5; at 57 units or more it is 0.
            SetAlpha(1 - (curdis - maxDis) / DisapearDis);
            return;
        }
        SetAlpha(0.0f);
    }

    /// <summary>
    /// UI具体位置的更新
    /// </summary>
    public void UIposProgress()
    {
        // The centred screen offset is turned into a direction only and placed at 48% of the UI
        // width, then clamped to 48% of the width and 33% of the height.
        Vector2 uiPos = MCamera.WorldToScreenPoint(SelfCar.position);
        uiPos -= GameDefine.HardResolution / 2;
        uiPos *= GameDefine.UIHardAspect;

        uiPos.Normalize();
        uiPos *= GameDefine.UIResolution.x * 0.48f;
        uiPos.x = Mathf.Clamp(uiPos.x,-GameDefine.UIResolution.x *0.48f, GameDefine.UIResolution.x*0.48f);
        uiPos.y = Mathf.Clamp(uiPos.y, -GameDefine.UIResolution.y * 0.33f, GameDefine.UIResolution.y*0.33f);
        Vector3 fix = SelfCar.position - MCTF.position;
        float fixed_dot = Vector3.Dot(fix.normalized, MCTF.forward);

        // A car behind the camera projects mirrored, so the offset is negated. A car within about
        // 60 degrees of the view direction (dot of at least 0.5) is hidden.
        if (fixed_dot < 0)
        {
            SelfTF.localPosition = -uiPos;
        }
        else
        {
            if (fixed_dot < 0.5)
            {
                SelfTF.localPosition = uiPos;
            }
            else
            {
                SetAlpha(0);
            }
        }
    }

    public void SetAlpha(float alpha)
    {
        int i = widgetCount;
        // Does nothing before Init, because widgetCount is still 0.
        while (i-- > 0)
        {
            SelfUIPanel[i].alpha = alpha;
        }
    }

    public void SetDepth(int depth)
    {
        int i = widgetCount;
        while (i-- > 0)
        {
            SelfUIPanel[i].depth = depth + uiDepths[i];
        }
    }

    public void OverProgress()
    {
        // Stops updates and hides the object but keeps it; ToDestroy destroys it instead.
        OverUpdate = true;
        SelfGO.SetActive(false);
    }

    public void ToDestroy()
    {
        OverUpdate = true;
        Destroy(SelfGO);
    }
}
