/*
 * Drives a weather overlay made of six panels: sun, night, cloud, rain, snow and storm. The
 * constructor loads the default Weather_Effect prefab when none is given, and InitComponent starts
 * with only the sun visible. ChangeToNight sets the sun or night panel directly and stores a flag.
 * OnWeatherChangeEvent reads that flag, together with the config for
 * EnvironmentMgr.LastActiveWeatherID, to choose the panels and replay the enter animation,
 * followed by a loop animation. One pending timer, enterTimer, links the enter animation to the
 * loop; both a new weather change and Destroy cancel it.
 */
using System;
using ZalbeRia;
using PELLAREX;
using AldaRix.Audio;
using AldaRix;
using AldaRix.GameFramework;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
	public class WeatherUIWidget
	{
        public PELLAREX.PrefabWidget widget;

        public CanvasPanel m_Sun_Effect;
        public CanvasPanel m_Night_Effect;
        public CanvasPanel m_Cloud_Effect;
        public CanvasPanel m_Rain_Effect;
        public CanvasPanel m_Snow_Effect;
        public CanvasPanel m_Storm_Effect;

        public DispatcherTimer enterTimer;
        /// <summary>
        /// Forces the night panel in OnWeatherChangeEvent only when the map scene UI class is
        /// ZhanMengLingDi. On other maps the configured period decides.
        /// </summary>
        bool SwitchToNight = false;

		public WeatherUIWidget (PrefabWidget widget)
		{
			if(widget == null)
			{
				widget = PrefabWidget.LoadUI("/Game/UI/UIEffect/Weather_Effect", true);
			}
			this.widget = widget;
			InitComponent();
		}

		public void InitComponent()
		{

			m_Sun_Effect = this.widget.GetWidgetByName("Sun_Effect") as CanvasPanel;
			m_Sun_Effect.SetVisibility(true);

			m_Night_Effect = this.widget.GetWidgetByName("Night_Effect") as CanvasPanel;
			m_Night_Effect.SetVisibility(false);
			m_Cloud_Effect = this.widget.GetWidgetByName("Cloud_Effect") as CanvasPanel;
			m_Cloud_Effect.SetVisibility(false);
			
			m_Rain_Effect = this.widget.GetWidgetByName("Rain_Effect") as CanvasPanel;
			m_Rain_Effect.SetVisibility(false);

			m_Snow_Effect = this.widget.GetWidgetByName("Snow_Effect") as CanvasPanel;
			m_Snow_Effect.SetVisibility(false);

			m_Storm_Effect = this.widget.GetWidgetByName("Storm_Effect") as CanvasPanel;
			m_Storm_Effect.SetVisibility(false);
		}

        /// <summary>
        /// Shows exactly one of the sun and night panels. The flag it stores also affects the next
        /// OnWeatherChangeEvent.
        /// </summary>
        public void ChangeToNight(bool toNight)
        {
            SwitchToNight = toNight;

            m_Sun_Effect.SetVisibility(!toNight);
            m_Night_Effect.SetVisibility(toNight);
        }

        // 环境切换 动画表现
        public void OnWeatherChangeEvent()
        {         
            // An unknown weather ID returns here without changing any panel, sound or animation.
            EnvSettingVO setting = ConfigVO<EnvSettingVO>.Instance.GetData(EnvironmentMgr.LastActiveWeatherID);
            if (setting == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(setting.ChangeSound) == false)
            {
                TMAudioManager.PlayCue2D(setting.ChangeSound);
            }

            EnvPeriod periodID = setting.Period;
            EnvWeather WeatherId = setting.WeatherID;//天气 

            if (this.SwitchToNight && AldaRix.GameCore.MapGameModeUtil.GetMapSceneUIClass(-1) == AldaRix.GameCore.MapGameMode.ZhanMengLingDi)
            {
                periodID = EnvPeriod.Night;
            }

            m_Sun_Effect.SetVisibility(false);
            m_Night_Effect.SetVisibility(false);

            // Any period other than Night, including values not listed, shows the sun panel.
            switch (periodID)
            {
                case EnvPeriod.Day:
                case EnvPeriod.Dawn:
                case EnvPeriod.Dust:
                default:
                    m_Sun_Effect.SetVisibility(true);
                    break;
                case EnvPeriod.Night:
                    m_Night_Effect.SetVisibility(true);
                    break;
            }

            m_Cloud_Effect.SetVisibility(false);
            m_Rain_Effect.SetVisibility(false);
            m_Snow_Effect.SetVisibility(false);
            m_Storm_Effect.SetVisibility(false);

            // Rain and snow are each drawn over the cloud layer. A sandstorm shows only the storm
            // panel, and Sunday or an unlisted value leaves all four weather panels hidden.
            switch (WeatherId)
            {
                case EnvWeather.Sunday:
                    break;
                case EnvWeather.Cloudy:
                    m_Cloud_Effect.SetVisibility(true);
                    break;
                case EnvWeather.Raining:
                    m_Cloud_Effect.SetVisibility(true);
                    m_Rain_Effect.SetVisibility(true);
                    break;
                case EnvWeather.Snowing:
                    m_Cloud_Effect.SetVisibility(true);
                    m_Snow_Effect.SetVisibility(true);
                    break;
                case EnvWeather.Sandstorm:
                    m_Storm_Effect.SetVisibility(true);
                    break;
            }   

            // Cancelling the earlier timer stops its callback from starting a loop animation over
            // the new enter animation.
            if (enterTimer != null)
            {
                enterTimer.Dispose();
                enterTimer.Tick = null;
                enterTimer = null;
            }

            string EnterAnimationName = "EnterAnimation";
            string LoopAnimationAnName = "LoopAnimation";
            string StormLoopAnimation = "StormLoopAnimation";

            widget.PrefabStopUMGAnimationByName(EnterAnimationName);
            widget.PrefabStopUMGAnimationByName(LoopAnimationAnName);
            widget.PrefabStopUMGAnimationByName(StormLoopAnimation);

            float duration = widget.GetUMGAnimationDurationByName(EnterAnimationName);
            widget.PlayUMGAnimationByName(EnterAnimationName, 0.0f, 1, 0, 1.0f);

            // After the enter animation's length has passed, the loop for this weather starts:
            // StormLoopAnimation for a sandstorm and LoopAnimation otherwise. The callback clears
            // enterTimer first, so a later change or Destroy does not dispose an expired timer.
            enterTimer = UIHelper.DelayInvoke(duration, (object sender, EventArgs e) =>
            {
                enterTimer = null;
                if (WeatherId == EnvWeather.Sandstorm)
                {
                    widget.PlayUMGAnimationByName(StormLoopAnimation, 0.0f, 1, 0, 1.0f);
                }
                else
                {
                    widget.PlayUMGAnimationByName(LoopAnimationAnName, 0.0f, 1, 0, 1.0f);
                }
            });
        }

        /// <summary>
        /// Disposes any pending enter timer, so no loop animation starts after this call.
        /// </summary>
        public void Destroy()
        {
            this.widget = null;
            m_Sun_Effect = null;
            m_Night_Effect = null;
            m_Cloud_Effect = null;
            m_Rain_Effect = null;
            m_Snow_Effect = null;
            if (enterTimer != null)
            {
                enterTimer.Dispose();
                enterTimer.Tick = null;
                enterTimer = null;
            }
        }
	}
}
