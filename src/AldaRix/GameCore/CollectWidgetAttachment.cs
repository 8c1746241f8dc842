/*
 * Builds and drives the floating collection widget attached to a GameObject. The constructor loads
 * the CollectUI template, lifts it to the default height of 100, sets the title, prepares the
 * linear progress bar, hides the circular progress parts and hides the whole widget until Show is
 * called. Later calls update the text, progress, visibility and animation. SetHeightOffset moves
 * the widget by the difference from its current height because AddLocalOffset is applied relative
 * to the current offset.
 */
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameCore
{
    public class CollectWidgetAttachment
    {
        public TMWidgetComponent mWidgetComponent;
        public TMWidgetComponent Widget { get { return mWidgetComponent; } }

        public TMImage mTMImage_New;
        public CanvasPanel mChuTou_CanvasPanel;
        public Widget mCircleBakImg;
        public Widget mCircleBar;
        public ProgressBar mProgressBar;

        public float mDefaultHeight = 0;
        public float mHeightOffset = 0;
        public float mCurrentHeight = 0;

        public CollectWidgetAttachment(GameObject gameObject, string titleName, float percent)
        {
            mWidgetComponent = gameObject.AddComponent<TMWidgetComponent>();
            mWidgetComponent.LoadTemplate("UI/CommonUI/CollectUI.CollectUI");

            mDefaultHeight = 100;
            // mHeightOffset is still 0 here, so the starting height is 100, and mCurrentHeight
            // records it for later delta moves.
            mCurrentHeight = mDefaultHeight + mHeightOffset;
            mWidgetComponent.AddLocalOffset(0, 0, mCurrentHeight);
            mWidgetComponent.SetText("CollectName", titleName);
            mChuTou_CanvasPanel = mWidgetComponent.FindWidgetByName("CanvasPanel_CaiJi") as CanvasPanel;
            InitCaiJiProgressBar(percent);
            HideCircleUI();
            Hide();
        }

        /// <summary>
        /// Looks up the image and progress bar by name and keeps them for SetProgressBarPercent,
        /// which relies on progress_New having been found here.
        /// </summary>
        public void InitCaiJiProgressBar(float percent)
        {
            mTMImage_New = mWidgetComponent.FindWidgetByName("TMImage_New") as TMImage;
            mTMImage_New.Visibility = PELLAREX.UIVisibility.SelfHitTestInvisible;
            mProgressBar = mWidgetComponent.FindWidgetByName("progress_New") as ProgressBar;
            mProgressBar.Visibility = PELLAREX.UIVisibility.SelfHitTestInvisible;
            mProgressBar.SetValue(percent);

        }

        public void HideCircleUI()
        {
            // Each circular part is hidden only if the template contains it; a missing widget is
            // skipped.
            mCircleBakImg = mWidgetComponent.FindWidgetByName("TMImage_99");
            if (mCircleBakImg != null)
                mCircleBakImg.Visibility = PELLAREX.UIVisibility.Hidden;

            mCircleBar = mWidgetComponent.FindWidgetByName("CircleProcessBar");
            if(mCircleBar != null)
                mCircleBar.Visibility = PELLAREX.UIVisibility.Hidden;
        }

        public void SetText(string text)
        {
            if (mWidgetComponent)
            {
                mWidgetComponent.SetText("CollectName", text);
            }
        }

        public void Hide()
        {
            if (mWidgetComponent)
                mWidgetComponent.SetVisible(false);
        }

        public void Show()
        {
            if (mWidgetComponent)
                mWidgetComponent.SetVisible(true);
        }

        public void SetProgressBarPercent(float percent)
        {
            mProgressBar.SetValue(percent);
        }

        /// <summary>
        /// Works in deltas. With default 100 and current 100, a new offset of 20 gives curHeight
        /// 120 and moves the widget up by 20; a later offset of 5 moves it by -15. Passing the same
        /// offset again returns early without moving the widget.
        /// </summary>
        public void SetHeightOffset(float height)
        {
            if (mHeightOffset == height)
                return;
            mHeightOffset = height;
            float curHeight = mDefaultHeight + mHeightOffset;
            float addHeight = curHeight - mCurrentHeight;
            mCurrentHeight = curHeight;
            mWidgetComponent.AddLocalOffset(0, 0, addHeight);
        }

        public void PlayAnimation()
        {
            // The CanvasPanel_CaiJi panel is made visible before the ChuTou animation plays.
            mChuTou_CanvasPanel.SetVisibility(true, false, false);
            if (mWidgetComponent)
                mWidgetComponent.PlayUMGAnimationByName("ChuTou");
        }


    }
}
