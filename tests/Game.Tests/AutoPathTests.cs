using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    public class AutoPathTests
    {
        [Fact]
        public void APressOnTheAreaMapBehindTheWallWalksTheLeaderThereAndTheNpcRowToTheNpc()
        {
            // The small map's button opens the area map; its tip button opens the tip, whose close
            // button closes it; the map marks NPC 1001 where it stands. A point X,Y of the map's 512
            // by 512 image is map 1's 3.91 (512 - X), 3.91 (512 - Y), so 64,243 is 1751,1051: behind
            // the wall in column 15 (rows 3-16) from the leader at 1050,1050. The path goes round the
            // wall's end and stops at the centre of the cell pressed. Then the NPC list's row of NPC
            // 1001 walks the leader back to it, which it talks to on arrival.
            string log = StartTests.RunStart("--frames 1530 --fps 60 --wait 900 --press Joystick/smartmap/mapbtn --press AreaMap/btntip --press AreaMapTip/Close --command dumpui --press AreaMap/mapbg:64,243 --wait 320 --press AreaMap/MapTypeScrollBox/AreaMap_List_1/ScrollBox_List/AreaMapCell_0/btn --wait 300");
            Assert.Contains("UIViewId:  5700  AreaMap", log);
            Assert.Contains("UIViewId:  5702  AreaMapTip", log);
            Assert.DoesNotContain("[Exception]", log);
            Assert.Matches(@"AreaMapPoint_\d+ \(\d+ children\)\s+icon TMImage\s+title TextBlock ""Rowan""", log);
            // One move carries the path's cells, from the leader's cell to the one pressed, none in the wall.
            var cells = Regex.Match(log, @"answered CMD_SPR_MOVE \(92\) to connection 2: role 1 from 1050,1050 to 1750,1050, relayed to 1 clients, along cells ([\d, ]+)")
                .Groups[1].Value.Split(' ').Select(cell => cell.Split(',').Select(int.Parse).ToArray()).ToList();
            Assert.Equal(new[] { 10, 10 }, cells[0]);
            Assert.Equal(new[] { 17, 10 }, cells[cells.Count - 1]);
            Assert.DoesNotContain(cells, cell => cell[0] == 15 && cell[1] >= 3 && cell[1] <= 16);
            Assert.Contains("CMD_MOVEEND (93) from connection 2: role 1 stopped at 1750,1050", log);
            Assert.Contains("answered CMD_SPR_MOVE (92) to connection 2: role 1 from 1750,1050 to 950,1150", log);
            Assert.Contains("answered CMD_SPR_SYNC_NPC_TALK (833) to connection 2: role 1 starts talking with NPC 1001, ret 0", log);
            Assert.Contains("UIViewId:  1700  GameGuide", log);
        }
    }
}
