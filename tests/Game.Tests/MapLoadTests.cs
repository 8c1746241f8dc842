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
            loading.Update();

            Assert.True(finished);
            Assert.Equal((int)StateLoading.EN_STATE_COMPLETE, loading.MapLoadState);
        }
    }
}
