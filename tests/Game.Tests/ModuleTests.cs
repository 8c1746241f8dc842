/*
 * Tests that drive game modules as the client does: a module is opened or fetched through the
 * shared ModuleManager, a server packet is serialized with DataHelper and fed to
 * PlayZone.OnGameProtocolReceived, and the test checks what the module's handler changed. The
 * effects are read from shared singletons: the bag goods in Global.Data, observers in
 * UIEventCenter, the cross-server callback on KuaFuSimpleModule and the opened-system list. Tests
 * that change these singletons restore them in finally blocks so later tests start from the same
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.Network;
using Framework.Hotfix;
using Server.Data;
using Server.Tools;
using Xunit;

namespace Game.Tests
{
    public class ModuleTests : EngineTest
    {
        [Fact]
        public void OpenedModuleAppliesTheServersInheritReplyToTheBagGoods()
        {
            // The left item starts with forge 9, append level 4 and one extra prop, and the right
            // with forge 1, so the asserts show values moved from the reply and not left over.
            var left = new GoodsData { Id = 101, Forge_level = 9, AppendPropLev = 4, ZhuiJiaDic = new Dictionary<int, double> { { 1, 3.0 } } };
            var right = new GoodsData { Id = 102, Forge_level = 1 };
            Global.Data = new GData();
            // Ids 101 and 102 match the reply's left_dbid and right_dbid, so the handler updates
            // these same objects, which the asserts then read.
            Global.Data.CurrentSession.roleData = new RoleData { GoodsDataList = new List<GoodsData> { left, right } };
            ModuleManager.Instance.OpenUILogic<ChuanChengModule>();

            var reply = new EquipInheritData { left_dbid = 101, left_forge_level = 0, left_zhuijia_level = 0, left_jewells = "",
                right_dbid = 102, right_forge_level = 9, right_zhuijia_level = 4, right_jewells = "3|4",
                right_zhuijia_props = new Dictionary<int, double> { { 1, 3.0 } } };
            // As the client does: the packet's body reaches GamePlayZone, which finds the module's handler.
            GameInstance.Game.PlayZone.OnGameProtocolReceived(null, new SocketConnectEventArgs
            {
                CmdID = (int)TCPGameServerCmds.CMD_SPR_INHERIT_FORGE, bytesData = DataHelper.ObjectToBytes(reply)
            });

            // The reply zeroes the left item and gives the right one 9, 4, jewels "3|4" and prop 1
            // = 3.0.
            Assert.Equal(0, left.Forge_level);
            Assert.Empty(left.ZhuiJiaDic);
            Assert.Equal(9, right.Forge_level);
            Assert.Equal(4, right.AppendPropLev);
            Assert.Equal("3|4", right.Jewellist);
            Assert.Equal(3.0, right.ZhuiJiaDic[1]);
        }

        [Fact]
        public void TheActivityPointRefreshReadsTheActivationDataTheServerJustSent()
        {
            ActivityPointAwardModule module = ModuleManager.Instance.GetUILogic<ActivityPointAwardModule>();
            // Seeding 10 before the packet means a refresh that reads 40 can only have seen the
            // server's new data.
            module.CreateData(new ActivationData { ActivationNum = 10 });
            // -1 and false stay if the refresh event never fires, so the asserts also prove the
            // event ran.
            int pointsSeen = -1;
            bool awardSeen = false;
            // Reads the module inside the handler, so the values are those at refresh time, not
            // after the whole dispatch.
            Action<EventObject> onRefresh = o => { pointsSeen = module.GetActivityPoint(); awardSeen = module.IsRecived(1); };
            UIEventCenter.Instance.RegisterObserver(EventType.RefreshActivityPointAward, onRefresh);
            try
            {
                GameInstance.Game.PlayZone.OnGameProtocolReceived(null, new SocketConnectEventArgs
                {
                    CmdID = (int)TCPGameServerCmds.CMD_SPR_ACTIVATION_DATA,
                    bytesData = DataHelper.ObjectToBytes(new ActivationData { ActivationNum = 40, ActivationRecState = 1 })
                });
            }
            finally
            {
                // UIEventCenter is shared, so the closure is removed even if dispatch throws.
                UIEventCenter.Instance.UnRegisterObserver(EventType.RefreshActivityPointAward, onRefresh);
            }

            Assert.Equal(40, pointsSeen);
            Assert.True(awardSeen);
        }

        [Fact]
        public void TheTrialWaitsForCrossServerDataWithOneCheckHoweverOftenItReconnects()
        {
            HotfixManager.MountStartDll();
            HotfixManager.Instance.Init();
            // The opened-system list is shared, so the id is removed again in finally.
            SystemOpen.HasOpenedSystemList.Add((int)SystemOpenID.TaiLaShiLian);
            KuaFuSimpleModule kuaFu = KuaFuSimpleModule.Instance;
            // Keeps the delegate as it was so finally can put it back after the reconnects add to
            // it.
            Action waiting = kuaFu.OnKuaFuDataComplete;
            try
            {
                // No cross-server data has come, so each reconnect waits for it.
                TaiLaShiLianModule.Instance.OnReconnect();
                TaiLaShiLianModule.Instance.OnReconnect();
                // Counts only entries whose target is the trial module: two reconnects must leave
                // exactly one.
                Assert.Single(kuaFu.OnKuaFuDataComplete.GetInvocationList(), d => d.Target == TaiLaShiLianModule.Instance);
            }
            finally
            {
                kuaFu.OnKuaFuDataComplete = waiting;
                SystemOpen.HasOpenedSystemList.Remove((int)SystemOpenID.TaiLaShiLian);
            }
        }

        [Fact]
        public void TheBossSequenceModuleShowsOnTheBossShowEventAndClosesOnTheBossCloseEvent()
        {
            BossSequenceModule module = ModuleManager.Instance.OpenUILogic<BossSequenceModule>();
            try
            {
                // Returns the method names of this module's observers for an event; a missing key
                // yields an empty array, so the assert fails with a plain mismatch.
                Func<EventType, string[]> handlers = type =>
                {
                    List<Action<EventObject>> list;
                    UIEventCenter.Instance.observers.TryGetValue((int)type, out list);
                    return (list ?? new List<Action<EventObject>>()).Where(a => a.Target == module).Select(a => a.Method.Name).ToArray();
                };
                Assert.Equal(new[] { "ShowBossInfo" }, handlers(EventType.SequenceBossShow));
                Assert.Equal(new[] { "CloseBossInfo" }, handlers(EventType.SequenceBossClose));
            }
            finally
            {
                // Closes the module even on failure, so the shared manager and its observers don't
                // carry it into other tests.
                ModuleManager.Instance.CloseUILogic(typeof(BossSequenceModule));
            }
        }
    }
}
