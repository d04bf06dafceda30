/*
 * Bridges payment calls to the Java plugin through PluginUtils, passing each method's arguments
 * under the Java method's name; nothing is returned here, and only ConfigDeveloperInfo checks its
 * input.
 */
using UnityEngine;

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
            // An empty dictionary is logged and dropped instead of being sent to Java; a null one
            // would throw here.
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
            // productInfo is passed through unchecked, so an empty or partial order reaches Java
            // as it is.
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
}
