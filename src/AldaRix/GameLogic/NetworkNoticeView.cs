/*
 * Shows a network notice window that closes itself once a millisecond deadline passes, or stays up
 * when the deadline is not positive. Show and ShowNotAutoClose either update the window already
 * registered under NetworkNotice or open it and set the deadline in the open callback. Hide closes
 * it through the view manager.
 */
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;
namespace AldaRix.GameLogic
{
    public class NetworkNoticeView : UIView
    {
        public const int SHOW_MAX_TIME = 20;

        /// <summary>
        /// Absolute Time.milliseconds deadline; zero, or a negative value such as the -1 set by
        /// ShowNotAutoClose, turns off auto close in OnUpdate.
        /// </summary>
        public int autoCloseTimeMill = 0;

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath());
            if (mMainWindow != null)
            {
                AddToViewport();
            }
        }

        public override string GetUIPath()
        {
            return "/Game/UI/CommonUI/ReconnectionAndLoad";
        }

        protected override void OnUpdate()
        {
            if (autoCloseTimeMill > 0 && Time.milliseconds >= autoCloseTimeMill)
            {
                CloseWindow();
            }
        }

        public static void Show(int time = 0)
        {
            NetworkNoticeView view = null;
            var tmpView = UIViewManager.Instance.GetView(UIViewID.NetworkNotice);
            if (tmpView != null)
            {
                view = tmpView as NetworkNoticeView;
                // time is in milliseconds and a non-positive time falls back to 20000 ms, so at
                // Time.milliseconds 5000, Show() gives 25000 and Show(3000) gives 8000.
                view.autoCloseTimeMill = Time.milliseconds + ((time > 0) ? time : SHOW_MAX_TIME * 1000);
            }
            else
            {
                UIViewManager.Instance.SafeOpenWindow(UIViewID.NetworkNotice, (v) =>
                {
                    view = v as NetworkNoticeView;
                    view.autoCloseTimeMill = Time.milliseconds + ((time > 0) ? time : SHOW_MAX_TIME * 1000);
                }, true);
            }
        }
        /// <summary>
        /// 显示提示且不自动关闭
        /// </summary>
        public static void ShowNotAutoClose()
        {
            NetworkNoticeView view = null;
            var tmpView = UIViewManager.Instance.GetView(UIViewID.NetworkNotice);
            if (tmpView != null)
            {
                view = tmpView as NetworkNoticeView;
                // -1 fails the positive check in OnUpdate, so the notice stays up until Hide.
                view.autoCloseTimeMill = -1;
            }
            else
            {
                UIViewManager.Instance.SafeOpenWindow(UIViewID.NetworkNotice, (v) =>
                {
                    view = v as NetworkNoticeView;
                    view.autoCloseTimeMill = -1;
                }, true);
            }
        }
        public static void Hide()
        {
            UIViewManager.Instance.CloseWindow(UIViewID.NetworkNotice);
        }

        public override bool OnHandleAndroidBackBtnClicked()
        {
            return true;
        }
    }
}
