/*
 * Runs the letter page of the YueLi screens: a scroll list of letter categories on the left and up
 * to ten letter preview slots on the right. OnOpen loads the layout, finds its widgets and calls
 * Initialize, which builds one list view per category and selects the first. Selecting a category
 * refills the slots through ClearRightLetterItem and CreateLetterItemView. Clicking a slot or a
 * list item opens a page view chosen by the letter's type, and the page gets OnCloseLetter, Hidden
 * and show as callbacks. YueLiCatalogItem and YueLiHandBookInfoView are small widget wrappers
 * whose setters do nothing when a widget was not found.
 */
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameLogic
{
    public class LetterUIView : UIView
    {
        /// <summary>
        /// Opened in OnOpen; its data object is the shared store for the selected category index
        /// and the category list.
        /// </summary>
        public LetterModule mLetterModule = null;
        public LetterData mLetterData = null;
        /// <summary>
        /// Entry data; slot clicks use its list of newly added knowledge to clear the "new" mark.
        /// </summary>
        public YueLiEntryData mEntryData = null;

        public const string UI_PATH_FILENAME = "/Game/UI/YueLi/Letter/LetterUI";

        public YueLiBackView mYueLiBackView = null;
        public PELLAREX.ScrollBox mLetterTypeScrollBox = null;
        /// <summary>
        /// Position in this list equals each view's Index, because AddLetterListView builds each
        /// view with the list's Count just before appending it.
        /// </summary>
        public List<LetterListView> mLetterListViewList = new List<LetterListView>();
        /// <summary>
        /// Size of both slot arrays below, so a letter's uiIndex must be in 0..9 for
        /// CreateLetterItemView to store and attach it.
        /// </summary>
        public const int LETTER_ITEM_COUNT = 10;

        /// <summary>
        /// Parallel to mLetterItemCanvasPanel: slot i holds the view whose prefab sits in panel i,
        /// or null once ClearRightLetterItem has run.
        /// </summary>
        public LetterItemView[] mLetterItemViewArray = new LetterItemView[LETTER_ITEM_COUNT];
        public CanvasPanel[] mLetterItemCanvasPanel = new CanvasPanel[LETTER_ITEM_COUNT];
        public PELLAREX.TMTextBlock mEmptyTextBlock = null;

        private PELLAREX.PrefabWidget yueLiBackPrefabWidget = null;
        public YueLiCommonView mCommonView = null;
        public PELLAREX.PrefabWidget mCatalogItem_Prefab = null;

        public CatalogItemTabUIView mCatalogItemTabUIView = new CatalogItemTabUIView();

        protected internal override void OnOpen(params object[] parameters)
        {
            // Order matters: the letter data is initialized before the layout loads, and
            // Initialize below reads its category list.
            YueLiEntryModule yueliEnteyUI = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();
            mEntryData = yueliEnteyUI.GetData();
            mLetterModule = ModuleManager.Instance.OpenUILogic<LetterModule>();
            mLetterData = mLetterModule.GetData();
            mLetterData.Initialize();

            mMainWindow = PELLAREX.PrefabWidget.LoadUI(UI_PATH_FILENAME, true);
            // If the layout fails to load, nothing else is set up, not even the red dot handlers
            // or the list.
            if (mMainWindow != null)
            {
                mCatalogItem_Prefab = mMainWindow.GetWidgetByName("YueLi_YeQian") as PELLAREX.PrefabWidget;
                mCatalogItemTabUIView.InitCatalogUI(mCatalogItem_Prefab, CatalogItemTabUIView.ECatalogType.ELetter);
                yueLiBackPrefabWidget = mMainWindow.GetWidgetByName("YueLi_Bg") as PELLAREX.PrefabWidget;

                mYueLiBackView = new YueLiBackView(yueLiBackPrefabWidget);
                // Closing through the back view closes this whole window, which reaches OnClose
                // and the shared common view.
                mYueLiBackView.OnCloseEvent = (YueLiBackView YueLiBackView) =>
                {
                    CloseWindow();
                };

                mYueLiBackView.ShowCloseButtonState();

                mLetterTypeScrollBox = mMainWindow.GetWidgetByName("ScrollBox_LetterType") as PELLAREX.ScrollBox;
                mEmptyTextBlock = mMainWindow.GetWidgetByName("TMText_Empty") as PELLAREX.TMTextBlock;

                for (int i = 0; i < LETTER_ITEM_COUNT; ++i)
                {
                    // Panels are found by name with the slot number appended, e.g. i = 3 gives
                    // "CanvasPanel_LetterItem3"; a missing name leaves a null slot.
                    mLetterItemCanvasPanel[i] = mMainWindow.GetWidgetByName("CanvasPanel_LetterItem" + i) as PELLAREX.CanvasPanel;
                }

                // The common view is kept only through this callback; OnClose and Hidden close it
                // through mCommonView.
                UIViewManager.Instance.SafeOpenWindow(UIViewID.YueLiCommon, (UIView viewT) =>
                {
                    mCommonView = viewT as YueLiCommonView;
                });

                // All three red dot ids share one handler, which maps each to its catalog tab.
                RegRedDotEvent(RedDotId.YueLiJiangLi, RedDotHandler);
                RegRedDotEvent(RedDotId.YueLiLabelUpdate, RedDotHandler);
                RegRedDotEvent(RedDotId.YueLiLetter, RedDotHandler);

                Initialize();
                UpdateView();
                AddToViewport();
            }
        }

        /// <summary>
        /// Routes a red dot change to a tab badge: YueLiJiangLi to the reward tab, YueLiLabelUpdate
        /// to the field guide tab, YueLiLetter to the letter tab. Any other id is ignored. The
        /// badge follows redDotItem.IsActive.
        /// </summary>
        public void RedDotHandler(int type, RedDotItem redDotItem)
        {
            if (type == (int)RedDotId.YueLiJiangLi)
            {
                if (mCatalogItemTabUIView != null)
                {
                    mCatalogItemTabUIView.SetTabRedDotVisibility(CatalogItemTabUIView.ECatalogType.EReward, redDotItem.IsActive);
                }
            }
            else if (type == (int)RedDotId.YueLiLabelUpdate)
            {
                if (mCatalogItemTabUIView != null)
                {
                    mCatalogItemTabUIView.SetTabRedDotVisibility(CatalogItemTabUIView.ECatalogType.EFieldGuide, redDotItem.IsActive);
                }
            }
            else if (type == (int)RedDotId.YueLiLetter)
            {
                if (mCatalogItemTabUIView != null)
                {
                    mCatalogItemTabUIView.SetTabRedDotVisibility(CatalogItemTabUIView.ECatalogType.ELetter, redDotItem.IsActive);
                }
            }
        }

        /// <summary>
        /// Closes the common view opened in OnOpen or show and drops the reference, so a later
        /// close does not repeat it.
        /// </summary>
        protected override void OnClose()
        {
            if (mCommonView != null)
            {
                mCommonView.CloseWindow();
                mCommonView = null;
            }
        }
        /// <summary>
        /// Rebuilds the category list from scratch: resets the data, empties the scroll box, then
        /// adds one view per non-null category. Null entries are skipped, so view indices close up.
        /// For categories [A, null, B], A gets view 0 and B gets view 1. Only data entry 0 is
        /// flagged as selected, and only when it is not null.
        /// </summary>
        public void Initialize()
        {
            mLetterData.Reset();
            ClearLetterListViewList();
            for (int i = 0; i < mLetterData.letterListDataList.Count; i++)
            {
                if (mLetterData.letterListDataList[i] != null)
                {
                    if (i == 0)
                    {
                        mLetterData.letterListDataList[i].isSelected = true;
                    }
                    LetterListView newListView = AddLetterListView();
                    newListView.SetData(mLetterData.letterListDataList[i]);
                }
            }

            // Selection goes by view index, so this picks the first view built.
            SetSelectedLetterListView(0);
        }

        /// <summary>
        /// Refreshes every category view; slot views are refreshed on their own in the click
        /// handlers.
        /// </summary>
        public void UpdateView()
        {
            for (int i = 0; i < mLetterListViewList.Count; i++)
            {
                if (mLetterListViewList[i] != null)
                {
                    mLetterListViewList[i].UpdateView();
                }
            }
        }

        /// <summary>
        /// Returns null for an index outside the list instead of throwing, so callers with a stale
        /// or -1 index get null.
        /// </summary>
        public LetterListView GetLetterListView(int index)
        {
            if (TMTools.CheckListBound<LetterListView>(mLetterListViewList, index))
            {
                return mLetterListViewList[index];
            }
            return null;
        }

        /// <summary>
        /// Clears both the widgets in the scroll box and the view list, so indices restart at 0 for
        /// the next AddLetterListView.
        /// </summary>
        public void ClearLetterListViewList()
        {
            mLetterTypeScrollBox.ClearChildren();
            mLetterListViewList.Clear();
        }

        /// <summary>
        /// The selected index is kept in mLetterData, not in this view, so it survives a rebuild
        /// done by Initialize.
        /// </summary>
        public LetterListView GetSelectedLetterListView()
        {
            return GetLetterListView(mLetterData.selectedLetterListIndex);
        }

        /// <summary>
        /// Makes the given category current and refills the right-hand slots with its letters. The
        /// previous selection is always deselected first. If it is the same index and was selected,
        /// the method returns there, so a second click on the current category switches it off and
        /// leaves the slots as they are.
        /// </summary>
        public void SetSelectedLetterListView(int index)
        {
            LetterListView letterListView = GetSelectedLetterListView();
            if (letterListView != null)
            {
                bool selected = letterListView.WhetherSelected;
                letterListView.SetSelect(false);
                if (index == letterListView.Index && selected)
                {
                    return;
                }
            }
            // Past this point the index is used without a null check, so it must name an existing
            // view.
            mLetterData.SetSelectedIndex(index);
            LetterListView newSelectedListView = GetLetterListView(index);
            newSelectedListView.SetSelect(true);
            mLetterTypeScrollBox.ScrollWidgetIntoView(newSelectedListView.MainWindow.m_CachedPtr, false);

            // The old slots are emptied first, so letters of the previous category never remain in
            // slots the new category does not use.
            ClearRightLetterItem();
            bool hasOpenLetter = false;
            LetterListData letterListData = newSelectedListView.GetData();
            for (int i = 0; i < letterListData.letterListItemDataList.Count; i++)
            {
                if (letterListData.letterListItemDataList[i] != null)
                {
                    // Each letter names its own slot, so the data's list order does not decide
                    // where a preview appears.
                    int uiIndex = letterListData.letterListItemDataList[i].uiIndex;
                    CreateLetterItemView(letterListData.letterListItemDataList[i], uiIndex);
                    if (letterListData.letterListItemDataList[i].isUnlocked)
                    {
                        hasOpenLetter = true;
                    }
                }
            }
            // The empty hint shows when no letter in the category is unlocked, even when locked
            // previews fill the slots.
            if (hasOpenLetter)
            {
                SetEmptyTextBlockActive(false);
            }
            else
            {
                SetEmptyTextBlockActive(true);
            }
        }

        /// <summary>
        /// Creates a category view whose Index is the current list count, wires its click events,
        /// and appends it to both the scroll box and mLetterListViewList.
        /// </summary>
        public LetterListView AddLetterListView()
        {
            LetterListView letterListView = new LetterListView(mLetterListViewList.Count);
            letterListView.OnClickEvent = (LetterListView letterListViewObject) =>
            {
                SetSelectedLetterListView(letterListViewObject.Index);
            };
            // When a letter is picked inside a category, the selection moves from the old item to
            // the new one. The slot views of both are refreshed so their state follows the change.
            // The old item is read before SetSelectedLetterListItem changes the selected index.
            letterListView.OnClickListItemEvent = (LetterListView letterListViewObject, LetterListItemView letterListItemView) =>
            {
                LetterListData oldlisdata = letterListViewObject.GetData();
                LetterListItemData oldlid = oldlisdata.GetLetterListItem(oldlisdata.selectedLetterListItemIndex);
                LetterItemView oldItem = GetLetterItemView(oldlid.uiIndex);

                letterListViewObject.SetSelectedLetterListItem(letterListItemView.Index);
                oldItem.UpdateView();

                LetterListItemData newLetterListItemData = letterListItemView.GetData();
                LetterItemView newLetterItem = GetLetterItemView(newLetterListItemData.uiIndex);
                newLetterItem.UpdateView();
                // Only unlocked letters open; a locked one keeps its new selection but only shows
                // the localized tip.
                if (newLetterListItemData.isUnlocked)
                {
                    // The highlight set here is removed by OnCloseLetter when the letter page
                    // closes.
                    letterListItemView.SetSelectActive(true);
                    OpenLetterByData(newLetterListItemData);
                }
                else
                {
                    Super.ShowTextTipMessage(Global.GetLang("Knowledge17"));
                }
            };
            mLetterTypeScrollBox.AddChild(letterListView.MainWindow);
            mLetterListViewList.Add(letterListView);

            return letterListView;
        }

        /// <summary>
        /// Null for slots outside 0..9 and for slots left empty since the last
        /// ClearRightLetterItem.
        /// </summary>
        public LetterItemView GetLetterItemView(int index)
        {
            if (TMTools.CheckArrayBound<LetterItemView>(mLetterItemViewArray, index))
            {
                return mLetterItemViewArray[index];
            }

            return null;
        }

        /// <summary>
        /// Opens the page for a letter by its knowledge type: 1 opens letter page 0, 2 opens letter
        /// page 1, 3 opens the MoXi main view. Other types open nothing. Nothing opens while the
        /// YueLi entrance view exists. Null data only shows the localized tip.
        /// </summary>
        public void OpenLetterByData(LetterListItemData letterListItemData)
        {
            if (letterListItemData != null)
            {
                YueLiEntranceView yueLiEntranceView = UIViewManager.Instance.GetView(UIViewID.YueLiEntrance) as YueLiEntranceView;
                if (yueLiEntranceView == null)
                {
                    if (letterListItemData.bookKnowledgeVO.Type == 1)
                    {
                        UIViewManager.Instance.SafeOpenWindow(UIViewID.YueLiLetterPage0, (UIView viewT) =>
                        {
                            LetterPageView0 letterPageView0 = viewT as LetterPageView0;
                            if (letterPageView0 != null)
                            {
                                // Both letter pages get OnCloseLetter to clear the list highlight,
                                // and get Hidden and show as p1 and p2 to hide and restore this
                                // screen's frame.
                                letterPageView0.OnCloseEvent = OnCloseLetter;
                                letterPageView0.SetData(letterListItemData);
                                letterPageView0.p1 = Hidden;
                                letterPageView0.p2 = show;
                            }
                        });
                    }
                    else if (letterListItemData.bookKnowledgeVO.Type == 2)
                    {
                        UIViewManager.Instance.SafeOpenWindow(UIViewID.YueLiLetterPage1, (UIView viewT) =>
                        {
                            LetterPageView1 letterPageView1 = viewT as LetterPageView1;
                            if (letterPageView1 != null)
                            {
                                letterPageView1.OnCloseEvent = OnCloseLetter;
                                letterPageView1.SetData(letterListItemData);
                                letterPageView1.p1 = Hidden;
                                letterPageView1.p2 = show;
                            }
                        });
                    }
                    else if (letterListItemData.bookKnowledgeVO.Type == 3)
                    {
                        UIViewManager.Instance.SafeOpenWindow(UIViewID.MoXiMainView, (UIView viewT) =>
                        {
                            MoXiMainUIView mainUIView = viewT as MoXiMainUIView;
                            if (mainUIView != null)
                            {
                                mainUIView.OnCloseEvent = OnCloseLetter;
                                mainUIView.UpdateKnowledgePoint(letterListItemData);
                                // Opening a type 3 letter also clears the MoXi letter red dot.
                                RedDotModule.Instance.SetRedDotActive(RedDotId.MoxiLetter, false);
                            }
                        });
                    }
                }
            }
            else
            {
                Super.ShowTextTipMessage(Global.GetLang("Knowledge17"));
            }
        }

        /// <summary>
        /// Called by the page views on close; removes the highlight set by the list item click from
        /// whichever item of the current category is selected now.
        /// </summary>
        public void OnCloseLetter(LetterListItemData letterListItemData)
        {
            LetterListView letterListView = GetSelectedLetterListView();
            if (letterListView != null)
            {
                LetterListData letterListData = letterListView.GetData();
                if (letterListData != null)
                {
                    LetterListItemView m_letterListItemView = letterListView.GetLetterListItemView(letterListData.selectedLetterListItemIndex);
                    if (m_letterListItemView != null)
                    {
                        m_letterListItemView.SetSelectActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// Hides the tabs, the left list, the background and the slot titles, and closes the common
        /// view, leaving only the slot previews. show puts the same pieces back.
        /// </summary>
        public void Hidden()
        {
            mCatalogItem_Prefab.SetVisibility(false, false);
            mMainWindow.GetWidgetByName("left_List").SetVisibility(false, false);
            yueLiBackPrefabWidget.SetVisibility(false, false);
            // No null check here, so the common view is expected to be open when a page calls
            // this.
            mCommonView.CloseWindow();

            for (int i = 0; i < mLetterItemViewArray.Length; ++i)
            {
                if (mLetterItemViewArray[i] != null)
                {
                    mLetterItemViewArray[i].SetTitleTextVisible(false);
                }
            }
        }

        /// <summary>
        /// Restores what Hidden removed. mCommonView is first set from any common view that is
        /// already open, then replaced by the view handed to the SafeOpenWindow callback.
        /// </summary>
        public void show()
        {
            mCatalogItem_Prefab.SetVisibility(true, false);
            mMainWindow.GetWidgetByName("left_List").SetVisibility(true, false);
            yueLiBackPrefabWidget.SetVisibility(true, false);
            mCommonView = UIViewManager.Instance.GetView(UIViewID.YueLiCommon) as YueLiCommonView;

            UIViewManager.Instance.SafeOpenWindow(UIViewID.YueLiCommon, (UIView viewT) =>
            {
                mCommonView = viewT as YueLiCommonView;
            });

            for (int i = 0; i < mLetterItemViewArray.Length; ++i)
            {
                if (mLetterItemViewArray[i] != null)
                {
                    mLetterItemViewArray[i].SetTitleTextVisible(true);
                }
            }
        }

        /// <summary>
        /// No-op if the layout has no "TMText_Empty" widget.
        /// </summary>
        public void SetEmptyTextBlockActive(bool active)
        {
            if (mEmptyTextBlock != null)
            {
                mEmptyTextBlock.SetVisibility(active, false);
            }
        }

        /// <summary>
        /// Empties all ten slot panels and nulls every slot view, so GetLetterItemView returns null
        /// for slots the next category does not fill.
        /// </summary>
        public void ClearRightLetterItem()
        {
            for (int i = 0; i < mLetterItemCanvasPanel.Length; i++)
            {
                if (mLetterItemCanvasPanel[i] != null)
                {
                    mLetterItemCanvasPanel[i].ClearChildren();
                }
            }
            for (int i = 0; i < mLetterItemViewArray.Length; i++)
            {
                mLetterItemViewArray[i] = null;
            }
        }

        /// <summary>
        /// Loads the letter's preview prefab, wraps it in a slot view for uiIndex, stores it in the
        /// slot array and attaches it to the matching panel. Returns null and changes nothing for
        /// null data. uiIndex must be in 0..9, and that panel must have been found by OnOpen.
        /// </summary>
        public LetterItemView CreateLetterItemView(LetterListItemData newLetterListItemData, int uiIndex)
        {
            if (newLetterListItemData != null)
            {
                PELLAREX.PrefabWidget letterItemPrefabWidget = PELLAREX.PrefabWidget.LoadUI(newLetterListItemData.bookKnowledgeVO.PreviewBlueprint, false);
                LetterItemView letterItemView = new LetterItemView(letterItemPrefabWidget, uiIndex);
                letterItemView.SetData(newLetterListItemData);

                mLetterItemViewArray[uiIndex] = letterItemView;
                letterItemView.OnClickEvent = (LetterItemView clickedItemView) =>
                {
                    LetterListItemData clickedLetterData = clickedItemView.GetData();
                    // A letter still marked new loses the mark on its first click, and the
                    // category views are refreshed to drop the badge before the page opens.
                    if (mEntryData.newAddBookKnowledgeList.Contains(clickedLetterData.bookKnowledgeVO))
                    {
                        mEntryData.RemoveNewBookKnowledge(clickedLetterData.bookKnowledgeVO.ID);
                        UpdateView();
                    }
                    OpenLetterByData(clickedLetterData);
                };
                // Pressing plays the slot's own animation, chosen from the item's Index; for Index
                // 3 the name is "Letter3_Anim". Releasing plays it back the other way.
                letterItemView.OnPressEvent = (LetterItemView pressedItemView, bool pressed) =>
                {
                    int index = pressedItemView.Index;
                    string animName = "Letter" + index + "_Anim";
                    if (pressed)
                    {
                        mMainWindow.PlayUMGAnimationByName(animName, 0.0f, 1, ANIM_PLAY_MODE.PLAY_FORWARD_FROM_START_THEN_REVERSE_FROM_END);
                    }
                    else
                    {
                        mMainWindow.PlayUMGAnimationByName(animName, 0.0f, 1, ANIM_PLAY_MODE.PLAY_BACK_FROM_END_THEN_REVERSE_FROM_START);
                    }
                };

                mLetterItemCanvasPanel[uiIndex].AddChild(letterItemPrefabWidget);

                return letterItemView;
            }
            return null;
        }
    }

    //目录选项子控件
    public class YueLiCatalogItem
    {
        /// <summary>
        /// Raised with this item when its enter button is clicked; it stays unraised while null.
        /// </summary>
        public System.Action<YueLiCatalogItem> OnEnterEvent = null;

        public PELLAREX.TMButton mEnterButton = null;
        public PELLAREX.TMTextBlock mNameTextBlock = null;
        public PELLAREX.CanvasPanel mSelectedCanvasPanel = null;
        public PELLAREX.TMTextBlock mSelectedNameTextBlock = null;
        public PELLAREX.CanvasPanel mRedPointCanvasPanel = null;

        public KnowledgeLabelVO _vo = null;

        public PELLAREX.TMImage mImage_MapIcon = null;

        /// <summary>
        /// Starts at -1, which no knowledge label id set later is expected to match.
        /// </summary>
        public int knowledgeLabelId = -1;
        /// <summary>
        /// Finds the item's widgets by name and hooks the enter button to OnEnterEvent. The red
        /// point starts hidden. With a null prefab every widget stays null, and the null-guarded
        /// setters then do nothing.
        /// </summary>
        public YueLiCatalogItem(PELLAREX.PrefabWidget prefabWidget)
        {
            if (prefabWidget != null)
            {
                mEnterButton = prefabWidget.GetWidgetByName("TMButton_Enter") as PELLAREX.TMButton;
                if (mEnterButton != null)
                {
                    // The handler reads OnEnterEvent when clicked, so a handler set after
                    // construction still fires.
                    mEnterButton.OnClick = () =>
                    {
                        if (OnEnterEvent != null)
                        {
                            OnEnterEvent(this);
                        }
                    };
                }
                mNameTextBlock = prefabWidget.GetWidgetByName("TMTextBlock_Name") as PELLAREX.TMTextBlock;
                mSelectedCanvasPanel = prefabWidget.GetWidgetByName("CanvasPanel_Selcet") as PELLAREX.CanvasPanel;
                mSelectedNameTextBlock = prefabWidget.GetWidgetByName("TMTextBlock_NameSelected") as PELLAREX.TMTextBlock;
                mRedPointCanvasPanel = prefabWidget.GetWidgetByName("CanvasPanel_RedPoint") as PELLAREX.CanvasPanel;

                mImage_MapIcon = prefabWidget.GetWidgetByName("TMImage_43") as PELLAREX.TMImage;

                SetRedPointActive(false);
            }
        }

        public PELLAREX.TMButton EnterButton
        {
            get
            {
                return mEnterButton;
            }
        }

        public KnowledgeLabelVO Vo
        {
            get
            {
                return _vo;
            }
            set
            {
                _vo = value;
            }
        }

        /// <summary>
        /// Writes the same name to the normal and the selected label, so both states show the same
        /// text.
        /// </summary>
        public void SetName(string name)
        {
            if (mNameTextBlock != null)
            {
                mNameTextBlock.text = name;
            }
            if (mSelectedNameTextBlock != null)
            {
                mSelectedNameTextBlock.text = name;
            }
        }

        public void SetIcon(string iconpath)
        {
        }

        public void SetSelectCanvasPanelActive(bool active)
        {
            if (mSelectedCanvasPanel != null)
            {
                mSelectedCanvasPanel.SetVisibility(active, false);
            }
        }
        /// <summary>
        /// In the preview scene the red point is always hidden, whatever active is.
        /// </summary>
        public void SetRedPointActive(bool active)
        {
            if (YueLiEntranceModule.IsPreviewScene)
            {
                if (mRedPointCanvasPanel != null)
                {
                    mRedPointCanvasPanel.SetVisibility(false, false);
                }
                return;
            }

            if (mRedPointCanvasPanel != null)
            {
                mRedPointCanvasPanel.SetVisibility(active, false);
            }
        }
    }


    /// <summary>
    /// 知识卡界面的带描述的介绍控件
    /// </summary>
    public class YueLiHandBookInfoView
    {
        public PELLAREX.TMTextBlock mYearTextBlock = null;
        public PELLAREX.TMTextBlock mInfoTextBlock = null;
        public PELLAREX.CanvasPanel mConditionCanvasPanel = null;
        public PELLAREX.RichTextBlock mConditionRichTextBlock = null;

        /// <summary>
        /// Each widget is found by name; a missing widget, or one of another type, leaves its field
        /// null and makes its setter a no-op.
        /// </summary>
        public YueLiHandBookInfoView(PELLAREX.PrefabWidget prefabWidget)
        {
            if (prefabWidget != null)
            {
                mYearTextBlock = prefabWidget.GetWidgetByName("TMTextBlock_Year") as PELLAREX.TMTextBlock;
                mInfoTextBlock = prefabWidget.GetWidgetByName("TMTextBlock_Info") as PELLAREX.TMTextBlock;
                mConditionCanvasPanel = prefabWidget.GetWidgetByName("CanvasPanel_Condition") as PELLAREX.CanvasPanel;
                mConditionRichTextBlock = prefabWidget.GetWidgetByName("TMTextBlock_Condition") as PELLAREX.RichTextBlock;
            }
        }

        public void SetYearText(string text)
        {
            if (mYearTextBlock != null)
            {
                mYearTextBlock.text = text;
            }
        }

        public void SetInfoText(string text)
        {
            if (mInfoTextBlock != null)
            {
                mInfoTextBlock.text = text;
            }
        }

        /// <summary>
        /// Shows or hides the whole condition panel; its text is set on its own through
        /// SetConditionText.
        /// </summary>
        public void SetConditionActive(bool active)
        {
            if (mConditionCanvasPanel != null)
            {
                mConditionCanvasPanel.SetVisibility(active, false);
            }
        }

        public void SetConditionText(string text)
        {
            if (mConditionRichTextBlock != null)
            {
                mConditionRichTextBlock.text = text;
            }
        }
    }
}
