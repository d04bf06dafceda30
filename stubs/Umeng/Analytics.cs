// Stand-in for the Umeng analytics SDK: no data leaves the machine, each call is written to the
// console instead.
using System;

namespace Umeng
{
    public class Analytics
    {
        static string sAppKey;
        static string sChannelId;
        static bool sLogEnabled;

        public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
        {
            sAppKey = appKey;
            sChannelId = channelId;
            if (sLogEnabled)
                Console.WriteLine("Umeng: started, app key " + sAppKey + ", channel " + sChannelId);
        }

        /// <summary>
        /// Turns the stand-in's own start and level lines on or off; events are always written.
        /// </summary>
        public static void SetLogEnabled(bool value)
        {
            sLogEnabled = value;
        }

        public static void Event(string eventId)
        {
            Console.WriteLine("Umeng: event " + eventId);
        }

        internal static bool LogEnabled
        {
            get { return sLogEnabled; }
        }
    }

    public class GA
    {
        public static void StartLevel(string level)
        {
            if (Analytics.LogEnabled)
                Console.WriteLine("Umeng: start level " + level);
        }
    }
}
