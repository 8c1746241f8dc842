using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    public class BagRoleTests
    {
        // The widgets listed by the first dumpui, while the view is open.
        static string FirstDump(string log)
        {
            int start = log.IndexOf("--command dumpui");
            return log.Substring(start, log.IndexOf("--command dumpui", start + 1) - start);
        }

        [Fact]
        public void TheBagButtonOpensTheBagWithTheRolesGoodsAndItsCloseButtonClosesIt()
        {
            string log = StartTests.RunStart("--frames 940 --fps 60 --wait 890 --press FunctionIconView/FuctionIconItem_2/TMButton_0 --wait 10"
                + " --command dumpui --press SystemUI/TMButton_Close --command dumpui");
            Assert.DoesNotContain("[Exception]", log);
            Assert.Contains("UIViewId:  1100  Bag", log);
            // The server's two goods fill the first slots, 1002 (5) before 1001 (1); the other slots are empty.
            string bag = FirstDump(log);
            var counts = Regex.Matches(bag.Substring(bag.IndexOf("/Game/UI/BagUI/BagContent")), "Count TextBlock( \"(\\d+)\")?").Cast<Match>().Select(m => m.Groups[2].Value).ToList();
            Assert.Equal(new[] { "5", "1" }, counts.Take(2));
            Assert.All(counts.Skip(2), c => Assert.Equal("", c));
            // Listed by the first dump only: the close button closed the bag and its bar.
            Assert.Single(Regex.Matches(log, "/Game/UI/BagUI/BagContent \\("));
            Assert.Single(Regex.Matches(log, "/Game/UI/SystemUI/SystemUI \\("));
        }

        [Fact]
        public void AGoodsCellShowsTheGoodsTipsWithItsNameAndCountAndTheirCloseButtonClosesThem()
        {
            string log = StartTests.RunStart("--frames 910 --fps 60 --wait 890 --press FunctionIconView/FuctionIconItem_2/TMButton_0 --wait 10"
                + " --press Bag/BagListView/BagListItem_0/Icon1/Icon_0/Button --command dumpui --press GoodTip/Close --command dumpui");
            Assert.DoesNotContain("[Exception]", log);
            Assert.Contains("UIViewId:  1500  GoodTip", log);
            // The first cell holds goods 1002, of which the role has 5.
            string tips = FirstDump(log);
            Assert.Contains("title TextBlock \"1002\"", tips);
            Assert.Contains("goodsNum TextBlock \"5\"", tips);
            Assert.Single(Regex.Matches(log, "/Game/UI/BagUI/GoodTips \\("));
        }

        [Fact]
        public void TheWarehouseButtonOffersTheUnlockAndItsGoButtonWalksToMap1sWarehouseNpc()
        {
            string log = StartTests.RunStart("--frames 1100 --fps 60 --wait 890 --press FunctionIconView/FuctionIconItem_2/TMButton_0 --wait 10"
                + " --press Bag/cangku --command dumpui --press MessageBox/Button2");
            Assert.DoesNotContain("[Exception]", log);
            // A new role's warehouse is locked; the offer names the map of its NPC (specialpara's CangKuNpcID).
            Assert.Contains("ContentRichTextBlock RichTextBlock \"The warehouse is locked: unlock it, or go to its keeper in Map_1\"", log);
            Assert.Contains("role 1 starts talking with NPC 1001, ret 0", log);
        }

        [Fact]
        public void TheMenusRoleEntryOpensTheRoleViewWithTheLeadersDataAndItsCloseButtonClosesIt()
        {
            string log = StartTests.RunStart("--frames 950 --fps 60 --wait 890 --press FunctionIconView/TMImage_RightSwitch --wait 5 --press MenuBox/Btnleft01 --wait 10"
                + " --command dumpui --press SystemUI/TMButton_Close --command dumpui");
            Assert.DoesNotContain("[Exception]", log);
            Assert.Contains("UIViewId:  2100  RoleAttributeView", log);
            // The name, level and life of the RoleData the server sent.
            string dump = FirstDump(log);
            Assert.Contains("NameLabel TextBlock \"tester\"", dump);
            Assert.Contains("TextBlock_Lv TextBlock \"1級\"", dump);
            Assert.Contains("Value TextBlock \"1000/1000\"", dump);
            // Listed by the first dump only; closing goes back to the menu it came from.
            Assert.Single(Regex.Matches(log, "/Game/UI/BagUI/Role \\("));
            Assert.Equal(2, Regex.Matches(log, "UIViewId:  10300  MenuBox").Count);
        }
    }
}
