/*
 * Estimates server time locally. `SetServerTime` stores a parsed server timestamp together with
 * `realtimeSinceStartup` at that moment, and `Local_Time` adds the real seconds elapsed since
 * then. The singleton is looked up lazily on the `GameCenter` object.
 */
using System;
using UnityEngine;

public class GameTimeManager : MonoBehaviour
{
	private static GameTimeManager sInstance;

	private DateTime ServerTime;

	private float offect_time;

	public static GameTimeManager instance
	{
		get
		{
			if (null == sInstance)
			{
				GameObject gameObject = GameObject.Find("GameCenter");
				if (null != gameObject)
				{
					sInstance = gameObject.GetComponent<GameTimeManager>();
				}
			}
			return sInstance;
		}
	}

	public DateTime Local_Time
	{
		get
		{
			return ServerTime.AddSeconds((double)(Time.realtimeSinceStartup - offect_time));
		}
	}

	public DateTime NextDay_Time
	{
		get
		{
			// The date-string round trip drops the time of day, giving midnight of the next day:
			// at 23:30 this returns 00:00, so `GetTodayLastTime` is 1800.
			return DateTime.Parse(this.Local_Time.AddDays(1.0).ToString("yyyy-MM-dd"));
		}
	}

	public int GetTodayLastTime
	{
		get
		{
			return (int)(this.NextDay_Time - this.Local_Time).TotalSeconds;
		}
	}

	public void SetServerTime(string str, object class_type)
	{
		// An exact type comparison, so subclasses of `Netbase` are rejected as well.
		if (class_type.GetType() != typeof(Netbase))
		{
			Debuger.LogWarning("you can't change server time!!!!");
			return;
		}
		DateTime servertime = DateTime.Parse(str);
		this.ServerTime = servertime;
		this.offect_time = Time.realtimeSinceStartup;
	}
}
