/*
 * Checks that config tables load from XML files in GameRes_HK/Config under the streaming-assets
 * path and are looked up by ID, and that a table whose file is gone loads empty.
 */
using System.IO;
using AldaRix.GameLogic;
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
            Directory.CreateDirectory(dir);
            // The file carries a declaration, a comment before the root and an escaped ampersand;
            // record 11 omits OccupCondition, which should read as -1.
            File.WriteAllText(Path.Combine(dir, "TaskPlot.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<!-- plots -->\n<Config>\n" +
                "  <TaskPlot ID=\"11\" TalkID=\"300\" TalkSoundID=\"v_11\" />\n" +
                "  <TaskPlot ID=\"12\" OccupCondition=\"2\" TalkSoundID=\"a &amp; b\" />\n</Config>");
            // Reload runs after the write, since it reads the file as it stands then.
            ConfigVO<TaskPlotVO>.Reload(false);

            TaskPlotVO first = ConfigVO<TaskPlotVO>.Instance.GetData(11);
            Assert.Equal(300, first.TalkID);
            Assert.Equal("v_11", first.TalkSoundID);
            Assert.Equal(-1, first.OccupCondition);
            Assert.Equal("a & b", ConfigVO<TaskPlotVO>.Instance.GetData(12).TalkSoundID);
            // An ID with no record gives null, not an exception.
            Assert.Null(ConfigVO<TaskPlotVO>.Instance.GetData(13));
            Assert.Equal(2, ConfigVO<TaskPlotVO>.Instance.GetDataList().Count);
        }

        [Fact]
        public void TableWhoseFileIsMissingIsEmptyInsteadOfFailing()
        {
            File.Delete(Path.Combine(Application.streamingAssetsPath, "GameRes_HK", "Config", "ChatEmoji.xml"));
            ConfigVO<ChatEmojiVO>.Reload(false);
            Assert.Null(ConfigVO<ChatEmojiVO>.Instance.GetData(1));
            Assert.Empty(ConfigVO<ChatEmojiVO>.Instance.GetData());
        }
    }
}
