/*
 * Plays a three-second start countdown over the game view. OnOpen loads the layout, hides the
 * three digit images and the start image by scaling them to zero, keeps an optional Action from
 * the first parameter and arms a three-second timer. OnUpdate runs that timer down and ends it
 * early once the LoadingMap view is gone. When the timer reaches zero, Begin plays the countdown
 * animation and sound cues, fires the callback and closes the window.
 */
using System;
using ZalbeRia;
using PELLAREX;
using Server.Data;
using AldaRix.Audio;
using AldaRix.GameFramework;

/// <summary>
/// 倒计时界面
/// </summary>
namespace AldaRix.GameLogic
{
    public class CountDownView : UIView
    {
        private TMImage TMImage_Start;
        /// <summary>
        /// Null when no parameter was passed or when the first one is not an Action; in that case
        /// Begin schedules no callback.
        /// </summary>
        private Action ActionCallBack = null;

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(this.GetUIPath());

            AddToViewport();

            TMImage_Start = mMainWindow.GetWidgetByName("TMImage_Start") as TMImage;


            (mMainWindow.GetWidgetByName("TMImage_Num_1") as TMImage).scale = Vector2.zero;
            (mMainWindow.GetWidgetByName("TMImage_Num_2") as TMImage).scale = Vector2.zero;
            (mMainWindow.GetWidgetByName("TMImage_Num_3") as TMImage).scale = Vector2.zero;
            TMImage_Start.scale = Vector2.zero;
            if (parameters.Length>0)
            {
                ActionCallBack = parameters[0] as Action;
            }


            beginTime = 3;
        }

        public override string GetUIPath()
        {
            return "/Game/UI/CommonUI/CountDownView";
        }

        /// <summary>
        /// Seconds left before Begin. OnUpdate only acts while this is above zero, so Begin runs
        /// once, on the frame the value drops to zero or below.
        /// </summary>
        private float beginTime = 0;
        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (beginTime > 0)
            {
                beginTime -= Time.deltaTime;

                // Polls for the loading-map view only on every 20th frame. Once that view is not
                // found, the wait is zeroed, so Begin starts on that frame instead of after the
                // full three seconds.
                if (Time.frameCount % 20 == 0)
                {
                    var loadingmap = UIViewManager.Instance.GetView(UIViewID.LoadingMap);
                    if (loadingmap == null)
                    {
                        beginTime = 0f;
                    }
                }

                
                if (beginTime <= 0)
                {
                    Begin();
                }
            }
        }

        /// <summary>
        /// Timeline from this call: tick cues at 0, 1 and 2 s, the end cue at 3 s, the callback at
        /// 3.5 s and the window closing at 4 s.
        /// </summary>
        public void Begin()
        {
            mMainWindow.PlayUMGAnimationByName("CountDownAdmin");
            if (ActionCallBack != null)
            {
                UIHelper.DelayInvoke(3.5f, delegate{
                    ActionCallBack();
                }, false);
            }
            UIHelper.DelayInvoke(4, delegate
            {
                CloseWindow();
            }
            , false);

            TMAudioManager.PlayCue2D("UI_Countdown_Horse", 1f);
            UIHelper.DelayInvoke(1f, delegate { TMAudioManager.PlayCue2D("UI_Countdown_Horse", 1f); }, false);
            UIHelper.DelayInvoke(2f, delegate { TMAudioManager.PlayCue2D("UI_Countdown_Horse", 1f); }, false);
            UIHelper.DelayInvoke(3, delegate { TMAudioManager.PlayCue2D("UI_Countdown_End", 1f); }, false);
        }
    }
}
