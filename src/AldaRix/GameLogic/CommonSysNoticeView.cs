/*
 * Shows system notices from CommonSysNoticeModule one at a time in a masked strip, closing the
 * window once GetNextMsg returns null. PlayNext loads a message and OnUpdate places it. Text wider
 * than the mask scrolls from the mask's right edge until it has left on the left. Shorter text is
 * centred until ShortNoticeLastTime milliseconds have passed. Either end calls PlayNext, and a
 * ChangeContent event skips straight to the next message.
 */
using System.Collections.Generic;
using Server.Data;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;


namespace AldaRix.GameLogic
{
    public class CommonSysNoticeView : UIView
    {
        public int mMaxSize = UnifiedConfig.SpecialPara.GetIntData("ShortNoticeLastTime");
        public float mSpeed = 100;
        public double mTimer = 0;
        public int mEndFrameCount = 0;
        public bool mInitPos = false;
        public ZalbeRia.Vector2 mtagetPosition;
        public PELLAREX.TMRichTextBlock mContent;
        public PELLAREX.CanvasPanel mZheZhao;

        // 关闭时间点
        public int mCloseTime;

        // 原始位置

        public Vector2 mOriPosition;

        #region 界面基本函数

        protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();

            mContent = mMainWindow.GetWidgetByName("_RichTextBlock_Text") as TMRichTextBlock;
            mContent.OnTextClick = OnTextClick;

            mZheZhao = mMainWindow.GetWidgetByName("CanvasPanel_120") as PELLAREX.CanvasPanel;

            PlayNext();

            RegisterUIEvent(EventType.ChangeContent, OnChangeContentEvent);
        }

        public override System.String GetUIPath()
        {
            return "/Game/UI/Chat/Chat_GongGao";
        }

        public void OnTextClick(string linkText)
        {
            ChatModule.onLinkClicked(linkText);
        }

        protected override void OnUpdate()
        {
            // While the desired width is zero, neither movement nor the timeout is applied this
            // frame.
            if (mContent.DesiredSize.x == 0)
                return;
            if (mContent.DesiredSize.x > mZheZhao.slotSize.x)
            {
                if (!mInitPos)
                {
                    mContent.slotPosition = new Vector2(mZheZhao.slotSize.x, mContent.slotPosition.y);
                    mInitPos = true;
                }
                mContent.slotSize = mContent.DesiredSize;
                // Moves 2 units per frame whatever mSpeed holds. With a 600-wide mask and 900-wide
                // text it starts at x = 600 and needs 751 frames to pass below -900.
                mContent.slotPosition = mContent.slotPosition - new Vector2(2, 0);

                if (mContent.slotPosition.x < -1 * mContent.DesiredSize.x)
                {
                    PlayNext();
                }
            }
            else
            {
                // Example: a 600-wide mask and 400-wide text put the text at x = 100. The close
                // time is checked only in this branch, so scrolling text ignores it.
                float x = mZheZhao.slotSize.x - mContent.DesiredSize.x;
                mContent.slotPosition = new Vector2(x / 2, mContent.slotPosition.y);

                if (Time.milliseconds - mCloseTime > 0)
                {
                    PlayNext();
                }
            }
        }

        private void PlayNext()
        {
            MsgInfo Info = CommonSysNoticeModule.GetNextMsg();

            if (Info == null)
            {
                CloseWindow();
                return;
            }

            mEndFrameCount = Time.frameCount + 10;
            // Clearing mInitPos makes the next wide message start again from the mask's right
            // edge.
            mInitPos = false;

           

            List<string> list = ChatModule.ParseImagePathList(Info.Content);
            for (int i = 0; i < list.Count; i++)
            {
                // Each image path found in the content is registered as imageid0, imageid1 and so
                // on before the text is set.
                mContent.AddImage(string.Format("imageid{0}", i), list[i]);
            }

            mContent.text = Info.Content;
            mCloseTime = Time.milliseconds + UnifiedConfig.SpecialPara.GetIntData("ShortNoticeLastTime");
        }

        #endregion

        private void OnChangeContentEvent(EventObject obj)
        {
            PlayNext();
        }
    }

}
