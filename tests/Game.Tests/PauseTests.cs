using System;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    public class PauseTests
    {
        [Fact]
        public void PauseAndResumeReachTheGameAndTheHotUpdateAssemblyAndTheHeartbeatsGoOn()
        {
            // In the world by frame 880; paused for half a second, then five seconds of frames.
            string log = StartTests.RunStart("--frames 1220 --fps 60 --wait 880 --pause --wait 30 --resume");
            int[] steps = new[] { "UIViewId:  1800  MainUILeftTop", "[Host] frame 881: --pause", "OnApplicationPause : True",
                "[HotfixMainGame] OnApplicationPause True", "[Host] frame 912: --resume", "OnApplicationPause : False",
                "[HotfixMainGame] OnApplicationPause False", "Application resume with socket connected" }
                .Select(s => log.IndexOf(s, StringComparison.Ordinal)).ToArray();
            Assert.True(steps[0] >= 0 && steps.Zip(steps.Skip(1), (a, b) => a < b).All(x => x), log);
            Assert.DoesNotContain("Pause Game Before Logined", log);
            // A heartbeat goes out only once the one before was answered: two after the resume.
            string after = log.Substring(steps.Last());
            Assert.True(after.Split(new[] { "answered CMD_SPR_CHECK (612) to connection 2: heartbeat" }, StringSplitOptions.None)
                .Skip(1).Count(s => s.Contains("of role 1, flag 0")) >= 2, log);
            Assert.DoesNotContain("[Exception]", log);
        }
    }
}
