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
        public void ALineTypedAndSentWithEnterGoesOutIsRelayedAndReadAndAnEmptyLineSendsNothing()
        {
            // Enter opens the chat box, the second Enter sends what was typed and closes it; the
            // box opened again and emptied, its Enter sends nothing.
            string log = StartTests.RunStart("--frames 1000 --fps 60 --wait 900 --hold Enter --release Enter --type Joystick/TMEditableTextBox_Chat:hello"
                + " --hold Enter --release Enter --wait 20 --hold Enter --release Enter --type Joystick/TMEditableTextBox_Chat: --hold Enter --release Enter");
            Assert.Single(Regex.Matches(log, "answered CMD_SPR_CHATMAP \\(157\\) to connection 2: chat of role 1 on channel 1 \"hello\", relayed as CMD_SPR_CHAT to 1 clients"));
            // ChatModule's CMD_SPR_CHAT handler reads the relayed line.
            Assert.Contains("聊天消息解析 : hello: 1:", log);
            Assert.Equal(1, Regex.Matches(log, "CMD_SPR_CHATMAP").Count);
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
