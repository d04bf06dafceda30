/*
 * Forwards driving commands to the CarControllBase component on the same GameObject, and tracks
 * item pickup, release and the timed effects that props apply to the car. Driving calls pass
 * through only while control is enabled, and steering is inverted while the poison flag is set. A
 * held item sits in CurPropsInfo until it is released. A release uses up one charge, may broadcast
 * over the network, and then hands the item to PropsCenter. Incoming props pass through
 * CanBeAttacked and the CarEvent coroutine, which records active effects in CurPropsList and
 * CurPropsDic. Update counts those effects down, removes expired ones and derives CurCarState, and
 * Init must run first because it creates these collections.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Props;
using DataStyle;
using System.Linq;

public class BaseControllCar : MonoBehaviour
{
    #region temp props
    /// <summary>
    /// ID of the last map prop this car triggered. ReceiveProp uses it to ignore repeated calls for
    /// the same released prop. -1 means none, and RemovPropsEffect resets it to -1 when a No2Prop
    /// effect ends.
    /// </summary>
    [HideInInspector]
    public int CurPropsID = -1;
    #endregion
    /// <summary>
    /// Held items. ReceiveProp and GiveProp clear it and add a single entry, and release only ever
    /// reads index 0. GetCount on that entry is the number of uses left.
    /// </summary>
    [HideInInspector]
    public List<PropsInfo> CurPropsInfo;
    /// <summary>
    /// Active effects keyed by prop type, kept in step with CurPropsList. CarEvent adds to both,
    /// and RemovPropsEffect removes from both.
    /// </summary>
    [HideInInspector]
    public Dictionary<PropsType, CurProps> CurPropsDic;
    /// <summary>
    /// Update walks this list and looks each type up in CurPropsDic, so every entry here needs a
    /// matching dictionary key.
    /// </summary>
    [HideInInspector]
    public List<PropsType> CurPropsList;
    /// <summary>
    /// While IsAttacked is true, CanBeAttacked accepts only attacks of this type. CarEvent clears
    /// the warning and the flag when this type lands.
    /// </summary>
    [HideInInspector]
    public PropsType CurWarnProp;
    [HideInInspector]
    public PropsManager CurPropsManager;

    [HideInInspector]
    public RaceMain mRaceMain;

    [HideInInspector]
    public Transform SelfTF;
    [HideInInspector]
    public CarControllBase SelfCar;
    /// <summary>
    /// Map prop manager found by ReceiveProp in PropsCenter.MapPropsDic. It keeps the last one
    /// found after the method returns.
    /// </summary>
    [HideInInspector]
    public PropsManager mPropsManager;

    [HideInInspector]
    public bool isGameStart = false;
    [HideInInspector]
    public List<Transform> FindCars;
    /// <summary>
    /// 倒车
    /// </summary>
    [HideInInspector]
    public bool moveback = false;
    /// <summary>
    /// 驾驶员表情系统
    /// </summary>
    [HideInInspector]
    public DriverExpressionSystem CurDriverExpression;

    /// <summary>
    /// Update sets only Narmal or Attacked, recomputing the state every frame from the active
    /// effects.
    /// </summary>
    public enum CarState
    {
        Narmal,
        Attacked,
        Gained
    }
    /// <summary>
    /// When false, the movement, drift, nitro, reset and steering wrappers do nothing. DontMove and
    /// the speed and power setters ignore it.
    /// </summary>
    private bool isControll = true;
    /// <summary>
    /// Set through IsPoison. While true, TurnCar negates the steering value, so 0.5 becomes -0.5.
    /// </summary>
    private bool isPoison = false;
    private bool isAttacked = false;

    public bool isTurnRight = false;
    public bool isTurnLeft = false;

    /// <summary>
    /// Time.time of the last release made through CoroutineReleaseProp, used for its 0.3 second
    /// gap.
    /// </summary>
    private float lastReleaseProptime = 0;

    private CarState CurCarState = CarState.Narmal;

    /// <summary>
    /// Must run before ReceiveProp, any release or Update, because those read the collections
    /// created here. It also caches the car component and copies that component's current
    /// isGameStart value.
    /// </summary>
    public void Init()
    {
        mRaceMain = RaceMain.instance;
        SelfCar = this.gameObject.GetComponent<CarControllBase>();
        SelfTF = this.transform;
        CurDriverExpression = SelfCar.DriverExpression;
        CurPropsInfo = new List<PropsInfo>();
        CurPropsDic = new Dictionary<PropsType, CurProps>();
        CurPropsList = new List<PropsType>();

        FindCars = new List<Transform>();

        isGameStart = SelfCar.isGameStart;
    }
    /// <summary>
    /// 通知一次漂移结算完毕
    /// </summary>
    public virtual void NotifyDriftOver()
    {

    }
    #region 基础方法
    public virtual void NotifyGameStart()
    {
        isGameStart = true;
    }

    public virtual void NotifyGameEnd()
    {
        // The field is set directly rather than through CanControll, so no drift is ended here.
        // StopAllCoroutines also stops pending release notifications and speed coroutines started
        // on this component.
        isGameStart = false;
        isControll = false;
        StopAllCoroutines();
    }

    public void MoveFront(float percent)
    {
        if (isControll)
        {
            SelfCar.MoveFront(percent);
        }
    }

    /// <summary>
    /// Unlike the other wrappers, this one runs even when control is disabled.
    /// </summary>
    public void DontMove()
    {
        SelfCar.DontMove();
    }

    public void TurnFront()
    {
        if (isControll)
        {
            SelfCar.TurnFront();
        }
    }

    public void DriftStart()
    {
        if (isControll)
        {
            SelfCar.DriftStart();
        }
    }

    public void DriftOver()
    {
        if (isControll)
        {
            // A true result from ending the drift starts LittleNo2Start(0) immediately afterwards.
            if(SelfCar.DriftOver(false))
            {
                SelfCar.LittleNo2Start(0);
            }
        }
    }

    public void No2Start()
    {
        if (isControll)
        {
            SelfCar.No2Start();
        }
    }

    public void No2End()
    {
        if (isControll)
        {
            SelfCar.No2End();
        }
    }

    public void ResetCar()
    {
        if (isControll)
        {
            SelfCar.ResetCar();
        }
    }

    public virtual void TurnCar(float percent)
    {
        // Inversion is applied first, so with poison an input of 0.8 reaches the car as -0.8,
        // provided control is enabled.
        if (isPoison)
        {
            percent = -percent;
        }
        if (isControll)
        {
            SelfCar.TurnCar(percent);
        }
    }

    public virtual void PlayAttackedAnim(string anim)
    {
        SelfCar.PlayAttackedAnim(anim);
    }

    public virtual void SetCarSpeed(float speedrate)
    {
        // The SetSpeed coroutine runs on this component rather than on the car, so NotifyGameEnd
        // stops it too.
        StartCoroutine(SelfCar.SetSpeed(speedrate));
    }

    public virtual void ResetCarPower(float powrate, float maxrate, bool resetcost)
    {
        SelfCar.ResetCarPower(powrate, maxrate, resetcost);
    }

    public virtual void SetPowMaxSpeed(float powrate, float maxrate)
    {
        SelfCar.SetPowMaxSpeed(powrate, maxrate);
    }

    public virtual void SetNo2CostSpeed(float speed)
    {
        SelfCar.SetNo2CostSpeed(speed);
    }

    public virtual void SetIsUpdate(bool set)
    {
        SelfCar.SetIsUpdate(set);
    }

    public bool CanControll
    {
        get
        {
            return isControll;
        }
        set
        {
            // DriftOver is called before the field changes, while isControll is still true, so its
            // guard lets the drift actually end.
            if (!value)
            {
                DriftOver();
            }
            isControll = value;
        }
    }

    public bool IsPoison
    {
        set
        {
            isPoison = value;
        }
    }

    /// <summary>
    /// 载具是否正在被干扰
    /// </summary>
    public bool IsAttacked
    {
        get
        {
            return isAttacked;
        }
        set
        {
            isAttacked = value;
        }
    }
    #endregion

    /// <summary>
    /// The prop name is parsed as an integer ID, and int.Parse throws on non-numeric text. A
    /// finished race or an unknown ID is ignored. A NORMAL prop is picked up and replaces anything
    /// held. A RELEASED prop triggers on this car once per ID. A NORMALTORELEASED prop both
    /// triggers and is marked RECEIVEDTOCREATENEW.
    /// </summary>
    public void ReceiveProp(string propsname)
    {
        if (SelfCar.isRaceOver)
        {
            return;
        }
        int ID = int.Parse(propsname);
        if (PropsCenter.MapPropsDic.ContainsKey(ID))
        {
            mPropsManager = PropsCenter.MapPropsDic[ID];
        }
        else
        {
            return;
        }

        switch (mPropsManager.mPropsState)
        {
            case PropsState.NORMAL:
                CurPropsInfo.Clear();
                // The item is chosen by the prop manager from the car's current rank. The
                // previously held item was discarded by the Clear above.
                CurPropsInfo.Add(mPropsManager.CurPropsInfo(SelfCar.CurRank));
                SelfCar.RefreshPropsUI(true, CurPropsInfo[0]);
                mPropsManager.ChangState(PropsState.RECEIVED);
                SelfCar.CarAudioCenter.PlayEventSound(SoundType.Sound_obtain_item);
                RaceModeManager.instance.NotifyReceiveProps(SelfCar.PlayerID);
                break;
            case PropsState.RELEASED:
                // Repeated calls for the same released prop trigger it only once, until CurPropsID
                // changes.
                if (ID == CurPropsID)
                {
                    break;
                }
                CurPropsID = ID;
                mPropsManager.BeTriggered(this);

                break;
            case PropsState.NORMALTORELEASED:
                CurPropsID = ID;
                mPropsManager.BeTriggered(this);

                mPropsManager.ChangState(PropsState.RECEIVEDTOCREATENEW);
                SelfCar.CarAudioCenter.PlayEventSound(SoundType.Sound_obtain_item);
                break;
        }
    }

    public void GiveProp()
    {
        CurPropsInfo.Clear();
        // Replaces whatever the car holds with a Banana entry from PropsConfig, without involving
        // any map prop.
        CurPropsInfo.Add(Helper.ValueClone(PropsConfig.PropsInfoDic[PropsType.Banana]));
        SelfCar.RefreshPropsUI(true, CurPropsInfo[0]);
        SelfCar.CarAudioCenter.PlayEventSound(SoundType.Sound_obtain_item);
    }

    #region 释放道具
    /// <summary>
    /// 道具释放CD
    /// </summary>
    public void CoroutineReleaseProp()
    {
        // Releases only when an item is held, more than 0.3 s have passed since the last such
        // release, and RaceModeManager allows it. For example, a call at Time.time 10.2 after a
        // release at 10.0 is ignored.
        int Count = CurPropsInfo.Count;

        if (Count > 0 && Time.time - lastReleaseProptime > 0.3f && RaceModeManager.instance.CheckCanReleaseProps())
        {
            lastReleaseProptime = Time.time;
            RemoveProps(true, CurPropsInfo[0].Props_Type);
        }
    }
    /// <summary>
    /// 释放道具
    /// </summary>
    public virtual void ReleaseProp(PropsType type, int offset = 0, int maxoffset = 3, float power = 1, float range = 1)
    {
        // Passes type on, and RemoveProps releases that type even when it differs from the held
        // item, while still using up one charge of the held item.
        int Count = CurPropsInfo.Count;
        if (Count > 0)
        {
            RemoveProps(false, type);
        }
    }

    private void RemoveProps(bool isCoroutine, PropsType type)
    {
        int Count = CurPropsInfo.Count;
        if (Count > 0)
        {
            // Uses up one charge of the held item, updates or hides the prop UI, then starts the
            // release notification. With isCoroutine true the held item itself is released.
            // Otherwise, when the types differ, a config entry for type is released instead.
            PropsInfo CurInfo = CurPropsInfo[0];
            // GetCount is decremented on the held entry itself. A count of 2 becomes 1 and the UI
            // is refreshed. A count of 1 becomes 0, the entry is removed and the UI is hidden.
            if (--CurInfo.GetCount > 0)
            {
                SelfCar.RefreshPropsUI(true, CurInfo);
            }
            else
            {
                CurPropsInfo.Remove(CurInfo);
                SelfCar.RefreshPropsUI(false, null);
            }

            if (isCoroutine)
            {
                StartCoroutine(NotifyNetReleaseProp(CurInfo));
            }
            else
            {
                if (CurInfo.Props_Type != type)
                {
                    CurInfo = Helper.ValueClone(PropsConfig.PropsInfoDic[type]);
                }

                StartCoroutine(NotifyNetReleaseProp(CurInfo));
            }
        }
    }

    public virtual IEnumerator NotifyNetReleaseProp(PropsInfo Info)
    {		
		// In a network game, the prop type number is broadcast first and the local release waits
		// SelfCar.GetSendTime() seconds. Offline, the release happens at once, with this car
		// passed as the releaser.
		if(RaceMain.instance.isNetGameStart)
		{
            Debuger.Log("WiFI.................NotifyNetReleaseProp");
			Singleton<GameProtocal>.Instance.BroadcastReleaseProps((int)Info.Props_Type);
			yield return new WaitForSeconds(SelfCar.GetSendTime());
		}

        Debuger.Log(name + "释放了:" + Info.Props_Name);
		PropsCenter.ReleaseProps(Info, this);
    }
    #endregion

    #region 被攻击
    /// <summary>
    /// 能否被攻击
    /// </summary>
    public bool CanBeAttacked(PropsInfo Info)
    {
        // Non-attack props are always accepted. For attacks, the checks run in order. A finished
        // race blocks the attack. A pending warning blocks every type except CurWarnProp. An
        // already active type that supports reset is accepted even in the Attacked state.
        // Otherwise, the Attacked state blocks the attack.
        if (Info.Props_Style == PropsStyle.ATTACK)
        {
            if (SelfCar.isRaceOver)
            {
                return false;
            }
            if (isAttacked && Info.Props_Type != CurWarnProp)
            {
                return false;
            }
            if (CurPropsList.Contains(Info.Props_Type) && Info.Props_NeedReset)	// 打击目标在列表内 && 支持可重置打击 可被重复打击
            {
                return true;
            }
            if (CurCarState == CarState.Attacked)//目前状态已被攻击 停止打击
            {
                return false;
            }
        }
        return true;
    }

    public void ChangCarState(CarState state)
    {
        if (CurCarState == state)
        {
            return;
        }
        CurCarState = state;
    }

    /// <summary>
    /// 载具事件(攻击|增益事件)
    /// </summary>
    public virtual IEnumerator CarEvent(PropsInfo Info, CarEvent Event, PropsManager props)
    {
        // Handles one incoming prop. It plays an optional prefab for Props_TriggerDelay seconds,
        // then clears a matching warning, lets an active ProtectiveCover absorb masked types, and
        // refreshes an active resettable effect. In any other case it records the effect and
        // starts Event on the prop's manager.
        CurProps CurInfo = new CurProps();
        if (Info.Props_Effect.Effect_Prefab.Length > 0)
        {
            // For Lightning on the player's car, the world is darkened and the camera layer is
            // switched only for the trigger delay, then both are undone after the wait.
            if (Info.Props_Type == PropsType.Lightning)
            {
                if (SelfCar.isPlayer)
                {
                    SelfCar.CarAudioCenter.PlayEventSound(SoundType.Sound_lightning_rotate);
                    CameraParticles.instance.WorldBlack.SetActive(true);
                    SelfCar.smoothCamera.ChangePlayerCameraLayer(true);
                }
            }
            CurInfo.Prefab = Helper.LoadObject("PropsEffect/Prefab/" + Info.Props_Effect.Effect_Prefab, true);
            CurInfo.Prefab.transform.parent = SelfTF;
            CurInfo.Prefab.transform.localPosition = Vector3.zero;
            // The effect prefab is parented at the car's origin and faces opposite to the car's
            // forward direction.
            CurInfo.Prefab.transform.forward = -SelfTF.forward;
            if (CurInfo.Prefab.animation != null)
            {
                CurInfo.Prefab.animation.Play();
            }

            // The coroutine pauses here, so the shield check and all effect bookkeeping happen
            // only after the delay.
            yield return new WaitForSeconds(Info.Props_TriggerDelay);
            if (Info.Props_Type == PropsType.Lightning)
            {
                if (SelfCar.isPlayer)
                {
                    CameraParticles.instance.WorldBlack.SetActive(false);
                    SelfCar.smoothCamera.ChangePlayerCameraLayer(false);
                }
            }
            if (Info.Props_Type == PropsType.UFO)
            {
                SelfCar.CarAudioCenter.PlayEventSound(SoundType.Sound_UFO_slowdown);
            }
            Destroy(CurInfo.Prefab);
        }

        // Landing the warned-about prop hides the warning and clears the attacked flag, so
        // CanBeAttacked accepts other attack types again.
        if (Info.Props_Type == CurWarnProp)
        {
            SelfCar.ShowWarnPrompt(false, Info.Props_Type);
            this.isAttacked = false;
        }

        // An active ProtectiveCover absorbs any type listed in its Props_Mask. The cover is
        // removed at once and the attack ends here. Explosive types play the explosion sound
        // whether or not a cover is present, as long as they are not absorbed.
        if (CurPropsList.Contains(PropsType.ProtectiveCover))
        {
            if (PropsConfig.PropsInfoDic[PropsType.ProtectiveCover].Props_Mask.Contains(Info.Props_Type))
            {
                Debuger.Log(name + "防御了一次攻击!");
                RemovPropsEffect(PropsType.ProtectiveCover, true);
                yield break;
            }
            else
            {
                if (Info.Props_Type == PropsType.ICBM || Info.Props_Type == PropsType.Landmine || Info.Props_Type == PropsType.RotaDCIM)
                {
                    SelfCar.CarAudioCenter.PlayEventSound(SoundType.Sound_missile_explode);
                }
            }
        }
        else
        {
            if (Info.Props_Type == PropsType.ICBM || Info.Props_Type == PropsType.Landmine || Info.Props_Type == PropsType.RotaDCIM)
            {
                SelfCar.CarAudioCenter.PlayEventSound(SoundType.Sound_missile_explode);
            }
        }

        // A repeat of an active resettable effect only copies the new Effect_Duration onto the
        // stored entry. This restarts its countdown without a second particle or a second Event
        // coroutine.
        if (CurPropsList.Contains(Info.Props_Type))
        {
            if (Info.Props_NeedReset)
            {
                CurPropsDic[Info.Props_Type].Info.Props_Effect.Effect_Duration = Info.Props_Effect.Effect_Duration;
                yield break;
            }
        }

        // The particle is placed under the car at Effect_Hight and named after the prop. Its
        // animator later receives the ToOver trigger from RemovPropsEffect.
        if (Info.Props_Effect.Effect_Particle.Length > 0)
        {
            CurInfo.Particle = Helper.LoadObject("PropsEffect/Particle/" + Info.Props_Effect.Effect_Particle, true);
            CurInfo.Particle.transform.parent = this.transform;
            CurInfo.Particle.transform.localPosition = new Vector3(0, Info.Props_Effect.Effect_Hight, 0);
            CurInfo.Particle.name = Info.Props_Name;

            CurInfo.CurAnimator = CurInfo.Particle.GetComponentInChildren<Animator>();
            if (CurInfo.CurAnimator != null)
                CurInfo.CurAnimator.logWarnings = false;
        }

        CurInfo.Info = Helper.ValueClone(Info);
        // Adds only a type that is not yet present, since Dictionary.Add throws on a duplicate
        // key. For a repeated non-resettable type, the first stored entry stays in place.
        if (!CurPropsList.Contains(Info.Props_Type))
        {
            CurPropsList.Add(Info.Props_Type);
            CurPropsDic.Add(Info.Props_Type, CurInfo);
        }

        Debuger.Log(name + "受到了" + Info.Props_Name + "攻击/增益");
        RaceModeManager.instance.NotifyTriggerProps(Info, SelfCar.PlayerID);
        // Attack-style effects switch the driver to a hurt expression. RemovPropsEffect calls
        // OnEscHurt when such an effect expires.
        if (Info.Props_Style == PropsStyle.ATTACK)
        {
            CurDriverExpression.OnGetHurt(999f);
        }
        // Event runs on the prop's PropsManager, not on this component, so this component's
        // StopAllCoroutines does not stop it.
        props.StartCoroutine(Event(this));
    }

    public void RemovPropsEffect(PropsType type, bool rightnow = false)
    {
        // Unknown types are ignored. With rightnow false, the expiry path from Update, the
        // type-specific state is undone and the driver expression is restored. With rightnow true,
        // as for a consumed ProtectiveCover, only the bookkeeping and visuals are removed.
        if (!CurPropsDic.ContainsKey(type))
        {
            return;
        }
        PropsInfo Info = CurPropsDic[type].Info;
        if (!rightnow)
        {
            if (type == PropsType.Mortar || type == PropsType.RotaDCIM || type == PropsType.Landmine
                || type == PropsType.Banana || type == PropsType.Bomb || type == PropsType.ICBM
                || type == PropsType.Missile || type == PropsType.Snowball || type == PropsType.Angell || type == PropsType.Boomerang)
            {
                // Expiry of these types, and of Lightning below, turns control back on through
                // CanControll.
                CanControll = true;
            }
            else if (type == PropsType.UFO)
            {
                // UFO expiry calls ResetCarPower with the effect's power and max speed rates, with
                // resetcost false.
                ResetCarPower(Info.Props_Effect.Effect_PwerRate, Info.Props_Effect.Effect_MaxSpeedRate, false);
            }
            else if (type == PropsType.Poison)
            {
                IsPoison = false;
            }
            else if (type == PropsType.No2Prop)
            {
                // No2Prop expiry resets CurPropsID, so ReceiveProp stops filtering on the last
                // triggered ID.
                CurPropsID = -1;
            }
            else if (type == PropsType.BlackOilBomb)
            {
                SelfCar.ShowBlackOil(false);
            }
            else if (type == PropsType.Lightning)
            {
                CanControll = true;
            }
            if (Info.Props_Style == PropsStyle.ATTACK)
            {
                CurDriverExpression.OnEscHurt();
            }
            Debuger.Log(name + Info.Props_Name + "效果移除了");
        }
        CurPropsList.Remove(type);
        // The particle is destroyed after Effect_DestoryTime seconds, which leaves time for the
        // ToOver trigger set next to play. Both reads happen before the dictionary entry is
        // removed.
        Destroy(CurPropsDic[type].Particle, CurPropsDic[type].Info.Props_Effect.Effect_DestoryTime);
        if (CurPropsDic[type].CurAnimator != null)
        {
            CurPropsDic[type].CurAnimator.SetTrigger("ToOver");
        }
        CurPropsDic.Remove(type);
    }
    #endregion

    void Update()
    {
        // The first pass subtracts the frame time from every active duration and removes those
        // that fall below zero. For example, 0.01 s left with a 0.02 s frame gives -0.01, and the
        // effect is removed this frame. The second pass derives the car state from whatever
        // remains.
        if (CurPropsList.Count > 0)
        {
            for (int i = 0; i < CurPropsList.Count; i++)
            {
                PropsInfo Info = CurPropsDic[CurPropsList[i]].Info;
                Info.Props_Effect.Effect_Duration -= Time.deltaTime;
                if (Info.Props_Effect.Effect_Duration < 0)
                {
                    RemovPropsEffect(Info.Props_Type);
                }
            }

            for (int i = 0; i < CurPropsList.Count; i++)
            {
                PropsInfo Info = CurPropsDic[CurPropsList[i]].Info;
                // The state is reset to Narmal before each check, and the loop stops at the first
                // attack-style effect, leaving Attacked.
                ChangCarState(CarState.Narmal);
                if (Info.Props_Style == PropsStyle.ATTACK)
                {
                    ChangCarState(CarState.Attacked);
                    break;
                }
            }
        }
        else
        {
            ChangCarState(CarState.Narmal);
        }
    }

    public T GetCurInstance<T>() where T : BaseControllCar
    {
        // The as cast yields null when this car is not a T.
        return this as T;
    }

    public virtual bool CheckBossBeLocked()
    {
        return true;
    }
    public virtual void NotifyBossUnLocked()
    {

    }

    public virtual void NotifyBossBeLocked()
    {

    }
}
