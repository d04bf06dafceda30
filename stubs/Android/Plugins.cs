// Stand-in for the Java side of the Android build: the plug-ins that 001_CalneTia loads through
// com.solrotor.plugin.PluginWrapper. Ads are not shown, only written to the console. A payment
// always answers unpaid. A share sends nothing; it fails only when its image file is missing.
// ANDROID_OFFERWALL_POINTS holds the points the player has earned on the offerwall (none when
// unset); they are reported until the game acknowledges them.
using System;
using System.IO;
using com.unity3d.player;
using java.util;
using UnityEngine;

namespace com.solrotor.plugin
{
    public class PluginWrapper
    {
        // Values of CalneTia.PluginType.
        const int kPluginNone = 0;
        const int kPluginAds = 1;
        const int kPluginIAP = 3;
        const int kPluginShare = 4;

        static UnityPlayerActivity sActivity;

        public static void initFromNativeActivity(UnityPlayerActivity activity)
        {
            sActivity = activity;
        }

        // An instance of the named class, or null when there is none.
        public static object initPlugin(string className)
        {
            Type type = Type.GetType(className);
            if (type == null)
            {
                Debug.Log("PluginWrapper: no class " + className);
                return null;
            }
            return Activator.CreateInstance(type);
        }

        public static int getPluginType(object plugin)
        {
            if (plugin is Ads) return kPluginAds;
            if (plugin is IAP) return kPluginIAP;
            if (plugin is Share) return kPluginShare;
            return kPluginNone;
        }
    }

    public class Plugin
    {
        protected bool mDebug;
        protected HashMap mDevInfo;

        public void setDebugMode(bool debug)
        {
            mDebug = debug;
        }

        public void configDeveloperInfo(HashMap devInfo)
        {
            mDevInfo = devInfo;
        }

        protected void Log(string text)
        {
            Debug.Log(GetType().Name + ": " + text);
        }

        // "mode;code;text" to a method of the named object, as PurchaseManager and ShareManager
        // read it.
        protected void SendResult(string objectName, string methodName, int code, string text)
        {
            UnityPlayer.UnitySendMessage(objectName, methodName, GetType().Name + ";" + code + ";" + text);
        }
    }

    public class Ads : Plugin
    {
    }

    public class AdsAdmob : Ads
    {
        public void showAds(HashMap info)
        {
            Log("show " + info);
        }

        public void hideAds(HashMap info)
        {
            Log("hide " + info);
        }
    }

    public class AdsTapjoy : Ads
    {
        int mPoints;

        public AdsTapjoy()
        {
            int.TryParse(Environment.GetEnvironmentVariable("ANDROID_OFFERWALL_POINTS"), out mPoints);
        }

        // The offerwall; on closing it reports the points earned, as queryPoints does.
        public void showAds()
        {
            Log("show the offerwall");
            queryPoints();
        }

        public void queryPoints()
        {
            Log("points " + mPoints);
            if (mPoints > 0)
                UnityPlayer.UnitySendMessage("AdsManager", "OnPlayerGetPointsResult", "Tapjoy;player;" + mPoints);
        }

        public void updatePointsOK()
        {
            Log("points credited");
            mPoints = 0;
        }
    }

    public class IAP : Plugin
    {
        // PayResultCode.PayFaild
        const int kPayFail = 1;

        public void payForProduct(HashMap info)
        {
            Log("pay for " + info + ": unpaid");
            SendResult("PurchaseManager", "OnPayResult", kPayFail, "unpaid");
        }

        public void processMissedOrder()
        {
            Log("no missed order");
        }
    }

    public class IAPAliPay : IAP
    {
    }

    public class IAPAibeiPay : IAP
    {
    }

    public class IAPGooglePay : IAP
    {
    }

    public class Share : Plugin
    {
        // ShareResultCode.OK and ShareDataError
        const int kShareOK = 0;
        const int kShareDataError = 4;

        public void share(HashMap info)
        {
            string image = info.get("imagePath");
            if (!string.IsNullOrEmpty(image) && !File.Exists(image))
            {
                Log("no image " + image);
                SendResult("ShareManager", "OnShareResult", kShareDataError, "no image");
                return;
            }
            Log("shared " + info);
            SendResult("ShareManager", "OnShareResult", kShareOK, "shared");
        }
    }

    public class ShareSinaWeibo : Share
    {
    }

    public class ShareWeixin : Share
    {
    }
}
