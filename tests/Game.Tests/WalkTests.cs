using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    public class WalkTests
    {
        [Fact]
        public void TheJoystickWalksTheLeaderAroundTheWallAndTheServerRelaysEachMove()
        {
            // Map 1's wall stands in column 15 (x 1500-1599), rows 3-16 (y 300-1699); the leader
            // starts at 1050,1050. The stick: +x into the wall, +y past its end, +x beyond it, -y behind it.
            string log = StartTests.RunStart("--frames 1500 --fps 60 --wait 900 --axis Vertical:-1 --wait 90 --axis Vertical:0"
                + " --axis Horizontal:1 --wait 90 --axis Horizontal:0 --axis Vertical:-1 --wait 90 --axis Vertical:0"
                + " --axis Horizontal:-1 --wait 90 --axis Horizontal:0");
            Assert.DoesNotContain("[Exception]", log);
            var moves = Regex.Matches(log, @"answered CMD_SPR_MOVE \(92\) to connection \d+: role 1 from (\d+),(\d+) to (\d+),(\d+), relayed to 1 clients")
                .Cast<Match>().Select(m => Enumerable.Range(1, 4).Select(g => int.Parse(m.Groups[g].Value)).ToArray()).ToList();
            Assert.True(moves.Count >= 4, log);
            Assert.Equal(new[] { 1050, 1050 }, moves[0].Take(2));
            // The first move is cut short at the wall; each later one starts where the leader then stood.
            Assert.True(moves[0][2] < 1500 && moves[0][3] == 1050, log);
            Assert.True(moves.Select(m => m[0] * 10000 + m[1]).Distinct().Count() >= 4, log);
            foreach (var m in moves)
                for (int k = 0; k <= 20; k++)
                {
                    int x = m[0] + (m[2] - m[0]) * k / 20, y = m[1] + (m[3] - m[1]) * k / 20;
                    Assert.False(x >= 1500 && x < 1600 && y >= 300 && y < 1700, "through the wall at " + x + "," + y);
                }
            Assert.Matches(@"CMD_MOVEEND \(93\) from connection \d+: role 1 stopped at (1[6-9]\d\d),\d+", log);
        }

        [Fact]
        public void LettingGoOfTheStickStopsTheLeaderShortOfItsMovesEnd()
        {
            // Half a second's push toward -x plans the straight move to the map's edge; letting go
            // cuts it to 50 units on (GameScene.UpdateLeaderDirection, NewMotor2D.StopInDistance).
            string log = StartTests.RunStart("--frames 1050 --fps 60 --wait 900 --axis Vertical:1 --wait 30 --axis Vertical:0 --wait 90");
            Assert.Contains("role 1 from 1050,1050 to 10,1050", log);
            var stop = Regex.Match(log, @"CMD_MOVEEND \(93\) from connection \d+: role 1 stopped at (\d+),1050");
            Assert.True(stop.Success, log);
            Assert.InRange(int.Parse(stop.Groups[1].Value), 500, 1000);
        }

        [Fact]
        public void AFingerDraggedInTheJoysticksCornerWalksTheLeaderAndItsLiftStopsHim()
        {
            // A drag to the right walks +y on map 1, as Horizontal:1 does; the lift cuts the move.
            // A finger that then rests in the corner walks nothing.
            string log = StartTests.RunStart("--frames 1250 --fps 60 --wait 900 --touch 0:300,800:Began --touch 0:400,800:Moved --wait 20"
                + " --touch 0:400,800:Ended --wait 90 --touch 0:300,800:Began --wait 40 --touch 0:300,800:Ended --wait 30");
            Assert.DoesNotContain("[Exception]", log);
            Assert.Single(Regex.Matches(log, @"answered CMD_SPR_MOVE \(92\)").Cast<Match>());
            Assert.Contains("role 1 from 1050,1050 to 1050,1990, relayed to 1 clients", log);
            var stop = Regex.Match(log, @"CMD_MOVEEND \(93\) from connection \d+: role 1 stopped at 1050,(\d+)");
            Assert.True(stop.Success, log);
            Assert.InRange(int.Parse(stop.Groups[1].Value), 1100, 1800);
        }
    }
}
