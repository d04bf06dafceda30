/*
 * Routes ad requests from game code to per-network ProtocolAds plugins held by one lazily created
 * component that survives scene loads. It also turns point messages from the native side into a C#
 * event. LoadAdsPlugin must run first; every Show/Hide/Query call then picks a plugin by AdsMode.
 * A call does nothing when its mode has no case or its plugin is null. OnPlayerGetPointsResult
 * parses a semicolon-separated message and raises OnPlayerGetPointsResultEvent with the mode text
 * and the amount.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CalneTia;

public class AdsManager : MonoBehaviour
{
    /// <summary>
    /// 单例
    /// </summary>
    private static AdsManager s_Instance = null;

    public static AdsManager Instance
    {
        get 
        {
            // The first access builds a GameObject named AdsManager, marks it to survive scene
            // loads and attaches the component, so later calls return that same instance.
            if (s_Instance == null)
            {
                GameObject go = new GameObject("AdsManager");
                GameObject.DontDestroyOnLoad(go);
                s_Instance = go.AddComponent<AdsManager>();
                s_Instance = go.GetComponent<AdsManager>();
			}
			return s_Instance;
		}
	}
	
	/// <summary>
	/// Passed to each plugin's SetDebugMode in LoadAdsPlugin; being const, it cannot change at run
	/// time.
	/// </summary>
	private const bool bDebug = false;

    private ProtocolAds m_AdmobAds;
    private ProtocolAds m_TapjoyAds;
    private ProtocolAds m_ChartBoost;

    /// <summary>
    /// A plugin that fails to load, or is not a ProtocolAds (the 'as' cast then yields null), is
    /// skipped and stays null, which turns the matching calls below into no-ops. Calling this again
    /// replaces the stored references.
    /// </summary>
    public void LoadAdsPlugin()
    {
        // 1. Load AdMob Ads
        m_AdmobAds = PluginManager.Instance.LoadPlugin(AdsMode.AdsAdmob.ToString()) as ProtocolAds;
        if (m_AdmobAds != null)
        {
            System.Collections.Generic.Dictionary<string, string> devInfo = new System.Collections.Generic.Dictionary<string, string>();
            devInfo["AdmobBannerAdUnitID"] = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
            devInfo["AdmobInterstitialAdUnitID"] = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
            devInfo["AdmobBannerAdSize"] = "1";
            devInfo["AdmobBannerAdsPosition"] = "4";
            m_AdmobAds.SetDebugMode(bDebug);
            m_AdmobAds.ConfigDeveloperInfo(devInfo);
        }

        // 2. Load Tapjoy Ads
        m_TapjoyAds = PluginManager.Instance.LoadPlugin(AdsMode.AdsTapjoy.ToString()) as ProtocolAds;
        if (m_TapjoyAds != null)
        {
            System.Collections.Generic.Dictionary<string, string> devInfo = new System.Collections.Generic.Dictionary<string, string>();
            devInfo["TapjoyAppID"] = "YOUR_TAPJOY_APP_ID";
            devInfo["TapjoyAppKey"] = "YOUR_TAPJOY_APP_KEY";
            m_TapjoyAds.SetDebugMode(bDebug);
            m_TapjoyAds.ConfigDeveloperInfo(devInfo);
        }
    }

    /// <summary>
    /// Only AdsAdmob is handled in the dictionary form; for example ShowAds(info,
    /// AdsMode.AdsTapjoy) falls to default, leaves ads null and returns without a call.
    /// </summary>
    public void ShowAds(Dictionary<string, string> adsInfo, AdsMode mode)
	{
		ProtocolAds ads = null;
		switch (mode)
		{
		case AdsMode.AdsAdmob: 
			{
				ads = m_AdmobAds;
				break;
			}
		default:
			{
				break;
			}
		}
		
		if (ads != null)
		{
			ads.ShowAds(adsInfo);
		}
	}

    /// <summary>
    /// The parameterless form handles only AdsTapjoy and AdsChartBoost, so AdsAdmob ads must go
    /// through the overload that takes adsInfo.
    /// </summary>
    public void ShowAds(AdsMode mode)
    {
        ProtocolAds ads = null;
        switch (mode)
        {
            case AdsMode.AdsTapjoy:
                {
                    ads = m_TapjoyAds;
                    break;
                }
            case AdsMode.AdsChartBoost:
                {
                    ads = m_ChartBoost;
                    break;
                }
            default:
                {
                    break;
                }
        }

        if (ads != null)
        {
            ads.ShowAds();
        }
    }

    public void HideAds(Dictionary<string, string> adsInfo, AdsMode mode)
	{
		ProtocolAds ads = null;
		switch (mode)
		{
		case AdsMode.AdsAdmob: 
			{
				ads = m_AdmobAds;
				break;
			}
		default:
			{
				break;
			}
		}
		
		if (ads != null)
		{
			ads.HideAds(adsInfo);
		}
	}

    /// <summary>
    /// Unlike ShowAds(mode), this parameterless hide handles only AdsAdmob, so hiding an AdsTapjoy
    /// ad through it has no effect.
    /// </summary>
    public void HideAds(AdsMode mode)
    {
        ProtocolAds ads = null;
        switch (mode)
        {
            case AdsMode.AdsAdmob:
                {
                    ads = m_AdmobAds;
                    break;
                }
            default:
                {
                    break;
                }
        }

        if (ads != null)
        {
            ads.HideAds();
        }
    }

    public void QueryPoints(AdsMode mode)
    {
        ProtocolAds ads = null;
        switch (mode)
        {
            case AdsMode.AdsTapjoy:
                {
                    ads = m_TapjoyAds;
                    break;
                }
            case AdsMode.AdsChartBoost:
                {
                    ads = m_ChartBoost;
                    break;
                }
            default:
                {
                    break;
                }
        }

        if (ads != null)
        {
            ads.QueryPoints();
        }
    }

    /// <summary>
    /// With no default branch, any mode other than AdsTapjoy leaves ads null and nothing is called.
    /// </summary>
    public void UpdatePointsOK(AdsMode mode)
    {
        ProtocolAds ads = null;
        switch (mode)
        {
            case AdsMode.AdsTapjoy:
                {
                    ads = m_TapjoyAds;
                    break;
                }
        }

        if (ads != null)
        {
            ads.UpdatePointsOK();
        }
    }

    public delegate void playerGetPointsResult(string/*Ads mode*/ adType, int points);
    public event playerGetPointsResult OnPlayerGetPointsResultEvent;
    /// <summary>
    /// Called by java to inform that the player gets some points
    /// </summary>
    /// <param name="msg">"Tapjoy;userId;amount"</param>
    public void OnPlayerGetPointsResult(string msg)
    {
        Debuger.Log("OnPlayerGetPointsResult : " + msg);
        try
        {
            // For "AdsTapjoy;u7;50" the split gives three fields: mode becomes "AdsTapjoy" and
            // amount 50, and the second field is ignored. Fewer than three fields, a non-integer
            // amount, a null msg, or an exception from a subscriber is caught and only logged.
            string[] infos = msg.Split(';');
            string mode = infos[0];
            int amount = int.Parse(infos[2]);
            if (OnPlayerGetPointsResultEvent != null)
            {
                OnPlayerGetPointsResultEvent(mode, amount);
            }
        }
        catch (Exception e)
        {
            Debuger.LogWarning("OnPlayerGetPointsResult Exception : " + e.Message);
            Debuger.LogWarning(e.StackTrace);
        }
    }
}
