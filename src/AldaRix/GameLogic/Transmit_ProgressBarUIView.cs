/*
 * Shows a countdown bar for a transmit. The duration and title key come from LoadingBarLogic.
 * OnOpen loads the widgets and fills the title, then starts a DispatcherTimer whose Tick lowers
 * the remaining time by the frame delta. Each tick updates the title and the bar's Alpha material
 * property. When the count reaches zero the timer stops, and the logic closes the bar and signals
 * that loading has ended.
 */
using System;
using System.Linq;
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;

namespace AldaRix.GameLogic
{
	public class Transmit_ProgressBarUIView : UIView
    {
        private LoadingBarLogic m_Logic;

		public DispatcherTimer m_Timer;
		public float m_TimeCount;

		public TMImage TMImage_JinDu;

		public RichTextBlock mTitle;
		public bool timeIsNeedUpdate;

        protected internal override void OnOpen(params object[] parameters)
        {
            m_Logic = ModuleManager.Instance.GetUILogic<LoadingBarLogic>();

            mMainWindow = LoadUI(GetUIPath(), true, false);
			AddToViewport ();
			mTitle = mMainWindow.GetWidgetByName("TextBlock_0") as RichTextBlock;
			TMImage_JinDu = mMainWindow.GetWidgetByName("TMImage_JinDu") as TMImage;
			// MaxTime replaces the 5 s default here, and the count starts full.
			m_TimeMax = m_Logic.MaxTime;
			m_TimeCount = m_TimeMax;
			if (m_Logic.LoadingTitle != null)
            {
				string title = Global.GetLang(m_Logic.LoadingTitle);
				// A title containing "{0}" is rebuilt every tick with the remaining whole seconds;
				// the cast truncates, so 2.7 s shows as 2.
				timeIsNeedUpdate = title.Contains("{0}");
				if (timeIsNeedUpdate)
                {
					mTitle.text = string.Format(title, Global.ToString_Region((int)m_TimeCount));
				}
                else
                {
					mTitle.text = title;
				}
            }
			StartTimer ();
        }

        public override string GetUIPath()
        {
            return "/Game/UI/CommonUI/Transmit_ProgressBar";
        }

        protected override void OnClose()
        {
			StopTimer ();
        }

		/// <summary>
		/// Any existing timer is disposed first, so a second call restarts the countdown logic
		/// without leaving two timers ticking.
		/// </summary>
		public void StartTimer()
        {
			if (m_Timer != null)
            {
				StopTimer();
				m_Timer = null;
			}

			if (m_Timer == null)
            {
				m_Timer = new DispatcherTimer("LoadingBar_Timer");
				m_Timer.Tick = new DispatcherTimerEventHandler(Tick);

				m_Timer.Start();
			}
		}

		public void Tick(object sender, EventArgs e)
        {
			
			// Time.deltaTime is subtracted, so the countdown follows frame time whatever the
			// timer's interval is. It is clamped at 0 so the title never shows a negative value.
			m_TimeCount -= Time.deltaTime;
			if (m_TimeCount < 0)
            {
				m_TimeCount = 0;
			}
			if (timeIsNeedUpdate)
			{
				mTitle.text = string.Format(Global.GetLang(m_Logic.LoadingTitle), Global.ToString_Region((int)m_TimeCount));
			}
			// At zero, the timer is stopped before the logic's close and end calls, so Tick can't
			// run again and call them twice.
			if (m_TimeCount <= 0)
            {
				m_TimeCount = 0;
				StopTimer();
				m_Logic.CloseLoadingBar();
				m_Logic.CallLoadingEnd();
			}
			// Fill fraction is elapsed over total time: with a MaxTime of 5 and 2 s left, Alpha is
			// 0.6.
			if (TMImage_JinDu != null)
				TMImage_JinDu.SetMaterialProperty("Alpha",1f - m_TimeCount / m_TimeMax);
		}

		public void StopTimer()
        {
			if (m_Timer == null)
            {
				return;
			}

			m_Timer.Dispose();
			m_Timer.Tick= null;
			m_Timer = null;
		}

		/// <summary>
		/// Default duration, used only until OnOpen copies MaxTime from the logic.
		/// </summary>
		public float m_TimeMax = 5.0f;
	}
}
