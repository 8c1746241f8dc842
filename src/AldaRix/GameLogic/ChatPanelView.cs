using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The chat panel (ChatPanal on the HUD, ChatPanalDialog as a dialog): each new message of a
    /// channel is added as a ChatItem at the end of the message list.
    /// </summary>
    public class ChatPanelView : UIView
    {
        public ChatModule mLogic;
        public ScrollBox mScrollBox_Msg;

        protected internal override void OnOpen(params object[] paras)
        {
            this.mLogic = ModuleManager.Instance.GetUILogic<ChatModule>();
            mMainWindow = LoadUI(GetUIPath(), false, false);
            AddToViewport();

            mScrollBox_Msg = this.mMainWindow.GetWidgetByName("_ScrollBox_Msg") as ScrollBox;
        }

        public override string GetUIPath()
        {
            return "/Game/UI/Chat/ChatPanel";
        }

        public void GetNewMsg(ENUM_ChatChannel eChannelType)
        {
            ChatMsg chatMsg = this.mLogic.GetNewMsg(eChannelType);
            if (chatMsg == null)
            {
                return;
            }
            ChatItem item = new ChatItem(chatMsg.eChatType, chatMsg.bIsSelf, chatMsg.sSpeakerName, chatMsg.Content, chatMsg.FromRoleId, chatMsg.roleSex, chatMsg.occupation, chatMsg.SpeakIdentity, chatMsg.SourceLanguage, null, chatMsg.sPositionName, chatMsg, eChannelType, chatMsg.eRoleType);
            mScrollBox_Msg.AddChildToScrollBox(item.PrefabWidget_ChatItem);
            mScrollBox_Msg.ScrollToEnd();
        }
    }
}
