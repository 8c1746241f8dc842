/*
 * Runs a game currency purchase from the pay service through a local billing server. The game is
 * first set up as the update stage and sign-in would leave it, then the purchase is started, and
 * MainGame.Update is pumped until the callback answers. The billing server must record exactly one
 * order with the amount, role id and user id, while the pay result is non-zero and the role's
 * diamonds stay 0.
 */
using System.Diagnostics;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.SDKManagement;
using Framework.Hotfix;
using Server.Data;
using Xunit;
using ZalbeRia.MSDK;

namespace Game.Tests
{
    public class PayTests : EngineTest
    {
        [Fact]
        public void BuyingGameCurrencyTakesAnOrderFromTheBillingServerAndTheSdkAnswersUnpaid()
        {
            // As the update stage leaves the game: the hot-update assembly and the settings read.
            StartMainGame();
            HotfixManager.MountStartDll();
            HotfixManager.Instance.Init();
            ServerListPlatformConfigsVO.PreLoadConfig("TW");
            UnifiedConfig.SpecialPara.Reload("Config/specialpara.xml", "specialpara");
            // As sign-in and CMD_INIT_GAME leave it.
            GameLoginManager.Contex.UserID = "tester";
            GameLoginManager.Contex.ServerID = 1;
            Global.Data = new GData();
            Global.Data.CurrentSession.roleData = new RoleData { RoleID = 1, RoleName = "tester" };

            // Disposing the billing server at the end of the block stops it even when an assertion
            // fails.
            using (var billing = new GameServer.Billing(GameServer.Billing.Port))
            {
                GallenexRet answer = null;
                GallenexPayService.Instance.BuyGameCurrency(6, "1_6", "60", "60 diamonds", ret => answer = ret);
                // The loop calls MainGame.Update every 10 ms until the callback has set answer and
                // gives up after 10 s, in which case the null check below fails.
                for (var clock = Stopwatch.StartNew(); answer == null && clock.ElapsedMilliseconds < 10000; System.Threading.Thread.Sleep(10))
                    MainGame.Instance.Update();

                Assert.NotNull(answer);
                Assert.NotEqual(0, answer.payRetInfo);
                var order = Assert.Single(billing.Orders);
                Assert.Equal(6, order.Money);
                Assert.Equal("1", order.RoleID);
                Assert.Equal("tester", order.UserID);
            }
            Assert.Equal(0, Global.Data.roleData.Diamond);
        }
    }
}
