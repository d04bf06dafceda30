/*
 * Runs a client-side PVP car battle and its result screens. ReceivePVPData builds the attacker
 * from local GameData and the defender from server packets, each with up to four random cars.
 * Start reads these, so it must be called before Start runs; the first access to instance creates
 * the platform prefab. Start loads both platforms and runs a five-second pre-countdown, then
 * attacks alternate every five seconds until the battle countdown calls EndPVPAttack. CommitResult
 * decides the winner from the surviving defender cars and reports to NetRob. Server replies arrive
 * at PremierOverOK or RobOverOK, which show reward boxes; confirming resets time scale and closes
 * the PVP UI. Time.timeScale is global state changed here and by QuickFinish.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DataStyle;
using protocol;
using dataprotocol;

public class PVPCamera : MonoBehaviour
{
    public bool isAttacker = true;
    public Camera mCamera = null;
    public GameObject SelfGO = null;

    public Animation mAnimation = null;

    void Start()
    {
    }

    public void ShakeCamera()
    {
        // Plays the default clip of the assigned Animation, so the shake lives in that clip.
        mAnimation.Play();
    }
}

/// <summary>
///  PVP场景主体
/// </summary>
public class PVPMain : MonoBehaviour
{
    private static PVPMain minstance;

    /// <summary>
    /// The first access instantiates the platform prefab at y -10000 and calls Init; isHaveInstance
    /// checks without creating one.
    /// </summary>
    public static PVPMain instance
    {
        get
        {
            if (minstance == null)
            {
                minstance = Helper.NewGameObject(GameDefine.PVPPlatformPrefab, new Vector3(0, -10000, 0)).GetComponent<PVPMain>();
                minstance.Init();
            }
            return minstance;
        }
    }

    public static bool isHaveInstance
    {
        get
        {
            return minstance != null;
        }
    }
    private PVPUIManager mPVPUIManager;

    private GameData mGameData;
    private SmoonthCamera mSmoonthCamera;

    private long mPVPID = 0;
    public long CurPVPID
    {
        get { return mPVPID; }
    }

    #region 数据
    /// <summary>
    /// Random value per battle, 231 to 1230 because Range's int maximum is exclusive; it is sent
    /// back with the result.
    /// </summary>
    private int TheKEY = 0;
    // 攻击方（玩家）角色数据
    public PVPRoleInfo AttackerInfo = null;
    public List<PVPCarInfo> AttackerCarList = null;
    // 防守方角色数据
    public PVPRoleInfo DefenderInfo = null;
    public List<PVPCarInfo> DefenderCarList = null;
    #endregion

    #region 组件
    // 当前场景的GO和tf
    public GameObject SelfGO = null;
    public Transform SelfTF = null;
    // 场景摄像机，由于要动画，所以用GO和TF封装下
    public Transform CameraTF = null;
    // 相机抖动动画
    public Animation CameraShake = null;
    // 攻击方
    public PVPPlatformLogic AttackerLogic = null;
    // 防守方
    public PVPPlatformLogic DefenderLogic = null;
    // 道具
    public PVPProps UsedProps = null;
    // 碰撞中心
    public Transform Center = null;
    // 碰撞音效
    public AudioSource CenterAudio = null;
    // 战斗动画
    public Animator PvpAnimator = null;
    #endregion

    #region 相关逻辑变量
    // 是否正在进行攻击
    private bool isAttacking = false;
    // 攻击结束
    private bool isAttackOver = false;
    #endregion

    // 初始化
    private void Init()
    {
        // 先将自己移动到0,-10000,5000位置
        SelfTF.position = new Vector3(0, -10000, 5000);
        // 缓存一下UI管理类
        mPVPUIManager = PVPUIManager.instance;
        mGameData = GameData.instance;
        mSmoonthCamera = SmoonthCamera.instance;
        // The smoothing camera follows the collision centre between the two platforms.
        mSmoonthCamera.Target = Center;
    }

    // 启动时，获取战斗双方数据
    private IEnumerator Start()
    {
        // 隐藏车库转台相机镜头
        SelectCarPlatform.instance.CameraLook.SetActive(false);
        // 设置相机
        mSmoonthCamera.SelfTF.parent = CameraTF;
        // Parented under CameraTF with a zeroed local transform, so animations on CameraTF move
        // the view.
        mSmoonthCamera.SelfTF.localPosition = Vector3.zero;
        mSmoonthCamera.SelfTF.localRotation = Quaternion.identity;
        // 打开自己
        mPVPUIManager.OpenSelf();
        #region 开始载入模型动画
        // 载入攻击方车辆模型
        AttackerLogic.Init(AttackerInfo, AttackerCarList);
        // 载入防守方车辆模型
        DefenderLogic.Init(DefenderInfo, DefenderCarList);
        // 开始倒计时
        StartCountdown();
        #endregion

        #region 倒计时结束，进行PVP对战
        // Five seconds matches the five one-second pre-countdown ticks in CountDowning.
        yield return new WaitForSeconds(5f);
        // Raises speed to at least 2x but keeps a higher QuickFinish value such as 4;
        // WaitForSeconds uses scaled time, so rounds then pass faster in real time.
        if (Time.timeScale < 2)
        {
            Time.timeScale = 2;
        }
        StartPVPAttack();
        #endregion
    }

    /// <summary>
    /// 开始倒计时
    /// </summary>
    public void StartCountdown()
    {
        StartCoroutine(CountDowning());
    }

    /// <summary>
    /// 开始PVP对战
    /// </summary>
    public void StartPVPAttack()
    {
        isAttacking = true;
        // 开启攻防循环
        StartCoroutine(Attacking());
    }

    /// <summary>
    /// 结束PVP对战
    /// </summary>
    public void EndPVPAttack()
    {
        isAttacking = false;
        // 出结果之前把倍数先还原
        Time.timeScale = 1f;
        mPVPUIManager.SetSpeedUI(Time.timeScale);
        // Stops Attacking, CountDowning and any delayed PlayAudio on this component; the Music_end
        // coroutine started later by CommitResult is unaffected.
        StopAllCoroutines();
        isAttackOver = true;
        CommitResult();
        // 播放视频
        PluginAgency.Instance.ShowhowInterstitialAds();
    }

    /// <summary>
    /// 等待状态
    /// </summary>
    /// <returns></returns>
    private IEnumerator Attacking()
    {
        // The attacker opens only if its level is at least the defender's; attacker 10 against
        // defender 12 lets the defender strike first. After that, sides alternate every five
        // scaled seconds until isAttacking is false.
        yield return new WaitForEndOfFrame();
        // 攻防判断，先进行自己赛道攻击
        if (AttackerInfo.Level >= DefenderInfo.Level)
        {
            // 如果攻击方等级高于或等于防守方
            AttackerLogic.Attack();
            yield return new WaitForSeconds(5f);
        }
        while (isAttacking)
        {
            // 防守方攻击，如果攻击方在等级上高于防守方，则单数跳循环
            DefenderLogic.Attack();
            yield return new WaitForSeconds(5f);
            if (isAttacking)
            {
                // 如果攻击方在等级上发生改变，则双数跳循环
                AttackerLogic.Attack();
                yield return new WaitForSeconds(5f);
            }
        }
    }
    /// <summary>
    /// 倒计时
    /// </summary>
    /// <returns></returns>
    private IEnumerator CountDowning()
    {
        // Ticks 5 to 1 with false for the pre-battle count, then PVPCountDownTime down to 1 with
        // true, then ends the battle.
        mPVPUIManager.SetCurTime(5, false);
        yield return new WaitForSeconds(1f);
        mPVPUIManager.SetCurTime(4, false);
        yield return new WaitForSeconds(1f);
        mPVPUIManager.SetCurTime(3, false);
        yield return new WaitForSeconds(1f);
        mPVPUIManager.SetCurTime(2, false);
        yield return new WaitForSeconds(1f);
        mPVPUIManager.SetCurTime(1, false);
        yield return new WaitForSeconds(1f);
        int lefttime = GameDefine.PVPCountDownTime;
        while (lefttime > 0)
        {
            mPVPUIManager.SetCurTime(lefttime, true);
            yield return new WaitForSeconds(1f);
            lefttime--;
        }
        EndPVPAttack();
        yield break;
    }

    /// <summary>
    /// 快速结束比赛，先判定是否有钻石，然后再检测是否战斗已结束
    /// </summary>
    public void QuickFinish()
    {
        // 需要判定vip等级
        if (mGameData.Vip > 0)
        {
            // VIP players cycle speed 2 to 4 to 6 to 8 and back to 2; a value of 1 before the
            // battle jumps to 4. After the attack ends, a VIP press changes nothing; non-VIP
            // players get prompt 100282.
            if (!isAttackOver)
            {
                if (Time.timeScale <= 2)
                {
                    Time.timeScale = 4;
                }
                else if (Time.timeScale <= 4)
                {
                    Time.timeScale = 6;
                }
                else if (Time.timeScale <= 6)
                {
                    Time.timeScale = 8;
                }
                else
                {
                    Time.timeScale = 2;
                }
                mPVPUIManager.SetSpeedUI(Time.timeScale);
                Debuger.Log("PVPQuickFinish");
                return;
            }
        }
        else
        {
            UIHelper.PopPromptMessage(100282, TextType.Warn);
        }
    }

    /// <summary>
    /// 播放声音
    /// </summary>
    /// <param name="info"></param>
    public void PlayAudio(SoundType type)
    {
        if (type == SoundType.None)
            return;
        if (GameData.IsSoundON)
        {
            // Reloads the clip only when its name differs from the enum name; CenterAudio must
            // already hold a clip, since its name is read.
            if (!CenterAudio.clip.name.Equals(type.ToString()))
            {
                CenterAudio.clip = MusicManager.GetSound(type);
            }
            CenterAudio.Play();
        }
    }

    /// <summary>
    /// 播放声音
    /// </summary>
    /// <param name="info"></param>
    public IEnumerator PlayAudio(SoundType type, float time)
    {
        // Must be run with StartCoroutine; the delay is only waited out when sound is on.
        if (type == SoundType.None)
            yield break;
        if (GameData.IsSoundON)
        {
            yield return new WaitForSeconds(time);
            if (!CenterAudio.clip.name.Equals(type.ToString()))
            {
                CenterAudio.clip = MusicManager.GetSound(type);
            }
            CenterAudio.Play();
        }
    }

    #region pvp开始方法和结束方法
    // 接受服务器[根据ID]发送对战数据包1，玩家车辆数据
    public void ReceivePVPData(PtIntList srcUserCarList, PtCntUserRoleInfo dstUserRole, PtCntUserCarList dstUserCarList, long PVPID)
    {
        // Both cars and roles are rebuilt on each call, and a fresh TheKEY is drawn.
        mPVPID = PVPID;
        // 取一个key值
        TheKEY = UnityEngine.Random.Range(231, 1231);
        // 初始化攻击方数据，前面的是玩家数据，后面的是机器人数据
        AttackerInfo = new PVPRoleInfo();
        AttackerInfo.UserID = mGameData.UserID;
        AttackerInfo.UserName = mGameData.PlayerName;
        AttackerInfo.Level = mGameData.PlayerLevel;
        AttackerInfo.PhotoName = mGameData.Portrait;
        AttackerInfo.DriverID = mGameData.PlayerRoleID;
        AttackerInfo.HatID = mGameData.PlayerHatID;
        AttackerInfo.isMember = mGameData.IsMember;
        AttackerInfo.isVip = mGameData.Vip > 0;
        // 初始化防守方数据
        DefenderInfo = new PVPRoleInfo();
        DefenderInfo.UserID = dstUserRole.UserID;
        DefenderInfo.UserName = dstUserRole.RoleName;
        DefenderInfo.Level = dstUserRole.Level;
        DefenderInfo.PhotoName = dstUserRole.Icon;
        DefenderInfo.DriverID = dstUserRole.RacingRoleID;
        DefenderInfo.HatID = dstUserRole.HatID;
        // DateTime.Parse throws FormatException if the server string is not a parsable date.
        DefenderInfo.isMember = Helper.IsMember(System.DateTime.Parse(dstUserRole.MemberExpireTime));
        DefenderInfo.isVip = dstUserRole.C_IsVip > 0;
        List<PVPCarInfo> CarTempList = new List<PVPCarInfo>();
        // B车辆数据
        // 循环获取战车
        AttackerCarList = new List<PVPCarInfo>();
        CarShareInfo info;
        foreach (int srcusercardi in srcUserCarList)
        {
            // The dictionary indexer throws KeyNotFoundException for a car ID the player does not
            // own.
            info = mGameData.UserHaveKartWithUserCarIDDic[srcusercardi];
            CarTempList.Add(ConvertCarInfo(info, AttackerInfo, mGameData.HasCarLevelTitle, mGameData.HasCarStarTitle));
        }
        // Picks up to four cars without repeats; six candidates yield four and the rest are
        // dropped, while two candidates yield a two-car list.
        for (int index = 0; index < 4; index++)
        {
            if (CarTempList.Count > 0)
            {
                int rand = UnityEngine.Random.Range(0, CarTempList.Count);
                AttackerCarList.Add(CarTempList[rand]);
                CarTempList.RemoveAt(rand);
            }
        }
        CarTempList.Clear();
        // R车辆数据
        DefenderCarList = new List<PVPCarInfo>();
        foreach (PtCntUserCarInfo info1 in dstUserCarList)
        {
            info = DataConvert.PtCntUserCarInfo2Share(info1);
            CarTempList.Add(ConvertCarInfo(info, DefenderInfo, dstUserRole.C_HasCarLevelTitle, dstUserRole.C_HasCarStarLevelTitle));
        }
        for (int index = 0; index < 4; index++)
        {
            if (CarTempList.Count > 0)
            {
                int rand = UnityEngine.Random.Range(0, CarTempList.Count);
                DefenderCarList.Add(CarTempList[rand]);
                CarTempList.RemoveAt(rand);
            }
        }
        CarTempList.Clear();
    }

    /// <summary>
    /// Stats come from KartConfig with the owner's titles and hat applied; life, attack and defense
    /// are truncated to int.
    /// </summary>
    private PVPCarInfo ConvertCarInfo(CarShareInfo info, PVPRoleInfo owner, int leveltitle, int startitle)
    {
        // The owner's own title and hat bonuses apply.
        KartInfo kart = KartConfig.GetKartInfo(info.RacingCarItemID, info.Level, info.StarLevel, leveltitle, startitle, info.CarEquipDic, info.Color,owner.HatID);
        return new PVPCarInfo()
        {
            UserID = owner.UserID,
            UserCarID = info.UserCarID,
            // 皮肤ID
            ColorID = info.Color,
            // 生命
            MaxLife = (int)kart.Life,
            CurLife = (int)kart.Life,
            LastLife = 0,
            // 战车ID
            CarID = info.RacingCarItemID,
            // 攻击力
            AttackNum = (int)kart.CrashReduceLife,
            // 防御力
            DefendNum = (int)kart.Defense
        };
    }

    /// <summary>
    /// 提交对战结果
    /// </summary>
    public void CommitResult()
    {
        // att counts destroyed defender cars only up to the first survivor: [destroyed, alive,
        // destroyed] gives 1, so 3-1 = 2 is sent, clamped to 1..3.
        bool islose = false;
        int att = 0;
        foreach (PVPCarInfo info in DefenderCarList)
        {
            if (!info.isDestory)
            {
                islose = true;
                break;
            }
            att++;
        }
        MusicManager.instance.StopBackgroud();
        // 如果防守方还有未被摧毁的战车，则代表是攻击失败
        if (islose)
        {
            // 提交结果，战斗结果0为玩家战败，eventID需要先客户端攻击判定后再发包，拿到包后赋值事件ID
            NetRob.instance.RobOrPremierOver(CurPVPID, 0, (byte)Mathf.Clamp(3-att,1,3), TheKEY);
            AttackerLogic.PVPOver(false);
            DefenderLogic.PVPOver(true);
            PvpAnimator.SetTrigger("rightwin");
            PlayAudio(SoundType.Sound_unfinished);
        }
        else
        {
            // On a win, def counts every destroyed attacker car: none gives 3, three or more give
            // 1.
            int def = 0;
            foreach (PVPCarInfo info in AttackerCarList)
            {
                if (info.isDestory)
                {
                    def++;
                }
            }
            // 提交防守失败，战斗结果为1
            NetRob.instance.RobOrPremierOver(CurPVPID, 1, (byte)Mathf.Clamp(3 - def, 1, 3), TheKEY);
            // 结果派发处理
            AttackerLogic.PVPOver(true);
            DefenderLogic.PVPOver(false);
            PvpAnimator.SetTrigger("leftwin");
            PlayAudio(SoundType.Sound_finish);
            // Delayed 3.5 s in scaled time, which EndPVPAttack has already reset to 1.
            StartCoroutine(PlayAudio(SoundType.Music_end, 3.5F));
        }
    }
    #endregion

    /// <summary>
    /// 赛车汽车结算方法
    /// </summary>
    /// <param name="premierID"></param>
    /// <param name="premierResult"></param>
    /// <param name="fightEvaluate"></param>
    /// <param name="awardgold"></param>
    /// <param name="awardexp"></param>
    /// <param name="awardpatch"></param>
    /// <param name="dropgoodslist"></param>
    public void PremierOverOK(long premierID, byte premierResult, byte fightEvaluate,int awardgold, int awardexp, int awardpatch, int changedpremiercup, PtCntUserGoodsList dropgoodslist)
    {
        // Instance wrapper that uses BoxOK as the box callback and fires the end animation; the
        // static version needs no scene.
        SPremierOverOK(premierID, premierResult, fightEvaluate,awardgold, awardexp, awardpatch, changedpremiercup, dropgoodslist, BoxOK);
        PvpAnimator.SetTrigger("end");
    }

    // 赛车静态结算方法
    public static void SPremierOverOK(long premierID, byte premierResult, byte fightEvaluate, int awardgold, int awardexp, int awardpatch, int changedpremiercup, PtCntUserGoodsList dropgoodslist, OnBoxFunc OkFunc)
    {
        Debuger.Log("奖励：金币=" + awardgold + " 经验=" + awardexp + " 零件=" + awardpatch);
        // Result 1 shows the reward box with drops, EXP, parts, gold and cups; other results show
        // a single-button message. Text IDs are 110100 plus the result, e.g. 110101.
        if (premierResult == 1)
        {
            // 胜利
            AwardInfo info = new AwardInfo(DataConvert.PtCntUserGoodsInfoList2C(ref dropgoodslist));
            info.AddSpecialGoods(SpecialGoods.EXP, awardexp);
            info.AddSpecialGoods(SpecialGoods.Patch, awardpatch);
            info.AddSpecialGoods(SpecialGoods.Gold, awardgold);
            info.AddSpecialGoods(SpecialGoods.Cup, changedpremiercup);
            info.SetRatingStars(fightEvaluate);
            UIHelper.OpenMessageBox(OkFunc, info, LanguageConfig.GetText(110100 + premierResult));
        }
        else
        {
            UIHelper.OpenMessageBox(110100 + premierResult, null, OkFunc, MessageBtnType.eMBT_Single, false);
        }
    }

    /// <summary>
    /// 抢劫胜利，转回主城并弹出结算
    /// </summary>
    public void RobOverOK(long robID, byte robResult, byte fightEvaluate,int getGoldBag, int awardgold, int awardexp, int awardpatch, PtCntUserGoodsList dropgoodslist)
    {
        SRobOverOK(robID, robResult, fightEvaluate, getGoldBag, awardgold, awardexp, awardpatch, dropgoodslist, BoxOK);
        PvpAnimator.SetTrigger("end");
    }

    // 抢劫结算方法
    public static void SRobOverOK(long robID, byte robResult, byte fightEvaluate, int getGoldBag, int awardgold, int awardexp, int awardpatch, PtCntUserGoodsList dropgoodslist, OnBoxFunc OkFunc)
    {
        if (robResult == 1)
        {
            // 显示弹出包，包含关闭按钮，播放奖励界面音效
            AwardInfo info = new AwardInfo(DataConvert.PtCntUserGoodsInfoList2C(ref dropgoodslist));
            info.AddSpecialGoods(SpecialGoods.EXP, awardexp);
            info.AddSpecialGoods(SpecialGoods.Patch, awardpatch);
            // The shown gold adds the bag gold to the award, e.g. 200 + 50 = 250.
            info.AddSpecialGoods(SpecialGoods.Gold, getGoldBag + awardgold);
            info.SetRatingStars(fightEvaluate);
            UIHelper.OpenMessageBox(OkFunc, info, LanguageConfig.GetText(110200 + robResult));
        }
        else
        {
            UIHelper.OpenMessageBox(110200 + robResult, null, OkFunc, MessageBtnType.eMBT_Single, false);
        }
    }

    /// <summary>
    /// 包OK回调方法
    /// </summary>
    /// <param name="info"></param>
    public void BoxOK()
    {
        AllOK();
    }

    /// <summary>
    /// 完全确认，且将场景转回主城
    /// </summary>
    public void AllOK()
    {
        // 还原Timecale
        Time.timeScale = 1;
        // Runs after timeScale is back to 1, so the next scene starts at normal speed.
        mPVPUIManager.PVPOver();
    }
}
