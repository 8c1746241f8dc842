/*
 * Shows a countdown loading bar whose length and optional title come from LoadingBarLogic. OnOpen
 * loads the widgets, seeds the remaining time from the logic's MaxTime and starts a named
 * DispatcherTimer. Each Tick subtracts the frame's delta time and refreshes the title, the
 * progress value and the moving highlight. When the time runs out, Tick stops the timer and asks
 * the logic to close the bar and call its loading-end handler. OnClose also stops the timer
 * through StopTimer.
 */
using System;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class LoadingBarUIView : UIView
    {
        private LoadingBarLogic m_Logic;
        
        public DispatcherTimer m_Timer = null;
        public float m_TimeCount = 0 ;
        public float m_TimeMax = 5;
        public bool mShowThumb = false;

        public ProgressBar m_ProgressBar = null;
        public TMImage m_Thumb = null;
        public TextBlock mTitle = null;
        public bool timeIsNeedUpdate = false;

        /// <summary>
        /// ui打开时调用
        /// </summary>
        /// <param name="parameters"></param>
        protected internal override void OnOpen(params object[] parameters)
        {
            m_Logic = ModuleManager.Instance.GetUILogic<LoadingBarLogic>();

            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();

            mTitle = mMainWindow.GetWidgetByName("TextBlock_0") as TextBlock;

            m_ProgressBar = mMainWindow.GetWidgetByName("progress") as ProgressBar;
            m_Thumb = mMainWindow.GetWidgetByName("progressLight") as TMImage;
            mShowThumb = false;

            m_TimeMax = m_Logic.MaxTime;
            // Counting down from the maximum means progress starts at 0 and reaches 1 when
            // m_TimeCount hits zero.
            m_TimeCount = m_TimeMax;

            if (m_Logic.LoadingTitle != null)
            {
                string title = m_Logic.LoadingTitle;
                // A title containing a {0} placeholder is re-formatted on every tick with the
                // whole seconds left, so 4.7 seconds shows as 4.
                timeIsNeedUpdate = title.Contains("{0}");
                if (timeIsNeedUpdate)
                {
                    mTitle.text = string.Format(title, (int)m_TimeCount);
                }
                else
                {
                    mTitle.text = title;
                }
            }

            StartTimer();
        }

        public override string GetUIPath()
        {
            return "/Game/UI/CommonUI/LoadingBar";
        }

        /// <summary>
        /// ui关闭时调用
        /// </summary>
        protected override void OnClose()
        {
            StopTimer();
        }

        public void StartTimer()
        {
            // Disposing any running timer first keeps only one timer ticking when StartTimer is
            // called twice.
            if (m_Timer != null)
            {
                StopTimer();
                m_Timer = null;
            }

            if (m_Timer == null)
            {
                m_Timer = new DispatcherTimer("LoadingBar_Timer");
                m_Timer.Tick = Tick;
                m_Timer.Start();
            }
        }

        public void Tick(object sender, System.EventArgs e)
        {
            float deltaTime = Time.deltaTime;
            m_TimeCount -= deltaTime;
            if (m_TimeCount < 0.0f)
            {
                m_TimeCount = 0.0f;
            }

            if (timeIsNeedUpdate)
            {
                mTitle.text = string.Format(Global.GetLang(m_Logic.LoadingTitle), (int)m_TimeCount);
            }

            // After the logic is told to close, the rest of this tick still runs once with percent
            // at 1, which hides the highlight.
            if (m_TimeCount <= 0.0f)
            {
                m_TimeCount = 0.0f;
                StopTimer();
                m_Logic.CloseLoadingBar();
                m_Logic.CallLoadingEnd();
            }

            // With m_TimeMax 5 and 2 seconds left, percent is 1 - 2/5 = 0.6.
            float percent = 1.0f - m_TimeCount / m_TimeMax;
            if (m_ProgressBar != null) m_ProgressBar.SetValue(percent);
            // The highlight is shown only while percent is in [0.028, 0.938) and is hidden from
            // 0.938 on; mShowThumb keeps visibility from being set again on every tick.
            if (!mShowThumb && percent >= 28/1000f && percent < 938 / 1000f)
            {
                mShowThumb = true;
                m_Thumb.Visibility = UIVisibility.SelfHitTestInvisible;
            }
            else if (mShowThumb && percent >= 938 / 1000f)
            {
                mShowThumb = false;
                m_Thumb.Visibility = UIVisibility.Hidden;
            }
            // Maps percent 0.028..0.938 linearly onto x 0..280, so a percent of 0.483 gives 0.455
            // / 0.91 * 280 = 140.
            m_Thumb.slotPosition = new Vector2((percent - (28.0f/1000f)) / (910.0f/1000f) * 280.0f, -0.65f);
        }

        public void StopTimer()
        {
            // Returns at once when no timer exists, so OnClose after the countdown has already
            // stopped the timer does nothing.
            if (m_Timer == null)
            {
                return;
            }
            m_Timer.Dispose();
            m_Timer.Tick = null;
            m_Timer = null;
        }
    }
}
