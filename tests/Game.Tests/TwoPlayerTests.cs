using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    public class TwoPlayerTests
    {
        [Fact]
        public void ASecondRoleToldByTheServerComesIntoTheSceneAsASpriteAndFollowsItsMoves()
        {
            // The second client walks with the joystick and quits before the first.
            string log = RunTwoClients("--frames 1200 --fps 60", "--frames 1100 --fps 60 --wait 950 --axis Vertical:-1 --wait 60 --axis Vertical:0");

            Assert.DoesNotContain("[Exception]", log);
            // The first client makes tester2's sprite where the server put it, moves it to where the
            // server says it went and removes it once it has left.
            string id = Regex.Match(log, @"^\[Log\] OtherRole (\d+) tester2 Coordinate:1050,1050 ", RegexOptions.Multiline).Groups[1].Value;
            Assert.True(id != "", log);
            Match move = Regex.Match(log, @"answered CMD_SPR_MOVE \(92\) to connection \d+: role " + id + @" from 1050,1050 to (\d+,\d+)");
            Assert.True(move.Success, log);
            Assert.Matches(new Regex(@"^\[Log\] OtherRole " + id + " moved to Coordinate:" + move.Groups[1].Value + " ", RegexOptions.Multiline), log);
            Assert.Matches(new Regex(@"^\[Log\] OtherRole " + id + " left, sprite removed", RegexOptions.Multiline), log);
            // The second client makes the first's sprite.
            Assert.Matches(@"\[client 2\] \[Log\] OtherRole \d+ tester Coordinate:1050,1050 ", log);
        }

        [Fact]
        public void ARolesJumpIsRelayedToTheOtherClientWhichPlaysItOnThatRolesSprite()
        {
            // The first client jumps with the joystick view's jump button; the second stands by.
            string log = RunTwoClients("--frames 1150 --fps 60 --wait 950 --press Joystick/MoveButton --wait 120", "--frames 1150 --fps 60");

            Assert.DoesNotContain("[Exception]", log);
            // The jump goes to the other client only: the first jumps once, the second plays it on
            // the first role's sprite (its own leader stands).
            Assert.Matches(@"answered CMD_SPR_FLY_STATE \(5101\) to connection \d+: role \d+ fly state Jump at \d+,\d+,\d+, relayed to 1 clients", log);
            Assert.Single(Regex.Matches(log, @"^\[Anim\] \S+ plays RunJump01", RegexOptions.Multiline).Cast<Match>());
            Assert.Matches(new Regex(@"^\[client 2\] \[Anim\] \S+ plays RunJump01", RegexOptions.Multiline), log);
        }

        /// <summary>
        /// Runs the start with a second client, a copy of the engine program's folder that signs in
        /// as tester2, and returns the log.
        /// </summary>
        static string RunTwoClients(string first, string secondOptions)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'), second = Path.Combine(Path.GetTempPath(), "client2-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(second + file.Substring(dir.Length)));
                File.Copy(file, second + file.Substring(dir.Length));
            }
            File.WriteAllText(Path.Combine(second, "Content", "GameRes_HK", "gmlogininfo.txt"), "tester2");
            string log = StartTests.RunStart(first + " --and mono \"" + Path.Combine(second, "Host.exe") + "\" " + secondOptions,
                "--serverinfo \"" + Path.Combine(second, "Saved", "ServerInfo") + "\"");
            Directory.Delete(second, true);
            return log;
        }
    }
}
