/*
 * Places a looping guide effect over a target widget and closes itself after a given time. Open
 * goes through UIViewManager and then Play, which stores the target, replaces any running close
 * timer and resets a frame counter. OnUpdate, called each frame, spends two frames measuring the
 * target's centre in the loop panel's local space. On the third frame it moves the panel there and
 * may start a scale tween; after that it keeps the panel on that point and advances the tween
 * itself. Closing stops isRun and the timer.
 */
using System;
using AldaRix.GameFramework;
using ZalbeRia;
using Server.Data;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 目标对象大小，跟踪的一个特效
    /// </summary>
    public class UISelectWidgetEffectUIView : UIView
    {
        /// <summary>
        /// 循环特效容器
        /// </summary>
        public CanvasPanel mLoopPanel;

        /// <summary>
        /// 目标对象，新手中的对话框控件
        /// </summary>
        public Widget destWidget;
        /// <summary>
        /// 新的位置
        /// </summary>
        public Vector2 vtNewPos;
        /// <summary>
        /// 是否运行中
        /// </summary>
        public bool isRun = false;

        /// <summary>
        /// Frames since Play: 0 and 1 measure the position, 2 places the panel and may start the
        /// tween, 3 and later hold it in place.
        /// </summary>
        public int delayFrameIndex;
        public float playSecond;
        public bool isNeedTweenScale = false;
        /// <summary>
        /// Pending close timer. Play calls stopTimer first, so replaying replaces the earlier timer
        /// instead of adding a second one.
        /// </summary>
        public DispatcherTimer dispatcherTimer;
        /// <summary>
        /// Tween read back from the loop panel after it is started; OnUpdate calls its OnUpdate
        /// directly.
        /// </summary>
        public TweenScale tweenScale;

        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);
            mMainWindow = LoadUI(GetUIPath(), true, false);
            AddToViewport();
            InitComopent();
            InitUI();

        }

        public override string GetUIPath()
        {

            return "/Game/UI/UIEffect/GuideCircle_E";
        }

        public void InitComopent()
        {
            mLoopPanel = mMainWindow.GetWidgetByName("LoopPanel") as CanvasPanel;
            mLoopPanel.SetVisibility(true);
            // The effect is parked at (-1000, -1000) until OnUpdate's third frame moves it onto
            // the target.
            mLoopPanel.slotPosition = new Vector2(-1000, -1000);

        }

        public void InitUI()
        {

        }

        /// <summary>
        /// 开始播放，参数playSecond(播放时长)，isNeedTweenScale(是否缩放)
        /// </summary>
        public void Play(Widget destWidget, float playSecond, bool isNeedTweenScale)
        {
            // With no target, isRun stays false and no timer starts, so the effect stays parked
            // until the view is closed.
            if (destWidget == null)
            {
                Debug.LogError("destWidget == null:" + (destWidget == null));
                isRun = false;
                return;
            }

            this.destWidget = destWidget;
            isRun = true;
            delayFrameIndex = 0;
            this.playSecond = playSecond;
            this.isNeedTweenScale = isNeedTweenScale;
            stopTimer();
            // Closes the view playSecond seconds after Play.
            dispatcherTimer = UIHelper.DelayInvoke(playSecond, (object a, System.EventArgs b) =>
            {
                this.CloseWindow();
            }, false);
        }
        /// <summary>
        /// 关闭计时器
        /// </summary>
        public void stopTimer()
        {
            if (dispatcherTimer != null)
            {
                dispatcherTimer.Tick = null;
                dispatcherTimer.Dispose();
                dispatcherTimer = null;

            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (!isRun)
                return;
            // The target's centre, (0.5, 0.5), is converted to absolute space and then into the
            // loop panel's local space. Only the value from the second frame is kept.
            if (delayFrameIndex >= 0 && delayFrameIndex < 2)
            {
                var vtFromPos = destWidget.WidgetLocalSlotAbsolute(new Vector2(0.5f, 0.5f));
                var vtToPos = mLoopPanel.WidgetAbsoluteToLocalSlot(vtFromPos);
                vtNewPos = vtToPos;
                delayFrameIndex++;
                return;
            }
            if (delayFrameIndex == 2)
            {
                //第三帧画面
                delayFrameIndex++;
                mLoopPanel.slotPosition = vtNewPos;
                if (isNeedTweenScale)
                {
                    //有一个拉伸特效
                    var goWidgetSzie = 280f;
                    // Passes 1.5, the target's width divided by 280, and playSecond. For example,
                    // a 140-wide target gives 0.5.
                    Global.BeginPlayTweenScale(mLoopPanel, 1.5f, destWidget.slotSize.x / goWidgetSzie, playSecond, 0f);
                    //获取参数
                    this.tweenScale = Global.GetParams<TweenScale>(mLoopPanel);

                }
            }
            else
            {
                // The panel is re-pinned to the saved point every frame; vtNewPos is not
                // remeasured, so later moves of the target are not followed.
                mLoopPanel.slotPosition = vtNewPos;
                //执行
                if (tweenScale != null)
                    tweenScale.OnUpdate();

            }
        }
        /// <summary>
        /// 关窗口销毁计时器
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
            isRun = false;
            stopTimer();
        }

        /// <summary>
        /// Opens the effect view through UIViewManager and starts Play only if the opened view is
        /// this type.
        /// </summary>
        public static void Open(Widget destWidget, float playSecond, bool isNeedTweenScale)
        {
            UIViewManager.Instance.SafeOpenWindow(UIViewID.UISelectWidgetEffect, (view) =>
            {
                UISelectWidgetEffectUIView uiView = view as UISelectWidgetEffectUIView;
                if (uiView != null)
                    uiView.Play(destWidget, playSecond, isNeedTweenScale);
            }, true);
        }
    }
}
