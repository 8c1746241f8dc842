/*
 * Shows a single chat message as a self-closing banner window. OnOpen takes a ChatMsg as its first
 * parameter, fills the voice icon, the speaker name and the rich text, and stamps the start time.
 * OnUpdate then either scrolls the text leftward or holds it still, and closes the window itself
 * when time runs out. Links clicked in the text are passed back to ChatModule together with the
 * message they came from.
 */
using AldaRix.GameFramework;
using AldaRix.SDKManagement;

namespace AldaRix.GameLogic
{
    public class Chat_LaBaView : UIView
    {
        public PELLAREX.TMImage    mTMImage_YuYin;
        public PELLAREX.TMTextBlock mTMTextBlock_PinDao;
        public PELLAREX.RichTextBlock mText_ChengHao;
        public PELLAREX.TMTextBlock mTMTextBlock_Name;
        public PELLAREX.TMRichTextBlock mRichTextBlock_Text;
        public PELLAREX.CanvasPanel mCanvasPanel;
        public PELLAREX.TMImage JunTuan_Icon;

        public PELLAREX.TMImage TMImg_Channel_Icon;
        public PELLAREX.TMImage TMImg_Channel_Icon_1;

        protected internal override void OnOpen(params object[] paras)
        {
            if (paras == null || paras.Length == 0)
                return;
            mMainWindow = LoadUI(GetUIPath(), true, false);
            AddToViewport();
            mTMImage_YuYin = mMainWindow.GetWidgetByName("_TMImage_YuYin") as PELLAREX.TMImage;
            mTMTextBlock_PinDao = mMainWindow.GetWidgetByName("_TMTextBlock_PinDao") as PELLAREX.TMTextBlock;
            mText_ChengHao = mMainWindow.GetWidgetByName("_Text_ChengHao") as PELLAREX.RichTextBlock;
            mTMTextBlock_Name = mMainWindow.GetWidgetByName("_TMTextBlock_Name") as PELLAREX.TMTextBlock;
            mRichTextBlock_Text = mMainWindow.GetWidgetByName("_RichTextBlock_Text") as PELLAREX.TMRichTextBlock;
            mCanvasPanel = mMainWindow.GetWidgetByName("_CanvasPanel") as PELLAREX.CanvasPanel;
            JunTuan_Icon = mMainWindow.GetWidgetByName("JunTuan_Icon") as PELLAREX.TMImage;

            TMImg_Channel_Icon = mMainWindow.GetWidgetByName("_TMImg_Channel_Icon") as PELLAREX.TMImage;

            TMImg_Channel_Icon_1 = mMainWindow.GetWidgetByName("_TMImg_Channel_Icon_1") as PELLAREX.TMImage;

            JunTuan_Icon.SetVisibility(false);
            ChatMsg mChatMsgData = paras[0] as ChatMsg;
            mTMImage_YuYin.SetVisibility(mChatMsgData.bIsVoice);
            mTMTextBlock_PinDao.SetVisibility(false);
            mText_ChengHao.SetVisibility(false);
            // Normal channels show "name: ". The ZhanQuTrumpet branch below replaces this with
            // "server.name", with no colon.
            mTMTextBlock_Name.text = mChatMsgData.sSpeakerName + ": ";
            if(mChatMsgData.eChatType == ENUM_ChatChannel.ZhanQuTrumpet)
            {
                mTMTextBlock_Name.text = IServerListService.Instance.GetServerName(mChatMsgData.SpeakZoneID) + "." + mChatMsgData.sSpeakerName;
                if(mChatMsgData.LegionIndex > 0)
                {
                    JunTuan_Icon.SetVisibility(true);
                }

                // The two channel icons swap per branch. The trumpet branch collapses the first
                // and makes the second HitTestInvisible, and the other branch does the reverse.
                TMImg_Channel_Icon.Visibility = PELLAREX.UIVisibility.Collapsed;
                TMImg_Channel_Icon_1.Visibility = PELLAREX.UIVisibility.HitTestInvisible;
            }
            else 
            {
                TMImg_Channel_Icon.Visibility = PELLAREX.UIVisibility.HitTestInvisible;
                TMImg_Channel_Icon_1.Visibility = PELLAREX.UIVisibility.Collapsed;
            }
            mRichTextBlock_Text.text = mChatMsgData.Content;
            // BeginTime is the reference for both the scroll offset and the close timers in
            // OnUpdate, in the millisecond units of Global.GetCorrectLocalTime.
            BeginTime = Global.GetCorrectLocalTime();
            
            // Parks the text far to the right until the first OnUpdate gives it a real position.
            mRichTextBlock_Text.slotPosition = new ZalbeRia.Vector2(1E+06f, 0f);
            mRichTextBlock_Text.OnTextClick = (Link) =>
                {
                    ChatModule.onLinkClicked(Link, mChatMsgData);
                };
        }

        long    BeginTime           = 0;
        public override bool LockScreenIsRunUpdate()
        {
            return true;
        }
        public override string GetUIPath()
        {
            return "/Game/UI/Chat/Chat_LaBa";
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            // A zero size on the text or the panel leaves nothing to measure against. In that case
            // the banner is held for 10000 ms after BeginTime and then closed.
            if(mRichTextBlock_Text.DesiredSize == new ZalbeRia.Vector2(0f,0f) || mCanvasPanel.GeometryLocalSize == new ZalbeRia.Vector2(0f,0f))
            {
                //需要静止显示语音播放区域
                if ((Global.GetCorrectLocalTime() - BeginTime) < 10000)
                    return;
                //计算时间 删除UI
                UIViewManager.Instance.CloseWindow(UIViewID.Chat_LaBa);
                return ;
            }
            if (mRichTextBlock_Text.DesiredSize.x > mCanvasPanel.GeometryLocalSize.x)
            {
                mRichTextBlock_Text.slotSize = mRichTextBlock_Text.DesiredSize;
                // The text starts with its left edge at the panel's right edge and moves left 50
                // units per second. With a 400-wide panel, after 4000 ms x = 400 - 4000/1000*50 =
                // 200.
                mRichTextBlock_Text.slotPosition = new ZalbeRia.Vector2(mCanvasPanel.GeometryLocalSize.x, 0f) - new ZalbeRia.Vector2((Global.GetCorrectLocalTime() - BeginTime) / 1000.0f * 50.0f, 0f);
                //计算时间 删除UI
                if (mRichTextBlock_Text.slotPosition.x < -1.0f * mRichTextBlock_Text.DesiredSize.x)
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.Chat_LaBa);
                }
            }
            else
            {
                // Text that fits is pinned at the left and shown still for 10000 ms before
                // closing.
                mRichTextBlock_Text.slotPosition = new ZalbeRia.Vector2(0f, 0f);
                //需要静止显示语音播放区域
                if ((Global.GetCorrectLocalTime() - BeginTime) < 10000)
                    return ;
                //计算时间 删除UI
                UIViewManager.Instance.CloseWindow(UIViewID.Chat_LaBa);
            }
        }
    }
}
