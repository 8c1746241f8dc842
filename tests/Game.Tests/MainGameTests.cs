/*
 * Checks the main-thread queue that MainGame drains on each Update. Actions run in the order they
 * were queued, and a throwing action does not stop the ones after it. An action queued while the
 * queue is being drained waits for the next Update, and a delayed action waits for its time.
 */
using System.Collections.Generic;
using AldaRix.GameData;
using AldaRix.GameFramework;
using Framework.Hotfix;
using Xunit;

namespace Game.Tests
{
    public class MainGameTests : EngineTest
    {
        [Fact]
        public void UpdateRunsQueuedActionsInOrderAndOnlyOnce()
        {
            // The hotfix start assembly is mounted and initialized before the first Update runs.
            MainGame.Initialize();
            Global.Data = new GData();
            HotfixManager.MountStartDll();
            HotfixManager.Instance.Init();
            var ran = new List<int>();
            MainGame.QueueOnMainThread(() => ran.Add(1));
            MainGame.QueueOnMainThread(() => { throw new System.InvalidOperationException("one action fails"); });
            MainGame.QueueOnMainThread(() => { ran.Add(2); MainGame.QueueOnMainThread(() => ran.Add(4)); });
            MainGame.QueueOnMainThread(() => ran.Add(3), 60f);

            MainGame.Instance.Update();
            Assert.Equal(new[] { 1, 2 }, ran);

            // Work queued by an action waits for the next frame; the delayed one waits for its time.
            MainGame.Instance.Update();
            Assert.Equal(new[] { 1, 2, 4 }, ran);
        }
    }
}
