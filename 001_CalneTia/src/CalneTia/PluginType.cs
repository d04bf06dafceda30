/*
 * Plugin kinds; kPluginNone is zero, the rest count up from one.
 */
namespace CalneTia
{
	/**
	 * 插件类型，值与Java端getPluginType返回的整数对应
	 */
	public enum PluginType
	{
		kPluginNone = 0,
		kPluginAds,
		kPluginAnalytics,
		kPluginIAP,
		kPluginShare,
		kPluginSocial,
	}
}
