using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// One chat message scrolling across the chat barrage, in its own prefab; BeginTime is when it
    /// entered the screen.
    /// </summary>
    public class DanmuLine
    {
        public long BeginTime = 0;
        public ChatMsg mchatMsg;
        public PELLAREX.TMRichTextBlock mRichTextBlock_Text;
        public PELLAREX.PrefabWidget mDanmuLine;
        public PELLAREX.PrefabWidget PrefabWidget_DanmuLine
        {
            get => mDanmuLine;
        }
        public DanmuLine(ChatMsg chatMsg, long beginTime)
        {
            mchatMsg = chatMsg;
            BeginTime = beginTime;
            mDanmuLine = PELLAREX.PrefabWidget.LoadUI("/Game/UI/Chat/DanmuLine");
            mRichTextBlock_Text = mDanmuLine.GetWidgetByName("_RichTextBlock_Text") as PELLAREX.TMRichTextBlock;
            mRichTextBlock_Text.text = chatMsg.Content;
        }
        /// <summary>
        /// Adds the inline images of the message, numbered imageid0, imageid1 ... as ChatItem does.
        /// </summary>
        public void InitImage()
        {
            List<string> ImagePathList = ChatModule.ParseImagePathList(mchatMsg.Content);
            for (int i = 0; i < ImagePathList.Count; i++)
            {
                mRichTextBlock_Text.AddImage(string.Format("imageid{0}", i), ImagePathList[i]);
            }
        }
    }
}
