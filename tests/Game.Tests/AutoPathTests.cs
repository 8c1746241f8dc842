using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    public class AutoPathTests
    {
        [Fact]
        public void APressOnTheAreaMapBehindTheWallWalksTheLeaderThere()
        {
            // The small map's button opens the area map; a point X,Y of its 512 by 512 image is map
            // 1's 3.91 (512 - X), 3.91 (512 - Y), so 64,243 is 1751,1051: behind the wall in column
            // 15 (rows 3-16) from the leader at 1050,1050. The path goes round the wall's end and
            // stops at the centre of the cell pressed.
            string log = StartTests.RunStart("--frames 1300 --fps 60 --wait 900 --press Joystick/smartmap/mapbtn --press AreaMap/mapbg:64,243");
            Assert.Contains("UIViewId:  5700  AreaMap", log);
            Assert.DoesNotContain("[Exception]", log);
            // One move carries the path's cells, from the leader's cell to the one pressed, none in the wall.
            var cells = Regex.Match(log, @"answered CMD_SPR_MOVE \(92\) to connection 2: role 1 from 1050,1050 to 1750,1050, relayed to 1 clients, along cells ([\d, ]+)")
                .Groups[1].Value.Split(' ').Select(cell => cell.Split(',').Select(int.Parse).ToArray()).ToList();
            Assert.Equal(new[] { 10, 10 }, cells[0]);
            Assert.Equal(new[] { 17, 10 }, cells[cells.Count - 1]);
            Assert.DoesNotContain(cells, cell => cell[0] == 15 && cell[1] >= 3 && cell[1] <= 16);
            Assert.Contains("CMD_MOVEEND (93) from connection 2: role 1 stopped at 1750,1050", log);
        }
    }
}
