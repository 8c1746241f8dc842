/*
 * Shows a scrollable instruction popup for one configured instruction id. The static Open passes a
 * widget, the id and optional per-entry format parameters through UIViewManager; OnOpen receives
 * them in that order. On each update tick, UpdateView clears the scroll box, looks up the
 * InstructionVO for mId, sets the title, and makes one BaoLiInstructionItemView per configured
 * sub-entry. Closing the view clears the item list and resets mId.
 */
using ZalbeRia;
using PELLAREX;

using Server.Data;

using AldaRix.GameFramework;
using System;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{    
    public class BaoLiInstructionView : UIView
    {
        public const string UI_PATH_FILENAME = "/Game/UI/BagUI/BaoLiShuoMing";//ui路径
        public const int WAIT_FRAME = 2;//等待关闭窗口的帧数


        /// <summary>
        /// The widget fields are filled by name lookup in OnOpen and stay null if the layout lacks
        /// them.
        /// </summary>
        public CanvasPanel mRootCanvasPanel;
        public TMButton mCloseButton;
        public TMTextBlock mTitleTextBlock;
        public ScrollBox mItemScrollBox;
        /// <summary>
        /// Tracks the item views made during the latest UpdateView. It is cleared before each
        /// rebuild and on close.
        /// </summary>
        public List<BaoLiInstructionItemView> mBaoLiInstructionItemViewList = new List<BaoLiInstructionItemView>();

        /// <summary>
        /// 界面控件，用以处理界面的锚点、位置、缩放、旋转和层级等属性
        /// </summary>
        public Widget mWidget;
        /// <summary>
        /// 无父级时，绝对坐标位置
        /// </summary>
        public Vector2 mWidgetAbsolutePosition;
        /// <summary>
        /// 有父级时，相对坐标位置
        /// </summary>
        public Vector2 mWidgetRelativePosition;
        /// <summary>
        /// The InstructionVO config key. It is set through SetData from the open parameters, and 0
        /// after OnClose.
        /// </summary>
        public int mId;
        /// <summary>
        /// 参数
        /// </summary>
        public List<object[]> listParams;

        /// <summary>
        /// 是否关闭触发
        /// </summary>
        public bool mTriggered = false;
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true);
            if (mMainWindow != null)
            {
                // The close button is optional, so the click handler is attached only when the
                // widget exists.
                mCloseButton = mMainWindow.GetWidgetByName("_Close") as TMButton;
                if (mCloseButton != null)
                {
                    mCloseButton.OnClick = OnClickBackButton;
                }
                mTitleTextBlock= mMainWindow.GetWidgetByName("TextBlock_Title") as TMTextBlock;
                mItemScrollBox = mMainWindow.GetWidgetByName("ScrollBox_Item") as ScrollBox;

                // The arguments are read only when all three are present, in the order Open sends
                // them. parameters[1] is unboxed straight to int, so it must be a boxed int.
                // parameters[2] may be null, since Open defaults listParams to null.
                if (parameters != null && parameters.Length >= 3)
                {
                    mWidget = parameters[0] as Widget;
                    int id = (int)parameters[1];
                    SetData(id);
                    listParams = (List<object[]>)parameters[2];
                }   
                





                AddToViewport();
            }
        }
        public override string GetUIPath()
        {
            return UI_PATH_FILENAME;
        }

        /// <summary>
        /// This clears only the bookkeeping list; the item widgets themselves stay in the scroll
        /// box until the next ClearChildren.
        /// </summary>
        protected override void OnClose()
        {
            mBaoLiInstructionItemViewList.Clear();
            mId = 0;
        }
        /// <summary>
        /// The item list is rebuilt on every update tick. New item views are created each time, and
        /// the config and parameters are read again.
        /// </summary>
        protected override void OnUpdate()
        {
            UpdateView();
        }



        /// <summary>
        /// This uses mItemScrollBox without a null check, so the layout must contain
        /// "ScrollBox_Item".
        /// </summary>
        public void UpdateView()
        {
            //清空滚动条上的子控件
            mItemScrollBox.ClearChildren();
            mBaoLiInstructionItemViewList.Clear();

            InstructionVO instructionVO = ConfigVO<InstructionVO>.Instance.GetData(mId);
            if(instructionVO != null)
            {
                SetTitleText(instructionVO.FatherTitle);
                if (instructionVO.SonTypeArray != null)
                {
                    // SonTypeArray sets how many items there are. SonPictureArray and
                    // SonInstructionArray are indexed by the same i, so both must be at least as
                    // long.
                    for (int i = 0; i < instructionVO.SonTypeArray.Length; i++)
                    {
                        BaoLiInstructionItemData baoLiInstructionItemData = new BaoLiInstructionItemData();

                        baoLiInstructionItemData.picturePath = instructionVO.SonPictureArray[i];
                        baoLiInstructionItemData.contentText = instructionVO.SonInstructionArray[i];
                        
                        // Parameter arrays line up with items by position. For example, with 3
                        // items and 2 parameter arrays, item 2 gets null and its text is shown
                        // unformatted.
                        if(listParams != null && i < listParams.Count)
                        {
                            baoLiInstructionItemData.param = listParams[i];
                        }
                        else
                        {
                            baoLiInstructionItemData.param = null;
                        }

                        //添加item
                        BaoLiInstructionItemView tmpbItem = AddItem();
                        //设置数据以供刷新
                        tmpbItem.SetData(baoLiInstructionItemData);
                        //刷新item
                        tmpbItem.UpdateView();
                    
                    }
                }
                
            }
            
        }

        public void OnClickBackButton()
        {
            CloseWindow();
        }
        /// <summary>
        /// 设置锚点
        /// </summary>
        /// <param name="widget"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public void SetAnchor(Widget widget,Vector2 min,Vector2 max)
        {
            if(widget != null)
            {
                widget.SetAnchor(min,max);
            }
        }
        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="id"></param>
        public void SetData(int id)
        {
            mId = id;
        }
        /// <summary>
        /// 设置位置
        /// </summary>
        /// <param name="widget"></param>
        /// <param name="position"></param>
        public void SetPosition(Widget widget, Vector2 position)
        {
            if (widget != null)
            {
                widget.slotPosition = position;
            }
        }
        /// <summary>
        /// 设置对齐
        /// </summary>
        /// <param name="widget"></param>
        /// <param name="alignment"></param>
        public void SetAlignment(Widget widget, Vector2 alignment)
        {
            if (widget != null)
            {
                widget.Alignment = alignment;
            }
        }
        /// <summary>
        /// 添加一个item
        /// </summary>
        public BaoLiInstructionItemView AddItem()
        {
            // The item's constructor has already loaded its UI and added it to the viewport. Here
            // its main window is parented into the scroll box so it lays out with the list.
            BaoLiInstructionItemView baoLiInstructionItemView = new BaoLiInstructionItemView();

            mItemScrollBox.AddChild(baoLiInstructionItemView.MainWindow);


            mBaoLiInstructionItemViewList.Add(baoLiInstructionItemView);
            return baoLiInstructionItemView;
        }

        /// <summary>
        /// 静态方法打开BaoLiInstructionView
        /// </summary>
        /// <param name="widget">界面控件</param>
        /// <param name="InstructionId">说明的ID</param>
        /// <param name="listParams">参数，如string类型中{0}的值</param>
        public static void Open(Widget widget,int InstructionId, List<object[]> listParams = null)
        {
            // The arguments are sent in the order OnOpen expects: widget, instruction id, then the
            // parameter list.
            UIViewManager.Instance.OpenWindow(UIViewID.BaoLiInstruction, true, widget, InstructionId,listParams);
        }

        /// <summary>
        /// 设置标题文本
        /// </summary>
        /// <param name="text"></param>
        public void SetTitleText(string text)
        {
            if (mTitleTextBlock != null)
            {
                mTitleTextBlock.text = text;
            }
        }
    }

    

}
