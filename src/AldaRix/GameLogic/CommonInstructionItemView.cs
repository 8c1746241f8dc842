/*
 * Builds one instruction entry widget from a small or large layout asset, caches its title, image
 * and content widgets, and fills them from a CommonInstructionItemData. Callers store data with
 * SetData and then call UpdateView, which shows or collapses each part. The string "0" in title,
 * picturePath or contentText marks that part as absent. Content text is formatted with param when
 * given, then split on $, and each segment that splits into exactly three parts on # becomes a
 * hyperlink through UIHelper.GetHyperlinkStr.
 */
using AldaRix.GameFramework;
using System;
using PELLAREX;
using System.Text;

namespace AldaRix.GameLogic
{
    public class CommonInstructionItemView : UIView
    {
        /// <summary>
        /// 说明书需要的相关数据
        /// </summary>
        public CommonInstructionItemData mCommonInstructionItemData;

        /// <summary>
        /// 0 title的容器
        /// </summary>
        public CanvasPanel mTitleCanvasPanel;

        /// <summary>
        /// 1 图片的容器
        /// </summary>
        public CanvasPanel mImageCanvasPanel;

        /// <summary>
        /// 2 标题
        /// </summary>
        public TextBlock mTitleTextBlock;

        /// <summary>
        /// 3 图片
        /// </summary>
        public TMImage mPictureImage;

        /// <summary>
        /// 4 文本
        /// </summary>
        public TMRichTextBlock mcurrentTMRichtextContent;
        /// <summary>
        /// isSmall selects both the layout asset and which of the two content text blocks is shown
        /// and used; the other block is hidden. The view is added to the viewport only when the
        /// layout loaded.
        /// </summary>
        public CommonInstructionItemView(bool isSmall)
        {
            if (isSmall)
            {
                mMainWindow = LoadUI("/Game/UI/CommonUI/CommonShuoMingItemXiao");
            }
            else
            {
                mMainWindow = LoadUI("/Game/UI/CommonUI/CommonShuoMingItem");
            }
            if (mMainWindow != null)
            {
                mTitleCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_Title1") as CanvasPanel;
                mImageCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_Img") as CanvasPanel;
                mTitleTextBlock = mMainWindow.GetWidgetByName("TextBlock_Title") as TextBlock;
                mPictureImage = mMainWindow.GetWidgetByName("TMImage_Picture") as TMImage;
                TMRichTextBlock small = mMainWindow.GetWidgetByName("TMTextBlock_Content_small") as TMRichTextBlock;
                small.SetVisibility(isSmall);

                TMRichTextBlock large = mMainWindow.GetWidgetByName("TMTextBlock_Content_larger") as TMRichTextBlock;
                large.SetVisibility(!isSmall);

                mcurrentTMRichtextContent = isSmall ? small : large;
                AddToViewport();
            }
        }

        /// <summary>
        /// Only stores the data; nothing on screen changes until UpdateView runs.
        /// </summary>
        public void SetData(CommonInstructionItemData commonInstructionItemData)
        {
            mCommonInstructionItemData = commonInstructionItemData;
        }

        /// <summary>
        /// Does nothing when no data is set. A title of "0" collapses the title panel even when
        /// showTitle is true.
        /// </summary>
        public void UpdateView()
        {
            if (mCommonInstructionItemData != null)
            {
                if (mCommonInstructionItemData.showTitle == true)
                {
                    if (mCommonInstructionItemData.title == "0")
                    {
                        SetTitleCanvasPanelActive(false);
                    }
                    else
                    {
                        SetTitleText(mCommonInstructionItemData.title);
                        SetTitleCanvasPanelActive(true);
                    }
                }
                else
                {
                    SetTitleCanvasPanelActive(false);
                }

                if (mCommonInstructionItemData.picturePath != "0")
                {
                    SetImage(mCommonInstructionItemData.picturePath);
                    SetImageCanvasPanelActive(true);
                }
                else
                {
                    SetImageCanvasPanelActive(false);
                }

                if (mCommonInstructionItemData.contentText != "0")
                {
                    SetContentText(mCommonInstructionItemData.contentText, mCommonInstructionItemData.param);
                    SetContentTextActive(true);
                }
                else
                {
                    // Clears the text as well as collapsing the block, so content from an earlier
                    // UpdateView call does not remain.
                    SetContentText(string.Empty, null);
                    SetContentTextActive(false);
                }
            }
        }

        public void SetTitleCanvasPanelActive(bool active)
        {
            if (mTitleCanvasPanel != null)
            {
                if (active == true)
                {
                    mTitleCanvasPanel.Visibility = UIVisibility.SelfHitTestInvisible;
                }
                else
                {
                    mTitleCanvasPanel.Visibility = UIVisibility.Collapsed;
                }
            }
        }

        public void SetTitleText(string titleText)
        {
            if (mTitleTextBlock != null)
            {
                mTitleTextBlock.text = titleText;
            }
        }

        public void SetImageCanvasPanelActive(bool active)
        {
            if (mImageCanvasPanel != null)
            {
                if (active == true)
                {
                    mImageCanvasPanel.Visibility = UIVisibility.SelfHitTestInvisible;
                }
                else
                {
                    mImageCanvasPanel.Visibility = UIVisibility.Collapsed;
                }
            }
        }

        public void SetImageActive(bool active)
        {
            if (mPictureImage != null)
            {
                if (active == true)
                {
                    mPictureImage.Visibility = UIVisibility.SelfHitTestInvisible;
                }
                else
                {
                    mPictureImage.Visibility = UIVisibility.Collapsed;
                }
            }
        }

        public void SetImage(string path)
        {
            if (mPictureImage != null)
            {
                mPictureImage.SetSprite(path);
            }
        }

        public void SetContentTextActive(bool active)
        {
            if (mcurrentTMRichtextContent != null)
            {
                if (active == true)
                {
                    mcurrentTMRichtextContent.Visibility = UIVisibility.SelfHitTestInvisible;
                }
                else
                {
                    mcurrentTMRichtextContent.Visibility = UIVisibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// string.Format runs only when param has items, so braces in text without parameters are
        /// left as written.
        /// </summary>
        public void SetContentText(string contentText, object[] param)
        {
            if (mcurrentTMRichtextContent != null)
            {
                string textTmp = contentText;
                if (param != null && param.Length > 0)
                {
                    textTmp = string.Format(contentText, param);
                }

                

                // For example, "x $a#b#c$ y" splits on $ into "x ", "a#b#c" and " y". The middle
                // part has three #-separated fields, so it becomes GetHyperlinkStr("a","b","c");
                // the other parts are copied, and the $ signs are dropped.
                if (textTmp.Contains("$"))
                {
                    StringBuilder strResult = new StringBuilder();
                    string[] strs = textTmp.Split('$');
                    for (int i = 0; i < strs.Length; i++)
                    {
                        if (strs[i].Contains("#"))
                        {
                            string[] strColor = strs[i].Split('#');
                            // A segment that splits into any number of parts other than three is
                            // copied unchanged.
                            if (strColor.Length != 3)
                            {
                                strResult.Append(strs[i]);
                                continue;
                            }

                            strResult.Append(UIHelper.GetHyperlinkStr(strColor[0], strColor[1], strColor[2]));
                        }
                        else
                        {
                            strResult.Append(strs[i]);
                        }
                    }
                    mcurrentTMRichtextContent.text = strResult.ToString();
                }
                else
                {
                    mcurrentTMRichtextContent.text = textTmp;
                }
            }
        }
    }
}
