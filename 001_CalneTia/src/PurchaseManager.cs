/*
 * Runs one purchase at a time from Unity through the loaded payment plugins. LoadIAPPlugin loads
 * the Alipay, Aibei and Google Play plugins by PayMode name and configures them from PluginConfig;
 * SetGooglePayVerifyUrl must be called before it. PayByMode checks the PayInfo and builds the
 * product dictionary. It optionally fetches a server order through the RequestTransactionOrder
 * given to SetRequestOrderMethod, and then Pay passes the dictionary to the plugin that matches
 * the mode. The outcome arrives as a string in OnPayResult, which clears the busy flag and raises
 * OnPayResultEvent.
 */
using UnityEngine;
using System;
using CalneTia;
using System.Collections.Generic;

/* 封装Android和IOS的购买API提供给Unity使用  */
public class PurchaseManager : MonoBehaviour
{
    public delegate void ProcessPayResult(PayResultCode result, string msg);
    public event ProcessPayResult OnPayResultEvent;
    public delegate void RequestOrderCompleted(bool requestSuccess);
    public event RequestOrderCompleted OnRequestOrderHasCompletedEvent;
    /// <summary>
    /// Static busy flag, set by PayByMode and cleared only by OnPayResult or a failed order
    /// request. While it is set, further PayByMode calls return without raising any event.
    /// </summary>
    private static bool m_bPaying = false;
    static bool bDebug = false;
    static PurchaseManager s_Instance;
    public static PurchaseManager Instance
    {
        get
        {
            if (s_Instance == null)
            {
                GameObject obj = new GameObject("PurchaseManager");
                DontDestroyOnLoad(obj);
                s_Instance = obj.AddComponent<PurchaseManager>();
            }
            return s_Instance;
        }
    }

	/// <summary>
	/// Each stays null when PluginManager returned null for its name, for example off Android,
	/// where the factory creates nothing; Pay, ValidateOrderOK and ProcessMissedOrder then do
	/// nothing for that mode.
	/// </summary>
	ProtocolIAP m_IosPay = null;
	ProtocolIAP m_AliPay = null;
	ProtocolIAP m_GooglePay = null;
	ProtocolIAP m_AiBeiPay = null;
	RequestTransactionOrder m_RequestOrder = null;

    private string mGooglePayVerifyUrl = null;
    public void SetGooglePayVerifyUrl(string url)
    {
        mGooglePayVerifyUrl = url;
    }

	private Dictionary<string, string> currentProductInfo = null;
	private PayMode currentPayMode;

	public void LoadIAPPlugin()
	{
		// Plugins are loaded under the PayMode name, for example IAPAliPay, which the factory maps
		// to the Java class com.solrotor.plugin.IAPAliPay; a plugin of another type would make
		// this cast throw.
		m_AliPay = (ProtocolIAP)PluginManager.Instance.LoadPlugin (PayMode.IAPAliPay.ToString ());
		if (m_AliPay != null) {
			m_AliPay.SetDebugMode(bDebug);
			Dictionary<string, string> alipayInfo = new Dictionary<string, string>();
			alipayInfo["AlipayPartner"] = PluginConfig.AlipayPartner;
			alipayInfo["AlipaySeller"] = PluginConfig.AlipaySeller;
			alipayInfo["AlipayRsaPrivate"] = PluginConfig.AlipayRsaPrivate;
			alipayInfo["AlipayPublic"] = PluginConfig.AlipayPublic;
			alipayInfo["AlipayPluginName"] = PluginConfig.AlipayPluginName;
			m_AliPay.ConfigDeveloperInfo(alipayInfo);
		}

		m_AiBeiPay = (ProtocolIAP)PluginManager.Instance.LoadPlugin (PayMode.IAPAibeiPay.ToString ());
		if (m_AiBeiPay != null) {
			m_AiBeiPay.SetDebugMode(bDebug);
			Dictionary<string, string> aibeiInfo = new Dictionary<string, string>();
			aibeiInfo["AibeiAppID"] = PluginConfig.AibeiAppID;
			aibeiInfo["AibeiAppKey"] = PluginConfig.AibeiAppKey;
			aibeiInfo["AibeiOrientation"] = PluginConfig.AibeiOrientation;
			m_AiBeiPay.ConfigDeveloperInfo(aibeiInfo);
		}

		m_GooglePay = (ProtocolIAP)PluginManager.Instance.LoadPlugin(PayMode.IAPGooglePay.ToString());
		if (m_GooglePay != null) {
			m_GooglePay.SetDebugMode(bDebug);
			Dictionary<string, string> googleInfo = new Dictionary<string, string>();
			googleInfo["GooglePayPublicKey"] = PluginConfig.GooglePayPublicKey;
			// If the verify URL was not set beforehand, null is sent under this key.
			googleInfo["GooglePayVerifyUrl"] = mGooglePayVerifyUrl;
			m_GooglePay.ConfigDeveloperInfo(googleInfo);
		}
	}

	public void PayByMode(PayInfo productInfo, PayMode mode)
	{
		if (m_bPaying)
			return;

		// All seven fields are required; productName is checked but not placed in the dictionary
		// sent to the plugin.
		if(string.IsNullOrEmpty(productInfo.gameID) 
			|| string.IsNullOrEmpty(productInfo.zoneID) 
			|| string.IsNullOrEmpty(productInfo.gameAccount)
			|| string.IsNullOrEmpty(productInfo.gameUserID)
			|| string.IsNullOrEmpty(productInfo.productID) 
			|| string.IsNullOrEmpty(productInfo.productName)
			|| string.IsNullOrEmpty(productInfo.productPrice))
		{
			PluginUtils.OutputLog("Purchase", "Product info error");
			return;
		}
		// Set before the order request starts, so a second call made while the coroutine runs is
		// ignored.
		m_bPaying = true;
		currentProductInfo = new Dictionary<string, string>();
		currentProductInfo.Add("gameID", productInfo.gameID);
		currentProductInfo.Add("zoneID", productInfo.zoneID);
		currentProductInfo.Add("gameAccount", productInfo.gameAccount);
		currentProductInfo.Add("gameUserID", productInfo.gameUserID);
		currentProductInfo.Add("productID", productInfo.productID);
		currentProductInfo.Add("productPrice", productInfo.productPrice);
		currentPayMode = mode;

		// Without an order method, the completion event reports success at once and the plugin is
		// paid without an orderID entry.
		if (m_RequestOrder != null)
		{
			StartCoroutine(m_RequestOrder.Request(OnRequestOK));
		}
		else
		{
			if (OnRequestOrderHasCompletedEvent != null)
				OnRequestOrderHasCompletedEvent(true);
			Pay();
		}
	}

    public void ProcessMissedOrder(PayMode mode)
    {
        ProtocolIAP modePlugin = null;
        // Uses the same mode-to-plugin mapping as Pay; an unmapped mode does nothing.
        switch (mode)
        {
            case PayMode.IAPIOS:
                modePlugin = m_IosPay;
                break;
            case PayMode.IAPAliPay:
                modePlugin = m_AliPay;
                break;
            case PayMode.IAPGooglePay:
                modePlugin = m_GooglePay;
                break;
            case PayMode.IAPAibeiPay:
                modePlugin = m_AiBeiPay;
                break;
            default:
                break;
        }
        if (modePlugin != null)
        {
            modePlugin.ProcessMissedOrder();
        }
    }

    public void ValidateOrderOK(PayMode mode, string receipt)
    {
        ProtocolIAP modePlugin = null;
        switch (mode)
        {
            case PayMode.IAPIOS:
                modePlugin = m_IosPay;
                break;
            case PayMode.IAPAliPay:
                modePlugin = m_AliPay;
                break;
            case PayMode.IAPGooglePay:
                modePlugin = m_GooglePay;
                break;
            case PayMode.IAPAibeiPay:
                modePlugin = m_AiBeiPay;
                break;
            default:
                break;
        }
        if (modePlugin != null)
        {
            modePlugin.ValidateOrderOK(receipt);
        }
    }

	void OnRequestOK()
	{
		string orderID = null;
		string notifyUrl = null;
		bool requestSuccess = false;

		if(m_RequestOrder.RequestSuccess())
		{
			Dictionary<string, string> orderInfo = m_RequestOrder.GetResultInfo();
			orderInfo.TryGetValue("orderID", out orderID);
			orderInfo.TryGetValue("notifyUrl", out notifyUrl);
			// currentProductInfo is rebuilt by each PayByMode, so these Adds do not meet an
			// existing key.
			currentProductInfo.Add("orderID", orderID);
            if (notifyUrl != null)
            {
                currentProductInfo.Add("notifyUrl", notifyUrl);
            }
			requestSuccess = true;
		}else
		{
			// On failure, the flag is cleared first; then the pay-fail result and the failed
			// completion are raised in that order, and Pay is skipped.
			m_bPaying = false;
			if (OnPayResultEvent != null)
				OnPayResultEvent(PayResultCode.kPayFail, "request order failed");
			if (OnRequestOrderHasCompletedEvent != null)
				OnRequestOrderHasCompletedEvent(false);
			return;
		}
		if (OnRequestOrderHasCompletedEvent != null)
			OnRequestOrderHasCompletedEvent(requestSuccess);

		Pay();
	}

	void Pay()
	{
		ProtocolIAP modePlugin = null;
		switch (currentPayMode) {
		case PayMode.IAPIOS:
			modePlugin = m_IosPay;
			break;
		case PayMode.IAPAliPay:
			modePlugin = m_AliPay;
			break;
		case PayMode.IAPGooglePay:
			modePlugin = m_GooglePay;
			break;
		case PayMode.IAPAibeiPay:
			modePlugin = m_AiBeiPay;
			break;
		default:
			break;
		}
		if (modePlugin != null) {
			modePlugin.PayForProduct(currentProductInfo);
		}
	}

	public void SetRequestOrderMethod(RequestTransactionOrder rto)
	{
		m_RequestOrder = rto;
	}

	/// <summary>
	/// msg is split on ';'. The second field is parsed as the result code and the third is the
	/// message, while the first is ignored; for example, "x;2;done" raises code 2 with "done", and
	/// "x;1;a;b" passes only "a". A message with fewer than three fields or a non-integer code is
	/// logged and raises no event, although the busy flag has already been cleared.
	/// </summary>
	public void OnPayResult(string msg)
	{
		m_bPaying = false;
		Debuger.Log("Pay Result : " + msg);
		try
		{
			string[] strInfos = msg.Split (';');
			int codeID = int.Parse (strInfos [1]);
			PayResultCode code = (PayResultCode)codeID;
			if (OnPayResultEvent != null) {
				OnPayResultEvent(code, strInfos [2]);
			}
		}catch(Exception e)
		{
			Debuger.LogWarning("OnPayResult Exception : " + e.Message);
			Debuger.LogWarning(e.StackTrace);
			return;
		}

	}
}
