/*
 * Drives the equipment advance screen in two modes: refine, where the player picks an item and the
 * NormalAdvanceView panel performs the advance, and inheritance, where a source and a target item
 * fill two slots and a server request moves experience between them. OnOpen loads the 3D actor,
 * looks up widgets by name, registers events and calls OnClickTabButton, which clears selections
 * and calls UpdateUI. UpdateUI collects goods lists in the shared AdvanceData and rebuilds the
 * left scroll list through UpdateEquipItemList. Each row widget records its list position as
 * Index, and AdvanceData.selectedEquipItemIndex tracks the selection, so positions stay valid only
 * while the list is cleared through ClearAdvanceEquipItemScrollBox before each rebuild. Server
 * results arrive as events that refresh red dots and rows in place.
 */
using AldaRix.GameFramework;
using Server;
using System.Collections.Generic;
using System.Linq;
using PELLAREX;
using Server.Data;
using ZalbeRia;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 进阶UI
    /// </summary>
    public class AdvanceUIView : UIView
    {
        #region members

        /// <summary>
        /// Blueprint class path passed to LoadModel in OnOpen to create the actor that shows the
        /// equipped model and the ironsmith animations.
        /// </summary>
        public const string ACTOR_VIEW_FILENAME = "/Game/Prefabs/Model/Actorview_Equip.Actorview_Equip_C";
        /// <summary>
        /// Returned by GetUIPath; OnOpen loads the main window from it.
        /// </summary>
        public const string UI_PATH_FILENAME = "/Game/UI/Advance/AdvanceUI";
        public const int EXCELLENT_PROPERTY_COUNT = 6;
        /// <summary>
        /// Hex colour strings handed to NormalAdvanceView.SetCostTextColor: the first when bound
        /// gold covers AdvanceData.moneyCost, the second when it does not.
        /// </summary>
        public const string COST_COLOR_STRING = "FFFFFF";
        public const string COST_RED_COLOR_STRING = "ff0000";
        
        /// <summary>
        /// Singleton module cached in OnOpen; its GetModuleData result becomes mAdvanceData, the
        /// state this view shares with NormalAdvanceView and the static AdvanceModule accessors.
        /// </summary>
        public AdvanceModule mAdvanceModule;

        /// <summary>
        /// Holds the tab index, the selected row index, the goods lists and the cost that every
        /// handler here reads; OnClose resets it.
        /// </summary>
        public AdvanceData mAdvanceData;

        /// <summary>
        /// One widget per row of the left scroll box, in the same order as its children; each
        /// widget's Index is its position here, and OnSelected hands that position back to
        /// OnSelectEquipItem.
        /// </summary>
        public List<AdvanceEquipItemWidget> mAdvanceEquipItemViewList = new List<AdvanceEquipItemWidget>();
        public ScrollBox mEquipScrollBox;

        /// <summary>
        /// Shown instead of mTaoZhuangCanvas when there is nothing to list;
        /// SetEmptyCanvasPanelActive always sets the two opposite.
        /// </summary>
        public CanvasPanel mEmptyCanvasPanel;

        public TMButton mTipBtn;
        public TMImage  mInfoBtn_Img;

        private CanvasPanel mTaoZhuangCanvas;

        public const int TAB_ITEM_COUNT = 0;
        /// <summary>
        /// Sized by TAB_ITEM_COUNT; every access to it in this view goes through a bound check, so
        /// indices outside the array are ignored.
        /// </summary>
        public AdvanceTabItemView[] mAdvanceTabItemViewArray = new AdvanceTabItemView[TAB_ITEM_COUNT];
        public CanvasPanel mTabCanvasPanel;

        private ZalbeRia.GameObject peldatecActor = null;                              // 因为进阶和打造共用一个UI，所以暂时放在UI上控制
        /// <summary>
        /// Tab red dots looked up by fixed names in OnOpen; UpdateUI drives them from the level-up
        /// and DaTianShi red dot checks, and their setters skip them when the lookup returned null.
        /// </summary>
        public TMImage mZhuoYueRedPoint;
        public TMImage mDaTianShiRedPoint;

        /// <summary>
        /// Right-hand panel for refine mode: OnSelectNormalEquipItem feeds it the main goods, it
        /// owns the cost text, and its remove and advance buttons call back into OnQuChuMain,
        /// OnQuChuAssist0 and OnAdvance.
        /// </summary>
        public NormalAdvanceView mNormalAdvanceView;

        /// <summary>
        /// Wraps peldatecActor; created right after the actor in OnOpen and released in OnClose. It
        /// plays the create animation, supplies the QianghuaButtonCd delay and shows bubbles.
        /// </summary>
        public PeldaTecAnimationController m_peldatecCtrl;
        #endregion members

        #region UI

        /// <summary>
        /// Filter drop-down: pnlFilter is the whole control, pnlFilterExtend the opened list that
        /// ShowFilterExtend fills, pnlFilterClose the area whose image closes the list, and the two
        /// arrow images show open or closed.
        /// </summary>
        public CanvasPanel pnlFilter;
        
        public TMButton btnFilter;

        public TMTextBlock txtFilterName;

        public CanvasPanel pnlFilterExtend;
        
        public VerticalBox boxFilter;

        /// <summary>
        /// Last value passed to FilterChoose; UpdateUI collects with 0 and resets the label to the
        /// all entry but leaves this field unchanged.
        /// </summary>
        public int currFilter = 0;

        public CanvasPanel pnlFilterClose;
        public TMImage imgFilterClose;

        public TMImage imgArrowUp;
        public TMImage imgArrowDown;
        #endregion UI

        /// <summary>
        /// Looked up by name in OnAdvanceUpdate each time a result arrives on the Normal tab, then
        /// used to play the advance animation.
        /// </summary>
        public PrefabWidget m_AdvanceBG;
        public PrefabWidget m_AdvanceCG;
        public PrefabWidget m_ZY_AdvanceCG;
        #region Event Handlers & Relative Functions

        /// <summary>
        /// Sets up the view in a fixed order: module and data first, since every handler reads
        /// them; then the actor and its controller; then the window, whose widgets must exist
        /// before InitUIComponents and the button handlers are wired. When present, parameters[0]
        /// is cast to ERefineUIType and copied to NormalAdvanceView before OnClickTabButton builds
        /// the list, so the list is built in that mode; parameters[1] is a GoodsData to preselect.
        /// If no window loads, the registrations and steps after the window block still run.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            mAdvanceModule = AdvanceModule.Instance;
            mAdvanceData = mAdvanceModule.GetModuleData();

            RegisterUIEvent(EventType.LockViewUIClose, CloseLockView);
            RegisterUIEvent(EventType.AdvanceXiLianFinish, OnAdvanceXiLianFinishUpdateUI);

            // The controller below wraps this actor and the equipment models are loaded onto it,
            // so it has to exist first.
            peldatecActor = LoadModel(ACTOR_VIEW_FILENAME, true, 100009);
            m_peldatecCtrl = new PeldaTecAnimationController(peldatecActor);
            EquipManager.LoadAllEquipmentModel(peldatecActor,false);

            mMainWindow = LoadUI(GetUIPath());
            if (mMainWindow != null)
            {
                mTabCanvasPanel = mMainWindow.GetWidgetByName("UpYeQian") as CanvasPanel;

                mEquipScrollBox = mMainWindow.GetWidgetByName("EquipScrollBox") as ScrollBox;
                mTipBtn = mMainWindow.GetWidgetByName("InfoButton") as TMButton;
                mInfoBtn_Img = mMainWindow.GetWidgetByName("InfoBtn_Img") as TMImage;
                for (int i = 0; i < TAB_ITEM_COUNT; i++)
                {
                    var tabCanvasPanel = mMainWindow.GetWidgetByName(string.Format("TabCanvasPanel{0}", i)) as CanvasPanel;
                    var offCanvasPanel = mMainWindow.GetWidgetByName(string.Format("BtnGroup_off{0}", i)) as CanvasPanel;
                    var onCanvasPanel  = mMainWindow.GetWidgetByName(string.Format("BtnGroup_on{0}", i)) as CanvasPanel;
                    var tabButton      = mMainWindow.GetWidgetByName(string.Format("TabButton{0}", i)) as TMButton;
                    var redPoint       = mMainWindow.GetWidgetByName(string.Format("RedPoint{0}", i)) as TMImage;
                    mAdvanceTabItemViewArray[i] = new AdvanceTabItemView(tabCanvasPanel, offCanvasPanel, onCanvasPanel, tabButton, i, redPoint);
                    mAdvanceTabItemViewArray[i].SetActive(false);
                    mAdvanceTabItemViewArray[i].OnClickEvent = (index) => 
                    {
                    };
                }
                mZhuoYueRedPoint = mMainWindow.GetWidgetByName("RedPoint1") as TMImage;
                mDaTianShiRedPoint = mMainWindow.GetWidgetByName("RedPoint2") as TMImage;

                mNormalAdvanceView = new NormalAdvanceView(mMainWindow);
                mNormalAdvanceView.RegisterQuChuMainEvent(OnQuChuMain);         // 第二个参数非必须
                mNormalAdvanceView.RegisterQuChuAssistEvent0(OnQuChuAssist0);   // 第二个参数非必须
                mNormalAdvanceView.RegisterAdvanceEvent(OnAdvance);             // 第二个参数非必须

                mEmptyCanvasPanel = mMainWindow.GetWidgetByName("EmptyCanvasPanel") as CanvasPanel;
                mTaoZhuangCanvas = mMainWindow.GetWidgetByName("TaoZhuang") as CanvasPanel;

                // Opens the shared instruction popup anchored to the tip button.
                mTipBtn.OnClick = () => CommonInstructionView.Open(mTipBtn, 7);
                pnlFilter = mMainWindow.GetWidgetByName("CanvasPanel_142") as CanvasPanel;
                txtFilterName = mMainWindow.GetWidgetByName("TMTextBlock_191") as TMTextBlock;
                pnlFilterExtend = mMainWindow.GetWidgetByName("CanvasPanel_XiaLa") as CanvasPanel;
                boxFilter = mMainWindow.GetWidgetByName("VerticalBox_164") as VerticalBox;

                btnFilter = mMainWindow.GetWidgetByName("TMButton_199") as TMButton;

                pnlFilterClose = mMainWindow.GetWidgetByName("CanvasPanel_Zhe") as CanvasPanel;
                imgFilterClose = mMainWindow.GetWidgetByName("TMImage_57") as TMImage;

                imgArrowUp = mMainWindow.GetWidgetByName("TMImage_up") as TMImage;
                imgArrowDown = mMainWindow.GetWidgetByName("TMImage_down") as TMImage;

                // The filter list starts closed, so only the down arrow is visible.
                imgArrowUp.SetVisibility(false);

                mEmptyTitle = mMainWindow.GetWidgetByName("TextBlock_47") as TextBlock;
                mEmptyContent = mMainWindow.GetWidgetByName("TextBlock") as TextBlock;

                // Advance results refresh rows and the normal panel; equipment load events rebuild
                // the whole list through UpdateUI.
                RegisterUIEvent((int)ModuleEventID.EquipAdvanceResult, OnAdvanceUpdate);
                RegisterUIEvent(EventType.LoadEquip, OnLoadEquip);

                // Needs mMainWindow; wires the close-inheritance and inheritance buttons.
                InitUIComponents();

                AddToViewport();

                // A UI type passed by the caller is applied before OnClickTabButton so the
                // rebuild, the default selection and each row's state follow that mode.
                if (parameters.CheckArrayBound(0))
                {
                    m_CurrentUIType = (ERefineUIType)parameters[0];

                    if (null != mNormalAdvanceView)
                        mNormalAdvanceView.UIType = m_CurrentUIType;
                }

                // Activates tab 0, clears the selected goods and rebuilds the list through
                // UpdateUI; with default selection on, a row can already be selected before the
                // goods parameter below is handled.
                OnClickTabButton();

                // A passed goods item is selected only after the list exists, since selection
                // needs the row at its index; without one the stored index is set back to -1 after
                // the build.
                if (parameters.CheckArrayBound(1))
                {
                    SelectEquipItemByGoodsData(parameters[1] as GoodsData);
                }
                else
                {
                    // 手动清空为默认选项
                    mAdvanceData.selectedEquipItemIndex = -1;
                }
            }

            // Money changes recompute whether the cost can be paid and recolour the cost text.
            RegisterUIEvent(EventType.UpdateMoney, NotifyRefreshGoldEquipJinJie);

            RegisterUIEvent(EventType.GetBagGoodData, GetBagGoodDataUIEvent);

            // All three ids share OnTabRedDotEvent, which maps each id to a tab slot.
            RegRedDotEvent(RedDotId.EquipmnetMenu_NormalJinJie, OnTabRedDotEvent, true);
            RegRedDotEvent(RedDotId.EquipmnetMenu_LevelUp, OnTabRedDotEvent, true);
            RegRedDotEvent(RedDotId.EquipmnetMenu_DaTianShi, OnTabRedDotEvent, true);

            // Shows the ironsmith for the module's current main goods; when that call reports it
            // visible, bubble 1001 is shown.
            var vIronsmithActive = EquipManager.SetIronsmithVisibleState(AdvanceModule.MainGoodsData);
            if (vIronsmithActive)
            {
                m_peldatecCtrl.ShowBubbleById(1001);
            }
            // Runs last: in inheritance mode it fills the slots from the module's source and
            // target goods, otherwise it calls ShowRefineUI, which runs OnClickTabButton again.
            InitUIDatas();
        }

        public override string GetUIPath()
        {
            return UI_PATH_FILENAME;
        }

        /// <summary>
        /// Maps a red dot id to a tab slot (NormalJinJie to 0, NormalUpgrade to 1, DaTianShi to 2);
        /// any other id leaves -1 and returns, and a slot past the tab array is skipped.
        /// item.IsActive then turns that tab's dot on or off.
        /// </summary>
        public void OnTabRedDotEvent(int id, RedDotItem item)
        {
            int index = -1;
            switch ((RedDotId)id)
            {
                case RedDotId.EquipmnetMenu_NormalJinJie: index = 0; break;
                case RedDotId.EquipmnetMenu_NormalUpgrade: index = 1; break;
                case RedDotId.EquipmnetMenu_DaTianShi: index = 2; break;
            }
            if (index < 0)
                return;
            if (mAdvanceTabItemViewArray != null && index < mAdvanceTabItemViewArray.Length)
            {
                mAdvanceTabItemViewArray[index].SetIsShowRedDot(item.IsActive);
            }
        }

        /// <summary>
        /// 当打开金币进阶界面时，玩家身上的金币改变时需要进行界面更新
        /// </summary>
        /// <param name="obj"></param>
        public void NotifyRefreshGoldEquipJinJie(EventObject obj = null)
        {
            // On tab 0 only money events whose first parameter is BindJinBi or JinBi count, and
            // those also refresh every row red dot; on other tabs each call recomputes the colour
            // alone. Only bound gold is compared, cast to int: with 500 bound gold and a moneyCost
            // of 800, isMoneyEnough becomes false and the cost turns red.
            if (mAdvanceData != null && mAdvanceData.tabIndex == 0)
            {
                //更新金币数量的显示：红色/白色
                DefaultEventObject eventObjects = obj as DefaultEventObject;
                if (eventObjects != null && eventObjects.Param != null && eventObjects.Param.Length > 0)
                {
                    // Param[0] is unboxed through int before the enum cast, so it has to hold a
                    // value unboxable to int.
                    MoneyTypes moneyType = (MoneyTypes)((int)eventObjects.Param[0]);
                    if (moneyType == MoneyTypes.BindJinBi || moneyType == MoneyTypes.JinBi)
                    {
                        int bindGold = (int)Global.GetMoneyByType(MoneyTypes.BindJinBi);
                        if (bindGold >= mAdvanceData.moneyCost)//金币足够
                        {
                            mAdvanceData.isMoneyEnough = true;
                            mNormalAdvanceView.SetCostTextColor(COST_COLOR_STRING);
                        }
                        else
                        {
                            mAdvanceData.isMoneyEnough = false;
                            mNormalAdvanceView.SetCostTextColor(COST_RED_COLOR_STRING);
                        }
                        _updateAllItemUIRedDot();
                    }
                }
            }
            else
            {
                //更新金币数量的显示：红色/白色
                int bindGold = (int)Global.GetMoneyByType(MoneyTypes.BindJinBi);
                if (bindGold >= mAdvanceData.moneyCost)//金币足够
                {
                    mAdvanceData.isMoneyEnough = true;
                    mNormalAdvanceView.SetCostTextColor(COST_COLOR_STRING);
                }
                else
                {
                    mAdvanceData.isMoneyEnough = false;
                    mNormalAdvanceView.SetCostTextColor(COST_RED_COLOR_STRING);
                }
            }
        }

        /// <summary>
        /// Bag data was refreshed, so every cached GoodsData is swapped for the current object with
        /// the same Id; one whose Id is no longer found keeps its old object. The widgets then call
        /// SetData again to redraw with the new values.
        /// </summary>
        public void GetBagGoodDataUIEvent(EventObject obj)
        {
            // Only tab 0 keeps these cached goods objects; other tabs, and a null mAdvanceData,
            // return here.
            if (mAdvanceData == null || mAdvanceData.tabIndex != 0)
                return;

            var advanceData = AdvanceModule.AdvanceData;
            var sortedEquipGoodsDataList = advanceData.sortedEquipGoodsDataList;
            for (int i = 0; i < sortedEquipGoodsDataList.Count; i++)
            {
                long id = sortedEquipGoodsDataList[i].Id;
                GoodsData goodsData = AdvanceModule.GetGoodsDataById(id);
                if (goodsData != null)
                {
                    // The list is updated in place, slot by slot, so its order and count do not
                    // change.
                    sortedEquipGoodsDataList[i] = goodsData;
                }
            }

            var mMainGoodsData = AdvanceModule.MainGoodsData;
            if (mMainGoodsData != null)
            {
                // The main and material slots of NormalAdvanceView receive the objects looked up
                // again by their Ids.
                mNormalAdvanceView.SetMainGoodsData(AdvanceModule.GetGoodsDataById(mMainGoodsData.Id));
            }

            var mSubGoodsData0 = AdvanceModule.SubGoodsData0;
            if (mSubGoodsData0 != null)
            {
                mNormalAdvanceView.SetCaiLiaoGoodsData(AdvanceModule.GetGoodsDataById(mSubGoodsData0.Id));
            }
            var equipItemDataList = AdvanceModule.AdvanceData.advanceEquipItemDataList;
            if (equipItemDataList != null && equipItemDataList.Count > 0)
            {
                for (int i = 0; i < equipItemDataList.Count; i++)
                {
                    GoodsData equipGoodsData = equipItemDataList[i].goodsData;
                    if (equipGoodsData != null)
                    {
                        GoodsData newEquipGoodsData = AdvanceModule.GetGoodsDataById(equipGoodsData.Id);
                        if (newEquipGoodsData != null)
                        {
                            equipItemDataList[i].goodsData = newEquipGoodsData;
                        }
                    }
                }
            }

            for (int i = 0; i < mAdvanceEquipItemViewList.Count; i++)
            {
                AdvanceEquipItemWidget item = mAdvanceEquipItemViewList[i];

                AdvanceEquipItemData equipItemData = item.mAdvanceEquipItemData;
                item.SetData(equipItemData);
            }
        }
        

        /// <summary>
        /// Tears down what OnOpen built: worn equipment models are unloaded and the shared
        /// AdvanceData reset before the actor is destroyed, then the controller and the normal
        /// panel are released and their fields set to null, so OnUpdate's null check skips the
        /// panel.
        /// </summary>
        protected override void OnClose()
        {
            EquipManager.UnLoadWearEquipments();

            mAdvanceData.Reset();

            peldatecActor.Destroy();
            m_peldatecCtrl.OnClose();
            m_peldatecCtrl = null;

            if (mNormalAdvanceView != null)
            {
                mNormalAdvanceView.Destroy();
                mNormalAdvanceView = null;
            }
        }

        /// <summary>
        /// Refreshes tab visibility and red dots, then rebuilds the list without a filter: both
        /// goods lists are recollected with filter 0, copied into sortedEquipGoodsDataList with
        /// worn items before wardrobe items, and turned into row data. With no rows the empty panel
        /// shows a message chosen from tabIndex + 1 and the ironsmith is given null; otherwise the
        /// filter control is rewired, its label reset to the all entry, and the list rebuilt
        /// through UpdateEquipItemList(0).
        /// </summary>
        public void UpdateUI()
        {
            if (SystemOpen.IsGongNengOpend(SystemOpenID.DaTianShiAdvance))
            {
                // The DaTianShi tab and its dot appear only when that system is open; otherwise
                // the tab collapses and the dot is hidden.
                SetTabButtonVisibility((int)AdvanceData.AdvanceType.DaTianShi, PELLAREX.UIVisibility.SelfHitTestInvisible);
                if (mAdvanceData.CheckDaTianShiRedPointState())
                {
                    SetDaTianShiRedPointVisibility(UIVisibility.SelfHitTestInvisible);
                }
                else
                {
                    SetDaTianShiRedPointVisibility(UIVisibility.Hidden);
                }
            }
            else
            {
                SetTabButtonVisibility((int)AdvanceData.AdvanceType.DaTianShi, UIVisibility.Collapsed);
                SetDaTianShiRedPointVisibility(UIVisibility.Hidden);
            }

            if (AdvanceModule.DetectionEquipLevelUpRedDot())
            {
                SetZhuoYueRedPointVisibility(UIVisibility.SelfHitTestInvisible);
            }
            else
            {
                SetZhuoYueRedPointVisibility(UIVisibility.Hidden);
            }

            // Both lists are emptied before the two CollectSortedEquipList calls, one per
            // JinJieType, so nothing from an earlier build stays in them.
            mAdvanceData.GradeUpWardrobeEquipList.Clear();
            mAdvanceData.GradeUpWearEquipList.Clear();
            mAdvanceData.CollectSortedEquipList(JinJieType.EquipRefineAndGradeUp, 0, true);
            mAdvanceData.CollectSortedEquipList(JinJieType.EquipRefineCantGradeUp, 0, true);

            mAdvanceData.sortedEquipGoodsDataList.Clear();
            mAdvanceData.sortedEquipGoodsDataList.AddRange(mAdvanceData.GradeUpWearEquipList);
            mAdvanceData.sortedEquipGoodsDataList.AddRange(mAdvanceData.GradeUpWardrobeEquipList);

            List<AdvanceEquipItemData> gradeUpEquipItemDataList = mAdvanceData.CollectAdvanceEquipItemDataList();
            if (gradeUpEquipItemDataList.Count == 0)
            {
                // tabIndex + 1 is compared with the AdvanceType values to choose the empty texts;
                // when neither matches, the texts keep what they held.
                if (mAdvanceData.tabIndex + 1 == (int)AdvanceData.AdvanceType.Upgrade)
                {
                    mEmptyTitle.text = Global.GetLang("EquipJinJie_Text1");
                    mEmptyContent.text = Global.GetLang("EquipJinJie_Text10");
                }
                else if (mAdvanceData.tabIndex + 1 == (int)AdvanceData.AdvanceType.DaTianShi)
                {
                    mEmptyTitle.text = Global.GetLang("EquipShengJi_Text1");
                    mEmptyContent.text = Global.GetLang("EquipShengJi_Text5");
                }
                ShowEmptyState();

                // Passes null as the main goods, since no row exists to select.
                EquipManager.SetIronsmithVisibleState(null);
            }
            else
            {
                // The filter visibility is left untouched on the DaTianShi tab; elsewhere it shows
                // only if some wardrobe goods has a GoodVO with a nonzero WardrobeAttrPercent. The
                // break ends only the inner loop, but once the flag is true nothing resets it.
                if(mAdvanceData.tabIndex + 1 != (int)AdvanceData.AdvanceType.DaTianShi)
                {
                    //根据所有衣橱装备的情况显示筛选按钮
                    bool isShowFilter = false;
                    foreach (var data in WardrobeModule.DicData.Values)
                    {
                        foreach (var item in data.DicGoods.Values)
                        {
                            if (item != null)
                            {
                                GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(item.GoodsID);
                                if (vo != null)
                                {
                                    if (vo.WardrobeAttrPercent == 0)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        isShowFilter = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    pnlFilter.SetVisibility(isShowFilter);
                }
                
                
                // Resets the label to the all entry's text; ShowFilterExtend highlights whichever
                // entry has text equal to this label.
                txtFilterName.text = Global.GetLang("STR_111036");
                // Both handlers are assigned, not added, so each UpdateUI replaces the previous
                // ones instead of stacking them.
                btnFilter.OnClick = () =>
                {
                    ShowFilterExtend();
                    pnlFilterExtend.SetVisibility(true);
                    pnlFilterClose.SetVisibility(true);
                    imgArrowUp.SetVisibility(true);
                    imgArrowDown.SetVisibility(false);
                };
                imgFilterClose.OnClick = (s) => 
                {
                    pnlFilterExtend.SetVisibility(false);
                    pnlFilterClose.SetVisibility(false);
                    imgArrowUp.SetVisibility(false);
                    imgArrowDown.SetVisibility(true);
                };
                ShowNormalState();

                UpdateEquipItemList(0);
            }
        }

        /// <summary>
        /// 进行筛选
        /// </summary>
        public void ShowFilterExtend()
        {
            imgArrowDown.SetVisibility(false);
            imgArrowUp.SetVisibility(true);
            // Removes the entries from the previous open so they do not pile up.
            boxFilter.ClearChildren();
            
            //全部
            AdvanceFilterItem itemAll = new AdvanceFilterItem();
            itemAll.id = 0;
            itemAll.name.text = Global.GetLang("STR_111036");
            itemAll.nameUnselect.text = Global.GetLang("STR_111036");
            if (itemAll.name.text == txtFilterName.text)
            {
                itemAll.name.SetVisibility(true);
                itemAll.nameUnselect.SetVisibility(false);
                itemAll.imgSelect.SetVisibility(true);
            }
            else
            {
                itemAll.name.SetVisibility(false);
                itemAll.nameUnselect.SetVisibility(true);
                itemAll.imgSelect.SetVisibility(false);
            }
            itemAll.button.OnClick = () => 
            {
                FilterChoose(itemAll.id);
                pnlFilterExtend.SetVisibility(false);
                imgArrowUp.SetVisibility(false);
                imgArrowDown.SetVisibility(true);
                txtFilterName.text = Global.GetLang("STR_111036");
            };
            boxFilter.AddChildToVerticalBox(itemAll.mSelfWidget);

            //装备中
            AdvanceFilterItem itemUsing = new AdvanceFilterItem();
            itemUsing.id = -1;
            itemUsing.name.text = Global.GetLang("STR_111037");
            itemUsing.nameUnselect.text = Global.GetLang("STR_111037");
            if (itemUsing.name.text == txtFilterName.text)
            {
                itemUsing.name.SetVisibility(true);
                itemUsing.nameUnselect.SetVisibility(false);
                itemUsing.imgSelect.SetVisibility(true);
            }
            else
            {
                itemUsing.name.SetVisibility(false);
                itemUsing.nameUnselect.SetVisibility(true);
                itemUsing.imgSelect.SetVisibility(false);
            }
            itemUsing.button.OnClick = () =>
            {
                FilterChoose(itemUsing.id);
                pnlFilterExtend.SetVisibility(false);
                imgArrowUp.SetVisibility(false);
                imgArrowDown.SetVisibility(true);
                txtFilterName.text = Global.GetLang("STR_111037");
            };
            boxFilter.AddChildToVerticalBox(itemUsing.mSelfWidget);

            // Wardrobe levels are sorted by key before their entries are built.
            var dicOrdered = WardrobeModule.DicData
                .OrderBy(o => o.Key)
                .ToDictionary(o => o.Key, p => p.Value);
            foreach (var item in dicOrdered)
            {
                //需要有一件装备不在衣橱中，才会显示该衣橱等级的筛选
                if (!AdvanceData.FilterCannotGradeUpWardrobeItem(item.Value.DicGoods))
                    continue;

                // Declared inside the loop body, so each click handler captures its own entry and
                // id rather than the last one.
                AdvanceFilterItem itemAdd = new AdvanceFilterItem();
                itemAdd.id = item.Key;

                WardrobeVO wardrobeVO = WardrobeModule.GetVObyLevel(item.Key);
                itemAdd.name.text = wardrobeVO.Name;
                itemAdd.nameUnselect.text = wardrobeVO.Name;
                if (itemAdd.name.text == txtFilterName.text)
                {
                    itemAdd.name.SetVisibility(true);
                    itemAdd.nameUnselect.SetVisibility(false);
                    itemAdd.imgSelect.SetVisibility(true);
                }
                else
                {
                    itemAdd.name.SetVisibility(false);
                    itemAdd.nameUnselect.SetVisibility(true);
                    itemAdd.imgSelect.SetVisibility(false);
                }
                itemAdd.button.OnClick = () =>
                {
                    FilterChoose(itemAdd.id);
                    pnlFilterExtend.SetVisibility(false);
                    imgArrowUp.SetVisibility(false);
                    imgArrowDown.SetVisibility(true);
                    txtFilterName.text = itemAdd.name.text;
                };
                boxFilter.AddChildToVerticalBox(itemAdd.mSelfWidget);
            }
        }

        /// <summary>
        /// 选择筛选，0代表全部，-1代表已经装备的，其余代表衣橱等级
        /// </summary>
        /// <param name="filter"></param>
        public void FilterChoose(int filter)
        {
            Debug.LogError("wardrobe filter click :" + filter);
            // Recollects both lists with the chosen filter, then fills sortedEquipGoodsDataList: 0
            // takes worn then wardrobe items, -1 takes worn items only, and any other value takes
            // wardrobe items only. For example, filter 3 collects with 3 and keeps only
            // GradeUpWardrobeEquipList.
            currFilter = filter;
            mAdvanceData.GradeUpWardrobeEquipList.Clear();
            mAdvanceData.GradeUpWearEquipList.Clear();
            mAdvanceData.CollectSortedEquipList(JinJieType.EquipRefineAndGradeUp, currFilter, true);
            mAdvanceData.CollectSortedEquipList(JinJieType.EquipRefineCantGradeUp, currFilter, true);

            mAdvanceData.sortedEquipGoodsDataList.Clear();
            if (currFilter == 0)
            {
                mAdvanceData.sortedEquipGoodsDataList.AddRange(mAdvanceData.GradeUpWearEquipList);
                mAdvanceData.sortedEquipGoodsDataList.AddRange(mAdvanceData.GradeUpWardrobeEquipList);
            }
            else if (currFilter == -1)
            {
                mAdvanceData.sortedEquipGoodsDataList.AddRange(mAdvanceData.GradeUpWearEquipList);
            }
            else
            {
                mAdvanceData.sortedEquipGoodsDataList.AddRange(mAdvanceData.GradeUpWardrobeEquipList);
            }

            List<AdvanceEquipItemData> gradeUpEquipItemDataList = mAdvanceData.CollectAdvanceEquipItemDataList();
            ShowNormalState();

            UpdateEquipItemList(filter);
        }

        /// <summary>
        /// Creates one row for the given data, or returns null for null data. Index is read from
        /// the list count before the Add below, so it equals the row's position. The red point
        /// follows CheckNormalJinJieIsHaveRedPoint on tab 0, is hidden on tab 1 and is left as the
        /// widget set it on other tabs; in inheritance mode the row is also put in its already
        /// state.
        /// </summary>
        public AdvanceEquipItemWidget AddAdvanceEquipItemWidget(AdvanceEquipItemData advanceEquipItemData)
        {
            if (advanceEquipItemData != null)
            {
                AdvanceEquipItemWidget item = new AdvanceEquipItemWidget();
                item.UIType = m_CurrentUIType;
                item.Index = mAdvanceEquipItemViewList.Count;
                // The row reports its Index, so a click routes through OnSelectEquipItem with the
                // row position.
                item.OnSelected = (index) =>
                {
                    OnSelectEquipItem(index);
                };
                item.SetData(advanceEquipItemData);
                item.RefreshExcellentLevel();

                if (mAdvanceData.tabIndex == 0)
                {
                    if (AdvanceModule.Instance.CheckNormalJinJieIsHaveRedPoint(advanceEquipItemData.goodsData))
                    {
                        item.SetRedPointVisibility(PELLAREX.UIVisibility.SelfHitTestInvisible);
                    }
                    else
                    {
                        item.SetRedPointVisibility(PELLAREX.UIVisibility.Hidden);
                    }
                }
                else if (mAdvanceData.tabIndex == 1)
                {
                    item.SetRedPointVisibility(PELLAREX.UIVisibility.Hidden);
                }

                mAdvanceEquipItemViewList.Add(item);
                mEquipScrollBox.AddChild(item.MainWindow);

                if (m_CurrentUIType == ERefineUIType.EInheritance)
                {
                    item.SetAlreadyState();
                }

                return item;
            }

            return null;
        }

        /// <summary>
        /// index is fixed at 0, so this activates tab 0, clears the main, both sub and the result
        /// goods in AdvanceData, shows and resets the normal panel with its tip button, and
        /// rebuilds through UpdateUI.
        /// </summary>
        public void OnClickTabButton()
        {
            int index = 0;
            SetTabButtonActive(index);

            mAdvanceData.mainGoodsData = null;
            mAdvanceData.subGoodsData0 = null;
            mAdvanceData.subGoodsData1 = null;
            mAdvanceData.resultGoodsData = null;
            // The tip button and image are hidden first and shown again only on the tab 0 path
            // below.
            mTipBtn.SetVisibility(false, false);
            mInfoBtn_Img.SetVisibility(false);

            // 金币进阶刷新
            if (index == 0)
            {
                mNormalAdvanceView.SetVisibility(PELLAREX.UIVisibility.SelfHitTestInvisible);
                mNormalAdvanceView.Reset();
                mTipBtn.SetVisibility(true,false);
                mInfoBtn_Img.SetVisibility(true);
            }

            UpdateUI();
        }

        public void OnSelectEquipItem(int index)
        {
            OnSelectNormalEquipItem(index);
        }

        /// <summary>
        /// Ignores positions outside the row list or holding null. The row at the stored index is
        /// deselected before the new index is stored and its row selected, so the old highlight is
        /// cleared first. The goods then go to NormalAdvanceView as main goods in refine mode, or
        /// to an inheritance slot otherwise; a row with no data or goods stops after the highlight.
        /// </summary>
        public void OnSelectNormalEquipItem(int index)
        {
            if (!mAdvanceEquipItemViewList.CheckListBound(index) || mAdvanceEquipItemViewList[index] == null)
            {
                return;
            }

            if (mAdvanceEquipItemViewList.CheckListBound(mAdvanceData.selectedEquipItemIndex) && mAdvanceEquipItemViewList[mAdvanceData.selectedEquipItemIndex] != null)
            {
                mAdvanceEquipItemViewList[mAdvanceData.selectedEquipItemIndex].SetSelectActive(false);
            }

            mAdvanceData.selectedEquipItemIndex = index;

            if (mAdvanceEquipItemViewList.CheckListBound(mAdvanceData.selectedEquipItemIndex) && mAdvanceEquipItemViewList[mAdvanceData.selectedEquipItemIndex] != null)
            {
                mAdvanceEquipItemViewList[mAdvanceData.selectedEquipItemIndex].SetSelectActive(true);
            }

            AdvanceEquipItemData advanceEquipItemData = mAdvanceEquipItemViewList[index].GetData();
            if (advanceEquipItemData == null)
            {
                return;
            }

            GoodsData goodsData = advanceEquipItemData.goodsData;
            if (goodsData == null)
            {
                return;
            }

            if (m_CurrentUIType == ERefineUIType.ERefine)
            {
                mNormalAdvanceView.SetMainGoodsData(goodsData);
            }
            else
            {
                SelectedInheritanceEquip(goodsData);
            }
        }

        /// <summary>
        /// Recomputes every row's red point from CheckNormalJinJieIsHaveRedPoint whatever the
        /// current tab; a null or empty row list returns at once.
        /// </summary>
        public void _updateAllItemUIRedDot()
        {
            if (mAdvanceEquipItemViewList == null || mAdvanceEquipItemViewList.Count <= 0)
            {
                return;
            }

            for (int i = 0; i < mAdvanceEquipItemViewList.Count; i++)
            {
                AdvanceEquipItemWidget item = mAdvanceEquipItemViewList[i];
                AdvanceEquipItemData equipItemData = item.mAdvanceEquipItemData;
                if (AdvanceModule.Instance.CheckNormalJinJieIsHaveRedPoint(equipItemData.goodsData))
                {
                    item.SetRedPointVisibility(PELLAREX.UIVisibility.SelfHitTestInvisible);
                }
                else
                {
                    item.SetRedPointVisibility(PELLAREX.UIVisibility.Hidden);
                }

            }
        }

        /// <summary>
        /// Static entry for other code: finds the open Advance view through UIViewManager and
        /// refreshes its row dots, doing nothing when that view is not open.
        /// </summary>
        public static void UpdateAllItemUIRedDot()
        {
            var view = AldaRix.GameFramework.UIViewManager.Instance.GetView(AldaRix.GameFramework.UIViewID.Advance) as AdvanceUIView;
            if (view != null)
            {
                view._updateAllItemUIRedDot();
            }
        }

        /// <summary>
        /// Redraws only the first row whose goods Id equals dbid, including its excellent level,
        /// then stops.
        /// </summary>
        public void UpdateItemUIById(long dbid)
        {
            if (mAdvanceEquipItemViewList == null || mAdvanceEquipItemViewList.Count <= 0)
            {
                return;
            }

            for (int i = 0; i < mAdvanceEquipItemViewList.Count; i++)
            {
                AdvanceEquipItemWidget item = mAdvanceEquipItemViewList[i];

                AdvanceEquipItemData equipItemData = item.mAdvanceEquipItemData;
                if (equipItemData.goodsData.Id == dbid)
                {
                    item.SetData(equipItemData);
                    item.RefreshExcellentLevel();
                    break;
                }

            }
        }


        /// <summary>
        /// Clears the scroll children and the row list together and scrolls back to the top, so the
        /// next AddAdvanceEquipItemWidget starts again at Index 0.
        /// </summary>
        public void ClearAdvanceEquipItemScrollBox()
        {
            //删除所有项
            mEquipScrollBox.ClearChildren();
            mEquipScrollBox.ScrollToStart();
            mAdvanceEquipItemViewList.Clear();
        }

        /// <summary>
        /// Rebuilds every row from AdvanceData.advanceEquipItemDataList. In inheritance mode, goods
        /// already in the source or target slot are left out, and an empty result shows the empty
        /// panel with the inheritance text. With vDefaultSelected the selection is chosen in order:
        /// the stored index if inside the data list, else the first red-dot entry, else row 0 in
        /// refine mode only.
        /// </summary>
        public void UpdateEquipItemList(int filter = 0, bool vDefaultSelected = true)
        {
            ClearAdvanceEquipItemScrollBox();

            for (int i = 0; i < mAdvanceData.advanceEquipItemDataList.Count; i++)
            {
                if (m_CurrentUIType == ERefineUIType.EInheritance)
                {
                    if (m_OriginalUIItem != null && m_OriginalUIItem.GetGoodsData() != null && mAdvanceData.advanceEquipItemDataList[i].goodsData.Id == m_OriginalUIItem.GetGoodsData().Id)
                        continue;  
                    if(m_TargetUIItem != null && m_TargetUIItem.GetGoodsData() != null && mAdvanceData.advanceEquipItemDataList[i].goodsData.Id == m_TargetUIItem.GetGoodsData().Id)
                        continue;  
                }

                AddAdvanceEquipItemWidget(mAdvanceData.advanceEquipItemDataList[i]);
            }

            // A missing scroll box counts as empty here.
            if (mEquipScrollBox == null || mEquipScrollBox.GetChildCount() == 0)
            {
                if (m_CurrentUIType == ERefineUIType.EInheritance)
                {
                    ShowEmptyState();
                    
                    mEmptyTitle.text = Global.GetLang("EquipJingLianInherit_Text12");
                    mEmptyContent.text = "";
                }
            }
            else
            {
                if (m_CurrentUIType == ERefineUIType.EInheritance)
                    ShowNormalState();
            }

            if (vDefaultSelected)
            {
                var redDotIndex = RedDotIndexItem();
                // A stored index of -1, or one at or past the data count, falls through to the
                // next choice; for example, stored 5 with 4 entries moves on to the red-dot
                // search.
                if (mAdvanceData.advanceEquipItemDataList.Count > mAdvanceData.selectedEquipItemIndex && mAdvanceData.selectedEquipItemIndex >= 0)
                {
                    OnSelectEquipItem(mAdvanceData.selectedEquipItemIndex);
                }
                else if (redDotIndex >= 0)
                {
                    OnSelectEquipItem(redDotIndex);
                }
                else if (mAdvanceData.advanceEquipItemDataList.Count > 0)
                {
                    if (m_CurrentUIType == ERefineUIType.ERefine)
                    {
                        OnSelectEquipItem(0);
                    }
                }
            }
        }

        /// <summary>
        /// 算出第一个红点，仅适用金币进阶
        /// </summary>
        /// <returns></returns>
        private int RedDotIndexItem()
        {
            // Returns the position in advanceEquipItemDataList of the first entry that
            // CheckNormalJinJieIsHaveRedPoint accepts, or -1 for a null or empty list or when none
            // matches.
            if (!UtilityFunctions.IsNullOrEmpty(mAdvanceData.advanceEquipItemDataList))
            {
                for (int i = 0; i < mAdvanceData.advanceEquipItemDataList.Count; i++)
                {
                    if (AdvanceModule.Instance.CheckNormalJinJieIsHaveRedPoint(mAdvanceData.advanceEquipItemDataList[i].goodsData))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Deactivates the tab at the stored tabIndex before storing the new one, so the old value
        /// must still be in AdvanceData when this runs; an index outside the array is still stored
        /// but no tab changes.
        /// </summary>
        public void SetTabButtonActive(int tabIndex)
        {
            if(mAdvanceTabItemViewArray.CheckArrayBound(mAdvanceData.tabIndex) && mAdvanceTabItemViewArray[mAdvanceData.tabIndex] != null)
            {
                mAdvanceTabItemViewArray[mAdvanceData.tabIndex].SetActive(false);
            }

            mAdvanceData.tabIndex = tabIndex;

            if (mAdvanceTabItemViewArray.CheckArrayBound(tabIndex) && mAdvanceTabItemViewArray[tabIndex] != null)
            {
                mAdvanceTabItemViewArray[tabIndex].SetActive(true);
            }
        }

        public void SetTabButtonVisibility(int tabIndex, PELLAREX.UIVisibility visibility)
        {
            if (mAdvanceTabItemViewArray.CheckArrayBound(tabIndex) && mAdvanceTabItemViewArray[tabIndex] != null)
            {
                mAdvanceTabItemViewArray[tabIndex].SetVisibility(visibility);
            }
        }

        /// <summary>
        /// The empty panel and the TaoZhuang canvas are always set opposite, one Visible and the
        /// other Hidden.
        /// </summary>
        public void SetEmptyCanvasPanelActive(bool active)
        {
            if (active)
            {
                mEmptyCanvasPanel.Visibility = UIVisibility.Visible;
                mTaoZhuangCanvas.Visibility = UIVisibility.Hidden;
            }
            else
            {
                mEmptyCanvasPanel.Visibility = UIVisibility.Hidden;
                mTaoZhuangCanvas.Visibility = UIVisibility.Visible;
            }
        }

        /// <summary>
        /// Handles the advance result event: all row red dots and the current main goods row are
        /// refreshed first. When Param[0] is an SCEquipAdvance, the main goods is fetched again by
        /// main_dbid and pushed to the normal panel. Off the Normal tab the selected main and sub
        /// goods are cleared; on it, the two advance animations are looked up and played and
        /// NormalAdvanceView.OnAdvanceUpdateUI receives the result.
        /// </summary>
        public void OnAdvanceUpdate(EventObject eventObject)
        {
            _updateAllItemUIRedDot();

            GoodsData goodsData = AdvanceModule.MainGoodsData;
            if (goodsData != null)
            {
                UpdateItemUIById(goodsData.Id);
            }

            DefaultEventObject eventObjects = eventObject as DefaultEventObject;
            if (eventObjects != null)
            {
                object[] parameters = eventObjects.Param;
                if (parameters != null && parameters.Length > 0)
                {
                    SCEquipAdvance scEquipAdvance = parameters[0] as SCEquipAdvance;
                    if (scEquipAdvance != null)
                    {
                        GoodsData mainGoodsData = AdvanceModule.GetGoodsDataById(scEquipAdvance.main_dbid);
                        if (mainGoodsData != null && mNormalAdvanceView != null)
                        {
                            mNormalAdvanceView.SetMainGoodsData(mainGoodsData);
                        }

                        if (mAdvanceData.tabIndex != (int)AdvanceData.AdvanceType.Normal)
                        {
                            mAdvanceData.mainGoodsData = null;
                            mAdvanceData.subGoodsData0 = null;
                            mAdvanceData.subGoodsData1 = null;
                        }

                        if (mAdvanceData.tabIndex == (int)AdvanceData.AdvanceType.Normal)
                        {
                            // Looked up on each result; a widget not found is skipped by the null
                            // checks below.
                            m_AdvanceBG = mMainWindow.GetWidgetByName("AdvanceBG_C_1") as PrefabWidget;
                            m_AdvanceCG = mMainWindow.GetWidgetByName("AdvanceCG_C_1") as PrefabWidget;
                            if (m_AdvanceBG != null)
                            {
                                m_AdvanceBG.PlayUMGAnimationByName("JJAnimation", 0f, 1, 0, 1f, false);
                            }
                            if (m_AdvanceCG != null)
                            {
                                m_AdvanceCG.PlayUMGAnimationByName("JJAnimation", 0f, 1, 0, 1f, false);
                            }
                            mNormalAdvanceView.OnAdvanceUpdateUI(scEquipAdvance);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes an object argument in the same shape as the timer callbacks here and ignores it.
        /// </summary>
        public void DelayUpdateUI(object o)
        {
            UpdateUI();
        }

        /// <summary>
        /// An equipment load rebuilds tabs, red dots and the list through UpdateUI.
        /// </summary>
        public void OnLoadEquip(EventObject eventObject)
        {
            UpdateUI();
        }

        #region 点击材料后面的移除事件

        /// <summary>
        /// Remove handler for the main slot: acts only when main goods are set and tab 0 is active.
        /// It deselects the row, sets the stored index to -1 so UpdateEquipItemList no longer
        /// treats it as the stored choice, and clears the panel's main goods.
        /// </summary>
        public void OnQuChuMain()
        {
            if (mAdvanceData.mainGoodsData != null)
            {
                if (mAdvanceData.tabIndex == 0)//金币进阶
                {
                    // 取消主材料的选中
                    if (mAdvanceEquipItemViewList.CheckListBound(mAdvanceData.selectedEquipItemIndex) && mAdvanceEquipItemViewList[mAdvanceData.selectedEquipItemIndex] != null)
                    {
                        mAdvanceEquipItemViewList[mAdvanceData.selectedEquipItemIndex].SetSelectActive(false);
                    }
                    mAdvanceData.selectedEquipItemIndex = -1;
                    mNormalAdvanceView.SetMainGoodsData(null);
                }
            }
        }

        /// <summary>
        /// Clears the first material slot, again only when sub goods are set and tab 0 is active.
        /// </summary>
        public void OnQuChuAssist0()
        {
            if (mAdvanceData.subGoodsData0 != null)
            {
                if (mAdvanceData.tabIndex == 0)
                {
                    mNormalAdvanceView.SetCaiLiaoGoodsData(null);
                }
            }
        }

        #endregion

        /// <summary>
        /// The panel's advance button lands here and is forwarded to OnRefine_ClickEvt only on tab
        /// 0.
        /// </summary>
        public void OnAdvance()
        {
            if (mAdvanceData.tabIndex == 0)
            {
                mNormalAdvanceView.OnRefine_ClickEvt();
            }
        }
        /// <summary>
        /// Asks for confirmation first: cancel only closes the box, while confirm closes it and
        /// then starts the DaTianShi advance with the same request data.
        /// </summary>
        public void ConfirmDoDaTianShiAdvance(RequestAdvaceData data)
        {
            System.Action<MessageBoxView> action1 = (messageBoxView) =>
            {
                messageBoxView.CloseWindow();
            };
            System.Action<MessageBoxView> action2 = (messageBoxView) =>
            {
                messageBoxView.CloseWindow();
                OnStartDaTianShi(data);
            };

            MessageBoxView.ShowMessageBox(Global.GetLang("EquipAdvanceMessage"), Global.GetLang("Store_Cancel"), action1, Global.GetLang("Store_Sure"), action2, true, -1, null, MessageBoxType.None);
        }

        /// <summary>
        /// Gold costs pass through Super.CostBindGoldCheck, which runs the start as its callback;
        /// other money types start directly.
        /// </summary>
        public void OnStartDaTianShi(RequestAdvaceData data)
        {
            if (mAdvanceData.moneyType == MoneyTypes.BindJinBi || mAdvanceData.moneyType == MoneyTypes.JinBi)
            {
                Super.CostBindGoldCheck(mAdvanceData.moneyCost, () =>
                {
                    OnStartDaTianShiInternal(data);
                });
            }
            else
            {
                OnStartDaTianShiInternal(data);
            }
        }

        /// <summary>
        /// Plays the create animation and shows bubble 1008 now, and leaves the server request to
        /// OnPlayCreateFinish, scheduled on TMTimer with QianghuaButtonCd and the request data as
        /// its argument.
        /// </summary>
        public void OnStartDaTianShiInternal(RequestAdvaceData data)
        {
            m_peldatecCtrl.PlayCreateAnimation();
            Singleton<TMTimer>.Instance.CreateTask(0, 1, m_peldatecCtrl.QianghuaButtonCd, OnPlayCreateFinish, data);
            m_peldatecCtrl.ShowBubbleById(1008);
        }

        /// <summary>
        /// Timer callback: the argument is the RequestAdvaceData given to CreateTask, and its main
        /// and two sub database ids go to RequestAdvance.
        /// </summary>
        public void OnPlayCreateFinish(object o)
        {
            RequestAdvaceData data = o as RequestAdvaceData;
            mAdvanceModule.RequestAdvance(data.MainDbId, data.SubDbId1, data.SubDbId2);
        }

        /// <summary>
        /// Timer-style callback that sends a level-up request for the main database id in the
        /// passed RequestAdvaceData.
        /// </summary>
        private void OnPlayLevelUpFinish(object o)
        {
            RequestAdvaceData data = o as RequestAdvaceData;
            mAdvanceModule.EquipLevelUp_UpMsg(data.MainDbId);
        }
        /// <summary>
        /// Shows the TaoZhuang canvas and hides the empty panel; rows are left as they are.
        /// </summary>
        public void ShowNormalState()
        {
            SetEmptyCanvasPanelActive(false);
        }


        /// <summary>
        /// Also clears every row, so the empty panel never sits over rows from an earlier build.
        /// </summary>
        public void ShowEmptyState()
        {
            SetEmptyCanvasPanelActive(true);

            ClearAdvanceEquipItemScrollBox();
        }

        /// <summary>
        /// Both red point setters skip a widget that was not found by name.
        /// </summary>
        public void SetZhuoYueRedPointVisibility(UIVisibility visibility)
        {
            if (mZhuoYueRedPoint != null)
            {
                mZhuoYueRedPoint.Visibility = visibility;
            }
        }

        public void SetDaTianShiRedPointVisibility(UIVisibility visibility)
        {
            if (mDaTianShiRedPoint != null)
            {
                mDaTianShiRedPoint.Visibility = visibility;
            }
        }

        /// <summary>
        /// Selects the row for a goods item passed in from outside. The row index is looked up
        /// once, before any rebuild. Wardrobe-type items (EquipRefineAndGradeUp) are selected
        /// directly; worn-type items (EquipRefineCantGradeUp) first rerun OnClickTabButton, then
        /// are selected and scrolled into view without animation. Null goods set the stored index
        /// to -1; other JinJieType values or an index of -1 change nothing.
        /// </summary>
        public void SelectEquipItemByGoodsData(Server.Data.GoodsData goodsData)
        {
            if (goodsData != null)
            {
                var itemData = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                if (itemData != null)
                {
                    var index = mAdvanceData.GetEquipItemIndexByGoodsData(goodsData);
                    if (itemData.JinJieType == (int)JinJieType.EquipRefineAndGradeUp)//衣橱
                    {
                        if (index != -1)
                        {
                            OnSelectEquipItem(index);
                        }
                    }
                    else if (itemData.JinJieType == (int)JinJieType.EquipRefineCantGradeUp)//正常穿戴
                    {
                        OnClickTabButton();
                        if (index != -1)
                        {
                            OnSelectEquipItem(index);
                            SelectItemByIndex(index, false, PELLAREX.EDescendantScrollDestination.IntoView);
                        }
                    }
                }
            }
            else
            {
                mAdvanceData.selectedEquipItemIndex = -1;
            }
        }

        /// <summary>
        /// Scrolls the row at index into view when the scroll box exists and the row has a native
        /// widget pointer; IntPtr.Zero skips the scroll.
        /// </summary>
        public void SelectItemByIndex(int index, bool animateScroll, PELLAREX.EDescendantScrollDestination scrollDestination)
        {
            if (mEquipScrollBox != null)
            {
                var item = mAdvanceEquipItemViewList[index];
                if (item != null)
                {
                    System.IntPtr pWidget = item.GetWidgetPtr();
                    if (pWidget != System.IntPtr.Zero)
                    {
                        mEquipScrollBox.ScrollWidgetIntoView(pWidget, animateScroll, scrollDestination);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves guide targets by name. A name converting to n with 1 ≤ n ≤ row count gives row
        /// n-1's click button; for example "3" gives row 2 when at least three rows exist.
        /// Otherwise a name of the form CaiLiao_k gives the click button of the normal panel's
        /// material icon k-1, provided converting the whole name did not give a negative value,
        /// which returns null. Anything else falls back to the base lookup.
        /// </summary>
        public override PELLAREX.Widget GetGuideWidget(string GuideWidgetName)
        {
            if (string.IsNullOrEmpty(GuideWidgetName))
            {
                return null;
            }

            int index = Global.SafeConvertToInt32(GuideWidgetName);
            if (index < 0)
            {
                return null;
            }

            int i = index - 1;
            if (i >= 0 && i < mAdvanceEquipItemViewList.Count)
            {
                return mAdvanceEquipItemViewList[i].ClickAreaButton;
            }
            else
            {
                if (GuideWidgetName.StartsWith("CaiLiao_"))
                {
                    var strSplit = GuideWidgetName.Split('_');
                    // Exactly two parts are required, so CaiLiao_2 gives index 2 and icon array
                    // index 1.
                    if (strSplit != null && strSplit.Length == 2)
                    {
                        index = Global.SafeConvertToInt32(strSplit[1]);
                        i = index - 1;
                        if (mNormalAdvanceView != null)
                        {
                            var goodsIcon = mNormalAdvanceView.GetGoosdIconByArrayIndex(i);
                            if (goodsIcon != null)
                            {
                                return goodsIcon.ClickButton;
                            }
                        }
                    }
                }
            } 

            return base.GetGuideWidget(GuideWidgetName);
        }

        #endregion Event Handlers & Relative Functions

        #region Refine & Inheritance UI

        /// <summary>
        /// Decides which path list building, selection and the update handlers take; set from
        /// OnOpen's first parameter, ShowRefineUI and ShowInheritanceUI.
        /// </summary>
        private ERefineUIType m_CurrentUIType = ERefineUIType.ERefine;//0-装备精练、1-精练传承
        private CanvasPanel mRefine_Canvas = null;
        private TMButton mCloseInheritance_Btn = null;

        /// <summary>
        /// Source and target slots of the inheritance panel; null until SetAllInheritanceEquipUI
        /// creates them, and UpdateEquipItemList leaves out the goods each slot holds.
        /// </summary>
        private InheritanceUIItem m_OriginalUIItem = null;
        private PrefabWidget mOriginalEquip_Prefab = null;
        private InheritanceUIItem m_TargetUIItem = null;
        private PrefabWidget mTargetEquip_Prefab = null;

        private TMButton mInheritance_Btn = null;                    // 精练传承按钮

        /// <summary>
        /// Title and body of the empty panel; UpdateUI and UpdateEquipItemList set their text
        /// around showing it.
        /// </summary>
        private PELLAREX.TextBlock mEmptyTitle;
        private PELLAREX.TextBlock mEmptyContent;

        private int previewSelectedIndex = -1;          // 之前选中的装备Index（切换回进阶时用）

        /// <summary>
        /// 初始化界面控件
        /// </summary>
        public void InitUIComponents()
        {
            // Must run after mMainWindow is loaded. The close button switches back to refine mode
            // through ShowRefineUI, and the inheritance button goes to Inheritance_ClickEvt.
            mRefine_Canvas = mMainWindow.GetWidgetByName("_Refine_Canvas") as CanvasPanel;
            mCloseInheritance_Btn = mMainWindow.GetWidgetByName("_CloseInheritance_Btn") as TMButton;
            mCloseInheritance_Btn.OnClick = () =>
            {
                if (previewSelectedIndex > 0)
                {
                    mAdvanceData.selectedEquipItemIndex = previewSelectedIndex;
                }

                ShowRefineUI();
            };

            mOriginalEquip_Prefab = mMainWindow.GetWidgetByName("_LeftEquip_Prefab") as PrefabWidget;
            mTargetEquip_Prefab = mMainWindow.GetWidgetByName("_RightEquip_Prefab") as PrefabWidget;

            mInheritance_Btn = mMainWindow.GetWidgetByName("_Inheritance_Btn") as TMButton;
            mInheritance_Btn.OnClick = Inheritance_ClickEvt;
        }

        /// <summary>
        /// 初始化界面数据 二级界面进来
        /// </summary>
        private void InitUIDatas()
        {
            // Runs at the end of OnOpen. In inheritance mode, slots that already exist are filled
            // from the module's SourceGoodsData and TargetGoodsData: candidates are narrowed to
            // the source's GoodsID, the target shows the source's Forge_Exp, and rows are rebuilt
            // without default selection. In refine mode ShowRefineUI runs.
            if (m_CurrentUIType == ERefineUIType.EInheritance)
            {
                if (m_OriginalUIItem != null && AdvanceModule.SourceGoodsData != null)
                {
                    m_OriginalUIItem.SetUIData(AdvanceModule.SourceGoodsData, 0);
                    mAdvanceData.GetAllInheritanceEquip(m_OriginalUIItem.GetGoodsData().GoodsID);  // 从衣橱和正常穿戴的物品中获取
                    mAdvanceData.CollectAdvanceEquipItemDataList();
                    UpdateEquipItemList(0, false);
                }

                if (m_TargetUIItem != null && AdvanceModule.SourceGoodsData != null)
                {
                    m_TargetUIItem.SetUIData(AdvanceModule.TargetGoodsData, AdvanceModule.SourceGoodsData.Forge_Exp);
                    UpdateEquipItemList(0, false);
                }
            }
            else
            {
                ShowRefineUI();
            }
        }

        /// <summary>
        /// 显示精炼界面
        /// </summary>
        public void ShowRefineUI()
        {
            // Sets refine mode on this view and the normal panel before OnClickTabButton, since
            // the rebuild and default selection read m_CurrentUIType, and then shows the refine
            // canvas.
            m_CurrentUIType = ERefineUIType.ERefine;

            if (null != mNormalAdvanceView)
                mNormalAdvanceView.UIType = m_CurrentUIType;

            OnClickTabButton();
            mRefine_Canvas.SetVisibility(true);
        }

        /// <summary>
        /// 显示传承界面
        /// </summary>
        public void ShowInheritanceUI()
        {
            // Hides the equipment transforms, switches this view and the normal panel to
            // inheritance mode, hides the refine canvas and builds the candidate list.
            EquipManager.SetAllTransInvisible();
            m_CurrentUIType = ERefineUIType.EInheritance;

            if (null != mNormalAdvanceView)
                mNormalAdvanceView.UIType = m_CurrentUIType;

            mRefine_Canvas.SetVisibility(false);
            SetLeftEquipList_Inheritance();
        }

        private void SetLeftEquipList_Inheritance()
        {
            // Collects candidates with -1, where the other calls pass the source's GoodsID,
            // rebuilds rows with default selection, and only then creates new slot objects, so
            // each entry into inheritance starts with empty slots.
            mAdvanceData.GetAllInheritanceEquip(-1);
            mAdvanceData.CollectAdvanceEquipItemDataList();
            UpdateEquipItemList();
            SetAllInheritanceEquipUI();
        }

        private void SelectedInheritanceEquip(Server.Data.GoodsData vGoodsData)
        {
            // The first pick fills the source slot with zero experience and narrows candidates to
            // its GoodsID; a later pick fills the target, shown with the source's Forge_Exp.
            // Either way rows are rebuilt without default selection, so the item just placed drops
            // out of the list.
            if (m_OriginalUIItem != null)
            {
                if (m_OriginalUIItem.GetGoodsData() == null)
                {
                    m_OriginalUIItem.SetUIData(vGoodsData, 0);

                    mAdvanceData.GetAllInheritanceEquip(m_OriginalUIItem.GetGoodsData().GoodsID);  // 从衣橱和正常穿戴的物品中获取
                    mAdvanceData.CollectAdvanceEquipItemDataList();
                    UpdateEquipItemList(0, false);
                }
                else if (m_TargetUIItem != null)
                {
                    m_TargetUIItem.SetUIData(vGoodsData, m_OriginalUIItem.GetGoodsData().Forge_Exp);
                    UpdateEquipItemList(0, false);
                }
            }
        }

        private void SetAllInheritanceEquipUI()
        {
            if (mOriginalEquip_Prefab == null || mTargetEquip_Prefab == null)
                return;

            // Creates new slot objects over the two prefabs, the first flagged as source; both
            // delete buttons share DeleteOriginalEquip_ClickEvt, which receives a bool telling it
            // whether to reset the source too.
            m_OriginalUIItem = new InheritanceUIItem(mOriginalEquip_Prefab, null, true);
            m_TargetUIItem = new InheritanceUIItem(mTargetEquip_Prefab, null, false);

            m_OriginalUIItem.m_DeleteEquip_Dgt = DeleteOriginalEquip_ClickEvt;
            m_TargetUIItem.m_DeleteEquip_Dgt = DeleteOriginalEquip_ClickEvt;
        }

        private void DeleteOriginalEquip_ClickEvt(bool vIsOriginal)
        {
            // Clearing either slot clears the target, whose shown experience comes from the
            // source. Clearing the source also widens candidates back to -1; clearing the target
            // keeps the source's GoodsID filter. Rows are rebuilt without default selection in
            // both cases.
            if (m_TargetUIItem != null)
                m_TargetUIItem.Reset();

            if (vIsOriginal)
            {
                m_OriginalUIItem.Reset();
                mAdvanceData.GetAllInheritanceEquip(-1);  // 从衣橱和正常穿戴的物品中获取
                mAdvanceData.CollectAdvanceEquipItemDataList();
                UpdateEquipItemList(0, false);
            }
            else
            {
                if (m_OriginalUIItem != null && m_OriginalUIItem.GetGoodsData() != null)
                {
                    mAdvanceData.GetAllInheritanceEquip(m_OriginalUIItem.GetGoodsData().GoodsID);    // 从衣橱和正常穿戴的物品中获取
                    mAdvanceData.CollectAdvanceEquipItemDataList();
                    UpdateEquipItemList(0, false);
                }
            }
        }

        /// <summary>
        /// 进行传承
        /// </summary>
        private void Inheritance_ClickEvt()
        {
            // Checks in order: both slots filled, else a hint; pending wash results on the source,
            // then on the target, open the replace prompt instead; a source with no experience and
            // no excellent properties gets a hint. Otherwise a confirm box follows, and if the
            // target's total refine experience is below both items' Forge_Exp combined, a second
            // warning must also be confirmed. Example: total 600, source 400, target 300 gives
            // 700, above 600, so the warning shows.
            if (m_OriginalUIItem != null && m_TargetUIItem != null)
            {
                if (m_OriginalUIItem.GetGoodsData() == null || m_TargetUIItem.GetGoodsData() == null)
                {
                    Super.HintMainText("EquipJingLianInherit_Text11");
                }
                else if (m_OriginalUIItem.GetGoodsData().ExcellenceDic_Wash != null && m_OriginalUIItem.GetGoodsData().ExcellenceDic_Wash.Count > 0)
                {
                    ShowReplaceUI(m_OriginalUIItem.GetGoodsData());
                }
                else if (m_TargetUIItem.GetGoodsData().ExcellenceDic_Wash != null && m_TargetUIItem.GetGoodsData().ExcellenceDic_Wash.Count > 0)
                {
                    ShowReplaceUI(m_TargetUIItem.GetGoodsData());
                }
                else if (m_OriginalUIItem.GetGoodsData().Forge_Exp <= 0 && (m_OriginalUIItem.GetGoodsData().ExcellenceDic == null || m_OriginalUIItem.GetGoodsData().ExcellenceDic.Count == 0))
                {
                    // 经验和卓越属性都为空
                    Super.HintMainText("EquipJingLianInherit_Text1");
                }
                else
                    MessageBoxView.ShowMessageBox(Global.GetLang("EquipJingLianInherit_Text2"), Global.GetLang("STR_101243"),
                    (messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                    },
                    Global.GetLang("STR_101244"),
                    (messageBoxView) =>
                    {
                        int mRefineTotalEXP = GetRefineTotalExperience(m_TargetUIItem.GetGoodsData().GoodsID);
                        if (mRefineTotalEXP < m_OriginalUIItem.GetGoodsData().Forge_Exp + m_TargetUIItem.GetGoodsData().Forge_Exp)
                        {
                            // 如果进阶经验值超不过目标装备的总经验进行提示
                            MessageBoxView.ShowMessageBox(Global.GetLang("EquipJingLianInherit_Text3"), Global.GetLang("STR_101243"),
                            (warningBox) =>
                            {
                                warningBox.CloseWindow();
                            },
                            Global.GetLang("STR_101244"),
                            (warningBox) =>
                            {
                                RequestInHeritanceMsg();
                                warningBox.CloseWindow();
                            });
                        }
                        else
                        {
                            RequestInHeritanceMsg();
                        }
                        messageBoxView.CloseWindow();
                    });
            }
        }

        private void ShowReplaceUI(Server.Data.GoodsData vGoodsData)
        {
            // Confirming reopens the Advance view with 1 and the goods as its parameters, which
            // OnOpen reads as the UI type and the item to select, then opens the manual replace
            // view with the item's Id, its excellent properties and its washed ones.
            MessageBoxView.ShowMessageBox(Global.GetLang("EquipJingLianInherit_Text5"), Global.GetLang("STR_101243"),
                    (messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                    },
                Global.GetLang("EquipJinJieTiHuan_Text7"),
                    (messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                        Global.ShowUI(UIViewID.Advance, false, null, 1, vGoodsData);
                        AdvanceZhuoYuePropManualReplaceUIView.Show(vGoodsData.Id, vGoodsData.ExcellenceDic, vGoodsData.ExcellenceDic_Wash);
                    });
        }

        public void RequestInHeritanceMsg()
        {
            // Sends the source and target database ids; both slots must hold goods, which
            // Inheritance_ClickEvt checks before each of its calls here.
            mAdvanceModule.EquipInheritance_UpMsg(m_OriginalUIItem.GetGoodsData().Id, m_TargetUIItem.GetGoodsData().Id);
        }

        private int GetRefineTotalExperience(int vGoodsId)
        {
            // Sums the GoodVO's refine level-up cost array, so [100, 200, 300] gives 600; an
            // unknown id or a null or empty array gives 0.
            int vExp = 0;
            GoodVO vGoodsVO = FlatBufferVO<GoodVO>.Instance.GetData(vGoodsId);
            if (vGoodsVO != null)
            {
                int[] vJingLianExpArray = vGoodsVO.NewGetJingLianLvUpCostExpArray();
                if (vJingLianExpArray != null && vJingLianExpArray.Length > 0)
                {
                    for (int i = 0; i < vJingLianExpArray.Length; i++)
                    {
                        vExp += vJingLianExpArray[i];
                    }
                }
            }
            return vExp;
        }

        private void RefreshInheritanceResult(Server.Data.SCEquipJingLianInherit requestResult)
        {
            // Drops any pending model refresh; on errorCode 0 the inheritance view is rebuilt with
            // new slots, and the transforms are hidden whatever the result.
            bRefreshModel = false;
            if (requestResult != null && requestResult.errorCode == 0)
            {
                ShowInheritanceUI();
            }
            EquipManager.SetAllTransInvisible();
        }

        #endregion Refine & Inheritance UI

        //换装
        private bool bRefreshModel = false;

        /// <summary>
        /// Runs each frame: rotates the equipment model, runs the deferred ironsmith refresh only
        /// while this view is SelfHitTestInvisible in refine mode, clearing the flag first so it
        /// fires once per request, and lets NormalAdvanceView update.
        /// </summary>
        protected override void OnUpdate()
        {
            base.OnUpdate();

            EquipManager.OnUpdateEquipmentModelRotate();
            if (bRefreshModel && Visibility == PELLAREX.UIVisibility.SelfHitTestInvisible && m_CurrentUIType == ERefineUIType.ERefine)
            {
                bRefreshModel = false;
                EquipManager.SetIronsmithVisibleState(AdvanceModule.MainGoodsData);
            }

            if (null != mNormalAdvanceView)
            {
                mNormalAdvanceView.UpdataUI();
            }
        }

        private void CloseLockView(EventObject eventObject)
        {
            // When the lock view closes, refine mode defers the model refresh to OnUpdate through
            // bRefreshModel, while inheritance mode hides the transforms at once.
            if (m_CurrentUIType == ERefineUIType.ERefine)
            {
                bRefreshModel = true;
            }
            else if (m_CurrentUIType == ERefineUIType.EInheritance)
            {
                EquipManager.SetAllTransInvisible();
            }

        }

        // 进阶洗练处理动画
        public void OnAdvanceXiLianFinishUpdateUI(EventObject eventObject)
        {
            // In refine mode, Param[0] has to be a boxed long database id, and each row whose
            // goods Id matches it refreshes its excellent level; inheritance mode only hides the
            // transforms.
            if (m_CurrentUIType == ERefineUIType.EInheritance)
            {
                EquipManager.SetAllTransInvisible();
            }
            else
            {
                if (mAdvanceEquipItemViewList != null && mAdvanceEquipItemViewList.Count > 0)
                {
                    for (int i = 0; i < mAdvanceEquipItemViewList.Count; i++)
                    {
                        DefaultEventObject eventObjects = eventObject as DefaultEventObject;
                        if (eventObjects != null && eventObjects.Param != null && eventObjects.Param.Length > 0)
                        {
                            long dbID = (long)eventObjects.Param[0];
                            GoodsData goodsData = mAdvanceEquipItemViewList[i].GetData().goodsData;
                            if (goodsData != null && goodsData.Id == dbID)
                            {
                                mAdvanceEquipItemViewList[i].RefreshExcellentLevel();
                            }
                        }
                    }
                }
            }
        }
    }
}
