/*
 * PluginManager.cs
 * 
 * 单例类，管理插件的加载，注销，查找等
 * 1.0需求；没有插件注销功能，考虑到没有销毁插件的需求
 */
using UnityEngine;
using System.Collections.Generic;

namespace CalneTia
{
	public class PluginManager
	{
		private static PluginManager s_Instance = new PluginManager ();

		public static PluginManager Instance { get { return s_Instance; } }

		/// <summary>
		/// Caches each name's result, including null when the factory made nothing. A null entry is
		/// retried on the next LoadPlugin, so a failing name calls the factory again each time,
		/// while a loaded plugin is returned as the same object.
		/// </summary>
		private Dictionary<string, PluginProtocol> pluginDict = new Dictionary<string, PluginProtocol> ();

		public PluginProtocol LoadPlugin(string name)
		{
			PluginProtocol plugin = null;
			if(name == null || name.Length == 0)
				return plugin;
			if (pluginDict.ContainsKey (name)) {
				//插件已经加载，但是插件对象可能已经被销毁，                        注意！！！目前还没有销毁插件对象功能
				if (pluginDict [name] == null) {
					pluginDict [name] = PluginFactory.Instance.CreatePlugin (name);
				}
				plugin = pluginDict [name];
			} else {
				plugin = PluginFactory.Instance.CreatePlugin (name);
				pluginDict [name] = plugin;
			}
			return plugin;
		}

		public void LoadAllPlugin()
		{

		}
	}
}
