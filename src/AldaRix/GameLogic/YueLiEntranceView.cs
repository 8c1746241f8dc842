/*
 * Runs the entrance page of a book-style knowledge screen. The page shows one knowledge label at a
 * time: its title, description, attribute list, three progress bars, "new" tips, red dots and page
 * numbers. OnOpen finds every widget by name, wires the buttons, picks the first label through
 * SetData and then plays an optional opening movie before revealing the content.
 * mEntryData.currentKnowledgeLabelId is the shared cursor: SetData and the page-turn handlers move
 * it, and UpdateView redraws everything from it. Most public methods first call a matching hook on
 * m_ExtendUI and return at once when that hook returns true. SetViewState switches between the
 * entrance content (rootContent) and the catalog (CatalogView).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.SDKManagement;
using AldaRix.Audio;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Widget fields are filled once in OnOpen by name lookup and may stay null if a name is not
    /// found, which is why most small setters below check for null before touching their widget.
    /// </summary>
    public class YueLiEntranceView : UIView
    {
        /// <summary>
        /// Entrance logic module, used here only to send the one-key commit request for the current
        /// label.
        /// </summary>
        public YueLiEntranceModule mEntranceModule;
        /// <summary>
        /// Shared data object; this view writes currentKnowledgeLabelId, catalogLeftPageNumber and
        /// handBookKnowledgeType into it before redrawing, switching state or opening other
        /// windows.
        /// </summary>
        public YueLiEntryData mEntryData;
        public const string UI_PATH_FILENAME = "/Game/UI/YueLi/YueLiEntrance";
        public const int ATTRIBUTE_ITEM_COUNT = 4;
        public const int CATALOG_PAGE_COUNT = 4;
        /// <summary>
        /// Minimum horizontal travel, in Input.mousePosition units, that a released touch must
        /// strictly exceed to count as a page turn in OnEntranceUpdate.
        /// </summary>
        public const int TURN_PAGE_DISTANCE = 200;
        public YueLiBackView mYueLiBackView;
        public TMButton mReturnButton;
        public TMImage mTitleImage;
        public TMTextBlock mNameTextBlock;
        public TMTextBlock mInfoTextBlock;
        public CanvasPanel mMonsterNewTipCanvasPanel;
        public CanvasPanel mCharacterNewTipCanvasPanel;
        public CanvasPanel mDiscoveryNewTipCanvasPanel;
        public TMTextBlock mKongTextBlock;
        public TMTextBlock mMonsterProgressValueTextBlock;
        public ProgressBar mMonsterProgressBar;
        public TMButton mMonsterOneKeyCommitButton;
        public Widget mGuideEffect_Circle;
        public TMTextBlock mJiXianTextBlock;
        public TMButton mMonsterEnterButton;
        public TMImage mMonsterRedDot;
        public TMTextBlock mCharacterProgressValueTextBlock;
        public ProgressBar mCharacterProgressBar;
        public TMButton mCharacterEnterButton;
        public TMImage mCharacterRedDot;
        public TMTextBlock mDiscoveryProgressValueTextBlock;
        public ProgressBar mDiscoveryProgressBar;
        public TMButton mDiscoveryEnterButton;
        public TMTextBlock mLeftPageNumberTextBlock;
        public TMTextBlock mRightPageNumberTextBlock;
        public TMButton mLeftPageButton;
        public TMButton mRightPageButton;
        public CanvasPanel mCatalogRedPointCanvasPanel;
        public CanvasPanel mCommitRedPointCanvasPanel;
        public TMImage mJiangLiRedPointImage;
        private TMGridCanvasPanel mAttributeGrid;
        private ScrollBox mScrollBox;
        /// <summary>
        /// Quality preset indices read from config; the full opening movie plays only when the
        /// device's current preset is one of them.
        /// </summary>
        private int[] mQualityArray = null;
        /// <summary>
        /// Computed once in OnOpen; false when the config array is null or empty or does not
        /// contain the current preset, in which case the book texture is shown without a movie.
        /// </summary>
        private bool mShowOpenAnimation = false;
        private int mCurrentQuality = 0;
        /// <summary>
        /// Minimum role level for showing the one-key commit button; it stays -1 until OnOpen reads
        /// config, which replaces any value of 0 or below with 201.
        /// </summary>
        private int m_ShowCommit = -1;
        public YueLiCommonView mCommonView;

        /// <summary>
        /// Rebuilt from scratch on every UpdateView, so index i always matches entry i of the
        /// attribute data list computed there.
        /// </summary>
        public List<YueLiAttributeValueView> mYueLiAttributeValueViewArray = new List<YueLiAttributeValueView>();
        /// <summary>
        /// Catalog tab strip; its per-tab red dots are driven by RedDotJiangLiHandler (reward and
        /// letter tabs) and by the end of UpdateView (field guide tab).
        /// </summary>
        public CatalogItemTabUIView mCatalogItemTabUIView = new CatalogItemTabUIView();

        /// <summary>
        /// Extension hooks: every hook that returns true replaces the rest of the calling method,
        /// so a change to default behaviour has no effect while the hook claims the call.
        /// </summary>
        private YueLiEntranceUIViewExtend m_ExtendUI = null;

        /// <summary>
        /// Entrance content root; it is kept hidden while an opening movie plays and whenever the
        /// catalog state is active.
        /// </summary>
        public Widget rootContent;
        private CanvasPanel mAttributePanel;
        public CanvasPanel CatalogRoot;
        public YueLiCatalogView CatalogView;
        private PrefabWidget mAttributeEffect;
        public PrefabWidget mCatalogItem_Prefab;

        public TMImage mTMImage_BookBeiTai;
        public TMImage mTMImage_Book;
        /// <summary>
        /// Swipe tracking: set when a new touch begins and cleared on release, with mStartPosition
        /// holding the pointer position at touch start.
        /// </summary>
        public bool mStartTouch;
        public Vector3 mStartPosition;
        /// <summary>
        /// Name of the most recent movie passed through the ShiLiMovie event; only written in
        /// PlayShiLiMovie.
        /// </summary>
        public string CurMovie = "";
        /// <summary>
        /// Setup runs in a fixed order: modules and data first, then the window, config, widget
        /// wiring, the initial label and red-dot registration, then the opening animation, and last
        /// the world-rendering switch that OnClose undoes.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            // Both modules are opened before the window loads so mEntryData is ready for the
            // SetData call made later in this method.
            mEntranceModule = ModuleManager.Instance.OpenUILogic<YueLiEntranceModule>();
			m_ExtendUI = new YueLiEntranceUIViewExtend();

            YueLiEntryModule yueLiEntry = ModuleManager.Instance.OpenUILogic<YueLiEntryModule>();
            mEntryData = yueLiEntry.GetData();
            mEntryData.CheckKnowledgeLabelUpgradeRedPoint();

            // Everything inside the null check below depends on the loaded window; the animation
            // block after it still reads the book image fields.
            mMainWindow = LoadUI(GetUIPath(), true);

            // Example: a config value of 0 or a negative value becomes 201, so the commit button
            // then appears only for role level 201 and above.
            this.m_ShowCommit = UnifiedConfig.SpecialPara.GetIntData("KnowledgeOneKeyLevel");
            if (this.m_ShowCommit <= 0)
                this.m_ShowCommit = 201;
            // 转场动画播放
            mQualityArray = UnifiedConfig.SpecialPara.GetIntArrData("KnowledgeVideoQuality");
            // The loop stops at the first matching preset; for example, a config array {2,3} with
            // a current preset of 3 sets mShowOpenAnimation to true.
            mCurrentQuality = QualityManager.GetPresetIndex();
            if (!UtilityFunctions.IsNullOrEmpty(mQualityArray))
            {
                for (int i = 0; i < mQualityArray.Length; ++i)
                {
                    if (mQualityArray[i] == mCurrentQuality)
                    {
                        mShowOpenAnimation = true;
                        break;
                    }
                }
            }

            if (mMainWindow != null)
            {
                // When the extension handles the open, the whole method returns here, which also
                // skips the opening animation, the ShiLiMovie registration and the world-rendering
                // switch below.
                if (this.m_ExtendUI.UIOpen(this.mMainWindow)) return;
                mCatalogItem_Prefab = mMainWindow.GetWidgetByName("YueLi_YeQian") as PrefabWidget;
                mCatalogItemTabUIView.InitCatalogUI(mCatalogItem_Prefab, CatalogItemTabUIView.ECatalogType.EFieldGuide);

                // rootContent must be fetched before the SetViewState call below, because the
                // Entrance case of SetViewState makes it visible.
                rootContent = mMainWindow.GetWidgetByName("SafeAreaCanvasPanel_127");

                // The catalog view is created only once and starts hidden; SetViewState(Entrance)
                // right after it needs both CatalogView and rootContent to be assigned.
                if (this.CatalogView == null)
                {
                    var mWidget_Catalog = mMainWindow.GetWidgetByName("YueLi_Catalog") as PrefabWidget;
                    this.CatalogView = new YueLiCatalogView(mWidget_Catalog, this);
                    this.m_ExtendUI.InitYueLiCatalogView(this.CatalogView);
                    this.CatalogView.SetVisibility(false, false);
                }this.SetViewState(YueLiViewState.Entrance);

                if (rootContent != null)
                {
                    // Hidden again straight after SetViewState showed it, so the entrance content
                    // stays invisible until the opening animation or the no-parameter branch
                    // reveals it.
                    rootContent.SetVisibility(false, false, false);
                }

                CatalogRoot = mMainWindow.GetWidgetByName("CanvasPanel_1") as CanvasPanel;


                PrefabWidget yueLiBackPrefabWidget = mMainWindow.GetWidgetByName("YueLi_Bg") as PrefabWidget;
                mYueLiBackView = new YueLiBackView(yueLiBackPrefabWidget);
                // The back view's close event closes this whole window, and with it the common
                // view and the movie, through OnClose.
                mYueLiBackView.OnCloseEvent = (YueLiBackView YueLiBackView) =>
                {
                    CloseWindow();
                };
                mYueLiBackView.ShowCloseButtonState();

                mAttributeGrid = mMainWindow.GetWidgetByName("AttValuePanel") as TMGridCanvasPanel;
                // Cleared at load so that attribute rows come only from UpdateView.
                mAttributeGrid.ClearChildren();
                mScrollBox = mMainWindow.GetWidgetByName("ScrollBox_104") as ScrollBox;

                mReturnButton = mMainWindow.GetWidgetByName("TMButton_Return") as TMButton;
                if (mReturnButton != null)
                {
                    // Returning to the catalog always starts at left page 1; the ShiLiMovie event
                    // it fires is handled by PlayShiLiMovie, which is registered later in OnOpen.
                    mReturnButton.OnClick = () =>
                    {
                        mEntryData.catalogLeftPageNumber = 1;
                        SetViewState(YueLiViewState.Catalog);
                        UIEventCenter.Instance.Execute(EventType.ShiLiMovie, "YL_PageTure1" , 0.15f , 0.9f);
                        
                    };
                }

                mTitleImage = mMainWindow.GetWidgetByName("TMImage_Di") as TMImage;
                mNameTextBlock = mMainWindow.GetWidgetByName("_TMText_Name") as TMTextBlock;
                mInfoTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_Info") as TMTextBlock;
                mMonsterNewTipCanvasPanel = mMainWindow.GetWidgetByName("TipsNew_Monster") as CanvasPanel;

                mAttributePanel = mMainWindow.GetWidgetByName("AttributePanel") as CanvasPanel;
                // In the preview scene the attribute panel starts hidden, and several other
                // widgets below are forced hidden as well.
                if (YueLiEntranceModule.IsPreviewScene) {
                    mAttributePanel.SetVisibility(false, false, false);
                }
                mKongTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_Kong") as TMTextBlock;
                mMonsterProgressValueTextBlock = mMainWindow.GetWidgetByName("_MonsterValue") as TMTextBlock;
                mMonsterProgressBar = mMainWindow.GetWidgetByName("ProgressBar_Monster") as ProgressBar;
                mAttributeEffect = mMainWindow.GetWidgetByName("ZhuiJiaEffect1") as PrefabWidget;
                // The commit effect stays hidden until the first one-key commit click.
                mAttributeEffect.SetVisibility(false, false, false);


                mGuideEffect_Circle = mMainWindow.GetWidgetByName("GuideEffect_Circle"); ;
                 if (YueLiEntranceModule.IsPreviewScene)
                      {
                    if (mGuideEffect_Circle != null)
                    {
                        mGuideEffect_Circle.SetVisibility(false, false, false);
                    }
                }

                mMonsterOneKeyCommitButton = mMainWindow.GetWidgetByName("TMButton_Monster") as TMButton;
                if (mMonsterOneKeyCommitButton != null)
                {
                    // Stopping the animation before playing it makes repeated clicks replay it
                    // from the start; the request and the tips window both use the label that is
                    // current at click time.
                    mMonsterOneKeyCommitButton.OnClick = () =>
                    {
                        if (mAttributeEffect != null)
                        {
                            mAttributeEffect.PrefabStopUMGAnimationByName("ZhuiJiaAnim_Huang");
                            mAttributeEffect.SetVisibility(true, false, false);
                            mAttributeEffect.PlayUMGAnimationByName("ZhuiJiaAnim_Huang");
                        }

                        // 请求全部提交
                        mEntranceModule.RequestOnKeyCommitMonsterKnowledge(mEntryData.currentKnowledgeLabelId);
                        // 打开提示面板
                        UIViewManager.Instance.OpenWindow(UIViewID.YueLiTuJianTips, (UIViewID)ViewID, true, mEntryData.currentKnowledgeLabelId);
                    };
                    // Initial visibility by role level only; UpdateView later overrides it based
                    // on the capture progress.
                    mMonsterOneKeyCommitButton.SetVisibility(Global.Data.roleData.Level >= this.m_ShowCommit);
                }

                mMonsterRedDot = mMainWindow.GetWidgetByName("TMImage_CommitRedPoint2") as TMImage;

                mMonsterEnterButton = mMainWindow.GetWidgetByName("TMButton_MonsterEnter") as TMButton;
                if (mMonsterEnterButton != null)
                {
                    // Each enter button stores which knowledge type the handbook window should
                    // show and then opens that window; the three handlers differ only in the type
                    // they store.
                    mMonsterEnterButton.OnClick = () =>
                    {
                        mEntryData.handBookKnowledgeType = Module_Knowledge.KnowledgeType.Monster;
                        UIViewManager.Instance.OpenWindow(UIViewID.YueLiHandBook, true);
                    };
                }

                mJiXianTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_JiXian") as TMTextBlock;// 记录文字节点

                mCharacterNewTipCanvasPanel = mMainWindow.GetWidgetByName("TipsNew_Character") as CanvasPanel;
                mCharacterProgressValueTextBlock = mMainWindow.GetWidgetByName("_RoleValue") as TMTextBlock;
                mCharacterProgressBar = mMainWindow.GetWidgetByName("ProgressBar_Character") as ProgressBar;
                mCharacterEnterButton = mMainWindow.GetWidgetByName("TMButton_CharacterEnter") as TMButton;
                mCharacterRedDot = mMainWindow.GetWidgetByName("TMImage_CommitRedPoint1") as TMImage;

                TMImage mTMImage_1658 = mMainWindow.GetWidgetByName("TMImage_1658") as TMImage;// 角色框
                TMImage mTMImage_1661 = mMainWindow.GetWidgetByName("TMImage_1661") as TMImage;// 发现框
                TMImage mTMImage_ProgressBarBG = mMainWindow.GetWidgetByName("ProgressBar_BG") as TMImage;// 怪物书页背景

                if (mCharacterEnterButton != null)
                {
                    mCharacterEnterButton.OnClick = () =>
                    {
                        mEntryData.handBookKnowledgeType = Module_Knowledge.KnowledgeType.Character;
                        UIViewManager.Instance.OpenWindow(UIViewID.YueLiHandBook, true);
                    };
                }

                mDiscoveryNewTipCanvasPanel = mMainWindow.GetWidgetByName("TipsNew_Discovery") as CanvasPanel;
                mDiscoveryProgressValueTextBlock = mMainWindow.GetWidgetByName("_ExploreValue") as TMTextBlock;
                mDiscoveryProgressBar = mMainWindow.GetWidgetByName("ProgressBar_Discovery") as ProgressBar;
                mDiscoveryEnterButton = mMainWindow.GetWidgetByName("TMButton_DiscoveryEnter") as TMButton;
                if (mDiscoveryEnterButton != null)
                {
                    mDiscoveryEnterButton.OnClick = () =>
                    {
                        mEntryData.handBookKnowledgeType = Module_Knowledge.KnowledgeType.Discovery;
                        UIViewManager.Instance.OpenWindow(UIViewID.YueLiHandBook, true);
                    };
                }

                mLeftPageNumberTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_LeftPageNumber") as TMTextBlock;// 左页码文本
                mRightPageNumberTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_RightPageNumber") as TMTextBlock;// 右页码文本
                mLeftPageButton = mMainWindow.GetWidgetByName("TMButton_Left") as TMButton;
                if (mLeftPageButton != null)
                {
                    // The same handlers are also called by the swipe detection in
                    // OnEntranceUpdate.
                    mLeftPageButton.OnClick = OnClickLeftPageButton;
                }
                mRightPageButton = mMainWindow.GetWidgetByName("TMButton_Right") as TMButton;
                if (mRightPageButton != null)
                {
                    mRightPageButton.OnClick = OnClickRightPageButton;
                }

                mCatalogRedPointCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_CatalogRedPoint") as CanvasPanel;
                // Starts hidden; UpdateView sets the real state once a label is loaded.
                SetCatalogRedPointActive(false);
                mCommitRedPointCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_CommitRedPoint") as CanvasPanel;
                if (YueLiEntranceModule.IsPreviewScene) {
                    if (mCommitRedPointCanvasPanel != null)
                    {
                        mCommitRedPointCanvasPanel.SetVisibility(false, false, false);
                    }
                }

                mJiangLiRedPointImage = mMainWindow.GetWidgetByName("TMImage_JiangLiRedPoint") as TMImage;

                if (!YueLiEntranceModule.IsPreviewScene) {
                    // The common view is delivered through a callback, so mCommonView can still be
                    // null for a while; OnMonsterItemChanged and OnClose both check it before use.
                    UIViewManager.Instance.SafeOpenWindow(UIViewID.YueLiCommon, (view) =>
                    {
                        mCommonView = view as YueLiCommonView;
                    }, true);
                }

                // Set to false for as long as the page is open; OnClose sets it back to true.
                GameCore.CameraManager.Instance.GestureDetector.AvoidJoyMode = false;

                RegisterUIEvent(EventType.YueLiMonsterItemChanged, OnMonsterItemChanged);


                mTMImage_BookBeiTai = mMainWindow.GetWidgetByName("TMImage_BookBeiTai") as TMImage;
                mTMImage_Book = mMainWindow.GetWidgetByName("TMImage_Book") as TMImage;
                // An open parameter with a real label id (not -1) selects that label; otherwise
                // the data object suggests one, and SetData runs only if that id has a label
                // config row, so the page can stay empty.
                if (parameters != null && parameters.Length > 0 && parameters[0] is EntranceViewOpenParam && (parameters[0] as EntranceViewOpenParam).KnowledgeLabelId != -1)
                {
                    var openParam = (parameters[0] as EntranceViewOpenParam);
                    if (openParam != null)
                    {
                        if (YueLiEntranceModule.IsPreviewScene)
                        {
                            // 编辑器预览环境没有打开怪物详情界面情况，仅仅打开图鉴界面，打开什么界面就用默认的
                            var knowledgeLabelId = openParam.KnowledgeLabelId;
                            SetData(knowledgeLabelId);
                        }
                        else
                        {
                            if (openParam.KnowledgeLabelId != -1)
                            {
                                //打开知识库界面，设置数据   打开的那个界面就用那个id
                                var knowledgeLabelId = openParam.KnowledgeLabelId;
                                SetData(knowledgeLabelId);
                            }
                        }
                    }
                }
                else
                {
                    // 打开图鉴知识库界面，设置数据
                    int knowledgeLabelId = mEntryData.GetSuitableKnowledgeLabelId();
                    // 以标签为key 对应的 要显示信息
                    KnowledgeLabelVO knowledgeLabelvo=ConfigVO<KnowledgeLabelVO>.Instance.GetData(knowledgeLabelId);
                    if(knowledgeLabelvo!=null)
                    {
                        SetData(knowledgeLabelvo.ID);
                    }
                }

                var JiangLiModule = ModuleManager.Instance.OpenUILogic<JiangLiModule>();
                var JiangLiData = JiangLiModule.GetData();

                // Both the reward and the letter red-dot ids go to the same handler, which tells
                // them apart by the type argument.
                RegRedDotEvent(RedDotId.YueLiJiangLi, RedDotJiangLiHandler, true);
                RegRedDotEvent(RedDotId.YueLiLetter, RedDotJiangLiHandler, true);
                // Checked after the handlers are registered, so the first red-dot state can reach
                // the tab strip.
                JiangLiData.CheckKnowledgeJiangLiRedPoint(); 

                AddToViewport();

                TMAudioManager.PlayCue2D("UI_Book");


                // The preview scene collapses the shared "Common" widget because the common window
                // is never opened there.
                if (YueLiEntranceModule.IsPreviewScene) {
                    PELLAREX.Widget commonView = mMainWindow.GetWidgetByName("Common");
                    commonView.Visibility = UIVisibility.Collapsed;
                }
            }
            // When IsShowCatalog is true, neither branch below reveals rootContent, so it stays
            // hidden from the earlier step.
            bool isShowCatalog = false;
            if (parameters != null && parameters.Length > 0 && parameters[0] is EntranceViewOpenParam)
            {
                var param = parameters[0] as EntranceViewOpenParam;
                isShowCatalog = param.IsShowCatalog;
                // AnimationIndex picks the movie and how long to wait before the content appears:
                // 1 waits 0.8 s, 2 waits 1.0 s, 3 waits 2 s or none; any other index skips the
                // movie and waits 0 s.
                if (!param.IsShowCatalog)
                {
                    float delayTime = 0;
                    if (param.AnimationIndex == 1)
                    {
                        // The book image stays hidden until the movie reports success, and only
                        // then is the movie texture bound and shown; on failure it stays hidden
                        // until the delayed step below.
                        mTMImage_Book.SetVisibility(false, false, false);
                        MSDKHub.Instance.DisableBugly();
                        TMMoviePlayer.Play("/Game/StreamingAssets/CriMovies/ShiMovie/YL_PageTure.YL_PageTure", delegate(bool success)
                        {
                            if (success)
                            {
                                mTMImage_Book.BindMovieTextrue();
                                mTMImage_Book.SetVisibility(true, false, false);
                            }
                        }, false);

                        delayTime = 0.8f;
                    }
                    else if (param.AnimationIndex == 2)
                    {
                        mTMImage_Book.SetVisibility(false, false, false);
                        MSDKHub.Instance.DisableBugly();
                        TMMoviePlayer.Play("/Game/StreamingAssets/CriMovies/ShiMovie/YL_OpenUI2.YL_OpenUI2", delegate(bool success)
                        {
                            if (success)
                            {
                                mTMImage_Book.BindMovieTextrue();
                                mTMImage_Book.SetVisibility(true, false, false);
                            }
                        }, false);

                        delayTime = 1.0f;
                    }
                    else if (param.AnimationIndex == 3)
                    {
                        mTMImage_Book.SetVisibility(false, false, false);
                        
                        // Without the quality match the movie is skipped and the texture is bound
                        // directly, so the book appears at once and the content follows with no
                        // delay.
                        if (mShowOpenAnimation)
                        {
                            MSDKHub.Instance.DisableBugly();
                            TMMoviePlayer.Play("/Game/StreamingAssets/CriMovies/ShiMovie/YL_OpenUI.YL_OpenUI", delegate (bool success) {
                                if (success)
                                {
                                    mTMImage_Book.BindMovieTextrue();
                                    mTMImage_Book.SetVisibility(true, false, false);
                                }
                            }, false);
                            
                            delayTime = 2f;
                        }
                        else
                        {
                            mTMImage_Book.BindMovieTextrue();
                            mTMImage_Book.SetVisibility(true, false, false);
                            delayTime = 0f;
                        }
                    }

                    // After the delay the movie image gives way to the static book back image, and
                    // the entrance content appears with its enter animation.
                    UIHelper.DelayInvoke(delayTime, (_, __) =>
                    {
                        mTMImage_Book.SetVisibility(false, false, false);
                        mTMImage_BookBeiTai.SetVisibility(true, false, false);
                        if (rootContent != null)
                        {
                            rootContent.SetVisibility(true, false, false);
                            mMainWindow.PlayUMGAnimationByName("EnterAnimation");
                        }
                    });
                    
                }
            }
            else
            {
                // With no open parameter there is no movie, so the content and enter animation are
                // shown at once.
                if (rootContent != null)
                {
                    rootContent.SetVisibility(true, false, false);
                    mMainWindow.PlayUMGAnimationByName("EnterAnimation");
                }
            }

            // Registered after the book widgets are assigned, because PlayShiLiMovie writes to
            // them.
            RegisterUIEvent(EventType.ShiLiMovie, PlayShiLiMovie);

            // In the preview scene an IsShowCatalog open shows the catalog from page 1, and the
            // commit button is always hidden.
            if (YueLiEntranceModule.IsPreviewScene) {
                if (isShowCatalog) {
                    mEntryData.catalogLeftPageNumber = 1;
                    if (CatalogView != null) {
                        CatalogView.OnShow();
                    }
                }
                if (mMonsterOneKeyCommitButton != null) {
                    mMonsterOneKeyCommitButton.SetVisibility(false, false, true);
                }
            }
            // World rendering is off while the page is open; OnClose turns it back on.
            Application.SetEnableWorldRendering(false);
        }


        public override string GetUIPath()
        {
            return UI_PATH_FILENAME;
        }
        /// <summary>
        /// Read by GetGuideWidget and PlayShiLiMovie to decide which half of the book is live.
        /// </summary>
        public YueLiViewState CurViewState;
        /// <summary>
        /// Any state other than Entrance or Catalog is only recorded. Both handled cases need
        /// CatalogView and rootContent to be assigned, so this must not run before OnOpen has set
        /// them.
        /// </summary>
        public void SetViewState(YueLiViewState viewState)
        {
			if (this.m_ExtendUI.SetViewState(viewState)) return;
            CurViewState = viewState;
            switch (viewState)
            {
                case YueLiViewState.Entrance:
                    CatalogView.SetVisibility(false, false);
                    rootContent.SetVisibility(true,false,false);
                    
                    break;
                case YueLiViewState.Catalog:
                    rootContent.SetVisibility(false, false, false);
                    CatalogView.SetVisibility(true, false);
                    break;
            }
        }

        /// <summary>
        /// Asks the catalog view to refresh and show itself; does nothing when it has not been
        /// created.
        /// </summary>
        public void ShowYueLiCatalogView()
        {
			if (this.m_ExtendUI.ShowYueLiCatalogView()) return;
            
            if (CatalogView != null)
            {
                CatalogView.OnShow();
            }
        }
		/// <summary>
		/// 播放GIF  打开界面时候
		/// </summary>
		public void ShowStarAnimation()
		{
			// Works like AnimationIndex 3 in OnOpen but ends in the catalog state instead of the
			// entrance content: the movie (if the quality preset allows it) plays, then after the
			// delay the catalog is shown.
			if (this.m_ExtendUI.ShowStarAnimation()) return;
			mTMImage_Book.SetVisibility(false, false, false);
            
			float delayTime = 0;
			if (mShowOpenAnimation)
			{
				MSDKHub.Instance.DisableBugly();

				TMMoviePlayer.Play("/Game/StreamingAssets/CriMovies/ShiMovie/YL_OpenUI.YL_OpenUI", delegate (bool success) {
					if (success)
					{
						mTMImage_Book.BindMovieTextrue();
						mTMImage_Book.SetVisibility(true, false, false);
					}
				}, false);
				// 计算
				delayTime = 2f;
			}
			else
			{
				mTMImage_Book.BindMovieTextrue();
				mTMImage_Book.SetVisibility(true, false, false);
				delayTime = 0f;
			}
            
			UIHelper.DelayInvoke(delayTime, (_, __) =>
			{
				// 延迟调用
				// 这里判断下不管开灭，这个界面都在，而且应该不会变更吧，不过还是判断一下
				YueLiEntranceView yueLiEntranceView = UIViewManager.Instance.GetView(UIViewID.YueLiEntrance) as YueLiEntranceView;
				if (yueLiEntranceView != null) {
					mTMImage_Book.SetVisibility(false, false, false);
					mTMImage_BookBeiTai.SetVisibility(true, false, false);
					SetViewState(YueLiViewState.Catalog);
					ShowYueLiCatalogView();
				}
			});
		}
		/// <summary>
		/// 红点通知
		/// </summary>
		/// <param name="type"></param>
		/// <param name="redDotItem"></param>
		public void RedDotJiangLiHandler(int type, RedDotItem redDotItem)
        {
			// Maps each red-dot id to a catalog tab: YueLiJiangLi to the reward tab and
			// YueLiLetter to the letter tab; any other type is ignored.
			if (this.m_ExtendUI.RedDotJiangLiHandler(type, redDotItem)) return;
            if (type == (int)RedDotId.YueLiJiangLi)
            {
                if (mCatalogItemTabUIView != null)
                    mCatalogItemTabUIView.SetTabRedDotVisibility(CatalogItemTabUIView.ECatalogType.EReward, redDotItem.IsActive);

            }
            else if (type == (int)RedDotId.YueLiLetter)
            {
                if (mCatalogItemTabUIView != null)
                    mCatalogItemTabUIView.SetTabRedDotVisibility(CatalogItemTabUIView.ECatalogType.ELetter, redDotItem.IsActive);
            }

        }

        /// <summary>
        /// Undoes what OnOpen changed: gesture mode, the separately opened common window, the movie
        /// and world rendering.
        /// </summary>
        protected override void OnClose()
        {
            GameCore.CameraManager.Instance.GestureDetector.AvoidJoyMode = true;
            if (mCommonView != null)
            {
                mCommonView.CloseWindow();
                mCommonView = null;
            }
            TMMoviePlayer.StopMovie();
            Application.SetEnableWorldRendering(true);
        }

        //滑动翻页检测
        public void OnEntranceUpdate()
        {
			if (this.m_ExtendUI.OnEntranceUpdate()) return;
            var cameraManager = GameCore.CameraManager.Instance;
            var gestureDetector = cameraManager.GestureDetector;
            if (gestureDetector.IsNewTouchBegin)
            {
                mStartTouch = true;
                mStartPosition = Input.mousePosition;
            }

            if (mStartTouch && !gestureDetector.IsTouching)
            {
                mStartTouch = false;
                Vector3 newPos = Input.mousePosition;
                float distance = newPos.x - mStartPosition.x;

                if (Mathf.Abs(distance) > TURN_PAGE_DISTANCE)
                {
                    if (distance > 0)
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
        protected override void OnVisible()
        {
            base.OnVisible();

            // The game camera is inactive while this page is visible and is turned back on when it
            // becomes invisible.
            GameCore.CameraManager.Instance.SetActive(false);
        }

        protected override void OnInvisible()
        {
            base.OnInvisible();

            GameCore.CameraManager.Instance.SetActive(true);
        }
        /// <summary>
        /// 按钮上一页点击
        /// </summary>
        public void OnClickLeftPageButton()
        {
			if (this.m_ExtendUI.OnClickLeftPageButton()) return;
            // When there is no previous label, the view falls back to the catalog opened at left
            // page 3. The page-turn event fires in both cases.
            KnowledgeLabelVO knowledgeLabelvo = mEntryData.GetPreviousKnowledgeLabel(mEntryData.currentKnowledgeLabelId);
            if (knowledgeLabelvo != null)
            {
                SetData(knowledgeLabelvo.ID);
            }
            else
            {
                mEntryData.catalogLeftPageNumber = 3;
                SetViewState(YueLiViewState.Catalog);
            }
            UIEventCenter.Instance.Execute(EventType.ShiLiMovie, "YL_PageTureFan2" , 0.15f , 0.7f);

        }
        /// <summary>
        /// 按钮下一页点击
        /// </summary>
        public void OnClickRightPageButton()
        {
			if (this.m_ExtendUI.OnClickRightPageButton()) return;
            // At the last label the page stays where it is and only a text tip is shown; the
            // page-turn event fires only when the label actually changes.
            KnowledgeLabelVO knowledgeLabel = mEntryData.GetNextKnowledgeLabel(mEntryData.currentKnowledgeLabelId);
            if (knowledgeLabel != null)
            {
                SetData(knowledgeLabel.ID);
                UIEventCenter.Instance.Execute(EventType.ShiLiMovie, "YL_PageTure2", 0.15f, 0.7f);
                
            }
            else
            {
                Super.ShowTextTipMessage(Global.GetLang("Knowledge11"));
            }
        }
        /// <summary>
        /// 图鉴物品刷新
        /// </summary>
        /// <param name="eventObject"></param>
        public void OnMonsterItemChanged(EventObject eventObject)
        {
			// Redraws this page and, if it is already open, the common view whenever the monster
			// item event arrives.
			if (this.m_ExtendUI.OnMonsterItemChanged()) return;
            UpdateView();

            if (mCommonView != null)
            {
                mCommonView.UpdateView();
            }
        }
        /// <summary>
        /// 根据知识数据设置界面
        /// </summary>
        /// <param name="knowledgeLabelId"></param>
        public void SetData(int knowledgeLabelId)
        {
			if (this.m_ExtendUI.SetData(knowledgeLabelId)) return;
            // The id is stored before the label's knowledge list is collected, so both the
            // collection and the following UpdateView work on the new label.
            mEntryData.currentKnowledgeLabelId = knowledgeLabelId;
            mEntryData.CollectLabelKnowledgeList();
            UpdateView();
        }
        /// <summary>
        /// 根据知识数据更新界面
        /// </summary>
        public void UpdateView()
        {
			// Redraws everything for the current label in sections: title and text, attributes,
			// the three progress bars, "new" tips, page numbers, then red points. The commit
			// button's visibility is set in the progress section before SetCommitRedPointActive
			// reads it in the red-point section, so that order must be kept.
			if (this.m_ExtendUI.UpdateView()) return;

            // 标题图与名称
            var knowledgeLabelVO = ConfigVO<KnowledgeLabelVO>.Instance.GetData(mEntryData.currentKnowledgeLabelId);
            if (knowledgeLabelVO != null)
            {
                SetTitleImage(knowledgeLabelVO.Picture);

                // The name comes from the map config linked by the label's MapID; when that row is
                // missing the previous name text stays on screen.
                var mapSettingVO = FlatBufferVO<SettingMapVO>.Instance.GetData(knowledgeLabelVO.MapID);
                if (mapSettingVO != null)
                {
                    SetNameText(mapSettingVO.GetName_Language());
                }

                SetInfoText(knowledgeLabelVO.GetInfo_Language());
            }

            mAttributeGrid.ClearChildren();
            mYueLiAttributeValueViewArray.Clear();
            // One attribute row widget is loaded per data entry. Integer values are shown as they
            // are, and other values are scaled to a percentage, so a value of 0.15 is shown as
            // "15%".
            List<YueLiAttributeData> attributeDatas = mEntryData.CalculateLabelMonsterAttributeData(mEntryData.currentKnowledgeLabelId);
            if (!UtilityFunctions.IsNullOrEmpty(attributeDatas))
            {
                for (int i = 0; i < attributeDatas.Count; ++i)
                {
                    var mWidget_AttValue = PrefabWidget.LoadUI("/Game/UI/YueLi/YueLi_AttValue_Item1.YueLi_AttValue_Item1", false);
                    mYueLiAttributeValueViewArray.Add(new YueLiAttributeValueView(mWidget_AttValue));
                    mAttributeGrid.AddChild(mWidget_AttValue);
                    if (TMTools.CheckListBound(attributeDatas, i))
                    {
                        SetAttributeName(i, attributeDatas[i].name);
                        if (attributeDatas[i].isInt)
                        {
                            SetAttributeValue(i, attributeDatas[i].value.ToString());
                        }
                        else
                        {
                            SetAttributeValue(i, string.Format("{0}%", (float)attributeDatas[i].value * 100));
                        }
                    }
                    else
                    {
                        SetAttributeName(i, string.Empty);
                        SetAttributeValue(i, string.Empty);
                    }
                }
                mAttributeGrid.Reposition();
            }
            mScrollBox.ScrollToStart();
            // The panel's visibility comes from a separate data check, not from the number of rows
            // built above; the empty-hint text below is driven by the row count instead.
            mAttributePanel.SetVisibility(mEntryData.JudgeWhetherHasAttribute(mEntryData.currentKnowledgeLabelId));
            
            if (attributeDatas.Count > 0)
            {
                SetMonsterKongTextBlockActive(false);
            }
            else
            {
                SetMonsterKongTextBlockActive(true);
            }

            // 捕获进度
            int minMonsterLevel = mEntryData.CalculateLabelMonsterLevel(mEntryData.currentKnowledgeLabelId);
            int maxMonsterLevel = mEntryData.CalculateMonsterTotalLevel(mEntryData.currentKnowledgeLabelId);
            if (maxMonsterLevel != 0)
            {
                if (minMonsterLevel == maxMonsterLevel)
                {
                    SetMonsterProgressValueText(Global.GetLang("Knowledge12"));
                    SetMonsterProgress(1f);
                    SetOneKeyCommitButtonActive(false);
                    //隐藏满级后的祝贺冲击文本
                    SetJiXianTextBlockActive(false);
                }
                else
                {
                    float percent = minMonsterLevel / (float)maxMonsterLevel;
                    SetMonsterProgressValueText(minMonsterLevel, maxMonsterLevel);
                    SetMonsterProgress(percent);
                    SetOneKeyCommitButtonActive(Global.Data.roleData.Level >= this.m_ShowCommit);

                    //隐藏满级后的祝贺冲击文本
                    SetJiXianTextBlockActive(false);
                }
            }
            else
            {
                SetMonsterProgressValueText(0, maxMonsterLevel);
                SetMonsterProgress(0);
                SetJiXianTextBlockActive(false);
            }

            // 角色进度
            int unlockedCharacterKnowledge = mEntryData.CalculateUnlockecCharacterKnowledge(mEntryData.currentKnowledgeLabelId);
            int totalCharacterNumber = mEntryData.GetTotalCharacterEntryCount(mEntryData.currentKnowledgeLabelId);
            if (totalCharacterNumber != 0)
            {
                float percent = unlockedCharacterKnowledge / (float)totalCharacterNumber;
                SetCharacterProgressValueText(unlockedCharacterKnowledge, totalCharacterNumber);
                SetCharacterProgress(percent);
            }
            else
            {
                SetCharacterProgressValueText(0, totalCharacterNumber);
                SetCharacterProgress(0);
            }

            // 发现进度
            int unlockedDiscoveryKnowledge = mEntryData.CalculateUnlockedDiscoveryKnowledge(mEntryData.currentKnowledgeLabelId);
            int totalDiscoveryNumber = mEntryData.GetTotalDiscoveryEntryCount(mEntryData.currentKnowledgeLabelId);
            if (totalDiscoveryNumber != 0)
            {
                float percent = unlockedDiscoveryKnowledge / (float)totalDiscoveryNumber;
                SetDiscoveryProgressValueText(unlockedDiscoveryKnowledge, totalDiscoveryNumber);
                SetDiscoveryProgress(percent);
            }
            else
            {
                SetDiscoveryProgressValueText(0, totalDiscoveryNumber);
                SetDiscoveryProgress(0);
            }

            // 新知识板块
            mEntryData.CheckNewKnowledge(mEntryData.currentKnowledgeLabelId);
            SetMonsterNewTipActive(mEntryData.hasNewMonsterEntry);
            SetCharacterNewTipActive(mEntryData.hasNewCharacterEntry);
            SetDiscoveryNewTipActive(mEntryData.hasNewDiscoveryEntry);

            // 当前手册序号
            var mBookNumber = mEntryData.CalculateHandBookNumber(mEntryData.currentKnowledgeLabelId);
            var mNewBookNumber = mBookNumber + 1;

            // 总手册页码
            var mKonwLabelCount = mEntryData.unlockedKnowledgeLabelList.Count;
            var mTotalNumber = mKonwLabelCount * 2; // 总手册页码=图鉴标签数量 * 2

            // 页码板块（+4）为目录页占4个格
            SetLeftPageNumber(mBookNumber, 4 + mTotalNumber);
            SetRightPageNumber(mNewBookNumber, 4 + mTotalNumber);

            mEntryData.CheckKnowledgeLabelUpgradeRedPoint();
            //红点板块
            if (mEntryData.ContainOtherUpgradeKnowledgeLabel(this.mEntryData.currentKnowledgeLabelId))
            {
                SetCatalogRedPointActive(true);
            }
            else
            {
                SetCatalogRedPointActive(false);
            }

            mMonsterRedDot.SetVisibility(mEntryData.CanKnowledgeLabelMonsterUpgrade(mEntryData.currentKnowledgeLabelId));
            mCharacterRedDot.SetVisibility(mEntryData.CanKnowledgeLabelCharacterUpgrade(mEntryData.currentKnowledgeLabelId));

            // This also sets whether the commit button is enabled, so the button can only be
            // pressed while the current label is in the upgrade list.
            SetCommitRedPointActive(mEntryData.upgradeKnowledgeLabelList.Contains(mEntryData.currentKnowledgeLabelId));


            //获取所有可以通关的地图ID
            List<int> levels = mEntryData.CheckKnowledgeLabelUpgradeRedPoint();
            if (levels.Count > 0 && SystemOpen.IsGongNengOpend(SystemOpenID.YueLi, false))
            {
                if (mCatalogItemTabUIView != null)
                    mCatalogItemTabUIView.SetTabRedDotVisibility(CatalogItemTabUIView.ECatalogType.EFieldGuide, true);
            }
            else
            {
                if (mCatalogItemTabUIView != null)
                    mCatalogItemTabUIView.SetTabRedDotVisibility(CatalogItemTabUIView.ECatalogType.EFieldGuide, false);
            }
        }
        public void SetTitleImage(string pathFilename)
        {
            if (mTitleImage != null)
            {
                mTitleImage.SetSprite(pathFilename);
            }
        }
        public void SetNameText(string text)
        {
            if (mNameTextBlock != null)
            {
                mNameTextBlock.text = text;
            }
        }
        public void SetInfoText(string text)
        {
            if (mInfoTextBlock != null)
            {
                mInfoTextBlock.text = text;
            }
        }
        public void SetMonsterNewTipActive(bool active)
        {
            if (mMonsterNewTipCanvasPanel != null)
            {
                mMonsterNewTipCanvasPanel.SetVisibility(active, false, false);
            }
        }
        /// <summary>
        /// Outside the preview scene, the button and the guide circle follow active together; in
        /// the preview scene both are always hidden.
        /// </summary>
        public void SetOneKeyCommitButtonActive(bool active)
        {
            if (mMonsterOneKeyCommitButton != null)
            {
                mMonsterOneKeyCommitButton.SetVisibility(active, false);
            }

            if (YueLiEntranceModule.IsPreviewScene) {
                if (mGuideEffect_Circle != null)
                {
                    mGuideEffect_Circle.SetVisibility(false, false, false);
                }
				if (mMonsterOneKeyCommitButton != null) {
					mMonsterOneKeyCommitButton.SetVisibility(false, false);
				}
            }else {
                if (mGuideEffect_Circle != null)
                {
                    mGuideEffect_Circle.SetVisibility(active, false, false);
                }
            }

            if (YueLiEntranceModule.IsPreviewScene) {
                if (mMonsterOneKeyCommitButton != null)
                {
                    mMonsterOneKeyCommitButton.SetVisibility(false, false);
                }
            }
        }
        /// <summary>
        /// In the preview scene the text is always hidden, whatever value is passed.
        /// </summary>
        public void SetJiXianTextBlockActive(bool active)
        {
            if (YueLiEntranceModule.IsPreviewScene)
            {
                if (mJiXianTextBlock != null)
                {
                    mJiXianTextBlock.SetVisibility(false);
                }
            }
            else {
                if (mJiXianTextBlock != null)
                {
                    mJiXianTextBlock.SetVisibility(active);
                }
            }
        }

        public void SetCharacterNewTipActive(bool active)
        {
            if (mCharacterNewTipCanvasPanel != null)
            {
                mCharacterNewTipCanvasPanel.SetVisibility(active, false, false);
            }
        }
        public void SetDiscoveryNewTipActive(bool active)
        {
            if (mDiscoveryNewTipCanvasPanel != null)
            {
                mDiscoveryNewTipCanvasPanel.SetVisibility(active, false, false);
            }
        }
        /// <summary>
        /// An index outside the row list, or a null row, is silently ignored; the same holds for
        /// SetAttributeValue.
        /// </summary>
        public void SetAttributeName(int index, string name)
        {
            if(TMTools.CheckListBound(mYueLiAttributeValueViewArray, index)
                && mYueLiAttributeValueViewArray[index] != null)
            {
                mYueLiAttributeValueViewArray[index].SetNameText(name);
            }
            
        }
        public void SetAttributeValue(int index, string value)
        {
            if (TMTools.CheckListBound(mYueLiAttributeValueViewArray, index)
                && mYueLiAttributeValueViewArray[index] != null)
            {
                mYueLiAttributeValueViewArray[index].SetValueText(value);
            }
        }
        public void SetMonsterKongTextBlockActive(bool active)
        {
            if (mKongTextBlock != null)
            {
                mKongTextBlock.SetVisibility(active, false, false);
            }
        }
        /// <summary>
        /// Formats the value as "current/total", for example "3/12"; the character and discovery
        /// versions below use the same format.
        /// </summary>
        public void SetMonsterProgressValueText(int minValue, int maxValue)
        {
            string value = string.Format("{0}/{1}", minValue, maxValue);
            SetMonsterProgressValueText(value);
        }
        public void SetMonsterProgressValueText(string text)
        {
            if (mMonsterProgressValueTextBlock != null)
            {
                mMonsterProgressValueTextBlock.text = text;
            }
        }
        public void SetMonsterProgress(float percent)
        {
            if (mMonsterProgressBar != null)
            {
                mMonsterProgressBar.value = percent;
            }
        }
        public void SetCharacterProgressValueText(int minValue, int maxValue)
        {
            string value = string.Format("{0}/{1}", minValue, maxValue);
            SetCharacterProgressValueText(value);
        }
        public void SetCharacterProgressValueText(string text)
        {
            if (mCharacterProgressValueTextBlock != null)
            {
                mCharacterProgressValueTextBlock.text = text;
            }
        }
        public void SetCharacterProgress(float percent)
        {
            if (mCharacterProgressBar != null)
            {
                mCharacterProgressBar.value = percent;
            }
        }
        public void SetDiscoveryProgressValueText(int minValue, int maxValue)
        {
            string value = string.Format("{0}/{1}", minValue, maxValue);
            SetDiscoveryProgressValueText(value);
        }
        public void SetDiscoveryProgressValueText(string text)
        {
            if (mDiscoveryProgressValueTextBlock != null)
            {
                mDiscoveryProgressValueTextBlock.text = text;
            }
        }
        public void SetDiscoveryProgress(float percent)
        {
            if (mDiscoveryProgressBar != null)
            {
                mDiscoveryProgressBar.value = percent;
            }
        }
        public void SetLeftPageNumber(int leftPageNumber, int totalPageNumber)
        {
            SetLeftPageNumberText(string.Format("{0}/{1}", leftPageNumber, totalPageNumber));
        }
        public void SetLeftPageNumberText(string text)
        {
            if (mLeftPageNumberTextBlock != null)
            {
                mLeftPageNumberTextBlock.text = text;
            }
        }
        public void SetRightPageNumber(int rightPageNumber, int totalPageNumber)
        {
            SetRightPageNumberText(string.Format("{0}/{1}", rightPageNumber, totalPageNumber));
        }
        public void SetRightPageNumberText(string text)
        {
            if (mRightPageNumberTextBlock != null)
            {
                mRightPageNumberTextBlock.text = text;
            }
        }
        /// <summary>
        /// In the preview scene the catalog red point is always hidden, whatever value is passed.
        /// </summary>
        public void SetCatalogRedPointActive(bool active)
        {
            if (YueLiEntranceModule.IsPreviewScene)
            {
                if (mCatalogRedPointCanvasPanel != null)
                {
                    mCatalogRedPointCanvasPanel.SetVisibility(false, false, false);
                }
            }
            else
            {
                if (mCatalogRedPointCanvasPanel != null)
                {
                    mCatalogRedPointCanvasPanel.SetVisibility(active, false, false);
                }
            }
        }
        /// <summary>
        /// Outside the preview scene the red point follows active but is forced hidden while the
        /// commit button is collapsed, and the guide circle follows active. The button's enabled
        /// flag always equals active. This method reads the commit button without a null check, so
        /// it expects that widget to exist.
        /// </summary>
        public void SetCommitRedPointActive(bool active)
        {
            if (YueLiEntranceModule.IsPreviewScene)
            {
                if (mCommitRedPointCanvasPanel != null)
                {
                    mCommitRedPointCanvasPanel.SetVisibility(false, false, false);
                }
            }else{
                if (mCommitRedPointCanvasPanel != null)
                {
                    mCommitRedPointCanvasPanel.SetVisibility(active, false, false);
                    if (mMonsterOneKeyCommitButton.Visibility == UIVisibility.Collapsed)
                        mCommitRedPointCanvasPanel.SetVisibility(false, false, false);
                }
            }

            if (YueLiEntranceModule.IsPreviewScene) {
                if (mGuideEffect_Circle != null)
                {
                    mGuideEffect_Circle.SetVisibility(false, false, false);
                }
            }else{
                if (mGuideEffect_Circle != null)
                {
                    mGuideEffect_Circle.SetVisibility(active, false, false);
                }
            }

            // 强制控制，向阅历提交处于禁用状态,只有有红点条件时才可以解除禁用
            if (active)
            {
                mMonsterOneKeyCommitButton.enabled = true;
            }
            else
            {
                mMonsterOneKeyCommitButton.enabled = false;
            }
        }

        /// <summary>
        /// In the entrance state the back view prefab is searched first, then the catalog tab
        /// prefab. Asking for the monster enter button also hides the commit button and its red
        /// point and disables the button. In the catalog state the catalog view's answer is
        /// returned as it is; every other case falls back to the base lookup.
        /// </summary>
        public override Widget GetGuideWidget(string GuideWidgetName)
        {
            if (CurViewState == YueLiViewState.Entrance)
            {
                if (GuideWidgetName == "TMButton_MonsterEnter")
                {
                    this.SetOneKeyCommitButtonActive(false);
                    this.SetCommitRedPointActive(false);
                }

                if (mYueLiBackView != null && mYueLiBackView.PrefabWidget != null)
                {
                    Widget result = mYueLiBackView.PrefabWidget.GetWidgetByName(GuideWidgetName);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (mCatalogItem_Prefab != null)
                {
                    Widget result = mCatalogItem_Prefab.GetWidgetByName(GuideWidgetName);
                    if (result != null)
                    {
                        return result;
                    }
                }
                
            }
            else if (CurViewState == YueLiViewState.Catalog)
            {
                if (CatalogView != null)
                {
                    return CatalogView.GetGuideWidget(GuideWidgetName);
                }
            }

            return base.GetGuideWidget(GuideWidgetName);
        }

        //播放事理动画
        public void PlayShiLiMovie(EventObject obj)
        {
            // The event arrays built in this file hold a movie name, a float delay and a second
            // float. The first two are unboxed directly, so a non-float in slot 1 would throw an
            // InvalidCastException; fewer than three entries makes the call return without doing
            // anything.
            DefaultEventObject eventObject = obj as DefaultEventObject;
            if (eventObject.Param.Length < 3)
                return;

            string MovieFileName = (string)eventObject.Param[0];
            float delayTime = (float)eventObject.Param[1];
            CurMovie = MovieFileName;
            // The book image is given the movie texture and shown over the back image, and both
            // halves are hidden before the one matching CurViewState is shown again; in the
            // catalog state the catalog is also refreshed through OnShow.
            mTMImage_Book.SetVisibility(false, false, false);
            mTMImage_BookBeiTai.SetVisibility(true, false, false);
            mTMImage_Book.BindMovieTextrue();
            mTMImage_Book.SetVisibility(true, false, false);
            CatalogView.SetVisibility(false, false);
            rootContent.SetVisibility(false, false, false);
            switch (CurViewState)
            {
                case YueLiViewState.Entrance:
                    CatalogView.SetVisibility(false, false);
                    rootContent.SetVisibility(true, false, false);

                    break;
                case YueLiViewState.Catalog:
                    rootContent.SetVisibility(false, false, false);
                    CatalogView.SetVisibility(true, false);
                    CatalogView.OnShow();
                    break;
            }
        }
    }
}
