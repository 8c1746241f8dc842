/*
 * Shows a short transition overlay that closes itself after 0.33 s and then runs a stored
 * callback. ShowUI looks up the source view's config, opens this view with that config's
 * openUIAnName as the prefab path, and sets the callback in the load-finished handler. An empty
 * path falls back to a default prefab.
 */
using AldaRix.GameFramework;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class DialogCommonBackAnUIView : UIView
    {
        public System.Action onAnPlayFinishEvent;

        protected internal override void OnOpen(params object[] parameters)
        {
            // An empty or missing path selects the default overlay prefab.
            string mURL = string.Empty;
            if (parameters != null && parameters.Length >= 1)
            {
                mURL = (string)parameters[0];
            }

            if (string.IsNullOrEmpty(mURL))
            {
                mURL = "/Game/UI/UIEffect/CommonWindows1";
            }

            mMainWindow = LoadUI(mURL);
            AddToViewport();
            // After 0.33 s the view closes first, then runs the callback; if no callback was
            // assigned by then, nothing runs.
            UIHelper.DelayInvoke(0.33f, (a, b) =>
            {
                CloseWindow();
                if (onAnPlayFinishEvent != null)
                    Global.SafeRunAction(onAnPlayFinishEvent);
            });
        }

        protected override void OnClose()
        {
            base.OnClose();
        }

        /// <summary>
        /// A source view with no config returns silently, so no overlay opens and onLoadedFinish is
        /// never called.
        /// </summary>
        public static void ShowUI(int formUIViewId, System.Action onLoadedFinish)
        {
            UIViewConfig mUiViewConfig = UIViewManager.Instance.Factory.GetViewConfig(formUIViewId);
            if (mUiViewConfig == null) 
            {
                return;
            }
            
            System.Action<UIView> mOnloadedFinish = (view) =>
                {
                    var mDialogCommonBackAnUIView = view as DialogCommonBackAnUIView;
                    // The opened view is assumed to be a DialogCommonBackAnUIView; if it were not,
                    // the "as" cast gives null and this assignment throws.
                    mDialogCommonBackAnUIView.onAnPlayFinishEvent = onLoadedFinish;
                };

            UIViewManager.Instance.SafeOpenWindow(UIViewID.DialogCommonBackAn, mOnloadedFinish, true, mUiViewConfig.openUIAnName);
        }

        public static void CloseUI()
        {
            UIViewManager.Instance.CloseWindow(UIViewID.DialogCommonBackAn);
        }
    }
}
