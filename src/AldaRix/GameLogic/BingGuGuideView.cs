/*
 * Shows a guide window and runs one of three timed animation chains on it, each ending with the
 * close button made visible. OnOpen loads the layout, adds it to the viewport and finds the
 * button, whose starting visibility comes from an optional bool first parameter. Clicking the
 * button closes the window through the view manager. A caller then invokes PlayFullGuide,
 * PlayFlyGuide or PlayBoxGuide. Each of these uses mMainWindow directly, so OnOpen must have run
 * first. Their steps are chained with UIHelper.DelayInvoke on animation durations, and each
 * callback checks mMainWindow or mButton for null before using it.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 冰咕引导界面
    /// </summary>
    public class BingGuGuideView : UIView
    {

        /// <summary>
        /// Hidden or shown at open. The guide chains make it visible once their main animation has
        /// run its full length.
        /// </summary>
        TMButton mButton;

        protected internal override void OnOpen(params object[] paras)
        {
            // Stays hidden when no parameter is passed. When one is passed, it must be a boxed
            // bool, because the cast unboxes it.
            bool VisibilityFlag = false;
            if (paras.Length > 0) 
            {
                VisibilityFlag = (bool)paras[0];
            }
            mMainWindow = LoadUI("/Game/UI/TianShi/BingGuYinDao/BingGuYinDao");
            this.AddToViewport();
            mButton = mMainWindow.GetWidgetByName("TMButton_61") as TMButton;
            mButton.SetVisibility(VisibilityFlag, false, true);
            // Closes this window through the view manager using the view's ID, not through a
            // direct reference.
            mButton.OnClick = () =>
            {
                UIViewManager.Instance.CloseWindow(UIViewID.BingGuGuide);
            };
        }

        //放置道具到冰咕上,播放完此引导
        public void PlayFullGuide() 
        {
            //点击引导界面
            mMainWindow.PlayUMGAnimationByName("EnterAnim", 0, 1, 0, 1, false);
            // The enter animation's length is used as the delay, so the second animation starts
            // only after the first has finished.
            float time = mMainWindow.GetUMGAnimationDurationByName("EnterAnim");
            UIHelper.DelayInvoke(time, (object o, System.EventArgs ee) =>
            {
                if (mMainWindow == null)
                    return;
                //播放放置引导界面
                mMainWindow.PlayUMGAnimationByName("JiaoCheng", 0, 1, 0, 1, false);
                float time2 = mMainWindow.GetUMGAnimationDurationByName("JiaoCheng");             
                // This is a fixed 9.4 second delay counted from the start of the second animation,
                // not from its duration. When it ends, an animation plays on a child prefab
                // widget, if that widget is found.
                UIHelper.DelayInvoke(9.4f, (object oo, System.EventArgs eee) =>
                {
                    if (mMainWindow == null)
                        return;
                    PrefabWidget Guide2 = mMainWindow.GetWidgetByName("TianShi_BaoXiangItem_C_1") as PrefabWidget;
                    if (Guide2 != null)
                    {
                        Guide2.PlayUMGAnimationByName("Lan_JihuoAnimation", 0, 1, 0, 1, false);
                    }
                }, false);
                //播放完后设置关闭按钮可操作
                UIHelper.DelayInvoke(time2, (object oo, System.EventArgs eee) =>
                {
                    // Fires once the second animation's own duration has passed, independently of
                    // the 9.4 second timer. The button becomes clickable only at this point.
                    if (mButton == null)
                        return;
                    mButton.Visibility = UIVisibility.Visible;
                }, false);

            }, false);

        
        }

        //飞行道具放入背包引导,播放此引导
        public void PlayFlyGuide() 
        {
            //点击引导界面
            mMainWindow.PlayUMGAnimationByName("EnterAnim", 0, 1, 0, 1, false);
            float time = mMainWindow.GetUMGAnimationDurationByName("EnterAnim");
            // Uses the same two-step chain as PlayFullGuide, but with a different second animation
            // and no child widget animation.
            UIHelper.DelayInvoke(time, (object o, System.EventArgs ee) =>
            {
                if (mMainWindow == null)
                {
                    return;
                }
                else
                {
                    //播放放置引导界面
                    mMainWindow.PlayUMGAnimationByName("JiaoCheng_1", 0, 1, 0, 1, false);
                    float time2 = mMainWindow.GetUMGAnimationDurationByName("JiaoCheng_1");
                    //播放完后设置关闭按钮可操作
                    UIHelper.DelayInvoke(time2, (object oo, System.EventArgs eee) =>
                    {
                        if (mButton == null)
                            return;
                        mButton.Visibility = UIVisibility.Visible;
                    }, false);
                }
            }, false);
           
        }

        //天使宝箱道具放入背包引导,播放此引导
        public void PlayBoxGuide() 
        {

            //播放放置引导界面
            mMainWindow.PlayUMGAnimationByName("JiaoCheng_2", 0, 1, 0, 1, false);
            float time2 = mMainWindow.GetUMGAnimationDurationByName("JiaoCheng_2");
            // Unlike the other two chains, this one skips the enter animation and starts at once.
            // The child widget animation fires after a fixed 2 seconds.
            UIHelper.DelayInvoke(2.0f, (object oo, System.EventArgs eee) =>
            {
                if (mMainWindow == null)
                    return;
                PrefabWidget Guide2 = mMainWindow.GetWidgetByName("TianShi_BaoXiangItem_C_1") as PrefabWidget;
                if (Guide2 != null)
                {
                    Guide2.PlayUMGAnimationByName("Lan_JihuoAnimation", 0, 1, 0, 1, false);
                }
            }, false);

            // The close button appears when the animation's duration has passed, separately from
            // the 2 second timer.
            UIHelper.DelayInvoke(time2, (object oo, System.EventArgs eee) =>
            {
                if (mButton == null)
                    return;
                mButton.Visibility = UIVisibility.Visible;

            }, false);

        }
    }
}
