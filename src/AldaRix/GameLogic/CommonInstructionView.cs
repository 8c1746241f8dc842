/*
 * Opens an instruction panel described by an InstructionVO config row and places it next to a
 * source widget. The static Open overloads look up the row, return early when the row has
 * IsShowButton set and the stored hint flag for that id is off, and otherwise ask UIViewManager to
 * open the window. The arguments they pass (widget, id, per-item parameter arrays, optional link
 * callback) arrive in OnOpen's parameters array in that order. OnOpen picks the big or small
 * layout and binds widgets. OnUpdate then waits WAIT_FRAME frames before it reads widget geometry
 * and calls UpdateView once to position the content and fill the scroll box. The back button
 * writes the toggle state back to CommonInstructionModule before closing.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameData;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class CommonInstructionView : UIView
    {
        /// <summary>
        /// Hides the base constant; OnUpdate counts mWaitFrame 0 to 1 to 2 over two calls and does
        /// the layout on the third call.
        /// </summary>
        public new const int WAIT_FRAME = 2;

        /// <summary>
        /// Holds the item views created by AddItem; UpdateView and OnClose both clear it so a
        /// rebuild does not pile up stale entries.
        /// </summary>
        public List<CommonInstructionItemView> mCommonInstructionItemViewList = new List<CommonInstructionItemView>();
        public CanvasPanel mRootCanvasPanel = null;
        public CanvasPanel mContentCanvasPanel = null;
        public TMButton mBackButton = null;
        public TMTextBlock mTitleTextBlock = null;
        public ScrollBox mItemScrollBox = null;
        public Widget mWidget = null;
        /// <summary>
        /// Absolute position of mWidget's local origin, filled in OnUpdate only when mWidget is not
        /// null.
        /// </summary>
        public Vector2 mWidgetAbsolutePosition;
        /// <summary>
        /// The same point converted into mContentCanvasPanel's local slot space, which is the space
        /// the border calculations in UpdateView work in.
        /// </summary>
        public Vector2 mWidgetRelativePosition;
        public InstructionVO instructionVO;
        /// <summary>
        /// Entry i is attached to the item built from sub-entry i; missing entries give that item a
        /// null param.
        /// </summary>
        public List<object[]> listParams;
        public CanvasPanel mToggleShowPanel;
        public Toggle mTMBtn_ReplaceWG;

        protected internal override void OnOpen(params object[] parameters)
        {
            // Without parameters or a config row the big layout is used and the toggle panel stays
            // hidden.
            isBig = true;
            var isShowButton = false;
            // Expected layout: [0] anchor widget, [1] boxed int instruction id (unboxed directly,
            // so another type throws), [2] List<object[]> (direct cast, so null passes through),
            // [3] optional Action<string>.
            if ((parameters != null) && (parameters.Length >= 3))
            {
                mWidget = parameters[0] as Widget;
                var instructionId = (int)(parameters[1]);
                instructionVO = ConfigVO<InstructionVO>.Instance.GetData(instructionId);
                if (instructionVO != null)
                {
                    // Only UiType 1 selects the big layout; any other value gives the small one.
                    isBig = instructionVO.UiType == 1;
                    isShowButton = instructionVO.IsShowButton;
                }
                listParams = (List<object[]>)(parameters[2]);
                if (parameters.Length >= 4)
                    LinkClickAction = parameters[3] as Action<string>;
            }
            if (isBig)
            {
                mMainWindow = LoadUI("/Game/UI/CommonUI/CommonShuoMingBig", true, false);
            }
            else
            {
                mMainWindow = LoadUI("/Game/UI/CommonUI/CommonShuoMing", true, false);
            }
            if (mMainWindow != null)
            {
                mRootCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_Root") as CanvasPanel;
                mContentCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_Content") as CanvasPanel;
                mBackButton = mMainWindow.GetWidgetByName("TMButton_Back") as TMButton;
                if (mBackButton != null)
                {
                    mBackButton.OnClick = OnClickBackButton;
                }
                mTitleTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_Title") as TMTextBlock;

                mToggleShowPanel = mMainWindow.GetWidgetByName("CanvasPanel_41") as CanvasPanel;
                // The panel is shown only for rows with IsShowButton. The toggle is reset to
                // unchecked on every open, so OnClickBackButton stores "hint on" unless it is
                // checked during this opening.
                mToggleShowPanel.SetVisibility(isShowButton, false);
                mTMBtn_ReplaceWG = mMainWindow.GetWidgetByName("TMBtn_ReplaceWG") as Toggle;
                mTMBtn_ReplaceWG.isChecked = false;
                
                var smallScrollBox = mMainWindow.GetWidgetByName("ScrollBox_Item") as ScrollBox;
                var tempScrollBoxBig = mMainWindow.GetWidgetByName("ScrollBox_Item_Big") as ScrollBox;
                // With the toggle panel shown, items go into ScrollBox_Item; otherwise they go
                // into ScrollBox_Item_Big.
                mItemScrollBox = isShowButton ? smallScrollBox: tempScrollBoxBig;

                AddToViewport();
                // The content is placed at (-1024, 1024) until UpdateView repositions it after the
                // wait frames; an unhandled Type keeps this position.
                SetContentPosition(new Vector2(-1024.0f, 1024.0f));
            }
        }

        protected override void OnClose()
        {
            mCommonInstructionItemViewList.Clear();
            // Resetting the counter makes a reused view wait the full WAIT_FRAME frames again.
            mWaitFrame = 0;
        }

        public override bool OnHandleAndroidBackBtnClicked()
        {
            // Closes without writing the toggle state, unlike OnClickBackButton.
            CloseWindow();
            return true;
        }

        public new int mWaitFrame = 0;
        public bool mTriggered = false;

        protected override void OnUpdate()
        {
            // Geometry is read only after WAIT_FRAME updates. mTriggered then limits the read and
            // UpdateView to a single run.
            if (mWaitFrame < WAIT_FRAME)
                mWaitFrame++;
            else
            {
                if (!mTriggered)
                {
                    if (mWidget != null)
                    {
                        // Widget local origin goes to absolute space and then into the content
                        // panel's local space, so the widget and the content slot position share
                        // one coordinate space.
                        mWidgetAbsolutePosition = mWidget.WidgetLocalSlotAbsolute(Vector2.zero);
                        mWidgetRelativePosition = mContentCanvasPanel.WidgetAbsoluteToLocalSlot(mWidgetAbsolutePosition);
                    }
                    UpdateView();
                    mTriggered = true;
                }
            }
        }

        public void UpdateView()
        {
            mItemScrollBox.ClearChildren();
            mCommonInstructionItemViewList.Clear();
            if (instructionVO != null)
            {
                // Type 1 centres the content: anchor and alignment are (0.5, 0.5) and the position
                // is zero. Types 2 to 5 anchor at (0, 0) and take one x border and one y border of
                // the widget from TMTools.CalculateWidgetBorderPosition: 2 Right/Up, 3 Right/Down,
                // 4 Left/Down, 5 Left/Up. SetContentPositionByType then offsets that point by the
                // panel size.
                if (instructionVO.Type == 1)
                {
                    SetContentAnchor(new Vector2(0.5f, 0.5f), new Vector2(0.5f, 0.5f));
                    SetContentAlignment(new Vector2(0.5f, 0.5f));
                    SetContentPosition(Vector2.zero);
                }
                else if (instructionVO.Type == 2)
                {
                    SetContentAnchor(new Vector2(0, 0), new Vector2(0, 0));
                    SetContentAlignment(new Vector2(0, 0));
                    var position = new Vector2();
                    position.x = TMTools.CalculateWidgetBorderPosition(mWidget, mWidgetRelativePosition, (int)InstructionBorderType.Right);
                    position.y = TMTools.CalculateWidgetBorderPosition(mWidget, mWidgetRelativePosition, (int)InstructionBorderType.Up);
                    SetContentPositionByType(position, instructionVO.Type);
                }

                else if (instructionVO.Type == 3)
                {
                    SetContentAnchor(new Vector2(0, 0), new Vector2(0, 0));
                    SetContentAlignment(new Vector2(0, 0));
                    var position = new Vector2();
                    position.x = TMTools.CalculateWidgetBorderPosition(mWidget, mWidgetRelativePosition, (int)InstructionBorderType.Right);
                    position.y = TMTools.CalculateWidgetBorderPosition(mWidget, mWidgetRelativePosition, (int)InstructionBorderType.Down);
                    SetContentPositionByType(position, instructionVO.Type);
                }

                else if (instructionVO.Type == 4)
                {
                    SetContentAnchor(new Vector2(0, 0), new Vector2(0, 0));
                    SetContentAlignment(new Vector2(0, 0));
                    var position = new Vector2();
                    position.x = TMTools.CalculateWidgetBorderPosition(mWidget, mWidgetRelativePosition, (int)InstructionBorderType.Left);
                    position.y = TMTools.CalculateWidgetBorderPosition(mWidget, mWidgetRelativePosition, (int)InstructionBorderType.Down);
                    SetContentPositionByType(position, instructionVO.Type);
                }

                else if (instructionVO.Type == 5)
                {
                    SetContentAnchor(new Vector2(0, 0), new Vector2(0, 0));
                    SetContentAlignment(new Vector2(0, 0));
                    var position = new Vector2();
                    position.x = TMTools.CalculateWidgetBorderPosition(mWidget, mWidgetRelativePosition, (int)InstructionBorderType.Left);
                    position.y = TMTools.CalculateWidgetBorderPosition(mWidget, mWidgetRelativePosition, (int)InstructionBorderType.Up);
                    SetContentPositionByType(position, instructionVO.Type);
                }

              
                // Title and items are filled for every Type, including ones that get no
                // positioning.
                SetTitleText(instructionVO.FatherTitle);
                if (instructionVO.SonTypeArray != null)
                {
                    for (var i = 0; i < instructionVO.SonTypeArray.Length; i++)
                    {
                        var commonInstructionItemData = new CommonInstructionItemData();
                        // ShowSonTitle 0 hides item titles; any other value shows them.
                        if (instructionVO.ShowSonTitle == 0)
                        {
                            commonInstructionItemData.showTitle = false;
                        }
                        else
                        {
                            commonInstructionItemData.showTitle = true;
                        }
                        commonInstructionItemData.title = instructionVO.SonTypeArray[i];
                        // SonPictureArray and SonInstructionArray are indexed with the same i as
                        // SonTypeArray, so they need at least as many elements.
                        commonInstructionItemData.picturePath = instructionVO.SonPictureArray[i];
                        commonInstructionItemData.contentText = instructionVO.SonInstructionArray[i];
                        if (listParams != null && i < listParams.Count)
                        {
                            commonInstructionItemData.param = listParams[i];
                        }
                        else
                        {
                            commonInstructionItemData.param = null;
                        }
                        // Small windows get small item views (isSmall = !isBig).
                        var commonInstructionItemView = AddItem(!isBig);
                        commonInstructionItemView.SetData(commonInstructionItemData);
                        commonInstructionItemView.UpdateView();
                        // Only items with a rich-text content widget forward link clicks, through
                        // OnClickLink to LinkClickAction.
                        if (commonInstructionItemView.mcurrentTMRichtextContent)
                        {
                            commonInstructionItemView.mcurrentTMRichtextContent.OnTextClick = OnClickLink;
                        }
                    }
                }
            }
        }

        public void OnClickBackButton()
        {
            if (mTMBtn_ReplaceWG != null && instructionVO != null)
            {
                // Stores the negated toggle for this instruction id. Open skips IsShowButton rows
                // when GetInstructionDialogIsHint returns false for that id.
                CommonInstructionModule.Instance.SetInstructionDialogIsHint(instructionVO.ID, !mTMBtn_ReplaceWG.isChecked);
            }

            CloseWindow();
        }
        
        public void SetContentAnchor(Vector2 min, Vector2 max)
        {
            if (mContentCanvasPanel != null)
            {
                mContentCanvasPanel.SetAnchor(min, max);
            }
        }

        /// <summary>
        /// With (0, 0) anchor and alignment the slot position is the panel's top-left corner. Type
        /// 2 subtracts the height, type 3 adds nothing, type 4 subtracts the width, and type 5
        /// subtracts both. Example for type 5: border point (300, 200) and size (100, 50) give
        /// (200, 150). Other types set nothing.
        /// </summary>
        public void SetContentPositionByType(Vector2 position, int type)
        {
            if (type == 2)
            {
                var tempPosition = position;
                tempPosition.y -= mContentCanvasPanel.slotSize.y;
                SetContentPosition(tempPosition);
            }
            else if (type == 3)
            {
                var tempPosition = position;
                SetContentPosition(tempPosition);
            }
            else if (type == 4)
            {
                var tempPosition = position;
                 tempPosition.x -= mContentCanvasPanel.slotSize.x;
                SetContentPosition(tempPosition);
            }
            else if (type == 5)
            {
                var tempPosition = position- mContentCanvasPanel.slotSize;
                SetContentPosition(tempPosition);
            }
            
        }

        public void SetContentPosition(Vector2 position)
        {
            if (mContentCanvasPanel != null)
            {
                mContentCanvasPanel.slotPosition = position;
            }
        }

        public void SetContentAlignment(Vector2 alignment)
        {
            if (mContentCanvasPanel != null)
            {
                mContentCanvasPanel.Alignment = alignment;
            }
        }

        public void SetTitleText(string text)
        {
            if (mTitleTextBlock != null)
            {
                mTitleTextBlock.text = text;
            }
        }

        /// <summary>
        /// Filled from parameters[3]; when it is null, OnClickLink does nothing.
        /// </summary>
        public Action<string> LinkClickAction;//超链点击事件

        public CommonInstructionItemView AddItem(bool isSmall)
        {
            var commonInstructionItemView = new CommonInstructionItemView(isSmall);
            mItemScrollBox.AddChild(commonInstructionItemView.MainWindow);
            mCommonInstructionItemViewList.Add(commonInstructionItemView);
            return commonInstructionItemView;
        }

        public void OnClickLink(string link)
        {
            if (LinkClickAction != null)
                LinkClickAction(link);
        }
        /// <summary>
        /// Logs and returns when the id has no config row. The list is passed on as parameters[2]
        /// and no link callback is sent.
        /// </summary>
        public static void Open(Widget widget, int InstructionId, List<object[]> listParams = null)
        {
            var instructionVO = ConfigVO<InstructionVO>.Instance.GetData(InstructionId);
            if (instructionVO == null)
            {
                Debug.LogError("instructionVO==null  InstructionId:" + InstructionId);
                return;
            }
            // The same gate appears in both overloads, so a suppressed IsShowButton row never
            // reaches OnOpen.
            if (instructionVO.IsShowButton && !CommonInstructionModule.Instance.GetInstructionDialogIsHint(InstructionId))
            {
                return;
            }
            UIViewManager.Instance.OpenWindow(UIViewID.CommonInstruction, true, widget, InstructionId, listParams);
        }
        public static void Open(Widget widget, int InstructionId, Action<string> action )
        {
            var instructionVO = ConfigVO<InstructionVO>.Instance.GetData(InstructionId);
            if (instructionVO == null)
            {
                Debug.LogError("instructionVO==null  InstructionId:" + InstructionId);
                return;
            }
            if (instructionVO.IsShowButton && !CommonInstructionModule.Instance.GetInstructionDialogIsHint(InstructionId))
            {
                return;
            }
            // Passes null as the list so the callback lands at parameters[3], where OnOpen reads
            // it.
            UIViewManager.Instance.OpenWindow(UIViewID.CommonInstruction, true, widget, InstructionId, null, action);
        }
        public bool isBig = true;
    }
}
