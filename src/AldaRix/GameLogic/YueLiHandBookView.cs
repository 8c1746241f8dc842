/*
 * Runs the knowledge handbook screen for one label. A left-hand list shows monster, character or
 * discovery entries, a detail panel shows level, rewards and unlock conditions, and a preview
 * shows the entry as a captured 3D model or as a sprite. OnOpen binds the widgets, builds the 3D
 * background and the capture actor, and then Initialize loads the label's list and selects its
 * first entry. Later tab clicks, item clicks and item-change events lead into Initialize or
 * ChangeBaseInfo, and both of these call UpdateView and then one Show*ModelImage method. Most
 * state lives in mEntryData (selection indices, current label, new flags) and in
 * mItemCanUpgradeList, which UpdateView rebuilds before it repopulates the list.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Grid;
using Module_Knowledge;
using Server.Data;
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Nearly every method branches on mEntryData.handBookKnowledgeType, with separate Monster,
    /// Character and Discovery paths. Any other type leaves the detail area and preview untouched,
    /// because Initialize, ChangeBaseInfo and UpdateView have no branch for it.
    /// </summary>
    public class YueLiHandBookView : UIView
    {
        public const string UI_PATH_FILENAME = "/Game/UI/YueLi/HandBook_Main";
        /// <summary>
        /// Number of attribute rows that OnOpen binds, as YueLi_AttValue_Item0 up to
        /// YueLi_AttValue_Item3. UpdateView fills at most this many rows: extra calculated
        /// attributes are not shown, and rows without data are blanked.
        /// </summary>
        public const int ATTRIBUTE_ITEM_COUNT = 4;
        public const int CATALOG_PAGE_COUNT = 4;

        /// <summary>
        /// Background prefab that OnOpen loads at WORLD_BASE_POINT. Its Camera component becomes
        /// mUICamera, and the background is registered with the capture component next to every 3D
        /// preview model.
        /// </summary>
        public const string BACK_MODEL_PATHFILENAME = "/Game/Prefabs/Model/KnowledgeBack.KnowledgeBack_C";

        /// <summary>
        /// Material that SetSkeletalMeshMaterial copies onto every slot of a 3D preview when the
        /// entry is still locked. The 2D icons and sprites are tinted with Color.black instead.
        /// </summary>
        public const string BLACK_MATERIAL_PATH = "/Game/UI/YueLi/BlackMaterial";

        /// <summary>
        /// Opened in OnOpen. It is used only to send commit requests when the player owns the
        /// selected entry's item.
        /// </summary>
        public YueLiHandBookModule mYueLiHandBookModule;
        /// <summary>
        /// Entry data taken from YueLiEntryModule in OnOpen. The view reads each label's knowledge
        /// lists from it and writes back the current label, the selected index for each type and
        /// the new-entry flags.
        /// </summary>
        public YueLiEntryData mEntryData;

        /// <summary>
        /// Wraps the YueLi_Bg prefab. Its return handler reopens the entrance window, and
        /// GetGuideWidget searches its widgets first.
        /// </summary>
        public YueLiBackView mBackView;
        public ListView mLeftItemListView;

        public TMTextBlock mTitleTextBlock;
        public TMTextBlock mLevelTextBlock;
        public CanvasPanel mTipsNewCanvasPanel;
        public TMTextBlock mPointValueAddTextBlock;

        public CanvasPanel mCharacterCanvasPanel;
        public ScrollBox mCharacterInfoListView;

        public CanvasPanel mMonsterCanvasPanel;
        public ScrollBox mMonsterInfoListView;
        public CanvasPanel mMonsterPropertyValueCanvasPanel;
        public CanvasPanel mMonsterAwardCanvasPanel;
        public CanvasPanel mMonsterAwardSubCanvasPanel;
        public TMTextBlock mKongTextBlock;
        public TMTextBlock mAwardKongTextBlock;
        public TMImage mAwardRedPoint;

        public CanvasPanel mModelCanvasPanel;
        public CanvasPanel mModelImageCanvasPanel;
        public TMImage mModelImage;
        public CanvasPanel mKongCanvasPanel;
        public CanvasPanel mNextTipsCanvasPanel;
        public TMTextBlock mItemNameTextBlock;
        public TMTextBlock mItemCountTextBlock;
        public ProgressBar mMonsterProgressBar;
        public TMButton mMonsterCommitButton;
        public TMTextBlock mMonsterCommitTextBlock;

        /// <summary>
        /// Prefab slot that UpdateView wraps in a new QuadGoodsIcon each time an item reward is
        /// shown.
        /// </summary>
        public PrefabWidget mPWAwardIcon;

        /// <summary>
        /// Red dot over the commit button. UpdateView shows it when the flag for the selected entry
        /// in mItemCanUpgradeList is true.
        /// </summary>
        public CanvasPanel mCommitRedDotPanel;

        /// <summary>
        /// Tracks whether the 3D objects are currently shown. OnOpen sets it to true, so OnVisible
        /// and OnInvisible act only when the state actually flips, and repeated calls are no-ops.
        /// </summary>
        private bool mVisible = false;

        // 是否自动刷新拍照。
        private bool mAutomaticRefreshPhotograph = false;

        /// <summary>
        /// One view per attribute row, in widget order from 0 to ATTRIBUTE_ITEM_COUNT - 1, created
        /// once in OnOpen.
        /// </summary>
        public List<YueLiAttributeValueView> mAttributeValueViewList = new List<YueLiAttributeValueView>();
        /// <summary>
        /// Item views for the left list, slotted by data index. OnGenerateLeftItemEntry overwrites
        /// the slot when CheckListBound accepts the index and appends otherwise.
        /// </summary>
        public List<YueLiHandBookItemView> mHandBookItemViewList = new List<YueLiHandBookItemView>();
        /// <summary>
        /// Unlock-condition row views, slotted by row index in the same way as
        /// mHandBookItemViewList.
        /// </summary>
        public List<YueLiHandBookInfoView> mHandBookInfoViewList = new List<YueLiHandBookInfoView>();

        /// <summary>
        /// Set inside the SafeOpenWindow callback in OnOpen and never set in the preview scene, so
        /// every use checks it for null.
        /// </summary>
        public YueLiCommonView mCommonView;

        /// <summary>
        /// Capture actor instantiated in OnOpen. Every preview model is attached under its
        /// transform and positioned relative to it.
        /// </summary>
        public GameObject mCapture2DActor;
        /// <summary>
        /// Capture component of mCapture2DActor. The preview model and the background are
        /// registered with it as show actors, and CaptureNow is called after each model rebuild.
        /// </summary>
        public SceneCapture2D mCaptureComponent;

        /// <summary>
        /// The single preview model currently instantiated. Each rebuild destroys the previous one
        /// first, and UpdateView also destroys it at the start of every refresh.
        /// </summary>
        public GameObject mModelGameObject;
        public GameObject m3DBackground;
        public Camera mUICamera;

        /// <summary>
        /// Tabs for unlocked labels only, in knowledgeLabelList order. A tab's index is its
        /// position in knowledgeLabelList, not its position in this list.
        /// </summary>
        private List<YueLiMapTabItem> mMapTabItems = new List<YueLiMapTabItem>();

        //需要提示升级的地图索引组
        private List<bool> mItemCanUpgradeList = new List<bool>();

        /// <summary>
        /// Share button. SetTMButton_FenXiang and the unlock-way loops in UpdateView set its
        /// visibility, and its click opens the FenXiang window with mEntryData.
        /// </summary>
        private TMButton TMButton_FenXiang;

        /// <summary>
        /// Tab container, bound from the widget named HorizontalBox_171. OnOpen clears it before
        /// adding the tabs.
        /// </summary>
        private VerticalBox mMapTabBox;

        /// <summary>
        /// Anchor for the 3D scene: the background sits exactly here and the capture actor sits at
        /// this point plus (-4000, 15000, 0). Because it is a mutable static, any change applies to
        /// every view opened afterwards.
        /// </summary>
        public static Vector3 WORLD_BASE_POINT = new Vector3(0f, 0f, 1000000f);

        /// <summary>
        /// Last monster built by the ShowType 1 branch of ShowMonsterModelImage, together with the
        /// unlock state it was built with in OldUnLock. ShowNpcModelImage and
        /// ShowDiscoverModelImage reset it to null, so a monster previewed after them is rebuilt.
        /// </summary>
        private MonsterKnowledgeVO OldMonsterKnowledgeVO = null;
        private bool OldUnLock = false;

        /// <summary>
        /// Read-only access to the current preview model. It is null while no 3D preview exists,
        /// for example after a ShowType 2 entry is shown.
        /// </summary>
        public GameObject ModelGameObject
        {
            get
            {
                return mModelGameObject;
            }
        }

        public GameObject Background
        {
            get
            {
                return m3DBackground;
            }
        }

        /// <summary>
        /// Map game modes for which IsAutomaticRefresh returns true. The list starts with NEWHORSE
        /// only.
        /// </summary>
        public List<int> mListForNoResponse = new List<int>() { (int)AldaRix.GameCore.MapGameMode.NEWHORSE };

        /// <summary>
        /// The order of steps matters. Widgets must be bound and the background and capture objects
        /// created before Initialize, because UpdateView and the Show*ModelImage methods use
        /// mCapture2DActor, mCaptureComponent and m3DBackground without null checks. The tab strip
        /// is built after Initialize, and AddToViewport comes once everything is filled.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            // 启动消息模块。
            mYueLiHandBookModule = ModuleManager.Instance.OpenUILogic<YueLiHandBookModule>();

            // 数据准备。
            YueLiEntryModule yueLiEntryModule = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();
            mEntryData = yueLiEntryModule.GetData();

            mMainWindow = LoadUI(GetUIPath(), false, false);

            PrefabWidget backViewWidget = mMainWindow.GetWidgetByName("YueLi_Bg") as PrefabWidget;
            mBackView = new YueLiBackView(backViewWidget);
            // Returning reopens the entrance window on the current label. The second argument is 1
            // in the preview scene and 2 otherwise.
            mBackView.OnReturnEvent = delegate (YueLiBackView yueLiBackView)
            {
                //知识条目入口
                EntranceViewOpenParam param = null;
                if (YueLiEntranceModule.IsPreviewScene)
                {
                    param = new EntranceViewOpenParam(mEntryData.currentKnowledgeLabelId, 1);
                }
                else
                {
                    param = new EntranceViewOpenParam(mEntryData.currentKnowledgeLabelId, 2);
                }
                UIViewManager.Instance.OpenWindow(UIViewID.YueLiEntrance, true, param);
            };
            mBackView.ShowReturnButtonState();

            mLeftItemListView = mMainWindow.GetWidgetByName("TMListView_LeftItem") as ListView;
            // Every entry this list creates is filled by OnGenerateLeftItemEntry, which reads the
            // selection and mItemCanUpgradeList as they are at that moment.
            mLeftItemListView.OnGenerateEntry = OnGenerateLeftItemEntry;
            TMButton_FenXiang =
            mMainWindow.GetWidgetByName("TMButton_FenXiang") as TMButton;
            mTitleTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_Title") as TMTextBlock;
            mLevelTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_Level") as TMTextBlock;
            mTipsNewCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_TipsNew") as CanvasPanel;

            mPointValueAddTextBlock = mMainWindow.GetWidgetByName("TMText_PointValueAdd") as TMTextBlock;

            mMonsterCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_Monster") as CanvasPanel;
            mMonsterInfoListView = mMainWindow.GetWidgetByName("TMListView_MonsterInfo") as ScrollBox;
            // Design-time children are removed. SetMonsterInfoCount later fills this box with
            // HandBook_Info rows.
            mMonsterInfoListView.ClearChildren();

            mMonsterPropertyValueCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_PropertyValue") as CanvasPanel;
            mMonsterAwardCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_PropertyValue_1") as CanvasPanel;
            mMonsterAwardSubCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_JiangLi") as CanvasPanel;
            // Hidden until UpdateView finds an item reward for the selected entry.
            mMonsterAwardSubCanvasPanel.SetVisibility(false);

            mKongTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_Kong") as TMTextBlock;
            mAwardKongTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_Kong_1") as TMTextBlock;
            mAwardRedPoint = mMainWindow.GetWidgetByName("HongDian") as TMImage;
            mAwardRedPoint.SetVisibility(false);

            mPWAwardIcon = mMainWindow.GetWidgetByName("Icon_JiangLi") as PrefabWidget;

            // Binds the attribute rows by name suffix 0 to ATTRIBUTE_ITEM_COUNT - 1 and keeps them
            // in widget order in mAttributeValueViewList.
            for (int i = 0; i < ATTRIBUTE_ITEM_COUNT; ++i)
            {
                PrefabWidget propertyValueItemPW = mMainWindow.GetWidgetByName("YueLi_AttValue_Item" + i) as PrefabWidget;
                YueLiAttributeValueView yueLiMonsterPropertyValueView = new YueLiAttributeValueView(propertyValueItemPW);
                mAttributeValueViewList.Add(yueLiMonsterPropertyValueView);
            }

            mCharacterCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_Character") as CanvasPanel;
            mCharacterInfoListView = mMainWindow.GetWidgetByName("TMListView_CharacterInfo") as ScrollBox;
            // Design-time children are removed. SetCharacterInfoCount later fills this box, and it
            // is used for discovery entries.
            mCharacterInfoListView.ClearChildren();

            mModelCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_Model") as CanvasPanel;
            mModelImageCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_Tu") as CanvasPanel;
            mKongCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_Kong") as CanvasPanel;
            mModelImage = mMainWindow.GetWidgetByName("TMImage_ModelPicture") as TMImage;

            mNextTipsCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_NextTips") as CanvasPanel;
            mItemNameTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_ItemName") as TMTextBlock;
            mItemCountTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_ItemCount") as TMTextBlock;
            mMonsterProgressBar = mMainWindow.GetWidgetByName("ProgressBar_Monster") as ProgressBar;

            mCommitRedDotPanel = mMainWindow.GetWidgetByName("CanvasPanel_CommitRedPoint1_2") as CanvasPanel;

            mMonsterCommitButton = mMainWindow.GetWidgetByName("TMButton_Commit") as TMButton;

            // The click dispatches on the current knowledge type. Discovery matches neither
            // branch, so a click does nothing for discovery entries.
            mMonsterCommitButton.OnClick = delegate ()
            {
                if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Monster)
                    OnClickMonster();
                if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Character)
                {
                    OnClickCharacter();
                }
            };

            mMonsterCommitTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_Commit") as TMTextBlock;

            // The common window is opened only outside the preview scene. Its view arrives through
            // the callback, which may run after OnOpen has finished.
            if (!YueLiEntranceModule.IsPreviewScene)
            {
                UIViewManager.Instance.SafeOpenWindow(UIViewID.YueLiCommon, delegate (UIView view)
                {
                    mCommonView = view as YueLiCommonView;
                }, true);
            }

            mMapTabBox = mMainWindow.GetWidgetByName("HorizontalBox_171") as VerticalBox;

            //AddEvent.
            RegisterUIEvent(EventType.YueLiMonsterItemChanged, OnMonsterItemChanged);

            // The background is placed at WORLD_BASE_POINT with identity rotation, and its Camera
            // component is kept as mUICamera.
            m3DBackground = LoadModel(YueLiHandBookView.BACK_MODEL_PATHFILENAME, false, 100005);
            m3DBackground.cachedTransform.position = WORLD_BASE_POINT;
            m3DBackground.cachedTransform.rotation = Quaternion.identity;
            mUICamera = m3DBackground.GetComponent<Camera>();

            mCapture2DActor = GameObject.InstantiatePrefab("/Game/Prefabs/Model/ActorCapture2D_YueLi.ActorCapture2D_YueLi_C", false);

            // Example: with WORLD_BASE_POINT at (0, 0, 1000000), the capture actor sits at (-4000,
            // 15000, 1000000).
            mCapture2DActor.cachedTransform.position = YueLiHandBookView.WORLD_BASE_POINT + new Vector3(-4000f, 15000, 0);
            mCapture2DActor.cachedTransform.rotation = Quaternion.identity;

            mCaptureComponent = mCapture2DActor.GetComponent<SceneCapture2D>();

            // Field of view comes from the KnowledgeFov config entry. Capture location and
            // rotation are zeroed and the target resolution is 432 by 512.
            mCaptureComponent.SetFOV(UnifiedConfig.SpecialPara.GetIntData("KnowledgeFov"));
            mCaptureComponent.SetCaptureLocationPosition(Vector3.zero);
            mCaptureComponent.SetCaptureLocationRotation(Vector3.zero);
            mCaptureComponent.SetTargetResolution(432, 512);

            // Decided once per opening from the current map mode. The capture callbacks restore
            // autoCapture to this value after every forced capture.
            mAutomaticRefreshPhotograph = IsAutomaticRefresh();

            mCaptureComponent.autoCapture = mAutomaticRefreshPhotograph;

            // Set before Initialize, so the first OnVisible after opening is ignored instead of
            // reactivating objects that are already active.
            mVisible = true;

            // Runs before the tabs are built. It loads the list for currentKnowledgeLabelId and
            // selects its first entry.
            Initialize();

            mMapTabBox.ClearChildren();
            // One tab per unlocked label. Locked labels are skipped, but each tab keeps its index
            // i in knowledgeLabelList, and OnSelectedMapTabChanged uses that index to find the
            // label again. The tab whose label ID equals currentKnowledgeLabelId starts selected.
            List<KnowledgeLabelVO> knowledgeLabels = mEntryData.knowledgeLabelList;
            for (int i = 0; i < knowledgeLabels.Count; ++i)
            {
                if (!mEntryData.unlockedKnowledgeLabelList.Contains(knowledgeLabels[i]))
                {
                    continue;
                }

                YueLiMapTabItem mapTabItem = new YueLiMapTabItem(OnSelectedMapTabChanged);
                mapTabItem.SetData(i, knowledgeLabels[i]);

                if (knowledgeLabels[i].ID == mEntryData.currentKnowledgeLabelId)
                    mapTabItem.SetSelected(true);

                mMapTabBox.AddChild(mapTabItem.MainWidget);
                mMapTabItems.Add(mapTabItem);
            }
            AddToViewport();
            TMButton_FenXiang.OnClick = () =>
            {
                UIViewManager.Instance.OpenWindow(UIViewID.FenXiang, true, mEntryData);
            };
        }

        /// <summary>
        /// The SDK share switch overrides the request. While it is off the button stays hidden
        /// whatever isVisiable says, and UpdateView may hide it again afterwards.
        /// </summary>
        public void SetTMButton_FenXiang(bool isVisiable)
        {
            if (!SDKInterface.Instance.ShareSwitchIsOpen)
            {
                TMButton_FenXiang.SetVisibility(false, false, true);
            }
            else
            {
                TMButton_FenXiang.SetVisibility(isVisiable, false, true);
            }
        }

        public override string GetUIPath()
        {
            return UI_PATH_FILENAME;
        }

        /// <summary>
        /// Undoes what OnOpen created: the event listener, the common window if it was opened, the
        /// background, the capture actor and its component, and any preview model.
        /// mCaptureComponent is nulled so pending capture callbacks skip their work.
        /// </summary>
        protected override void OnClose()
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.YueLiMonsterItemChanged, OnMonsterItemChanged);

            if (mCommonView != null)
            {
                mCommonView.CloseWindow();
                mCommonView = null;
            }

            m3DBackground.Destroy();
            mUICamera = null;

            mCapture2DActor.Destroy();
            mCaptureComponent.Destroy();
            mCaptureComponent = null;

            if (mModelGameObject != null)
            {
                mModelGameObject.Destroy();
                mModelGameObject = null;
            }
        }

        /// <summary>
        /// While the view is shown, its own background and model are active and CameraManager is
        /// switched off. OnInvisible reverses both, and the mVisible guard keeps repeated calls
        /// from toggling again.
        /// </summary>
        protected override void OnVisible()
        {
            if (mVisible)
                return;

            mVisible = true;

            base.OnVisible();

			// There may be no model, for example while a ShowType 2 sprite is displayed, hence the
			// null check.
			if (mModelGameObject != null)
	            mModelGameObject.SetActive(true);
            m3DBackground.SetActive(true);

            CameraManager.Instance.SetActive(false);
        }

        protected override void OnInvisible()
        {
            if (!mVisible)
                return;

            mVisible = false;

            base.OnInvisible();

			if (mModelGameObject != null)
	            mModelGameObject.SetActive(false);
            m3DBackground.SetActive(false);

            CameraManager.Instance.SetActive(true);
        }

        /// <summary>
        /// If the player owns the entry's item anywhere, including the warehouse, a commit request
        /// is sent and the tips window opens for that item. Otherwise the entry's location data
        /// guides the player through three independent checks: path-finding when mapId is positive,
        /// a configured window when LocationUI is positive, and a text hint. More than one of them
        /// can fire on a single click.
        /// </summary>
        private void OnClickMonster()
        {
            // Reads the selected monster index, so Initialize or ChangeBaseInfo must already have
            // set it for the current list.
            MonsterKnowledgeVO monsterKnowledgeVO = mEntryData.labelMonsterKnowledgeList[mEntryData.selectedMonsterItemIndex];
            int totalCount = GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(monsterKnowledgeVO.Item);
            if (totalCount > 0)
            {
                // Monster commits pass 2 as the second argument, while OnClickCharacter passes 1
                // to the same request.
                mYueLiHandBookModule.RequestCommitMonsterKnowledge(monsterKnowledgeVO.ID, 2);
                UIViewManager.Instance.OpenWindow(UIViewID.YueLiTuJianTips, true, -1, monsterKnowledgeVO.Item);
            }
            else
            {
                if (monsterKnowledgeVO.mapId > 0)
                {
                    float[] pos = monsterKnowledgeVO.position;
                    // Only the first two coordinates are used, truncated to integers: a stored
                    // position of (120.8, 45.3) gives Point(120, 45).
                    Point point = new Point((int)pos[0], (int)pos[1]);

                    // When auto-fight is running it is cancelled first, and path-finding starts in
                    // the cancel callback; otherwise it starts at once. In both cases
                    // TargetExtensionID is set to the monster ID and the kill-monster action is
                    // passed.
                    if (GameInstance.LocalData.AutoFightData.Fighting)
                    {
                        GameInstance.Game.GameScene.CancelAutoFight(() =>
                        {
                            GameInstance.LocalData.TargetExtensionID = monsterKnowledgeVO.MonsterID;
                            GameInstance.Game.GameScene.AutoFindRoad(monsterKnowledgeVO.mapId, point, null, ExtActionTypes.EXTACTION_KILLMONSTER);
                        });
                    }
                    else
                    {
                        GameInstance.LocalData.TargetExtensionID = monsterKnowledgeVO.MonsterID;
                        GameInstance.Game.GameScene.AutoFindRoad(monsterKnowledgeVO.mapId, point, null, ExtActionTypes.EXTACTION_KILLMONSTER);
                    }

                    // The window closes right after path-finding is requested, but the LocationUI
                    // and location-text checks below still run.
                    CloseWindow();
                }

                if (monsterKnowledgeVO.LocationUI > 0)
                {
                    // LocationUI is cast straight to a UIViewID, and the monster ID is passed as
                    // the window parameter.
                    UIViewManager.Instance.OpenWindow((UIViewID)monsterKnowledgeVO.LocationUI, true, monsterKnowledgeVO.MonsterID);
                }

                // Outside an interaction, the entry's LocationText is shown if it is non-empty.
                // During an interaction, the STR_101773 hint is shown instead.
                if (! InterActionManager.IsInInterAction())
                {
                    if (!string.IsNullOrEmpty(monsterKnowledgeVO.LocationText))
                    {
                        Super.ShowTextTipMessage(monsterKnowledgeVO.LocationText);
                    }
                }
                else
                {   
                    Super.HintMainText(Global.GetLang ("STR_101773"));
                }
            }
        }

        /// <summary>
        /// Same as OnClickMonster but without path-finding or a location window. The commit request
        /// passes 1 as its second argument.
        /// </summary>
        private void OnClickCharacter()
        {
            CharacterKnowledgeVO characterKnowledgeVO = mEntryData.labelCharacterKnowledgeList[mEntryData.selectedCharacterItemIndex];
            if (characterKnowledgeVO == null)
                return;

            int totalCount = GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(characterKnowledgeVO.Item);
            if (totalCount > 0)
            {
                mYueLiHandBookModule.RequestCommitMonsterKnowledge(characterKnowledgeVO.ID, 1);
                UIViewManager.Instance.OpenWindow(UIViewID.YueLiTuJianTips, true, -1, characterKnowledgeVO.Item);
            }
            else
            {
                if (! InterActionManager.IsInInterAction())
                {
                    if (!string.IsNullOrEmpty(characterKnowledgeVO.LocationText))
                    {
                        Super.ShowTextTipMessage(characterKnowledgeVO.LocationText);
                    }
                }
                else
                {
                    Super.HintMainText(Global.GetLang ("STR_101773"));
                }
            }
        }

        /// <summary>
        /// Loads the current label's list for the active type, selects the first entry, clears that
        /// entry's new mark, refreshes the panel and then builds the preview. The label must have
        /// at least one entry, because index 0 is read unconditionally. Only the monster list is
        /// re-sorted here, so the first monster shown is the first one after
        /// SetMonsterKnowledgeVoSort.
        /// </summary>
        public void Initialize()
        {
            if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Monster)
            {
                mEntryData.labelMonsterKnowledgeList = mEntryData.GetMonsterKnowledgeListByLabel(mEntryData.currentKnowledgeLabelId);

                mEntryData.SetMonsterKnowledgeVoSort();

                mEntryData.selectedMonsterItemIndex = 0;
                MonsterKnowledgeVO monsterKnowledgeVO = mEntryData.labelMonsterKnowledgeList[mEntryData.selectedMonsterItemIndex];
                mEntryData.RemoveNewMonsterKnowledgeById(monsterKnowledgeVO.ID);

                // UpdateView destroys any existing model, so the preview is built after it and not
                // before.
                UpdateView();

                ShowMonsterModelImage();
            }
            else if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Character)
            {
                mEntryData.labelCharacterKnowledgeList = mEntryData.GetCharacterKnowledgeListByLabel(mEntryData.currentKnowledgeLabelId);

                mEntryData.selectedCharacterItemIndex = 0;
                CharacterKnowledgeVO characterKnowledgeVO = mEntryData.labelCharacterKnowledgeList[mEntryData.selectedCharacterItemIndex];
                mEntryData.RemoveNewCharacterKnowledgeById(characterKnowledgeVO.ID);

                UpdateView();

                ShowNpcModelImage();
            }
            else if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Discovery)
            {
                mEntryData.labelDiscoveryKnowledgeList = mEntryData.GetDiscoveryKnowledgeListByLabel(mEntryData.currentKnowledgeLabelId);

                mEntryData.selectedDiscoveryItemIndex = 0;
                DiscoveryKnowledgeVO discoveryKnowledgeVO = mEntryData.labelDiscoveryKnowledgeList[mEntryData.selectedDiscoveryItemIndex];
                mEntryData.RemoveNewDiscoveryKnowledgeById(discoveryKnowledgeVO.ID);

                UpdateView();

                ShowDiscoverModelImage();
            }
        }

        /// <summary>
        /// Clicking the tab that is already current returns early. Otherwise every tab is
        /// deselected, the chosen one is selected, the label ID is stored and the label lists are
        /// recollected. Initialize then resets the selection to the first entry of the new label.
        /// </summary>
        public void OnSelectedMapTabChanged(int tabIndex)
        {
            // tabIndex is the index passed to SetData, which comes from knowledgeLabelList, so the
            // tab is looked up by its label rather than by position in mMapTabItems.
            KnowledgeLabelVO selectedLabel = mEntryData.knowledgeLabelList[tabIndex];
            YueLiMapTabItem mapTabItem = mMapTabItems.Find(item => item.LabelVO.ID == selectedLabel.ID);

            if (mapTabItem.LabelVO.ID == mEntryData.currentKnowledgeLabelId)
                return;

            for (int i = 0; i < mMapTabItems.Count; ++i)
                mMapTabItems[i].SetSelected(false);

            mapTabItem.SetSelected(true);

            // 刷新数据。
            mEntryData.currentKnowledgeLabelId = mapTabItem.LabelVO.ID;
            // Recollected before Initialize reads the lists for the new label.
            mEntryData.CollectLabelKnowledgeList();

            Initialize();
        }

        /// <summary>
        /// Selects index in the active type's list and clears that entry's new mark. It then runs
        /// UpdateView before the Show*ModelImage call, because UpdateView destroys the current
        /// model and would remove a preview built before it.
        /// </summary>
        public void ChangeBaseInfo(int index)
        {
            if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Monster)
            {
                mEntryData.selectedMonsterItemIndex = index;

                MonsterKnowledgeVO monsterKnowledgeVO = mEntryData.labelMonsterKnowledgeList[mEntryData.selectedMonsterItemIndex];
                mEntryData.RemoveNewMonsterKnowledgeById(monsterKnowledgeVO.ID);

                UpdateView();

                ShowMonsterModelImage();
            }
            else if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Character)
            {
                mEntryData.selectedCharacterItemIndex = index;

                CharacterKnowledgeVO characterKnowledgeVO = mEntryData.labelCharacterKnowledgeList[mEntryData.selectedCharacterItemIndex];
                mEntryData.RemoveNewCharacterKnowledgeById(characterKnowledgeVO.ID);

                UpdateView();

                ShowNpcModelImage();
            }
            else if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Discovery)
            {
                mEntryData.selectedDiscoveryItemIndex = index;

                DiscoveryKnowledgeVO discoveryKnowledgeVO = mEntryData.labelDiscoveryKnowledgeList[mEntryData.selectedDiscoveryItemIndex];
                mEntryData.RemoveNewDiscoveryKnowledgeById(discoveryKnowledgeVO.ID);

                UpdateView();

                ShowDiscoverModelImage();
            }
        }

        /// <summary>
        /// Callback given to each left item view. Its index is already the data index, because
        /// OnGenerateLeftItemEntry adjusts it before creating the view.
        /// </summary>
        public void OnSelectHandBookItem(int index)
        {
            ChangeBaseInfo(index);
        }

        /// <summary>
        /// Fills one left-list entry from the selected label's list of the active type. Unlocked
        /// entries show icon, name, quality colour and, for monsters, level and progress. Locked
        /// entries show a closed panel with a black-tinted picture, or just the closed panel for
        /// discoveries. The view is then stored by data index and its red dot is set from
        /// mItemCanUpgradeList.
        /// </summary>
        public void OnGenerateLeftItemEntry(int index, PrefabWidget prefabWidget)
        {
            // The incoming index is one above the data index: entry 1 shows data item 0. The
            // adjusted value is used for the item view, the selection check, the data lookup and
            // the red-dot flag.
            index--;

            YueLiHandBookItemView yueLiHandBookItemView = new YueLiHandBookItemView(prefabWidget, index);
            yueLiHandBookItemView.OnSelectedEvent = OnSelectHandBookItem;

            // Starts hidden and is set again only for unlocked entries found in the matching
            // newAdd list.
            yueLiHandBookItemView.SetTipsNewActive(false);

            if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Monster)
            {
                if (mEntryData.selectedMonsterItemIndex == index)
                {
                    yueLiHandBookItemView.SetSelect(true);
                }
                else
                {
                    yueLiHandBookItemView.SetSelect(false);
                }

                yueLiHandBookItemView.SetMonsterCanvasPanelActive(true);
                yueLiHandBookItemView.SetCharacterCanvasPanelActive(false);
                yueLiHandBookItemView.SetDiscoveryCanvasPanelActive(false);

                MonsterKnowledgeVO data = mEntryData.labelMonsterKnowledgeList[index];
                int MaxLevel = data.GetMaxLevel();

                int level = 0;
                if (mEntryData.IsMonsterUnlocked(data))
                {
                    if (mEntryData.newAddMonsterKnowledgeList.Contains(data))
                    {
                        yueLiHandBookItemView.SetTipsNewActive(true);
                    }

                    level = mEntryData.GetMonsterLevel(data.ID);
                    string fontColor = string.Empty;
                    // Name colour comes from the DropColorVO row for the entry's quality. With no
                    // row, the name gets an empty colour string.
                    DropColorVO dropColorVO = ConfigVO<DropColorVO>.Instance.GetData(data.Quality);
                    if (dropColorVO != null)
                    {
                        fontColor = dropColorVO.FontColor;
                    }

                    yueLiHandBookItemView.SetMonsterIcon(data.Picture);
                    yueLiHandBookItemView.SetMonsterIconColor(Color.white);
                    yueLiHandBookItemView.SetMonsterName(data.Entry, fontColor);
                    yueLiHandBookItemView.SetMonsterLevel(level);

                    // 进度条。
                    int commitTotalCount = 0;

                    // In the preview scene commitTotalCount stays 0, so an unlocked entry below
                    // max level shows an empty bar.
                    if (YueLiEntranceModule.IsPreviewScene)
                    {
                    }
                    else
                    {
                        // Committed counts are keyed by item ID, not by knowledge ID, and a
                        // missing entry counts as 0.
                        if (Global.Data.roleData.knowledgeData != null && Global.Data.roleData.knowledgeData.commitDict != null)
                        {
                            if (Global.Data.roleData.knowledgeData.commitDict.ContainsKey(data.Item))
                            {
                                commitTotalCount = Global.Data.roleData.knowledgeData.commitDict[data.Item];
                            }
                        }
                    }

                    int nextLevel = mEntryData.GetMonsterLevel(data.ID);
                    int MaxLevelsss = data.GetMaxLevel();

                    // Below max level, progress is committed items divided by the requirement for
                    // the current level. Level 1 with levelRequiredItemCountArray [5, 10, 20] and
                    // 4 committed gives 4 / 10 = 0.4. A negative level is clamped to index 0, and
                    // at or above max level the bar is full.
                    if (nextLevel < MaxLevelsss)
                    {
                        int levelxx = nextLevel;
                        levelxx = levelxx < 0 ? 0 : levelxx;

                        float progressValue = commitTotalCount / (float)data.levelRequiredItemCountArray[levelxx];

                        yueLiHandBookItemView.SetMonsterProgress(progressValue);
                    }
                    else
                    {
                        yueLiHandBookItemView.SetMonsterProgress(1f);
                    }
                    yueLiHandBookItemView.SetMonsterOpenCanvasPanelActive(true);
                    yueLiHandBookItemView.SetMonsterCloseCanvasPanelActive(false);
                }
                else
                {
                    // Locked monsters show the closed panel with the picture tinted black in place
                    // of name, level and progress.
                    yueLiHandBookItemView.SetMonsterOpenCanvasPanelActive(false);
                    yueLiHandBookItemView.SetMonsterCloseCanvasPanelActive(true);
                    yueLiHandBookItemView.SetMonsterShadowIcon(data.Picture);
                    yueLiHandBookItemView.SetMonsterShadowIconColor(Color.black);
                }
            }
            else if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Character)
            {
                if (mEntryData.selectedCharacterItemIndex == index)
                {
                    yueLiHandBookItemView.SetSelect(true);
                }
                else
                {
                    yueLiHandBookItemView.SetSelect(false);
                }

                yueLiHandBookItemView.SetMonsterCanvasPanelActive(false);
                yueLiHandBookItemView.SetCharacterCanvasPanelActive(true);
                yueLiHandBookItemView.SetDiscoveryCanvasPanelActive(false);

                CharacterKnowledgeVO data = mEntryData.labelCharacterKnowledgeList[index];
                // Characters have no level or progress. An unlocked one shows icon and
                // quality-coloured name, and a locked one shows the black-tinted picture.
                if (mEntryData.IsCharacterUnlocked(data))
                {
                    if (mEntryData.newAddCharacterKnowledgeList.Contains(data))
                    {
                        yueLiHandBookItemView.SetTipsNewActive(true);
                    }

                    yueLiHandBookItemView.SetCharacterOpenCanvasPanelActive(true);
                    yueLiHandBookItemView.SetCharacterCloseCanvasPanelActive(false);

                    // 头像品质颜色。
                    string fontColor = string.Empty;
                    DropColorVO dropColorVO = ConfigVO<DropColorVO>.Instance.GetData(data.Quality);
                    if (dropColorVO != null)
                    {
                        fontColor = dropColorVO.FontColor;
                    }

                    yueLiHandBookItemView.SetCharacterIcon(data.Picture);
                    yueLiHandBookItemView.SetCharacterName(data.Entry, fontColor);
                }
                else
                {
                    yueLiHandBookItemView.SetCharacterOpenCanvasPanelActive(false);
                    yueLiHandBookItemView.SetCharacterCloseCanvasPanelActive(true);
                    yueLiHandBookItemView.SetCharacterShadowIcon(data.Picture);
                    yueLiHandBookItemView.SetCharacterShadowIconColor(Color.black);
                }
            }
            else if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Discovery)
            {
                if (mEntryData.selectedDiscoveryItemIndex == index)
                {
                    yueLiHandBookItemView.SetSelect(true);
                }
                else
                {
                    yueLiHandBookItemView.SetSelect(false);
                }

                yueLiHandBookItemView.SetMonsterCanvasPanelActive(false);
                yueLiHandBookItemView.SetCharacterCanvasPanelActive(false);
                yueLiHandBookItemView.SetDiscoveryCanvasPanelActive(true);

                DiscoveryKnowledgeVO data = mEntryData.labelDiscoveryKnowledgeList[index];
                // Discoveries show icon and plain name when unlocked. When locked, only the closed
                // panel is shown, with no shadow icon.
                if (mEntryData.IsDiscoveryUnlocked(data))
                {
                    if (mEntryData.newAddDiscoveryKnowledgeList.Contains(data))
                    {
                        yueLiHandBookItemView.SetTipsNewActive(true);
                    }

                    yueLiHandBookItemView.SetDiscoveryOpenCanvasPanelActive(true);
                    yueLiHandBookItemView.SetDiscoveryCloseCanvasPanelActive(false);
                    yueLiHandBookItemView.SetDiscoveryIcon(data.Picture);
                    yueLiHandBookItemView.SetDiscoveryName(data.Entry);
                }
                else
                {
                    yueLiHandBookItemView.SetDiscoveryOpenCanvasPanelActive(false);
                    yueLiHandBookItemView.SetDiscoveryCloseCanvasPanelActive(true);
                }
            }

            // Replaces the view at this data index when the list already covers it, and appends
            // otherwise.
            if (TMTools.CheckListBound(mHandBookItemViewList, index))
            {
                mHandBookItemViewList[index] = yueLiHandBookItemView;
            }
            else
            {
                mHandBookItemViewList.Add(yueLiHandBookItemView);
            }

            // 小图地图小红点。
            yueLiHandBookItemView.SetRedDotActive(index < mItemCanUpgradeList.Count && mItemCanUpgradeList[index]);
        }

        /// <summary>
        /// Fills one unlock-condition row for the selected entry. index picks a way ID in
        /// SortUnlockWayArr order, so unlocked ways come first, oldest unlock first. An unlocked
        /// way shows its date and UnlockInfo; a locked one shows LockedInfo, with knowledge
        /// progress filled in when the text has a {0} placeholder. The view is stored in
        /// mHandBookInfoViewList at the end unless a branch returns first.
        /// </summary>
        public void OnGenerateBookInfoItemEntry(int index, PrefabWidget prefabWidget)
        {
            YueLiHandBookInfoView yueLiHandBookInfoView = new YueLiHandBookInfoView(prefabWidget);

            if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Monster)
            {
                MonsterKnowledgeVO monster = mEntryData.labelMonsterKnowledgeList[mEntryData.selectedMonsterItemIndex];
                if (monster != null && monster.unlockWayArray != null)
                {
                    // index must be below the length of unlockWayArray. The callers take their row
                    // count from the parsed UnlockWay text or from this array's length.
                    List<int> unlockWayArray = SortUnlockWayArr(monster.unlockWayArray);

                    int unlockPeriodId = unlockWayArray[index];
                    UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(unlockPeriodId);
                    KnowledgeItemData knowledgeItemData = mEntryData.GetKnowledgeItemData(unlockPeriodId);

                    // In the preview scene, a monster way without a knowledge record returns
                    // before the row is filled or stored. The caller still adds the widget to the
                    // scroll box.
                    if (YueLiEntranceModule.IsPreviewScene)
                    {
                        if (knowledgeItemData == null)
                        {
                            return;
                        }
                    }

                    // For monsters, the unlock decision comes from IsUnlockPeriodUnlocked, and the
                    // date is read from the knowledge record.
                    if (mEntryData.IsUnlockPeriodUnlocked(unlockPeriodId))
                    {
                        //xxxx年xx月xx日已通过XX解锁
                        string unlockDateText = string.Format(Global.GetLang ("STR_101774"),
                            knowledgeItemData.lasttime.Year, knowledgeItemData.lasttime.Month, knowledgeItemData.lasttime.Day);
                        yueLiHandBookInfoView.SetYearText(unlockDateText);
                        yueLiHandBookInfoView.SetConditionActive(false);
                        yueLiHandBookInfoView.SetInfoText(unlockPeriodVO.UnlockInfo);
                    }
                    else
                    {
                        yueLiHandBookInfoView.SetYearText(string.Empty);
                        yueLiHandBookInfoView.SetInfoText(string.Empty);
                        if (!string.IsNullOrEmpty(unlockPeriodVO.LockedInfo))
                        {
                            yueLiHandBookInfoView.SetConditionActive(true);

                            // A placeholder counts only when it comes after the first character.
                            // "Kill {0}/10" has it at index 5 and, with progress 3, becomes "Kill
                            // 3/10". Text that starts with "{0}" is shown unformatted, and missing
                            // knowledge data counts as progress 0.
                            int placeholderIndex = unlockPeriodVO.LockedInfo.IndexOf("{0}");
                            if (placeholderIndex > 0)
                            {
                                int progress = 0;
                                if (knowledgeItemData != null)
                                {
                                    progress = knowledgeItemData.progress;
                                }
                                string content = string.Format(unlockPeriodVO.LockedInfo, progress);
                                yueLiHandBookInfoView.SetConditionText(content);
                            }
                            else
                            {
                                yueLiHandBookInfoView.SetConditionText(unlockPeriodVO.LockedInfo);
                            }
                        }
                    }
                }
            }
            else if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Character)
            {
                CharacterKnowledgeVO monster = mEntryData.labelCharacterKnowledgeList[mEntryData.selectedCharacterItemIndex];
                if (monster != null && monster.unlockWayArray != null)
                {
                    List<int> unlockWayArray = SortUnlockWayArr(monster.unlockWayArray);

                    int unlockPeriodId = unlockWayArray[index];
                    UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(unlockPeriodId);
                    KnowledgeItemData knowledgeItemData = mEntryData.GetKnowledgeItemData(unlockPeriodId);

                    if (YueLiEntranceModule.IsPreviewScene)
                    {
                        // In the preview scene, a character way counts as unlocked only when it
                        // has a knowledge record and a positive login value in the period config.
                        // This branch returns before the view is stored in mHandBookInfoViewList.
                        if (knowledgeItemData != null && unlockPeriodVO.login > 0)
                        {
                            //xxxx年xx月xx日已通过XX解锁
                            {
                                string unlockDateText = string.Format(Global.GetLang ("STR_101774"),
                                    knowledgeItemData.lasttime.Year, knowledgeItemData.lasttime.Month, knowledgeItemData.lasttime.Day);
                                yueLiHandBookInfoView.SetYearText(unlockDateText);
                                yueLiHandBookInfoView.SetConditionActive(false);
                                yueLiHandBookInfoView.SetInfoText(unlockPeriodVO.UnlockInfo);
                            }
                        }
                        else
                        {
                            yueLiHandBookInfoView.SetYearText(string.Empty);
                            yueLiHandBookInfoView.SetInfoText(string.Empty);
                            if (!string.IsNullOrEmpty(unlockPeriodVO.LockedInfo))
                            {
                                yueLiHandBookInfoView.SetConditionActive(true);

                                int placeholderIndex = unlockPeriodVO.LockedInfo.IndexOf("{0}");
                                if (placeholderIndex > 0)
                                {
                                    int progress = 0;
                                    if (knowledgeItemData != null)
                                    {
                                        progress = knowledgeItemData.progress;
                                    }
                                    string content = string.Format(unlockPeriodVO.LockedInfo, progress);
                                    yueLiHandBookInfoView.SetConditionText(content);
                                }
                                else
                                {
                                    yueLiHandBookInfoView.SetConditionText(unlockPeriodVO.LockedInfo);
                                }
                            }
                        }
                        return;
                    }
                    else
                    {
                        // Outside the preview scene, a character way counts as unlocked whenever a
                        // knowledge record exists for it, without consulting
                        // IsUnlockPeriodUnlocked.
                        if (knowledgeItemData != null)
                        {
                            //xxxx年xx月xx日已通过XX解锁
                            string unlockDateText = string.Format(Global.GetLang ("STR_101774"),
                                knowledgeItemData.lasttime.Year, knowledgeItemData.lasttime.Month, knowledgeItemData.lasttime.Day);
                            yueLiHandBookInfoView.SetYearText(unlockDateText);
                            yueLiHandBookInfoView.SetConditionActive(false);
                            yueLiHandBookInfoView.SetInfoText(unlockPeriodVO.UnlockInfo);
                        }
                        else
                        {
                            yueLiHandBookInfoView.SetYearText(string.Empty);
                            yueLiHandBookInfoView.SetInfoText(string.Empty);
                            if (!string.IsNullOrEmpty(unlockPeriodVO.LockedInfo))
                            {
                                yueLiHandBookInfoView.SetConditionActive(true);

                                int placeholderIndex = unlockPeriodVO.LockedInfo.IndexOf("{0}");
                                if (placeholderIndex > 0)
                                {
                                    int progress = 0;
                                    if (knowledgeItemData != null)
                                    {
                                        progress = knowledgeItemData.progress;
                                    }
                                    string content = string.Format(unlockPeriodVO.LockedInfo, progress);
                                    yueLiHandBookInfoView.SetConditionText(content);
                                }
                                else
                                {
                                    yueLiHandBookInfoView.SetConditionText(unlockPeriodVO.LockedInfo);
                                }
                            }
                        }
                    }
                }
            }
            else if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Discovery)
            {
                DiscoveryKnowledgeVO monster = mEntryData.labelDiscoveryKnowledgeList[mEntryData.selectedDiscoveryItemIndex];
                if (monster != null && monster.unlockWayArray != null)
                {
                    List<int> unlockWayArray = SortUnlockWayArr(monster.unlockWayArray);

                    int unlockPeriodId = unlockWayArray[index];
                    UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(unlockPeriodId);
                    KnowledgeItemData knowledgeItemData = mEntryData.GetKnowledgeItemData(unlockPeriodId);

                    if (YueLiEntranceModule.IsPreviewScene)
                    {
                        // Discoveries follow the same preview rule as characters: a knowledge
                        // record plus a positive login value, with an early return before the view
                        // is stored.
                        if (knowledgeItemData != null && unlockPeriodVO.login > 0)
                        {
                            //xxxx年xx月xx日已通过XX解锁
                            {
                                string unlockDateText = string.Format(Global.GetLang ("STR_101774"),
                                    knowledgeItemData.lasttime.Year, knowledgeItemData.lasttime.Month, knowledgeItemData.lasttime.Day);
                                yueLiHandBookInfoView.SetYearText(unlockDateText);
                                yueLiHandBookInfoView.SetConditionActive(false);
                                yueLiHandBookInfoView.SetInfoText(unlockPeriodVO.UnlockInfo);
                            }
                        }
                        else
                        {
                            yueLiHandBookInfoView.SetYearText(string.Empty);
                            yueLiHandBookInfoView.SetInfoText(string.Empty);
                            if (!string.IsNullOrEmpty(unlockPeriodVO.LockedInfo))
                            {
                                yueLiHandBookInfoView.SetConditionActive(true);

                                int placeholderIndex = unlockPeriodVO.LockedInfo.IndexOf("{0}");
                                if (placeholderIndex > 0)
                                {
                                    int progress = 0;
                                    if (knowledgeItemData != null)
                                    {
                                        progress = knowledgeItemData.progress;
                                    }
                                    string content = string.Format(unlockPeriodVO.LockedInfo, progress);
                                    yueLiHandBookInfoView.SetConditionText(content);
                                }
                                else
                                {
                                    yueLiHandBookInfoView.SetConditionText(unlockPeriodVO.LockedInfo);
                                }
                            }
                        }
                        return;
                    }
                    else
                    {
                        // Outside the preview scene, a discovery way counts as unlocked whenever a
                        // knowledge record exists for it.
                        if (knowledgeItemData != null)
                        {
                            //xxxx年xx月xx日已通过XX解锁
                            string unlockDateText = string.Format(Global.GetLang ("STR_101774"),
                                knowledgeItemData.lasttime.Year, knowledgeItemData.lasttime.Month, knowledgeItemData.lasttime.Day);
                            yueLiHandBookInfoView.SetYearText(unlockDateText);
                            yueLiHandBookInfoView.SetConditionActive(false);
                            yueLiHandBookInfoView.SetInfoText(unlockPeriodVO.UnlockInfo);
                        }
                        else
                        {
                            yueLiHandBookInfoView.SetYearText(string.Empty);
                            yueLiHandBookInfoView.SetInfoText(string.Empty);
                            if (!string.IsNullOrEmpty(unlockPeriodVO.LockedInfo))
                            {
                                yueLiHandBookInfoView.SetConditionActive(true);

                                int placeholderIndex = unlockPeriodVO.LockedInfo.IndexOf("{0}");
                                if (placeholderIndex > 0)
                                {
                                    int progress = 0;
                                    if (knowledgeItemData != null)
                                    {
                                        progress = knowledgeItemData.progress;
                                    }
                                    string content = string.Format(unlockPeriodVO.LockedInfo, progress);
                                    yueLiHandBookInfoView.SetConditionText(content);
                                }
                                else
                                {
                                    yueLiHandBookInfoView.SetConditionText(unlockPeriodVO.LockedInfo);
                                }
                            }
                        }
                    }
                }
            }

            // Same slotting rule as the left list: overwrite when the index is covered, append
            // otherwise.
            if (TMTools.CheckListBound(mHandBookInfoViewList, index))
            {
                mHandBookInfoViewList[index] = yueLiHandBookInfoView;
            }
            else
            {
                mHandBookInfoViewList.Add(yueLiHandBookInfoView);
            }
        }

        /// <summary>
        /// Returns a sorted copy and leaves the config array untouched. Unlocked ways go before
        /// locked ones, and two unlocked ways that both have records are ordered by lasttime,
        /// earliest first. Example: A locked, B unlocked on the 5th, C unlocked on the 2nd gives C,
        /// B, A. Pairs that return 0 (both locked, or a missing record) may change order, because
        /// List.Sort is not stable.
        /// </summary>
        public List<int> SortUnlockWayArr(int[] unlockWayArr)
        {
            List<int> unlockWayArray = new List<int>();
            unlockWayArray.AddRange(unlockWayArr);

            unlockWayArray.Sort(delegate (int way1, int way2)
            {
                if (mEntryData.IsUnlockPeriodUnlocked(way1) && mEntryData.IsUnlockPeriodUnlocked(way2))
                {
                    KnowledgeItemData data1 = mEntryData.GetKnowledgeItemData(way1);
                    KnowledgeItemData data2 = mEntryData.GetKnowledgeItemData(way2);
                    if (data1 != null && data2 != null)
                    {
                        if (data1.lasttime > data2.lasttime)
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
                else if (mEntryData.IsUnlockPeriodUnlocked(way1))
                {
                    return -1;
                }
                else if (mEntryData.IsUnlockPeriodUnlocked(way2))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            });

            return unlockWayArray;
        }

        /// <summary>
        /// Handles YueLiMonsterItemChanged. It refreshes the common window when one exists, then
        /// re-runs ChangeBaseInfo on the current selection of the active type to rebuild the panel
        /// and the preview.
        /// </summary>
        public void OnMonsterItemChanged(EventObject eventObject)
        {
            if (mCommonView != null)
            {
                mCommonView.UpdateView();
            }

            if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Monster)
            {
                ChangeBaseInfo(mEntryData.selectedMonsterItemIndex);
            }
            else if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Character)
            {
                ChangeBaseInfo(mEntryData.selectedCharacterItemIndex);
            }

            else if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Discovery)
            {
                ChangeBaseInfo(mEntryData.selectedDiscoveryItemIndex);
            }
        }

        /// <summary>
        /// Refreshes everything except the preview model. It first deactivates the capture actor,
        /// clears its show actors and destroys the current model, so a Show*ModelImage call must
        /// follow to rebuild the preview. Each type then recomputes red-dot flags, repopulates the
        /// left list and the condition rows, and fills title, level, points and rewards.
        /// </summary>
        public void UpdateView()
        {
            // 模型拍照。
            mCapture2DActor.SetActive(false);
            mCaptureComponent.ClearShowActors();

            if (mModelGameObject != null)
            {
                mModelGameObject.Destroy();
                mModelGameObject = null;
            }

            if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Monster)
            {
                // 不再显示“新”。
                mEntryData.hasNewMonsterEntry = false;

                SetMonsterCanvasPanelActive(true);
                SetCharacterCanvasPanelActive(false);

                SetNextTipsActive(true);

                // Flags are rebuilt before SetLeftItemCount repopulates the list, so the generated
                // entries read this label's flags.
                UpdateMonsterItemRedDots(mEntryData.labelMonsterKnowledgeList);

                SetLeftItemCount(mEntryData.labelMonsterKnowledgeList.Count);
                SelectLeftItem(mEntryData.selectedMonsterItemIndex);

                // The bounds check keeps the red dot hidden when the flag list is shorter than the
                // selected index.
                mCommitRedDotPanel.SetVisibility(mEntryData.selectedMonsterItemIndex < mItemCanUpgradeList.Count && mItemCanUpgradeList[mEntryData.selectedMonsterItemIndex]);

                MonsterKnowledgeVO monster = mEntryData.labelMonsterKnowledgeList[mEntryData.selectedMonsterItemIndex];

                int level = mEntryData.GetMonsterLevel(monster.ID);
                if (mEntryData.IsMonsterUnlocked(monster))
                {
                    SetTitleText(monster.Entry);
                    SetLevelText(string.Format(Global.GetLang ("Knowledge1"), level));
                    // SetTipsNewActive(true) runs first, but SetAddPointValue on the next line
                    // sets the same panel's visibility from the point total, so the later call
                    // decides.
                    SetTipsNewActive(true);
                    SetAddPointValue(monster.GetTotalUnlockKnowledgePoint());

                    // 属性奖励。
                    List<YueLiAttributeData> gsonObjectList = mEntryData.CalculateMonsterAttributeData(monster.ID);
                    // Attribute rewards take priority. With attribute data, the rows are filled;
                    // without it, the item reward from GetMonsterGoodsAwardData is shown.
                    if (mEntryData.CheckHasAttributeData(monster.ID))
                    {
                        SetMonsterPropertyValueCanvasPanelActive(true);
                        SetMonsterAwardCanvasPanelActive(false);

                        for (int i = 0; i < ATTRIBUTE_ITEM_COUNT; ++i)
                        {
                            if (i < gsonObjectList.Count)
                            {
                                SetAttributeNameText(i, gsonObjectList[i].name);

                                // Integer attributes show the raw value. Other values are
                                // fractions shown as percentages, so 0.15 becomes "15%".
                                if (gsonObjectList[i].isInt)
                                {
                                    SetAttributeValueText(i, gsonObjectList[i].value.ToString());
                                }
                                else
                                {
                                    SetAttributeValueText(i, string.Format("{0}%", gsonObjectList[i].value * 100));
                                }
                            }
                            else
                            {
                                SetAttributeNameText(i, string.Empty);
                                SetAttributeValueText(i, string.Empty);
                            }
                        }

                        // The Kong text appears only when the attribute list is empty.
                        if (gsonObjectList.Count > 0)
                        {
                            SetMonsterKongTextBlockActive(false);
                        }
                        else
                        {
                            SetMonsterKongTextBlockActive(true);
                        }
                    }
                    else
                    {
                        // 物品奖励。
                        SetMonsterPropertyValueCanvasPanelActive(false);
                        SetMonsterAwardCanvasPanelActive(true);

                        int goodsCount = 0;
                        // goodsCount comes back through the out parameter. A count of 0 hides the
                        // count label on the icon.
                        GoodVO goodVO = mEntryData.GetMonsterGoodsAwardData(monster.ID, out goodsCount);
                        if (goodVO != null)
                        {
                            // If GoodsManager.Parse returns null, neither the icon nor the Kong
                            // text is updated, so both keep their previous state.
                            GoodsData goodsData = GoodsManager.Parse(goodVO.ID);
                            if (goodsData != null)
                            {
                                if (mMonsterAwardSubCanvasPanel != null)
                                {
                                    mMonsterAwardSubCanvasPanel.SetVisibility(true);
                                }

                                // A new QuadGoodsIcon wraps the same prefab widget on every
                                // refresh.
                                QuadGoodsIcon goodsIcon = new QuadGoodsIcon(mPWAwardIcon, goodsData);
                                goodsIcon.AddGoodsTipEvent();
                                goodsIcon.SetGoodsCountTextVisibility(goodsCount > 0 ? UIVisibility.Visible : UIVisibility.Hidden);
                                if (goodsCount > 0)
                                {
                                    goodsIcon.SetGoodsCountText(goodsCount.ToString());
                                }
                                SetMonsterAwardKongTextBlockActive(false);
                            }
                        }
                        else
                        {
                            SetMonsterAwardKongTextBlockActive(true);

                            if (mMonsterAwardSubCanvasPanel != null)
                            {
                                mMonsterAwardSubCanvasPanel.SetVisibility(false);
                            }
                        }
                    }
                }
                else
                {
                    // Locked monsters show the locked title and level texts, zero points, blank
                    // attribute rows with the Kong text, and no item reward.
                    SetTipsNewActive(false);
                    SetAddPointValue(0);
                    SetTitleText(Global.GetLang("KnowledgeLocked_Name"));
                    SetLevelText(Global.GetLang("KnowledgeLocked_Level"));

                    SetMonsterPropertyValueCanvasPanelActive(true);
                    for (int i = 0; i < ATTRIBUTE_ITEM_COUNT; ++i)
                    {
                        SetAttributeNameText(i, string.Empty);
                        SetAttributeValueText(i, string.Empty);
                    }

                    SetMonsterKongTextBlockActive(true);

                    SetMonsterAwardCanvasPanelActive(false);
                }

                // Below max level, the item line shows committed count over the requirement for
                // the current level and the commit button is shown. The button label depends on
                // whether the player holds the item, counting the warehouse. At max level the
                // button is hidden, the Knowledge4 text is shown and the bar is full.
                int MaxLevel = monster.GetMaxLevel();
                if (level < MaxLevel)
                {
                    int commitTotalCount = 0;
                    if (Global.Data.roleData.knowledgeData != null && Global.Data.roleData.knowledgeData.commitDict != null)
                    {
                        if (Global.Data.roleData.knowledgeData.commitDict.ContainsKey(monster.Item))
                        {
                            commitTotalCount = Global.Data.roleData.knowledgeData.commitDict[monster.Item];
                        }
                    }

                    int levely = level;
                    levely = levely < 0 ? 0 : levely;

                    SetMonsterItemCount(monster.Item, commitTotalCount, monster.levelRequiredItemCountArray[levely]);

                    // Same formula as the left list. At level 0 with a requirement of 5 and 5
                    // committed, the bar reads 1.0.
                    float progressValue = commitTotalCount / (float)monster.levelRequiredItemCountArray[levely];
                    SetMonsterItemProgress(progressValue);

                    SetCommitButtonActive(true);
                    int totalCount = GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(monster.Item);
                    if (totalCount > 0)
                        SetMonsterCommitText(Global.GetLang ("Knowledge2"));
                    else
                        SetMonsterCommitText(Global.GetLang ("Knowledge3"));
                }
                else
                {
                    SetCommitButtonActive(false);
                    SetMonsterItemText(Global.GetLang ("Knowledge4"));
                    SetMonsterItemProgress(1);
                }

                SetModelCanvasPanelActive(true);

                // The share button is first requested visible, then hidden as soon as any unlock
                // way of the entry is still locked. The SDK switch inside SetTMButton_FenXiang can
                // hide it regardless.
                List<int> unlockWayArray = SortUnlockWayArr(monster.unlockWayArray);

                SetTMButton_FenXiang(true);

                for (int i = 0; i < unlockWayArray.Count; ++i)
                {
                    int unlockPeriodId = unlockWayArray[i];
                    UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(unlockPeriodId);
                    KnowledgeItemData knowledgeItemData = mEntryData.GetKnowledgeItemData(unlockPeriodId);

                    if (!mEntryData.IsUnlockPeriodUnlocked(unlockPeriodId))
                    {
                        TMButton_FenXiang.SetVisibility(false, false, true);
                    }
                }
            }

            else if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Character)
            {
                // 不再显示“新”。
                mEntryData.hasNewCharacterEntry = false;

                // Character entries use the monster detail panel and next-tips area, not the
                // character panel.
                SetMonsterCanvasPanelActive(true);
                SetCharacterCanvasPanelActive(false);

                SetNextTipsActive(true);

                UpdateCharacterItemRedDots(mEntryData.labelCharacterKnowledgeList);

                SetLeftItemCount(mEntryData.labelCharacterKnowledgeList.Count);
                SelectLeftItem(mEntryData.selectedCharacterItemIndex);

                mCommitRedDotPanel.SetVisibility(mEntryData.selectedCharacterItemIndex < mItemCanUpgradeList.Count && mItemCanUpgradeList[mEntryData.selectedCharacterItemIndex]);

                CharacterKnowledgeVO monster = mEntryData.labelCharacterKnowledgeList[mEntryData.selectedCharacterItemIndex];

                int level = mEntryData.GetCharacterLevel(monster.ID);
                if (mEntryData.IsCharacterUnlocked(monster))
                {
                    SetTitleText(monster.Entry);
                    SetLevelText(string.Format(Global.GetLang ("Knowledge1"), level));
                    SetTipsNewActive(true);
                    SetAddPointValue(monster.GetTotalUnlockKnowledgePoint());
                }
                else
                {
                    SetTipsNewActive(false);
                    SetAddPointValue(0);
                    SetTitleText(Global.GetLang("KnowledgeLocked_Name"));
                    SetLevelText(Global.GetLang("KnowledgeLocked_Level"));

                    // These two hides are set again below. The attribute block runs whether or not
                    // the character is unlocked and sets both panels once more.
                    SetMonsterPropertyValueCanvasPanelActive(false);
                    SetMonsterAwardCanvasPanelActive(false);
                }

                // 属性奖励。
                List<YueLiAttributeData> gsonObjectList = mEntryData.CalculateCharacterAttributeData(monster.ID);
                if (mEntryData.CheckHasCharacterAttributeData(monster.ID))
                {
                    SetMonsterPropertyValueCanvasPanelActive(true);
                    SetMonsterAwardCanvasPanelActive(false);

                    for (int i = 0; i < ATTRIBUTE_ITEM_COUNT; ++i)
                    {
                        if (i < gsonObjectList.Count)
                        {
                            SetAttributeNameText(i, gsonObjectList[i].name);

                            if (gsonObjectList[i].isInt)
                            {
                                SetAttributeValueText(i, gsonObjectList[i].value.ToString());
                            }
                            else
                            {
                                SetAttributeValueText(i, string.Format("{0}%", gsonObjectList[i].value * 100));
                            }
                        }
                        else
                        {
                            SetAttributeNameText(i, string.Empty);
                            SetAttributeValueText(i, string.Empty);
                        }
                    }

                    if (gsonObjectList.Count > 0)
                    {
                        SetMonsterKongTextBlockActive(false);
                    }
                    else
                    {
                        SetMonsterKongTextBlockActive(true);
                    }
                }
                else
                {
                    // 物品奖励。
                    SetMonsterPropertyValueCanvasPanelActive(false);
                    SetMonsterAwardCanvasPanelActive(true);

                    int goodsCount = 0;
                    GoodVO goodVO = mEntryData.GetMonsterGoodsAwardData(monster.ID, out goodsCount);
                    if (goodVO != null)
                    {
                        GoodsData goodsData = GoodsManager.Parse(goodVO.ID);
                        if (goodsData != null)
                        {
                            if (mMonsterAwardSubCanvasPanel != null)
                            {
                                mMonsterAwardSubCanvasPanel.SetVisibility(true);
                            }

                            QuadGoodsIcon goodsIcon = new QuadGoodsIcon(mPWAwardIcon, goodsData);
                            goodsIcon.AddGoodsTipEvent();
                            goodsIcon.SetGoodsCountTextVisibility(goodsCount > 0 ? UIVisibility.Visible : UIVisibility.Hidden);
                            if (goodsCount > 0)
                            {
                                goodsIcon.SetGoodsCountText(goodsCount.ToString());
                            }
                            SetMonsterAwardKongTextBlockActive(false);
                        }
                    }
                    else
                    {
                        SetMonsterAwardKongTextBlockActive(true);

                        if (mMonsterAwardSubCanvasPanel != null)
                        {
                            mMonsterAwardSubCanvasPanel.SetVisibility(false);
                        }
                    }
                }

                // The level, item-count and commit-button logic is the same as the monster branch,
                // using the character's Item, levels and GetCharacterLevel.
                int MaxLevel = monster.GetMaxLevel();
                if (level < MaxLevel)
                {
                    int commitTotalCount = 0;
                    if (Global.Data.roleData.knowledgeData != null && Global.Data.roleData.knowledgeData.commitDict != null)
                    {
                        if (Global.Data.roleData.knowledgeData.commitDict.ContainsKey(monster.Item))
                        {
                            commitTotalCount = Global.Data.roleData.knowledgeData.commitDict[monster.Item];
                        }
                    }

                    int levely = level;
                    levely = levely < 0 ? 0 : levely;

                    SetMonsterItemCount(monster.Item, commitTotalCount, monster.levelRequiredItemCountArray[levely]);

                    float progressValue = commitTotalCount / (float)monster.levelRequiredItemCountArray[levely];
                    SetMonsterItemProgress(progressValue);

                    SetCommitButtonActive(true);
                    int totalCount = GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(monster.Item);
                    if (totalCount > 0)
                        SetMonsterCommitText(Global.GetLang ("Knowledge2"));
                    else
                        SetMonsterCommitText(Global.GetLang ("Knowledge3"));
                }
                else
                {
                    SetCommitButtonActive(false);
                    SetMonsterItemText(Global.GetLang ("Knowledge4"));
                    SetMonsterItemProgress(1);
                }

                SetModelCanvasPanelActive(true);

                List<int> unlockWayArray = SortUnlockWayArr(monster.unlockWayArray);

                SetTMButton_FenXiang(true);
                for (int i = 0; i < unlockWayArray.Count; ++i)
                {
                    int unlockPeriodId = unlockWayArray[i];
                    UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(unlockPeriodId);
                    KnowledgeItemData knowledgeItemData = mEntryData.GetKnowledgeItemData(unlockPeriodId);

                    if (!mEntryData.IsUnlockPeriodUnlocked(unlockPeriodId))
                    {
                        TMButton_FenXiang.SetVisibility(false, false, true);
                    }
                }
            }
            else if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Discovery)
            {
                // 不再显示“新”。
                mEntryData.hasNewDiscoveryEntry = false;

                // Discoveries use the character panel. They show no rewards and no next-level
                // tips.
                SetMonsterCanvasPanelActive(false);
                SetCharacterCanvasPanelActive(true);

                SetMonsterPropertyValueCanvasPanelActive(false);
                SetMonsterAwardCanvasPanelActive(false);

                SetNextTipsActive(false);

                UpdateDiscoveryItemRedDots(mEntryData.labelDiscoveryKnowledgeList);

                SetLeftItemCount(mEntryData.labelDiscoveryKnowledgeList.Count);
                SelectLeftItem(mEntryData.selectedDiscoveryItemIndex);

                mCommitRedDotPanel.SetVisibility(mEntryData.selectedDiscoveryItemIndex < mItemCanUpgradeList.Count && mItemCanUpgradeList[mEntryData.selectedDiscoveryItemIndex]);

                DiscoveryKnowledgeVO monster = mEntryData.labelDiscoveryKnowledgeList[mEntryData.selectedDiscoveryItemIndex];
                if (mEntryData.IsDiscoveryUnlocked(monster))
                {
                    SetTitleText(monster.Entry);
                    SetLevelText(string.Empty);
                    // SetCharacterInfoCount clears and rebuilds the rows. This call therefore
                    // replaces the rows SelectLeftItem built just above, using the array length
                    // instead of the parsed UnlockWay count.
                    SetCharacterInfoCount(monster.unlockWayArray.Length);
                    SetTipsNewActive(true);
                    SetAddPointValue(monster.GetTotalUnlockKnowledgePoint());
                }
                else
                {
                    // A locked discovery does not call SetAddPointValue, so the point text and the
                    // tips panel keep their earlier state after SetTipsNewActive(false).
                    SetTitleText(string.Empty);
                    SetLevelText(string.Empty);
                    SetTipsNewActive(false);
                }

                List<int> unlockWayArray = SortUnlockWayArr(monster.unlockWayArray);

                SetTMButton_FenXiang(true);
                for (int i = 0; i < unlockWayArray.Count; ++i)
                {
                    int unlockPeriodId = unlockWayArray[i];
                    UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(unlockPeriodId);
                    KnowledgeItemData knowledgeItemData = mEntryData.GetKnowledgeItemData(unlockPeriodId);

                    if (!mEntryData.IsUnlockPeriodUnlocked(unlockPeriodId))
                    {
                        TMButton_FenXiang.SetVisibility(false, false, true);
                    }
                }

                SetModelCanvasPanelActive(true);
            }
        }

        /// <summary>
        /// Rebuilds the flags in step with the given list, so entry i's flag sits at index i.
        /// </summary>
        public void UpdateMonsterItemRedDots(List<MonsterKnowledgeVO> monsterKnowledges)
        {
            mItemCanUpgradeList.Clear();

            for (int i = 0; i < monsterKnowledges.Count; ++i)
                mItemCanUpgradeList.Add(mEntryData.CanMonsterKnowledgeLabelUpgrade(monsterKnowledges[i]));
        }

        public void UpdateCharacterItemRedDots(List<CharacterKnowledgeVO> characterKnowledges)
        {
            mItemCanUpgradeList.Clear();

            for (int i = 0; i < characterKnowledges.Count; ++i)
                mItemCanUpgradeList.Add(mEntryData.CanCharacterKnowledgeLabelUpgrade(characterKnowledges[i]));
        }

        /// <summary>
        /// Discoveries never get a red dot. The list is filled with false only so its indices line
        /// up with the entries.
        /// </summary>
        public void UpdateDiscoveryItemRedDots(List<DiscoveryKnowledgeVO> discoveryKnowledges)
        {
            mItemCanUpgradeList.Clear();

            for (int i = 0; i < discoveryKnowledges.Count; ++i)
                mItemCanUpgradeList.Add(false);
        }

        /// <summary>
        /// ShowType 1 builds a 3D model and captures it; ShowType 2 shows the entry's Model field
        /// as a sprite in mModelImage. Any other ShowType changes nothing.
        /// </summary>
        public void ShowMonsterModelImage()
        {
            MonsterKnowledgeVO monster = mEntryData.labelMonsterKnowledgeList[mEntryData.selectedMonsterItemIndex];
            if (monster != null)
            {
                if (monster.ShowType == 1)
                {
                    SetModelImageCanvasPanelActive(false);
                    SetModelImageActive(false);

                    bool Unlock = mEntryData.IsMonsterUnlocked(monster);
                    // The model is rebuilt unless it is the same monster, still alive, and in the
                    // same unlock state as last time.
                    if (OldMonsterKnowledgeVO != null && OldMonsterKnowledgeVO.ID == monster.ID && !(mModelGameObject == null) && Unlock == OldUnLock)
                    { }
                    else
                    {
                        //还原
                        OldMonsterKnowledgeVO = monster;


                        if (mModelGameObject != null)
                        {
                            // 销毁已有的模型。
                            mModelGameObject.Destroy();
                            mModelGameObject = null;
                        }

                        // The prefab is attached under the capture actor and placed by the entry's
                        // PreviewPosition and PreviewEuler relative to it.
                        mModelGameObject = GameObject.InstantiatePrefab(monster.Model, false);
                        mModelGameObject.cachedTransform.AttachTo(mCapture2DActor.cachedTransform);
                        mModelGameObject.cachedTransform.localPosition = monster.PreviewPosition;
                        mModelGameObject.cachedTransform.localEulerAngles = monster.PreviewEuler;

                        // Only registered show actors are captured: the model and the background.
                        mCaptureComponent.AddShowActor(mModelGameObject.cachedTransform, false);
                        mCaptureComponent.AddShowActor(m3DBackground.cachedTransform, false);

                        OldUnLock = Unlock;
                        if (!Unlock)
                        {
                          
                            // Locked entries are rendered with the black material on every
                            // skeletal mesh slot.
                            SetSkeletalMeshMaterial(mModelGameObject, YueLiHandBookView.BLACK_MATERIAL_PATH);
                        }

                        // Poses the model at a fixed point of the entry's Action clip, given by
                        // Time.
                        SetAnimationPosition(mModelGameObject, monster.Action, monster.Time);

                        // One capture runs five frames later and another after DelayRefreshUI's
                        // timed wait. Each checks that the component still exists, because OnClose
                        // nulls it, and then restores autoCapture.
                        RegisterSimpleYieldCommandByFrames(5, delegate ()
                        {
                            if (mCaptureComponent)
                            {
                                mCaptureComponent.CaptureNow();

                                mCaptureComponent.autoCapture = mAutomaticRefreshPhotograph;
                            }
                        });

                        DelayRefreshUI();
                    }
                }
                else if (monster.ShowType == 2)
                {
                    SetModelImageCanvasPanelActive(true);
                    SetModelImageActive(true);
                    SetModelImage(monster.Model);

                    // 图片模式点亮色变暗。
                    if (mEntryData.IsMonsterUnlocked(monster) || YueLiEntranceModule.IsPreviewScene)
                    {
                        SetKongCanvasPanelActive(false);
                        SetModelImageColor(Color.white);
                    }
                    else
                    {
                        SetKongCanvasPanelActive(true);
                        SetModelImageColor(Color.black);
                    }
                }
            }
        }

        /// <summary>
        /// Schedules a second capture after a delay of 1000 as counted by
        /// RegisterSimpleYieldCommandByTime, with the same null check and autoCapture restore as
        /// the frame-based capture.
        /// </summary>
        private void DelayRefreshUI()
        {
            RegisterSimpleYieldCommandByTime(1000, delegate ()
            {
                if (mCaptureComponent)
                {
                    mCaptureComponent.CaptureNow();

                    mCaptureComponent.autoCapture = mAutomaticRefreshPhotograph;
                }
            });
        }


        /// <summary>
        /// Follows the same flow as the monster branches but always rebuilds the model. Clearing
        /// OldMonsterKnowledgeVO makes the next monster preview rebuild too.
        /// </summary>
        void ShowNpcModelImage()
        {
            OldMonsterKnowledgeVO = null;
            CharacterKnowledgeVO characterKnowledgeVO = mEntryData.labelCharacterKnowledgeList[mEntryData.selectedCharacterItemIndex];
            if (characterKnowledgeVO == null)
                return;
            if (characterKnowledgeVO.ShowType == 1)
            {
                SetModelImageCanvasPanelActive(false);
                SetModelImageActive(false);
                if (mModelGameObject != null)
                {
                    // 销毁已有的模型。
                    mModelGameObject.Destroy();
                    mModelGameObject = null;
                }

                mModelGameObject = GameObject.InstantiatePrefab(characterKnowledgeVO.Model, false);
                mModelGameObject.cachedTransform.AttachTo(mCapture2DActor.cachedTransform);
                mModelGameObject.cachedTransform.localPosition = characterKnowledgeVO.PreviewPosition;
                mModelGameObject.cachedTransform.localEulerAngles = characterKnowledgeVO.PreviewEuler;

                mCaptureComponent.AddShowActor(mModelGameObject.cachedTransform, false);
                mCaptureComponent.AddShowActor(m3DBackground.cachedTransform, false);
                if (!mEntryData.IsCharacterUnlocked(characterKnowledgeVO))
                {
                    SetSkeletalMeshMaterial(mModelGameObject, YueLiHandBookView.BLACK_MATERIAL_PATH);
                }

                SetAnimationPosition(mModelGameObject, characterKnowledgeVO.Action, characterKnowledgeVO.Time);

                RegisterSimpleYieldCommandByFrames(5, delegate ()
                {
                    if (mCaptureComponent)
                    {
                        mCaptureComponent.CaptureNow();

                        mCaptureComponent.autoCapture = mAutomaticRefreshPhotograph;
                    }
                });

                DelayRefreshUI();
            }
            else if (characterKnowledgeVO.ShowType == 2)
            {
                SetModelImageCanvasPanelActive(true);
                SetModelImageActive(true);
                SetModelImage(characterKnowledgeVO.Model);

                // 图片模式点亮色变暗。
                if (mEntryData.IsCharacterUnlocked(characterKnowledgeVO) || YueLiEntranceModule.IsPreviewScene)
                {
                    SetKongCanvasPanelActive(false);
                    SetModelImageColor(Color.white);
                }
                else
                {
                    SetKongCanvasPanelActive(true);
                    SetModelImageColor(Color.black);
                }
            }
        }
        /// <summary>
        /// Like ShowNpcModelImage for ShowType 1. For ShowType 2, locked discoveries hide the image
        /// and show the Kong panel instead of tinting the image black.
        /// </summary>
        void ShowDiscoverModelImage()
        {
            OldMonsterKnowledgeVO = null;
            DiscoveryKnowledgeVO discoveryKnowledgeVO = mEntryData.labelDiscoveryKnowledgeList[mEntryData.selectedDiscoveryItemIndex];
            if (discoveryKnowledgeVO == null)
                return;
            if (discoveryKnowledgeVO.ShowType == 1)
            {
                SetModelImageCanvasPanelActive(false);
                SetModelImageActive(false);
                if (mModelGameObject != null)
                {
                    // 销毁已有的模型。
                    mModelGameObject.Destroy();
                    mModelGameObject = null;
                }

                mModelGameObject = GameObject.InstantiatePrefab(discoveryKnowledgeVO.Model, false);
                mModelGameObject.cachedTransform.AttachTo(mCapture2DActor.cachedTransform);
                mModelGameObject.cachedTransform.localPosition = discoveryKnowledgeVO.PreviewPosition;
                mModelGameObject.cachedTransform.localEulerAngles = discoveryKnowledgeVO.PreviewEuler;

                mCaptureComponent.AddShowActor(mModelGameObject.cachedTransform, false);
                mCaptureComponent.AddShowActor(m3DBackground.cachedTransform, false);

                if (!mEntryData.IsDiscoveryUnlocked(discoveryKnowledgeVO))
                {
                    SetSkeletalMeshMaterial(mModelGameObject, YueLiHandBookView.BLACK_MATERIAL_PATH);
                }

                SetAnimationPosition(mModelGameObject, discoveryKnowledgeVO.Action, discoveryKnowledgeVO.Time);

                RegisterSimpleYieldCommandByFrames(5, delegate ()
                {
                    if (mCaptureComponent)
                    {
                        mCaptureComponent.CaptureNow();

                        mCaptureComponent.autoCapture = mAutomaticRefreshPhotograph;
                    }
                });

                DelayRefreshUI();
            }
            else if (discoveryKnowledgeVO.ShowType == 2)
            {
                SetModelImageCanvasPanelActive(true);

                if (mEntryData.IsDiscoveryUnlocked(discoveryKnowledgeVO))
                {
                    SetModelImageActive(true);
                    SetModelImage(discoveryKnowledgeVO.Model);
                    SetKongCanvasPanelActive(false);
                }
                else
                {
                    SetModelImageActive(false);
                    SetKongCanvasPanelActive(true);
                }
            }
        }

        public void SetTitleText(string text)
        {
            if (mTitleTextBlock != null)
            {
                mTitleTextBlock.text = text;
            }
        }

        public void SetLevelText(string text)
        {
            if (mLevelTextBlock != null)
            {
                mLevelTextBlock.text = text;
            }
        }

        /// <summary>
        /// The preview scene forces the panel hidden whatever active says.
        /// </summary>
        public void SetTipsNewActive(bool active)
        {
            if (YueLiEntranceModule.IsPreviewScene)
            {
                if (mTipsNewCanvasPanel != null)
                {
                    mTipsNewCanvasPanel.SetVisibility(false);
                }
            }
            else
            {
                if (mTipsNewCanvasPanel != null)
                {
                    mTipsNewCanvasPanel.SetVisibility(active);
                }
            }
        }

        /// <summary>
        /// The point total is formatted with Global.ToString_Region into the Knowledge8 text. The
        /// tips panel is shown only for a positive total, which overrides an earlier
        /// SetTipsNewActive call, including its preview-scene rule.
        /// </summary>
        public void SetAddPointValue(int addValue)
        {
            if (mPointValueAddTextBlock != null)
            {
                mPointValueAddTextBlock.text = string.Format(Global.GetLang ("Knowledge8"), Global.ToString_Region(addValue));
            }

            mTipsNewCanvasPanel.SetVisibility(addValue > 0);
        }

        public void SetCharacterCanvasPanelActive(bool active)
        {
            if (mCharacterCanvasPanel != null)
            {
                mCharacterCanvasPanel.SetVisibility(active);
            }
        }

        public void SetMonsterCanvasPanelActive(bool active)
        {
            if (mMonsterCanvasPanel != null)
            {
                mMonsterCanvasPanel.SetVisibility(active);
            }
        }

        /// <summary>
        /// Indexes outside the rows bound in OnOpen are ignored, and the same holds for
        /// SetAttributeValueText.
        /// </summary>
        public void SetAttributeNameText(int index, string name)
        {
            if (TMTools.CheckListBound(mAttributeValueViewList, index) && mAttributeValueViewList[index] != null)
            {
                mAttributeValueViewList[index].SetNameText(name);
            }
        }

        public void SetAttributeValueText(int index, string value)
        {
            if (TMTools.CheckListBound(mAttributeValueViewList, index) && mAttributeValueViewList[index] != null)
            {
                mAttributeValueViewList[index].SetValueText(value);
            }
        }

        public void SetModelCanvasPanelActive(bool active)
        {
            if (mModelCanvasPanel != null)
            {
                mModelCanvasPanel.SetVisibility(active);
            }
        }

        /// <summary>
        /// Applies the material to every slot of every skeletal mesh component on the object.
        /// Objects without such a component are left as they are.
        /// </summary>
        public void SetSkeletalMeshMaterial(GameObject modelGameObject, string path)
        {
            if (modelGameObject != null)
            {
                SkeletalMeshComponent[] skeletalMeshComponents = modelGameObject.GetComponents<SkeletalMeshComponent>();
                if (skeletalMeshComponents != null && skeletalMeshComponents.Length > 0)
                {
                    for (int i = 0; i < skeletalMeshComponents.Length; ++i)
                    {
                        if (skeletalMeshComponents[i] != null)
                        {
                            SetSkeletalMeshAllMaterial(skeletalMeshComponents[i], path);
                        }
                    }
                }
            }
        }

        public void SetSkeletalMeshAllMaterial(SkeletalMeshComponent skeletalMeshComponent, string path)
        {
            // An empty path is skipped, and each slot from 0 to GetMaterialNum() - 1 is replaced.
            if (skeletalMeshComponent != null && !string.IsNullOrEmpty(path))
            {
                int materialNum = skeletalMeshComponent.GetMaterialNum();
                for (int i = 0; i < materialNum; ++i)
                {
                    skeletalMeshComponent.ChangeMaterialByIndex(i, path);
                }
            }
        }

        /// <summary>
        /// Freezes the model in a single pose: the clip is played without blending, stopped at once
        /// and moved to time into the clip. An empty name leaves the model's current animation
        /// untouched.
        /// </summary>
        public void SetAnimationPosition(GameObject modelGameObject, string animationName, float time)
        {
            if (modelGameObject != null && !string.IsNullOrEmpty(animationName))
            {
                ZalbeRia.Animation animation = modelGameObject.GetComponent<ZalbeRia.Animation>();
                if (animation != null)
                {
                    animation.PlayWithoutBlend(animationName, true);
                    animation.StopAnimation();
                    animation.SetPosition(time);
                }
            }
        }

        /// <summary>
        /// Sets the PaintColor material parameter on the object's static mesh component. Nothing
        /// happens when there is none.
        /// </summary>
        public void SetStaticMeshColor(GameObject modelGameObject, Color color)
        {
            if (modelGameObject != null)
            {
                StaticMeshComponent staticMeshComponent = modelGameObject.GetComponent<StaticMeshComponent>();
                if (staticMeshComponent != null)
                {
                    staticMeshComponent.SetMaterialColor("PaintColor", color);
                }
            }
        }

        /// <summary>
        /// Sets the PaintColor material parameter on the object's skeletal mesh component. Nothing
        /// happens when there is none.
        /// </summary>
        public void SetSkeletalMeshColor(GameObject modelGameObject, Color color)
        {
            if (modelGameObject != null)
            {
                SkeletalMeshComponent skeletalMeshComponent = modelGameObject.GetComponent<SkeletalMeshComponent>();
                if (skeletalMeshComponent != null)
                {
                    skeletalMeshComponent.SetMaterialColor("PaintColor", color);
                }
            }
        }

        public void SetModelImageCanvasPanelActive(bool active)
        {
            if (mModelImageCanvasPanel != null)
            {
                mModelImageCanvasPanel.SetVisibility(active);
            }
        }

        public void SetKongCanvasPanelActive(bool active)
        {
            if (mKongCanvasPanel != null)
            {
                mKongCanvasPanel.SetVisibility(active);
            }
        }

        public void SetModelImageActive(bool active)
        {
            if (mModelImage != null)
            {
                mModelImage.SetVisibility(active);
            }
        }

        /// <summary>
        /// The sprite is set only when its name differs, so repeated refreshes of the same entry do
        /// not reload it.
        /// </summary>
        public void SetModelImage(string pathFilename)
        {
            if (mModelImage != null && mModelImage.spriteName != pathFilename)
            {
                mModelImage.SetSprite(pathFilename);
            }
        }

        public void SetModelImageColor(Color color)
        {
            if (mModelImage != null)
            {
                mModelImage.color = color;
            }
        }

        /// <summary>
        /// The preview scene forces the next-tips panel hidden whatever active says.
        /// </summary>
        public void SetNextTipsActive(bool active)
        {
            if (YueLiEntranceModule.IsPreviewScene)
            {
                if (mNextTipsCanvasPanel != null)
                {
                    mNextTipsCanvasPanel.SetVisibility(false);
                }
            }
            else
            {
                if (mNextTipsCanvasPanel != null)
                {
                    mNextTipsCanvasPanel.SetVisibility(active);
                }
            }
        }

        public void SetMonsterItemName(string itemName)
        {
            if (mItemNameTextBlock != null)
            {
                mItemNameTextBlock.text = itemName;
            }
        }

        /// <summary>
        /// Formats the item's title, the committed count and the required total into the Knowledge9
        /// text, with both numbers passed through Global.ToString_Region. When no GoodVO exists for
        /// itemId, the text keeps what it showed before.
        /// </summary>
        public void SetMonsterItemCount(int itemId, int itemCount, int totalCount)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(itemId);
            if (data != null)
            {
                SetMonsterItemText(string.Format(Global.GetLang ("Knowledge9"),
                   data.Title_Language, Global.ToString_Region(itemCount), Global.ToString_Region(totalCount)));
            }
        }

        public void SetMonsterItemText(string text)
        {
            if (mItemCountTextBlock != null)
            {
                mItemCountTextBlock.text = text;
            }
        }

        public void SetMonsterItemProgress(float progressValue)
        {
            if (mMonsterProgressBar != null)
            {
                mMonsterProgressBar.value = progressValue;
            }
        }

        public void SetCommitButtonActive(bool active)
        {
            if (mMonsterCommitButton != null)
            {
                mMonsterCommitButton.SetVisibility(active, false, true);
            }
        }

        public void SetMonsterCommitText(string text)
        {
            if (mMonsterCommitTextBlock != null)
            {
                mMonsterCommitTextBlock.text = text;
            }
        }

        /// <summary>
        /// Replaces all list items. The new entries are filled by OnGenerateLeftItemEntry, which
        /// reads mItemCanUpgradeList and the selected index, so both must be current before this
        /// call.
        /// </summary>
        public void SetLeftItemCount(int count)
        {
            if (mLeftItemListView != null)
            {
                mLeftItemListView.ClearItems();
                mLeftItemListView.AddItemData(count);
            }
        }

        public void ClearLeftItem()
        {
            if (mLeftItemListView != null)
            {
                mLeftItemListView.ClearItems();
            }
        }

        /// <summary>
        /// Rebuilds the rows from scratch: one HandBook_Info prefab per index, filled by
        /// OnGenerateBookInfoItemEntry and added in order, then scrolled back to the top. count
        /// must not exceed the selected entry's unlockWayArray length, because each index selects
        /// an element of it.
        /// </summary>
        public void SetMonsterInfoCount(int count)
        {
            if (mMonsterInfoListView != null)
            {
                mMonsterInfoListView.ClearChildren();

                for (int i = 0; i < count; ++i)
                {
                    PrefabWidget pw = PrefabWidget.LoadUI("/Game/UI/YueLi/HandBook_Info", false, false);
                    OnGenerateBookInfoItemEntry(i, pw);
                    mMonsterInfoListView.AddChild(pw);
                }

                mMonsterInfoListView.ScrollToStart();
            }
        }

        /// <summary>
        /// The preview scene hides the property panel whatever active says.
        /// </summary>
        public void SetMonsterPropertyValueCanvasPanelActive(bool active)
        {
            if (YueLiEntranceModule.IsPreviewScene)
            {
                mMonsterPropertyValueCanvasPanel.SetVisibility(false);
            }
            else
                mMonsterPropertyValueCanvasPanel.SetVisibility(active);
        }

        /// <summary>
        /// The preview scene hides the award panel whatever active says.
        /// </summary>
        public void SetMonsterAwardCanvasPanelActive(bool active)
        {
            if (YueLiEntranceModule.IsPreviewScene)
            {
                mMonsterAwardCanvasPanel.SetVisibility(false);
            }
            else
                mMonsterAwardCanvasPanel.SetVisibility(active);
        }

        public void SetMonsterKongTextBlockActive(bool active)
        {
            if (mKongTextBlock != null)
            {
                mKongTextBlock.SetVisibility(active);
            }
        }

        public void SetMonsterAwardKongTextBlockActive(bool active)
        {
            if (mAwardKongTextBlock != null)
            {
                mAwardKongTextBlock.SetVisibility(active);
            }
        }
        /// <summary>
        /// Same rebuild as SetMonsterInfoCount but into the character scroll box, which is used for
        /// discovery entries.
        /// </summary>
        public void SetCharacterInfoCount(int count)
        {
            if (mCharacterInfoListView != null)
            {
                mCharacterInfoListView.ClearChildren();

                for (int i = 0; i < count; ++i)
                {
                    PrefabWidget pw = PrefabWidget.LoadUI("/Game/UI/YueLi/HandBook_Info", false, false);
                    OnGenerateBookInfoItemEntry(i, pw);
                    mCharacterInfoListView.AddChild(pw);
                }

                mCharacterInfoListView.ScrollToStart();
            }
        }

        /// <summary>
        /// Rebuilds the unlock-condition rows for selectedIndex, with one row per comma-separated
        /// ID in the entry's UnlockWay text. Monsters and characters use the monster info list;
        /// discoveries use the character info list. An out-of-range index or a null parse result
        /// leaves the rows unchanged.
        /// </summary>
        public void SelectLeftItem(int selectedIndex)
        {
            if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Monster)
            {
                if (TMTools.CheckListBound(mEntryData.labelMonsterKnowledgeList, selectedIndex))
                {
                    MonsterKnowledgeVO monster = mEntryData.labelMonsterKnowledgeList[selectedIndex];
                    int[] unlockWayArray = TMTools.ParseStringToIntArray(monster.UnlockWay, ',');
                    if (unlockWayArray != null)
                    {
                        SetMonsterInfoCount(unlockWayArray.Length);
                    }
                }
            }
            else if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Character)
            {
                if (TMTools.CheckListBound(mEntryData.labelCharacterKnowledgeList, selectedIndex))
                {
                    CharacterKnowledgeVO monster = mEntryData.labelCharacterKnowledgeList[selectedIndex];
                    int[] unlockWayArray = TMTools.ParseStringToIntArray(monster.UnlockWay, ',');
                    if (unlockWayArray != null)
                    {
                        SetMonsterInfoCount(unlockWayArray.Length);
                    }
                }
            }
            else if (mEntryData.handBookKnowledgeType == Module_Knowledge.KnowledgeType.Discovery)
            {
                if (TMTools.CheckListBound(mEntryData.labelDiscoveryKnowledgeList, selectedIndex))
                {
                    DiscoveryKnowledgeVO monster = mEntryData.labelDiscoveryKnowledgeList[selectedIndex];
                    int[] unlockWayArray = TMTools.ParseStringToIntArray(monster.UnlockWay, ',');
                    if (unlockWayArray != null)
                    {
                        SetCharacterInfoCount(unlockWayArray.Length);
                    }
                }
            }
        }

        /// <summary>
        /// 获取新手引导指定控件。
        /// </summary>
        /// <returns>The guide widget.</returns>
        /// <param name="GuideWidgetName">Guide widget name.</param>
        public override Widget GetGuideWidget(string GuideWidgetName)
        {
            // The back view's widgets are searched first, and the base lookup is used when the
            // name is not found there.
            if (mBackView != null && mBackView.PrefabWidget != null)
            {
                Widget widget = mBackView.PrefabWidget.GetWidgetByName(GuideWidgetName);
                if (widget != null)
                {
                    return widget;
                }
            }
            return base.GetGuideWidget(GuideWidgetName);
        }
        /// <summary>
        /// Returns true only when the current map scene's game mode is listed in
        /// mListForNoResponse. OnOpen writes the result to autoCapture, and it is re-applied after
        /// each CaptureNow.
        /// </summary>
        public bool IsAutomaticRefresh()
        {
            MapGameMode modeId = MapGameModeUtil.GetMapSceneUIClass();
            if (mListForNoResponse.Contains((int)modeId))
            {
                return true;
            }
            return false;
        }
    }
}
