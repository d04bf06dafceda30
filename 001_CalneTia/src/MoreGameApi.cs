/*
 * Fetches a remote game-catalogue XML and a version text, caches them in PlayerPrefs, and feeds
 * localized labels and game entries to a native MoreGameManager object on Android. Init sets the
 * language first. DownloadVersionData then decides whether the catalogue is refetched or read from
 * cache. DownloadData parses it and sends the labels through SetLanguageData and each game through
 * AddSelfData, AddRecommendData or AddNormalData. All downloads use blocking WebClient calls, so
 * Init holds the calling thread until they finish or fail.
 */
using System;
using System.Xml;
using System.Text;
using System.Net;
using UnityEngine;

public class MoreGameApi
{
    /// <summary>
    /// One catalogue entry; every field comes from a same-named attribute localized by GetString,
    /// and is empty when that attribute is missing.
    /// </summary>
    private class GameInfo
    {
        public string Url;
        public string Package;
        public string Icon;
        public string Name;
        public string Desc;
        public string IosDownloadPath;
        public string AndroidDownloadPath;
        public string CommunityPath;
        public string HelpVersion;
        public string HelpPath;
        public string MailPath;
    }
    
    /// <summary>
    /// When true, the catalogue and help text are fetched on every run whatever the stored versions
    /// are.
    /// </summary>
    private readonly static bool ALWAYS_DOWNLOAD = false;
    /// <summary>
    /// An entry whose Url equals this value describes the running game itself and goes to
    /// AddSelfData instead of the recommend or normal lists.
    /// </summary>
    private readonly static string SELF_URL = "Lonfunkart";
    private readonly static string XML_ADDR = "http://gamecenter.example/MoreGame_android.xml";
    private readonly static string VERSION_ADDR = "http://gamecenter.example/MoreGameVersion_android.txt";
    private readonly static string XML_KEY = "MoreGame_Xml";
    private readonly static string XML_VERSION_KEY = "MoreGame_XmlVersion";
    private readonly static string HELP_KEY = "MoreGame_Help";
    private readonly static string HELP_VERSION_KEY = "MoreGame_HelpVersion";

    public static bool IsNewVersion { get { return sIsNewVersion; } }
    public static bool ShouldHidden { get { return sShouldHidden; } }
    
    private static bool sIsNewVersion = false;
    private static bool sShouldHidden = false;
    /// <summary>
    /// Suffix GetString uses to choose localized attributes; empty for any locale GetLanguageType
    /// does not map.
    /// </summary>
    private static string sLanguage;
    /// <summary>
    /// Created only on Android; each native call checks the same platform, and Open needs Init to
    /// have run first or this is still null.
    /// </summary>
    private static AndroidJavaObject mMoreGameManager = null;

    public static void Init()
    {
        sIsNewVersion = false;
        sShouldHidden = false;
        // Must precede DownloadData, since GetString builds its attribute keys from sLanguage.
        sLanguage = GetLanguageType();
        Debuger.Log("game center current language is " + sLanguage);

        if (Application.platform == RuntimePlatform.Android)
        {
            mMoreGameManager = new AndroidJavaObject("com.solrotor.MoreGame.MoreGameManager");
            mMoreGameManager.Call("Init");
        }

        // Order matters: DownloadData reads the two flags this call sets, skipping everything on
        // failure and downloading only on a changed version.
        DownloadVersionData();
        DownloadData();
    }
    
    void LoadData()
    {
    
    }

    private static string GetLanguageCode()
    {
        // On Android this yields the Java default locale's toString form, such as "zh_CN"; other
        // platforms get an empty string.
        string iso = string.Empty;
        if (Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass localeClass = new AndroidJavaClass("java.util.Locale");
			if (localeClass != null)
			{
			    AndroidJavaObject localeObject = localeClass.CallStatic<AndroidJavaObject>("getDefault");
			    if (localeObject != null)
			    {    
					iso = localeObject.Call<string>("toString");
					localeObject.Dispose();
				}
				localeClass.Dispose();
			}
		}
		return iso;
	}
	
	private static string GetLanguageType()
	{
	    string cur = GetLanguageCode();
		string ret = string.Empty;
		// Handles both underscore locale codes and script tags; for example "zh_TW" gives
		// "TraditionChinese", while "zh_HK" or "en_US" fall through to an empty string.
		switch (cur)
		{
			case "zh_CN"://中国
			case "zh-Hans":
			{	
			    ret = "Chinese";
			    break;
			}
			
			case "zh_TW"://台湾
			case "zh-Hant":
			{
			    ret = "TraditionChinese";
			    break;
			}
		}
	    return ret;
	}

    public static void Open()
    {
        // Clears the flag so IsNewVersion reports false until the next Init finds a changed
        // version.
        sIsNewVersion = false;
        if (Application.platform == RuntimePlatform.Android)
        {
            mMoreGameManager.Call("Open");
        }
    }

    private static void DownloadVersionData()
    {
        try
        {
            WebClient client = new WebClient();
            byte[] retData = client.DownloadData(VERSION_ADDR);
            string ret = Encoding.UTF8.GetString(retData);
            // A first run with no stored version counts as new; after that any text difference
            // counts. The fetched version is stored at once, before the catalogue itself is
            // downloaded.
            if (PlayerPrefs.HasKey(XML_VERSION_KEY))
            {
                sIsNewVersion = (ret != PlayerPrefs.GetString(XML_VERSION_KEY));
            }
            else
            {
                sIsNewVersion = true;
            }
            PlayerPrefs.SetString(XML_VERSION_KEY, ret);
        }
        catch (Exception e)
        {
            // Any failure here sets ShouldHidden, which makes DownloadData skip the catalogue
            // entirely, even a cached copy.
            sShouldHidden = true;
            Debuger.LogWarning(string.Format("LoadPath:{0}, Error:{1}", VERSION_ADDR, e.Message));
        }
    }

    private static void DownloadData()
    {
        if (sShouldHidden)
        {
            return;
        }
        
        string ret = string.Empty;
        // A new version triggers a fetch; otherwise the cached copy is used. A failed fetch or an
        // empty cache both leave ret empty, and the method returns below.
        if (sIsNewVersion || ALWAYS_DOWNLOAD)
        {
            try
            {
                WebClient client = new WebClient();
                byte[] retData = client.DownloadData(XML_ADDR);
                ret = Encoding.UTF8.GetString(retData);
            }
            catch (Exception e)
            {
                Debuger.LogWarning(string.Format("LoadPath:{0}, Error:{1}", XML_ADDR, e.Message));
            }
        }
        else
        {
            ret = PlayerPrefs.GetString(XML_KEY);
        }
        
        if (ret.Length == 0)
        {
            return;
        }
        
        try
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver keeps the parser from loading any external DTD or entity the text
            // refers to.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(ret);
            // A missing root, Language, Recommends or Normals element yields null and throws
            // below; the exception is logged, and the text is not cached.
            XmlElement root = xmlDoc["root"];
            XmlElement language = root["Language"];
            
            string title = GetString(language, "Title");
            string close = GetString(language, "Close");
            string recommend = GetString(language, "Recommend");
            string current = GetString(language, "Current");
            string have = GetString(language, "Have");
            string notHave = GetString(language, "NotHave");
            string download = GetString(language, "Download");
            string open = GetString(language, "Open");
            string community = GetString(language, "Community");
            string help = GetString(language, "Help");
            string mail = GetString(language, "Mail");
            
            SetLanguageData(title, close, recommend, current, have, notHave, download, open, community, help, mail);
            
            XmlElement recommends = root["Recommends"];
            foreach (XmlElement node in recommends)
            {
                GameInfo info = GetGameInfo(node);
                if (info.Url == SELF_URL)
                {
                    AddSelfData(info);
                }
                else
                {
                    AddRecommendData(info);
                }
            }

            XmlElement normals = root["Normals"];
            foreach (XmlElement node in normals)
            {
                GameInfo info = GetGameInfo(node);
                if (info.Url == SELF_URL)
                {
                    AddSelfData(info);
                }
                else
                {
                    AddNormalData(info);
                }
            }

            // Cached only after the whole parse succeeded, so a malformed download never replaces
            // the last good copy.
            PlayerPrefs.SetString(XML_KEY, ret);
        }
        catch (Exception e)
        {
            Debuger.Log(string.Format("LoadXml:{0}, Error:{1}", ret, e.Message));
        }
    }

    /// <summary>
    /// Reuses the cached help text when version equals the stored help version, and otherwise
    /// downloads from path. When no help version is stored, bChanged stays true and the text is
    /// downloaded.
    /// </summary>
    private static string GetHelp(string version, string path)
    {
        bool bChanged = true;
        if (PlayerPrefs.HasKey(HELP_VERSION_KEY))
        {
            bChanged = (version != PlayerPrefs.GetString(HELP_VERSION_KEY));
            PlayerPrefs.SetString(HELP_VERSION_KEY, version);
        }

        string ret = string.Empty;
        if (bChanged || ALWAYS_DOWNLOAD)
        {
            try
            {
                WebClient client = new WebClient();
                byte[] retData = client.DownloadData(path);
                ret = Encoding.UTF8.GetString(retData);
            }
            catch (Exception e)
            {
                Debuger.LogWarning(string.Format("LoadPath:{0}, Error:{1}", path, e.Message));
            }
        }
        else
        {
            ret = PlayerPrefs.GetString(HELP_KEY);
            Debuger.Log("xml:" + ret);
        }

        // Empty or malformed text, including after a failed download, throws in LoadXml, and the
        // method returns an empty string without touching the cache.
        try
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(ret);
            XmlElement root = xmlDoc["root"];
            PlayerPrefs.SetString(HELP_KEY, ret);
            return GetString(root, "Help");
        }
        catch (Exception e)
        {
            Debuger.LogWarning(string.Format("LoadXml:{0}, Error:{1}", ret, e.Message));
        }
        return string.Empty;
    }
    
    private static void ClearData()
    {
    
    }

    private static GameInfo GetGameInfo(XmlElement node)
    {
        GameInfo info = new GameInfo()
        {
            Url =  GetString(node, "Url"),
            Package = GetString(node, "Package"),
            Icon = GetString(node, "Icon"),
            Name = GetString(node, "Name"),
            Desc = GetString(node, "Desc"),
            CommunityPath = GetString(node, "CommunityPath"),
            IosDownloadPath = GetString(node, "IosDownloadPath"),
            AndroidDownloadPath = GetString(node, "AndroidDownloadPath"),
            HelpVersion = GetString(node, "HelpVersion"),
            HelpPath = GetString(node, "HelpPath"),
            MailPath = GetString(node, "MailPath"),
        };
        return info;
    }

    private static string GetString(XmlElement node, string attribute)
    {
        // With sLanguage "Chinese", attribute "Name" first tries "Name_Chinese" and then plain
        // "Name". With an empty sLanguage the key is "Name_", normally absent, so the plain
        // attribute is used. A missing attribute yields an empty string.
        string key = attribute + "_" + sLanguage;
        if (node.HasAttribute(key))
        {
            return node.GetAttribute(key);
        }
        return node.GetAttribute(attribute);
    }
    
    /*--------------------------------------------------------------*/
    private static void SetLanguageData(string title, string close, string recommend, string current, 
                                        string have, string notHave, string download, string open, string community, string help, string mail)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // The eleven labels are positional, so their order must match the parameters of the
            // native method.
            mMoreGameManager.Call("SetLanguageData", title, close, recommend, current, have, notHave, download, open, community, help, mail);
        }
    }
    
    private static void AddSelfData(GameInfo info)
    {
        // Help is fetched on every platform, before the Android check, so the network request
        // happens even where no native manager exists.
        string helpMenu = GetHelp(info.HelpVersion, info.HelpPath);

        if (Application.platform == RuntimePlatform.Android)
        {
            mMoreGameManager.Call("AddSelfData", info.Icon, info.Name, info.Desc, info.CommunityPath, helpMenu, info.MailPath);
        }
    }
    
    private static void AddRecommendData(GameInfo info)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Entries without a package name are dropped before reaching the native list.
            if (string.IsNullOrEmpty(info.Package))
            {
                return;
            }
            mMoreGameManager.Call("AddRecommendData", info.Package, info.Icon, info.Name, info.Desc, info.AndroidDownloadPath, info.CommunityPath);
        }
    }
    
    private static void AddNormalData(GameInfo info)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (string.IsNullOrEmpty(info.Package))
            {
                return;
            }
            mMoreGameManager.Call("AddNormalData", info.Package, info.Icon, info.Name, info.Desc, info.AndroidDownloadPath, info.CommunityPath);
        }
    }
}
