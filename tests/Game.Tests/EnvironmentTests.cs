/*
 * Checks that the environment light scale moves toward a set target over real-time frames, lands
 * exactly on it, and still reaches a target when given a rate of the wrong sign.
 */
using System.Reflection;
using System.Threading;
using AldaRix.GameCore;
using ZalbeRia;
using Xunit;

namespace Game.Tests
{
    public class EnvironmentTests : EngineTest
    {
        static float LightScale()
        {
            // A private static field, so reflection reads it with a null instance.
            return (float)typeof(EnvironmentMgr).GetField("curEnvLightScale", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        static void Frames(float seconds)
        {
            // Real frames about 15 ms apart, so each Update sees wall-clock elapsed time.
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < seconds)
            {
                Thread.Sleep(15);
                Time.InternalPreUpdate(false);
                EnvironmentMgr.Update();
            }
        }

        [Fact]
        public void LightScaleMovesTowardItsTargetOverFramesAndStopsThere()
        {
            ActEnvLightPlayer.mEnvLightFucClose = 0;
            EnvironmentMgr.ClearData();
            Time.InternalPreUpdate(false);

            EnvironmentMgr.SetTargetEnvLightIntensityScale(0.5f, 1f);
            Frames(0.15f);
            float part = LightScale();
            Assert.InRange(part, 0.5f, 0.95f);
            Frames(0.6f);
            // Exact equality, so the scale must stop on the target rather than overshoot.
            Assert.Equal(0.5f, LightScale());

            // A rate pointing away from the target is turned round.
            EnvironmentMgr.SetTargetEnvLightIntensityScale(0.8f, -2f);
            Frames(0.4f);
            Assert.Equal(0.8f, LightScale());
        }
    }
}
