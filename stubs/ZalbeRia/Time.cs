// Stands in for the engine's managed API: frame time, kept by InternalPreUpdate once a frame, which
// also ticks the widgets (the list views' entries) and finishes the async loads of the frame before,
// as the engine does before the game's update.
using System;

namespace ZalbeRia
{
    public static class Time
    {
        /// <summary>
        /// DateTime ticks at application start; EngineFramework sets it before the game starts.
        /// </summary>
        public static long startTicks = DateTime.Now.Ticks;
        /// <summary>
        /// Seconds recorded by the game when it goes to the background.
        /// </summary>
        public static double dataTime;

        private static long mLastTicks;

        public static long ticksSinceStartup { get; private set; }
        public static int milliseconds { get { return (int)(ticksSinceStartup / 10000); } }
        /// <summary>
        /// Whole seconds since startup.
        /// </summary>
        public static int secondSinceStartup { get { return (int)(ticksSinceStartup / 10000000); } }
        public static float time { get { return ticksSinceStartup / 10000000f; } }
        public static long utcTicks { get { return DateTime.UtcNow.Ticks; } }
        public static float deltaTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;
        /// <summary>
        /// Scaled game seconds, as materials animate with.
        /// </summary>
        public static float materialTime { get; private set; }
        /// <summary>
        /// Unscaled seconds, as UI materials animate with.
        /// </summary>
        public static float materialUITime { get { return time; } }

        /// <summary>
        /// Advances the clock by one frame and hands on the async loads finished since the last
        /// (AssetManagerNative). While paused the frame has no delta.
        /// </summary>
        public static void InternalPreUpdate(bool isPause)
        {
            long now = DateTime.Now.Ticks - startTicks;
            float delta = mLastTicks == 0 ? 0f : (now - mLastTicks) / 10000000f;
            mLastTicks = now;
            ticksSinceStartup = now;
            deltaTime = isPause ? 0f : delta * timeScale;
            materialTime += deltaTime;
            frameCount++;
            PELLAREX.ListViewNative.Tick();
            AssetManagerNative.FinishLoads();
        }
    }
}
