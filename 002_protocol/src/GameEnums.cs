/// <summary>
/// 登录方式. Stored with GameData.LoginMode / LastLoginMode (PlayerPrefs "LastLoginType"), whose
/// field default is 1: a player with no saved login type registers by device code.
/// </summary>
public enum ELoginMode
{
    Register = 1,
}

/// <summary>
/// 应用商店评分状态, kept as an int in PlayerPrefs "AppStoreScore"; GameData.appScoreType starts at 0.
/// </summary>
public enum EScoreType
{
    ScoreFree = 0,
}

/// <summary>
/// 本地推送的编号. Id 0 is the parked-car notice that SelectCarPlatform schedules.
/// </summary>
public enum ELocalNotication
{
    ActionForce = 1,
}

/// <summary>
/// 关卡难度进度：普通副本，精英副本 (the Difficult number of a level, 1 or 2).
/// </summary>
public enum EnumTaskLevelModeSchedule
{
    ETLMS_1 = 1,
    ETLMS_2 = 2,
}

/// <summary>
/// 数值比较方式 ("=", ">" or "<" in NewbieGuideStep's NeedPlayerLevel).
/// </summary>
public enum NumStyle
{
    Equal,
    Greater,
    Lesser,
}
