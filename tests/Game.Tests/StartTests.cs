using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Runs the README's start: the server on a free port writes the client's ServerInfo and
        /// runs the engine program with these options; the logo takes 10 s, the world is entered a
        /// few seconds later. Checks that both end with 0 and gives their log. serverOptions go to
        /// the server after its own.
        /// </summary>
        internal static string RunStart(string hostOptions, string serverOptions = "")
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string args = "\"" + Path.Combine(dir, "GameServer.exe") + "\" --port 0 --serverinfo \"" + Path.Combine(dir, "Saved", "ServerInfo")
                + "\" " + serverOptions + " mono \"" + Path.Combine(dir, "Host.exe") + "\" " + hostOptions;
            var start = new ProcessStartInfo("mono", args)
            {
                WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            using (Process server = Process.Start(start))
            {
                var error = server.StandardError.ReadToEndAsync();
                string log = server.StandardOutput.ReadToEnd();
                Assert.True(server.WaitForExit(120000));
                Assert.True(server.ExitCode == 0, log + error.Result);
                return log;
            }
        }

        [Fact]
        public void TheStartSignsInOnTheGameServerAndStandsInTheWorld()
        {
            string log = RunStart("--frames 1200 --fps 60");
            // Sign-in on the login connection, then the game connection; the role step and
            // CMD_INIT_GAME; the map's load finished and its data read; the leader at the
            // server's position; the main UI views, the last opened by the CMD_PLAY_GAME reply,
            // which the loading view, connected, waits for before it fills its bar.
            int[] steps = new[] { "[LoginLogic] OpenLoginUI account tester", "TCPClient0 SocketConnected", "TCPClient1 SocketConnected",
                "[LoginLogic] CMD_ROLE_LIST 0 roles", "[LoginLogic] CMD_CREATE_ROLE 1", "[LoginLogic] CMD_INIT_GAME role 1",
                "InitNetwork Hook Game Protocol Handler", "parse air data", "Leader.Coordinate:1050,1050", "UIViewId:  900  Joystick",
                "[LoadingMap] change state to WaitForServerCmd", "UIViewId:  1000  TaskUIView", "UIViewId:  1800  MainUILeftTop",
                "[LoadingMap] change state to WaitForFinishProgress", "OnApplicationQuit" }
                .Select(s => log.IndexOf(s, StringComparison.Ordinal)).ToArray();
            Assert.True(steps[0] >= 0 && steps.Zip(steps.Skip(1), (a, b) => a < b).All(x => x), log);
            Assert.DoesNotContain("[Exception]", log);
            // What the server answered.
            foreach (string answer in new[] { "answered CMD_LOGIN_ON2 (32023) to connection 1: account tester", "answered CMD_LOGIN_ON (80) to connection 2: account tester, result 1",
                "answered CMD_CREATE_ROLE (84) to connection 2: 1:0:0:1:tester", "answered CMD_INIT_GAME (86) to connection 2: role 1 occupation 0 on map 1 at 1050,1050",
                "answered CMD_PLAY_GAME (96) to connection 2: role 1 plays, first entry 1", "the client ended with 0" })
                Assert.Contains(answer, log);
        }

        [Fact]
        public void TheReturnButtonLeavesTheWorldAndEntersAgainWithTheSameRole()
        {
            string log = RunStart("--frames 1022 --fps 60 --wait 900 --press Joystick/BtnReturn --wait 120 --command dumpui");
            string back = log.Substring(log.IndexOf("--press Joystick/BtnReturn", StringComparison.Ordinal));
            // The login stage signs in again, the role list holds role 1, which enters map 1 again,
            // and the main UI is up again with the world's one NPC.
            int[] steps = new[] { "[LoginLogic] OpenLoginUI account tester", "[LoginLogic] CMD_ROLE_LIST 1 roles", "[LoginLogic] role 1 tester",
                "[LoginLogic] CMD_INIT_GAME role 1", "UIViewId:  900  Joystick", "[LoadingMap] change state to Finish", "--command dumpui", "/Game/UI/MainUI/MainUI (" }
                .Select(s => back.IndexOf(s, StringComparison.Ordinal)).ToArray();
            Assert.True(steps[0] >= 0 && steps.Zip(steps.Skip(1), (a, b) => a < b).All(x => x), back);
            Assert.Single(back.Substring(steps[6]).Split('\n').Where(line => line.StartsWith("/Game/UI/CommonUI/NPCInfoWidget")));
            Assert.DoesNotContain("[Exception]", log);
            // The game connection let go (its CMD_LOGIN_OUT, sent as it closes, may not arrive), the
            // second sign-in's connections and no second role.
            foreach (string answer in new[] { "connection 2 closed (role 1 at 1:1050,1050)",
                "answered CMD_LOGIN_ON2 (32023) to connection 3: account tester signed in", "answered CMD_ROLE_LIST (81) to connection 4: 1:1:0:0:1:tester",
                "answered CMD_INIT_GAME (86) to connection 4: role 1 occupation 0 on map 1 at 1050,1050", "answered CMD_PLAY_GAME (96) to connection 4: role 1 plays, first entry 0" })
                Assert.Contains(answer, log);
            Assert.DoesNotContain("CMD_CREATE_ROLE (84) to connection 4", log);
        }
    }
}
