/*
 * Wraps Unity PlayerPrefs for a few locally stored values. A lazily created singleton holds a
 * per-player string keyed by PlayerId. Static properties hold the last-used server address and
 * port. A missing key reads back as an empty string or 0. PlayerPrefs writes reach disk on Save or
 * on quit.
 */
using UnityEngine;

public class NativeDataManager
{
    private static NativeDataManager sInstance = null;
    public static NativeDataManager instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NativeDataManager();
            }
            return sInstance;
        }
    }

    public int PlayerId;

    public string LastRobTime
    {
        get
        {
            // The key is built from PlayerId, so PlayerId 42 reads "RoleInfo42". PlayerId must
            // therefore be set before this is read.
            if (PlayerPrefs.HasKey("RoleInfo" + PlayerId))
            {
                return PlayerPrefs.GetString("RoleInfo" + PlayerId);
            }
            return string.Empty;
        }
    }

    public static string LastServerAdrress
    {
        get {
            if (PlayerPrefs.HasKey("LastServer"))
            {
                return PlayerPrefs.GetString("LastServer");
            }
            return string.Empty;
        }

        set
        {
            PlayerPrefs.SetString("LastServer", value);
        }
    }

    public static int LastServerPort
    {
        get
        {
            if (PlayerPrefs.HasKey("LastPort"))
            {
                return PlayerPrefs.GetInt("LastPort");
            }
            return 0;

        }

        set
        {
            PlayerPrefs.SetInt("LastPort", value);
        }
    }
}
