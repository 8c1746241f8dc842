using AldaRix.GameFramework;
using Xunit;
using ZalbeRia;

// The game keeps its state in statics (the frame clock, MainGame, the config tables): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// Base of the tests that reach the engine: registers Game.dll's InternalCall methods with Mono
    /// once, as the engine stand-in program does, before any test method is compiled.
    /// </summary>
    public abstract class EngineTest
    {
        static EngineTest()
        {
            Host.InternalCalls.Register(typeof(GameObject).Assembly);
        }

        static bool appInitDone;

        /// <summary>
        /// A new MainGame; the app's one-time setup (OnAppInit fills static tables) runs once in
        /// the test process.
        /// </summary>
        protected static void StartMainGame()
        {
            MainGame.Initialize();
            if (!appInitDone)
                MainGame.Instance.OnAppInit();
            appInitDone = true;
        }
    }
}
