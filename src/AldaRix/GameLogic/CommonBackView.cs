/*
 * Draws a backdrop layer behind other windows in one of three modes: nothing, a blurred capture of
 * the screen, or a black panel. ShowNone, ShowBlur and ShowBlack record the mode and toggle the
 * two panels, and Refresh replays the recorded mode. mCaptured pairs each CaptureBlurBackground
 * with one ReleaseBlurBackground, whether the release comes from switching mode or from OnClose.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class CommonBackView : UIView
    {
        #region 公共变量
        public CommonBackModule mCommonBackModule;

        public CanvasPanel mBlurCanvasPanel;

        public TMImage mBlurImage;

        public CanvasPanel mBlackCanvasPanel;

        public BackgroundTypeEnum mBackgroundTypeEnum;

        /// <summary>
        /// True while a blur capture is held. It stops a second capture and stops releasing one
        /// that was never taken.
        /// </summary>
        public bool mCaptured = false;

        #endregion

        #region 界面基本函数
        protected internal override void OnOpen(params object[] parameters)
        {
            mCommonBackModule = AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<CommonBackModule>();

            mMainWindow = LoadUI(GetUIPath(), false);

            mBlurCanvasPanel = mMainWindow.GetWidgetByName("BlurCanvasPanel") as PELLAREX.CanvasPanel;
            mBlurImage = mMainWindow.GetWidgetByName("TMImage_Blur") as PELLAREX.TMImage;
            mBlackCanvasPanel = mMainWindow.GetWidgetByName("BlackCanvasPanel") as PELLAREX.CanvasPanel;

            // Reset on each open, since OnClose has already released any earlier capture.
            mCaptured = false;
            AddToViewport();
        }

        public override System.String GetUIPath()
        {
            return "/Game/UI/CommonUI/CommonBackUI";
        }

        // 关闭前，先释放模糊效果
        protected override void OnClose()
        {
            if (mCaptured)
                mBlurImage.ReleaseBlurBackground();
            mCaptured = false;
        }
        #endregion

        #region 公共函数
        public void SetVisibility(UIVisibility visibility)
        {
            if (mMainWindow != null)
            {
                mMainWindow.Visibility = visibility;
            }
        }

        public void SetBlurVisibility(UIVisibility visibility)
        {
            if (mBlurCanvasPanel != null)
            {
                mBlurCanvasPanel.Visibility = visibility;
            }

        }

        /// <summary>
        /// Does nothing while a capture is held, so calling ShowBlur or Refresh again in blur mode
        /// keeps the existing image rather than taking a new one.
        /// </summary>
        public void CaptureBlurBackground()
        {
            if (mBlurImage != null && !mCaptured)
            {
                mCaptured = true;
                mBlurImage.CaptureBlurBackground();
            }
        }

        public void SetBlackVisibility(UIVisibility visibility)
        {
            if (mBlackCanvasPanel != null)
            {
                mBlackCanvasPanel.Visibility = visibility;
            }
        }

        public void ShowNone()
        {
            mBackgroundTypeEnum = BackgroundTypeEnum.none;

            SetBlurVisibility(UIVisibility.Hidden);

            SetBlackVisibility(UIVisibility.Hidden);

            // Leaving blur mode frees the capture so a later ShowBlur takes a fresh one.
            if (mCaptured)
            {
                mBlurImage.ReleaseBlurBackground();
                mCaptured = false;
            }
        }

        public void ShowBlur()
        {
            mBackgroundTypeEnum = BackgroundTypeEnum.blur;

            SetBlurVisibility(UIVisibility.SelfHitTestInvisible);

            SetBlackVisibility(UIVisibility.Hidden);

            CaptureBlurBackground();
        }

        public void ShowBlack()
        {
            mBackgroundTypeEnum = BackgroundTypeEnum.black;

            SetBlurVisibility(UIVisibility.Hidden);

            SetBlackVisibility(UIVisibility.SelfHitTestInvisible);

            if (mCaptured)
            {
                mBlurImage.ReleaseBlurBackground();
                mCaptured = false;
            }
        }

        /// <summary>  
        /// 重新刷新方法
        /// 
        /// 有其他界面弹出 该界面变成最上层界面
        /// </summary>  
        public void Refresh()
        {
            // Only the modes none, blur and black are handled. For blur this shows the panel again
            // without recapturing while mCaptured is set.
            if (mBackgroundTypeEnum == BackgroundTypeEnum.none)
                ShowNone();
            else if (mBackgroundTypeEnum == BackgroundTypeEnum.blur)
                ShowBlur();
            else if (mBackgroundTypeEnum == BackgroundTypeEnum.black)
                ShowBlack();
        }

        #endregion
    }
}
