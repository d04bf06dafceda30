/*
 * Runs a kart race in Unity. It turns a race description into the settings fields: a career
 * RaceInfo, a Wi-Fi P2PRaceInfo, or the map of a recorded shadow run. It then loads the map,
 * waypoint and mode-specific prefabs, spawns the player, AI, matched, network and boss cars on a
 * starting grid, and drives the countdown, timer, ranking and result reporting. Each start path
 * runs RaceInit, which calls RaceModeInit, StarModeInit and MapInit, then adds the cars, then
 * starts the CountDown coroutine. Cars are tracked by player id in CarControllDict, RankList and,
 * for most starts, CarUIRankDict and RaceScoreDic. Other code reads the waypoint counts, lap scale
 * and race clock through static members, and EndGame and RestartGame tear the cars down and
 * rebuild CarRun.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using dataprotocol;
using DataCenter_GameConfig;
using DataStyle;

public class RaceMain : MonoBehaviour, IRaceMainLogicHandler
{
    private static RaceMain minstance;
    /// <summary>
    /// Lazy accessor that looks for a GameCenter object, falls back to TestGameCenter, and caches
    /// its RaceMain; Awake also sets the cache, so the lookup only runs when the accessor is used
    /// before Awake.
    /// </summary>
    public static RaceMain instance
    {
        get
        {
            if (minstance == null)
            {
                GameObject go = GameObject.Find("GameCenter");
                if (go == null)
                {
                    go = GameObject.Find("TestGameCenter");
                }
                minstance = go.GetComponent<RaceMain>();
            }

            return minstance;
        }
    }

    /// <summary>
    /// The public fields below are defaults for the Inspector; RaceInfoProcessing or the test path
    /// overwrite them before a race.
    /// </summary>
    public int Difficulty = 1;//游戏难度
    public int MapID =1;//游戏地图

    public int AICarCount = 1;//电脑车总数
    public int[] AILevel = new int[1] { 3 };//更改电脑车等级
    public int[] AICarID = new int[1] { 7 };//电脑车ID

    /// <summary>
    /// CurCarCount counts the player plus the AI cars and grows by one when a boss is added.
    /// </summary>
    public int CurCarCount = 1; //当前存活赛车
    public int CurRealCarCount = 1;//当前存赛车数
    public int BossID = -1;//设置

    public int PlayerHatID = 4001;// 设置玩家帽子ID

    public int PlayerCharID = 2001;//设置玩家角色ID
    public int PlayerCarID = 1007;//设置玩家赛车ID
    public int PlayerCarLevel = 1;//玩家赛车等级
    public int PlayerCarStar = 1;//玩家赛车星级
    public int LapCount = 3;//总共跑几圈

    public RaceStarType StarMode = RaceStarType.Rank;//时间达到？名次达到？
    public float RaceTimeLimit = 150;//时间限制
    /// <summary>
    /// Net races store the network InitTime here.
    /// </summary>
    public int  RaceAddTime;//时间奖励
    public int RaceTargetRank = 3;//名次目标
    public float RaceAVGSpeedLimit;//均速目标
    /// <summary>
    /// In LastLifePercent star mode this same field holds the required life percentage.
    /// </summary>
    public float LastTimeLimit = 10f;//最后时限
    public CarControllType PlayerControllMode;//玩家操作方式

    public CarRaceType RaceTypeMode = CarRaceType.Speed;//比赛方式
    public RaceModeType CarRaceMode = RaceModeType.CareerMode;
    [HideInInspector]
    public int PropsModeKey;//试玩随机道具种子

    /// <summary>
    /// Kept so RestartGame can start the same career race again and so RaceInit can read the
    /// restart cost.
    /// </summary>
    private RaceInfo CurRaceInfo;


    public Transform Light;
    public GameObject RaceCarInfoPanel;
    public Transform RaceRoot;

    /// <summary>
    /// Copies a career RaceInfo into the race fields and takes the start pose from the map config.
    /// The player car fields must be set before processingMathAICar runs, because that method
    /// builds the player's KartInfo from them.
    /// </summary>
    public void RaceInfoProcessing(RaceInfo info)
    {
        CurRaceInfo = info;
        Difficulty = info.Difficulty;

        //玩家信息
        PlayerCarID = info.PlayerCarID;
        PlayerCharID = info.PlayerCharID;
        PlayerCarLevel = info.PlayerCarLevel;
        PlayerCarStar = info.PlayerCarStar;
        PlayerHatID = info.PlayerHatID;

        //地图
        MapID = info.MapID;

        //AI
        AICarCount = info.AICarCount;
        AILevel = info.AILevel;
        // For some race modes this also replaces AILevel, overwriting the value copied just above.
        AICarID = processingMathAICar(info);

        BossID = info.BossID;
        // One player car plus the AI cars; a boss is counted later by AddBossCar.
        CurCarCount = 1 + AICarCount;//总共赛车数
        CurRealCarCount = CurCarCount;
        //比赛信息

        LapCount = info.LapCount;

        StarMode = info.StarMode;
        RaceTimeLimit = info.TimeLimit;
        RaceAddTime = info.AddTime;
        RaceAVGSpeedLimit = info.AVGSpeed;
        LastTimeLimit = info.LastTime;

        RaceTargetRank = info.RankLimit;
        RaceTypeMode = info.RaceTypeMode;
        PlayerControllMode = info.PlayerControllMode;
        CarRaceMode = info.RaceMode;
        // Start position and rotation come from the map config here and are set again by MapInit
        // once the map is loaded.
        CarPosion = MapConfig.GetMapInfo(MapID).StartPos;
        mCarRota = MapConfig.GetMapInfo(MapID).StartRota;
    }

    /// <summary>
    /// Picks AI car list positions near the player's top speed. This applies to RaceMode values
    /// above 4 except 6; any other mode returns info.AICarID unchanged. The search stops one past
    /// the first AI kart whose MaxSpeed reaches the player's. Example: AI speeds 100, 120, 140 and
    /// a player speed of 125 give index 3, so each slot gets 2 or 3. If no kart is fast enough,
    /// index ends at AICount.
    /// </summary>
    private int[] processingMathAICar(RaceInfo info)
    {

        if ((int)info.RaceMode > 4 && (int)info.RaceMode != 6)
        {
            int[] intArr = new int[4];

            // Four AI slots, each given a random level from 2 to 4 below; Random.Range on ints
            // excludes the upper bound.
            AILevel = new int[4] { 1, 1, 1, 1 };
            KartInfo info1 = KartConfig.GetKartInfo(PlayerCarID, PlayerCarLevel, PlayerCarStar, 0, 0, null,0,0);
            int index = 0;
            int AICount = KartConfig.AIKartList.Count;
            for (; index < AICount; index++)
            {
                if (KartConfig.AIKartList[index].MaxSpeed >= info1.MaxSpeed)
                {
                    index++;
                    break;
                }
            }

            for (int i=0;i<intArr.Length;i++)
            {
                // The integer Range returns index - 1 or index, never index + 1.
                int num = UnityEngine.Random.Range(index - 1, index + 1);
                if (num > AICount)
                {
                    num = AICount;
                }
                intArr[i] = num;
                AILevel[i] = UnityEngine.Random.Range(2, 5);
            }
            return intArr;
        }

        return info.AICarID;

    }
    /// <summary>
    /// Sets up the race fields for a Wi-Fi race. Every other car is a network player, so AICarCount
    /// is the player count minus one. The star goal is fixed to finishing first, and timers are
    /// zeroed except RaceAddTime, which takes the network InitTime. CurRaceInfo becomes an empty
    /// RaceInfo.
    /// </summary>
    public void RaceInfoProcessing(P2PRaceInfo raceinfo,int playercount,P2PPlayerInfo selfplayer)
    {
        Difficulty = 1;

        CurRaceInfo = new RaceInfo();
        //玩家信息
        PlayerCarID = selfplayer.CarId;
        PlayerCharID = selfplayer.DriverId;
        PlayerHatID = selfplayer.HatID;
        PlayerCarLevel = selfplayer.CarLevel;
        PlayerCarStar = selfplayer.CarStar;

        //手机信息
        PlayerID = selfplayer.ID;
        //地图
        MapID = raceinfo.MapID;
     
        BossID = 0;

        //AI
        AICarCount =playercount - 1;

        CurCarCount = playercount;//总共赛车数
        CurRealCarCount = CurCarCount;
        //比赛信息
        LapCount = raceinfo.LapCount;

        RaceTimeLimit = 0;
        RaceAddTime = 0;
        RaceAVGSpeedLimit = 0;
        LastTimeLimit = 0;

        RaceTargetRank = 1;
        RaceTypeMode = raceinfo.RaceMode;
        RaceAddTime = raceinfo.InitTime;

        StarMode = RaceStarType.Rank;
        PlayerControllMode = GameData.PlayerControllMode;
        
        CarRaceMode = RaceModeType.WiFiRacing;
        CarPosion = MapConfig.GetMapInfo(MapID).StartPos;
        mCarRota = MapConfig.GetMapInfo(MapID).StartRota;
    }

    #region FIELDS
    [HideInInspector]
    public int EachTeamNums;//每队赛车数
    [HideInInspector]
    public int TeamNums;//队伍数
    [HideInInspector]
    public int LeaderUserId;//控制者

    [HideInInspector]
    public int RaceID = 0;

    [HideInInspector]
    public Vector3 CarPosion;
    #region CarPosion
    /// <summary>
    /// Spacing vector between grid slots. CarRight is read from waypoint 0 in RaceInit, and slot n
    /// sits at CarPosion + CarPosOffset * n.
    /// </summary>
    public Vector3 CarPosOffset
    {
        get
        {
            return CarRight * CarOffset;
        }
    }

    [HideInInspector]
    public GameObject CarRun;

    [HideInInspector]
    public GameObject PlayerChar;

    [HideInInspector]
    public CarControllBase PlayerCarControl;
    [HideInInspector]
    public BaseControllCar PlayerControlCar;


    #endregion
    #region MainUI

    [HideInInspector]
    public GameObject PlayUIMainRoot;

    #endregion

    #region Camera
    [HideInInspector]
    public SmoonthCamera MainCamera;


    #endregion

    /// <summary>
    /// Cars ordered from leader to last by position value; SetRankValue keeps the order and
    /// WeedRankUI removes eliminated cars.
    /// </summary>
    [HideInInspector]
    public List<DataStyle.RankValueItem> RankList;
    /// <summary>
    /// Per-car name and photo keyed by player id, filled by AddRankListItem and read when Wi-Fi
    /// scores arrive.
    /// </summary>
    [HideInInspector]
    public Dictionary<int, DataStyle.RaceScoreItem> RaceScoreDic;

    [HideInInspector]
    CountDownScript GOCountDown;


    #endregion
    [HideInInspector]
    LapTipsLogic CurLapTipsLogic;

    /// <summary>
    /// Random-track generator, set only when an EndLess race loads the random map.
    /// </summary>
    public MapRandomSys CurMapRandomSys;
    /// <summary>
    /// Created empty in Awake; nothing in this class reads or fills it.
    /// </summary>
    public Dictionary<string, NpcCarControll> NpcDic;

    /// <summary>
    /// Publishes the singleton before any lazy lookup can run.
    /// </summary>
    void Awake()
    {
        minstance = this;
        NpcDic = new Dictionary<string, NpcCarControll>();
    }

    /// <summary>
    /// Waits half a second for other scene singletons, then caches them once. After that it
    /// prepares a normal CarRun, or in car-test mode waits two more seconds and starts a test race
    /// at once.
    /// </summary>
    IEnumerator Start()
    {
        yield return new WaitForSeconds(0.5f);
        OnlyOnceInit();
        if (!DataInit.CarTest)
        {
            Init();
        }
        else
        {
            yield return new WaitForSeconds(2f);
            TestInit();
        }
    }

    /// <summary>
    /// Caches the UI manager, camera rig, car catalogue, countdown object and managers that the
    /// rest of the class uses without null checks, so it must run before any race starts. It also
    /// removes the Rigidbody from RaceRoot.
    /// </summary>
    void OnlyOnceInit()
    {
        mUIManager = InGameUIManager.instance;

        PlayUIMainRoot = mUIManager.PlayUIPanel.gameObject;

        MainCamera = Camera.main.transform.parent.GetComponent<SmoonthCamera>();


        CarCenter = transform.Find("Cars").GetComponent<CarSelect>();
     
        GOCountDown = (Helper.LoadObject(GameDefine.COUNTDOWN_PATH)).GetComponent<CountDownScript>();
        CurLapTipsLogic = mUIManager.CurLapTipsLogic;
        mScenceMain = ScenceMain.instance;
        mGameData = GameData.instance;

        mRaceDataManager = RaceDataManager.instance;
        Destroy(RaceRoot.GetComponent<Rigidbody>());
    }

    /// <summary>
    /// Builds a fresh inactive-state CarRun from the prefab at the car-select platform and puts the
    /// camera back in its grey menu look. EndGame calls this too, so a new CarRun always exists
    /// between races.
    /// </summary>
    void Init()
    {
        CarRun = (GameObject)Resources.Load(GameDefine.CARRUN_PATH);
        CarRun = (GameObject)Instantiate(CarRun);
        CarRun.name = "CarRun";
        CarRun.transform.parent = RaceRoot;
        CarRun.transform.position = SelectCarPlatform.instance.CarMode.transform.position;
        SelectCarPlatform.instance.CameraLook.SetActive(true);
        MainCamera.ChangePlayerCameraLayer(false);
        MainCamera.PlayerCarCameraObj.SetActive(false);
        MainCamera.CarmeraEffect.SmoothToGray(1, 0.5f);
        CameraParticles.instance.HideAllParticles();
        mUIManager.SetCountDown(string.Empty);
        mUIManager.ShowHideWrongWay(false);
    }
    /// <summary>
    /// Like Init but leaves CarRun unparented and restores normal camera colour; AddPlayerCar later
    /// parents and places it.
    /// </summary>
    void RestartInit()
    {
        CarRun = (GameObject)Resources.Load(GameDefine.CARRUN_PATH);
        CarRun = (GameObject)Instantiate(CarRun);
        CarRun.name = "CarRun";

        MainCamera.PlayerCarCameraObj.SetActive(false);
        MainCamera.CarmeraEffect.ToNormal();
        CameraParticles.instance.HideAllParticles();
        mUIManager.SetCountDown(string.Empty);
        mUIManager.ShowHideWrongWay(false);
    }
    /// <summary>
    /// Test race: an effectively endless lap count and the car count rebuilt from the Inspector's
    /// AICarCount.
    /// </summary>
    void TestInit()
    {
        CarRun = (GameObject)Resources.Load(GameDefine.CARRUN_PATH);
        CarRun = (GameObject)Instantiate(CarRun);
        CarRun.name = "CarRun";

        MainCamera.transform.localEulerAngles = Vector3.zero;
        mUIManager.SetCountDown(string.Empty);
        mUIManager.ShowHideWrongWay(false);
        LapCount = 9999;
        CurCarCount = 1 + AICarCount;
        CurRealCarCount = CurCarCount;
        TestGame();
    }

    /// <summary>
    /// Clears the flag checked by isNetGameStart, so later race-over calls stop sending scores to
    /// the network.
    /// </summary>
    public void WiFiEndGame()
    {
        misNetGameStart = false;
        NetWiFiLogic.Instance.Stop();
    }

    /// <summary>
    /// Prepares a race before any car is added. It resets the rank and UI collections, sets up
    /// mode, star goal and map, and then uses the loaded waypoints. MapInit must run before the
    /// last lines, because it fills the waypoint table and OneLapValue that MapLapValueFen1 and
    /// GetWayPoint(0) rely on.
    /// </summary>
    public void RaceInit()
    {
        SelectCarPlatform.instance.CameraLook.SetActive(false);
        CurLapTipsLogic.Init();
        // At most ten AI cars.
        AICarCount = Mathf.Clamp(AICarCount, 0, 10);
        CarControllDict = new Dictionary<int, CarControllBase>();
        CarUIRankDict = new Dictionary<int, CarUIRankBase>();
        // One extra rank row is made when a boss will join the race.
        mUIManager.UIRankInit(CurCarCount + ((BossID > 0 && RaceTypeMode == CarRaceType.BossFight) ? 1 : 0));
        RankList = new List<DataStyle.RankValueItem>();
        RaceScoreDic = new Dictionary<int, DataStyle.RaceScoreItem>();
        mUIManager.InitRunTimeLable();
        RaceModeInit();
        StarModeInit();
        MapInit();
        if (!DataInit.CarTest)
        {
            mUIManager.SetRestartUsedActionForce(CurRaceInfo.ActionForceCost);
            // Single-lap races hide the lap counter and best lap; races of 99 or more laps hide
            // the lap counter and the distance display.
            if (LapCount == 1)
            {
                mUIManager.LapCountGO.SetActive(false);
                mUIManager.BestTimeGO.SetActive(false);
            }
            else if (LapCount >= 99)
            {
                mUIManager.LapCountGO.SetActive(false);
                mUIManager.RankDistanceGO.SetActive(false);
            }
        }
        else
        {
            mUIManager.BestTimeGO.SetActive(true);
        }
        // Scale from a rank position value to race progress: with 50 waypoints and 3 laps it is
        // 1/150, so a value of 75 shows as 0.5.
        MapLapValueFen1 = 1.0f / (LapCount * OneLapValue);
        CarRun.transform.eulerAngles = GetWayPoint(0)[0].WPTF.eulerAngles;
        // Grid slots are spread along the right-hand direction of waypoint 0.
        CarRight = GetWayPoint(0)[0].WPTF.right;
        MainCamera.Target = GetWayPoint(0)[0].WPTF;
    }

    /// <summary>
    /// Resets the in-race UI to its base visibility; RaceModeInit calls it before each mode's
    /// switch hides or shows parts.
    /// </summary>
    void PlayUIActive()
    {
        PlayUIMainRoot.SetActive(true);
        mUIManager.GamePauseBtn.SetActive(true);
        mUIManager.PlayRightTop.SetActive(true);
        mUIManager.LapCountGO.SetActive(true);
        mUIManager.BestTimeGO.SetActive(false);

        mUIManager.RankDistanceGO.SetActive(true);
        mUIManager.CurrentGO.SetActive(true); ;
        mUIManager.TargetGO.SetActive(true);
        mUIManager.AVGSpeedGO.SetActive(true);
        mUIManager.PlayerUIRankNumGO.SetActive(true);
        mUIManager.LockTargetGO.SetActive(false);
        mUIManager.BossLifeGO.SetActive(false);
        mUIManager.ShowGetPropsIcon(false, string.Empty);
        mUIManager.RefreshPropsUI(false, null, 0);
        mUIManager.ShowHidePropsPanel(false);
        mUIManager.GoldsPanle.SetActive(false);
        mUIManager.AutoDriveArrowTipsGO.SetActive(false);

    }

    /// <summary>
    /// Map and race mode last loaded, compared on the next race so unchanged content is reused
    /// instead of reloaded.
    /// </summary>
    int LastMapID = -1;
    CarRaceType LastCarRaceType = CarRaceType.None;

    /// <summary>
    /// Loads the mode content and map ahead of a race; RaceInit later finds them unchanged and
    /// skips reloading.
    /// </summary>
    public void MapAndRaceModePreproccess(int mapid, CarRaceType racetype)
    {
        MapID = mapid;
        RaceTypeMode = racetype;

        RaceModeInit();
        MapInit();
    }

    /// <summary>
    /// Loads the map, its objects and its waypoints as three prefabs named from MapID, for example
    /// "Map3". It skips everything when MapID equals the last loaded map. MapID 999999 is the value
    /// set by EndLessInit: any old map is dropped but nothing is loaded, so the random track's
    /// waypoints stay in use.
    /// </summary>
    public void MapInit()
    {
        if (MapID == LastMapID)
            return;

        if (Map != null)
        {
            Destroy(Map);
            Destroy(MapObject);
            Destroy(MapWayPoints);
        }

        if (MapID == 999999)
        {
            LastMapID = MapID;
            return;
        }

        Map = (GameObject)Resources.Load(GameDefine.MAP_PATH + "Map" + MapID);
        Map = (GameObject)Instantiate(Map);
        MapObject = (GameObject)Resources.Load(GameDefine.MAP_OBJECT_PATH + "MapObject" + MapID);
        MapObject = (GameObject)Instantiate(MapObject);
        MapWayPoints = (GameObject)Resources.Load(GameDefine.MAP_WAYPOINTS_PATH + "MapWayPoints" + MapID);
        MapWayPoints = (GameObject)Instantiate(MapWayPoints);
        WayPointsInit();
        CarPosion = MapConfig.GetMapInfo(MapID).StartPos;
        mCarRota = MapConfig.GetMapInfo(MapID).StartRota;
        LastMapID = MapID;

        mUIManager.SetPauseMapInfo(MapID);
    }
    /// <summary>
    /// Toggles all three map objects together, following Map's current active state.
    /// </summary>
    public void InActiveMap()
    {
        if (Map.activeSelf)
        {
            Map.SetActive(false);
            MapObject.SetActive(false);
            MapWayPoints.SetActive(false);

        }
        else
        {
            Map.SetActive(true);
            MapObject.SetActive(true);
            MapWayPoints.SetActive(true);
        }
    }

    /// <summary>
    /// Sets up mode-specific content. For the same mode on the same map, it only resets that mode's
    /// props, obstacles, boosts or random track and returns. Otherwise it destroys the previous
    /// mode's objects, creates the mode manager, resets the UI and shows the pieces the new mode
    /// needs.
    /// </summary>
    void RaceModeInit()
    {
        if (LastCarRaceType == RaceTypeMode && LastMapID == MapID)
        {
            Debuger.Log("LastCarRaceType==RaceTypeMode");
            switch (LastCarRaceType)
            {

                case CarRaceType.Survival:
                case CarRaceType.Confused:
				case CarRaceType.BossFight:
                    case CarRaceType.FirstRace:
				case CarRaceType.PracticeRacing1:
                    mUIManager.ShowGetPropsIcon(false, string.Empty);
                    mUIManager.RefreshPropsUI(false, null, 0);
                    mScenceMain.ClearProps();
                    break;
                case CarRaceType.EndLess:
                    CurMapRandomSys.Init();
                    break;
                case CarRaceType.Obstacle:
                    Destroy(MapObstacle);
                    ObstacleInit();
                    break;
                case CarRaceType.PlusSpeed:
                    Destroy(MapPlusSpeed);
                    PlusSpeedInit();
                    break;
            }
			return;
        }

        // Leaving the previous mode: its spawned objects are destroyed before the new mode's are
        // built.
        switch (LastCarRaceType)
        {
            case CarRaceType.Survival:
            case CarRaceType.Confused:
            case CarRaceType.BossFight:
                   case CarRaceType.FirstRace:
            case CarRaceType.PracticeRacing1:
            mScenceMain.ClearProps();
                Destroy(MapProps);
                break;
            case CarRaceType.Obstacle:
                Destroy(MapObstacle);
                break;
            case CarRaceType.PlusSpeed:

                Destroy(MapPlusSpeed);
                break;
            case CarRaceType.EndLess:
                // The random track object holds the endless waypoints, so both are destroyed.
                Destroy(CurMapRandomSys.gameObject);
                Destroy(MapWayPoints);
                break;

        }



        RaceModeManager.New(RaceTypeMode);
        Debuger.Log("RaceTypeMode=" + RaceTypeMode);
        LastCarRaceType = RaceTypeMode;
        PlayUIActive();
        switch (RaceTypeMode)
        {
            case CarRaceType.Survival:
                SurvialInit();
                mUIManager.ShowHidePropsPanel(true);
                break;
            case CarRaceType.Confused:
                PropsInit();
                mUIManager.ShowHidePropsPanel(true);
                mUIManager.AVGSpeedGO.SetActive(false);
                mUIManager.CurrentGO.SetActive(false);
                mUIManager.AutoDriveToggle.gameObject.SetActive(true);
                break;
            case CarRaceType.Obstacle:
                ObstacleInit();
                break;
            case CarRaceType.PlusSpeed:
                mUIManager.CurrentGO.SetActive(false);
                mUIManager.AVGSpeedGO.SetActive(false);
                mUIManager.PlayerUIRankNumGO.SetActive(false);
                PlusSpeedInit();
                mUIManager.AutoDriveToggle.gameObject.SetActive(true);
                break;
            case CarRaceType.AvgSpeed:
                mUIManager.CurrentGO.SetActive(false);
                mUIManager.PlayerUIRankNumGO.SetActive(false);
                mUIManager.AutoDriveToggle.gameObject.SetActive(true);

                break;
            case CarRaceType.DriverExam:
                break;
            case CarRaceType.Speed:
                mUIManager.AVGSpeedGO.SetActive(false);
                // In Speed mode the current-time label is kept only when the star goal is
                // time-based.
                if (StarMode != RaceStarType.Time)
                    mUIManager.CurrentGO.SetActive(false);
                mUIManager.AutoDriveToggle.gameObject.SetActive(true);
                break;
            case CarRaceType.Weed:
                mUIManager.AVGSpeedGO.SetActive(false);
                mUIManager.SetCurTimeLable(string.Empty);
                mUIManager.AutoDriveToggle.gameObject.SetActive(true);
                break;
            case CarRaceType.BossFight:
                BossFInit();
                mUIManager.BossLifeGO.SetActive(true);
                mUIManager.TargetGO.SetActive(true);
                mUIManager.LockTargetGO.SetActive(true);

                mUIManager.AVGSpeedGO.SetActive(false);
                mUIManager.ShowHidePropsPanel(true);
                mUIManager.RankDistanceGO.SetActive(false);
                mUIManager.CurrentGO.SetActive(false);
                mUIManager.LockLable.text = Helper.ConvertReplaceString(LanguageConfig.GetText(100904), BossFightConfig.BossInfoDict[BossID].LockDistance.ToString());
                mUIManager.AutoDriveToggle.gameObject.SetActive(true);

                break;
            case CarRaceType.EndLess:
                mUIManager.GoldsPanle.SetActive(true);
                mUIManager.GoldsCount.text = "0";
                EndLessInit();
                break;
            case CarRaceType.FirstRace:
			case CarRaceType.PracticeRacing1:
			mUIManager.ShowHidePropsPanel(true);
                // Right-top UI is shown only once the new-player guide step is at least 1.
                mUIManager.PlayRightTop.SetActive(mGameData.NewGuidePos >= 1);
                mUIManager.TargetGO.SetActive(false);
                mUIManager.CurrentGO.SetActive(false);
                mUIManager.AVGSpeedGO.SetActive(false);
                break;
			case CarRaceType.PracticeRacing2:
			case CarRaceType.PracticeRacing3:
                mUIManager.PlayRightTop.SetActive(true);
                mUIManager.TargetGO.SetActive(false);
                mUIManager.CurrentGO.SetActive(false);
                mUIManager.AVGSpeedGO.SetActive(false);
                break;
                case CarRaceType.LimitTime:
                mUIManager.AVGSpeedGO.SetActive(false);
                mUIManager.PlayerUIRankNumGO.SetActive(false);
                mUIManager.AutoDriveToggle.gameObject.SetActive(true);
                break;
        }
        // Runs after the mode switch so that these race modes always hide the auto-drive toggle,
        // whatever the mode switch set.
        switch (CarRaceMode)
        {
            case DataStyle.RaceModeType.PracticeRacing1:
            case DataStyle.RaceModeType.PracticeRacing2:
            case DataStyle.RaceModeType.PracticeRacing3:
            case RaceModeType.DailyBossFight:
                mUIManager.AutoDriveToggle.gameObject.SetActive(false);
                break;

        }
    }
    /// <summary>
    /// Writes the star goal label, formatting the limit that matches StarMode; types not listed
    /// leave the label as it was.
    /// </summary>
    public void StarModeInit()
    {
        switch (StarMode)
        {
            case RaceStarType.Time:
                mUIManager.SetRaceTargetLable(Helper.FloatToSpeedTime(RaceTimeLimit));
                break;
            case RaceStarType.Rank:
                mUIManager.SetRaceTargetLable(Helper.ConvertReplaceString(LanguageConfig.GetText(100901), RaceTargetRank.ToString()));
                break;
            case RaceStarType.AvgSpeed:
                mUIManager.SetRaceTargetLable(RaceAVGSpeedLimit.ToString() + "km/h");
                break;
            case RaceStarType.LastTime:
                mUIManager.SetRaceTargetLable(Helper.ConvertReplaceString(LanguageConfig.GetText(100903), LastTimeLimit.ToString())); ;
                break;
            case RaceStarType.LastLifePercent:
                mUIManager.SetRaceTargetLable(Helper.ConvertReplaceString(LanguageConfig.GetText(100905), LastTimeLimit.ToString()));
                break;
        }
    }

    /// <summary>
    /// Limits prop types to the normal set, clears props, and loads this map's prop layout.
    /// </summary>
    void PropsInit()
    {
        PropsCenter.MaskTypesInit(PropsCenter.NormalPropsTypes);
        PropsCenter.Clear();
        MapProps = (GameObject)Resources.Load(GameDefine.MAP_PROPS_PATH + "MapProps" + MapID);
        MapProps = (GameObject)Instantiate(MapProps);
    }

    /// <summary>
    /// Same prop types as PropsInit but with the map's survival layout.
    /// </summary>
    void SurvialInit()
    {
        PropsCenter.MaskTypesInit(PropsCenter.NormalPropsTypes);
        PropsCenter.Clear();
        MapProps = (GameObject)Resources.Load(GameDefine.MAP_SURVIVAL_PATH + "MapSurvival" + MapID);
        MapProps = (GameObject)Instantiate(MapProps);
    }
    /// <summary>
    /// Boss fights allow the boss-fight prop types and reuse the survival layout.
    /// </summary>
    void BossFInit()
    {

        PropsCenter.UseTypesInit(PropsCenter.FightBossUseTypes);
        PropsCenter.Clear();
        MapProps = (GameObject)Resources.Load(GameDefine.MAP_SURVIVAL_PATH + "MapSurvival" + MapID);
        MapProps = (GameObject)Instantiate(MapProps);
    }

    /// <summary>
    /// Obstacle and speed-boost layouts are chosen by map and difficulty, for example
    /// "MapObstacle3_2".
    /// </summary>
    void ObstacleInit()
    {
        MapObstacle = (GameObject)Resources.Load(GameDefine.MAP_OBSTACLE_PATH + "MapObstacle" + MapID + "_" + Difficulty);
        MapObstacle = (GameObject)Instantiate(MapObstacle);
    }

    void PlusSpeedInit()
    {
        MapPlusSpeed = (GameObject)Resources.Load(GameDefine.MAP_PLUSSPEED_PATH + "MapPlusSpeed" + MapID + "_" + Difficulty);
        MapPlusSpeed = (GameObject)Instantiate(MapPlusSpeed);
    }

    /// <summary>
    /// Replaces the fixed map with a generated random track. MapID is set to 999999 so a later
    /// MapInit loads nothing. The waypoint table, counts and lap scale are rebuilt from the
    /// generator, and the start is three units ahead of waypoint 0. Map is then cleared, so MapInit
    /// cannot destroy the track; RaceModeInit destroys it through CurMapRandomSys.
    /// </summary>
    void EndLessInit()
    {
        MapID = 999999;
        LapCount = 999999;
        if (Map != null)
        {
            Destroy(Map);
            Destroy(MapObject);
            Destroy(MapWayPoints);
        }

        Map = (GameObject)Resources.Load(GameDefine.MAP_RANDOMTRACK_PATH + "RandomMap");
        Map = (GameObject)Instantiate(Map);
        CurMapRandomSys = Map.GetComponent<MapRandomSys>();
        CurMapRandomSys.Init();
        CurMapRandomSys.WayPointsInit(out MapWayPointDict);
        mMaxWayPoints = MapWayPointDict.Count;
        Debuger.Log("MapWayPointDict.Count=" + MapWayPointDict.Count);
        OneLapValue = MaxWayPoints;
        mMaxWayPointID = MaxWayPoints - 1;
        MapLapValueFen1 = 1.0f / (LapCount * OneLapValue);
        CarPosion = MapWayPointDict[0][0].position + MapWayPointDict[0][0].WPTF.forward * 3;
        mCarRota = MapWayPointDict[0][0].WPTF.eulerAngles;

        Map = null;
    }

    #region MapsAbount
    /// <summary>
    /// Car controllers and rank UI rows keyed by player id, rebuilt by RaceInit for each race.
    /// </summary>
    public Dictionary<int, CarControllBase> CarControllDict;
    public Dictionary<int, CarUIRankBase> CarUIRankDict;
    /// <summary>
    /// Waypoint id to all waypoints sharing that id.
    /// </summary>
    public Dictionary<int, List<WayPoint>> MapWayPointDict;
    public Dictionary<int, float> MapWayPointLengthFen1Dict;

    /// <summary>
    /// Static lap scale, computed in RaceInit and EndLessInit from LapCount and OneLapValue.
    /// </summary>
    public static float MapLapValueFen1;
    private bool misNetGameStart = false;
    public bool isNetGameStart
    {
        get
        {
            return misNetGameStart;
        }
    }
    GameObject Map;
    GameObject MapObject;
    GameObject MapWayPoints;

    GameObject MapProps;
    GameObject MapObstacle;
    GameObject MapPlusSpeed;


    public static int MaxWayPoints
    {
        get { return mMaxWayPoints; }
    }

    Vector3 mCarRota;
    public Vector3 CarRota
    {
        get { return mCarRota; }
    }
    static int mMaxWayPoints;
    static int mMaxWayPointID;
    /// <summary>
    /// Position value of one lap; WayPointsInit and EndLessInit set it to the waypoint count,
    /// replacing this starting value.
    /// </summary>
    static int mOneLapValue = 1000000;
    public static int OneLapValue
    {
        get { return mOneLapValue; }
        set
        {
            mOneLapValue = value;

        }
    }
    static int mOnePointsValue = 1000;
    public static int OnePointsValue
    {
        get { return mOnePointsValue; }
    }
    #region RoadMesh

    /// <summary>
    /// Reads waypoint info from every child of the waypoint object and groups it by id, since
    /// several waypoints can share an id. The highest id plus one becomes the count and the lap
    /// value, so ids 0 to 49 give 50.
    /// </summary>
    public void WayPointsInit()
    {

        mMaxWayPoints = 0;
        mMaxWayPointID = 0;
        List<Transform> WayPointsDict = Helper.GetChildTFList(MapWayPoints); ;
        MapWayPointDict = new Dictionary<int, List<WayPoint>>();
        WayPoint item;
        int EachListCount = WayPointsDict.Count;
        for (int i = 0; i < EachListCount; i++)
        {
            item = WayPointsDict[i].GetComponent<WayPointBehave>().GetWayPointInfo();
            if (!MapWayPointDict.ContainsKey(item.id))
            {
                MapWayPointDict.Add(item.id, new List<WayPoint>());
            }
            MapWayPointDict[item.id].Add(item);
            if (item.id > mMaxWayPointID)
            {
                mMaxWayPointID = item.id;
            }
        }

        mMaxWayPoints = mMaxWayPointID + 1;
        OneLapValue = mMaxWayPoints;

    }


    /// <summary>
    /// Returns the waypoints for an id, wrapping past the last id to 0 and below 0 to the last id.
    /// A missing id is replaced by the next id up, or with forwardFind false by the next one down,
    /// again with wrapping. The forward branch drops the flag, but the default is also true.
    /// </summary>
    public List<WayPoint> GetWayPoint(int id, bool forwardFind = true)
    {
        if (id > mMaxWayPointID)
        {
            id = 0;
        }
        if (id < 0)
        {
            id = mMaxWayPointID;
        }
        if (!MapWayPointDict.ContainsKey(id))
        {
            if (forwardFind)
                return GetWayPoint(++id);
            return GetWayPoint(--id, forwardFind);
        }

        return MapWayPointDict[id];
    }




    #endregion


    #endregion

    #region CarConfig

    CarSelect CarCenter;

    public InGameUIManager mUIManager;
    private ScenceMain mScenceMain;
    private GameData mGameData;
    private RaceDataManager mRaceDataManager;

    public int PlayerID;
    #endregion

    #region Position

    float CarOffset = 2.5f;
    Vector3 CarRight;

    /// <summary>
    /// Finds the point reached after walking dis along the waypoint centre line from waypoint 0.
    /// nextid is set to the number of segments walked. Example: segments 10 and 10 with dis 15 give
    /// the midpoint of the second segment and nextid 2. With dis of zero or less the result is
    /// waypoint 1 and nextid 0.
    /// </summary>
    public Vector3 StartPosition(float dis, ref int nextid)
    {
        Vector3 Pos = GetWayPoint(1)[0].CLinePos;

        int ChildCount = 0;
        while (dis > 0)
        {
            float dis2 = Vector3.Distance(GetWayPoint(ChildCount)[0].CLinePos, GetWayPoint(ChildCount + 1)[0].CLinePos);
            if (dis2 > dis)
            {
                Pos = GetWayPoint(ChildCount)[0].CLinePos + (GetWayPoint(ChildCount + 1)[0].CLinePos - GetWayPoint(ChildCount)[0].CLinePos) * dis / dis2;
            }
            dis -= dis2;
            ChildCount++;
        }

        nextid = ChildCount;
        Debuger.Log("nextid=" + nextid);
        return Pos;
    }
    #endregion
    private bool isUsingRank = false;
    /// <summary>
    /// Writes a car's position value and moves it at most one place up RankList per call, so a long
    /// overtake spreads over several updates. Returns the car's 1-based rank. The isUsingRank flag
    /// blocks a nested call from changing the list mid-walk; then, or when the id is absent,
    /// curRank comes back unchanged.
    /// </summary>
    public int SetRankValue(int playerid, float posvalue, int curRank)
    {
        if (!isUsingRank)
        {
            isUsingRank = true;
            for (int i = 0; i < RankList.Count; i++)
            {
                if (RankList[i].id == playerid)
                {
                    RankList[i].Value = posvalue;
                    bool hasUI = CarUIRankDict.ContainsKey(playerid);
                    if (i > 0)
                    {
                        if (posvalue > RankList[i - 1].Value)
                        {
                            // Swap with the car ahead: the moving car's new 1-based rank is i, and
                            // it starts looking at the car it passed.
                            DataStyle.RankValueItem temp = RankList[i];
                            RankList.RemoveAt(i);
                            RankList.Insert(i - 1, temp);
                            RankList[i - 1].Rank = i - 1;
                            RankList[i].Rank =i;
                            if (hasUI) CarUIRankDict[playerid].SetRankNum(i);
                            CarControllDict[playerid].StartLookAt(CarControllDict[RankList[i].id]);
                            if (hasUI) CarUIRankDict[playerid].SetRankValue(posvalue * MapLapValueFen1);
                            curRank = i;
                            break;
                        }

                    }
                    if (hasUI) CarUIRankDict[playerid].SetRankNum(i + 1);
                    if (hasUI) CarUIRankDict[playerid].SetRankValue(posvalue * MapLapValueFen1);
                    curRank = i + 1;
                    break;
                }

            }

            isUsingRank = false;

        }

        return curRank;
    }

    /// <summary>
    /// Adds a car to the end of RankList with a 1-based rank of count plus one, and a matching
    /// score entry. A repeated id makes the dictionary add fail.
    /// </summary>
    public DataStyle.RankValueItem AddRankListItem(int id, string name, Transform cartf, bool isplayer = false, string photo = null)
    {
        DataStyle.RankValueItem temp = new DataStyle.RankValueItem();
        temp.id = id;
        temp.Name = name;
        temp.Value = 0;
        temp.Rank = RankList.Count + 1;
        temp.CarTF = cartf;

        temp.isPlayer = isplayer;
        Debuger.Log("Ranklist Add " + temp.Name + "  " + temp.id);
        RankList.Add(temp);
        DataStyle.RaceScoreItem temp2 = new DataStyle.RaceScoreItem();
        temp2.ID = id;
        temp2.Name = name;
        temp2.Photo = photo;
        RaceScoreDic.Add(id, temp2);
        return temp;
    }

    #region Race

    /// <summary>
    /// Starts a Wi-Fi race. Remote players get the grid slot and controller key of their index in
    /// Players; the local player is keyed by its own ID. The list entry for self is found by
    /// comparing endpoints, and each player record gets its controller before PlayerManager
    /// receives it.
    /// </summary>
    public void StartNetGame(P2PPlayerInfo selfinfo, List<P2PPlayerInfo> Players, P2PRaceInfo raceInfo)
    {
        int playercount = Players.Count;
        Debuger.Log("Players=" + playercount);
        RaceInfoProcessing(raceInfo, playercount, selfinfo);
        RaceInit();
        Debuger.Log(selfinfo.Ep);
        for (int i = 0; i < playercount; i++)
        {
            if (!Players[i].Ep.Equals(selfinfo.Ep))
            {
                Debuger.Log(Players[i].Ep);
                AddNetCar(i, Players[i]);
                Players[i].CarControll = CarControllDict[i];
            }
        }
        AddPlayerCar(selfinfo.ID, selfinfo.Name, selfinfo.PhotoName);
        selfinfo.CarControll = CarControllDict[selfinfo.ID];
        Singleton<PlayerManager>.Instance.AddPlayers(Players);
        Singleton<PlayerManager>.Instance.AddPlayer(selfinfo);
        misNetGameStart = true;
        MainCamera.SetTarget(CarRun.transform.FindChild("CameraLook"));
        GOCountDown.CountDownInit();
        StartCoroutine(CountDown());
        CarRun.SetActive(true);
        mScenceMain.OnWiFiRaceStart();
    }

    /// <summary>
    /// Starts a race from the scene's RaceInfo. The player gets a random grid slot from 0 to
    /// AICarCount, and AI cars fill the others. order counts only AI cars, so AICarCount 3 with
    /// PlayerID 2 puts AI in slots 0, 1, 3 with orders 0, 1, 2. AI car ids are 1001 plus a random
    /// catalogue position.
    /// </summary>
    public void StartGame()
    {
        mUIManager.GamePauseBtn.SetActive(false);
        RaceInfoProcessing(mScenceMain.GetRaceInfo());
        CarRun.SetActive(true);
        RaceInit();
        PlayerID = UnityEngine.Random.Range(0, AICarCount + 1);
        int order = 0;
        for (int i = 0; i <= AICarCount; i++)
        {
            if (i != PlayerID)
            {
                AddOneAICar(order++, i, UnityEngine.Random.Range(0, CarCenter.CarCount) + 1001);
            }
        }
        MainCamera.Target = CarRun.transform.FindChild("CameraLook");
        AddPlayerCar(PlayerID);
        AddBossCar(BossID);
        StartCoroutine(CountDown());
        mUIManager.PlayUIPanel.gameObject.SetActive(true);
    }

    /// <summary>
    /// Same flow as StartGame but keeps the fields already set by TestInit instead of reading a
    /// RaceInfo.
    /// </summary>
    public void TestGame()
    {
        mUIManager.GamePauseBtn.SetActive(false);
        RaceInit();
        CarRun.SetActive(true);
        PlayerID = UnityEngine.Random.Range(0, AICarCount + 1);
        int order = 0;
        for (int i = 0; i <= AICarCount; i++)
        {
            if (i != PlayerID)
            {
                AddOneAICar(order++, i, UnityEngine.Random.Range(0, CarCenter.CarCount) + 1001);
            }
        }
        MainCamera.Target = CarRun.transform.FindChild("CameraLook");
        AddPlayerCar(PlayerID);
        AddBossCar(BossID);
        StartCoroutine(CountDown());
        mUIManager.PlayUIPanel.gameObject.SetActive(true);
    }

    /// <summary>
    /// Races the player against a recorded shadow car. The shadow uses key 0 and sits AICarCount
    /// slots to the side, and the player uses key 1 at CarPosion. No rank UI rows or score entries
    /// are created for either car.
    /// </summary>
    public void ShadowStartGame()
    {
        PlayCarRace.instance.Read();
        RaceInfoProcessing(PlayCarRace.instance.Map);
        RaceInit();
        CarRun.transform.position = CarPosion;
        DataStyle.RankValueItem item;
        GameObject ShadowCar = (GameObject)Instantiate(CarRun);
        ShadowCar.name = "ShadowCar";
        ShadowCar.tag = "ShadowCar";
        ShadowCar.transform.position = CarPosion + CarRight * CarOffset * (float)AICarCount;
        CarControllBase cc = ShadowCar.AddComponent<ShadowCarControll>();
        cc.CarID = PlayerCarID;
        cc.PlayerID = 0;
        cc.WhoControll = CarControllType.ShadowCar;
        cc.Init(null, null);
        cc.RefreshCarMode();
        CarControllDict.Add(cc.PlayerID, cc);
        item = new DataStyle.RankValueItem();
        item.id = 0;
        item.Name = "ShadowCar";
        item.Value = 0;
        item.CarTF = ShadowCar.transform;
        RankList.Add(item);
        MainCamera.Target = CarRun.transform.FindChild("CameraLook");
        PlayerCarControl = CarRun.AddComponent<PlayerCarControll>();
        PlayerCarControl.WhoControll = PlayerControllMode;
        PlayerCarControl.PlayerID = 1;
        PlayerCarControl.CarID = PlayerCarID;
        PlayerCarControl.Init(null, null);
        PlayerCarControl.RefreshCarMode();
        PlayerControlCar = PlayerCarControl.Controller;
        CarControllDict.Add(PlayerCarControl.PlayerID, PlayerCarControl);
        item = new DataStyle.RankValueItem();
        item.id = 1;
        item.Name = "PlayerCar";
        item.Value = 0;
        item.CarTF = CarRun.transform;
        RankList.Add(item);
        StartCoroutine(CountDown());
        CarRun.SetActive(true);
    }

    /// <summary>
    /// Waits one second before starting a career race.
    /// </summary>
    public IEnumerator StartCareerGame(RaceInfo info)
    {
        yield return new WaitForSeconds(1f);
        ToStartCareerGame(info);
    }

    /// <summary>
    /// Starts a career race. Each AI slot is filled from the next matched opponent info; when none
    /// is left, a random AI car is used. The player is added after the opponents so they take the
    /// first AI rank rows. Auto-drive is checked and the mode manager's pre-race coroutine starts.
    /// </summary>
    public void ToStartCareerGame(RaceInfo info)
    {
        RaceInfoProcessing(info);
        RaceInit();
        PlayerID = UnityEngine.Random.Range(0, AICarCount + 1);
        int order = 0;
        for (int i = 0; i <= AICarCount; i++)
        {
            if (i != PlayerID)
            {
                CntUserMatchableInfo machinfo = mRaceDataManager.NextMatchableInfo;
                if (machinfo != null)
                {
                    AddOneMachCar(order++, i, machinfo);
                }
                else
                {
                    Debuger.Log("没有匹配到玩家赛车！！！！！");
                    AddOneAICar(order++, i, UnityEngine.Random.Range(0, CarCenter.CarCount) + 1001);
                }
            }
        }
        AddPlayerCar(PlayerID, mGameData.PlayerName, mGameData.Portrait);
        MainCamera.SetTarget(CarRun.transform.FindChild("CameraLook"));
        AddBossCar(BossID);
        GOCountDown.CountDownInit();
        StartCoroutine(CountDown());
        CarRun.SetActive(true);
        mScenceMain.OnRaceStart();
        CheckifAutoDrive();
        StartCoroutine(RaceModeManager.instance.WillStartRace());
    }

    /// <summary>
    /// Turns auto-drive on at start only when the toggle is visible for this mode and the global
    /// auto-drive setting is on.
    /// </summary>
    void CheckifAutoDrive()
    {
        if (mUIManager.AutoDriveToggle.gameObject.activeSelf && GameDefine.isAutoDrive)
        {
            mUIManager.AutoDriveToggle.value = true;
            StartCoroutine(CheckAutoDrive());
        }
    }

    /// <summary>
    /// Ends the race and returns to the menu state. Init builds a new CarRun right after the old
    /// one is destroyed; PlayerCarControl still points at the old controller for the race-over
    /// check. An unfinished race is reported as a forced quit. All controllers, coroutines and the
    /// time scale are reset.
    /// </summary>
    public void EndGame()
    {
        RaceModeManager.instance.EndRun();
        if (CarRun != null)
        {
            Destroy(CarRun);
            CarRun = null;
        }
        Init();
        if (!PlayerCarControl.isRaceOver)
        {
            mScenceMain.ForceQuitRace();
        }
        if (isNetGameStart)
        {
            WiFiEndGame();
        }
        Dictionary<int, CarControllBase>.Enumerator cense = CarControllDict.GetEnumerator();
        while (cense.MoveNext())
        {
            cense.Current.Value.ToDestroy();
        }
        CarControllDict.Clear();
        CarUIRankDict.Clear();
        StopAllCoroutines();
        Time.timeScale = 1f;
        PlayerCarControl = null;
        PlayerControlCar = null;
        Resources.UnloadUnusedAssets();
        mUIManager.WarnPrompt.SetActive(false);
        mUIManager.PropsIcon.gameObject.SetActive(false);
        mUIManager.GamePausePanle.SetActive(false);
        mUIManager.CloseRaceSettlementPanel();
        mUIManager.FirstRace.CloseAll();
        mUIManager.ChangeAutoDriveToggle(false);
        mUIManager.GamePauseBtn.SetActive(true);
        GOCountDown.EndCountDown();
    }

    /// <summary>
    /// Tears the race down like EndGame, without the forced-quit report, and starts a career race
    /// again from the stored CurRaceInfo.
    /// </summary>
    public void RestartGame()
    {
        mUIManager.GamePausePanle.SetActive(false);
        mUIManager.PlayUIPanel.gameObject.SetActive(true);
        RaceModeManager.instance.EndRun();
        if (CarRun != null)
        {
            Destroy(CarRun);
            CarRun = null;
        }
        RestartInit();
        if (isNetGameStart)
        {
            WiFiEndGame();
        }
        Dictionary<int, CarControllBase>.Enumerator cense = CarControllDict.GetEnumerator();
        while (cense.MoveNext())
        {
            cense.Current.Value.ToDestroy();
        }
        CarControllDict.Clear();
        CarUIRankDict.Clear();
        StopAllCoroutines();
        Resources.UnloadUnusedAssets();
        Time.timeScale = 1f;
        PlayerCarControl = null;
        PlayerControlCar = null;
        ToStartCareerGame(CurRaceInfo);
    }

    public SkidMarkControll GetSkideMarkControll()
    {
        return transform.FindChild("CarSkidMarks").GetComponent<SkidMarkControll>();
    }

    /// <summary>
    /// Clones a car from the catalogue; when a name object is given, a clone of it named "Name" is
    /// attached as a child.
    /// </summary>
    public GameObject GetCar(int id, GameObject name = null)
    {
        GameObject go = (GameObject)Instantiate(CarCenter.GetCar(id));
        if (name != null)
        {
            name = (GameObject)Instantiate(name);
            name.name = "Name";
            name.transform.parent = go.transform;
        }
        return go;
    }

    public GameObject GetDriver(int id, GameObject name = null)
    {
        GameObject go = (GameObject)Instantiate(CarCenter.GetDriver(id));
        if (name != null)
        {
            name = (GameObject)Instantiate(name);
            name.name = "Name";
            name.transform.parent = go.transform;
        }
        return go;
    }
    public Texture2D[] GetWallPaper(int id)
    {
        return CarCenter.GetWallPaper(id);
    }

    /// <summary>
    /// Adds a remote Wi-Fi player's car in grid slot posid, copying its car, driver, hat, level,
    /// star, colour and lines from the network record. A driver id of 0 is replaced by the default
    /// role. The rank row is the next free AI row, picked by how many rows are already in use.
    /// </summary>
    public void AddNetCar(int posid, P2PPlayerInfo playerInfo)
    {
        Debuger.Log("AddNetCar: ID=" + posid + " " + name);
        if (name == null)
            name = "NetCar" + posid;

        GameObject Car = (GameObject)Instantiate(CarRun);
        Car.transform.parent = RaceRoot;
        Car.name = "NetCar";
        Car.tag = "NetCar";
        Car.transform.position = CarPosion + CarRight * CarOffset * (float)posid;

        CarControllBase cc;
        mRaceDataManager.AddOneMatchableInfo(playerInfo);
        cc = Car.AddComponent<NetCarControll>();
        cc.CarID = playerInfo.CarId;
        if (playerInfo.DriverId == 0)
        {
            playerInfo.DriverId = GameDefine.Default_RacingRole;
            Debuger.Log("playerInfo.DriverId==0");
        }
        cc.DriverID = playerInfo.DriverId;
        cc.HatID = playerInfo.HatID;
        cc.PlayerID = posid;
        cc.PlayerUserID = playerInfo.UserID;
        cc.CarLevel = playerInfo.CarLevel;
        cc.CarStar = playerInfo.CarStar;
        cc.CarColorID = playerInfo.ColorID;
        cc.WhoControll = CarControllType.NetCar;
        cc.ReadyCatchline = playerInfo.ReadyCatchline;
        cc.OverTakeCatchline = playerInfo.OverTakeCatchline;
        cc.Init(playerInfo.Name, playerInfo.PhotoName);
        cc.RefreshCarMode();
        cc.RefreshDirver();
        cc.RefreshCarInfo(null);
        cc.RefreshCarOtherInfo();
        cc.RefreshData();
        CarControllDict.Add(cc.PlayerID, cc);
        Debuger.Log("mUIMain.AIUIRanklist.Count=" + mUIManager.AIUIRanklist.Count + " CarUIRankDict.Count=" + CarUIRankDict.Count);
        CarUIRankDict.Add(cc.PlayerID, mUIManager.AIUIRanklist[CarUIRankDict.Count]);
        CarUIRankDict[cc.PlayerID].Init(playerInfo.PhotoName);
        AddRankListItem(posid, playerInfo.Name, Car.transform, false, playerInfo.PhotoName);
    }

    /// <summary>
    /// Adds a computer car in grid slot posid. order picks the entry in AILevel and AICarID,
    /// clamped to the array ends, so with one level entry every car uses it. The control type is
    /// the level plus 10 cast to CarControllType. The hat is random over the whole hat id range,
    /// the upper bound included by the +1.
    /// </summary>
    public void AddOneAICar(int order, int posid, int carid, int charid = 2001, int color = 1, string name = null, string photo = null)
    {
        Debuger.Log("AddOneAICar: ID=" + posid + " " + name);
        if (name == null)
            name = "AICar" + posid;


        GameObject Car = (GameObject)Instantiate(CarRun);
        Car.transform.parent = RaceRoot;
        Car.name = "AICar";
        Car.tag = "AICar";
        Car.transform.position = CarPosion + CarRight * CarOffset * (float)posid;
        CarControllBase cc;
        cc = Car.AddComponent<AICarControll>();
        cc.CarID = carid;
        cc.CarColorID = color;
        cc.DriverID = charid;
        cc.HatID = UnityEngine.Random.Range(GoodsConfig.MinHatID, GoodsConfig.MaxHatID + 1);
        cc.PlayerID = posid;
        cc.PlayerUserID = mGameData.UserID;
        cc.CarLevel = 1;
        cc.ReadyCatchline = LanguageConfig.GetText(100269);
        cc.OverTakeCatchline = LanguageConfig.GetText(100270);
        int newOrder = Mathf.Clamp(order, 0, AILevel.Length - 1);
        Debuger.Log("order1=" + newOrder);
        cc.WhoControll = (CarControllType)(AILevel[newOrder] + 10);
        cc.Init(name, photo);
        cc.RefreshCarMode();
        cc.RefreshDirver();


        int NewOrder = Mathf.Clamp(order, 0, AICarID.Length - 1);
        cc.RefreshCarInfo(null, AICarID[NewOrder]);
        cc.RefreshCarOtherInfo();
        cc.RefreshData();


        CarControllDict.Add(cc.PlayerID, cc);
        CarUIRankDict.Add(cc.PlayerID, mUIManager.AIUIRanklist[CarUIRankDict.Count]);
        CarUIRankDict[cc.PlayerID].Init(photo);
        AddRankListItem(posid, name, Car.transform, false, photo);
    }


	/// <summary>
	/// Adds an AI-driven car that shows a matched player's name, icon, car, colour, driver, hat and
	/// lines. Its driving stats still come from AICarID and its skill from AILevel.
	/// </summary>
	public void AddOneMachCar(int order, int posid, CntUserMatchableInfo machinfo)
	{
        Debuger.Log("AddOneAICar: ID=" + posid + " " + machinfo.RoleName);
		if (machinfo.RoleName == null)
			machinfo.RoleName = "AICar" + posid;
		
		
		GameObject Car = (GameObject)Instantiate(CarRun);
		Car.transform.parent = RaceRoot;
		Car.name = "AICar";
		Car.tag = "AICar";
		Car.transform.position = CarPosion + CarRight * CarOffset * (float)posid;
		CarControllBase cc;
		cc = Car.AddComponent<AICarControll>();
		cc.CarID = machinfo.RacingCar.RacingCarItemID;
		cc.CarColorID = machinfo.RacingCar.Color;
		cc.DriverID = machinfo.RacingRoleItemID;
		cc.HatID = machinfo.HatID;
		cc.PlayerID = posid;
		cc.PlayerUserID = machinfo.UserID;
		cc.CarLevel = 1;
		cc.ReadyCatchline = machinfo.ReadyCatchline;
		cc.OverTakeCatchline = machinfo.OverTakeCatchline;
		int newOrder = Mathf.Clamp(order, 0, AILevel.Length - 1);
		Debuger.Log("order1=" + newOrder);
		cc.WhoControll = (CarControllType)(AILevel[newOrder] + 10);
		cc.Init(machinfo.RoleName, machinfo.Icon);
		cc.RefreshCarMode();
		cc.RefreshDirver();
		
		
		int NewOrder = Mathf.Clamp(order, 0, AICarID.Length - 1);
		cc.RefreshCarInfo(null, AICarID[NewOrder]);
		cc.RefreshCarOtherInfo();
		cc.RefreshData();
		
		
		CarControllDict.Add(cc.PlayerID, cc);
		CarUIRankDict.Add(cc.PlayerID, mUIManager.AIUIRanklist[CarUIRankDict.Count]);
		CarUIRankDict[cc.PlayerID].Init(machinfo.Icon);
		AddRankListItem(posid, machinfo.RoleName, Car.transform, false, machinfo.Icon);
	}
    /// <summary>
    /// Sets up CarRun as the player's car in grid slot posid, with starting rank posid + 1. Colour
    /// and full KartInfo come from the player's owned car data. In car-test mode the colour is 1
    /// and no KartInfo is passed. The player uses the dedicated player rank row rather than an AI
    /// row.
    /// </summary>
    public void AddPlayerCar(int posid, string name = null, string photo = null)
    {
        Debuger.Log("AddPlayerCar: ID=" + posid + " " + name);
        if (name == null)
            name = "PlayerCar";
        CarRun.transform.parent = RaceRoot;
        CarRun.transform.position = CarPosion + CarRight * CarOffset * (float)posid;

        PlayerCarControl = CarRun.AddComponent<PlayerCarControll>();
        PlayerCarControl.WhoControll = PlayerControllMode;
        PlayerCarControl.isPlayer = true;
        PlayerCarControl.PlayerID = posid;
        PlayerCarControl.CurRank = posid + 1;


        PlayerCarControl.DriverID = PlayerCharID;
        PlayerCarControl.HatID = PlayerHatID;

        PlayerCarControl.CarID = PlayerCarID;
        PlayerCarControl.PlayerUserID = mGameData.UserID;
        PlayerCarControl.ReadyCatchline = mGameData.ReadyCatchline;
        PlayerCarControl.OverTakeCatchline = mGameData.OverTakeCatchline;
        if (DataInit.CarTest)
        {
            PlayerCarControl.CarColorID = 1;
        }
        else
        {
            PlayerCarControl.CarColorID = mGameData.TotalCarInfoDic[PlayerCarID].Color;
            Debuger.Log("PlayerCarColorID=" + mGameData.TotalCarInfoDic[PlayerCarID].Color);
        }
        PlayerCarControl.CarLevel = PlayerCarLevel;
        PlayerCarControl.CarStar = PlayerCarStar;
        PlayerCarControl.Init(name, photo);
        PlayerCarControl.RefreshCarMode();
        PlayerCarControl.RefreshDirver();

        KartInfo CarInfo = null;
        if (!DataInit.CarTest)
        {
            CarInfo = KartConfig.GetKartInfo(
                PlayerCarID,
                PlayerCarLevel,
                PlayerCarStar,
                mGameData.HasCarLevelTitle,
                mGameData.HasCarStarTitle,
                mGameData.TotalCarInfoDic[PlayerCarID].CarEquipDic,
                PlayerCarControl.CarColorID,
                PlayerHatID
                );
        }
        PlayerCarControl.RefreshCarInfo(CarInfo, -1);
        PlayerCarControl.RefreshCarOtherInfo();
        PlayerCarControl.RefreshData();
        PlayerControlCar = PlayerCarControl.Controller;
        CarControllDict.Add(PlayerCarControl.PlayerID, PlayerCarControl);
        CarUIRankDict.Add(PlayerCarControl.PlayerID, mUIManager.PlayerUIRank);
        CarUIRankDict[PlayerCarControl.PlayerID].Init(photo, posid+1);


        AddRankListItem(posid, name, CarRun.transform, true, photo);
    }

    /// <summary>
    /// Adds the boss only in a boss fight with a positive id; otherwise BossID becomes -1, which
    /// later checks treat as no boss. The boss's rank row index is the controller count less two.
    /// With 3 AI cars, the player and the boss that gives 3, the row after those used by the AI
    /// cars. The car counts grow by one to include it.
    /// </summary>
    public void AddBossCar(int Bossid)
    {

        if (Bossid <= 0 || RaceTypeMode != CarRaceType.BossFight)
        {
            BossID = -1;
            return;
        }
        GameObject Car = (GameObject)Instantiate(Resources.Load(GameDefine.Boss_PATH + BossFightConfig.BossInfoDict[BossID].Prefab));
        Car.transform.parent = RaceRoot;
        CarControllBase cc;

        cc = Car.AddComponent<BossCarControll>();
        cc.PlayerID = Bossid;
        cc.PlayerRoleName = "Boss";

        cc.Init(BossID);
        CarControllDict.Add(cc.PlayerID, cc);
        CarUIRankDict.Add(cc.PlayerID, mUIManager.AIUIRanklist[CarControllDict.Count - 2]);
        CarUIRankDict[cc.PlayerID].Init("@10");
        AddRankListItem(Bossid, "Boss", Car.transform, false, "@10");
        AICarCount++;
        CurCarCount++;

    }



    #endregion

    #region InGameActions
    /// <summary>
    /// Waits for the end of the frame so the toggle value set just before is read.
    /// </summary>
    public IEnumerator CheckAutoDrive()
    {
        yield return new WaitForEndOfFrame();
        AutoDrive(mUIManager.AutoDriveToggle.value);

    }
    /// <summary>
    /// Hides the manual touch or tilt controls while auto-driving and swaps the player's controller
    /// to AI, or back to the chosen control mode.
    /// </summary>
    public void AutoDrive(bool isAuto)
    {

        switch (PlayerControllMode)
        {
            case CarControllType.PlayerGravity:
                mUIManager.SHowHideGSensorControll(!isAuto);
                break;
            case CarControllType.PlayerTouch:
                mUIManager.SHowHideGameTouchContorll(!isAuto);
                break;
        }


        if (isAuto)
        {
            ChangePlayerController(CarControllType.PlayerAI);
        }
        else
        {
            ChangePlayerController(PlayerControllMode);
        }
        mUIManager.AutoDriveTipsGO.SetActive(isAuto);
        if (mUIManager.AutoDriveArrowTipsGO.activeSelf)
            mUIManager.AutoDriveArrowTipsGO.SetActive(false);

    }
    #region Action

    /// <summary>
    /// Race start sequence. After 1.7 s the countdown begins on the player car, and after 3 more
    /// seconds the clock starts and cars are released. UpdateSpeedTime is started by name so
    /// PlayerRaceOver can stop it with StopCoroutine by the same name.
    /// </summary>
    IEnumerator CountDown()
    {

        MusicManager.instance.ChangeMusicState(DataStyle.MusicState.InGame);
        if (RaceTypeMode == CarRaceType.Weed)
        {
            mUIManager.SetCurTimeLable(PlayerCarControl.CurRank + "/" + CarControllDict.Count);
        }
        if (RaceTypeMode == CarRaceType.BossFight)
        {
            MusicManager.instance.PlayBackgroud(SoundType.Music_boss); ;
        }
        StartCoroutine(NotifyLookEachOther());

        yield return new WaitForSeconds(1.7f);


        GOCountDown.StartCountDown(PlayerCarControl.SelfTF);

        yield return new WaitForSeconds(3f);



        StartTimeDown();
        StartCoroutine(NotifyStartRun());
        StartCoroutine("UpdateSpeedTime");

        yield return new WaitForSeconds(1);
    }

    /// <summary>
    /// Race start time shared by all instances; CurRunTime is measured from it.
    /// </summary>
    static float mStartTime;
    /// <summary>
    /// Releases one car per end of frame, each with its own Time.time, then tells the mode manager
    /// the race is running.
    /// </summary>
    IEnumerator NotifyStartRun()
    {
        Dictionary<int, CarControllBase>.Enumerator cense = CarControllDict.GetEnumerator();
        while (cense.MoveNext())
        {
            yield return new WaitForEndOfFrame();
            cense.Current.Value.GameStart(Time.time);
        }
        RaceModeManager.instance.StartRun();
    }
    /// <summary>
    /// Staggers each car's random pre-race action by one second, starting at 0.1 s. It is skipped
    /// when there are no AI cars or a boss is present.
    /// </summary>
    IEnumerator NotifyLookEachOther()
    {
        if (AICarCount == 0 || BossID > 0)
        {
            yield break;
        }
        Dictionary<int, CarControllBase>.Enumerator cense = CarControllDict.GetEnumerator();
        CarControllBase cb;
        float t = 0.1f;
        while (cense.MoveNext())
        {
            cb = cense.Current.Value;
            cb.StartAction(UnityEngine.Random.Range(1, 4), t);
            t++;
        }
    }

    /// <summary>
    /// Player's best lap so far, reset to float.MaxValue by StartTimeDown so the first lap always
    /// counts as best.
    /// </summary>
    static float mPlayerCarBestTime = float.MaxValue;
    public static float CurRunTime
    {
        get { return Time.time - mStartTime; }
    }
    void StartTimeDown()
    {
        mStartTime = Time.time;
        mPlayerCarBestTime = float.MaxValue;
    }
    /// <summary>
    /// Refreshes the time label every 0.07 s, or in Weed mode the player's rank over the number of
    /// cars left.
    /// </summary>
    IEnumerator UpdateSpeedTime()
    {

        while (true)
        {
            yield return new WaitForSeconds(0.07f);
            if (RaceTypeMode != CarRaceType.Weed)
            {
                mUIManager.SetCurTimeLable(CurRunTime);
            }
            else
            {
                mUIManager.SetCurTimeLable(PlayerCarControl.CurRank + "/" + CarControllDict.Count);
            }

        }
    }


    /// <summary>
    /// Called when a car completes a lap. For the player it updates the best lap and shows the
    /// second-lap or last-lap tip. An EndLess race returns before LastLapTime is reset. Returns
    /// true and ends that car's race once Lap passes LapCount, for example Lap 4 with LapCount 3.
    /// </summary>
    public bool NotifyOneLapReached(int Lap, CarControllBase CarControll)
    {
        if (CarControll.isPlayer)
        {
            float delt = Time.time - CarControll.LastLapTime;
            if (delt < mPlayerCarBestTime)
            {
                mPlayerCarBestTime = delt;
                mUIManager.SetBestTimeLable(mPlayerCarBestTime);
            }

            if (Lap == 2 && LapCount > 2)
            {
                if (RaceTypeMode == CarRaceType.EndLess)
                    return false;
                CurLapTipsLogic.ShowSecond();
            }
            else if (Lap == LapCount)
            {
                CurLapTipsLogic.ShowLast();
            }
        }
        Debuger.Log("^^^^^^^^^^^^^^:" + CarControll.PlayerRoleName + " 上一圈耗时：" + Helper.FloatToSpeedTime(Time.time - CarControll.LastLapTime) + " 均速：" + CarControll.CurAVGSpeed);
        CarControll.LastLapTime = Time.time;
        if (Lap > LapCount)
        {
            RaceOver(CarControll);
            return true;
        }
        return false;
    }


    /// <summary>
    /// Finishes one car. Its rank value becomes float.MaxValue less 1000 per rank; SetRankValue's
    /// result replaces CurRank, and the 0 passed in comes back when the list is busy. The player
    /// goes through PlayerRaceOver; for other cars the result is recorded, except in Wi-Fi races,
    /// where remote scores arrive through OnCommitWiFiPlayerScore.
    /// </summary>
    public void RaceOver(CarControllBase CarControll)
    {

        Debuger.Log("PlayerID=" + CarControll.PlayerID + " RankValue=" + (int.MaxValue - GetMyCarRank(CarControll) * 1000));
        CarControll.CurRank = SetRankValue(CarControll.PlayerID, float.MaxValue - CarControll.CurRank * 1000, 0);

        bool iscomplete = CheckGetStar(CarControll);
        if (CarControll.isPlayer)
        {
            PlayerRaceOver(iscomplete, string.Empty);
        }
        else
        {
            CarControll.GameEnd(iscomplete);

            if (isNetGameStart)
            {
                return;
            }
            int rank = GetMyCarRank(CarControll);
            string timeText = Helper.FloatToSpeedTime(CurRunTime);
            string avgSpeedText = (int)CarControll.CurAVGSpeed + "Km/h";

            RaceDataManager.instance.SetCarResult(CarControll.PlayerUserID, rank, timeText, avgSpeedText);
        }
    }

    #region LoseState

    int LoseAnamiState = 0;

    /// <summary>
    /// Cycles through four lose animations starting at lose1: states 0 to 3 are returned in turn,
    /// then the counter wraps to 0.
    /// </summary>
    public DriverAnimationState GetLoseState()
    {
        if (LoseAnamiState > 3)
            LoseAnamiState = 0;
        DriverAnimationState dastemp = DriverAnimationState.lose1;

        dastemp += LoseAnamiState++;
        return dastemp;
    }
    #endregion
    /// <summary>
    /// Eliminates a car. Losing the player ends the race as failed after a 3 s delay. Losing an AI
    /// car destroys it, and when none are left the player wins. Either way the car is removed from
    /// the controller table, its rank row is hidden and it leaves RankList.
    /// </summary>
    public void WeedCar(int playerID)
    {
        CarControllBase cc = CarControllDict[playerID];
        if (playerID != BossID)
            UIHelper.PopPromptMessage(105002, cc.PlayerRoleName, TextType.InRaceWarn);
        Debuger.Log(cc.name + cc.PlayerID + " 被淘汰");

        if (cc.isPlayer)
        {
            PlayerRaceOver(false, LanguageConfig.GetText(100887), 3);

            CarControllDict.Remove(playerID);
            WeedRankUI(playerID);
        }
        else
        {
            AICarCount--;

            cc.ToDestroy();
            CarControllDict.Remove(playerID);
            WeedRankUI(playerID);
            if (AICarCount <= 0)
            {
                PlayerRaceOver(true, LanguageConfig.GetText(100888), 3);
            }
        }
    }
    /// <summary>
    /// rank is 1-based, so rank 1 eliminates RankList[0].
    /// </summary>
    public void WeedCarWithRank(int rank)
    {
        int playerID = RankList[rank - 1].id;
        WeedCar(playerID);
    }

    /// <summary>
    /// Breaking right after Remove keeps the foreach from continuing over the changed list.
    /// </summary>
    void WeedRankUI(int playerID)
    {
        CarUIRankDict[playerID].gameObject.SetActive(false);
        foreach (DataStyle.RankValueItem item in RankList)
        {
            if (item.id == playerID)
            {
                RankList.Remove(item);
                break;
            }
        }
    }


    /// <summary>
    /// Ends the player's race once. The result is recorded with rank 1 in boss fights, and scores
    /// are sent to the network in Wi-Fi races. The timer coroutine is stopped and the score commit
    /// is scheduled after waitTime seconds. In Weed mode the race always counts as complete, and
    /// the win sound plays for rank 3 or better.
    /// </summary>
    public void PlayerRaceOver(bool isComplete, string Reason, int waitTime = 0)
    {
        if (PlayerCarControl.isRaceOver)
        {
            return;
        }

        int rank = GetMyCarRank(PlayerCarControl);
        string timeText = Helper.FloatToSpeedTime(CurRunTime);
        string avgSpeedText = (int)PlayerCarControl.CurAVGSpeed + "Km/h";
        RaceDataManager.instance.SetCarResult(PlayerCarControl.PlayerUserID, BossID > 0 ? 1 : rank, timeText, avgSpeedText);
        if (isNetGameStart)
        {
            Debuger.Log("CommitScore: " + PlayerID + " " + rank + " " + timeText + " " + avgSpeedText);
            NetWiFiLogic.Instance.CommitScore(PlayerID, rank, timeText, avgSpeedText);
            NetBehavior.instance.WifiPlayed();
            Umeng.Analytics.Event("wifi_battle");
        }


        bool Iscom = isComplete;
        PlayerCarControl.GameEnd(isComplete);

        mUIManager.SetCountDown(Reason);
        mUIManager.GamePauseBtn.SetActive(false);

        StopCoroutine("UpdateSpeedTime");
        if (RaceTypeMode != CarRaceType.Weed)
        {
            mUIManager.SetCurTimeLable(CurRunTime);
        }
        else
        {
            mUIManager.SetCurTimeLable(PlayerCarControl.CurRank + "/" + CarControllDict.Count);
            isComplete = true;
            if (rank <= 3)
                Iscom = true;
        }
        StartCoroutine(DelayUserCommitScore(isComplete, CurRunTime, rank, waitTime, Iscom));

    }
    /// <summary>
    /// Converts the results to ints: the run time in milliseconds (83.456 s gives 83456), time left
    /// after the run in milliseconds, and life as a percentage. It sends them with the driving
    /// stats, then plays the finish or fail sound and, 3.5 s later, the end music.
    /// </summary>
    IEnumerator DelayUserCommitScore(bool isComplete, float ctime, int rank, int waittime, bool iswin)
    {
        yield return new WaitForSeconds(waittime);

        int time = (int)(ctime * 1000);
        int avgSpeed = (int)PlayerCarControl.CurAVGSpeed;
        int leftTime = (int)((PlayerCarControl.LeftTime - ctime) * 1000);
        int RacingDistance = (int)PlayerCarControl.RaceDistance;
        int MaxSpeed = (int)PlayerCarControl.TopSpeed;
        Debuger.Log("...............TopSpeed:" + MaxSpeed);
        int N2OTimes = PlayerCarControl.UseNo2Count;
        int ShiftTimes = PlayerCarControl.DriftCount;
        int PropUseNums = PlayerCarControl.UsePropsCount;

        int lifePercent = (int)(PlayerCarControl.Life / PlayerCarControl.MaxLife * 100f);


        ScenceMain.instance.UserCommitScore(time, isComplete, avgSpeed, rank, leftTime, lifePercent, RacingDistance, MaxSpeed, N2OTimes, ShiftTimes, PropUseNums);
        MusicManager.instance.StopBackgroud();

        if (iswin == true)
            MusicManager.instance.PlayEventSound(SoundType.Sound_finish);
        else
        {
            MusicManager.instance.PlayEventSound(SoundType.Sound_unfinished);
            MainCamera.CarmeraEffect.SmoothToGray(1, 1);
        }

        yield return new WaitForSeconds(3.5f);
        MusicManager.instance.PlayBackgroud(SoundType.Music_end);
   }
    /// <summary>
    /// Applies a remote player's submitted score; only rank 1 counts as a win.
    /// </summary>
    public void OnCommitWiFiPlayerScore(int id, int rank, string time, string avg)
    {

        Debuger.Log("OnCommitScore: " + RaceScoreDic[id].Name + ": " + id + " " + rank + " " + time + " " + avg);
        if (CarControllDict.ContainsKey(id))
        {
            CarControllDict[id].RaceOver(rank < 2);
            RaceDataManager.instance.SetCarResult(CarControllDict[id].PlayerUserID, rank, time, avg);
        }
    }


    /// <summary>
    /// The helpers below ignore ids with no controller, such as cars already eliminated.
    /// </summary>
    public void AddCarRaceTime(int PlayerID, int time)
    {
        if (CarControllDict.ContainsKey(PlayerID))
        {
            CarControllDict[PlayerID].AddLeftTime(time);
        }
    }
    public void ReduceCarLife(int plyerID, float life)
    {
        if (CarControllDict.ContainsKey(plyerID))
        {
            CarControllDict[plyerID].ReduceLife(life);
        }
    }
    public void AddCarGold(int playerID, int count)
    {
        if (CarControllDict.ContainsKey(playerID))
        {
            CarControllDict[playerID].AddGold(count);
        }
    }

    public void StopMusic()
    {
        Dictionary<int, CarControllBase>.Enumerator cense = CarControllDict.GetEnumerator();
        while (cense.MoveNext())
        {
            cense.Current.Value.CarAudioCenter.StopAll();
        }
        MusicManager.instance.StopBackgroud();

    }

    public void PlayMusic()
    {
        Dictionary<int, CarControllBase>.Enumerator cense = CarControllDict.GetEnumerator();
        while (cense.MoveNext())
        {
            cense.Current.Value.CarAudioCenter.PlayAll();
        }

        MusicManager.instance.PlayBackgroud(SoundType.Music_ingame); ;
    }
    #endregion

    #region GameOver
    /// <summary>
    /// Tells whether the car met the star goal. Time needs a run no longer than the limit; Rank
    /// needs a rank no worse than the target; AvgSpeed needs at least the target speed.
    /// LastLifePercent needs life at or above the percentage stored in LastTimeLimit, so 30 of 100
    /// life fails a 50 goal. Other types always pass.
    /// </summary>
    public bool CheckGetStar(CarControllBase car)
    {

        switch (StarMode)
        {
            case DataStyle.RaceStarType.Time:
                if (CurRunTime > RaceTimeLimit)
                {
                    return false;
                }
                break;
            case DataStyle.RaceStarType.Rank:
                if (car.CurRank > RaceTargetRank)
                {
                    return false;
                }
                break;
            case DataStyle.RaceStarType.AvgSpeed:
                if (car.CurAVGSpeed < RaceAVGSpeedLimit)
                {
                    return false;
                }
                break;
            case DataStyle.RaceStarType.LastTime:
                // The time left is cut to whole seconds before the compare, so 9.9 s fails a 10 s
                // goal.
                if ((int)(car.LeftTime - CurRunTime) < LastTimeLimit)
                {
                    return false;
                }
                break;
            case DataStyle.RaceStarType.LastLifePercent:
                if (car.Life / car.MaxLife * 100f < LastTimeLimit)
                {
                    return false;
                }
                break;

        }
        return true;
    }
    #endregion

    #region CarsSearching
    /// <summary>
    /// Adds car transforms to findcars according to style, walking RankList from leader to last.
    /// BackCars and ForwardCars stop at the given car. ForwardOneCar and BackOneCar wrap around the
    /// ends. FirstCar may return the caller itself. findcars is not cleared, so the result is true
    /// whenever it holds any entry.
    /// </summary>
    public bool GetRaceCarsTF(DataStyle.GetCarStyle style, int playerID, ref List<Transform> findcars)
    {
        int CarRankCount = RankList.Count;
        switch (style)
        {
            case GetCarStyle.AllCarButMine:
                foreach (DataStyle.RankValueItem item in RankList)
                {
                    if (item.id != playerID)
                        findcars.Add(item.CarTF);
                }
                break;
            case GetCarStyle.BackCars:
                for (int i = CarRankCount - 1; i > -1; i--)
                {
                    if (RankList[i].id != playerID)
                    {
                        findcars.Add(RankList[i].CarTF);
                    }
                    else
                        break;
                }
                break;
            case GetCarStyle.FirstCar:
                findcars.Add(RankList[0].CarTF);

                break;
            case GetCarStyle.FirstCarButMine:
                if (RankList[0].id != playerID)
                {
                    findcars.Add(RankList[0].CarTF);
                }
                break;
            case GetCarStyle.ForwardCars:
                for (int i = 0; i < CarRankCount; i++)
                {
                    if (RankList[i].id != playerID)
                    {
                        findcars.Add(RankList[i].CarTF);
                    }
                    else
                        break;
                }
                break;
            case GetCarStyle.ForwardOneCar:
                for (int i = 0; i < CarRankCount; i++)
                {
                    if (RankList[i].id == playerID)
                    {
                        if (i > 0)
                        {
                            findcars.Add(RankList[i - 1].CarTF);
                        }
                        else
                        {
                            findcars.Add(RankList[CarRankCount - 1].CarTF);
                        }

                    }

                }

                break;
            case GetCarStyle.BackOneCar:
                for (int i = 0; i < CarRankCount; i++)
                {
                    if (RankList[i].id == playerID)
                    {
                        if (i < CarRankCount - 1)
                        {
                            findcars.Add(RankList[i + 1].CarTF);
                        }
                        else
                        {
                            findcars.Add(RankList[0].CarTF);
                        }
                        break;
                    }


                }
                break;
        }

        if (findcars.Count > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Rank held by the controller itself; the int overload below reads the rank UI row instead.
    /// </summary>
    public int GetMyCarRank(CarControllBase CarControll)
    {
        return CarControll.CurRank;

    }

    public int GetMyCarRank(int PlayerID)
    {
        return CarUIRankDict[PlayerID].Rank;
    }

    /// <summary>
    /// Rank is 1-based.
    /// </summary>
    public int FindCarWithRank(int Rank)
    {
        return RankList[Rank - 1].id;


    }
    /// <summary>
    /// Swaps the player's control component only while the race is running and the type really
    /// changes. The old component is destroyed at once so it cannot act during the same frame, and
    /// the controller rebuilds its own.
    /// </summary>
    public void ChangePlayerController(CarControllType type)
    {
        if (PlayerCarControl != null && !PlayerCarControl.isRaceOver)
        {
            if (PlayerCarControl.WhoControll != type)
            {
                DestroyImmediate(PlayerControlCar);
                PlayerCarControl.WhoControll = type;
                PlayerCarControl.CheckWhoControll();
                PlayerControlCar = PlayerCarControl.Controller;
            }
        }

    }

    #endregion

}
#endregion
