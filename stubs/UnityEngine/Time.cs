// Stand-in for Unity's Time: fixed frame deltaTime, game time, wall clock (engine not available here).
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        static Stopwatch clock = Stopwatch.StartNew();

        public static float deltaTime { get { return PlayerLoop.FrameTime; } }
        public static float time { get { return (float)PlayerLoop.gameTime; } }
        public static int frameCount { get { return PlayerLoop.frameCount; } }
        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }

        /// <summary>
        /// Sets realtimeSinceStartup back to zero, which Unity never does while the app runs.
        /// </summary>
        internal static void RestartClock() { clock = Stopwatch.StartNew(); }
    }
}
