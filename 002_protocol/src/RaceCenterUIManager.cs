/*
 * Drives the race selection screen: a paged grid of career base levels, per-base lists of little
 * levels in two grades, ongoing and finished tournaments, daily races, the WiFi and endless
 * entries, practice races, and a shared race-info view with level, rank and award tabs.
 * ChangePanelPart is the hub: it applies player-level gates, records the previous part for the
 * back button, switches the visible part through UIHelper, and runs that part's init and refresh.
 * Row objects are cloned from template items in OnStartInit and cloned again only when a list
 * needs more rows than it holds; each refresh fills the first rows and hides the rest.
 * Server-backed actions share one pattern: skip while IsOperating, send a RaceDataManager or
 * ScenceMain request, and on success store callbacks in CurOnOperateOK and CurOnOperateFail.
 * OnUpdate ticks the tournament and daily-race countdowns only while their part is showing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using dataprotocol;
using System;
using protocol;

public class RaceCenterUIManager : BaseUIManager
{

    #region Enum and Const
    /// <summary>
    /// Values are cast from the byte that OnOperateOK receives, so each member's number must match
    /// the type code the caller passes for that result.
    /// </summary>
    public enum OperateOKType : int
    {
        None = 0,
        OnFastFinishRacingOK = 1,
    }

    #endregion

    #region Public

    /// <summary>
    /// The template fields below (RaceItem_1, RaceItem_2, RankItem, AwardItem) are never shown
    /// themselves; their SelfGO is cloned by Instantiate to build every row in the lists.
    /// </summary>
    public GameObject RacePanel;

    //未选择Part是需要的特效
    public UIPlayTween RaceTween;
    public UIPlayTween PartTween;

    /// <summary>
    /// Template for the base-level tiles that CareerBaseLevelInit clones into the BaseLevelParents
    /// pages.
    /// </summary>
    public RaceCenterUIItem RaceItem_1;
    /// <summary>
    /// Template for little-level, tournament and daily-race rows. CareerLittleLevelInit also
    /// rewrites its Button_1 type, which changes the template itself and not only the clones.
    /// </summary>
    public RaceCenterUIItem RaceItem_2;
    public RaceCenterRankUIItem RankItem;
    public RaceCenterAwardUIItem AwardItem;

    //主UI
    public Transform PanelInfo;
    public Transform PanelBtns;
    public Transform PanelBac_1;
    public TweenAlpha PanelMask;

    //主UI的ITEMS在各自UIPart中初始化，为脚本里，分级模式里的UI统一配置
    public GameObject PanelPart_1;

    public GameObject PanelPart_2;

    public GameObject PanelPart_3;


    public GameObject PanelPart_4;

    public GameObject PanelPart_5;

    public GameObject PanelPart_6;

    public GameObject PanelPart_8;

    public Transform PanelPart_1List;
    public Transform PanelPart_4List;

    public UIScrollView Part_4ScrollView;

    public Transform NormalLeveParent;
    public UIScrollView NormalLeveScrollView;
    public Transform HardLeveParent;
    public UIScrollView HardLeveScrollView;

    public Transform TournamentOngoingParent;
    public Transform TournamentOverParent;
    public UIScrollView TournamentOngoingScrollView;
    public UIScrollView TournamentOverScrollView;

    public GameObject RaceInfoPart_1;
    public GameObject RaceInfoPart_2;
    public GameObject RaceInfoPart_3;

    public Transform RaceInfoRankList;

    public UIScrollView RaceInfoRankScrollView;


    public Transform RaceInfoAwardList;

    public GameObject NextBaseLevelBtn;
    public GameObject LastBaseLevelBtn;

    public GameObject GameStartBtn;
    public GameObject SweepBtn;

    public UISprite PanelBac_2;
    public UISprite PanelBac_3;

    public GameObject PanelLeftBtns;

    public UILabel CareerLevelTotalStars;

    public UILabel LevelClearAward;
    public UILabel FullStarAward;

    public UILabel RaceRuleText;
    public UILabel RaceNeedCarType;
    public UILabel RaceDec;

    /// <summary>
    /// Slots for drop icons in RefreshRaceLevelInfo. Drops beyond this list's length are skipped,
    /// and unused slots are hidden.
    /// </summary>
    public List<AwardUIItem> RaceDrops;

    /// <summary>
    /// Indexes 0 to 2 are the three level-award rows, switched on together when LevelAward has
    /// entries; index 3 is shown only for the second and third practice modes.
    /// </summary>
    public List<GameObject> RaceAwardsGO;

    /// <summary>
    /// The three reward label lists line up with RaceRewardsIcon_1 to _3 and RaceGetStarNeed by
    /// column. OnStartInit wraps them into RaceRewards in the order 1, 2, 3, and that order decides
    /// which LevelAward entry fills which row.
    /// </summary>
    public List<UILabel> RaceRewards_1;
    public List<UILabel> RaceRewards_2;
    public List<UILabel> RaceRewards_3;

    public List<UISprite> RaceRewardsIcon_1;
    public List<UISprite> RaceRewardsIcon_2;
    public List<UISprite> RaceRewardsIcon_3;

    /// <summary>
    /// One star-condition label per column. RefreshRaceLevelInfo writes column i from StarNeed read
    /// from the end of the list.
    /// </summary>
    public List<UILabel> RaceGetStarNeed;

    /// <summary>
    /// Tab toggles for the race-info parts. Index 1 (rank) and index 2 (awards) are re-shown on
    /// every Part_5 open and then hidden per race mode.
    /// </summary>
    public List<UIToggle> RaceInfoToggles;

    public UISprite TournamentMode;
    public UISprite DailyRaceMode;
    public UISprite WifiRaceMode;
    public UISprite EndlessRaceMode;

    public UISprite TournamentIsLock;
    public UISprite DailyRaceIsLock;
    public UISprite WifiRaceIsLock;
    public UISprite EndlessRaceIsLock;

    //用于翻页的特效
    public UIPlayTween BaseLevelPlayTween;

    //等级分类Toggle
    public List<Transform> BaseLevelParents;
    /// <summary>
    /// One toggle per base-level page, in the same order as BaseLevelParents. Toggles whose page
    /// ends up empty are deactivated in CareerBaseLevelInit.
    /// </summary>
    public List<UIToggle> BaseLevelToggles;
    public List<UIToggle> LittleLevelToggles;
    public List<UIToggle> TournamentToggles;

    /// <summary>
    /// Main tab toggles handed to UIHelper.ChangPanelPart together with PanelPartDic whenever the
    /// top-level part changes.
    /// </summary>
    public List<UIToggle> PanelToggles;

    public WiFiUIManager mWiFiUIManager;

    //======练习赛==========
    public UIScrollView PracticeRaceScrollView;

    /// <summary>
    /// Three markers for the practice races. Part_8_RaceInfoInit sets index 0 from the guide
    /// position and indexes 1 and 2 from whether specific task ids are present.
    /// </summary>
    public List<GameObject> PracticeFinishGOList;

    #endregion

    #region Private
    //大等级模式下的Items
    private Dictionary<int, RaceCenterUIItem> BaseLevelItemsDic;

    //普通小等级模式中的Items
    private List<RaceCenterUIItem> NormalLevelItems;

    //困难小等级模式中的Items
    private List<RaceCenterUIItem> DifficultLevelItems;

    //正在进行的锦标赛小等级中的Items
    private List<RaceCenterUIItem> TournamentItems;

    //结束了的锦标赛小等级中的Items
    private List<RaceCenterUIItem> TournamentOverItems;

    /// <summary>
    /// Daily race rows, filled by RefresnDailyRaceItems. DailyRaceRemainTimeUpdate indexes them in
    /// step with DailyRaceInfoList, so both must stay the same length or longer on the rows side.
    /// </summary>
    private List<RaceCenterUIItem> DailyRaceItems;

    //用于显示赛场信息的RankItems
    private List<RaceCenterRankUIItem> RaceInfoRankItems;

    /// <summary>
    /// Award rows of the race-info award tab, rebuilt by RaceInfoAwardItemsInit when more are
    /// needed.
    /// </summary>
    private List<RaceCenterAwardUIItem> RaceInfoAwardItems;

    //返回的锦标赛数据
    private List<CntTournamentInfo> TournamentInfos;

    //记录当前解锁等级的描述
    private BaseLevelDescribeInfo CurUnlockBaselevel;

    /// <summary>
    /// Player progress for the selected little level. OpenLittleLevelInfo sets it, and
    /// Part_5_RaceInfoInit reads CurrStarNum from it to decide whether to show the sweep button, so
    /// it must be set before a career race-info view opens.
    /// </summary>
    private CntUserLevelModeScoreInfo CntLittleLevelInfo;

    /// <summary>
    /// Config of the selected little level. It is handed to RaceDataManager and also used to build
    /// the reset-play-times request.
    /// </summary>
    private LittleLevelInfo CurLittleLevelInfo;

    //当前选择的等级组ID
    private int CurCareerBaseLevelID;
    //上一次选择的等级组ID
    private int LastCareerBaseLevelID;
    //当前显示的等级分级
    private DataStyle.DriveLevel CurBaseLevelGrade;

    /// <summary>
    /// Highest page index used by the page buttons. CareerBaseLevelInit sets it from the first
    /// empty parent page it meets while scanning upwards.
    /// </summary>
    private DataStyle.DriveLevel MaxBaseLevelGrade;
    //模式分级等级和对应节点，如T1对应节点
    private Dictionary<DataStyle.DriveLevel, GameObject> CareerBaseLevelDic;


    //当前选择的关卡ID
    private int CurCareerLittleLevelID;
    /// <summary>
    /// Current little-level grade tab. Its integer value also serves as the difficulty argument for
    /// config and progress lookups.
    /// </summary>
    private DataStyle.PanelShowPart CurLevelGrade;
    /// <summary>
    /// Maps the two grade tabs to the normal and hard list parents for UIHelper.ChangPanelPart.
    /// </summary>
    private Dictionary<DataStyle.PanelShowPart, GameObject> CareerLittleLevelDic;

    //当前选择的锦标赛ID
    private int CurTournamentLevelID;
    //当前正在显示的模式种类
    private DataStyle.TournamentType CurTournamentType;
    /// <summary>
    /// Maps ongoing and finished tournament tabs to their list parents.
    /// </summary>
    private Dictionary<DataStyle.TournamentType, GameObject> TournamentDic;


    /// <summary>
    /// Set by OpenDailyRaceInfoBtn. It is the key into UserDailyRaceInfoDic and the daily rank
    /// dictionaries.
    /// </summary>
    private EnumDailyRacingType CurDailyRaceType;

    /// <summary>
    /// Daily entries currently listed, in row order. It is rebuilt on each refresh and read by the
    /// countdown update.
    /// </summary>
    private List<CntDailyRaceInfo> DailyRaceInfoList;




    //记录这次赛事相关信息
    private DataStyle.RaceInfo CurRaceInfo;

    /// <summary>
    /// Visible race-info tab. UIHelper.ChangPanelPart updates it through its ref parameter.
    /// </summary>
    private DataStyle.PanelShowPart CurRaceInfoPart;
    /// <summary>
    /// Maps race-info tab parts to their panels. Only Part_1 to Part_3 are registered.
    /// </summary>
    private Dictionary<DataStyle.PanelShowPart, GameObject> RaceInfoPartDic;

    //关卡完成奖励，全星奖励的Labels
    private List<List<UILabel>> RaceRewards;
    /// <summary>
    /// Icon rows paired index by index with RaceRewards, so RaceRewards[k] and RaceRewardsIcon[k]
    /// always describe the same award row.
    /// </summary>
    private List<List<UISprite>> RaceRewardsIcon;

    #endregion

    #region GameData and Main
    private GameData mGameData;

    private ScenceMain mScenceMain;

    private PortraitManager mPortraitManager;

    private RaceDataManager mRaceDataManager;

    private GameTimeManager mGameTimeManager;
    private PlayerInfoUIManager mPlayerInfoUIManager;

    #endregion

    #region BaseFunc
    protected override void OnAwakeInit()
    {

    }

    /// <summary>
    /// The order matters here: singletons and the PlayerInfo manager are fetched first, every
    /// collection is created before PanelItemsInit adds items to it, and the part dictionaries are
    /// filled last. PanelPartDic.Add and the other Dictionary.Add calls throw on a duplicate key,
    /// so this must run only once per instance.
    /// </summary>
    protected override void OnStartInit()
    {
        mGameData = GameData.instance;
        mScenceMain = ScenceMain.instance;
        mPortraitManager = PortraitManager.Instance;
        mRaceDataManager = RaceDataManager.instance;
        mGameTimeManager = GameTimeManager.instance;
        mPlayerInfoUIManager =
            mUIMain.UIManagerDic[DataStyle.PanelState.PlayerInfoPanel].curInstance<PlayerInfoUIManager>();
        // Registers this instance as the static target for RaceCenterUIBtn, which the clones'
        // Button_1 types rely on to reach the Btn methods here.
        RaceCenterUIBtn.Manager = this;

        BaseLevelItemsDic = new Dictionary<int, RaceCenterUIItem>();
        NormalLevelItems = new List<RaceCenterUIItem>();
        DifficultLevelItems = new List<RaceCenterUIItem>();

        TournamentItems = new List<RaceCenterUIItem>();
        DailyRaceItems = new List<RaceCenterUIItem>();

        TournamentOverItems = new List<RaceCenterUIItem>();
        RaceInfoRankItems = new List<RaceCenterRankUIItem>();
        RaceInfoAwardItems = new List<RaceCenterAwardUIItem>();
        TournamentInfos = new List<CntTournamentInfo>();
        CareerBaseLevelDic = new Dictionary<DataStyle.DriveLevel, GameObject>();
        CareerLittleLevelDic = new Dictionary<DataStyle.PanelShowPart, GameObject>();
        TournamentDic = new Dictionary<DataStyle.TournamentType, GameObject>();
        RaceInfoPartDic = new Dictionary<DataStyle.PanelShowPart, GameObject>();
        DailyRaceInfoList = new List<CntDailyRaceInfo>();
        RaceRewards = new List<List<UILabel>>();
        RaceRewardsIcon = new List<List<UISprite>>();


        // The order of these adds fixes the index mapping that RefreshRaceLevelInfo uses:
        // LevelAward entry 1 goes to row 0, entry 2 to row 1, and so on.
        RaceRewards.Add(RaceRewards_1);
        RaceRewards.Add(RaceRewards_2);
        RaceRewards.Add(RaceRewards_3);
        RaceRewardsIcon.Add(RaceRewardsIcon_1);
        RaceRewardsIcon.Add(RaceRewardsIcon_2);
        RaceRewardsIcon.Add(RaceRewardsIcon_3);

        // Builds the initial rows for each part. Part_6 (WiFi) has no items here, and Part_8 falls
        // to the default branch of PanelItemsInit, so it builds nothing.
        PanelItemsInit(DataStyle.PanelShowPart.Part_1);
        PanelItemsInit(DataStyle.PanelShowPart.Part_2);
        PanelItemsInit(DataStyle.PanelShowPart.Part_3);
        PanelItemsInit(DataStyle.PanelShowPart.Part_4);
        PanelItemsInit(DataStyle.PanelShowPart.Part_5);
        PanelItemsInit(DataStyle.PanelShowPart.Part_8);

        PanelPartDic.Add(DataStyle.PanelShowPart.Part_1, PanelPart_1);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_2, PanelPart_2);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_3, PanelPart_3);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_4, PanelPart_4);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_5, PanelPart_5);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_6, PanelPart_6);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_8, PanelPart_8);

        // Page i is registered as DriveLevel 1 + i, so BaseLevelParents[0] is T-level 1.
        // CareerBaseLevelInit uses the matching NeedDriveLevel - 1 to choose a parent.
        for (int i = 0; i < BaseLevelParents.Count; i++)
        {
            CareerBaseLevelDic.Add((DataStyle.DriveLevel)(1 + i), BaseLevelParents[i].gameObject);
        }

        CareerLittleLevelDic.Add(DataStyle.PanelShowPart.Part_1, NormalLeveParent.gameObject);
        CareerLittleLevelDic.Add(DataStyle.PanelShowPart.Part_2, HardLeveParent.gameObject);

        TournamentDic.Add(DataStyle.TournamentType.Ongoing, TournamentOngoingParent.gameObject);
        TournamentDic.Add(DataStyle.TournamentType.Over, TournamentOverParent.gameObject);

        RaceInfoPartDic.Add(DataStyle.PanelShowPart.Part_1, RaceInfoPart_1);
        RaceInfoPartDic.Add(DataStyle.PanelShowPart.Part_2, RaceInfoPart_2);
        RaceInfoPartDic.Add(DataStyle.PanelShowPart.Part_3, RaceInfoPart_3);

        // Starts hidden. OnOpen shows it again.
        HideUI();
    }

    /// <summary>
    /// Returning from the role-info panel keeps the previously shown part. Any other entry resets
    /// to the base-level part.
    /// </summary>
    protected override void OnOpen()
    {
        ShowUI();

        if (mUIMain.LastPanelState != DataStyle.PanelState.RoleInfoPanel)
        {
            ChangePanelPart(DataStyle.PanelShowPart.Part_1);
        }

        StartCoroutine(UIHelper.OnWindowOpen(PanelPosiReset, RaceTween));

        // The sweep button is hidden on open. Part_5_RaceInfoInit is the only place that turns it
        // on.
        SweepBtn.SetActive(false);
    }

    /// <summary>
    /// When the close is a move into the role-info panel, the current part stays active and
    /// CurPanelPart is kept so OnOpen can resume it. Otherwise the part is hidden and CurPanelPart
    /// becomes Null, so the next ChangePanelPart treats every part as new.
    /// </summary>
    protected override void OnClose()
    {
        HideUI();
        if (mUIMain.CurPanelState == DataStyle.PanelState.RoleInfoPanel)
        {
            return;
        }
        if (PanelPartDic.ContainsKey(CurPanelPart))
        {
            PanelPartDic[CurPanelPart].SetActive(false);
        }

        CurPanelPart = DataStyle.PanelShowPart.Null;
    }

    protected override void OnWindowChange()
    {
        ShowUI();
        StartCoroutine(UIHelper.OnWindowChange(PartTween));
    }

    /// <summary>
    /// UI界面按下返回按钮
    /// </summary>
    /// <returns>如果不应该返回到上一级，返回true，否则返回false</returns>
    protected override bool OnBackLastPart()
    {
        // Top-level parts (1, 3, 4, 8) return true immediately. Little levels go back to the
        // base-level grid. Race info goes back to whatever part was recorded in LastPanelPart.
        // WiFi defers to the WiFi manager's own back handling first.
        switch (CurPanelPart)
        {
            case DataStyle.PanelShowPart.Part_1:
            case DataStyle.PanelShowPart.Part_3:
            case DataStyle.PanelShowPart.Part_4:
            case DataStyle.PanelShowPart.Part_8:
                return true;
            case DataStyle.PanelShowPart.Part_2:
                ChangePanelPart(DataStyle.PanelShowPart.Part_1, true);
                break;
            case DataStyle.PanelShowPart.Part_5:
                SweepBtn.SetActive(false);
                ChangePanelPart(LastPanelPart, true);
                break;
            case DataStyle.PanelShowPart.Part_6:
                if (mWiFiUIManager.BackBtnClick()) return true;
                break;
        }
        return false;
    }

    /// <summary>
    /// Runs every frame, but each update checks its own part and does nothing otherwise.
    /// </summary>
    protected override void OnUpdate()
    {
        TournamentRemainTimeUpdate();
        DailyRaceRemainTimeUpdate();
    }

    protected override void OnOperateOK<T>(T value, byte type)
    {
        // The byte is cast to OperateOKType. For the fast-finish result the value is cast with as,
        // so a value of any other type arrives as null in OnFastFinishRacingOK.
        switch ((OperateOKType)type)
        {
            case OperateOKType.OnFastFinishRacingOK:
                OnFastFinishRacingOK(value as DataStyle.AwardInfo);
                break;
        }
    }

    #endregion

    #region UIEvent

    /// <summary>
    /// The string is parsed into the part enum by name. Enum.Parse throws on a name that is not a
    /// member.
    /// </summary>
    public void ChangPanelPartBtn(string name)
    {
        var enu = (DataStyle.PanelShowPart)Enum.Parse(typeof(DataStyle.PanelShowPart), name);

        ChangePanelPart(enu);
    }

    /// <summary>
    /// A base level that the player has not unlocked (absent from UserBaseLevelInfoDic) only shows
    /// a prompt with its required pre-level star count, and the selection stays unchanged.
    /// </summary>
    public void OpenPart_2_LittleLevelBtn(int baseid)
    {
        if (!mGameData.UserBaseLevelInfoDic.ContainsKey(baseid))
        {
            var info = TuituConfig.GetBaseLeveInfo(baseid, 1);
            var tempStr = string.Format(LanguageConfig.GetText(100214), info.NeedPreBaseLevelStarNum);
            UIHelper.PopPromptMessage(tempStr);
            return;
        }
        // CurCareerBaseLevelID must be set before switching, because Part_2 init refreshes the
        // little-level list for this id.
        CurCareerBaseLevelID = baseid;
        ChangePanelPart(DataStyle.PanelShowPart.Part_2);
    }


    /// <summary>
    /// 选择小等级关卡
    /// </summary>
    /// <param name="levelid"></param>
    public void OpenLittleLevelInfoBtn(int levelid)
    {
        OpenLittleLevelInfo(levelid);
    }

    /// <summary>
    /// Takes "base|level", for example "3|2" opens little level 2 of base 3. It needs at least two
    /// parts, each of which must parse as an int.
    /// </summary>
    public void OpenLittleLevelInfoBtn(string name)
    {
        var parts = name.Split('|');
        OpenLittleLevelInfo(int.Parse(parts[0]), int.Parse(parts[1]));
    }

    public void OpenTournamentInfoBtn(int levelid)
    {
        OpenTournamentInfo(levelid);
    }

    /// <summary>
    /// Stores the type first, because OpenDailyRaceInfo reads it as the dictionary key.
    /// </summary>
    public void OpenDailyRaceInfoBtn(int racetype)
    {
        CurDailyRaceType = (EnumDailyRacingType)racetype;
        OpenDailyRaceInfo();
    }

    public void OpenPracticeRaceInfoBtn(int id)
    {
        OpenPracticeRaceInfo(id);
    }

    /// <summary>
    /// Paging runs as a coroutine so the page tween can play forward, the page can switch, and the
    /// tween can reverse after 0.3 seconds.
    /// </summary>
    public void ChoseNextBaseLevelBtn()
    {
        StartCoroutine(ChoseNextBaseLevel());
    }

    public void ChoseLastBaseLevelBtn()
    {
        StartCoroutine(ChoseLastBaseLevel());
    }

    public void ChangeLittleLevelPartBtn(string name)
    {
        var enu = (DataStyle.PanelShowPart)Enum.Parse(typeof(DataStyle.PanelShowPart), name);

        ChangeCareerLittleLevelPart(enu);
    }

    public void ChangeTournamentPartBtn(string name)
    {
        var enu = (DataStyle.TournamentType)Enum.Parse(typeof(DataStyle.TournamentType), name);

        ChangeTournamentPart(enu);
    }

    public void ChangRaceInfoPartBtn(string name)
    {
        var enu = (DataStyle.PanelShowPart)Enum.Parse(typeof(DataStyle.PanelShowPart), name);

        ChangeRaceInfoPart(enu);
    }

    public void RequestRacingBtn()
    {
        RequestRacing();
    }

    /// <summary>
    /// Skips when WiFi is already shown. The race mode changes only when the level gate in
    /// ChangePanelPart lets the switch happen.
    /// </summary>
    public void OpenWiFiPanelBtn()
    {
        if (CurPanelPart != DataStyle.PanelShowPart.Part_6)
        {
            if (ChangePanelPart(DataStyle.PanelShowPart.Part_6))
            {
                mRaceDataManager.CurRaceMode = DataStyle.RaceModeType.WiFiRacing;
            }
        }
    }

    /// <summary>
    /// Part_7 has no panel in PanelPartDic. When the gate passes, the mode is set to endless and
    /// the game starts directly from here.
    /// </summary>
    public void OpenEndlessPanleBtn()
    {
        if (CurPanelPart != DataStyle.PanelShowPart.Part_7)
        {
            if (ChangePanelPart(DataStyle.PanelShowPart.Part_7))
            {
                mRaceDataManager.CurRaceMode = DataStyle.RaceModeType.EndlessRacing;
                mScenceMain.StartGame();
            }
        }
    }

    public void FastFinishRacingBtn()
    {
        FastFinishRacing();
    }
    #endregion

    #region PanelPartUI

    /// <summary>
    /// 切换UI界面
    /// </summary>
    /// <param name="Part"></param>
    /// <param name="IsBackLast">true 按下返回键调用.false 默认调用</param>
    /// <returns></returns>
    private bool ChangePanelPart(DataStyle.PanelShowPart Part, bool IsBackLast = false)
    {
        // First pass: level gates. A locked mode shows the unlock-level prompt and returns false
        // before any state changes. Part_1 instead refreshes the lock icons for every mode.
        switch (Part)
        {
            case DataStyle.PanelShowPart.Part_1://基础赛
                RaceModeIsOPen();
                break;
            case DataStyle.PanelShowPart.Part_3://锦标赛
                if (mGameData.PlayerLevel < GameDefine.TOURNAMENT_UNLOCK)
                {
                    UIHelper.PopPromptMessage(string.Format(LanguageConfig.GetText(100256), GameDefine.TOURNAMENT_UNLOCK));
                    return false;
                }
                break;
            case DataStyle.PanelShowPart.Part_4://每日赛
                if (mGameData.PlayerLevel < GameDefine.DAILYRACE_UNLOCK)
                {
                    UIHelper.PopPromptMessage(string.Format(LanguageConfig.GetText(100256), GameDefine.DAILYRACE_UNLOCK));
                    return false;
                }
                break;
            case DataStyle.PanelShowPart.Part_6://WiFi赛
                if (mGameData.PlayerLevel < GameDefine.WIFIRACE_UNLOCK)
                {
                    UIHelper.PopPromptMessage(string.Format(LanguageConfig.GetText(100256), GameDefine.WIFIRACE_UNLOCK));
                    return false;
                }
                break;
            case DataStyle.PanelShowPart.Part_7://无限赛
                if (mGameData.PlayerLevel < GameDefine.ENDLESSRACE_UNLOCK)
                {
                    UIHelper.PopPromptMessage(string.Format(LanguageConfig.GetText(100256), GameDefine.ENDLESSRACE_UNLOCK));
                    return false;
                }
                break;
        }

        // LastPanelPart is read here before it is overwritten below, so this compares against the
        // value recorded at the previous switch.
        switch (LastPanelPart)
        {
            case DataStyle.PanelShowPart.Part_6:
                mWiFiUIManager.Close();
                break;
        }

        //判断是否是同一模式，如果是不添加，防止进入子界面还通过Part进入了其他界面
        if (CurPanelPart != Part)
        {
            LastPanelPart = CurPanelPart;
        }

        // Every switch first restores the left buttons and the backgrounds. Parts that need them
        // hidden (base levels, little levels, race info) turn them off again in their own init
        // below.
        PanelLeftBtns.SetActive(true);
        PanelBac_2.enabled = PanelBac_3.enabled = true;
        
        // UIHelper updates CurPanelPart through the ref parameter. The IsBackLast flag is passed
        // through to it unchanged.
        UIHelper.ChangPanelPart(Part, ref CurPanelPart, PanelPartDic, PanelToggles, IsBackLast);

        StartCoroutine(UIHelper.OnWindowOpen(PanelPartPosiReset, PartTween));

        // Second pass: per-part setup runs after the part is visible.
        switch (Part)
        {
            case DataStyle.PanelShowPart.Part_1:
                Part_1_BaseLevelInit();
                break;

            case DataStyle.PanelShowPart.Part_2:
                Part_2_LittleLevelInit();
                break;
            case DataStyle.PanelShowPart.Part_3:
                Part_3_TournamentInit();
                break;
            case DataStyle.PanelShowPart.Part_4:
                Part_4_DailyRaceInit();
                break;
            case DataStyle.PanelShowPart.Part_5:
                Part_5_RaceInfoInit();
                break;
            case DataStyle.PanelShowPart.Part_6:
                mWiFiUIManager.Open();
                break;
            case DataStyle.PanelShowPart.Part_8:
                Part_8_RaceInfoInit();
                break;
        }

        // Only parts 1 to 3 refresh here. Daily races fill on the request callback, and race info
        // fills in its own init.
        RefreshPanelItems(Part);

        return true;
    }

    /// <summary>
    /// Callback after the part-open tween: it lets the player-info bar reposition, then replays
    /// this panel's change tween through OnWindowChange.
    /// </summary>
    private void PanelPartPosiReset()
    {
        mPlayerInfoUIManager.WindowChange();
        OnWindowChange();
    }


    private void PanelPosiReset()
    {
        mPlayerInfoUIManager.WindowChange();
    }

    /// <summary>
    /// Each mode icon is enabled at or above its unlock level, and its lock sprite shows otherwise.
    /// These use the same constants as the gates in ChangePanelPart.
    /// </summary>
    private void RaceModeIsOPen()
    {

        TournamentMode.enabled = mGameData.PlayerLevel >= GameDefine.TOURNAMENT_UNLOCK;
        TournamentIsLock.enabled = !TournamentMode.enabled;

        DailyRaceMode.enabled = mGameData.PlayerLevel >= GameDefine.DAILYRACE_UNLOCK;
        DailyRaceIsLock.enabled = !DailyRaceMode.enabled;

        WifiRaceMode.enabled = mGameData.PlayerLevel >= GameDefine.WIFIRACE_UNLOCK;
        WifiRaceIsLock.enabled = !WifiRaceMode.enabled;

        EndlessRaceMode.enabled = mGameData.PlayerLevel >= GameDefine.ENDLESSRACE_UNLOCK;
        EndlessRaceIsLock.enabled = !EndlessRaceMode.enabled;
    }


    //不包含条Item，只在Init中调用
    private void PanelItemsInit(DataStyle.PanelShowPart Part)
    {
        switch (Part)
        {
            case DataStyle.PanelShowPart.Part_1:
                CareerBaseLevelInit();
                break;
            case DataStyle.PanelShowPart.Part_2:
                CareerLittleLevelInit(DataStyle.PanelShowPart.Part_1, 10);
                CareerLittleLevelInit(DataStyle.PanelShowPart.Part_2, 10);
                break;
            case DataStyle.PanelShowPart.Part_3:
                TournamentInit(DataStyle.TournamentType.Ongoing, 10);
                TournamentInit(DataStyle.TournamentType.Over, 10);
                break;
            case DataStyle.PanelShowPart.Part_4:
                DailyRaceItemsInit(10);
                break;
            case DataStyle.PanelShowPart.Part_5:
                RaceInfoRankInit();
                RaceInfoAwardItemsInit(10);
                break;
            default:
                break;
        }
    }

    //刷新当前panel
    private void RefreshPanelItems(DataStyle.PanelShowPart Part)
    {
        switch (Part)
        {
            case DataStyle.PanelShowPart.Part_1:
                RefreshCareerBaseLevel();
                break;
            case DataStyle.PanelShowPart.Part_2:
                RefreshCareerLittleLevel(CurLevelGrade);
                break;
            case DataStyle.PanelShowPart.Part_3:
                RefreshTournament(CurTournamentType);
                break;
            case DataStyle.PanelShowPart.Part_4:

                break;
            case DataStyle.PanelShowPart.Part_5:

                break;
        }
    }

    /// <summary>
    /// Builds the reset request from the selected little level's base id, difficulty and id. The
    /// callbacks are stored only when the request was accepted.
    /// </summary>
    private void ResetLevelDailyPlayTimes()
    {
        if (IsOperating) return;

        var baseid = CurLittleLevelInfo.BaseID;
        var difficulty = CurLittleLevelInfo.Difficulty;
        var littleid = CurLittleLevelInfo.ID;

        if (!mRaceDataManager.ResetLevelDailyPlayTimes(baseid, difficulty, littleid)) return;

        CurOnOperateOK = OnResetPlayTimesOK;
        CurOnOperateFail = DefaultOperateFail;
    }


    /// <summary>
    /// Resets the play count for the tournament last opened through OpenTournamentInfo.
    /// </summary>
    private void ResetTournamentTimes()
    {
        if (IsOperating) return;

        if (!mRaceDataManager.ResetTournamentTimes(CurTournamentLevelID)) return;

        CurOnOperateOK = OnResetPlayTimesOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    /// <summary>
    /// Uses the daily tournament id from GameData rather than any selection state.
    /// </summary>
    private void ResetDailyTournamentTimes()
    {
        if (IsOperating) return;

        if (!mRaceDataManager.ResetDailyTournamentTimes(mGameData.DailyTournamentInfo.DailyRaceID)) return;

        CurOnOperateOK = OnResetPlayTimesOK;
        CurOnOperateFail = DefaultOperateFail;
    }


    private void OnResetPlayTimesOK()
    {
        UIHelper.PopPromptMessage(100242, DataStyle.TextType.None);
    }


    private void BuyActionForce()
    {
        if (IsOperating) return;

        if (!mRaceDataManager.BuyActionForce()) return;

        CurOnOperateOK = OnBuyActionForceOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    private void OnBuyActionForceOK()
    {
        UIHelper.PopPromptMessage(100074, DataStyle.TextType.InRaceSucced);
    }

    #endregion

    #region CareerBaseLevelUI

    /// <summary>
    /// Hides the backgrounds that ChangePanelPart just enabled, and refreshes the total-star label.
    /// </summary>
    private void Part_1_BaseLevelInit()
    {
        PanelBac_2.enabled = PanelBac_3.enabled = false;
        CareerLevelTotalStars.text = mGameData.CareerLevelTotalStar.ToString();
        // A pending unlock recorded by UnlockLittleLevel is announced once: prompt, particle
        // effect on that tile, sound. It is then cleared, so reopening the grid does not repeat
        // it.
        if (CurUnlockBaselevel != null)
        {
            UIHelper.PopPromptMessage(string.Format(LanguageConfig.GetText(100257), LanguageConfig.GetText(CurUnlockBaselevel.NameID)));
            ParticleSelect.instance.PlayPraticle(BaseLevelItemsDic[CurUnlockBaselevel.ID].transform, "unlock");
            MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_levelup);
            CurUnlockBaselevel = null;
        }
        // A value of 0 means no page has been chosen yet, so the first page (T1) is selected.
        // Later visits keep the last page.
        if (CurBaseLevelGrade == 0)
        {
            ChangeBaseLevelPart(DataStyle.DriveLevel.T1);
        }
    }

    /// <summary>
    /// Tiles are numbered 1, 2, 3... in the enumeration order of BaseLevelDescribeInfoDict, and
    /// that number is later used as the prefix of little-level labels. Each tile goes under the
    /// page for its NeedDriveLevel, at the configured position, and is keyed by the dictionary key.
    /// </summary>
    private void CareerBaseLevelInit()
    {
        int i = 0;
        foreach (var keypair in TuituConfig.BaseLevelDescribeInfoDict)
        {
            i++;
            GameObject tempGO = Instantiate(RaceItem_1.SelfGO) as GameObject;
            BaseLevelDescribeInfo info = keypair.Value[1];
            RaceCenterUIItem tempItem = tempGO.GetComponent<RaceCenterUIItem>();
            tempItem.SelfTF.parent = BaseLevelParents[(int)info.NeedDriveLevel - 1];
            tempItem.SelfTF.localPosition = info.Position.GetValue();
            tempItem.LevelName.text = LanguageConfig.GetText(info.NameID);
            tempItem.LevelNumber.text = i.ToString();
            tempGO.name = info.ID.ToString();
            BaseLevelItemsDic.Add(keypair.Key, tempItem);
        }

        // Each page without tiles hides its toggle and sets MaxBaseLevelGrade to its index. For
        // example, with four pages and only the first three filled, index 3 is empty and the max
        // becomes level 3, the last filled page. If no page is empty, the max keeps its default.
        for (int i1 = 0; i1 < BaseLevelParents.Count; i1++)
        {
            if (BaseLevelParents[i1].childCount == 0)
            {
                MaxBaseLevelGrade = (DataStyle.DriveLevel)i1;
                BaseLevelToggles[i1].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Unlocked tiles (present in UserBaseLevelInfoDic) show earned stars over the maximum, where
    /// the maximum is little-level count times LEVEL_STAR_LIMIT. For example, 5 levels with a limit
    /// of 3 and 7 earned stars shows 7/15. Locked tiles show gray art, a lock and the required
    /// pre-level star count instead.
    /// </summary>
    private void RefreshCareerBaseLevel()
    {
        foreach (var keyPair in BaseLevelItemsDic)
        {
            var item = keyPair.Value;
            var id = keyPair.Key;
            StringBuilder sb = new StringBuilder();
            var des = TuituConfig.GetBaseLevelDescribeInfo(id, 1);
            var inf = TuituConfig.GetBaseLeveInfo(id, 1);

            var starAll = des.LittleLevelItems.Count * GameDefine.LEVEL_STAR_LIMIT;

            if (mGameData.UserBaseLevelInfoDic.ContainsKey(id))
            {
                item.BackGround.spriteName = "level_normal";
                item.Star.spriteName = "star_normal";
                item.Star.transform.localPosition = new Vector3(70, 50, 0);
                // Progress is indexed by 1, the same index used as the difficulty for the config
                // lookups above.
                var star = mGameData.UserBaseLevelInfoDic[id].Progress[1];
                item.LevelNumber.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_2];
                item.LevelNumber.effectColor = ColorConfig.GameColorDic[DataStyle.ColorType.Type_3];
                item.Progress.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_4];
                item.LevelName.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_5];
                item.IsLock.enabled = false;
                sb.Append(star);
                sb.Append('/');
                sb.Append(starAll);
                item.Progress.text = sb.ToString();
            }
            else
            {
                item.BackGround.spriteName = "level_gray";
                item.Star.spriteName = "star_gray";
                item.Star.transform.localPosition = new Vector3(140, 50, 0);
                item.LevelNumber.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_6];
                item.LevelNumber.effectColor = ColorConfig.GameColorDic[DataStyle.ColorType.Type_7];
                item.Progress.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_8];
                item.LevelName.color = ColorConfig.GameColorDic[DataStyle.ColorType.Type_9];
                item.Progress.text = inf.NeedPreBaseLevelStarNum.ToString();
                item.IsLock.enabled = true;
            }
        }
    }

    /// <summary>
    /// Reselecting the current page returns early, so the page buttons, the toggles and the refresh
    /// are skipped.
    /// </summary>
    private void ChangeBaseLevelPart(DataStyle.DriveLevel Type)
    {
        if (Type == CurBaseLevelGrade)
            return;
        // Shows or hides the previous/next buttons by comparing the target page number against
        // MaxBaseLevelGrade.
        UIHelper.ChangPageBtnShowHide(null, LastBaseLevelBtn, NextBaseLevelBtn, (int)Type, (int)MaxBaseLevelGrade);
        UIHelper.ChangPanelPart<DataStyle.DriveLevel>(Type, ref CurBaseLevelGrade, CareerBaseLevelDic, BaseLevelToggles);
        RefreshCareerBaseLevel();
    }


    /// <summary>
    /// The next page number is simply the current one plus 1. Limiting it depends on the next
    /// button being hidden on the last page.
    /// </summary>
    private IEnumerator ChoseNextBaseLevel()
    {
        var Level = (DataStyle.DriveLevel)((int)CurBaseLevelGrade + 1);
        BaseLevelPlayTween.Play(true);
        ChangeBaseLevelPart(Level);
        yield return new WaitForSeconds(0.3f);
        BaseLevelPlayTween.Play(false);

    }

    private IEnumerator ChoseLastBaseLevel()
    {
        var Level = (DataStyle.DriveLevel)((int)CurBaseLevelGrade - 1);
        BaseLevelPlayTween.Play(true);
        ChangeBaseLevelPart(Level);
        yield return new WaitForSeconds(0.3f);
        BaseLevelPlayTween.Play(false);

    }


    #endregion

    #region CareerLittleLevelUI

    /// <summary>
    /// Always opens on the normal-grade tab, which also triggers the first refresh of the list.
    /// </summary>
    private void Part_2_LittleLevelInit()
    {
        Debuger.Log("Part_2_LittleLevelInit");
        PanelLeftBtns.SetActive(false);
        ChangeCareerLittleLevelPart(DataStyle.PanelShowPart.Part_1);
    }


    /// <summary>
    /// 小等级UI生成，获取小等级信息时调用，禁止每帧调用
    /// </summary>
    /// <param name="LevelNum">生成Item个数</param>
    private void CareerLittleLevelInit(DataStyle.PanelShowPart Grade, int LevelNum = 10)
    {
        // This sets the button type on the shared template before cloning. Each clone then
        // overrides its own copy with OpenLittleLevelInfoBtn below.
        RaceItem_2.Button_1.Button = RaceCenterUIBtn.BtnType.OpenPart_2_LittleLevelBtn;
        Transform LittleLevelParent;

        List<RaceCenterUIItem> LittleLevelItems;

        switch (Grade)
        {
            case DataStyle.PanelShowPart.Part_1:
                LittleLevelItems = NormalLevelItems;
                LittleLevelParent = NormalLeveParent;
                break;
            case DataStyle.PanelShowPart.Part_2:
                LittleLevelItems = DifficultLevelItems;
                LittleLevelParent = HardLeveParent;
                break;
            default:
                return;
        }
        Debuger.Log(LittleLevelItems.Count + "|" + LevelNum);
        if (LittleLevelItems.Count < LevelNum)
        {
            LittleLevelItems.Clear();
            GameObject tempGO;
            RaceCenterUIItem tempItem;

            Vector3 FirstPosi = new Vector3(-310f, 0, 0);
            Vector3 offset = new Vector3(280f, 0, 0);

            Helper.CleanChild(LittleLevelParent);

            for (int i = 0; i < LevelNum; i++)
            {
                tempGO = Instantiate(RaceItem_2.SelfGO) as GameObject;
                tempItem = tempGO.GetComponent<RaceCenterUIItem>();
                tempItem.SelfTF.parent = LittleLevelParent;
                tempItem.RemainTime.gameObject.SetActive(false);
                tempItem.SelfTF.localPosition = FirstPosi + offset * i;
                tempItem.Button_1.Button = RaceCenterUIBtn.BtnType.OpenLittleLevelInfoBtn;
                LittleLevelItems.Add(tempItem);
            }
        }


    }

    /// <summary>
    /// Fills the cleared-award text, makes sure enough rows exist for this base and grade, writes
    /// each open level into its row, hides the trailing rows, and then re-anchors the scroll view.
    /// </summary>
    private void RefreshCareerLittleLevel(DataStyle.PanelShowPart Grade)
    {
        RaceCenterUIItem tempItem;
        List<RaceCenterUIItem> LittleLevelList;
        CntUserLevelModeScoreInfo tempInfo;
        LittleLevelDescribeInfo tempDiscribe;
        LittleLevelInfo tempConfig;
        StringBuilder sb = new StringBuilder();
        BaseLevelDescribeInfo baseDescribe;
        BaseLevelInfo baseConfig;
        CntUserGoodsInfo tempGoods;

        var difficult = (int)Grade;
        int index = 0;

        baseConfig = TuituConfig.GetBaseLeveInfo(CurCareerBaseLevelID, difficult);
        baseDescribe = TuituConfig.GetBaseLevelDescribeInfo(CurCareerBaseLevelID, difficult);

        // The cleared award is shown as counts only, for example goods with counts 5 and 2 give
        // "x5 x2 ".
        if (baseConfig.ClearedAward.GoodList.Count > 0)
        {
            for (int i = 0; i < baseConfig.ClearedAward.GoodList.Count; i++)
            {
                tempGoods = baseConfig.ClearedAward.GoodList[i];
                sb.Append('x');
                sb.Append(tempGoods.Num);
                sb.Append(" ");
            }
        }

        FullStarAward.text = LanguageConfig.GetText(100275);
        LevelClearAward.text = sb.ToString();

        CareerLittleLevelInit(Grade, baseDescribe.LittleLevelItems.Count);
        switch (Grade)
        {
            case DataStyle.PanelShowPart.Part_1:
                LittleLevelList = NormalLevelItems;
                break;
            case DataStyle.PanelShowPart.Part_2:
                LittleLevelList = DifficultLevelItems;
                break;
            default:
                return;
        }
        for (int i = 0; i < baseDescribe.LittleLevelItems.Count; i++)
        {
            tempDiscribe = baseDescribe.LittleLevelItems[i];
            tempInfo = mGameData.GetCntLittleLevelInfo(CurCareerBaseLevelID, difficult, tempDiscribe.ID);
            tempConfig = TuituConfig.GetLittleLevelInfo(CurCareerBaseLevelID, difficult, tempDiscribe.ID);
            tempItem = LittleLevelList[i];

            // Only open levels are written, and index counts them. Rows from index onward are
            // hidden after the loop, while locked levels leave their row untouched.
            if (tempInfo.IsOpen)
            {
                index++;
                tempItem.SelfGO.SetActive(true);
                tempItem.SelfGO.name = tempDiscribe.ID.ToString();
                sb = new StringBuilder();

                tempItem.RaceMode.text = LanguageConfig.GetText(tempDiscribe.RaceModeID);
                tempItem.IsLock.enabled = !tempInfo.IsOpen;
                tempItem.NeedPower.text = tempConfig.NeedEnergy.ToString();
                // The label combines the base tile number with the 1-based position, for example
                // tile "3" and the second level give "3-2".
                sb.Append(BaseLevelItemsDic[CurCareerBaseLevelID].LevelNumber.text);
                sb.Append('-');
                sb.Append(i + 1);
                tempItem.LevelNumber.text = sb.ToString();
                tempItem.Map_Icon.spriteName = MapConfig.GetMapInfo(tempConfig.MapID).Map_Icon;
                tempItem.Map_Icon.MakePixelPerfect();
                // The new-level marker shows while the level has no stars yet.
                tempItem.NewLevel.SetActive(tempInfo.CurrStarNum <= 0);

                UIHelper.ShowStars(tempItem.Stars, tempInfo.CurrStarNum, DataStyle.ShowStarType.LevelStar);

                if (tempConfig.RaceMode == DataStyle.CarRaceType.BossFight)
                {
                    tempItem.BackGround.spriteName = "bossback";
                }
                else
                {
                    tempItem.BackGround.spriteName = "background_2";
                }

                // A DailyPlayTimes of -1 means no per-day count is shown. Otherwise the remaining
                // plays for today are appended to the prefix text.
                if (tempConfig.DailyPlayTimes == -1)
                {
                    tempItem.RemainNum.enabled = false;
                }
                else
                {
                    tempItem.RemainNum.enabled = true;
                    tempItem.RemainNum.text = LanguageConfig.GetText(100067) +
                                              tempInfo.TodayLeftPlayTimes;
                }


            }
        }
        Debuger.Log(string.Format("LittleLevelItems{0}|LittleLevelList{1}", baseDescribe.LittleLevelItems.Count, LittleLevelList.Count));
        for (int i = index; i < LittleLevelList.Count; i++)
        {
            tempItem = LittleLevelList[i];
            tempItem.SelfGO.SetActive(false);
        }

        // Both list parents are renamed to the base id, so any lookup by parent name sees the
        // current base.
        NormalLeveParent.name = CurCareerBaseLevelID.ToString();
        HardLeveParent.name = CurCareerBaseLevelID.ToString();

        switch (Grade)
        {
            case DataStyle.PanelShowPart.Part_1:
                // When the content is wide enough to scroll, it is pinned to the right pivot.
                // Otherwise it is pinned left. ResetPosition then applies the pivot.
                if (NormalLeveScrollView.shouldMoveHorizontally)
                {
                    NormalLeveScrollView.contentPivot = UIWidget.Pivot.Right;
                }
                else
                {
                    NormalLeveScrollView.contentPivot = UIWidget.Pivot.Left;
                }

                NormalLeveScrollView.ResetPosition();
                break;
            case DataStyle.PanelShowPart.Part_2:
                if (HardLeveScrollView.shouldMoveHorizontally)
                {
                    HardLeveScrollView.contentPivot = UIWidget.Pivot.Right;
                }
                else
                {
                    HardLeveScrollView.contentPivot = UIWidget.Pivot.Left;
                }
                HardLeveScrollView.ResetPosition();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 小等级开始调用和进入关卡的小等级UI
    /// </summary>
    /// <param name="Grade"></param>
    private void ChangeCareerLittleLevelPart(DataStyle.PanelShowPart Grade)
    {
        // The tab switch updates CurLevelGrade through ref, and the refresh uses that updated
        // value.
        UIHelper.ChangPanelPart<DataStyle.PanelShowPart>(Grade, ref CurLevelGrade, CareerLittleLevelDic, LittleLevelToggles);
        RefreshCareerLittleLevel(CurLevelGrade);
    }

    #endregion

    #region 加入赛场后获取数据相应

    /// <summary>
    /// The default success callback is used here. The award result itself arrives through
    /// OnOperateOK with OnFastFinishRacingOK.
    /// </summary>
    private void FastFinishRacing()
    {
        if (IsOperating) return;

        if (!mRaceDataManager.UserRequestFastFinishRacing()) return;

        CurOnOperateOK = DefaultOperateOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    private void OnFastFinishRacingOK(DataStyle.AwardInfo Info)
    {
        UIHelper.OpenMessageBox(null, Info);
    }

    /// <summary>
    /// Only the base that GameData marks as the current unlock is recorded. The prompt plays on the
    /// next Part_1 init. If that base needs a higher drive level than the visible page, the grid
    /// jumps to that page now.
    /// </summary>
    public void UnlockLittleLevel(int BaseLevelID, int LittleLevelID, int Difficulty)
    {
        if (BaseLevelID == mGameData.CurUnLockBaseLevel)
        {
            var tempConfig = TuituConfig.GetBaseLeveInfo(BaseLevelID, Difficulty);
            CurUnlockBaselevel = TuituConfig.GetBaseLevelDescribeInfo(BaseLevelID, Difficulty);
            if (tempConfig.NeedDriveLevel > CurBaseLevelGrade)
            {
                ChangeBaseLevelPart(tempConfig.NeedDriveLevel);
            }
        }
    }
    #endregion

    #region TournamentUI
    private void Part_3_TournamentInit()
    {
        ChangeTournamentPart(DataStyle.TournamentType.Ongoing);
    }

    /// <summary>
    /// The tab switch updates CurTournamentType through ref before the refresh reads it.
    /// </summary>
    private void ChangeTournamentPart(DataStyle.TournamentType Type)
    {
        Debuger.Log(Type);
        UIHelper.ChangPanelPart<DataStyle.TournamentType>(Type, ref CurTournamentType, TournamentDic, TournamentToggles);
        RefreshTournament(CurTournamentType);
    }


    /// <summary>
    /// Same grow-only rebuild as the little levels. Tournament rows hide the level number and stars
    /// and never show a lock. Their layout is x = -310 + 280 * i.
    /// </summary>
    private void TournamentInit(DataStyle.TournamentType Type, int LevelNum = 10)
    {
        Transform TournamentParent;

        List<RaceCenterUIItem> TournamentList;

        switch (Type)
        {
            case DataStyle.TournamentType.Ongoing:
                TournamentList = TournamentItems;
                TournamentParent = TournamentOngoingParent;
                break;
            case DataStyle.TournamentType.Over:
                TournamentList = TournamentOverItems;
                TournamentParent = TournamentOverParent;
                break;
            default:
                return;
        }

        if (TournamentList.Count < LevelNum)
        {
            TournamentList.Clear();
            GameObject tempGO;
            RaceCenterUIItem tempItem;

            Vector3 FirstPosi = new Vector3(-310f, 0, 0);
            Vector3 offset = new Vector3(280f, 0, 0);

            Helper.CleanChild(TournamentParent);

            for (int i = 0; i < LevelNum; i++)
            {
                tempGO = Instantiate(RaceItem_2.SelfGO) as GameObject;
                tempItem = tempGO.GetComponent<RaceCenterUIItem>();
                tempItem.Button_1.Button = RaceCenterUIBtn.BtnType.OpenTournamentInfoBtn;
                tempItem.SelfTF.parent = TournamentParent;
                tempItem.LevelNumber.gameObject.SetActive(false);
                tempItem.Stars.gameObject.SetActive(false);
                tempItem.IsLock.enabled = false;
                tempItem.SelfTF.localPosition = FirstPosi + offset * i;
                TournamentList.Add(tempItem);
            }
        }
    }

    /// <summary>
    /// Ongoing: rows are sized to UserTournamentInfoDic, and the dictionary is copied into
    /// TournamentInfos so that row i and TournamentInfos[i] describe the same tournament; the
    /// countdown relies on that pairing. Over: rows come from UserTournamentAwardDic in enumeration
    /// order.
    /// </summary>
    private void RefreshTournament(DataStyle.TournamentType Type)
    {
        switch (Type)
        {
            case DataStyle.TournamentType.Ongoing:

                TournamentInit(Type, mGameData.UserTournamentInfoDic.Count);

                Helper.DicToList(mGameData.UserTournamentInfoDic, ref TournamentInfos);

                TournamentInfo tempInfo;

                RaceCenterUIItem tempItem;
                CntTournamentInfo info;
                int index = 0;
                for (int i = 0; i < TournamentInfos.Count; i++)
                {

                    index++;
                    info = TournamentInfos[i];
                    tempInfo = TuituConfig.GetTournamentInfo(info.ID);
                    tempItem = TournamentItems[i];
                    tempItem.SelfGO.SetActive(true);
                    tempItem.SelfGO.name = info.ID.ToString();

                    tempItem.NeedPower.text = tempInfo.NeedEnergy.ToString();

                    // The new marker shows until the player has applied to that tournament.
                    tempItem.NewLevel.SetActive(info.isApply == false);
                    tempItem.LevelName.text = LanguageConfig.GetText(tempInfo.ModeName);
                    tempItem.RaceMode.text = LanguageConfig.GetText(tempInfo.RaceMode.GetRaceModeID());
                    tempItem.Map_Icon.spriteName = MapConfig.GetMapInfo(info.MapID).Map_Icon;
                    tempItem.Map_Icon.MakePixelPerfect();
                    tempItem.RemainTime.text = Helper.IntSecondsToHMS((int)info.RemainTime);
                    tempItem.RemainNum.text = LanguageConfig.GetText(100233) + info.RemainNum;
                }
                for (int i = index; i < TournamentItems.Count; i++)
                {
                    tempItem = TournamentItems[i];
                    tempItem.SelfGO.SetActive(false);
                }

                break;
            case DataStyle.TournamentType.Over:

                TournamentInit(Type, mGameData.UserTournamentAwardDic.Count);

                index = 0;
                foreach (var keyPair in mGameData.UserTournamentAwardDic)
                {
                    var userInfo = keyPair.Value;
                    tempInfo = TuituConfig.GetTournamentInfo(userInfo.ChampionshipsID);
                    tempItem = TournamentOverItems[index];
                    tempItem.SelfGO.SetActive(true);
                    tempItem.SelfGO.name = userInfo.ChampionshipsID.ToString();

                    tempItem.NeedPower.text = tempInfo.NeedEnergy.ToString();

                    tempItem.NewLevel.SetActive(false);
                    tempItem.Map_Icon.spriteName = MapConfig.GetMapInfo(tempInfo.MapID).Map_Icon;
                    tempItem.Map_Icon.MakePixelPerfect();


                    // The state label picks one of two texts depending on whether the award has
                    // been collected.
                    tempItem.State.text = userInfo.isGeted ? LanguageConfig.GetText(100080) : LanguageConfig.GetText(100091);

                    tempItem.RaceMode.text = LanguageConfig.GetText(tempInfo.RaceMode.GetRaceModeID());
                    index++;
                }

                for (int i = index; i < TournamentOverItems.Count; i++)
                {
                    tempItem = TournamentOverItems[i];
                    tempItem.SelfGO.SetActive(false);
                }
                break;
            default:
                return;
        }
        // Both scroll views reset whichever tab was refreshed.
        TournamentOngoingScrollView.ResetPosition();
        TournamentOverScrollView.ResetPosition();
    }


    /// <summary>
    /// Runs every frame while the ongoing tab is visible. Remaining seconds are EndTime minus local
    /// time: ending at 10:00:00 with a local time of 09:58:30 gives 90, formatted by
    /// IntSecondsToHMS. An expired entry is deleted from GameData and the list is rebuilt.
    /// Exceptions are caught and logged as warnings, so one bad frame does not stop the update.
    /// </summary>
    private void TournamentRemainTimeUpdate()
    {
        if (CurPanelPart == DataStyle.PanelShowPart.Part_3 && CurTournamentType == DataStyle.TournamentType.Ongoing)
        {
            try
            {
                CntTournamentInfo mTournamentInfo;
                for (int i = 0; i < TournamentInfos.Count; i++)
                {
                    mTournamentInfo = TournamentInfos[i];
                    mTournamentInfo.RemainTime = (int)(mTournamentInfo.EndTime - mGameTimeManager.Local_Time).TotalSeconds;
                    TournamentItems[i].RemainTime.text = Helper.IntSecondsToHMS((int)mTournamentInfo.RemainTime);
                    if (mTournamentInfo.RemainTime < 0)
                    {
                        mGameData.DeleteOneTournamentInfo(mTournamentInfo.ID);
                        RefreshTournament(DataStyle.TournamentType.Ongoing);
                    }
                }
            }
            catch (Exception e)
            {
                Debuger.LogWarning(e.Message);
            }
        }
    }
    #endregion

    #region DailyRaceUI
    /// <summary>
    /// Daily rows are not drawn on open. The list is requested, and RefresnDailyRaceItems runs as
    /// the success callback. Unlike the other requests, the callbacks are stored without checking
    /// the request's return value.
    /// </summary>
    private void Part_4_DailyRaceInit()
    {
        if (IsOperating) return;
        mRaceDataManager.GetDailyRaceList();
        CurOnOperateOK = RefresnDailyRaceItems;
        CurOnOperateFail = DefaultOperateFail;
    }

    /// <summary>
    /// Grow-only rebuild like the other lists, but the new rows start inactive. The refresh
    /// activates only the rows it fills.
    /// </summary>
    private void DailyRaceItemsInit(int LevelNum = 10)
    {
        Transform DailyRaceParent;

        List<RaceCenterUIItem> DailyRaceList;

        DailyRaceList = DailyRaceItems;
        DailyRaceParent = PanelPart_4List;

        Debuger.Log(DailyRaceList.Count + "|" + LevelNum);
        if (DailyRaceList.Count < LevelNum)
        {
            DailyRaceList.Clear();
            GameObject tempGO;
            RaceCenterUIItem tempItem;

            Vector3 FirstPosi = new Vector3(-310f, 0, 0);
            Vector3 offset = new Vector3(280f, 0, 0);

            Helper.CleanChild(DailyRaceParent);

            for (int i = 0; i < LevelNum; i++)
            {
                tempGO = Instantiate(RaceItem_2.SelfGO) as GameObject;
                tempItem = tempGO.GetComponent<RaceCenterUIItem>();
                tempItem.SelfTF.parent = DailyRaceParent;
                tempItem.SelfTF.localPosition = FirstPosi + offset * i;
                tempItem.IsLock.enabled = false;
                tempItem.LevelNumber.gameObject.SetActive(false);
                tempGO.SetActive(false);
                tempItem.Button_1.Button = RaceCenterUIBtn.BtnType.OpenDailyRaceInfoBtn;
                DailyRaceList.Add(tempItem);
            }
        }
    }

    /// <summary>
    /// The daily race is listed only while the player has races left, and the daily tournament only
    /// when its info exists. The list therefore holds 0, 1 or 2 entries, in that order.
    /// </summary>
    private void RefresnDailyRaceItems()
    {
        DailyRaceInfoList.Clear();

        if (mGameData.DailyRacingInfo.MyLeftRaceTimes > 0)
        {
            DailyRaceInfoList.Add(mGameData.DailyRacingInfo);
        }
        if (mGameData.DailyTournamentInfo != null)
        {
            DailyRaceInfoList.Add(mGameData.DailyTournamentInfo);
        }

        DailyRaceItemsInit(DailyRaceInfoList.Count);

        RaceCenterUIItem RaceItem;
        CntDailyRaceInfo Info;

        DailyRacingInfo DailyRace;
        DailyTournamentInfo DailyTournament;

        int index = 0;
        for (int i = 0; i < DailyRaceInfoList.Count; i++)
        {
            index++;
            Info = DailyRaceInfoList[i];
            RaceItem = DailyRaceItems[i];

            RaceItem.SelfGO.SetActive(true);
            RaceItem.NewLevel.SetActive(false);
            RaceItem.Stars.gameObject.SetActive(false);


            // The row is named by the integer race type, the same integer form that
            // OpenDailyRaceInfoBtn casts back into CurDailyRaceType.
            RaceItem.SelfGO.name = ((int)Info.DailyRaceType).ToString();
            switch (Info.DailyRaceType)
            {
                case EnumDailyRacingType.EDRT_DailyRacing:
                    DailyRace = TuituConfig.GetDailyRacingInfo(Info.DailyRaceID);
                    RaceItem.NeedPower.text = DailyRace.NeedEnergy.ToString();
                    RaceItem.RaceMode.text = LanguageConfig.GetText(DailyRace.RaceMode.GetRaceModeID());
                    RaceItem.LevelName.text = LanguageConfig.GetText(105003);
                    RaceItem.Map_Icon.spriteName = MapConfig.GetMapInfo(Info.MapID).Map_Icon;
                    // Both daily entries count down to the end of today using
                    // GameTimeManager.GetTodayLastTime.
                    RaceItem.RemainTime.text = Helper.IntSecondsToHMS(mGameTimeManager.GetTodayLastTime);
                    RaceItem.RemainNum.text = LanguageConfig.GetText(100232) + Info.ContinueTimes;
                    break;
                case EnumDailyRacingType.EDRT_DailyChampionships:
                    DailyTournament = TuituConfig.GetDailyTournamentInfo(Info.DailyRaceID);
                    RaceItem.NeedPower.text = DailyTournament.NeedEnergy.ToString();
                    RaceItem.LevelName.text = LanguageConfig.GetText(105004);
                    RaceItem.RaceMode.text = LanguageConfig.GetText(DailyTournament.RaceMode.GetRaceModeID());
                    RaceItem.Map_Icon.spriteName = MapConfig.GetMapInfo(Info.MapID).Map_Icon;
                    RaceItem.RemainTime.text = Helper.IntSecondsToHMS(mGameTimeManager.GetTodayLastTime);
                    RaceItem.RemainNum.text = LanguageConfig.GetText(100233) + Info.MyLeftRaceTimes;

                    break;
                // World boss entries get no specific text here, only the shared setup above and
                // below.
                case EnumDailyRacingType.EDRT_WorldBossFight:
                    break;
                default:
                    break;
            }

            RaceItem.Map_Icon.MakePixelPerfect();

        }

        for (int i = index; i < DailyRaceItems.Count; i++)
        {
            RaceItem = DailyRaceItems[i];
            RaceItem.SelfGO.SetActive(false);
        }
        Part_4ScrollView.ResetPosition();
    }

    /// <summary>
    /// Ticks every listed daily row's countdown. When the day's remaining time reaches 0, the list
    /// is requested again. That request returns early while IsOperating is set, so repeated frames
    /// at 0 do not send it twice while one is pending.
    /// </summary>
    private void DailyRaceRemainTimeUpdate()
    {
        if (CurPanelPart == DataStyle.PanelShowPart.Part_4)
        {
            try
            {
                for (int i = 0; i < DailyRaceInfoList.Count; i++)
                {
                    DailyRaceItems[i].RemainTime.text = Helper.IntSecondsToHMS(mGameTimeManager.GetTodayLastTime);
                    if (mGameTimeManager.GetTodayLastTime == 0)
                    {
                        Part_4_DailyRaceInit();
                    }
                }
            }
            catch (Exception e)
            {
                Debuger.LogWarning(e.Message);
            }
        }
    }

    #endregion

    #region RaceInfoUI
    /// <summary>
    /// The openness check uses difficulty 1. The order below matters: the panel is switched to this
    /// screen, OpenPart_2_LittleLevelBtn sets the base id and opens the normal grade, and only then
    /// is the level opened using that state.
    /// </summary>
    private void OpenLittleLevelInfo(int baseid, int levelid)
    {
        var state = GameData.instance.GetCntLittleLevelInfo(baseid, 1,
           levelid);
        if (!state.IsOpen) return;

        mUIMain.ChangPanelState(SelfState, true);

        OpenPart_2_LittleLevelBtn(baseid);
        OpenLittleLevelInfo(levelid);
    }

    /// <summary>
    /// Relies on CurCareerBaseLevelID and CurLevelGrade already being set by the little-level
    /// screen. Both fields are stored even for a locked level, but the mode and panel change only
    /// for open ones.
    /// </summary>
    private void OpenLittleLevelInfo(int levelid)
    {
        CurCareerLittleLevelID = levelid;

        CntLittleLevelInfo = mGameData.GetCntLittleLevelInfo(CurCareerBaseLevelID, (int)CurLevelGrade, CurCareerLittleLevelID);

        CurLittleLevelInfo = TuituConfig.GetLittleLevelInfo(CurCareerBaseLevelID, (int)CurLevelGrade, CurCareerLittleLevelID);

        if (!CntLittleLevelInfo.IsOpen)
            return;

        mRaceDataManager.CurRaceMode = DataStyle.RaceModeType.CareerMode;
        mRaceDataManager.CurLittleLevelInfo = CurLittleLevelInfo;
        ChangePanelPart(DataStyle.PanelShowPart.Part_5);
    }

    /// <summary>
    /// No openness check is made; the tournament config is looked up by id and the race info opens
    /// directly.
    /// </summary>
    private void OpenTournamentInfo(int levelid)
    {
        CurTournamentLevelID = levelid;
        mRaceDataManager.CurRaceMode = DataStyle.RaceModeType.Tournament;
        mRaceDataManager.CurTournamentInfo = TuituConfig.GetTournamentInfo(CurTournamentLevelID);
        ChangePanelPart(DataStyle.PanelShowPart.Part_5);
    }

    /// <summary>
    /// Looks up the entry for CurDailyRaceType, so that key must exist in UserDailyRaceInfoDic.
    /// World boss uses the daily tournament mode but sets no config.
    /// </summary>
    private void OpenDailyRaceInfo()
    {
        CntDailyRaceInfo info = mGameData.UserDailyRaceInfoDic[CurDailyRaceType];
        switch (info.DailyRaceType)
        {
            case EnumDailyRacingType.EDRT_DailyRacing:
                mRaceDataManager.CurRaceMode = DataStyle.RaceModeType.DailyRacing;
                mRaceDataManager.CurDailyRacingInfo = TuituConfig.GetDailyRacingInfo(mGameData.DailyRacingInfo.DailyRaceID);
                break;
            case EnumDailyRacingType.EDRT_DailyChampionships:
                mRaceDataManager.CurRaceMode = DataStyle.RaceModeType.DailyTournament;
                mRaceDataManager.CurDailyTournamentInfo = TuituConfig.GetDailyTournamentInfo(mGameData.DailyTournamentInfo.DailyRaceID);
                break;
            case EnumDailyRacingType.EDRT_WorldBossFight:
                mRaceDataManager.CurRaceMode = DataStyle.RaceModeType.DailyTournament;
                break;
            default:
                break;
        }

        ChangePanelPart(DataStyle.PanelShowPart.Part_5);
    }

    /// <summary>
    /// Maps the button id onto the race mode enum by offset: id 1 gives enum value 21, id 2 gives
    /// 22, id 3 gives 23.
    /// </summary>
    private void OpenPracticeRaceInfo(int id)
    {
        mRaceDataManager.CurRaceMode = (DataStyle.RaceModeType)(21 + (id - 1));
        Debuger.Log(mRaceDataManager.CurRaceMode);
        ChangePanelPart(DataStyle.PanelShowPart.Part_5);
    }

    /// <summary>
    /// Builds the race info from the current race mode. It then re-enables the rank and award tabs,
    /// opens on the level tab, and trims the tabs per mode.
    /// </summary>
    private void Part_5_RaceInfoInit()
    {
        PanelLeftBtns.SetActive(false);
        SweepBtn.SetActive(false);
        CurRaceInfo = mScenceMain.GetCurRaceInfo(mRaceDataManager.CurRaceMode);

        RaceInfoToggles[1].gameObject.SetActive(true);
        RaceInfoToggles[2].gameObject.SetActive(true);

        ChangeRaceInfoPart(DataStyle.PanelShowPart.Part_1);
        switch (CurRaceInfo.RaceMode)
        {
            case DataStyle.RaceModeType.CareerMode:

                // Sweep is offered only once the level has the full star count.
                if (CntLittleLevelInfo.CurrStarNum >= GameDefine.LEVEL_STAR_LIMIT)
                {
                    SweepBtn.SetActive(true);
                }
                RaceInfoToggles[2].gameObject.SetActive(false);
                // The map rank is requested only when no list is cached for this map and rank
                // type. RefreshRaceRankInfo later reads the cache.
                if (!mGameData.LevelRankListDic.ContainsKey(CurRaceInfo.MapID) || !mGameData.LevelRankListDic[CurRaceInfo.MapID].ContainsKey(CurRaceInfo.RankType))
                {
                    mRaceDataManager.GetMapResultRank(CurRaceInfo.MapID, CurRaceInfo.RankType);
                }
                break;
            case DataStyle.RaceModeType.Tournament:
                // A tournament rank is requested only after the player has applied. This indexer
                // expects CurTournamentLevelID to be a key in UserTournamentInfoDic.
                if (mGameData.UserTournamentInfoDic[CurTournamentLevelID].isApply)
                {
                    mRaceDataManager.RequestGroupResultRank(CurTournamentLevelID);
                }
                break;
            case DataStyle.RaceModeType.DailyRacing:
                RaceInfoToggles[1].gameObject.SetActive(false);
                RaceInfoToggles[2].gameObject.SetActive(false);
                break;
            case DataStyle.RaceModeType.DailyTournament:
                mRaceDataManager.RequestDailyTournamentRank();
                break;
            case DataStyle.RaceModeType.PracticeRacing1:
            case DataStyle.RaceModeType.PracticeRacing2:
            case DataStyle.RaceModeType.PracticeRacing3:
                RaceInfoToggles[1].gameObject.SetActive(false);
                RaceInfoToggles[2].gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Each marker is on or off depending on the guide position or on whether a specific task id is
    /// present in UserTaskInfoDic.
    /// </summary>
    public void Part_8_RaceInfoInit()
    {
        PracticeRaceScrollView.ResetPosition();
        if (mGameData.NewGuidePos >= 1)
        {
            PracticeFinishGOList[0].SetActive(true);
        }
        else
        {
            PracticeFinishGOList[0].SetActive(false);
        }
        if (!mGameData.UserTaskInfoDic.ContainsKey(1092))
        {
            PracticeFinishGOList[1].SetActive(true);
        }
        else
        {
            PracticeFinishGOList[1].SetActive(false);
        }
        if (!mGameData.UserTaskInfoDic.ContainsKey(1093))
        {
            PracticeFinishGOList[2].SetActive(true);
        }
        else
        {
            PracticeFinishGOList[2].SetActive(false);
        }
    }

    /// <summary>
    /// Switches the tab through UIHelper, then fills only the tab now shown.
    /// </summary>
    private void ChangeRaceInfoPart(DataStyle.PanelShowPart Type)
    {
        Debuger.Log(Type + "|" + CurRaceInfoPart + "|");
        UIHelper.ChangPanelPart<DataStyle.PanelShowPart>(Type, ref CurRaceInfoPart, RaceInfoPartDic, RaceInfoToggles);
        switch (Type)
        {
            case DataStyle.PanelShowPart.Part_1:
                RefreshRaceLevelInfo(CurRaceInfo);
                break;
            case DataStyle.PanelShowPart.Part_2:
                RefreshRaceRankInfo();
                break;
            case DataStyle.PanelShowPart.Part_3:
                RefreshRaceInfoAwardItems();
                break;
        }
    }

    /// <summary>
    /// Builds 21 rank rows (i runs from 0 to 20 inclusive), labelled No.1 to No.21 and stacked from
    /// y 125 down by 100 each, so the last sits at y -1875.
    /// </summary>
    private void RaceInfoRankInit()
    {
        RaceCenterRankUIItem tempItem;
        GameObject tempGO;
        Vector3 StartPosi = new Vector3(0f, 125f, 0);
        Vector3 Offset = new Vector3(0f, -100f, 0);
        for (int i = 0; i <= 20; i++)
        {
            tempGO = Instantiate(RankItem.SelfGO) as GameObject;
            tempItem = tempGO.GetComponent<RaceCenterRankUIItem>();

            tempItem.RankNum.text = "No." + (i + 1);
            tempItem.SelfTF.parent = RaceInfoRankList;
            tempItem.SelfTF.localPosition = StartPosi + Offset * i;
            RaceInfoRankItems.Add(tempItem);
        }
    }

    /// <summary>
    /// Picks the cached rank list and the player's own entry for the current mode. Other modes
    /// return before any row changes. The first rows show list entries, and any remaining rows are
    /// hidden.
    /// </summary>
    private void RefreshRaceRankInfo()
    {
        var obsevers = new List<CntUserRankInfo>();
        var self = new CntUserRankInfo();
        switch (CurRaceInfo.RaceMode)
        {
            case DataStyle.RaceModeType.CareerMode:
                if (mGameData.LevelRankListDic.ContainsKey(CurRaceInfo.MapID))
                {
                    obsevers = mGameData.LevelRankListDic[CurRaceInfo.MapID][CurRaceInfo.RankType];
                    self = mGameData.UserLevelRankDic[CurRaceInfo.MapID][CurRaceInfo.RankType];
                }
                break;
            case DataStyle.RaceModeType.Tournament:
                if (mGameData.TournamentRankDic.ContainsKey(CurTournamentLevelID))
                {
                    obsevers = mGameData.TournamentRankDic[CurTournamentLevelID];
                    self = mGameData.UserTournamentRankDic[CurTournamentLevelID];
                }
                break;
            case DataStyle.RaceModeType.DailyTournament:
                if (mGameData.UserDailyRaceRankListDic.ContainsKey(CurDailyRaceType))
                {
                    obsevers = mGameData.UserDailyRaceRankListDic[CurDailyRaceType];
                    self = mGameData.UserDailyRaceRankDic[CurDailyRaceType];
                }
                break;
            default:
                return;
        }

        RaceCenterRankUIItem tempItem;
        StringBuilder sb;
        CntUserRankInfo Info;
        bool IsSelf = false;

        for (int i = 0; i < RaceInfoRankItems.Count; i++)
        {
            tempItem = RaceInfoRankItems[i];
            if (i < obsevers.Count)
            {
                sb = new StringBuilder();
                Info = obsevers[i];
                // If the player appears in the list, IsSelf is set, which stops the separate self
                // row below from being added.
                if (Info.UserID == self.UserID)
                {
                    IsSelf = true;
                }
                tempItem.SelfGO.SetActive(true);
                tempItem.PlayerName.text = Info.RoleName;
                sb.Append('(');
                sb.Append(Info.UserID);
                sb.Append(')');
                tempItem.IsVIP.enabled = Info.IsVip > 0;
                tempItem.IsMember.enabled = Info.MemberExpireTime.IsMember();
                tempItem.UserID.text = sb.ToString();
                tempItem.UserLevel.text = Info.Level.ToString();
                tempItem.SelfGO.name = Info.UserID.ToString();
                mPortraitManager.LoadPortrait(tempItem.Portrait, Info.Icon);
                tempItem.Portrait.name = Info.UserID.ToString();

                // Map time ranks store milliseconds: RankInt 83500 becomes 83.5 seconds for
                // FloatToSpeedTime. Other rank types show RankInt as a speed.
                if (CurRaceInfo.RankType == EnumMapResultRankType.EMRT_MapMinTime)
                {
                    tempItem.RankGrade.text = ((float)Info.RankInt / 1000f).FloatToSpeedTime();
                }
                else
                {
                    tempItem.RankGrade.text = Info.RankInt + "Km/h";
                }
            }
            else
            {
                tempItem.SelfGO.SetActive(false);
            }
        }

        // A ranked player who is not in the visible list is shown in the row just after the last
        // listed entry, with the real rank number. A RankInt of 0 shows dash placeholders.
        if (self.RankNo > 0 && !IsSelf)
        {
            tempItem = RaceInfoRankItems[obsevers.Count];
            sb = new StringBuilder();
            tempItem.SelfGO.SetActive(true);
            tempItem.PlayerName.text = mGameData.PlayerName;
            tempItem.RankNum.text = "No." + self.RankNo;
            tempItem.IsVIP.enabled = self.IsVip > 0;
            tempItem.IsMember.enabled = self.MemberExpireTime.IsMember();
            sb.Append('(');
            sb.Append(self.UserID);
            sb.Append(')');
            tempItem.UserID.text = sb.ToString();
            tempItem.UserLevel.text = self.Level.ToString();
            mPortraitManager.LoadPortrait(tempItem.Portrait, self.Icon);
            tempItem.Portrait.name = self.UserID.ToString();
            if (CurRaceInfo.RankType == EnumMapResultRankType.EMRT_MapMinTime)
            {
                tempItem.RankGrade.text = self.RankInt == 0 ? "--:--:--" : ((float)self.RankInt / 1000f).FloatToSpeedTime();
            }
            else
            {
                tempItem.RankGrade.text = self.RankInt == 0 ? "--Km/h" : self.RankInt + "Km/h";
            }
        }


        RaceInfoRankScrollView.ResetPosition();
    }

    private void RaceInfoAwardItemsInit(int num = 10)
    {
        // Award rows are rebuilt only when more are needed than currently exist; ItemOffset + 1
        // rows, or num rows when more are needed, are then created.
        if (num < RaceInfoAwardList.childCount) return;

        RaceCenterAwardUIItem AwardItem;
        GameObject tempGO;
        Vector3 StartPosi = new Vector3(0f, 125f, 0);
        Vector3 Offset = new Vector3(0f, -100f, 0);
        Helper.CleanChild(RaceInfoAwardList);
        RaceInfoAwardItems.Clear();
        for (int i = 0; i < Mathf.Max(num, GameDefine.ItemOffset + 1); i++)
        {
            tempGO = Instantiate(this.AwardItem.SelfGO) as GameObject;
            AwardItem = tempGO.GetComponent<RaceCenterAwardUIItem>();
            AwardItem.SelfTF.parent = RaceInfoAwardList;
            AwardItem.SelfTF.localPosition = StartPosi + Offset * i;
            RaceInfoAwardItems.Add(AwardItem);
        }
    }

    /// <summary>
    /// Only the tournament and daily tournament modes have award tables. Every other mode returns,
    /// leaving the tab as it was.
    /// </summary>
    private void RefreshRaceInfoAwardItems()
    {
        List<TournamentLastAward> Infos;
        switch (mRaceDataManager.CurRaceMode)
        {
            case DataStyle.RaceModeType.Tournament:
                Infos = mGameData.UserTournamentInfoDic[mRaceDataManager.CurTournamentInfo.ID].Awards;
                break;
            case DataStyle.RaceModeType.DailyTournament:
                Infos = mGameData.DailyTournamentInfo.Awards;
                break;
            default:
                return;
        }

        TournamentLastAward AwardInfo;
        CntUserGoodsInfo Info;
        GoodsInfo GoodsConfigInfo;
        StringBuilder sb;
        RaceCenterAwardUIItem AwardItem;
        AwardUIItem AwardIconItem;

        int index = 0;
        int offsetIndex;

        RaceInfoAwardItemsInit(Infos.Count);
        Debuger.Log(string.Format("奖励数{0}", Infos.Count));
        for (int i = 0; i < Infos.Count; i++)
        {
            offsetIndex = 0;
            AwardItem = RaceInfoAwardItems[i];
            AwardItem.SelfGO.SetActive(true);

            sb = new StringBuilder();
            AwardInfo = Infos[i];
            sb.Append("No.");
            sb.Append(AwardInfo.NumberStar);
            // A rank range prints as "No.1~3"; a single rank, where start and end are equal,
            // prints as "No.4".
            if (AwardInfo.NumberStar != AwardInfo.NumberEnd)
            {
                sb.Append('~');
                sb.Append(AwardInfo.NumberEnd);
            }
            AwardItem.RankNum.text = sb.ToString();

            for (int j = 0; j < AwardInfo.AInfo.GoodList.Count; j++)
            {
                Debuger.Log(offsetIndex);
                Info = AwardInfo.AInfo.GoodList[j];
                GoodsConfigInfo = GoodsConfig.GetGoodsInfo(Info.GoodsID);
                // Goods beyond the row's icon slots are skipped before offsetIndex is incremented,
                // so offsetIndex counts only the icons actually shown.
                if (j >= AwardItem.Awards.Count)
                {
                    continue;
                }
                else
                {
                    AwardIconItem = AwardItem.Awards[j];
                }

                AwardIconItem.SelfGO.SetActive(true);
                AwardIconItem.Icon.spriteName = GoodsConfigInfo.Icon;
                AwardIconItem.Icon.MakePixelPerfect();
                // In tournament mode the first shown good gets a colored prefix text before its
                // count; every other good shows only "x" and the count.
                if (offsetIndex == 0 && mRaceDataManager.CurRaceMode == DataStyle.RaceModeType.Tournament)
                {
                    AwardIconItem.Num.text = "[33CC00]" + LanguageConfig.GetText(900025) + "[FFFFFF]x" +
                                              Info.Num;

                }
                else
                {
                    AwardIconItem.Num.text = "x" + Info.Num;
                }
                AwardIconItem.Name.text = LanguageConfig.GetText(GoodsConfigInfo.NameID);
                // Goods listed in SpecialGoodsInfoDict hide their name label.
                AwardIconItem.Name.enabled = !GoodsConfig.SpecialGoodsInfoDict.ContainsKey(Info.GoodsID);
                offsetIndex++;
            }
            for (int j = offsetIndex; j < AwardItem.Awards.Count; j++)
            {
                AwardItem.Awards[j].SelfGO.SetActive(false);
            }
            index++;
        }
        for (int i = index; i < RaceInfoAwardItems.Count; i++)
        {
            AwardItem = RaceInfoAwardItems[i];
            AwardItem.SelfGO.SetActive(false);
        }
    }

    /// <summary>
    /// Fills the rule and requirement texts per race mode, then the drop icons, then up to three
    /// award rows with per-star conditions. All RaceAwardsGO entries start hidden, so only what
    /// this mode sets is shown.
    /// </summary>
    private void RefreshRaceLevelInfo(DataStyle.RaceInfo Info)
    {
        foreach (var go in RaceAwardsGO)
        {
            go.SetActive(false);
        }

        switch (mRaceDataManager.CurRaceMode)
        {
            case DataStyle.RaceModeType.CareerMode:
                // Career mode shows the level's recommended speed beside the top speed of the
                // player's own car, built from its shared info and equipment.
                var shareCarInfo = mGameData.TotalCarInfoDic[Info.PlayerCarID];
                var carinfo = KartConfig.GetKartInfo(shareCarInfo.RacingCarItemID, shareCarInfo.Level, shareCarInfo.StarLevel,
                    mGameData.HasCarLevelTitle, mGameData.HasCarStarTitle, shareCarInfo.CarEquipDic, shareCarInfo.Color,
                    mScenceMain.CurHatModelID);
                RaceDec.text = LanguageConfig.GetText(100207);
                RaceRuleText.text = LanguageConfig.GetText(Info.RaceTypeMode.GetRaceRuleID());
                var tempSb = new StringBuilder();
                tempSb.Append(mRaceDataManager.CurLittleLevelInfo.RecommendedSpeed);
                tempSb.Append("Km/h");
                tempSb.Append("[32CD32](");
                tempSb.Append(LanguageConfig.GetText(100268));
                tempSb.Append(carinfo.MaxSpeed);
                tempSb.Append("Km/h");
                tempSb.Append(")[-]");
                RaceNeedCarType.text = tempSb.ToString();
                break;
            case DataStyle.RaceModeType.Tournament:
                RaceDec.text = LanguageConfig.GetText(100205);
                RaceRuleText.text = LanguageConfig.GetText(101252);
                RaceNeedCarType.text = mRaceDataManager.CurTournamentInfo.SquadNum.ToString();
                break;
            case DataStyle.RaceModeType.DailyTournament:
                RaceDec.text = LanguageConfig.GetText(100205);
                RaceRuleText.text = LanguageConfig.GetText(101252);
                RaceNeedCarType.text = LanguageConfig.GetText(100206);
                break;
            case DataStyle.RaceModeType.DailyRacing:
                RaceDec.text = LanguageConfig.GetText(100204);
                RaceRuleText.text = LanguageConfig.GetText(101250);
                RaceNeedCarType.text = LanguageConfig.GetText(KartConfig.GetKartDescribeInfo(Info.PlayerCarID).NameID);
                break;
            case DataStyle.RaceModeType.DailyBossFight:

                break;
            case DataStyle.RaceModeType.PracticeRacing1:
                RaceDec.text = LanguageConfig.GetText(100204);
                RaceRuleText.text = LanguageConfig.GetText(100912);
                RaceNeedCarType.text = LanguageConfig.GetText(Info.NeedCarType.GetCarTypeID());
                break;
            case DataStyle.RaceModeType.PracticeRacing2:
                RaceDec.text = LanguageConfig.GetText(100204);
                RaceRuleText.text = LanguageConfig.GetText(100912);
                RaceNeedCarType.text = LanguageConfig.GetText(Info.NeedCarType.GetCarTypeID());
                RaceAwardsGO[3].SetActive(true);

                break;
            case DataStyle.RaceModeType.PracticeRacing3:
                RaceDec.text = LanguageConfig.GetText(100204);
                RaceRuleText.text = LanguageConfig.GetText(100912);
                RaceNeedCarType.text = LanguageConfig.GetText(Info.NeedCarType.GetCarTypeID());
                RaceAwardsGO[3].SetActive(true);

                break;
            default:
                RaceRuleText.text = LanguageConfig.GetText(Info.RaceTypeMode.GetRaceRuleID());
                RaceNeedCarType.text = LanguageConfig.GetText(Info.NeedCarType.GetCarTypeID());
                break;
        }

        AwardUIItem AwardItem;
        float starcondition = 0;
        int index = 0;
        int offsetIndex = 0;
        List<float> Rewards = new List<float>();
        List<UILabel> Rewards_t;
        List<UISprite> Rewards_Icon_t;
        GoodsInfo goodConfig;
        if (Info.DropsIDList != null)
        {
            for (int i = 0; i < Info.DropsIDList.Count; i++)
            {
                if (i >= RaceDrops.Count)
                {
                    continue;
                }
                AwardItem = RaceDrops[i];
                goodConfig = GoodsConfig.GetGoodsInfo(Info.DropsIDList[i]);
                AwardItem.SelfGO.SetActive(true);
                switch (goodConfig.GoodsClass)
                {
                    case EnumGoodsClass.EGC_ExchangeGoods:
                        var tempInfo = GoodsConfig.GetExchangeGoodsInfo(goodConfig.GoodsID);

                        // Fragment goods show the card icon, back and stars. A non-fragment
                        // exchange good keeps whatever icon state the slot had before.
                        if (tempInfo.IsFragment)
                        {
                            AwardItem.Icon.enabled = false;
                            AwardItem.StarCardIcon.SetActive(true);
                            AwardItem.CardIcon.spriteName = tempInfo.Icon;
                            AwardItem.CardIcon.MakePixelPerfect();
                            AwardItem.CardBack.spriteName = UIHelper.GetFragmentBack(tempInfo.FragmentPart);
                            UIHelper.ShowStars(AwardItem.CardStars, tempInfo.FragmentStar, DataStyle.ShowStarType.CardStar);
                        }


                        break;
                    default:
                        AwardItem.Icon.enabled = true;
                        AwardItem.StarCardIcon.SetActive(false);
                        AwardItem.Icon.spriteName = goodConfig.Icon;
                        AwardItem.Icon.MakePixelPerfect();
                        break;
                }

                offsetIndex++;
            }
        }
        for (int i = offsetIndex; i < RaceDrops.Count; i++)
        {
            AwardItem = RaceDrops[i];
            AwardItem.SelfGO.SetActive(false);
        }

        // Without level awards the award rows stay hidden from the reset at the top of the method.
        if (Info.LevelAward.Count > 0)
        {
            for (int i = 0; i < 3; i++)
            {
                RaceAwardsGO[i].SetActive(true);
            }
            // The first LevelAward entry fills row 0, the second row 1, and so on. The key is used
            // as a goods id for the row's icons.
            foreach (var keyPair in Info.LevelAward)
            {
                index++;
                Rewards = keyPair.Value;
                Rewards_t = RaceRewards[index - 1];
                Rewards_Icon_t = RaceRewardsIcon[index - 1];
                Debuger.Log(keyPair.Key);
                for (int i = 0; i < Rewards.Count; i++)
                {
                    // Columns are filled in reverse: with Rewards [10, 20, 30] and StarNeed [a, b,
                    // c], column 0 shows 30 with condition c, and column 2 shows 10 with condition
                    // a.
                    RaceRewards_1[i].transform.parent.gameObject.SetActive(true);
                    starcondition = Info.StarNeed[Info.StarNeed.Count - 1 - i];
                    Rewards_t[i].gameObject.SetActive(true);
                    Rewards_Icon_t[i].gameObject.SetActive(true);
                    Rewards_Icon_t[i].spriteName = GoodsConfig.GetGoodsInfo((int)keyPair.Key).Icon;
                    Rewards_Icon_t[i].MakePixelPerfect();
                    Rewards_t[i].text = Rewards[Rewards.Count - 1 - i].ToString();
                    StringBuilder tempSb = new StringBuilder();
                    // Formats the star condition for the column by star mode: speed in Km/h, a
                    // localized text for remaining time, a rank, minutes and seconds, or an HP
                    // percent. Any other mode leaves the label empty.
                    switch (Info.StarMode)
                    {
                        case DataStyle.RaceStarType.AvgSpeed:

                            tempSb.Append(starcondition);
                            tempSb.Append("Km/h");
                            break;
                        case DataStyle.RaceStarType.LastTime:
                            tempSb.Append(string.Format(LanguageConfig.GetText(100231), starcondition));
                            break;
                        case DataStyle.RaceStarType.Rank:
                            tempSb.Append("No.");
                            tempSb.Append(starcondition);
                            break;
                        case DataStyle.RaceStarType.Time:
                            tempSb.Append(((int)starcondition).IntSecondsToMS());
                            break;
                        case DataStyle.RaceStarType.LastLifePercent:
                            tempSb.Append("HP");
                            tempSb.Append(starcondition);
                            tempSb.Append('%');
                            break;
                    }
                    RaceGetStarNeed[i].text = tempSb.ToString();
                }
            }
            // Rows with no LevelAward entry hide their three labels.
            for (int i = index; i < 3; i++)
            {
                Rewards_t = RaceRewards[i];
                Rewards_t[0].gameObject.SetActive(false);
                Rewards_t[1].gameObject.SetActive(false);
                Rewards_t[2].gameObject.SetActive(false);
            }
            // Columns past the last row's reward count are hidden through the first row's parents,
            // which hold the whole column.
            for (int i = Rewards.Count; i < RaceRewards_1.Count; i++)
            {
                RaceRewards_1[i].transform.parent.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The start button is hidden only when race info was reached from the tournament part while
    /// its finished tab is selected.
    /// </summary>
    private void ShowHidePart_5Btn()
    {
        Debuger.Log(LastPanelPart + "|" + CurTournamentType);
        switch (LastPanelPart)
        {
            case DataStyle.PanelShowPart.Part_3:
                if (CurTournamentType == DataStyle.TournamentType.Ongoing)
                {
                    GameStartBtn.SetActive(true);
                }
                else
                {
                    GameStartBtn.SetActive(false);
                }
                break;
            default:
                GameStartBtn.SetActive(true);
                break;
        }
    }


    /// <summary>
    /// Callbacks are stored only if ScenceMain accepted the request.
    /// </summary>
    private void RequestRacing()
    {
        if (IsOperating) return;

        if (!mScenceMain.RequestRacing()) return;

        CurOnOperateOK = OnRequestRacingOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    //Request请求成功 可以开始游戏了,转入LoadingPanel界面
    private void OnRequestRacingOK()
    {
        // Moves to the loading panel and starts the game only when RaceDataManager reports the
        // request as completed.
        if (mRaceDataManager.isRequested == false) return;
        Debuger.Log("UIOnRequestRacingOK");
        mUIMain.ChangPanelState(DataStyle.PanelState.RaceLoadingPanel, true);
        mScenceMain.StartGame();
    }

    private bool NeedLoadingUI()
    {

        // The three practice modes return false; every other mode returns true.
        switch (mRaceDataManager.CurRaceMode)
        {
            case DataStyle.RaceModeType.PracticeRacing1:
            case DataStyle.RaceModeType.PracticeRacing2:
            case DataStyle.RaceModeType.PracticeRacing3:
                return false;
            default:
                return true;
        }
    }
    #endregion

    #region CallBySelfMothed

    /// <summary>
    /// Shows the default failure handling, then resets the pending operation through OperateInit.
    /// </summary>
    public void OperateFailByError(string err)
    {
        DefaultOperateFail(err);
        OperateInit();
    }

    public void NeedRefreshTournament(DataStyle.TournamentType Type)
    {
        RefreshTournament(Type);
    }

    /// <summary>
    /// Inserts the BUY_ACTIONFORCE value into the localized prompt. Confirming runs BuyActionForce.
    /// </summary>
    public void LackActionForceBox()
    {
        var value = GameDefine.BUY_ACTIONFORCE.ToString();
        List<string> values = new List<string>();
        values.Add(value);
        var tempStr = Helper.ConvertReplaceString(LanguageConfig.GetText(100075), values);

        UIHelper.OpenMessageBox(tempStr, null, BuyActionForce);
    }

    public void LevelPlayTimesLackBox(DataStyle.RaceModeType ModeType)
    {
        // Each mode inserts its own count into its prompt and confirms with the matching reset
        // request. Other modes open no box.
        switch (ModeType)
        {
            case DataStyle.RaceModeType.CareerMode:
                var value = 5.ToString();
                var tempStr = Helper.ConvertReplaceString(LanguageConfig.GetText(100135), value);

                UIHelper.OpenMessageBox(tempStr, null, ResetLevelDailyPlayTimes);
                break;
            case DataStyle.RaceModeType.Tournament:

                value = 2.ToString();
                tempStr = Helper.ConvertReplaceString(LanguageConfig.GetText(100173), value);

                UIHelper.OpenMessageBox(tempStr, null, ResetTournamentTimes);
                break;
            case DataStyle.RaceModeType.DailyTournament:

                UIHelper.OpenMessageBox(string.Format(LanguageConfig.GetText(100173), 2), null,
                    ResetDailyTournamentTimes);
                break;
        }
    }
    #endregion
}
