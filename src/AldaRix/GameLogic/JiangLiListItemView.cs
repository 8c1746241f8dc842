/*
 * Builds one reward row from the YueLi_ListItem prefab. The row holds a normal and an advance
 * JiangLiIconView, a point progress bar and a point text. SetData stores a JiangLiListItemData.
 * UpdateView then gives its normalItemData and advanceItemData to the two icon views, refreshes
 * them, and draws the progress and point value. Handlers registered on the row are shared by both
 * icons, and Update passes the owner's update call on to each icon.
 */
namespace AldaRix.GameLogic
{
    using System;
    using GameFramework;
    using Server.Data;
    using ZalbeRia;
    using PELLAREX;

    /// <summary>
    /// 奖励条目 视图
    /// </summary>
    public class JiangLiListItemView
    {
        /// <summary>
        /// This is the effect width at progress 1; smaller progress scales it linearly. It is
        /// static and writable, so changing it affects every row.
        /// </summary>
        public static float EffectWidth = 188;
        /// <summary>
        /// 资源 路径
        /// </summary>
        public const string UI_PATH_FILENAME = "/Game/UI/YueLi/JiangLi/YueLi_ListItem";

        public PrefabWidget mPrefabWidget;

        /// <summary>
        /// 普通奖励 视图
        /// </summary>
        public JiangLiIconView mNormalIconView;

        /// <summary>
        /// 高级奖励 视图
        /// </summary>
        public JiangLiIconView mAdvanceIconView;

        /// <summary>
        /// 进度条
        /// </summary>
        public ProgressBar mPointProgressBar;

        /// <summary>
        /// 点数 文本
        /// </summary>
        public TMTextBlock mPointTextBlock;

        /// <summary>
        /// 列表条目 数据
        /// </summary>
        public JiangLiListItemData mListItemData;

        /// <summary>
        /// 进度条 前面 去除空的部分
        /// </summary>
        public CanvasPanel mProgressEffect = null;

        /// <summary>
        /// 进度条 前面 一个
        /// </summary>
        public CanvasPanel mProgressPointEffect = null;



        public PrefabWidget PrefabWidgetProperty
        {
            get { return mPrefabWidget; }
            set { mPrefabWidget = value; }
        }

        /// <summary>
        /// If LoadUI returns null, every child field stays null.
        /// </summary>
        public JiangLiListItemView()
        {
            // 加载资源
            mPrefabWidget = PrefabWidget.LoadUI(UI_PATH_FILENAME, false, false);
            if (mPrefabWidget != null)
            {
				var effectPanel = mPrefabWidget.GetWidgetByName("YueLi_JiangLiJinDu") as PrefabWidget;
				if (effectPanel != null)
				{
					// The effect container is forced visible here. From then on SetPointProgress
					// toggles its two children one at a time.
					effectPanel.SetVisibility(true, false, false);
					mProgressEffect = effectPanel.GetWidgetByName("JinDuTiao") as CanvasPanel;
					mProgressPointEffect = effectPanel.GetWidgetByName("LiangDian") as CanvasPanel;
				}

				// The two icon views are told apart only by child name: YueLi_IconItem0 is the
				// normal reward and YueLi_IconItem1 is the advance reward.
				var normalIconViewWidget = mPrefabWidget.GetWidgetByName("YueLi_IconItem0") as PrefabWidget;
                mNormalIconView = new JiangLiIconView(normalIconViewWidget);

                var advanceIconViewWidget = mPrefabWidget.GetWidgetByName("YueLi_IconItem1") as PrefabWidget;
                mAdvanceIconView = new JiangLiIconView(advanceIconViewWidget);

                mPointProgressBar = mPrefabWidget.GetWidgetByName("ProgressBar_Point") as ProgressBar;
                mPointTextBlock = mPrefabWidget.GetWidgetByName("TMTextBlock_Num") as TMTextBlock;
            }
        }

        public void SetData(JiangLiListItemData listItemData)
        {
            this.mListItemData = listItemData;
        }

        public JiangLiListItemData GetData()
        {
            return mListItemData;
        }

        /// <summary>
        /// 注册点击事件
        /// </summary>
        /// <param name="OnClickEvent"></param>
        public void RegisterClickEvent(Action<JiangLiIconView> OnClickEvent)
        {
            // Both icons get the same delegate, so the handler tells them apart through its
            // JiangLiIconView argument, for example via GetData().isAdvance. Each call replaces
            // any earlier handler.
            this.mNormalIconView.OnClickEvent = OnClickEvent;
            this.mAdvanceIconView.OnClickEvent = OnClickEvent;
        }

        /// <summary>
        /// 注册长按事件
        /// </summary>
        /// <param name="OnLongPressEvent"></param>
        public void RegisterLongPressEvent(Action<JiangLiIconView> OnLongPressEvent)
        {
            this.mNormalIconView.OnLongPressEvent = OnLongPressEvent;
            this.mAdvanceIconView.OnLongPressEvent = OnLongPressEvent;
        }

        /// <summary>
        /// 更新
        /// </summary>
        public void Update()
        {
            if (mNormalIconView != null)
            {
                mNormalIconView.Update();
            }
            if (mAdvanceIconView != null)
            {
                mAdvanceIconView.Update();
            }
        }

        /// <summary>
        /// 更新视图
        /// </summary>
        public void UpdateView()
        {
            // Without row data nothing is refreshed, and the icons and bar keep their previous
            // state.
            if (mListItemData == null)
                return;

            // Each icon's data is set before its UpdateView because that method reads the stored
            // item.
            mNormalIconView.SetData(mListItemData.normalItemData);
            mNormalIconView.UpdateView();

            mAdvanceIconView.SetData(mListItemData.advanceItemData);
            mAdvanceIconView.UpdateView();

            SetPointProgress(mListItemData.progress);
            SetPointText(mListItemData.pointValue.ToString());
        }

        /// <summary>
        /// 点数条进度
        /// </summary>
        /// <param name="progress"></param>
		public void SetPointProgress(float progress)
		{
			// The effect width is EffectWidth times progress. For example, 0.5 gives 94. A
			// progress of 0 or less hides the effect, and 1 or more also lights the point effect.
			// Values above 1 are not clamped here, so 1.5 gives a width of 282.
			mPointProgressBar.SetValue(progress);

			if (progress > 0)
			{
				mProgressEffect.SetVisibility(true, false, false);
				var left = EffectWidth * progress;
				// The width is changed by reading slotSize, setting x and assigning the value
				// back, which keeps the height unchanged.
				var size = mProgressEffect.slotSize;
				size.x = left;
				mProgressEffect.slotSize = size;
			}
			else
			{
				mProgressEffect.SetVisibility(false, false, false);
			}

			if (progress >= 1)
			{
				mProgressPointEffect.SetVisibility(true, false, false);
			}
			else
			{
				mProgressPointEffect.SetVisibility(false, false, false);
			}
		}

        /// <summary>
        /// 设置 点数文本 文本
        /// </summary>
        /// <param name="text"></param>
        public void SetPointText(string text)
        {
            mPointTextBlock.text = text;
        }
    }
}
