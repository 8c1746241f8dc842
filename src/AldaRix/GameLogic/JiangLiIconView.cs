/*
 * Drives one reward icon widget. The constructor finds the child widgets by fixed names. It also
 * forwards the button's tap and long press to OnClickEvent and OnLongPressEvent, passing this view
 * so one handler can serve many icons. A caller stores a JiangLiItemData with SetData and then
 * calls UpdateView. UpdateView reads that item, the role's knowledge data in Global.Data and the
 * JiangLiModule's JiangLiData to choose which backgrounds, effects, count, red tip, tag, cross and
 * lock are shown. Update only passes the owner's update call on to the click button.
 */
namespace AldaRix.GameLogic
{
    using System;
    using GameFramework;
    using Server.Data;
    using ZalbeRia;
    using PELLAREX;

    /// <summary>
    /// 月历的icon的视图  3个页面都能使用
    /// </summary>
    public class JiangLiIconView
    {
        /// <summary>
		/// 点击 事件
		/// </summary>
		public Action<JiangLiIconView> OnClickEvent = null;

        /// <summary>
        /// 长按 事件
        /// </summary>
        public Action<JiangLiIconView> OnLongPressEvent = null;

        /// <summary>
        /// 领取 图片
        /// </summary>
        public TMImage mLingQuBackImage = null;

        /// <summary>
        /// 普通 图片
        /// </summary>
        public TMImage mNormalBackImage = null;

        /// <summary>
        /// 高级 图片
        /// </summary>
        public TMImage mAdvanceBackImage = null;

        /// <summary>
        /// Icon 图片
        /// </summary>
        public QuadGoodsIcon mQuadGoodsIcon = null;

        /// <summary>
        /// 角标 画布
        /// </summary>
        public CanvasPanel mTagCanvasPanel = null;

        /// <summary>
        /// 角标 文本
        /// </summary>
        public TMTextBlock mTagTextBlock = null;

        /// <summary>
        /// 红叉 图片
        /// </summary>
        public TMImage mCrossImage = null;

        /// <summary>
        /// 点击 按钮
        /// </summary>
        public TMButton mClickButton = null;

        /// <summary>
        /// 锁定状态 图片
        /// </summary>
        public TMImage mLockImage = null;

        /// <summary>
        /// 特效 普通
        /// </summary>
        public CanvasPanel mPuTongEffect = null;

        /// <summary>
        /// 特效 高级
        /// </summary>
        public CanvasPanel mAdvanceEffect = null;

        /// <summary>
        /// The field and PrefabWidgetProperty expose the same root widget. Assigning either one
        /// later does not repeat the name lookups, so the child fields still point into the widget
        /// given to the constructor.
        /// </summary>
        public PrefabWidget mPrefabWidget;
        public PrefabWidget PrefabWidgetProperty
        {
            get { return mPrefabWidget; }
            set { mPrefabWidget = value; }
        }

        /// <summary>
        /// 奖励条目 数据
        /// </summary>
        public JiangLiItemData mJiangLiItemData;

        /// <summary>
        /// Each child is found by a fixed name with an as-cast, so a missing or differently typed
        /// child leaves its field null. Both effect fields stay null when "YueLi_JiangLiIcon01" is
        /// absent. When prefabWidget is null, no lookup runs and every field keeps its null
        /// default.
        /// </summary>
        public JiangLiIconView(PrefabWidget prefabWidget)
        {
            mPrefabWidget = prefabWidget;
            if (mPrefabWidget != null)
            {
                var effectPanel = mPrefabWidget.GetWidgetByName("YueLi_JiangLiIcon01") as PrefabWidget;
                if (effectPanel != null)
                {
                    mPuTongEffect = effectPanel.GetWidgetByName("PuTong") as CanvasPanel;
                    mAdvanceEffect = effectPanel.GetWidgetByName("GaoJi") as CanvasPanel;
                }

                mLingQuBackImage = mPrefabWidget.GetWidgetByName("TMImage_Ling") as TMImage;
                mNormalBackImage = mPrefabWidget.GetWidgetByName("TMImage_PuTong") as TMImage;
                mAdvanceBackImage = mPrefabWidget.GetWidgetByName("TMImage_GaoJi") as TMImage;

                var quadGoodsIconPanel = mPrefabWidget.GetWidgetByName("Icon") as PrefabWidget;
                // The QuadGoodsIcon is built with whatever the "Icon" lookup returned, including
                // null.
                mQuadGoodsIcon = new QuadGoodsIcon(quadGoodsIconPanel, null);

                mTagCanvasPanel = mPrefabWidget.GetWidgetByName("CanvasPanel_Tag") as CanvasPanel;
                mTagTextBlock = mPrefabWidget.GetWidgetByName("TMTextBlock_Tag") as TMTextBlock;
                mCrossImage = mPrefabWidget.GetWidgetByName("TMImage_YiLingQu") as TMImage;
                mLockImage = mPrefabWidget.GetWidgetByName("TMImage_Lock") as TMImage;

                mClickButton = mPrefabWidget.GetWidgetByName("TMButton_Click") as TMButton;
                // The delegate is read when the click happens, not when the lambda is made. This
                // lets OnClickEvent be assigned or replaced at any time after construction, which
                // is how RegisterClickEvent on the list row sets it.
                mClickButton.OnClick = () =>
                {
                    if (OnClickEvent != null)
                    {
                        OnClickEvent.Invoke(this);
                    }
                };
                mClickButton.OnLongPressEvent = () =>
                {
                    if (OnLongPressEvent != null)
                    {
                        OnLongPressEvent.Invoke(this);
                    }
                };
            }
        }

        /// <summary>
        /// Only stores the item; nothing on screen changes until UpdateView runs.
        /// </summary>
        public void SetData(JiangLiItemData jiangLiItemData)
        {
            this.mJiangLiItemData = jiangLiItemData;
        }

        public JiangLiItemData GetData()
        {
            return mJiangLiItemData;
        }

        public void Update()
        {
            if (mClickButton != null)
            {
                mClickButton.Update();
            }
        }

        /// <summary>
        /// Requires SetData to have been called first. A goodsId of 0 or less hides the whole
        /// widget and returns at once, so every child keeps the state left by the previous call.
        /// </summary>
        public void UpdateView()
        {
            if (mJiangLiItemData.goodsId <= 0)
            {
				mPrefabWidget.Visibility = UIVisibility.Hidden;
				return;
            }

            // Only special items get an effect, and isAdvance picks which one. For example,
            // isSpecial=true and isAdvance=false shows PuTong and hides GaoJi, while a non-special
            // item hides both.
            if (mJiangLiItemData.isSpecial == true)
            {
                if (mJiangLiItemData.isAdvance == true)
                {
                    mPuTongEffect.SetVisibility(false, false, false);
                    mAdvanceEffect.SetVisibility(true, false, false);
                }
                else
                {
                    mPuTongEffect.SetVisibility(true, false, false);
                    mAdvanceEffect.SetVisibility(false, false, false);
                }
            }
            else
            {
                mPuTongEffect.SetVisibility(false, false, false);
                mAdvanceEffect.SetVisibility(false, false, false);
            }

            // The root is made visible again because an earlier call with no goods may have hidden
            // it. Exactly one background is visible: Ling when obtained, otherwise PuTong or GaoJi
            // by isAdvance.
            mPrefabWidget.Visibility = UIVisibility.Visible;
            mLingQuBackImage.SetVisibility(mJiangLiItemData.isObtained, false, false);
            mNormalBackImage.SetVisibility(mJiangLiItemData.isObtained == false && mJiangLiItemData.isAdvance == false, false, false);
            mAdvanceBackImage.SetVisibility(mJiangLiItemData.isObtained == false && mJiangLiItemData.isAdvance == true, false, false);

            mQuadGoodsIcon.SetGoodsId(mJiangLiItemData.goodsId, 1);
            var goodsCount = mJiangLiItemData.GoodsCount;
            // A positive count shows the label as HitTestInvisible. A count of 0 or less hides it
            // and leaves its old text unchanged.
            mQuadGoodsIcon.SetGoodsCountTextVisibility(goodsCount > 0 
                ? UIVisibility.HitTestInvisible
                : UIVisibility.Hidden);
            if (goodsCount > 0)
                mQuadGoodsIcon.SetGoodsCountText(goodsCount.ToString());

            // The red tip needs CanObtain, plus either a normal item or the role's
            // IsActiveAdvancedAward flag. For example, a claimable advance item whose role has no
            // knowledgeData shows no red tip.
            mQuadGoodsIcon.SetRedTipVisibility(mJiangLiItemData.CanObtain() && (!mJiangLiItemData.isAdvance || (Global.Data.roleData.knowledgeData != null && Global.Data.roleData.knowledgeData.IsActiveAdvancedAward)));

            // An empty or null tag hides the tag panel and also clears its text, so no stale tag
            // text carries over between items.
            if (!string.IsNullOrEmpty(mJiangLiItemData.tag))
            {
                SetTagCanvasPanelActive(true);
                SetTagText(mJiangLiItemData.tag);
            }
            else
            {
                SetTagCanvasPanelActive(false);
                SetTagText(string.Empty);
            }

            // The cross follows isObtained, the same flag that selects the Ling background.
            mCrossImage.SetVisibility(mJiangLiItemData.isObtained, false, false);

            // The lock reads the module's isAdvanceAwardActivated, not the role flag used for the
            // red tip. OnActivateAdvancedAwardResponse sets both flags together.
            var moduleLogic = ModuleManager.Instance.OpenUILogic<JiangLiModule>();
            var jiangLiData = moduleLogic.GetData();
            mLockImage.SetVisibility(mJiangLiItemData.isAdvance && !jiangLiData.isAdvanceAwardActivated, false, false);
        }

        /// <summary>
        /// 设置 红点的 显示状态
        /// </summary>
        /// <param name="active"></param>
        public void SetRedPointActive(bool active)
        {
            // Overrides the red tip computed by UpdateView until the next UpdateView recomputes
            // it.
            mQuadGoodsIcon.SetRedTipVisibility(active);
        }

        /// <summary>
        /// 设置 角标面板的 显示状态
        /// </summary>
        /// <param name="active"></param>
        public void SetTagCanvasPanelActive(bool active)
        {
            mTagCanvasPanel.SetVisibility(active, false, false);
        }

        /// <summary>
        /// 设置 角标文本 的 文本
        /// </summary>
        /// <param name="text"></param>
        public void SetTagText(string text)
        {
            mTagTextBlock.text = text;
        }
    }
}
