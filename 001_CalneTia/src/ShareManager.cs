/*
 * Wraps the Weibo and Weixin share plugins for Unity. LoadSharePlugin must run first: it loads and
 * configures each plugin. ShareByMode then packs a ShareInfo into a string dictionary for the
 * chosen plugin. The Java side answers later by calling OnShareResult on the persistent
 * ShareManager object, which parses the result code and raises OnShareResultEvent. A plugin that
 * failed to load, or any other mode, shares nothing.
 */
using UnityEngine;
using System;
using CalneTia;
using System.Collections.Generic;

/* 封装Android和IOS的分享API提供给Unity使用  */
public class ShareManager : MonoBehaviour
{
    public delegate void ProcessShareResult(ShareResultCode result);
    /// <summary>
    /// Subscribers get the parsed code; with no subscriber a result is only logged.
    /// </summary>
    public event ProcessShareResult OnShareResultEvent;
    /// <summary>
    /// Passed to each plugin's SetDebugMode right after it loads.
    /// </summary>
    static bool bDebug = false;
    static ShareManager s_Instance;
    public static ShareManager Instance
    {
        get
        {
            // Like PurchaseManager: a persistent GameObject named "ShareManager", so the Java side
            // has an object to send OnShareResult to.
            if (s_Instance == null)
            {
                GameObject obj = new GameObject("ShareManager");
                // Kept across scene loads, so a result that arrives after a scene change still
                // finds its receiver.
                DontDestroyOnLoad(obj);
                s_Instance = obj.AddComponent<ShareManager>();
            }
            return s_Instance;
        }
    }

    ProtocolShare m_Weibo = null;
    ProtocolShare m_Weixin = null;

    /// <summary>
    /// A plugin that fails to load stays null, and sharing by that mode then does nothing.
    /// </summary>
    public void LoadSharePlugin()
    {
        // For example, SinaWeibo gives the plugin name "ShareSinaWeibo"; the cast leaves null if
        // the loaded plugin is not a ProtocolShare.
        m_Weibo = PluginManager.Instance.LoadPlugin("Share" + ShareMode.SinaWeibo.ToString()) as ProtocolShare;
        if (m_Weibo != null)
        {
            m_Weibo.SetDebugMode(bDebug);
            Dictionary<string, string> weiboInfo = new Dictionary<string, string>();
            weiboInfo["WeiboAppKey"] = PluginConfig.WeiboAppKey;
            weiboInfo["WeiboAppSecret"] = PluginConfig.WeiboAppSecret;
            weiboInfo["WeiboRedirectUrl"] = PluginConfig.WeiboRedirectUrl;
            // The three keys keep the dictionary non-empty, so ConfigDeveloperInfo forwards it to
            // Java.
            m_Weibo.ConfigDeveloperInfo(weiboInfo);
        }

        m_Weixin = PluginManager.Instance.LoadPlugin("Share" + ShareMode.Weixin.ToString()) as ProtocolShare;
        if (m_Weixin != null)
        {
            m_Weixin.SetDebugMode(bDebug);
            Dictionary<string, string> weixinInfo = new Dictionary<string, string>();
            weixinInfo["WeiXinAppID"] = PluginConfig.WeiXinAppID;
            m_Weixin.ConfigDeveloperInfo(weixinInfo);
        }
    }

    public void ShareByMode(ShareInfo info, ShareMode mode)
    {
        ProtocolShare modePlugin = null;
        // eST_Weibo and eST_WeChat have the same values as these cases, so they take the same
        // branches.
        switch (mode)
        {
            case ShareMode.SinaWeibo:
                modePlugin = m_Weibo;
                break;
            case ShareMode.Weixin:
                modePlugin = m_Weixin;
                break;
            default:
                break;
        }
        if (modePlugin != null)
        {
            Dictionary<string, string> shareInfo = new Dictionary<string, string>();
            shareInfo["msg"] = info.msg;
            shareInfo["imagePath"] = info.imagePath;
            modePlugin.Share(shareInfo);
        }
    }

    /// <summary>
    /// Called by java with "mode;code;text", like PurchaseManager.OnPayResult; the code is a
    /// ShareResultCode. A malformed message is logged and raises no event.
    /// </summary>
    public void OnShareResult(string msg)
    {
        Debuger.Log("Share Result : " + msg);
        try
        {
            string[] strInfos = msg.Split(';');
            // For example, "0;6;text" gives 6, which is NotInstalled; fewer than two fields or a
            // non-number throws and is caught below.
            int codeID = int.Parse(strInfos[1]);
            // The cast is not checked, so a number outside the declared codes is passed on
            // unchanged.
            ShareResultCode code = (ShareResultCode)codeID;
            if (OnShareResultEvent != null)
            {
                OnShareResultEvent(code);
            }
        }
        catch (Exception e)
        {
            // Exceptions thrown by event subscribers are also caught and logged here.
            Debuger.LogWarning("OnShareResult Exception : " + e.Message);
            Debuger.LogWarning(e.StackTrace);
        }
    }
}
