using System.Globalization;
using System.Threading;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Mellalia.Xml;
using Xunit;
using ZalbeRia;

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

        // A map's barrier keeps the scale its table gives on a device whose locale writes a decimal comma.
        [Fact]
        public void ABarriersScaleReadsAsWrittenUnderADecimalCommaLocale()
        {
            StartMainGame();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                GGuangMuData.GetGuangMu(XElement.Parse("<GuangMu ID=\"7001\" Show=\"0\" Pos=\"0,0\" Rotation=\"0,90,0\" Scale=\"1.5,2,0.5\"/>"), true);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(new Vector3(1.5f, 2f, 0.5f), GameInstance.Game.GameScene.CurrentMapData.GuangMuDict[7001].Scale);
        }
    }
}
