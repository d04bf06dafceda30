/*
 * Caches device facts on first read: platform, system language, screen size and a device
 * identifier. Each property has a private flag, and its getter fills the backing field from the
 * Unity API the first time it is read, then returns the cached value afterwards. Screen width and
 * height share one flag, so whichever is read first captures both. On iPhone, the device
 * identifier can come from a saved PlayerPrefs value or from native functions linked into the app.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class GameSystemInfo
{
    private static bool is_platform_set = false;
    private static RuntimePlatform mPlatform;
    public static RuntimePlatform Platform
    {
        get
        {
            if (is_platform_set)
            {
                return mPlatform;
            }
            else
            {
                is_platform_set = true;
                mPlatform = Application.platform;
                return mPlatform;
            }
        }
    }
    private static SystemLanguage msystemLanguage;
    private static bool is_language_set =false;
    public static SystemLanguage systemLanguage { get {

        if(is_language_set)
        {
         return msystemLanguage;
        }
        else
        {
            is_language_set = true;
            msystemLanguage =Application.systemLanguage;
            return msystemLanguage;
        }
    } }
    private static int mScreenWidth;
    private static int mScreenHeight;
    /// <summary>
    /// Shared by ScreenWidth and ScreenHeight. Once either getter runs, both sizes are fixed for
    /// the rest of the session, even if the screen later changes size.
    /// </summary>
    private static bool is_screen_set = false;
    public static int ScreenWidth
    {
        get
        {
            if (is_screen_set)
            {
                return mScreenWidth;
            }
            else
            {
                is_screen_set = true;
                mScreenWidth = Screen.width;
                mScreenHeight = Screen.height;
                return mScreenWidth;
            }
        }
    }
    public static int ScreenHeight
    {
        get
        {
            if (is_screen_set)
            {
                return mScreenHeight;
            }
            else
            {
                is_screen_set = true;
                mScreenWidth = Screen.width;
                mScreenHeight = Screen.height;
                return mScreenHeight;
            }
        }
    }
    private static string m_deviceUniqueIdentifier ;
    private static bool is_deviceUnique_set = false;
    public static string DeviceUnique {
        get {
            if (is_deviceUnique_set)
            {
                return m_deviceUniqueIdentifier;
            }
            else
            {
                is_deviceUnique_set = true;
                // The Unity identifier is the result on every platform except iPhone, where the
                // branches below may replace it.
                m_deviceUniqueIdentifier = SystemInfo.deviceUniqueIdentifier;
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    // Below iOS 7 the Unity identifier is used and stored under "SaveMac". Later
                    // iOS versions reuse that stored value if present, so the identifier stays
                    // stable across an upgrade.
                    if (U3dGetIosVersion() < 7.0f)
                    {
                        m_deviceUniqueIdentifier = SystemInfo.deviceUniqueIdentifier;
                        PlayerPrefs.SetString("SaveMac", m_deviceUniqueIdentifier);
                    }
                    else if (PlayerPrefs.HasKey("SaveMac"))
                    {
                        m_deviceUniqueIdentifier = PlayerPrefs.GetString("SaveMac");
                    }
                    else 
                    {
                        // Reached only on iOS 7 or later when nothing is saved under "SaveMac".
                        // This result is not written to PlayerPrefs.
                        m_deviceUniqueIdentifier = U3dGetIosIdfv();
                    }
                }
                return m_deviceUniqueIdentifier;
            }

        }
        // The setter does not set is_deviceUnique_set. A value assigned before the first read is
        // therefore replaced when the getter first runs.
        set {
            m_deviceUniqueIdentifier = value;
        }
    }

   
    /// <summary>
    /// "__Internal" binds to functions linked into the app binary itself. Both functions are called
    /// only inside the IPhonePlayer branch.
    /// </summary>
    [DllImport("__Internal")]
    private static extern float U3dGetIosVersion();

    [DllImport("__Internal")]
    private static extern string U3dGetIosIdfv();

}
