/*
 * Bridges the game to native payment, sharing, ad and analytics plugins through one GameObject
 * that persists across scenes. Instance creates that object on first use. Init loads the plugins
 * and subscribes the result handlers. UpdateDataWhenUserEnterGameOK then stores the game, zone,
 * account and user IDs that StartPay and processPaySuccess read later. A payment goes through
 * GoPay, optionally the native channel dialog and OnSelectPayView, then StartPay, and ends in
 * OnRequestOrderHasCompleted and ProcessPayResult, which report to the shop UI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CalneTia;

/// <summary>
/// 
/// 插件对接代理. 插件不能挂在对象上, 故以代理的方
/// 式进行安装。
/// 
/// </summary>
public class PluginAgency : MonoBehaviour
{
    // instance
    private static PluginAgency instance;

    /// <summary>
    /// Set by Init. ProcessPayResult uses it for cancels, so Init must run before any payment
    /// result arrives.
    /// </summary>
    private UIMain mUIMain;
    /// <summary>
    /// Holds the product from the last GoPay call for OnSelectPayView, whose answer arrives later
    /// from the native dialog.
    /// </summary>
    private DiamondInfo mDiamond;
    /// <summary>
    /// These IDs stay null until UpdateDataWhenUserEnterGameOK runs. StartPay copies them into the
    /// order and product, and processPaySuccess compares mUserID against the receipt.
    /// </summary>
    private string mGameID;
    private string mZoneID;
    private string mAccount;
    private string mUserID;

    public static PluginAgency Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject agency = new GameObject("PluginAgency");
                // AddComponent runs Awake at once, so the plugin system is ready before the
                // instance is returned. DontDestroyOnLoad keeps the agency alive across scene
                // loads.
                instance = agency.AddComponent<PluginAgency>();
                DontDestroyOnLoad( agency );
            }
            return instance;
        }
    }

    void Awake()
    {
        PluginUtils.InitPluginSystem();
    }

    void Update()
    {
        // On Android the Escape key is the back button, and pressing it calls the native
        // activity's exitGame method.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            PluginUtils.unityActivity.Call("exitGame", new object[0]);
        }
    }

    /**
     * 初始化, 建议在游戏登陆界面进行
    */
    public void Init(string googlePayVerifyUrl)
    {
        // 初始化分享功能
        ShareManager.Instance.LoadSharePlugin();
        // 初始化支付
        PurchaseManager.Instance.SetGooglePayVerifyUrl(googlePayVerifyUrl);
        PurchaseManager.Instance.LoadIAPPlugin();
        // 初始化广告功能
        AdsManager.Instance.LoadAdsPlugin();
        // 初始化更多游戏
        MoreGameApi.Init();
        // 友盟统计
        UMengAgent.Init();
        //**********************************************
        //          支付平台监听器
        //**********************************************
        PurchaseManager.Instance.OnPayResultEvent += ProcessPayResult;
        // OnRequestOrderHasCompleted closes the waiting dialog that StartPay opens.
        PurchaseManager.Instance.OnRequestOrderHasCompletedEvent += OnRequestOrderHasCompleted;
        //**********************************************
        //          分享平台监听器
        //**********************************************
        ShareManager.Instance.OnShareResultEvent += ProcessShareResult;
        //**********************************************
        //          广告平台监听器
        //**********************************************
        AdsManager.Instance.OnPlayerGetPointsResultEvent += ProcessPlayerGetPointsResult;
 

        mUIMain = UIMain.instance;
	}

    /** 为Unity初始化广告服务器提供更多条件 */
    public void UpdateDataWhenUserEnterGameOK( string gameId, string zoneId, string userId, string account )
    {
        // Once the player is in game, it queries dcoa points and retries missed orders for the aty
        // and jiaoyouba modes before the IDs are stored.
        AdsManager.Instance.QueryPoints( AdsMode.dcoa );
        PurchaseManager.Instance.ProcessMissedOrder(PayMode.aty);
        PurchaseManager.Instance.ProcessMissedOrder(PayMode.jiaoyouba);
        mGameID = gameId;
        mZoneID = zoneId;
        mAccount = account;
        mUserID = userId;
    }

    /// <summary>
    /// Returns true only on Android, where a payment is started. A Chinese language setting opens
    /// the native channel picker; any other language pays directly with jiaoyouba. On other
    /// platforms nothing starts and false is returned.
    /// </summary>
    public bool GoPay( DiamondInfo info )
    {
        Debuger.Log("GoPay");
        mDiamond = info;

        if (Application.platform == RuntimePlatform.Android)
        {
            if (GameData.LocalLanguage == DataStyle.ELanguage.China)
            {
                ShowSelectPayChannelView();
            }
            else
            {
                StartPay(PayMode.jiaoyouba, info);
            }
            return true;
        }
        return false;
    }

    void ShowSelectPayChannelView()
    {
        // Passes this object's name and the callback name so the dialog's choice can be delivered
        // back to OnSelectPayView.
        PluginUtils.unityActivity.Call("showSelectPayChannelDialog", new object[] { this.name, "OnSelectPayView" });
    }

    public void OnSelectPayView(string mode)
    {
        // "Ali" pays with sangsoo and "Aibei" with aibei, both using the product saved by GoPay.
        // "Cancel" feeds a result string through PurchaseManager.OnPayResult so that a cancel
        // follows the same result path as a real payment. Any other string does nothing.
        switch (mode)
        {
            case "Ali":
                StartPay(PayMode.sangsoo, mDiamond);
                break;
            case "Aibei":
                StartPay(PayMode.aibei, mDiamond);
                break;
            case "Cancel":
                PurchaseManager.Instance.OnPayResult("NonePay;" + 2 + ";User Cancel");
                break;
        }
  
    }

    void StartPay(PayMode mode, DiamondInfo info)
    {
        String tradeUrl = String.Empty;
        String productId = String.Empty;

        CalneTia.RequestTransactionOrder order = null;
        // Each server-side mode takes its channel's product ID and builds an order from the stored
        // IDs, the price and that channel's trade endpoint. aty takes the iOS product ID and
        // builds no order. A mode outside these four leaves the product ID empty and the order
        // null.
        switch( mode )
        {
            case PayMode.aty:
                productId = info.ProductId_IOS;
                order = null;
            	break;
            case PayMode.sangsoo:
                productId = info.ProductId_Ali;
                tradeUrl = "http://203.0.113.4/RacTradeWeb/AlipayTrade.aspx";
                order = new RequestTransactionOrder(mGameID, mZoneID, productId, mAccount, info.Price.ToString(), tradeUrl);
            	break;
            case PayMode.jiaoyouba:
                productId = info.ProductId_GooglePlay;
                tradeUrl = "http://203.0.113.4/RacTradeWeb/GoogleTrade.aspx";
                order = new RequestTransactionOrder(mGameID, mZoneID, productId, mAccount, info.Price.ToString(), tradeUrl);
                break;
            case PayMode.aibei:
                productId = info.ProductId_AiBei;
                tradeUrl = "http://203.0.113.4/RacTradeWeb/AibeiTrade.aspx";
                order = new RequestTransactionOrder(mGameID, mZoneID, productId, mAccount, info.Price.ToString(), tradeUrl);
                break;
        }

        // PayInfo is filled field by field without a constructor call, so every field must be set
        // before it is passed on.
        PayInfo product;
        product.productID = productId;
        product.zoneID = mZoneID;
        product.gameAccount = mAccount;
        product.gameID = mGameID;
        product.gameUserID = mUserID;
        // The name is the diamond count followed directly by the localized name of goods 1: 60
        // gives "60" plus that name, with no space.
        product.productName = info.DiamondNum + LanguageConfig.GetText(GoodsConfig.GetGoodsInfo(1).NameID);
        product.productPrice = info.Price.ToString();

        // The dialog opened here is closed in OnRequestOrderHasCompleted, whatever requestOK says.
        PluginUtils.ShowWaitingDialog();

        PurchaseManager.Instance.SetRequestOrderMethod(order);
        PurchaseManager.Instance.PayByMode(product, mode);
    }


    /**
       * 方法名: OnRequestOrderHasCompleted
       * 功  能: 服务器订单处理完成的回调方法
       * 参  数: boolean类型 处理结果, 请求成功返回true, 否则返回false
    */
    private void OnRequestOrderHasCompleted(bool requestOK)
    {
        Debuger.Log("OnRequestOrderHasCompleted");
        PluginUtils.DismissWaitingDialog();
    }


    /**
	* 方法名: ProcessPayResult
	* 功  能: 支付结果的回调方法
	* 参  数：支付结果代码 与 附加信息
	*/
    private void ProcessPayResult(PayResultCode result, string msg)
    {
        // AddUMeng Event
        Umeng.Analytics.Event("buy_diamonds");
        // The analytics event above fires for every result, not only for successes.
        Debug.Log("ProcessPayResult, msg : " + msg + ", result : " + result.ToString());
        // PayOK delivers the purchase through processPaySuccess before the shop is told. Both
        // failure codes show text 100082. Cancel and any unknown code go to OnOperateCancel.
        switch (result)
        {
            case PayResultCode.PayOK:
                processPaySuccess(msg);
                UIModuleManager.GetShopUIManager().OperateOK();
                break;
            case PayResultCode.PayCancel:
                mUIMain.OnOperateCancel();
                break;
            case PayResultCode.PayFaild:
            case PayResultCode.PayOrderFaild:
                UIModuleManager.GetShopUIManager().OperateFail(LanguageConfig.GetText(100082));
                break;
            default:    // 未知错误
                mUIMain.OnOperateCancel();
                break;
        }
    }

    /* 支付成功 */
    private void processPaySuccess(String msg)
    {
        // Only iOS receipts are forwarded here; on other platforms this method does nothing on
        // success.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            try
            {
                //当前只支持一个商品支付
                string[] dataAndReceiptID = msg.Split(',');
                // msg is expected as "itemId|userId,receipt", so "gold60|u42,ABC" gives itemId
                // gold60, userId u42 and receipt ABC. A missing comma or bar makes an index access
                // throw, and the catch logs it.
                Debuger.Log("id is " + dataAndReceiptID[0] + ", data is " + dataAndReceiptID[1] +  ", userid is " + mUserID);
                if (string.IsNullOrEmpty(dataAndReceiptID[0]))
                {
                    return;
                }
                if (string.IsNullOrEmpty(dataAndReceiptID[1]))
                {
                    return;
                }

                string[] strArr = dataAndReceiptID[0].Split('|');
                if (string.IsNullOrEmpty(strArr[0]))
                {
                    return;
                }
                if (string.IsNullOrEmpty(strArr[1]))
                {
                    return;
                }
                string itemId = strArr[0];
                string userId = strArr[1];
                // The receipt is sent only when its user matches mUserID. Any empty part or
                // mismatch returns silently.
                if (!userId.Equals(mUserID) || string.IsNullOrEmpty(itemId))
                {
                    return;
                }

                NetMall.instance.BuyCashOnApple(itemId, dataAndReceiptID[1]);
            }
            catch (Exception e)
            {
                Debuger.Log(e.StackTrace);
            }
        }
    }


    /**
 * 方法名: showBannerAds
 * 功  能: 显示公告栏广告
 * 参  数：无
 * 返回值：无
 */
    public void ShowBannerAds()
    {
        // Players with Vip above 0 never get banner or interstitial ads; HideBannerAds has no such
        // check.
        if (isVIPOrMember()) return;

        Dictionary<string, string> Params = new Dictionary<string, string>();
        // AdsType 1 selects the banner, while ShowhowInterstitialAds uses 3 for the interstitial.
        Params["AdsType"] = 1.ToString();

        AdsManager.Instance.ShowAds(Params, AdsMode.admob);
    }

    /**
	 * 方法名: hideBannerAds();
	 * 功  能: 隐藏公告栏广告
	 * 参  数：无
	 * 返回值：无
	*/
	public void HideBannerAds()
	{
        Dictionary<string, string> Params = new Dictionary<string, string>();
        Params["AdsType"] = 1.ToString();
		AdsManager.Instance.HideAds(Params, AdsMode.admob);	
	}

    private bool isVIPOrMember()
    {
        if (GameData.instance.Vip > 0)
        {
            Debuger.Log("user is vip. so can't show banner or interstitial ads");
            return true;
        }
        return false;
    }

    /**
	 * 方法名: ShowhowInterstitialAds()
	 * 功  能: 显示插屏广告
	 * 参  数：无
	 * 返回值：无
	*/
    public void ShowhowInterstitialAds()
    {
        if (isVIPOrMember()) return;

        Dictionary<string, string> Params = new Dictionary<string, string>();
        Params["AdsType"] = 3.ToString();
        AdsManager.Instance.ShowAds(Params, AdsMode.admob);
    }

    /**
	 * 方法名: ProcessPlayerGetPointsResult()
	 * 功  能: 玩家获取到积分数量后的回调。如积分赠送方式为在玩家点击的时候赠送，
	 *        则可以在该方法中做赠送处理
	 * 参  数：int 类型 玩家看视频、下载应用后获取到的积分数量
	 * 返回值：无
	*/
    private void ProcessPlayerGetPointsResult(String adType, int points)
    {
        // No reward is granted locally; the points and ad type are handed to NetMall.
        NetMall.instance.CntGiveCash(points, adType);
    }


    //after user did something, server will give gold to him
    public void UpdatePointsOK(String reason)
    {
        Debuger.Log("RemoveFreeDiamondsRecord , reason : " + reason);

        // reason must be an exact AdsMode name, because Enum.Parse throws ArgumentException
        // otherwise. Only dcoa is acknowledged back to the ads plugin.
        AdsMode mode = (AdsMode)Enum.Parse(typeof(AdsMode), reason);

        switch (mode)
        {
            case AdsMode.dcoa:
                AdsManager.Instance.UpdatePointsOK(AdsMode.dcoa);
                break;
        }

    }

    /**
     * 方法名: ProcessShareResult
     * 功  能: 处理分享后的回调
     * 参  数：分享结果
    */
    private void ProcessShareResult(ShareResultCode result)
    {
        Debuger.Log("ProcessShareResult, result is " + result.ToString());

        // Only OK, ShareDataError, ShareObjectError and NotInstalled show a prompt, and OK also
        // calls SharePhoto. The other codes are ignored.
        switch( result )
        {
            case ShareResultCode.OK:
        		UIHelper.PopPromptMessage( 130001, DataStyle.TextType.None);
                NetBehavior.instance.SharePhoto();
            	break;
			case ShareResultCode.Fail:
				break;
			case ShareResultCode.Unknown:
				break ;
			case ShareResultCode.ShareUploadFail:
				break;
			case ShareResultCode.ShareDataError:
				UIHelper.PopPromptMessage( 130005, DataStyle.TextType.None);
				break;
			case ShareResultCode.ShareObjectError:
                UIHelper.PopPromptMessage(130006, DataStyle.TextType.None);
				break; 
			case ShareResultCode.NotInstalled:
                UIHelper.PopPromptMessage(130003, DataStyle.TextType.None);
				break;
			case ShareResultCode.RequestTimeOut:
				break ;
			
        }
	}

	/**
     * 方法名: CheckUpdate
     * 功  能: 版本更新处理
     * 参  数：无
    */
	public static void CheckUpdate()
	{
        PluginUtils.AppVersionUpdate(GameDefine.GAME_VERSION_UPDATE_URL_IOS, GameDefine.GAME_VERSION_UPDATE_URL_ANDROID);
	}

    public static DataStyle.ELanguage GetLanguageType()
    {
        string languageCode = PluginUtils.GetLanguageCode();
        DataStyle.ELanguage language = DataStyle.ELanguage.English;
        // Both the underscore and hyphen forms of each code are matched. Any unlisted code, such
        // as "zh_HK", falls back to English.
        switch (languageCode)
        {
            case "zh_CN":
            case "zh-Hans":
                language = DataStyle.ELanguage.China;
                break;
            case "zh_TW":
            case "zh-Hant":
                language = DataStyle.ELanguage.TChina;
                break;
            case "en_US":
            case "en":
                language = DataStyle.ELanguage.English;
                break;
            default:
                language = DataStyle.ELanguage.English;
                break;
        }
        return language;
    }
}
