/*
 * Shows one letter as a two-page book, with the text split into pages by LetterPageData1, and lets
 * the player share a screenshot of it. OnOpen loads the layout, finds its widgets, wires the
 * close, page-turn, share and return buttons, and adds the window to the viewport. SetData or
 * SetDataFromMx passes the item to mLetterPageData1 and then calls UpdateView. UpdateView draws
 * the current spread from pageContentArray and leftPageNumber. The page buttons move
 * leftPageNumber by two and redraw, or show a tip when no move happened. ShareImage takes one
 * screenshot per channel and reuses the saved file afterwards.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.SDKManagement;

namespace AldaRix.GameLogic
{
    public class LetterPageView1 : UIView
    {
        public const string UI_PATH_FILENAME = "/Game/UI/YueLi/Letter/LetterPage1";
        /// <summary>
        /// If swipe distance less than this number, not turn page
        /// </summary>
        public const int TURN_PAGE_DISTANCE = 200;
        /// <summary>
        /// Page state for the shown letter. It is created here so UpdateView and the page buttons
        /// can use it, but its content array stays null until SetData or SetDataFromMx runs.
        /// </summary>
        public LetterPageData1 mLetterPageData1 = new LetterPageData1();
        public TMButton mCloseButton;
        public TMTextBlock mTitleTextBlock;
        public RichTextBlock mLeftPageContentRichTextBlock;
        /// <summary>
        /// Left-page text block used for pages after the first. Page 1 uses
        /// mLeftPageContentRichTextBlock, which is shown together with the title and top panel.
        /// </summary>
        public RichTextBlock mLeftPageContentRichTextBlock1;
        public RichTextBlock mRightPageContentRichTextBlock;
        public TMTextBlock mLeftPageNumberTextBlock;
        public TMTextBlock mRightPageNumberTextBlock;
        public TMButton mLeftPageButton;
        public TMButton mRightPageButton;
        /// <summary>
        /// Add the point value
        /// </summary>
        public TMTextBlock mPointValueTextBlock;

        /// <summary>
        /// Top panel beside the first page. SetLeftPageContent shows it only on page 1, and
        /// UpdateView hides it when the item has no bookKnowledgeVO.
        /// </summary>
        public CanvasPanel mCanvasPanelLeftTop;
        CanvasPanel CanvasPanelTitle;
        CanvasPanel CanvasPanelHidden;
        CanvasPanel fenxiang;
        TMButton TMButton_FenXiang;
        TMButton mTMButton_Return1;
        public TMTextBlock mText_Name;
        private TMTextBlock mText_FuWuQi;
        private TMImage MaImage;
        /// <summary>
        /// Maps a share channel to its saved screenshot path; it is written only inside the
        /// screenshot callback.
        /// </summary>
        private Dictionary<string, string> SharePath = new Dictionary<string, string>();
        /// <summary>
        /// Knowledge ID sent with each share, taken from bookKnowledgeVO in UpdateView.
        /// </summary>
        private int m_SelectedId = 0;
        /// <summary>
        /// For swipe
        /// </summary>
        public Boolean mStartTouch;
        /// <summary>
        /// For swipe
        /// </summary>
        public Vector3 mStartPosition;

        protected internal override void OnOpen(params object[] parameters)
        {
            this.mMainWindow = this.LoadUI(this.GetUIPath(), true, false);
            if (this.mMainWindow != null)
            {
                this.mCloseButton = this.mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;
                if (this.mCloseButton != null)
                {
                    this.mCloseButton.OnClick = () =>
                    {
                        if (OnCloseEvent != null)
                        {
                            // OnCloseEvent receives the item held by mLetterPageData1 before the
                            // window closes.
                            OnCloseEvent(mLetterPageData1.letterListItemData);
                        }
                        CloseWindow();
                    };
                }
                mText_Name = mMainWindow.GetWidgetByName("_Text_Name") as TMTextBlock;
                mText_FuWuQi = mMainWindow.GetWidgetByName("_Text_FuWuQi") as TMTextBlock;
                this.mTitleTextBlock = this.mMainWindow.GetWidgetByName("TMTextBlock_Title") as TMTextBlock;
                this.mLeftPageContentRichTextBlock = this.mMainWindow.GetWidgetByName("RichTextBlock_LeftContent") as RichTextBlock;
                this.mLeftPageContentRichTextBlock1 = this.mMainWindow.GetWidgetByName("RichTextBlock_Left") as RichTextBlock;
                this.mRightPageContentRichTextBlock = this.mMainWindow.GetWidgetByName("RichTextBlock_RightContent") as RichTextBlock;
                this.mLeftPageNumberTextBlock = this.mMainWindow.GetWidgetByName("TMTextBlock_LeftPageNum") as TMTextBlock;
                this.mRightPageNumberTextBlock = this.mMainWindow.GetWidgetByName("TMTextBlock_RightPageNum") as TMTextBlock;
                this.mCanvasPanelLeftTop = this.mMainWindow.GetWidgetByName("CanvasPanel_TipsNew") as CanvasPanel;
                // The page-turn buttons are optional in the layout. When found, they call
                // OnClickLeftPageButton and OnClickRightPageButton.
                this.mLeftPageButton = this.mMainWindow.GetWidgetByName("TMButton_Left") as TMButton;
                if (this.mLeftPageButton != null)
                {
                    this.mLeftPageButton.OnClick = this.OnClickLeftPageButton;
                }
                this.mRightPageButton = this.mMainWindow.GetWidgetByName("TMButton_Right") as TMButton;
                if (this.mRightPageButton != null)
                {
                    this.mRightPageButton.OnClick = this.OnClickRightPageButton;
                }
                this.mPointValueTextBlock = this.mMainWindow.GetWidgetByName("TMText_PointValueAdd") as TMTextBlock;
                mTMButton_Return1 = (this.mMainWindow.GetWidgetByName("_Close") as TMButton);
                TMButton_FenXiang = (this.mMainWindow.GetWidgetByName("TMButton_FenXiang_1") as TMButton);
                CanvasPanelTitle = (this.mMainWindow.GetWidgetByName("CanvasPanel_FenXiang") as CanvasPanel);
                CanvasPanelHidden = (this.mMainWindow.GetWidgetByName("CanvasPanelHidden") as CanvasPanel);
                fenxiang = (this.mMainWindow.GetWidgetByName("fenxiang") as CanvasPanel);
                // Starts in the normal state with the share title and panel hidden. The share and
                // return buttons below swap the same three panels.
                CanvasPanelTitle.SetVisibility(false);
                CanvasPanelHidden.SetVisibility(true);
                fenxiang.SetVisibility(false);
                MaImage = (this.mMainWindow.GetWidgetByName("MaImage") as TMImage);
                // The QR image is loaded now but kept hidden until ShareImage is about to capture
                // the screen.
                MaImage.textureName = ShareItem.GetQRcodePath();
                MaImage.SetVisibility(false);
                TMButton_FenXiang.OnClick = () =>
                {
                    CanvasPanelTitle.SetVisibility(true);
                    CanvasPanelHidden.SetVisibility(false);
                    fenxiang.SetVisibility(true);
                    p1();
                };
                mTMButton_Return1.OnClick = () =>
                {
                    CanvasPanelTitle.SetVisibility(false);
                    CanvasPanelHidden.SetVisibility(true);
                    fenxiang.SetVisibility(false);
                    p2();
                };
                TMServerLeafInfo info = IServerListService.Instance.GetCurServerInfo();
                if (mText_FuWuQi != null)
                {
                    mText_FuWuQi.text = info.name;
                }
                if (mText_Name != null)
                {
                    mText_Name.text = Global.Data.RoleName;
                }
                this.AddToViewport();
                // ShareImage is passed to a ShareItem built on the FenXiang_AnNiu_Panel widget;
                // the ShareItem is not stored.
                ShareItem shareItem = new ShareItem(mMainWindow.GetWidgetByName("FenXiang_AnNiu_Panel") as PrefabWidget, ShareImage);
            }
        }

        public override string GetUIPath()
        {
            return UI_PATH_FILENAME;
        }

        public void ShareImage(string Channel, int shareOrSend)
        {
            // The first share on a channel hides the share panel, shows the QR image and captures
            // the screen. The callback saves the capture to the channel's share path, records that
            // path, and sends it through the SDK. It then restores the panel and image. Any later
            // share on that channel resends the saved file without a new capture.
            if (!SharePath.ContainsKey(Channel))
            {
                fenxiang.SetVisibility(false);
                MaImage.SetVisibility(true);
                ScreenShot.ScreenShotAction = path =>
                {
                    SharePath[Channel] = ShareItem.GetSharePath(Channel);
                    ScreenShot.SaveImageToDisk(SharePath[Channel], false, 1f);
                    ScreenShot.ClearScreenShot();
                    SDKInterface.Instance.ShareImage(Channel, shareOrSend, ScreenShot.GetPhoneRootPath(SharePath[Channel]), "Bible", m_SelectedId.ToString());
                    fenxiang.SetVisibility(true);
                    MaImage.SetVisibility(false);
                };
                ScreenShot.TakeScreenShot();
            }
            else
                SDKInterface.Instance.ShareImage(Channel, shareOrSend, ScreenShot.GetPhoneRootPath(SharePath[Channel]), "Bible", m_SelectedId.ToString());
        }

        protected override void OnClose()
        {
            
        }

        public System.Action<LetterListItemData> OnCloseEvent;
        public System.Action p1;
        public System.Action p2;
        public void OnClickLeftPageButton()
        {
            // Redraws only when the page actually moved. At the first spread TurnLeftPage returns
            // false, and the Knowledge15 tip is shown instead.
            if (this.mLetterPageData1.TurnLeftPage())
            {
                this.UpdateView();
            }
            else
            {
                Super.ShowTextTipMessage(Global.GetLang("Knowledge15"), false);
            }
        }

        public void OnClickRightPageButton()
        {
            // The same applies at the last spread. For example, with four pages and the left page
            // at 3 there is no move, so the Knowledge16 tip is shown.
            if (this.mLetterPageData1.TurnRightPage())
            {
                this.UpdateView();
            }
            else
            {
                Super.ShowTextTipMessage(Global.GetLang("Knowledge16"), false);
            }
        }

        /// <summary>
        /// The title argument is set after UpdateView so it replaces the bookKnowledgeVO entry
        /// UpdateView may have written. The share button is hidden after UpdateView may have shown
        /// it.
        /// </summary>
        public void SetDataFromMx(LetterListItemData letterListItemData, UnlockPeriodVO unlockPeriodVO, string title)
        {
            mLetterPageData1.SetLetterListItemDataFromMx(letterListItemData, unlockPeriodVO);
            this.UpdateView();
            SetTitle(title);
            TMButton_FenXiang.SetVisibility(false, false, true);
        }

        public void SetData(LetterListItemData letterListItemData)
        {
            mLetterPageData1.SetLetterListItemData(letterListItemData);
            this.UpdateView();
        }

        public void UpdateView()
        {
            // SetData or SetDataFromMx must have run first, since letterListItemData is read below
            // without a null check.
            if (this.mLetterPageData1 != null)
            {
                if (mLetterPageData1.letterListItemData.bookKnowledgeVO != null)
                {
                    m_SelectedId = mLetterPageData1.letterListItemData.bookKnowledgeVO.ID;
                    SetTitle(mLetterPageData1.letterListItemData.bookKnowledgeVO.Entry);
                    TMButton_FenXiang.SetVisibility(mLetterPageData1.letterListItemData.bookKnowledgeVO.ShowShareButton && SDKInterface.Instance.ShareSwitchIsOpen, false, true);
                }
                // leftPageNumber is 1-based, so the left page is array index leftPageNumber - 1
                // and the right page is index leftPageNumber. Take five pages with the left page
                // at 5. Index 4 is shown on the left, and index 5 fails the bound check, so the
                // right page is blank. The numbers read 5/6 and 6/6 because CalculatePageCount
                // rounds up to even.
                if (TMTools.CheckArrayBound(this.mLetterPageData1.pageContentArray, this.mLetterPageData1.leftPageNumber - 1))
                {
                    this.SetLeftPageContent(this.mLetterPageData1.pageContentArray[this.mLetterPageData1.leftPageNumber - 1], this.mLetterPageData1.leftPageNumber);
                    if (TMTools.CheckArrayBound(this.mLetterPageData1.pageContentArray, this.mLetterPageData1.leftPageNumber))
                    {
                        this.SetRightPageContent(this.mLetterPageData1.pageContentArray[this.mLetterPageData1.leftPageNumber]);
                    }
                    else
                    {
                        this.SetRightPageContent(string.Empty);
                    }
                    this.SetLeftPageNumber(this.mLetterPageData1.leftPageNumber, this.mLetterPageData1.CalculatePageCount());
                    this.SetRightPageNumber(this.mLetterPageData1.leftPageNumber + 1, this.mLetterPageData1.CalculatePageCount());
                }
                // This check must stay after the page content step. SetLeftPageContent shows
                // mCanvasPanelLeftTop for page 1, and an item without bookKnowledgeVO hides it
                // again here instead of showing a point value.
                if (mLetterPageData1.letterListItemData.bookKnowledgeVO != null)
                {
                    this.SetPointValue(this.mLetterPageData1.letterListItemData.bookKnowledgeVO.GetTotalKnowledgePoint());
                }
                else
                {
                    this.mCanvasPanelLeftTop.SetVisibility(false);
                }
            }
        }

        public void SetTitle(string text)
        {
            if (this.mTitleTextBlock != null)
            {
                this.mTitleTextBlock.text = text;
            }
        }

        public void SetLeftPageContent(string text, int pageIndex)
        {
            // Page 1 uses the first text block with the title and top panel visible. Any later
            // page switches to the second block and hides the title and top panel.
            if (pageIndex < 2)
            {
                this.mLeftPageContentRichTextBlock.SetVisibility(true);
                this.mLeftPageContentRichTextBlock1.SetVisibility(false);
                this.mCanvasPanelLeftTop.SetVisibility(true);
                this.mTitleTextBlock.SetVisibility(true);
                if (this.mLeftPageContentRichTextBlock != null)
                {
                    this.mLeftPageContentRichTextBlock.text = text;
                }
            }
            else
            {
                this.mLeftPageContentRichTextBlock.SetVisibility(false);
                this.mLeftPageContentRichTextBlock1.SetVisibility(true);
                this.mCanvasPanelLeftTop.SetVisibility(false);
                this.mTitleTextBlock.SetVisibility(false);
                if (this.mLeftPageContentRichTextBlock1 != null)
                {
                    this.mLeftPageContentRichTextBlock1.text = text;
                }
            }
        }

        public void SetRightPageContent(string text)
        {
            if (this.mRightPageContentRichTextBlock != null)
            {
                this.mRightPageContentRichTextBlock.text = text;
            }
        }

        public void SetLeftPageNumber(int leftPageNumber, int pageCount)
        {
            if (this.mLeftPageNumberTextBlock != null)
            {
                // Shows the page as "page/total", with both numbers formatted by
                // Global.ToString_Region.
                string pageText = string.Format("{0}/{1}", Global.ToString_Region(leftPageNumber), Global.ToString_Region(pageCount));
                this.mLeftPageNumberTextBlock.text = pageText;
            }
        }

        public void SetRightPageNumber(int rightPageNumber, int pageCount)
        {
            if (this.mRightPageNumberTextBlock != null)
            {
                string pageText = string.Format("{0}/{1}", Global.ToString_Region(rightPageNumber), Global.ToString_Region(pageCount));
                this.mRightPageNumberTextBlock.text = pageText;
            }
        }

        public void SetPointValue(int pointValue)
        {
            if (this.mPointValueTextBlock != null)
            {
                // Formats the localized Knowledge8 text with the region-formatted point value as
                // its single argument.
                this.mPointValueTextBlock.text = string.Format(Global.GetLang("Knowledge8"), Global.ToString_Region(pointValue));
                
            }
        }
    }
}
