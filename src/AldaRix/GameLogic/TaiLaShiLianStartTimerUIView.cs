/*
 * Shows a start countdown in a rich-text block, ticking once per second until it reaches zero,
 * then fades the panel out over one second and closes. The end timestamp comes from the first open
 * parameter or later from the update event, and Init turns it into whole seconds remaining.
 * OnUpdate advances the tick against the startup clock and then drives the fade. A reconnect event
 * closes the view at once.
 */
using AldaRix.GameData;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class TaiLaShiLianStartTimerUIView : UIView
    {

        /// <summary>
        /// Millisecond time at which the fade ends; 0 means no fade is running.
        /// </summary>
        public int AlphaEndTime = 0;
        public CanvasPanel Panel;
        public TMTextBlock TMText;
        public TMImage mTMImage_195;
        public CanvasPanel CanvasPanel_LianZhan;
		public RichTextBlock m_RichTextBlock_TaiLa;
		
        public bool isUpdate;
        /// <summary>
        /// Absolute end time on the Global.GetCorrectLocalTime clock, in milliseconds, since Init
        /// divides the difference by 1000.
        /// </summary>
        public long timerEndTime = 0;
        public int remainTime;
        /// <summary>
        /// Startup-clock second of the last tick; it is advanced by exactly 1 per tick so rounding
        /// does not build up.
        /// </summary>
        public long startFrameTime;

        public bool isTimer;

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/FuBen/ZhanDouTiShi", true,false);
            AddToViewport();

            Panel = mMainWindow.GetWidgetByName("Panel") as CanvasPanel;
            CanvasPanel infPanel = mMainWindow.GetWidgetByName("InfPanel") as CanvasPanel;
            infPanel.SetVisibility(true, false, false);
            mTMImage_195 = mMainWindow.GetWidgetByName("TMImage_195") as TMImage;
            mTMImage_195.SetVisibility(true,false,false);
            HorizontalBox HorizontalBox_517 = mMainWindow.GetWidgetByName("HorizontalBox_517") as HorizontalBox;
            HorizontalBox_517.SetVisibility(false,false,false);
            TMText = mMainWindow.GetWidgetByName("TMText_text") as TMTextBlock;
            TMText.SetVisibility(false,false,false);
            // The unboxing cast needs a boxed long; the same holds for the event parameter.
            if (parameters != null && parameters.Length > 0)
            {
                timerEndTime = (long)parameters[0];
            }

            CanvasPanel_LianZhan = mMainWindow.GetWidgetByName("CanvasPanel_LianZhan") as CanvasPanel;
            CanvasPanel_LianZhan.SetVisibility(false, false, false);
            HorizontalBox HorizontalBox_371 = mMainWindow.GetWidgetByName("HorizontalBox_137") as HorizontalBox;
            HorizontalBox_371.SetVisibility(true, false, false);
            m_RichTextBlock_TaiLa = mMainWindow.GetWidgetByName("RichTextBlock_TaiLa") as RichTextBlock;
            m_RichTextBlock_TaiLa.SetVisibility(true, false, false);
            AlphaEndTime = 0;
            Panel.renderOpacity = 1f;
			isTimer = true;
			
            RegisterUIEvent(EventType.TaiLaShiLianStartTimerUpdateUI, OnTaiLaShiLianStartTimerUpdateUIEvent);
            RegisterUIEvent(EventType.TaiLaShiLianOnReconnect, OnTaiLaShiLianOnReconnectUIEvent);
        }
		
       
        public void OnTaiLaShiLianStartTimerUpdateUIEvent(EventObject obj)
        {
            DefaultEventObject eventObj = obj as DefaultEventObject;
            if (eventObj != null)
            {
                if (eventObj.Param != null && eventObj.Param.Length > 0)
                {
                    timerEndTime =(long) eventObj.Param[0];
                    Init();
                
                }
            }
        }
		
		 public void OnTaiLaShiLianOnReconnectUIEvent(EventObject obj)
        {
            CloseWindow();
        }

        /// <summary>
        /// Ticking is enabled only when an end time is set. For example, an end 65,400 ms ahead
        /// gives remainTime 65. With no end time, the previous remainTime is shown unchanged.
        /// </summary>
        public void Init()
        {
            isUpdate = timerEndTime > 0;
            if (timerEndTime > 0)
            {
                startFrameTime = ZalbeRia.Time.secondSinceStartup;
                remainTime = (int)((timerEndTime - Global.GetCorrectLocalTime()) / 1000);
            }
            OnOneSecond();
        }
        /// <summary>
        /// Init runs on every show, so a reopened view recomputes from the stored end time.
        /// </summary>
        protected override void OnVisible()
        {
            base.OnVisible();
            Init();
        }
        public void OnOneSecond()
        {
            // An end time already in the past gives a negative remainTime, which is shown as 0.
            if (remainTime < 0)
            {
                remainTime = 0;
            }


			if (m_RichTextBlock_TaiLa != null)
			{
				m_RichTextBlock_TaiLa.text = string.Format(Global.GetLang("STR_101720"), UIHelper.FormatDHMS(remainTime, "-"));
			}
        }
        protected override void OnUpdate()
        {
            base.OnUpdate();
			if (!isUpdate)
				return;
            if (isTimer==true)
            {
                // Only one tick happens per frame, so after a long stall the count catches up over
                // several frames.
                if (ZalbeRia.Time.secondSinceStartup - startFrameTime >= 1)
                {
                    startFrameTime += 1;
                    remainTime--;
                    OnOneSecond();
					
					 // Reaching 0 stops ticking and starts a 1,000 ms fade.
					 if (remainTime <= 0)
            {
                isTimer = false;
               AlphaEndTime = ZalbeRia.Time.milliseconds + 1000;
            }
                 
                }                             
            }
            else
            {
                if (AlphaEndTime > 0)
                {
                    // Opacity drops linearly from 1 to 0; for example, 400 ms left gives 0.4.
                    float alpha = (AlphaEndTime - ZalbeRia.Time.milliseconds) / 1000f;
                    if (alpha <= 0)
                    {
                        // When the fade ends, updates stop and the view closes itself.
                        isUpdate = false;
						AlphaEndTime = 0;
                      CloseWindow();
                        return;
                    }
                    Panel.renderOpacity = alpha;
                }

            }


        }

        protected override void OnClose()
        {
            base.OnClose();
			isUpdate = false;
        }


    }
}
