/*
 * Runs one side of a turn-based PVP duel between two kart lineups. It spawns the driver and the
 * current kart under RoleTF, plays a timed attack against EnemyPlatform, applies incoming damage,
 * and moves to the next kart when one is destroyed. Init must store the role and car list before
 * Unity calls Start, because Start builds the driver and first kart from them. curStep indexes
 * curCarList and is shared by the attack, damage, kart change and UI code. Once curStep passes the
 * last kart, curPVPMain.EndPVPAttack is called.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DataStyle;

public class PVPPlatformLogic : MonoBehaviour
{
    /// <summary>
    /// When true, this platform is the left side: it sets the "leftAttak" flag and the "LeftChange"
    /// trigger and uses the Attacker UI panel. When false it uses the right side and the Defender
    /// panel.
    /// </summary>
    public bool isAttcker;

    public Transform SelfTF;
    public Transform RoleTF;
    public PVPMain curPVPMain;

    public GameObject KartGO;
    public int KartID;
    public GameObject DriverGO;
    public int DriverID;

    public PVPPlatformLogic EnemyPlatform;

    public Transform Target;

    /// <summary>
    /// Index of the active kart in curCarList. It only grows, in DelayChangeCar, and can end equal
    /// to curCarList.Count after the last kart is destroyed.
    /// </summary>
    public int curStep;

    public PVPRoleInfo curRoleInfo;
    public List<PVPCarInfo> curCarList;

    public DriverAnimationController curDriverAnimator;
    public DriverExpressionSystem curDriverExpression;
    public DriverDressSystem curDriverDressSystem;

    public void Init(PVPRoleInfo roleinfo, List<PVPCarInfo> carlist)
    {
        curRoleInfo = roleinfo;
        curCarList = carlist;
    }

    /// <summary>
    /// The driver is built before the kart because ChangeCar moves DriverGO to the kart's seat
    /// height.
    /// </summary>
    public IEnumerator Start()
    {
        ChangeDriver(curRoleInfo.DriverID);
        ChangeCar(curCarList[curStep]);
        yield return new WaitForSeconds(3 + (isAttcker?1:0));
    }

    #region Driver

    /// <summary>
    /// Destroys the previous DriverGO, places a new one at RoleTF with no local rotation, and
    /// attaches fresh animation, expression and dress components. Those components are cached
    /// because the attack, damage and result code call them later. The hat comes from curRoleInfo,
    /// so Init must already have run.
    /// </summary>
    public void ChangeDriver(int driverID)
    {
        GameObject.Destroy(DriverGO);
        DriverGO = RaceMain.instance.GetDriver(driverID);
        DriverID = driverID;
        DriverGO.transform.parent = RoleTF;
        DriverGO.transform.position = RoleTF.position;
        DriverGO.transform.localRotation = Quaternion.identity;

        var animator = DriverGO.AddComponent<DriverAnimationController>();
        animator.SetAnimator(driverID);
        curDriverAnimator = animator;

        var expression = DriverGO.AddComponent<DriverExpressionSystem>();
        expression.ChangeScence(DriverScenceState.OnRacingMap);
        curDriverExpression = expression;

        var dress = DriverGO.AddComponent<DriverDressSystem>();
        dress.AddOneDress(curRoleInfo.HatID);
        curDriverDressSystem = dress;
    }

    #endregion

    #region Kart
    public void ChangeCar(PVPCarInfo info)
    {
        GameObject.Destroy(KartGO);
        KartGO = RaceMain.instance.GetCar(info.CarID);
        KartID = info.CarID;
        KartGO.transform.parent = RoleTF;
        KartGO.transform.position = RoleTF.position;
        KartGO.transform.localRotation = Quaternion.identity;

        // Sits the driver on the kart at this kart's DriverHeight, overriding the position
        // ChangeDriver gave it.
        DriverGO.transform.localPosition = Vector3.up * KartConfig.GetKartDescribeInfo(info.CarID).DriverHeight;

        // The last argument is true unless the kart config marks the kart IsBlack.
        Helper.SetCarColour(KartGO, info.ColorID, !KartConfig.GetKartDescribeInfo(info.CarID).IsBlack);
    }
    #endregion

    #region Fight
    public void Attack()
    {
        PVPUIManager.instance.SetAttackingSide(isAttcker);
        curPVPMain.PvpAnimator.SetBool("leftAttak", isAttcker);

        StartCoroutine(DelayAttack());
    }

    IEnumerator DelayAttack()
    {
        // Int Random.Range excludes its upper bound, so any PVPUsePropsTypes entry can be picked:
        // indices 0 to 4 for five entries.
        var index = Random.Range(0, PropsCenter.PVPUsePropsTypes.Count);
        var type = PropsCenter.PVPUsePropsTypes[index];

        ChangeCarPropsUIInfo(type);
        yield return new WaitForSeconds(0.5f);
        curDriverAnimator.Play(DriverAnimationState.useitem);

        yield return new WaitForSeconds(0.5f);
        HideCarPropsUIInfo();
        curPVPMain.UsedProps.Attack(type, SelfTF, EnemyPlatform.SelfTF);
        // Damage is fixed here, before the wait: the current kart's AttackNum plus the prop's
        // Effect_PVPDamage, so 12 + 8 = 20.
        var damage = curCarList[curStep].AttackNum + PropsConfig.PropsInfoDic[type].Props_Effect.Effect_PVPDamage;

        // The prop launches about 1 second into the sequence and the hit lands 3 seconds later.
        // PVPProps hides the prop 3.5 seconds after launch, half a second after the hit.
        yield return new WaitForSeconds(3);
        EnemyPlatform.BeAttack(damage);
        curDriverExpression.OnHurtOther(0.5f);
        curDriverAnimator.Play(DriverAnimationState.propshitOther);
    }

    public void BeAttack(int damage)
    {
        PVPUIManager.instance.ShowDamage(damage, isAttcker);
        curPVPMain.CameraShake.Play();
        curDriverExpression.OnGetHurt(0.5f);

        curCarList[curStep].LastLife = curCarList[curStep].CurLife;
        // Defence absorbs damage. If DefendNum exceeds damage the kart still loses 1 life;
        // otherwise it loses damage minus DefendNum. With DefendNum 5, damage 3 costs 1, damage 8
        // costs 3 and damage 5 costs 0.
        if (curCarList[curStep].DefendNum > damage)
        {
            curCarList[curStep].CurLife -= 1;
        }
        else
        {
            curCarList[curStep].CurLife -= (damage - curCarList[curStep].DefendNum);
        }

        // A destroyed kart is clamped to 0 life and flagged. The swap to the next kart is delayed
        // so the change trigger can play first.
        if (curCarList[curStep].CurLife <= 0)
        {
            curCarList[curStep].isDestory = true;
            curCarList[curStep].CurLife = 0;

            StartCoroutine(DelayChangeCar());
        }

        // This refresh runs before DelayChangeCar advances curStep, so it still shows the hit
        // kart, at 0 life if destroyed.
        ChangeCarUIInfo();
    }

    IEnumerator DelayChangeCar()
    {
        if (isAttcker)
        {
            curPVPMain.PvpAnimator.SetTrigger("LeftChange");
        }
        else
        {
            curPVPMain.PvpAnimator.SetTrigger("RightChange");
            
        }

        yield return new WaitForSeconds(0.5f);

        curStep += 1;
        // After the last kart, curStep equals curCarList.Count and the match ends. ChangeCarUIInfo
        // clamps the index, so the UI keeps the last kart.
        if (curStep >= curCarList.Count)
        {
            curPVPMain.EndPVPAttack();
            ChangeCarUIInfo();
            yield break;
        }

        ChangeCar(curCarList[curStep]);
        ChangeCarUIInfo();
    }


	#endregion

    #region UI

    void ChangeCarUIInfo()
    {
        // The clamp keeps the index valid after the final kart. With 3 karts and curStep 3, kart 2
        // is shown while 3 is still passed on as the step.
        var info = curCarList[Mathf.Clamp(curStep,0,curCarList.Count-1)];

        if (isAttcker)
        {
            PVPUIManager.instance.Attacker.SetCurCarInfo(info, curStep, curCarList.Count);
        }
        else
        {

            PVPUIManager.instance.Defender.SetCurCarInfo(info, curStep, curCarList.Count);
        }

    }


    void ChangeCarPropsUIInfo(Props.PropsType type)
    {
        if (isAttcker)
        {
            PVPUIManager.instance.Attacker.SetCurPropsIcon(PropsConfig.PropsInfoDic[type].Props_Icon);
        }
        else
        {
            PVPUIManager.instance.Defender.SetCurPropsIcon(PropsConfig.PropsInfoDic[type].Props_Icon);
        }
       

    }

    void HideCarPropsUIInfo()
    {
        if (isAttcker)
        {
            PVPUIManager.instance.Attacker.SetCurPropsIcon(null);
        }
        else
        {

            PVPUIManager.instance.Defender.SetCurPropsIcon(null);
        }
    }

    public void PVPOver(bool iswin)
    {
        if (iswin)
        {
            curDriverExpression.OnWinTheRace();
            curDriverAnimator.Play(DriverAnimationState.win);
        }
        else
        {
            curDriverExpression.OnLoseTheRace();
            // Int Random.Range excludes its maximum, so the +1 lets sadidle, upset and any enum
            // states between them be chosen.
            curDriverAnimator.Play((DriverAnimationState)Random.Range((int)DriverAnimationState.sadidle, (int)DriverAnimationState.upset + 1));

        }
    }

    #endregion

}
