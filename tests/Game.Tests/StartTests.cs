using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Game.Tests
{
    public class StartTests
    {
        [Fact]
        public void EngineProgramStartsTheGameRunsItsFramesAndQuits()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "Host.exe") + "\" --frames 5 --fps 0")
            {
                WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            using (Process host = Process.Start(start))
            {
                var error = host.StandardError.ReadToEndAsync();
                string log = host.StandardOutput.ReadToEnd();
                Assert.True(host.WaitForExit(120000));
                Assert.True(host.ExitCode == 0, log + error.Result);
                Assert.Contains("InitGame  ToInitGame()", log);
                Assert.Contains("StartLogo", log);
                Assert.Contains("OnApplicationQuit", log);
                Assert.DoesNotContain("[Exception]", log);
            }
        }
    }
}
