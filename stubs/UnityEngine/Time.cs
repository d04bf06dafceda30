// Stand-in for the Unity engine: Time, advanced by EngineLoop.Frame (simulated time, not the clock).
namespace UnityEngine
{
    public static class Time
    {
        internal static double s_Time;            // scaled game time
        internal static double s_FixedTime;       // time of the last fixed step
        internal static int s_FixedSteps;
        internal static bool s_InFixedStep;
        static double s_Realtime;
        static float s_DeltaTime;
        static int s_FrameCount;
        static float s_TimeScale = 1f;
        static float s_FixedDeltaTime = 0.02f;

        internal static void BeginFrame(float deltaTime)
        {
            s_FrameCount++;
            s_Realtime += deltaTime;
            s_DeltaTime = Mathf.Min(deltaTime, MaximumDeltaTime) * s_TimeScale;
            s_Time += s_DeltaTime;
        }

        internal static void Reset()
        {
            s_Time = s_FixedTime = s_Realtime = 0;
            s_FixedSteps = s_FrameCount = 0;
            s_DeltaTime = 0f;
            s_InFixedStep = false;
            s_TimeScale = 1f;
            s_FixedDeltaTime = 0.02f;
        }

        // True once game time has reached the moment; float delays summed from float frame times
        // carry rounding, so a few microseconds count as reached.
        internal static bool Reached(double moment)
        {
            return s_Time + 1e-5 >= moment;
        }

        // Inside FixedUpdate these give the fixed step's values, as in Unity.
        public static float time { get { return (float)(s_InFixedStep ? s_FixedTime : s_Time); } }
        public static float deltaTime { get { return s_InFixedStep ? s_FixedDeltaTime : s_DeltaTime; } }

        public static float fixedDeltaTime
        {
            get { return s_FixedDeltaTime; }
            set { s_FixedDeltaTime = value > 0f ? value : 0.0001f; }
        }

        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = value < 0f ? 0f : value; }
        }

        public static int frameCount { get { return s_FrameCount; } }

        // A longer frame counts as this long, as in Unity, so that a slow frame does not bring
        // ever more fixed steps.
        const float MaximumDeltaTime = 0.3333333f;

        // Unscaled time since start-up, summed from the frames' delta times.
        public static float realtimeSinceStartup { get { return (float)s_Realtime; } }
    }
}
