/*
 * Flies the FlyPanel widget in a straight line from a start point to an end point over a given
 * time, then runs a callback and closes the view. The static Open methods open the view through
 * UIViewManager and call Play on it. Play either takes two widgets, whose centres OnUpdate
 * measures during the first two updates, or takes ready positions and starts at once. OnUpdate
 * then moves the panel each frame by linear interpolation until the time is used up.
 */
using System;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameCore;
using Server;
using AldaRix.GameFramework;
namespace AldaRix.GameLogic
{
    /// <summary>
    /// 动态飞行特效UI
    /// </summary>
    public class UIFlyEffectUIView : UIView
    {
        public CanvasPanel m_FlyPanel;
        public Vector2 vtStartPos;
        public Vector2 vtEndPos;
        /// <summary>
        /// Flight length in milliseconds; Play multiplies its seconds argument by 1000.
        /// </summary>
        public float playMillSecond;
        public int startTime;
        public bool isRun;
        public Widget startWidget;
        public Widget endWidget;
        /// <summary>
        /// -1 in position mode skips measuring; in widget mode 0 and 1 are the two measuring
        /// updates, and from 2 the flight runs.
        /// </summary>
        public int delayFrameIndex;

        public Action actPlayFinish = null;

        protected internal override void OnOpen(params object[] parameters)
        {
            string filePath = "/Game/UI/UIEffect/FlyEffect";
            // Any first argument replaces the default prefab path and must be a string for the
            // cast.
            if (parameters != null && parameters.Length > 0)
                filePath = (string)parameters[0];

            mMainWindow = LoadUI(filePath, true);
            AddToViewport();
            InitComopent();
            InitUI();
        }

        public void InitComopent()
        {
            m_FlyPanel = mMainWindow.GetWidgetByName("FlyPanel") as CanvasPanel;
            // Kept hidden until _play places it at the start point, so it never shows at its
            // prefab position first.
            m_FlyPanel.SetVisibility(false);

        }

        public void InitUI()
        {
        }

        public void Play(Widget startWidget, Widget endWidget, float time, Action actPlayFinish)
        {
            // With either widget null it logs which one and leaves isRun false, so OnUpdate does
            // nothing.
            if (startWidget == null || endWidget == null)
            {
                Debug.LogError("startWidget == null:" + (startWidget == null));
                Debug.LogError("endWidget == null:" + (endWidget == null));
                isRun = false;
            }
            else
            {
                this.startWidget = startWidget;
                this.endWidget = endWidget;
                isRun = true;
                playMillSecond = time * 1000;
                delayFrameIndex = 0;
                this.actPlayFinish = actPlayFinish;
            }
        }

        /// <summary>
        /// Stores the endpoints, restarts the clock and shows the panel at the start point; both
        /// Play paths and the measuring step go through it.
        /// </summary>
        public void _play(Vector2 vtStartPos, Vector2 vtEndPos)
        {
            this.vtStartPos = vtStartPos;
            this.vtEndPos = vtEndPos;
            startTime = Time.milliseconds;
            m_FlyPanel.slotPosition = vtStartPos;
            m_FlyPanel.SetVisibility(true);
        }

        public void Play(Vector2 vtStartPos, Vector2 vtEndPos, float time, Action actPlayFinish)
        {
            _play(vtStartPos, vtEndPos);
            isRun = true;
            playMillSecond = time * 1000;
            // _play has already placed the panel, so -1 skips the widget-measuring branch.
            delayFrameIndex = -1;
            this.actPlayFinish = actPlayFinish;
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (!isRun)
                return;
            // Measures on two consecutive updates; each pass calls _play, which resets startTime,
            // so the flight time counts from the second measurement.
            if (delayFrameIndex >= 0 && delayFrameIndex < 2)
            {
                //1.延迟帧内处理startWidget和endWidget的位置
                Vector2 minPosWidgetSpace = startWidget.WidgetLocalSlotAbsolute(Vector2.zero);
                Vector2 maxPosWidgetSpace = startWidget.WidgetLocalSlotAbsolute(Vector2.one);
                Vector2 minPos = m_FlyPanel.WidgetAbsoluteToLocalSlot(minPosWidgetSpace);
                Vector2 maxPos = m_FlyPanel.WidgetAbsoluteToLocalSlot(maxPosWidgetSpace);
                // Centre is the midpoint of the two converted points, e.g. (100,40) and (300,80)
                // give (200,60).
                Vector2 startPos = minPos + (maxPos - minPos) / 2;

                minPosWidgetSpace = endWidget.WidgetLocalSlotAbsolute(Vector2.zero);
                maxPosWidgetSpace = endWidget.WidgetLocalSlotAbsolute(Vector2.one);
                minPos = m_FlyPanel.WidgetAbsoluteToLocalSlot(minPosWidgetSpace);
                maxPos = m_FlyPanel.WidgetAbsoluteToLocalSlot(maxPosWidgetSpace);
                Vector2 endPos = minPos + (maxPos - minPos) / 2;

                _play(startPos, endPos);
                delayFrameIndex++;
            }
            else
            {
                //2.进行播放的正常逻辑
                float lerpValue = (Time.milliseconds - startTime) / playMillSecond;
                // lerpValue is the fraction of the flight done, e.g. 250 ms into a 0.5 s flight
                // gives 250 / 500 = 0.5, placing the panel halfway; at 1 or more the callback runs
                // before the view closes.
                Vector2 endPos = Vector2.Lerp(vtStartPos, vtEndPos, lerpValue);
                m_FlyPanel.slotPosition = endPos;
                if (lerpValue >= 1)
                {
                    Global.SafeRunAction(actPlayFinish);
                    CloseWindow();
                }
            }
        }

        protected override void OnClose()
        {
            base.OnClose();
            // Stops OnUpdate from moving the panel after the view is closed.
            isRun = false;
        }

        /// <summary>
        /// 打开动态特效界面
        /// </summary>
        /// <param name="startWidget">流星开始界面</param>
        /// <param name="endWidget">流星结束界面</param>
        /// <param name="time">飞行时间(秒)</param>
        /// <param name="actPlayFinish">播放结束的回调函数</param>
        public static void Open(Widget startWidget, Widget endWidget, float time, Action actPlayFinish = null, bool isNeedShowSelectWidgetEffect = false, bool isNeedTweenScale = false)
        {
            // Play is called from the SafeOpenWindow callback; a view that is not a
            // UIFlyEffectUIView is ignored.
            UIViewManager.Instance.SafeOpenWindow(UIViewID.UIFlyEffect, (view) =>
            {
                UIFlyEffectUIView tempView = view as UIFlyEffectUIView;
                if (tempView != null)
                    tempView.Play(startWidget, endWidget, time, actPlayFinish);
            });
            // The select effect is opened right after the open request, on the end widget with the
            // same duration.
            if (isNeedShowSelectWidgetEffect)
            {
                UISelectWidgetEffectUIView.Open(endWidget, time, isNeedTweenScale);
            }
        }

        public static void Open(Vector2 vtStart, Vector2 vtEnd, float time, Action actPlayFinish = null)
        {
            UIViewManager.Instance.SafeOpenWindow(UIViewID.UIFlyEffect, (view) =>
            {
                UIFlyEffectUIView tempView = view as UIFlyEffectUIView;
                if (tempView != null)
                    tempView.Play(vtStart, vtEnd, time, actPlayFinish);
            });
        }


        /// <summary>
        /// 加载流星动效
        /// </summary>
        /// <param name="startWidget"></param>
        /// <param name="endWidget"></param>
        /// <param name="time"></param>
        /// <param name="actPlayFinish"></param>
        /// <param name="isNeedShowSelectWidgetEffect"></param>
        /// <param name="isNeedTweenScale"></param>
        public static void OpenStar(Widget startWidget, Widget endWidget, float time, Action actPlayFinish = null, bool isNeedShowSelectWidgetEffect = false, bool isNeedTweenScale = false)
        {
            // Same as the widget Open, but passes further SafeOpenWindow arguments ending in the
            // FlyEffect2 prefab path, and opens no select effect.
            UIViewManager.Instance.SafeOpenWindow(UIViewID.UIFlyEffect, (view) =>
            {
                UIFlyEffectUIView tempView = view as UIFlyEffectUIView;
                if (tempView != null)
                    tempView.Play(startWidget, endWidget, time, actPlayFinish);
            }, true, "/Game/UI/UIEffect/FlyEffect2");
        }
    }
}
