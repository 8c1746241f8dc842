/*
 * Shows a message with a live countdown and one button, closing or calling back when time runs
 * out. ShowMessageBox opens the window and then calls Init, which sets the end time, the format
 * string and the callbacks. OnUpdate redraws the text whenever the whole number of remaining
 * seconds changes and fires the timeout once that number reaches zero.
 */
using System;
using Server.Data;
using AldaRix.GameData;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using AldaRix.Audio;

namespace AldaRix.GameLogic
{
    public class MessageBoxTimerView : UIView
    {
        public RichTextBlock mContentText;
        public CanvasPanel mCanvapanel;
        public TMButton mConfirBtn;
        public TextBlock mBtnText;

        public string mContent;

        /// <summary>
        /// Stays 0 until Init runs, which keeps OnUpdate idle.
        /// </summary>
        public long mEndTime = 0;
        public long mLastRemain = 0;

        public Action<MessageBoxTimerView> OnConfirm = null;
        private Action<MessageBoxTimerView> OnTimerOut = null;

        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);

            mMainWindow = LoadUI("/Game/UI/CommonUI/MessageBox");

            mContentText = (mMainWindow.GetWidgetByName("ContentRichTextBlock")) as RichTextBlock;
            mCanvapanel = mMainWindow.GetWidgetByName("ButtonCanvasPanel0") as CanvasPanel;
            mConfirBtn = mMainWindow.GetWidgetByName("Button0") as TMButton;
            mBtnText = mMainWindow.GetWidgetByName("ButtonText0") as TextBlock;
            mContentText.SetVisibility(true, false);
            mCanvapanel.SetVisibility(true, false);

            // A supplied OnConfirm is responsible for closing; without one the button just closes.
            mConfirBtn.OnClick = () =>
            {
                if (OnConfirm != null)
                {
                    OnConfirm(this);
                }
                else
                {
                    this.CloseWindow();
                }
            };

            this.AddToViewport();

            TMAudioManager.PlayCue2D("UI_Popups_Small");
        }

        protected override void OnUpdate()
        {
            if (mEndTime > 0)
            {
                long curTime = Global.GetCorrectLocalTime();
                // The gap is divided by 1000 with integer division, so a gap of 5,999 gives 5, and
                // the text is redrawn only when that number changes.
                long remain = (mEndTime - curTime)/1000;
                if (mLastRemain != remain)
                {
                    // mContent must hold a {0} slot for the formatted time.
                    mContentText.text = string.Format(mContent, UIHelper.FormatDHMS(remain, "-"));
                    mLastRemain = remain;
                }

                // mEndTime is not cleared here, so a timeout callback that keeps the window open
                // is called again on each later update.
                bool ret = remain <= 0;
                if (ret)
                {
                    if(OnTimerOut != null)
                        OnTimerOut(this);
                    else
                    {
                        CloseWindow();
                    }
                }
            }

        }

        public void Init(string content,long RedisTime,string confirmBtnText = "",Action<MessageBoxTimerView> onConfirm = null,Action<MessageBoxTimerView> onTimerOut =null)
        {
            // An empty content string closes the window without starting the timer.
            if (string.IsNullOrEmpty(content))
            {
                CloseWindow();
            }
            else
            {
                mEndTime = Global.GetCorrectLocalTime() + RedisTime;

                OnConfirm = onConfirm;
                OnTimerOut = onTimerOut;

                this.mContent = content;

                mBtnText.text = confirmBtnText;
            }
        }

        public static void ShowMessageBox(string content, long RedisTimeSecond, string confirmBtnText = "", Action<MessageBoxTimerView> onConfirm = null, Action<MessageBoxTimerView> onTimerOut = null)
        {
            UIViewManager.Instance.SafeOpenWindow(UIViewID.MessageBoxTimer,
                delegate(UIView view)
                {
                    MessageBoxTimerView messageBoxTimerView = view as MessageBoxTimerView;
                    messageBoxTimerView.Init(content, RedisTimeSecond, confirmBtnText, onConfirm, onTimerOut);
                });
        }
    }
}
