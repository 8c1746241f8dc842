/*
 * Builds one entry of the instruction list: it loads its own widget layout, finds the panel, rich
 * text and image by name, and adds itself to the viewport. The parent view then calls SetData with
 * a BaoLiInstructionItemData and then UpdateView. UpdateView sends the stored picture path and
 * formatted text to the widgets. The string "0" in either field works as a "nothing here" marker.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
namespace AldaRix.GameLogic
{
    public class BaoLiInstructionItemView : UIView
    {
        public const string UI_PATH_FILENAME = "/Game/UI/BagUI/BaoLiItem";//ui路径
        /// <summary>
        /// 数据
        /// </summary>
        public BaoLiInstructionItemData mBaoliInstructionItemData;
        /// <summary>
        /// 物品说明画板
        /// </summary>
        public CanvasPanel mBaoLiCanvasPanel;
        /// <summary>
        /// 文本
        /// </summary>
        public RichTextBlock mContentTextBlock;
        /// <summary>
        /// 图片
        /// </summary>
        public TMImage mPictureImage;
        /// <summary>
        /// The widgets are bound only when LoadUI returns a window. If it fails, all three widget
        /// fields stay null, and every setter below checks for null and does nothing.
        /// </summary>
        public BaoLiInstructionItemView()
        {
            mMainWindow = LoadUI(GetUIPath());
            if(mMainWindow != null)
            {
                mBaoLiCanvasPanel = mMainWindow.GetWidgetByName("Canvas_Panel_BaoLi") as CanvasPanel;
                mContentTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_Content") as RichTextBlock;
                mPictureImage = mMainWindow.GetWidgetByName("TMImage_63") as TMImage;

                AddToViewport();
            }
            
        }
        public override string GetUIPath()
        {
            return UI_PATH_FILENAME;
        }
        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="baoLiInstructionItemData"></param>
        public void SetData(BaoLiInstructionItemData baoLiInstructionItemData)
        {
            mBaoliInstructionItemData = baoLiInstructionItemData;
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void UpdateView()
        {
            // With no data set through SetData, nothing is drawn. This is why SetData must come
            // before UpdateView.
            if(mBaoliInstructionItemData != null)
            {
                //如果不是0
                if(mBaoliInstructionItemData.picturePath != "0" )
                {
                    // When picturePath is "0", SetImage is skipped, so the image keeps whatever
                    // sprite the layout gave it.
                    SetImage(mBaoliInstructionItemData.picturePath);
                }
                //如果不是0
                if(mBaoliInstructionItemData.contentText != "0")
                {
                    // The text is made visible only after it has been written, so an item never
                    // shows empty or stale text in between.
                    SetContentText(mBaoliInstructionItemData.contentText, mBaoliInstructionItemData.param);
                    SetContentTextActive(true);
                }
                else
                {
                    // A "0" content text collapses the whole item panel, not just the text block,
                    // so any picture set just above is hidden too.
                    SetBaoLiCanvasPanelActive(false);
                }
                
            }
        }
        /// <summary>
        /// 设置图片
        /// </summary>
        /// <param name="path"></param>
        public void SetImage(string path)
        {
            if(mPictureImage != null)
            {
                mPictureImage.SetSprite(path, false, true);
            }
        }
        /// <summary>
        /// 设置内容
        /// </summary>
        /// <param name="contentText"></param>
        public void SetContentText(string contentText,object[] param)
        {
            if (mContentTextBlock != null)
            {
                //如果有参数则格式化
                if (param != null && param.Length > 0)
                {
                    // Only non-empty params go through string.Format. For example, "{0}/{1}" with
                    // params {3, 5} becomes "3/5". Null or empty params show the text with its
                    // braces left as they are.
                    mContentTextBlock.text = string.Format(contentText, param);
                }
                else
                {
                    mContentTextBlock.text = contentText;
                }
            }
        }
        /// <summary>
        /// 设置内容是否是激活状态
        /// </summary>
        /// <param name="active"></param>
        public void SetContentTextActive(bool active)
        {
            if (mContentTextBlock != null)
            {
                //如果激活则显示SelfHitTestInvisible
                if (active == true)
                {
                    // SelfHitTestInvisible shows the text but lets clicks pass through it, so it
                    // does not block scrolling in the parent list.
                    mContentTextBlock.Visibility = UIVisibility.SelfHitTestInvisible;
                }
                else//不激活则设置为Collapsed收缩不显示
                {
                    mContentTextBlock.Visibility = UIVisibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// 设置整个包立对象是否是激活状态
        /// </summary>
        /// <param name="active"></param>
        public void SetBaoLiCanvasPanelActive(bool active)
        {
            if (mBaoLiCanvasPanel != null)
            {
                // This uses the same visible-but-click-through versus collapsed rule as
                // SetContentTextActive, applied to the whole item.
                mBaoLiCanvasPanel.Visibility = active == true ? UIVisibility.SelfHitTestInvisible : UIVisibility.Collapsed;
            }
        }
    }
}
