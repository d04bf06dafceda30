/*
 * Starts Umeng.Analytics with the Android channel and begins a tracked level named by LEVEL_NAME,
 * but only on Android; other platforms do nothing.
 */
using UnityEngine;

public class UMengAgent
{
    public static readonly string ANDROID_CHANNEL = "Google Play";
    public static readonly string IPHONE_CHANNEL = "App Store";

    public static readonly string LEVEL_NAME = "GameStart";

    public static void Init()
    {
        if (Application.platform == RuntimePlatform.Android)
		{
			Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", ANDROID_CHANNEL);
			//打开debug开关，开发者可以查看调试日志
			Umeng.Analytics.SetLogEnabled(false);
			
			//开始一个游戏关卡，进行统计
			Umeng.GA.StartLevel(LEVEL_NAME);
		}
    }
}
