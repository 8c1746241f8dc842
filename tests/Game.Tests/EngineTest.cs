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
    }
}
