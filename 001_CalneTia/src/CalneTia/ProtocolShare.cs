using UnityEngine;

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
