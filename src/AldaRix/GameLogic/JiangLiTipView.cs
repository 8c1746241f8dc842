/*
 * Popup showing details of one reward item. OnOpen gets the JiangLiModule and its data, loads the
 * prefab, finds the widgets, builds two property rows and adds itself to the viewport. The caller
 * then passes an item with SetData, calls UpdateView, and places the panel at an anchor widget
 * with SetPosition. UpdateView shows a description or up to two property rows by item type. Links
 * clicked in the description can open a fashion preview matched to the role's occupation.
 */
namespace AldaRix.GameLogic
{
    using GameFramework;
    using Server.Data;
    using ZalbeRia;
    using PELLAREX;

    /// <summary>
    /// 奖励 提示 视图
    /// </summary>
    public class JiangLiTipView : UIView
    {
        public const string UI_PATH = "/Game/UI/YueLi/JiangLi/YueLi_Tips";
        /// <summary>
        /// Sets the size of the row array and the UpdateView loop bound. OnOpen builds only
        /// YueLi_TipsItem0 and YueLi_TipsItem1, so a larger value leaves the extra slots null.
        /// </summary>
        public const int PROPERTY_COUNT = 2;

        /// <summary>
        /// 视图 面板
        /// </summary>
        public CanvasPanel mTipPanel = null;

        /// <summary>
        /// 图标 控件
        /// </summary>
        public QuadGoodsIcon mQuadGoodsIcon = null;

        /// <summary>
        /// 名称 文本
        /// </summary>
        public TMTextBlock mNameTextBlock = null;

        /// <summary>
        /// 尚未开启 文本
        /// </summary>
        public TMTextBlock mWeiKaiQiTextBlock = null;

        /// <summary>
        /// 条目 视图 数组
        /// </summary>
        public JiangLiTipItemView[] mTipItemViewArray = new JiangLiTipItemView[PROPERTY_COUNT];

        /// <summary>
        /// 说明 文本
        /// </summary>
        public TMRichTextBlock mShuoMingTextBlock = null;

        /// <summary>
        /// 关闭 按钮
        /// </summary>
        public TMButton mCloseButton = null;

        /// <summary>
        /// 奖励 模块
        /// </summary>
        public JiangLiModule mJiangLiModule;

        /// <summary>
        /// 奖励 数据类
        /// </summary>
        public JiangLiData mJiangLiData;

        /// <summary>
        /// 奖励 条目 数据
        /// </summary>
        public JiangLiItemData mJiangLiItemData;

        protected internal override void OnOpen(params object[] parameters)
        {
			mJiangLiModule = ModuleManager.Instance.OpenUILogic<JiangLiModule>();
			mJiangLiData = mJiangLiModule.GetData();
			// If loading fails, no widgets are found and the view is not added to the viewport.
			mMainWindow = LoadUI(GetUIPath(), true, false);

            if (mMainWindow != null)
            {
                mTipPanel = mMainWindow.GetWidgetByName("TipPanel") as CanvasPanel;

                var iconPanel = mMainWindow.GetWidgetByName("Icon") as PrefabWidget;
                mQuadGoodsIcon = new QuadGoodsIcon(iconPanel, null);

                mNameTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_Name") as TMTextBlock;
                mWeiKaiQiTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_WeiKaiQi") as TMTextBlock;

                var panel0 = mMainWindow.GetWidgetByName("YueLi_TipsItem0") as PrefabWidget;
                mTipItemViewArray[0] = new JiangLiTipItemView(panel0);

                var panel1 = mMainWindow.GetWidgetByName("YueLi_TipsItem1") as PrefabWidget;
                mTipItemViewArray[1] = new JiangLiTipItemView(panel1);

                mShuoMingTextBlock = mMainWindow.GetWidgetByName("TMRichTextBlock_ShuoMing") as TMRichTextBlock;
                // Clicking a link in the rich text passes the link's text to OnContentTextClick.
                mShuoMingTextBlock.OnTextClick = OnContentTextClick;

                mCloseButton = mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;
                mCloseButton.OnClick = () =>
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.YueLiJiangLiTip);
                };

                this.AddToViewport();
            }
        }

        public override string GetUIPath()
        {
            return UI_PATH;
        }

        protected override void OnClose()
        {
            
        }

        /// <summary>
        /// 设置 数据
        /// </summary>
        /// <param name="jiangLiItemData"></param>
        public void SetData(JiangLiItemData jiangLiItemData)
        {
            this.mJiangLiItemData = jiangLiItemData;
        }

        /// <summary>
        /// 设置 位置
        /// </summary>
        /// <param name="attachWidget"></param>
		public void SetPosition(Widget attachWidget, bool FromMX = false)
		{
			// The panel is hidden now and is only shown and positioned by the callback registered
			// for two frames later.
			mTipPanel.Visibility = UIVisibility.Hidden;
			int oldWidth = Screen.width;
			int oldHeight = Screen.height;

			RegisterSimpleYieldCommandByFrames(2, () =>
            {
				// If the anchor or panel is null by then, the panel stays hidden.
				if (attachWidget == null || mTipPanel == null)
					return;

				mTipPanel.Visibility = UIVisibility.Visible;

				// The anchor's local origin is converted to absolute space and then into the
				// panel's local slot space. With FromMX the panel's position is set to that point.
				// Otherwise its own size is subtracted, so an anchor at (400,300) and a size of
				// (200,150) give a position of (200,150).
				Vector2 pointAbsolute = attachWidget.WidgetLocalSlotAbsolute(Vector2.zero);
				Vector2 pointLocalSlot = mTipPanel.WidgetAbsoluteToLocalSlot(pointAbsolute);
				if(FromMX)
				{
					mTipPanel.slotPosition = pointLocalSlot;
				}
				else
				{
					mTipPanel.slotPosition = pointLocalSlot - mTipPanel.slotSize;
				}
                
            });
        }

        /// <summary>
        /// 更新 视图
        /// </summary>
        public void UpdateView()
        {
            // Returns without changes when no item is set or the goods config for its goodsId is
            // missing.
            if (mJiangLiItemData == null)
                return;

            var goodVO = FlatBufferVO<GoodVO>.Instance.GetData(mJiangLiItemData.goodsId);
            if (goodVO == null)
                return;

            // WeiKaiQi is shown only for advance items while the module flag says the advance
            // award is not activated.
            mWeiKaiQiTextBlock.SetVisibility(mJiangLiItemData.isAdvance && !mJiangLiData.isAdvanceAwardActivated, false, false);

            // Types 1 and 3 show the goods description. Type 2 shows property rows. Any other type
            // leaves rows and description as the last call left them.
            if (mJiangLiItemData.type == 1 
                || mJiangLiItemData.type == 3)
            {
                mTipItemViewArray[0].SetActive(false);
                mTipItemViewArray[1].SetActive(false);

                mShuoMingTextBlock.SetVisibility(true, false, false);
                mShuoMingTextBlock.text = goodVO.Description_Language;
            }
            else if (mJiangLiItemData.type == 2)
            {
                mShuoMingTextBlock.SetVisibility(false, false, false);

                mTipItemViewArray[0].SetActive(true);
                mTipItemViewArray[1].SetActive(true);

                // Row i is filled only when paramPairArray has an index i. For example, one pair
                // fills row 0 and hides row 1. Keys that RoleTipVO.IsInt accepts show the raw
                // value; other keys are formatted by RoleTipVO.GetShowValue.
                for (int i = 0; i < PROPERTY_COUNT; i++)
                {
                    if (TMTools.CheckArrayBound(mJiangLiItemData.paramPairArray, i))
                    {
                        var propertyName = TableUtil.ParseAttributeName(mJiangLiItemData.paramPairArray[i].Key);
                        var propertyValue = string.Empty;
                        if(RoleTipVO.IsInt(mJiangLiItemData.paramPairArray[i].Key))
                        {
                            propertyValue = mJiangLiItemData.paramPairArray[i].Value.ToString();
                        }
                        else
                        {
                            propertyValue = RoleTipVO.GetShowValue(mJiangLiItemData.paramPairArray[i].Key, mJiangLiItemData.paramPairArray[i].Value, 1, 2, false);
                        }

                        mTipItemViewArray[i].SetPropertyName(propertyName);
                        mTipItemViewArray[i].SetPropertyValue(propertyValue);
                        mTipItemViewArray[i].SetActive(true);
                    }
                    else
                    {
                        mTipItemViewArray[i].SetActive(false);
                    }
                }
            }

            mNameTextBlock.text = goodVO.Title_Language;

            mQuadGoodsIcon.SetGoodsId(mJiangLiItemData.goodsId, 1);
            var goodsCount = mJiangLiItemData.GoodsCount;
            // Only the count text is set, and only when positive. Unlike the icon view, the count
            // label's visibility is not changed here.
            if (goodsCount > 0)
            {
                mQuadGoodsIcon.SetGoodsCountText(goodsCount.ToString());
            }
        }

        /// <summary>
        /// The link text is comma-separated ints: a preview type, a default id, and then optional
        /// candidate ids. Fewer than two ints logs an error and stops. The first candidate whose
        /// Fashion3DVO contains the role's OccupationID replaces the default, so for "P,10,20,30"
        /// where only 30 matches, 30 is previewed. Only the Fashion preview type opens a window.
        /// </summary>
        private void OnContentTextClick(string text)
        {
            var strArray = TMTools.ParseStringToIntArray(text, ',');
            if (strArray.Length <= 1)
            {
                ZalbeRia.Debug.LogError("超链接 预览错误 请检查 Key " + text, false, false);
                return;
            }

            var previewType = strArray[0];
            var fashionOrPetId = strArray[1];


            if (strArray.Length > 2)                          //解析多个Key
            {
                for (int i = 2; i < strArray.Length; i++)
                {
                    Fashion3DVO vo = ConfigVO<Fashion3DVO>.Instance.GetData(strArray[i]);         //获取对应时装/神兽Vo

                    if (vo.OccupationIdIsContain(Global.Data.roleData.OccupationID))             //检测对应当前人物Occupation是否符合
                    {
                        fashionOrPetId = strArray[i];                           //替换此时得到的Vo Key
                        break;
                    }
                }
            }

            if (previewType == (int)ContentLinkPreviewType.Fashion)
            {
                UIViewManager.Instance.SafeOpenWindow(UIViewID.DialogPreview, null, true, fashionOrPetId, true, (int)ContentLinkPreviewType.Fashion);
            }
        }
    }
}
