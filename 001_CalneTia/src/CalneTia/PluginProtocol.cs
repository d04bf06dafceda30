using UnityEngine;

namespace CalneTia
{
	/**
	 * 所有插件都应该继承的类
	 */
	public class PluginProtocol
	{
		protected string m_PluginName; //插件名称

		public void SetPluginName(string name)
		{
			m_PluginName = name;
		}

		public string GetPluginName()
		{
			return m_PluginName;
		}

		/// <summary>
		/// Off Android this returns the empty string, not null.
		/// </summary>
		public virtual string GetPluginVersion() {
			string pluginVersion = string.Empty;
			pluginVersion = PluginUtils.CallJavaStringFuncWithName (this, "getPluginVersion");
			return pluginVersion;
		}

		public virtual string GetSDKVersion()
		{
			string sdkVersion = string.Empty;
			sdkVersion = PluginUtils.CallJavaStringFuncWithName (this, "getSDKVersion");
			return sdkVersion;
		}

        public virtual void SetDebugMode(bool bDebug)
        {
            PluginUtils.CallJavaFunctionWithOneParam<bool>(this, "setDebugMode", bDebug);
        }
	}

}

namespace CalneTia
{
    /// <summary>
    /// Payment plugin. Each call forwards to the Java method of the same name; the result comes
    /// back later through PurchaseManager.OnPayResult.
    /// </summary>
    public class ProtocolIAP : PluginProtocol
    {
        #region ProtocolIAP API

        public void ConfigDeveloperInfo(System.Collections.Generic.Dictionary<string, string> devInfo)
        {
            if (devInfo.Count == 0)
            {
                PluginUtils.OutputLog("ProtocolIAP", "The developer info is empty!");
                return;
            }

            PluginUtils.CallJavaFuncWithDictParam(this, "configDeveloperInfo", devInfo);
        }

        /*
         * 支付
         */
        public void PayForProduct(System.Collections.Generic.Dictionary<string, string> productInfo)
        {
            PluginUtils.CallJavaFuncWithDictParam(this, "payForProduct", productInfo);
        }

        /*
         * 处理未完成的订单
         */
        public void ProcessMissedOrder()
        {
            PluginUtils.CallJavaVoidFunc(this, "processMissedOrder");
        }

        /*
         * 订单验证成功，移除本地交易
         */
        public void ValidateOrderOK(string receipt)
        {
            PluginUtils.CallJavaFunctionWithOneParam<string>(this, "validateOrderOK", receipt);
        }

        #endregion
    }
}

namespace CalneTia
{
    /// <summary>
    /// Share plugin. Each call forwards to the Java method of the same name; the result comes back
    /// later through ShareManager.OnShareResult.
    /// </summary>
    public class ProtocolShare : PluginProtocol
    {
        #region ProtocolShare API

        public void ConfigDeveloperInfo(System.Collections.Generic.Dictionary<string, string> devInfo)
        {
            if (devInfo.Count == 0)
            {
                PluginUtils.OutputLog("ProtocolShare", "The developer info is empty!");
                return;
            }

            PluginUtils.CallJavaFuncWithDictParam(this, "configDeveloperInfo", devInfo);
        }

        /*
         * 分享
         */
        public void Share(System.Collections.Generic.Dictionary<string, string> shareInfo)
        {
            PluginUtils.CallJavaFuncWithDictParam(this, "share", shareInfo);
        }

        #endregion
    }
}
