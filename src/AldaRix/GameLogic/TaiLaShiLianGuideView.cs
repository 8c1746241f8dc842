/*
 * A paged guide window of MAX_PAGE pages. OnOpen loads the prefab and wires the close button to
 * close the window by its view id. It wires the right and left buttons to step currentPageNum up
 * or down, then shows page 1. SetPageNum clamps the page, shows each arrow only where a
 * neighbouring page exists, stops all slide and page animations, and plays the slide for the
 * direction plus the target page's own animation. The Play*Guide methods chain UMG animations with
 * DelayInvoke timers, using each animation's duration as the delay so the close button appears
 * when the explanation ends.
 */
using System;
using AldaRix.GameData;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 泰拉之环引导界面 
    /// </summary>
    public class TaiLaShiLianGuideView : UIView
    {
        private TMButton mButton;

        //右按钮
        public TMButton mYouBtn;

        //左按钮
        public TMButton mZuoBtn;

        //总页数
        private const int MAX_PAGE = 4;

        //页数
        public int currentPageNum = 0;

        protected internal override void OnOpen(params object[] paras)
        {
            bool isFly = false;

            // When a first parameter is given it must be a bool, since the cast throws for any
            // other type.
            if (paras.Length > 0)
            {
                isFly = (bool)paras[0];
            }

            mMainWindow = LoadUI("/Game/UI/TaiLa/TaiLaYinDao", true, false);
            AddToViewport();

            mButton = mMainWindow.GetWidgetByName("TMButton_61") as TMButton;
            mButton.SetVisibility(true, false, true);
            mButton.OnClick = delegate()
            {
                UIViewManager.Instance.CloseWindow(UIViewID.TaiLaShiLianGuide);
            };

            mYouBtn = mMainWindow.GetWidgetByName("YouBtn") as TMButton;
            mYouBtn.OnClick = delegate()
            {
                // Steps forward one page; SetPageNum clamps, so going past MAX_PAGE stays on page
                // 4.
                SetPageNum(currentPageNum + 1, true);
            };

            mZuoBtn = mMainWindow.GetWidgetByName("ZuoBtn") as TMButton;
            mZuoBtn.OnClick = delegate()
            {
                // Steps back one page with the leftward slide; going below 1 clamps to page 1.
                SetPageNum(currentPageNum - 1, false);
            };

            //设置第一页
            SetPageNum(1, true);
        }

        //设置页数
        public void SetPageNum(int pageNum, bool isRight)
        {
            //如果页数不对则强制充值到第一页
            if (pageNum <= 0)
            {
                // Out-of-range pages are clamped, e.g. 0 becomes 1 and 5 becomes 4.
                pageNum = 1;
            }
            if (pageNum > MAX_PAGE)
            {
                pageNum = MAX_PAGE;
            }
            currentPageNum = pageNum;

            //显示左右按钮，因为左右按钮隐藏后在需要的时候重新显示会闪，所以强制新逻辑
            mZuoBtn.SetVisibility(pageNum > 1, false, true);
            // With four pages the left arrow shows on pages 2 to 4 and the right arrow on pages 1
            // to 3.
            mYouBtn.SetVisibility(pageNum < MAX_PAGE, false, true);

            // Stopping both slides and every page animation first means the previous page's
            // animation cannot keep running under the new one.
            mMainWindow.PrefabStopUMGAnimationByName("QieHuan_Zuo");
            mMainWindow.PrefabStopUMGAnimationByName("QieHuan_You");
            for (int i = 1; i <= MAX_PAGE; i++)
            {
                // Page animations are named YDAnim_1 to YDAnim_4, matching the clamped page
                // number.
                mMainWindow.PrefabStopUMGAnimationByName(string.Format("YDAnim_{0}", i));
            }

            string allAnimaName = "QieHuan_Zuo";
            if (isRight)
            {
                allAnimaName = "QieHuan_You";
            }
            // The slide direction follows isRight; opening uses the rightward slide for page 1.
            mMainWindow.PlayUMGAnimationByName(allAnimaName);

            mMainWindow.PlayUMGAnimationByName(string.Format("YDAnim_{0}", pageNum));
        }

        public void PlayFullGuide()
        {
        }

        public void PlayFlyGuide()
        {
            //首先播放入场动画
            mMainWindow.PlayUMGAnimationByName("EnterAnim");
            // The entry animation's length is the delay, so JiaoCheng_1 starts as EnterAnim ends.
            float duration = mMainWindow.GetUMGAnimationDurationByName("EnterAnim");
            UIHelper.DelayInvoke(duration, delegate(object o, EventArgs ee)
            {
                // The callback runs later, so it returns if mMainWindow is null by then.
                if (mMainWindow == null)
                    return;

                mMainWindow.PlayUMGAnimationByName("JiaoCheng_1");
                //播放完引导说明后，显示关闭按钮
                float duration2 = mMainWindow.GetUMGAnimationDurationByName("JiaoCheng_1");
                UIHelper.DelayInvoke(duration2, delegate(object oo, EventArgs eee)
                {
                    if (mButton == null)
                        return;
                    mButton.Visibility = UIVisibility.Visible;
                }, false);
            }, false);
        }

        public void PlayBoxGuide()
        {
            mMainWindow.PlayUMGAnimationByName("JiaoCheng_2");
            //播放完引导说明后，擦亮宝箱
            float duration = mMainWindow.GetUMGAnimationDurationByName("JiaoCheng_2");
            // The chest highlight uses a fixed delay of 2, unrelated to JiaoCheng_2's length. The
            // close button below waits for the full animation duration instead.
            UIHelper.DelayInvoke(2, delegate(object oo, EventArgs eee)
            {
                if (mMainWindow == null)
                    return;
                // When the chest widget is not found, the highlight is skipped.
                PrefabWidget ic = mMainWindow.GetWidgetByName("TianShi_BaoXiangItem_C_1") as PrefabWidget;
                if (ic != null)
                {
                    ic.PlayUMGAnimationByName("Lan_JihuoAnimation");
                }
            }, false);

            UIHelper.DelayInvoke(duration, delegate(object oo, EventArgs eee)
            {
                if (mButton == null)
                    return;
                mButton.Visibility = UIVisibility.Visible;
            }, false);
        }

        //播放关闭按钮显示的动画
        private void PlayCloseButtonGuide(object o, EventArgs ee)
        {

            // The same chain for the JiaoCheng animation. Its (object, EventArgs) signature
            // matches DelayInvoke's callback, so it can be passed directly as one.
            mMainWindow.PlayUMGAnimationByName("JiaoCheng");
            //播放完引导说明后，显示关闭按钮
            float duration = mMainWindow.GetUMGAnimationDurationByName("JiaoCheng");
            UIHelper.DelayInvoke(duration, delegate(object oo, EventArgs eee)
            {
                if (mButton == null)
                    return;
                mButton.Visibility = UIVisibility.Visible;
            }, false);
        }

    }
}
