/*
 * Boss vehicle that moves along the race waypoints by a fixed step on each physics tick. Init
 * wires a BossControllCar and the BossConfig parts on the same GameObject, then places the boss
 * with RaceMain.StartPosition and marks the waypoints behind it as reached. Damage lowers Life,
 * updates the aim UI's life pips and the animator's HPFloat, and gives a 2 s speed boost. At zero
 * life it ends the race and plays a timed explosion sequence before removing the boss.
 */
using UnityEngine;
using System.Collections;
using DataStyle;

public class BossCarControll : CarControllBase
{
    public BossConfig CurBossConfig;
    public BossControllCar BossController;

    /// <summary>
    /// Extra per-tick movement added by plusSpeed for 2 s after each hit.
    /// </summary>
    private Vector3 mplusSpeed = Vector3.zero;

    public override void Init(int ID)
    {
        this.mMainCamera = Camera.main.transform;
        this.mSelfTF = this.transform;
        mCurSpeed = Vector3.zero;

        mDeltaTime = Time.fixedDeltaTime;

        isGround = false;
        isRaceOver = false;

        // Must run before the positioning below, which reads BossController.LockDistance.
        BossConfigInit(ID);

        LastWayPoint = RaceMain.instance.GetWayPoint(0)[0];
        NextWayPoints = RaceMain.instance.GetWayPoint(1);
        RankValue = 0;
        LapCount = 0;
        ReachPointsDict = new System.Collections.Generic.Dictionary<int, DataStyle.WayPoint>();

        isStartUpdate = true;
        int startindex = 0;
        // StartPosition sets startindex to the boss's starting waypoint index, and the waypoint
        // before it becomes LastWayPoint.
        mSelfTF.position = RaceMain.instance.StartPosition(BossController.LockDistance, ref startindex);
        LastWayPoint = RaceMain.instance.GetWayPoint(startindex - 1)[0];
        NextWayPoints = RaceMain.instance.GetWayPoint(startindex);
        CurNextWayPoint = NextWayPoints[0];
        // Marks waypoints startindex-1 down to 0 as reached. For example, a startindex of 3 adds
        // keys 2, 1 and 0.
        while (startindex-- > 0)
        {
            ReachPointsDict.Add(startindex, RaceMain.instance.GetWayPoint(startindex)[0]);
        }
        mSelfTF.LookAt(NextWayPoints[0].CLinePos);
        // A forward step of one unit per FixedUpdate, in local space.
        mCurSpeed = new Vector3(0, 0, 1);

        CurRaceCarUIInfo = null;
    }

    void BossConfigInit(int ID)
    {
        // The controller is added at runtime, and the base Controller field is pointed at it.
        BossController = this.gameObject.AddComponent<BossControllCar>();
        Controller = BossController;

        CurBossConfig = this.gameObject.GetComponent<BossConfig>();
        Info = CurBossConfig.Info;

        CarAudioCenter = CurBossConfig.CarAudio;
        CarAudioCenter.Init();

        DC = CurBossConfig.Modle;
        DriverExpression = CurBossConfig.CurDriverExpression;

        Life = MaxLife = BossFightConfig.BossInfoDict[ID].Life;

        BossController.MinDistance = BossFightConfig.BossInfoDict[ID].MinDistance;
        BossController.MaxDistance = BossFightConfig.BossInfoDict[ID].MaxDistance;
        BossController.LockDistance = BossFightConfig.BossInfoDict[ID].LockDistance;
        BossController.MinSpeed = BossFightConfig.BossInfoDict[ID].MinSpeed;
        BossController.AtkDistance = BossFightConfig.BossInfoDict[ID].AtkDistance;
        BossController.LockTime = BossFightConfig.BossInfoDict[ID].LockTime;
        BossController.Attack1 = BossFightConfig.BossInfoDict[ID].Attack1;
        BossController.Attack2 = BossFightConfig.BossInfoDict[ID].Attack2;
        BossController.Attack3 = BossFightConfig.BossInfoDict[ID].Attack3;
        // Calls SetUpdateDeltaTime(0.033) on the components of the Info object.
        Info.SendMessage("SetUpdateDeltaTime", 0.033f);

    }

    public override void GameStart(float starttime)
    {
        isGameStart = true;
        StartCoroutine(UpdateWayPoint());
        Controller.NotifyGameStart();
        LapCount++;
        LastLapTime = starttime;
    }

    public override void GameEnd(bool iswin)
    {
        mCurSpeed = Vector3.zero;
        StopAllCoroutines();
        isStartUpdate = false;
        isGameStart = false;
        Controller.NotifyGameEnd();
    }

    public void FixedUpdate()
    {
        if (isGameStart)
        {
            UIInfoUpdate();
            RunUpdate();
        }
    }

    void RunUpdate()
    {
        // Faces the next waypoint after LastWayPoint on each tick, then moves by mCurSpeed plus
        // any hit boost. The step is per fixed tick and is not scaled by time.
        mSelfTF.LookAt(LastWayPoint.Next[0].CenterPos);
        mSelfTF.Translate(this.mCurSpeed + mplusSpeed, Space.Self);
    }
    void UIInfoUpdate()
    {
    }

    public override void StartLookAt(CarControllBase car)
    {

    }

    public override void StartAction(int left, float time)
    {

    }

    public override void ReduceLife(float damage)
    {
        if (isRaceOver)
        {
            return;
        }
        // For example, Life 100 of 400 sends 0.25 to the pips and 0.75 to HPFloat. Negative damage
        // raises Life, which is capped at MaxLife only after these updates. Setting isRaceOver
        // makes all later calls return early.
        Life -= damage;
        StartCoroutine(BossController.CurBossAim.UpdateLife(Life / MaxLife));
        CurBossConfig.BossAnimator.SetFloat("HPFloat", (1 - Life / MaxLife));
        StartCoroutine(plusSpeed());
        if (Life <= 0)
        {
            StartCoroutine(DelayWeed());
            isRaceOver = true;
        }
        else if (Life > MaxLife)
        {
            Life = MaxLife;
        }
    }

    IEnumerator plusSpeed()
    {
        // Each hit sets the boost and starts its own 2 s timer to clear it.
        mplusSpeed = Vector3.forward;
        yield return new WaitForSeconds(2f);
        mplusSpeed = Vector3.zero;
    }

    public override void OtherTriggerProps()
    {

    }


    IEnumerator DelayWeed()
    {
        // The race-over call happens at once. The waits that follow add up to 5 s before WeedCar
        // removes the boss.
        RaceMain.instance.PlayerRaceOver(true, string.Empty, 5);
        CarAudioCenter.PlayDriftSound(SoundType.Sound_bomb_explode);
        yield return new WaitForSeconds(1.2f);
        CarAudioCenter.PlayDriftSound(SoundType.Sound_missile_explode);
        yield return new WaitForSeconds(0.8f);
        UIHelper.PopPromptMessage(100463, TextType.InRaceSucced);
        CarAudioCenter.PlayDriftSound(SoundType.Sound_bomb_explode);
        yield return new WaitForSeconds(1.2f);
        CarAudioCenter.PlayDriftSound(SoundType.Sound_missile_explode);
        yield return new WaitForSeconds(0.8f);
        CarAudioCenter.PlayDriftSound(SoundType.Sound_bomb_explode);
        yield return new WaitForSeconds(1f);
        RaceMain.instance.WeedCar(this.PlayerID);
    }

    IEnumerator LerpToHp(float fromHp, float toHp)
    {
        // Both ends are clamped to the range 0 to 1. Over about 2 s, fromHp moves toward toHp by a
        // growing fraction each frame and is written to HPFloat.
        fromHp = Mathf.Clamp(fromHp, 0, 1);
        toHp = Mathf.Clamp(toHp, 0, 1);
        float time = 2.0f;
        float Maxtime = time;
        while (time > 0)
        {
            yield return new WaitForEndOfFrame();
            time -= Time.deltaTime;
            fromHp += (toHp - fromHp) * (Maxtime - time) / Maxtime;
            CurBossConfig.BossAnimator.SetFloat("HPFloat", fromHp);
        }
    }
}
