/*
 * PluginFactory.cs
 * 
 * 创建插件工厂
 */

using UnityEngine;

namespace CalneTia
{
	//插件工厂，为1.0需求而编写，创建原则是只有新增加的插件类型需要自己单独实现创建
	//已存在的Android类型直接从Java获取，IOS类型使用默认的接口类型即可
	public class PluginFactory
	{
		/// <summary>
		/// Created on the first read of Instance; the private constructor leaves that getter as the
		/// only way to get an instance.
		/// </summary>
		static PluginFactory s_Instance;
		private PluginFactory()
		{
		}
        
		public static PluginFactory Instance
		{
			get
			{
				if (s_Instance == null)
				{
					s_Instance = new PluginFactory();
				}
				return s_Instance;
			}
		}

		/// <summary>
		/// The Java class name is this prefix plus the C# plugin name, e.g. "IAPAliPay" gives
		/// com.solrotor.plugin.IAPAliPay.
		/// </summary>
		const string ANDROID_PLUGIN_PACKAGE_PREFIX = "com.solrotor.plugin.";
		//name为C#脚本名，需要与Java中的名字前半部分相同
		public PluginProtocol CreatePlugin(string name)
		{
			PluginProtocol plugin = null;
			PluginType type = PluginType.kPluginNone;
			// A null or empty name yields null before any Java call is made.
			if (string.IsNullOrEmpty(name))
				return plugin;
            string packageName = ANDROID_PLUGIN_PACKAGE_PREFIX + name;

			AndroidJavaObject jObj = null;
			//根据不同平台初始化不同平台上的插件
            if (Application.platform == RuntimePlatform.Android)
			{
				// Only on Android is the Java object created and its type requested. Elsewhere
				// type stays kPluginNone, so every call returns null.
				using (AndroidJavaClass jc = new AndroidJavaClass("com.solrotor.plugin.PluginWrapper")) 
				{
					jObj = jc.CallStatic<AndroidJavaObject>("initPlugin", packageName);
					type = (PluginType)jc.CallStatic<int>("getPluginType", jObj);
				}
			}

			// Analytics and social types, like unknown ones, also return null.
			switch (type) {
			case PluginType.kPluginAds:
				plugin = new ProtocolAds ();
				break;
			case PluginType.kPluginAnalytics:
				//广告和分析插件似乎没有必要自己封装一个类
				break;
			case PluginType.kPluginIAP:
				plugin = new ProtocolIAP ();
				break;
			case PluginType.kPluginShare:
				plugin = new ProtocolShare ();
				break;
			case PluginType.kPluginSocial:
				//社交插件自动初始化，不在这里创建
				break;
			case PluginType.kPluginNone:
				break;
			default:
				break;
			}
			if (plugin != null) {
				plugin.SetPluginName (name);
				if (Application.platform == RuntimePlatform.Android)
				{
					// Registers the Java object under packageName so that the PluginUtils CallJava
					// helpers can reach it; without this, every such call on the plugin does
					// nothing.
					PluginUtils.InitJavaPlugin (plugin, jObj, packageName);
				}
			}
			return plugin;
		}
        
	}
}
