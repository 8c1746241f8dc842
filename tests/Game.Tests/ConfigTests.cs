/*
 * Checks how the typed config tables read their rows. Most tests write a small XML file into the
 * streaming-assets GameRes_HK/Config folder, reload the table with ConfigVO<T>.Reload, and then
 * read rows back by id. Many delete the file once it has loaded, because the loaded table keeps
 * its rows in memory. The throne and dungeon-map tests skip XML: they fill a table's dictionary
 * directly or set private fields by reflection, and they restore those statics in finally blocks.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Data;
using ZalbeRia;
using Xunit;

namespace Game.Tests
{
    public class ConfigTests : EngineTest
    {
        [Fact]
        public void TableLoadsItsRecordsFromXmlAndLooksThemUpById()
        {
            string dir = Path.Combine(Application.streamingAssetsPath, "GameRes_HK", "Config");
            // CreateDirectory does nothing when the folder already exists, so running this test
            // again is harmless.
            Directory.CreateDirectory(dir);
            // Row 12 leaves out TalkID and gives OccupCondition, and its escaped &amp; checks that
            // XML entities are decoded.
            File.WriteAllText(Path.Combine(dir, "TaskPlot.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<!-- plots -->\n<Config>\n" +
                "  <TaskPlot ID=\"11\" TalkID=\"300\" TalkSoundID=\"v_11\" />\n" +
                "  <TaskPlot ID=\"12\" OccupCondition=\"2\" TalkSoundID=\"a &amp; b\" />\n</Config>");
            // The count of 2 below shows that, after the reload, the table holds just this file's
            // rows.
            ConfigVO<TaskPlotVO>.Reload(false);

            TaskPlotVO first = ConfigVO<TaskPlotVO>.Instance.GetData(11);
            Assert.Equal(300, first.TalkID);
            Assert.Equal("v_11", first.TalkSoundID);
            // Row 11 has no OccupCondition attribute, and the missing attribute reads as -1.
            Assert.Equal(-1, first.OccupCondition);
            Assert.Equal("a & b", ConfigVO<TaskPlotVO>.Instance.GetData(12).TalkSoundID);
            // An id the file lacks gives null rather than an exception.
            Assert.Null(ConfigVO<TaskPlotVO>.Instance.GetData(13));
            Assert.Equal(2, ConfigVO<TaskPlotVO>.Instance.GetDataList().Count);
        }

        [Fact]
        public void AGiftPackagesGoodsKeepTheirOwnAmountsAndSuitGroupsWhenAnEntryIsNoneForTheOccupation()
        {
            string file = Path.Combine(Application.streamingAssetsPath, "GameRes_HK", "Config", "FreeGift.xml");
            // Num and SuitGroupID line up with the Goods entries by position, so when the first
            // entry is dropped, its 3 and 11 are dropped with it.
            File.WriteAllText(file, "<Config>\n  <FreeGift ID=\"7\" Goods=\"0,5012|1001|1002,0\" Num=\"3|5|7\" SuitGroupID=\"11|12|13\" />\n</Config>");
            ConfigVO<OptionalPackageVO>.Reload();
            File.Delete(file);
            // A new RoleData keeps its fields at their defaults; that is the session role whose
            // occupation the package is filtered by.
            Global.Data = new GData();
            Global.Data.CurrentSession.roleData = new RoleData();

            // Occupation 0 has none of the first entry, so it shows the second and third.
            OptionalPackageVO package = ConfigVO<OptionalPackageVO>.Instance.GetData(7);
            Assert.Equal(new[] { 1001, 1002 }, package.ListGoods);
            Assert.Equal(new[] { 5, 7 }, package.listCount);
            Assert.Equal(new[] { 12, 13 }, package.SuitGroupID);
        }

        [Fact]
        public void TheFirstBossIsTheOneTheGuideBossSettingNames()
        {
            string dir = Path.Combine(Application.streamingAssetsPath, "GameRes_HK", "Config");
            // Boss 2 comes first in the file, but boss 5 is the one flagged IsGuideBoss and named
            // by the GuideBossId setting.
            File.WriteAllText(Path.Combine(dir, "BossInfoConfig.xml"), "<Config>\n" +
                "  <BossInfoConfig ID=\"2\" mapid=\"5\" />\n  <BossInfoConfig ID=\"5\" mapid=\"3\" IsGuideBoss=\"1\" />\n</Config>");
            File.WriteAllText(Path.Combine(dir, "guidebosspara.xml"),
                "<Root>\n  <specialpara ID=\"1\" Name=\"GuideBossId\" ParaType=\"int\" Para1=\"5\" />\n</Root>");
            ConfigVO<BossInfoConfigVO>.Reload();
            // The path is relative to the GameRes_HK folder, and "specialpara" is the element name
            // read from the file.
            UnifiedConfig.SpecialPara.Init("Config/guidebosspara.xml", "specialpara");
            File.Delete(Path.Combine(dir, "BossInfoConfig.xml"));
            File.Delete(Path.Combine(dir, "guidebosspara.xml"));

            // The answer is 5, not the first row's 2, so the first boss is chosen through the
            // setting and not by file order.
            Assert.Equal(5, BossInfoConfigVO.GetFirstVo().ID);
        }

        [Fact]
        public void AnAvatarPartGivesEachSexTheColoursOfItsOwnColourId()
        {
            string dir = Path.Combine(Application.streamingAssetsPath, "GameRes_HK", "Config");
            File.WriteAllText(Path.Combine(dir, "color.xml"),
                "<Config>\n  <color ID=\"1\" colors=\"red;blue\" />\n  <color ID=\"2\" colors=\"green\" />\n</Config>");
            File.WriteAllText(Path.Combine(dir, "Avatarcolor.xml"),
                "<Config>\n  <Avatarcolor ID=\"1\" part=\"1\" colorId=\"1|2\" jobid=\"0\" AllColor=\"0|0\" />\n</Config>");
            ConfigVO<ColorListVO>.Reload();
            // Colour rows must load before the avatar row so that its colour ids can resolve.
            ConfigVO<AvatarColorVO>.Reload();
            File.Delete(Path.Combine(dir, "color.xml"));
            File.Delete(Path.Combine(dir, "Avatarcolor.xml"));

            AvatarColorVO part = ConfigVO<AvatarColorVO>.Instance.GetData(1);
            // colorId "1|2" is indexed by sex: index 0 uses colour row 1 (red;blue), and index 1
            // uses row 2 (green).
            Assert.Equal(new[] { "red", "blue" }, part.GetColorList(0));
            Assert.Equal(new[] { "green" }, part.GetColorList(1));
            // Asking for sex 0 again, after sex 1, still gives row 1's list, so the second lookup
            // does not overwrite the first.
            Assert.Equal(new[] { "red", "blue" }, part.GetColorList(0));
        }

        [Fact]
        public void TableWhoseFileIsMissingIsEmptyInsteadOfFailing()
        {
            // File.Delete does not throw when the file is already absent.
            File.Delete(Path.Combine(Application.streamingAssetsPath, "GameRes_HK", "Config", "ChatEmoji.xml"));
            ConfigVO<ChatEmojiVO>.Reload(false);
            Assert.Null(ConfigVO<ChatEmojiVO>.Instance.GetData(1));
            // GetData with no id returns an empty collection, not null.
            Assert.Empty(ConfigVO<ChatEmojiVO>.Instance.GetData());
        }

        [Fact]
        public void RuneLoadedFromXmlGivesItsIdThroughGetId()
        {
            string dir = Path.Combine(Application.streamingAssetsPath, "GameRes_HK", "Config");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "RuneRegister.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Config>\n  <RuneRegister ID=\"501\" Type=\"3\" />\n</Config>");
            ConfigVO<RuneRegisterVO>.Reload(false);

            Assert.Equal(501, ConfigVO<RuneRegisterVO>.Instance.GetData(501).GetID());
        }

        /// <summary>
        /// Sets private instance fields by name. A misspelled name makes GetField return null, and
        /// SetValue then throws.
        /// </summary>
        static ThroneComponentUpdateVO ThroneRow(params (string field, object value)[] fields)
        {
            var row = new ThroneComponentUpdateVO();
            foreach (var f in fields)
                typeof(ThroneComponentUpdateVO).GetField(f.field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(row, f.value);
            return row;
        }

        [Fact]
        public void ADungeonMapIsFoundByItsCopyIdWhenNoMapCodeIsGiven()
        {
            // Map 9 is copy 4; map 4 is copy 12.
            FlatBufferVO<FuBenMapVO>.Instance.clear();
            // The dictionary is keyed by map code. It is cleared before and after the test so
            // these rows do not reach other tests.
            FlatBufferVO<FuBenMapVO>.Instance.dict = new Dictionary<int, FuBenMapVO>
            {
                { 9, new FuBenMapVO { mMapCode = 9, mCopyID = 4 } },
                { 4, new FuBenMapVO { mMapCode = 4, mCopyID = 12 } },
            };
            try
            {
                // With map code 0 the lookup goes by copy id: copy 4 finds map 9, even though key
                // 4 exists with copy 12.
                Assert.Equal(9, FuBenMapVO.GetFuBenMapElement(0, 4).MapCode);
                // When a map code is given, key 4 is found directly, even though its copy id is
                // 12, not 4.
                Assert.Equal(4, FuBenMapVO.GetFuBenMapElement(4, 4).MapCode);
            }
            finally
            {
                FlatBufferVO<FuBenMapVO>.Instance.clear();
            }
        }

        [Fact]
        public void ThroneComponentCostsGiveTheSharedExtraCostOncePerOccupation()
        {
            // Occupation 0 has two entries of its own, occupation 1 one; goods 2001 is the shared extra cost.
            var row = ThroneRow(("mGoodsNum", "0,1001,5|0,1002,3|1,1003,2"), ("mGoodsNum1", "2001,10"));
            // For occupation 0, the shared 2001,10 comes once, after its first entry 1001,5 and
            // before 1002,3. Occupation 1's single entry is followed by it.
            Assert.Equal(new[] { "1001,5", "2001,10", "1002,3" }, row.GetCostGoods(0));
            Assert.Equal(new[] { "1003,2", "2001,10" }, row.GetCostGoods(1));
        }

        [Fact]
        public void ThroneComponentListsItsAbilityOnceBesideItsAttributes()
        {
            // A row of three attributes and ability 500, the only row of its level group; the ability is property 342.
            var field = typeof(ThroneComponentUpdateVO).GetField("m_LevelGroups", BindingFlags.NonPublic | BindingFlags.Static);
            var row = ThroneRow(("mComponentAttribute", "1,10|2,20|3,30"), ("mAbility", 500), ("mLevelGroup", 7), ("mLevel", 1));
            field.SetValue(null, new Dictionary<int, List<ThroneComponentUpdateVO>> { { 7, new List<ThroneComponentUpdateVO> { row } } });
            try
            {
                var component = new ThroneComponentData { throneComponentUpdateVO = row };
                component.Initialize();
                // The three attributes stay in order, and then the ability appears once as
                // property 342 with value 500.
                Assert.Equal(new[] { new KeyValuePair<int, float>(1, 10), new KeyValuePair<int, float>(2, 20),
                    new KeyValuePair<int, float>(3, 30), new KeyValuePair<int, float>(342, 500) }, component.propertyPairList);
            }
            finally
            {
                // Cleared in finally so that the fake group 7 does not outlast the test, even when
                // an assert fails.
                field.SetValue(null, null);
            }
        }
    }
}
