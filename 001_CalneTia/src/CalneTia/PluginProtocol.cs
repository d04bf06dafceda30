/*
 * Base type for plugins: it keeps the plugin's name and forwards version and debug-mode calls to
 * the Java object that PluginUtils registered for this instance. Off Android, or before
 * registration, the version getters return an empty string and SetDebugMode does nothing.
 */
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
