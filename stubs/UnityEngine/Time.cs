// Stand-in for the Unity engine: frame time, advanced by EngineLoop at the start of every frame.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        private static Stopwatch s_Clock = Stopwatch.StartNew();
        private static float s_Time;
        private static float s_DeltaTime;
        private static float s_UnscaledTime;
        private static float s_UnscaledDeltaTime;
        private static int s_FrameCount;

        /// <summary>Scaled seconds since the first frame, as of the start of this frame.</summary>
        public static float time
        {
            get { return s_Time; }
        }

        /// <summary>Scaled seconds of this frame; fixedDeltaTime during FixedUpdate.</summary>
        public static float deltaTime
        {
            get { return s_DeltaTime; }
        }

        public static float unscaledTime
        {
            get { return s_UnscaledTime; }
        }

        public static float unscaledDeltaTime
        {
            get { return s_UnscaledDeltaTime; }
        }

        public static float fixedDeltaTime { get; set; } = 0.02f;

        public static float maximumDeltaTime { get; set; } = 1f / 3f;

        public static float timeScale { get; set; } = 1f;

        public static int frameCount
        {
            get { return s_FrameCount; }
        }

        public static float realtimeSinceStartup
        {
            get { return (float)s_Clock.Elapsed.TotalSeconds; }
        }

        internal static void BeginFrame(float unscaledDeltaTime)
        {
            s_FrameCount++;
            s_UnscaledDeltaTime = unscaledDeltaTime;
            s_UnscaledTime += unscaledDeltaTime;
            s_DeltaTime = unscaledDeltaTime * timeScale;
            s_Time += s_DeltaTime;
        }

        /// <summary>Sets deltaTime and returns the value it had.</summary>
        internal static float SetDeltaTime(float value)
        {
            float old = s_DeltaTime;
            s_DeltaTime = value;
            return old;
        }

        internal static void Reset()
        {
            s_Clock = Stopwatch.StartNew();
            s_Time = 0f;
            s_DeltaTime = 0f;
            s_UnscaledTime = 0f;
            s_UnscaledDeltaTime = 0f;
            s_FrameCount = 0;
            fixedDeltaTime = 0.02f;
            maximumDeltaTime = 1f / 3f;
            timeScale = 1f;
        }
    }
}
