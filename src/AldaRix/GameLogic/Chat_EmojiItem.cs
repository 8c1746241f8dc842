/*
 * Builds one clickable emoji cell for the chat panel. The constructor loads the small or big
 * prefab, looks up the emoji config row by ID and wires the button. SetEmojiInfo must be called
 * afterwards to put the configured animation and duration on the image. A click raises ChatAddGood
 * with the emoji's text, so the listener of that event decides where the text goes.
 */
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public  class Chat_EmojiItem
    {
        public PELLAREX.TMButton mTMButton_Emoji;
        public PELLAREX.UIEmoji mTMImage_Emoji;
        public PELLAREX.PrefabWidget mChat_EmojiItem;
        public PELLAREX.PrefabWidget PrefabWidget_Chat_EmojiItem
        {
            get { return mChat_EmojiItem; }
            set { mChat_EmojiItem = value; }
        }
        private ChatEmojiVO chatEmojiVO = null;

        private bool Missmall;
        public Chat_EmojiItem(int ItemID ,bool IsSmall = true)
        {
            Missmall = IsSmall;
            mChat_EmojiItem = PELLAREX.PrefabWidget.LoadUI(IsSmall ? "/Game/UI/Chat/Chat_EmojiItem" : "/Game/UI/Chat/Chat_EmojiItemBig", false, false);
            mTMButton_Emoji = mChat_EmojiItem.GetWidgetByName("_TMButton_Emoji") as PELLAREX.TMButton;
            mTMImage_Emoji = mChat_EmojiItem.GetWidgetByName("_TMImage_Emoji") as PELLAREX.UIEmoji;

            chatEmojiVO = ConfigVO<ChatEmojiVO>.Instance.GetData(ItemID);
            mTMButton_Emoji.OnClick = () =>
                {
                    // The small and big cells send the same text but different flags: small sends
                    // false, null, false and big sends true, null, true.
                    if (IsSmall)
                    {
                        string emojiText = chatEmojiVO.Text;
                        UIEventCenter.Instance.Execute(EventType.ChatAddGood, new object[] { emojiText, false, null, false });
                    }
                    else
                    {
                        string emojiText = chatEmojiVO.Text;
                        UIEventCenter.Instance.Execute(EventType.ChatAddGood, new object[] { emojiText, true, null, true });
                    }
                };
        }

        public void SetEmojiInfo()
        {
            if (chatEmojiVO != null)
            {
                mTMImage_Emoji.SetEmoji(chatEmojiVO.PreName);
                mTMImage_Emoji.SetDuration(chatEmojiVO.Time);
            }
        }
    }
}
