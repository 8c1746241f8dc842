using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Framework.Hotfix;
using PELLAREX;
using Server.Data;
using Xunit;
using ZalbeRia;

namespace Game.Tests
{
    public class ViewTests : EngineTest
    {
        [Fact]
        public void TheBagsListFillsItsRowsWithTheRolesGoods()
        {
            StartMainGame();
            HotfixManager.MountStartDll();
            HotfixManager.Instance.Init();
            Global.Data = new GData();
            Global.Data.CurrentSession.roleData = new RoleData { GoodsDataList = new List<GoodsData>
            {
                new GoodsData { Id = 1, GoodsID = 1001, GCount = 1, Binding = 1 },
                new GoodsData { Id = 2, GoodsID = 1002, GCount = 5, Binding = 1 },
            } };
            // As NormalBagView.OnOpen finds its list in its layout and fills the bag's tab; the
            // list makes its rows at the engine's next tick.
            var bag = new NormalBagView();
            bag.mMainWindow = PrefabWidget.LoadUI(bag.GetUIPath());
            bag.mListView = bag.mMainWindow.GetWidgetByName("BagListView") as ListView;
            bag.InitData(BagSystemConstDefine.BAG_DEFAULT_TAB);
            Time.InternalPreUpdate(false);

            // Two rows of five slots (BagSystem.xml), the goods first, higher ids before lower.
            Assert.Equal(10, bag.listAllIcon.Count);
            Assert.Equal(Enumerable.Range(1, 10), bag.listAllIcon.Select(icon => icon.Index));
            Assert.Equal(new[] { 1002, 1001 }, bag.listAllIcon.Take(2).Select(icon => icon.GoodsDataObject.GoodsID));
            Assert.Equal("5", bag.listAllIcon[0].mGoodsCountTextBlock.text);
            Assert.All(bag.listAllIcon.Skip(2), icon => Assert.Null(icon.GoodsDataObject));
        }

        [Fact]
        public void EnterOpensTheChatBoxAndEnterAgainClosesIt()
        {
            var game = typeof(GameObject).Assembly;
            Global.Data = new GData();
            Global.Data.CurrentSession.roleData = new RoleData { RoleName = "a" };
            var joystick = new JoystickUIView();
            PrefabWidget main = PrefabWidget.LoadUI(joystick.GetUIPath());
            joystick.ChatPanel = main.GetWidgetByName("Chat") as CanvasPanel;
            joystick.chatText = main.GetWidgetByName("TMEditableTextBox_Chat") as TMEditableTextBox;

            // The box starts collapsed, so the first Enter opens it; it stays open while the key
            // is up and the line is typed.
            Host.Program.Deliver(game, "--hold", "Enter");
            Time.InternalPreUpdate(false);
            joystick.UpdateChat();
            Assert.Equal(UIVisibility.SelfHitTestInvisible, joystick.ChatPanel.Visibility);
            Host.Program.Deliver(game, "--release", "Enter");
            joystick.chatText.text = "hi";
            Time.InternalPreUpdate(false);
            joystick.UpdateChat();
            Assert.Equal(UIVisibility.SelfHitTestInvisible, joystick.ChatPanel.Visibility);

            // The next Enter sends the line, which goes nowhere out of the game, and closes the box.
            Host.Program.Deliver(game, "--hold", "Enter");
            Time.InternalPreUpdate(false);
            joystick.UpdateChat();
            Assert.Equal(UIVisibility.Collapsed, joystick.ChatPanel.Visibility);
            Host.Program.Deliver(game, "--release", "Enter");
        }

        [Fact]
        public void AHintOfTheRideButtonShowsItsTextInTheTipsPanel()
        {
            // A new role rides no horse, so the ride button hints; the tips panel shows the hint
            // (the language key, which has no row) in the first tip it takes from its pool.
            string log = StartTests.RunStart("--frames 920 --fps 60 --wait 900 --press Joystick/HouseButton --wait 5 --command dumpui");
            Assert.Matches(new Regex("MessageTips_5 PrefabWidget\\s+TextParentOverlay Overlay\\s+ContentRichTextBlock0 RichTextBlock \"ZuoQi_NoUsingZuoQi\""), log);
        }

        [Fact]
        public void TheFlyButtonHintsTheOpeningConditionOfFlying()
        {
            // A new role has not reached the school stage that opens flying (SystemOpen.xml, row 20),
            // so the fly button hints it in the tips panel.
            string log = StartTests.RunStart("--frames 920 --fps 60 --wait 900 --press Joystick/FlyButton --wait 5 --command dumpui");
            Assert.Matches(new Regex("MessageTips_5 PrefabWidget\\s+TextParentOverlay Overlay\\s+ContentRichTextBlock0 RichTextBlock \"FlyLimit\""), log);
        }

        [Fact]
        public void TheInteractionWheelShowsTheRolesActionsAndPlaysOne()
        {
            // The wheel's slots show the actions the server tells of; a press plays one on the
            // leader and the server relays it; the close button closes the wheel.
            string log = StartTests.RunStart("--frames 980 --fps 60 --wait 900 --press Joystick/_Btn_DongZuo --wait 5 --command dumpui"
                + " --press JiaoHuDongZuo/_DongZuoItem_0/_TMButton_Click --wait 10 --press Joystick/_TMButton_Close --wait 40 --command dumpui");
            Assert.Contains("_TMText TMTextBlock \"Wave\"", log);
            Assert.Contains("_TMText TMTextBlock \"Bow\"", log);
            Assert.Contains("[Anim] /Game/Characters/Role_0 plays Wave", log);
            Assert.Contains("answered CMD_SPR_USE_INTERACTION (7065) to connection 2: role 1 plays action 1, relayed to 1 clients", log);
            Assert.Single(Regex.Matches(log, "/Game/UI/JiaoHuDongZuo/JiaoHuDongZuo ").Cast<Match>());
        }

        [Fact]
        public void TheWheelsMoreButtonListsEveryActionALockedTileShowsWhereItsGoodsAreHadAndTheServerKeepsTheSavedRing()
        {
            // "More" makes a tile for each action, the role's own and the locked ones; a new role
            // holds none of the locked dance's goods, so its add button shows their get way. The ring
            // edited and saved comes back from the server in its new order.
            string log = StartTests.RunStart("--frames 990 --fps 60 --wait 900 --press Joystick/_Btn_DongZuo --wait 10 --press JiaoHuDongZuo/_TMButton_GengDuo"
                + " --wait 5 --press JiaoHuDongZuo/DongZuoItem_2/_TMButton_Add --wait 10 --command dumpui --press GoodTip/Close --press JiaoHuDongZuo/_TMButton_Normal"
                + " --press JiaoHuDongZuo/_DongZuoItem_0/_TMButton_ShanChu --wait 30 --press JiaoHuDongZuo/_TMButton_BaoCun --wait 10");
            Assert.Contains("answered CMD_SPR_CHANGE_ACTION_INDEX (7063) to connection 2: role 1's ring: 2", log);
            Assert.Contains("role 1's actions: 1, 2; ring: 2\n", log.Replace("\r", ""));
            Assert.Matches(new Regex("DongZuoItem_2 \\(12 children\\)\\s+(\\S+ \\S+\\s+){2}_TMText TMTextBlock \"Dance\""), log);
            Assert.Contains("title TextBlock \"2003\"", log);
            Assert.Contains("_TMTextBlock_Name TMTextBlock \"Shop\"", log);
        }

        [Fact]
        public void AnOfflineMailSendersPortraitShowsTheFrameOfTheFashionDataItIsGiven()
        {
            // The local player wears frame 8; the sender frame 6, then a frame and head with no rows.
            Global.Data = new GData();
            Global.Data.CurrentSession.roleData = new RoleData { fashion2DData = new Fashion2DRoleData { HeadIcon = 7, HeadBack = 8 } };
            ConfigVO<Fashion2DVO>.Instance.dict = new[] { 6, 7, 8 }.ToDictionary(id => id, id => new Fashion2DVO { ID = id, ResourcePath = new[] { "Frame" + id } });
            try
            {
                var item = new TouXiangItem(PrefabWidget.LoadUI("/Game/UI/BagUI/Role").GetWidgetByName("TouXiang") as PrefabWidget);
                item.Init(0, 1, 0, new Fashion2DRoleData { HeadIcon = 7, HeadBack = 6 }, 0);
                Assert.Equal("Frame6", item.micon.textureName);
                item.Init(0, 1, 0, new Fashion2DRoleData { HeadIcon = 9, HeadBack = 10 }, 0);
                Assert.Equal("Frame6", item.micon.textureName);
            }
            finally
            {
                ConfigVO<Fashion2DVO>.Reload(false);
            }
        }

        [Fact]
        public void TheSumOfTwoSweepAwardsAddsUpTheirGoodsAndLeavesEachAwardsCount()
        {
            // Goods 1001 is of category 80 (Goods.flat), whose counts add up into one entry.
            var first = new SweepResultView.AwardData();
            first.AddGoods(new List<GoodsData> { new GoodsData { GoodsID = 1001, GCount = 2 } });
            var second = new SweepResultView.AwardData();
            second.AddGoods(new List<GoodsData> { new GoodsData { GoodsID = 1001, GCount = 3 } });

            var sum = first + second;
            Assert.Equal(5, Assert.Single(sum.goodsDataDic[1001]).GCount);
            Assert.Equal(2, first.goodsDataDic[1001][0].GCount);
            Assert.Equal(3, second.goodsDataDic[1001][0].GCount);
        }

        [Fact]
        public void TheKillStreakBarShowsTheBonusOfTheThresholdReachedWhenTwoThresholdsShareAPercent()
        {
            string file = System.IO.Path.Combine(Application.streamingAssetsPath, "GameRes_HK", "Config", "lianjipara.xml");
            System.IO.File.WriteAllText(file, "<Root>\n  <specialpara ID=\"1\" Name=\"Lianji_JiaChen\" ParaType=\"string\" Para1=\"2,5|4,5|6,10\" />\n</Root>");
            UnifiedConfig.SpecialPara.Init("Config/lianjipara.xml", "specialpara");
            System.IO.File.Delete(file);
            PrefabWidget main = PrefabWidget.LoadUI(new JoystickUIView().GetUIPath());

            // A streak of 3 has passed the first threshold only; the popup is left out here.
            var bar = new LianzhanUIView(main.GetWidgetByName("LianZhan") as PrefabWidget) { ZhanCount = 3, ShowCount = -1 };
            bar.mUpdateUI();
            Assert.Equal("+5%", bar.TMTextBlock_87.text);
        }
    }
}
