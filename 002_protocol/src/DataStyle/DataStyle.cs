using System;
using UnityEngine;
using protocol;
using STNetWork;

namespace DataStyle
{
    /// <summary>
    /// Callback with no arguments, invoked as a decoration step advances.
    /// </summary>
    public delegate void DecorateProgress();
    /// <summary>
    /// Success callback for a UI operation that hands back one typed result.
    /// </summary>
    public delegate void UIOperateOK_1<T>(T value);
    public delegate void UIOperateOK();
    /// <summary>
    /// Failure callback for a UI operation; the string carries the failure text.
    /// </summary>
    public delegate void UIOperateFail(string value);


    /// <summary>
    /// Kinds of data request; None is zero so a default value means no request.
    /// </summary>
    public enum DataRequestType
    {
        None = 0,

        RequestDailyDrawCoolSeconds,//请求每日抽奖冷却时间

        GetActivityList,//请求获取活动列表
        RequestChampionshipsState,//请求锦标赛开启状态
        RequestMyChampionshipsAwardList,//请求锦标赛领取奖励列表

        GetTaskList,//请求获取任务列表

        GetOnlineTimeAwardState,//请求在线时间奖励状态

        GetMyFriendList,//请求自己好友列表
        GetFriendApplyLogList,//请求好友申请log列表

        GetEventLogList,//请求事件log列表
        GetExpenseLogList,//请求开支log列表

        GetUserBroadList,//请求玩家喇叭列表

        GetMyMailList,//请求自己邮箱列表

        GetOnlineNonfriendsList,

        GetUserLevelRank,//请求玩家人气排行榜
        GetUserPraisedRank,//请求玩家赞排行榜
        GetUserCupRank,//请求玩家冠军杯排行榜

        OpenGoodsMall,
        OpenCarMall,
    }

    /// <summary>
    /// Which text field an input box is filling; None is zero so a default value means no target.
    /// </summary>
    public enum InputType
    {
        None = 0,
        PrivateChat,
        Broad,
        Email,
        Name,
        Signature,
        Account,
        Slogan
    }
    public enum TextType
    {
        None = 0,
        Normal,
        Warn,
        Succeed,
        InRaceWarn,
        InRaceSucced,
        /// <summary>
        /// Centre names the first of the in-race types: TextManager drops every lower type while a
        /// race runs.
        /// </summary>
        Centre = InRaceWarn,
    }
    /// <summary>
    /// Star criteria start at 1, so zero is never a valid star type.
    /// </summary>
    public enum RaceStarType
    {
        Time = 1,
        Rank,
        AvgSpeed,
        LastTime,
        LastLifePercent,
    }

    [System.Serializable]
    /// <summary>
    /// 比赛和引导中按钮对应的事件
    /// </summary>
    public enum DriveAction
    {
        /// <summary>
        /// These values are fixed explicitly, so a stored or serialized action keeps its meaning if
        /// members are reordered.
        /// </summary>
        Rcover = 0,
        MoveForward = 1,
        TurnCar = 2,
        DriftStart = 3,
        DriftEnd = 4,
        No2Start = 5,
    }

    public enum WayPointStyle
    {
        /// <summary>
        /// Normal is -1 so that every numbered style from 0 upward marks a special waypoint.
        /// </summary>
        Normal = -1,
        StartFinish = 0,
        StartDrift = 1,
        EndDrift = 2,
        StartNo2 = 3,
        /// <summary>
        /// Combines EndDrift and StartNo2 into a single waypoint.
        /// </summary>
        EndDriftStartNo2 = 4,
        Force = 5,
        DriftLeft = 6,
        DriftRight = 7,
    }

    /// <summary>
    /// 车手状态
    /// </summary>
    public enum DriverAnimationState
    {
        /// <summary>
        /// Values are explicit and 5 is skipped, so the numbers must not be renumbered to close the
        /// gap.
        /// </summary>
        none = 0,
        crash = 1,
        idle = 2,
        lookback_left = 3,
        lookback_right = 4,
        lose1 = 6,
        lose2 = 7,
        lose3 = 8,
        lose4 = 9,
        n2o = 10,
        n2oover = 11,
        reversing1 = 12,
        reversing2 = 13,
        start = 14,
        turn1 = 15,
        turn2 = 16,
        useitem = 17,
        win = 18,
        despise_left = 19,
        despise_right = 20,
        ready1 = 21,
        ready2 = 22,
        ready3 = 23,
        propshitOther = 24,
    }

    // 车手界面状态
    public enum DriverScenceState
    {
        OnPlatform = 0,     //在展台
        OnRacingMap,        //在赛车场地图

    }

    public enum EffectType
    {
        /// <summary>
        /// None is -1 and 0 is unused, so a default-initialized field holds no named effect.
        /// </summary>
        None = -1,
        Light = 1,


    }
    public enum WiFiState
    {
        /// <summary>
        /// None is -1, so the default of zero is CreatingState rather than None.
        /// </summary>
        None = -1,
        CreatingState = 0,
        JoiningState = 1,
        WaitingState = 2,
        PlayState = 3,
    }
    public enum WiFiDriverState
    {
        Creater = 0,
        Joiner = 1,
    }
    public enum TaskState
    {
        Unreceived = 0,
        Received,
        Finished,
        /// <summary>
        /// Over jumps to 9, leaving 3 to 8 unassigned between Finished and Over.
        /// </summary>
        Over = 9,
    }

    public enum TaskType
    {
        MasterstrokeTask = 0,
        /// <summary>
        /// Task types are sparse codes; 1 to 7 are not named here.
        /// </summary>
        WeeklyTask = 8,
        DailyTask_1 = 9,
        DailyTask_2 = 10,
    }

    public enum FirstRaceTip
    {
        None = 0,
        TurnTip,
        TouchTip,
        No2Tip,
        DirftTip,
        BackTip,
        PropsTip,
        OverTip,
        DriftLeftTip,
        DriftLeftTurnRightTip,
        DriftOverWithHand,
        DriftRightTip,
        DriftRightTurnLeftTip,
        DriftNo2Tip,
        DriftOverNo2Tip,
    }
    public enum DriveLevel
    {
        Null = 0,
        /// <summary>
        /// T1 to T10 take 1 to 10 in order, with Null at zero.
        /// </summary>
        T1 = 1,
        T2,
        T3,
        T4,
        T5,
        T6,
        T7,
        T8,
        T9,
        T10
    }
    public enum TournamentType
    {
        None = 0,
        Ongoing = 1,
        Over = 2,
    }
    public enum FriendType
    {
        Null = 0,
        All = 1,
        Online = 2,
        UnOnline = 3,
    }
    public enum NeedCarType
    {
        Null = 0,
        AllCars = 1,
        HaveCars = 2,
        AssignType = 3,
        AssignLevel = 4,
        TypeLevel = 5,
    }
    /// <summary>
    /// These values act as bit flags: bit 2 (value 4) is set for the forward and back styles, bit 1
    /// (value 2) is also set for the back styles, and bit 0 (value 1) selects a single car.
    /// </summary>
    public enum GetCarStyle
    {
        /// <summary>
        /// Zero here has no flag bits set.
        /// </summary>
        AllCarButMine = 0,//排除玩家自己的 
        FirstCarButMine = 1,//排除玩家自己的 
        /// <summary>
        /// FirstCar is 2 but has no bit 2, so it is not read as a forward or back style.
        /// </summary>
        FirstCar = 2,
        ForwardCars = (1 << 2),
        /// <summary>
        /// 4 | 1 = 5, the forward style limited to one car.
        /// </summary>
        ForwardOneCar = (1 << 2) | 1,
        BackCars = (1 << 1) | (1 << 2),
        /// <summary>
        /// 2 | 4 | 1 = 7, the back style limited to one car.
        /// </summary>
        BackOneCar = (1 << 1) | (1 << 2) | 1
    }
    public enum ViewType
    {
        Null = 0,
        Next = 1,
        Last = 2,
    }
    public enum ExpressionType
    {
        Normal = 0,
        CloseEye,
        Laugh,
        Lose,
        Shock,
        Earnest,
        Satisfied,
        Happy,
    }

    /// <summary>
    /// Codes are sparse; 6 to 8 are unassigned and Cup sits apart at 999.
    /// </summary>
    public enum SpecialGoods
    {
        Cash = 1,
        Gold = 2,
        Patch = 3,
        Reputation = 4,
        ActionForce = 5,
        EXP = 9,
        Cup = 999,
    }

    /// <summary>
    /// Panels are numbered in blocks of ten; members without a value take the previous value plus
    /// one, for example CareerBaseLevelPanel is 31.
    /// </summary>
    public enum PanelState
    {
        /// <summary>
        /// Null takes zero implicitly, since it comes first and has no explicit value.
        /// </summary>
        Null,
        ActivityPanel = 1,
        ChatPanel = 30,
        CareerBaseLevelPanel,
        CareerLittleLevelPanel,
        CareerLevelInfoPanel,
        ChoseCarPanel,
        DailyRacingInfoPanel = 40,
        DailyAwardPanel,
        EquipPartsPanel = 50,
        EquipPartsForgePanel,
        EventPanel,
        ExchangPanel,
        FriendsPanel = 60,
        GaragePanel = 70,
        InGamePanel = 90,
        LoginPanel = 120,
        MainPanel = 130,
        MotordromePanel,
        ModificationPanel,
        MessageBoxPanel,
        /// <summary>
        /// NoticePanel restarts at 140, so MessageBoxPanel ends at 133.
        /// </summary>
        NoticePanel = 140,
        PlayerInfoPanel = 160,
        PackagePanel,
        PVPPanel,
        ProducersPanel,
        RaceCenterPanel = 180,
        RoleInfoPanel,
        RankPanel,
        RewardCenterPanel,
        RaceLoadingPanel,
        SettingPanel = 190,
        ShopPanel,
        SharePanel,
        TournamentPanel = 200,
        TournamentInfoPanel,
        TournamentAwardPanel,
        TaskPanel,
        WifiRacingPanel = 230,
        /// <summary>
        /// Another name for Null (BaseUIManager's default state).
        /// </summary>
        None = Null,
    }

    public enum UIItemArrayType
    {
        None = 0,
        Horizontal,
        Vertical,
        /// <summary>
        /// just using for new element manage,don't choose!
        /// </summary>
        Array,
    }

    public enum ShowStarType
    {
        Null = 0,
        LevelStar,
        CarStar,
        GradeStar,
        CardStar,
    }

    public enum MusicState
    {
        /// <summary>
        /// None is -1, so the default of zero is InMainUI.
        /// </summary>
        None = -1,
        InMainUI = 0,
        InGame = 1,
        InPVP = 2,
    }

    public enum SoundType
    {
        /// <summary>
        /// Music and sound entries are mixed and numbered in declaration order from 0; inserting a
        /// member shifts every later value.
        /// </summary>
        None = -1,
        Music_ingame = 0,
        Music_main,
        Sound_air_injection,
        Sound_banana_rotate,
        Sound_blackoilbomb_labber,
        Sound_bomb_discharge,
        Sound_bomb_explode,
        Sound_camera,
        Sound_click,
        Sound_closewindow,
        Sound_collision,
        Sound_drifting,
        Sound_finish,
        Sound_idle,
        Sound_laptip,
        Sound_lightning_rotate,
        Sound_missile_discharge,
        Sound_missile_explode,
        Sound_obtain_item,
        Sound_openwindow,
        Sound_restoration,
        Sound_speed_up,
        Sound_UFO_release,
        Sound_UFO_slowdown,
        Sound_unfinished,
        Sound_getgold,
        Sound_gold,
        Sound_caruplevel,
        Music_Pvp,
        Music_end,
        Music_boss,
        Sound_levelup,
        Sound_buy,
        Sound_laptip_over,
        Sound_add,
        Sound_carshake,
        Sound_changecar,
        Sound_haveonecomein,
        Sound_page,
    }

    public enum LoginState
    {
        /// <summary>
        /// Logined_State is zero, so a default LoginState reads as logged in.
        /// </summary>
        Logined_State,
        UnLogin_State,
    }

    public enum LOGIN_TYPE
    {
        None = 0,
        Local_Type,
        Account_Type,
        Last_Type,
        Manual_Type,
        Auto_Type,
    }

    public enum GameState
    {
        /// <summary>
        /// Starts at 1, so zero is not a valid game state.
        /// </summary>
        UnLogin_State = 1,
        Login_State,
        Operate_State,
        InGame_State,
        Visiting_State,

    }

    public enum ExchangeType
    {
        None = 0,
        card = 1,
        car,

    }

    public enum RaceModeType
    {
        Null = 0,
        /// <summary>
        /// Values are explicit with gaps; 1, 9 and 12 to 20 are unused.
        /// </summary>
        FirstRace = 2,
        CareerMode,
        DriverExam,
        Tournament,
        DailyRacing,
        DailyTournament,
        DailyBossFight,

        /// <summary>
        /// WiFiRacing and EndlessRacing are pinned to 10 and 11, away from the single-player modes.
        /// </summary>
        WiFiRacing = 10,
        EndlessRacing = 11,

        /// <summary>
        /// PracticeRacing2 and PracticeRacing3 follow on as 22 and 23.
        /// </summary>
        PracticeRacing1 = 21,
        PracticeRacing2,
        PracticeRacing3,
    }


    public enum PanelShowPart
    {
        Null = 0,
        Part_1,
        Part_2,
        Part_3,
        Part_4,
        Part_5,
        Part_6,
        Part_7,
        Part_8,
        Part_9,
        Part_10
    }

    public enum LOAD_STATE
    {
        Empty_State = 0,
        First_State = 1,
        Second_State = 2,
        Third_State = 3,
        Fourth_State = 4,
        /// <summary>
        /// WaitAdd_State takes 5, so Fifth_State is 6 and every later state is one above its
        /// ordinal name.
        /// </summary>
        WaitAdd_State = 5,
        Fifth_State = 6,
        Sixth_State = 7,
        Seventh_State = 8,
        Eighth_State = 9,
        Ninth_State = 10
    }


    public enum EConstellation 
    {
        /// <summary>
        /// Zodiac signs run 0 to 11 in calendar order starting from Aries.
        /// </summary>
        Aries = 0x0 ,	//白羊座
        Taurus = 0x1 ,	//金牛座
        Gemini = 0x2 ,	//双子座
        Cancer = 0x3 ,	//巨蟹座
        Leo = 0x4 ,	//狮子座
        Virgo = 0x5 ,	//处女座
        Libra = 0x6 ,	//天秤座
        Scorpio = 0x7 ,	//天蝎座
        Sagittarius = 0x8 ,	//射手座
        Capricorn = 0x9 ,	//摩羯座
        Aquarius = 0xa ,	//水瓶座
        Pisces = 0xb ,	//双鱼座
    }

    public enum ELanguage
    {
        /// <summary>
        /// None is zero; languages take 1 onward in declaration order.
        /// </summary>
        None,
        China,
        English,
        TChina,
        Vietnam,
        Thai,
        Japanese,
        /// <summary>
        /// Another name for None.
        /// </summary>
        NULL = None,
    }

    public enum EGender
    {
        /// <summary>
        /// Guild is 3, so values other than 1 and 2 are not a person's gender.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2,
        Guild = 3,
        /// <summary>
        /// Another name for Male.
        /// </summary>
        EG_Man = Male,
    }

    public enum VERSION_TYPE
    {
        EDITOR = 0,
        IOS,
        ANDROID,
    }
}
