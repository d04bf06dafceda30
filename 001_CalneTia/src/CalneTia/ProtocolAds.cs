/*
 * Forwards each ad operation by name to a native method through PluginUtils, either with a string
 * dictionary, with no arguments, or with one int for spending points.
 */
using System.Collections.Generic;

namespace CalneTia
{
    public class ProtocolAds : PluginProtocol
    {
        #region ProtocolAds API

        public void ConfigDeveloperInfo(Dictionary<string, string> devInfo)
        {
            // Empty settings are logged and dropped without a native call; a null dictionary
            // throws here instead.
            if (devInfo.Count == 0)
            {
				PluginUtils.OutputLog("ProtocolAds", "The application info is empty!");
				return;
			}
			
			PluginUtils.CallJavaFuncWithDictParam(this, "configDeveloperInfo", devInfo);
		}
		
		/*
		 * 显示广告
		 */
		public void ShowAds(Dictionary<string, string> info)
		{
			PluginUtils.CallJavaFuncWithDictParam(this, "showAds", info);
		}

        public void ShowAds()
        {
            PluginUtils.CallJavaVoidFunc(this, "showAds");
        }
		
		/*
		 * 隐藏广告
		 */
		public void HideAds(Dictionary<string, string> info)
		{
			PluginUtils.CallJavaFuncWithDictParam(this, "hideAds", info);
		}

        public void HideAds()
        {
            PluginUtils.CallJavaVoidFunc(this, "hideAds");
        }

        /*
         * 查询积分
         */
        public void QueryPoints()
        {
            PluginUtils.CallJavaVoidFunc(this, "queryPoints");
        }

        /*
         * 消费积分
         */
        public void SpendPoints(int points)
        {
            // Points travel as the single int argument of the native spendPoints method.
            PluginUtils.CallJavaFunctionWithOneParam<int>(this, "spendPoints", points);
        }

        /*
         * 积分更新成功
         */
        public void UpdatePointsOK()
        {
            PluginUtils.CallJavaVoidFunc(this, "updatePointsOK");
        }
		
		#endregion
	}
}
