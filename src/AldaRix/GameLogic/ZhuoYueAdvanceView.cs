/*
 * Drives an equipment screen that either advances the selected item into its next goods ID or
 * raises its star count by consuming another equipment piece. It works over a worn-items tab and a
 * bag tab. OnOpen picks a default item, and InitUIDatas runs the first tab. Each tab rebuild runs
 * GetShowEquipList, then UpdateEquipItemList, which calls OnSelectEquipItem and then
 * CreateStarEmptyMaterialIcon to fill the cost panels. Requests go through AdvanceModule; results
 * come back as module delegates or UI events that set defaultGoodsData and rebuild the list.
 * mCanChangeEquipSelected blocks new actions while a request, purchase or confirm dialog is
 * pending.
 */
using AldaRix.GameFramework;
using Server.Data;
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
namespace AldaRix.GameLogic
{
    public class ZhuoYueAdvanceView : UIView
    {
        /// <summary>
        /// Size of both AdvancePropertyItemView arrays below; the arrays are created with every
        /// slot null.
        /// </summary>
        public const int PROPERTY_ITEM_VIEW_COUNT = 6;

        public CanvasPanel mZhuoYueAdvanceCanvasPanel;
        public QuadGoodsIcon mMainGoodsIcon;
        public QuadGoodsIcon mResultGoodsIcon;
        public TextBlock mOldSuitIdTextBlock;
        public TextBlock mNewSuitIdTextBlock;
        private QuadGoodsIcon archangelMaterial;
        public TMImage mCostImage;
        public TextBlock mCostTextBlock;
        public TMButton mAdvanceButton;
        public TextBlock mInfoTextBlock;
        public ScrollBox mLeftAttrScroll;
        public ScrollBox mRightAttrScroll;
        public TextBlock m_EquipmentName1;
        public TextBlock m_EquipmentName2;
        private TMButton DeleteGoodsData;
        private CanvasPanel ZhuoYueCanvasPanel_Kong;
        private PeldaTecAnimationController m_peldatecCtrl;
        private ScrollBox mEquipScrollBox;
        public TMImage mArchangelCurrency_Image;
        public TextBlock mArchangelCurrency_Text;
        public AdvancePropertyItemView[] mAdvancePropertyItemViewArray = new AdvancePropertyItemView[PROPERTY_ITEM_VIEW_COUNT];
        public AdvancePropertyItemView[] mNewAdvancePropertyItemViewArray = new AdvancePropertyItemView[PROPERTY_ITEM_VIEW_COUNT];


        /// <summary>
        /// Hex colour strings passed to SetColor: the first is used for affordable costs and by
        /// Reset, the second for a shortfall in the archangel currency text.
        /// </summary>
        public const string COST_COLOR_STRING = "ffffff";
        public const string COST_RED_COLOR_STRING = "ff0000";
        /// <summary>
        /// Shared module singleton and its data object, taken in OnOpen. mAdvanceData carries the
        /// selected index, the main and result goods, and the material and money flags that
        /// RequestAdvance and OnStartZhuoyue read later.
        /// </summary>
        private AdvanceModule mAdvanceModule;
        private AdvanceData mAdvanceData;
        private const int EXCELLENT_PROPERTY_COUNT = 6;
        private TMImage TMImage_New;
        private TMImage TMImage_Old;
        /// <summary>
        /// Model loaded in OnOpen and wrapped by m_peldatecCtrl, which shows bubbles and the create
        /// animation and is closed and nulled in OnClose.
        /// </summary>
        private GameObject peldatecAcotr = null;
        private PrefabWidget mEffectPrefab;
        /// <summary>
        /// True when OnOpen finds the novice guide group triggered. It makes OnOpen pick the
        /// configured guide item, and it stops AdvanceTab_ClickEvt and the worn-only check from
        /// clearing defaultGoodsData.
        /// </summary>
        public bool isHaveGuide = false;
        private HorizontalBox mTabs_Horizontal;
        private CanvasPanel mNormalEmpty_Canvas;
        private CanvasPanel mArchangelEmpty_Canvas;
        private PrefabWidget mEmptyPrefab;
        private TextBlock mRightEmpty_Text;
        private TextBlock mFront_Text;
        private TextBlock mBack_Text;
        private CanvasPanel mAdvanceBottom_Canvas;
        private CanvasPanel mArchangelBottom_Canvas;
        private TMButton mUpgradeStar_Btn;
        private RichTextBlock mExchangeName_Text;
        private TMTextBlock mExchangeAmount_Text;
        private TMTextBlock mSuitEffectHint_Text;
        private TMTextBlock mSuitName_Text;
        private TMButton mSuitEffect_Btn;
        private TextBlock mSuitNameFront_Text;
        private TextBlock mSuitNameBack_Text;
        private TMButton mGetArchangel_Btn;
        private RichTextBlock mAdvanceDesc_Text;
        private TMButton mReLife_Btn;
        private CanvasPanel mRisingStarMaterial_Canvas;
        private TMImage mCloseRisingStar_Btn;
        private TMButton mCloseRisingStarGuideClickBtn;
        private TMButton mAccessEquip_Btn;
        private ListView mRisingStarMaterial_Grid;
        private TMGridCanvasPanel mLeftStar_Grid;
        private TMGridCanvasPanel mRightStar_Grid;
        private CanvasPanel mGradeUpRemind_Canvas;
        private CanvasPanel mRisingStarRemind_Canvas;
        private CanvasPanel mRisingStarBottom_Canvas;
        private TMRichTextBlock mRisingStarRemind_Text;
        private PrefabWidget mAdvanceMaterialIcon_Prefab;
        private TextBlock mAdvanceCurrencyAmount_Text;
        private TMGridCanvasPanel mRisingStarSelected_Grid;
        private TMButton mRisingStar_Btn;
        private CanvasPanel mNormalBottom_Canvas;
        private CanvasPanel mRightAdvanceTitle_Canvas;
        private CanvasPanel mStarGrid_Canvas;
        private CanvasPanel mArrowIcon_Canvas;
        private CanvasPanel mRisingStarBtnEffect_Canvas;
        private CanvasPanel mAdvanceBtnEffect_Canvas;
        private CanvasPanel mArchangelBtnEffect_Canvas;
        private HorizontalBox mAdvanceMaterial_Horizontal;
        private CanvasPanel mPnlMaterialNormal;
        private TMImage mImgMaterialNormal;
        private PrefabWidget mReddotMaterialNormal;
        private CanvasPanel mPnlAdvanceCondition;
        private VerticalBox mBoxAdvanceCondition;
        private TMImage mRisingMaterialRedDot;
        private CanvasPanel mQuickPurchase_Canvas;
        private Toggle mQuickPurchase_Toggle;
        private RichTextBlock mAutomaticPurchase_Text;
        private TMImage mCurrencyIcon_Image;
        private RichTextBlock mCurrencyAmount_Text;
        private CanvasPanel mRefine_Canvas;
        private Toggle mRefine_Toggle;

        private TMButton mHelpBtn;
        private HorizontalBox mRisingStarCoinConsume_Horizontal;
        private TMImage mRisingStarCoinConsumeIcon;
        private TextBlock mRisingStarCoinConsumeAmount;
        /// <summary>
        /// Goods of the selected list entry, set by OnSelectEquipItem. Star-up requests, red-dot
        /// checks, identify handling and purchase lookups all key off it.
        /// </summary>
        private GoodsData mSelectedEquipItemData = null;
        /// <summary>
        /// Widgets of the visible equipment list. Each entry's Index is its position here, so the
        /// list is cleared by ClearAdvanceEquipItemScrollBox before every rebuild.
        /// </summary>
        private List<AdvanceEquipItemWidget> mAdvanceEquipItemViewList = new List<AdvanceEquipItemWidget>();
        /// <summary>
        /// Advance material icons built by SetAdvanceCostInfo; the failed advance-purchase branch
        /// reads element 0 to refresh its count display.
        /// </summary>
        private List<QuadGoodsIcon> m_AdvanceGoodsIconList = new List<QuadGoodsIcon>();
        /// <summary>
        /// 3D previews of the current item and of the advanced result. Dragging TMImage_Old or
        /// TMImage_New rotates them, and SetModelPosition places them.
        /// </summary>
        EquipUIShowActor EquipUIShowActorOld = null;
        EquipUIShowActor EquipUIShowActorNew = null;

        /// <summary>
        /// Item that UpdateEquipItemList should select on the next rebuild. Result handlers set it
        /// so the same item stays selected; null selects entry 0.
        /// </summary>
        private GoodsData defaultGoodsData = null;
        /// <summary>
        /// Star-up coin price parsed from StarUpCostMoney, or 0 when there is none.
        /// ExecuteRisingStar adds it to the auction price before buying.
        /// </summary>
        public long m_CoinAmoun = 0;
        private string m_StarPrefabPath = string.Empty;
        /// <summary>
        /// Material picker window, set when SafeOpenWindow calls back and nulled whenever this view
        /// closes it.
        /// </summary>
        private NormalEquipRisingStarMaterialUIView mRisingStarMaterialUI = null;
        /// <summary>
        /// These three are filled by SetAdvanceCostInfo when the only advance material is short:
        /// the material ID, how many to buy (need minus owned) and the full need.
        /// AutomaticPurchaseResult compares the new owned total against m_NeedAmount.
        /// </summary>
        private int m_NeedAmount = -1;
        private int m_NeedPurchaseId = -1;
        private int m_NeedPurchaseAmount = -1;
        /// <summary>
        /// True when the selected item's current star row is an advance row (IsJinJie). It switches
        /// the purchase search, the purchase result handling and the hint text between the advance
        /// path and the star-up path.
        /// </summary>
        private bool isAdvance = false;
        /// <summary>
        /// Auto-purchase label for the advance path, naming the short material; ResetPurchaseUI
        /// shows it whenever isAdvance is set.
        /// </summary>
        private string m_HintMsg = string.Empty;
        /// <summary>
        /// Whether the star-up coin price is covered; ExecuteRisingStar refuses with a hint when
        /// this is false and quick purchase is off.
        /// </summary>
        private bool m_IsEnoughRisingStarCoin = false;
        /// <summary>
        /// Set when a bought star-up material must be identified first. OnIdentifyGoodsDataEvent
        /// then puts that item into the slots, clears this flag and retries the star-up.
        /// </summary>
        private bool m_AutoIdentify = false;
        /// <summary>
        /// Set by the tab handlers so the next list rebuild scrolls to the top; SetBagAdvanceUI
        /// clears it after that rebuild.
        /// </summary>
        private bool m_IsScrollToStart = false;
        /// <summary>
        /// Archangel path: whether bound gold covers the cost. Each SetArchangelStarCostInfo call
        /// resets it to false before checking.
        /// </summary>
        private bool m_CoinIsEnough = false;

        /// <summary>
        /// Icons created for picker entries in OnGenerateEntry. GetGoodsIconById, DeSelectMaterial
        /// and GetGuideWidget search this list, and OnUpdate ticks every icon in it.
        /// </summary>
        private List<QuadGoodsIcon> m_AllStarMaterialIcon = new List<QuadGoodsIcon>();
        /// <summary>
        /// Slots for the chosen star-up material; SetNormalEquipRightInfo rebuilds StarUpEquipNum
        /// of them. The goods in slot 0 supply the Forge_Star used by the star preview and are the
        /// material for the refine checks.
        /// </summary>
        private List<QuadGoodsIcon> m_SelectedStarMaterialIcon = new List<QuadGoodsIcon>();
        /// <summary>
        /// Filtered picker data: an icon whose Index is n shows element n - 1.
        /// </summary>
        private List<GoodsData> bagEquipGoodsDataList = new List<GoodsData>();
        private int m_NeedMaterialAmount = 0;
        /// <summary>
        /// Icons per picker list entry: OnGenerateEntry fills Icon1 to Icon4 of each entry, and
        /// ShowStarConsumeMaterial divides the item count by this value to get the row count.
        /// </summary>
        private int mTheNumberOfRows = 4;
        private bool m_IsRisingMaterialEnough = false;
        private bool m_IsHighQuality = false;
        /// <summary>
        /// Materials above this quality trigger the extra confirm in ExecuteRisingStar. InitUIDatas
        /// reads it from config and falls back to 4 when the config gives zero or less.
        /// </summary>
        private int m_QualityLimit = 0;
        /// <summary>
        /// Set when the lock view closes; OnUpdate clears it once this view's visibility is
        /// SelfHitTestInvisible.
        /// </summary>
        private bool bRefreshModel = false;
        /// <summary>
        /// Gates the not-needed-refine hint in ExecuteRisingStar; ExecuteRefine(EventObject) sets
        /// it false before it re-runs the star-up.
        /// </summary>
        private bool vIsShowRemind = true;
        /// <summary>
        /// Star counts before and after the last successful star-up. They are saved so that
        /// PlayStarAnimation can animate grid children from the before count up to after minus one.
        /// </summary>
        private int mBeforeStarNum = 0;
        private int mBackStarNum = 0;
        /// <summary>
        /// Set once SetModelPosition has placed both models; while it is true, OnUpdate no longer
        /// repositions them.
        /// </summary>
        public bool UpdateGetSp = false;
        private int equipItemIndex = 0;
        /// <summary>
        /// False when the quick-purchase panel is offered because material is short. Both action
        /// handlers then buy through the auction, instead of sending the request, whenever the
        /// toggle is checked.
        /// </summary>
        private bool m_HasEnoughRisingStarMaterial = false;
        /// <summary>
        /// Goods IDs that can be consumed to star up the selected item; they are the search list
        /// for RequestSearchRisingStar.
        /// </summary>
        private List<int> counsumeArray = null;
        /// <summary>
        /// Last state passed to the quick-purchase toggle handler. Tab switches reset it to false,
        /// and selection changes and PlayStarAnimation replay it.
        /// </summary>
        private bool QuickPurchaseToggleState = false;
        /// <summary>
        /// Auction retry countdown. m_StartCountDown runs it in OnUpdate, and m_LeftTime counts
        /// seconds down from m_CountDownTotalTime. m_CountDownStartTime marks the last tick in
        /// milliseconds, and m_ExecuteCountDown records that one countdown already ran, so the next
        /// empty search gives up.
        /// </summary>
        private bool m_StartCountDown = false;
        private int m_CountDownTotalTime = 0;
        private float m_CountDownStartTime = 0;
        private bool m_ExecuteCountDown = false;
        private float m_LeftTime = 0.0f;
        /// <summary>
        /// Whether the player holds enough of the listing's currency; when it is false, both action
        /// handlers open the currency UI instead of buying.
        /// </summary>
        private bool m_AutomaticCurrencyIsEnough = false;
        /// <summary>
        /// First listing from the latest auction search, reset to null when each search reply
        /// arrives. On the advance path its GoodsCount is overwritten with the amount to buy.
        /// </summary>
        private QuickBuyTradeInfoItem m_PurchaseTradeData = null;
        /// <summary>
        /// Cleared for auto-purchased star-ups so that no fly effect starts from the material
        /// slots; ResetChangeEquipBtn sets it back.
        /// </summary>
        private bool m_ShowMaterialAnimation = true;
        private List<TabInfo> m_AllTabsForList = new List<TabInfo>();
        /// <summary>
        /// Action lock, false while a star-up, purchase or confirm dialog is pending. List
        /// selection, slot clicks and both action buttons return early until a result, cancel or
        /// ResetChangeEquipBtn sets it back to true.
        /// </summary>
        private bool mCanChangeEquipSelected = true;
        private bool b_AutomaticPurchase = false;
        /// <summary>
        /// Multicast callbacks built per tab in CreatePerTabItem: the first refreshes every tab's
        /// selected look from m_CurrentTab, the second refreshes tab 1's red dot.
        /// </summary>
        private Action m_TabSetNormalStaus = null;
        private Action m_TabSetRedDotStatus = null;
        /// <summary>
        /// Worn or bag tab; it defaults to worn, and OnOpen's second parameter can override it.
        /// </summary>
        private ETabType m_CurrentTab = ETabType.ETab_HaveWear;
        /// <summary>
        /// PlayerPrefs key for the refine toggle, built from the role ID so each role keeps its own
        /// setting.
        /// </summary>
        private string mToggleKey = string.Empty;
        private SystemUIView systemUI = null;
        /// <summary>
        /// True only during the first tab run from InitUIDatas, so that this run keeps the
        /// defaultGoodsData chosen by OnOpen.
        /// </summary>
        private bool m_IsFirstOpenUI = true;
        /// <summary>
        /// While true, OnUpdate calls SetGuid on each update; SetGuid clears it once the guide view
        /// exists, and GetGuideWidget sets it again.
        /// </summary>
        private bool detectionGuid = true;
        /// <summary>
        /// Sets the model prefab path that OnOpen later loads through LoadModel.
        /// </summary>
        public ZhuoYueAdvanceView()
        {
            mUIModelPath = "/Game/Prefabs/Model/Actorview_Equip.Actorview_Equip_C";
        }

        /// <summary>
        /// Setup order matters. Events and the model come first, then the main window's widgets,
        /// then the default item is chosen. Only after AddToViewport and InitUIComponents does
        /// InitUIDatas run the first tab, which needs every widget already looked up. parameters[0]
        /// may supply an item and parameters[1] the tab.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            // The selection that OnSelectEquipItem writes to AdvanceModule.ForgeSelectedGoodsData
            // is read back below as a fallback default.
            mAdvanceModule = AdvanceModule.Instance;
            mAdvanceData = mAdvanceModule.GetModuleData();

            // The two UIEventCenter observers registered below are the ones OnClose unregisters
            // explicitly.
            RegisterUIEvent(EventType.LockViewUIClose, CloseLockView);
            RegisterUIEvent(EventType.UpdateGoodsData, RefreshGoodsIcon);
            RegisterUIEvent(EventType.RefineReplaceUIClose, ExecuteRefine);
            RegisterUIEvent(EventType.AdvanceUpdate, RefineSuccess);
            UIEventCenter.Instance.RegisterObserver(EventType.JianDingGoodsData, OnIdentifyGoodsDataEvent);
            UIEventCenter.Instance.RegisterObserver(EventType.NormalEquipPlayStarAnimation, PlayStarAnimation);
            peldatecAcotr = LoadModel(mUIModelPath, true, 100009);
            // This controller wraps the loaded model; OnStartZhuoyueInternal plays its create
            // animation and a bubble through it.
            m_peldatecCtrl = new PeldaTecAnimationController(peldatecAcotr, false);

            mMainWindow = LoadUI(GetUIPath(), true);
            // Prefab path for each star widget, used whenever SetNormalEquipRightInfo or the
            // advance branch of OnSelectEquipItem builds a star grid.
            m_StarPrefabPath = UnifiedConfig.SpecialPara.GetStringData("StarJewelPrefabPath");
            if (mMainWindow != null)
            {
                TMImage_New = mMainWindow.GetWidgetByName("TMImage_New") as PELLAREX.TMImage;
                TMImage_Old = mMainWindow.GetWidgetByName("TMImage_Old") as PELLAREX.TMImage;
                mEffectPrefab = mMainWindow.GetWidgetByName("JinJieJinHua") as PrefabWidget;

                // The result actor gets a rotation correction read from config; the current-item
                // actor starts with 0.
                EquipUIShowActorOld = new EquipUIShowActor(0, "");
                EquipUIShowActorNew = new EquipUIShowActor(UnifiedConfig.SpecialPara.GetIntData("EquipJinJieRotationCorrect"), "");

                // Dragging either image rotates its 3D preview by the drag delta.
                TMImage_Old.OnDrag = (Widget w, Vector2 p, Vector2 d, Vector2 s) =>
                {
                    EquipUIShowActorOld.OnRotate(d);
                };

                TMImage_New.OnDrag = (Widget w, Vector2 p, Vector2 d, Vector2 s) =>
                {
                    EquipUIShowActorNew.OnRotate(d);
                };

                mZhuoYueAdvanceCanvasPanel = mMainWindow.GetWidgetByName("ZhuoYueCanvasPanel") as CanvasPanel;
                //mMainGoodsIcon
                PrefabWidget goodsIconPrefab = mMainWindow.GetWidgetByName("ZMainIcon") as PrefabWidget;
                if (goodsIconPrefab != null)
                {
                    mMainGoodsIcon = new QuadGoodsIcon(goodsIconPrefab, null);
                    mMainGoodsIcon.ShowForgeLevel = true;
                    mMainGoodsIcon.AddGoodsTipEvent(false, UIViewID.None);
                }
                PrefabWidget resultGoodsPrefab = mMainWindow.GetWidgetByName("ZResultIcon") as PrefabWidget;
                if (resultGoodsPrefab != null)
                {
                    mResultGoodsIcon = new QuadGoodsIcon(resultGoodsPrefab, null);
                    mResultGoodsIcon.ShowForgeLevel = true;
                    // Tapping the result icon opens tips for the preview clone that
                    // OnSelectEquipItem placed on it.
                    mResultGoodsIcon.OnClick = () =>
                    {
                        Global.ShowTips(mResultGoodsIcon.GoodsDataObject, null, GoodsOwnerTypes.EquipRefine, UIViewID.EquipGradeUp, new List<int>() { 22, 19 });
                    };
                }
                m_EquipmentName1 = mMainWindow.GetWidgetByName("TextBlock_name1") as TextBlock;
                m_EquipmentName2 = mMainWindow.GetWidgetByName("TextBlock_name2") as TextBlock;
                mOldSuitIdTextBlock = mMainWindow.GetWidgetByName("ZOldSuitIdTextBlock") as TextBlock;
                mNewSuitIdTextBlock = mMainWindow.GetWidgetByName("ZNewSuitIdTextBlock") as TextBlock;

                // Existing children are cleared once here; after that, UpdateEquipItemList reuses
                // children by index and appends only when there are too few.
                mEquipScrollBox = mMainWindow.GetWidgetByName("EquipScrollBox") as ScrollBox;
                mEquipScrollBox.ClearChildren();

                mLeftAttrScroll = mMainWindow.GetWidgetByName("LeftAttrScroll") as ScrollBox;
                mLeftAttrScroll.ClearChildren();
                mRightAttrScroll = mMainWindow.GetWidgetByName("RightAttrScroll") as ScrollBox;
                mRightAttrScroll.ClearChildren();

                mCostImage = mMainWindow.GetWidgetByName("ZCostImage_1") as TMImage;
                mCostTextBlock = mMainWindow.GetWidgetByName("AdvanceCurrencyAmount_Text") as TextBlock;
                mArchangelCurrency_Image = mMainWindow.GetWidgetByName("ArchangelCurrency_Image") as TMImage;
                mArchangelCurrency_Text = mMainWindow.GetWidgetByName("ArchangelCurrency_Text") as TextBlock;

                mAdvanceButton = mMainWindow.GetWidgetByName("Advance_Btn") as TMButton;
                mInfoTextBlock = mMainWindow.GetWidgetByName("ZInfoTextBlock") as TextBlock;
                // Advance_ClickEvt handles quick purchase first and otherwise calls
                // RequestAdvance.
                mAdvanceButton.OnClick = Advance_ClickEvt;

                DeleteGoodsData = mMainWindow.GetWidgetByName("_DeleteGoodsData") as TMButton;
                if (DeleteGoodsData != null)
                {
                    // Clears the selected-item display without rebuilding the list.
                    DeleteGoodsData.OnClick = () =>
                    {
                        Reset();
                    };
                }
                ZhuoYueCanvasPanel_Kong = mMainWindow.GetWidgetByName("ZhuoYueCanvasPanel_Kong") as CanvasPanel;
                // An item passed by the caller becomes the default; later steps may replace it or
                // drop it.
                if (TMTools.CheckArrayBound(parameters, 0))
                {
                    defaultGoodsData = parameters[0] as GoodsData;
                }
                GameNoviceGuideModule mGameNoviceGuideModule = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
                isHaveGuide = mGameNoviceGuideModule.IsTriggerGuideGroup(22);
                // With the guide active, the config string holds one goods ID per occupation
                // separated by '|', indexed by Occupation; for "a|b|c" and occupation 2, the third
                // entry is used. The first worn item with that goods ID replaces any caller item.
                // With no match, the caller item stays.
                if (isHaveGuide)
                {
                    int index = 0;
                    int JobId = Global.Data.roleData.Occupation;
                    string temp = UnifiedConfig.SpecialPara.GetStringData("GuideEuip");
                    if (!string.IsNullOrEmpty(temp))
                    {
                        int[] numArr = temp.String2IntArray('|');
                        index = numArr[JobId];
                    }

                    List<GoodsData> mSortedUsingEquipGoodsDataList = BagUtil.GetSortedUsingEquipGoodsDataList();
                    if (mSortedUsingEquipGoodsDataList != null && mSortedUsingEquipGoodsDataList.Count > 0)
                    {
                        for (int i = 0; i < mSortedUsingEquipGoodsDataList.Count; i++)
                        {
                            GoodsData tempGoods = mSortedUsingEquipGoodsDataList[i];
                            if (tempGoods.GoodsID == index)
                            {
                                defaultGoodsData = tempGoods;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Without a caller item, the first worn item that passes the module's star and
                    // advance red-dot check becomes the default.
                    if (defaultGoodsData == null)
                    {
                        List<GoodsData> mSortedUsingEquipGoodsDataList = BagUtil.GetSortedUsingEquipGoodsDataList();
                        if (mSortedUsingEquipGoodsDataList != null && mSortedUsingEquipGoodsDataList.Count > 0)
                        {
                            for (int i = 0; i < mSortedUsingEquipGoodsDataList.Count; i++)
                            {
                                GoodsData tempGoods = mSortedUsingEquipGoodsDataList[i];
                                if (tempGoods != null && tempGoods.Using == 1 && mAdvanceModule.DetectedRisingStarAndAdvanceRedDot(tempGoods, false))
                                {
                                    defaultGoodsData = tempGoods;
                                    break;
                                }
                            }
                        }
                    }
                }
                // The second parameter is cast straight to ETabType.
                if (TMTools.CheckArrayBound(parameters, 1))
                {
                    m_CurrentTab = (ETabType)parameters[1];
                }
                // If nothing is chosen yet on the worn tab, the item last selected in this screen
                // is used. It is kept only if it is still in the worn list and its GoodVO has
                // JinJieType 1, or its GoodVO is missing.
                if (defaultGoodsData == null)
                {
                    if (m_CurrentTab == ETabType.ETab_HaveWear)
                    {
                        defaultGoodsData = AdvanceModule.ForgeSelectedGoodsData;
                        if (defaultGoodsData != null)
                        {
                            List<GoodsData> mSortedUsingEquipGoodsDataList = BagUtil.GetSortedUsingEquipGoodsDataList();
                            if (mSortedUsingEquipGoodsDataList != null && mSortedUsingEquipGoodsDataList.Count > 0)
                            {
                                GoodsData tempGoodsData = mSortedUsingEquipGoodsDataList.Find(P => P.Id == defaultGoodsData.Id);
                                if (tempGoodsData == null)
                                    defaultGoodsData = null;
                                if (tempGoodsData != null)
                                {
                                    GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(tempGoodsData.GoodsID);
                                    if (goodVO != null && goodVO.JinJieType != 1)
                                    {
                                        defaultGoodsData = null;
                                    }
                                }
                            }
                        }
                    }
                }

                // Outside the guide, any default that is not worn (Using below 1) is dropped,
                // whatever the tab.
                if (!isHaveGuide)
                {
                    if (defaultGoodsData != null && defaultGoodsData.Using < 1)
                    {
                        defaultGoodsData = null;
                    }
                }
                bool showBubble = true;
                if (showBubble)
                {
                    m_peldatecCtrl.ShowBubbleById(1001);
                }
                // InitUIComponents must run before InitUIDatas: the first tab run calls Reset, the
                // star and cost setters and ResetPurchaseUI, all of which use widgets looked up
                // there.
                AddToViewport();
                InitUIComponents();
                InitUIDatas();
            }
        }


        public override string GetUIPath()
        {
            return "/Game/UI/Advance/Advance_Jinjie";
        }

        private void RefreshGoodsIcon(EventObject e)
        {

        }

        /// <summary>
        /// Shows or hides the main advance panel, while SetNullVisibility does the same for the
        /// empty-state panel. Every caller in this view sets the two panels to opposite states.
        /// </summary>
        public void SetVisibility(UIVisibility visibility)
        {
            if (mZhuoYueAdvanceCanvasPanel != null)
            {
                mZhuoYueAdvanceCanvasPanel.Visibility = visibility;
            }
        }

        public void SetNullVisibility(UIVisibility visibility)
        {
            if (ZhuoYueCanvasPanel_Kong != null)
            {
                ZhuoYueCanvasPanel_Kong.Visibility = visibility;
            }
        }

        /// <summary>
        /// Showing main goods also switches from the empty panel to the filled one.
        /// </summary>
        public void SetMainGoodsData(GoodsData goodsData)
        {
            if (mMainGoodsIcon != null)
            {
                mMainGoodsIcon.SetGoodsData(goodsData);
                SetVisibility(UIVisibility.Visible);
                SetNullVisibility(UIVisibility.Hidden);
            }
        }

        public void SetResultGoodsData(GoodsData goodsData)
        {
            if (mResultGoodsIcon != null)
            {
                mResultGoodsIcon.SetGoodsData(goodsData);
                mResultGoodsIcon.SetZhanLiImageVisibility(UIVisibility.Hidden);
            }
        }

        /// <summary>
        /// SetOldSuitId and SetNewSuitId only forward to the text setters, which show the suit name
        /// that EquipUpgradeVO returns; Reset passes 0 to both.
        /// </summary>
        public void SetOldSuitId(int oldSuitId)
        {
            SetOldSuitIdText(oldSuitId);
        }

        public void SetOldSuitIdText(int suitId)
        {
            if (mOldSuitIdTextBlock != null)
            {
                mOldSuitIdTextBlock.text = EquipUpgradeVO.GetNameBySuitId(suitId);
            }
        }

        public void SetNewSuitId(int newSuitId)
        {
            SetNewSuitIdText(newSuitId);
        }

        public void SetNewSuitIdText(int suitId)
        {
            if (mNewSuitIdTextBlock != null)
            {
                mNewSuitIdTextBlock.text = EquipUpgradeVO.GetNameBySuitId(suitId);
            }
        }
        public void ResetMaterialGoodsIcon()
        {
            if (mAdvanceMaterial_Horizontal != null)
            {
                mAdvanceMaterial_Horizontal.ClearChildren();
            }
        }

        /// <summary>
        /// Looks up the currency's icon; an unknown money type leaves the previous sprite in place.
        /// </summary>
        public void SetCostImageType(MoneyTypes moneyTypes)
        {
            CoinVO moneyVO = CoinVO.GetDataByMoneyType(moneyTypes);
            if (moneyVO != null)
            {
                mCostImage.SetSprite(moneyVO.Image);
            }
        }

        /// <summary>
        /// Formats the number with Global.ToString_Region before display.
        /// </summary>
        public void SetCostValue(int costValue)
        {
            if (mCostTextBlock != null)
            {
                mCostTextBlock.text = Global.ToString_Region(costValue);
            }
        }

        public void SetCostTextColor(string colorString)
        {
            if (mCostTextBlock != null)
            {
                mCostTextBlock.SetColor(colorString);
            }
        }

        /// <summary>
        /// Blanks both icons, the materials, suit names, cost and equipment names, then shows the
        /// empty panel. It leaves the equipment list, the star grids and the 3D models untouched,
        /// and it needs InitUIComponents to have run.
        /// </summary>
        public void Reset()
        {
            mMainGoodsIcon.Reset();
            mResultGoodsIcon.Reset();

            ResetMaterialGoodsIcon();
            SetOldSuitIdText(0);
            SetNewSuitIdText(0);
            SetCostValue(0);
            SetCostTextColor(COST_COLOR_STRING);

            if (m_EquipmentName1 != null)
            {
                m_EquipmentName1.text = string.Empty;
            }
            if (m_EquipmentName2 != null)
            {
                m_EquipmentName2.text = string.Empty;
            }
            SetVisibility(UIVisibility.Hidden);
            SetNullVisibility(UIVisibility.Visible);
            mSuitNameFront_Text.text = "";
            mSuitNameBack_Text.text = "";
        }

        /// <summary>
        /// Both parameters are ignored: the name comes from the goods data already on the icon, so
        /// SetMainGoodsData and SetResultGoodsData must run before these name setters.
        /// </summary>
        public void SetMainEquipmentName(string strEquiName, int nQuality)
        {
            if (m_EquipmentName1 != null)
            {
                m_EquipmentName1.text = GoodsManager.GetGoodsNameByGoodsData(mMainGoodsIcon.GoodsDataObject);
            }
        }

        public void SetResultEquipmentName(string strEquiName, int nQuality)
        {
            if (m_EquipmentName2 != null)
            {
                m_EquipmentName2.text = GoodsManager.GetGoodsNameByGoodsData(mResultGoodsIcon.GoodsDataObject);
            }
        }

        /// <summary>
        /// Rebuilds the list from mAdvanceData.advanceEquipItemDataList, which GetShowEquipList
        /// must already have filled. Entry i wraps scroll child i when that child exists, otherwise
        /// a new widget is appended, and surplus children are hidden rather than removed. With 5
        /// entries and 7 children, children 5 and 6 are hidden. The entry matching vGoodsData, or
        /// entry 0 when it is null, is then selected.
        /// </summary>
        public void UpdateEquipItemList(GoodsData vGoodsData)
        {
            ClearAdvanceEquipItemScrollBox();
            int index = 0;
            if (vGoodsData != null)
            {
                // Index of vGoodsData in the current entry list.
                index = mAdvanceData.GetEquipItemIndexByGoodsData(vGoodsData);
            }
            if (mAdvanceData != null && mAdvanceData.advanceEquipItemDataList != null && mAdvanceData.advanceEquipItemDataList.Count > 0)
            {
                SetArchangelUpgradeStarEmpty(false);
                SetEmptyCanvasPanelActive(false);
                // The child count is taken before adding, so only children that existed before
                // this rebuild are re-shown here.
                int currentChildCount = mEquipScrollBox.GetChildCount();
                for (int i = 0; i < mAdvanceData.advanceEquipItemDataList.Count; i++)
                {
                    AddAdvanceEquipItemWidget(mAdvanceData.advanceEquipItemDataList[i], i);
                    PrefabWidget prefabWidget = null;
                    if (currentChildCount > i)
                    {
                        prefabWidget = mEquipScrollBox.GetChildAt(i) as PrefabWidget;
                        prefabWidget.SetVisibility(true);
                    }
                }
                if (currentChildCount > mAdvanceData.advanceEquipItemDataList.Count)
                {
                    for (int i = mAdvanceData.advanceEquipItemDataList.Count; i < currentChildCount; i++)
                    {
                        PrefabWidget prefabWidget = null;
                        if (currentChildCount > i)
                        {
                            prefabWidget = mEquipScrollBox.GetChildAt(i) as PrefabWidget;
                            prefabWidget.SetVisibility(false);
                        }
                    }
                }
                // OnSelectEquipItem must run before CreateStarEmptyMaterialIcon, because the
                // latter rebuilds the left star grid and the material slots after the preview
                // exists.
                if ((mAdvanceData.advanceEquipItemDataList.Count > index))
                {
                    OnSelectEquipItem(index);
                    CreateStarEmptyMaterialIcon(index);
                }
            }
            else
            {
                // Empty list: show the empty state, hide every child and forget the entry widgets.
                SetEmptyCanvasPanelActive(true);
                SetArchangelUpgradeStarEmpty(false);
                int currentChildCount = mEquipScrollBox.GetChildCount();
                for (int i = 0; i < currentChildCount; i++)
                {
                    PrefabWidget prefabWidget = mEquipScrollBox.GetChildAt(i) as PrefabWidget;
                    prefabWidget.SetVisibility(false);
                }
                ClearAdvanceEquipItemScrollBox();
            }
        }

        /// <summary>
        /// Wraps child vItemIndex when the box has more children than that index; otherwise a new
        /// widget is created and appended. Index is taken from the current list count, so entries
        /// must be added in order after ClearAdvanceEquipItemScrollBox. Returns null for null data.
        /// </summary>
        public AdvanceEquipItemWidget AddAdvanceEquipItemWidget(AdvanceEquipItemData advanceEquipItemData, int vItemIndex = -1)
        {
            PrefabWidget prefabWidget = null;
            if (mEquipScrollBox != null && mEquipScrollBox.GetChildCount() > vItemIndex)
            {
                prefabWidget = mEquipScrollBox.GetChildAt(vItemIndex) as PrefabWidget;

            }
            if (advanceEquipItemData != null)
            {
                AdvanceEquipItemWidget advanceEquipItemWidget = new AdvanceEquipItemWidget(prefabWidget);
                advanceEquipItemWidget.Index = mAdvanceEquipItemViewList.Count;
                // Ignored while the action lock is held. On the bag tab, every entry's goods-icon
                // highlight is cleared after selecting. If the new item has no star or advance red
                // dot and quick purchase was on, the toggle handler is replayed so the auction
                // search follows the new item.
                advanceEquipItemWidget.OnSelected = (int index) =>
                {
                    if (!mCanChangeEquipSelected)
                        return;
                    OnSelectEquipItem(index);
                    CreateStarEmptyMaterialIcon(index);

                    if (m_CurrentTab == ETabType.ETab_BagUnWear)
                    {
                        if (mAdvanceEquipItemViewList != null && mAdvanceEquipItemViewList.Count > 0)
                        {
                            for (int i = 0; i < mAdvanceEquipItemViewList.Count; i++)
                            {
                                mAdvanceEquipItemViewList[i].SetGoodsIconSelected(false);
                            }
                        }
                    }
                    if (!(mSelectedEquipItemData != null && mAdvanceModule.DetectedRisingStarAndAdvanceRedDot(mSelectedEquipItemData, true)))
                    {
                        if (QuickPurchaseToggleState)
                        {
                            QuickPurchase_ToggleStateChange(mQuickPurchase_Toggle, QuickPurchaseToggleState);
                            mQuickPurchase_Toggle.isChecked = QuickPurchaseToggleState;
                        }
                    }
                };
                advanceEquipItemWidget.SetData(advanceEquipItemData);
                // On the worn tab, a red dot shows for worn items that pass the module's check;
                // bag-tab entries get it hidden.
                if (m_CurrentTab == ETabType.ETab_HaveWear)
                {
                    if (advanceEquipItemData.goodsData != null && advanceEquipItemData.goodsData.Using == 1 && mAdvanceModule.DetectedRisingStarAndAdvanceRedDot(advanceEquipItemData.goodsData, false))
                    {
                        advanceEquipItemWidget.SetRedPointVisibility(UIVisibility.SelfHitTestInvisible);
                    }
                    else
                    {
                        advanceEquipItemWidget.SetRedPointVisibility(UIVisibility.Hidden);
                    }
                }
                else if (m_CurrentTab == ETabType.ETab_BagUnWear)
                {
                    advanceEquipItemWidget.SetRedPointVisibility(UIVisibility.Hidden);
                }
                mAdvanceEquipItemViewList.Add(advanceEquipItemWidget);
                if (prefabWidget == null)
                {
                    mEquipScrollBox.AddChild(advanceEquipItemWidget.MainWindow);
                }
                return advanceEquipItemWidget;
            }
            return null;
        }

        /// <summary>
        /// Fills the right-hand star-up or advance panel for entry index through
        /// SetNormalEquipRightInfo; an out-of-range index or a missing GoodVO does nothing.
        /// </summary>
        public void CreateStarEmptyMaterialIcon(int index)
        {

            if (TMTools.CheckListBound(mAdvanceEquipItemViewList, index) && mAdvanceEquipItemViewList[index] != null)
            {
                AdvanceEquipItemData mData = mAdvanceEquipItemViewList[index].GetData();
                if (mData != null)
                {
                    GoodsData mGoodsData = mData.goodsData;
                    GoodVO goodVo = FlatBufferVO<GoodVO>.Instance.GetData(mGoodsData.GoodsID);
                    if (goodVo != null)
                    {
                        SetNormalEquipRightInfo(mGoodsData, goodVo);
                    }
                }
            }
        }

        /// <summary>
        /// Scrolls to the top only when a tab switch asked for it, then forgets the entry widgets;
        /// the scroll children stay for reuse.
        /// </summary>
        private void ClearAdvanceEquipItemScrollBox()
        {
            if (m_IsScrollToStart)
            {
                mEquipScrollBox.ScrollToStart();
            }
            mAdvanceEquipItemViewList.Clear();
        }

        /// <summary>
        /// Moves the highlight to entry index and rebuilds the preview: main icon and name, a
        /// cloned result item, both 3D models, both attribute lists and the star grid. On the
        /// star-up path it also sets the coin cost and the quick-purchase state. It publishes the
        /// selection to AdvanceModule.ForgeSelectedGoodsData and the attribute dictionaries to
        /// m_ForgeTipsData, which is replaced on every call, even when index is out of range.
        /// </summary>
        public void OnSelectEquipItem(int index)
        {
            AdvanceModule.m_ForgeTipsData = new ForgeTipsData();
            if (TMTools.CheckListBound(mAdvanceEquipItemViewList, index) && mAdvanceEquipItemViewList[index] != null)
            {
                // Clears the old highlight first; the bound check tolerates an index left over
                // from an earlier, longer list.
                if (TMTools.CheckListBound(mAdvanceEquipItemViewList, mAdvanceData.selectedEquipItemIndex) && mAdvanceEquipItemViewList[mAdvanceData.selectedEquipItemIndex] != null)
                {
                    mAdvanceEquipItemViewList[mAdvanceData.selectedEquipItemIndex].SetSelectActive(false);
                }
                mAdvanceData.selectedEquipItemIndex = index;
                if (TMTools.CheckListBound(mAdvanceEquipItemViewList, mAdvanceData.selectedEquipItemIndex) && mAdvanceEquipItemViewList[mAdvanceData.selectedEquipItemIndex] != null)
                {
                    mAdvanceEquipItemViewList[mAdvanceData.selectedEquipItemIndex].SetSelectActive(true);
                }
                mSelectedEquipItemData = mAdvanceEquipItemViewList[index].GetData().goodsData;
                AdvanceModule.ForgeSelectedGoodsData = mSelectedEquipItemData;
                if (mSelectedEquipItemData != null)
                {
                    // Attribute rows are cleared up front and stay empty when a GoodVO lookup
                    // fails.
                    mLeftAttrScroll.ClearChildren();
                    mRightAttrScroll.ClearChildren();
                    GoodsData mGoodsData = mSelectedEquipItemData;
                    if (mGoodsData != null)
                    {
                        ///装备Icon
                        mAdvanceData.mainGoodsData = mGoodsData;
                        SetMainGoodsData(mAdvanceData.mainGoodsData);
                        GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(mAdvanceData.mainGoodsData.GoodsID);
                        if (goodVO != null)
                        {
                            SetMainEquipmentName(goodVO.Title_Language, goodVO.GoodsQuality);
                            SetOldSuitId(goodVO.NewSuitID);

                            // The result preview is a clone of the current item with GoodsID set
                            // to NewJinJie and marked unworn. It gets the maximum forge and append
                            // levels from mAdvanceData, and its excellent properties and jewel
                            // slots are converted to the next suit.
                            GoodsData mNewGoodsData = mGoodsData.Clone();
                            mNewGoodsData.GoodsID = goodVO.NewJinJie;
                            mNewGoodsData.Using = 0;
                            mNewGoodsData.EquipSuitGroupID = mGoodsData.EquipSuitGroupID;
                            mNewGoodsData.Forge_level = mAdvanceData.FindOutMaxForgeLevel();
                            mNewGoodsData.AppendPropLev = mAdvanceData.FindOutMaxZhuiJiaLevel();
                            mAdvanceData.ConvertExcellentPropertyToNextSuit(mGoodsData, mNewGoodsData, mGoodsData.ExcellenceInfo);
                            mNewGoodsData.Jewellist = mAdvanceData.ConvertJewelSlotToNextSuit(mNewGoodsData);

                            GoodVO newGoodVO = null;

                            newGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodVO.NewJinJie);
                            // JieShu comes from the new item's per-step exp costs: curjinjie is
                            // the first step whose running total exceeds the current Forge_Exp.
                            // With costs 100, 200, 300 and Forge_Exp 250, the totals are 100 and
                            // then 300, so curjinjie is 1 and JieShu is 2; if no total exceeds it,
                            // JieShu stays 1.
                            int curjinjie = 0;
                            int tempExp = 0;
                            if (newGoodVO != null)
                            {
                                var newNeedExp = newGoodVO.NewGetJingLianLvUpCostExpArray();
                                if (newNeedExp != null && newNeedExp.Length > 0)
                                {
                                    for (int i = 0; i < newNeedExp.Length; i++)
                                    {
                                        tempExp = tempExp + newNeedExp[i];
                                        if (tempExp > mGoodsData.Forge_Exp)
                                        {
                                            curjinjie = i;
                                            break;
                                        }
                                    }
                                }
                            }
                            mNewGoodsData.JieShu = curjinjie + 1;
                            mNewGoodsData.ExcellenceDic = mGoodsData.ExcellenceDic;
                            SetResultGoodsData(mNewGoodsData);
                            mAdvanceData.resultGoodsData = mNewGoodsData;


                            // Models are shown only when the current item has a UI resource name
                            // for the role's sex; otherwise the flat icons stay visible. The
                            // result side follows the current item's resource name as well.
                            string strOldUIResName = goodVO.GetEquipUIResName(Global.Data.roleData.RoleSex);
                            TMImage_Old.Visibility = (string.IsNullOrEmpty(strOldUIResName)) ? UIVisibility.Collapsed : UIVisibility.Visible;
                            mMainGoodsIcon.SetVisibility((string.IsNullOrEmpty(strOldUIResName)) ? UIVisibility.Visible : UIVisibility.Collapsed);
                            GameObject gameObjectO = EquipUIShowActorOld.ChangeEquip(mAdvanceData.mainGoodsData);


                            if (newGoodVO != null)
                            {
                                TMImage_New.Visibility = (string.IsNullOrEmpty(strOldUIResName)) ? UIVisibility.Collapsed : UIVisibility.Visible;
                                mResultGoodsIcon.SetVisibility((string.IsNullOrEmpty(strOldUIResName)) ? UIVisibility.Visible : UIVisibility.Collapsed);
                                GameObject gameObject = EquipUIShowActorNew.ChangeEquip(mNewGoodsData);
                                SetResultEquipmentName(newGoodVO.Title_Language, newGoodVO.GoodsQuality);
                                SetNewSuitId(newGoodVO.NewSuitID);
                                // Star row for the current suit and Forge_Star; the left
                                // attributes are the bonus that this row gives the current item.
                                EquipUpgradeVO equipUpgradeVO = EquipUpgradeVO.GetVOBySuitId(goodVO.NewSuitID, mAdvanceData.mainGoodsData.Forge_Star);


                                Dictionary<int, AttributeDataForUIShow> mLeftAttributeDic = null;
                                if (equipUpgradeVO != null)
                                {
                                    List<KeyValuePair<int, float>> mLeftAttributeList = GoodVOLogic.GetEquipValidAttributeIncrease(mAdvanceData.mainGoodsData, equipUpgradeVO.BaseAttrUp);
                                    mLeftAttributeDic = UtilityFunctions.GetAttributeDataForDic(mLeftAttributeList, "");
                                }

                                Dictionary<int, AttributeDataForUIShow> mRightAttributeDic = null;
                                Dictionary<int, AttributeDataForUIShow> mRefineAttributeDic = null;
                                // NextStar is used as the config key of the following row. With a
                                // material in slot 0, the target star becomes min(max stars,
                                // current + material stars + 1): current 3 and material 2 give 6
                                // when the maximum is 10, and 5 when it is 5.
                                EquipUpgradeVO nextEquipUpgradeVO = equipUpgradeVO != null ? ConfigVO<EquipUpgradeVO>.Instance.GetData(equipUpgradeVO.NextStar) : null;
                                int equipNextStar = 0;
                                if (nextEquipUpgradeVO != null)
                                    equipNextStar = nextEquipUpgradeVO.Star;
                                if (m_SelectedStarMaterialIcon != null && m_SelectedStarMaterialIcon.Count > 0)
                                {
                                    if (m_SelectedStarMaterialIcon[0].GoodsDataObject != null)
                                    {
                                        int tempMaxStarCount = EquipUpgradeVO.GetMaxStarNumBySuitId(goodVO.NewSuitID);
                                        int newExpandStar = m_SelectedStarMaterialIcon[0].GoodsDataObject.Forge_Star;
                                        equipNextStar = Mathf.Min(tempMaxStarCount, mGoodsData.Forge_Star + newExpandStar + 1);
                                    }
                                }

                                // On a star-up row, the right side uses the row for that computed
                                // target star; on an advance row, it keeps the NextStar row.
                                if (equipUpgradeVO != null && !equipUpgradeVO.IsJinJie)
                                {
                                    nextEquipUpgradeVO = EquipUpgradeVO.GetVOBySuitId(goodVO.NewSuitID, equipNextStar);
                                }

                                // Star-up previews the current item at the target row, and advance
                                // previews the result clone. The same list fills both the right
                                // dictionary and the one kept for the tips.
                                if (nextEquipUpgradeVO != null)
                                {
                                    List<KeyValuePair<int, float>> mRightAttributeList = new List<KeyValuePair<int, float>>();
                                    if (!equipUpgradeVO.IsJinJie)
                                    {
                                        mRightAttributeList = GoodVOLogic.GetEquipValidAttributeIncrease(mAdvanceData.mainGoodsData, nextEquipUpgradeVO.BaseAttrUp); //升星 (星级拼加成)
                                    }
                                    else
                                    {
                                        mRightAttributeList = GoodVOLogic.GetEquipValidAttributeIncrease(mNewGoodsData, nextEquipUpgradeVO.BaseAttrUp); //进阶 （孔，潜能） 
                                    }
                                    mRightAttributeDic = UtilityFunctions.GetAttributeDataForDic(mRightAttributeList, "");
                                    mRefineAttributeDic = UtilityFunctions.GetAttributeDataForDic(mRightAttributeList, "");
                                }

                                // The refine toggle panel shows only for star-up rows, when that
                                // system is open and the bag tab is not active.
                                isAdvance = equipUpgradeVO != null && equipUpgradeVO.IsJinJie;
                                mRefine_Canvas.SetVisibility(((!isAdvance)
                                    && SystemOpen.IsGongNengOpend(SystemOpenID.EquipStarBeforeRefine, false, false, false)
                                    && !(m_CurrentTab == ETabType.ETab_BagUnWear)));

                                // Advance rows fill the two attribute sides separately and build a
                                // fresh right star grid for the next row's star.
                                if (equipUpgradeVO != null && equipUpgradeVO.IsJinJie)
                                {
                                    EquipManager.CreateAttributeItemUI(mRightAttrScroll, mRightAttributeDic, null);
                                    EquipManager.CreateAttributeItemUI(mLeftAttrScroll, mLeftAttributeDic, null);
                                    if (nextEquipUpgradeVO != null)
                                    {
                                        int mTempMaxStarCount = EquipUpgradeVO.GetMaxStarNumBySuitId(nextEquipUpgradeVO.SuitID);
                                        int beforeStar = nextEquipUpgradeVO.Star;
                                        mRightStar_Grid.ClearChildren();
                                        mRightStar_Grid.SetVisibility(true);
                                        for (int i = 1; i <= mTempMaxStarCount; i++)
                                        {
                                            PrefabWidget prefab = PrefabWidget.LoadUI(m_StarPrefabPath);
                                            // Star i lights when the next row's star is at least
                                            // i; with star 2 of 5, stars 1 and 2 light.
                                            bool showLight = beforeStar >= i && beforeStar <= mTempMaxStarCount;
                                            SetPerStarIsLight(prefab, showLight);
                                            mRightStar_Grid.AddChild(prefab);
                                            mRightStar_Grid.Reposition();
                                        }
                                    }
                                }
                                else
                                {
                                    // Star-up rows relight whatever the left grid holds, up to
                                    // Forge_Star, and show left attributes against right ones in
                                    // one list.
                                    int tempMaxStarCount = mLeftStar_Grid.GetChildCount();
                                    for (int i = 1; i <= tempMaxStarCount; i++)
                                    {
                                        bool showAnimation = false;
                                        int mTempMaxStarCount = EquipUpgradeVO.GetMaxStarNumBySuitId(goodVO.NewSuitID);
                                        bool showLight = mGoodsData.Forge_Star >= i && mGoodsData.Forge_Star <= mTempMaxStarCount;
                                        PrefabWidget prefab = mLeftStar_Grid.GetChildAt(i - 1) as PrefabWidget;
                                        if (showLight)
                                        {

                                            SetPerStarIsLight(prefab, true);

                                        }
                                        else
                                        {
                                            SetPerStarIsLight(prefab, false, showAnimation);
                                        }
                                    }
                                    EquipManager.CreateAttributeItemUI(mLeftAttrScroll, mLeftAttributeDic, mRightAttributeDic);

                                    // Quick purchase is set up only when the trading system is
                                    // open.
                                    if (SystemOpen.IsGongNengOpend(SystemOpenID.JiaoYiHang, false, false, false))
                                    {
                                        SetNormalRisingStarQuickPurchase(mGoodsData, goodVO);
                                    }
                                    // StarUpCostMoney is a "type,amount" pair. A string that does
                                    // not parse to exactly two numbers leaves the row visible
                                    // without updating it. An empty string hides the row, sets the
                                    // price to 0 and counts the coin as enough.
                                    string costMoneyStr = goodVO.StarUpCostMoney;
                                    if (!string.IsNullOrEmpty(costMoneyStr))
                                    {
                                        mRisingStarCoinConsume_Horizontal.SetVisibility(true, false, false);
                                        List<int> costMoneyPair = UtilityFunctions.ConvertStringToIntList(costMoneyStr, ",");
                                        if (costMoneyPair != null && costMoneyPair.Count == 2)
                                        {
                                            MoneyTypes costMoneyType = (MoneyTypes)costMoneyPair[0];
                                            CoinVO moneyVO = CoinVO.GetDataByMoneyType(costMoneyType);
                                            if (moneyVO != null)
                                            {
                                                mRisingStarCoinConsumeIcon.SetSprite(moneyVO.Image);
                                            }
                                            mRisingStarCoinConsumeAmount.text = Global.ToString_Region(costMoneyPair[1]);
                                            m_CoinAmoun = costMoneyPair[1];
                                            // Enough when the balance is not below the price, so
                                            // an exact match passes.
                                            if (!(Global.GetMoneyByType(costMoneyType) < costMoneyPair[1]))
                                            {
                                                m_IsEnoughRisingStarCoin = true;
                                                mRisingStarCoinConsumeAmount.SetColor("FFFFFFFF");
                                            }
                                            else
                                            {
                                                m_IsEnoughRisingStarCoin = false;
                                                mRisingStarCoinConsumeAmount.SetColor("DB3B3BFF");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        m_CoinAmoun = 0;
                                        mRisingStarCoinConsume_Horizontal.SetVisibility(false, false, false);
                                        m_IsEnoughRisingStarCoin = true;
                                    }
                                }
                                // Tips get the left dictionary and the right one; either is null
                                // when its lookup failed.
                                AdvanceModule.m_ForgeTipsData.FrontAttributeDic = mLeftAttributeDic;
                                AdvanceModule.m_ForgeTipsData.BackAttributeDic = mRefineAttributeDic;
                            }
                        }
                    }

                }
                SetGuid();
            }
        }

        /// <summary>
        /// Hides the novice guide window while the selected item's suit ID is at or above
        /// AdvanceModule.GuidLevelLimit, and shows it below that. detectionGuid is cleared as soon
        /// as the guide view exists, even with nothing selected.
        /// </summary>
        private void SetGuid()
        {
            GameNoviceGuideUIView pGameNoviceGuideUIView = UIViewManager.Instance.GetView(UIViewID.NoviceGuide) as GameNoviceGuideUIView;
            if (pGameNoviceGuideUIView != null)
            {
                if (mSelectedEquipItemData != null)
                {
                    GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(mSelectedEquipItemData.GoodsID);
                    if (goodVO != null)
                    {
                        if (goodVO.NewSuitID >= AdvanceModule.GuidLevelLimit)
                            pGameNoviceGuideUIView.MainWindow.SetVisibility(false);
                        else
                            pGameNoviceGuideUIView.MainWindow.SetVisibility(true);
                    }
                }
                detectionGuid = false;
            }
        }

        /// <summary>
        /// Fills the advance cost panel for goodVO at star vStar. It sets the mAdvanceData material
        /// and money fields (isMaterialEnough, MaterialEnough, moneyType, moneyCost, isMoneyEnough)
        /// that RequestAdvance and OnStartZhuoyue read. With no upgrade row, it returns after
        /// resetting MaterialEnough to -1 and blanking the suit names. Passing vResetPurchaseUI
        /// false lets a purchase search refresh costs without unchecking the toggle.
        /// </summary>
        public void SetAdvanceCostInfo(GoodVO goodVO, int vStar, bool vResetPurchaseUI = true)
        {
            mAdvanceData.MaterialEnough = -1;
            mSuitNameFront_Text.text = "";
            mSuitNameBack_Text.text = "";
            EquipUpgradeVO equipUpgradeVO = EquipUpgradeVO.GetVOBySuitId(goodVO.NewSuitID, vStar);
            if (equipUpgradeVO == null)
                return;

            // If the player cannot use the result item, wear conditions replace the cost panel and
            // quick purchase is hidden; the material and money flags are not updated in that case.
            bool isUseEquip = GoodsManager.CanUseGoodsAttr(mAdvanceData.resultGoodsData.GoodsID, false);
            if (!isUseEquip)
            {
                mAdvanceBottom_Canvas.SetVisibility(false);
                mPnlAdvanceCondition.SetVisibility(true);
                mQuickPurchase_Canvas.SetVisibility(false);
                SetWearCondition();
            }
            else
            {
                mAdvanceBottom_Canvas.SetVisibility(true);
                mPnlAdvanceCondition.SetVisibility(false);
                bool isMaterialEnough = true;
                Dictionary<int, int> materialDic = goodVO.GetAdvanceConsumGoodDic();
                if (!UtilityFunctions.IsNullOrEmpty(materialDic))
                {
                    m_AdvanceGoodsIconList.Clear();
                    mAdvanceMaterial_Horizontal.ClearChildren();
                    // isMaterialEnough turns false at the first short material and stays false,
                    // because the test also requires it to be true already. MaterialEnough keeps
                    // that first short ID for the get-ways popup.
                    foreach (var materialData in materialDic)
                    {
                        int materialGoodsId = materialData.Key;
                        int materialGoodsCount = materialData.Value;
                        int totalCount = GoodsManager.GetTotalGoodsCountByID(materialGoodsId);
                        if (totalCount >= materialGoodsCount & isMaterialEnough)
                        {
                            isMaterialEnough = true;
                        }
                        else
                        {
                            isMaterialEnough = false;
                            if (mAdvanceData.MaterialEnough <= 0)
                            {
                                mAdvanceData.MaterialEnough = materialGoodsId;
                            }
                        }

                        PrefabWidget iconPrefad = PrefabWidget.LoadUI("/Game/UI/BagUI/Icon");
                        //材料Icon
                        QuadGoodsIcon quadGoodsIcon = new QuadGoodsIcon(iconPrefad, null);
                        quadGoodsIcon.AddGoodsTipEvent(false, UIViewID.None);
                        quadGoodsIcon.SetGoodsId(materialGoodsId, 1);
                        quadGoodsIcon.NeedGoodsCount = materialGoodsCount;
                        mAdvanceMaterial_Horizontal.AddChild(iconPrefad);
                        m_AdvanceGoodsIconList.Add(quadGoodsIcon);
                        // Quick purchase is offered here only when there is exactly one material
                        // type and it is short: needing 5 while owning 3 gives
                        // m_NeedPurchaseAmount 2 and m_NeedAmount 5. Otherwise the panel hides and
                        // m_HasEnoughRisingStarMaterial becomes true.
                        if (materialDic.Count == 1 && totalCount < materialGoodsCount)
                        {
                            string strName = string.Empty;
                            mQuickPurchase_Canvas.SetVisibility(true);
                            m_HasEnoughRisingStarMaterial = false;
                            GoodVO mGood = FlatBufferVO<GoodVO>.Instance.GetData(materialGoodsId);
                            if (mGood != null)
                            {
                                DropColorVO mColor = ConfigVO<DropColorVO>.Instance.GetData(mGood.GoodsQuality);
                                if (mColor != null)
                                {
                                    strName = string.Format("<{0}>{1}</>", mColor.TextColor, mGood.Title_Language);
                                }
                            }
                            m_NeedPurchaseId = materialGoodsId;
                            m_NeedPurchaseAmount = materialGoodsCount - totalCount;
                            m_NeedAmount = materialGoodsCount;
                            m_HintMsg = string.Format(Global.GetLang("EquipAdvanceText_AutomaticPurchase"),strName);
                            if (vResetPurchaseUI)
                            {
                                ResetPurchaseUI();
                            }
                        }
                        else
                        {
                            mQuickPurchase_Canvas.SetVisibility(false);
                            m_HasEnoughRisingStarMaterial = true;
                        }
                    }
                }
                mAdvanceData.isMaterialEnough = isMaterialEnough;
                //消耗货币
                KeyValuePair<int, int> costMoneyPair = goodVO.GetAdvanceConsumCurrency();
                mAdvanceData.moneyCost = costMoneyPair.Value;
                mAdvanceData.moneyType = (MoneyTypes)costMoneyPair.Key;
                SetCostImageType(mAdvanceData.moneyType);
                SetCostValue(mAdvanceData.moneyCost);

                if (mAdvanceData.moneyType == MoneyTypes.JinBi || mAdvanceData.moneyType == MoneyTypes.BindJinBi || mAdvanceData.moneyType == MoneyTypes.DoubleJinBi)
                {//优先绑定金币
                    mAdvanceData.moneyType = MoneyTypes.BindJinBi;
                }
                if (!(Global.GetMoneyByType(mAdvanceData.moneyType) < mAdvanceData.moneyCost))
                {
                    mAdvanceData.isMoneyEnough = true;
                    SetCostTextColor("FFFFFFFF");
                }
                else
                {
                    mAdvanceData.isMoneyEnough = false;
                    SetCostTextColor("DB3B3BFF");
                }
                // The button effect shows only when both money and materials suffice.
                if (mAdvanceData.isMoneyEnough && mAdvanceData.isMaterialEnough)
                {
                    mAdvanceBtnEffect_Canvas.SetVisibility(true);
                }
                else
                {
                    mAdvanceBtnEffect_Canvas.SetVisibility(false);
                }
            }
        }

        /// <summary>
        /// Archangel variant of the cost panel: the material comes from AngelsWeaponVO, held
        /// exchange fragments count toward the need, and the money comes from the same VO. When
        /// goodVO or its AngelsWeaponVO is missing, nothing changes beyond resetting MaterialEnough
        /// and m_CoinIsEnough.
        /// </summary>
        public void SetArchangelStarCostInfo(GoodVO goodVO)
        {
            mAdvanceData.MaterialEnough = -1;
            m_CoinIsEnough = false;
            if (goodVO == null)
                return;
            AngelsWeaponVO angelsWeaponVO = AngelsWeaponVO.GetVoByWeaponID(goodVO.ID);

            if (angelsWeaponVO != null)
            {
                //材料
                int needMaterialId = angelsWeaponVO.StarUpCostItem;
                int needMaterialAmount = angelsWeaponVO.StarUpCostItemNum;
                archangelMaterial.SetGoodsId(needMaterialId, 1);
                archangelMaterial.NeedGoodsCount = needMaterialAmount;
                archangelMaterial.ClickButton.SetZorder(15);

                EquipSuitConfigVO mAppendVo = GoodsManager.GetBasicSuitVO(mAdvanceData.mainGoodsData, Global.Data.roleData.Occupation);
                if (mAppendVo != null)
                {
                    mSuitNameFront_Text.text = string.Format("{0}{1}", angelsWeaponVO.SuitName,mAppendVo.StarName);
                    mNewSuitIdTextBlock.text = "";
                }
                int countOne = GoodsManager.GetTotalGoodsCountByID(needMaterialId);

                int resultMaterialId = ArchangelHotfixGameInterface.GetNormalArchangelFragementId();
                int resultAmount = GoodsManager.GetTotalGoodsCountByID(resultMaterialId);

                GoodVO resultGood = FlatBufferVO<GoodVO>.Instance.GetData(resultMaterialId);
                if (resultGood != null)
                {
                    mExchangeName_Text.text = string.Format(Global.GetLang("Archangel_FragmentExchangeWithColor"), resultGood.Title_Language);
                }
                mExchangeAmount_Text.text = Global.ToString_Region(resultAmount);
                // Exchange labels are blanked when no fragments are held.
                if (!(resultAmount > 0))
                {
                    mExchangeAmount_Text.text = "";
                    mExchangeName_Text.text = "";
                }


                // Materials count as enough when owned material alone, or owned plus fragments,
                // covers the need. Needing 10 while owning 6 with 5 fragments first records the
                // material ID as short. Then 11 reaches 10, the flag turns true and MaterialEnough
                // keeps the ID.
                if (!(countOne < needMaterialAmount))
                {
                    mAdvanceData.isMaterialEnough = true;
                }
                else
                {
                    mAdvanceData.isMaterialEnough = false;
                    mAdvanceData.MaterialEnough = needMaterialId;
                }
                if (!(resultAmount + countOne < needMaterialAmount))
                {
                    mAdvanceData.isMaterialEnough = true;
                    archangelMaterial.SetGoodsCountColor(COST_COLOR_STRING);
                    archangelMaterial.SetNeedMaskImageVisibility(UIVisibility.Hidden);
                }

                //金币
                mAdvanceData.moneyCost = angelsWeaponVO.Cost;
                mAdvanceData.moneyType = (MoneyTypes)angelsWeaponVO.MoneyType;
                CoinVO moneyVO = CoinVO.GetDataByMoneyType(mAdvanceData.moneyType);
                if (moneyVO != null)
                {
                    mArchangelCurrency_Image.SetSprite(moneyVO.Image);
                }
                if (mArchangelCurrency_Text != null)
                {
                    mArchangelCurrency_Text.text = Global.ToString_Region(mAdvanceData.moneyCost);
                }

                // This flag checks bound gold before the money type is folded below.
                m_CoinIsEnough = Global.GetMoneyByType(MoneyTypes.BindJinBi) >= mAdvanceData.moneyCost;
                if (mAdvanceData.moneyType == MoneyTypes.JinBi || mAdvanceData.moneyType == MoneyTypes.BindJinBi || mAdvanceData.moneyType == MoneyTypes.DoubleJinBi)
                {//优先绑定金币
                    mAdvanceData.moneyType = MoneyTypes.BindJinBi;
                }
                if (!(Global.GetMoneyByType(mAdvanceData.moneyType) < mAdvanceData.moneyCost))
                {
                    mAdvanceData.isMoneyEnough = true;
                    if (mArchangelCurrency_Text != null)
                    {
                        mArchangelCurrency_Text.SetColor(COST_COLOR_STRING);
                    }
                }
                else
                {
                    mAdvanceData.isMoneyEnough = false;
                    if (mArchangelCurrency_Text != null)
                    {
                        mArchangelCurrency_Text.SetColor(COST_RED_COLOR_STRING);
                    }
                }
                AngelsWeaponVO mainAngelsWeaponVO = AngelsWeaponVO.GetVoByWeaponID(mAdvanceData.mainGoodsData.GoodsID);
                if (mainAngelsWeaponVO != null)
                {
                    mSuitEffectHint_Text.text = string.Format(Global.GetLang("AngelStartUp_Text1"), mainAngelsWeaponVO.SuitName);
                    mSuitName_Text.text = string.Format(Global.GetLang("Archangel_SuitName"), mainAngelsWeaponVO.SuitName);
                }
                if (mAdvanceData.isMoneyEnough && mAdvanceData.isMaterialEnough)
                {
                    mArchangelBtnEffect_Canvas.SetVisibility(true);
                }
                else
                {
                    mArchangelBtnEffect_Canvas.SetVisibility(false);
                }
            }
        }

        /// <summary>
        /// When material is short and quick purchase is on, the click buys instead of advancing: it
        /// refuses during a countdown and opens the currency UI when the listing cannot be
        /// afforded. Otherwise it takes the lock and sends one purchase for m_NeedPurchaseAmount,
        /// and AutomaticPurchaseResult later calls RequestAdvance. With no listing yet, it falls
        /// through to RequestAdvance.
        /// </summary>
        private void Advance_ClickEvt()
        {
            if (!mCanChangeEquipSelected)
                return;
            if (!m_HasEnoughRisingStarMaterial && mQuickPurchase_Toggle.isChecked)
            {
                if (m_StartCountDown)
                {
                    Super.HintMainText("EquipJinJie_Text105");
                    return;
                }
                else
                {
                    if (!m_AutomaticCurrencyIsEnough)
                    {
                        HotfixLogicInMainGame.OpenMoJingUI();
                        return;
                    }
                    else
                    {
                        if (m_PurchaseTradeData != null)
                        {
                            if (mCanChangeEquipSelected)
                            {
                                mCanChangeEquipSelected = false;
                                // The listing's count is overwritten with the missing amount
                                // before sending.
                                m_PurchaseTradeData.GoodsCount = m_NeedPurchaseAmount;
                                List<QuickBuyTradeInfoItem> mTradeData = new List<QuickBuyTradeInfoItem>();
                                mTradeData.Add(m_PurchaseTradeData);
                                mAdvanceModule.AutomaticPurchase_UpMsg(mTradeData, QuickTradeBuyType.EquipAdvance);
                            }
                            return;
                        }
                    }
                }
            }
            RequestAdvance();
        }

        /// <summary>
        /// Refuses when the role is below the current row's LvLimit. Items that GoodsManager flags
        /// with exclusive advance need a confirm first. Both routes then need enough materials and
        /// a usable result before OnStartZhuoyue; short materials open get-ways for the first short
        /// ID. Sub-item IDs stay 0 when mAdvanceData has none.
        /// </summary>
        public void RequestAdvance()
        {
            long dbId = 0;
            long subDbId0 = 0;
            long subDbId1 = 0;
            dbId = mAdvanceData.mainGoodsData.Id;
            GoodVO mGood = FlatBufferVO<GoodVO>.Instance.GetData(mAdvanceData.mainGoodsData.GoodsID);
            if (mGood != null)
            {
                // The level limit is looked up by Forge_Star, as elsewhere in this file the
                // star row is found by Forge_Star.
                EquipUpgradeVO mEquip = EquipUpgradeVO.GetVOBySuitId(mGood.NewSuitID, mAdvanceData.mainGoodsData.Forge_Star);
                if (mEquip != null)
                {
                    // Below the row's level limit the request stops with a hint.
                    if (Global.Data.roleData.Level < mEquip.LvLimit)
                    {
                        Super.HintMainText("EquipJinJie_Text106");
                        return;
                    }
                }
            }
            if (mAdvanceData.subGoodsData0 != null)
                subDbId0 = mAdvanceData.subGoodsData0.Id;
            if (mAdvanceData.subGoodsData1 != null)
                subDbId1 = mAdvanceData.subGoodsData1.Id;

            // Built before any dialog, so the confirm callback sends the same IDs.
            RequestAdvaceData requestAdvaceData = new RequestAdvaceData(dbId, subDbId0, subDbId1);
            string name = "";
            // When this returns true, GetEquipHasZhuanSuJinJie fills name for the dialog text.
            if (GoodsManager.GetEquipHasZhuanSuJinJie(mAdvanceData.mainGoodsData, ref name))
            {
                MessageBoxView.ShowMessageBox(string.Format(Global.GetLang("ExclusiveEquipText2"), name), Global.GetLang("STR_101243"), (messageBoxView) =>
                {
                    messageBoxView.CloseWindow();
                }, Global.GetLang("STR_101244"), (messageBoxView) =>
                {
                    messageBoxView.CloseWindow();
                    // The confirm path repeats the material and usability checks of the direct
                    // path below.
                    if (mAdvanceData.isMaterialEnough)
                    {
                        if (!GoodsManager.CanUseGoodsAttr(mAdvanceData.resultGoodsData.GoodsID, false))
                        {
                            Super.ShowTextTipMessage(Global.GetLang("EquipShengJi_Text4"));
                        }
                        else
                        {
                            OnStartZhuoyue(requestAdvaceData);
                        }
                    }
                    else
                    {
                        Super.ShowTextTipMessage(Global.GetLang("EquipShengJi_Text2"));
                        GoodsData goodsData = new GoodsData();
                        goodsData.GoodsID = mAdvanceData.MaterialEnough;
                        Global.ShowGoodsWayView(goodsData);
                    }
                });
            }
            else
            {
                if (mAdvanceData.isMaterialEnough)
                {
                    if (!GoodsManager.CanUseGoodsAttr(mAdvanceData.resultGoodsData.GoodsID, false))
                    {
                        Super.ShowTextTipMessage(Global.GetLang("EquipShengJi_Text4"));
                    }
                    else
                    {
                        OnStartZhuoyue(requestAdvaceData);
                    }
                }
                else
                {
                    GoodsData goodsData = new GoodsData();
                    goodsData.GoodsID = mAdvanceData.MaterialEnough;
                    Global.ShowGoodsWayView(goodsData);
                    Super.ShowTextTipMessage(Global.GetLang("EquipShengJi_Text2"));
                }
            }
        }

        /// <summary>
        /// When money is short, shows the gap against bound gold: a cost of 5000 with 3200 held
        /// passes 1800 to the money-ways view. Otherwise, when GoodsManager reports the item's
        /// advance as finished, the bound-gold check runs and then sends the request. If not, a
        /// dialog offers to open the Advance view and the manual property replace view for the
        /// item.
        /// </summary>
        public void OnStartZhuoyue(RequestAdvaceData data)
        {
            if (!mAdvanceData.isMoneyEnough)
            {
                Super.ShowTextTipMessage(Global.GetLang("EquipShengJi_Text3"));
                long costMoney = mAdvanceData.moneyCost - Global.GetMoneyByType(MoneyTypes.BindJinBi);
                Global.ShowMoneyWayView(MoneyTypes.BindJinBi, costMoney);
            }
            else
            {
                if (GoodsManager.GetEquipJinJieIsFinish(mAdvanceData.mainGoodsData))
                {

                    Super.CostBindGoldCheck(mAdvanceData.moneyCost, () =>
                    {
                        OnStartZhuoyueInternal(data);
                    });
                }
                else
                {

                    MessageBoxView.ShowMessageBox(Global.GetLang("EquipJinJieTiHuan_Text6"), Global.GetLang("EquipJinJieTiHuan_Text7")
                        , (MessageBoxView a) =>
                        {
                            a.CloseWindow();
                            GoodsData goodsData = mAdvanceData.mainGoodsData;
                            GoodVO goodsV0 = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);

                            Global.ShowUI(UIViewID.Advance, false, null, 1, goodsData);
                            AdvanceZhuoYuePropManualReplaceUIView.Show(goodsData.Id
                                , goodsData.ExcellenceDic
                                , goodsData.ExcellenceDic_Wash);

                        });


                }
            }
        }

        /// <summary>
        /// Plays the create animation and sends the level-up request for the main item; the reply
        /// arrives as the EquipLevelUp event that SetLevelResult handles.
        /// </summary>
        public void OnStartZhuoyueInternal(RequestAdvaceData data)
        {
            m_peldatecCtrl.PlayCreateAnimation();
            mAdvanceModule.EquipLevelUp_UpMsg(data.MainDbId);
            m_peldatecCtrl.ShowBubbleById(1007);

        }

        /// <summary>
        /// Sends the level-up request for the main item of a RequestAdvaceData passed as object.
        /// </summary>
        private void OnPlayLevelUpFinish(object o)
        {
            RequestAdvaceData requestData = o as RequestAdvaceData;
            mAdvanceModule.EquipLevelUp_UpMsg(requestData.MainDbId);
        }

        /// <summary>
        /// Handles the EquipLevelUp event: refreshes the list data, writes the returned forge_star
        /// into the target goods and makes that item defaultGoodsData for the next rebuild. It does
        /// not rebuild the list widgets itself.
        /// </summary>
        private void SetLevelResult(EventObject obj)
        {
            DefaultEventObject eObj = obj as DefaultEventObject;
            if (eObj != null)
            {
                GetShowEquipList();
                SCEquipLevelUp result = null;
                if (TMTools.CheckArrayBound(eObj.Param, 0))
                {
                    result = eObj.Param[0] as SCEquipLevelUp;
                    if (result != null)
                    {
                        GoodsData mSelect = mAdvanceData.GetGradeUpTarget(result.target_dbid);
                        mSelect.Forge_Star = result.forge_star;
                        defaultGoodsData = mSelect;
                        mStarGrid_Canvas.SetVisibility(true);
                    }
                }
            }
        }

        /// <summary>
        /// Active shows the empty-list canvas and hides the A_DuanZao04 prefab and the main panel;
        /// inactive does the reverse.
        /// </summary>
        public void SetEmptyCanvasPanelActive(bool active)
        {
            if (active)
            {
                mNormalEmpty_Canvas.Visibility = UIVisibility.Visible;
                mEmptyPrefab.Visibility = UIVisibility.Hidden;
                SetVisibility(UIVisibility.Hidden);
                SetNullVisibility(UIVisibility.Visible);
            }
            else
            {
                mNormalEmpty_Canvas.Visibility = UIVisibility.Hidden;
                mEmptyPrefab.Visibility = UIVisibility.Visible;
                SetVisibility(UIVisibility.Visible);
                SetNullVisibility(UIVisibility.Hidden);
            }
        }

        /// <summary>
        /// On each update: places the models until done, keeps them following their anchors, ticks
        /// material icons, advances the auction retry countdown, and rechecks the guide while
        /// detectionGuid is set.
        /// </summary>
        protected override void OnUpdate()
        {
            SetModelPosition();
            base.OnUpdate();
            if (bRefreshModel == true && Visibility == UIVisibility.SelfHitTestInvisible)
            {
                bRefreshModel = false;
            }
            EquipUIShowActorNew.OnPosition();
            EquipUIShowActorOld.OnPosition();

            GoodsIconUpdate();

            // Ticks once per 1000 ms of Time.milliseconds; adding 1000 to the start time, rather
            // than resetting it, keeps later ticks on schedule. Starting from 3, the label shows
            // 3, 2, 1, 0, and the fifth tick searches again with vSetCount false.
            // m_ExecuteCountDown is set true first, so an empty reply then gives up.
            if (m_StartCountDown)
            {
                float time = Time.milliseconds - m_CountDownStartTime;
                if (time >= 1000)
                {
                    if (m_LeftTime >= 0)
                    {
                        mAutomaticPurchase_Text.text = string.Format(Global.GetLang("EquipForgeSys_TradeSearchAgain"), Global.ToString_Region(m_LeftTime));
                        m_LeftTime -=1;
                    }
                    else
                    {
                        m_StartCountDown = false;
                        m_ExecuteCountDown = true;
                        if (isAdvance)
                        {
                            RequestSearchAdvance(false);
                        }
                        else
                        {
                            RequestSearchRisingStar(false);
                        }
                    }
                    m_CountDownStartTime += 1000;
                }
            }
            if(detectionGuid) SetGuid();
        }

        /// <summary>
        /// Clears only the first selected icon in the picker; each new pick calls this first, which
        /// keeps the picker to one selection.
        /// </summary>
        private void DeSelectMaterial()
        {
            if (m_AllStarMaterialIcon != null && m_AllStarMaterialIcon.Count > 0)
            {
                for (int i = 0; i < m_AllStarMaterialIcon.Count; i++)
                {
                    if (m_AllStarMaterialIcon[i] != null && m_AllStarMaterialIcon[i].IsSelected)
                    {
                        m_AllStarMaterialIcon[i].SetSelect(false);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Ticks every picker icon and every filled material slot.
        /// </summary>
        private void GoodsIconUpdate()
        {
            if (m_AllStarMaterialIcon != null && m_AllStarMaterialIcon.Count > 0)
            {
                for (int i = 0; i < m_AllStarMaterialIcon.Count; i++)
                {
                    if (m_AllStarMaterialIcon[i] != null)
                    {
                        m_AllStarMaterialIcon[i].Update();
                    }
                }
            }
            if (m_SelectedStarMaterialIcon != null && m_SelectedStarMaterialIcon.Count > 0)
            {
                for (int i = 0; i < m_SelectedStarMaterialIcon.Count; i++)
                {
                    if (m_SelectedStarMaterialIcon[i].GoodsDataObject != null)
                    {
                        m_SelectedStarMaterialIcon[i].Update();
                    }
                }
            }
        }

        private void CloseLockView(EventObject eventObject)
        {
            bRefreshModel = true;
        }

        /// <summary>
        /// Closes the animation controller and destroys both preview actors. It clears the
        /// archangel and auto-purchase result delegates on the module, closes the picker and
        /// removes the two observers added in OnOpen.
        /// </summary>
        protected override void OnClose()
        {
            m_peldatecCtrl.OnClose();
            m_peldatecCtrl = null;
            mAdvanceModule.ArchangelUpgradeStarResult_Dgt = null;
            mAdvanceModule.ArchangelRelifeResult_Dgt = null;
            mAdvanceModule.AutomaticPurchaseResult_Dgt = null;
            EquipUIShowActorNew.Destory();
            EquipUIShowActorOld.Destory();
            if (mRisingStarMaterialUI != null)
            {
                mRisingStarMaterialUI.CloseWindow();
            }
            UIEventCenter.Instance.UnRegisterObserver(EventType.JianDingGoodsData, OnIdentifyGoodsDataEvent);
            UIEventCenter.Instance.UnRegisterObserver(EventType.NormalEquipPlayStarAnimation, PlayStarAnimation);
        }

        /// <summary>
        /// Comparator for the worn list: ascending by the ExtsionSuipSuitAddConfigVo index of each
        /// item's own equip slot, then descending SortIndex, then descending GetEquipZhanLi. Null
        /// goods, a missing GoodVO or a full tie compare equal. Slot indexes 2 and 5 put the first
        /// item earlier whatever its power.
        /// </summary>
        public int Sort(GoodsData a, GoodsData b)
        {
            if (a == null || b == null)
                return 0;
            GoodVO goodVO1 = FlatBufferVO<GoodVO>.Instance.GetData(a.GoodsID);
            GoodVO goodVO2 = FlatBufferVO<GoodVO>.Instance.GetData(b.GoodsID);

            int equipAsortId1 = (int)GoodsManager.GetEquipPositionMySelf(a);
            int equipAsortId2 = (int)GoodsManager.GetEquipPositionMySelf(b);
            int mAppendIndex = ExtsionSuipSuitAddConfigVo.GetVoByEquipGridIndex(equipAsortId1);
            int mAppendIndex1 = ExtsionSuipSuitAddConfigVo.GetVoByEquipGridIndex(equipAsortId2);

            if (mAppendIndex > mAppendIndex1)
            {
                return 1;
            }
            else if (mAppendIndex < mAppendIndex1)
            {
                return -1;
            }
            else
            {
                if (goodVO1 != null && goodVO2 != null)
                {
                    if (goodVO1.SortIndex > goodVO2.SortIndex)
                    {
                        return -1;
                    }
                    if (goodVO1.SortIndex < goodVO2.SortIndex)
                    {
                        return 1;
                    }
                    if (GoodsManager.GetEquipZhanLi(a, true) > GoodsManager.GetEquipZhanLi(b, true))
                    {
                        return -1;
                    }
                    if (GoodsManager.GetEquipZhanLi(a, true) < GoodsManager.GetEquipZhanLi(b, true))
                    {
                        return 1;
                    }

                }
                return 0;
            }
        }

        /// <summary>
        /// Places each 3D preview 400 units along the camera ray through its anchor panel's screen
        /// position. An anchor at zero or negative screen coordinates counts as not laid out yet,
        /// so the next update retries. Once both anchors are positive, UpdateGetSp stops further
        /// placement. The anchor lookups happen before that check.
        /// </summary>
        public void SetModelPosition()
        {
            CanvasPanel mCanvasPanel_GuaDian = mMainWindow.GetWidgetByName("CanvasPanel_GuaDian") as CanvasPanel;
            CanvasPanel mCanvasPanel_GuaDian1 = mMainWindow.GetWidgetByName("CanvasPanel_GuaDian1") as CanvasPanel;
            if (UpdateGetSp == true) { return; }
            if (mCanvasPanel_GuaDian != null && mCanvasPanel_GuaDian1 != null)
            {
                Vector2 GuaDian_OldIconPos = mCanvasPanel_GuaDian.GetWidgetScreenPostion(Vector2.zero);
                Vector2 GuaDian_NewIconPos = mCanvasPanel_GuaDian1.GetWidgetScreenPostion(Vector2.zero);
                if (GuaDian_OldIconPos.x <= 0 || GuaDian_OldIconPos.y <= 0 || GuaDian_NewIconPos.x <= 0 || GuaDian_NewIconPos.y <= 0)
                {
                    UpdateGetSp = false;
                }
                else
                {
                    UpdateGetSp = true;
                    Vector3 orignPosOld;
                    Vector3 dirOld;
                    Input.WorldMousePosToRay_Execute(GuaDian_OldIconPos, out orignPosOld, out dirOld);
                    EquipUIShowActorOld.TargetGameObject.cachedTransform.position = orignPosOld + dirOld * 400;
                    EquipUIShowActorOld.InitPosition();

                    Vector3 orignPosNew;
                    Vector3 dirNew;
                    Input.WorldMousePosToRay_Execute(GuaDian_NewIconPos, out orignPosNew, out dirNew);
                    EquipUIShowActorNew.TargetGameObject.cachedTransform.position = orignPosNew + dirNew * 400;
                    EquipUIShowActorNew.InitPosition();
                }
            }
        }

        /// <summary>
        /// Looks up the remaining widgets and wires their buttons and toggles. The retry countdown
        /// length is read from config here, and ResetPurchaseUI puts the purchase row into its
        /// unchecked state.
        /// </summary>
        private void InitUIComponents()
        {
            mTabs_Horizontal = mMainWindow.GetWidgetByName("_Tabs_Horizontal") as HorizontalBox;
            mTabs_Horizontal.SetVisibility(SystemOpen.IsGongNengOpend(SystemOpenID.ArchangelReset, false, false, false));

            mNormalEmpty_Canvas = mMainWindow.GetWidgetByName("_NormalEmpty_Canvas") as CanvasPanel;
            mArchangelEmpty_Canvas = mMainWindow.GetWidgetByName("_ArchangelEmpty_Canvas") as CanvasPanel;
            mEmptyPrefab = mMainWindow.GetWidgetByName("A_DuanZao04") as PrefabWidget;
            mRightEmpty_Text = mMainWindow.GetWidgetByName("_RightEmpty_Text") as TextBlock;
            mFront_Text = mMainWindow.GetWidgetByName("_Front_Text") as TextBlock;
            mBack_Text = mMainWindow.GetWidgetByName("_Back_Text") as TextBlock;
            mAdvanceBottom_Canvas = mMainWindow.GetWidgetByName("_AdvanceBottom_Canvas") as CanvasPanel;
            mArchangelBottom_Canvas = mMainWindow.GetWidgetByName("_ArchangelBottom_Canvas") as CanvasPanel;
            mUpgradeStar_Btn = mMainWindow.GetWidgetByName("_UpgradeStar_Btn") as TMButton;
            mExchangeName_Text = mMainWindow.GetWidgetByName("_ExchangeName_Text") as RichTextBlock;
            mExchangeAmount_Text = mMainWindow.GetWidgetByName("_ExchangeAmount_Text") as TMTextBlock;
            mSuitEffectHint_Text = mMainWindow.GetWidgetByName("_SuitEffectHint_Text") as TMTextBlock;
            mSuitName_Text = mMainWindow.GetWidgetByName("_SuitName_Text") as TMTextBlock;
            mSuitEffect_Btn = mMainWindow.GetWidgetByName("_SuitEffect_Btn") as TMButton;
            mSuitNameFront_Text = mMainWindow.GetWidgetByName("_SuitNameFront_Text") as TextBlock;
            mSuitNameBack_Text = mMainWindow.GetWidgetByName("_SuitNameBack_Text") as TextBlock;
            mGetArchangel_Btn = mMainWindow.GetWidgetByName("_GetArchangel_Btn") as TMButton;
            mAdvanceDesc_Text = mMainWindow.GetWidgetByName("TMTextBlock_524") as RichTextBlock;
            mGetArchangel_Btn.OnClick = GetArchangel_ClickEvt;
            mReLife_Btn = mMainWindow.GetWidgetByName("_Reset_Btn") as TMButton;
            mReLife_Btn.OnClick = ReLife_ClickEvt;
            mLeftStar_Grid = mMainWindow.GetWidgetByName("LeftStar_Grid") as TMGridCanvasPanel;
            mRightStar_Grid = mMainWindow.GetWidgetByName("RightStar_Grid") as TMGridCanvasPanel;
            mGradeUpRemind_Canvas = mMainWindow.GetWidgetByName("GradeUpRemind_Canvas") as CanvasPanel;
            mRisingStarRemind_Canvas = mMainWindow.GetWidgetByName("_RisingStarRemind_Canvas") as CanvasPanel;
            mRisingStarBottom_Canvas = mMainWindow.GetWidgetByName("_RisingStarBottom_Canvas") as CanvasPanel;
            mRisingStarRemind_Text = mMainWindow.GetWidgetByName("RisingStarRemind_Text") as TMRichTextBlock;
            mAdvanceMaterialIcon_Prefab = mMainWindow.GetWidgetByName("AdvanceMaterialIcon_Prefab") as PrefabWidget;
            mAdvanceCurrencyAmount_Text = mMainWindow.GetWidgetByName("AdvanceCurrencyAmount_Text") as TextBlock;
            mRisingStarSelected_Grid = mMainWindow.GetWidgetByName("RisingStarSelected_Grid") as TMGridCanvasPanel;
            mRisingStarSelected_Grid.ClearChildren();
            mRisingStar_Btn = mMainWindow.GetWidgetByName("RisingStar_Btn") as TMButton;
            mNormalBottom_Canvas = mMainWindow.GetWidgetByName("NormalBottom_Canvas") as CanvasPanel;
            mRightAdvanceTitle_Canvas = mMainWindow.GetWidgetByName("RightAdvanceTitle_Canvas") as CanvasPanel;

            PrefabWidget archangelMaterialPrefad = mMainWindow.GetWidgetByName("ZMaterialIcon") as PrefabWidget;
            archangelMaterial = new QuadGoodsIcon(archangelMaterialPrefad, null);
            archangelMaterial.AddGoodsTipEvent(false, UIViewID.None);
            mStarGrid_Canvas = mMainWindow.GetWidgetByName("StarGrid_Canvas") as CanvasPanel;
            mRisingStar_Btn.OnClick = RisingStar_ClickEvt;
            mArrowIcon_Canvas = mMainWindow.GetWidgetByName("JinJieJianTou") as CanvasPanel;
            mArrowIcon_Canvas.SetVisibility(false);
            mRisingStarBtnEffect_Canvas = mMainWindow.GetWidgetByName("RisingStarBtnEffect_Canvas") as CanvasPanel;
            mAdvanceBtnEffect_Canvas = mMainWindow.GetWidgetByName("AdvanceBtnEffect_Canvas") as CanvasPanel;
            mArchangelBtnEffect_Canvas = mMainWindow.GetWidgetByName("ArchangelBtnEffect_Canvas") as CanvasPanel;
            mAdvanceMaterial_Horizontal = mMainWindow.GetWidgetByName("AdvanceMaterial_Horizontal") as HorizontalBox;
            mAdvanceMaterial_Horizontal.ClearChildren();
            mPnlMaterialNormal = mMainWindow.GetWidgetByName("CanvasPanel_8") as CanvasPanel;
            mImgMaterialNormal = mMainWindow.GetWidgetByName("JianYing_Image") as TMImage;

            mReddotMaterialNormal = mMainWindow.GetWidgetByName("TMImage_Red_2") as PrefabWidget;
            mPnlAdvanceCondition = mMainWindow.GetWidgetByName("CanvasPanel_293") as CanvasPanel;
            mBoxAdvanceCondition = mMainWindow.GetWidgetByName("_WearCondition_Vertical") as VerticalBox;
            mQuickPurchase_Canvas = mMainWindow.GetWidgetByName("QuickPurchase_Canvas") as CanvasPanel;
            mQuickPurchase_Canvas.SetVisibility(false);
            mQuickPurchase_Toggle = mMainWindow.GetWidgetByName("QuickPurchase_Toggle") as Toggle;
            mQuickPurchase_Toggle.OnCheckStateChanged = QuickPurchase_ToggleStateChange;
            mAutomaticPurchase_Text = mMainWindow.GetWidgetByName("AutomaticPurchase_Text") as RichTextBlock;
            mAutomaticPurchase_Text.text = Global.GetLang("EquipForgeSys_AutomaticPurchase");
            m_CountDownTotalTime = UnifiedConfig.SpecialPara.GetIntData("EquipForgeSys_TradeSearchIntervalTime");
            mCurrencyIcon_Image = mMainWindow.GetWidgetByName("HuoBi_Icon") as TMImage;
            mCurrencyAmount_Text = mMainWindow.GetWidgetByName("ShuLiang") as RichTextBlock;
            ResetPurchaseUI();
            mQuickPurchase_Toggle.SetVisibility(true);
            mHelpBtn = mMainWindow.GetWidgetByName("BangZhu_Btn") as TMButton;
            mHelpBtn.OnClick = () =>
            {
                CommonInstructionView.Open(mHelpBtn, 67);
            };
            mRisingMaterialRedDot = mMainWindow.GetWidgetByName("HongDian") as TMImage;
            mRisingMaterialRedDot.SetVisibility(false);
            mRefine_Canvas = mMainWindow.GetWidgetByName("Refine_Canvas") as CanvasPanel;
            mRefine_Canvas.SetVisibility(false);
            mRefine_Toggle = mMainWindow.GetWidgetByName("Refine_Toggle") as Toggle; //精炼替换
            mToggleKey = Global.Data.RoleID + "EquipStar_AutoRefine";
            // A missing preference reads as 1, so the refine toggle starts on for a new role
            // whenever that system is open.
            int localToggleValue = PlayerPrefs.GetInt(mToggleKey, 1);
            mRefine_Toggle.isChecked = (localToggleValue == 1
                && SystemOpen.IsGongNengOpend(SystemOpenID.EquipStarBeforeRefine, false, false, false));
            mRefine_Toggle.OnCheckStateChanged = Refine_ToggleStateChange;
            mRisingStarCoinConsume_Horizontal = mMainWindow.GetWidgetByName("HorizontalBox_4") as HorizontalBox;
            mRisingStarCoinConsumeIcon = mMainWindow.GetWidgetByName("ZCostImage_2") as TMImage;
            mRisingStarCoinConsumeAmount = mMainWindow.GetWidgetByName("ZCostTextBlock_1") as TextBlock;
        } 

        /// <summary>
        /// Loads the quality limit, registers the auction and level-up events and the module result
        /// delegates, then builds the tabs. It runs the worn tab once with m_IsFirstOpenUI still
        /// true, so OnOpen's default item survives, and clears the flag afterwards so later tab
        /// clicks reset the default.
        /// </summary>
        private void InitUIDatas()
        {
            if (m_QualityLimit <= 0)
                m_QualityLimit = UnifiedConfig.SpecialPara.GetIntData("EquipStarUpMessageQuqlity");

            if (m_QualityLimit <= 0)
                m_QualityLimit = 4;

            systemUI = UIViewManager.Instance.GetView((int)UIViewID.SystemUI, true) as SystemUIView;
            UIEventCenter.Instance.Execute(EventType.UpdateMoney, 116);
            RegisterUIEvent((int)EventType.AuctionGoodsInfo, AutomaticPurchaseSearchResult);
            RegisterUIEvent((int)EventType.EquipLevelUp, SetLevelResult);
            // The module calls these delegates when star-up, relife, purchase and unlock results
            // arrive.
            mAdvanceModule.ArchangelUpgradeStarResult_Dgt = UpdateArchangelUpgradeResult;
            mAdvanceModule.ArchangelRelifeResult_Dgt = UpdateRelifeResult;
            mAdvanceModule.NormalEquipRisingStarSuccess_Dgt = NormalEquipRisingStarSuccess;
            mAdvanceModule.ResetChangeEquipBtn_Dgt = ResetChangeEquipBtn;
            mAdvanceModule.AutomaticPurchaseResult_Dgt = AutomaticPurchaseResult;
            SetTabs();
            if (m_TabSetRedDotStatus != null)
            {
                m_TabSetRedDotStatus.Invoke();
            }
            AdvanceTab_ClickEvt();
            if (m_TabSetNormalStaus != null)
            {
                m_TabSetNormalStaus.Invoke();
            }
            m_IsFirstOpenUI = false;
        }

        /// <summary>
        /// Tabs are built only when the archangel star system is open; each tab gets a freshly
        /// loaded prefab. Each call appends to m_AllTabsForList and to the shared delegates, and
        /// InitUIDatas is its only caller.
        /// </summary>
        private void SetTabs()
        {
            if (SystemOpen.IsGongNengOpend(SystemOpenID.ArchangelStar, false, false, false))
            {
                mTabs_Horizontal.ClearChildren();
                mTabs_Horizontal.SetVisibility(true);
                TabInfo tab1 = new TabInfo(1, Global.GetLang("JinJie_Text111"), AdvanceTab_ClickEvt);
                m_AllTabsForList.Add(tab1);
                TabInfo tab2 = new TabInfo(2, Global.GetLang("JinJie_Text112"), BagAdvanceTab_ClickEvt);
                m_AllTabsForList.Add(tab2);
                if (m_AllTabsForList != null && m_AllTabsForList.Count > 0)
                {
                    for (int i = 0; i < m_AllTabsForList.Count; i++)
                    {
                        PrefabWidget prefab = PrefabWidget.LoadUI("/Game/UI/Advance/JinJie_YeQian");
                        CreatePerTabItem(prefab, m_AllTabsForList[i]);
                        mTabs_Horizontal.AddChild(prefab);
                    }
                }
            }
        }

        /// <summary>
        /// Adds closures over this tab's widgets to the two shared delegates, so one Invoke updates
        /// every tab. The selected look shows when the tab number equals (int)m_CurrentTab, and
        /// only tab 1 shows the level-up red dot from AdvanceModule.
        /// </summary>
        private void CreatePerTabItem(PrefabWidget vPrefab, TabInfo vTabInfo)
        {
            if (vPrefab == null || vTabInfo == null)
                return;
            TMImage mRedDot_Image = vPrefab.GetWidgetByName("_RedDot_Image") as TMImage;

            CanvasPanel mSelected_Canvas = vPrefab.GetWidgetByName("_Selected_Canvas") as CanvasPanel;
            TMTextBlock mSelected_Text = vPrefab.GetWidgetByName("_Selected_Text") as TMTextBlock;
            CanvasPanel mNormal_Canvas = vPrefab.GetWidgetByName("_Normal_Canvas") as CanvasPanel;
            TMTextBlock mNormal_Text = vPrefab.GetWidgetByName("_Normal_Text") as TMTextBlock;
            TMButton mClick_Btn = vPrefab.GetWidgetByName("_Click_Btn") as TMButton;

            m_TabSetNormalStaus += () =>
            {
                if (vTabInfo.m_TabType == ((int)m_CurrentTab))
                {
                    mSelected_Canvas.SetVisibility(true);
                }
                else
                {
                    mSelected_Canvas.SetVisibility(false);
                }
            };
            m_TabSetRedDotStatus += () =>
            {
                if (vTabInfo.m_TabType == 1)
                {
                    mRedDot_Image.SetVisibility(AdvanceModule.DetectionEquipLevelUpRedDot());
                }
            };
            mSelected_Text.text = vTabInfo.m_TabText;
            mNormal_Text.text = vTabInfo.m_TabText;
            mClick_Btn.OnClick = vTabInfo.m_TabClickEvt;
        }

        /// <summary>
        /// Switches to worn items. The default item is cleared unless the guide is active or this
        /// is the first run. The lock and the saved quick-purchase state are reset, then
        /// SetAdvanceUI clears the view before SetBagAdvanceUI rebuilds the list.
        /// </summary>
        private void AdvanceTab_ClickEvt()
        {
            if (!isHaveGuide && !m_IsFirstOpenUI)
            {
                defaultGoodsData = null;
            }
            m_CurrentTab = ETabType.ETab_HaveWear;
            m_IsScrollToStart = true;
            if (m_TabSetNormalStaus != null)
            {
                m_TabSetNormalStaus.Invoke();
            }
            mCanChangeEquipSelected = true;
            QuickPurchaseToggleState = false;
            SetAdvanceUI();
            SetBagAdvanceUI();
        }

        /// <summary>
        /// Same switch for bag items, except that the default is always cleared and the refine
        /// panel is hidden.
        /// </summary>
        private void BagAdvanceTab_ClickEvt()
        {
            QuickPurchaseToggleState = false;
            defaultGoodsData = null;
            m_CurrentTab = ETabType.ETab_BagUnWear;
            m_IsScrollToStart = true;
            if (m_TabSetNormalStaus != null)
            {
                m_TabSetNormalStaus.Invoke();
            }
            mRefine_Canvas.SetVisibility(false);
            mCanChangeEquipSelected = true;
            SetAdvanceUI();
            SetBagAdvanceUI();
        }

        /// <summary>
        /// Returns the view to the plain advance layout: re-initialises the money menu, hides the
        /// archangel bottom, calls Reset, removes both preview equipment models and sets the empty
        /// and front/back labels.
        /// </summary>
        private void SetAdvanceUI()
        {
            mStarGrid_Canvas.SetVisibility(true);
            if (systemUI != null)
            {
                systemUI.mMoneyMenu.Init(0);

            }
            mNormalBottom_Canvas.SetVisibility(true);
            mArchangelBottom_Canvas.SetVisibility(false);
            Reset();
            EquipUIShowActorNew.DestoryEquip();
            EquipUIShowActorOld.DestoryEquip();
            mAdvanceDesc_Text.SetVisibility(true);
            SetArchangelUpgradeStarEmpty(false);
            mReLife_Btn.SetVisibility(false, false, true);
            mRightEmpty_Text.text = Global.GetLang("EquipAdvance_SelectedLeft");
            mFront_Text.text = Global.GetLang("EquipAdvance_Front");
            mBack_Text.text = Global.GetLang("EquipAdvance_Back");
        }

        /// <summary>
        /// Collects the list for the current tab and rebuilds it around defaultGoodsData; the
        /// scroll-to-start request applies to this rebuild only.
        /// </summary>
        private void SetBagAdvanceUI()
        {
            GetShowEquipList();
            UpdateEquipItemList(defaultGoodsData);
            m_IsScrollToStart = false;
        }

        /// <summary>
        /// Fills mAdvanceData's sorted goods for the current tab, with worn items sorted by Sort
        /// and bag items by BagCangKuManager, then converts them into list entries.
        /// </summary>
        public void GetShowEquipList()
        {
            if (m_CurrentTab == ETabType.ETab_HaveWear)
            {
                mAdvanceData.CollectSortedEquipList(JinJieType.EquipRefineAndGradeUp, -2, true);
                mAdvanceData.sortedEquipGoodsDataList.Sort(Sort);
            }
            else if (m_CurrentTab == ETabType.ETab_BagUnWear)
            {
                mAdvanceData.GetEquipListInBag();
                BagCangKuManager.SortGoodsData(mAdvanceData.sortedEquipGoodsDataList);
            }
            mAdvanceData.CollectAdvanceEquipItemDataList();
        }

        public void SetArchangelUpgradeStarEmpty(bool vIsEmpty)
        {
            mArchangelEmpty_Canvas.SetVisibility(vIsEmpty);
        }

        /// <summary>
        /// Parses AngelsAttr of the AngelDevelopVO for vArchangelId into UI attribute data; returns
        /// null when the string is empty.
        /// </summary>
        private Dictionary<int, AttributeDataForUIShow> GetArchangelAttributes(int vArchangelId)
        {
            AngelDevelopVO nextAngelVO = AngelDevelopVO.GetVoByWeaponID(vArchangelId);
            List<KeyValuePair<int, float>> attributeList = new List<KeyValuePair<int, float>>();
            if (!string.IsNullOrEmpty(nextAngelVO.AngelsAttr))
            {
                attributeList = TableUtil.ParseAttribute(nextAngelVO.AngelsAttr);
                return UtilityFunctions.GetAttributeDataForDic(attributeList, "");
            }
            return null;
        }

        /// <summary>
        /// Lists the result item's occupation-specific stat requirements and its level requirement.
        /// Each requirement above 0 gets a row, and the shortfall text is added only when the role
        /// is below it and the item is for its occupation. Strength 120 against 100 shows the need
        /// label, then 20 and a closing bracket.
        /// </summary>
        private void SetWearCondition()
        {
            mBoxAdvanceCondition.ClearChildren();
            if (mAdvanceData.resultGoodsData == null)
                return;
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(mAdvanceData.resultGoodsData.GoodsID);
            if (goodVO == null)
                return;
            int m_occupationId = Global.Data.roleData.OccupationID;
            int mStrength = goodVO.GetStrength(m_occupationId);
            int mIntelligence = goodVO.GetIntelligence(m_occupationId);
            int mDexterity = goodVO.GetDexterity(m_occupationId);
            int mConstitution = goodVO.GetConstitution(m_occupationId);
            int mLevel = goodVO.ToLevel;

            if (mStrength > 0)
            {
                long tempStrength = (long)Global.GetCurrentRoleProp(6, 0);
                if (tempStrength < mStrength && GoodsManager.IsCurrentOccupationEquip(goodVO))
                {
                    string title = Global.GetLang("STR_101828");
                    string taragetValue = mStrength.ToString();
                    string needValue = Global.GetLang("STR_101829") + (mStrength - tempStrength).ToString() + "）";
                    CreateWearConditionText(title, taragetValue, needValue);
                }
                else
                {
                    string title = Global.GetLang("STR_101828");
                    string taragetValue = mStrength.ToString();
                    string needValue = "";
                    CreateWearConditionText(title, taragetValue, needValue);
                }
            }
            if (mIntelligence > 0)
            {
                long tempIntelligence = (long)Global.GetCurrentRoleProp(6, 1);
                if (tempIntelligence < mIntelligence && GoodsManager.IsCurrentOccupationEquip(goodVO))
                {
                    string title = Global.GetLang("STR_101830");
                    string taragetValue = mIntelligence.ToString();
                    string needValue = Global.GetLang("STR_101829") + (mIntelligence - tempIntelligence).ToString() + "）";
                    CreateWearConditionText(title, taragetValue, needValue);
                }
                else
                {
                    string title = Global.GetLang("STR_101830");
                    string taragetValue = mIntelligence.ToString();
                    string needValue = "";
                    CreateWearConditionText(title, taragetValue, needValue);
                }
            }
            if (mDexterity > 0)
            {
                long tempDexterity = (long)Global.GetCurrentRoleProp(6, 2);
                if (tempDexterity < mDexterity && GoodsManager.IsCurrentOccupationEquip(goodVO))
                {
                    string title = Global.GetLang("STR_101831");
                    string taragetValue = mDexterity.ToString();
                    string needValue = Global.GetLang("STR_101829") + (mDexterity - tempDexterity).ToString() + "）";
                    CreateWearConditionText(title, taragetValue, needValue);
                }
                else
                {
                    string title = Global.GetLang("STR_101831");
                    string taragetValue = mDexterity.ToString();
                    string needValue = "";
                    CreateWearConditionText(title, taragetValue, needValue);
                }
            }
            if (mConstitution > 0)
            {
                long tempConstitution = (long)Global.GetCurrentRoleProp(6, 3);
                if (tempConstitution < mConstitution && GoodsManager.IsCurrentOccupationEquip(goodVO))
                {
                    string title = Global.GetLang("STR_101832");
                    string taragetValue = mConstitution.ToString();
                    string needValue = Global.GetLang("STR_101829") + (mConstitution - tempConstitution).ToString() + "）";
                    CreateWearConditionText(title, taragetValue, needValue);
                }
                else
                {
                    string title = Global.GetLang("STR_101832");
                    string taragetValue = mConstitution.ToString();
                    string needValue = "";
                    CreateWearConditionText(title, taragetValue, needValue);
                }
            }
            // Level rows show the formatted level and, when short, a fixed hint instead of a
            // numeric gap.
            if (mLevel > 0)
            {
                int tempLevel = Global.Data.roleData.Level;
                if (tempLevel < mLevel && GoodsManager.IsCurrentOccupationEquip(goodVO))
                {
                    string title = Global.GetLang("Equip_UseTxet1");
                    string taragetValue = Global.GetShowLevel(mLevel);
                    string needValue = Global.GetLang("Equip_UseTxet2");
                    CreateWearConditionText(title, taragetValue, needValue);
                }
                else
                {
                    string title = Global.GetLang("Equip_UseTxet1");
                    string taragetValue = Global.GetShowLevel(mLevel);
                    string needValue = "";
                    CreateWearConditionText(title, taragetValue, needValue);
                }
            }
        }

        /// <summary>
        /// Adds one row to the condition box from a freshly loaded prefab, holding the title,
        /// target and need text.
        /// </summary>
        private void CreateWearConditionText(string title, string target, string need)
        {
            PrefabWidget mPerCondition = PrefabWidget.LoadUI("/Game/UI/Advance/JinJYaoQItem");
            TMTextBlock m_Title_Text = mPerCondition.GetWidgetByName("TMTextBlock_240") as TMTextBlock;
            TMTextBlock m_Content_Text = mPerCondition.GetWidgetByName("TMTextBlock") as TMTextBlock;
            TMTextBlock m_Need_Text = mPerCondition.GetWidgetByName("TMTextBlock_1") as TMTextBlock;

            m_Title_Text.text = title;
            m_Content_Text.text = target;
            m_Need_Text.text = need;
            mBoxAdvanceCondition.AddChildToVerticalBox(mPerCondition);
        }

        /// <summary>
        /// Module callback after an archangel star-up: reselects the upgraded item when it is still
        /// worn, rebuilds the list and refreshes the tab red dot.
        /// </summary>
        private void UpdateArchangelUpgradeResult(long vTargetDbId)
        {
            List<GoodsData> mSortedUsingEquipGoodsDataList = BagUtil.GetSortedUsingEquipGoodsDataList();
            if (mSortedUsingEquipGoodsDataList != null && mSortedUsingEquipGoodsDataList.Count > 0)
            {
                // Matches by database ID, so the refreshed goods object replaces the old default.
                GoodsData tempMyGoodsData = mSortedUsingEquipGoodsDataList.Find(P => P.Id == vTargetDbId);
                if (tempMyGoodsData != null)
                {
                    defaultGoodsData = tempMyGoodsData;
                }
            }
            SetBagAdvanceUI();
            if (m_TabSetRedDotStatus != null)
            {
                m_TabSetRedDotStatus.Invoke();
            }
        }

        /// <summary>
        /// Same flow for the relife result.
        /// </summary>
        private void UpdateRelifeResult(long vTargetDbId)
        {
            List<GoodsData> mSortedUsingEquipGoodsDataList = BagUtil.GetSortedUsingEquipGoodsDataList();
            if (mSortedUsingEquipGoodsDataList != null && mSortedUsingEquipGoodsDataList.Count > 0)
            {
                GoodsData tempMyGoodsData = mSortedUsingEquipGoodsDataList.Find(P => P.Id == vTargetDbId);
                if (tempMyGoodsData != null)
                    defaultGoodsData = tempMyGoodsData;
            }
            SetBagAdvanceUI();
            if (m_TabSetRedDotStatus != null)
            {
                m_TabSetRedDotStatus.Invoke();
            }
        }

        /// <summary>
        /// Publishes the current tab to AdvanceModule.GradeUpTabIndex as its int value.
        /// </summary>
        public void GetTabIndex()
        {
            AdvanceModule.Instance.GradeUpTabIndex = (int)m_CurrentTab;
        }

        /// <summary>
        /// Opens get-ways for the angel equipment ID read from config.
        /// </summary>
        private void GetArchangel_ClickEvt()
        {

            int ArchangelIconId = UnifiedConfig.SpecialPara.GetIntData("DefaultAngelEquipID");
            GoodsGetWayView.Show(ArchangelIconId);
        }

        /// <summary>
        /// Refuses when the item's AngelDevelopVO has no positive ReLifeEquip, or when GoodsManager
        /// reports the item out of effect; otherwise asks the module for relife materials. A
        /// missing AngelDevelopVO skips the first check.
        /// </summary>
        private void ReLife_ClickEvt()
        {
            AngelDevelopVO angelDevelopVO = AngelDevelopVO.GetVoByWeaponID(mAdvanceData.mainGoodsData.GoodsID);
            if (angelDevelopVO != null)
            {
                if (!(angelDevelopVO.ReLifeEquip > 0))
                {
                    Super.HintMainText("Archangel_DontRelife");
                    return;
                }
            }
            if (GoodsManager.EquipIsOutEffect(mAdvanceData.mainGoodsData.GoodsID))
            {
                Super.HintMainText("AngelRelife_Text2");
            }
            else
                mAdvanceModule.RequestArchangelRelifeMaterial_UpMsg(mAdvanceData.mainGoodsData.Id);
        }

        /// <summary>
        /// Rebuilds the left star grid for vGoodsData, then lays out either the advance panel
        /// (through SetAdvanceCostInfo) or the star-up panel. Star-up needs the role to reach the
        /// row's LvLimit; then fresh empty slots replace the old ones, so any chosen material is
        /// dropped. Below the limit, a reminder shows instead. Resets the material flags first, and
        /// returns right after clearing the grid when no row exists.
        /// </summary>
        private void SetNormalEquipRightInfo(GoodsData vGoodsData, GoodVO vGoodVo)
        {
            m_IsRisingMaterialEnough = false;
            m_IsHighQuality = false;
            m_NeedMaterialAmount = 0;
            if (vGoodVo == null || vGoodsData == null)
                return;
            EquipUpgradeVO mOneEquipVO = EquipUpgradeVO.GetVOBySuitId(vGoodVo.NewSuitID, vGoodsData.Forge_Star);
            int mMaxStarCount = EquipUpgradeVO.GetMaxStarNumBySuitId(vGoodVo.NewSuitID);
            mLeftStar_Grid.ClearChildren();
            if (mOneEquipVO == null)
                return;
            int beforeStar = 0;
            EquipUpgradeVO nextEquipVO = ConfigVO<EquipUpgradeVO>.Instance.GetData(mOneEquipVO.NextStar);
            if (nextEquipVO != null)
                beforeStar = nextEquipVO.Star;
            if (m_SelectedStarMaterialIcon != null && m_SelectedStarMaterialIcon.Count > 0)
            {
                if (m_SelectedStarMaterialIcon[0].GoodsDataObject != null)
                {
                    int newExpandStar = m_SelectedStarMaterialIcon[0].GoodsDataObject.Forge_Star;
                    beforeStar = Mathf.Min(mMaxStarCount, vGoodsData.Forge_Star + newExpandStar + 1);
                }
            }
            // The grid holds max-star prefabs lit up to Forge_Star: Forge_Star 3 with a maximum of
            // 5 lights stars 1 to 3.
            for (int i = 1; i <= mMaxStarCount; i++)
            {
                PrefabWidget prefab = PrefabWidget.LoadUI(m_StarPrefabPath);
                bool showLight = (vGoodsData.Forge_Star >= i && vGoodsData.Forge_Star <= mMaxStarCount);
                SetPerStarIsLight(prefab, showLight);
                mLeftStar_Grid.AddChild(prefab);
                mLeftStar_Grid.Reposition();
            }
            if (mOneEquipVO.IsJinJie)
            {
                isAdvance = true;
                mAdvanceBottom_Canvas.SetVisibility(true);
                mArrowIcon_Canvas.SetVisibility(true);
                mMainWindow.PlayUMGAnimationByName("keJinJie", 0);
                mRightAdvanceTitle_Canvas.SetVisibility(true);
                mGradeUpRemind_Canvas.SetVisibility(false);
                mRisingStarRemind_Canvas.SetVisibility(false);
                mRisingStarBottom_Canvas.SetVisibility(false);
                SetAdvanceCostInfo(vGoodVo, vGoodsData.Forge_Star);
            }
            else
            {
                isAdvance = false;
                mAdvanceBottom_Canvas.SetVisibility(false);
                mPnlAdvanceCondition.SetVisibility(false);
                mArrowIcon_Canvas.SetVisibility(false);
                mGradeUpRemind_Canvas.SetVisibility(true);
                mRightStar_Grid.SetVisibility(false);
                mRightAdvanceTitle_Canvas.SetVisibility(false);
                mRisingStarBottom_Canvas.SetVisibility(true);
                mPnlMaterialNormal.SetVisibility(true);

                if (!(Global.Data.roleData.Level < mOneEquipVO.LvLimit))
                {
                    mRisingStarRemind_Canvas.SetVisibility(false);
                    mRisingStarBottom_Canvas.SetVisibility(true);
                    mRisingStarSelected_Grid.ClearChildren();
                    m_SelectedStarMaterialIcon.Clear();
                    m_NeedMaterialAmount = mOneEquipVO.StarUpEquipNum;
                    bool mRedDot = (mSelectedEquipItemData != null) && mAdvanceModule.DetectedRisingStarAndAdvanceRedDot(mSelectedEquipItemData, true);
                    // Each empty slot opens the picker when tapped and shows tips when
                    // long-pressed; the slot grid stays hidden until a material is added.
                    for (int i = 0; i < m_NeedMaterialAmount; i++)
                    {
                        QuadGoodsIcon emptyIcon = new QuadGoodsIcon((GoodsData)null);
                        emptyIcon.SetGoodsIconImageVisibility(false);
                        emptyIcon.SetBackgroundImageVisibility(false);
                        emptyIcon.SetNeedMaskImageVisibility(UIVisibility.Visible);
                        emptyIcon.OnClick = () =>
                        {
                            ClickStarMaterialGoodsIcon_Evt(emptyIcon, vGoodVo);
                        };
                        emptyIcon.SetEffectVisibility(mRedDot);
                        emptyIcon.mMinus_Btn.OnClick = () =>
                        {

                        };
                        emptyIcon.OnLongPressEvent = () =>
                        {
                            Global.ShowTips(emptyIcon.GoodsDataObject, null, GoodsOwnerTypes.EquipRefine, UIViewID.EquipGradeUp, new List<int>() { 22, 19 });
                        };
                        mRisingStarSelected_Grid.AddChild(emptyIcon.MainWidget);
                        mRisingStarSelected_Grid.Reposition();
                        mRisingStarSelected_Grid.SetVisibility(false);
                        m_SelectedStarMaterialIcon.Add(emptyIcon);
                    }
                    this.mRisingMaterialRedDot.SetVisibility(mRedDot);
                    ///升星材料
                    EquipSuitAddConfigVO mAppendVo = ExtsionSuipSuitAddConfigVo.GetVoByIndex((int)GoodsManager.GetEquipPositionMySelf(vGoodsData));
                    if (mAppendVo != null)
                    {
                        mImgMaterialNormal.SetSprite(mAppendVo.EquipImage, true);
                    }
                    mImgMaterialNormal.OnClick = (Widget s) => { ShowStarConsumeMaterial(vGoodsData, vGoodVo); };
                    mReddotMaterialNormal.SetVisibility(mAdvanceModule.DetectedRisingStarAndAdvanceRedDot(mSelectedEquipItemData, true));
                }
                else
                {
                    mQuickPurchase_Canvas.SetVisibility(false);
                    mRisingStarRemind_Canvas.SetVisibility(true);
                    mRisingStarBottom_Canvas.SetVisibility(false);
                    string levelStr = Global.GetShowLevel(mOneEquipVO.LvLimit);
                    // Shows the required level and how many levels remain: LvLimit 80 at level 72
                    // gives 8.
                    mRisingStarRemind_Text.text = string.Format(Global.GetLang("EquipJinJie_Text107"), levelStr, (mOneEquipVO.LvLimit - Global.Data.roleData.Level).ToString());
                }
            }
        }


        /// <summary>
        /// An empty slot opens the picker. A filled slot, unless the lock is held, is emptied
        /// through RemoveSelectedMaterial before the picker opens. That call clears the slot's
        /// goods first, so the picker receives no item to exclude.
        /// </summary>
        private void ClickStarMaterialGoodsIcon_Evt(QuadGoodsIcon vGoodsIcon, GoodVO vGoodVo)
        {
            if (vGoodsIcon.GoodsDataObject == null)
            {
                ShowStarConsumeMaterial(vGoodsIcon.GoodsDataObject, vGoodVo);
            }
            else
            {
                if (!mCanChangeEquipSelected)
                {
                    return;
                }
                vGoodsIcon.SetGoodsIconImageVisibility(false);
                if (mSelectedEquipItemData != null && mAdvanceModule.DetectedRisingStarAndAdvanceRedDot(mSelectedEquipItemData, true))
                    vGoodsIcon.SetEffectVisibility(true);
                RemoveSelectedMaterial(vGoodsIcon);
                ShowStarConsumeMaterial(vGoodsIcon.GoodsDataObject, vGoodVo);
            }
        }

        /// <summary>
        /// Opens the picker asynchronously. In the callback it lists bag equipment whose goods ID
        /// is among vGoodVo's star-up cost items, skipping vGoodsData itself and items for other
        /// occupations, then asks the list for enough rows. When the cost array is empty, the
        /// window shows with nothing listed.
        /// </summary>
        private void ShowStarConsumeMaterial(GoodsData vGoodsData, GoodVO vGoodVo)
        {
            if (vGoodVo == null)
                return;
            UIViewManager.Instance.SafeOpenWindow(UIViewID.NormalEquipRisingStarMaterial, (UIView viewT) =>
            {
                mRisingStarMaterialUI = viewT as NormalEquipRisingStarMaterialUIView;
                if (mRisingStarMaterialUI != null)
                {
                    // Picker widgets are looked up again on every open and cached in fields used
                    // by the close handlers and GetGuideWidget.
                    mRisingStarMaterial_Canvas = mRisingStarMaterialUI.MainWindow.GetWidgetByName("RisingStarMaterial_Canvas") as PELLAREX.CanvasPanel;
                    mCloseRisingStar_Btn = mRisingStarMaterialUI.MainWindow.GetWidgetByName("CloseRisingStar_Btn") as PELLAREX.TMImage;
                    mCloseRisingStarGuideClickBtn = mRisingStarMaterialUI.MainWindow.GetWidgetByName("GuideClickBtn") as PELLAREX.TMButton;
                    mAccessEquip_Btn = mRisingStarMaterialUI.MainWindow.GetWidgetByName("Access_Btn") as PELLAREX.TMButton;
                    mRisingStarMaterial_Grid = mRisingStarMaterialUI.MainWindow.GetWidgetByName("RisingStarMaterial_Grid") as PELLAREX.ListView;
                    mRisingStarMaterial_Grid.ClearItems();
                    mRisingStarMaterial_Grid.OnGenerateEntry = OnGenerateEntry;
                }

                // Tracked icons and filtered data are cleared on each open; OnGenerateEntry
                // refills m_AllStarMaterialIcon.
                List<GoodsData> mAllGoodsDataList = BagUtil.GetBagEquipGoodsDataList();
                m_AllStarMaterialIcon.Clear();
                bagEquipGoodsDataList.Clear();
                mAccessEquip_Btn.OnClick = AccessEquip_Evt;
                mCloseRisingStar_Btn.OnClick = (Widget sender) =>
                {
                    mRisingStarMaterialUI.CloseWindow();
                    mRisingStarMaterialUI = null;
                };
                mCloseRisingStarGuideClickBtn.OnClick = () =>
                {
                    mRisingStarMaterialUI.CloseWindow();
                    mRisingStarMaterialUI = null;
                };
                mRisingStarMaterial_Canvas.SetVisibility(false);
                mRisingStarMaterial_Canvas.SetVisibility(true);
                // Copied into a list so Contains can test each bag item's goods ID.
                List<int> materialIdList = new List<int>(vGoodVo.GetStartUpCostEquipArray());
                if (materialIdList == null || materialIdList.Count == 0)
                    return;
                for (int i = 0; i < mAllGoodsDataList.Count; i++)
                {
                    if (!materialIdList.Contains(mAllGoodsDataList[i].GoodsID))
                    {
                        continue;
                    }
                    if (vGoodsData != null && vGoodsData.Id == mAllGoodsDataList[i].Id)
                    {
                        continue;
                    }
                    GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(mAllGoodsDataList[i].GoodsID);
                    if (goodVO == null)
                        continue;
                    bool isEquip = GoodsManager.IsCurrentOccupationEquip(goodVO);
                    if (isEquip == false)
                    {
                        continue;
                    }
                    bagEquipGoodsDataList.Add(mAllGoodsDataList[i]);
                }
                int tempDataCount = bagEquipGoodsDataList.Count;
                // At least 3 rows; beyond that, enough to fit everything: 5 items give 3 rows, and
                // 13 items give 4 (13 / 4 = 3, plus one for the remainder).
                int tempRowCount = (tempDataCount < 3 * mTheNumberOfRows) ? 3 : tempDataCount % mTheNumberOfRows > 0 ? tempDataCount / mTheNumberOfRows + 1 : tempDataCount / mTheNumberOfRows;
                if (mRisingStarMaterial_Grid != null)
                {
                    mRisingStarMaterial_Grid.AddItemData(tempRowCount);
                }
            });
        }

        /// <summary>
        /// Fills Icon1 to Icon4 of list entry index: slot k shows one-based item k + (index - 1) *
        /// 4, so entry 2 shows items 5 to 8 (list elements 4 to 7). Slots past the end of the data
        /// are reset and left empty. Filled slots show as selected when the item already sits in a
        /// material slot, and show a refine marker when AdvanceModule.IsShowRefineIcon allows.
        /// </summary>
        private void OnGenerateEntry(int index, PrefabWidget widget)
        {
            for (int k = 1; k <= mTheNumberOfRows; k++)
            {
                PrefabWidget itemWidget = widget.GetWidgetByName(string.Format("Icon{0}", k)) as PrefabWidget;
                itemWidget.Visibility = UIVisibility.Visible;
                int mTempIndex = (k + ((index - 1) * mTheNumberOfRows));
                // An icon already held in the widget's userData is reused; otherwise a new one is
                // created and tracked.
                QuadGoodsIcon goodsIcon = itemWidget.userData as QuadGoodsIcon;
                if (goodsIcon == null)
                {
                    goodsIcon = new QuadGoodsIcon(itemWidget);
                    m_AllStarMaterialIcon.Add(goodsIcon);
                }
                goodsIcon.Reset();
                goodsIcon.Index = mTempIndex;
                GoodsData mTempGoodsData = null;
                // One-based: Index n reads element n - 1.
                if (mTempIndex <= bagEquipGoodsDataList.Count)
                {
                    mTempGoodsData = bagEquipGoodsDataList[goodsIcon.Index - 1];
                    QuadGoodsIcon tempQuadGoodsIcon = GetStarMaterialGoodsIconById(mTempGoodsData.Id);
                    if (tempQuadGoodsIcon == null)
                        goodsIcon.SetSelect(false);
                    else
                    {
                        goodsIcon.SetSelect(true);
                    }
                    goodsIcon.SetGoodsData(mTempGoodsData);
                    goodsIcon.SetIsShowBusinessTag(GoodsManager.GoodsDataIsBusiness(mTempGoodsData));
                    if (AdvanceModule.ForgeSelectedGoodsData != null && AdvanceModule.IsShowRefineIcon(AdvanceModule.ForgeSelectedGoodsData, mTempGoodsData))
                    {
                        goodsIcon.SetCanRefineVisibility(UIVisibility.HitTestInvisible);
                    }
                    else
                    {
                        goodsIcon.SetCanRefineVisibility(UIVisibility.Hidden);
                    }
                    goodsIcon.OnClick = () =>
                    {
                        OnClickRisingStarMaterialGoodsIcon(goodsIcon);
                    };
                    goodsIcon.OnLongPressEvent = () =>
                    {
                        Global.ShowTips(goodsIcon.GoodsDataObject, null, GoodsOwnerTypes.EquipRefine, UIViewID.EquipGradeUp, new List<int>() { 22, 19 });
                    };
                }
            }
        }

        /// <summary>
        /// Toggles a picker item. Deselecting empties its slot and shows the plus effect on empty
        /// slots. Selecting an item that needs identifying asks to identify it, and
        /// OnIdentifyGoodsDataEvent finishes the selection. Otherwise the previous pick is cleared,
        /// this item fills the slots, the preview is rebuilt and the picker closes.
        /// </summary>
        private void OnClickRisingStarMaterialGoodsIcon(QuadGoodsIcon vGoodsIcon)
        {
            if (vGoodsIcon == null)
                return;
            if (vGoodsIcon.IsSelected)
            {
                RemoveSelectedMaterial(vGoodsIcon);
                ShowPlusEffect();
            }
            else
            {
                // The identify request goes out from the dialog's confirm; the reply arrives in
                // OnIdentifyGoodsDataEvent.
                if (GoodsManager.IsNeedJianDing(vGoodsIcon.GoodsDataObject, false, false))
                {
                    MessageBoxView.ShowTodayCheckStateMessageBox(ToayNoHintType.EquipAdvanceIdentify, Global.GetLang("EquipJinJie_Text5"), () =>
                    {
                        GameInstance.Game.RequesrCMD_GOODSDATA_IDENTIFY(vGoodsIcon.GoodsDataObject.Id);
                    });
                }
                else
                {
                    DeSelectMaterial();
                    vGoodsIcon.SetSelect(true);
                    AddSelectRisingStarMaterial(vGoodsIcon.GoodsDataObject);
                    // Re-running OnSelectEquipItem on the same index recomputes the target star
                    // and attributes now that slot 0 holds the material.
                    OnSelectEquipItem(mAdvanceData.selectedEquipItemIndex);
                    mRisingStarBtnEffect_Canvas.SetVisibility(true);
                    CloseStarMaterialWindow();
                }
            }
        }

        /// <summary>
        /// Empties the matching slot, rebuilds the preview without the material and swaps back to
        /// the placeholder image.
        /// </summary>
        public void RemoveSelectedMaterial(QuadGoodsIcon vGoodsIcon)
        {
            vGoodsIcon.SetSelect(false);
            DeleteSelectRisingStarMaterial(vGoodsIcon.GoodsDataObject);
            OnSelectEquipItem(mAdvanceData.selectedEquipItemIndex);
            mRisingStarBtnEffect_Canvas.SetVisibility(false);
            mPnlMaterialNormal.SetVisibility(true);
            mRisingStarSelected_Grid.SetVisibility(false);
        }

        private int GetSelectRisingStarMaterialAmount()
        {
            if (m_SelectedStarMaterialIcon == null || m_SelectedStarMaterialIcon.Count == 0)
                return 0;
            int mSelectAmount = 0;
            for (int i = 0; i < m_SelectedStarMaterialIcon.Count; i++)
            {
                if (m_SelectedStarMaterialIcon[i].GoodsDataObject != null)
                    mSelectAmount++;
            }
            return mSelectAmount;
        }

        /// <summary>
        /// Puts vGoodsData into every slot, revealing the icon in slots that were empty, then shows
        /// the slot grid in place of the placeholder. On the bag tab, the list entry for the same
        /// item is marked as chosen.
        /// </summary>
        private void AddSelectRisingStarMaterial(GoodsData vGoodsData)
        {
            if (m_SelectedStarMaterialIcon == null || m_SelectedStarMaterialIcon.Count == 0)
                return;
            for (int i = 0; i < m_SelectedStarMaterialIcon.Count; i++)
            {
                if (m_SelectedStarMaterialIcon[i].GoodsDataObject == null)
                {
                    m_SelectedStarMaterialIcon[i].SetGoodsIconImageVisibility(true);
                    m_SelectedStarMaterialIcon[i].SetMinusBtnVisibility(false);
                    m_SelectedStarMaterialIcon[i].SetEffectVisibility(false);
                }
                m_SelectedStarMaterialIcon[i].SetGoodsData(vGoodsData);
                m_SelectedStarMaterialIcon[i].SetNeedMaskImageVisibility(UIVisibility.Hidden);
            }
            mRisingStarSelected_Grid.SetVisibility(true);
            mPnlMaterialNormal.SetVisibility(false);
            if (m_CurrentTab == ETabType.ETab_BagUnWear)
            {
                if (mAdvanceEquipItemViewList != null && mAdvanceEquipItemViewList.Count > 0)
                {
                    for (int i = 0; i < mAdvanceEquipItemViewList.Count; i++)
                    {
                        GoodsData tempGoodsData = mAdvanceEquipItemViewList[i].GetData().goodsData;
                        if (tempGoodsData != null && tempGoodsData.Id == vGoodsData.Id)
                        { 
                            mAdvanceEquipItemViewList[i].SetGoodsIconSelected(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns on the plus effect of every empty slot.
        /// </summary>
        private void ShowPlusEffect()
        {
            if (m_SelectedStarMaterialIcon == null || m_SelectedStarMaterialIcon.Count == 0)
                return;
            for (int i = 0; i < m_SelectedStarMaterialIcon.Count; i++)
            {
                if (m_SelectedStarMaterialIcon[i].GoodsDataObject == null)
                {
                    m_SelectedStarMaterialIcon[i].SetEffectVisibility(true);
                }
            }
        }

        /// <summary>
        /// Clears only the first slot holding this item's ID, and unmarks the matching bag-tab
        /// entry.
        /// </summary>
        private void DeleteSelectRisingStarMaterial(GoodsData vGoodsData)
        {
            if (m_SelectedStarMaterialIcon == null || m_SelectedStarMaterialIcon.Count == 0)
                return;
            for (int i = 0; i < m_SelectedStarMaterialIcon.Count; i++)
            {
                if (m_SelectedStarMaterialIcon[i].GoodsDataObject != null && m_SelectedStarMaterialIcon[i].GoodsDataObject.Id == vGoodsData.Id)
                {
                    m_SelectedStarMaterialIcon[i].SetSelect(false);
                    m_SelectedStarMaterialIcon[i].GoodsDataObject = null;
                    m_SelectedStarMaterialIcon[i].SetGoodsIconImageVisibility(false);
                    m_SelectedStarMaterialIcon[i].SetNeedMaskImageVisibility(UIVisibility.Visible);
                    m_SelectedStarMaterialIcon[i].SetMinusBtnVisibility(false);
                    break;
                }
            }
            if (m_CurrentTab == ETabType.ETab_BagUnWear)
            {
                if (mAdvanceEquipItemViewList != null && mAdvanceEquipItemViewList.Count > 0)
                {
                    for (int i = 0; i < mAdvanceEquipItemViewList.Count; i++)
                    {
                        GoodsData tempGoodsData = mAdvanceEquipItemViewList[i].GetData().goodsData;
                        if (tempGoodsData != null && tempGoodsData.Id == vGoodsData.Id)
                        {
                            mAdvanceEquipItemViewList[i].SetGoodsIconSelected(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets m_IsRisingMaterialEnough false at the first empty slot and true when every slot is
        /// filled. m_IsHighQuality turns true when a checked slot's quality exceeds m_QualityLimit,
        /// and only SetNormalEquipRightInfo resets it. With limit 4, a quality-5 material asks for
        /// an extra confirm.
        /// </summary>
        private void SelectedRisingStarMaterialEnough()
        {
            if (m_SelectedStarMaterialIcon == null || m_SelectedStarMaterialIcon.Count == 0)
                return;
            for (int i = 0; i < m_SelectedStarMaterialIcon.Count; i++)
            {
                if (m_SelectedStarMaterialIcon[i].GoodsDataObject == null)
                {
                    m_IsRisingMaterialEnough = false;
                    return;
                }
                else
                {
                    m_IsRisingMaterialEnough = true;
                    GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(m_SelectedStarMaterialIcon[i].GoodsDataObject.GoodsID);
                    if (goodVO != null && !m_IsHighQuality)
                    {
                        if (goodVO.GoodsQuality > m_QualityLimit)
                            m_IsHighQuality = true;
                    }
                }
            }
        }

        /// <summary>
        /// Linear search of the picker icons by item database ID; null when absent.
        /// </summary>
        private QuadGoodsIcon GetGoodsIconById(long vDbId)
        {
            if (m_AllStarMaterialIcon == null || m_AllStarMaterialIcon.Count == 0)
                return null;
            else
            {
                for (int i = 0; i < m_AllStarMaterialIcon.Count; ++i)
                {
                    if (m_AllStarMaterialIcon[i].GoodsDataObject != null && m_AllStarMaterialIcon[i].GoodsDataObject.Id == vDbId)
                    {
                        return m_AllStarMaterialIcon[i];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Same search over the material slots; a hit means that item is already chosen.
        /// </summary>
        private QuadGoodsIcon GetStarMaterialGoodsIconById(long vDbId)
        {
            if (m_SelectedStarMaterialIcon == null || m_SelectedStarMaterialIcon.Count == 0)
                return null;
            else
            {
                for (int i = 0; i < m_SelectedStarMaterialIcon.Count; ++i)
                {
                    if (m_SelectedStarMaterialIcon[i].GoodsDataObject != null && m_SelectedStarMaterialIcon[i].GoodsDataObject.Id == vDbId)
                    {
                        return m_SelectedStarMaterialIcon[i];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Opens get-ways for the main item, or for the goods ID read from config when nothing is
        /// selected.
        /// </summary>
        public void Access_ClickEvt()
        {
            GoodsData mGoodsData = mAdvanceData.mainGoodsData;
            if (mGoodsData == null)
            {
                int materialGoodsId = UnifiedConfig.SpecialPara.GetIntData("EquipJinglianDefaultGoodsID");
                GoodsGetWayView.Show(materialGoodsId);
            }
            else
                Global.ShowGoodsWayView(mGoodsData, -1, null, true);
        }

        /// <summary>
        /// Worn items go straight to ExecuteRisingStar; bag items need a confirm first, and
        /// cancelling it releases the lock.
        /// </summary>
        private void RisingStar_ClickEvt()
        {
            if (m_CurrentTab == ETabType.ETab_HaveWear)
            {
                ExecuteRisingStar();
            }
            else
            {
                MessageBoxView.ShowMessageBox(Global.GetLang("EquipJL_BagRemind"), Global.GetLang("STR_101243"), (messageBoxView) =>
                {
                    mCanChangeEquipSelected = true;
                    messageBoxView.CloseWindow();
                }, Global.GetLang("EquipJL_BagRemindButton"), (messageBoxView) =>
                {
                    messageBoxView.CloseWindow();
                    ExecuteRisingStar();
                });
            }
        }

        /// <summary>
        /// Runs the star-up checks in order: lock, coin, quick purchase, material slots, optional
        /// refine, star preview text and confirm dialogs. It then sends NormalEquipRisingStar_UpMsg
        /// with the selected item and the slot item IDs. After a request, ResetChangeEquipBtn or
        /// PlayStarAnimation releases the lock.
        /// </summary>
        private void ExecuteRisingStar()
        {
            if (!mCanChangeEquipSelected)
                return;
            if (!m_IsEnoughRisingStarCoin && !mQuickPurchase_Toggle.isChecked)
            {
                Super.HintMainText("EquipStarUp_NoMoney");
            }
            else
            {
                // Short material with quick purchase on buys first. It refuses during a countdown,
                // opens the currency UI when the listing is unaffordable, and needs any wash
                // result resolved before buying. The balance in the listing's currency must cover
                // the coin price plus the listing price, so 5000 and 300 need 5300. With no
                // listing yet, it falls through to the normal checks.
                if (!m_HasEnoughRisingStarMaterial && mQuickPurchase_Toggle.isChecked)
                {
                    if (m_StartCountDown)
                    {
                        Super.HintMainText("EquipJinJie_Text105");
                        return;
                    }
                    else
                    {
                        if (!m_AutomaticCurrencyIsEnough)
                        {
                            HotfixLogicInMainGame.OpenMoJingUI();
                            return;
                        }
                        else
                        {
                            // An item whose ExcellenceDic_Wash is not empty must go through the
                            // manual replace view first; confirming opens it.
                            if (AdvanceModule.ForgeSelectedGoodsData != null && !UtilityFunctions.IsNullOrEmpty(AdvanceModule.ForgeSelectedGoodsData.ExcellenceDic_Wash))
                            {
                                MessageBoxView.ShowMessageBox(Global.GetLang("EquipStarRefine_NeedRefine"), Global.GetLang("STR_101243"), (messageBoxView) =>
                                {
                                    mCanChangeEquipSelected = true;
                                    messageBoxView.CloseWindow();
                                }, Global.GetLang("EquipJinJieTiHuan_Text7"), (messageBoxView) =>
                                {
                                    messageBoxView.CloseWindow();
                                    GoodsData goodsData = AdvanceModule.ForgeSelectedGoodsData;
                                    GoodVO goodsV0 = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);

                                    Global.ShowUI(UIViewID.Advance, false, null, 1, goodsData);
                                    AdvanceZhuoYuePropManualReplaceUIView.Show(goodsData.Id
                                        , goodsData.ExcellenceDic
                                        , goodsData.ExcellenceDic_Wash);

                                });
                                return;
                            }
                            if (m_PurchaseTradeData != null)
                            {
                                if (mCanChangeEquipSelected)
                                {
                                    long tempMoney = m_CoinAmoun + m_PurchaseTradeData.CostMoneyCount;
                                    if (Global.GetMoneyByType(m_PurchaseTradeData.CostMoneyType) < tempMoney)
                                    {
                                        Super.HintMainText("EquipStarUp_NoMoney");
                                        return;
                                    }
                                    mCanChangeEquipSelected = false;
                                    List<QuickBuyTradeInfoItem> mTradeData = new List<QuickBuyTradeInfoItem>();
                                    mTradeData.Add(m_PurchaseTradeData);
                                    mAdvanceModule.AutomaticPurchase_UpMsg(mTradeData, QuickTradeBuyType.EquipStarUp);
                                }
                                return;
                            }
                        }
                    }
                }
                SelectedRisingStarMaterialEnough();
                if (!m_IsRisingMaterialEnough)
                {
                    Super.HintMainText("EquipJinJie_Text105");
                }
                else
                {
                    // Collects the database ID of each filled slot.
                    List<long> starMaterialIdList = new List<long>();
                    if (UtilityFunctions.IsNullOrEmpty(m_SelectedStarMaterialIcon))
                        return;
                    for (int i = 0; i < m_SelectedStarMaterialIcon.Count; ++i)
                    {
                        if (m_SelectedStarMaterialIcon[i].GoodsDataObject != null)
                            starMaterialIdList.Add(m_SelectedStarMaterialIcon[i].GoodsDataObject.Id);
                    }
                    // With the refine toggle on, on the worn tab, a suitable material is refined
                    // in through ExecuteRefine instead. Otherwise the not-needed hint shows while
                    // vIsShowRemind is set, and the star-up goes ahead.
                    if (mRefine_Toggle.isChecked && m_CurrentTab == ETabType.ETab_HaveWear)
                    {
                        if (AdvanceModule.ForgeSelectedGoodsData != null && !UtilityFunctions.IsNullOrEmpty(AdvanceModule.ForgeSelectedGoodsData.ExcellenceDic_Wash))
                        {
                            MessageBoxView.ShowMessageBox(Global.GetLang("EquipStarRefine_NeedRefine"), Global.GetLang("STR_101243"), (messageBoxView) =>
                            {
                                mCanChangeEquipSelected = true;
                                messageBoxView.CloseWindow();
                            }, Global.GetLang("EquipJinJieTiHuan_Text7"), (messageBoxView) =>
                            {
                                messageBoxView.CloseWindow();
                                GoodsData goodsData = AdvanceModule.ForgeSelectedGoodsData;
                                GoodVO goodsV0 = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);

                                Global.ShowUI(UIViewID.Advance, false, null, 1, goodsData);
                                AdvanceZhuoYuePropManualReplaceUIView.Show(goodsData.Id
                                    , goodsData.ExcellenceDic
                                    , goodsData.ExcellenceDic_Wash);

                            });
                            return;
                        }
                        else
                        {
                            if (AdvanceModule.ForgeSelectedGoodsData != null)
                            {
                                // Refine applies only when the material is not red-masked for this
                                // item and its goods ID is in the item's advance cost array.
                                bool mShowRedMadk = AdvanceModule.CantRefineShowRedMadk(AdvanceModule.ForgeSelectedGoodsData, m_SelectedStarMaterialIcon[0].GoodsDataObject);
                                bool mIsExclusiveEquip = false;
                                GoodVO mSelectedGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(AdvanceModule.ForgeSelectedGoodsData.GoodsID);
                                if (mSelectedGoodVO != null)
                                {
                                    List<int> materialIdList = new List<int>(mSelectedGoodVO.GetJinJieCostEquipArray());
                                    if (!UtilityFunctions.IsNullOrEmpty(materialIdList) && materialIdList.Contains(m_SelectedStarMaterialIcon[0].GoodsDataObject.GoodsID))
                                    {
                                        mIsExclusiveEquip = true;
                                    }
                                }
                                if (!mShowRedMadk && mIsExclusiveEquip)
                                {
                                    ExecuteRefine();
                                    return;
                                }
                                else
                                {
                                    if (vIsShowRemind)
                                    {
                                        Super.HintMainText("EquipStarRefine_NotNeedRefine");
                                        vIsShowRemind = true;
                                    }
                                }
                            }
                        }
                    }
                    // Target star preview: current + material stars + 1, capped at the suit
                    // maximum. Star 4 with material 3 and a maximum of 7 gives 8, which is above
                    // 7, so the capped message shows 3 and 7. Star 2 with material 1 gives 4, so
                    // the plain message shows 1 and 4.
                    bool mStarisTgOrSTG = false;
                    int mafterExpandStarCount = 0;
                    int mcurrentaddStarCount = 0;
                    int mMaxepStarCount = 0;
                    int mexpandStar = 0;
                    if (mSelectedEquipItemData != null)
                    {
                        GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(mSelectedEquipItemData.GoodsID);
                        if (goodVO != null)
                        {
                            mMaxepStarCount = EquipUpgradeVO.GetMaxStarNumBySuitId(goodVO.NewSuitID);
                            EquipUpgradeVO mOneEquipVO = EquipUpgradeVO.GetVOBySuitId(goodVO.NewSuitID, mSelectedEquipItemData.Forge_Star);
                            if (mOneEquipVO != null)
                                mafterExpandStarCount = mOneEquipVO.NextStar;
                            if (m_SelectedStarMaterialIcon != null && m_SelectedStarMaterialIcon.Count > 0)
                            {
                                if (m_SelectedStarMaterialIcon[0].GoodsDataObject != null)
                                {
                                    // The star-count confirm appears only when the material
                                    // carries stars of its own.
                                    mStarisTgOrSTG = m_SelectedStarMaterialIcon[0].GoodsDataObject.Forge_Star > 0;
                                    int newExpandStar = m_SelectedStarMaterialIcon[0].GoodsDataObject.Forge_Star;
                                    mexpandStar = newExpandStar;
                                    mcurrentaddStarCount = mSelectedEquipItemData.Forge_Star + newExpandStar + 1;
                                    mafterExpandStarCount = Mathf.Min(mMaxepStarCount, mcurrentaddStarCount);
                                }
                            }
                        }
                    }
                    string mRemindString = string.Empty;
                    if (!(mcurrentaddStarCount > mMaxepStarCount))
                    {
                        mRemindString = string.Format(Global.GetLang("EquipJinJie_Text109"), mexpandStar.ToString(), mafterExpandStarCount.ToString());
                    }
                    else
                    {
                        mRemindString = string.Format(Global.GetLang("EquipJinJie_Text110"), mexpandStar.ToString(), mMaxepStarCount.ToString());
                    }
                    // High-quality materials add a confirm before the star-count one.
                    if (m_IsHighQuality)
                    {
                        MessageBoxView.ShowMessageBox(Global.GetLang("EquipJinJie_Text108"), Global.GetLang("STR_101243"), (messageBoxView) =>
                        {
                            mCanChangeEquipSelected = true;
                            messageBoxView.CloseWindow();
                        }, Global.GetLang("STR_101244"), (messageBoxView) =>
                        {
                            if (mStarisTgOrSTG)
                            {
                                MessageBoxView.ShowMessageBox(mRemindString, Global.GetLang("STR_101243"), (remindBox) =>
                                {
                                    mCanChangeEquipSelected = true;
                                    remindBox.CloseWindow();
                                }, Global.GetLang("STR_101244"), (remindBox) =>
                                {
                                    // Manually chosen materials are sent with flag 1.
                                    mAdvanceModule.NormalEquipRisingStar_UpMsg(mSelectedEquipItemData.Id, starMaterialIdList, 1);
                                    remindBox.CloseWindow();
                                });
                            }
                            else
                            {
                                mAdvanceModule.NormalEquipRisingStar_UpMsg(mSelectedEquipItemData.Id, starMaterialIdList, 1);
                            }

                            messageBoxView.CloseWindow();
                        });
                    }
                    else
                    {
                        if (mStarisTgOrSTG)
                        {
                            MessageBoxView.ShowMessageBox(mRemindString, Global.GetLang("STR_101243"), (messageBoxView) =>
                            {
                                mCanChangeEquipSelected = true;
                                messageBoxView.CloseWindow();
                            }, Global.GetLang("STR_101244"), (messageBoxView) =>
                            {
                                mAdvanceModule.NormalEquipRisingStar_UpMsg(mSelectedEquipItemData.Id, starMaterialIdList, 1);
                                messageBoxView.CloseWindow();
                            });
                        }
                        else
                        {
                            mAdvanceModule.NormalEquipRisingStar_UpMsg(mSelectedEquipItemData.Id, starMaterialIdList, 1);
                        }
                    }
                    // Set at once, even while a confirm dialog is still open; cancelling a dialog
                    // clears it again.
                    mCanChangeEquipSelected = false;
                }
            }

        }

        /// <summary>
        /// Refine path: looks up the cost for slot 0's quality and suit, runs the bound-gold check
        /// with clickJinJieLogicZhuanSu as its continuation, and releases the lock straight away.
        /// </summary>
        private void ExecuteRefine()
        {
            GoodVO mAppendVo = FlatBufferVO<GoodVO>.Instance.GetData(m_SelectedStarMaterialIcon[0].GoodsDataObject.GoodsID);
            if (mAppendVo != null)
            {
                AdvanceModule.InitRefineCostMoneyPairDic();
                long mQualityCost = AdvanceModule.GetRefineCostMoneyPairDic(mAppendVo.GoodsQuality, mAppendVo.NewSuitID);
                Super.CostBindGoldCheck(mQualityCost, clickJinJieLogicZhuanSu);
                mCanChangeEquipSelected = true;
            }
        }

        /// <summary>
        /// Refines the selected item using slot 0's material.
        /// </summary>
        public void clickJinJieLogicZhuanSu()
        {
            AdvanceModule.ExecuteRefineLogic(AdvanceModule.ForgeSelectedGoodsData, new List<long>() { m_SelectedStarMaterialIcon[0].GoodsDataObject.Id });
        }

        /// <summary>
        /// On the AdvanceUpdate event, opens the manual property replace view for the returned main
        /// item when that item is found.
        /// </summary>
        private void RefineSuccess(EventObject e)
        {
            DefaultEventObject eObj = e as DefaultEventObject;
            if (eObj != null)
            {
                object[] args = eObj.Param;
                if (!UtilityFunctions.IsNullOrEmpty(args))
                {
                    SCEquipAdvance mResult = args[0] as SCEquipAdvance;
                    if (mResult != null)
                    {
                        GoodsData target = AdvanceModule.GetGoodsDataById(mResult.main_dbid);
                        if (target != null)
                            AdvanceZhuoYuePropManualReplaceUIView.Show(target.Id
                                , target.ExcellenceDic
                                , target.ExcellenceDic_Wash);
                    }
                }
            }
        }
        /// <summary>
        /// When the replace view closes with its first parameter true, the selected item's wash
        /// dictionary is cleared so the wash check in ExecuteRisingStar passes. The not-needed hint
        /// is muted and the star-up is clicked again. A false or missing parameter does nothing.
        /// </summary>
        private void ExecuteRefine(EventObject e)
        {
            bool refine = false;
            DefaultEventObject defaultEventObject = e as DefaultEventObject;
            if (!UtilityFunctions.IsNullOrEmpty(defaultEventObject.Param))
            {
                refine = (bool)defaultEventObject.Param[0];
            }
            if (!refine)
            {
                return;
            }
            else
            {
                if (AdvanceModule.ForgeSelectedGoodsData != null)
                {
                    AdvanceModule.ForgeSelectedGoodsData.ExcellenceDic_Wash = null;
                }
                vIsShowRemind = false;
                RisingStar_ClickEvt();
            }
        }

        /// <summary>
        /// Shows or hides the lit star child and stops its star animation; with vShowAnimation, the
        /// star is forced visible and the animation plays.
        /// </summary>
        private void SetPerStarIsLight(PrefabWidget vPrefab, bool vShowLight, bool vShowAnimation = false)
        {
            if (vPrefab == null)
                return;
            PrefabWidget mOneStartPrefab = vPrefab.GetWidgetByName("Common_ShengXing") as PrefabWidget;
            if (mOneStartPrefab != null)
            {
                mOneStartPrefab.SetVisibility(vShowLight);
                vPrefab.PrefabStopUMGAnimationByName("keShengXingAnim");
            }
            if (vShowAnimation)
            {
                mOneStartPrefab.SetVisibility(true);
                vPrefab.PlayUMGAnimationByName("keShengXingAnim");
            }
        }

        private void AccessEquip_Evt()
        {
            int materialGoodsId = UnifiedConfig.SpecialPara.GetIntData("EquipJinglianDefaultGoodsID");
            GoodsGetWayView.Show(materialGoodsId);
        }

        /// <summary>
        /// Handles an identify result by database ID. If the item is in the picker, it becomes the
        /// single selection and is marked identified. The picker then closes, the list is rebuilt
        /// and the item fills the slots. If it is not in the picker and an auto-purchased item was
        /// waiting, it goes into the slots and the star-up runs again.
        /// </summary>
        public void OnIdentifyGoodsDataEvent(EventObject obj)
        {
            DefaultEventObject eObj = obj as DefaultEventObject;
            if (eObj != null && eObj.Param != null && eObj.Param.Length > 0)
            {
                long goodsDbID = (long)eObj.Param[0];
                GoodsData mScelectedGoodsData = GoodsManager.GetGoodsDataByDbID(goodsDbID);
                QuadGoodsIcon targetIcon = GetGoodsIconById(goodsDbID);
                if (targetIcon != null)
                {
                    DeSelectMaterial();
                    targetIcon.SetSelect(true);
                    if (mScelectedGoodsData != null)
                        mScelectedGoodsData.nIdentified = 1;
                    targetIcon.SetGoodsData(mScelectedGoodsData);
                    mRisingStarBtnEffect_Canvas.SetVisibility(true);
                    // This rebuild does not call OnSelectEquipItem; it highlights the entry whose
                    // ID matches the current item directly.
                    int tempIndex = mAdvanceData.GetEquipItemIndexByGoodsData(mSelectedEquipItemData);
                    mAdvanceData.selectedEquipItemIndex = tempIndex;
                    CloseStarMaterialWindow();
                    if (mAdvanceData.advanceEquipItemDataList.Count > equipItemIndex && equipItemIndex >= 0)
                    {
                        defaultGoodsData = mSelectedEquipItemData;
                        GetShowEquipList();
                        ClearAdvanceEquipItemScrollBox();
                        if (mAdvanceData != null && mAdvanceData.advanceEquipItemDataList != null && mAdvanceData.advanceEquipItemDataList.Count > 0)
                        {
                            int currentChildCount = mEquipScrollBox.GetChildCount();
                            for (int i = 0; i < mAdvanceData.advanceEquipItemDataList.Count; i++)
                            {
                                AddAdvanceEquipItemWidget(mAdvanceData.advanceEquipItemDataList[i], i);
                                PrefabWidget prefabWidget = null;
                                if (currentChildCount > i)
                                {
                                    prefabWidget = mEquipScrollBox.GetChildAt(i) as PrefabWidget;
                                    prefabWidget.SetVisibility(true);
                                }
                                if (mSelectedEquipItemData.Id == mAdvanceEquipItemViewList[i].GetData().goodsData.Id)
                                {
                                    mAdvanceEquipItemViewList[i].SetSelectActive(true);
                                }
                            }
                            if (currentChildCount > mAdvanceData.advanceEquipItemDataList.Count)
                            {
                                for (int i = mAdvanceData.advanceEquipItemDataList.Count; i < currentChildCount; i++)
                                {
                                    PrefabWidget prefabWidget = null;
                                    if (currentChildCount > i)
                                    {
                                        prefabWidget = mEquipScrollBox.GetChildAt(i) as PrefabWidget;
                                        prefabWidget.SetVisibility(false);
                                    }
                                }
                            }
                        }
                    }
                    AddSelectRisingStarMaterial(targetIcon.GoodsDataObject);
                }
                else if (mScelectedGoodsData != null)
                {
                    if (m_AutoIdentify)
                    {
                        mCanChangeEquipSelected = true;
                        AddSelectRisingStarMaterial(mScelectedGoodsData);
                        m_AutoIdentify = false;
                        RisingStar_ClickEvt();
                    }
                }
            }
        }

        /// <summary>
        /// Closes the picker if it is open and forgets it.
        /// </summary>
        public void CloseStarMaterialWindow()
        {
            if (mRisingStarMaterialUI != null)
            {
                mRisingStarMaterialUI.CloseWindow();
            }
            mRisingStarMaterialUI = null;
        }

        /// <summary>
        /// Module callback after a successful star-up. It writes the new star count into the
        /// matching entry and prepares the level-up tips, shown after
        /// AdvanceModule.NormalLevelupDelay. It refreshes worn-tab red dots and sets
        /// defaultGoodsData for the next rebuild. After NormalRisingStarMaterialDelay it lights the
        /// new stars and empties the slots, while each slot flies a star effect toward the last new
        /// star.
        /// </summary>
        private void NormalEquipRisingStarSuccess(long vMainGoodId, int vBeforeStarNum, int vBackStarNum)
        {
            mBeforeStarNum = vBeforeStarNum;
            mBackStarNum = vBackStarNum;
            for (int i = 0; i < mAdvanceEquipItemViewList.Count; i++)
            {
                if (mAdvanceEquipItemViewList[i].GetData().goodsData.Id == vMainGoodId)
                {
                    mAdvanceEquipItemViewList[i].GetData().goodsData.Forge_Star = vBackStarNum;
                    mAdvanceEquipItemViewList[i].RefreshStarNum();

                    AdvanceModule.m_ForgeTipsData.EquipGoodsData = mAdvanceEquipItemViewList[i].GetData().goodsData;
                    AdvanceModule.m_ForgeTipsData.IsShowStarAnimation = true;
                    AdvanceModule.m_ForgeTipsData.TitleContent = Global.GetLang("StarUpSuccesssText");
                    if (m_TabSetRedDotStatus != null)
                    {
                        m_TabSetRedDotStatus.Invoke();
                    }
                    UIHelper.DelayInvoke(AdvanceModule.NormalLevelupDelay, (object serder, EventArgs args) =>
                    {
                        EquipForgeHotfixGameInterface.OpenForgeLevelUpTips(AdvanceModule.m_ForgeTipsData);
                    });
                }
                if (m_CurrentTab == ETabType.ETab_HaveWear)
                {
                    bool mRedDot = mAdvanceModule.DetectedRisingStarAndAdvanceRedDot(mAdvanceEquipItemViewList[i].GetData().goodsData, false);
                    mAdvanceEquipItemViewList[i].SetRedPointVisibility((mRedDot ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden));
                }
            }
            if (m_CurrentTab == ETabType.ETab_HaveWear)
            {
                List<GoodsData> mSortedUsingEquipGoodsDataList = BagUtil.GetSortedUsingEquipGoodsDataList();
                if (mSortedUsingEquipGoodsDataList != null && mSortedUsingEquipGoodsDataList.Count > 0)
                {
                    GoodsData tempMyGoodsData = mSortedUsingEquipGoodsDataList.Find(P => P.Id == vMainGoodId);
                    if (tempMyGoodsData != null)
                    {
                        defaultGoodsData = tempMyGoodsData;
                    }
                }
            }
            else
            {
                if (mAdvanceData.sortedEquipGoodsDataList != null && mAdvanceData.sortedEquipGoodsDataList.Count > 0)
                {
                    GoodsData tempMyGoodsData = mAdvanceData.sortedEquipGoodsDataList.Find(P => P.Id == vMainGoodId);
                    if (tempMyGoodsData != null)
                    {
                        defaultGoodsData = tempMyGoodsData;
                    }
                }
            }
            UIHelper.DelayInvoke(AdvanceModule.NormalRisingStarMaterialDelay, (object serder, EventArgs args) =>
            {
                if (mLeftStar_Grid != null)
                {
                    int tempChildCount = mLeftStar_Grid.GetChildCount();
                    if (tempChildCount > 0 && tempChildCount >= vBackStarNum)
                    {
                        // Grid indexes are zero-based: going from 2 to 4 stars lights children 2
                        // and 3, the third and fourth stars, provided the grid holds at least
                        // vBackStarNum children.
                        for (int i = vBeforeStarNum; i < vBackStarNum; i++)
                        {
                            PrefabWidget prefabWidget = mLeftStar_Grid.GetChildAt(i) as PrefabWidget;
                            if (prefabWidget == null)
                                return;
                            PrefabWidget numStarWidget = prefabWidget.GetWidgetByName("Common_ShengXing") as PrefabWidget;
                            if (numStarWidget != null)
                            {
                                numStarWidget.SetVisibility(true);
                            }
                        }
                    }
                }
            });
            PrefabWidget mEndPos = null;
            if (mLeftStar_Grid != null)
            {
                int tempChildCount = mLeftStar_Grid.GetChildCount();
                if (tempChildCount > 0 && tempChildCount >= vBackStarNum)
                {
                    mEndPos = mLeftStar_Grid.GetChildAt(vBackStarNum - 1) as PrefabWidget;
                }
            }
            if (m_SelectedStarMaterialIcon != null && m_SelectedStarMaterialIcon.Count > 0)
            {
                for (int i = 0; i < m_SelectedStarMaterialIcon.Count; i++)
                {
                    if (m_ShowMaterialAnimation)
                    {
                        UIFlyEffectUIView.OpenStar(m_SelectedStarMaterialIcon[i].MainWidget, mEndPos, AdvanceModule.NormalRisingStarMaterialDelay, () =>
                        {

                        });
                    }
                    // Copied per iteration so each delayed callback clears its own slot.
                    int currIndex = i;
                    UIHelper.DelayInvoke(AdvanceModule.NormalRisingStarMaterialDelay, (object serder, EventArgs args) =>
                    {
                        if (m_SelectedStarMaterialIcon.Count > currIndex && m_SelectedStarMaterialIcon[currIndex] != null)
                        {
                            m_SelectedStarMaterialIcon[currIndex].GoodsDataObject = null;
                        }
                    });
                }
            }
            mRisingStarBtnEffect_Canvas.SetVisibility(false);

        }

        private void ResetChangeEquipBtn()
        {
            m_ShowMaterialAnimation = true;
            mCanChangeEquipSelected = true;
        }

        /// <summary>
        /// On the NormalEquipPlayStarAnimation event, rebuilds the view when the entry list reaches
        /// past equipItemIndex and plays the star animation on the stars gained last time. It
        /// replays the quick-purchase toggle if checked, releases the lock and refreshes the red
        /// dot.
        /// </summary>
        private void PlayStarAnimation(EventObject obj)
        {
            bool mIsNomalstarEquip = isAdvance;
            if (mAdvanceData.advanceEquipItemDataList.Count > equipItemIndex && equipItemIndex >= 0)
            {
                SetAdvanceUI();
                SetBagAdvanceUI();
            }
            if (mLeftStar_Grid != null)
            {
                int tempChildCount = mLeftStar_Grid.GetChildCount();
                if (tempChildCount > 0 && tempChildCount >= mBackStarNum)
                {
                    for (int i = mBeforeStarNum; i < mBackStarNum; i++)
                    {
                        PrefabWidget prefabWidget = mLeftStar_Grid.GetChildAt(i) as PrefabWidget;
                        if (prefabWidget == null)
                            return;
                        PrefabWidget numStarWidget = prefabWidget.GetWidgetByName("Common_ShengXing") as PrefabWidget;
                        if (numStarWidget != null)
                        {
                            numStarWidget.PlayUMGAnimationByName("SXAnimation", 0, 1);
                        }
                    }
                }
            }
            if (mQuickPurchase_Toggle.isChecked)
            {
                QuickPurchase_ToggleStateChange(mQuickPurchase_Toggle, QuickPurchaseToggleState);
                mQuickPurchase_Toggle.isChecked = QuickPurchaseToggleState;
            }
            ResetChangeEquipBtn();
            if (m_TabSetRedDotStatus != null)
            {
                m_TabSetRedDotStatus.Invoke();
            }
        }

        /// <summary>
        /// Counts bag items whose goods ID is in this item's star-up cost array, skipping the item
        /// itself; a count of zero offers quick purchase and sets m_HasEnoughRisingStarMaterial
        /// false. It stores the cost array for RequestSearchRisingStar, stops any countdown, and
        /// resets the purchase UI unless the toggle was left on.
        /// </summary>
        private void SetNormalRisingStarQuickPurchase(GoodsData vGoodsData, GoodVO vGoodVo)
        {
            m_StartCountDown = false;
            int haveEquipCount = 0;//拥有进阶材料的数量
            if (counsumeArray != null)
            {
                counsumeArray.Clear();
            }
            List<GoodsData> mAllGoodsDataList = BagUtil.GetBagEquipGoodsDataList();
            counsumeArray = new List<int>(vGoodVo.GetStartUpCostEquipArray());
            if (counsumeArray == null || counsumeArray.Count == 0)
                return;
            for (int i = 0; i < mAllGoodsDataList.Count; i++)
            {
                //进阶材料的ID 
                if (!counsumeArray.Contains(mAllGoodsDataList[i].GoodsID))
                {
                    continue;
                }
                if (vGoodsData != null && vGoodsData.Id == mAllGoodsDataList[i].Id)
                {
                    continue;
                }
                haveEquipCount += 1;
            }
            if (haveEquipCount == 0)
            {
                mQuickPurchase_Canvas.SetVisibility(true);
                m_HasEnoughRisingStarMaterial = false;
            }
            else
            {
                mQuickPurchase_Canvas.SetVisibility(false);
                m_HasEnoughRisingStarMaterial = true;
            }
            if (!QuickPurchaseToggleState)
            {
                ResetPurchaseUI();
            }
        }

        /// <summary>
        /// Unchecks the toggle, hides the listing price and restores the label for the current
        /// mode.
        /// </summary>
        public void ResetPurchaseUI()
        {
            mQuickPurchase_Toggle.isChecked = false;
            mCurrencyIcon_Image.SetVisibility(false);
            mCurrencyAmount_Text.SetVisibility(false);
            if (!isAdvance)
            {
                mAutomaticPurchase_Text.text = Global.GetLang("EquipForgeSys_AutomaticPurchase");
            }
            else
            {
                mAutomaticPurchase_Text.text = m_HintMsg;
            }
        }

        public void CancelSelectedToggle()
        {

        }

        /// <summary>
        /// Turning the toggle on starts an auction search for the current mode with a fresh
        /// countdown allowance; turning it off stops the countdown and restores the label.
        /// </summary>
        private void QuickPurchase_ToggleStateChange(Toggle vToggle, bool vIsTrue)
        {
            QuickPurchaseToggleState = vIsTrue;
            if (vIsTrue)
            {
                if (isAdvance)
                {
                    RequestSearchAdvance();
                }
                else
                {
                    RequestSearchRisingStar();
                }
            }
            else
            {
                m_StartCountDown = false;
                mCurrencyIcon_Image.SetVisibility(false);
                mCurrencyAmount_Text.SetVisibility(false);
                if (!isAdvance)
                {
                    mAutomaticPurchase_Text.text = Global.GetLang("EquipForgeSys_AutomaticPurchase");
                }
                else
                {
                    mAutomaticPurchase_Text.text = m_HintMsg;
                }
            }
        }

        /// <summary>
        /// Stores the refine toggle under mToggleKey as 1 or 0.
        /// </summary>
        private void Refine_ToggleStateChange(Toggle vToggle, bool vIsTrue)
        {
            PlayerPrefs.SetInt(mToggleKey, vIsTrue ? 1 : 0);
        }

        /// <summary>
        /// Searches the auction for any star-up cost item. vSetCount true, for a search the player
        /// started, clears m_ExecuteCountDown so that an empty reply starts a countdown; retries
        /// pass false.
        /// </summary>
        public void RequestSearchRisingStar(bool vSetCount = true)
        {
            if (vSetCount)
            {
                m_ExecuteCountDown = false;
            }
            ShiLiHotfixGameInterface.RequestAuctionGoodsInfo(2, counsumeArray.ToArray());
        }

        /// <summary>
        /// Same search for the single short advance material.
        /// </summary>
        public void RequestSearchAdvance(bool vSetCount = true)
        {
            if (vSetCount)
            {
                m_ExecuteCountDown = false;
            }
            int[] materialArray = { m_NeedPurchaseId };
            ShiLiHotfixGameInterface.RequestAuctionGoodsInfo(2, materialArray);
        }

        /// <summary>
        /// Handles the AuctionGoodsInfo event. ErrorCode 1 with no listings starts a countdown on
        /// the first try, and gives up with a hint after one countdown has run. With listings, the
        /// first one becomes m_PurchaseTradeData and its price shows while the toggle is on. Any
        /// other error code only clears the stored listing.
        /// </summary>
        private void AutomaticPurchaseSearchResult(EventObject obj)
        {
            m_PurchaseTradeData = null;
            DefaultEventObject eObj = (DefaultEventObject)obj;
            if (eObj != null)
            {
                QuickBuyTradeInfoRsp mTradeInfoData = (QuickBuyTradeInfoRsp)eObj.Param[0];
                if (mTradeInfoData == null)
                    return;
                if (mTradeInfoData.ErrorCode == 1)
                {
                    if (mTradeInfoData.QucikBuyList == null || mTradeInfoData.QucikBuyList.Count == 0)
                    {
                        if (!m_ExecuteCountDown)
                        {
                            m_StartCountDown = true;
                            m_LeftTime = m_CountDownTotalTime;
                            m_CountDownStartTime = Time.milliseconds;
                        }
                        else
                        {
                            ResetPurchaseUI();
                            mAutomaticPurchase_Text.text = Global.GetLang("EquipForgeSys_AutomaticPurchase");
                            Super.HintMainText("EquipForgeSys_TradeNoMaterial");
                        }
                    }
                    else
                    {
                        m_PurchaseTradeData = mTradeInfoData.QucikBuyList[0];
                        if (m_PurchaseTradeData != null)
                        {
                            long ownCurrency = Global.GetMoneyByType(m_PurchaseTradeData.CostMoneyType);
                            // Star-up buys one item, so the listing's unit price is compared with
                            // the balance.
                            if (!isAdvance)
                            {
                                if (mQuickPurchase_Toggle.isChecked)
                                {
                                    mCurrencyIcon_Image.SetVisibility(true);
                                    mCurrencyAmount_Text.SetVisibility(true);
                                    CoinVO moneyVO = CoinVO.GetDataByMoneyType((MoneyTypes)m_PurchaseTradeData.CostMoneyType);
                                    if (moneyVO != null)
                                    {
                                        mCurrencyIcon_Image.SetSprite(moneyVO.Image);
                                    }
                                    mAutomaticPurchase_Text.text = Global.GetLang("EquipForgeSys_BuyText");
                                    if (!(ownCurrency < m_PurchaseTradeData.CostMoneyCount))
                                    {
                                        m_AutomaticCurrencyIsEnough = true;
                                        mCurrencyAmount_Text.text = string.Format(Global.GetLang("EquipForgeSys_WhiteRemind"), Global.ToString_Region(m_PurchaseTradeData.CostMoneyCount));
                                    }
                                    else
                                    {
                                        m_AutomaticCurrencyIsEnough = false;
                                        mCurrencyAmount_Text.text = string.Format(Global.GetLang("EquipForgeSys_RedRemind"), Global.ToString_Region(m_PurchaseTradeData.CostMoneyCount));
                                    }
                                }
                                else
                                {
                                    ResetPurchaseUI();
                                }
                            }
                            else
                            {
                                // Advance refreshes the cost panel without unchecking the toggle;
                                // a listing with fewer items than m_NeedPurchaseAmount is treated
                                // like an empty reply.
                                if (mSelectedEquipItemData != null)
                                {
                                    GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(mSelectedEquipItemData.GoodsID);
                                    SetAdvanceCostInfo(goodVO, mSelectedEquipItemData.Forge_Star, false);
                                }
                                if (m_PurchaseTradeData.GoodsCount < m_NeedPurchaseAmount)
                                {
                                    if (!m_ExecuteCountDown)
                                    {
                                        m_StartCountDown = true;
                                        m_LeftTime = m_CountDownTotalTime;
                                        m_CountDownStartTime = Time.milliseconds;
                                        return; ;
                                    }
                                    else
                                    {
                                        ResetPurchaseUI();
                                        mAutomaticPurchase_Text.text = Global.GetLang("EquipForgeSys_AutomaticPurchase");
                                        Super.HintMainText("EquipForgeSys_TradeNoMaterial");
                                    }
                                    return;
                                }
                                if (mQuickPurchase_Toggle.isChecked)
                                {
                                    m_StartCountDown = false;
                                    mCurrencyIcon_Image.SetVisibility(true);
                                    mCurrencyAmount_Text.SetVisibility(true);
                                    CoinVO moneyVO = CoinVO.GetDataByMoneyType((MoneyTypes)m_PurchaseTradeData.CostMoneyType);
                                    if (moneyVO != null)
                                    {
                                        mCurrencyIcon_Image.SetSprite(moneyVO.Image);
                                    }
                                    mAutomaticPurchase_Text.text = Global.GetLang("EquipForgeSys_BuyText");
                                    // Advance buys the whole shortfall: a unit price of 150 for 2
                                    // items needs 300.
                                    int needCurrency = (int)(m_PurchaseTradeData.CostMoneyCount * m_NeedPurchaseAmount);
                                    if (!(ownCurrency < needCurrency))
                                    {
                                        m_AutomaticCurrencyIsEnough = true;
                                        mCurrencyAmount_Text.text = string.Format(Global.GetLang("EquipForgeSys_WhiteRemind"), Global.ToString_Region(needCurrency));
                                    }
                                    else
                                    {
                                        m_AutomaticCurrencyIsEnough = false;
                                        mCurrencyAmount_Text.text = string.Format(Global.GetLang("EquipForgeSys_RedRemind"), Global.ToString_Region(needCurrency));
                                    }
                                }
                                else
                                {
                                    ResetPurchaseUI();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the purchase reply from the module. On success, the star-up path finds the
        /// bought copy, identifies or refines it when the toggles ask, and otherwise sends the
        /// star-up with it and no fly effect. The advance path rechecks the owned count against
        /// m_NeedAmount and calls RequestAdvance. An error reply offers a retry search.
        /// </summary>
        private void AutomaticPurchaseResult(QuickBuyTradeRsp vPurchaseData)
        {
            if (vPurchaseData != null && vPurchaseData.errorCode == 1 && vPurchaseData.tradeInfos != null && vPurchaseData.tradeInfos.Count > 0)
            {
                QuickBuyTradeData mResultGood = vPurchaseData.tradeInfos[0];
                bool mBuyEnough = false;
                if (!isAdvance)
                {
                    // Star-up counts the purchase by a positive GoodsID; advance counts the owned
                    // total instead.
                    mBuyEnough = mResultGood != null && mResultGood.GoodsID > 0;
                }
                else
                {
                    int totalCount = GoodsManager.GetTotalGoodsCountByID(m_NeedPurchaseId);
                    mBuyEnough = totalCount >= m_NeedAmount;
                }
                if (mBuyEnough)
                {
                    if (!isAdvance)
                    {
                        GoodsData mBuyGoodsData = null;
                        List<GoodsData> tempGoodsDataList = GoodsManager.GetGoodsDataListByID(mResultGood.GoodsID);
                        if (tempGoodsDataList != null && tempGoodsDataList.Count > 0)
                        {
                            // Keeps the last unworn copy that is not the selected item.
                            for (int i = 0; i < tempGoodsDataList.Count; i++)
                            {

                                if (tempGoodsDataList[i].Using != 1 && tempGoodsDataList[i].Id != mSelectedEquipItemData.Id)
                                    mBuyGoodsData = tempGoodsDataList[i];
                            }
                        }
                        if (mBuyGoodsData != null)
                            m_HasEnoughRisingStarMaterial = true;
                        // With both toggles on, an item that needs identifying is identified
                        // first, and OnIdentifyGoodsDataEvent resumes through m_AutoIdentify. A
                        // refine-eligible item goes into the slots and on to ExecuteRefine.
                        // Anything else shows the hint and continues to a plain star-up.
                        if (mRefine_Toggle.isChecked && mQuickPurchase_Toggle.isChecked)
                        {
                            if (GoodsManager.IsNeedJianDing(mBuyGoodsData, false, false))
                            {
                                m_AutoIdentify = true;
                                GameInstance.Game.RequesrCMD_GOODSDATA_IDENTIFY(mBuyGoodsData.Id);
                                mCanChangeEquipSelected = true;
                                return;
                            }
                            if (AdvanceModule.ForgeSelectedGoodsData != null)
                            {
                                if (mBuyGoodsData != null && m_SelectedStarMaterialIcon.Count > 0 && AdvanceModule.IsShowRefineIcon(AdvanceModule.ForgeSelectedGoodsData, mBuyGoodsData))
                                {
                                    AddSelectRisingStarMaterial(mBuyGoodsData);
                                    ExecuteRefine();
                                    return;
                                }
                                Super.HintMainText("EquipStarRefine_NotNeedRefine");
                                mCanChangeEquipSelected = true;
                            }
                        }
                        m_ShowMaterialAnimation = false;
                        List<long> starMaterialIdList = new List<long>();
                        if (mBuyGoodsData != null)
                        {
                            starMaterialIdList.Add(mBuyGoodsData.Id);
                            b_AutomaticPurchase = true;
                            // Purchased materials are sent with flag -1, where manually chosen
                            // ones use 1.
                            mAdvanceModule.NormalEquipRisingStar_UpMsg(mSelectedEquipItemData.Id, starMaterialIdList, -1);
                        }
                    }
                    else
                    {
                        mAdvanceData.isMaterialEnough = true;
                        RequestAdvance();
                    }
                }
                else
                {
                    // An advance purchase that still leaves too few items refreshes the material
                    // icon count, resets the purchase UI and releases the lock.
                    if (isAdvance)
                    {
                        if (m_AdvanceGoodsIconList != null && m_AdvanceGoodsIconList.Count > 0)
                        {
                            QuadGoodsIcon quadGoodsIcon = m_AdvanceGoodsIconList[0];
                            quadGoodsIcon.SetGoodsId(quadGoodsIcon.GoodsDataObject.GoodsID, 1);
                            quadGoodsIcon.NeedGoodsCount = quadGoodsIcon.NeedGoodsCount;
                            ResetPurchaseUI();
                            ResetChangeEquipBtn();
                            if (!isAdvance)
                            {
                                mAutomaticPurchase_Text.text = Global.GetLang("EquipForgeSys_AutomaticPurchase");
                            }
                            else
                            {
                                mAutomaticPurchase_Text.text = m_HintMsg;
                            }
                        }
                    }
                }
            }
            else
            {
                // Error reply: both buttons release the lock and reset the purchase UI; retry
                // re-checks the toggle and searches again without clearing m_ExecuteCountDown.
                string msg = isAdvance ? Global.GetLang("EquipAdvanceText_SearchAgain") : Global.GetLang("EquipForgeSys_SearchAgain");
                MessageBoxView.ShowMessageBox(msg, Global.GetLang("STR_101243"), (messageBoxView) =>
                {
                    ResetChangeEquipBtn();
                    ResetPurchaseUI();
                    messageBoxView.CloseWindow();
                }, Global.GetLang("STR_101244"), (messageBoxView) =>
                {
                    ResetChangeEquipBtn();
                    ResetPurchaseUI();
                    mQuickPurchase_Toggle.isChecked = true;
                    if (isAdvance)
                    {
                        RequestSearchAdvance(false);
                    }
                    else
                    {
                        RequestSearchRisingStar(false);
                    }
                    messageBoxView.CloseWindow();
                });

            }
        }

        /// <summary>
        /// Resolves guide targets: "GuideClickBtn" is the picker's close button, and "JJCaiLiao_N"
        /// is the click button of the N-th picker icon, so "JJCaiLiao_3" gives index 2. Every call
        /// re-enables the guide check in OnUpdate, and unmatched names go to the base view.
        /// </summary>
        public override Widget GetGuideWidget(string GuideWidgetName)
        {
            detectionGuid = true;
            if ("GuideClickBtn".Equals(GuideWidgetName))
            {
                return mCloseRisingStarGuideClickBtn;
            }
            else
            {
                if (!string.IsNullOrEmpty(GuideWidgetName))
                {
                    if (GuideWidgetName.Contains("JJCaiLiao_"))
                    {
                        string[] arr = GuideWidgetName.Split('_');
                        int index = Global.SafeConvertToInt32(arr[1]);
                        index = index - 1;
                        if (m_AllStarMaterialIcon != null && index < m_AllStarMaterialIcon.Count)
                        {
                            QuadGoodsIcon mIconCode = m_AllStarMaterialIcon[index];
                            if (mIconCode !=null)
                            {
                                return mIconCode.ClickButton;
                            }
                        } 
                    }
                }
            }
            return base.GetGuideWidget(GuideWidgetName);
        }

    }
}
