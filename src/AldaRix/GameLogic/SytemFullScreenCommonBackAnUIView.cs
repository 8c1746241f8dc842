/*
 * Shows a full-screen transition overlay, marked as a system UI. It closes itself after 0.2 s and
 * then runs a stored callback. ShowUI opens it with the source view config's openUIAnName as the
 * prefab path and sets the callback once loading finishes. An empty path falls back to a default
 * prefab.
 */
using AldaRix.GameFramework;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class SytemFullScreenCommonBackAnUIView : UIView
    {
        public System.Action onAnPlayFinishEvent;

        protected internal override void OnOpen(params object[] parameters)
        {
            string mURL = string.Empty;
            if (parameters != null && parameters.Length >= 1)
            {
                mURL = (string)parameters[0];
            }

            if (string.IsNullOrEmpty(mURL))
            {
                mURL = "/Game/UI/CommonUI/CommonQuanPingUI";
            }

            mMainWindow = LoadUI(mURL);
            // Sets the system-UI flag before AddToViewport, so the flag is already set when the
            // view is added.
            mIsSystemUIHandle = true;
            AddToViewport();
            // Unlike the dialog overlay, there is no null check here; Global.SafeRunAction
            // receives the callback even if it was never assigned.
            UIHelper.DelayInvoke(0.2f, (a, b) =>
            {
                CloseWindow();
                Global.SafeRunAction(onAnPlayFinishEvent);
            });
        }

        protected override void OnClose()
        {
            base.OnClose();
        }

        #region 系统类Api

        /// <summary>
        /// A source view with no config returns silently, so no overlay opens and onLoadedFinish is
        /// never called.
        /// </summary>
        public static void ShowUI(int fromeUIViewId, System.Action onLoadedFinish)
        {
            UIViewConfig mUiViewConfig = UIViewManager.Instance.Factory.GetViewConfig(fromeUIViewId);
            if (mUiViewConfig == null) 
            {
                return;
            }

            System.Action<UIView> mOnloadedFinish = (view) =>
                {
                    var mDialogCommonBackAnUIView = view as SytemFullScreenCommonBackAnUIView;
                    // Assumes the loaded view is this type; if it were not, the "as" cast gives
                    // null and this assignment throws.
                    mDialogCommonBackAnUIView.onAnPlayFinishEvent = onLoadedFinish;
                };
            UIViewManager.Instance.SafeOpenWindow(UIViewID.SytemFullScreenCommonBackAn, mOnloadedFinish, true,
                                                  mUiViewConfig.openUIAnName);
        }

        public static void CloseUI()
        {
            UIViewManager.Instance.CloseWindow(UIViewID.SytemFullScreenCommonBackAn);
        }

        #endregion
    }
}
