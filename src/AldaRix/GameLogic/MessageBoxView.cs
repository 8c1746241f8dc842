/*
 * Builds a pop-up dialog with up to three bottom buttons and one of several body layouts, plus
 * static helpers that open it. Each Show* helper fills a MessageBoxData with button texts, click
 * actions, a dialogStyle number and matching style data. The central ShowMessageBox then picks a
 * view id, closes any view already under it, opens a fresh one and calls SetData. OnOpen must run
 * first: it creates the button view and five style views, which each cache widgets from the same
 * loaded root. UpdateView pushes the data into the button view and the chosen style view, and
 * OnUpdate ticks the two countdown views every frame.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.Audio;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 弹出框
    /// </summary>
    public class MessageBoxView : UIView
    {
        /// <summary>
        /// UI路径文件名
        /// </summary>
        public const string UI_PATH_FILENAME = "/Game/UI/CommonUI/MessageBox";

        /// <summary>
        /// 金币图标路径文件名
        /// </summary>
        public const string GOLD_PATH_FILENAME = "/Game/UI/Atlas/BagUI/Frames/JinBi_png";

        /// <summary>
        /// Style按钮组数量
        /// </summary>
        public const int STYLE_BUTTON_GROUP_COUNT = 3;


        #region StyleButtonGroupView

        /// <summary>
        /// Style按钮数据
        /// </summary>
        public class StyleButtonData
        {
            /// <summary>
            /// 显示物品图片???
            /// </summary>
            public bool showItemImage = false;

            /// <summary>
            /// 物品图片路径文件名
            /// </summary>
            public string itemImagePathFilename = null;

            /// <summary>
            /// 物品文本
            /// </summary>
            public string itemText = null;

            /// <summary>
             /// 是否是texture
             /// </summary>
            public bool isTexture = false;

            /// <summary>
            /// 弹框字体颜色
            /// </summary>
            public string textColor = null;

            /// <summary>
            /// 按钮单击响应
            /// </summary>
            public Action<MessageBoxView> onClick = null;

            /// <summary>
            /// 按钮文本
            /// </summary>
            public string buttonText = null;

            /// <summary>
            /// 按钮是否可点击
            /// </summary>
            public bool Enabled = true;
        }

        /// <summary>
        /// Style按钮组视图
        /// </summary>
        public class StyleButtonGroupView
        {
            /// <summary>
            /// 按钮画布面板
            /// </summary>
            public CanvasPanel buttonCanvasPanel = null;

            /// <summary>
            /// 物品图标
            /// </summary>
            public TMImage itemImage = null;

            /// <summary>
            /// 物品图标
            /// </summary>
            public TextBlock itemTextBlock = null;

            /// <summary>
            /// 按钮
            /// </summary>
            public TMButton button = null;

            /// <summary>
            /// 按钮文本
            /// </summary>
            public TextBlock buttonTextBlock = null;


            /// <summary>
            /// 设置可见性
            /// </summary>
            /// <param name="visibility"></param>
            public void SetVisibility(UIVisibility visibility)
            {
                // Every setter in this group view checks its widget for null first. The
                // MessageBoxButtonView constructor fills these fields with 'as' casts, which give
                // null when a named widget is missing or has another type, so a missing widget
                // leaves that part of the dialog unchanged instead of throwing.
                if (buttonCanvasPanel != null)
                {
                    buttonCanvasPanel.Visibility = visibility;
                }
            }

            /// <summary>
            /// 设置物品图标可见性
            /// </summary>
            /// <param name="visibility"></param>
            public void SetItemImageVisibility(UIVisibility visibility)
            {
                if (itemImage != null)
                {
                    itemImage.Visibility = visibility;
                }
            }

            /// <summary>
            /// 设置物品文字激活状态
            /// </summary>
            /// <param name="active"></param>
            public void SetItemTextActive(bool active)
            {
                if (itemTextBlock != null)
                {
                    // The item text uses the widget's bool-based SetVisibility call rather than
                    // the Visibility property that the sibling setters assign, so callers pass
                    // true or false here instead of a UIVisibility value.
                    itemTextBlock.SetVisibility(active, false, false);
                }
            }

            /// <summary>
            /// 设置按钮可见性
            /// </summary>
            /// <param name="visibility"></param>
            public void SetButtonVisibility(UIVisibility visibility)
            {
                if (button != null)
                {
                    button.Visibility = visibility;
                }
            }
        }
        #endregion

        #region MessageBoxData
        /// <summary>
        /// 弹出框数据
        /// </summary>
        public class MessageBoxData
        {
            /// <summary>
            /// 对话框样式
            /// </summary>
            public int dialogStyle = 0;

            /// <summary>
            /// 弹框类型
            /// </summary>
            public MessageBoxType BoxType;

            /// <summary>
            /// 样式数据0
            /// </summary>
            public MessageBoxStyleData0 messageBoxStyleData0 = null;

            /// <summary>
            /// 样式数据1
            /// </summary>
            public MessageBoxStyleData1 messageBoxStyleData1 = null;

            /// <summary>
            /// 样式数据2
            /// </summary>
            public MessageBoxStyleData2 messageBoxStyleData2 = null;

            /// <summary>
            /// 样式数据3
            /// </summary>
            public MessageBoxStyleData3 messageBoxStyleData3 = null;

            /// <summary>
            /// 样式数据4
            /// </summary>
            public MessageBoxStyleData4 messageBoxStyleData4 = null;

            /// <summary>
            /// 是否使用默认对话框??
            /// </summary>
            public bool isUseDefaultDialog = true;

            /// <summary>
            /// 是否是texture??
            /// </summary>
            public bool isTexture = true;

            /// <summary>
            /// Style按钮数据数组
            /// </summary>
            public StyleButtonData[] styleButtonArray = new StyleButtonData[3];
        }
        #endregion

        #region MessageBoxButtonView
        /// <summary>
        /// 弹出框按钮视图
        /// </summary>
        public class MessageBoxButtonView
        {
            /// <summary>
            /// Owning dialog. The click wrapper in SetButtonAction captures it, so every button
            /// callback receives the MessageBoxView that shows it.
            /// </summary>
            public MessageBoxView mMessageBoxView = null;

            /// <summary>
            /// Style按钮组视图数组
            /// </summary>
            public StyleButtonGroupView[] mStyleButtonGroupViewArray = new StyleButtonGroupView[STYLE_BUTTON_GROUP_COUNT];

            /// <summary>
            /// Binds the three button groups by widget names with an index suffix: for index 2 it
            /// looks up ButtonCanvasPanel2, ItemImage2, ItemValueTextBlock2, Button2 and
            /// ButtonText2. Each group object is created even when some of its widgets are not
            /// found, so whenever a prefab was given the entries are non-null and only individual
            /// widget fields may be null.
            /// </summary>
            public MessageBoxButtonView(MessageBoxView messageBoxView, PrefabWidget prefabWidget)
            {
                mMessageBoxView = messageBoxView;

                // With a null prefab the array keeps three null entries, which the per-index
                // setters below skip.
                if (prefabWidget != null)
                {
                    for (int index = 0; index < STYLE_BUTTON_GROUP_COUNT; index++)
                    {
                        mStyleButtonGroupViewArray[index] = new StyleButtonGroupView();
                        mStyleButtonGroupViewArray[index].buttonCanvasPanel = prefabWidget.GetWidgetByName(string.Format("ButtonCanvasPanel{0}", index)) as CanvasPanel;
                        mStyleButtonGroupViewArray[index].itemImage = prefabWidget.GetWidgetByName(string.Format("ItemImage{0}", index)) as TMImage;
                        mStyleButtonGroupViewArray[index].itemTextBlock = prefabWidget.GetWidgetByName(string.Format("ItemValueTextBlock{0}", index)) as TextBlock;
                        mStyleButtonGroupViewArray[index].button = prefabWidget.GetWidgetByName(string.Format("Button{0}", index)) as TMButton;
                        mStyleButtonGroupViewArray[index].buttonTextBlock = prefabWidget.GetWidgetByName(string.Format("ButtonText{0}", index)) as TextBlock;
                    }
                }
            }

            /// <summary>
            /// 设置可见性
            /// </summary>
            /// <param name="visibility"></param>
            public void SetVisibility(UIVisibility visibility)
            {
                // Applies the same visibility to all three groups, index 0 to
                // STYLE_BUTTON_GROUP_COUNT - 1, through each group's canvas panel.
                for (int index = 0; index < STYLE_BUTTON_GROUP_COUNT; index++)
                {
                    mStyleButtonGroupViewArray[index].SetVisibility(visibility);
                }
            }
            /// <summary>
            /// The wrapper that SetButtonAction installs sets this to true on the first tap of any
            /// wired button, or on ClickButton. Only that wrapper assigns it, so once true it stays
            /// true for this button view. OnClose reads it through GetIsClicked to tell whether a
            /// button was pressed before the dialog closed.
            /// </summary>
            public bool mIsClicked = false;
            public bool GetIsClicked()
            {
                return mIsClicked;
            }

            /// <summary>
            /// 设置Style按钮组可见性
            /// </summary>
            /// <param name="index"></param>
            /// <param name="visibility"></param>
            public void SetStyleButtonGroupVisibility(int index, UIVisibility visibility)
            {
                // The index must lie in 0..2, the length of mStyleButtonGroupViewArray; any other
                // value throws IndexOutOfRangeException before the null check is reached. The same
                // range rule holds for every per-index method below.
                if (mStyleButtonGroupViewArray[index] != null)
                {
                    mStyleButtonGroupViewArray[index].SetVisibility(visibility);
                }
            }

            /// <summary>
            /// 设置按钮可见性
            /// </summary>
            /// <param name="index"></param>
            /// <param name="visibility"></param>
            public void SetButtonVisibility(int index, UIVisibility visibility)
            {
                if (mStyleButtonGroupViewArray[index] != null)
                {
                    mStyleButtonGroupViewArray[index].SetButtonVisibility(visibility);
                }
            }

            /// <summary>
            /// 设置物品图标可见性
            /// </summary>
            /// <param name="index"></param>
            /// <param name="visibility"></param>
            public void SetItemImageActive(int index, UIVisibility visibility)
            {
                if (mStyleButtonGroupViewArray[index] != null)
                {
                    mStyleButtonGroupViewArray[index].SetItemImageVisibility(visibility);
                }
            }

            /// <summary>
            /// 设置物品文字激活状态
            /// </summary>
            /// <param name="index"></param>
            /// <param name="active"></param>
            public void SetItemTextActive(int index, bool active)
            {
                if (mStyleButtonGroupViewArray[index] != null)
                {
                    mStyleButtonGroupViewArray[index].SetItemTextActive(active);
                }
            }

            /// <summary>
            /// 设置按钮文本
            /// </summary>
            /// <param name="index"></param>
            /// <param name="text"></param>
            public void SetButtonText(int index, string text)
            {
                if (mStyleButtonGroupViewArray[index] != null)
                {
                    if (mStyleButtonGroupViewArray[index].buttonTextBlock != null)
                    {
                        // UpdateView only calls this when buttonText is non-null, but
                        // MessageBoxButtonName and the countdown in MessageBoxStyleView3 call it
                        // directly with whatever text they have.
                        mStyleButtonGroupViewArray[index].buttonTextBlock.text = text;
                    }
                }
            }

            /// <summary>
            /// 设置按钮可点击状态
            /// </summary>
            /// <param name="index"></param>
            /// <param name="enabled"></param>
            public void SetButtonEnabled(int index, bool enabled)
            {
                if (mStyleButtonGroupViewArray[index] != null)
                {
                    if (mStyleButtonGroupViewArray[index].button != null)
                    {
                        // Only the widget changes here. MessageBoxView.SetButtonEnabled also
                        // writes the flag into StyleButtonData.Enabled, so a later UpdateView
                        // reapplies the same state. MessageBoxStyleView3.SetTimeButtonEnable calls
                        // this method directly and leaves the data as it was.
                        mStyleButtonGroupViewArray[index].button.enabled = enabled;
                    }
                }
            }

            /// <summary>
            /// 设置按钮动作
            /// </summary>
            /// <param name="index"></param>
            /// <param name="onClickAction"></param>
            public void SetButtonAction(int index, Action<MessageBoxView> onClickAction)
            {
                if (mStyleButtonGroupViewArray[index] != null)
                {
                    // Assigning OnClick replaces whatever handler the button had, so only the most
                    // recent action per index stays wired. UpdateView skips this call when onClick
                    // is null, which leaves an earlier handler in place.
                    mStyleButtonGroupViewArray[index].button.OnClick = () =>
                    {
                        // The flag is set before the callback runs, so anything that reads
                        // GetIsClicked while the callback executes already sees the click. A null
                        // action still counts as a click.
                        mIsClicked = true;
                        if (onClickAction != null)
                        {
                            // The callback receives the owning view, which lets helpers such as
                            // ShowStoreMessageBox close the dialog with CloseWindow from inside
                            // the action.
                            onClickAction(mMessageBoxView);
                        }
                    };
                }
            }

            /// <summary>
            /// 设置物品图片
            /// </summary>
            /// <param name="index"></param>
            /// <param name="spritePathFilename"></param>
            /// <param name="isTexture"></param>
            public void SetItemImage(int index, string spritePathFilename, bool isTexture)
            {
                if (mStyleButtonGroupViewArray[index] != null)
                {
                    if (mStyleButtonGroupViewArray[index].itemImage != null)
                    {
                        // The image is shown only for a non-empty path. A null or empty path hides
                        // it, yet SetSprite is still called with that path and the isTexture flag.
                        mStyleButtonGroupViewArray[index].itemImage.SetVisibility(!string.IsNullOrEmpty(spritePathFilename), false, false);
                        mStyleButtonGroupViewArray[index].itemImage.SetSprite(spritePathFilename, false, isTexture, 1.0f);
                    }
                }
            }

            /// <summary>
            /// 设置物品文本
            /// </summary>
            /// <param name="index"></param>
            /// <param name="text"></param>
            public void SetItemText(int index, string text, string color)
            {
                if (mStyleButtonGroupViewArray[index] != null)
                {
                    if (mStyleButtonGroupViewArray[index].itemTextBlock != null)
                    {
                        mStyleButtonGroupViewArray[index].itemTextBlock.text = text;
                        // Color is applied only for a non-empty value. Null or empty leaves the
                        // text block with the color it already had, which is what happens with the
                        // empty default colors of ShowMessageBoxCostOnBottom.
                        if (!string.IsNullOrEmpty(color))
                            mStyleButtonGroupViewArray[index].itemTextBlock.SetColor(color);
                    }
                }
            }

            /// <summary>
            /// Fires a button from code by running its current OnClick through
            /// Global.SafeRunAction. The same wrapper as a real tap runs, so mIsClicked becomes
            /// true and the stored action receives the owning view.
            /// </summary>
            public void ClickButton(int index)
            {
                if (mStyleButtonGroupViewArray[index] != null)
                    Global.SafeRunAction(mStyleButtonGroupViewArray[index].button.OnClick);
            }
        }
        #endregion

        #region MessageBoxStyleView0

        /// <summary>
        /// 样式数据0
        /// </summary>
        public class MessageBoxStyleData0
        {
            /// <summary>
            /// 富文本格式文本???
            /// </summary>
            public string content;

            /// <summary>
            /// 剩余秒数???
            /// </summary>
            public int laveSecond;

            /// <summary>
            /// 计时器结束响应
            /// </summary>
            public Action onTimerFinish;
        }

        /// <summary>
        /// 样式视图0
        /// </summary>
        public class MessageBoxStyleView0
        {
            /// <summary>
            /// Owning dialog, used when the countdown ends to re-enable button 0 through
            /// MessageBoxView.SetButtonEnabled.
            /// </summary>
            public MessageBoxView messageBoxView = null;

            /// <summary>
            /// 富文本块
            /// </summary>
            public RichTextBlock mRichTextBlock = null;

            /// <summary>
            /// 数据
            /// </summary>
            public MessageBoxStyleData0 data = null;

            /// <summary>
            /// 结束计时器??
            /// </summary>
            public long endTimer = 0;

            /// <summary>
            /// 是否更新
            /// </summary>
            public bool isUpdate = false;

            /// <summary>
            /// Caches only the body text widget named ContentRichTextBlock. MessageBoxStyleView3
            /// and MessageBoxStyleView4 look up the same name on the same root, so these styles all
            /// write to the widget found under that name.
            /// </summary>
            public MessageBoxStyleView0(MessageBoxView messageBoxView, PrefabWidget prefabWidget)
            {
                this.messageBoxView = messageBoxView;

                if (prefabWidget != null)
                {
                    mRichTextBlock = prefabWidget.GetWidgetByName("ContentRichTextBlock") as RichTextBlock;
                }
            }

            /// <summary>
            /// 设置数据
            /// </summary>
            /// <param name="data"></param>
            public void SetData(MessageBoxStyleData0 data)
            {
                // Data is stored even when null, but the timer and text are reset only for
                // non-null data. A null call therefore keeps the previous endTimer and isUpdate.
                this.data = data;
                if (data != null)
                {
                    // The code counts 10,000,000 ticks per second. With laveSecond = 5 and
                    // ticksSinceStartup = 1,000,000,000, endTimer becomes 1,050,000,000. The
                    // product is computed as long because the literal has the L suffix, so large
                    // second counts do not overflow int.
                    endTimer = ZalbeRia.Time.ticksSinceStartup + data.laveSecond * 10000000L;
                    // Only a positive second count starts the countdown. The helpers' default of
                    // -1, or 0, gives a static message whose content is shown as is and never
                    // passed through string.Format.
                    isUpdate = (data.laveSecond > 0);
                    // For a running countdown this first write shows the raw content, placeholder
                    // included, until the next OnUpdate replaces it with the formatted text.
                    SetContent(data.content);
                }
            }

            /// <summary>
            /// 设置可见性
            /// </summary>
            /// <param name="visibility"></param>
            public void SetVisibility(UIVisibility visibility)
            {
                if (mRichTextBlock != null)
                {
                    mRichTextBlock.Visibility = visibility;
                }
            }

            /// <summary>
            /// 设置内容
            /// </summary>
            /// <param name="content"></param>
            public void SetContent(string content)
            {
                if (mRichTextBlock != null)
                {
                    mRichTextBlock.text = content;
                }
            }

            /// <summary>
            /// 更新
            /// </summary>
            public void Update()
            {
                // Returns at once after the countdown has finished, or if it never started, so the
                // finish callback fires at most once per SetData.
                if (!isUpdate) return;
                // Remaining whole seconds, truncated toward zero. With endTimer = 1,050,000,000
                // and ticksSinceStartup = 1,027,000,000, the difference of 23,000,000 gives 2.
                // Once less than one second remains the result is 0 and the finish branch runs.
                int laveSecond = (int)((endTimer - ZalbeRia.Time.ticksSinceStartup) / 10000000L);
                // A negative result, from a frame arriving after endTimer has passed, is clamped
                // to 0 so the text never shows a negative count.
                if (laveSecond <= 0)
                {
                    laveSecond = 0;
                    isUpdate = false;
                    if (messageBoxView != null)
                    {
                        // Pairs with the helpers that set styleButtonArray[0].Enabled to
                        // laveSecond <= 0. A timed box starts with its first button disabled, and
                        // this call turns it back on in both the stored data and the widget.
                        messageBoxView.SetButtonEnabled(0, true);
                    }
                    // Runs after isUpdate is cleared, so the finish action executes once for this
                    // countdown.
                    Global.SafeRunAction(data.onTimerFinish);
                }
                // The content is used as a composite format string whose {0} receives the seconds.
                // For content "Wait {0}s" with 2 seconds left the text becomes "Wait 2s", and the
                // final call writes 0.
                SetContent(string.Format(data.content, laveSecond));
            }
        }
        #endregion

        #region MessageBoxStyleView1

        /// <summary>
        /// 样式数据1
        /// </summary>
        public class MessageBoxStyleData1
        {
            /// <summary>
            /// 富文本格式文本???
            /// </summary>
            public string content;

            /// <summary>
            /// 消耗图片1路径文件名
            /// </summary>
            public string costImagePathFilename1;

            /// <summary>
            /// 消耗值1
            /// </summary>
            public long costValue1;

            /// <summary>
            /// 消耗图片2路径文件名
            /// </summary>
            public string costImagePathFilename2;

            /// <summary>
            /// 消耗值2
            /// </summary>
            public long costValue2;

            /// <summary>
            /// 是否是texture,为false表示sprite
            /// </summary>
            public bool isTexture;

            /// <summary>
            /// 是否是texture,为false表示sprite
            /// </summary>
            public bool isTexture2;
        }

        /// <summary>
        /// 样式视图1
        /// </summary>
        public class MessageBoxStyleView1
        {
            /// <summary>
            /// 消耗画布面板
            /// </summary>
            public CanvasPanel mCostCanvasPanel = null;

            /// <summary>
            /// TMBFix消耗画布面板
            /// </summary>
            public CanvasPanel mCostPanel1 = null;

            /// <summary>
            /// TMBFix消耗画布面板
            /// </summary>
            public CanvasPanel mCostPanel2 = null;

            /// <summary>
            /// 消耗内容富文本块
            /// </summary>
            public RichTextBlock mCostContentRichTextBlock = null;

            /// <summary>
            /// 消耗图1
            /// </summary>
            public TMImage mCostImage1 = null;

            /// <summary>
            /// 消耗文本块1
            /// </summary>
            public TextBlock mCostTextBlock1 = null;

            /// <summary>
            /// 消耗图2
            /// </summary>
            public TMImage mCostImage2 = null;

            /// <summary>
            /// 消耗文本块2
            /// </summary>
            public TextBlock mCostTextBlock2 = null;

            /// <summary>
            /// Caches the cost panel widgets by name. Unlike the other style views it keeps no
            /// reference to the owning dialog, because none of its methods call back.
            /// </summary>
            public MessageBoxStyleView1(PrefabWidget prefabWidget)
            {
                if (prefabWidget != null)
                {
                    mCostCanvasPanel = prefabWidget.GetWidgetByName("CostCanvasPanel") as CanvasPanel;
                    mCostContentRichTextBlock = prefabWidget.GetWidgetByName("CostContentRichTextBlock") as RichTextBlock;
                    mCostPanel1 = prefabWidget.GetWidgetByName("DiamondCanvasPanel_1") as CanvasPanel;
                    mCostPanel2 = prefabWidget.GetWidgetByName("BindDiamondCanvasPanel_1") as CanvasPanel;
                    mCostImage1 = prefabWidget.GetWidgetByName("FirstCurrencyIcon_Image_1") as TMImage;
                    mCostTextBlock1 = prefabWidget.GetWidgetByName("TextBlock_Diamond_1") as TextBlock;
                    mCostImage2 = prefabWidget.GetWidgetByName("SecondCurrencyIcon_Image_1") as TMImage;
                    mCostTextBlock2 = prefabWidget.GetWidgetByName("TextBlock_BindDiamond_1") as TextBlock;
                }
            }

            /// <summary>
            /// 设置数据
            /// </summary>
            /// <param name="data"></param>
            public void SetData(MessageBoxStyleData1 data)
            {
                // Null data changes nothing, not even the content text.
                if (data != null)
                {
                    SetCostContent(data.content);
                    if (!string.IsNullOrEmpty(data.costImagePathFilename1))
                    {
                        // Each cost row is turned on only when its image path is non-empty; rows
                        // with no path keep the state the prefab gave them. mCostPanel1 and
                        // mCostPanel2 are dereferenced directly, so the named panels must exist
                        // whenever a path is supplied.
                        mCostPanel1.SetVisibility(true, false, false);
                        // isTexture decides how the first icon path is loaded and isTexture2 does
                        // the same for the second. Both are passed unchanged to TMImage.SetSprite.
                        SetCostImage1(data.costImagePathFilename1, data.isTexture);
                        SetCostValue1(data.costValue1);
                    }

                    if (!string.IsNullOrEmpty(data.costImagePathFilename2))
                    {
                        mCostPanel2.SetVisibility(true, false, false);
                        SetCostImage2(data.costImagePathFilename2, data.isTexture2);
                        SetCostValue2(data.costValue2);
                    }
                }
            }

            /// <summary>
            /// 设置可见性
            /// </summary>
            /// <param name="visibility"></param>
            public void SetVisibility(UIVisibility visibility)
            {
                if (mCostCanvasPanel != null)
                {
                    mCostCanvasPanel.Visibility = visibility;
                }
            }

            /// <summary>
            /// 设置消耗内容
            /// </summary>
            /// <param name="content"></param>
            public void SetCostContent(string content)
            {
                if (mCostContentRichTextBlock != null)
                {
                    mCostContentRichTextBlock.text = content;
                }
            }

            /// <summary>
            /// 设置消耗图片1
            /// </summary>
            /// <param name="pathFilename"></param>
            /// <param name="isTexture"></param>
            public void SetCostImage1(string pathFilename, bool isTexture)
            {
                if (mCostImage1 != null)
                {
                    // Loads the icon with SetSprite(path, false, isTexture, 1.0f), the same
                    // argument pattern the button item images use.
                    mCostImage1.SetSprite(pathFilename, false, isTexture, 1.0f);
                }
            }

            /// <summary>
            /// 设置消耗图片2
            /// </summary>
            /// <param name="pathFilename"></param>
            /// <param name="isTexture"></param>
            public void SetCostImage2(string pathFilename, bool isTexture)
            {
                if (mCostImage1 != null)
                {
                    mCostImage2.SetSprite(pathFilename, false, isTexture, 1.0f);
                }
            }

            /// <summary>
            /// 设置消耗文本1
            /// </summary>
            /// <param name="costText"></param>
            public void SetCostText1(string costText)
            {
                if (mCostTextBlock1 != null)
                {
                    mCostTextBlock1.text = costText;
                }
            }

            /// <summary>
            /// 设置消耗值1
            /// </summary>
            /// <param name="costValue"></param>
            public void SetCostValue1(long costValue)
            {
                // Prefixes the value with "x" and formats the number with ToString_Region, so a
                // cost of 250 appears as "x" followed by ToString_Region's text for 250.
                string costText = string.Format("x{0}", costValue.ToString_Region());
                SetCostText1(costText);
            }

            /// <summary>
            /// 设置消耗文本2
            /// </summary>
            /// <param name="costText"></param>
            public void SetCostText2(string costText)
            {
                if (mCostTextBlock2 != null)
                {
                    mCostTextBlock2.text = costText;
                }
            }

            /// <summary>
            /// 设置消耗值2
            /// </summary>
            /// <param name="costValue"></param>
            public void SetCostValue2(long costValue)
            {
                string costText = string.Format("x{0}", costValue.ToString_Region());
                SetCostText2(costText);
            }
        }
        #endregion

        #region MessageBoxStyleView2

        /// <summary>
        /// 样式数据2
        /// </summary>
        public class MessageBoxStyleData2
        {
            /// <summary>
            /// 消息内容
            /// </summary>
            public string content;

            /// <summary>
            /// 第一货币
            /// </summary>
            public int FirstCurrency;

            /// <summary>
            /// 第二货币
            /// </summary>
            public int SecondCurrency;

            /// <summary>
            /// 复选框勾选状态文本??
            /// </summary>
            public string checkStateText;

            /// <summary>
            /// 默认勾选状态??
            /// </summary>
            public int defaultCheckStateIsOk;

            /// <summary>
            /// 状态改变响应
            /// </summary>
            public Action<bool> OnCheckStateChanged;

            /// <summary>
            /// 状态改变响应
            /// </summary>
            public Action<bool, MessageBoxView> OnCheckStateChanged1;

            /// <summary>
            /// 消耗图标路径
            /// </summary>
            public string FirstCurrencyIconPath = string.Empty;

            /// <summary>
            /// 消耗图标路径
            /// </summary>
            public string SecondCurrencyIconPath = string.Empty;
        }

        /// <summary>
        /// 样式视图2
        /// </summary>
        public class MessageBoxStyleView2
        {
            /// <summary>
            /// Last data passed to SetData, kept so OnCheckStateChanged can forward toggle changes
            /// to the caller's callbacks. It stays null until the first non-null SetData.
            /// </summary>
            public MessageBoxStyleData2 mData = null;

            /// <summary>
            /// 消耗画布面板
            /// </summary>
            public CanvasPanel mStoreCostCanvasPanel = null;

            /// <summary>
            /// 内容富文本块
            /// </summary>
            public RichTextBlock mContentRichTextBlock = null;

            /// <summary>
            /// 钻石画布面板
            /// </summary>
            public CanvasPanel mDiamondCanvasPanel = null;

            /// <summary>
            /// 钻石文本块
            /// </summary>
            public TextBlock mDiamondTextBlock = null;

            /// <summary>
            /// 绑定钻石画布面板
            /// </summary>
            public CanvasPanel mBindDiamondCanvasPanel = null;

            /// <summary>
            /// 绑定钻石文本块
            /// </summary>
            public TextBlock mBindDiamondTextBlock = null;

            /// <summary>
            /// 永不再显示??复选框
            /// </summary>
            public Toggle mNeverShowAgainToggle = null;

            /// <summary>
            /// 消耗盒子
            /// </summary>
            public HorizontalBox mCostBox = null;

            /// <summary>
            /// 选择框文字
            /// </summary>
            public TMRichTextBlock mTextBlockCheckState = null;

            /// <summary>
            /// 第一货币图标
            /// </summary>
            private TMImage FirstCurrencyIcon_Image = null;

            /// <summary>
            /// 第二货币图标
            /// </summary>
            private TMImage SecondCurrencyIcon_Image = null;

            /// <summary>
            /// 设置钻石消耗
            /// </summary>
            /// <param name="FirstCurrency"></param>
            public void SetCosetMoney(int FirstCurrency)
            {
                // MessageBoxView.SetCosetMoney reaches this for MoneyType 40. It overwrites the
                // diamond amount text with the same "x" prefix that SetData uses, and it
                // dereferences the text block directly, so that widget must have been found.
                mDiamondTextBlock.text = string.Format("x{0}", FirstCurrency.ToString_Region());
            }

            /// <summary>
            /// Bind-diamond counterpart, reached for MoneyType 50. It changes only the text, not
            /// the panel's visibility.
            /// </summary>
            public void BindDiamondCosetMoney(int FirstCurrency)
            {
                mBindDiamondTextBlock.text = string.Format("x{0}", FirstCurrency.ToString_Region());
            }
            /// <summary>
            /// The two panel properties let MessageBoxView.DiamondCanvasPanel and
            /// BindDiamondCanvasPanel toggle the cost rows from outside, after SetData has set
            /// their first visibility.
            /// </summary>
            public CanvasPanel DiamondCanvasPanel
            {
                get
                {
                    return mDiamondCanvasPanel;
                }
            }

            public CanvasPanel BindDiamondCanvasPanel
            {
                get
            {
                    return mBindDiamondCanvasPanel;
                }
            }

            public MessageBoxView messageBoxView;

            /// <summary>
            /// Caches every store-style widget by name, then wires the toggle callback once. The
            /// handler reads mData when it is called, so it works with whatever data SetData
            /// supplies later.
            /// </summary>
            public MessageBoxStyleView2(MessageBoxView messageBoxView, PrefabWidget prefabWidget)
            {
                this.messageBoxView = messageBoxView;

                if (prefabWidget != null)
                {
                    mStoreCostCanvasPanel = prefabWidget.GetWidgetByName("StoreCostCanvasPanel") as CanvasPanel;
                    mCostBox = prefabWidget.GetWidgetByName("costHorizontalBox") as HorizontalBox;
                    mTextBlockCheckState = prefabWidget.GetWidgetByName("TextBlock_6") as TMRichTextBlock;
                    mContentRichTextBlock = prefabWidget.GetWidgetByName("RichTextBlock_StoreContent") as RichTextBlock;
                    mDiamondCanvasPanel = prefabWidget.GetWidgetByName("DiamondCanvasPanel") as CanvasPanel;
                    mDiamondTextBlock = prefabWidget.GetWidgetByName("TextBlock_Diamond") as TextBlock;
                    mBindDiamondCanvasPanel = prefabWidget.GetWidgetByName("BindDiamondCanvasPanel") as CanvasPanel;
                    mBindDiamondTextBlock = prefabWidget.GetWidgetByName("TextBlock_BindDiamond") as TextBlock;

                    mNeverShowAgainToggle = prefabWidget.GetWidgetByName("TMToggle_NeverShowAgain") as Toggle;
                    FirstCurrencyIcon_Image = prefabWidget.GetWidgetByName("FirstCurrencyIcon_Image") as TMImage;
                    SecondCurrencyIcon_Image = prefabWidget.GetWidgetByName("SecondCurrencyIcon_Image") as TMImage;

                    if (mNeverShowAgainToggle != null)
                    {
                        // Toggle changes made before any SetData find mData null, and
                        // OnCheckStateChanged ignores them.
                        mNeverShowAgainToggle.OnCheckStateChanged = OnCheckStateChanged;
                    }
                }
            }

            /// <summary>
            /// 设置数据
            /// </summary>
            /// <param name="data"></param>
            public void SetData(MessageBoxStyleData2 data)
            {
                // Null data returns before anything is stored, so the previous mData and widget
                // state remain.
                if (data == null) return;

                mData = data;
                mContentRichTextBlock.text = mData.content;
                mTextBlockCheckState.text = data.checkStateText;
                // defaultCheckStateIsOk has three cases: a negative value hides the toggle and its
                // label, 0 shows the toggle unchecked and a positive value shows it checked.
                // ShowTodayCheckStateMessageBox, for example, passes 1 when isNoHint is true,
                // which starts the toggle checked.
                mNeverShowAgainToggle.SetVisibility(data.defaultCheckStateIsOk >= 0, false, false);
                mTextBlockCheckState.SetVisibility(data.defaultCheckStateIsOk >= 0, false, false);
                if (data.defaultCheckStateIsOk >= 0)
                    mNeverShowAgainToggle.isChecked = data.defaultCheckStateIsOk > 0; else
                {
                    // With the toggle hidden, the cost box keeps its x slot position and its y is
                    // set to 130.
                    mCostBox.slotPosition = new Vector2(mCostBox.slotPosition.x, 130);
                }
                // When neither currency amount is positive the whole cost box is hidden and
                // neither row is touched. Zero amounts and negative amounts both show no cost.
                if (mData.FirstCurrency <= 0 && mData.SecondCurrency <= 0)
                {
                    mCostBox.Visibility = UIVisibility.Hidden;
                }
                else
                {
                    if (mData.FirstCurrency > 0)
                    {
                        mDiamondTextBlock.text = string.Format("x{0}", mData.FirstCurrency.ToString_Region());
                        // A positive amount sets the text and makes the row SelfHitTestInvisible.
                        // The icon is replaced only for a non-empty path; otherwise the prefab's
                        // icon stays.
                        mDiamondCanvasPanel.Visibility = UIVisibility.SelfHitTestInvisible;
                        if (!string.IsNullOrEmpty(mData.FirstCurrencyIconPath))
                        {
                            // The icon loads with true as the second SetSprite argument and false
                            // as the third, unlike the style 1 cost icons, which pass false and
                            // the caller's isTexture.
                            FirstCurrencyIcon_Image.SetSprite(mData.FirstCurrencyIconPath, true, false, 1.0F);
                        }
                    }
                    else
                    {
                        // A zero or negative amount collapses this row, so only the other currency
                        // remains in the box.
                        mDiamondCanvasPanel.Visibility = UIVisibility.Collapsed;
                    }
                    if (mData.SecondCurrency > 0)
                    {
                        mBindDiamondTextBlock.text = string.Format("x{0}", mData.SecondCurrency.ToString_Region());
                        mBindDiamondCanvasPanel.Visibility = UIVisibility.SelfHitTestInvisible;
                        if (!string.IsNullOrEmpty(mData.SecondCurrencyIconPath))
                        {
                            SecondCurrencyIcon_Image.SetSprite(mData.SecondCurrencyIconPath, true, false, 1.0F);
                        }
                    }
                    else
                    {
                        mBindDiamondCanvasPanel.Visibility = UIVisibility.Collapsed;
                    }
                }
            }

            /// <summary>
            /// Returns the live toggle state, or false when the prefab had no toggle. GetCheckValue
            /// is the public entry that reaches it.
            /// </summary>
            public bool GetStyle2CheckValue()
            {
                if (mNeverShowAgainToggle != null)
                {
                    return mNeverShowAgainToggle.isChecked;
                }
                return false;
            }

            /// <summary>
            /// 设置可见性
            /// </summary>
            /// <param name="visibility"></param>
            public void SetVisibility(UIVisibility visibility)
            {
                if (mStoreCostCanvasPanel != null)
                {
                    mStoreCostCanvasPanel.Visibility = visibility;
                }
            }

            /// <summary>
            /// 复选框状态改变回调函数
            /// </summary>
            /// <param name="owner"></param>
            /// <param name="state"></param>
            public void OnCheckStateChanged(Toggle owner, bool state)
            {
                // Both callback forms may be set and both fire, the plain one first. The ZQ helper
                // fills only OnCheckStateChanged1, which also receives the dialog.
                if (mData != null && mData.OnCheckStateChanged != null)
                {
                    mData.OnCheckStateChanged(state);
                }

                if (mData != null && mData.OnCheckStateChanged1 != null)
                {
                    mData.OnCheckStateChanged1(state, messageBoxView);
                }
            }
        }
        #endregion


        #region MessageBoxStyleView3

        /// <summary>
        /// Countdown data shown in a button caption instead of in the body. dialogStyle 4 and 6
        /// hand it to MessageBoxStyleView3.
        /// </summary>
        public class MessageBoxStyleData3
        {
            /// <summary>
            /// 富文本格式文本???
            /// </summary>
            public string content;

            /// <summary>
            /// 剩余秒数???
            /// </summary>
            public int leaveSecond;

            /// <summary>
            /// true puts the countdown on button 1 and false on button 0. SetTimeButtonEnable and
            /// Update both pick the index from this flag.
            /// </summary>
            public bool timeShowInRight;

            /// <summary>
            /// 计时器结束响应
            /// </summary>
            public Action<MessageBoxView> onTimerFinish;
        }

        /// <summary>
        /// 样式视图3
        /// </summary>
        public class MessageBoxStyleView3
        {
            /// <summary>
            /// Owning dialog, used to reach the button view and the stored button texts that the
            /// countdown rewrites.
            /// </summary>
            public MessageBoxView messageBoxView = null;

            /// <summary>
            /// 富文本块
            /// </summary>
            public RichTextBlock mRichTextBlock = null;

            /// <summary>
            /// 数据
            /// </summary>
            public MessageBoxStyleData3 data = null;

            /// <summary>
            /// 结束计时器??
            /// </summary>
            public long endTimer = 0;

            /// <summary>
            /// 是否更新
            /// </summary>
            public bool isUpdate = false;

            public MessageBoxStyleView3(MessageBoxView messageBoxView, PrefabWidget prefabWidget)
            {
                this.messageBoxView = messageBoxView;

                if (prefabWidget != null)
                {
                    mRichTextBlock = prefabWidget.GetWidgetByName("ContentRichTextBlock") as RichTextBlock;
                }
            }

            /// <summary>
            /// 设置数据
            /// </summary>
            /// <param name="data"></param>
            public void SetData(MessageBoxStyleData3 data)
            {
                this.data = data;
                if (data != null)
                {
                    // Same tick arithmetic as style 0: 10,000,000 ticks per second, computed as
                    // long. For leaveSecond = 3 the deadline is 30,000,000 ticks after the current
                    // ticksSinceStartup.
                    endTimer = ZalbeRia.Time.ticksSinceStartup + data.leaveSecond * 10000000L;
                    // Only a positive count starts the countdown. The helper default of -1 leaves
                    // the button captions as UpdateView set them.
                    isUpdate = (data.leaveSecond > 0);
                    // Unlike style 0, the body text is never formatted here; the seconds go into
                    // the button caption instead.
                    SetContent(data.content);
                }
            }

            /// <summary>
            /// 设置可见性
            /// </summary>
            /// <param name="visibility"></param>
            public void SetVisibility(UIVisibility visibility)
            {
                if (mRichTextBlock != null)
                {
                    mRichTextBlock.Visibility = visibility;
                }
            }

            /// <summary>
            /// 设置内容
            /// </summary>
            /// <param name="content"></param>
            public void SetContent(string content)
            {
                if (mRichTextBlock != null)
                {
                    mRichTextBlock.text = content;
                }
            }

            /// <summary>
            /// Enables or disables only the countdown button chosen by timeShowInRight. It calls
            /// the button view directly, so StyleButtonData.Enabled is not updated. It reads
            /// data.timeShowInRight, so data must have been set by an earlier SetData.
            /// </summary>
            public void SetTimeButtonEnable(bool enable)
            {
                if (data.timeShowInRight)
                {
                    messageBoxView.GetMessageBoxButtonView().SetButtonEnabled(1, enable);
                }
                else
                {
                    messageBoxView.GetMessageBoxButtonView().SetButtonEnabled(0, enable);
                }
            }

            /// <summary>
            /// 更新
            /// </summary>
            public void Update()
            {
                if (!isUpdate) return;
                // Remaining whole seconds, truncated as in style 0: 2,500,000 ticks left gives 0
                // and ends the countdown.
                int laveSecond = (int)((endTimer - ZalbeRia.Time.ticksSinceStartup) / 10000000L);
                if (laveSecond <= 0)
                {
                    laveSecond = 0;
                    isUpdate = false;
                    // The finish action receives the dialog and runs once, because isUpdate is
                    // already false. The caption is then restored to the original buttonText
                    // stored in MessageBoxData.
                    Global.SafeRunAction(data.onTimerFinish, messageBoxView);

                    if (data.timeShowInRight)
                        messageBoxView.GetMessageBoxButtonView().SetButtonText(1, messageBoxView.GetMessageBoxData().styleButtonArray[1].buttonText);
                    else
                        messageBoxView.GetMessageBoxButtonView().SetButtonText(0, messageBoxView.GetMessageBoxData().styleButtonArray[0].buttonText);
                }
                else
                {
                    // While counting, the caption is the stored buttonText followed by the seconds
                    // in parentheses: text "Accept" with 7 seconds left shows "Accept(7)". The
                    // text is read from MessageBoxData on every frame, so suffixes never pile up;
                    // the stored text also becomes part of the format string.
                    if(data.timeShowInRight)
                        messageBoxView.GetMessageBoxButtonView().SetButtonText(1, string.Format(messageBoxView.GetMessageBoxData().styleButtonArray[1].buttonText + "({0})", laveSecond));
                    else
                        messageBoxView.GetMessageBoxButtonView().SetButtonText(0, string.Format(messageBoxView.GetMessageBoxData().styleButtonArray[0].buttonText + "({0})", laveSecond));
                }
            }
        }

        #endregion


        #region MessageBoxStyleView4
        /// <summary>
        /// 样式数据4
        /// </summary>
        public class MessageBoxStyleData4
        {
            /// <summary>
            /// 消息内容
            /// </summary>
            public string content;


            /// <summary>
            /// 图标列表
            /// </summary>
            public List<MessageBoxIconInfoData> mInfoList;

        }

        /// <summary>
        /// 样式视图4
        /// </summary>
        public class MessageBoxStyleView4
        {
            /// <summary>
            /// 主窗体
            /// </summary>
            public PrefabWidget mMainWindow;

            /// <summary>
            /// 物品列表
            /// </summary>
            public TMWrapBox mIconInfoList;

            /// <summary>
            /// 富文本块
            /// </summary>
            public RichTextBlock mRichTextBlock = null;

            /// <summary>
            /// 富文本ScrollBox
            /// </summary>
            public ScrollBox mIconInfoMainPanel = null;


            /// <summary>
            /// 数据
            /// </summary>
            public MessageBoxStyleData4 mData = null;

            /// <summary>
            /// 图标信息列表
            /// </summary>
            public List<MessageTipIconInfo> mIconList;

            /// <summary>
            /// With a null window the constructor returns before InitVariable, so every widget
            /// field and mIconList stay null.
            /// </summary>
            public MessageBoxStyleView4(PrefabWidget inWindow)
            {
                if (inWindow == null)
                    return;

                mMainWindow = inWindow;
                InitVariable();
            }

            public void InitVariable()
            {
                // Looks up the wrap box for the icons, the shared body text block and the scroll
                // box around the icons. It also creates the list that mirrors the icon entries
                // added to the wrap box.
                mIconInfoList = mMainWindow.GetWidgetByName("IconInfoList") as TMWrapBox;
                mRichTextBlock = mMainWindow.GetWidgetByName("ContentRichTextBlock") as RichTextBlock;
                mIconInfoMainPanel = mMainWindow.GetWidgetByName("IconInfoMainPanel") as ScrollBox;
                mIconList = new List<MessageTipIconInfo>();
            }

            /// <summary>
            /// 设置数据
            /// </summary>
            /// <param name="data"></param>
            public void SetData(MessageBoxStyleData4 inData)
            {
                if (inData == null) return;

                mData = inData;
                RefreshUI();
            }

            public void RefreshUI()
            {
                // Both the wrap box children and mIconList are cleared before rebuilding, so a
                // second SetData replaces the icons rather than adding to them.
                mIconInfoList.ClearChildren();
                mIconList.Clear();

                mRichTextBlock.text = mData.content;
                if (mData.mInfoList != null)
                {
                    for (int i = 0; i < mData.mInfoList.Count; i++)
                    {
                        // Entries with ShowNum zero or below are skipped, so three entries with
                        // ShowNum 2, 0 and 5 produce two icons.
                        if (mData.mInfoList[i].ShowNum <= 0)
                            continue;

                        // Each kept entry gets its own MessageTipIconInfo. Its mMainWindow widget
                        // is appended to the wrap box in list order, and the same object is kept
                        // in mIconList.
                        MessageTipIconInfo tInfo = new MessageTipIconInfo(mData.mInfoList[i]);
                        mIconList.Add(tInfo);
                        mIconInfoList.AddChild(tInfo.mMainWindow);
                    }
                }
            }

            /// <summary>
            /// 设置可见性
            /// </summary>
            /// <param name="visibility"></param>
            public void SetVisibility(UIVisibility visibility)
            {
                if (mRichTextBlock != null)
                {
                    mRichTextBlock.Visibility = visibility;

                    // The scroll box follows the text block's visibility, but only when the text
                    // block was found.
                    mIconInfoMainPanel.Visibility = visibility;
                }
            }

            
        }
        #endregion

        /// <summary>
        /// 弹出框数据
        /// </summary>
        public MessageBoxData mMessageBoxData = null;

        /// <summary>
        /// 弹出框按钮视图
        /// </summary>
        public MessageBoxButtonView mMessageBoxButtonView = null;

        /// <summary>
        /// 弹出框样式视图0
        /// </summary>
        public MessageBoxStyleView0 mMessageBoxStyleView0 = null;

        /// <summary>
        /// 弹出框样式视图1
        /// </summary>
        public MessageBoxStyleView1 mMessageBoxStyleView1 = null;

        /// <summary>
        /// 弹出框样式视图2
        /// </summary>
        public MessageBoxStyleView2 mMessageBoxStyleView2 = null;

        /// <summary>
        /// 弹出框样式视图3
        /// </summary>
        public MessageBoxStyleView3 mMessageBoxStyleView3 = null;

        /// <summary>
        /// 弹出框样式视图4
        /// </summary>
        public MessageBoxStyleView4 mMessageBoxStyleView4 = null;

        /// <summary>
        /// OnOpen
        /// </summary>
        /// <param name="parameters"></param>
        protected internal override void OnOpen(params object[] parameters)
        {
            // Loads the prefab named by GetUIPath and builds every sub-view against the same root
            // before adding the view to the viewport. All sub-views exist before the open callback
            // calls SetData.
            mMainWindow = LoadUI(GetUIPath(), false, false);
            // Every style view is created whatever the dialog style; UpdateView later decides
            // which ones receive data.
            mMessageBoxButtonView = new MessageBoxButtonView(this, mMainWindow);
            mMessageBoxStyleView0 = new MessageBoxStyleView0(this, mMainWindow);
            mMessageBoxStyleView1 = new MessageBoxStyleView1(mMainWindow);
            mMessageBoxStyleView2 = new MessageBoxStyleView2(this, mMainWindow);
            mMessageBoxStyleView3 = new MessageBoxStyleView3(this, mMainWindow);
            mMessageBoxStyleView4 = new MessageBoxStyleView4(mMainWindow);
            AddToViewport();
        }
        /// <summary>
        /// Updates one cost row of the store style after it is shown. MoneyType 40 shows or hides
        /// the diamond row depending on whether the amount is positive, then sets its text.
        /// MoneyType 50 sets only the bind-diamond text. Any other value does nothing.
        /// </summary>
        public void SetCosetMoney(int FirstCurrency, int MoneyType)
        {
            if (mMessageBoxStyleView2 != null)
            {
                switch (MoneyType)
                {
                    case 40:
                        if (FirstCurrency > 0)
                        {
                            DiamondCanvasPanel(true);
                        }
                        else
                        {
                            DiamondCanvasPanel(false);
                        }
                        mMessageBoxStyleView2.SetCosetMoney(FirstCurrency);
                        break;
                    case 50:
                        mMessageBoxStyleView2.BindDiamondCosetMoney(FirstCurrency);
                        break;
                }
            }
        }

        /// <summary>
        /// Needs OnOpen to have run, because it dereferences mMessageBoxStyleView2 without a check.
        /// </summary>
        public void DiamondCanvasPanel(bool isShow)
        {
            mMessageBoxStyleView2.DiamondCanvasPanel.SetVisibility(isShow, false, false);
        }
        public void BindDiamondCanvasPanel(bool isShow)
        {
            mMessageBoxStyleView2.BindDiamondCanvasPanel.SetVisibility(isShow, false, false);
        }

        /// <summary>
        /// Forwards to the countdown button of style 3. A null style view, possible only before
        /// OnOpen, is ignored.
        /// </summary>
        public void SetButtonEnableStyleView3(bool enable)
        {
            if (mMessageBoxStyleView3 != null)
            {
                mMessageBoxStyleView3.SetTimeButtonEnable(enable);
            }
        }

        /// <summary>
        /// Changes only the displayed caption; the buttonText stored in MessageBoxData stays the
        /// same. A running style 3 countdown rewrites the caption from the stored text on each
        /// update.
        /// </summary>
        public void MessageBoxButtonName(int index, string name)
        {
            mMessageBoxButtonView.SetButtonText(index, name);
        }

        /// <summary>
        /// 获得UI路径
        /// </summary>
        /// <returns></returns>
        public override string GetUIPath()
        {
            // Gives LoadUI in OnOpen the shared message box prefab path.
            return UI_PATH_FILENAME;
        }

        /// <summary>
        /// OnUpdate
        /// </summary>
        protected override void OnUpdate()
        {
            // Both countdown views are ticked every frame. Each returns at once unless its own
            // countdown is running, so only a style that received a positive count does any work
            // here.
            if (mMessageBoxStyleView0 != null)
            {
                mMessageBoxStyleView0.Update();
            }

            if (mMessageBoxStyleView3 != null)
            {
                mMessageBoxStyleView3.Update();
            }
        }

        /// <summary>
        /// OnClose
        /// </summary>
        protected override void OnClose()
        {
            // For the ShenQingDuiZhang and ZhuanRangDuiZhang box types, closing while the style 3
            // countdown is still running and before any button was clicked runs the first button's
            // action. That case therefore still ends in button 0's action.
            if (mMessageBoxData != null &&
                (mMessageBoxData.BoxType == MessageBoxType.ShenQingDuiZhang || mMessageBoxData.BoxType == MessageBoxType.ZhuanRangDuiZhang)
                && mMessageBoxStyleView3 != null && mMessageBoxStyleView3.isUpdate && !mMessageBoxButtonView.GetIsClicked())
            {
                // The action receives this view, just as it would from a tap.
                Global.SafeRunAction(mMessageBoxData.styleButtonArray[0].onClick, this);
            }
            // Raised on every close, whatever the box type or the way the dialog was closed.
            UIEventCenter.Instance.Execute(EventType.LockViewUIClose);
        }

        /// <summary>
        /// Handles the Android back button. It returns true only when the style 0 content equals
        /// the text Global.GetLang returns for STR_101438, after running the first button's action.
        /// Every other case returns false.
        /// </summary>
        public override bool OnHandleAndroidBackBtnClicked()
        {
            if (mMessageBoxData != null)
            {
                if (mMessageBoxData.messageBoxStyleData0 != null)
                {
                    if (!string.IsNullOrEmpty(mMessageBoxData.messageBoxStyleData0.content) &&
                        mMessageBoxData.messageBoxStyleData0.content.Equals(Global.GetLang("STR_101438")))
                    {
                        Global.SafeRunAction(mMessageBoxData.styleButtonArray[0].onClick, this);
                        return true;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 设置按钮可点击状态
        /// </summary>
        /// <param name="index"></param>
        /// <param name="enabled"></param>
        public void SetButtonEnabled(int index, bool enabled)
        {
            // Ignores calls made before SetData, before OnOpen, or with an index outside
            // styleButtonArray. For example, a call from style 0's timer with no data stored does
            // nothing.
            if (mMessageBoxData == null || mMessageBoxButtonView == null || mMessageBoxData.styleButtonArray == null || index < 0 || index >= mMessageBoxData.styleButtonArray.Length)
            {
                return;
            }

            // The flag is written to the data first, so a later UpdateView reapplies the same
            // enabled state, and then the widget is changed directly. The element at this index
            // must be non-null.
            mMessageBoxData.styleButtonArray[index].Enabled = enabled;
            mMessageBoxButtonView.SetButtonEnabled(index, enabled);
        }

        /// <summary>
        /// Clicks a button index from code; the click goes through the same handler as a tap, via
        /// MessageBoxButtonView.ClickButton.
        /// </summary>
        public void ClickButton(int index)
        {
            mMessageBoxButtonView.ClickButton(index);
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="messageBoxData"></param>
        public void SetData(MessageBoxData messageBoxData)
        {
            // Replaces the whole data object and redraws at once. The open callbacks call this
            // right after the window is created.
            mMessageBoxData = messageBoxData;
            UpdateView();
        }

        /// <summary>
        /// 获得弹出按钮视图
        /// </summary>
        /// <returns></returns>
        public MessageBoxButtonView GetMessageBoxButtonView()
        {
            return mMessageBoxButtonView;
        }

        /// <summary>
        /// 获得弹出框数据
        /// </summary>
        /// <returns></returns>
        public MessageBoxData GetMessageBoxData()
        {
            return mMessageBoxData;
        }

        public MessageBoxType GetMessageBoxType()
        {
            // With no data yet, the type is MessageBoxType.None.
            return mMessageBoxData != null ? mMessageBoxData.BoxType : MessageBoxType.None;           
        }

        /// <summary>
        /// 更新视图
        /// </summary>
        public void UpdateView()
        {
            // Null data leaves the view untouched. Otherwise buttons are applied first, then at
            // most one style branch runs, chosen by dialogStyle 0 to 6; any other value configures
            // no body.
            if (mMessageBoxData != null)
            {
                //按钮
                if (mMessageBoxData.styleButtonArray != null)
                {
                    // The loop runs to STYLE_BUTTON_GROUP_COUNT, so styleButtonArray needs at
                    // least three elements. The default array in MessageBoxData has exactly three.
                    for (int index = 0; index < STYLE_BUTTON_GROUP_COUNT; index++)
                    {
                        if (mMessageBoxData.styleButtonArray[index] != null)
                        {
                            // A non-null entry shows its group and a null one collapses it. A
                            // two-button helper that fills indices 0 and 1 shows two groups and
                            // collapses the third.
                            mMessageBoxButtonView.SetStyleButtonGroupVisibility(index, UIVisibility.Visible);
                            // showItemImage can only turn the icon on; false leaves it in its
                            // current state.
                            if (mMessageBoxData.styleButtonArray[index].showItemImage)
                            {
                                mMessageBoxButtonView.SetItemImageActive(index, UIVisibility.Visible);
                            }

                            // Only a null path is skipped here. An empty string still reaches
                            // SetItemImage, which hides the icon.
                            if (mMessageBoxData.styleButtonArray[index].itemImagePathFilename != null)
                            {
                                mMessageBoxButtonView.SetItemImage(index, mMessageBoxData.styleButtonArray[index].itemImagePathFilename, mMessageBoxData.styleButtonArray[index].isTexture);
                            }

                            // A non-null item text shows the text block, then sets its text and
                            // its optional color.
                            if (mMessageBoxData.styleButtonArray[index].itemText != null)
                            {
                                mMessageBoxButtonView.SetItemTextActive(index, true);
                                mMessageBoxButtonView.SetItemText(index, mMessageBoxData.styleButtonArray[index].itemText, mMessageBoxData.styleButtonArray[index].textColor);
                            }

                            if (mMessageBoxData.styleButtonArray[index].buttonText != null)
                            {
                                mMessageBoxButtonView.SetButtonText(index, mMessageBoxData.styleButtonArray[index].buttonText);
                            }

                            // Enabled is applied to every present button. A timed style 0 box
                            // therefore starts with button 0 disabled until
                            // MessageBoxStyleView0.Update re-enables it.
                            mMessageBoxButtonView.SetButtonEnabled(index, mMessageBoxData.styleButtonArray[index].Enabled);

                            // A null onClick skips SetButtonAction, leaving whatever OnClick the
                            // button already had.
                            if (mMessageBoxData.styleButtonArray[index].onClick != null)
                            {
                                mMessageBoxButtonView.SetButtonAction(index, mMessageBoxData.styleButtonArray[index].onClick);
                            }
                        }
                        else
                        {
                            mMessageBoxButtonView.SetStyleButtonGroupVisibility(index, UIVisibility.Collapsed);
                        }
                    }
                }

                //样式
                if (mMessageBoxData.dialogStyle == 0)
                {
                    // Style numbers and views do not line up one to one. Styles 0, 1 and 2 use
                    // style views 0, 1 and 2; style 3 configures nothing; style 4 uses style view
                    // 3; style 5 uses style view 4; and style 6 combines style views 3 and 2.
                    mMessageBoxStyleView0.SetData(mMessageBoxData.messageBoxStyleData0);
                    mMessageBoxStyleView0.SetVisibility(UIVisibility.SelfHitTestInvisible);
                }
                else if (mMessageBoxData.dialogStyle == 1)
                {
                    mMessageBoxStyleView1.SetData(mMessageBoxData.messageBoxStyleData1);
                    mMessageBoxStyleView1.SetVisibility(UIVisibility.SelfHitTestInvisible);
                }
                else if (mMessageBoxData.dialogStyle == 2)
                {
                    mMessageBoxStyleView2.SetData(mMessageBoxData.messageBoxStyleData2);
                    mMessageBoxStyleView2.SetVisibility(UIVisibility.SelfHitTestInvisible);
                }
                else if (mMessageBoxData.dialogStyle == 3)
                {
                }
                else if (mMessageBoxData.dialogStyle == 4)
                {
                    // dialogStyle 4 is the countdown in a button caption, used by
                    // ShowBtnTimerMessageBox.
                    mMessageBoxStyleView3.SetData(mMessageBoxData.messageBoxStyleData3);
                    mMessageBoxStyleView3.SetVisibility(UIVisibility.SelfHitTestInvisible);
                }
                else if (mMessageBoxData.dialogStyle == 5)
                {
                    // dialogStyle 5 is the icon list used by ShowIconListMessageBox.
                    mMessageBoxStyleView4.SetData(mMessageBoxData.messageBoxStyleData4);
                    mMessageBoxStyleView4.SetVisibility(UIVisibility.SelfHitTestInvisible);
                }
                else if (mMessageBoxData.dialogStyle == 6)
                {
                    // dialogStyle 6 fills both the countdown and the store layout, so it reads
                    // messageBoxStyleData3 and messageBoxStyleData2. If either is null, that view
                    // skips its data setup but is still made visible.
                    mMessageBoxStyleView3.SetData(mMessageBoxData.messageBoxStyleData3);
                    mMessageBoxStyleView3.SetVisibility(UIVisibility.SelfHitTestInvisible);

                    mMessageBoxStyleView2.SetData(mMessageBoxData.messageBoxStyleData2);
                    mMessageBoxStyleView2.SetVisibility(UIVisibility.SelfHitTestInvisible);
                }
            }
        }

        /// <summary>
        /// 获得检查值
        /// </summary>
        /// <returns></returns>
        public bool GetCheckValue()
        {
            // Only dialogStyle 2 reads the toggle; every other style, 6 included, returns false.
            if (mMessageBoxData != null && mMessageBoxData.dialogStyle == 2 && mMessageBoxStyleView2 != null)
                return mMessageBoxStyleView2.GetStyle2CheckValue();

            return false;
        }

        /// <summary>
        /// 显示弹出框
        /// </summary>
        /// <param name="content"></param>
        /// <param name="laveSecond"></param>
        /// <param name="onTimerFinish"></param>
        public static void ShowMessageBox(string content, int laveSecond = -1, Action onTimerFinish = null,MessageBoxType type = MessageBoxType.None)
        {
            // Unlike the other helpers, this one opens UIViewID.MessageBox directly without going
            // through the central ShowMessageBox. No sound plays, no view id routing happens and
            // no box already open is closed first.
            UIViewManager.Instance.SafeOpenWindow(UIViewID.MessageBox, (UIView view) =>
            {
                var messageBoxView = view as MessageBoxView;

                MessageBoxData messageBoxData = new MessageBoxView.MessageBoxData();
                messageBoxData.dialogStyle = 0;
                messageBoxData.BoxType = type;

                messageBoxData.messageBoxStyleData0 = new MessageBoxView.MessageBoxStyleData0();
                messageBoxData.messageBoxStyleData0.content = content;
                messageBoxData.messageBoxStyleData0.laveSecond = laveSecond;
                messageBoxData.messageBoxStyleData0.onTimerFinish = onTimerFinish;

                // Single confirm button whose caption comes from Global.GetLang with the key
                // Store_Sure and whose action closes the dialog.
                messageBoxData.styleButtonArray[0] = new MessageBoxView.StyleButtonData();
                messageBoxData.styleButtonArray[0].buttonText = Global.GetLang("Store_Sure");
                // The action ignores its parameter and closes the view captured from the open
                // callback.
                messageBoxData.styleButtonArray[0].onClick = (MessageBoxView v) =>
                {
                    messageBoxView.CloseWindow();
                };
                // A positive countdown starts the button disabled: laveSecond = 5 gives Enabled
                // false until style 0's timer reaches 0, while the default of -1 gives true at
                // once.
                messageBoxData.styleButtonArray[0].Enabled = (laveSecond <= 0);
                
                messageBoxView.SetData(messageBoxData);
            });
        }

        /// <summary>
        /// 显示弹出框
        /// </summary>
        /// <param name="content"></param>
        /// <param name="laveSecond"></param>
        /// <param name="onTimerFinish"></param>
        public static void SXJShowMessageBox(string content,int ViewID, int laveSecond = -1, Action onTimerFinish = null, MessageBoxType type = MessageBoxType.None)
        {
            // Same layout as the simple ShowMessageBox, but the caller chooses the view id to
            // open. The central routing, the sound and the close-before-open step are skipped here
            // too.
            UIViewManager.Instance.SafeOpenWindow(ViewID, (UIView view) =>
            {
                var messageBoxView = view as MessageBoxView;

                MessageBoxData messageBoxData = new MessageBoxView.MessageBoxData();
                messageBoxData.dialogStyle = 0;
                messageBoxData.BoxType = type;

                messageBoxData.messageBoxStyleData0 = new MessageBoxView.MessageBoxStyleData0();
                messageBoxData.messageBoxStyleData0.content = content;
                messageBoxData.messageBoxStyleData0.laveSecond = laveSecond;
                messageBoxData.messageBoxStyleData0.onTimerFinish = onTimerFinish;

                messageBoxData.styleButtonArray[0] = new MessageBoxView.StyleButtonData();
                messageBoxData.styleButtonArray[0].buttonText = Global.GetLang("Store_Sure");
                messageBoxData.styleButtonArray[0].onClick = (MessageBoxView v) =>
                {
                    messageBoxView.CloseWindow();
                };
                messageBoxData.styleButtonArray[0].Enabled = (laveSecond <= 0);

                messageBoxView.SetData(messageBoxData);
            });
        }

        /// <summary>
        /// 显示弹出框
        /// </summary>
        /// <param name="content"></param>
        /// <param name="confirmButtonText"></param>
        /// <param name="confirmAction"></param>
        /// <param name="laveSecond"></param>
        /// <param name="onTimerFinish"></param>
        /// <param name="useDefaultDialog"></param>
        public static void ShowMessageBox(string content, string confirmButtonText, Action<MessageBoxView> confirmAction, int laveSecond = -1, Action onTimerFinish = null, bool useDefaultDialog = true, MessageBoxType type = MessageBoxType.None)
        {
            // Builds a one-button style 0 box with a caption and action from the caller, then
            // opens it through the central ShowMessageBox.
            MessageBoxView.MessageBoxData messageBoxData = new MessageBoxView.MessageBoxData();
            messageBoxData.dialogStyle = 0;
            messageBoxData.BoxType = type;

            messageBoxData.messageBoxStyleData0 = new MessageBoxView.MessageBoxStyleData0();
            messageBoxData.messageBoxStyleData0.content = content;
            messageBoxData.messageBoxStyleData0.laveSecond = laveSecond;
            messageBoxData.messageBoxStyleData0.onTimerFinish = onTimerFinish;
            // false sends the box to UIViewID.MessageBoxGuide in the central ShowMessageBox.
            messageBoxData.isUseDefaultDialog = useDefaultDialog;

            messageBoxData.styleButtonArray[0] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[0].buttonText = confirmButtonText;
            messageBoxData.styleButtonArray[0].onClick = confirmAction;
            // As in the other style 0 helpers, a positive laveSecond disables only this first
            // button until the countdown ends.
            messageBoxData.styleButtonArray[0].Enabled = (laveSecond <= 0);
            
            ShowMessageBox(messageBoxData);
   
        }

        /// <summary>
        /// 带「是」、「否」按钮的弹出框
        /// </summary>
        /// <param name="content"></param>
        /// <param name="leftButtonText"></param>
        /// <param name="leftButtonAction"></param>
        /// <param name="rightButtonText"></param>
        /// <param name="rightButtonAction"></param>
        public static void ShowMessageBox(string content, string leftButtonText, Action<MessageBoxView> leftButtonAction, string rightButtonText, Action<MessageBoxView> rightButtonAction, bool isUseDefaultDialog = true, int laveSecond = -1, Action onTimerFinish = null, MessageBoxType type = MessageBoxType.None)
        {
            // Two-button style 0 box. Left is index 0 and right is index 1; index 2 stays null, so
            // UpdateView collapses it.
            MessageBoxView.MessageBoxData messageBoxData = new MessageBoxView.MessageBoxData();
            messageBoxData.dialogStyle = 0;
            messageBoxData.isUseDefaultDialog = isUseDefaultDialog;
            messageBoxData.BoxType = type;

            messageBoxData.messageBoxStyleData0 = new MessageBoxView.MessageBoxStyleData0();
            messageBoxData.messageBoxStyleData0.content = content;
            messageBoxData.messageBoxStyleData0.laveSecond = laveSecond;
            messageBoxData.messageBoxStyleData0.onTimerFinish = onTimerFinish;

            messageBoxData.styleButtonArray[0] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[0].buttonText = leftButtonText;
            messageBoxData.styleButtonArray[0].onClick = leftButtonAction;
            // Only the left button follows the countdown. The right button keeps the default
            // Enabled true and can be pressed at once.
            messageBoxData.styleButtonArray[0].Enabled = (laveSecond <= 0);

            messageBoxData.styleButtonArray[1] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[1].buttonText = rightButtonText;
            messageBoxData.styleButtonArray[1].onClick = rightButtonAction;
            ShowMessageBox(messageBoxData);
        }
        /// <summary>
        /// 底部带消耗的带「是」、「否」按钮的弹出框
        /// </summary>
        /// <param name="content"></param>
        /// <param name="leftButtonText"></param>
        /// <param name="leftButtonAction"></param>
        /// <param name="rightButtonText"></param>
        /// <param name="rightButtonAction"></param>
        public static void ShowMessageBoxCostOnBottom(string content, string leftButtonText, Action<MessageBoxView> leftButtonAction, string midButtonText, Action<MessageBoxView> midButtonAction, 
                                                      string rightButtonText, Action<MessageBoxView> rightButtonAction, bool isUseDefaultDialog = true, 
                                                      string costImage1 = "", string costValue1 = "", string costImage2 = "", string costValue2 = "", string costImage3 = "", string costValue3 = "", 
                                                      bool isTexture1 = true, bool isTexture2 = true, bool isTexture3 = true, string textColor1 = "", string textColor2 = "", string textColor3 = "", MessageBoxType type = MessageBoxType.None)
        {
            // Three-button style 0 box in which each button also shows a cost icon and value. The
            // image path, text, texture flag and color of each cost go to the button with the same
            // index.
            MessageBoxView.MessageBoxData messageBoxData = new MessageBoxView.MessageBoxData();
            messageBoxData.dialogStyle = 0;
            messageBoxData.isUseDefaultDialog = isUseDefaultDialog;
            messageBoxData.BoxType = type;

            messageBoxData.messageBoxStyleData0 = new MessageBoxView.MessageBoxStyleData0();
            messageBoxData.messageBoxStyleData0.content = content;
            // laveSecond keeps its default of 0, so style 0 starts no countdown and shows the
            // content unformatted.
            messageBoxData.messageBoxStyleData0.onTimerFinish = null;

            messageBoxData.styleButtonArray[0] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[0].buttonText = leftButtonText;
            messageBoxData.styleButtonArray[0].onClick = leftButtonAction;
            messageBoxData.styleButtonArray[0].itemImagePathFilename = costImage1;
            // ToString on a string returns that same string, so the cost values must not be null.
            // With the empty defaults itemText is non-null, so every group's item text block is
            // shown, empty if no value was given.
            messageBoxData.styleButtonArray[0].itemText = costValue1.ToString();
            messageBoxData.styleButtonArray[0].isTexture = isTexture1;
            messageBoxData.styleButtonArray[0].textColor = textColor1;
            // Forces the icon visible, but an empty image path hides it again. SetItemImage runs
            // after this flag is applied in UpdateView.
            messageBoxData.styleButtonArray[0].showItemImage = true;

            messageBoxData.styleButtonArray[1] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[1].buttonText = midButtonText;
            messageBoxData.styleButtonArray[1].onClick = midButtonAction;
            messageBoxData.styleButtonArray[1].itemImagePathFilename = costImage2;
            messageBoxData.styleButtonArray[1].itemText = costValue2.ToString();
            messageBoxData.styleButtonArray[1].isTexture = isTexture2;
            messageBoxData.styleButtonArray[1].textColor = textColor2;
            messageBoxData.styleButtonArray[1].showItemImage = true;


            messageBoxData.styleButtonArray[2] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[2].buttonText = rightButtonText;
            messageBoxData.styleButtonArray[2].onClick = rightButtonAction;
            messageBoxData.styleButtonArray[2].itemImagePathFilename = costImage3;
            messageBoxData.styleButtonArray[2].itemText = costValue3.ToString();
            messageBoxData.styleButtonArray[2].textColor = textColor3;
            messageBoxData.styleButtonArray[2].isTexture = isTexture3;
            messageBoxData.styleButtonArray[2].showItemImage = true;

            ShowMessageBox(messageBoxData);
        }


        /// <summary>
        /// 带「是」、「否」按钮的弹出框2
        /// </summary>
        /// <param name="content"></param>
        /// <param name="leftButtonText"></param>
        /// <param name="leftButtonAction"></param>
        /// <param name="rightButtonText"></param>
        /// <param name="rightButtonAction"></param>
        /// <param name="isTexture3"></param>
        /// <param name="onTimerFinish"></param>
        /// <param name="type"></param>
        /// <param name="singleton"></param>
        public static void ShowBtnTimerMessageBox(string content, string leftButtonText, Action<MessageBoxView> leftButtonAction, 
            string rightButtonText, Action<MessageBoxView> rightButtonAction, bool isUseDefaultDialog = true, 
            int leaveSecond = -1, bool timeShowInRight = true,
            Action<MessageBoxView> onTimerFinish = null, MessageBoxType type = MessageBoxType.None ,bool singleton = true)
        {
            // Two-button box whose countdown appears in a button caption, sent through dialogStyle
            // 4 to MessageBoxStyleView3. The countdown disables neither button;
            // SetButtonEnableStyleView3 can toggle the counting button.
            MessageBoxView.MessageBoxData messageBoxData = new MessageBoxView.MessageBoxData();
            messageBoxData.dialogStyle = 4;
            messageBoxData.isUseDefaultDialog = isUseDefaultDialog;
            messageBoxData.BoxType = type;

            messageBoxData.messageBoxStyleData3 = new MessageBoxView.MessageBoxStyleData3();
            messageBoxData.messageBoxStyleData3.content = content;
            messageBoxData.messageBoxStyleData3.leaveSecond = leaveSecond;
            messageBoxData.messageBoxStyleData3.onTimerFinish = onTimerFinish;
            messageBoxData.messageBoxStyleData3.timeShowInRight = timeShowInRight;

            messageBoxData.styleButtonArray[0] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[0].buttonText = leftButtonText;
            messageBoxData.styleButtonArray[0].onClick = leftButtonAction;

            messageBoxData.styleButtonArray[1] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[1].buttonText = rightButtonText;
            messageBoxData.styleButtonArray[1].onClick = rightButtonAction;
            // singleton is passed through to SafeOpenWindow. The other helpers use its default of
            // true.
            ShowMessageBox(messageBoxData, singleton);
        }

        /// <summary>
        /// 带「确认」按钮的弹出框2
        /// </summary>
        /// <param name="content"></param>
        /// <param name="middleButtonText"></param>
        /// <param name="middleButtonAction"></param>
        /// <param name="isUseDefaultDialog"></param>
        /// <param name="leaveSecond"></param>
        /// <param name="onTimerFinish"></param>
        public static void ShowBtnTimerMessageBox(string content, string middleButtonText, Action<MessageBoxView> middleButtonAction,
            bool isUseDefaultDialog = true, int leaveSecond = -1, Action<MessageBoxView> onTimerFinish = null)
        {
            // One-button timed box. The button goes in index 1, so slots 0 and 2 are collapsed,
            // and timeShowInRight is fixed to true so the countdown lands on that same button.
            MessageBoxView.MessageBoxData messageBoxData = new MessageBoxView.MessageBoxData();
            messageBoxData.dialogStyle = 4;
            messageBoxData.isUseDefaultDialog = isUseDefaultDialog;
            messageBoxData.BoxType = MessageBoxType.None;

            messageBoxData.messageBoxStyleData3 = new MessageBoxView.MessageBoxStyleData3();
            messageBoxData.messageBoxStyleData3.content = content;
            messageBoxData.messageBoxStyleData3.leaveSecond = leaveSecond;
            messageBoxData.messageBoxStyleData3.onTimerFinish = onTimerFinish;
            messageBoxData.messageBoxStyleData3.timeShowInRight = true;

            messageBoxData.styleButtonArray[1] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[1].buttonText = middleButtonText;
            messageBoxData.styleButtonArray[1].onClick = middleButtonAction;

            ShowMessageBox(messageBoxData);
        }

        /// <summary>
        /// 带「左」、「中」、「右」按钮的弹出框
        /// </summary>
        /// <param name="content"></param>
        /// <param name="leftButtonText"></param>
        /// <param name="leftButtonAction"></param>
        /// <param name="middleButtonText"></param>
        /// <param name="middleButtonAction"></param>
        /// <param name="rightButtonText"></param>
        /// <param name="rightButtonAction"></param>
        /// <param name="laveSecond"></param>
        /// <param name="onTimerFinish"></param>
        public static void ShowMessageBox(string content, string leftButtonText, Action<MessageBoxView> leftButtonAction, string middleButtonText, Action<MessageBoxView> middleButtonAction, string rightButtonText, Action<MessageBoxView> rightButtonAction, int laveSecond = -1, Action onTimerFinish = null, MessageBoxType type = MessageBoxType.None)
        {
            // Three-button style 0 box. As with the other timed style 0 helpers, only the left
            // button waits for the countdown.
            MessageBoxView.MessageBoxData messageBoxData = new MessageBoxView.MessageBoxData();
            messageBoxData.dialogStyle = 0;
            messageBoxData.BoxType = type;

            messageBoxData.messageBoxStyleData0 = new MessageBoxView.MessageBoxStyleData0();
            messageBoxData.messageBoxStyleData0.content = content;
            messageBoxData.messageBoxStyleData0.laveSecond = laveSecond;
            messageBoxData.messageBoxStyleData0.onTimerFinish = onTimerFinish;

            messageBoxData.styleButtonArray[0] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[0].buttonText = leftButtonText;
            messageBoxData.styleButtonArray[0].onClick = leftButtonAction;
            messageBoxData.styleButtonArray[0].Enabled = (laveSecond <= 0);

            messageBoxData.styleButtonArray[1] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[1].buttonText = middleButtonText;
            messageBoxData.styleButtonArray[1].onClick = middleButtonAction;

            messageBoxData.styleButtonArray[2] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[2].buttonText = rightButtonText;
            messageBoxData.styleButtonArray[2].onClick = rightButtonAction;

            ShowMessageBox(messageBoxData);
        }

        /// <summary>
        /// 带消耗的
        /// </summary>
        /// <param name="costContent"></param>
        /// <param name="costImagePathFilename"></param>
        /// <param name="costValue"></param>
        /// <param name="leftButtonText"></param>
        /// <param name="leftButtonAction"></param>
        /// <param name="rightButtonText"></param>
        /// <param name="rightButtonAction"></param>
        /// <param name="costImagePathFilename2"></param>
        /// <param name="costValue2"></param>
        public static void ShowCostMessageBox(string costContent, string costImagePathFilename, long costValue, string leftButtonText, Action<MessageBoxView> leftButtonAction, string rightButtonText, Action<MessageBoxView> rightButtonAction, string costImagePathFilename2 = null, long costValue2 = 0, bool isTexture = false, MessageBoxType type = MessageBoxType.None, bool isTexture2 = false)
        {
            MessageBoxView.MessageBoxData messageBoxData = new MessageBoxView.MessageBoxData();
            // dialogStyle 1 shows the cost rows of MessageBoxStyleView1 above two buttons.
            messageBoxData.dialogStyle = 1;
            messageBoxData.BoxType = type;

            messageBoxData.messageBoxStyleData1 = new MessageBoxView.MessageBoxStyleData1();
            messageBoxData.messageBoxStyleData1.content = costContent;
            messageBoxData.messageBoxStyleData1.isTexture = isTexture;
            messageBoxData.messageBoxStyleData1.isTexture2 = isTexture2;
            messageBoxData.messageBoxStyleData1.costImagePathFilename1 = costImagePathFilename;
            messageBoxData.messageBoxStyleData1.costValue1 = costValue;
            // The second cost defaults to a null path, which leaves the second row in its prefab
            // state and its value unused.
            messageBoxData.messageBoxStyleData1.costImagePathFilename2 = costImagePathFilename2;
            messageBoxData.messageBoxStyleData1.costValue2 = costValue2;

            messageBoxData.styleButtonArray[0] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[0].buttonText = leftButtonText;
            messageBoxData.styleButtonArray[0].onClick = leftButtonAction;

            messageBoxData.styleButtonArray[1] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[1].buttonText = rightButtonText;
            messageBoxData.styleButtonArray[1].onClick = rightButtonAction;

            ShowMessageBox(messageBoxData);
        }

        public static void ShowIconListMessageBox(string costContent, List<MessageBoxIconInfoData> inIconInfoData, string leftButtonText, Action<MessageBoxView> leftButtonAction, string rightButtonText, Action<MessageBoxView> rightButtonAction, MessageBoxType type = MessageBoxType.None)
        {
            MessageBoxView.MessageBoxData messageBoxData = new MessageBoxView.MessageBoxData();
            // dialogStyle 5 sends the list to MessageBoxStyleView4, which drops entries whose
            // ShowNum is not positive.
            messageBoxData.dialogStyle = 5;
            messageBoxData.BoxType = type;

            messageBoxData.messageBoxStyleData4 = new MessageBoxView.MessageBoxStyleData4();
            messageBoxData.messageBoxStyleData4.content = costContent;

            // The caller's list is stored by reference and read when UpdateView runs.
            messageBoxData.messageBoxStyleData4.mInfoList = inIconInfoData;

            messageBoxData.styleButtonArray[0] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[0].buttonText = leftButtonText;
            messageBoxData.styleButtonArray[0].onClick = leftButtonAction;

            messageBoxData.styleButtonArray[1] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[1].buttonText = rightButtonText;
            messageBoxData.styleButtonArray[1].onClick = rightButtonAction;

            ShowMessageBox(messageBoxData);
        }

        /// <summary>
        /// Store-style box (dialogStyle 2) with diamond and bind-diamond costs and a check toggle
        /// whose changes go to OnStateChanged. Its cancel and confirm buttons fall back to default
        /// captions, and the left action has a default too.
        /// </summary>
        public static void ShowStoreMessageBox(string content, int diamondCost, int bindDiamondCost,
           Action<bool> OnStateChanged, Action<MessageBoxView> rightButtonAction,
           MessageBoxType type = MessageBoxType.None, string checkStateText = null, int defaultCheckStateIsOk = 0, string vFirstCurrencyIconPath = "", string vSecondCurrencyIconPath = "",
           Action<MessageBoxView> leftButtonAction = null, string leftButtonText = null, string rightButtonText = null)
        {
            MessageBoxView.MessageBoxData messageBoxData = new MessageBoxView.MessageBoxData();
            messageBoxData.dialogStyle = 2;
            messageBoxData.BoxType = type;

            messageBoxData.messageBoxStyleData2 = new MessageBoxView.MessageBoxStyleData2();
            messageBoxData.messageBoxStyleData2.content = content;
            messageBoxData.messageBoxStyleData2.FirstCurrency = diamondCost;
            messageBoxData.messageBoxStyleData2.SecondCurrency = bindDiamondCost;
            messageBoxData.messageBoxStyleData2.OnCheckStateChanged = OnStateChanged;
            // A null or empty label falls back to the text for the key CommonNoHint.
            if (string.IsNullOrEmpty(checkStateText))
            {
                checkStateText = Global.GetLang("CommonNoHint");
            }
            messageBoxData.messageBoxStyleData2.checkStateText = checkStateText;
            // The default of 0 shows the toggle unchecked; MessageBoxStyleView2.SetData handles
            // negative and positive values.
            messageBoxData.messageBoxStyleData2.defaultCheckStateIsOk = defaultCheckStateIsOk;
            messageBoxData.messageBoxStyleData2.FirstCurrencyIconPath = vFirstCurrencyIconPath;
            messageBoxData.messageBoxStyleData2.SecondCurrencyIconPath = vSecondCurrencyIconPath;
            messageBoxData.styleButtonArray[0] = new MessageBoxView.StyleButtonData();
            // Only null falls back to the Store_Cancel text; an empty string is kept as the
            // caption.
            leftButtonText = leftButtonText == null ? Global.GetLang("Store_Cancel") : leftButtonText;
            messageBoxData.styleButtonArray[0].buttonText = leftButtonText;
            // The left action is wrapped so that a null leftButtonAction still closes the dialog.
            // A supplied action receives the view and does not close it automatically.
            messageBoxData.styleButtonArray[0].onClick = (MessageBoxView messageBoxView) =>
            {
                if (leftButtonAction == null) messageBoxView.CloseWindow();
                else leftButtonAction(messageBoxView);
            };
            messageBoxData.styleButtonArray[1] = new MessageBoxView.StyleButtonData();
            // As with the left caption, only null falls back, here to the Store_Sure text.
            rightButtonText = rightButtonText == null ? Global.GetLang("Store_Sure") : rightButtonText;
            messageBoxData.styleButtonArray[1].buttonText = rightButtonText;
            messageBoxData.styleButtonArray[1].onClick = rightButtonAction;

            ShowMessageBox(messageBoxData);
        }

        public static void ShowStoreZQMessageBox(string content, int diamondCost, int bindDiamondCost,
           Action<bool, MessageBoxView> OnStateChanged, Action<MessageBoxView> rightButtonAction,
           MessageBoxType type = MessageBoxType.None, string checkStateText = null, int defaultCheckStateIsOk = 0, string vFirstCurrencyIconPath = "", string vSecondCurrencyIconPath = "",
           Action<MessageBoxView> leftButtonAction = null, string leftButtonText = null, string rightButtonText = null)
        {
            MessageBoxView.MessageBoxData messageBoxData = new MessageBoxView.MessageBoxData();
            messageBoxData.dialogStyle = 2;
            messageBoxData.BoxType = type;

            messageBoxData.messageBoxStyleData2 = new MessageBoxView.MessageBoxStyleData2();
            messageBoxData.messageBoxStyleData2.content = content;
            messageBoxData.messageBoxStyleData2.FirstCurrency = diamondCost;
            messageBoxData.messageBoxStyleData2.SecondCurrency = bindDiamondCost;
            // Identical to ShowStoreMessageBox except that the toggle callback is stored in
            // OnCheckStateChanged1, which also receives the dialog.
            messageBoxData.messageBoxStyleData2.OnCheckStateChanged1 = OnStateChanged;
            if (string.IsNullOrEmpty(checkStateText))
            {
                checkStateText = Global.GetLang("CommonNoHint");
            }
            messageBoxData.messageBoxStyleData2.checkStateText = checkStateText;
            messageBoxData.messageBoxStyleData2.defaultCheckStateIsOk = defaultCheckStateIsOk;
            messageBoxData.messageBoxStyleData2.FirstCurrencyIconPath = vFirstCurrencyIconPath;
            messageBoxData.messageBoxStyleData2.SecondCurrencyIconPath = vSecondCurrencyIconPath;
            messageBoxData.styleButtonArray[0] = new MessageBoxView.StyleButtonData();
            leftButtonText = leftButtonText == null ? Global.GetLang("Store_Cancel") : leftButtonText;
            messageBoxData.styleButtonArray[0].buttonText = leftButtonText;
            messageBoxData.styleButtonArray[0].onClick = (MessageBoxView messageBoxView) =>
            {
                if (leftButtonAction == null) messageBoxView.CloseWindow();
                else leftButtonAction(messageBoxView);
            };
            messageBoxData.styleButtonArray[1] = new MessageBoxView.StyleButtonData();
            rightButtonText = rightButtonText == null ? Global.GetLang("Store_Sure") : rightButtonText;
            messageBoxData.styleButtonArray[1].buttonText = rightButtonText;
            messageBoxData.styleButtonArray[1].onClick = rightButtonAction;

            ShowMessageBox(messageBoxData);
        }

        /// <summary>
        /// Shows a store-style box with a toggle labelled by the CommonTodayNoHint text. If
        /// TodayMessageBoxModule says the prompt is not needed, rightButtonAction runs at once and
        /// nothing is shown.
        /// </summary>
        public static void ShowTodayCheckStateMessageBox(ToayNoHintType hintType, string content, int costNum, Action rightButtonAction, string costIconPath = "", MessageBoxType type=MessageBoxType.None , Action leftButtonAction = null)
        {
            bool isCheck = false;
            bool isNoHint = false;
            // A false result skips the dialog and runs the right action directly. Otherwise the
            // out value isNoHint sets the toggle's starting state.
            if (TodayMessageBoxModule.Instance.GetAdvanceJianDingIsHint(hintType, out isNoHint) == false)
            {
                Global.SafeRunAction(rightButtonAction);
                return;
            }

            // For JewelLevelUpHasSpecial and RemoveJewel the toggle always starts unchecked,
            // whatever was stored.
            if (hintType == ToayNoHintType.JewelLevelUpHasSpecial || hintType == ToayNoHintType.RemoveJewel)
            {
                isNoHint = false;
            }
            // isCheck is a local captured by the toggle and confirm lambdas. The toggle lambda
            // overwrites it on every change, so the confirm action saves the state the toggle was
            // left in.
            isCheck = isNoHint;
            string tNoHint = Global.GetLang("CommonTodayNoHint");
            ShowStoreMessageBox(content, costNum, 0, (bool state) =>
            {
                isCheck = state;
            }, (MessageBoxView msgBox) =>
            {                
                msgBox.CloseWindow();
                // Confirm closes the box, stores the state for this hint type by passing !isCheck
                // and isCheck to SetAdvanceJianDingIsHint, then runs the caller's action.
                TodayMessageBoxModule.Instance.SetAdvanceJianDingIsHint(hintType, !isCheck, isCheck);                
                Global.SafeRunAction(rightButtonAction);
            }, type, tNoHint, isNoHint ? 1 : 0
            , costIconPath
            , "",
            (MessageBoxView obj)=>
            {
                // The left button closes the box without storing the toggle state, then runs the
                // optional leftButtonAction.
                obj.CloseWindow();
                leftButtonAction?.Invoke();
            },
            null,
            null
            );
        }

        /// <summary>
        /// Two-cost variant. costNum and costNum2 fill the first and second currency rows with
        /// their icons; the skip check, the forced hint types and the storing logic match the
        /// single-cost overload.
        /// </summary>
        public static void ShowTodayCheckStateMessageBox(ToayNoHintType hintType, string content, int costNum, Action rightButtonAction, string costIconPath, int costNum2, string costIconPath2, MessageBoxType type = MessageBoxType.None, Action leftButtonAction = null)
        {
            bool isCheck = false;
            bool isNoHint = false;
            if (TodayMessageBoxModule.Instance.GetAdvanceJianDingIsHint(hintType, out isNoHint) == false)
            {
                Global.SafeRunAction(rightButtonAction);
                return;
            }

            if (hintType == ToayNoHintType.JewelLevelUpHasSpecial || hintType == ToayNoHintType.RemoveJewel)
            {
                isNoHint = false;
            }
            isCheck = isNoHint;
            string tNoHint = Global.GetLang("CommonTodayNoHint");
            ShowStoreMessageBox(content, costNum, costNum2, (bool state) =>
            {
                isCheck = state;
            }, (MessageBoxView msgBox) =>
            {
                msgBox.CloseWindow();
                TodayMessageBoxModule.Instance.SetAdvanceJianDingIsHint(hintType, !isCheck, isCheck);
                Global.SafeRunAction(rightButtonAction);
            }, type, tNoHint, isNoHint ? 1 : 0
            , costIconPath, costIconPath2,
            (MessageBoxView obj) =>
            {
                obj.CloseWindow();
                leftButtonAction?.Invoke();
            },
            null,
            null
            );
        }

        public static void ShowTodayCheckStateMessageBox(ToayNoHintType hintType, string content, Action rightButtonAction, MessageBoxType type = MessageBoxType.None)
        {
            bool isCheck = false;
            bool isNoHint = false;
            if (TodayMessageBoxModule.Instance.GetAdvanceJianDingIsHint(hintType, out isNoHint) == false)
            {
                Global.SafeRunAction(rightButtonAction);
                return;
            }

            // This overload also forces XiLianSuitID to start unchecked, besides
            // JewelLevelUpHasSpecial and RemoveJewel.
            if(hintType==ToayNoHintType.JewelLevelUpHasSpecial|| hintType == ToayNoHintType.RemoveJewel|| hintType == ToayNoHintType.XiLianSuitID)
            {
                isNoHint = false;
            }
            isCheck = isNoHint;

            string tNoHint = Global.GetLang("CommonTodayNoHint");
            // No costs are passed, so the cost box is hidden. No left action is given either, so
            // ShowStoreMessageBox's default left button only closes the box without storing the
            // toggle.
            ShowStoreMessageBox(content, 0, 0, (bool state) =>
            {
                isCheck = state;
            }, (MessageBoxView msgBox) =>
            {
                msgBox.CloseWindow();
                TodayMessageBoxModule.Instance.SetAdvanceJianDingIsHint(hintType, !isCheck, isCheck);
                Global.SafeRunAction(rightButtonAction);
            }, type, tNoHint, isNoHint ? 1 : 0);
        }

        /// <summary>
        /// Like the no-cost overload, but the left button also stores the toggle state before
        /// running leftButtonAction, so either choice records it.
        /// </summary>
        public static void ShowTodayCheckStateMessageBox(ToayNoHintType hintType, string content, Action leftButtonAction, Action rightButtonAction, MessageBoxType type = MessageBoxType.None)
        {
            bool isCheck = false;
            bool isNoHint = false;
            if (TodayMessageBoxModule.Instance.GetAdvanceJianDingIsHint(hintType, out isNoHint) == false)
            {
                Global.SafeRunAction(rightButtonAction);
                return;
            }
            else
            {
                if (hintType == ToayNoHintType.JewelLevelUpHasSpecial || hintType == ToayNoHintType.RemoveJewel)
                {
                    isNoHint = false;
                }
                isCheck = isNoHint;
            }

            string tNoHint = Global.GetLang("CommonTodayNoHint");
            ShowStoreMessageBox(content, 0,0, (bool state) =>
            {
                isCheck = state;
            }, (MessageBoxView msgBox) =>
            {
                msgBox.CloseWindow();
                TodayMessageBoxModule.Instance.SetAdvanceJianDingIsHint(hintType, !isCheck, isCheck);
                Global.SafeRunAction(rightButtonAction);
            }, type, tNoHint, isNoHint ? 1 : 0,"","", (MessageBoxView msgBox) =>
            {
                msgBox.CloseWindow();
                TodayMessageBoxModule.Instance.SetAdvanceJianDingIsHint(hintType, !isCheck, isCheck);
                if (leftButtonAction != null)
                    Global.SafeRunAction(leftButtonAction);
            });
        }

        /// <summary>
        /// Same as the previous overload except when no prompt is needed: then leftButtonAction
        /// runs instead of rightButtonAction.
        /// </summary>
        public static void ShowTodayCheckStateLeftBtnMessageBox(ToayNoHintType hintType, string content, Action leftButtonAction, Action rightButtonAction, MessageBoxType type = MessageBoxType.None)
        {
            bool isCheck = false;
            bool isNoHint = false;
            if (TodayMessageBoxModule.Instance.GetAdvanceJianDingIsHint(hintType, out isNoHint) == false)
            {
                Global.SafeRunAction(leftButtonAction);
                return;
            }
            else
            {
                if (hintType == ToayNoHintType.JewelLevelUpHasSpecial || hintType == ToayNoHintType.RemoveJewel)
                {
                    isNoHint = false;
                }
                isCheck = isNoHint;
            }

            string tNoHint = Global.GetLang("CommonTodayNoHint");
            ShowStoreMessageBox(content, 0, 0, (bool state) =>
            {
                isCheck = state;
            }, (MessageBoxView msgBox) =>
            {
                msgBox.CloseWindow();
                TodayMessageBoxModule.Instance.SetAdvanceJianDingIsHint(hintType, !isCheck, isCheck);
                Global.SafeRunAction(rightButtonAction);
            }, type, tNoHint, isNoHint ? 1 : 0, "", "", (MessageBoxView msgBox) =>
            {
                msgBox.CloseWindow();
                TodayMessageBoxModule.Instance.SetAdvanceJianDingIsHint(hintType, !isCheck, isCheck);
                if (leftButtonAction != null)
                    Global.SafeRunAction(leftButtonAction);
            });
        }

        /// <summary>
        /// Builds the style 2 data directly so both captions come from the caller. The currency
        /// amounts stay 0, which hides the cost box.
        /// </summary>
        public static void ShowTodayCheckStateMessageBox(ToayNoHintType hintType,string content, string leftButtonText, Action leftButtonAction, string rightButtonText, Action rightButtonAction, MessageBoxType type = MessageBoxType.None)
        {
            bool isCheck = false;
            bool isNoHint = false;
            if (TodayMessageBoxModule.Instance.GetAdvanceJianDingIsHint(hintType, out isNoHint) == false)
            {
                Global.SafeRunAction(rightButtonAction);
                return;
            }
            else
            {
                if (hintType==ToayNoHintType.JewelLevelUpHasSpecial|| hintType == ToayNoHintType.RemoveJewel)
                {
                    isNoHint = false;
                }
                isCheck = isNoHint;
            }
            string tNoHint = Global.GetLang("CommonTodayNoHint");
            
            MessageBoxView.MessageBoxData messageBoxData = new MessageBoxView.MessageBoxData();
            messageBoxData.dialogStyle = 2;
            messageBoxData.BoxType = type;

            messageBoxData.messageBoxStyleData2 = new MessageBoxView.MessageBoxStyleData2();
            messageBoxData.messageBoxStyleData2.content = content;
            messageBoxData.messageBoxStyleData2.OnCheckStateChanged = (bool state) =>
            {
                isCheck = state;
            };
            messageBoxData.messageBoxStyleData2.checkStateText = tNoHint;
            // isNoHint sets the toggle to start checked (1) or unchecked (0).
            messageBoxData.messageBoxStyleData2.defaultCheckStateIsOk = isNoHint ? 1 : 0;
            messageBoxData.styleButtonArray[0] = new MessageBoxView.StyleButtonData();            
            messageBoxData.styleButtonArray[0].buttonText = leftButtonText;
            messageBoxData.styleButtonArray[0].onClick = (MessageBoxView msgBox) =>
            {
                // The left button closes the box and runs leftButtonAction without storing the
                // toggle; only the right button saves it.
                msgBox.CloseWindow();
                if (leftButtonAction != null)
                    Global.SafeRunAction(leftButtonAction);
            };
            messageBoxData.styleButtonArray[1] = new MessageBoxView.StyleButtonData();
            messageBoxData.styleButtonArray[1].buttonText = rightButtonText;
            messageBoxData.styleButtonArray[1].onClick = (MessageBoxView msgBox) =>
            {
                msgBox.CloseWindow();
                TodayMessageBoxModule.Instance.SetAdvanceJianDingIsHint(hintType, !isCheck, isCheck);
                if (rightButtonAction != null)
                    Global.SafeRunAction(rightButtonAction);
            };
            // Goes through the central ShowMessageBox, so the routing and close-before-open rules
            // apply.
            ShowMessageBox(messageBoxData);
        }

        /// <summary>
        /// 显示弹出框
        /// </summary>
        /// <param name="messageBoxData"></param>
        public static void ShowMessageBox(MessageBoxData messageBoxData, bool singleton = true)
        {
            // Central opener used by most helpers; null data does nothing. It plays the
            // UI_Popups_Small cue, picks a view id, closes any view already open under that id,
            // and opens a new MessageBoxView that receives the data.
            if (messageBoxData == null) return;
            TMAudioManager.PlayCue2D("UI_Popups_Small");
            UIViewID viewID = UIViewID.MessageBox;
            // First choice: a dialog that is not the default uses MessageBoxGuide. Otherwise, an
            // open TeamMatchFightDialog or TeamKuaFuMatchFightDialog moves the box to
            // TopMessageBox.
            if (!messageBoxData.isUseDefaultDialog)
            {
                viewID = UIViewID.MessageBoxGuide;
            }
            else if (UIViewManager.Instance.GetView(AldaRix.GameFramework.UIViewID.TeamMatchFightDialog) != null)
            {
                viewID = UIViewID.TopMessageBox;
            }
            else if (UIViewManager.Instance.GetView(AldaRix.GameFramework.UIViewID.TeamKuaFuMatchFightDialog) != null)
            {
                viewID = UIViewID.TopMessageBox;
            }

            // The BoxType checks run next and override that choice, with later checks winning.
            // NetWork goes to NetworkDialog; CheckName, TeamConfig and LoadingErrorDialog go to
            // TopMessageBox; KalimaAssist goes to TeamTopMessageBox. For example,
            // isUseDefaultDialog false with BoxType NetWork ends at NetworkDialog.
            if (messageBoxData.BoxType == MessageBoxType.NetWork)
            {
                viewID = UIViewID.NetworkDialog;
            }

            if (messageBoxData.BoxType == MessageBoxType.CheckName)
            {
                viewID = UIViewID.TopMessageBox;
            }

            if (messageBoxData.BoxType == MessageBoxType.KalimaAssist)
            {
                viewID = UIViewID.TeamTopMessageBox;
            }
            

            if (messageBoxData.BoxType == MessageBoxType.TeamConfig
               || messageBoxData.BoxType == MessageBoxType.LoadingErrorDialog)
            {
                viewID = UIViewID.TopMessageBox;
            }

            // Closing the old view first means a new request replaces whatever box is showing
            // under the same id. Boxes under other ids stay open.
            var oldView = UIViewManager.Instance.GetView(viewID);
            if (oldView != null)
            {
                UIViewManager.Instance.CloseWindow(viewID);
            }
            // The callback casts the opened view to MessageBoxView and applies the data, so every
            // id chosen above must open a MessageBoxView. singleton is passed through unchanged.
            UIViewManager.Instance.SafeOpenWindow(viewID, (UIView v) =>
            {
                var messageBoxView = v as MessageBoxView;
                messageBoxView.SetData(messageBoxData);
            }, singleton);
        }
    }
}
