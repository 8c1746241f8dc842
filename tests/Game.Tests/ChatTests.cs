using System.Linq;
using System.Text.RegularExpressions;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Data;
using Xunit;

namespace Game.Tests
{
    public class ChatTests : EngineTest
    {
        [Fact]
        public void TwoLinesSentWithEnterAreKeptAndShownInThePreviewInOrderAndAnEmptyLineSendsNothing()
        {
            // Enter opens the chat box, the second Enter sends what was typed and closes it; the
            // box opened again and emptied, its Enter sends nothing. dumpui lists the loaded
            // prefabs with their texts.
            string say = " --hold Enter --release Enter --type Joystick/TMEditableTextBox_Chat:{0} --hold Enter --release Enter --wait 20";
            string log = StartTests.RunStart("--frames 1000 --fps 60 --wait 900" + string.Format(say, "hello") + string.Format(say, "world")
                + string.Format(say, "") + " --command dumpui");
            foreach (string line in new[] { "hello", "world" })
            {
                Assert.Single(Regex.Matches(log, "answered CMD_SPR_CHATMAP \\(157\\) to connection 2: chat of role 1 on channel 1 \"" + line + "\", relayed as CMD_SPR_CHAT to 1 clients"));
                // ChatModule's CMD_SPR_CHAT handler reads the relayed line.
                Assert.Contains("聊天消息解析 : " + line + ": 1:", log);
            }
            Assert.Equal(2, Regex.Matches(log, "CMD_SPR_CHATMAP").Count);
            Assert.DoesNotContain("指令处理时发生异常", log);
            Assert.DoesNotContain("[Exception]", log);
            // The preview's rows, each made from the newest line of the chat module's general list,
            // in the order said.
            var rows = Regex.Matches(log, "_RichText_Message TMRichTextBlock \"<Alpha>STR_101864</><AttName>tester</>: (.*)\"").Cast<Match>().Select(m => m.Groups[1].Value);
            Assert.Equal(new[] { "hello", "world" }, rows);
        }

        [Fact]
        public void ALineSaidInTheJoystickViewsChatBoxComesBackAsTheSpeakersMapChat()
        {
            Global.Data = new GData();
            Global.Data.CurrentSession.roleData = new RoleData { RoleID = 1, RoleName = "tester" };
            // The line as JoystickUIView.UpdateChat says it, back from the server with its sender.
            var said = new ChatMsgData { ChatIndex = (int)SayChatType.SayChatMap, FromRoleID = 1, Content = "hello" };

            ChatMsg msg = ChatModule.CreateChatMsg(said);

            // Map chat puts the line in a bubble over the speaker, named as the leader.
            Assert.Equal(ENUM_ChatChannel.Map, msg.eChatType);
            Assert.Equal("tester", msg.sSpeakerName);
            Assert.Equal("hello", msg.Content);
        }
    }
}
