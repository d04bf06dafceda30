using UnityEngine;

/// <summary>
/// 调试信息输出：everything goes to UnityEngine.Debug, and only while EnableLog is on
/// (DataInit.Awake turns it on in the editor, elsewhere it follows DataInit.isDebug).
/// </summary>
public static class Debuger
{
    //是否输出调试信息
    public static bool EnableLog = false;

    public static void Log(object message)
    {
        if (EnableLog)
        {
            Debug.Log(message);
        }
    }

    public static void LogWarning(object message)
    {
        if (EnableLog)
        {
            Debug.LogWarning(message);
        }
    }

    public static void LogError(object message)
    {
        if (EnableLog)
        {
            Debug.LogError(message);
        }
    }
}
