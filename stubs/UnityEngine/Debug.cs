// Stand-in for the Unity engine: Debug writes to standard output; the Draw calls draw nothing.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, these log calls record no stack trace and take no context object.
    /// </summary>
    public static class Debug
    {
        static string Text(object message)
        {
            return message == null ? "Null" : message.ToString();
        }

        public static void Log(object message)
        {
            Console.WriteLine(Text(message));
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + Text(message));
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + Text(message));
        }

        public static void LogException(Exception exception)
        {
            Console.WriteLine("Exception: " + exception);
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color) {}
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) {}
        public static void DrawRay(Vector3 start, Vector3 dir) {}
    }
}
