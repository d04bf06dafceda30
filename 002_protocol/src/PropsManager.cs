/*
 * Runs one track item from pickup box to delivered effect. As a box it hides when collected and
 * respawns after PropsCenter.creatDelay, driven by ChangState. BeActivation turns it into a
 * released item by storing the PropsInfo and releasing car, building the optional body prefab and
 * choosing targets. A later ChangState(RELEASED) starts BeReleased, which reads the fields
 * BeActivation set, so that order is needed. BeReleased warns targets and then dispatches on
 * Props_TrackMode, either triggering after a delay or handing off to a Track coroutine. Triggering
 * asks TargetEvent for the per-type effect delegate and starts it on each target car; DestoryProps
 * ends the object's life.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DataStyle;
using Props;

public class PropsManager : MonoBehaviour {

    //道具状态
    public PropsState mPropsState;                                 //道具状态

    //道具信息
    private PropsInfo mPropsInfo;                                  //道具信息

    //道具目标
    public bool isInit = false;                                    //是否被初始化
    /// <summary>
    /// When true, CreatNewProp places and configures the box itself from ManualType instead of
    /// leaving mPropsInfo unset until CurPropsInfo is called.
    /// </summary>
    public bool isChoseBySelf = false;                             //是否手动选择道具
    public int mPropsID;                                           //道具ID
    private int eatcount = 0;

    //道具实体
    public Transform mPropTemp;                                    //道具实例
    /// <summary>
    /// Cached in Init; most methods below read it, so Init has to have run first.
    /// </summary>
    public Transform SelfTF;                                       //
    /// <summary>
    /// Remaining aim distance, shared by JudgePosion and the recursive GetWayPoint, which subtracts
    /// each waypoint segment it passes from it.
    /// </summary>
    private float akdistance = 0;                                  //准星距离矫正
    /// <summary>
    /// GetOffsetWayPoint halves this with integer truncation, so the default 3 gives 1.
    /// </summary>
    public int MaxOffset = 3;                                      //玩家跑道宽度
    /// <summary>
    /// Sign picks the side (positive toward CRightPos, negative toward CLeftPos); magnitude is
    /// measured against half of MaxOffset.
    /// </summary>
    public int OffsetWayPoint = 0;                                 //玩家偏移跑道

    /// <summary>
    /// Created in BeActivation only when Props_Prefab is non-empty; its collider stays off until a
    /// track method enables it.
    /// </summary>
    private GameObject mPropPrefab;                                //实例化道具
    //攻击目标
    public List<Transform> TargetTrans;                            //攻击目标队列
    public Transform Target;                                       //攻击目标
    private BaseControllCar TargetCar;                             //目标车实例
    /// <summary>
    /// Reassigned by TargetEvent just before each CarEvent call, so it always holds the delegate
    /// for the current props type.
    /// </summary>
    private CarEvent TargetCarEvent;
    //释放者信息
    private BaseControllCar mReleaseCar;                           //释放者控制组件
    private Transform ReleaseTrans;                                //道具释放者
    /// <summary>
    /// Effect methods check this for null because mReleaseCar is only assigned in BeActivation.
    /// </summary>
    public BaseControllCar ReleaseCar
    {
        get
        {
            return mReleaseCar;
        }
    }
    #region TestInfo
    /// <summary>
    /// CreatNewProp flips this between the two life props on every manual spawn, and OnDrawGizmos
    /// reads it.
    /// </summary>
    public PropsType ManualType;                                   //手动指定的道具类型
    /// <summary>
    /// Multiplies Effect_Damage each time CurPropsInfo or BeActivation runs; 1 leaves damage
    /// unchanged.
    /// </summary>
    public float Power = 1f;                                       //道具效果倍率
    /// <summary>
    /// Multiplies the body prefab's existing local scale in BeActivation.
    /// </summary>
    public float Range = 1f;                                       //道具体积倍率
    /// <summary>
    /// Upper bound of the random sideways spawn offset, and the length of the editor gizmo line.
    /// </summary>
    public float RightLegth = 20f;                                 //半随机道具 右侧触发范围
    #endregion
    
    /// <summary>
    /// In manual mode this overwrites Props_EffType on the loaded info.
    /// </summary>
    public PropsEffType TestEffType; //测试道具效果类型
    //公用组件脚本
    public AudioSource SelfAudio;                                   //音源
    /// <summary>
    /// These three singletons are cached in Init; BeActivation, SearchTarget and the track methods
    /// use them.
    /// </summary>
    private RaceMain mRaceMain;
    private ScenceMain mScenceMain;
    private PropsSelect mPropsSelect;

    #region 初始化
    //直接测试道具
    void Start()
    {
        // Register with PropsCenter and take its returned id, unless another caller already ran
        // Init.
        if(isInit == false)
        Init(PropsCenter.AddProps(this));                           //初始化道具
    }
    //初始化道具
    public void Init(int propsID) {
        // Set first so a later Start does not register this object a second time.
        isInit = true;
        #region 组件
        mRaceMain = RaceMain.instance;
        mScenceMain = ScenceMain.instance;
        mPropsSelect = PropsSelect.instance;
        #endregion

        SelfTF = transform;
        // Looks up the child named "Prop" when nothing was assigned in the inspector.
        if(mPropTemp == null)
        mPropTemp = SelfTF.FindChild("Prop");
        mPropsID = propsID;

        // Hands the numeric id and the "Props" tag to Helper.ChangeAllNameAndTag for the box
        // child.
        Helper.ChangeAllNameAndTag(mPropTemp, mPropsID.ToString(), "Props");

        CreatNewProp();
    }
    #endregion

    //玩家吃到道具-直接选取道具
    public void ChangState(PropsState State) {
        // Guard against re-entry, so repeating a state such as RELEASED does not start a second
        // coroutine.
        if (mPropsState == State) {
            return;
        }
        mPropsState = State;
        switch (mPropsState) { 
            // Both states respawn the box; BeReceived ends in NORMAL and BeReceivedToCreateNew in
            // NORMALTORELEASED, so each path reaches CreatNewProp through its own state.
            case PropsState.NORMAL:
            case PropsState.NORMALTORELEASED:
                CreatNewProp();
                break;
            case PropsState.RECEIVED:
                 StartCoroutine(BeReceived());
                 break;
            // No action; BeActivation sets this state itself and does its own work.
            case PropsState.ACTIVATION:
                break;
            case PropsState.RELEASED:
                 StartCoroutine(BeReleased());
                 break;
            case PropsState.RECEIVEDTOCREATENEW:
                StartCoroutine(BeReceivedToCreateNew());
                break;
        }
    }

    //生成新道具
    public void CreatNewProp() {
        if (isChoseBySelf) {
            // Captured before the toggle below, so the info loaded matches the box placed now
            // while ManualType already names the next one: LittleLifeProp spawns at scale 1 and
            // the next spawn is BigLifeProp at 1.5.
            PropsType curType = ManualType;
            switch (ManualType) {
                case PropsType.LittleLifeProp:
                    // Offset along the object's right axis by a random 0 to RightLegth (20 by
                    // default).
                    mPropTemp.position = transform.position + transform.right * UnityEngine.Random.Range(0f, RightLegth);
                    mPropTemp.localScale = new Vector3(1f, 1f, 1f);
                    ManualType = PropsType.BigLifeProp;
                    break;
                case PropsType.BigLifeProp:
                    mPropTemp.position = transform.position + transform.right * UnityEngine.Random.Range(0f, RightLegth);
                    mPropTemp.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                    ManualType = PropsType.LittleLifeProp;
                    break;
            }

            // Info is fetched with ValueClone from PropsConfig.PropsInfoDic for the type just
            // placed.
            mPropsInfo = PropsConfig.PropsInfoDic[curType].ValueClone();
            mPropsInfo.Props_EffType = TestEffType; 
            name = mPropsInfo.Props_Name;
        }
        // Reshows the box in both manual and normal mode.
        mPropTemp.gameObject.SetActive(true);//重置显示
    }
    /// <summary>
    /// Picks the info a car receives, chosen by race mode: in BossFight a random entry from
    /// PropsCenter.FightBossUseTypes (the int Range upper bound is exclusive, so indices 0 to
    /// Count-1); in Survival and other modes by Rank and mRaceMain.CurCarCount through
    /// PropsRandomConfig.
    /// </summary>
    public PropsInfo CurPropsInfo(int Rank) {
        if (RaceMain.instance.RaceTypeMode == DataStyle.CarRaceType.BossFight)
        {
            //Boss道具
            #region Boss道具配置
            mPropsInfo = PropsConfig.PropsInfoDic[PropsCenter.FightBossUseTypes[UnityEngine. Random.Range(0,PropsCenter.FightBossUseTypes.Count)]].ValueClone();
            #endregion
        }
        else if(RaceMain.instance.RaceTypeMode == DataStyle.CarRaceType.Survival){
            mPropsInfo = PropsConfig.PropsInfoDic[PropsRandomConfig.GetLiveRankProps(Rank,mRaceMain.CurCarCount)].ValueClone();
        }
        else
        {
            mPropsInfo = PropsConfig.PropsInfoDic[PropsRandomConfig.GetRankProps(Rank, mRaceMain.CurCarCount)].ValueClone();
        }
        name = mPropsInfo.Props_Name;
        // Scales damage by Power, e.g. 10 damage with Power 1.5 becomes 15.
        mPropsInfo.Props_Effect.Effect_Damage *= Power;

        return mPropsInfo;
    }

    #region 状态方法
    /// <summary>
    /// Runs when a car collects the box: burst particle at the box, hide it, wait creatDelay, then
    /// NORMAL respawns it through CreatNewProp.
    /// </summary>
    public IEnumerator BeReceived() {
        Debuger.Log(mPropsInfo.Props_Name + "被获得");
        ParticleSelect.instance.PlayPraticle(mPropTemp.transform.position, "Propbox_collision");
        mPropTemp.gameObject.SetActive(false);
        yield return new WaitForSeconds(PropsCenter.creatDelay);
        ChangState(PropsState.NORMAL);
    }
    /// <summary>
    /// Same as BeReceived without the particle, ending in NORMALTORELEASED.
    /// </summary>
    public IEnumerator BeReceivedToCreateNew() {
        Debuger.Log(mPropsInfo.Props_Name + "被获得");
        mPropTemp.gameObject.SetActive(false);
        yield return new WaitForSeconds(PropsCenter.creatDelay);
        ChangState(PropsState.NORMALTORELEASED);                            //直接生成新道具

    }
    //通过传入信息创建释放道具
    public void BeActivation(PropsInfo Info,BaseControllCar ControllCar) {
        mPropsInfo = Info;
        ReleaseTrans = ControllCar.SelfTF;
        mReleaseCar = ControllCar;
        // Written directly rather than through ChangState, so no coroutine starts and a following
        // ChangState(RELEASED) passes the equality guard.
        mPropsState = PropsState.ACTIVATION; 
        #region 预备道具实体
        
        // An empty prefab name means no body; mPropPrefab then stays null.
        if (mPropsInfo.Props_Prefab.Length > 0)
        {           
            mPropPrefab = Instantiate(mPropsSelect.GetPropsPrefab(mPropsInfo.Props_Prefab)) as GameObject;
            mPropPrefab.tag = "Props";
            // Takes the name Init gave the box child.
            mPropPrefab.name = mPropTemp.name;
            mPropPrefab.transform.parent = SelfTF;
            mPropPrefab.transform.localPosition = Vector3.zero;
            mPropPrefab.transform.localScale *= Range;
            // Collider off so the body hits nothing until its track method switches it on.
            if (mPropPrefab.collider != null)
            {              
                mPropPrefab.collider.enabled = false;
            }
            // Hidden until BeReleased shows it.
            mPropPrefab.SetActive(false);
        }
        #endregion
        //设置名字
        name = mPropsInfo.Props_Name;
        mPropsInfo.Props_Effect.Effect_Damage *= Power;
        // Reparented under ScenceMain.PropsList so it no longer stays with its previous parent.
        SelfTF.parent = mScenceMain.PropsList;
        // Starts from the releaser's pose; Track methods and TrackStraight's first step measure
        // from here.
        SelfTF.position = ReleaseTrans.position;

        SelfTF.rotation = ReleaseTrans.rotation;
        mPropTemp.gameObject.SetActive(false);
        // Targets are fixed at activation, which is what ShowWarnPrompt warns in BeReleased.
        SearchTarget();
    }
    /// <summary>
    /// Releases the activated item. None, Direct and ThreeState wait Props_ReleaseDelay then
    /// trigger on all stored targets at once; the other modes start a Track coroutine that later
    /// triggers or destroys the object.
    /// </summary>
    public IEnumerator BeReleased() {
        ShowWarnPrompt();
        if (mPropPrefab != null)
        {
            mPropPrefab.SetActive(true);
        }
        switch (mPropsInfo.Props_TrackMode) { 
            case PropsTrack.None:
                yield return new WaitForSeconds(mPropsInfo.Props_ReleaseDelay);
                ToTriggered();
                break;
            case PropsTrack.Direct:
                // Launch sound is played by the releaser's audio center for ICBM only.
                if((mPropsInfo.Props_Type == PropsType.ICBM))
                {
                    mReleaseCar.SelfCar.CarAudioCenter.PlayEventSound(DataStyle.SoundType.Sound_missile_discharge);
                }
                yield return new WaitForSeconds(mPropsInfo.Props_ReleaseDelay);
                ToTriggered();
                break;
            case PropsTrack.ThreeState:   //UFO专用
                // The UFO body is reparented to the releasing car so it rides at the car's origin
                // during the delay.
                if (mPropPrefab != null) {
                    mReleaseCar.SelfCar.CarAudioCenter.PlayEventSound(DataStyle.SoundType.Sound_UFO_release);
                    mPropPrefab.transform.parent = mReleaseCar.SelfTF;
                    mPropPrefab.transform.localPosition = Vector3.zero;
                }
                yield return new WaitForSeconds(mPropsInfo.Props_ReleaseDelay);
                ToTriggered();
                break;
            case PropsTrack.Parabola:  //抛物线轨迹
                // BeReleased returns immediately; TrackParabola handles the flight, landing and
                // destroy.
                StartCoroutine(TrackParabola());
                break;
            case PropsTrack.WayPoint:  //跑面跟踪
                // Homing follows TargetTrans[0]; with no target the object is destroyed without
                // triggering.
                if (TargetTrans.Count <= 0) {
                    Destroy(gameObject);
                    yield break;
                }
                StartCoroutine(TrackWayPoint(TargetTrans[0]));
                break;
            case PropsTrack.Straight:
                StartCoroutine(TrackStraight());
                break;
            case PropsTrack.WayPointTime: //沿赛道行进 （保龄球）
                yield return new WaitForSeconds(mPropsInfo.Props_ReleaseDelay);
                // Bowling mode: the releasing car itself is passed in and is carried along the
                // track for Props_ExistTime.
                StartCoroutine(TrackWayPoint(mPropsInfo.Props_ExistTime,mReleaseCar));
                break;
            case PropsTrack.WayPointNoTrack: //沿赛道行进
                StartCoroutine(TrackWayPoint(mPropsInfo.Props_ExistTime));
                break;
            case PropsTrack.RotaSelf: //围绕自己
                StartCoroutine(TrackSelf(mPropsInfo.Props_ExistTime,mReleaseCar));
                break;
        }
    }

    /// <summary>
    /// Applies the effect to each stored target, skipping destroyed transforms and cars whose
    /// CanBeAttacked rejects this info. Count is read once before the loop.
    /// </summary>
    public void ToTriggered() {
        int count = TargetTrans.Count;
        Debuger.Log("BeTirggered " + count);
        for (int i = 0; i < count; i++)
        {
            Target = TargetTrans[i];
            if (Target == null) {
                continue;
            }
            TargetCar = Target.GetComponent<BaseControllCar>();
            if (TargetCar.CanBeAttacked(mPropsInfo) == false)
            {
                continue;
            }
            // Must run before CarEvent so TargetCarEvent matches this props type.
            TargetEvent();
            // Started on the target car's component, so the coroutine belongs to that car rather
            // than this object.
            TargetCar.StartCoroutine(TargetCar.CarEvent(mPropsInfo, TargetCarEvent, this));
        }

        #region 是否立即销毁
        // With Props_DisImmediately the body hides now and the object goes after Effect_Duration +
        // Props_TriggerDelay, e.g. 3 + 0.5 = 3.5 s; otherwise it lives until a track method
        // destroys it.
        if (mPropsInfo.Props_DisImmediately)
        {
            if (mPropPrefab != null) {
                mPropPrefab.SetActive(false);
            }
            DestoryProps(mPropsInfo.Props_Effect.Effect_Duration + mPropsInfo.Props_TriggerDelay);
        }
        #endregion
        //目标销毁
        TargetTrans.Clear();
    }
    /// <summary>
    /// Same effect and destroy rule as ToTriggered for a single given car; TargetTrans is not
    /// touched.
    /// </summary>
    public void BeTriggered(BaseControllCar target) {
        if (target.CanBeAttacked(mPropsInfo) == false) {
            return;
        }
        TargetCar = target;
        //预留事件互斥层
        TargetEvent();
        target.StartCoroutine(target.CarEvent(mPropsInfo, TargetCarEvent, this));

        #region 是否立即销毁
        if (mPropsInfo.Props_DisImmediately)
        {
            if (mPropPrefab != null)
            {
                mPropPrefab.SetActive(false);
            }
            DestoryProps(mPropsInfo.Props_Effect.Effect_Duration + mPropsInfo.Props_TriggerDelay);
        }
        #endregion
    }

    /// <summary>
    /// Rebuilds TargetTrans from Props_EffType. USETOALL, USETOTEAM and USETOTRIGGER leave it
    /// empty, so ToTriggered affects no car for them.
    /// </summary>
    private void SearchTarget() {
        //初始化目标队列
        if (TargetTrans != null)
        {
            TargetTrans.Clear();
        }
        else {
            TargetTrans = new List<Transform>();
        }

        switch (mPropsInfo.Props_EffType) {
            case PropsEffType.USETOALL:
                break;
            case PropsEffType.USETOOTHERS:
                // Fills the list through ref with every race car except the one matching the
                // releaser's PlayerID.
                mRaceMain.GetRaceCarsTF(DataStyle.GetCarStyle.AllCarButMine, mReleaseCar.SelfCar.PlayerID, ref TargetTrans);
                break;
            case PropsEffType.USETOSELF:
                TargetTrans.Add(ReleaseTrans);
                break;
            case PropsEffType.USETOTEAM:
                break;
            case PropsEffType.USETOFIRST:
                // A releaser in first place has no car ahead, so the list stays empty.
                if (mRaceMain.GetMyCarRank(mReleaseCar.SelfCar.PlayerID) != 1)
                {
                    mRaceMain.GetRaceCarsTF(DataStyle.GetCarStyle.FirstCar, mReleaseCar.SelfCar.PlayerID, ref TargetTrans);
                }
                break;
            case PropsEffType.USETOFRONT:
                if (mRaceMain.GetMyCarRank(mReleaseCar.SelfCar.PlayerID) != 1)
                {
                    mRaceMain.GetRaceCarsTF(DataStyle.GetCarStyle.ForwardOneCar, mReleaseCar.SelfCar.PlayerID, ref TargetTrans);
                }
                break;
            case PropsEffType.USETOTRIGGER:
                break;
        }
    }
    //发出警告信号
    private void ShowWarnPrompt() {

        if (mPropsInfo.Props_NeedWarn)
        {
            foreach (Transform carTrans in TargetTrans)
            {
                BaseControllCar targetCar = carTrans.GetComponent<BaseControllCar>();
                // CurWarnProp is written even for cars that reject the attack, but a car already
                // marked IsAttacked keeps its current warning type.
                if(targetCar.IsAttacked == false)
                targetCar.CurWarnProp = mPropsInfo.Props_Type;
                if (targetCar.CanBeAttacked(mPropsInfo) == false)
                {
                    continue;
                }
                targetCar.SelfCar.ShowWarnPrompt(true,mPropsInfo.Props_Type);
                // Set after the warning, which blocks later props from changing CurWarnProp on
                // this car.
                targetCar.IsAttacked = true;
            }              
        }
    }
    #endregion

    #region 轨迹方法
    /// <summary>
    /// Runs along waypoints for time seconds, starting at the JudgePosion landing point. Positive
    /// Props_Speed heads for the next waypoint and counts ids up; negative speed starts at the
    /// current one and counts down. Within 5 units of the aim it switches to the next waypoint; at
    /// the end it destroys itself.
    /// </summary>
    IEnumerator TrackWayPoint(float time) {
        Vector3 normal;
        SelfTF.position = JudgePosion(out normal);
        int wayPointcounter = 1;
        DataStyle.WayPoint wayPoint ;
        if (mPropsInfo.Props_Speed > 0)
        {
            wayPoint = mReleaseCar.SelfCar.GetNextWayPoint();
        }
        else { // 后退
            wayPoint = mReleaseCar.SelfCar.GetCurWayPoint();
            wayPointcounter =  -1;
        }

        // Direction is carried by wayPointcounter, so only the magnitude is used.
        float speed = Mathf.Abs(mPropsInfo.Props_Speed);
        Vector3 Target = GetOffsetWayPoint(wayPoint) ;//偏移
        SelfTF.LookAt(Target);//初始方向

        if (mPropPrefab.collider != null)
        {
            mPropPrefab.collider.enabled = true;
        }
        while (time > 0)
        {
            SelfTF.LookAt(Target);
            // Moves along forward in world space per fixed step; speed 40 with fixedDeltaTime 0.02
            // gives 0.8 units.
            SelfTF.Translate(SelfTF.forward * speed * Time.fixedDeltaTime, Space.World);
            if (Vector3.Distance(SelfTF.position, Target) < 5f)
            {
                // Takes the first entry GetWayPoint returns for the neighbouring id, the bool
                // telling it the direction.
                wayPoint = mRaceMain.GetWayPoint(wayPoint.id + wayPointcounter,wayPointcounter>0)[0];
                Target = GetOffsetWayPoint(wayPoint);//偏移
            }
            yield return new WaitForFixedUpdate();
            // Time is counted down in fixed steps, matching WaitForFixedUpdate.
            time -= Time.fixedDeltaTime;
        }
        DestoryProps();
    }
    /// <summary>
    /// Shifts a waypoint's centre sideways by OffsetWayPoint out of half of MaxOffset. With
    /// MaxOffset 3 the half is 1, so offset 1 lands on CRightPos and 0 stays at CenterPos.
    /// </summary>
    Vector3 GetOffsetWayPoint(DataStyle.WayPoint wp) {
        Vector3 ans = wp.CenterPos;
        // Local copy shadows the field; integer cast truncates 1.5 to 1.
        int MaxOffset = (int)(this.MaxOffset * 0.5f); //求出一半
        if (OffsetWayPoint > 0)
        {
            ans = wp.CenterPos + (wp.CRightPos - wp.CenterPos) * OffsetWayPoint / MaxOffset;
        }
        if (OffsetWayPoint < 0)
        {
            // A negative offset flips the subtraction, moving toward CLeftPos: offset -1, half 1
            // gives Center - (Left - Center) * -1 = Left.
            ans = wp.CenterPos - (wp.CLeftPos - wp.CenterPos) * OffsetWayPoint / MaxOffset;
        }
        return ans;
    }


    /// <summary>
    /// Homing missile: follows the centre line waypoint by waypoint until within 20 units of trans,
    /// then locks on to the target car's DC transform. Arrival within 2 units of the current aim
    /// plays the explosion and calls ToTriggered; a destroyed target destroys the missile.
    /// </summary>
    IEnumerator TrackWayPoint(Transform trans) {
        if (trans == null)
        {
            yield break;
        }
        bool find = false;
        DataStyle.WayPoint wayPoint = mReleaseCar.SelfCar.GetNextWayPoint();
        // Local z velocity; Translate defaults to self space, so after facing the aim it moves
        // straight at it.
        Vector3 Speed = new Vector3(0f, 0f, mPropsInfo.Props_Speed);
        Vector3 Target = wayPoint.CenterPos;
        PlaySound(DataStyle.SoundType.Sound_missile_discharge);
        while (Vector3.Distance(transform.position, Target) > 2f)
        {
            if (trans == null) {
                DestoryProps();
                yield break;
            }

            if (!find && Vector3.Distance(SelfTF.position, trans.position) < 20f)
            {
                find = true;
                Debuger.Log("发现目标");
                TargetCar = trans.GetComponent<BaseControllCar>();
            }
            else if (!find && Vector3.Distance(SelfTF.position, Target) < 10f)
            {
                wayPoint = mRaceMain.GetWayPoint(wayPoint.id + 1, true)[0];
                Target = wayPoint.CenterPos;
            }
            if (find)
            {
                // Re-read every step after lock-on so the aim follows the moving car.
                Target = TargetCar.SelfCar.DC.position;              
            }
            Vector3 Direction = (Target - transform.position).normalized;
            SelfTF.forward = Direction;
            SelfTF.Translate(Speed * Time.fixedDeltaTime);
            yield return new WaitForFixedUpdate();
        }
        PlaySound(DataStyle.SoundType.Sound_missile_explode);
        Debuger.Log("触发");
        ToTriggered();
    }

    //两个都是Route型道具 只能有一个用
    IEnumerator TrackWayPoint(float time,BaseControllCar targetCar) {
        if (mPropPrefab.collider != null)
        {
            mPropPrefab.collider.enabled = true;
        }
        // Forward step per fixed update is fixed here; only y changes in the loop.
        Vector3 speed = new Vector3(0,0,mPropsInfo.Props_Speed*Time.fixedDeltaTime);
        float gravity = 0.65f;
        // Spring stiffness is inversely tied to hover height: Props_AkDistance 3 gives 10.
        float dletaForce = 30f / mPropsInfo.Props_AkDistance;
        float radius = mPropsInfo.Props_AkDistance;

        SelfTF.position = targetCar.SelfTF.position;//t目标跑步
        targetCar.CanControll = false;//禁止控制
        targetCar.SetIsUpdate(false);
        do
        {
            RaycastHit rayinfo;
            // Downward ray up to radius; compression (radius - hit distance) pushes up. Radius 3
            // with ground at 2 gives force 10, adding 10 * 0.02 * 0.65 = 0.13 to speed.y, then
            // damped by 0.6 rising or 0.7 falling.
            if (Physics.Raycast(SelfTF.position, -Vector3.up, out rayinfo, radius))//悬浮
            {
                float force = (radius - rayinfo.distance) * dletaForce;
                speed.y += force * Time.fixedDeltaTime*gravity;
                speed.y *= (speed.y>0)?0.6f:0.7f;
            }

            // Gravity subtracts 0.02 * 0.65 = 0.013 from speed.y every step at a 0.02 s fixed
            // step.
            speed.y -= Time.fixedDeltaTime*gravity;//重力


            //方向修正
            Vector3 normal = mReleaseCar.SelfCar.GetNextWayPoint().CLinePos - targetCar.SelfTF.position;
            float angle = Vector3.Angle(targetCar.SelfTF.forward, normal);
            Vector3 fnormal = Vector3.Cross(targetCar.SelfTF.forward, normal);
            // Cross product sign against up chooses left or right turn; turning 3 × angle per
            // second makes large errors correct faster.
            if (Vector3.Dot(fnormal, SelfTF.up) > 0)
            {
                SelfTF.Rotate(Vector3.up * angle * Time.fixedDeltaTime * 3f);
                targetCar.SelfTF.Rotate(Vector3.up * angle * Time.fixedDeltaTime * 3f);
            }
            else
            {
                SelfTF.Rotate(-Vector3.up * angle * Time.fixedDeltaTime * 3f);
                targetCar.SelfTF.Rotate(-Vector3.up * angle * Time.fixedDeltaTime * 3f);
            }
            // Both get the same local move so the car and the item stay together.
            targetCar.SelfTF.Translate(speed,Space.Self);
            SelfTF.Translate(speed,Space.Self);
            yield return new WaitForFixedUpdate();
            time -= Time.fixedDeltaTime;
        } while (time > 0 && targetCar.SelfCar.isRaceOver == false);
        yield return new WaitForFixedUpdate();
        if (mPropPrefab.collider != null)
        {
            mPropPrefab.collider.enabled = false;
        }
        targetCar.CanControll = true;
        targetCar.SetIsUpdate(true);
        DestoryProps();
    }

    /// <summary>
    /// Keeps the item on targetCar's position for time seconds with its collider on, then disables
    /// the collider and destroys the object.
    /// </summary>
    IEnumerator TrackSelf(float time,BaseControllCar targetCar) {
        if (mPropPrefab.collider != null)
        {
            mPropPrefab.collider.enabled = true;
        }
        do
        {
            if (targetCar != null)
            {
                SelfTF.position = targetCar.SelfTF.position;
            }
            yield return new WaitForFixedUpdate();
            time -= Time.fixedDeltaTime;
        } while (time > 0 && targetCar.SelfCar.isRaceOver == false);
        if (mPropPrefab.collider != null)
        {
            mPropPrefab.collider.enabled = false;
        }
        DestoryProps();
    }

    /// <summary>
    /// Lobs the item to a landing point from JudgePosion. Flight time is distance / speed, and
    /// launch vertical speed g * t / 2 makes height return to zero after t: 60 units at speed 30
    /// gives t = 2 and speedy 30.
    /// </summary>
    IEnumerator TrackParabola() {
        Vector3 normal;
        Vector3 posi = JudgePosion(out normal);//求出落点3
        float g = 30; //重力加速度

        SelfTF.position = mReleaseCar.SelfCar.DC.position;//自己在实体上方
        SelfTF.LookAt(posi);//看向落点
        // Axes are read after LookAt, so up and forward here point toward the landing spot.
        Vector3 Speedy = SelfTF.up;//y轴对应速度方向
        Vector3 Speedx = SelfTF.forward;//x轴对应速度方向
        float time2 = Vector3.Distance(mReleaseCar.SelfCar.DC.position, posi) / mPropsInfo.Props_Speed;//求出飞行时间
        time2 = Helper.Abs(time2);
        float speedy = g * time2 * 0.5f;
        float speedx = mPropsInfo.Props_Speed;
        PlaySound(DataStyle.SoundType.Sound_bomb_discharge);
        // Optional landing marker, destroyed after the flight time so it disappears on landing.
        if (mPropsInfo.Props_TargetPrefab.Length > 0) //落点显示
        {
            GameObject target1 = Instantiate(mPropsSelect.GetPropsPrefab(mPropsInfo.Props_TargetPrefab)) as GameObject;
            target1.transform.parent = SelfTF.parent;
            target1.transform.position = posi;
            target1.transform.up = normal;
            target1.SetActive(true);
            Destroy(target1, time2);
        }
        // Speedx and Speedy were copied before this reorientation, so the flight keeps the LookAt
        // axes.
        SelfTF.up = normal;
        while (time2 >= 0) {
            Debug.DrawRay(SelfTF.position, posi - transform.position);
            Vector3 Speed = Speedx * speedx + Speedy * speedy;
            speedy -= g * Time.fixedDeltaTime;
            time2 -= Time.fixedDeltaTime;
            SelfTF.Translate(Speed*Time.fixedDeltaTime, Space.World);
            yield return new WaitForFixedUpdate();
        }
        if (mPropPrefab.collider != null)
        {
            mPropPrefab.collider.enabled = true;
        }
        // Snap to the exact landing point, removing the error of fixed-step integration.
        SelfTF.position = posi;
        SelfTF.rotation = Quaternion.identity;
        // Bomb and Mortar hide the mesh, spawn an explosion under this object and scale the body
        // to 6.
        if (mPropsInfo.Props_Type == PropsType.Bomb || mPropsInfo.Props_Type == PropsType.Mortar)
        {
            MusicManager.instance.PlayerWorldSound(posi, DataStyle.SoundType.Sound_bomb_explode);
            mPropPrefab.GetComponent<MeshRenderer>().enabled = false;
            GameObject ParticleTemp = Helper.LoadObject("OtherParticles/item_bomb_explosion", true);
            ParticleTemp.transform.parent = SelfTF;
            ParticleTemp.transform.localPosition = mPropPrefab.transform.localPosition;
            mPropPrefab.transform.localScale = Vector3.one * 6f;
        }

        // Lingers for Props_ExistTime after landing.
        DestoryProps(mPropsInfo.Props_ExistTime);
    }
    
    /// <summary>
    /// Finds a landing point Props_AkDistance ahead along the track. If the next waypoint is
    /// farther, the point lies that distance from the car toward it: car 40 away with aim 10 gives
    /// 30 back from the waypoint. Otherwise GetWayPoint walks further: aim 50, next 20 away,
    /// segments 25 gives remaining 30 then 5, stopping at the third waypoint and placing the point
    /// 20 back toward the second, 50 in total.
    /// </summary>
    private Vector3 JudgePosion(out Vector3 normal)
    {
        DataStyle.WayPoint curWayPoint = mReleaseCar.SelfCar.GetNextWayPoint();//求的下一跑道
        float dis = Vector3.Distance(mReleaseCar.SelfTF.position, curWayPoint.CenterPos);//求两者距离
        akdistance = mPropsInfo.Props_AkDistance;//求准星距离

        normal = (mReleaseCar.SelfTF.position - curWayPoint.CenterPos).normalized;


        if (dis < akdistance)//<准星距离
        {
            akdistance -= dis;
            curWayPoint = GetWayPoint(curWayPoint);
            normal = (mRaceMain.GetWayPoint(curWayPoint.id - 1, true)[0].CenterPos - curWayPoint.CenterPos).normalized;
            dis = Vector3.Distance(curWayPoint.CenterPos, mRaceMain.GetWayPoint(curWayPoint.id - 1, true)[0].CenterPos);         //=以上位置

           
        }
       
        Vector3 posi = curWayPoint.CenterPos + normal * (dis - akdistance); //求出落点1
        // Adds the lateral offset as a difference from the centre.
        posi += GetOffsetWayPoint(curWayPoint) - curWayPoint.CenterPos; //求出落点2
        RaycastHit HitInfo;
        // Drops onto Map-layer ground from 1 unit above, searching 10 units down.
        if (Physics.Raycast(posi + Vector3.up, -Vector3.up, out HitInfo, 10f, 1 << LayerMask.NameToLayer("Map")))
        {
            posi = HitInfo.point;
        }
        posi = new Vector3(posi.x, posi.y + mPropsInfo.Props_Hight, posi.z);
        // The out normal becomes the ground normal used to orient the marker and the item.
        normal = HitInfo.normal;
        return posi;
    }

    /// <summary>
    /// Recursively advances one waypoint while the segment to it is shorter than akdistance,
    /// subtracting each segment; returns the first waypoint whose segment covers what remains.
    /// </summary>
    DataStyle.WayPoint GetWayPoint(DataStyle.WayPoint wayPoint) {
        float dis = Vector3.Distance(wayPoint.CenterPos, mRaceMain.GetWayPoint(wayPoint.id+1,true)[0].CenterPos);
        wayPoint = mRaceMain.GetWayPoint(wayPoint.id + 1,true)[0];
        if (dis < akdistance)
        {
            akdistance -= dis;
            wayPoint = GetWayPoint(wayPoint);
        }
        return wayPoint;
    }
    /// <summary>
    /// Jumps Props_AkDistance forward and up, then glides forward with the same spring hover as the
    /// bowling mode, casting along its own down axis with radius 0.9 × Props_AkDistance and
    /// stiffness 10 / Props_AkDistance, for Props_ExistTime.
    /// </summary>
    IEnumerator TrackStraight() {
        SelfTF.position = SelfTF.position + SelfTF.forward * mPropsInfo.Props_AkDistance + SelfTF.up * mPropsInfo.Props_AkDistance;
        if (mPropPrefab.collider != null)
        {
            mPropPrefab.collider.enabled = true;
        }
        float time = mPropsInfo.Props_ExistTime;
        Vector3 speed = new Vector3(0,0,mPropsInfo.Props_Speed*Time.fixedDeltaTime);
        float gravity = 0.65f;
        float dletaForce = 10f / mPropsInfo.Props_AkDistance;
        float radius = mPropsInfo.Props_AkDistance*0.9f;
        do
        {
            RaycastHit rayinfo;
            if (Physics.Raycast(SelfTF.position, -SelfTF.up, out rayinfo, radius))//悬浮
            {
                float force = (radius - rayinfo.distance) * dletaForce;
                speed.y += force * Time.fixedDeltaTime * gravity;
                speed.y *= (speed.y > 0) ? 0.7f : 0.7f;
            }

            speed.y -= Time.fixedDeltaTime * gravity;//重力
            SelfTF.Translate(speed);
            yield return new WaitForFixedUpdate();
            time -= Time.fixedDeltaTime;
        } while (time > 0);
        DestoryProps(0.2f);
    }
    /// <summary>
    /// Unity Destroy with an optional delay in seconds; 0 removes the object at the end of the
    /// frame.
    /// </summary>
    void DestoryProps(float delay = 0f)
    {
        Destroy(gameObject, delay);
    }
    #endregion

    #region 技能触发
    /// <summary>
    /// Maps Props_Type to its effect method. Types absent from the switch leave TargetCarEvent as
    /// it was.
    /// </summary>
    void TargetEvent() {
        switch (mPropsInfo.Props_Type) { 
            case PropsType.ProtectiveCover:
                TargetCarEvent = new CarEvent(ProtectiveCover);
                break;
            case PropsType.Banana:
                TargetCarEvent = new CarEvent(Banana);
                break;
            case PropsType.BlackOilBomb:
                TargetCarEvent = new CarEvent(BlackOilBomb);
                break;
            case PropsType.Bomb:
                TargetCarEvent = new CarEvent(Bomb);
                break;
            case PropsType.ICBM:
                TargetCarEvent = new CarEvent(ICBM);
                break;
            case PropsType.Lightning:
                TargetCarEvent = new CarEvent(Lightning);
                break;
            case PropsType.Missile:
                TargetCarEvent = new CarEvent(Missile);
                break;
            case PropsType.No2:
                TargetCarEvent = new CarEvent(No2);
                break;
            case PropsType.MultipleNo2:
                TargetCarEvent = new CarEvent(MultipleNo2);
                break;
            case PropsType.Poison:
                TargetCarEvent = new CarEvent(Poison);
                break;
            case PropsType.UFO:
                TargetCarEvent = new CarEvent(UFO);
                break;
            case PropsType.No2Prop:
                TargetCarEvent = new CarEvent(No2Prop);
                break;
            case PropsType.LittleLifeProp:
            case PropsType.BigLifeProp:
                TargetCarEvent = new CarEvent(LifeProp);
                break;
            case PropsType.Snowball:
                TargetCarEvent = new CarEvent(SnowBall);
                break;
            case PropsType.Angell:
                TargetCarEvent = new CarEvent(AngellWings);
                break;
            case PropsType.Boomerang:
                TargetCarEvent = new CarEvent(Boomerang);
                break;
            case PropsType.Landmine:
                TargetCarEvent = new CarEvent(LandMine);
                break;
            case PropsType.RotaDCIM:
                TargetCarEvent = new CarEvent(RotaDCIM);
                break;
            case PropsType.Mortar:
                TargetCarEvent = new CarEvent(Mortar);
                break;
            case PropsType.Gold:
                TargetCarEvent = new CarEvent(GoldProp);
                break;
        }
    }
    //绊脚绳/绊雷
    private IEnumerator Banana(BaseControllCar Car) {
        Car.SelfCar.CarAudioCenter.PlayEventSound(DataStyle.SoundType.Sound_banana_rotate);
        Car.CanControll = false;
        Car.SetCarSpeed(mPropsInfo.Props_Effect.Effect_SpeedRate);
        Car.PlayAttackedAnim(mPropsInfo.Props_Effect.Effect_Ani);
        // mReleaseCar stays null unless BeActivation ran.
        if (ReleaseCar != null)
        {
            ReleaseCar.SelfCar.OtherTriggerProps();
        }
        yield break;
    }
    //护盾
    private IEnumerator ProtectiveCover(BaseControllCar Car) {

        yield break;
    }
    //黑油
    private IEnumerator BlackOilBomb(BaseControllCar Car) {
        Car.SelfCar.ShowBlackOil(true);
        Car.SelfCar.CarAudioCenter.PlayEventSound(DataStyle.SoundType.Sound_blackoilbomb_labber);
        if (ReleaseCar != null)
        {
            ReleaseCar.SelfCar.OtherTriggerProps();
        }
        yield break;
    }
    private IEnumerator Bomb(BaseControllCar Car) {
        Car.CanControll = false;
        Car.SetCarSpeed(mPropsInfo.Props_Effect.Effect_SpeedRate);
        Car.PlayAttackedAnim(mPropsInfo.Props_Effect.Effect_Ani);
        if (ReleaseCar != null)
        {
            ReleaseCar.SelfCar.OtherTriggerProps();
        }
        yield break;
    }
    
    private IEnumerator ICBM(BaseControllCar Car) {
        Car.CanControll = false;
        Car.SetCarSpeed(mPropsInfo.Props_Effect.Effect_SpeedRate);
        Car.PlayAttackedAnim(mPropsInfo.Props_Effect.Effect_Ani);
        if (ReleaseCar != null)
        {
            ReleaseCar.SelfCar.OtherTriggerProps();
        }
        yield break;
    }
    //闪电
    private IEnumerator Lightning(BaseControllCar Car) {
        Car.CanControll = false;
        Car.SetCarSpeed(mPropsInfo.Props_Effect.Effect_SpeedRate);
        Car.PlayAttackedAnim(mPropsInfo.Props_Effect.Effect_Ani);
        if (ReleaseCar != null)
        {
            ReleaseCar.SelfCar.OtherTriggerProps();
        }
        yield break;
    }
    //追踪导弹
    private IEnumerator Missile(BaseControllCar Car) {
        Car.CanControll = false;
        Car.SetCarSpeed(mPropsInfo.Props_Effect.Effect_SpeedRate);
        Car.PlayAttackedAnim(mPropsInfo.Props_Effect.Effect_Ani);
        if (ReleaseCar != null)
        {
            ReleaseCar.SelfCar.OtherTriggerProps();
        }
        yield break;
    }
    //小氮
    private IEnumerator No2(BaseControllCar Car)
    {
        // Adds nitro by Effect_No2Rate and then starts the boost.
        Car.SelfCar.FillNo2(mPropsInfo.Props_Effect.Effect_No2Rate);
        Car.No2Start();
        yield break;
    }
    //多段小氮接口用于为前车驾驶模式实现考虑
    private IEnumerator MultipleNo2(BaseControllCar Car)
    {
        Car.SelfCar.FillNo2(mPropsInfo.Props_Effect.Effect_No2Rate);
        Car.No2Start();
        yield break;
    }
    //毒气
    private IEnumerator Poison(BaseControllCar Car) {
        // Only flags the car; the poison behaviour lives in BaseControllCar.
        Car.IsPoison = true;
        yield break;
    }
    //|后退-放逐
    private IEnumerator UFO(BaseControllCar Car) {
        float powrate = mPropsInfo.Props_Effect.Effect_PwerRate;
        float maxrate = mPropsInfo.Props_Effect.Effect_MaxSpeedRate;
        // Passes power and max-speed rates together to the car.
        Car.SetPowMaxSpeed(powrate,maxrate);
        if (ReleaseCar != null)
        {
            ReleaseCar.SelfCar.OtherTriggerProps();
        }
        yield break;
    }
    //大氮
    private IEnumerator No2Prop(BaseControllCar Car)
    {
        Car.SelfCar.BigNo2Start(mPropsInfo.Props_Effect.Effect_No2Rate);
        yield break;
    }
    //生命道具(奖励)
    private IEnumerator LifeProp(BaseControllCar Car)
    {
        yield break;
    }
    private IEnumerator GoldProp(BaseControllCar Car)
    {
        yield break;
    }
    //雪球
    private IEnumerator SnowBall(BaseControllCar Car) {
        // Same as Bomb without notifying the releaser.
        Car.CanControll = false;
        Car.SetCarSpeed(mPropsInfo.Props_Effect.Effect_SpeedRate);
        Car.PlayAttackedAnim(mPropsInfo.Props_Effect.Effect_Ani);
        yield break;
    }
    //+-交换位置
    private IEnumerator AngellWings(BaseControllCar Car) {
        Car.CanControll = false;
        Car.SetCarSpeed(mPropsInfo.Props_Effect.Effect_SpeedRate);
        Car.PlayAttackedAnim(mPropsInfo.Props_Effect.Effect_Ani);
        yield break;
    }
    //回旋镖
    private IEnumerator Boomerang(BaseControllCar Car) {
        Car.CanControll = false;
        Car.SetCarSpeed(mPropsInfo.Props_Effect.Effect_SpeedRate);
        Car.PlayAttackedAnim(mPropsInfo.Props_Effect.Effect_Ani);
        if (ReleaseCar != null)
        {
            ReleaseCar.SelfCar.OtherTriggerProps();
        }
        yield break;
    }
    //地雷
    private IEnumerator LandMine(BaseControllCar Car) {
        Car.CanControll = false;
        Car.SetCarSpeed(mPropsInfo.Props_Effect.Effect_SpeedRate);
        Car.PlayAttackedAnim(mPropsInfo.Props_Effect.Effect_Ani);
        yield break;
    }
    //雷射导弹
    private IEnumerator RotaDCIM(BaseControllCar Car) {
        Car.CanControll = false;
        Car.SetCarSpeed(mPropsInfo.Props_Effect.Effect_SpeedRate);
        Car.PlayAttackedAnim(mPropsInfo.Props_Effect.Effect_Ani);
        yield break;
    }
    //迫击炮
    private IEnumerator Mortar(BaseControllCar Car) {
        Car.CanControll = false;
        Car.SetCarSpeed(mPropsInfo.Props_Effect.Effect_SpeedRate);
        Car.PlayAttackedAnim(mPropsInfo.Props_Effect.Effect_Ani);
        yield break;
    }

    #endregion
    /// <summary>
    /// Plays through SelfAudio when present and sound is on; swapping the clip and calling Play
    /// cuts any sound already playing.
    /// </summary>
    public void PlaySound(DataStyle.SoundType sound) {
        if (SelfAudio == null)
        {
            return;
        }
        if (GameData.IsSoundON) {
            SelfAudio.clip = MusicManager.GetSound(sound);
            SelfAudio.Play();
        }
    }
    /// <summary>
    /// Editor view of the manual life prop spawn range: icon and yellow line RightLegth along the
    /// right axis.
    /// </summary>
    public void OnDrawGizmos()
    {
        switch (ManualType)
        {
            case PropsType.LittleLifeProp:
                Gizmos.DrawIcon(transform.position + transform.right * RightLegth, "RightSide.png");
                Gizmos.color = Color.yellow;
                Gizmos.DrawLine(transform.position, transform.position + transform.right * RightLegth);
                break;
            case PropsType.BigLifeProp:
                Gizmos.DrawIcon(transform.position + transform.right * RightLegth, "RightSide.png");
                Gizmos.color = Color.yellow;
                Gizmos.DrawLine(transform.position, transform.position + transform.right * RightLegth);
                break;
        }
    }
}
