/*
 * Bridges C# plugins to their Android Java counterparts through static state. PluginFactory
 * registers each plugin's Java object with InitJavaPlugin. The CallJava helpers later look that
 * object up by plugin reference and invoke a named Java method on it, and do nothing off Android
 * or when no object is registered. unityActivity is filled by InitPluginSystem or
 * InitPluginActivity, and it must be set before the Activity-based helpers are used.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace CalneTia
{
	public class PluginJavaData
	{
		public AndroidJavaObject jObj;
		public string jclassName;
	}

	/**
	 * 插件工具类，保存插件信息，和管理Android对象
	 */
	public class PluginUtils
	{
		/// <summary>
		/// Keyed by plugin reference, since PluginProtocol does not override equality; the second
		/// map indexes the same plugins by Java class name.
		/// </summary>
		private static Dictionary<PluginProtocol, PluginJavaData> s_PluginObjDict = new Dictionary<PluginProtocol, PluginJavaData>();
		private static Dictionary<string, PluginProtocol> s_JObjPluginDict = new Dictionary<string, PluginProtocol>();
		public static AndroidJavaObject unityActivity = null;

		public static void InitPluginSystem()
		{
			if (Application.platform == RuntimePlatform.Android)
            {
			    InitPluginActivity();
			    using (AndroidJavaClass jc = new AndroidJavaClass("com.solrotor.plugin.PluginWrapper"))
			    {
				    // Hands the current Activity to the Java wrapper; InitPluginActivity has to
				    // run first so that the argument is not null.
				    jc.CallStatic("initFromNativeActivity", unityActivity);
			    }
		    }
        }

		public static bool CheckAppInstalled(string packageName)
		{
			bool isInstalled = false;
			//根据不同平台初始化不同平台上的插件
            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.solrotor.plugin.Utils"))
                {
                    isInstalled = jc.CallStatic<bool>("checkAppInstalled", unityActivity, packageName);
                }
            }
			return isInstalled;
        }

		public static void ShowWaitingDialog()
		{
			if (unityActivity != null)
			{
				unityActivity.Call("showWaitingDialog");
			}
		}
		
		public static void DismissWaitingDialog()
		{
			if (unityActivity != null)
			{
				unityActivity.Call("dismissWaitingDialog");
			}
		}

		public static string GetLanguageCode()
		{

			// This default is returned off Android; on Android, Locale.toString gives a
			// language_COUNTRY form such as en_US.
			string langCode = "zh_CN";
			if (Application.platform == RuntimePlatform.Android)
			{
				using(AndroidJavaClass localeClass = new AndroidJavaClass("java.util.Locale"))
				using(AndroidJavaObject local = localeClass.CallStatic<AndroidJavaObject>("getDefault"))
				{
					langCode = local.Call<string>("toString");
				}
			}
			Debuger.Log("GetLanguageCode, lang code is " + langCode);

			return langCode;
		}

		/// <summary>
		/// On Android this calls unityActivity without a null check, so the Activity must be
		/// initialized first; on other platforms it does nothing.
		/// </summary>
		public static void AppVersionUpdate(string iosUrl, string androidUrl)
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				unityActivity.Call("checkUpdate", androidUrl);
			}
		}

		/// <summary>
		/// Always returns null; the Activity is delivered only through the unityActivity field.
		/// </summary>
		public static AndroidJavaObject InitPluginActivity()
		{
			if (Application.platform == RuntimePlatform.Android)
			{
			    AndroidJavaClass jFurryIdol = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			    unityActivity = jFurryIdol.GetStatic<AndroidJavaObject>("currentActivity");
	        }
	        return null;
		}

		//初始化Android插件开发中相关对象
		public static void InitJavaPlugin(PluginProtocol plugin, AndroidJavaObject jObj, string className)
		{
			PluginJavaData data = new PluginJavaData ();
			data.jObj = jObj;
			data.jclassName = className;
			SetPluginJavaData (plugin, data);
		}

		public static AndroidJavaObject CreateJavaDictionaryObject(Dictionary<string, string> paramsDict)
		{
			// 得到PutValues对象
			AndroidJavaObject putValues = new AndroidJavaObject("java.util.HashMap");
			// 对应于Java中的put(Object key,Object value)
			System.IntPtr putMethod = AndroidJNIHelper.GetMethodID(putValues.GetRawClass(), "put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
			// The put method ID is looked up once and reused for every entry; javaParams is also
			// reused, and each pair is overwritten before its call.
			object[] javaParams = new object[2];
			foreach (KeyValuePair<string, string> entry in paramsDict)
			{
				// Each Java String wrapper is disposed after its put. An empty dictionary gives an
				// empty HashMap, and the returned map belongs to the caller.
				using(AndroidJavaObject javaPair_a = new AndroidJavaObject("java.lang.String", entry.Key))
				using(AndroidJavaObject javaPair_b = new AndroidJavaObject("java.lang.String", entry.Value))
				{
					javaParams[0] = javaPair_a;
					javaParams[1] = javaPair_b;
					AndroidJNI.CallObjectMethod(putValues.GetRawObject(), putMethod, AndroidJNIHelper.CreateJNIArgArray(javaParams));
				}
			}

			return putValues;
		}

		public static void SetPluginJavaData(PluginProtocol keyObj, PluginJavaData data)
		{
			// Remove followed by Add replaces an existing entry for the same plugin. The reverse
			// map uses Add alone, which throws ArgumentException when the class name is already
			// registered, after the first map has already changed.
			s_PluginObjDict.Remove (keyObj);
			s_PluginObjDict.Add (keyObj, data);
			s_JObjPluginDict.Add (data.jclassName, keyObj);
		}

		/// <summary>
		/// Returns null for an unregistered plugin, and the CallJava helpers then skip the call.
		/// </summary>
		public static PluginJavaData GetPluginJavaData(PluginProtocol keyObj)
		{
			PluginJavaData data = null;
			if (s_PluginObjDict.ContainsKey (keyObj)) {
				data = s_PluginObjDict [keyObj];
			}
			return data;
		}
		/**
		 * 以下四个函数用来调用Android Java方法的
		 */
        //1. return string
        //thiz是调用Java方法的C#对象，必须在插件初始化中调用SetPluginJavaData方法设置对应的Java对象
		public static string CallJavaStringFuncWithName(PluginProtocol thiz, string funcName)
		{
			// Returns an empty string for null arguments, off Android, or when the plugin is
			// unregistered; on Android the Java method's own return value is passed through.
			string result = string.Empty;
			if (thiz == null || string.IsNullOrEmpty (funcName))
				return result;
			//根据不同平台初始化不同平台上的插件
            if (Application.platform == RuntimePlatform.Android)
            {
			    PluginJavaData data = GetPluginJavaData (thiz);
			    if (data == null)
				    return result;
			    result = data.jObj.Call<String>(funcName);
            }
			return result;
		}
        //2. 一个参数的call
		public static void CallJavaFunctionWithOneParam<T>(PluginProtocol thiz, string funcName, T param)
		{
			if (thiz == null || string.IsNullOrEmpty (funcName))
				return;
			//根据不同平台初始化不同平台上的插件
            if (Application.platform == RuntimePlatform.Android)
            {
			    PluginJavaData data = GetPluginJavaData (thiz);
			    if (data == null)
				    return;
			    // The Java method is chosen by name and by the argument's type; for example, a
			    // bool selects a method that takes a boolean.
			    data.jObj.Call(funcName, param);
            }
		}
        //3. void and void call
		public static void CallJavaVoidFunc(PluginProtocol thiz, string funcName)
		{
			if (thiz == null || string.IsNullOrEmpty (funcName))
				return;
			//根据不同平台初始化不同平台上的插件
            if (Application.platform == RuntimePlatform.Android)
            {
			    PluginJavaData data = GetPluginJavaData (thiz);
			    if (data == null)
				    return;
			    data.jObj.Call(funcName);
            }
		}

        //4. Dictionary参数
        public static void CallJavaFuncWithDictParam(PluginProtocol thiz, string funcName, Dictionary<string, string> info)
        {
            // A null or empty dictionary ends the call before Java is reached.
            if (thiz == null || string.IsNullOrEmpty(funcName) || info == null || info.Count == 0)
                return;
            //根据不同平台初始化不同平台上的插件
            if (Application.platform == RuntimePlatform.Android)
            {
                PluginJavaData data = GetPluginJavaData(thiz);
                if (data == null)
                    return;
                AndroidJavaObject jInfo = CreateJavaDictionaryObject(info);
                data.jObj.Call(funcName, jInfo);
            }
        }

        public static void OutputLog(string logTag, string msg)
        {
            Debuger.Log(logTag + ": " + msg);
        }
	}

}
