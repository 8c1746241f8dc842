/*
 * Drives a two-page catalog spread of knowledge labels. OnInit binds the widgets and builds seven
 * item views per page. OnShow refreshes the unlocked data, calls UpdateView and plays the enter
 * animation. OnUpdate turns a horizontal swipe into the same page-turn handlers the buttons use.
 * The current spread is stored in the shared entry data's catalogLeftPageNumber, which the
 * handlers move by two between 1 and 3, and UpdateView reads it to fill names, locked placeholders
 * and red points. OnInit must run before any other call, because it sets mEntryData.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix;
using AldaRix.GameFramework;
using TMDebug = ZalbeRia.Debug;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class YueLiCatalogView
    {
        /// <summary>
        /// Number of item slots on each page; OnInit creates exactly this many items per side, and
        /// UpdateView fills the same number.
        /// </summary>
        public const int PAGE_ITEM_COUNT = 7;
        /// <summary>
        /// Base page count that UpdateView adds to twice the unlocked label count to get the total
        /// shown in "current/total".
        /// </summary>
        public const int CATALOG_PAGE_COUNT = 4;
        /// <summary>
        /// Minimum horizontal travel between touch start and release, in Input.mousePosition units,
        /// that counts as a page-turn swipe.
        /// </summary>
        public const int TURN_PAGE_DISTANCE = 200;
        /// <summary>
        /// Entry data taken from YueLiEntryModule in OnInit. It holds the page number and the label
        /// lists, so the current page is kept there rather than in this view.
        /// </summary>
        public YueLiEntryData mEntryData;
        public PELLAREX.PrefabWidget MainWindow
        {
            get
            {
                return mMainWindow;
            }
            set
            {
                mMainWindow = value;
            }
        }
        public PELLAREX.CanvasPanel mMapInfoCanvasPanel;
        public PELLAREX.TMTextBlock mMapInfoTextBlock;
        public PELLAREX.TMGridCanvasPanel mLeftPageGridCanvasPanel;
        public List<YueLiCatalogItem> mLeftCatalogItemList = new List<YueLiCatalogItem>();
        public PELLAREX.TMGridCanvasPanel mRightPageCanvasPanel;
        public List<YueLiCatalogItem> mRightCatalogItemList = new List<YueLiCatalogItem>();
        public PELLAREX.TMButton mLeftPageButton;
        public PELLAREX.TMTextBlock mLeftPageNumberTextBlock;
        public PELLAREX.CanvasPanel mLeftPageRedPointCanvasPanel;
        public PELLAREX.TMButton mRightPageButton;
        public PELLAREX.TMTextBlock mRightPageNumberTextBlock;
        public PELLAREX.CanvasPanel mRightPageRedPointCanvasPanel;
        /// <summary>
        /// Set when a new touch begins and cleared on release, so one swipe can trigger at most one
        /// page turn.
        /// </summary>
        public bool mStartTouch = false;
        public Vector3 mStartPosition;
        public PELLAREX.Widget rootContent;
        public YueLiEntranceView EntranceView;
        /// <summary>
        /// Lets UpdateView auto-advance to the next spread only the first time upgrade labels are
        /// found on page 1 for this view instance.
        /// </summary>
        private bool IsShowAnimation = true;
        public PELLAREX.PrefabWidget mMainWindow;
        public YueLiCatalogView(PELLAREX.PrefabWidget prefabWidget, YueLiEntranceView entranceView)
        {
            this.EntranceView = entranceView;
            this.MainWindow = prefabWidget;
            OnInit();
        }

        public void SetVisibility(bool isVisibility, bool Hidden=false)
        {
            this.MainWindow.SetVisibility(isVisibility, Hidden, false);
        }

        /// <summary>
        /// Resolves every widget by name from the main window, so the names here must match the
        /// prefab. Only the page buttons are null-checked before use here. Left items are named
        /// CatalogItem_Left0..6 and right items CatalogItem_Right0..6, and every item routes its
        /// enter event to OnEnterItem.
        /// </summary>
        public void OnInit(params object[] parameters)
        {
            YueLiEntryModule module = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();
            mEntryData = module.GetData();
            if (mMainWindow != null)
            {
                rootContent = mMainWindow.GetWidgetByName("List_Content");
                mMapInfoCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_MapInfo") as PELLAREX.CanvasPanel;
                mMapInfoTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_Info") as PELLAREX.TMTextBlock;
                mLeftPageGridCanvasPanel = mMainWindow.GetWidgetByName("TMGridCanvasPanel_Left") as PELLAREX.TMGridCanvasPanel;
                // Starts with the left grid hidden; UpdateView shows it only on spreads after the
                // first.
                mLeftPageGridCanvasPanel.SetVisibility(false, false, false);
                for (int i = 0; i < PAGE_ITEM_COUNT; ++i)
                {
                    PELLAREX.PrefabWidget rootWidget = mMainWindow.GetWidgetByName("CatalogItem_Left" + i) as PELLAREX.PrefabWidget;
                    YueLiCatalogItem catalogItem = new YueLiCatalogItem(rootWidget);
                    catalogItem.OnEnterEvent = OnEnterItem;
                    mLeftCatalogItemList.Add(catalogItem);
                }
                mRightPageCanvasPanel = mMainWindow.GetWidgetByName("TMGridCanvasPanel_Right") as PELLAREX.TMGridCanvasPanel;
                for (int i = 0; i < PAGE_ITEM_COUNT; ++i)
                {
                    PELLAREX.PrefabWidget rootWidget = mMainWindow.GetWidgetByName("CatalogItem_Right" + i) as PELLAREX.PrefabWidget;
                    YueLiCatalogItem catalogItem = new YueLiCatalogItem(rootWidget);
                    catalogItem.OnEnterEvent = OnEnterItem;
                    mRightCatalogItemList.Add(catalogItem);
                }
                mLeftPageButton = mMainWindow.GetWidgetByName("TMButton_Left") as PELLAREX.TMButton;
                if (mLeftPageButton != null)
                {
                    mLeftPageButton.OnClick = OnClickLeftPageButton;
                }
                mLeftPageNumberTextBlock = mMainWindow.GetWidgetByName("TMText_PageUp") as PELLAREX.TMTextBlock;
                mLeftPageRedPointCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_LeftPageRedPoint") as PELLAREX.CanvasPanel;
                mRightPageButton = mMainWindow.GetWidgetByName("TMButton_Right") as PELLAREX.TMButton;
                if (mRightPageButton != null)
                {
                    mRightPageButton.OnClick = OnClickRightPageButton;
                }
                mRightPageNumberTextBlock = mMainWindow.GetWidgetByName("TMText_PageDown") as PELLAREX.TMTextBlock;
                mRightPageRedPointCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_RightPageRedPoint") as PELLAREX.CanvasPanel;
            }
        }

        public void OnShow()
        {
            // Unlocked labels are collected before UpdateView because UpdateView's page totals and
            // label lists are built from them.
            Initialize();
            UpdateView();
            mMainWindow.PlayUMGAnimationByName("EnterAnimation", 0.0f, 1, 0, 1.0f, false);
        }

        /// <summary>
        /// Swipe detection, called every frame. For example, a touch that starts at x=500 and is
        /// released at x=250 gives difX=-250; that exceeds 200, so it goes to the next spread. A
        /// release at x=650 gives +150, which does nothing.
        /// </summary>
        public void OnUpdate()
        {
            GestureDetector tdgesture = CameraManager.Instance.GestureDetector;
            if (tdgesture.IsNewTouchBegin)
            {
                mStartTouch = true;
                mStartPosition = Input.mousePosition;
            }

            if (mStartTouch && !tdgesture.IsTouching)
            {
                mStartTouch = false;
                Vector3 vec3 = Input.mousePosition;
                float difX = vec3.x - mStartPosition.x;
                if (Mathf.Abs(difX) > TURN_PAGE_DISTANCE)
                {
                    if (difX > 0)
                    {
                        OnClickLeftPageButton();
                    }
                    else
                    {
                        OnClickRightPageButton();
                    }
                }
            }
        }
        
        public void Initialize()
        {
            mEntryData.CollectUnlockedKnowledgeLabelList();
        }

        /// <summary>
        /// Goes back one spread (3 to 1). On the first spread it only shows the Knowledge13 tip,
        /// and no sound event is sent.
        /// </summary>
        public void OnClickLeftPageButton()
        {
            if (mEntryData.catalogLeftPageNumber > 1)
            {
                mEntryData.catalogLeftPageNumber -= 2;
                UpdateView();
                UIEventCenter.Instance.Execute((int)EventType.ShiLiMovie, "YL_PageTureFan2", 0.15f, 0.7f);
            }
            else
            {
                Super.ShowTextTipMessage(Global.GetLang("Knowledge13"), false);
            }
        }

        /// <summary>
        /// Advances one spread (1 to 3). From the last spread it returns to the entrance view with
        /// SetData(1) instead. The page-turn event fires in both cases.
        /// </summary>
        public void OnClickRightPageButton()
        {
            if (mEntryData.catalogLeftPageNumber < 3)
            {
                mEntryData.catalogLeftPageNumber += 2;
                UpdateView();
            }
            else
            {
                EntranceView.SetViewState(YueLiViewState.Entrance);
                if (this.EntranceView != null)
                {
                    this.EntranceView.SetData(1);
                }
            }
            UIEventCenter.Instance.Execute((int)EventType.ShiLiMovie, "YL_PageTure2", 0.15f, 0.7f);
        }

        /// <summary>
        /// Handles a tapped catalog item. If the label's map package has not been downloaded, it
        /// shows a download tip and stops. A slot holding -1 (locked or empty) shows the
        /// Knowledge14 tip. Otherwise it switches the entrance view to that label.
        /// </summary>
        public void OnEnterItem(YueLiCatalogItem catalogItem)
        {
            KnowledgeLabelVO vo = ConfigVO<KnowledgeLabelVO>.Instance.GetData(catalogItem.knowledgeLabelId);
            if (vo != null)
            {
                SettingMapVO sVO = FlatBufferVO<SettingMapVO>.Instance.GetData(vo.MapID);
                if (sVO != null)
                {
                    bool hasDownloaded = RemoteResourceManager.Instance.HasDownloaded(sVO.PakPartID);
                    if (hasDownloaded == false)
                    {
                        Super.ShowTextTipMessage(string.Format(Global.GetLang("STR_MAP_DOWNLOAD_CSL"), sVO.GetName_Language()), false);
                        return;
                    }
                }
            }

            if (catalogItem.knowledgeLabelId != -1)
            {
                EntranceView.SetViewState(YueLiViewState.Entrance);
                EntranceView.SetData(catalogItem.knowledgeLabelId);
                UIEventCenter.Instance.Execute((int)EventType.ShiLiMovie, "YL_PageTureFan1", 0.25f, 0.9f);
            }
            else
            {
                Super.ShowTextTipMessage(Global.GetLang("Knowledge14"), false);
            }
        }

        /// <summary>
        /// Refreshes the spread from catalogLeftPageNumber. On page 1 the left side shows map info,
        /// and on page 3 it lists labels for page index 1. In both cases the right side lists index
        /// catalogLeftPageNumber-1, so page 1 gives index 0 and page 3 gives index 2. With 3
        /// unlocked labels the totals read "1/10" and "2/10" on page 1.
        /// </summary>
        public void UpdateView()
        {
            if (mEntryData.catalogLeftPageNumber == 1)
            {
                SetMapInfoCanvasPanelActive(true);
                SetLeftPageCanvasPanelActive(false);
                int unlockedKnowledgeCount = mEntryData.unlockedKnowledgeLabelList.Count * 2;
                SetLeftPageNumberText(string.Format("{0}/{1}", 1, CATALOG_PAGE_COUNT + unlockedKnowledgeCount));
                SetRightPageNumberText(string.Format("{0}/{1}", 2, CATALOG_PAGE_COUNT + unlockedKnowledgeCount));
                SetLeftPageRedPointActive(false);
                // Upgrade labels on page indices 1 or 2 lie beyond this spread, so the red point
                // on the right arrow marks them.
                if (mEntryData.ContainUpgradeLabel(1) || mEntryData.ContainUpgradeLabel(2))
                {
                    SetRightPageRedPointActive(true);
                    if (IsShowAnimation)
                    {
                        // This calls UpdateView again with page 3 before returning here. The
                        // shared right-page code below then runs with the new page number, so it
                        // fills index 2.
                        OnClickRightPageButton();
                        IsShowAnimation = false;
                    }
                }
                else
                {
                    SetRightPageRedPointActive(false);
                }
            }
            else
            {
                SetMapInfoCanvasPanelActive(false);
                SetLeftPageCanvasPanelActive(true);
                // Page 3 minus 2 gives label page index 1 for the left side.
                List<KnowledgeLabelVO> leftKnowledgeVOList = mEntryData.GetKnowledgeLabelByPageIndex(mEntryData.catalogLeftPageNumber - 2);
                for (int i = 0; i < PAGE_ITEM_COUNT; ++i)
                {
                    // Slots beyond the list length show the locked name and get id -1, which makes
                    // OnEnterItem show the locked tip.
                    if (leftKnowledgeVOList.CheckListBound(i))
                    {
                        SettingMapVO sVO = FlatBufferVO<SettingMapVO>.Instance.GetData(leftKnowledgeVOList[i].MapID);
                        SetLeftPageItemName(i, sVO.GetName_Language());
                        SetLeftPageItemIcon(i, leftKnowledgeVOList[i].ListIcon);
                        YueLiCatalogItem item = GetLeftPageItem(i);
                        if (item != null)
                        {
                            item.knowledgeLabelId = leftKnowledgeVOList[i].ID;
                            if (mEntryData.upgradeKnowledgeLabelList.Contains(leftKnowledgeVOList[i].ID))
                            {
                                item.SetRedPointActive(true);
                            }
                            else
                            {
                                item.SetRedPointActive(false);
                            }
                        }
                    }
                    else
                    {
                        SetLeftPageItemName(i, Global.GetLang("KnowledgeLocked_Name"));
                        SetLeftPageItemIcon(i, "");
                        YueLiCatalogItem item = GetRightPageItem(i);
                        if (item != null)
                        {
                            item.knowledgeLabelId = -1;
                            item.SetRedPointActive(false);
                        }
                    }
                }
                int unlockedKnowledgeCount = mEntryData.unlockedKnowledgeLabelList.Count * 2;
                SetLeftPageNumberText(string.Format("{0}/{1}", 3, CATALOG_PAGE_COUNT + unlockedKnowledgeCount));
                SetRightPageNumberText(string.Format("{0}/{1}", 4, CATALOG_PAGE_COUNT + unlockedKnowledgeCount));
                SetRightPageRedPointActive(false);
                // On page 3 the left arrow leads back to page index 0, so its red point reflects
                // upgrades there.
                if (mEntryData.ContainUpgradeLabel(0))
                {
                    SetLeftPageRedPointActive(true);
                }
                else
                {
                    SetLeftPageRedPointActive(false);
                }
            }

            // Right-page label index: page 1 gives 0 and page 3 gives 2.
            List<KnowledgeLabelVO> rightKnowledgeVOList = mEntryData.GetKnowledgeLabelByPageIndex(mEntryData.catalogLeftPageNumber + 1 - 2);
            for (int i = 0; i < PAGE_ITEM_COUNT; ++i)
            {
                if (rightKnowledgeVOList.CheckListBound(i))
                {
                    // The VO is stored on the item here so that GetGuideWidget can later match it
                    // by map id.
                    SetRightPageItemKnowledgeLabelVO(i, rightKnowledgeVOList[i]);
                    SettingMapVO sVO = FlatBufferVO<SettingMapVO>.Instance.GetData(rightKnowledgeVOList[i].MapID);
                    SetRightPageItemName(i, sVO.GetName_Language());
                    SetRightPageItemIcon(i, rightKnowledgeVOList[i].ListIcon);
                    YueLiCatalogItem item = GetRightPageItem(i);

                    if (item != null)
                    {
                        item.knowledgeLabelId = rightKnowledgeVOList[i].ID;
                        if (mEntryData.upgradeKnowledgeLabelList.Contains(rightKnowledgeVOList[i].ID))
                        {
                            item.SetRedPointActive(true);
                        }
                        else
                        {
                            item.SetRedPointActive(false);
                        }
                    }
                }
                else
                {
                    SetRightPageItemKnowledgeLabelVO(i, null);
                    SetRightPageItemName(i, Global.GetLang("KnowledgeLocked_Name"));
                    SetRightPageItemIcon(i, "");
                    YueLiCatalogItem item = GetRightPageItem(i);
                    if (item != null)
                    {
                        item.SetRedPointActive(false);
                        item.knowledgeLabelId = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the same right-page grid panel as SetRightPageCanvasPanelActive.
        /// </summary>
        public void SetReturnCanvasPanelActive(bool active)
        {
            if (mRightPageCanvasPanel != null)
            {
                mRightPageCanvasPanel.SetVisibility(active, false, false);
            }
        }

        public void SetMapInfoCanvasPanelActive(bool active)
        {
            if (mMapInfoCanvasPanel != null)
            {
                mMapInfoCanvasPanel.SetVisibility(active, false, false);
            }
        }
        
        public void SetMapInfoText(string text)
        {
            if (mMapInfoTextBlock != null)
            {
                mMapInfoTextBlock.text = text;
            }
        }

        public void SetLeftPageCanvasPanelActive(bool active)
        {
            if (mLeftPageGridCanvasPanel != null)
            {
                mLeftPageGridCanvasPanel.SetVisibility(active, false, false);
            }
        }

        /// <summary>
        /// Out-of-range indices and missing items are ignored, as in the other per-item setters and
        /// getters below.
        /// </summary>
        public void SetLeftPageItemName(int index, string name)
        {
            if (mLeftCatalogItemList.CheckListBound(index) && mLeftCatalogItemList[index] != null)
            {
                mLeftCatalogItemList[index].SetName(name);
            }
        }

        public void SetLeftPageItemIcon(int index, string iconpath)
        {
           
        }
        
        /// <summary>
        /// Returns null for an out-of-range index or an empty slot, so callers must null-check the
        /// result.
        /// </summary>
        public YueLiCatalogItem GetLeftPageItem(int index)
        {
            if (mLeftCatalogItemList.CheckListBound(index) && mLeftCatalogItemList[index] != null)
            {
                return mLeftCatalogItemList[index];
            }
            return null;
        }

        public void SetRightPageCanvasPanelActive(bool active)
        {
            if (mRightPageCanvasPanel != null)
            {
                mRightPageCanvasPanel.SetVisibility(active, false, false);
            }
        }

        public void SetRightPageItemKnowledgeLabelVO(int index, KnowledgeLabelVO vo)
        {
            if (mRightCatalogItemList.CheckListBound(index) && mRightCatalogItemList[index] != null)
            {
                mRightCatalogItemList[index].Vo = vo;
            }
        }

        /// <summary>
        /// Returns null when the index is out of range, or when UpdateView cleared the slot because
        /// it holds no label.
        /// </summary>
        public KnowledgeLabelVO GetRightPageItemKnowledgeLabelVO(int index)
        {
            if (mRightCatalogItemList.CheckListBound(index) && mRightCatalogItemList[index] != null)
            {
                return mRightCatalogItemList[index].Vo;
            }
            return null;
        }
        
        public void SetRightPageItemName(int index, string name)
        {
            if (mRightCatalogItemList.CheckListBound(index) && mRightCatalogItemList[index] != null)
            {
                mRightCatalogItemList[index].SetName(name);
            }
        }

        public void SetRightPageItemIcon(int index, string iconpath)
        {
            
        }

        public YueLiCatalogItem GetRightPageItem(int index)
        {
            if (mRightCatalogItemList.CheckListBound(index) && mRightCatalogItemList[index] != null)
            {
                return mRightCatalogItemList[index];
            }
            return null;
        }
        
        public void SetLeftPageNumberText(string text)
        {
            if (mLeftPageNumberTextBlock != null)
            {
                mLeftPageNumberTextBlock.text = text;
            }
        }

        public void SetRightPageNumberText(string text)
        {
            if (mRightPageNumberTextBlock != null)
            {
                mRightPageNumberTextBlock.text = text;
            }
        }
        
        /// <summary>
        /// When IsPreviewScene is set, the panel is hidden whatever value is passed in.
        /// </summary>
        public void SetLeftPageRedPointActive(bool active)
        {
            // 新到场景内隐藏红点
            if (YueLiEntranceModule.IsPreviewScene)
            {
                if (mLeftPageRedPointCanvasPanel != null)
                {
                    mLeftPageRedPointCanvasPanel.SetVisibility(false, false, false);
                }
            }
            else
            {
                if (mLeftPageRedPointCanvasPanel != null)
                {
                    mLeftPageRedPointCanvasPanel.SetVisibility(active, false, false);
                }
            }
        }

        public void SetRightPageRedPointActive(bool active)
        {
            if (mRightPageRedPointCanvasPanel != null)
            {
                mRightPageRedPointCanvasPanel.SetVisibility(active, false, false);
            }
        }

        /// <summary>
        /// Treats the guide widget name as a map id. Non-positive results return null. Otherwise it
        /// returns the enter button of the first right-page item whose stored VO has that MapID.
        /// Only right-page items are searched, because UpdateView stores VOs only on those, so only
        /// labels currently shown on the right can be found.
        /// </summary>
        public PELLAREX.Widget GetGuideWidget(string GuideWidgetName)
        {
            int mapid = Global.SafeConvertToInt32(GuideWidgetName);
            if (mapid <= 0)
            {
                return null;
            }
            for (int i = 0; i < mRightCatalogItemList.Count; i++)
            {
                KnowledgeLabelVO vo = mRightCatalogItemList[i].Vo;
                if (vo != null)
                {
                    if (vo.MapID == mapid)
                    {
                        return mRightCatalogItemList[i].EnterButton;
                    }
                }
            }
            // No right-page item on the current spread has that map id.
            return null;


        }
    }
}
