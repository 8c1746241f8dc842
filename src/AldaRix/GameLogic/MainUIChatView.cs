using System.Collections.Generic;
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The chat preview on the main screen (ChatPreviewPanal) and its dialog form
    /// (ChatPreviewPanalDialog): each new message of the general list is added as a PreviewItem
    /// row under the earlier ones, and the oldest row goes once there are more than three.
    /// </summary>
    public class MainUIChatView : UIView
    {
        //预览行数
        public const int PreviewCount = 3;

        public ChatModule mLogic;
        public VerticalBox mVerticalBox_Preview;
        public List<PreviewItem> mPreviewItems = new List<PreviewItem>();

        protected internal override void OnOpen(params object[] paras)
        {
            this.mLogic = ModuleManager.Instance.GetUILogic<ChatModule>();
            mMainWindow = LoadUI(GetUIPath(), false, false);
            AddToViewport();

            mVerticalBox_Preview = this.mMainWindow.GetWidgetByName("_VerticalBox_Preview") as VerticalBox;

            RegisterUIEvent(EventType.ChatNewMessage, UpdataNewMsg);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/Chat/MainUIChat";
        }

        public void UpdataNewMsg(EventObject obj)
        {
            DefaultEventObject eventObj = obj as DefaultEventObject;
            // A message sent with a second parameter is for the barrage only.
            if (eventObj == null || (eventObj.Param != null && eventObj.Param.Length > 1))
            {
                return;
            }
            GetNewMsg(ENUM_ChatChannel.GeneralChannel);
        }

        public void GetNewMsg(ENUM_ChatChannel eChannelType)
        {
            ChatMsg chatMsg = this.mLogic.GetNewMsg(eChannelType);
            if (chatMsg == null || !chatMsg.Preview)
            {
                return;
            }
            PreviewItem item = new PreviewItem(chatMsg.eChatType, chatMsg);
            mVerticalBox_Preview.AddChildToVerticalBox(item.PrefabWidget_PreviewItem);
            item.InitImage();
            item.BeginShow();
            mPreviewItems.Add(item);

            if (mPreviewItems.Count > PreviewCount)
            {
                mPreviewItems[0].BeginDisapper();
                mPreviewItems.RemoveAt(0);
            }
        }
    }
}
