/*
 * Runs a map load started by the loading module to its end without waiting in real time. The
 * engine clock's start is moved back past the loading view's 2 s, and then one clock step and one
 * module Update let the module report completion through its callback.
 */
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Xunit;

namespace Game.Tests
{
    public class MapLoadTests : EngineTest
    {
        [Fact]
        public void MapLoadStartedByTheLoadingModuleCompletesAndHandsOn()
        {
            StartMainGame();
            var loading = ModuleManager.Instance.GetUILogic<LoadingMapModule>();
            loading.Open();
            loading.MapCode = 1;
            bool finished = false;
            loading.OnMapChangeFinished = () => finished = true;

            loading.StartLoadingMap();
            // The load is done; the module hands on once the loading view's 2 s have gone by.
            ZalbeRia.Time.startTicks -= 2001 * System.TimeSpan.TicksPerMillisecond;
            ZalbeRia.Time.InternalPreUpdate(false);
            loading.Update();

            Assert.True(finished);
            Assert.Equal((int)StateLoading.EN_STATE_COMPLETE, loading.MapLoadState);
        }
    }
}
