namespace DataStyle
{
    /// <summary>
    /// AI 驾驶的每帧探测步骤（AIControllCar 按情况切换）
    /// </summary>
    public delegate void AIProgress();

    /// <summary>
    /// 赛车种类. XML Data01 and NeedCarType hold the number, and its text id is 103000 plus the
    /// value (Helper.GetCarTypeID). The Wi-Fi race setup cycles the value over 0 to 3, from None to
    /// Props (WiFiUIManager.CarTypeSelect).
    /// </summary>
    public enum CarType
    {
        None = 0,
        /// <summary>
        /// Used as a filter, CT_None matches every car type (GameData.GetAssignTypeCars).
        /// </summary>
        CT_None = 1,
        Props = 3,
    }

    /// <summary>
    /// 赛段玩法. XML RaceMode holds the number; text ids are 101100 and 101200 plus the value
    /// (Helper.GetRaceModeID / GetRaceRuleID).
    /// </summary>
    public enum CarRaceType
    {
        None = 0,
        FirstRace,
        /// <summary>
        /// Speed to PlusSpeed are 2 to 5: the Wi-Fi race-mode picker cycles over that range
        /// (WiFiUIManager.RaceModeSelect).
        /// </summary>
        Speed = 2,
        Confused,
        Survival,
        PlusSpeed = 5,
        Weed,
        Obstacle,
        EndLess,
        BossFight,
        AvgSpeed,
        LimitTime,
        DriverExam,

        /// <summary>
        /// Equal to RaceModeType.PracticeRacing1..3, which ScenceMain.GetCurRaceInfo casts straight
        /// to this enum.
        /// </summary>
        PracticeRacing1 = 21,
        PracticeRacing2,
        PracticeRacing3,
    }

    /// <summary>
    /// 赛车控制方式, kept as an int in PlayerPrefs "OperateMode". The player modes up to
    /// PlayerTouch are the hand-driven ones; the AI levels are the race AI level plus 10
    /// (RaceMain), so every value from 11 up is computer driven (PlayerCarControll).
    /// </summary>
    public enum CarControllType
    {
        None = 0,
        CCT_Hand,
        PlayerKeyBoard,
        PlayerTouch,
        PlayerGravity,
        PlayerAI,

        EasyAI = 11,
        MediumAI,
        HardAI,
        NiuBiAI,
        NetCar,
        ShadowCar,
    }

    /// <summary>
    /// 车辆驾照等级筛选条件
    /// </summary>
    public enum CarLevelNeed
    {
        Equal,
        Greater,
        Less,
    }

    /// <summary>
    /// 玩家是否拥有该车
    /// </summary>
    public enum CarState
    {
        Unhave,
        Have,
    }

    /// <summary>
    /// 游戏颜色, the ColorType number of the GameColorInfo XML rows.
    /// </summary>
    public enum ColorType
    {
        Type_1 = 1,
        Type_2,
        Type_3,
        Type_4,
        Type_5,
        Type_6,
        Type_7,
        Type_8,
        Type_9,
        Type_10,
        Type_11,
        Type_12,
        Type_13,
        Type_14,
    }

    /// <summary>
    /// 服务器地址类型：内网1，内网2，外网
    /// </summary>
    public enum AddressType
    {
        INNET1,
        INNET2,
        OUTNET,
    }

    /// <summary>
    /// 活动（签到）领奖状态
    /// </summary>
    public enum ActivityState
    {
        CanGetAward,
        CantGetAward,
        HaveGetAward,
        CanSignIn,
        HaveSignIn,
    }

    /// <summary>
    /// 每日抽奖状态
    /// </summary>
    public enum DailyDrawState
    {
        Free,
        Cooling,
        FreeUseUp,
    }

    /// <summary>
    /// Why the link to the server is opened; the values are those of Netbase.m_NetConnectFor
    /// (0-Login, 1-Reconnect, 2-Register, 3-FindMPW).
    /// </summary>
    public enum NetToSearvForType
    {
        Net_Login = 0,
        Net_Register = 2,
    }

    /// <summary>
    /// 服务器列表获取结果, kept as a byte in NetControl.GetNewServerIP; LoginUIManager.FindPW tests
    /// HaveGot as the number 3.
    /// </summary>
    public enum ServerListStyle
    {
        ErrorServerNameOrVersion = 1,
        LinkFail,
        HaveGot,
    }

    /// <summary>
    /// 断线提示类型, the byte UIHelper.PromptReLogin switches on.
    /// </summary>
    public class PromptReLoginType
    {
        //网络中断
        public const byte NI_NetworkInterrupt = 1;
        //账号在别处登录
        public const byte NI_DuplicateLogin = 2;
        //后台管理员操作
        public const byte NI_GmOpen = 3;
        //数据异常
        public const byte NI_DataException = 4;
    }

    /// <summary>
    /// 本地保存的账号信息. A value type: LoadingManager puts the changed copy back into its dictionary
    /// after each change (UpdataDictData).
    /// </summary>
    public struct CtAccounINFO
    {
        public string MainKey;              //主键
        public string MainInfo;             //AccountKey*PWKey*SettingKey
        public string Account;              //账号
        public string AccountKey;
        public string PWKey;
        public string SettingKey;
        public string Password;             //密码
        public string ParentControlPW;      //家长控制密码

        public char IsRemPsw;               //记住密码 '1'/'0'
        public char IsAutoLog;              //自动登录
        public char IsMusic;
        public char IsSound;
        public char IsFacebook;
        public char IsTwitter;
        public char IsParentMailBoxControl;
        public char IsParentTalkControl;
    }

    /// <summary>
    /// 属性加成方式: a flat amount or a percentage (KartConfig.setHoleValue types 1 and 2).
    /// </summary>
    public enum ValueAddType
    {
        Add = 1,
        Multiplying = 2,
    }
}
