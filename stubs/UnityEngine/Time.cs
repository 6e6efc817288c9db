// Stand-in for the Unity engine (UnityEngine.Time): frame time, advanced by the host's PlayerLoop.RunFrame.
namespace UnityEngine {
    public static class Time {
        static float s_TimeScale = 1f;
        static float s_FixedDeltaTime = 0.02f;

        // Scaled seconds since the start (sum of the frames' deltaTime).
        public static float time { get; internal set; }

        // Scaled duration of the current frame (fixedDeltaTime inside FixedUpdate).
        public static float deltaTime { get; internal set; }

        public static float unscaledTime { get; internal set; }

        public static float unscaledDeltaTime { get; internal set; }

        // Seconds of host frames since the start, unaffected by timeScale.
        public static float realtimeSinceStartup { get; internal set; }

        public static int frameCount { get; internal set; }

        public static float timeScale {
            get { return s_TimeScale; }
            set { s_TimeScale = value < 0f ? 0f : value; }
        }

        public static float fixedDeltaTime {
            get { return s_FixedDeltaTime; }
            set { s_FixedDeltaTime = value > 0.0001f ? value : 0.0001f; }
        }

        internal static void Reset() {
            time = 0f;
            deltaTime = 0f;
            unscaledTime = 0f;
            unscaledDeltaTime = 0f;
            realtimeSinceStartup = 0f;
            frameCount = 0;
            s_TimeScale = 1f;
            s_FixedDeltaTime = 0.02f;
        }
    }
}
