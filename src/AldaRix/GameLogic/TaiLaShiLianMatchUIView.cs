/*
 * Displays the matchmaking-in-progress window, with a running elapsed-time counter and a leave
 * button that asks the module to end matching. The match start time comes from the open parameters
 * or from a later update event. Init converts it to whole elapsed seconds, and OnUpdate advances
 * that count once per second of frame time. A reconnect event closes the window.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 匹配中状态
    /// </summary>
    public class TaiLaShiLianMatchUIView : UIView
	{
		public TaiLaShiLianModule module;
        public TMButton m_TMButton_Leave;
        public TMTextBlock m_Text_TimeTic;
        public TMTextBlock m_TMTextBlockName;
        public long matchStartTime;
        public bool isUpdate = false;
        public int mUseTime;
        public long startFrameTime;

        protected internal override void OnOpen(params object[] parameters)
		{
			mMainWindow = LoadUI("/Game/UI/TaiLa/PiPeiZhong", true);
			AddToViewport();

			module = TaiLaShiLianModule.Instance;
			m_TMTextBlockName = mMainWindow.GetWidgetByName("TMTextBlock_161") as TMTextBlock;
			m_TMTextBlockName.text = string.Format(Global.GetLang("MatchingTips"), SettingMapVO.GetMapName(MapGameMode.TaiLaShiLian));
			m_TMButton_Leave = mMainWindow.GetWidgetByName("TMButton_Leave") as TMButton;
			m_TMButton_Leave.OnClick = () => {
				module.RequestEndMatch();
			};
			m_Text_TimeTic = mMainWindow.GetWidgetByName("TMTextBlock_159") as TMTextBlock;
			m_Text_TimeTic.text = string.Empty;

			if (parameters != null && parameters.Length > 0)
			{
                // parameters[0] must be a boxed long; unboxing any other numeric type throws
                // InvalidCastException.
                matchStartTime = (long)(parameters[0]);
			}

			//监听消息
			RegisterUIEvent(EventType.TaiLaShiLianMatchUpdateUI, OnTaiLaShiLianMatchUpdateUIEvent);
			RegisterUIEvent(EventType.TaiLaShiLianOnReconnect, OnTaiLaShiLianOnReconnectUIEvent);
		}

		public void OnTaiLaShiLianMatchUpdateUIEvent(EventObject obj)
		{
			DefaultEventObject e = obj as DefaultEventObject;
			if (e != null)
			{
				if (e.Param != null && e.Param.Length > 0)
				{
					matchStartTime = (long)(e.Param[0]);
					Init();
				}
			}
		}

        public void OnTaiLaShiLianOnReconnectUIEvent(EventObject obj)
        {
            CloseWindow();
        }

        protected override void OnVisible()
        {
            base.OnVisible();
            Init();
        }

        public void Init()
        {
            // The counter only ticks for a positive start time, though OnOneSecond still writes
            // the text once.
            isUpdate = matchStartTime > 0;

            startFrameTime = Time.secondSinceStartup;
            // Both times are treated as milliseconds and the result is truncated. For example, a
            // start of 1,000,000 and a current time of 1,065,500 give 65,500 / 1000 = 65 seconds.
            mUseTime = (int)((Global.GetCorrectLocalTime() - matchStartTime) / 1000);
            OnOneSecond();
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (isUpdate == false)
            {
                return;
            }

            // startFrameTime advances by exactly one second per tick instead of being reset to the
            // current time, so the counter keeps pace with the clock. After a long frame it
            // catches up by one second per frame.
            if (Time.secondSinceStartup - startFrameTime >= 1)
            {
                startFrameTime++;
                mUseTime++;
                OnOneSecond();
            }
        }

        public void OnOneSecond()
        {
            if (m_Text_TimeTic != null)
            {
                m_Text_TimeTic.text = UIHelper.FormatSecsMS(mUseTime, "-");
            }
        }

        protected override void OnClose()
		{
			base.OnClose();
			module = null;
		}

	}
}
