// Stand-in for the Unity engine: Application.
// The platform comes from UNITY_PLATFORM (a RuntimePlatform member name, default WindowsEditor);
// the data folders are under the current directory.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, targetFrameRate only stores its value, systemLanguage gives Unknown for any
    /// language but Chinese and English (the invariant culture counting as English), OpenURL only
    /// logs, and Quit sets EngineLoop.QuitRequested even on an editor platform, where Unity ignores
    /// Quit.
    /// </summary>
    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsWebPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

    public enum SystemLanguage { Chinese, English, Unknown }

    public static class Application
    {
        static int s_TargetFrameRate = -1;

        internal static void Reset()
        {
            s_TargetFrameRate = -1;
        }

        public static RuntimePlatform platform
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("UNITY_PLATFORM");
                RuntimePlatform p;
                if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out p)) return p;
                return RuntimePlatform.WindowsEditor;
            }
        }

        public static bool isEditor
        {
            get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor; }
        }

        // The one scene the game has.
        public static string loadedLevelName { get { return "Main"; } }

        public static string persistentDataPath { get { return Folder("PersistentData"); } }

        static string Folder(string name)
        {
            string path = Path.Combine(Directory.GetCurrentDirectory(), name);
            Directory.CreateDirectory(path);
            return path.Replace('\\', '/');
        }

        public static int targetFrameRate
        {
            get { return s_TargetFrameRate; }
            set { s_TargetFrameRate = value; }
        }

        // The machine's language, as Unity reads it from the system.
        public static SystemLanguage systemLanguage
        {
            get
            {
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "zh": return SystemLanguage.Chinese;
                    case "en": case "iv": return SystemLanguage.English;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL: " + url);
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            EngineLoop.QuitRequested = true;
        }
    }
}
