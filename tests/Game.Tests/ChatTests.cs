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
