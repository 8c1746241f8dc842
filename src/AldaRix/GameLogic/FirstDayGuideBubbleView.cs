/*
 * Shows a guide bubble with two lines of text. It closes on a click on the bubble, on any
 * AnyClickScreenGame event, or when a delay read from config runs out. OnClose disposes the
 * pending timer so it cannot fire after the window is gone. It then resets the first-day guide
 * task state through TaskModule.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
/*
**@brief: 界面内容介绍

这个界面会提示玩家第一天玩怎么去做作战功能，杀怪，世界BOSS等等
*/
namespace AldaRix.GameLogic
{
    public class FirstDayGuideBubbleView : UIView
    {
        private DispatcherTimer dispatcherTimer;
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();
            TMImage guideBubble = mMainWindow.GetWidgetByName("TMImage_Bubbles_BG") as TMImage;
            RichTextBlock content = mMainWindow.GetWidgetByName("Content") as RichTextBlock;

            guideBubble.OnClick = (Widget s) =>
            {
                CloseWindow();
            };

            // The text is replaced only when at least two parameters arrive; with fewer the
            // prefab's text stays and a single parameter is ignored.
            if (parameters.Length > 1)
            {
                string firstContent = parameters[0].ToString();
                string secondContent = parameters[1].ToString();
                content.text = firstContent + System.Environment.NewLine + secondContent;
            }
            
            //关闭动作监听
            int closeTime = UnifiedConfig.SpecialPara.GetIntData("FirstDayViewCloseTime");

            // The timer is kept so OnClose can dispose it when another trigger closes the window
            // first.
            dispatcherTimer = UIHelper.DelayInvoke(closeTime, (s, e) => 
            {
                CloseWindow();
            }, false);

            RegisterUIEvent(EventType.AnyClickScreenGame, OnAnyClickScreenGameEvent);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/CommonUI/BubbleYinDao";
        }

        protected override void OnClose()
        {
            if (this.dispatcherTimer != null)
            {
                this.dispatcherTimer.Dispose();
                this.dispatcherTimer = null;
            }

            // Runs on every close path: bubble click, screen click or timeout.
            TaskModule.Instance.ResetFirstDayGuideTaskState();

            base.OnClose();
        }

        public void OnAnyClickScreenGameEvent(EventObject eventObject)
        {
            CloseWindow();
        }
    }
}
