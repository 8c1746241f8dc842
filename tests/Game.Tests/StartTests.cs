using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    public class StartTests
    {
        [Fact]
        public void EngineProgramRunsTheStartThroughTheConfigPreloadIntoTheLoginStage()
        {
            // The logo view waits 10 s of wall-clock time; the tables then load over the next frames.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "Host.exe") + "\" --frames 900 --fps 60")
            {
                WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            using (Process host = Process.Start(start))
            {
                var error = host.StandardError.ReadToEndAsync();
                string log = host.StandardOutput.ReadToEnd();
                Assert.True(host.WaitForExit(120000));
                Assert.True(host.ExitCode == 0, log + error.Result);
                // Logo, update view and its preload, the hot-update assembly, the login stage, quit.
                int[] steps = new[] { "StartLogo", "[UpdateGameModule]  OnAllStageFinished()", "[HotfixMainGame] OnInit",
                    "[HotfixGlobal] GetmaxCPUFreqEnough", "[LoginLogic] OpenLoginUI", "OnApplicationQuit" }
                    .Select(s => log.IndexOf(s, StringComparison.Ordinal)).ToArray();
                Assert.True(steps[0] >= 0 && steps.Zip(steps.Skip(1), (a, b) => a < b).All(x => x), log);
                // The camera made at the login stage is checked every frame; camerapara.xml gives it its distance.
                Assert.DoesNotContain("Camera NaN detect", log);
                Assert.DoesNotContain("[Exception]", log);
            }
        }
    }
}
