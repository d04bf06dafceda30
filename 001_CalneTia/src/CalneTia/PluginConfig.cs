/*
 * Holds the fixed developer keys, IDs and ad settings that the plugins are configured with.
 * PurchaseManager.LoadIAPPlugin reads the Alipay, Aibei and Google Play values. It copies each one
 * into a dictionary under a key spelled like the constant's name and passes that dictionary to the
 * plugin's ConfigDeveloperInfo. Every member is const, so its value is compiled into whichever
 * code reads it, and changing one means rebuilding that code too.
 */
using UnityEngine;

namespace CalneTia
{
public class PluginConfig
	{
		/// <summary>
		/// These five reach the Alipay plugin as one dictionary, so a value added here also needs a
		/// matching key added in LoadIAPPlugin.
		/// </summary>
		public const string AlipayPartner = "YOUR_ALIPAY_PARTNER_ID";
		public const string AlipaySeller = "YOUR_ALIPAY_SELLER_ID";
		public const string AlipayRsaPrivate = "YOUR_ALIPAY_RSA_PRIVATE_KEY";	//RSA 私钥
		public const string AlipayPublic = "YOUR_ALIPAY_RSA_PUBLIC_KEY";	//RSA 公钥
		public const string AlipayPluginName = "alipay_plugin.apk";

		public const string AibeiAppID = "YOUR_AIBEI_APP_ID";
		public const string AibeiAppKey = "YOUR_AIBEI_APP_KEY";
		/// <summary>
		/// Kept as a string, not a number, because ConfigDeveloperInfo takes a string-to-string
		/// dictionary.
		/// </summary>
		public const string AibeiOrientation = "0";

		public const string GooglePayPublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

		public const string WeiboAppKey = "YOUR_WEIBO_APP_KEY";
		public const string WeiboAppSecret = "YOUR_WEIBO_APP_SECRET";
		public const string WeiboRedirectUrl = "https://app.example/weibo/callback";
		public const string WeiXinAppID = "YOUR_WEIXIN_APP_ID";

		public const string TwitterKey = "YOUR_TWITTER_KEY";
		public const string TwitterSecret = "YOUR_TWITTER_SECRET";

		public const string FacebookAppID = "YOUR_FACEBOOK_APP_ID";
		
		//------广告参数----
		public const string AdmobBannerAdUnitID_Android = "YOUR_ADMOB_BANNER_AD_UNIT_ID_ANDROID";
		public const string AdmobInterstitialAdUnitID_Android = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID_ANDROID";
		
		public const string AdmobBannerAdUnitID_IOS = "YOUR_ADMOB_BANNER_AD_UNIT_ID_IOS";
		public const string AdmobInterstitialAdUnitID_IOS = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID_IOS";
		
		public const string AdmobBannerAdsSizeEnum = "1";//1-BANNER(320*50)
		public const string AdmobBannerAdsPosition = "4";//4-Bottom_center

        public const string TapjoyAppID_Android = "YOUR_TAPJOY_APP_ID_ANDROID";
		public const string TapjoyAppKey_Android = "YOUR_TAPJOY_APP_KEY_ANDROID";

        public const string TapjoyAppID_IOS = "YOUR_TAPJOY_APP_ID_IOS";
		public const string TapjoyAppKey_IOS = "YOUR_TAPJOY_APP_KEY_IOS";
		//------广告参数End

		public const string CBAppID_IOS = "YOUR_CHARTBOOST_APP_ID_IOS";
		public const string CBAppSignature_IOS = "YOUR_CHARTBOOST_APP_SIGNATURE_IOS";
		public const string CBAppID_Android = "YOUR_CHARTBOOST_APP_ID_ANDROID";
		public const string CBAppSignature_Android = "YOUR_CHARTBOOST_APP_SIGNATURE_ANDROID";
		
		public const string UMengAppID_IOS = "YOUR_UMENG_APP_ID_IOS";
		public const string UMengAppID_Android = "YOUR_UMENG_APP_ID_ANDROID";
	
	}
}
