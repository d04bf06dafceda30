// Stand-in for the Unity engine: Screen, Input and SystemInfo.
// A fixed 1280x720 screen; no keyboard, mouse or touches (the host drives the game through
// SendMessage).
using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
        public static float dpi { get { return 96f; } }
    }

    public enum KeyCode { A, C, P, R, V, X, UpArrow, DownArrow, LeftArrow, RightArrow, LeftShift, LeftControl, Escape }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key) { return false; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetMouseButton(int button) { return false; }
        public static float GetAxis(string axisName) { return 0f; }
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        // The device's tilt; the player loop sets it (no sensor here).
        public static Vector3 acceleration { get; set; }
        public static int touchCount { get { return 0; } }

        public static Touch GetTouch(int index)
        {
            throw new ArgumentException("Index out of bounds.");
        }
    }

    public static class SystemInfo
    {
        // Stable for this machine and user, as on a device.
        public static string deviceUniqueIdentifier
        {
            get
            {
                byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                return Convert.ToHexString(hash).ToLowerInvariant();
            }
        }

        // Nothing is rendered here.
        public static bool supportsImageEffects { get { return false; } }
    }
}
