using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stand-in for the phone's local and remote notifications: there is no phone here, so a
/// notification is only recorded by its id and logged; nothing is shown when it falls due.
/// </summary>
public static class Notification
{
    //已安排的本地推送：编号 -> (到期时间, 内容)
    private static Dictionary<int, KeyValuePair<DateTime, string>> mScheduled = new Dictionary<int, KeyValuePair<DateTime, string>>();

    /// <summary>
    /// Schedules the notification with this id seconds from now, replacing one already scheduled
    /// under the same id.
    /// </summary>
    public static void UpdateLocalNotification(long seconds, string text, int id)
    {
        DateTime fireTime = DateTime.Now.AddSeconds(seconds);
        mScheduled[id] = new KeyValuePair<DateTime, string>(fireTime, text);
        Debug.Log("Notification " + id + " scheduled at " + fireTime.ToString("yyyy-MM-dd HH:mm:ss") + ": " + text);
    }

    public static void CancelLocalNotification(int id)
    {
        if (mScheduled.Remove(id))
        {
            Debug.Log("Notification " + id + " cancelled");
        }
    }

    public static void RegisterRemoteNotification()
    {
        Debug.Log("Notification: remote notifications requested (no device here)");
    }
}
