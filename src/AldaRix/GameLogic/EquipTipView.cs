/*
 * Builds and runs the equipment tooltip. It loads a prefab, caches its named widgets, fills a
 * scrolling list with one prefab row per requirement, attribute, bonus, gem and suit entry, and
 * sets up the item's action buttons. After opening, a caller runs one of the two Init overloads.
 * Each one runs ContrastInit, which fills the header and then calls InitAllAttribute and SetMenus.
 * Init may also open a second instance of this class as the EquipTipContrast window to show the
 * worn item for comparison. The two instances find each other through UIViewManager lookups, and
 * they sit on opposite sides by CONTRANST_DISTANCE. The bonus flags and m_ArchangelWeapon are set
 * inside GetBaseAttributeStr and read right after it returns, so that call has to come before the
 * base-attribute title is labelled.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameFramework;
    using Server.Data;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using ZalbeRia;
    using static ZalbeRia.Input;
    using PELLAREX;
    using AldaRix.GameLogic.Properties;

    /// <summary>
    /// One class serves both the main EquipTip window and the EquipTipContrast window. ViewID tells
    /// the two apart, and several branches depend on it: the preview, the refine handler, the
    /// unload button, the "more" button and the suit-info offset.
    /// </summary>
    public class EquipTipView : UIView
    {
        public EquipTipView.DPSelectedItemEventHandler DPSelectedItem;
        /// <summary>
        /// Horizontal offset applied with opposite signs to the two tips so they sit side by side.
        /// AddContrastTips puts the main tip at +190 and SetContrastLocation puts the contrast tip
        /// at -190. The other-role path (AddOtherRoleContrastTips and SetOtherContrastLocation)
        /// uses the same distance with the signs swapped.
        /// </summary>
        public readonly int CONTRANST_DISTANCE = 190;
        /// <summary>
        /// Static initializer, so the three strings are looked up once, when the type is first
        /// used, in whatever language is active at that moment.
        /// </summary>
        public static string[] ZuoyueTitleNames = new string[] { Global.GetLang("STR_101810"), Global.GetLang("STR_101811"), Global.GetLang("STR_101812") };
        /// <summary>
        /// Bag logic module fetched in OnOpen; the unload and equip-replace requests from the
        /// buttons go through it.
        /// </summary>
        public BagLogic mLogic;
        public TMImage backImage;
        public TMImage TMImage_HuaEwn;
        public TMImage icon;
        public CanvasPanel mJiPin;
        public CanvasPanel mCanvasPanel_JiaoYiPanel;
        public CanvasPanel CanvasPanel_128;
        public TMTextBlock TMTextBlock_266;
        public TMImage yizhuangbei;
        public TextBlock title;
        public TextBlock txtNum;
        public TextBlock txtNum1;
        public TMImage TMImage_105;
        public TextBlock txtZhandouli;
        public TextBlock txtZhanli;
        public TextBlock jieShuLab;
        public TextBlock equipType;
        public TextBlock occupation;
        public VerticalBox ButtonList;
        public RichTextBlock TextStory;
        public TMButton TMButton_Change;
        public TMButton mUseBtn;
        public TMButton mXieXiaBtn;
        public TMButton TMButton_ShouCang;
        public TMButton TMButton_TiHuan;
        public TMImage TMImage_167More;
        public TMTextBlock TMTextBlock_TaoZhuang;
        public TMButton mArchangelReplace;
        public HorizontalBox bangding;
        public TMImage zhanliImage;
        public TMGridCanvasPanel mTMGridCanvasPanel_Star;
        public TextBlock QiangHuaLv;
        public ScrollBox ScrollBoxAttribute;
        public CanvasPanel CanvasPanelButton;
        public EquipTipEffect mEquipTipEffect;
        /// <summary>
        /// Item currently shown. Init sets it, and ContrastInit sets it again. Handlers that read
        /// this field act on the value at click time, while the lambdas built in SetMenus capture
        /// the goodsData argument instead.
        /// </summary>
        public GoodsData mGoodsData;
        public GoodsIcon mGoodsIcon;
        /// <summary>
        /// Worn item compared against mGoodsData. It is null when nothing is worn in that slot or
        /// when the owner type does not allow comparison.
        /// </summary>
        public GoodsData m_ComparegoodsData;
        /// <summary>
        /// Second worn item for paired slots. When present on the contrast tip, TMButton_Change
        /// reopens the comparison with the two items swapped.
        /// </summary>
        public GoodsData m_OtherComparegoodsData;
        /// <summary>
        /// Item this instance is displaying as the comparison. It is set through
        /// SetComparegoodsData on the contrast instance and read by the main tip's equip and
        /// wardrobe handlers through CurrentComparedGoodData.
        /// </summary>
        public GoodsData mCurrentComparedGoodData;
        public GoodsOwnerTypes mGoodsOwnerTypes;
        /// <summary>
        /// Caller callback run last by the close button handler, after all three windows have been
        /// closed.
        /// </summary>
        public Action OnClickCloseAction;
        /// <summary>
        /// Rich-text copy of the base attribute lines, rebuilt from empty by each
        /// GetBaseAttributeStr call, with each entry ending in a newline.
        /// </summary>
        public string myBaseAttribute;
        public CanvasPanel mRootPanel;
        public HorizontalBox mHorizontalBoxRoott;
        public HorizontalBox mHorizontalBoxRoot;
        public TMButton TMButton_JianDing;
        public TextBlock TextBlock_JianDing;
        public TMButton TMButton_Close;
        public TextBlock TextBlock_JianDingLevel;
        public CanvasPanel CanvasPanel_JianDing;
        public CanvasPanel CanvasPanel_211;
        public CanvasPanel mGradeUp_CanvasPanel;
        public CanvasPanel TradeTipPanel;
        public TMButton ChaiFen;
        public TMButton zhanshi;
        public TMButton shangjia;
        public TMButton qianghuabutton;
        public TMButton xiangqian;
        public TMButton zhaichu;
        public TMButton mEquipRecyclingBtn;
        public TMButton zhuijiabutton;
        public TMButton mRefineButton;
        public TMButton mJingTongButton;
        public TMButton mDuiBiButton;
        public TMButton mWardrobeBtn;
        public TMButton mGradeUp_Btn;
        public TMButton mArchangelUpgradeStar;
        public TMButton mArchangeRelife;
        public TMButton mCuiLianBtn;
        public TMButton mButton_More;
        public TMButton mElementGemBtn;
        public TMTextBlock TMTextBlock_More;
        public GoodsGetWayWidget mGoodsGetWayView;
        public TMButton mShowSuitBtn;
        public PrefabWidget mSuitPrefab;
        /// <summary>
        /// True when OnOpen received 1 as its first parameter. It shortens the attribute scroll
        /// box, and AddContrastTips uses it to open the contrast window in the same layout.
        /// </summary>
        public bool Small;
        public PrefabWidget ZuoQiYuLan_Tips1;
        public CanvasPanel CanvasPanel_160;
        /// <summary>
        /// View id of whoever opened this tip. CloseLastView closes it together with this window,
        /// and the value GoodTip triggers the side-by-side placement in Init.
        /// </summary>
        public UIViewID mUIViewID = UIViewID.None;
        /// <summary>
        /// Button types stored as ints. HideBtns collapses each listed button near the end of
        /// SetMenus, so an entry here overrides the visibility SetMenus decided earlier. The Init
        /// overloads may set this to null, which HideBtns treats as an empty list.
        /// </summary>
        public List<int> mHideBtns = new List<int>();
        /// <summary>
        /// Extension hooks called at fixed points. If InitAttributes returns true, InitAllAttribute
        /// skips building the list entirely, including clearing the old rows.
        /// </summary>
        public EquipTipExtend mExtend = null;
        /// <summary>
        /// Base values keyed by property index, rebuilt on each GetBaseAttributeStr call.
        /// Dictionary.Add throws on a repeated key, and the index groups visited in one call (1,
        /// 3-10, 0x2f/0x30, then 11-236 without 0x2f/0x30) never overlap.
        /// </summary>
        public Dictionary<int, int> baseDir = new Dictionary<int, int>();
        public Dictionary<int, double> rongLianDir = new Dictionary<int, double>();
        /// <summary>
        /// Bonus-source flags set by GetBaseAttributeStr as it adds bonuses. InitAllAttribute reads
        /// them right after that call to build the green "(+...)" label beside the base attribute
        /// title.
        /// </summary>
        public bool m_ShowQHTitle = false;
        public bool m_ShowTZTitle = false;
        public bool m_ShowRefineTitle = false;
        public bool m_ShowBaoShiTitle = false;
        /// <summary>
        /// Worn archangel items whose BagIndex matches this item's hand. ShowArchangelTitle refills
        /// it, and each entry's BaseAttrIncrease is added to the base attribute bonus.
        /// </summary>
        public List<GoodsData> m_ArchangelWeapon = new List<GoodsData>();
        /// <summary>
        /// Contrast window opened by this tip. The SafeOpenWindow callback sets it, and the close
        /// button clears it.
        /// </summary>
        public EquipTipView ContrastTipsView = null;
        /// <summary>
        /// Set through CompareWithOther on a contrast tip that shows the local player's item
        /// against another role's. It makes ContrastInit label the tip with the "mine" banner.
        /// </summary>
        public bool mCompareWithOther = false;
        /// <summary>
        /// Toggle state for ShowMenu. While true, the next click shows CanvasPanel_Btn.
        /// </summary>
        public bool HiddenMenu = true;

        /// <summary>
        /// Leaves mMainWindow null, so OnOpen loads the prefab from GetUIPath and adds it to the
        /// viewport itself.
        /// </summary>
        public EquipTipView()
        {
        }

        /// <summary>
        /// Wraps an existing prefab instead of loading one. OnOpen runs at once with no parameters,
        /// so Small stays false and the widget is not added to the viewport here.
        /// </summary>
        public EquipTipView(PrefabWidget inWidget)
        {
            this.mMainWindow = inWidget;
            this.OnOpen(new object[0]);
        }

        /// <summary>
        /// Resolves and caches every named widget and wires the fixed handlers (close, identify,
        /// unload, use). An Init call must follow before the tip shows an item. If parameters[0] is
        /// present it must be a boxed int, because the (int) unboxing throws otherwise.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            this.mLogic = ModuleManager.Instance.GetUILogic<BagLogic>();
            this.mExtend = new EquipTipExtend();
            bool isSmall = false;
            if ((parameters != null) && (parameters.Length > 0))
            {
                isSmall = ((int) parameters[0]) == 1;
            }
            this.Small = isSmall;
            // Load and attach the prefab only when the constructor did not supply one; otherwise
            // the supplied widget is used as is.
            if (this.mMainWindow == null)
            {
                this.mMainWindow = this.LoadUI(this.GetUIPath(), false, false);
                this.AddToViewport();
            }
            this.ZuoQiYuLan_Tips1 = this.mMainWindow.GetWidgetByName("ZuoQiYuLan_Tips1") as PrefabWidget;
            this.mGoodsGetWayView = new GoodsGetWayWidget(this.mMainWindow.GetWidgetByName("GetWayTips") as PrefabWidget);
            this.mRootPanel = this.mMainWindow.GetWidgetByName("RootPanel") as CanvasPanel;
            this.mHorizontalBoxRoott = this.mMainWindow.GetWidgetByName("HorizontalBox_53") as HorizontalBox;
            this.mHorizontalBoxRoot = this.mMainWindow.GetWidgetByName("HorizontalBox_83") as HorizontalBox;
            this.TMButton_Close = this.mMainWindow.GetWidgetByName("Close") as TMButton;
            // Closes the quantity popup, this window and the contrast window, drops the contrast
            // reference, then runs OnClickCloseAction. ManualCloseUI reaches this same handler by
            // looking the button up by name.
            this.TMButton_Close.OnClick = delegate {
                UIViewManager.Instance.CloseWindow(UIViewID.OperateNum);
                UIViewManager.Instance.CloseWindow(this.ViewID);
                UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                this.ContrastTipsView = null;
                Global.SafeRunAction(this.OnClickCloseAction);
            };
            this.icon = this.mMainWindow.GetWidgetByName("icon") as TMImage;
            this.mJiPin = this.mMainWindow.GetWidgetByName("JiPin") as CanvasPanel;
            this.mJiPin.SetVisibility(false, false, false);
            this.mCanvasPanel_JiaoYiPanel = this.mMainWindow.GetWidgetByName("CanvasPanel_PaiMai") as CanvasPanel;
            // Only the auction panel is null-checked. The other widgets below are dereferenced
            // directly, so the prefab must contain every one of them.
            if (this.mCanvasPanel_JiaoYiPanel != null)
            {
                this.mCanvasPanel_JiaoYiPanel.SetVisibility(false, false, false);
            }
            this.CanvasPanel_160 = this.mMainWindow.GetWidgetByName("CanvasPanel_85") as CanvasPanel;
            this.backImage = this.mMainWindow.GetWidgetByName("backImage") as TMImage;
            this.TMImage_HuaEwn = this.mMainWindow.GetWidgetByName("TMImage_HuaEwn") as TMImage;
            this.CanvasPanel_128 = this.mMainWindow.GetWidgetByName("CanvasPanel_128") as CanvasPanel;
            this.TMTextBlock_266 = this.mMainWindow.GetWidgetByName("TMTextBlock_266") as TMTextBlock;
            this.yizhuangbei = this.mMainWindow.GetWidgetByName("yizhuangbei") as TMImage;
            this.occupation = this.mMainWindow.GetWidgetByName("occupation") as TextBlock;
            this.txtNum1 = this.mMainWindow.GetWidgetByName("txtNum1") as TextBlock;
            this.txtZhandouli = this.mMainWindow.GetWidgetByName("zhanli") as TextBlock;
            this.txtZhanli = this.mMainWindow.GetWidgetByName("TextBlock_1") as TextBlock;
            this.jieShuLab = this.mMainWindow.GetWidgetByName("jieShuLab") as TextBlock;
            this.equipType = this.mMainWindow.GetWidgetByName("equipType") as TextBlock;
            this.title = this.mMainWindow.GetWidgetByName("title") as TextBlock;
            this.mUseBtn = this.mMainWindow.GetWidgetByName("use") as TMButton;
            this.mXieXiaBtn = this.mMainWindow.GetWidgetByName("xiexia") as TMButton;
            this.TMButton_Change = this.mMainWindow.GetWidgetByName("TMButton_Change") as TMButton;
            this.TMImage_105 = this.mMainWindow.GetWidgetByName("TMImage_105") as TMImage;
            this.bangding = this.mMainWindow.GetWidgetByName("bangding") as HorizontalBox;
            this.mArchangelReplace = this.mMainWindow.GetWidgetByName("TiHuan") as TMButton;
            // The archangel replace button starts hidden; SetArchangelReplaceBtn shows it again
            // for worn archangel gear opened from the Archangel owner type.
            this.mArchangelReplace.SetVisibility(false, false, true);
            this.TextStory = this.mMainWindow.GetWidgetByName("TextStory") as RichTextBlock;
            this.CanvasPanelButton = this.mMainWindow.GetWidgetByName("CanvasPanelButton") as CanvasPanel;
            // The button area starts visible; SetMenus and SetComparegoodsData decide its final
            // state per item.
            this.CanvasPanelButton.Visibility = PELLAREX.UIVisibility.Visible;
            this.TMButton_Change.SetVisibility(false, false, true);
            PrefabWidget inWidget = this.mMainWindow.GetWidgetByName("EquipTips_Effect") as PrefabWidget;
            this.mEquipTipEffect = new EquipTipEffect(inWidget);
            this.ButtonList = this.mMainWindow.GetWidgetByName("Button") as VerticalBox;
            this.zhanliImage = this.mMainWindow.GetWidgetByName("zhanliImage") as TMImage;
            this.zhanliImage.Visibility = PELLAREX.UIVisibility.Hidden;
            this.mTMGridCanvasPanel_Star = this.mMainWindow.GetWidgetByName("TMGridCanvasPanel_Star") as TMGridCanvasPanel;
            this.QiangHuaLv = this.mMainWindow.GetWidgetByName("QiangHuaLv") as TextBlock;
            this.TMTextBlock_TaoZhuang = this.mMainWindow.GetWidgetByName("TMTextBlock_TaoZhuang") as TMTextBlock;
            this.TMButton_JianDing = this.mMainWindow.GetWidgetByName("TMButton_JianDing") as TMButton;
            this.TextBlock_JianDing = this.mMainWindow.GetWidgetByName("TextBlock_19") as TextBlock;
            this.TextBlock_JianDingLevel = this.mMainWindow.GetWidgetByName("TextBlock_20") as TextBlock;
            this.CanvasPanel_JianDing = this.mMainWindow.GetWidgetByName("CanvasPanel_JianDing") as CanvasPanel;
            this.TMButton_ShouCang = this.mMainWindow.GetWidgetByName("TMButton_ShouCang") as TMButton;
            this.TMButton_TiHuan = this.mMainWindow.GetWidgetByName("TMButton_TiHuan") as TMButton;
            this.mGradeUp_CanvasPanel = this.mMainWindow.GetWidgetByName("GradeUp_CanvasPanel") as CanvasPanel;
            this.CanvasPanel_211 = this.mMainWindow.GetWidgetByName("CanvasPanel_211") as CanvasPanel;
            // Grade-up panel and trade notice start hidden; SetMenus and ShowTradeTipPanel turn
            // them on for qualifying items.
            this.mGradeUp_CanvasPanel.SetVisibility(false, false, false);
            this.TradeTipPanel = this.mMainWindow.GetWidgetByName("KeJiaoYi_Panel") as CanvasPanel;
            this.TradeTipPanel.SetVisibility(false, false, false);
            this.mShowSuitBtn = this.mMainWindow.GetWidgetByName("ChaKan_Btn") as TMButton;
            this.mShowSuitBtn.SetVisibility(false, false, true);
            // The suit button starts hidden; SetSuitInfoBtn shows it when a basic suit config
            // exists.
            this.mShowSuitBtn.OnClick = new Action(this.ShowSuitInfo);
            this.mSuitPrefab = this.mMainWindow.GetWidgetByName("ShiPin_MiaoShu") as PrefabWidget;
            this.mSuitPrefab.SetVisibility(false, false, false);
            // Checks run in order: occupation, then player level against IdentifyLv, then binding.
            // For example, at level 50 with IdentifyLv 60 only JianDing_LevelError is shown and
            // nothing is sent. A bound item sends the identify request straight away. An unbound
            // one first shows a dialog whose second button sends the same request.
            this.TMButton_JianDing.OnClick = delegate {
                GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(this.mGoodsData.GoodsID);
                bool fitsOccupation = GoodsManager.IsCurrentOccupationEquip(vo);
                if (!fitsOccupation)
                {
                    Super.HintMainText("JianDing_occupationIsError", false, false);
                }
                else if (Global.Data.roleData.Level < vo.IdentifyLv)
                {
                    Super.HintMainText("JianDing_LevelError", false, false);
                }
                else if (this.mGoodsData.Binding > 0)
                {
                    GameInstance.Game.RequesrCMD_GOODSDATA_IDENTIFY(this.mGoodsData.Id);
                }
                else
                {
                    // The first dialog button only closes the box; the second closes it and sends
                    // the identify request for the current mGoodsData.Id.
                    MessageBoxView.ShowMessageBox(Global.GetLang("JianDing_WornBind"), Global.GetLang("STR_101243"), messageBoxView => messageBoxView.CloseWindow(), Global.GetLang("STR_101244"), delegate (MessageBoxView messageBoxView) {
                        messageBoxView.CloseWindow();
                        GameInstance.Game.RequesrCMD_GOODSDATA_IDENTIFY(this.mGoodsData.Id);
                    }, true, -1, null, MessageBoxType.None);
                }
            };
            // Three paths. An item with ExcellenceDic_Wash entries prompts first. Archangel gear
            // is removed through UnWearArchangel_Evt. Anything else is unloaded at once. SetMenus
            // replaces this handler for wardrobe items.
            this.mXieXiaBtn.OnClick = delegate {
                // The unload step is wrapped in a delegate so the dialog's first button and the
                // direct path share it.
                Action actXieXiaLogic = delegate {
                    this.mLogic.UnloadEquip(this.mGoodsData);
                    UIViewManager.Instance.CloseWindow(UIViewID.EquipTip);
                    UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                    Debug.LogError("卸下    " + this.mGoodsData.Using, false, false);
                };
                if ((this.mGoodsData.ExcellenceDic_Wash != null) && (this.mGoodsData.ExcellenceDic_Wash.Count > 0))
                {
                    MessageBoxView.ShowMessageBox(Global.GetLang("EquipJinJieTiHuan_Text8"), Global.GetLang("EquipJinJieTiHuan_Text9"), delegate (MessageBoxView messageBoxView) {
                        messageBoxView.CloseWindow();
                        actXieXiaLogic();
                    }, Global.GetLang("EquipJinJieTiHuan_Text7"), delegate (MessageBoxView messageBoxView) {
                        messageBoxView.CloseWindow();
                        UIViewManager.Instance.CloseWindow(UIViewID.EquipTip);
                        UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                        GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(this.mGoodsData.GoodsID);
                        Global.ShowUI(UIViewID.Advance, false, null, new object[] { 1, this.mGoodsData });
                        AdvanceZhuoYuePropManualReplaceUIView.Show(this.mGoodsData.Id, this.mGoodsData.ExcellenceDic, this.mGoodsData.ExcellenceDic_Wash);
                    }, true, -1, null, MessageBoxType.None);
                }
                else if (this.UnWearArchangel_Evt(this.mGoodsData.Id, this.mGoodsData.GoodsID))
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.EquipTip);
                    UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                }
                else
                {
                    actXieXiaLogic();
                }
            };
            this.mUseBtn.OnClick = delegate {
                this.OnClickChuanDaiBtn();
            };
            this.ScrollBoxAttribute = this.mMainWindow.GetWidgetByName("ScrollBoxAttribute") as ScrollBox;
            // Small layout gives the attribute list a 370 x 300 slot; the normal layout gives 370
            // x 400.
            if (isSmall)
            {
                this.ScrollBoxAttribute.slotSize = new ZalbeRia.Vector2(370f, 300f);
            }
            else
            {
                this.ScrollBoxAttribute.slotSize = new ZalbeRia.Vector2(370f, 400f);
            }
        }

        public override string GetUIPath()
        {
            return "/Game/UI/BagUI/EquipTips";
        }

        public void InitVariable()
        {
        }

        public void SetTMButton_CloseVisible(bool isVisibility)
        {
            if (this.TMButton_Close != null)
            {
                this.TMButton_Close.SetVisibility(isVisibility, false, true);
            }
        }

        /// <summary>
        /// Finds the worn items this item is checked against. Categories 11-24 go through
        /// BagUtil.FindWuQi with the action and hand types for the item's OccId, and all others
        /// through FindEquip. If any found item carries ExcellenceDic_Wash entries,
        /// NormalAdvanceView.OnChuanDaiLogic receives those items with chuanDaiLogic as the
        /// continuation. Otherwise chuanDaiLogic runs at once.
        /// </summary>
        public void OnClickChuanDaiBtn()
        {
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(this.mGoodsData.GoodsID);
            int actionType = goodVO.GetActionType(this.mGoodsData.OccId);
            int handType = goodVO.GetHandType(this.mGoodsData.OccId);
            int categoriy = goodVO.Categoriy;
            List<GoodsData> findWuQi = null;
            if ((categoriy >= 11) && (categoriy <= 24))
            {
                findWuQi = BagUtil.FindWuQi(categoriy, actionType, handType);
            }
            else
            {
                findWuQi = BagUtil.FindEquip(categoriy, true);
            }
            if ((findWuQi != null) && (findWuQi.Count > 0))
            {
                List<GoodsData> enhanceGoodsData = null;
                // Collects only the found items that have washed entries; the list stays null when
                // none do.
                for (int i = 0; i < findWuQi.Count; i++)
                {
                    if (((findWuQi[i] != null) && (findWuQi[i].ExcellenceDic_Wash != null)) && (findWuQi[i].ExcellenceDic_Wash.Count > 0))
                    {
                        if (enhanceGoodsData == null)
                        {
                            enhanceGoodsData = new List<GoodsData>();
                        }
                        enhanceGoodsData.Add(findWuQi[i]);
                    }
                }
                if ((enhanceGoodsData != null) && (enhanceGoodsData.Count > 0))
                {
                    NormalAdvanceView.OnChuanDaiLogic(enhanceGoodsData, this.mGoodsData, new Action(this.chuanDaiLogic));
                }
                else
                {
                    this.chuanDaiLogic();
                }
            }
            else
            {
                this.chuanDaiLogic();
            }
        }

        /// <summary>
        /// Does the equip. The left-hand hint is informational and does not stop the flow. Nothing
        /// happens unless CanUseGoodsAttr passes. Non-archangel items go to BagLogic.ReplaceEquip,
        /// and archangel items instead open the archangel develop UI for their SuitAttribute. Both
        /// tip windows close afterwards.
        /// </summary>
        public void chuanDaiLogic()
        {
            if (!GoodsManager.GetLeftHandOpen())
            {
                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(this.mGoodsData.GoodsID);
                if ((goodVO != null) && (goodVO.GetHandType(this.mGoodsData.OccId) == 0))
                {
                    Super.HintMainText("Equip_WeaponFuMessage", false, false);
                }
            }
            if (GoodsManager.CanUseGoodsAttr(this.mGoodsData.GoodsID, true, null))
            {
                if (!GoodsManager.IsArchangelEquipments(this.mGoodsData.GoodsID))
                {
                    GoodsData comparegoodsData = null;
                    // The item shown in the contrast window is treated as the one being replaced,
                    // or null when that window is closed. WhetherEquipReplace is true only when
                    // both items exist.
                    EquipTipView ew = UIViewManager.Instance.FindWindow(UIViewID.EquipTipContrast) as EquipTipView;
                    if (ew != null)
                    {
                        comparegoodsData = ew.CurrentComparedGoodData;
                    }
                    AdvanceModule.WhetherEquipReplace = (this.mGoodsData != null) && (comparegoodsData != null);
                    AdvanceModule.SourceGoodsData = comparegoodsData;
                    AdvanceModule.TargetGoodsData = this.mGoodsData;
                    this.mLogic.ReplaceEquip(this.mGoodsData, comparegoodsData);
                }
                else
                {
                    AngelDevelopVO archangelVO = AngelDevelopVO.GetVoByWeaponID(this.mGoodsData.GoodsID);
                    if (archangelVO != null)
                    {
                        ArchangelHotfixGameInterface.OpenArchangelDevelopUI(archangelVO.SuitAttribute);
                    }
                }
                // Reached for both branches once CanUseGoodsAttr passes, so both tips close even
                // when only the archangel UI was opened.
                UIViewManager.Instance.CloseWindow(UIViewID.EquipTip);
                UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
            }
        }

        public void SetGoodsGetWayActive(bool active)
        {
            if (this.mGoodsGetWayView != null)
            {
                this.mGoodsGetWayView.SetActive(active);
            }
        }

        public void SetGoodsGetWayGoodsId(int goodsId)
        {
            if (this.mGoodsGetWayView != null)
            {
                this.mGoodsGetWayView.SetGoodsId(goodsId);
            }
        }

        /// <summary>
        /// The origin is stored in static fields of GoodsGetWayWidget, so it applies to every
        /// get-way widget. The null check only skips storing when this view has none.
        /// </summary>
        public void SetGoodsGetWayFromParameter(int viewId, object fromParameter)
        {
            if (this.mGoodsGetWayView != null)
            {
                GoodsGetWayWidget.FromViewId = viewId;
                GoodsGetWayWidget.FromParameter = fromParameter;
            }
        }

        /// <summary>
        /// Looks the close button up again by name and invokes its OnClick, so a programmatic close
        /// runs the same sequence as a click, OnClickCloseAction included.
        /// </summary>
        public void ManualCloseUI()
        {
            TMButton navBtn = null;
            if (this.mMainWindow != null)
            {
                navBtn = this.mMainWindow.GetWidgetByName("Close") as TMButton;
            }
            if (navBtn != null)
            {
                Global.SafeRunAction(navBtn.OnClick);
            }
        }

        /// <summary>
        /// Only mUseBtn is null-checked. mButton_More is assigned inside SetMenus, so this must run
        /// after an Init call has built the menus.
        /// </summary>
        public void HideMenuBtn()
        {
            if (this.mUseBtn != null)
            {
                this.mUseBtn.Visibility = PELLAREX.UIVisibility.Collapsed;
                this.mButton_More.Visibility = PELLAREX.UIVisibility.Collapsed;
                this.CanvasPanel_JianDing.Visibility = PELLAREX.UIVisibility.Collapsed;
                this.TMButton_ShouCang.Visibility = PELLAREX.UIVisibility.Collapsed;
                this.TMButton_TiHuan.Visibility = PELLAREX.UIVisibility.Collapsed;
                this.ButtonList.SetVisibility(false, true, false);
                (this.mMainWindow.GetWidgetByName("CanvasPanel_Btn") as CanvasPanel).Visibility = PELLAREX.UIVisibility.Hidden;
            }
        }

        /// <summary>
        /// Entry point for an icon. It differs from the GoodsData overload in three ways: the hide
        /// list arrives as TipBtnTypes and is turned into ints, only SelfBag, quickUse and
        /// ChatGoods owners look for a comparison, and ContrastInit runs before the data lookup.
        /// </summary>
        public void Init(GoodsIcon goodsIcon, GoodsOwnerTypes types = GoodsOwnerTypes.None, UIViewID uiViewId = UIViewID.None, TipBtnTypes[] hideBtns = null)
        {
            bool contrastOpened = false;
            TestGUIData.GoodsID = goodsIcon.GoodsDataObject.GoodsID.ToString();
            Global.JoystickModule.LastTipsShowGoodsId = goodsIcon.GoodsDataObject.GoodsID;
            this.mGoodsIcon = goodsIcon;
            this.mGoodsData = goodsIcon.GoodsDataObject;
            this.mGoodsOwnerTypes = types;
            this.mUIViewID = uiViewId;
            this.mHideBtns = (hideBtns == null) ? null : hideBtns.Select(b => (int) b).ToList();
            // ContrastInit runs first, so the header, attribute rows and menus exist before a
            // contrast window is opened.
            this.ContrastInit(this.mGoodsData, types, null);
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(this.mGoodsData.GoodsID);
            int categoriy = data.Categoriy;
            if ((((this.mGoodsOwnerTypes == GoodsOwnerTypes.SelfBag) || (this.mGoodsOwnerTypes == GoodsOwnerTypes.quickUse)) || (this.mGoodsOwnerTypes == GoodsOwnerTypes.ChatGoods)) && !BagCangKuManager.IsOpenCangKu)
            {
                // Only items that are not worn, not awaiting identification and not award items
                // are compared.
                if (((this.mGoodsData.Using <= 0) && !GoodsManager.IsNeedJianDing(this.mGoodsData, false, false)) && !this.mGoodsData.isAward)
                {
                    // The bag index of the item serves as the hand index for FindUsingEuip. When
                    // nothing is worn there, the hotfix HotfixEquipManager.FindUsingHorseEquip is
                    // invoked by name with the category.
                    int handType = BagUtil.FindEquipBagIndex(this.mGoodsData.Id);
                    this.m_ComparegoodsData = BagUtil.FindUsingEuip(data.Categoriy, handType);
                    if (this.m_ComparegoodsData == null)
                    {
                        object[] args = new object[1];
                        args[0] = data.Categoriy;
                        this.m_ComparegoodsData = (GoodsData) HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.HotfixEquipManager", "FindUsingHorseEquip", args);
                    }
                    if (this.m_ComparegoodsData != null)
                    {
                        GoodVO _compareGoodsVO = FlatBufferVO<GoodVO>.Instance.GetData(this.m_ComparegoodsData.GoodsID);
                        // When the worn item's action type for Global.OccId is not 2, the opposite
                        // hand is also looked up, but only for categories 11-24 and 6. For
                        // example, handType 0 checks hand 1.
                        if (_compareGoodsVO.GetActionType(Global.OccId) != 2)
                        {
                            int otherHandIndex = (handType == 0) ? 1 : 0;
                            if (((categoriy >= 11) && (categoriy <= 24)) || (categoriy == 6))
                            {
                                this.m_OtherComparegoodsData = BagUtil.FindUsingEuip(data.Categoriy, otherHandIndex);
                            }
                        }
                    }
                    // A found item opens the contrast tip, which also blocks the 3D preview below.
                    if (this.m_ComparegoodsData != null)
                    {
                        this.AddContrastTips(this.m_ComparegoodsData, this.m_OtherComparegoodsData);
                        contrastOpened = true;
                    }
                }
            }
            bool showPreview = false;
            // The 3D preview only appears when no comparison tip was opened, this view is not
            // EquipTipContrast, the item has a tips model, and the caller is the auction or trade
            // bank. This overload also needs TipPreviewItem.ShowTipPreviewItem to be set.
            if ((data.TipsModel > 0) && !contrastOpened && (this.ViewID != (int) UIViewID.EquipTipContrast) && TipPreviewItem.ShowTipPreviewItem)
            {
                showPreview = (types == GoodsOwnerTypes.PaiMaiHang) || (types == GoodsOwnerTypes.TradeBankCompareGood) || (uiViewId == UIViewID.TradeBankMainUI);
            }
            if (showPreview)
            {
                this.CanvasPanel_160.Visibility = PELLAREX.UIVisibility.Visible;
                this.ZuoQiYuLan_Tips1.SetVisibility(true, false, false);
                // The preview object is not stored. ClearPreviewData later clears Image3DInstance
                // and collapses CanvasPanel_160.
                TipPreviewItem item = new TipPreviewItem(this.ZuoQiYuLan_Tips1, this.Image3DInstance, this.mGoodsData.GoodsID);
            }
            else
            {
                this.CanvasPanel_160.Visibility = PELLAREX.UIVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Main entry point for raw item data. ContrastInit fills this view first. Then, for
        /// qualifying items, a worn counterpart is chosen by owner type and AddContrastTips shows
        /// it in the EquipTipContrast window. Finally the GoodTip placement and the preview are
        /// decided.
        /// </summary>
        public void Init(GoodsData goodsdata, GoodsOwnerTypes types = GoodsOwnerTypes.None, UIViewID uiViewId = UIViewID.None, List<int> hideBtns = null, EquipShowItem EquipShowItemVO = null)
        {
            bool contrastOpened = false;
            TestGUIData.GoodsID = goodsdata.GoodsID.ToString();
            Global.JoystickModule.LastTipsShowGoodsId = goodsdata.GoodsID;
            this.mGoodsData = goodsdata;
            this.mGoodsOwnerTypes = types;
            this.mUIViewID = uiViewId;
            this.mHideBtns = hideBtns;
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(this.mGoodsData.GoodsID);
            int categoriy = data.Categoriy;
            this.ContrastInit(this.mGoodsData, types, EquipShowItemVO);
            // Qualifies when all of these hold: the owner type is SelfBag, quickUse, ChatGoods,
            // TradeBankCompareGood, PaiMaiHang, Wardrobe or EquipRefine; the warehouse is closed;
            // the item is not worn; it is not awaiting identification, a check waived for
            // TradeBankCompareGood and PaiMaiHang; and it is not an award item.
            if (((((((this.mGoodsOwnerTypes == GoodsOwnerTypes.SelfBag) || (this.mGoodsOwnerTypes == GoodsOwnerTypes.quickUse)) || ((this.mGoodsOwnerTypes == GoodsOwnerTypes.ChatGoods) || (this.mGoodsOwnerTypes == GoodsOwnerTypes.TradeBankCompareGood))) || ((this.mGoodsOwnerTypes == GoodsOwnerTypes.PaiMaiHang) || (this.mGoodsOwnerTypes == GoodsOwnerTypes.Wardrobe))) || (this.mGoodsOwnerTypes == GoodsOwnerTypes.EquipRefine)) && !BagCangKuManager.IsOpenCangKu) && ((this.mGoodsData.Using <= 0) && (((this.mGoodsOwnerTypes == GoodsOwnerTypes.TradeBankCompareGood) || (this.mGoodsOwnerTypes == GoodsOwnerTypes.PaiMaiHang)) || !GoodsManager.IsNeedJianDing(this.mGoodsData, false, false))) && !this.mGoodsData.isAward)
            {
                // The other-equip index serves as the hand for the default, trade and auction
                // lookups and as the base for the opposite hand below.
                int index = BagUtil.FindOtherEquipIndex(this.mGoodsData);
                Debug.LogError("HandType: " + index, false, false);
                if (this.mGoodsOwnerTypes == GoodsOwnerTypes.Wardrobe)
                {
                    this.m_ComparegoodsData = WardrobeModule.GetCompareGoodsData(this.mGoodsData);
                }
                else if (this.mGoodsOwnerTypes == GoodsOwnerTypes.EquipRefine)
                {
                    if (EquipManager.IsMountEquip(this.mGoodsData))
                    {
                        object[] findArgs = new object[] { data.Categoriy };
                        this.m_ComparegoodsData = (GoodsData) HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.HotfixEquipManager", "FindUsingHorseEquip", findArgs);
                    }
                    else
                    {
                        this.m_ComparegoodsData = AdvanceModule.MainGoodsData;
                    }
                }
                else if ((this.mGoodsOwnerTypes == GoodsOwnerTypes.TradeBankCompareGood) || (this.mGoodsOwnerTypes == GoodsOwnerTypes.PaiMaiHang))
                {
                    if (data.OccupationIdIsContain(Global.Data.roleData.OccupationID, false))
                    {
                        this.m_ComparegoodsData = BagUtil.FindUsingEuip(data.Categoriy, index);
                        if (this.m_ComparegoodsData == null)
                        {
                            object[] findArgs = new object[] { data.Categoriy };
                            this.m_ComparegoodsData = (GoodsData) HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.HotfixEquipManager", "FindUsingHorseEquip", findArgs);
                        }
                    }
                    else
                    {
                        this.m_ComparegoodsData = null;
                    }
                }
                else if (GoodsManager.IsArchangelEquipments(data))
                {
                    this.m_ComparegoodsData = this.GetCompareArchangel(this.mGoodsData);
                }
                else
                {
                    this.m_ComparegoodsData = BagUtil.FindUsingEuip(data.Categoriy, index);
                    if (this.m_ComparegoodsData == null)
                    {
                        object[] findArgs = new object[] { data.Categoriy };
                        this.m_ComparegoodsData = (GoodsData) HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.HotfixEquipManager", "FindUsingHorseEquip", findArgs);
                    }
                }
                // Wardrobe asks WardrobeModule for the second item. Otherwise, when the worn
                // item's action type for its own OccId is not 2, categories 11-24 look up the
                // other hand only if this item's hand type is 2, and category 6 always does. For
                // example, index 1 checks hand 0.
                if (this.m_ComparegoodsData != null)
                {
                    GoodVO _compareGoodsVO = FlatBufferVO<GoodVO>.Instance.GetData(this.m_ComparegoodsData.GoodsID);
                    Debug.LogError("ComparegoodsgoodVO.Title: " + _compareGoodsVO.Title_Language, false, false);
                    if (this.mGoodsOwnerTypes == GoodsOwnerTypes.Wardrobe)
                    {
                        this.m_OtherComparegoodsData = WardrobeModule.GetAnotherCompareGoodsData(this.mGoodsData, this.m_ComparegoodsData);
                    }
                    else if (_compareGoodsVO.GetActionType(this.m_ComparegoodsData.OccId) != 2)
                    {
                        int otherHandIndex = (index == 0) ? 1 : 0;
                        if ((categoriy >= 11) && (categoriy <= 24))
                        {
                            if (data.GetHandType(this.mGoodsData.OccId) == 2)
                            {
                                this.m_OtherComparegoodsData = BagUtil.FindUsingEuip(data.Categoriy, otherHandIndex);
                            }
                        }
                        else if (categoriy == 6)
                        {
                            this.m_OtherComparegoodsData = BagUtil.FindUsingEuip(data.Categoriy, otherHandIndex);
                        }
                    }
                }
                // A found counterpart opens the contrast tip. A trade or auction item that fits
                // the player's occupation but has nothing worn shows LeaderNoEquip instead.
                if (this.m_ComparegoodsData != null)
                {
                    this.AddContrastTips(this.m_ComparegoodsData, this.m_OtherComparegoodsData);
                    contrastOpened = true;
                }
                else if (((this.mGoodsOwnerTypes == GoodsOwnerTypes.TradeBankCompareGood) || (this.mGoodsOwnerTypes == GoodsOwnerTypes.PaiMaiHang)) && data.OccupationIdIsContain(Global.Data.roleData.OccupationID, false))
                {
                    Super.HintMainText("LeaderNoEquip", false, false);
                }
            }
            // When opened from a GoodTip window, this tip's close button is hidden, GoodTip moves
            // to x = -230 and this tip to +230. GetView must return a GoodTipView here, since the
            // cast result is used without a check.
            if (this.mUIViewID == UIViewID.GoodTip)
            {
                this.TMButton_Close.SetVisibility(false, false, true);
                GoodTipView goodTipView = UIViewManager.Instance.GetView(UIViewID.GoodTip) as GoodTipView;
                goodTipView.MainWindow.transformPosition = new ZalbeRia.Vector2(-230f, 0f);
                this.mMainWindow.transformPosition = new ZalbeRia.Vector2(230f, 0f);
            }
            bool showPreview = false;
            // Same preview rule as the icon overload, except that
            // TipPreviewItem.ShowTipPreviewItem is not consulted.
            if ((data.TipsModel > 0) && !contrastOpened && (this.ViewID != (int) UIViewID.EquipTipContrast))
            {
                showPreview = (types == GoodsOwnerTypes.PaiMaiHang) || (types == GoodsOwnerTypes.TradeBankCompareGood) || (uiViewId == UIViewID.TradeBankMainUI);
            }
            if (showPreview)
            {
                this.CanvasPanel_160.Visibility = PELLAREX.UIVisibility.Visible;
                this.ZuoQiYuLan_Tips1.SetVisibility(true, false, false);
                TipPreviewItem previewItem = new TipPreviewItem(this.ZuoQiYuLan_Tips1, this.Image3DInstance, this.mGoodsData.GoodsID);
            }
            else
            {
                this.CanvasPanel_160.Visibility = PELLAREX.UIVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Used by the menu handlers before they open another screen, so both this tip and the view
        /// that opened it go away.
        /// </summary>
        public void CloseLastView()
        {
            UIViewManager.Instance.CloseWindow(this.ViewID);
            if (this.mUIViewID != UIViewID.None)
            {
                UIViewManager.Instance.CloseWindow(this.mUIViewID);
            }
        }

        public void SetPrice(string text)
        {
        }

        /// <summary>
        /// Fills the header for goodsdata: icon, quality art, name and prefix, combat power, type,
        /// story, append level, binding, occupation and owner banner. It then rebuilds the
        /// attribute list and the menus. AddContrastTips fills the contrast tip through this method
        /// rather than Init, so Init's comparison search does not run for it.
        /// </summary>
        public void ContrastInit(GoodsData goodsdata, GoodsOwnerTypes types, EquipShowItem EquipShowItemVO = null)
        {
            this.mGoodsData = goodsdata;
            this.mGoodsOwnerTypes = types;
            // A fresh quad icon is built on each call, with the combat-power, count, binding and
            // business overlays hidden; it is not kept on the view.
            PrefabWidget iconWidget = this.mMainWindow.GetWidgetByName("ImageIcon") as PrefabWidget;
            if (iconWidget != null)
            {
                QuadGoodsIcon quadIcon = new QuadGoodsIcon(iconWidget, null);
                quadIcon.GoodsDataObject = this.mGoodsData;
                quadIcon.SetZhanLiImageVisibility(PELLAREX.UIVisibility.Hidden);
                quadIcon.SetGoodsCountTextVisibility(PELLAREX.UIVisibility.Hidden);
                quadIcon.SetBindingImageVisibility(PELLAREX.UIVisibility.Hidden);
                quadIcon.SetIsShowBusinessTag(false);
            }
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(this.mGoodsData.GoodsID);
            int categoriy = data.Categoriy;
            string nameColor = "FFF1d4";
            // The icon code depends on the item's OccId and Sex, and is repeated as package and
            // asset. For example, code 1001 gives /Game/UI/Icon/1001.1001.
            this.icon.textureName = string.Format("/Game/UI/Icon/{0}.{0}", data.GetIconCodeNew(goodsdata.OccId, goodsdata.Sex));
            string goodsName = "";
            this.mEquipTipEffect.SetEffectQuality((GoodsQuality) data.GoodsQuality);
            // The quality config picks the background and top art; without it, the previous
            // sprites stay.
            DropColorVO colorVo = ConfigVO<DropColorVO>.Instance.GetData(data.GoodsQuality);
            if (colorVo != null)
            {
                this.backImage.spriteName = colorVo.TipsImahe;
                this.TMImage_HuaEwn.spriteName = colorVo.TipsTopImage;
                nameColor = colorVo.FontColor;
            }
            goodsName = goodsName + GoodsManager.GetGoodsNameByGoodsData(this.mGoodsData);
            if ((9 == data.Categoriy) || (10 == data.Categoriy))
            {
                nameColor = data.GoodsColor;
                goodsName = GoodsManager.GetGoodsNameByGoodsData(this.mGoodsData);
            }
            // The computed combat power is written first. The showcase value may replace it, and
            // the identify placeholder, written last, wins over both.
            this.txtZhandouli.text = Global.ToString_Region((int) GoodsManager.GetEquipZhanLi(this.mGoodsData, true));
            this.jieShuLab.text = data.SuitText(this.mGoodsData.SchoolUpId);
            if (GoodsManager.IsArchangelEquipments(data))
            {
                this.jieShuLab.text = "";
            }
            this.equipType.text = data.FunctionText_Language;
            // Only when the showcase entry's own category is 0x192 does its stored ZhanLi text
            // replace the computed value and the star grid show.
            if (EquipShowItemVO != null)
            {
                GoodVO showItemVO = FlatBufferVO<GoodVO>.Instance.GetData(EquipShowItemVO.ID);
                if ((showItemVO != null) && (showItemVO.Categoriy == 0x192))
                {
                    this.txtZhandouli.text = EquipShowItemVO.ZhanLi;
                    this.mTMGridCanvasPanel_Star.Visibility = PELLAREX.UIVisibility.Visible;
                }
            }
            if (GoodsManager.IsNeedJianDing(this.mGoodsData, false, false) || this.mGoodsData.isAward)
            {
                this.txtZhandouli.text = Global.GetLang("JianDing_ZhanLiWenHao");
            }
            this.title.text = goodsName;
            // Unidentified and award items get the STR_101840 prefix only when IsIdentifyExcellent
            // > 0. Identified items get it when the showcase entry has suit group text.
            // GetZhuoyueAttributeStr may later add a further prefix for quality 5 or 6.
            if (GoodsManager.IsNeedJianDing(this.mGoodsData, false, false) || this.mGoodsData.isAward)
            {
                if (data.IsIdentifyExcellent > 0)
                {
                    this.title.text = Global.GetLang("STR_101840") + goodsName;
                }
            }
            else if ((EquipShowItemVO != null) && (EquipShowItemVO.SuitGroupAttr != ""))
            {
                this.title.text = Global.GetLang("STR_101840") + goodsName;
            }
            string goodsColor = GoodsManager.GetGoodsColor(this.mGoodsData.GoodsID);
            this.title.SetColor(goodsColor);
            this.TextStory.text = data.UnedrText_Language;
            // Another role's level is read from the item itself; the local player's level is
            // looked up by the item's equip position.
            int zhuiJiaLevel = 0;
            if (this.mGoodsOwnerTypes == GoodsOwnerTypes.OtherRole)
            {
                zhuiJiaLevel = EquipManager.GetZhuiJiaLevel(this.mGoodsData);
            }
            else
            {
                zhuiJiaLevel = EquipManager.GetZhuiJiaLevel((int) GoodsManager.GetEquipPositionMySelf(this.mGoodsData));
            }
            // The append label is hidden when the level is 0, the item is not worn, or it is
            // archangel gear. Otherwise it shows STR_101815 followed by the level, for example
            // level 7 after that text.
            if ((zhuiJiaLevel == 0) || (this.mGoodsData.Using <= 0) || GoodsManager.IsArchangelEquipments(data))
            {
                this.txtNum1.text = "";
                this.TMImage_105.SetVisibility(false, false, false);
            }
            else
            {
                this.txtNum1.text = Global.GetLang("STR_101815") + Global.ToString_Region(zhuiJiaLevel);
                this.TMImage_105.SetVisibility(true, false, false);
            }
            this.bangding.SetVisibility(this.mGoodsData.Binding > 0, false, false);
            this.occupation.text = Global.GetOccupationStr(data.ListToOccupationIds);
            // For SelfBag, the "mine" banner shows when compared against another role, the plain
            // banner when worn, and no banner otherwise. OtherRole always gets the "his" banner.
            // Other owners get none.
            if (this.mGoodsOwnerTypes == GoodsOwnerTypes.SelfBag)
            {
                if (this.mCompareWithOther)
                {
                    this.yizhuangbei.SetSprite("/Game/UI/Atlas/0_20/Tips/Frames/Tips_Mine_png.Tips_Mine_png", true, false, 1f);
                    Global.SetText(this.TMTextBlock_266, Global.GetLang("MyEquip"));
                    this.TMTextBlock_266.SetColor("feffc7");
                    this.CanvasPanel_128.SetVisibility(true, false, false);
                }
                else if (this.mGoodsData.Using > 0)
                {
                    this.CanvasPanel_128.SetVisibility(true, false, false);
                }
                else
                {
                    this.CanvasPanel_128.SetVisibility(false, false, false);
                }
            }
            else if (this.mGoodsOwnerTypes == GoodsOwnerTypes.OtherRole)
            {
                this.yizhuangbei.SetSprite("/Game/UI/Atlas/0_20/Tips/Frames/Tips_His_png.Tips_His_png", true, false, 1f);
                Global.SetText(this.TMTextBlock_266, Global.GetLang("HisEquip"));
                this.TMTextBlock_266.SetColor("9af0ff");
                this.CanvasPanel_128.SetVisibility(true, false, false);
            }
            else
            {
                this.CanvasPanel_128.SetVisibility(false, false, false);
            }
            // Both steps read mGoodsData as set at the top of this method, so the contrast tip's
            // rows and menus describe the compared item.
            this.InitAllAttribute(types, EquipShowItemVO);
            this.SetMenus(this.mGoodsData);
        }

        /// <summary>
        /// Collapses each button named in mHideBtns. An empty or null list does nothing. FangRu,
        /// Quhui, ArchangeUpgradeStar and HeCheng have no effect, and All collapses the whole
        /// button area.
        /// </summary>
        public void HideBtns()
        {
            if ((this.mHideBtns == null) || (this.mHideBtns.Count < 1))
            {
                return;
            }
            for (int i = 0; i < this.mHideBtns.Count; i++)
            {
                switch ((TipBtnTypes) this.mHideBtns[i])
                {
                    case TipBtnTypes.Use:
                        this.mUseBtn.Visibility = PELLAREX.UIVisibility.Collapsed;
                        break;

                    case TipBtnTypes.XieXia:
                        this.mXieXiaBtn.Visibility = PELLAREX.UIVisibility.Collapsed;
                        break;

                    case TipBtnTypes.ChaiFen:
                        // ChaiFen is the only entry null-checked here; the other fields must have
                        // been resolved by SetMenus before this runs.
                        if (this.ChaiFen != null)
                        {
                            this.ChaiFen.Visibility = PELLAREX.UIVisibility.Collapsed;
                        }
                        break;

                    case TipBtnTypes.ZhanShi:
                        this.zhanshi.Visibility = PELLAREX.UIVisibility.Collapsed;
                        break;

                    case TipBtnTypes.ShangJia:
                        this.shangjia.Visibility = PELLAREX.UIVisibility.Collapsed;
                        break;

                    case TipBtnTypes.QiangHua:
                        this.qianghuabutton.Visibility = PELLAREX.UIVisibility.Collapsed;
                        break;

                    case TipBtnTypes.XiangQian:
                        this.xiangqian.Visibility = PELLAREX.UIVisibility.Collapsed;
                        break;

                    case TipBtnTypes.ZhaiChu:
                        this.zhaichu.Visibility = PELLAREX.UIVisibility.Collapsed;
                        break;

                    case TipBtnTypes.JingLian:
                        this.mEquipRecyclingBtn.Visibility = PELLAREX.UIVisibility.Collapsed;
                        break;

                    case TipBtnTypes.ZhuiJia:
                        this.zhuijiabutton.Visibility = PELLAREX.UIVisibility.Collapsed;
                        break;

                    case TipBtnTypes.FangRu:
                        break;

                    case TipBtnTypes.Quhui:
                        break;

                    case TipBtnTypes.EquipRefine:
                        this.mRefineButton.Visibility = PELLAREX.UIVisibility.Collapsed;
                        break;

                    case TipBtnTypes.EquipGradeUp:
                        this.mGradeUp_Btn.Visibility = PELLAREX.UIVisibility.Collapsed;
                        break;

                    case TipBtnTypes.JingTong:
                        this.mJingTongButton.Visibility = PELLAREX.UIVisibility.Collapsed;
                        break;

                    case TipBtnTypes.ArchangeUpgradeStar:
                        break;

                    case TipBtnTypes.HeCheng:
                        break;

                    case TipBtnTypes.JiangDing:
                        this.CanvasPanel_JianDing.Visibility = PELLAREX.UIVisibility.Collapsed;
                        break;

                    case TipBtnTypes.Collecting:
                        this.mWardrobeBtn.Visibility = PELLAREX.UIVisibility.Collapsed;
                        this.TMButton_ShouCang.Visibility = PELLAREX.UIVisibility.Collapsed;
                        this.TMButton_TiHuan.Visibility = PELLAREX.UIVisibility.Collapsed;
                        break;

                    case TipBtnTypes.ElementGem:
                        this.mElementGemBtn.Visibility = PELLAREX.UIVisibility.Collapsed;
                        break;

                    case TipBtnTypes.All:
                        this.CanvasPanelButton.Visibility = PELLAREX.UIVisibility.Collapsed;
                        this.ButtonList.Visibility = PELLAREX.UIVisibility.Collapsed;
                        break;
                }
            }
        }

        /// <summary>
        /// Maps category and action type to a localized label. Inside 11-24, action type 2 always
        /// wins. Category 17 gives STR_101818 for action type 1 and STR_101816 otherwise. For
        /// example, (17, 2) returns STR_101816 from the first check. Unlisted categories such as
        /// 7-10, 16 or 19-21 return an empty string.
        /// </summary>
        public static string GetEquipType(int categoriy, int ActionType)
        {
            if ((categoriy >= 11) && (categoriy <= 24))
            {
                if (ActionType == 2)
                {
                    return Global.GetLang("STR_101816");
                }
            }
            switch (categoriy)
            {
                case 0:
                    return Global.GetLang("STR_101478");

                case 1:
                    return Global.GetLang("STR_101479");

                case 2:
                    return Global.GetLang("STR_101480");

                case 3:
                    return Global.GetLang("STR_101481");

                case 4:
                    return Global.GetLang("STR_101817");

                case 5:
                    return Global.GetLang("STR_101484");

                case 6:
                    return Global.GetLang("STR_101485");

                case 11:
                    return Global.GetLang("STR_101818");

                case 12:
                case 13:
                    return Global.GetLang("STR_101818");

                case 14:
                    return Global.GetLang("STR_101816");

                case 15:
                    return Global.GetLang("STR_101818");

                case 17:
                    if (ActionType != 1)
                    {
                        return Global.GetLang("STR_101816");
                    }
                    return Global.GetLang("STR_101818");

                case 18:
                    return Global.GetLang("STR_101819");

                case 22:
                    return Global.GetLang("STR_101819");

                case 24:
                    return Global.GetLang("STR_101819");

                case 40:
                    return Global.GetLang("STR_101820");

                case 41:
                    return Global.GetLang("STR_101821");

                case 42:
                    return Global.GetLang("STR_101822");

                case 44:
                    return Global.GetLang("STR_101823");

                case 45:
                    return Global.GetLang("STR_101824");

                case 43:
                    return Global.GetLang("STR_101825");

                case 31:
                    return Global.GetLang("STR_101483");

                default:
                    return "";
            }
        }

        /// <summary>
        /// Rebuilds ScrollBoxAttribute in a fixed order: requirements, archangel attributes,
        /// exclusive attributes, base attributes with their bonus label, excellent or drop text,
        /// awakening, append bonuses, mastery, suit block, gems, element gems. It then sets the
        /// trade panel and runs the closing hook. The row order on screen is the order of the
        /// calls.
        /// </summary>
        public void InitAllAttribute(GoodsOwnerTypes types, EquipShowItem EquipShowItemVO = null)
        {
            // These locals are declared up front and reused below as loop counters and as an equip
            // position, so their names do not describe those later uses.
            int handType;
            int strengthNeed;
            int num3;
            int num4;
            if (!this.mExtend.InitAttributes(this.mMainWindow, this.mGoodsData))
            {
                this.ScrollBoxAttribute.ClearChildren();
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(this.mGoodsData.GoodsID);
                if (data != null)
                {
                    // One value per property index. GetBaseAttributeStr reads indices up to 236,
                    // so the array must be at least 237 long.
                    double[] equipProps = GoodVOLogic.GetGoodsEquipPropsDoubleList(this.mGoodsData);
                    Debug.LogError("装备基础属性字符串长度" + equipProps.Length, false, false);
                    int categoriy = data.Categoriy;
                    if (!GoodsManager.IsArchangelEquipments(data))
                    {
                        // Requirements are read for the player's own occupation, not the item's
                        // OccId.
                        handType = Global.Data.roleData.OccupationID;
                        strengthNeed = data.GetStrength(handType);
                        num3 = data.GetIntelligence(handType);
                        num4 = data.GetDexterity(handType);
                        int constitutionNeed = data.GetConstitution(handType);
                        int toLevel = data.ToLevel;
                        // A single title prefab is added when at least one requirement is
                        // positive.
                        if (((strengthNeed > 0) || (num3 > 0)) || ((num4 > 0) || ((constitutionNeed > 0) || (toLevel > 0))))
                        {
                            PrefabWidget item = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTips_title.EquipTips_title", false, false);
                            this.ScrollBoxAttribute.AddChild(item);
                        }
                        // For example, a need of 120 against a current value of 100, on an item
                        // for the player's occupation, adds an <AttNum> part with STR_101829, 20
                        // and a closing full-width parenthesis. An item for another occupation
                        // always gets the plain two-part line.
                        if (strengthNeed > 0)
                        {
                            long currentRoleProp = (long) Global.GetCurrentRoleProp(6, 0);
                            if ((currentRoleProp < strengthNeed) && GoodsManager.IsCurrentOccupationEquip(data))
                            {
                                StringBuilder requirementLine = new StringBuilder();
                                requirementLine.Append("<AttName>").Append(Global.GetLang("STR_101828")).Append("</>").Append(" ");
                                requirementLine.Append("<Default>").Append(strengthNeed.ToString()).Append("</>").Append("  ");
                                requirementLine.Append("<AttNum>").Append(Global.GetLang("STR_101829") + (strengthNeed - currentRoleProp).ToString() + "）").Append("</>").Append(" ");
                                this.AddBaseStyleLine(requirementLine.ToString());
                            }
                            else
                            {
                                StringBuilder requirementLine = new StringBuilder();
                                requirementLine.Append("<AttName>").Append(Global.GetLang("STR_101828")).Append("</>").Append(" ");
                                requirementLine.Append("<Default>").Append(strengthNeed.ToString()).Append("</>").Append("  ");
                                this.AddBaseStyleLine(requirementLine.ToString());
                            }
                        }
                        // Same pattern as above, compared against GetCurrentRoleProp(6, 1).
                        if (num3 > 0)
                        {
                            long introspectiveness = (long) Global.GetCurrentRoleProp(6, 1);
                            if ((introspectiveness < num3) && GoodsManager.IsCurrentOccupationEquip(data))
                            {
                                StringBuilder requirementLine = new StringBuilder();
                                requirementLine.Append("<AttName>").Append(Global.GetLang("STR_101830")).Append("</>").Append(" ");
                                requirementLine.Append("<Default>").Append(num3.ToString()).Append("</>").Append("  ");
                                requirementLine.Append("<AttNum>").Append(Global.GetLang("STR_101829") + (num3 - introspectiveness).ToString() + "）").Append("</>").Append(" ");
                                this.AddBaseStyleLine(requirementLine.ToString());
                            }
                            else
                            {
                                StringBuilder requirementLine = new StringBuilder();
                                requirementLine.Append("<AttName>").Append(Global.GetLang("STR_101830")).Append("</>").Append(" ");
                                requirementLine.Append("<Default>").Append(num3.ToString()).Append("</>").Append("  ");
                                this.AddBaseStyleLine(requirementLine.ToString());
                            }
                        }
                        // Same pattern, compared against GetCurrentRoleProp(6, 2).
                        if (num4 > 0)
                        {
                            long roleInitiative = (long) Global.GetCurrentRoleProp(6, 2);
                            if ((roleInitiative < num4) && GoodsManager.IsCurrentOccupationEquip(data))
                            {
                                StringBuilder requirementLine = new StringBuilder();
                                requirementLine.Append("<AttName>").Append(Global.GetLang("STR_101831")).Append("</>").Append(" ");
                                requirementLine.Append("<Default>").Append(num4.ToString()).Append("</>").Append("  ");
                                requirementLine.Append("<AttNum>").Append(Global.GetLang("STR_101829") + (num4 - roleInitiative).ToString() + "）").Append("</>").Append(" ");
                                this.AddBaseStyleLine(requirementLine.ToString());
                            }
                            else
                            {
                                StringBuilder requirementLine = new StringBuilder();
                                requirementLine.Append("<AttName>").Append(Global.GetLang("STR_101831")).Append("</>").Append(" ");
                                requirementLine.Append("<Default>").Append(num4.ToString()).Append("</>").Append("  ");
                                this.AddBaseStyleLine(requirementLine.ToString());
                            }
                        }
                        // Same pattern, compared against GetCurrentRoleProp(6, 3).
                        if (constitutionNeed > 0)
                        {
                            long stamina = (long) Global.GetCurrentRoleProp(6, 3);
                            if ((stamina < constitutionNeed) && GoodsManager.IsCurrentOccupationEquip(data))
                            {
                                StringBuilder requirementLine = new StringBuilder();
                                requirementLine.Append("<AttName>").Append(Global.GetLang("STR_101832")).Append("</>").Append(" ");
                                requirementLine.Append("<Default>").Append(constitutionNeed.ToString()).Append("</>").Append("  ");
                                requirementLine.Append("<AttNum>").Append(Global.GetLang("STR_101829") + (constitutionNeed - stamina).ToString() + "）").Append("</>").Append(" ");
                                this.AddBaseStyleLine(requirementLine.ToString());
                            }
                            else
                            {
                                StringBuilder requirementLine = new StringBuilder();
                                requirementLine.Append("<AttName>").Append(Global.GetLang("STR_101832")).Append("</>").Append(" ");
                                requirementLine.Append("<Default>").Append(constitutionNeed.ToString()).Append("</>").Append("  ");
                                this.AddBaseStyleLine(requirementLine.ToString());
                            }
                        }
                        // The level requirement is shown through GetShowLevel, and a shortfall
                        // appends Equip_UseTxet2 instead of a number.
                        if (toLevel > 0)
                        {
                            int level = Global.Data.roleData.Level;
                            if ((level < toLevel) && GoodsManager.IsCurrentOccupationEquip(data))
                            {
                                StringBuilder requirementLine = new StringBuilder();
                                requirementLine.Append("<AttName>").Append(Global.GetLang("Equip_UseTxet1")).Append("</>").Append(" ");
                                requirementLine.Append("<Default>").Append(Global.GetShowLevel(toLevel, false, false).ToString()).Append("</>").Append("  ");
                                requirementLine.Append("<AttNum>").Append(Global.GetLang("Equip_UseTxet2")).Append("</>").Append(" ");
                                this.AddBaseStyleLine(requirementLine.ToString());
                            }
                            else
                            {
                                StringBuilder requirementLine = new StringBuilder();
                                requirementLine.Append("<AttName>").Append(Global.GetLang("Equip_UseTxet1")).Append("</>").Append(" ");
                                requirementLine.Append("<Default>").Append(Global.GetShowLevel(toLevel, false, false).ToString()).Append("</>").Append("  ");
                                this.AddBaseStyleLine(requirementLine.ToString());
                            }
                        }
                    }
                    // Picks whose data drives the later bonuses and suit rows. The local player is
                    // used if the item is in the bag or warehouse, comes from the wardrobe, or is
                    // an award. A chat item gets a new RoleData with the chat module's GoodsOcc
                    // and an empty goods list, or OtherRoleData when GoodsOcc is negative.
                    // Anything else uses OtherRoleData. A null result falls back to the local
                    // player.
                    RoleData roleData = null;
                    if (((GoodsManager.GetGoodsDataByDbID(this.mGoodsData.Id, 0) != null) || (BagCangKuManager.GetGoodsDataInCangKuByDBID(this.mGoodsData.Id) != null)) || (types == GoodsOwnerTypes.Wardrobe))
                    {
                        roleData = Global.Data.roleData;
                    }
                    else if (this.mGoodsData.isAward)
                    {
                        roleData = Global.Data.roleData;
                    }
                    else if (types == GoodsOwnerTypes.ChatGoods)
                    {
                        if (ModuleManager.Instance.GetUILogic<ChatModule>().GoodsOcc >= 0)
                        {
                            roleData = new RoleData {
                                OccupationID = ModuleManager.Instance.GetUILogic<ChatModule>().GoodsOcc,
                                GoodsDataList = new List<GoodsData>()
                            };
                        }
                        else
                        {
                            roleData = GameInstance.LocalData.OtherRoleData;
                        }
                    }
                    else
                    {
                        roleData = GameInstance.LocalData.OtherRoleData;
                    }
                    if (roleData == null)
                    {
                        roleData = Global.Data.roleData;
                    }
                    // GetAttributes is a "|" list of "id,value" entries. For example,
                    // "13,500|45,20" gives two rows. Entries with fewer than two parts are
                    // skipped, and unparsable numbers become 0.
                    AngelDevelopVO vo = AngelDevelopVO.GetVoByWeaponID(this.mGoodsData.GoodsID);
                    if (vo != null)
                    {
                        PrefabWidget archangelTitle = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTips_title2", false, false);
                        this.ScrollBoxAttribute.AddChild(archangelTitle);
                        string[] attrEntries = vo.GetAttributes().Split(new char[] { '|' });
                        for (int i = 0; i < attrEntries.Length; i++)
                        {
                            string[] attrParts = attrEntries[i].Split(new char[] { ',' });
                            if (attrParts.Length >= 2)
                            {
                                int attrId = 0;
                                float attrValue = 0f;
                                int.TryParse(attrParts[0], out attrId);
                                float.TryParse(attrParts[1], out attrValue);
                                RoleTipVO rtvo = ConfigVO<RoleTipVO>.Instance.GetData(attrId);
                                string slotName = "";
                                // The attribute name is a format string that receives a slot name:
                                // slot 0's name when the archangel uses several slots, the single
                                // slot's name when it uses one, and an empty string when the list
                                // is empty.
                                List<int> useSlots = vo.UseSlotList(roleData.Occupation);
                                if (!UtilityFunctions.IsNullOrEmpty<int>(useSlots))
                                {
                                    if (useSlots.Count > 1)
                                    {
                                        slotName = ArchangelHotfixGameInterface.GetSlotName(0);
                                    }
                                    else
                                    {
                                        slotName = ArchangelHotfixGameInterface.GetSlotName(useSlots[0]);
                                    }
                                }
                                string attrName = string.Format(rtvo.Name, slotName);
                                string showValue = RoleTipVO.GetShowValue(attrId, attrValue, 1, 2, false);
                                this.AddBaseStyleLine(string.Format("<{0}>{1}：</> <{2}>{3}</>", new object[] { vo.AngelsAttrNameColour, attrName, vo.AngelsAttrNumColour, showValue }));
                            }
                        }
                    }
                    // Identified items with a database id above 0 look up by ZhuanShuID alone.
                    // Others fall back to GoodsID when ZhuanShuID is not positive.
                    ExclusiveEquipVO exclusiveVO = null;
                    if ((this.mGoodsData.Id > 0L) && !GoodsManager.IsNeedJianDing(this.mGoodsData, false, false))
                    {
                        exclusiveVO = ConfigVO<ExclusiveEquipVO>.Instance.GetData(this.mGoodsData.ZhuanShuID);
                    }
                    else
                    {
                        exclusiveVO = ConfigVO<ExclusiveEquipVO>.Instance.GetData((this.mGoodsData.ZhuanShuID > 0) ? this.mGoodsData.ZhuanShuID : this.mGoodsData.GoodsID);
                    }
                    if ((exclusiveVO != null) && (exclusiveVO.exclusiveEquipAtts.Count > 0))
                    {
                        this.AddZhuanSuTitleLine(string.Format(Global.GetLang("ExclusiveEquipText1"), exclusiveVO.GetExclusiveName_Language()), exclusiveVO.ExclusiveTipsTitleImage);
                        for (int j = 0; j < exclusiveVO.exclusiveEquipAtts.Count; j++)
                        {
                            ExclusiveEquipAtt att = exclusiveVO.exclusiveEquipAtts[j];
                            RoleTipVO rtvo = ConfigVO<RoleTipVO>.Instance.GetData(att.Type);
                            string name = rtvo.Name;
                            string content = RoleTipVO.GetShowValue(att.Type, att.Num, 1, 2, false);
                            this.AddBaseStyleLine(string.Format("<{0}>{1}：</> <{2}>{3}</>", new object[] { exclusiveVO.ExclusiveTipsNameColor, name, exclusiveVO.ExclusiveTipsNumColor, content }));
                        }
                    }
                    if (!GoodsManager.IsArchangelEquipments(data))
                    {
                        // GetBaseAttributeStr adds its rows below this title and sets the flags
                        // read next, so the call has to sit between the title and the label. For
                        // example, forging plus refine gives a detail text of
                        // "+<QiangHua>+<refine>" inside green parentheses.
                        PrefabWidget titleItem = this.AddTitleLine(Global.GetLang("STR_101833"), "");
                        string baseAttributeText = this.GetBaseAttributeStr(this.mGoodsData, equipProps, categoriy, roleData);
                        string bonusSources = string.Empty;
                        if (this.m_ShowQHTitle)
                        {
                            bonusSources = bonusSources + "+";
                            bonusSources = bonusSources + Global.GetLang("EquipTipsText_QiangHua");
                        }
                        if (this.m_ShowRefineTitle)
                        {
                            bonusSources = bonusSources + "+";
                            bonusSources = bonusSources + Global.GetLang("EquipJinJieTiHuan_Text11");
                        }
                        if (this.m_ShowTZTitle)
                        {
                            bonusSources = bonusSources + "+";
                            bonusSources = bonusSources + Global.GetLang("STR_101837");
                        }
                        if (this.m_ShowBaoShiTitle)
                        {
                            bonusSources = bonusSources + "+";
                            bonusSources = bonusSources + Global.GetLang("YinShiAddBase");
                        }
                        if (!UtilityFunctions.IsNullOrEmpty<GoodsData>(this.m_ArchangelWeapon))
                        {
                            bonusSources = bonusSources + "+";
                            bonusSources = bonusSources + Global.GetLang("ArchangelTitle");
                        }
                        if (!string.IsNullOrEmpty(bonusSources) && (titleItem != null))
                        {
                            RichTextBlock block = titleItem.GetWidgetByName("RichTextDetial") as RichTextBlock;
                            block.SetVisibility(true, false, false);
                            block.text = string.Format("  <Green>({0})</>", bonusSources);
                        }
                        // Runs after GetBaseAttributeStr, so for equipment this visible state
                        // overrides the hide that method applies outside categories 7-10.
                        if (GoodsManager.IsEquip(data))
                        {
                            this.mTMGridCanvasPanel_Star.Visibility = PELLAREX.UIVisibility.Visible;
                        }
                    }
                    else
                    {
                        this.mTMGridCanvasPanel_Star.Visibility = PELLAREX.UIVisibility.Hidden;
                    }
                    string excellentText = "";
                    if (!GoodsManager.IsArchangelEquipments(data))
                    {
                        // Unidentified or award items list the EquipeDrop text, split on "|" with
                        // a newline added to each part. Identified items get
                        // GetZhuoyueAttributeStr, which adds its own rows, followed by any
                        // showcase ExcellentAttr and SuitGroupAttr text.
                        if (GoodsManager.IsNeedJianDing(this.mGoodsData, false, false) || this.mGoodsData.isAward)
                        {
                            this.AddTitleLine(Global.GetLang("STR_101839"), "");
                            if (!string.IsNullOrEmpty(data.EquipeDrop))
                            {
                                if (!data.EquipeDrop.Contains("|"))
                                {
                                    this.AddBaseStyleLine(data.EquipeDrop);
                                }
                                else
                                {
                                    string[] dropLines = data.EquipeDrop.Split(new char[] { '|' });
                                    for (handType = 0; handType < dropLines.Length; handType++)
                                    {
                                        excellentText = dropLines[handType];
                                        excellentText = excellentText + "\n";
                                        this.AddBaseStyleLine(excellentText);
                                    }
                                }
                            }
                        }
                        else
                        {
                            excellentText = this.GetZhuoyueAttributeStr(this.mGoodsData);
                            // Showcase excellent text is split on "|" the same way, under its own
                            // STR_101839 title.
                            if ((EquipShowItemVO != null) && (EquipShowItemVO.ExcellentAttr != ""))
                            {
                                excellentText = EquipShowItemVO.ExcellentAttr;
                                if (!string.IsNullOrEmpty(excellentText))
                                {
                                    if (excellentText.Contains("|"))
                                    {
                                        string[] excellentLines = excellentText.Split(new char[] { '|' });
                                        this.AddTitleLine(Global.GetLang("STR_101839"), "");
                                        for (int h = 0; h < excellentLines.Length; h++)
                                        {
                                            excellentText = excellentLines[h];
                                            excellentText = excellentText + "\n";
                                            this.AddBaseStyleLine(excellentText);
                                        }
                                    }
                                    else
                                    {
                                        this.AddTitleLine(Global.GetLang("STR_101839"), "");
                                        excellentText = excellentText + "\n";
                                        this.AddBaseStyleLine(excellentText);
                                    }
                                }
                            }
                            if ((EquipShowItemVO != null) && (EquipShowItemVO.SuitGroupAttr != ""))
                            {
                                string suitGroupAttr = EquipShowItemVO.SuitGroupAttr;
                                if (!string.IsNullOrEmpty(suitGroupAttr))
                                {
                                    this.AddTitleLine(Global.GetLang("STR_101839"), "");
                                    suitGroupAttr = suitGroupAttr + "\n";
                                    this.AddBaseStyleLine(suitGroupAttr);
                                }
                            }
                        }
                    }
                    this.mExtend.InitAttributesJueXing(this.mMainWindow, this.mGoodsData);
                    // Append bonuses show only for worn items with a level above 0 outside
                    // category 9. The header detail reads STR_101835 followed by level/max, where
                    // the max comes from the role's level; for example 5/20.
                    if (!GoodsManager.IsArchangelEquipments(data))
                    {
                        int zhuiJiaLevel = 0;
                        if (types == GoodsOwnerTypes.OtherRole)
                        {
                            zhuiJiaLevel = EquipManager.GetZhuiJiaLevel(this.mGoodsData);
                        }
                        else
                        {
                            handType = (int) GoodsManager.GetEquipPositionMySelf(this.mGoodsData);
                            zhuiJiaLevel = EquipManager.GetZhuiJiaLevel(handType);
                        }
                        if (((zhuiJiaLevel > 0) && (data.Categoriy != 9)) && (this.mGoodsData.Using > 0))
                        {
                            float maxZhuiJiaLevelByRoleLevel = EquipZhuiJiaVO.GetMaxZhuiJiaLevelByRoleLevel(roleData.Level);
                            this.AddTitleLine(Global.GetLang("STR_101834"), Global.GetLang("STR_101835") + zhuiJiaLevel.ToString() + "/" + maxZhuiJiaLevelByRoleLevel.ToString());
                            float forgeIncrease = 0f;
                            // The forging increase applies only when the item has a strengthening
                            // level above 0 and that level's ZhuiJiaIncrease is positive.
                            int key = EquipManager.GetQiangHuaLevel(this.mGoodsData);
                            if (key > 0)
                            {
                                CQQiangHuaVO cqqiangHuaVO = ConfigVO<CQQiangHuaVO>.Instance.GetData(key);
                                if (cqqiangHuaVO.ZhuiJiaIncrease > 0f)
                                {
                                    forgeIncrease = cqqiangHuaVO.ZhuiJiaIncrease;
                                }
                            }
                            CQQiangHuaBuffVO currentBuffVO = CQQiangHuaBuffVO.GetCurrentBuffVO(roleData);
                            ZhuiJiaBuffVO buffVO = ZhuiJiaBuffVO.GetCurrentBuffVO(roleData);
                            Dictionary<int, AttributeDataForUIShow> superadditionAttrs = EquipForgeHotfixGameInterface.GetSuperadditionAttribute(this.mGoodsData, zhuiJiaLevel);
                            if ((superadditionAttrs != null) && (superadditionAttrs.Count > 0))
                            {
                                // Keys 13, 0x2e, 0x2d and 0x5f add the matching buff fields of
                                // both buff tables to forgeIncrease; other keys pass forgeIncrease
                                // alone. For example, for key 13 with life buffs 0.1 and 0.05 and
                                // a forge value of 0.02, the multiplier is 0.17.
                                foreach (KeyValuePair<int, AttributeDataForUIShow> pair in superadditionAttrs)
                                {
                                    float @add = 0f;
                                    if (pair.Key == 13)
                                    {
                                        if (currentBuffVO != null)
                                        {
                                            @add = currentBuffVO.ZhuiJiaLife;
                                        }
                                        if (buffVO != null)
                                        {
                                            @add += buffVO.ZhuiJiaLife;
                                        }
                                        this.AddZhuiJiaItem(13, pair.Value.SingleValue, @add + forgeIncrease);
                                    }
                                    else if (pair.Key == 0x2e)
                                    {
                                        if (currentBuffVO != null)
                                        {
                                            @add = currentBuffVO.ZhuiJiaDefense;
                                        }
                                        if (buffVO != null)
                                        {
                                            @add += buffVO.ZhuiJiaDefense;
                                        }
                                        this.AddZhuiJiaItem(0x2e, pair.Value.SingleValue, @add + forgeIncrease);
                                    }
                                    else if (pair.Key == 0x2d)
                                    {
                                        if (currentBuffVO != null)
                                        {
                                            @add = currentBuffVO.ZhuiJiaAttack;
                                        }
                                        if (buffVO != null)
                                        {
                                            @add += buffVO.ZhuiJiaAttack;
                                        }
                                        this.AddZhuiJiaItem(0x2d, pair.Value.SingleValue, @add + forgeIncrease);
                                    }
                                    else if (pair.Key == 0x5f)
                                    {
                                        if (currentBuffVO != null)
                                        {
                                            @add += currentBuffVO.ZhuiJiaAttack;
                                        }
                                        if (buffVO != null)
                                        {
                                            @add += buffVO.ZhuiJiaAttack;
                                        }
                                        this.AddZhuiJiaItem(0x5f, pair.Value.SingleValue, @add + forgeIncrease);
                                    }
                                    else if (pair.Key == 0x60)
                                    {
                                        if (currentBuffVO != null)
                                        {
                                            @add += currentBuffVO.ZhuiJiaAttack;
                                        }
                                        if (buffVO != null)
                                        {
                                            @add += buffVO.ZhuiJiaAttack;
                                        }
                                        this.AddZhuiJiaItem(0x60, pair.Value.SingleValue, forgeIncrease);
                                    }
                                    else
                                    {
                                        this.AddZhuiJiaItem(pair.Key, pair.Value.SingleValue, forgeIncrease);
                                    }
                                }
                            }
                        }
                    }
                    // Mastery rows appear only when Using is exactly 1. isPlayer is false for
                    // OtherRole owners, and each effect prop becomes its own JingTongTIp row built
                    // with roleData.Zhuan.
                    JingTongModule jingTongModule = ModuleManager.Instance.GetUILogic<JingTongModule>();
                    bool isPlayer = (this.mGoodsOwnerTypes == GoodsOwnerTypes.OtherRole) ? false : true;
                    EquipDevelopInfo jingTongInfo = jingTongModule.GetJingTongInfo(this.mGoodsData, isPlayer);
                    if (((jingTongInfo != null) && (jingTongInfo.effectProps != null)) && ((jingTongInfo.effectProps.Count > 0) && (this.mGoodsData.Using == 1)))
                    {
                        this.AddTitleLine(Global.GetLang("STR_101836"), "");
                        for (int k = 0; k < jingTongInfo.effectProps.Count; k++)
                        {
                            JingTongTIp tip = new JingTongTIp(jingTongInfo.effectProps[k], roleData.Zhuan);
                            this.ScrollBoxAttribute.AddChild(tip.PrefabWidget_JingTongTIp);
                        }
                    }
                    // Unidentified or award items with no suit group show a placeholder suit title
                    // only when IsIdentifyExcellent > 0, and always hide the suit label.
                    // Otherwise, if a basic suit config exists for the role's occupation, the
                    // label shows the name, SuitID and StarName, and the suit block is built.
                    if ((GoodsManager.IsNeedJianDing(this.mGoodsData, false, false) || this.mGoodsData.isAward) && (this.mGoodsData.EquipSuitGroupID <= 0))
                    {
                        if (data.IsIdentifyExcellent > 0)
                        {
                            this.AddTitleLine(Global.GetLang("JianDing_TaoZhuangTitle"), "");
                            this.AddBaseStyleLine(Global.GetLang("JianDing_TaoZhuang"));
                        }
                        this.TMTextBlock_TaoZhuang.SetVisibility(false, false, false);
                    }
                    else if (roleData != null)
                    {
                        EquipSuitConfigVO basicSuitVO = GoodsManager.GetBasicSuitVO(this.mGoodsData, roleData.Occupation);
                        if (basicSuitVO != null)
                        {
                            this.TMTextBlock_TaoZhuang.SetVisibility((this.mGoodsData.EquipSuitGroupID > 0) && (roleData.Occupation != -1), false, false);
                            if (this.mGoodsData.EquipSuitGroupID > 0)
                            {
                                this.TMTextBlock_TaoZhuang.text = basicSuitVO.GetSuitGroupName_Language() + basicSuitVO.SuitID + basicSuitVO.StarName;
                                this.TMTextBlock_TaoZhuang.SetColor(GoodsManager.GetGoodsColor(this.mGoodsData.GoodsID));
                            }
                            if ((GoodsManager.IsEquip(this.mGoodsData.GoodsID) && (this.mGoodsData.EquipSuitGroupID > 0)) || GoodsManager.IsArchangelEquipments(data))
                            {
                                // usingList holds the worn pieces of the role the tip is about.
                                // For another role these come from its GoodsDataList. For the
                                // local player they come from RoleUsingGoodsDataList, which
                                // GetUsingGoodsDataList refreshes first, and only when the item is
                                // in the bag or warehouse or the owner is SelfBag.
                                List<GoodsData> usingList = new List<GoodsData>();
                                if (roleData.RoleID != Global.Data.roleData.RoleID)
                                {
                                    if (roleData.GoodsDataList != null)
                                    {
                                        for (handType = 0; handType < roleData.GoodsDataList.Count; handType++)
                                        {
                                            if ((GoodsManager.IsEquip(roleData.GoodsDataList[handType].GoodsID) || GoodsManager.IsArchangelEquipments(data)) && (GameInstance.LocalData.OtherRoleData.GoodsDataList[handType].Using > 0))
                                            {
                                                usingList.Add(roleData.GoodsDataList[handType]);
                                            }
                                        }
                                    }
                                }
                                else if ((types == GoodsOwnerTypes.SelfBag) || ((GoodsManager.GetGoodsDataByDbID(this.mGoodsData.Id, 0) != null) || (BagCangKuManager.GetGoodsDataInCangKuByDBID(this.mGoodsData.Id) != null)))
                                {
                                    GoodsManager.GetUsingGoodsDataList();
                                    foreach (KeyValuePair<long, GoodsData> usingEntry in GameInstance.LocalData.RoleUsingGoodsDataList)
                                    {
                                        if ((GoodsManager.IsEquip(usingEntry.Value.GoodsID) || GoodsManager.IsArchangelEquipments(data)) && (usingEntry.Value.Using > 0))
                                        {
                                            usingList.Add(usingEntry.Value);
                                        }
                                    }
                                }
                                List<EquipSuitConfigVO> activityList = null;
                                List<EquipSuitConfigVO> noActivityList = null;
                                // Returns the worn count and splits the suit configs into active
                                // and inactive lists. For example, 3 worn pieces of a 6-piece suit
                                // give a header ending in "(3/6)".
                                int wornSuitCount = GoodsManager.GetAllSuitList(this.mGoodsData, usingList, roleData.Occupation, out activityList, out noActivityList);
                                List<EquipSuitConfigVO> oneSuitVOList = GoodsManager.GetOneSuitVOList(this.mGoodsData.EquipSuitGroupID, roleData.Occupation);
                                if ((oneSuitVOList != null) && (oneSuitVOList.Count > 0))
                                {
                                    EquipSuitConfigVO firstSuitVO = oneSuitVOList[0];
                                    this.AddTitleLine(firstSuitVO.GetSuitGroupName_Language() + Global.GetLang("STR_101837") + "  (" + wornSuitCount + "/" + firstSuitVO.EquipNum + ")", "");
                                }
                                PrefabWidget item = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/TaoZhuangInfo", false, false);
                                this.ScrollBoxAttribute.AddChild(item);
                                VerticalBox suitInfoBox = item.GetWidgetByName("InfoBox") as VerticalBox;
                                // Only add-configs of this suit's group type produce rows, one per
                                // equip position. A position shows the worn piece's suit name,
                                // SuitID and StarName when that piece belongs to this suit group,
                                // and otherwise the group name from the first config. The row is
                                // lit when the worn piece's EquipSuitGroupID matches.
                                foreach (EquipSuitAddConfigVO cvo in FlatBufferVO<EquipSuitAddConfigVO>.Instance.GetData("").Values)
                                {
                                    if (cvo.SuitGroupType == basicSuitVO.SuitGroupType)
                                    {
                                        GoodsData selfEquip = null;
                                        if (!GoodsManager.IsArchangelEquipments(data))
                                        {
                                            selfEquip = GoodsManager.GetGoodsDataFormRoleData(roleData, (EquipGridIndex) cvo.EquipPoisonID);
                                        }
                                        else
                                        {
                                            selfEquip = ArchangelHotfixGameInterface.GetHasWearArchangel(cvo.ZhuiJiaSort);
                                        }
                                        EquipSuitConfigVO tZVO = GoodsManager.GetBasicSuitVO(selfEquip, roleData.Occupation);
                                        if ((tZVO != null) && (tZVO.SuitGroupID != basicSuitVO.SuitGroupID))
                                        {
                                            tZVO = null;
                                        }
                                        this.AddTaoZhuanInfoLine(suitInfoBox, ((selfEquip != null) && (tZVO != null) ? tZVO.GetSuitGroupName_Language() : oneSuitVOList[0].GetSuitGroupName_Language()) + cvo.GetEquipPoisonName_Language() + ((selfEquip != null) && (tZVO != null) ? tZVO.SuitID : "") + ((selfEquip != null) && (tZVO != null) ? tZVO.StarName : ""), (selfEquip != null) && (selfEquip.EquipSuitGroupID == basicSuitVO.SuitGroupID), 1);
                                    }
                                }
                                // The suit icon comes from the first active config, or the first
                                // inactive one when none is active. Each tier row fills the
                                // STR_101542 template with the style name, piece count, suit name
                                // and effect text.
                                EquipSuitConfigVO icon = null;
                                for (num3 = 0; num3 < activityList.Count; num3++)
                                {
                                    if (icon == null)
                                    {
                                        icon = activityList[num3];
                                    }
                                    this.AddTaoZhuanInfoLine(suitInfoBox, string.Format(Global.GetLang("STR_101542"), new object[] { "EquipSuitAttrActivity", activityList[num3].EquipNum, activityList[num3].GetSuitGroupName_Language() + activityList[num3].SuitID + activityList[num3].StarName, activityList[num3].GetSuitEffectDescribe_Language() }), true, 0);
                                }
                                for (num4 = 0; num4 < noActivityList.Count; num4++)
                                {
                                    if (icon == null)
                                    {
                                        icon = noActivityList[num4];
                                    }
                                    this.AddTaoZhuanInfoLine(suitInfoBox, string.Format(Global.GetLang("STR_101542"), new object[] { "EquipSuitNoActivity", noActivityList[num4].EquipNum, noActivityList[num4].GetSuitGroupName_Language() + noActivityList[num4].SuitID + noActivityList[num4].StarName, noActivityList[num4].GetSuitEffectDescribe_Language() }), false, 0);
                                }
                                if (icon != null)
                                {
                                    TMImage image = item.GetWidgetByName("TMImage_Icon") as TMImage;
                                    image.SetSprite(icon.SuitIcon, true, false, 1f);
                                }
                            }
                        }
                    }
                    // Archangel gear always ends with the suit label hidden, even if the branch
                    // above showed it.
                    if (GoodsManager.IsArchangelEquipments(data))
                    {
                        this.TMTextBlock_TaoZhuang.SetVisibility(false, false, false);
                    }
                    // Gem and element-gem rows are added only for identified, non-archangel items.
                    if (!GoodsManager.IsNeedJianDing(this.mGoodsData, false, false) && !GoodsManager.IsArchangelEquipments(data))
                    {
                        this.GetBaoShiAttributeStr(roleData);
                    }
                    if (!GoodsManager.IsNeedJianDing(this.mGoodsData, false, false) && !GoodsManager.IsArchangelEquipments(data))
                    {
                        this.GetElementGemAttributeStr(roleData);
                    }
                    this.ShowTradeTipPanel(types, this.mGoodsData);
                    this.mExtend.InitAttributesEnd(this.mMainWindow, this.mGoodsData);
                }
            }
        }

        /// <summary>
        /// Adds one green append row with bonus = val * add. When the bonus reaches the
        /// ZhuiJiaExtraTextLimit config value, it is shown rounded up; when it is only positive,
        /// add is shown as a percentage. For example, val 200 and add 0.25 give a bonus of 50: with
        /// a limit of 10 the row reads "+200 (+50)", and with a limit of 100 it reads "+200
        /// (+25%)". Convert.ToInt32 rounds val to the nearest integer.
        /// </summary>
        public void AddZhuiJiaItem(int id, double val, float add)
        {
            RoleTipVO rtvo = ConfigVO<RoleTipVO>.Instance.GetData(id);
            float bonus = ((float) val) * add;
            if (bonus >= UnifiedConfig.SpecialPara.GetIntData("ZhuiJiaExtraTextLimit"))
            {
                this.AddBaseStyleLine(string.Format("<green>{0} +{1} (+{2})</>", rtvo.Name, Convert.ToInt32(val), Mathf.CeilToInt(bonus)));
            }
            else if (bonus > float.Epsilon)
            {
                this.AddBaseStyleLine(string.Format("<green>{0} +{1} (+{2}%)</>", rtvo.Name, Convert.ToInt32(val), add * 100f));
            }
            else
            {
                this.AddBaseStyleLine("<green>" + rtvo.Name + " +" + Convert.ToInt32(val).ToString() + "</>");
            }
        }

        /// <summary>
        /// Adds one styled row per base attribute and returns a separate plain form, with "|"
        /// between name and value, minus its final newline. Along the way it sets the star grid and
        /// forge label, refills m_ArchangelWeapon, sets the bonus flags, and rebuilds baseDir and
        /// myBaseAttribute.
        /// </summary>
        public string GetBaseAttributeStr(GoodsData gd, double[] equipProps, int categoriy, RoleData roleData)
        {
            bool isMySelf = true;
            // byDressEquipData stays null, so every GetEquipForgeAddBaseValue call below receives
            // 0x3e8 as its last argument. valueScale is 1.0, so it leaves every value unchanged.
            RoleEquipData byDressEquipData = null;
            if (this.baseDir != null)
            {
                this.baseDir.Clear();
            }
            this.baseDir = new Dictionary<int, int>();
            string plainText = "";
            string attrName = "";
            int propIndex = 0;
            double valueScale = 1.0;
            if (gd == null)
            {
                return "";
            }
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);
            // Non-archangel categories 7-10 get a star bar with Forge_level lit out of the
            // quality's maximum, counting negative levels as 0. All other items hide the grid.
            if (((categoriy > 6) && (categoriy <= 10)) && !GoodsManager.IsArchangelEquipments(data))
            {
                this.setStarProgressBar((gd.Forge_level >= 0) ? gd.Forge_level : 0, GoodsManager.GetMaxQiangHuaLevel(data.GoodsQuality));
            }
            else
            {
                this.mTMGridCanvasPanel_Star.Visibility = PELLAREX.UIVisibility.Hidden;
            }
            if (gd.Forge_level == 0)
            {
                this.QiangHuaLv.text = "";
            }
            else
            {
                this.QiangHuaLv.text = "+" + Global.ToString_Region(gd.Forge_level);
            }
            this.myBaseAttribute = "";
            // Must run before the loop, which adds each matching archangel's increase to the
            // bonus.
            this.ShowArchangelTitle(roleData, gd);
            CQQiangHuaVO cqqiangHuaVO = ConfigVO<CQQiangHuaVO>.Instance.GetData(gd.Forge_level);
            EquipeAdvanceNewVO voByJieShu = EquipeAdvanceNewVO.GetVoByJieShu(gd.JieShu);
            // The forging flag is set when Forge_level > 0, and the refine flag when JieShu > 1.
            // Both are overwritten on every call.
            this.m_ShowQHTitle = gd.Forge_level > 0;
            this.m_ShowRefineTitle = gd.JieShu > 1;
            CQQiangHuaBuffVO currentBuffVO = CQQiangHuaBuffVO.GetCurrentBuffVO(roleData);
            ZhuiJiaBuffVO buffVO = ZhuiJiaBuffVO.GetCurrentBuffVO(roleData);
            bool fitsOccupation = data.OccupationIdIsContain(Global.Data.roleData.OccupationID, false);
            int occShowIndex = OccupationVO.GetOccShowExtPropIndexById(Global.Data.roleData.OccupationID);
            // The indices visited are 1, 3, 5, 7 and 9. Index 1 is a single percentage value; the
            // others are min/max pairs (3,4), (5,6), (7,8) and (9,10). Example: equipProps[1] =
            // 0.25 shows 25%.
            for (propIndex = 1; propIndex <= 10; propIndex += 2)
            {
                attrName = ExtPropIndexes.ExtPropIndexChineseNames[propIndex];
                if (propIndex == 1)
                {
                    if (equipProps[propIndex] != 0.0)
                    {
                        plainText = plainText + string.Format("{0}|[ffffff]{1}%[-]", attrName, (int) (equipProps[propIndex] * 100.0 * valueScale));
                        this.baseDir.Add(propIndex, (int) (equipProps[propIndex] * 100.0 * valueScale));
                        plainText = plainText + "\n";
                        this.AddBaseStyleLine(string.Format("<AttName>{0}：</> {1}%", attrName, (int) (equipProps[propIndex] * 100.0 * valueScale)));
                    }
                }
                else
                {
                    int attrKey = propIndex;
                    int maxAttrKey = propIndex + 1;
                    bool showPair = true;
                    // For an item the player's occupation can use, only one of the pairs starting
                    // at 7 and 9 is shown: the one equal to the occupation's show index.
                    if (fitsOccupation && ((attrKey == 7) || (attrKey == 9)))
                    {
                        showPair = occShowIndex == attrKey;
                    }
                    if (showPair)
                    {
                        if ((equipProps[attrKey] != 0.0) || (equipProps[maxAttrKey] != 0.0))
                        {
                            double AttackNumber = equipProps[attrKey] * valueScale;
                            double maxBaseValue = equipProps[maxAttrKey] * valueScale;
                            // The bonus is built additively. First comes the forge factor times
                            // the base plus the forge table's flat MinAttack for 7/9 or MinDefense
                            // for 3/5, added to both ends. Worn items then add both buff tables,
                            // and after that come the JieShu increase, each archangel's increase
                            // and each gem's enlarge factor. For example, a 100-150 pair with
                            // factor 0.1 and MinAttack 5 gives a bonus of 15-20.
                            double equipForgeAddBaseValue = EquipManager.GetEquipForgeAddBaseValue(gd, maxAttrKey, isMySelf, (byDressEquipData != null) ? byDressEquipData.byForge_lv : 0x3e8);
                            double minBonus = 0.0;
                            double maxBonus = 0.0;
                            if (cqqiangHuaVO != null)
                            {
                                if ((propIndex == 7) || (propIndex == 9))
                                {
                                    minBonus = (AttackNumber * equipForgeAddBaseValue) + cqqiangHuaVO.MinAttack;
                                    maxBonus = (maxBaseValue * equipForgeAddBaseValue) + cqqiangHuaVO.MinAttack;
                                }
                                else if ((propIndex == 3) || (propIndex == 5))
                                {
                                    minBonus = (AttackNumber * equipForgeAddBaseValue) + cqqiangHuaVO.MinDefense;
                                    maxBonus = (maxBaseValue * equipForgeAddBaseValue) + cqqiangHuaVO.MinDefense;
                                }
                            }
                            // Buff tables count only while mGoodsData is worn; using either one
                            // sets the TZ flag.
                            if ((currentBuffVO != null) && (this.mGoodsData.Using > 0))
                            {
                                if ((propIndex == 7) || (propIndex == 9))
                                {
                                    minBonus += AttackNumber * currentBuffVO.EquipBaseAttack;
                                    maxBonus += maxBaseValue * currentBuffVO.EquipBaseAttack;
                                }
                                else if ((propIndex == 3) || (propIndex == 5))
                                {
                                    minBonus += AttackNumber * currentBuffVO.EquipBaseDefense;
                                    maxBonus += maxBaseValue * currentBuffVO.EquipBaseDefense;
                                }
                                this.m_ShowTZTitle = true;
                            }
                            if ((buffVO != null) && (this.mGoodsData.Using > 0))
                            {
                                if ((propIndex == 7) || (propIndex == 9))
                                {
                                    minBonus += AttackNumber * buffVO.EquipBaseAttack;
                                    maxBonus += maxBaseValue * buffVO.EquipBaseAttack;
                                }
                                else if ((propIndex == 3) || (propIndex == 5))
                                {
                                    minBonus += AttackNumber * buffVO.EquipBaseDefense;
                                    maxBonus += maxBaseValue * buffVO.EquipBaseDefense;
                                }
                                this.m_ShowTZTitle = true;
                            }
                            if (voByJieShu != null)
                            {
                                float atoadd = voByJieShu.BaseAttrIncrease(data.NewSuitID);
                                if ((propIndex == 7) || (propIndex == 9))
                                {
                                    minBonus += AttackNumber * atoadd;
                                    maxBonus += maxBaseValue * atoadd;
                                }
                                else if ((propIndex == 3) || (propIndex == 5))
                                {
                                    minBonus += AttackNumber * atoadd;
                                    maxBonus += maxBaseValue * atoadd;
                                }
                            }
                            if (!UtilityFunctions.IsNullOrEmpty<GoodsData>(this.m_ArchangelWeapon))
                            {
                                for (int i = 0; i < this.m_ArchangelWeapon.Count; i++)
                                {
                                    AngelDevelopVO avo = null;
                                    if (this.m_ArchangelWeapon != null)
                                    {
                                        avo = ConfigVO<AngelDevelopVO>.Instance.GetData(this.m_ArchangelWeapon[i].GoodsID);
                                    }
                                    if (avo != null)
                                    {
                                        float archangelIncrease = avo.BaseAttrIncrease;
                                        if ((propIndex == 7) || (propIndex == 9))
                                        {
                                            minBonus += AttackNumber * archangelIncrease;
                                            maxBonus += maxBaseValue * archangelIncrease;
                                        }
                                        else if ((propIndex == 3) || (propIndex == 5))
                                        {
                                            minBonus += AttackNumber * archangelIncrease;
                                            maxBonus += maxBaseValue * archangelIncrease;
                                        }
                                    }
                                }
                            }
                            GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(this.mGoodsData.GoodsID);
                            Dictionary<int, long> baoShiInfo = GoodsManager.GetBaoShiInfo(this.mGoodsData);
                            // Gems count only for identified items outside category 9. Enlarge is
                            // skipped when it is "-1"; otherwise it is a "|" list of
                            // comma-separated entries whose second part is a factor added times
                            // the base. For example, "3,0.05|5,0.1" adds 0.15 times the base.
                            if (!GoodsManager.IsNeedJianDing(this.mGoodsData, false, false) && (vo.Categoriy != 9))
                            {
                                if ((baoShiInfo != null) && (baoShiInfo.Count > 0))
                                {
                                    Dictionary<int, long>.Enumerator enumerator = baoShiInfo.GetEnumerator();
                                    int slotIndex = 0;
                                    while (enumerator.MoveNext())
                                    {
                                        KeyValuePair<int, long> pair = enumerator.Current;
                                        if (pair.Value > 0L)
                                        {
                                            // Gem slot values of 99 or less mark empty slots;
                                            // larger values are gem ids. The slot counter slotIndex
                                            // advances for every slot, empty ones included.
                                            if (enumerator.Current.Value > 99L)
                                            {
                                                bool inBagOrWarehouse = (GoodsManager.GetGoodsDataByDbID(this.mGoodsData.Id, 0) != null) || (BagCangKuManager.GetGoodsDataInCangKuByDBID(this.mGoodsData.Id) != null);
                                                GoodsData gemData = GoodsManager.GetBaoShiDataByID(enumerator.Current.Value, inBagOrWarehouse, this.mGoodsData.JewellistGoodsId, slotIndex, false);
                                                if (gemData != null)
                                                {
                                                    BaoShiVO bvo = ConfigVO<BaoShiVO>.Instance.GetData(gemData.GoodsID);
                                                    if ((bvo != null) && (bvo.Enlarge != "-1"))
                                                    {
                                                        string[] enlargeEntries = bvo.Enlarge.Split(new char[] { '|' });
                                                        if (enlargeEntries != null)
                                                        {
                                                            for (int j = 0; j < enlargeEntries.Length; j++)
                                                            {
                                                                if (!string.IsNullOrEmpty(enlargeEntries[j]))
                                                                {
                                                                    string[] enlargeParts = enlargeEntries[j].Split(new char[] { ',' });
                                                                    if ((enlargeParts != null) && (enlargeParts.Length >= 2))
                                                                    {
                                                                        float enlarge = float.Parse(enlargeParts[1]);
                                                                        minBonus += AttackNumber * enlarge;
                                                                        maxBonus += maxBaseValue * enlarge;
                                                                        this.m_ShowBaoShiTitle = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            slotIndex++;
                                        }
                                    }
                                }
                            }
                            // With any positive bonus, the row reads "min-max" followed by the
                            // green "(+bmin-bmax)", all truncated to int, for example "100-150
                            // (+15-20)". Otherwise it is the plain range. Both paths record min
                            // and max in baseDir.
                            if ((minBonus > double.Epsilon) || (maxBonus > double.Epsilon))
                            {
                                this.baseDir.Add(attrKey, (int) AttackNumber);
                                this.baseDir.Add(maxAttrKey, (int) maxBaseValue);
                                this.AddBaseStyleLine(string.Format("<AttName>{0}：</> {1}-{2}  <Green>(+{3}-{4})</>", new object[] { attrName, (int) AttackNumber, (int) maxBaseValue, (int) minBonus, (int) maxBonus }));
                            }
                            else
                            {
                                plainText = plainText + string.Format("{0}|[ffffff]{1} ~ {2}[-]", attrName, (int) AttackNumber, (int) maxBaseValue);
                                this.AddBaseStyleLine(string.Format("<AttName>{0}：</> {1}-{2}", attrName, (int) AttackNumber, (int) maxBaseValue));
                                this.baseDir.Add(attrKey, (int) AttackNumber);
                                this.baseDir.Add(maxAttrKey, (int) maxBaseValue);
                            }
                            plainText = plainText + "\n";
                            this.myBaseAttribute = this.myBaseAttribute + "\n";
                        }
                    }
                }
            }
            // The 0x2f/0x30 pair is handled apart from the main loop, which skips both indices.
            // Its plain-text bonus is base * factor + 3 * Forge_level. For example, base 10-20,
            // factor 0.5 and Forge_level 4 give "(+17~22)".
            if ((equipProps[0x2f] != 0.0) || (equipProps[0x30] != 0.0))
            {
                propIndex = 0x2f;
                attrName = Global.GetLang(ExtPropIndexes.ExtPropIndexChineseNames[propIndex]);
                int index = propIndex;
                int maxIndex = propIndex + 1;
                if ((equipProps[index] != 0.0) || (equipProps[maxIndex] != 0.0))
                {
                    double minBase = equipProps[index] * valueScale;
                    double maxBase = equipProps[maxIndex] * valueScale;
                    double forgeFactor = EquipManager.GetEquipForgeAddBaseValue(gd, maxIndex, isMySelf, (byDressEquipData != null) ? byDressEquipData.byForge_lv : 0x3e8);
                    double minForgeBonus = (minBase * forgeFactor) + (3 * gd.Forge_level);
                    double maxForgeBonus = (maxBase * forgeFactor) + (3 * gd.Forge_level);
                    if (forgeFactor > 0.0)
                    {
                        string minBonusText = ((int) minForgeBonus).ToString();
                        string maxBonusText = ((int) maxForgeBonus).ToString();
                        plainText = plainText + string.Format("{0}|[ffffff]{1} ~ {3}[-][cea76b](+{2}~{4})[-]", new object[] { attrName, (int) minBase, minBonusText, (int) maxBase, maxBonusText });
                        this.AddBaseStyleLine(string.Format("<AttName>{0}：</> {1}-{2}", attrName, (int) minBase, (int) maxBase));
                        this.baseDir.Add(index, (int) minBase);
                        this.baseDir.Add(maxIndex, (int) maxBase);
                    }
                    else
                    {
                        plainText = plainText + string.Format("{0}|[ffffff]{1} ~ {2}[-]", attrName, (int) minBase, (int) maxBase);
                        this.AddBaseStyleLine(string.Format("<AttName>{0}：</> {1}-{2}", attrName, (int) minBase, (int) maxBase));
                    }
                    plainText = plainText + "\n";
                    this.myBaseAttribute = this.myBaseAttribute + "\n";
                }
            }
            string bonusText = "";
            // Covers indices 11-236 and skips zeros. Names come from ExtPropIndexChineseNames
            // inside its length, and from RoleTipVO.GetNameByID beyond it.
            for (propIndex = 11; propIndex < 0xed; propIndex++)
            {
                if (((propIndex == 0x2f) || (propIndex == 0x30)) || (equipProps[propIndex] == 0.0))
                {
                    continue;
                }
                if (propIndex < ExtPropIndexes.ExtPropIndexChineseNames.Length)
                {
                    attrName = Global.GetLang(ExtPropIndexes.ExtPropIndexChineseNames[propIndex]);
                }
                else
                {
                    attrName = RoleTipVO.GetNameByID(propIndex, false);
                }
                double baseValue = equipProps[propIndex] * valueScale;
                double forgeFactor = EquipManager.GetEquipForgeAddBaseValue(gd, propIndex, isMySelf, (byDressEquipData != null) ? byDressEquipData.byForge_lv : 0x3e8);
                // Inside ExtPropIndexPercents, an entry of 1 means a percentage and 0 an integer;
                // beyond the table, RoleTipVO.IsInt decides. Any other table value adds only a
                // newline, with no row and no baseDir entry.
                bool hasPercentEntry = propIndex < ExtPropIndexes.ExtPropIndexPercents.Length;
                if ((hasPercentEntry && (ExtPropIndexes.ExtPropIndexPercents[propIndex] == 1)) || (!hasPercentEntry && !RoleTipVO.IsInt(propIndex)))
                {
                    // Percentages are shown as value * 100 truncated, so 0.125 shows 12%. Both
                    // branches add the same styled row, and forgeFactor only changes the plain
                    // text.
                    if (forgeFactor > 0.0)
                    {
                        bonusText = (((int) forgeFactor) * 100) + "%";
                        plainText = plainText + string.Format("{0}|[ffffff]{1}%[83f198](+{2})[-][-]", attrName, (int) (baseValue * 100.0), bonusText);
                        this.myBaseAttribute = this.myBaseAttribute + string.Format("<AttName>{0}：</> {1}%", attrName, (int) (baseValue * 100.0));
                        this.AddBaseStyleLine(string.Format("<AttName>{0}：</> {1}%", attrName, (int) (baseValue * 100.0)));
                        this.baseDir.Add(propIndex, (int) (baseValue * 100.0));
                    }
                    else
                    {
                        plainText = plainText + string.Format("<AttName>{0}：</>|[ffffff]{1}%[-]", attrName, (int) (baseValue * 100.0));
                        this.myBaseAttribute = this.myBaseAttribute + string.Format("<AttName>{0}：</> {1}%", attrName, (int) (baseValue * 100.0));
                        this.AddBaseStyleLine(string.Format("<AttName>{0}：</> {1}%", attrName, (int) (baseValue * 100.0)));
                        this.baseDir.Add(propIndex, (int) (baseValue * 100.0));
                    }
                }
                else if ((hasPercentEntry && (ExtPropIndexes.ExtPropIndexPercents[propIndex] == 0)) || (!hasPercentEntry && RoleTipVO.IsInt(propIndex)))
                {
                    double bonus = 0.0;
                    // Index 13 adds the forge table's MaxLifeV, the life buffs (worn only) and the
                    // JieShu increase; other integer indices get only base * forgeFactor. For
                    // example, base 1000, factor 0.1 and MaxLifeV 50 give a bonus of 150.
                    if (propIndex == 13)
                    {
                        int forgeLife = 0;
                        if (cqqiangHuaVO != null)
                        {
                            forgeLife = cqqiangHuaVO.MaxLifeV;
                        }
                        bonus = (baseValue * forgeFactor) + forgeLife;
                        if ((currentBuffVO != null) && (this.mGoodsData.Using > 0))
                        {
                            bonus += baseValue * currentBuffVO.EquipBaseLife;
                        }
                        if ((buffVO != null) && (this.mGoodsData.Using > 0))
                        {
                            bonus += baseValue * buffVO.EquipBaseLife;
                        }
                        if (voByJieShu != null)
                        {
                            float stageIncrease = voByJieShu.BaseAttrIncrease(data.NewSuitID);
                            bonus += baseValue * stageIncrease;
                        }
                    }
                    else
                    {
                        bonus = baseValue * forgeFactor;
                    }
                    // The bonus is rounded up for display, so 12.2 shows +13, while the base is
                    // truncated.
                    if (bonus > float.Epsilon)
                    {
                        bonusText = Mathf.CeilToInt((float) bonus).ToString();
                        plainText = plainText + string.Format("{0}|[ffffff]{1}[83f198](+{2})[-][-]", attrName, (int) baseValue, bonusText);
                        this.myBaseAttribute = this.myBaseAttribute + string.Format("<AttName>{0}：</> {1}", attrName, (int) baseValue);
                        string valueText = string.Format("{0} <Green>(+{1})</>", (int) baseValue, bonusText);
                        this.AddBaseStyleLine(string.Format("<AttName>{0}：</> {1}", attrName, valueText));
                        this.baseDir.Add(propIndex, (int) baseValue);
                    }
                    else
                    {
                        plainText = plainText + string.Format("{0}|[ffffff]{1}[-]", attrName, (int) baseValue);
                        this.myBaseAttribute = this.myBaseAttribute + string.Format("<AttName>{0}：</>{1}", attrName, (int) baseValue);
                        this.AddBaseStyleLine(string.Format("<AttName>{0}：</>{1}", attrName, (int) baseValue));
                        this.baseDir.Add(propIndex, (int) baseValue);
                    }
                }
                plainText = plainText + "\n";
                this.myBaseAttribute = this.myBaseAttribute + "\n";
            }
            return this.ProcessStr(plainText);
        }

        /// <summary>
        /// For items with excellent entries and a non-zero ExcellenceInfo, adds one row per entry
        /// under a single STR_101839 title and returns those rows joined by newlines. Without
        /// entries, it returns STR_101838 for category-9 items with no database id, the drop text
        /// (also added as a row) for award items, or an empty string.
        /// </summary>
        public string GetZhuoyueAttributeStr(GoodsData gd)
        {
            bool titleAdded = false;
            string attrText = "";
            string propLine = "";
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);
            if (!UtilityFunctions.IsNullOrEmpty<long, double>(gd.ExcellenceDic))
            {
                if (gd.ExcellenceInfo != 0L)
                {
                    foreach (KeyValuePair<long, double> pair in gd.ExcellenceDic)
                    {
                        int idx = (int) pair.Key;
                        double shownValue = pair.Value;
                        // Integer attributes are rounded for display, so 12.6 shows 13. The level
                        // hint still receives the raw value.
                        if (RoleTipVO.IsInt(idx))
                        {
                            shownValue = Mathf.RoundToInt((float)shownValue);
                        }
                        ExcellentPropVO excellentPropVO = ExcellentPropTable.GetExcellentPropVO(data.NewSuitID, GoodsManager.GetIDByStoreKey(pair.Key), gd.ExcellenceInfo);
                        if (excellentPropVO != null)
                        {
                            string attributeTypeAndKey = ExcellentAttrLvVO.GetLvHintByAttributeTypeAndKey(excellentPropVO.ExcellentPropKey, excellentPropVO.AttrType, pair.Value);
                            propLine = GoodsManager.GetZhuoyuePropStrWithColor(excellentPropVO, GoodsManager.GetIDByStoreKey(pair.Key), shownValue, excellentPropVO.ID, false);
                            propLine = attributeTypeAndKey + propLine;
                            if (!string.IsNullOrEmpty(propLine))
                            {
                                attrText = attrText + propLine;
                                attrText = attrText + "\n";
                                if (!titleAdded)
                                {
                                    this.AddTitleLine(Global.GetLang("STR_101839"), "");
                                    titleAdded = true;
                                    // Quality 5 or 6 items get QuickUseEquipName prepended to the
                                    // title once, on the first row that is shown.
                                    if ((data.GoodsQuality == 5) || (data.GoodsQuality == 6))
                                    {
                                        string txt = this.title.text;
                                        this.title.text = Global.GetLang("QuickUseEquipName") + txt;
                                    }
                                }
                                this.AddBaseStyleLine(propLine);
                            }
                        }
                    }
                    EquipUpgradeVO voBySuitId = EquipUpgradeVO.GetVOBySuitId(data.NewSuitID, gd.Forge_Star);
                    // When refinement applies to this item, placeholder rows fill the remaining
                    // slots. For example, 2 entries and a MaxExcellentAttrNum of 4 add two
                    // EquipJingLian_Text101 rows.
                    if ((((data.JinJieType != 0) && SystemOpen.IsGongNengOpend(SystemOpenID.EquipJinJie, false, false, false)) && (voBySuitId != null)) && (gd.ExcellenceDic.Count < voBySuitId.MaxExcellentAttrNum))
                    {
                        for (int i = gd.ExcellenceDic.Count; i < voBySuitId.MaxExcellentAttrNum; i++)
                        {
                            attrText = attrText + Global.GetLang("EquipJingLian_Text101");
                            attrText = attrText + "\n";
                            this.AddBaseStyleLine(Global.GetLang("EquipJingLian_Text101"));
                        }
                    }
                }
                return this.ProcessStr(attrText);
            }
            if (((data != null) && (data.Categoriy == 9)) && (gd.Id <= 0L))
            {
                attrText = Global.GetLang("STR_101838");
            }
            else if (((data != null) && !string.IsNullOrEmpty(data.EquipeDrop)) && gd.isAward)
            {
                attrText = data.EquipeDrop;
                this.AddTitleLine(Global.GetLang("STR_101839"), "");
                this.AddBaseStyleLine(attrText);
            }
            return attrText;
        }

        /// <summary>
        /// Adds a row per gem socket, using the same small-value and large-value split as the gem
        /// loop in GetBaseAttributeStr. Slots of 0 or less are skipped without counting. hitPoint
        /// counts every other slot and is passed as the position when resolving gem data. The title
        /// prefab is added before the first row of either kind.
        /// </summary>
        public void GetBaoShiAttributeStr(RoleData roleData)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(this.mGoodsData.GoodsID);
            Dictionary<int, long> baoShiInfo = GoodsManager.GetBaoShiInfo(this.mGoodsData);
            if (!GoodsManager.IsNeedJianDing(this.mGoodsData, false, false) && (data.Categoriy != 9))
            {
                if ((baoShiInfo != null) && (baoShiInfo.Count > 0))
                {
                    Dictionary<int, long>.Enumerator enumerator = baoShiInfo.GetEnumerator();
                    bool titleAdded = false;
                    int hitPoint = 0;
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<int, long> pair = enumerator.Current;
                        if (pair.Value > 0L)
                        {
                            if (enumerator.Current.Value <= 99L)
                            {
                                // An empty socket row uses the socket background named for the
                                // slot value as its sprite and an empty colour, which makes
                                // AddBaoShiLine treat it as a sprite.
                                string gemCaoWeiBgName = GoodsManager.GetGemCaoWeiBgName((int) enumerator.Current.Value);
                                if (!titleAdded)
                                {
                                    PrefabWidget item = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/YiYingShiTitleNameItem", false, false);
                                    this.ScrollBoxAttribute.AddChild(item);
                                    titleAdded = true;
                                }
                                this.AddBaoShiLine(Global.GetLang("STR_101842"), gemCaoWeiBgName, "", null, null, -1, -1, null, null);
                            }
                            else
                            {
                                bool inBagOrWarehouse = (GoodsManager.GetGoodsDataByDbID(this.mGoodsData.Id, 0) != null) || (BagCangKuManager.GetGoodsDataInCangKuByDBID(this.mGoodsData.Id) != null);
                                GoodsData gemData = GoodsManager.GetBaoShiDataByID(enumerator.Current.Value, inBagOrWarehouse, this.mGoodsData.JewellistGoodsId, hitPoint, false);
                                if (gemData != null)
                                {
                                    GoodVO goodsvo = FlatBufferVO<GoodVO>.Instance.GetData(gemData.GoodsID);
                                    string goodsColor = GoodsManager.GetGoodsColor(gemData.GoodsID);
                                    BaoShiVO bvo = ConfigVO<BaoShiVO>.Instance.GetData(gemData.GoodsID);
                                    if (bvo != null)
                                    {
                                        string image = string.Format("/Game/UI/Icon/{0}", goodsvo.GetIconCodeNew(gemData.OccId, gemData.Sex).ToString());
                                        if (!titleAdded)
                                        {
                                            PrefabWidget titleItem = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/YiYingShiTitleNameItem", false, false);
                                            this.ScrollBoxAttribute.AddChild(titleItem);
                                            titleAdded = true;
                                        }
                                        string goodsName = goodsvo.Title_Language;
                                        Dictionary<int, float> starAttrs = null;
                                        // Gems with stars get the star text after their name, and
                                        // their star attributes are passed so AddBaoShiLine can
                                        // append "(+x)".
                                        int gemStar = GemStarHotfixGameInterface.GetGemStar(gemData);
                                        if (gemStar > 0)
                                        {
                                            goodsName = string.Format("{0} {1}", goodsName, GemStarHotfixGameInterface.GetStarStr(gemStar));
                                        }
                                        starAttrs = GemStarHotfixGameInterface.GetListExtraProp(gemData.GoodsID, gemStar);
                                        this.AddBaoShiLine(goodsName, image, goodsColor, TableUtil.ParseAttribute(bvo.GetAdditionAttributeStr()), TableUtil.ParseAttribute(bvo.BaseProp), bvo.Type, goodsvo.GoodsQuality, bvo.AddProTextColor, starAttrs);
                                    }
                                }
                            }
                            hitPoint++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same layout as GetBaoShiAttributeStr, but the slots come from GetElementBaoShiInfo for
        /// roleData. The title uses ElementGemSys_TipsTitle, the gem lookup passes true as its last
        /// argument, and no star data is used.
        /// </summary>
        public void GetElementGemAttributeStr(RoleData roleData)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(this.mGoodsData.GoodsID);
            Dictionary<int, long> elementBaoShiInfo = GoodsManager.GetElementBaoShiInfo(roleData, this.mGoodsData);
            if (!GoodsManager.IsNeedJianDing(this.mGoodsData, false, false) && (data.Categoriy != 9))
            {
                if (!UtilityFunctions.IsNullOrEmpty<int, long>(elementBaoShiInfo))
                {
                    Dictionary<int, long>.Enumerator enumerator = elementBaoShiInfo.GetEnumerator();
                    bool titleAdded = false;
                    int hitPoint = 0;
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<int, long> pair = enumerator.Current;
                        if (pair.Value > 0L)
                        {
                            if (enumerator.Current.Value <= 99L)
                            {
                                string gemCaoWeiBgName = GoodsManager.GetGemCaoWeiBgName((int) enumerator.Current.Value);
                                if (!titleAdded)
                                {
                                    PrefabWidget item = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/YiYingShiTitleNameItem", false, false);
                                    if (item != null)
                                    {
                                        TMTextBlock titleText = item.GetWidgetByName("TMTextBlock_126") as TMTextBlock;
                                        if (titleText != null)
                                        {
                                            titleText.text = Global.GetLang("ElementGemSys_TipsTitle");
                                        }
                                    }
                                    this.ScrollBoxAttribute.AddChild(item);
                                    titleAdded = true;
                                }
                                this.AddBaoShiLine(Global.GetLang("STR_101842"), gemCaoWeiBgName, "", null, null, -1, -1, null, null);
                            }
                            else
                            {
                                bool inBagOrWarehouse = (GoodsManager.GetGoodsDataByDbID(this.mGoodsData.Id, 0) != null) || (BagCangKuManager.GetGoodsDataInCangKuByDBID(this.mGoodsData.Id) != null);
                                GoodsData gemData = GoodsManager.GetBaoShiDataByID(enumerator.Current.Value, inBagOrWarehouse, this.mGoodsData.JewellistGoodsId, hitPoint, true);
                                if (gemData != null)
                                {
                                    GoodVO goodsvo = FlatBufferVO<GoodVO>.Instance.GetData(gemData.GoodsID);
                                    string goodsColor = GoodsManager.GetGoodsColor(gemData.GoodsID);
                                    BaoShiVO bvo = ConfigVO<BaoShiVO>.Instance.GetData(gemData.GoodsID);
                                    if (bvo != null)
                                    {
                                        string image = string.Format("/Game/UI/Icon/{0}", goodsvo.GetIconCodeNew(gemData.OccId, gemData.Sex).ToString());
                                        if (!titleAdded)
                                        {
                                            PrefabWidget item = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/YiYingShiTitleNameItem", false, false);
                                            if (item != null)
                                            {
                                                TMTextBlock titleText = item.GetWidgetByName("TMTextBlock_126") as TMTextBlock;
                                                if (titleText != null)
                                                {
                                                    titleText.text = Global.GetLang("ElementGemSys_TipsTitle");
                                                }
                                            }
                                            this.ScrollBoxAttribute.AddChild(item);
                                            titleAdded = true;
                                        }
                                        this.AddBaoShiLine(goodsvo.Title_Language, image, goodsColor, TableUtil.ParseAttribute(bvo.GetAdditionAttributeStr()), TableUtil.ParseAttribute(bvo.BaseProp), bvo.Type, goodsvo.GoodsQuality, bvo.AddProTextColor, null);
                                    }
                                }
                            }
                            hitPoint++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes one trailing newline only. For example, "a\nb\n" becomes "a\nb" and "a\n\n"
        /// becomes "a\n"; an empty string comes back unchanged.
        /// </summary>
        public string ProcessStr(string str)
        {
            if (str.Length > 0)
            {
                if (str.Substring(str.Length - 1) == "\n")
                {
                    str = str.Substring(0, str.Length - 1);
                }
            }
            return str;
        }

        /// <summary>
        /// Each call loads a new row prefab and appends it, so rows appear in call order. The text
        /// passes through MultiLangModule.GetLangConfig before it is shown.
        /// </summary>
        public void AddBaseStyleLine(string AtLine)
        {
            PrefabWidget widget = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/BaseStyleLine", false, false);
            this.ScrollBoxAttribute.AddChild(widget);
            (widget.GetWidgetByName("RichTextBlockLine") as RichTextBlock).text = MultiLangModule.GetLangConfig(AtLine);
        }

        /// <summary>
        /// Returns the row so InitAllAttribute can reveal and fill RichTextDetial later.
        /// </summary>
        public PrefabWidget AddTitleLine(string TitleLine, string TitleDetial = "")
        {
            PrefabWidget item = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/TitleNameItem", false, false);
            this.ScrollBoxAttribute.AddChild(item);
            (item.GetWidgetByName("TextBlockTitle") as TextBlock).text = TitleLine;
            (item.GetWidgetByName("RichTextDetial") as RichTextBlock).text = TitleDetial;
            return item;
        }

        /// <summary>
        /// Title row for exclusive attributes; Path is used as the sprite name of its background
        /// image.
        /// </summary>
        public void AddZhuanSuTitleLine(string TitleLine, string Path)
        {
            PrefabWidget item = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTips_title1", false, false);
            this.ScrollBoxAttribute.AddChild(item);
            (item.GetWidgetByName("TextBlockTitle") as TextBlock).text = TitleLine;
            (item.GetWidgetByName("TMImage_DiBan") as TMImage).spriteName = Path;
        }

        public void AddJinLiangLine(string Left, string Right)
        {
            PrefabWidget item = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/JingLianItem", false, false);
            this.ScrollBoxAttribute.AddChild(item);
            (item.GetWidgetByName("RichTextLeft") as RichTextBlock).text = Left;
            (item.GetWidgetByName("TextBlockRight") as TextBlock).text = Right;
        }

        /// <summary>
        /// Builds one gem row. A non-empty colour marks a real gem: its name is coloured and Image
        /// is a texture path. An empty colour marks a socket, and Image is a sprite name.
        /// vFontColor indexes across base props first and then additional props, so with 2 base
        /// props and 1 additional prop, colours 0 and 1 go to the base props and colour 2 to the
        /// additional one.
        /// </summary>
        public void AddBaoShiLine(string sBaoShiName, string Image, string color, List<KeyValuePair<int, float>> jewelAttributeListAdd, List<KeyValuePair<int, float>> jewelAttributeList, int type, int vQuality, List<string> vFontColor, Dictionary<int, float> dictStarAttribute = null)
        {
            PrefabWidget item = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/XianQianItem", false, false);
            this.ScrollBoxAttribute.AddChild(item);
            int colorIndex = 0;
            TMImage baoshi_image = item.GetWidgetByName("BaoShiImage") as TMImage;
            TextBlock baoshi_name = item.GetWidgetByName("BaoShiName") as TextBlock;
            TMImage qualityBgImage = item.GetWidgetByName("TMImage_235") as TMImage;
            TMImage baoshittpye_image = item.GetWidgetByName("WeiYi_YingShi") as TMImage;
            TMGridCanvasPanel grid = item.GetWidgetByName("TMGridCanvasPanel_37") as TMGridCanvasPanel;
            qualityBgImage.SetVisibility(false, false, false);
            baoshi_name.text = sBaoShiName;
            if (!string.IsNullOrEmpty(color))
            {
                baoshi_name.SetColor(color);
                baoshi_image.textureName = Image;
            }
            else
            {
                baoshi_image.spriteName = Image;
            }
            if ((jewelAttributeList != null) && (jewelAttributeList.Count > 0))
            {
                for (int i = 0; i < jewelAttributeList.Count; i++)
                {
                    int key = jewelAttributeList[i].Key;
                    RoleTipVO rtvo = ConfigVO<RoleTipVO>.Instance.GetData(key);
                    string showValue = RoleTipVO.GetShowValue(key, jewelAttributeList[i].Value, 1, 2, false);
                    PrefabWidget attrItem = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/XianQianItem_2", false, false);
                    TMTextBlock attrText = attrItem.GetWidgetByName("TMTextBlock_170") as TMTextBlock;
                    float starValue = 0f;
                    // A star value for the same attribute key appends "(+x)" formatted by the same
                    // RoleTipVO rule.
                    if ((dictStarAttribute != null) && dictStarAttribute.TryGetValue(key, out starValue))
                    {
                        attrText.text = string.Format("{0} +{1} (+{2})", rtvo.Name, showValue, RoleTipVO.GetShowValue(key, starValue, 1, 2, false));
                    }
                    else
                    {
                        attrText.text = rtvo.Name + " +" + showValue;
                    }
                    if ((vFontColor != null) && (vFontColor.Count > colorIndex))
                    {
                        attrText.SetColor(vFontColor[colorIndex]);
                    }
                    grid.AddChildToReposition(attrItem, true);
                    colorIndex++;
                }
            }
            if ((jewelAttributeListAdd != null) && (jewelAttributeListAdd.Count > 0))
            {
                for (int j = 0; j < jewelAttributeListAdd.Count; j++)
                {
                    int key = jewelAttributeListAdd[j].Key;
                    RoleTipVO rtvo = ConfigVO<RoleTipVO>.Instance.GetData(key);
                    string showValue = RoleTipVO.GetShowValue(key, jewelAttributeListAdd[j].Value, 1, 2, false);
                    PrefabWidget attrItem = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/XianQianItem_2", false, false);
                    TMTextBlock attrText = attrItem.GetWidgetByName("TMTextBlock_170") as TMTextBlock;
                    float starValue = 0f;
                    if ((dictStarAttribute != null) && dictStarAttribute.TryGetValue(key, out starValue))
                    {
                        attrText.text = string.Format("{0} +{1} (+{2})", rtvo.Name, showValue, RoleTipVO.GetShowValue(key, starValue, 1, 2, false));
                    }
                    else
                    {
                        attrText.text = rtvo.Name + " +" + showValue;
                    }
                    if ((vFontColor != null) && (vFontColor.Count > colorIndex))
                    {
                        attrText.SetColor(vFontColor[colorIndex]);
                    }
                    grid.AddChildToReposition(attrItem, true);
                    colorIndex++;
                }
            }
            string image = null;
            string path = string.Empty;
            // Sockets pass -1, so they get no quality background; the type badge hides when
            // GetBaoShiTypeImage returns null.
            if (vQuality > 0)
            {
                path = this.GetJewelBgImageByQuality(vQuality);
            }
            this.GetBaoShiTypeImage(type, out image);
            if (string.IsNullOrEmpty(image))
            {
                baoshittpye_image.SetVisibility(false, false, false);
            }
            else
            {
                baoshittpye_image.SetVisibility(true, false, false);
                baoshittpye_image.SetSprite(image, true, false, 1f);
            }
            if (string.IsNullOrEmpty(path))
            {
                qualityBgImage.SetVisibility(false, false, false);
            }
            else
            {
                qualityBgImage.SetVisibility(true, false, false);
                qualityBgImage.SetSprite(path, true, false, 1f);
            }
        }

        /// <summary>
        /// Exclusive and Uniqueness gems get their badge sprite; any other type leaves image null,
        /// and the caller then hides the badge.
        /// </summary>
        public void GetBaoShiTypeImage(int type, out string image)
        {
            image = null;
            BoaShiTypes types = (BoaShiTypes) type;
            if (types != BoaShiTypes.Exclusive)
            {
                if (types == BoaShiTypes.Uniqueness)
                {
                    image = "/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen3/Frames/ZBWeiYi_png";
                }
            }
            else
            {
                image = "/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen3/Frames/ZBZhuanShu_png";
            }
        }

        /// <summary>
        /// Blue, Purple and Orange map to their own config entries; any other quality also returns
        /// the Blue entry.
        /// </summary>
        public string GetJewelBgImageByQuality(int vQuality)
        {
            string stringData = UnifiedConfig.SpecialPara.GetStringData("BaoShiTipsColorBlue");
            switch (((GoodsQuality) vQuality))
            {
                case GoodsQuality.Blue:
                    stringData = UnifiedConfig.SpecialPara.GetStringData("BaoShiTipsColorBlue");
                    break;

                case GoodsQuality.Purple:
                    stringData = UnifiedConfig.SpecialPara.GetStringData("BaoShiTipsColorPurple");
                    break;

                case GoodsQuality.Orange:
                    stringData = UnifiedConfig.SpecialPara.GetStringData("BaoShiTipsColorOrange");
                    break;

                default:
                    return stringData;
            }
            return stringData;
        }

        /// <summary>
        /// Rebuilds the grid with one star per possible level and lights the first level stars. For
        /// example, level 3 with maxStars 5 shows 3 lit and 2 dim. Above 15 the grid stays empty.
        /// </summary>
        public void setStarProgressBar(int level, int maxStars)
        {
            this.mTMGridCanvasPanel_Star.ClearChildren();
            if (level <= 15)
            {
                for (int i = 0; i < maxStars; i++)
                {
                    StarItem item = new StarItem();
                    this.mTMGridCanvasPanel_Star.AddChildToReposition(item.PrefabWidget_StarItem, true);
                    item.SetLight(i < level);
                }
            }
        }

        /// <summary>
        /// With Type 0, Left is a format string whose {0} receives the style name. Otherwise Left
        /// is wrapped in tags; for example, IsActivity true and "Helm" give
        /// "&lt;EquipSuitActivity&gt;Helm&lt;/&gt;".
        /// </summary>
        public void AddTaoZhuanInfoLine(VerticalBox box, string Left, bool IsActivity, int Type = 0)
        {
            PrefabWidget item = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/TaoZhuanInfoLine", false, false);
            box.AddChild(item);
            RichTextBlock lineText = item.GetWidgetByName("RichTextBlockLine") as RichTextBlock;
            if (Type == 0)
            {
                string styleName = IsActivity ? "EquipSuitAttrActivity" : "EquipSuitNoActivity";
                lineText.text = string.Format(Left, styleName);
            }
            else
            {
                lineText.text = (IsActivity ? "<EquipSuitActivity>" : "<EquipSuitNoActivity>") + Left + "</>";
            }
        }

        /// <summary>
        /// Resolves the menu buttons, then sets each one's visibility and click handler from the
        /// owner type, item state and open systems. SelfBag gets the full set. OtherRole opens a
        /// comparison with the player's own item, and Wardrobe switches to collect, replace and
        /// unload. HideBtns then applies the caller's list, and the remaining visible ButtonList
        /// entries decide how the "more" button behaves.
        /// </summary>
        public void SetMenus(GoodsData goodsData)
        {
            this.ChaiFen = this.mMainWindow.GetWidgetByName("ChaiFen") as TMButton;
            this.zhanshi = this.mMainWindow.GetWidgetByName("zhanshi") as TMButton;
            this.shangjia = this.mMainWindow.GetWidgetByName("shangjia") as TMButton;
            this.qianghuabutton = this.mMainWindow.GetWidgetByName("qianghuabutton") as TMButton;
            this.xiangqian = this.mMainWindow.GetWidgetByName("xiangqian") as TMButton;
            this.mElementGemBtn = this.mMainWindow.GetWidgetByName("YuanSu") as TMButton;
            this.zhaichu = this.mMainWindow.GetWidgetByName("zhaichu") as TMButton;
            this.mEquipRecyclingBtn = this.mMainWindow.GetWidgetByName("EquipRecycling") as TMButton;
            this.zhuijiabutton = this.mMainWindow.GetWidgetByName("zhuijiabutton") as TMButton;
            this.mRefineButton = this.mMainWindow.GetWidgetByName("Refine") as TMButton;
            this.mGradeUp_Btn = this.mMainWindow.GetWidgetByName("GradeUp") as TMButton;
            this.mArchangelUpgradeStar = this.mMainWindow.GetWidgetByName("StartUp") as TMButton;
            this.mArchangeRelife = this.mMainWindow.GetWidgetByName("Relife") as TMButton;
            this.mCuiLianBtn = this.mMainWindow.GetWidgetByName("CuiLian") as TMButton;
            this.mJingTongButton = this.mMainWindow.GetWidgetByName("JingTong") as TMButton;
            this.mDuiBiButton = this.mMainWindow.GetWidgetByName("DuiBi") as TMButton;
            this.mWardrobeBtn = this.mMainWindow.GetWidgetByName("ShouCang") as TMButton;
            // These defaults apply even when goodsData is null: use is visible only for SelfBag,
            // and unload is hidden.
            this.mUseBtn.Visibility = (this.mGoodsOwnerTypes == GoodsOwnerTypes.SelfBag) ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Hidden;
            this.mXieXiaBtn.Visibility = PELLAREX.UIVisibility.Hidden;
            this.mWardrobeBtn.Visibility = ((WardrobeModule.IsShowTipBtnInBag(goodsData) && (this.mGoodsOwnerTypes == GoodsOwnerTypes.SelfBag)) || (this.mGoodsOwnerTypes == GoodsOwnerTypes.Wardrobe)) ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Hidden;
            this.mRefineButton.Visibility = this.DetectedRefineBtn(goodsData) ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;
            this.CanvasPanel_JianDing.Visibility = PELLAREX.UIVisibility.Collapsed;
            this.TMButton_ShouCang.Visibility = PELLAREX.UIVisibility.Collapsed;
            this.TMButton_TiHuan.Visibility = PELLAREX.UIVisibility.Collapsed;
            this.TMImage_167More = this.mMainWindow.GetWidgetByName("TMImage_167") as TMImage;
            this.mButton_More = this.mMainWindow.GetWidgetByName("Button_More") as TMButton;
            this.TMTextBlock_More = this.mMainWindow.GetWidgetByName("TMTextBlock_More") as TMTextBlock;
            Debug.LogWarning("SetMenus : " + this.mGoodsOwnerTypes, false);
            if (goodsData != null)
            {
                int categoriy;
                // Collapses every ButtonList child except the first and last before rebuilding.
                // The if (this.ButtonList) test relies on the widget type converting to bool.
                for (int i = 0; i < this.ButtonList.GetChildCount(); i++)
                {
                    if ((i != 0) && (i != (this.ButtonList.GetChildCount() - 1)))
                    {
                        if (this.ButtonList)
                        {
                            this.ButtonList.GetChildAt(i).Visibility = PELLAREX.UIVisibility.Collapsed;
                        }
                    }
                }
                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                // Without an item config, the buttons stay collapsed and the layout steps below
                // are skipped.
                if (goodVO == null)
                {
                    return;
                }
                if (this.mGoodsOwnerTypes == GoodsOwnerTypes.SelfBag)
                {
                    // In the bag, use shows only for unworn items that the archangel limit allows;
                    // the button area shows for unworn items or items awaiting identification.
                    this.mUseBtn.Visibility = ((goodsData.Using <= 0) && this.ShowArchangelUseBtn(goodVO)) ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;
                    this.mWardrobeBtn.Visibility = WardrobeModule.IsShowTipBtnInBag(goodsData) ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;
                    this.mRefineButton.Visibility = this.DetectedRefineBtn(goodsData) ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;
                    this.CanvasPanelButton.Visibility = ((goodsData.Using <= 0) || GoodsManager.IsNeedJianDing(goodsData, false, false)) ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;
                    this.mEquipRecyclingBtn.Visibility = (QualityCheckButtonsVO.EquipCanBeRecycled(goodVO.GoodsQuality) && (goodsData.Using == 0)) ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;
                    this.mEquipRecyclingBtn.OnClick = new Action(this.EquipRecycled_Evt);
                    // The identify panel uses the check with its third argument true. The level
                    // notice shows only while the player is below IdentifyLv.
                    this.CanvasPanel_JianDing.Visibility = GoodsManager.IsNeedJianDing(goodsData, false, true) ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;
                    this.TextBlock_JianDingLevel.text = Global.GetShowLevel(goodVO.IdentifyLv, false, false);
                    if (Global.Data.roleData.Level < goodVO.IdentifyLv)
                    {
                        this.TextBlock_JianDingLevel.SetVisibility(true, false, false);
                        this.TextBlock_JianDing.SetVisibility(true, false, false);
                    }
                    else
                    {
                        this.TextBlock_JianDingLevel.SetVisibility(false, false, false);
                        this.TextBlock_JianDing.SetVisibility(false, false, false);
                    }
                    categoriy = goodVO.Categoriy;
                    if (this.ChaiFen != null)
                    {
                        // Split shows when RongLianLevel is at least NewSuitID * 10 and the item
                        // is not worn; for example, NewSuitID 3 needs 30. Categories 9 and 500
                        // never show it.
                        this.ChaiFen.SetVisibility(((goodsData.RongLianLevel >= (goodVO.NewSuitID * 10)) && (goodsData.Using != 1)) && ((categoriy != 9) && (categoriy != 500)), false, true);
                    }
                    if (this.zhanshi != null)
                    {
                        this.zhanshi.Visibility = PELLAREX.UIVisibility.Collapsed;
                    }
                    if (this.shangjia != null)
                    {
                        // Listing needs the trading system open, a tradable item and an unworn
                        // item. The click closes the quantity popup and both tips, then opens the
                        // trading window on tab 3 with this item.
                        bool visibility = SystemOpen.IsGongNengOpend(SystemOpenID.JiaoYiHang, false, false, false) && (GoodsManager.GoodsDataIsBusiness(goodsData) && (goodsData.Using <= 0));
                        this.shangjia.SetVisibility(visibility, false, true);
                        this.shangjia.OnClick = new Action(() => {
                            UIViewManager.Instance.CloseWindow(UIViewID.OperateNum);
                            UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                            this.CloseLastView();
                            UIViewManager.Instance.OpenWindow(UIViewID.TradeBankMainUI, true, new object[] { 3, goodsData });
                        });
                    }
                    // Strengthen, append, inlay and element-gem buttons require category 0-32
                    // other than 9 and 10, or mount equipment. They then require Using == 1 and
                    // the matching system to be open.
                    if (((this.qianghuabutton != null) && (this.xiangqian != null)) && (((this.zhaichu != null) && (this.zhuijiabutton != null)) && ((this.mEquipRecyclingBtn != null) && (this.mElementGemBtn != null))))
                    {
                        this.qianghuabutton.SetVisibility((((goodVO.Categoriy >= 0) && (goodVO.Categoriy <= 0x20)) && ((goodVO.Categoriy != 9) && (goodVO.Categoriy != 10))) || EquipManager.IsMountEquip(goodVO) ? ((goodsData.Using == 1) && SystemOpen.IsGongNengOpend(SystemOpenID.EquipQiangHia, false, false, false)) : false, false, true);
                        this.zhuijiabutton.SetVisibility((((goodVO.Categoriy >= 0) && (goodVO.Categoriy <= 0x20)) && ((goodVO.Categoriy != 9) && (goodVO.Categoriy != 10))) || EquipManager.IsMountEquip(goodVO) ? ((goodsData.Using == 1) && SystemOpen.IsGongNengOpend(SystemOpenID.EquipZhuJia, false, false, false)) : false, false, true);
                        this.xiangqian.SetVisibility((((goodVO.Categoriy >= 0) && (goodVO.Categoriy <= 0x20)) && ((goodVO.Categoriy != 9) && (goodVO.Categoriy != 10))) || EquipManager.IsMountEquip(goodVO) ? ((goodsData.Using == 1) && SystemOpen.IsGongNengOpend(SystemOpenID.EquipXiangQian, false, false, false)) : false, false, true);
                        this.mElementGemBtn.SetVisibility((((goodVO.Categoriy >= 0) && (goodVO.Categoriy <= 0x20)) && ((goodVO.Categoriy != 9) && (goodVO.Categoriy != 10))) || EquipManager.IsMountEquip(goodVO) ? ((goodsData.Using == 1) && SystemOpen.IsGongNengOpend(SystemOpenID.EquipElementGem, false, false, false)) : false, false, true);
                        // These handlers capture the goodsData argument, so they keep the item
                        // this menu was built for.
                        this.qianghuabutton.OnClick = new Action(() => {
                            this.CloseLastView();
                            UIViewManager.Instance.OpenWindow(UIViewID.QiangHua, true, new object[] { goodsData });
                        });
                        this.xiangqian.OnClick = new Action(() => {
                            this.CloseLastView();
                            UIViewManager.Instance.OpenWindow(UIViewID.XiangQian, true, new object[] { goodsData });
                        });
                        this.zhuijiabutton.OnClick = new Action(() => {
                            this.CloseLastView();
                            UIViewManager.Instance.OpenWindow(UIViewID.ZhuiJia, true, new object[] { goodsData });
                        });
                        this.mElementGemBtn.OnClick = new Action(() => {
                            this.CloseLastView();
                            UIViewManager.Instance.OpenWindow(UIViewID.ElementGem, true, new object[] { goodsData });
                        });
                        bool visibility = false;
                        this.zhaichu.SetVisibility((((goodVO.Categoriy >= 0) && ((goodVO.Categoriy <= 0x20) || EquipManager.IsMountEquip(goodsData))) && ((goodVO.Categoriy != 9) && (goodVO.Categoriy != 10))) && visibility, false, true);
                    }
                    // In EquipTipContrast the refine action opens the worn counterpart. In EquipTip it
                    // opens the item itself when worn, else its worn counterpart.
                    if ((this.mRefineButton != null) && (this.ViewID == (int) UIViewID.EquipTipContrast))
                    {
                        if (!SystemOpen.IsGongNengOpend(SystemOpenID.EquipJinJie, false, false, false) || GoodsManager.IsNeedJianDing(goodsData, false, false))
                        {
                            this.mRefineButton.SetVisibility(false, false, true);
                        }
                        this.mRefineButton.Visibility = this.DetectedRefineBtn(goodsData) ? PELLAREX.UIVisibility.Visible : PELLAREX.UIVisibility.Collapsed;
                        this.mRefineButton.OnClick = new Action(() => {
                            this.CloseWindow();
                            UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                            // The bag index of the shown item selects which worn counterpart the
                            // Advance view opens.
                            int hitPoint = BagUtil.FindEquipBagIndex(goodsData.Id);
                            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                            if (data != null)
                            {
                                GoodsData wornData = BagUtil.FindUsingEuip(data.Categoriy, hitPoint);
                                if (wornData != null)
                                {
                                    Global.ShowUI(UIViewID.Advance, false, null, new object[] { 1, wornData });
                                }
                            }
                        });
                    }
                    else if ((this.mRefineButton != null) && (this.ViewID == (int) UIViewID.EquipTip))
                    {
                        // Forces the refine button visible for worn items with JinJieType 1 or 2
                        // while refinement is open; otherwise the DetectedRefineBtn result set
                        // earlier stays.
                        if (((goodsData.Using > 0) && ((goodVO.JinJieType == 2) || (goodVO.JinJieType == 1))) && SystemOpen.IsGongNengOpend(SystemOpenID.EquipJinJie, false, false, false))
                        {
                            this.mRefineButton.SetVisibility(true, false, true);
                        }
                        this.mRefineButton.OnClick = new Action(() => {
                            this.CloseWindow();
                            UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                            if (goodsData.Using > 0)
                            {
                                Global.ShowUI(UIViewID.Advance, false, null, new object[] { 1, goodsData });
                            }
                            else
                            {
                                int bagIndex = BagUtil.FindEquipBagIndex(goodsData.Id);
                                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                                if (data != null)
                                {
                                    GoodsData wornData = BagUtil.FindUsingEuip(data.Categoriy, bagIndex);
                                    if (wornData != null)
                                    {
                                        Global.ShowUI(UIViewID.Advance, false, null, new object[] { 1, wornData });
                                    }
                                }
                            }
                        });
                    }
                    if (this.mGradeUp_Btn != null)
                    {
                        // For a worn item, grade-up opens with the item itself. Otherwise it opens
                        // with the worn counterpart when that piece's JinJieType is 1, and with
                        // null in every other case.
                        bool showGradeUp = AdvanceModule.GetEquipGradeUpBtnVisibility(goodVO, goodsData);
                        this.mGradeUp_Btn.SetVisibility(showGradeUp, false, true);
                        this.mGradeUp_CanvasPanel.SetVisibility(showGradeUp, false, false);
                        this.mGradeUp_Btn.OnClick = new Action(() => {
                            this.CloseWindow();
                            UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                            if (goodsData.Using == 1)
                            {
                                Global.ShowUI(UIViewID.EquipGradeUp, false, null, new object[] { goodsData, 1 });
                            }
                            else
                            {
                                int hitPoint = BagUtil.FindOtherEquipIndex(goodsData);
                                GoodsData wornData = BagUtil.FindUsingEuip(goodVO.Categoriy, hitPoint);
                                if (wornData != null)
                                {
                                    GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(wornData.GoodsID);
                                    if (((wornData != null) && (data != null)) && (data.JinJieType == 1))
                                    {
                                        Global.ShowUI(UIViewID.EquipGradeUp, false, null, new object[] { wornData, 1 });
                                    }
                                    else
                                    {
                                        Global.ShowUI(UIViewID.EquipGradeUp, false, null, new object[] { null, 1 });
                                    }
                                }
                                else
                                {
                                    Global.ShowUI(UIViewID.EquipGradeUp, false, null, new object[] { null, 1 });
                                }
                            }
                        });
                    }
                    if (this.mArchangelUpgradeStar != null)
                    {
                        // Rising star shows only for worn items that AdvanceModule allows; a click
                        // on a full-star item only shows a hint.
                        this.mArchangelUpgradeStar.SetVisibility((goodsData.Using > 0) && AdvanceModule.WhetherShowUpgradeStar(goodVO), false, true);
                        this.mArchangelUpgradeStar.OnClick = new Action(() => {
                            if (AdvanceModule.ArchangelIsFullStar(goodsData.GoodsID))
                            {
                                Super.HintMainText("EquipStartUp_MaxStartTips", false, false);
                            }
                            else
                            {
                                this.CloseWindow();
                                UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                                Global.ShowUI(UIViewID.ArchangeRisingStar, false, null, new object[] { goodsData });
                            }
                        });
                    }
                    if (this.mArchangeRelife != null)
                    {
                        // Relife starts hidden. For archangel gear with a config, it shows when
                        // the item is unworn, ReLifeEquip > 0 and the reset system is open, and
                        // the click checks ReLifeEquip again.
                        this.mArchangeRelife.SetVisibility(false, false, true);
                        if (GoodsManager.IsArchangelEquipments(goodVO))
                        {
                            AngelDevelopVO archangelVo = AngelDevelopVO.GetVoByWeaponID(goodsData.GoodsID);
                            if (archangelVo != null)
                            {
                                this.mArchangeRelife.OnClick = new Action(() => {
                                    if ((archangelVo != null) && (archangelVo.ReLifeEquip <= 0))
                                    {
                                        Super.HintMainText("Archangel_DontRelife", false, false);
                                    }
                                    else
                                    {
                                        this.CloseWindow();
                                        UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                                        AdvanceModule.Instance.RequestArchangelRelifeMaterial_UpMsg(goodsData.Id);
                                    }
                                });
                                this.mArchangeRelife.SetVisibility((goodsData.Using == 0) && ((archangelVo.ReLifeEquip > 0) && SystemOpen.IsGongNengOpend(SystemOpenID.ArchangelReset, false, false, false)), false, true);
                            }
                        }
                    }
                    if (this.mJingTongButton != null)
                    {
                        this.mJingTongButton.Visibility = PELLAREX.UIVisibility.Visible;
                        // Mastery is collapsed unless its system is open, JingTongID is neither -1
                        // nor 0, and the item is worn.
                        if (!(SystemOpen.IsGongNengOpend(SystemOpenID.EquipJingTong, false, false, false) && ((goodVO.JingTongID != -1) && (goodVO.JingTongID != 0))) || (goodsData.Using == 0))
                        {
                            this.mJingTongButton.Visibility = PELLAREX.UIVisibility.Collapsed;
                        }
                        this.mJingTongButton.OnClick = new Action(() => {
                            this.CloseWindow();
                            UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                            UIViewManager.Instance.OpenWindow(UIViewID.JingTong, true, new object[] { goodsData });
                        });
                    }
                    this.mWardrobeBtn.OnClick = new Action(() => {
                        this.CloseWindow();
                        GoodVO goodsvo = FlatBufferVO<GoodVO>.Instance.GetData(this.mGoodsData.GoodsID);
                        // The first wardrobe id of the item is used. If the angel wardrobe is
                        // closed, the click only closes this tip.
                        WardrobeVO targeVO = ConfigVO<WardrobeVO>.Instance.GetData(goodsvo.GetWardrobeIDArray()[0]);
                        if (targeVO.IsAngel && !WardrobeModule.IsAngelWardrobeSystemOpen())
                        {
                            return;
                        }
                        UIViewManager.Instance.OpenWindow(UIViewID.Wardrobe, true, new object[] { 2, targeVO.WardrobeID });
                        UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                    });
                    // A worn item shows unload. Otherwise use is recomputed: never for categories
                    // 9 and 10, and otherwise only for identified items that suit the player's
                    // occupation and pass the archangel limit.
                    if (goodsData.Using == 1)
                    {
                        this.mXieXiaBtn.SetVisibility(true, false, true);
                        this.CanvasPanelButton.Visibility = PELLAREX.UIVisibility.Visible;
                    }
                    else
                    {
                        PELLAREX.TMButton button = this.mUseBtn;
                        bool visibility = false;
                        switch (categoriy)
                        {
                            case 9:
                            case 10:
                                break;

                            default:
                                if (!GoodsManager.IsNeedJianDing(goodsData, false, false) && GoodsManager.IsCurrentOccupationEquip(goodVO))
                                {
                                    visibility = this.ShowArchangelUseBtn(goodVO);
                                }
                                break;
                        }
                        button.SetVisibility(visibility, false, true);
                        if (GoodsManager.IsNeedJianDing(goodsData, false, false))
                        {
                            this.mUseBtn.Visibility = PELLAREX.UIVisibility.Collapsed;
                            this.mWardrobeBtn.Visibility = PELLAREX.UIVisibility.Collapsed;
                        }
                    }
                }
                // For another role's item, the menu is hidden and the local player's comparable
                // item opens in the contrast window instead. Mount gear uses the hotfix
                // HorseEquipModule lookup. Other gear uses FindUsingEuip with the shown item's
                // BagIndex, then sets forge level, append level and jewels on the result from
                // EquipManager. A missing item shows LeaderNoEquip and returns, skipping the rest
                // of SetMenus.
                if (this.mGoodsOwnerTypes == GoodsOwnerTypes.OtherRole)
                {
                    if (this.mDuiBiButton != null)
                    {
                        this.mButton_More.SetVisibility(false, false, true);
                        (this.mMainWindow.GetWidgetByName("CanvasPanel_Btn") as CanvasPanel).Visibility = PELLAREX.UIVisibility.Hidden;
                        this.mDuiBiButton.Visibility = PELLAREX.UIVisibility.Hidden;
                        if (EquipManager.IsMountEquip(goodVO))
                        {
                            object[] args = new object[] { goodVO };
                            this.m_ComparegoodsData = (GoodsData) HotfixGameInterface.InvokeModuleStatic("HorseEquipModule", "HorseEquipContrastTipsLogic", args);
                            if (this.m_ComparegoodsData == null)
                            {
                                Super.HintMainText("LeaderNoEquip", false, false);
                                return;
                            }
                        }
                        else
                        {
                            this.m_ComparegoodsData = BagUtil.FindUsingEuip(goodVO.Categoriy, this.mGoodsData.BagIndex);
                            if (this.m_ComparegoodsData == null)
                            {
                                Super.HintMainText("LeaderNoEquip", false, false);
                                return;
                            }
                            this.m_ComparegoodsData.Forge_level = EquipManager.GetQiangHuaLevel(this.m_ComparegoodsData);
                            this.m_ComparegoodsData.AppendPropLev = EquipManager.GetZhuiJiaLevel(this.m_ComparegoodsData);
                            this.m_ComparegoodsData.Jewellist = EquipManager.GetJewelList(this.m_ComparegoodsData);
                        }
                        this.AddOtherRoleContrastTips(this.m_ComparegoodsData);
                    }
                }
                if (this.mGoodsOwnerTypes == GoodsOwnerTypes.Wardrobe)
                {
                    // Worn in the current wardrobe level: unload shows, and replace also shows
                    // unless the bag is open, in which case the two sit at x 0 and x 190. Not
                    // worn: only collect shows.
                    bool usingInCurrentLevel = WardrobeModule.IsUsingInCurrentLevel(goodsData);
                    this.CanvasPanelButton.Visibility = PELLAREX.UIVisibility.Visible;
                    if (usingInCurrentLevel)
                    {
                        this.mWardrobeBtn.Visibility = PELLAREX.UIVisibility.Collapsed;
                        this.mXieXiaBtn.Visibility = PELLAREX.UIVisibility.Visible;
                        this.TMButton_ShouCang.Visibility = PELLAREX.UIVisibility.Collapsed;
                        this.TMButton_TiHuan.Visibility = WardrobeModule.IsBagOpen ? PELLAREX.UIVisibility.Collapsed : PELLAREX.UIVisibility.Visible;
                        if (!WardrobeModule.IsBagOpen)
                        {
                            this.mXieXiaBtn.slotPosition = new ZalbeRia.Vector2(0f, 0f);
                            this.TMButton_TiHuan.slotPosition = new ZalbeRia.Vector2(190f, 0f);
                        }
                    }
                    else
                    {
                        this.mWardrobeBtn.Visibility = PELLAREX.UIVisibility.Collapsed;
                        this.mXieXiaBtn.Visibility = PELLAREX.UIVisibility.Collapsed;
                        this.TMButton_ShouCang.Visibility = PELLAREX.UIVisibility.Visible;
                        this.TMButton_TiHuan.Visibility = PELLAREX.UIVisibility.Collapsed;
                    }
                    if (this.mRefineButton != null)
                    {
                        // Each later check can only collapse refine. It stays visible only with
                        // JinJieType > 0, refinement open, an identified item, a non-zero
                        // WardrobeAttrPercent and use in the current level.
                        if (goodVO.JinJieType > 0)
                        {
                            this.mRefineButton.SetVisibility(true, false, true);
                        }
                        if (!SystemOpen.IsGongNengOpend(SystemOpenID.EquipJinJie, false, false, false))
                        {
                            this.mRefineButton.Visibility = PELLAREX.UIVisibility.Collapsed;
                        }
                        if (GoodsManager.IsNeedJianDing(goodsData, false, false))
                        {
                            this.mRefineButton.Visibility = PELLAREX.UIVisibility.Collapsed;
                        }
                        if (goodVO.WardrobeAttrPercent == 0)
                        {
                            this.mRefineButton.Visibility = PELLAREX.UIVisibility.Collapsed;
                        }
                        if (!usingInCurrentLevel)
                        {
                            this.mRefineButton.Visibility = PELLAREX.UIVisibility.Collapsed;
                        }
                        this.mRefineButton.OnClick = new Action(() => {
                            this.CloseWindow();
                            UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                            UIViewManager.ClearGlobalPreUIViewData();
                            Global.ShowUI(UIViewID.Advance, false, null, new object[] { 1, goodsData });
                        });
                    }
                    // Collect is refused with a message box when any gem slot key or value exceeds
                    // 10. Otherwise the item goes into the current level's wardrobe, replacing the
                    // contrast window's item id, or 0 when there is none.
                    this.TMButton_ShouCang.OnClick = new Action(() => {
                        GoodVO goodsvo = FlatBufferVO<GoodVO>.Instance.GetData(this.mGoodsData.GoodsID);
                        WardrobeVO wardrobeVO = WardrobeModule.GetVObyLevel(WardrobeModule.CurrLevel);
                        bool storeRefused = false;
                        Dictionary<int, long> baoShiInfo = GoodsManager.GetBaoShiInfo(this.mGoodsData);
                        if (baoShiInfo != null)
                        {
                            foreach (KeyValuePair<int, long> pair in baoShiInfo)
                            {
                                if ((pair.Key > 10) || (pair.Value > 10L))
                                {
                                    storeRefused = true;
                                }
                            }
                        }
                        if (storeRefused)
                        {
                            Action<MessageBoxView> tempaction = delegate (MessageBoxView box) {
                                box.CloseWindow();
                            };
                            MessageBoxView.ShowMessageBox(Global.GetLang("Wardrobe_StoreEquipCollect"), Global.GetLang("STR_101244"), tempaction, -1, null, true, MessageBoxType.None);
                        }
                        else
                        {
                            GoodsData usingData = null;
                            EquipTipView contrastView = UIViewManager.Instance.FindWindow(UIViewID.EquipTipContrast) as EquipTipView;
                            if (contrastView != null)
                            {
                                usingData = contrastView.CurrentComparedGoodData;
                            }
                            if (usingData != null)
                            {
                                WardrobeModule.ChangeEquip(this.mGoodsData, wardrobeVO.WardrobeID, usingData.Id);
                            }
                            else
                            {
                                WardrobeModule.ChangeEquip(this.mGoodsData, wardrobeVO.WardrobeID, 0L);
                            }
                            UIViewManager.Instance.CloseWindow(UIViewID.EquipTip);
                            UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                        }
                    });
                    // Replace raises WardrobeRefresh with 2, 0 and the item's WardrobeSlot, then
                    // closes this tip.
                    this.TMButton_TiHuan.OnClick = new Action(() => {
                        UIEventCenter.Instance.Execute(EventType.WardrobeRefresh, new object[] { 2, 0, goodsData.WardrobeSlot });
                        UIViewManager.Instance.CloseWindow(UIViewID.EquipTip);
                    });
                    // This replaces the unload handler set in OnOpen: wardrobe unload calls
                    // ChangeEquip with the item's own id.
                    this.mXieXiaBtn.OnClick = new Action(() => {
                        GoodVO goodsvo = FlatBufferVO<GoodVO>.Instance.GetData(this.mGoodsData.GoodsID);
                        WardrobeVO wardrobeVO = WardrobeModule.GetVObyLevel(WardrobeModule.CurrLevel);
                        WardrobeModule.ChangeEquip(this.mGoodsData, wardrobeVO.WardrobeID, this.mGoodsData.Id);
                        UIViewManager.Instance.CloseWindow(UIViewID.EquipTip);
                    });
                }
                // Quenching shows only while the bag view is open, for non-archangel items with a
                // basic suit config for the player's occupation.
                NormalBagView bagView = UIViewManager.Instance.GetView(UIViewID.Bag) as NormalBagView;
                bool bagViewOpen = false;
                bagViewOpen = (bagView != null) && bagView.IsOpend;
                EquipSuitConfigVO basicSuitVO = GoodsManager.GetBasicSuitVO(this.mGoodsData, Global.Data.roleData.Occupation);
                if (((basicSuitVO != null) && !GoodsManager.IsArchangelEquipments(goodVO)) && bagViewOpen)
                {
                    this.mCuiLianBtn.SetVisibility(true, false, true);
                    this.mCuiLianBtn.OnClick = new Action(() => {
                        this.CloseWindow();
                        UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                        UIViewManager.Instance.OpenWindow(UIViewID.EquipSuitCuiLian, true, new object[] { goodsData });
                    });
                }
                else
                {
                    this.mCuiLianBtn.SetVisibility(false, false, true);
                }
                // The extension menu hook runs first and the caller's hide list after it, so the
                // hide list can also collapse buttons the hook showed.
                this.mExtend.InitMenu(this.mMainWindow, this.mGoodsData);
                this.HideBtns();
                TMButton btn = null;
                int visibleCount = 0;
                (this.mMainWindow.GetWidgetByName("CanvasPanel_Btn") as CanvasPanel).Visibility = PELLAREX.UIVisibility.Hidden;
                // Counts the ButtonList children that are neither Hidden nor Collapsed; btn ends
                // as the last such child.
                for (int j = 0; j < this.ButtonList.GetChildCount(); j++)
                {
                    if ((this.ButtonList.GetChildAt(j).Visibility != PELLAREX.UIVisibility.Hidden) && (this.ButtonList.GetChildAt(j).Visibility != PELLAREX.UIVisibility.Collapsed))
                    {
                        btn = this.ButtonList.GetChildAt(j) as TMButton;
                        visibleCount++;
                    }
                }
                if (this.ViewID == (int) UIViewID.EquipTipContrast)
                {
                    this.mXieXiaBtn.Visibility = PELLAREX.UIVisibility.Hidden;
                }
                // With no visible entries, or in the contrast tip, "more" is hidden and the panel
                // sits at (0, 15). With one entry, "more" runs that button's handler directly and
                // copies the text of its first child. With several, it toggles the menu.
                if ((visibleCount == 0) || (this.ViewID == (int) UIViewID.EquipTipContrast))
                {
                    this.mButton_More.Visibility = PELLAREX.UIVisibility.Hidden;
                    this.CanvasPanelButton.slotPosition = new ZalbeRia.Vector2(0f, 15f);
                }
                else if (visibleCount == 1)
                {
                    this.mButton_More.Visibility = PELLAREX.UIVisibility.Visible;
                    this.TMImage_167More.Visibility = PELLAREX.UIVisibility.Collapsed;
                    this.mButton_More.OnClick = btn.OnClick;
                    this.TMTextBlock_More.text = (btn.GetChildAt(0) as TextBlock).text;
                    this.CanvasPanelButton.slotPosition = new ZalbeRia.Vector2(100f, 15f);
                }
                else
                {
                    this.mButton_More.Visibility = PELLAREX.UIVisibility.Visible;
                    this.mButton_More.OnClick = new Action(this.ShowMenu);
                    this.TMTextBlock_More.text = Global.GetLang("STR_111070");
                    this.TMImage_167More.Visibility = PELLAREX.UIVisibility.HitTestInvisible;
                    this.CanvasPanelButton.slotPosition = new ZalbeRia.Vector2(100f, 15f);
                }
                // When none of the main-row buttons is visible, CanvasPanel_211 moves to x 88;
                // otherwise it sits at x -10.
                if (((!this.mXieXiaBtn.isVisibility && !this.mUseBtn.isVisibility) && (!this.TMButton_Change.isVisibility && !this.CanvasPanel_JianDing.isVisibility)) && (!this.TMButton_ShouCang.isVisibility && !this.TMButton_TiHuan.isVisibility))
                {
                    this.CanvasPanel_211.slotPosition = new ZalbeRia.Vector2(88f, 0f);
                }
                else
                {
                    this.CanvasPanel_211.slotPosition = new ZalbeRia.Vector2(-10f, 0f);
                }
                // Worn archangel gear opened from the Archangel owner type always offers unload.
                if (this.mGoodsOwnerTypes == GoodsOwnerTypes.Archangel)
                {
                    if (goodsData.Using == 1)
                    {
                        this.mXieXiaBtn.SetVisibility(true, false, true);
                        this.CanvasPanelButton.Visibility = PELLAREX.UIVisibility.Visible;
                    }
                }
                // Both run last, so their layout and visibility changes override the placement
                // above.
                this.SetArchangelReplaceBtn(goodVO);
                this.SetSuitInfoBtn(goodVO);
            }
        }

        public void ShowMenu()
        {
            if (this.HiddenMenu)
            {
                (this.mMainWindow.GetWidgetByName("CanvasPanel_Btn") as CanvasPanel).Visibility = PELLAREX.UIVisibility.Visible;
            }
            else
            {
                (this.mMainWindow.GetWidgetByName("CanvasPanel_Btn") as CanvasPanel).Visibility = PELLAREX.UIVisibility.Hidden;
            }
            this.HiddenMenu = !this.HiddenMenu;
        }

        /// <summary>
        /// True only when the item and its config exist, JinJie or NewJinJie is positive, the
        /// category is 0-32 (or the item is mount equipment) excluding 9, 10 and 0x21, and the item
        /// is unworn.
        /// </summary>
        public bool CanJinJie()
        {
            if (this.mGoodsData == null)
            {
                return false;
            }
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(this.mGoodsData.GoodsID);
            if (data == null)
            {
                return false;
            }
            return (((data.JinJie > 0) || (data.NewJinJie > 0)) && ((((data.Categoriy >= 0) && (data.Categoriy < 0x21)) || EquipManager.IsMountEquip(this.mGoodsData)) && (((data.Categoriy != 10) && (data.Categoriy != 9)) && ((data.Categoriy != 0x21) && (this.mGoodsData.Using == 0)))));
        }

        public void TipsCallBack(TipsOperationTypes type, int id = 0, HandTypes handTypes = HandTypes.None)
        {
        }

        public void SetIsShowJiaoYiPanel(bool isShowJiaoYiPanel)
        {
            if (this.mCanvasPanel_JiaoYiPanel != null)
            {
                this.mCanvasPanel_JiaoYiPanel.SetVisibility(isShowJiaoYiPanel, false, false);
            }
        }

        /// <summary>
        /// Moves the main EquipTip window to +CONTRANST_DISTANCE and clears its preview, then opens
        /// EquipTipContrast. In the callback the contrast view is placed on the left, filled with
        /// ContrastInit under this view's owner type, given both compared items and stored in
        /// ContrastTipsView. In the small layout the window opens with parameter 1 and its root
        /// panel moves down 15 units.
        /// </summary>
        public void AddContrastTips(GoodsData ComparegoodsData, GoodsData OtherComparegoodsData)
        {
            EquipTipView tipView = UIViewManager.Instance.FindWindow(UIViewID.EquipTip) as EquipTipView;
            if (tipView != null)
            {
                tipView.mMainWindow.transformPosition = new ZalbeRia.Vector2(CONTRANST_DISTANCE, 0f);
                tipView.ClearPreviewData();
            }
            EquipTipView contrastView = null;
            if (this.Small)
            {
                UIViewManager.Instance.SafeOpenWindow(UIViewID.EquipTipContrast, delegate (UIView args) {
                    contrastView = args as EquipTipView;
                    contrastView.mRootPanel.slotPosition = new ZalbeRia.Vector2(0f, -15f);
                    contrastView.SetContrastLocation();
                    contrastView.ContrastInit(ComparegoodsData, this.mGoodsOwnerTypes, null);
                    contrastView.SetComparegoodsData(ComparegoodsData, OtherComparegoodsData);
                    contrastView.ClearPreviewData();
                    this.ContrastTipsView = contrastView;
                }, true, new object[] { 1 });
            }
            else
            {
                UIViewManager.Instance.SafeOpenWindow(UIViewID.EquipTipContrast, delegate (UIView args) {
                    contrastView = args as EquipTipView;
                    contrastView.SetContrastLocation();
                    contrastView.ContrastInit(ComparegoodsData, this.mGoodsOwnerTypes, null);
                    contrastView.SetComparegoodsData(ComparegoodsData, OtherComparegoodsData);
                    contrastView.ClearPreviewData();
                    this.ContrastTipsView = contrastView;
                }, true, new object[0]);
            }
        }

        /// <summary>
        /// Mirror of AddContrastTips: the main tip moves to -CONTRANST_DISTANCE and the contrast
        /// tip goes to the right. The contrast tip is flagged CompareWithOther before the full Init
        /// runs as a SelfBag item, so ContrastInit already sees the flag.
        /// </summary>
        public void AddOtherRoleContrastTips(GoodsData tarData)
        {
            EquipTipView view = UIViewManager.Instance.FindWindow(UIViewID.EquipTip) as EquipTipView;
            if (view != null)
            {
                view.mMainWindow.transformPosition = new ZalbeRia.Vector2(-this.CONTRANST_DISTANCE, 0f);
                view.ClearPreviewData();
            }
            UIViewManager.Instance.SafeOpenWindow(UIViewID.EquipTipContrast, delegate (UIView args) {
                EquipTipView contrastView = args as EquipTipView;
                contrastView.SetOtherContrastLocation();
                contrastView.CompareWithOther = true;
                contrastView.Init(tarData, GoodsOwnerTypes.SelfBag, UIViewID.None, null, null);
                contrastView.ClearPreviewData();
            }, true, new object[0]);
        }

        /// <summary>
        /// Stores both items on the contrast view, and mCurrentComparedGoodData takes the first.
        /// With a second item, the change button closes the contrast window and reopens it with the
        /// two swapped. EquipRefine owners never see the change button.
        /// </summary>
        public void SetComparegoodsData(GoodsData ComparegoodsData, GoodsData OtherComparegoodsData)
        {
            this.m_ComparegoodsData = ComparegoodsData;
            this.m_OtherComparegoodsData = OtherComparegoodsData;
            this.mCurrentComparedGoodData = this.m_ComparegoodsData;
            if (this.m_OtherComparegoodsData != null)
            {
                Debug.LogError("比较的内容 底部按钮是否显示  显示", false, false);
                this.CanvasPanelButton.Visibility = PELLAREX.UIVisibility.Visible;
                this.TMButton_Change.Visibility = PELLAREX.UIVisibility.Visible;
                this.TMButton_Change.OnClick = delegate {
                    UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                    this.AddContrastTips(this.m_OtherComparegoodsData, this.m_ComparegoodsData);
                };
                this.mButton_More.Visibility = PELLAREX.UIVisibility.Hidden;
                this.CanvasPanelButton.slotPosition = new ZalbeRia.Vector2(0f, 15f);
            }
            else
            {
                Debug.LogError("比较的内容 底部按钮是否显示  隐藏", false, false);
                this.CanvasPanelButton.Visibility = PELLAREX.UIVisibility.Collapsed;
            }
            (this.mMainWindow.GetWidgetByName("CanvasPanel_Btn") as CanvasPanel).Visibility = PELLAREX.UIVisibility.Hidden;
            if (this.mGoodsOwnerTypes == GoodsOwnerTypes.EquipRefine)
            {
                this.TMButton_Change.Visibility = PELLAREX.UIVisibility.Hidden;
            }
        }

        /// <summary>
        /// Only for SelfBag equipment that is not archangel gear, with refinement open. The item
        /// must not compare higher in combat power and must not rate higher in the wardrobe. It
        /// must also have a JinJieType, and its worn counterpart must exist and pass
        /// AdvanceModule.IsShowRefineIcon.
        /// </summary>
        public bool DetectedRefineBtn(GoodsData _goodsData)
        {
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.EquipJinJie, false, false, false))
            {
                return false;
            }
            if (this.mGoodsOwnerTypes == GoodsOwnerTypes.SelfBag)
            {
                if (GoodsManager.IsEquip(_goodsData.GoodsID) && !GoodsManager.IsArchangelEquipments(_goodsData.GoodsID))
                {
                    double equipZhanLiCompareState = GoodsManager.GetEquipZhanLiCompareState(_goodsData, true);
                    bool higherInWardrobe = WardrobeModule.IsCombatForceHigher(_goodsData, false);
                    if ((equipZhanLiCompareState <= 0.0) && !higherInWardrobe)
                    {
                        int hitPoint = BagUtil.FindEquipBagIndex(_goodsData.Id);
                        GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(_goodsData.GoodsID);
                        if (data != null)
                        {
                            if (data.JinJieType == 0)
                            {
                                return false;
                            }
                            GoodsData wornData = BagUtil.FindUsingEuip(data.Categoriy, hitPoint);
                            if ((wornData != null) && AdvanceModule.IsShowRefineIcon(wornData, _goodsData))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        public GoodsData GetComparegoodsData()
        {
            return this.m_ComparegoodsData;
        }

        public void SetChangeBtnVisibility()
        {
            this.TMButton_Change.SetVisibility(false, false, true);
        }

        /// <summary>
        /// The contrast tip hides its own close button and menu panel, so the main tip's close
        /// button is the only one shown.
        /// </summary>
        public void SetContrastLocation()
        {
            this.mMainWindow.transformPosition = new ZalbeRia.Vector2(-this.CONTRANST_DISTANCE, 0f);
            (this.mMainWindow.GetWidgetByName("Close") as TMButton).Visibility = PELLAREX.UIVisibility.Hidden;
            (this.mMainWindow.GetWidgetByName("CanvasPanel_Btn") as CanvasPanel).Visibility = PELLAREX.UIVisibility.Hidden;
        }

        public void SetOtherContrastLocation()
        {
            this.mMainWindow.transformPosition = new ZalbeRia.Vector2(CONTRANST_DISTANCE, 0f);
            (this.mMainWindow.GetWidgetByName("Close") as TMButton).Visibility = PELLAREX.UIVisibility.Hidden;
            (this.mMainWindow.GetWidgetByName("CanvasPanel_Btn") as CanvasPanel).Visibility = PELLAREX.UIVisibility.Hidden;
        }

        public void SetCloseBtnVisibleState(PELLAREX.UIVisibility vVisibility)
        {
            (this.mMainWindow.GetWidgetByName("Close") as TMButton).Visibility = vVisibility;
        }

        public void ShowTradeTipPanel(GoodsOwnerTypes types, GoodsData gd)
        {
            if (this.TradeTipPanel != null)
            {
                // The trade notice shows only for tradable items in the player's own bag.
                bool visibility = (types == GoodsOwnerTypes.SelfBag) && GoodsManager.GoodsDataIsBusiness(gd);
                this.TradeTipPanel.SetVisibility(visibility, false, false);
            }
        }

        /// <summary>
        /// Closes the quantity popup if open, clears the get-way widget, raises EquipTipClose, and
        /// sets TipPreviewItem.ShowTipPreviewItem back to true, which the icon overload of Init
        /// requires before it shows a preview.
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
            if (UIViewManager.Instance.IsWindowOpen(UIViewID.OperateNum))
            {
                UIViewManager.Instance.CloseWindow(UIViewID.OperateNum);
            }
            this.mGoodsGetWayView.Clear();
            UIEventCenter.Instance.Execute(EventType.EquipTipClose, new object[0]);
            TipPreviewItem.ShowTipPreviewItem = true;
        }

        /// <summary>
        /// Ignores worn items and a closed donate system. The donate view opens only when there is
        /// no bag view or the bag view is open.
        /// </summary>
        public void EquipRecycled_Evt()
        {
            if (this.mGoodsData.Using == 1)
            {
                return;
            }
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.EquipDonate_Refine, true, false, false))
            {
                return;
            }
            NormalBagView bagView = UIViewManager.Instance.GetView(UIViewID.Bag) as NormalBagView;
            if ((bagView == null) || bagView.IsOpend)
            {
                this.CloseWindow();
                UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast);
                ShiLiHotfixGameInterface.OpenDonateUIView(true, 2);
            }
        }

        public void ClearPreviewData()
        {
            this.Image3DInstance.ClearData();
            this.CanvasPanel_160.Visibility = PELLAREX.UIVisibility.Collapsed;
        }

        /// <summary>
        /// Sends the archangel unload only for archangel gear, and returns whether it did so.
        /// </summary>
        public bool UnWearArchangel_Evt(long vGoodsDbId, int vGoodsId)
        {
            bool isArchangel = GoodsManager.IsArchangelEquipments(vGoodsId);
            if (isArchangel)
            {
                ArchangelHotfixGameInterface.UnWearArchangel_Evt(vGoodsDbId);
            }
            return isArchangel;
        }

        /// <summary>
        /// Main-weapon position maps to archangel BagIndex 1, off-weapon to 2, and anything else to
        /// 0. The list is cleared and refilled with worn archangel-category items at that index;
        /// for example, a main weapon gathers those with BagIndex 1.
        /// </summary>
        public void ShowArchangelTitle(RoleData roleData, GoodsData vGoodsData)
        {
            int archangelHand = 0;
            EquipGridIndex equipPosition = GoodsManager.GetEquipPosition(roleData, vGoodsData);
            if (equipPosition == EquipGridIndex.WuQi)
            {
                archangelHand = 1;
            }
            else if (equipPosition == EquipGridIndex.FuWuQi)
            {
                archangelHand = 2;
            }
            this.m_ArchangelWeapon.Clear();
            Dictionary<long, GoodsData> usingGoodsDataList = GoodsManager.GetUsingGoodsDataList();
            if (!UtilityFunctions.IsNullOrEmpty<long, GoodsData>(usingGoodsDataList))
            {
                foreach (KeyValuePair<long, GoodsData> pair in usingGoodsDataList)
                {
                    GoodsData data = pair.Value;
                    if (data != null)
                    {
                        GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
                        if ((goodVO != null) && (goodVO.Categoriy == (int) ItemCategories.Archangel))
                        {
                            if (data.BagIndex == archangelHand)
                            {
                                this.m_ArchangelWeapon.Add(data);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Non-archangel gear always passes. Archangel gear passes while fewer than two worn
        /// ItemCategories.Archangel items share its suit attribute.
        /// </summary>
        public bool ShowArchangelUseBtn(GoodVO vGoodVo)
        {
            if (!GoodsManager.IsArchangelEquipments(vGoodVo))
            {
                return true;
            }
            Dictionary<long, GoodsData> usingGoodsDataList = GoodsManager.GetUsingGoodsDataList();
            int suitAttribute = 0;
            AngelDevelopVO voByWeaponID = AngelDevelopVO.GetVoByWeaponID(vGoodVo.ID);
            if (voByWeaponID != null)
            {
                suitAttribute = voByWeaponID.SuitAttribute;
            }
            int sameSuitWornCount = 0;
            if (!UtilityFunctions.IsNullOrEmpty<long, GoodsData>(usingGoodsDataList))
            {
                foreach (KeyValuePair<long, GoodsData> pair in usingGoodsDataList)
                {
                    GoodsData data = pair.Value;
                    if ((data != null) && (data.Using > 0))
                    {
                        AngelDevelopVO wornAngelVO = AngelDevelopVO.GetVoByWeaponID(data.GoodsID);
                        // Only worn items with an archangel config for another suit are skipped.
                        // Items without a config are still counted if their category is Archangel.
                        if ((wornAngelVO != null) && (wornAngelVO.SuitAttribute != suitAttribute))
                        {
                            continue;
                        }
                        GoodVO wornGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
                        if ((wornGoodVO != null) && (wornGoodVO.Categoriy == (int) ItemCategories.Archangel))
                        {
                            sameSuitWornCount++;
                        }
                    }
                }
            }
            return (sameSuitWornCount < 2);
        }

        /// <summary>
        /// Shown only for worn archangel gear opened from the Archangel owner type. The button
        /// panels are moved to their shifted layout, and the click raises ArchangelReplace with the
        /// item before closing the tip.
        /// </summary>
        public void SetArchangelReplaceBtn(GoodVO vGoodVo)
        {
            if (GoodsManager.IsArchangelEquipments(vGoodVo) && this.mArchangelReplace)
            {
                this.mArchangelReplace.SetVisibility(false, false, true);
                if ((this.mGoodsData != null) && ((this.mGoodsData.Using == 1) && (this.mGoodsOwnerTypes == GoodsOwnerTypes.Archangel)))
                {
                    if (this.mArchangelReplace)
                    {
                        this.CanvasPanel_211.slotPosition = new ZalbeRia.Vector2(-10f, 0f);
                        this.CanvasPanelButton.slotPosition = new ZalbeRia.Vector2(100f, 15f);
                        this.mArchangelReplace.Visibility = PELLAREX.UIVisibility.Visible;
                        this.mArchangelReplace.OnClick = delegate {
                            UIEventCenter.Instance.Execute(EventType.ArchangelReplace, new object[] { this.mGoodsData });
                            UIViewManager.Instance.CloseWindow(UIViewID.EquipTip);
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Visible for non-archangel items that have a basic suit config for the player's
        /// occupation. Unidentified or award items without a suit group always keep it hidden.
        /// </summary>
        public void SetSuitInfoBtn(GoodVO vGoodVo)
        {
            this.mShowSuitBtn.SetVisibility(false, false, true);
            if ((GoodsManager.IsNeedJianDing(this.mGoodsData, false, false) || this.mGoodsData.isAward) && (this.mGoodsData.EquipSuitGroupID <= 0))
            {
                return;
            }
            if ((Global.Data.roleData != null) && !GoodsManager.IsArchangelEquipments(vGoodVo))
            {
                EquipSuitConfigVO basicSuitVO = GoodsManager.GetBasicSuitVO(this.mGoodsData, Global.Data.roleData.Occupation);
                if (basicSuitVO != null)
                {
                    this.mShowSuitBtn.SetVisibility(true, false, true);
                    return;
                }
            }
            this.mShowSuitBtn.SetVisibility(false, false, true);
        }

        /// <summary>
        /// The suit tip opens to the right of the button: 141 units in the main tip and 246 in the
        /// contrast tip.
        /// </summary>
        public void ShowSuitInfo()
        {
            ZalbeRia.Vector2 tipPosition = this.mShowSuitBtn.GetWidgetScreenPostion(ZalbeRia.Vector2.zero);
            if (this.ViewID == (int) UIViewID.EquipTip)
            {
                tipPosition.x += 141f;
            }
            else
            {
                tipPosition.x += 246f;
            }
            this.mSuitPrefab.SetVisibility(false, false, false);
            UIViewManager.Instance.OpenWindow(UIViewID.EquipTipSuit, true, new object[] { this.mGoodsData, tipPosition });
        }

        /// <summary>
        /// Returns the first worn archangel item with the same SuitAttribute and UnlockSlot, in the
        /// dictionary's enumeration order, or null when the item has no archangel config or nothing
        /// matches.
        /// </summary>
        public GoodsData GetCompareArchangel(GoodsData vGoodsData)
        {
            GoodsData data = null;
            AngelDevelopVO voByWeaponID = AngelDevelopVO.GetVoByWeaponID(vGoodsData.GoodsID);
            if (voByWeaponID == null)
            {
                return null;
            }
            Dictionary<long, GoodsData> usingGoodsDataList = GoodsManager.GetUsingGoodsDataList();
            if (!UtilityFunctions.IsNullOrEmpty<long, GoodsData>(usingGoodsDataList))
            {
                foreach (KeyValuePair<long, GoodsData> pair in usingGoodsDataList)
                {
                    GoodsData wornData = pair.Value;
                    if ((wornData != null) && GoodsManager.IsArchangelEquipments(wornData.GoodsID))
                    {
                        AngelDevelopVO wornAngelVO = ConfigVO<AngelDevelopVO>.Instance.GetData(wornData.GoodsID);
                        if (((wornAngelVO != null) && (wornAngelVO.SuitAttribute == voByWeaponID.SuitAttribute)) && (voByWeaponID.UnlockSlot == wornAngelVO.UnlockSlot))
                        {
                            data = wornData;
                            break;
                        }
                    }
                }
            }
            return data;
        }

        public GoodsData CurShowGoodsData
        {
            get
            {
                return this.mGoodsData;
            }
        }

        /// <summary>
        /// Read by the other EquipTipView instance, which finds this window through UIViewManager.
        /// </summary>
        public GoodsData CurrentComparedGoodData
        {
            get
            {
                return this.mCurrentComparedGoodData;
            }
            set
            {
                this.mCurrentComparedGoodData = value;
            }
        }

        /// <summary>
        /// Write-only; ContrastInit reads the backing field to choose the "mine" banner.
        /// </summary>
        public bool CompareWithOther
        {
            set
            {
                this.mCompareWithOther = value;
            }
        }

        public GoodsOwnerTypes GoodsOwnerTypes
        {
            get
            {
                return this.mGoodsOwnerTypes;
            }
        }

        public delegate void DPSelectedItemEventHandler(object sender, DPSelectedItemEventArgs args);
    }
}
