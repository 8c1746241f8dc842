/*
 * Shows one letter as a single page with a title, text and a point value, and lets the player
 * share a screenshot of it. OnOpen loads the layout, looks up its widgets, wires the close, share
 * and return buttons, and adds the window to the viewport. A caller then fills the page in one of
 * two ways. SetData reads the item's own config through UpdateView, while SetDataFromMx takes the
 * unlock config and title directly. ShareImage, handed to a ShareItem at open time, takes one
 * screenshot per channel and reuses the saved path afterwards.
 */
using System ;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.SDKManagement;

namespace AldaRix.GameLogic
{
    public class LetterPageView0 : UIView
    {
        public const string UI_PATH_FILENAME = "/Game/UI/YueLi/Letter/LetterPage0";
        public LetterListItemData mLetterListItemData;
        public TMButton mCloseButton;
        public TMTextBlock mTitleTextBlock;
        public RichTextBlock mContentRichTextBlock;
        /// <summary>
        /// Add the point value
        /// </summary>
        public TMTextBlock mPointValueTextBlock;
        CanvasPanel CanvasPanelTitle;
        CanvasPanel CanvasPanelHidden;
        CanvasPanel fenxiang;
        TMButton TMButton_FenXiang;
        TMButton mTMButton_Return1;
        public TMTextBlock mText_Name;
        private TMTextBlock mText_FuWuQi;
        private TMImage MaImage;
        /// <summary>
        /// Maps a share channel to the file path its screenshot was saved to; entries are added
        /// only inside the screenshot callback.
        /// </summary>
        private Dictionary<string,string> SharePath = new Dictionary<string, string>();
        /// <summary>
        /// Knowledge ID sent along with each share. Only UpdateView sets it, so SetDataFromMx
        /// leaves it unchanged.
        /// </summary>
        private int m_SelectedId = 0;
        protected internal override void OnOpen(params object[] parameters)
        {
            // When LoadUI returns null, no widgets are looked up and the window is not added to
            // the viewport.
            this.mMainWindow = this.LoadUI(this.GetUIPath(), true, false);
            if (this.mMainWindow != null)
            {
                this.mCloseButton = this.mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;
                if (this.mCloseButton != null)
                {
                    // The close handler reports the shown item through OnCloseEvent before asking
                    // UIViewManager to close this window by its YueLiLetterPage0 ID.
                    this.mCloseButton.OnClick = () =>
                    {
                        if (OnCloseEvent != null)
                        {
                            OnCloseEvent(mLetterListItemData);
                        }
                        UIViewManager.Instance.CloseWindow(UIViewID.YueLiLetterPage0);
                    };
                }
                else
                {
                    Debug.LogError("CloseButton is empty", false, false);
                }
                mText_Name = mMainWindow.GetWidgetByName("_Text_Name") as TMTextBlock;
                mText_FuWuQi = mMainWindow.GetWidgetByName("_Text_FuWuQi") as TMTextBlock;
                this.mTitleTextBlock = this.mMainWindow.GetWidgetByName("TMTextBlock_Title") as TMTextBlock;
                this.mContentRichTextBlock = this.mMainWindow.GetWidgetByName("RichTextBlock_Content") as RichTextBlock;
                this.mPointValueTextBlock = this.mMainWindow.GetWidgetByName("TMText_PointValueAdd") as TMTextBlock;
                mTMButton_Return1 = (this.mMainWindow.GetWidgetByName("_Close") as TMButton);
                TMButton_FenXiang =  (this.mMainWindow.GetWidgetByName("TMButton_FenXiang_1") as TMButton);
                CanvasPanelTitle = (this.mMainWindow.GetWidgetByName("CanvasPanel_FenXiang") as CanvasPanel);
                CanvasPanelHidden = (this.mMainWindow.GetWidgetByName("CanvasPanelHidden") as CanvasPanel);
                fenxiang = (this.mMainWindow.GetWidgetByName("fenxiang") as CanvasPanel);
                // Starts in the normal state: the share title and share panel are hidden and
                // CanvasPanelHidden is shown. The share and return buttons below swap these same
                // three.
                CanvasPanelTitle.SetVisibility(false);
                CanvasPanelHidden.SetVisibility(true);
                fenxiang.SetVisibility(false);
                MaImage = (this.mMainWindow.GetWidgetByName("MaImage") as TMImage);
                // The QR image gets its texture now but stays hidden until ShareImage is about to
                // take a screenshot.
                MaImage.textureName = ShareItem.GetQRcodePath();
                MaImage.SetVisibility(false);
                TMButton_FenXiang.OnClick = () =>
                {
                    CanvasPanelTitle.SetVisibility(true);
                    CanvasPanelHidden.SetVisibility(false);
                    fenxiang.SetVisibility(true);
                    if (p1 != null)
                    {
                        p1();
                    }
                };
                mTMButton_Return1.OnClick = () =>
                {
                    CanvasPanelTitle.SetVisibility(false);
                    CanvasPanelHidden.SetVisibility(true);
                    fenxiang.SetVisibility(false);
                    if (p2 != null)
                    {
                        p2();
                    }
                };                
                // Server name and role name are filled once here; a text block that was not found
                // is skipped.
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
                // The ShareItem is built on the FenXiang_AnNiu_Panel widget with ShareImage as its
                // handler, and it is not kept in a field.
                ShareItem shareItem = new ShareItem(mMainWindow.GetWidgetByName("FenXiang_AnNiu_Panel") as PrefabWidget, ShareImage);
            }
        }

        public override string GetUIPath()
        {
            return UI_PATH_FILENAME;
        }

        public void ShareImage(string Channel, int shareOrSend)
        {
            // The first share on a channel hides the share panel, shows the QR image, then takes a
            // screenshot. The callback saves the capture under the channel's share path, clears
            // it, and sends it through the SDK. It then restores both widgets. Later shares on the
            // same channel skip the capture and send the saved file again.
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
        /// <summary>
        /// Fills the page from a given unlock config instead of the item's own. Content follows
        /// isUnlocked, the title key is looked up through MultiLangModule, and the tips panel and
        /// share button are hidden. The point value and m_SelectedId are not touched.
        /// </summary>
        public void SetDataFromMx(LetterListItemData letterPageData0, UnlockPeriodVO unlockPeriodVO, string title)
        {
            mLetterListItemData = letterPageData0;
            if (mLetterListItemData.isUnlocked)
            {
                this.SetContent(unlockPeriodVO.UnlockInfo);
            }
            else
            {
                this.SetContent(unlockPeriodVO.LockedInfo);
            }
            this.SetTitle(MultiLangModule.GetLangConfig(title));
            var canvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_TipsNew") as CanvasPanel;
            canvasPanel.SetVisibility(false);
            TMButton_FenXiang.SetVisibility(false, false, true);
        }

        public void SetData(LetterListItemData letterPageData0)
        {
            mLetterListItemData = letterPageData0;
            this.UpdateView();
        }

        public void UpdateView()
        {
            if (mLetterListItemData != null)
            {
                // The share button shows only when the entry allows it and the SDK's share switch
                // is open.
                TMButton_FenXiang.SetVisibility(mLetterListItemData.bookKnowledgeVO.ShowShareButton && SDKInterface.Instance.ShareSwitchIsOpen, false, true);
                m_SelectedId = mLetterListItemData.bookKnowledgeVO.ID;

                this.SetTitle(mLetterListItemData.bookKnowledgeVO.Entry);
                // Content comes from the unlock config named by the first unlockWayArray entry. It
                // uses UnlockInfo when the item is unlocked and LockedInfo otherwise.
                int unlockID = mLetterListItemData.bookKnowledgeVO.unlockWayArray[0];
                UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(unlockID);
                if (mLetterListItemData.isUnlocked)
                {
                    this.SetContent(unlockPeriodVO.UnlockInfo);
                }
                else
                {
                    this.SetContent(unlockPeriodVO.LockedInfo);
                }
                this.SetPointValue(mLetterListItemData.bookKnowledgeVO.GetTotalKnowledgePoint());
            }
        }

        public void SetTitle(string text)
        {
            if (this.mTitleTextBlock != null)
            {
                this.mTitleTextBlock.text = text;
            }
        }

        public void SetContent(string text)
        {
            if (this.mContentRichTextBlock != null)
            {
                this.mContentRichTextBlock.text = text;
            }
        }

        public void SetPointValue(int pointValue)
        {
            if (this.mPointValueTextBlock != null)
            {
                // The localized Knowledge8 text is used as a format string, with the
                // region-formatted point value as its single argument.
                this.mPointValueTextBlock.text = string.Format(Global.GetLang("Knowledge8"), Global.ToString_Region(pointValue));
            }
        }
    }
}
