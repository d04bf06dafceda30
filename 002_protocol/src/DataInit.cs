/********************************************************************
 * 创建时间：2014-07-23
 * 命名空间：DataInit
 * 文件名称： DataInit.cs	
 * 功能描述：游戏体验服的数据加载，用于车辆的走势
 *			 以及用于UI界面的编辑测试。
*********************************************************************/

#region
using UnityEngine;
using System.Collections;
#endregion

/// <summary>
/// 初始数据脚本
/// </summary>
public class DataInit : MonoBehaviour 
{
    /// <summary>
    /// 车辆测试场景下需要加载的数据和创建的对象
    /// </summary>
    public bool isCarTest;

    /// <summary>
    /// 是否开启调试信息
    /// </summary>
    public bool isDebug;

    /// <summary>
    /// 车辆测试模式
    /// </summary>
    public static bool CarTest = false;

    /// <summary>
    /// 内部数据加载完成
    /// </summary>
    public static bool InGameDataLoaded=false;

    /// <summary>
    /// 数据文件存放目录
    /// </summary>
    public static string DataPath
    {
        // Rebuilt on every read from Application.persistentDataPath with a trailing slash added,
        // so callers can append a file name to it directly.
        get
        {
            return Application.persistentDataPath + "/";
        }
    }

    /// <summary>
    /// 游戏数据初始化
    /// </summary>
    void Awake()
    {
        Application.targetFrameRate = 60;
		// GameData is initialised before LoadData, which reads GameData.LanguageType to pick the
		// language table, so keep this order.
		GameData.instance.Init();
        LoadData();
        // The inspector flag is copied into the static CarTest after loading, so code with no
        // reference to this component can still read the mode.
        CarTest = isCarTest;
		// In the editor logging is always on; in a build it follows the isDebug inspector flag.
		if(Application.isEditor){
			Debuger.EnableLog = true;
		}else{
			Debuger.EnableLog = isDebug;
		}
    }

    /// <summary>
    /// 网络连接初始化
    /// </summary>
    IEnumerator Start()
    {
        // Network, scene logic and UI are set up only outside car-test mode. In car-test mode
        // Start goes straight to the plugin setup.
        if (!isCarTest)
        {
            NetControl.instance.Init();
            ModuleManager.GetSceneMainLogicHandler().Init();
            // Waits until the end of the current frame before the UI is initialised. Inside this
            // branch isCarTest is false, so UIMain.Init always receives false here.
            yield return new WaitForEndOfFrame();
            UIMain.instance.Init(isCarTest);
        }

        // Runs in both modes. Outside car-test mode it comes after the end-of-frame wait and the
        // UI setup.
        PluginAgency.Instance.Init("http://203.0.113.4/RacTradeWeb/GoogleCallback.aspx");
    }

    /// <summary>
    /// 主要流程数据加载
    /// </summary>
    void LoadData()
    {
        //加载本地语言配置文件
        LanguageConfig.LoadXML(GameData.LanguageType);
        //加载声音文件
        MusicManager.LoadSound(GameDefine.SOUND_PATH);

        //加载Driver描述信息
        DriverConfig.LoadDriverDes(GameDefine.XML_PATH + "CharFragmentInfo");
        //加载颜色配置信息
        ColorConfig.LoadGameColor(GameDefine.XML_PATH + "GameColorInfo");

		// Loaded in every mode, because ErrorInfoConfig.GetError looks up ErrorInfoDict and throws
		// NullReferenceException while that table is null.
		ErrorInfoConfig.LoadErrorInfo(GameDefine.XML_PATH + "ErrorInfo");

        // Only car-test mode starts the in-game tables here. StartCoroutine runs LoadInGameData up
        // to its first yield straight away, so the car colour table loads inside Awake and the
        // rest load over the following frames.
        if (isCarTest)
        {
            //加载游戏内需要的数据
            StartCoroutine(LoadInGameData());
        }
    }

    /// <summary>
    /// 加载游戏内需要的数据
    /// </summary>
    public static IEnumerator LoadInGameData()
    {
        //加载赛车颜色配置信息
        ColorConfig.LoadCarColor(GameDefine.XML_PATH + "PtKartColorInfo");
        // Each yield moves the next loader to the end of a later frame, so the tables load one or
        // two per frame instead of all at once. Each loader runs only after every loader above it
        // has returned.
        yield return new WaitForEndOfFrame();
        //加载地图设定信息
        MapConfig.LoadMapInfo(GameDefine.XML_PATH + "MapRaceInfo");
        yield return new WaitForEndOfFrame();
        //加载随机地图的轨道信息
        MapConfig.LoadRandTrackInfo(GameDefine.XML_PATH + "RandomMapTrack");
        yield return new WaitForEndOfFrame();

        //加载道具配置信息
        PropsConfig.LoadPropsInfoXML(GameDefine.XML_PATH + "PropsInfo");
        yield return new WaitForEndOfFrame();
        //加载物品配置信息
        GoodsConfig.LoadGoodsInfo(GameDefine.XML_PATH + "PtGoodsInfo");
        yield return new WaitForEndOfFrame();

        //加载赛车信息
        KartConfig.LoadKartInfo(GameDefine.XML_PATH + "KartInfo");
        yield return new WaitForEndOfFrame();
        //加载赛车描述信息
        KartConfig.LoadKartDiscribeInfo(GameDefine.XML_PATH + "PtRacingCarInfo");
        yield return new WaitForEndOfFrame();
        //加载车辆升级信息
        KartConfig.LoadKartUpLevelInfo(GameDefine.XML_PATH + "PtRacingCarUpLevelInfo");
        yield return new WaitForEndOfFrame();
        //加载车辆升星信息
        KartConfig.LoadKartUpStarlInfo(GameDefine.XML_PATH + "PtRacingCarUpStarLevelInfo");
        yield return new WaitForEndOfFrame();
        //加载Boss的出招信息
        BoosAttackConfig.Load(GameDefine.XML_PATH + "BossAttackInfo");
        yield return new WaitForEndOfFrame();
        //加载Boss的战斗信息
        BossFightConfig.Load(GameDefine.XML_PATH + "BossFightInfo");
        yield return new WaitForEndOfFrame();
        //加载相关系统的信息
        //加载每日抽奖的信息
        OtherConfig.LoadDailyDrawInfo(GameDefine.XML_PATH + "PtDailyDrawInfo");
        yield return new WaitForEndOfFrame();
        //加载掉落物品信息
        OtherConfig.LoadDropGoodsInfo(GameDefine.XML_PATH + "PtInteractDropGoodsInfo");
        yield return new WaitForEndOfFrame();
        //加载玩家角色等级名称
        OtherConfig.LoadPlayerLevelTitleInfo(GameDefine.XML_PATH + "PlayerLvTitleInfo");
        yield return new WaitForEndOfFrame();
        //加载玩家角色称号
        OtherConfig.LoadPlayerStarTitleInfo(GameDefine.XML_PATH + "PlayerStarTitleInfo");
        yield return new WaitForEndOfFrame();
        //加载赛事赛程赛制信息
        TuituConfig.LoadTuituInfo(GameDefine.XML_PATH + "TuituInfo");
        // Two tables share this step, and the coroutine yields only after both have loaded.
        TuituConfig.LoadTournamentInfo(GameDefine.XML_PATH + "PtTournamentInfo");
        yield return new WaitForEndOfFrame();
        TuituConfig.LoadDailyRacingInfo(GameDefine.XML_PATH + "PtDailyRacingInfo");
        yield return new WaitForEndOfFrame();
        TuituConfig.LoadDailyTournamentInfo(GameDefine.XML_PATH + "PtDailyTournamentInfo");
        yield return new WaitForEndOfFrame();
        TuituConfig.LoadTuituDescribeInfo(GameDefine.XML_PATH + "TuituDescribeInfo");
        yield return new WaitForEndOfFrame();

        //加载任务信息
        TaskConfig.LoadTaskDescInfo(GameDefine.XML_PATH + "PtTaskInfo");
        yield return new WaitForEndOfFrame();
        TaskConfig.LoadTaskAwardInfo(GameDefine.XML_PATH + "PtTaskAwardInfo");
        yield return new WaitForEndOfFrame();

        //加载兑换信息
        GoodsExchangeConfig.LoadGoodsExchangeInfo(GameDefine.XML_PATH + "PtGoodsExchangeInfo");
        yield return new WaitForEndOfFrame();
        //加载随机奖池道具信息
        PropsRandomConfig.LoadPropsRandomInfo(GameDefine.XML_PATH + "PropsRandomInfo");
        // The last two loaders run in the same step that sets InGameDataLoaded, with no yield
        // between them.
        yield return new WaitForEndOfFrame();
        //加载钻石商品信息
        DiamondsInfoConfig.LoadDiamondsInfo(GameDefine.XML_PATH + "DiamondsInfo");

        //加载新手指引信息
        NewbieGuideConfig.LoadNewbieGuideInfo(GameDefine.XML_PATH + "NewbieGuideStep");

        // Set only after every loader above has returned, so other code can poll it to know the
        // in-game tables are ready. Nothing here sets it back to false.
        InGameDataLoaded = true;
        Debuger.Log("LoadInGameData end");
    }
}
