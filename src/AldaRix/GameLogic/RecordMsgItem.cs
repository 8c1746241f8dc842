/*
 * Shows one chat message's content as a clickable row that raises ChatAddGood with that content.
 * The first constructor loads the prefab, shows the content and wires the click. The second only
 * wraps an existing widget and sets neither text nor click.
 */
using System;
using System.Linq;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    public  class RecordMsgItem
    {
        public  PELLAREX.TMButton mTMButton_Click;
        public  PELLAREX.TMRichTextBlock mRichTextBlock_Msg;

        public PELLAREX.PrefabWidget mRecordMsgItem;
        public PELLAREX.PrefabWidget PrefabWidget_RecordMsgItem
        {
            get { return mRecordMsgItem; }
            set { mRecordMsgItem = value; }
        }

        public RecordMsgItem(ChatMsgData chatMsg)
        {
            mRecordMsgItem = PELLAREX.PrefabWidget.LoadUI("/Game/UI/Chat/RecordMsgItem", false, false);
            mTMButton_Click = mRecordMsgItem.GetWidgetByName("_TMButton_Click") as PELLAREX.TMButton;
            mRichTextBlock_Msg = mRecordMsgItem.GetWidgetByName("_RichTextBlock_Msg") as PELLAREX.TMRichTextBlock;
            mRichTextBlock_Msg.text = chatMsg.Content;
            mTMButton_Click.OnClick = () =>
            {
                bool IsEmoji = false;
                // Content counts as an emoji only when it equals some emoji's Text and that
                // emoji's PreName lacks "Small". An emoji is sent with the same arguments as a big
                // Chat_EmojiItem. Otherwise hyperlink markup is stripped and only the text and
                // true are sent.
                foreach (var item in ConfigVO<ChatEmojiVO>.Instance.GetData())
                {
                    if (item.Value.Text == chatMsg.Content)
                    {
                        if (!item.Value.PreName.Contains("Small"))
                        {
                            IsEmoji = true;
                        }
                    }
                }
                if (IsEmoji)
                {
                    UIEventCenter.Instance.Execute(EventType.ChatAddGood, new object[] { chatMsg.Content, true, null, true });
                }
                else
                {
                    string plainText = ChatModule.GetClearTextByHyperLink(chatMsg.Content);
                    UIEventCenter.Instance.Execute(EventType.ChatAddGood, new object[] { plainText, true });
                }

            };
        }

        public RecordMsgItem(PELLAREX.PrefabWidget ItemWidget)
        {
            mRecordMsgItem = ItemWidget;
            mTMButton_Click = mRecordMsgItem.GetWidgetByName("_TMButton_Click") as PELLAREX.TMButton;
            mRichTextBlock_Msg = mRecordMsgItem.GetWidgetByName("_RichTextBlock_Msg") as PELLAREX.TMRichTextBlock;
        }

    }
}
