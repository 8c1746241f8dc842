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

        [Fact]
        public void TheBagsWardrobeButtonOpensTheWardrobeWithItsAngelPage()
        {
            string log = StartTests.RunStart("--frames 930 --fps 60 --wait 890 --press FunctionIconView/FuctionIconItem_2/TMButton_0 --wait 10"
                + " --press Bag/YiChu --wait 10 --command dumpui");
            Assert.DoesNotContain("[Exception]", log);
            Assert.Contains("UIViewId:  10920  Wardrobe", log);
            // The angel page of WardrobeConfig.xml's row, its left weapon chosen.
            string dump = log.Substring(log.IndexOf("/Game/UI/YiChu/Main_YiChu ("));
            Assert.Contains("TMText_WQName_2 TMTextBlock \"Left weapon\"", dump);
        }

        [Fact]
        public void TheBagOpensAfterTheRoleViewAsItDoesAlone()
        {
            string log = StartTests.RunStart("--frames 930 --fps 60 --wait 890 --press FunctionIconView/TMImage_RightSwitch --wait 5 --press MenuBox/Btnleft01 --wait 10"
                + " --press SystemUI/TMButton_Close --press FunctionIconView/FuctionIconItem_2/TMButton_0 --wait 10 --command dumpui");
            Assert.DoesNotContain("[Exception]", log);
            // The role view's close destroyed the body its stage shares with the bag's, which takes it as gone.
            string bag = log.Substring(log.IndexOf("/Game/UI/BagUI/BagContent ("));
            Assert.Equal(new[] { "5", "1" }, Regex.Matches(bag, "Count TextBlock \"(\\d+)\"").Cast<Match>().Select(m => m.Groups[1].Value).Take(2));
        }

        [Fact]
        public void TheRoleViewsRenameButtonOffersRandomNamesRefusesAnEmptyOneAndAsksAGoodOneForTheRenameCard()
        {
            string log = StartTests.RunStart("--frames 1000 --fps 60 --wait 890 --press FunctionIconView/TMImage_RightSwitch --wait 5 --press MenuBox/Btnleft01 --wait 10"
                + " --press RoleAttributeView/gaiming --wait 5 --command dumpui --press NameChange/shaiziBtn --command dumpui --press NameChange/shaiziBtn --command dumpui"
                + " --type NameChange/input: --press NameChange/OkBtn --wait 30 --type NameChange/input:Robin --press NameChange/OkBtn --wait 30 --command dumpui");
            Assert.DoesNotContain("[Exception]", log);
            Assert.Contains("UIViewId:  3402  NameChange", log);
            // The name the view opens with and the two the random button gives: a surname, maybe a
            // symbol, and a given name of name.flat; two draws in a row rarely repeat the name before.
            var names = Regex.Matches(log, "input TMEditableTextBox \"(.*)\"").Cast<Match>().Select(m => m.Groups[1].Value).Take(3).ToList();
            Assert.All(names, name => Assert.Matches("^[A-Z][a-z]{2}-?[A-Z][a-z]{1,2}$", name));
            Assert.True(names.Distinct().Count() > 1, string.Join(" ", names));
            // The empty name is refused with the too-short hint and never asked of the server; the
            // good one passes the server's check and, with no rename card, is hinted and shown
            // the card's tip with where it is had.
            Assert.Single(Regex.Matches(log, "CMD_TEXT_LEGAL_CHECK"));
            Assert.Contains("answered CMD_TEXT_LEGAL_CHECK (15323) to connection 2: text \"Robin\", result 1", log);
            Assert.Contains("ContentRichTextBlock0 RichTextBlock \"STR_102112\"", log);
            Assert.Contains("ContentRichTextBlock0 RichTextBlock \"RenameText1\"", log);
            Assert.Contains("UIViewId:  1500  GoodTip", log);
            Assert.Contains("_TMTextBlock_Name TMTextBlock \"Shop\"", log);
        }
    }
}
