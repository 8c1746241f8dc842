/*
 * Drives a crafting panel with two modes that share three material slots, a result slot, a
 * quantity picker and a power cost. In Formula mode, a scroll list of formula entries sets
 * m_chooseChildFormulaID. RefreshProducePanel then fills the slots from config and caps the
 * quantity by owned counts and power. In None_Formula mode, the player fills the slots from a
 * two-per-row bag list or by shaking the device, and the chosen goods ids are matched against
 * child formulas to preview a result or a luck gain. Both modes end in OnProduceBtnClick, which
 * plays effects, blocks input for 1.2 seconds and then sends the request through ProduceModule.
 * The owner must call OnUpdate every frame, because it runs the bubble and shake timers, and call
 * OnClose at the end, because it unregisters the observers added by the constructor.
 */
using System.Collections.Generic;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.Audio;
using AldaRix.SDKManagement;
using System.Linq;
using Framework.Hotfix;
using ZalbeRia;
using System;
using Random = ZalbeRia.Random;
namespace AldaRix.GameLogic
{
    public class ProduceView
    {
        /// <summary>
        /// Number of material icons in one row of the bag list; the row count in
        /// RefreshMaterialList and the item index in OnGenerateEntry both depend on it.
        /// </summary>
        public static readonly int k_BagListUseNum = 2;
        public PrefabWidget MainWindow { get { return m_selfWidget; } }

        /// <summary>
        /// Raised with true as soon as the selected materials match a child formula, and with false
        /// by OnUpdate once the bubble timer in timeBubble runs out.
        /// </summary>
        public Action<bool> OnSetItemEvent;
        /// <summary>
        /// Invoked by TriggerProduce after the effects start, before the delayed produce request is
        /// sent.
        /// </summary>
        public Action OnProduceEvent;

        public PrefabWidget m_selfWidget;

        public CircleGoodsIcon m_material1Icon;
        public CircleGoodsIcon m_material2Icon;
        public CircleGoodsIcon m_material3Icon;
        public CircleGoodsIcon m_resultIcon;

        public RichTextBlock m_rtbFormualDesc;

        public TMButton m_btnBG;
        public TMButton m_btnMinus;
        public TMButton m_btnPlus;
        public TMButton m_btnMax;
        public TMButton m_btnNum;
        public TextBlock m_textNum;
        public NumberKeyboardView m_numberKeyboardView;

        public TMButton m_btnHelp;
        public TMButton m_btnProduce;
        public TMButton m_btnCaiJi;

        //时兆值
        public ProgressBar m_pbLucklyValue;
        public ProgressBar m_pbLuckluValuePreview;

        public TMButton m_btnProduceRecord;

        public TMButton m_btnTuJian;
        public TMButton m_btnSale;
        public TMImage m_imgX;

        public CanvasPanel m_panelXiaoguo;
        public CanvasPanel m_panelShake;
        public List<PrefabWidget> fxs = new List<PrefabWidget>();
        public Button m_btnYao;

        public TMButton m_btnTabNonFormula;
        public TMButton m_btnTabFormula;
        public CanvasPanel m_panelNonFormulaSelected;
        public CanvasPanel m_panelFormulaSelected;
        public TMTextBlock m_textFormulaTips;
        public TextBlock m_textNonFormulaTips;

        public TitleItemIcon iconLevel;
        public TMButton btnLevel;
        public TMTextBlock txtLevel;

        public TextBlock txtCostMoney;

        public TMTextBlock m_textMatTitleDesc;
        public TMTextBlock m_textFormulaTitleDesc;

        public TMTextBlock m_textEmptyMatDesc;
        public TMTextBlock m_textEmptyFormulaDesc;

        public ListView m_lvBagListView;
        public ScrollBox m_sboxFormula;
        public TMButton m_btnShared;

        public ProduceMode m_mode;
        /// <summary>
        /// Child formula shown in Formula mode; zero or less means nothing is chosen, and
        /// RefreshProducePanel, OnCaiJiBtnClick and the produce button all return early in that
        /// case.
        /// </summary>
        public int m_chooseChildFormulaID;
        /// <summary>
        /// Quantity to produce in Formula mode; RefreshProduceNum keeps it between 1 and
        /// m_produceMaxNum whenever it is shown.
        /// </summary>
        public int m_produceNum;
        /// <summary>
        /// Formula entry last passed to OnFormulasBtnClick; CreateFormulaList reselects it after a
        /// rebuild. While it stays at -1, the first entry is selected instead.
        /// </summary>
        public int lastFormulaID = -1;
        public int lastChildFormulaID = -1;
        public List<ProduceFormulaItemView> m_formulaViews = null;

        /// <summary>
        /// Owned counts, bag and warehouse together, of the formula's materials, filled by
        /// RefreshProducePanel.
        /// </summary>
        public int m_mat1Count;
        public int m_mat2Count;
        public int m_mat3Count;

        //制造的数量
        public int m_produceMaxNum;
        /// <summary>
        /// Owned goods stacks whose GoodsID is a configured production material, rebuilt by
        /// GetOwnderMaterials; one entry per stack, so one goods id can appear more than once.
        /// </summary>
        public List<Server.Data.GoodsData> m_ownedMaterials;
        /// <summary>
        /// Every configured production material, loaded once on first use and never reloaded.
        /// </summary>
        public List<ProduceMaterialVO> m_totalMaterials;
        /// <summary>
        /// Goods ids in the three slots in None_Formula mode; 0 marks an empty slot, and formula
        /// matching treats that 0 as a material id.
        /// </summary>
        public int m_mat1Id;
        public int m_mat2Id;
        public int m_mat3Id;
        /// <summary>
        /// Instance ids of the selected stacks; these, not the goods ids, go to
        /// RequestNoneFormulaProduce.
        /// </summary>
        public long mat1dbid;
        public long mat2dbid;
        public long mat3dbid;
        /// <summary>
        /// Maps each bag list row index, starting at 1, to the icons shown in that row, so
        /// selection highlights can be refreshed without regenerating the rows.
        /// </summary>
        public Dictionary<int, List<QuadGoodsIcon>> m_materils;

        /// <summary>
        /// Time in milliseconds at which OnUpdate raises OnSetItemEvent(false). Starting at 0, it
        /// fires on the first update; OnUpdate then parks it at int.MaxValue until a material click
        /// arms it again.
        /// </summary>
        public int timeBubble = 0;//时间wait
        public int constBubbleWait = 0;
        public int constBubbleWait3 = 0;
        public int constPowerCost = 5;
        public int constLuckMax = 100;
        public List<ProduceChildrenFormulaVO> m_childrenFormulaVo;
        /// <summary>
        /// Shakes in a row that produced no producible combination; once it reaches
        /// m_fakeRandomMax, FakeRandom picks a combination that can be produced.
        /// </summary>
        public int m_fakeRandomCount = 0;
        public int m_fakeRandomMax = 0;
        public ProduceModule m_logic;
        public TMMobileShake m_shake;
        /// <summary>
        /// Milliseconds since the last completed shake, counted up by OnUpdate while the shake
        /// cooldown is active.
        /// </summary>
        public float m_shakeInterval;
        public int m_shakeCDTime;
        public PrefabWidget prefabShake;
        public TMImage imgBlock;

        /// <summary>
        /// While true, OnUpdate stops feeding the shake detector and only counts the cooldown.
        /// </summary>
        public bool m_bShakeCD = false;

        /// <summary>
        /// Maps each ShakeTogether value to the material ids that list it; OnShake uses it to find
        /// partners for the first material it picks.
        /// </summary>
        public Dictionary<int, List<int>> dicShake = new Dictionary<int, List<int>>();

        /// <summary>
        /// True while the shake animation is playing. OnUpdate then waits for timeShakeEnd and
        /// skips the None_Formula work for those frames.
        /// </summary>
        public bool showShakeEffect = false;
        public int timeShakeEnd = 0;
        /// <summary>
        /// Looks up every child widget by name and wires its handlers. It then reads ProduceModule
        /// and the config constants, and only then calls RefreshPanel, because RefreshPanel reads
        /// m_logic, constPowerCost and constLuckMax.
        /// </summary>
        public ProduceView(PrefabWidget widget)
        {
            m_selfWidget = widget;
            
            //初始化UI组件

            {

                // Each material slot gets its click handler here. In None_Formula mode a click
                // clears that slot; in Formula mode it shows the goods tip.
                PrefabWidget material1Widget = m_selfWidget.GetWidgetByName("Icon_ProduceMaterial1") as PrefabWidget;
                m_material1Icon = new CircleGoodsIcon(material1Widget, null);
                OnMat1BtnClick(m_material1Icon);
                PrefabWidget material2Widget = m_selfWidget.GetWidgetByName("Icon_ProduceMaterial2") as PrefabWidget;
                m_material2Icon = new CircleGoodsIcon(material2Widget, null);
                OnMat2BtnClick(m_material2Icon);
                PrefabWidget material3Widget = m_selfWidget.GetWidgetByName("Icon_round_C_0") as PrefabWidget;
                m_material3Icon = new CircleGoodsIcon(material3Widget, null);
                OnMat3BtnClick(m_material3Icon);
                PrefabWidget resultWidget = m_selfWidget.GetWidgetByName("Icon_ProduceResult") as PrefabWidget;
                m_resultIcon = new CircleGoodsIcon(resultWidget, null);
                m_resultIcon.AddGoodsTipEvent();
                m_rtbFormualDesc = m_selfWidget.GetWidgetByName("RichTextBlock_FormualDesc") as RichTextBlock;

                m_btnMinus = m_selfWidget.GetWidgetByName("MinusButton") as TMButton;
                m_btnMinus.OnClick = OnMinusBtnClick;

                m_btnPlus = m_selfWidget.GetWidgetByName("PlusButton") as TMButton;
                m_btnPlus.OnClick = OnPlusBtnClick;

                m_btnMax = m_selfWidget.GetWidgetByName("MaxButton") as TMButton;
                m_btnMax.OnClick = OnMaxBtnClick;

                m_btnNum = m_selfWidget.GetWidgetByName("NumberButton") as TMButton;
                m_btnNum.OnClick = OnNumBtnClick;
                m_textNum = m_selfWidget.GetWidgetByName("NumberTextBlock") as TextBlock;

                m_btnBG = m_selfWidget.GetWidgetByName("TMButton_Bg") as TMButton;
                m_btnBG.OnClick = OnBgBtnClick;
                m_btnBG.Visibility = UIVisibility.Hidden;

                PrefabWidget keyboardWidget = m_selfWidget.GetWidgetByName("NumberKeyBoard") as PrefabWidget;
                m_numberKeyboardView = new NumberKeyboardView(keyboardWidget);
                m_numberKeyboardView.OnValueChangedEvent = OnNumberKeyboardChanged;
                m_numberKeyboardView.OnConfirmEvent = OnNumberKeyboardConfirm;
                m_numberKeyboardView.Visibility = UIVisibility.Hidden;

                m_btnHelp = m_selfWidget.GetWidgetByName("TMButton_Help") as TMButton;
                m_btnHelp.OnClick = OnHelpBtnClick;

                m_pbLucklyValue = m_selfWidget.GetWidgetByName("ProgressBar_Lucky") as ProgressBar;
                m_pbLuckluValuePreview = m_selfWidget.GetWidgetByName("ProgressBar_LuckyPre") as ProgressBar;

                m_btnProduceRecord = m_selfWidget.GetWidgetByName("TMButton_ProduceRecord") as TMButton;
                m_btnProduceRecord.OnClick = OnProduceRecordBtnClick;

                m_btnTuJian = m_selfWidget.GetWidgetByName("TMButton_1") as TMButton;
                // Opens the YueLiProduce window, with this view recorded as the previous one, and
                // starts its star animation through the open callback.
                m_btnTuJian.OnClick = () =>
                {
                    Action<UIView> action = (UIView view) =>
                    {
                        var v = view as YueLiProduceView;
                        v.ShowStarAnimation();
                    };
                    UIViewManager.Instance.SafeOpenWindow((int)UIViewID.YueLiProduce, action, new PrevUIViewData((int)UIViewID.HeChengView, true, new object[] { 0, 204 }), true, new object[] { false });
                };

                m_btnProduce = m_selfWidget.GetWidgetByName("TMButton_Produce") as TMButton;
                m_btnProduce.OnClick = OnProduceBtnClick;

                m_btnCaiJi = m_selfWidget.GetWidgetByName("TMButton_Refill") as TMButton;
                m_btnCaiJi.OnClick = OnCaiJiBtnClick;
                // m_btnCaiJi is shown only when activity row 53 exists and has reached its
                // condition and MSDKHub reports month cards as open; the check runs once, at
                // construction.
                var data = ConfigVO<ActivityVO>.Instance.GetData(53);
                if (data != null && data.IsConditionReached(false) && MSDKHub.IsMonthCardOpen())
                {
                    m_btnCaiJi.SetVisibility(true);
                }
                else
                {
                    m_btnCaiJi.SetVisibility(false);
                }

                m_panelXiaoguo = m_selfWidget.GetWidgetByName("CanvasPanel_XiaoGuo") as CanvasPanel;
                m_panelShake = m_selfWidget.GetWidgetByName("CanvasPanel_YaoYiYao") as CanvasPanel;
                m_btnYao = m_selfWidget.GetWidgetByName("Button_Yao") as Button;
                m_btnYao.OnClick = OnShakeClick;

                m_btnShared = m_selfWidget.GetWidgetByName("TMButton_Shared") as TMButton;
                m_btnShared.OnClick = OnSharedBtnClick;
                m_btnShared.SetVisibility(SDKInterface.Instance.ShareSwitchIsOpen);
                m_btnSale = m_selfWidget.GetWidgetByName("TMButton_ChuShou") as TMButton;
                string strMenuType = 1.ToString();
                m_btnSale.OnClick = () =>
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.ProduceBag, true, true, strMenuType, 1017);
                };
                m_textMatTitleDesc = m_selfWidget.GetWidgetByName("TMText_MatTitle") as TMTextBlock;
                m_textFormulaTitleDesc = m_selfWidget.GetWidgetByName("TMText_FormulaTilte") as TMTextBlock;

                m_textEmptyMatDesc = m_selfWidget.GetWidgetByName("TMText_EmptyMatDesc") as TMTextBlock;
                m_textEmptyFormulaDesc = m_selfWidget.GetWidgetByName("TMText_EmptyFormulaDesc") as TMTextBlock;

                m_lvBagListView = m_selfWidget.GetWidgetByName("BagListView") as ListView;
                m_lvBagListView.OnGenerateEntry = OnGenerateEntry;

                m_sboxFormula = m_selfWidget.GetWidgetByName("ScrollBox_Formulas") as ScrollBox;

                m_imgX = m_selfWidget.GetWidgetByName("TMImage_WenHao") as TMImage;

                m_btnTabFormula = m_selfWidget.GetWidgetByName("TMButton_TabFormula") as TMButton;
                m_btnTabFormula.OnClick = OnTabFormulaBtnClick;
                m_btnTabNonFormula = m_selfWidget.GetWidgetByName("TMButton_TabMaterial") as TMButton;
                m_btnTabNonFormula.OnClick = OnTabNonFormulaBtnClick;

                m_panelFormulaSelected = m_selfWidget.GetWidgetByName("CanvasPanel_FormulaSelect") as CanvasPanel;
                m_panelNonFormulaSelected = m_selfWidget.GetWidgetByName("CanvasPanel_MaterialSelect") as CanvasPanel;

                m_textFormulaTips = m_selfWidget.GetWidgetByName("TMText_TiShi") as TMTextBlock;
                m_textNonFormulaTips = m_selfWidget.GetWidgetByName("TextBlock_NonFormualTishi") as TextBlock;

                PrefabWidget levelWidget = m_selfWidget.GetWidgetByName("TitleItem_Icon") as PrefabWidget;
                iconLevel = new TitleItemIcon(levelWidget, ConfigVO<TitleRegisterVO>.Instance.GetData(1), true);
                txtLevel = m_selfWidget.GetWidgetByName("TMTextBlock_79") as TMTextBlock;
                btnLevel = m_selfWidget.GetWidgetByName("TMButton_126") as TMButton;
                btnLevel.OnClick = () =>
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.ProduceLevel, true, m_logic.currLevel.level, m_logic.currLevel.exp);
                };
            }
            txtCostMoney = m_selfWidget.GetWidgetByName("Text_HeChengCost_1") as TextBlock;
            prefabShake = m_selfWidget.GetWidgetByName("ZhiZaoYaoYiYao") as PrefabWidget;
            imgBlock = m_selfWidget.GetWidgetByName("TMImage_Block") as TMImage;
            imgBlock.SetVisibility(false);
            
            // The mode is taken from ProduceModule, so the panel reopens in the mode SwitchMode
            // last stored there.
            m_logic = ModuleManager.Instance.GetUILogic<ProduceModule>();
            m_mode = m_logic.Mode;
            m_fakeRandomMax = UnifiedConfig.SpecialPara.GetIntData("ShakeFormulaPro");
            m_childrenFormulaVo = ConfigVO<ProduceChildrenFormulaVO>.Instance.GetDataList();
            constPowerCost = UnifiedConfig.SpecialPara.GetIntData("CreatePowerCostValue");
            constBubbleWait = UnifiedConfig.SpecialPara.GetIntData("TwoMaterialBubbleTime");
            constBubbleWait3 = UnifiedConfig.SpecialPara.GetIntData("ThreeMaterialBubbleTime");
            // The shake detector calls OnShake when device motion passes the module's threshold;
            // OnUpdate feeds it only in None_Formula mode and outside the cooldown.
            m_shake = new TMMobileShake(m_logic.ShakeThreashold, OnShake);
            m_shakeCDTime = UnifiedConfig.SpecialPara.GetIntData("ShakeCD");
            constLuckMax = UnifiedConfig.SpecialPara.GetIntData("MaxLuckNum");

            // fxs[0] plays HCAnimation1 and fxs[1] to fxs[3] play HCAnimation2. The loop below
            // stops them all, so nothing plays until TriggerProduce.
            fxs.Add(m_selfWidget.GetWidgetByName("HC_IconEffect1") as PrefabWidget);
            fxs.Add(m_selfWidget.GetWidgetByName("HC_IconEffect2_1") as PrefabWidget);
            fxs.Add(m_selfWidget.GetWidgetByName("HC_IconEffect2_2") as PrefabWidget);
            fxs.Add(m_selfWidget.GetWidgetByName("HC_IconEffect2_3") as PrefabWidget);
            for (int i = 0; i < 4; i++)
            {
                if (i == 0) fxs[i].PrefabStopUMGAnimationByName("HCAnimation1"); else fxs[i].PrefabStopUMGAnimationByName("HCAnimation2");
            }
            RefreshPanel();
            AddListener();
        }


        /// <summary>
        /// Either event rebuilds part of the panel while it is open; ClearListener, called from
        /// OnClose, must remove both again.
        /// </summary>
        public void AddListener()
        {
            UIEventCenter.Instance.RegisterObserver(EventType.RefreshProducePanel, EventRefresh);
            UIEventCenter.Instance.RegisterObserver(EventType.RefreshProduceList, EventRefreshFormulaList);
        }

        public void ClearListener()
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.RefreshProducePanel, EventRefresh);
            UIEventCenter.Instance.UnRegisterObserver(EventType.RefreshProduceList, EventRefreshFormulaList);
        }

        /// <summary>
        /// Runs once per frame. It fires the bubble timer, and then either ends the shake effect
        /// or, in None_Formula mode, updates the bag and slot icons and runs the shake detector or
        /// its cooldown.
        /// </summary>
        public void OnUpdate()
        {
            if (Time.milliseconds > timeBubble)
            {
                OnSetItemEvent.Invoke(false);
                timeBubble = int.MaxValue;
            }

            // While the shake effect plays, the else branch is skipped, so neither the shake
            // detector nor the cooldown advances.
            if (showShakeEffect)
            {
                if (Time.milliseconds > timeShakeEnd)
                {
                    showShakeEffect = false;
                    prefabShake.SetVisibility(false, false);
                }
            }
            else if (m_mode == ProduceMode.None_Formula)
            {
                // Relies on m_materils, which RefreshMaterialList creates whenever the panel is
                // refreshed in None_Formula mode.
                foreach (var item in m_materils)
                {
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        item.Value[i].Update();
                    }
                }

                if (m_material1Icon != null)
                {
                    m_material1Icon.Update();
                }
                if (m_material2Icon != null)
                {
                    m_material2Icon.Update();
                }
                if (m_material3Icon != null)
                {
                    m_material3Icon.Update();
                }
                if (!m_bShakeCD)
                {
                    m_shake.Update();
                }
                else
                {
                    // The cooldown counts in milliseconds. With m_shakeCDTime at 2000 and frames
                    // of 0.016 s, about 125 frames pass before the detector is reset and shakes
                    // count again.
                    if (m_shakeInterval >= m_shakeCDTime)
                    {
                        m_shake.Reset();
                        m_bShakeCD = false;
                    }
                    else
                    {
                        m_shakeInterval += Time.deltaTime * 1000;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the mode's visibility, rebuilds that mode's list, then updates the cost text,
        /// the luck bar and the level badge. RefreshProducePanel runs last and returns at once when
        /// no child formula is chosen.
        /// </summary>
        public void RefreshPanel()
        {
            SetWidgetVisiblityByMode();
            if (m_mode == ProduceMode.Formula)
            {
                RefreshFormulaMode();
            }
            else
            {
                RefreshNoneFormulaMode();
            }

            // The cost text shows the single-craft cost and takes the first color when it exceeds
            // current power. Below, the luck bar is Luckly divided by constLuckMax in float, so 30
            // of 100 gives 0.3.
            txtCostMoney.text = Global.ToString_Region(constPowerCost);
            txtCostMoney.SetColor(constPowerCost > Global.GetMoneyByType(MoneyTypes.Power) ? "960500" : "FFFFFF");
            //刷新时兆
            m_pbLucklyValue.value = (float)m_logic.Luckly / constLuckMax;

            txtLevel.text = Global.GetLang(Global.GetLang("STR_101710") + Global.ToString_Region(m_logic.currLevel.level) + Global.GetLang("STR_101709"));
            // At level 0 the badge shows the title of the level-1 row in gray; from level 1 on it
            // shows that level's own title in color.
            if (m_logic.currLevel.level == 0)
            {
                var currLvData = ConfigVO<ProduceCreateLvVO>.Instance.GetData(1);
                iconLevel.Refresh(ConfigVO<TitleRegisterVO>.Instance.GetData(currLvData.TitleId));
                iconLevel.SetGray(true);
            }
            else
            {
                var currLvData = ConfigVO<ProduceCreateLvVO>.Instance.GetData(m_logic.currLevel.level);
                iconLevel.Refresh(ConfigVO<TitleRegisterVO>.Instance.GetData(currLvData.TitleId));
                iconLevel.SetGray(false);
            }
            RefreshProducePanel();
        }

        public void EventRefresh(EventObject objEvent)
        {
            RefreshPanel();
        }

        public void EventRefreshFormulaList(EventObject objEvent)
        {
            RefreshFormulaList();
        }

        /// <summary>
        /// Rebuilds the bag list and clears the three slot ids, then rebinds the long-press tip on
        /// each slot icon.
        /// </summary>
        public void RefreshNoneFormulaMode()
        {

            RefreshMaterialList();
            MaterialListItemPress(m_material1Icon);
            MaterialListItemPress(m_material2Icon);
            MaterialListItemPress(m_material3Icon);
        }

        /// <summary>
        /// CreateFormulaList sets m_chooseChildFormulaID to 0 first, so the description and share
        /// button stay visible only if a child formula was chosen again during the rebuild.
        /// </summary>
        public void RefreshFormulaMode()
        {
            CreateFormulaList();
            if (m_chooseChildFormulaID <= 0)
            {
                m_rtbFormualDesc.Visibility = UIVisibility.Hidden;
                m_btnShared.Visibility = UIVisibility.Hidden;
            }
            else
            {
                m_rtbFormualDesc.Visibility = UIVisibility.SelfHitTestInvisible;
                m_btnShared.Visibility = UIVisibility.Visible;
            }
        }

        /// <summary>
        /// Every widget that differs between the modes is set here in one pass. The empty-list
        /// texts start hidden and are shown later only by CreateFormulaList or RefreshMaterialList
        /// when their list is empty.
        /// </summary>
        public void SetWidgetVisiblityByMode()
        {
            m_panelXiaoguo.Visibility = m_mode == ProduceMode.Formula ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden;
            m_panelShake.Visibility = m_mode == ProduceMode.Formula ? UIVisibility.Hidden : UIVisibility.SelfHitTestInvisible;
            m_lvBagListView.Visibility = m_mode == ProduceMode.Formula ? UIVisibility.Hidden : UIVisibility.SelfHitTestInvisible;
            m_sboxFormula.Visibility = m_mode == ProduceMode.Formula ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden;
            m_btnShared.Visibility = m_mode == ProduceMode.Formula ? UIVisibility.Visible : UIVisibility.Hidden;
            m_textMatTitleDesc.Visibility = m_mode == ProduceMode.Formula ? UIVisibility.Hidden : UIVisibility.SelfHitTestInvisible;
            m_textFormulaTitleDesc.Visibility = m_mode == ProduceMode.Formula ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden;
            m_textEmptyMatDesc.Visibility = UIVisibility.Hidden;
            m_textEmptyFormulaDesc.Visibility = UIVisibility.Hidden;
            m_imgX.Visibility = m_mode == ProduceMode.Formula ? UIVisibility.Hidden : UIVisibility.SelfHitTestInvisible;
            // The slots are cleared and, in None_Formula mode, hidden; the click handlers and
            // OnShake show them again one by one as materials are picked.
            m_material1Icon.Reset();
            m_material2Icon.Reset();
            m_material3Icon.Reset();
            m_resultIcon.Reset();
            m_material1Icon.SetVisibility(m_mode == ProduceMode.Formula ? UIVisibility.Visible : UIVisibility.Hidden);
            m_material2Icon.SetVisibility(m_mode == ProduceMode.Formula ? UIVisibility.Visible : UIVisibility.Hidden);
            m_material3Icon.SetVisibility(m_mode == ProduceMode.Formula ? UIVisibility.Visible : UIVisibility.Hidden);
            m_resultIcon.SetVisibility(m_mode == ProduceMode.Formula ? UIVisibility.Visible : UIVisibility.Hidden);

            m_pbLuckluValuePreview.Visibility = UIVisibility.Hidden;

            m_panelFormulaSelected.Visibility = m_mode == ProduceMode.Formula ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden;
            m_panelNonFormulaSelected.Visibility = m_mode == ProduceMode.Formula ? UIVisibility.Hidden : UIVisibility.SelfHitTestInvisible;

            m_textFormulaTips.Visibility = m_mode == ProduceMode.Formula ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden;
            m_textNonFormulaTips.Visibility = m_mode == ProduceMode.Formula ? UIVisibility.Hidden : UIVisibility.SelfHitTestInvisible;
        }

        /// <summary>
        /// Does nothing when the mode is unchanged, which keeps the current selection. Otherwise it
        /// stores the mode in ProduceModule and redraws the whole panel.
        /// </summary>
        public void SwitchMode(ProduceMode mode)
        {
            if (mode == m_mode)
            {
                return;
            }
            m_mode = mode;
            // Storing the mode in ProduceModule lets the constructor restore it the next time the
            // panel is built.
            if (m_logic != null)
            {
                m_logic.Mode = mode;
            }
            RefreshPanel();
        }

        public void SetFunctionButtonEnable(bool enabled)
        {
            m_btnProduce.enabled = enabled;
        }

        /// <summary>
        /// Starts the produce effects and then raises OnProduceEvent; the request itself is sent
        /// later by the delayed callback in OnProduceBtnClick.
        /// </summary>
        public void TriggerProduce()
        {
            for (int i = 0; i < 4; ++i)
            {
                // The fourth effect belongs to the third slot and is skipped when m_mat3Id is 0 or
                // less. Formula mode never sets m_mat3Id, so there it follows whatever
                // None_Formula left behind.
                if (i == 3 && m_mat3Id <= 0)
                {
                }
                else
                if (i == 0) fxs[i].PlayUMGAnimationByName("HCAnimation1"); else fxs[i].PlayUMGAnimationByName("HCAnimation2");
            }
            OnProduceEvent?.Invoke();
        }

        #region 公式

        /// <summary>
        /// Clears and rebuilds the formula scroll box from the ids ProduceModule reports, then
        /// reselects an entry through OnFormulasBtnClick.
        /// </summary>
        public void CreateFormulaList()
        {
            m_chooseChildFormulaID = 0;
            m_sboxFormula.ClearChildren();
            if (m_formulaViews == null)
            {
                m_formulaViews = new List<ProduceFormulaItemView>();
            }
            else
            {
                m_formulaViews.Clear();
            }

            List<int> formulaIDs = m_logic.GetFormulas();
            // With no formulas, the empty text is shown and nothing is selected, so
            // m_chooseChildFormulaID stays 0.
            if (formulaIDs == null || formulaIDs.Count <= 0)
            {
                m_textEmptyFormulaDesc.Visibility = UIVisibility.SelfHitTestInvisible;
                return;
            }

            List<ProduceFormulaVO> sortFormulaVOs = new List<ProduceFormulaVO>();

            for (int i = 0; i < formulaIDs.Count; ++i)
            {
                ProduceFormulaVO vo = ConfigVO<ProduceFormulaVO>.Instance.GetData(formulaIDs[i]);
                if (vo != null)
                {
                    sortFormulaVOs.Add(vo);
                }
            }
            
            // Sorts by Order, highest first: Orders 3, 7 and 5 come out as 7, 5, 3. Ids with no
            // config row were already dropped above.
            sortFormulaVOs.Sort((ProduceFormulaVO left, ProduceFormulaVO right) =>
            {
                return right.Order.CompareTo(left.Order);
            });

            for (int i = 0; i < sortFormulaVOs.Count; ++i)
            {
                PrefabWidget widget = PrefabWidget.LoadUI("/Game/UI/HeCheng/ProduceFormulaItem");
                ProduceFormulaItemView itemView = new ProduceFormulaItemView(widget, this,sortFormulaVOs[i]);
                m_sboxFormula.AddChild(widget);
                m_formulaViews.Add(itemView);
            }

            if (m_formulaViews.Count > 0)
            {
                // When lastFormulaID is still -1, the first entry in sort order is chosen;
                // lastChildFormulaID is passed on to that entry's Selected call.
                OnFormulasBtnClick(lastFormulaID > 0 ? lastFormulaID : m_formulaViews[0].FormulaID, lastChildFormulaID);
            }
        }

        /// <summary>
        /// Refreshes only the existing entry views; in None_Formula mode the event is ignored.
        /// </summary>
        public void RefreshFormulaList()
        {
            if (m_mode == ProduceMode.Formula)
            {
                for (int i = 0; i < m_formulaViews.Count; ++i)
                {
                    m_formulaViews[i].Refresh();
                }
            }
        }

        /// <summary>
        /// Choosing the same child formula again does nothing, so the quantity the player set is
        /// kept.
        /// </summary>
        public void SetChooseChildFormulaID(int id)
        {
            if (m_chooseChildFormulaID == id)
            {
                return;
            }

            m_chooseChildFormulaID = id;
            RefreshProducePanel();
        }

        /// <summary>
        /// Fills the slots from the chosen child formula and computes how many can be made: the
        /// smallest material count, further limited by power divided by the cost of one craft.
        /// </summary>
        public void RefreshProducePanel()
        {
            if (m_chooseChildFormulaID <= 0) return;
            ProduceChildrenFormulaVO childVO = ConfigVO<ProduceChildrenFormulaVO>.Instance.GetData(m_chooseChildFormulaID);
            m_material1Icon.GoodsDataObject = GoodsManager.Parse(childVO.MaterialItemID1);
            m_material1Icon.NeedGoodsCount = 1;
            m_material2Icon.GoodsDataObject = GoodsManager.Parse(childVO.MaterialItemID2);
            m_material2Icon.NeedGoodsCount = 1;
            m_mat1Count = GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(childVO.MaterialItemID1);
            m_mat2Count = GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(childVO.MaterialItemID2);
            // Worked example: counts of 7 and 4 give 4. With 18 power and a cost of 5, the integer
            // division below gives 3, so m_produceMaxNum becomes 3.
            m_produceMaxNum = Mathf.Minint(m_mat1Count, m_mat2Count);

            // A third material id of 0 or less marks a two-material formula. The third slot is
            // then hidden and m_mat3Count keeps its old value without limiting the maximum.
            if (childVO.MaterialItemID3 > 0)
            {
                m_material3Icon.GoodsDataObject = GoodsManager.Parse(childVO.MaterialItemID3);
                m_material3Icon.NeedGoodsCount = 1;
                m_mat3Count = GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(childVO.MaterialItemID3);
                m_produceMaxNum = Mathf.Minint(m_produceMaxNum, m_mat3Count);
                m_material3Icon.SetVisibility(UIVisibility.Visible);
            }
            else
            {
                m_material3Icon.SetVisibility(UIVisibility.Hidden);
            }
            m_produceMaxNum = Mathf.Minint(m_produceMaxNum, (int)Global.GetMoneyByType(MoneyTypes.Power) / constPowerCost);

            ProduceFormulaVO formulaVO = ConfigVO<ProduceFormulaVO>.Instance.GetData(childVO.ParentFormulaID);
            // The produced item depends on the player's produce level, used as an index into
            // ItemsID; level 0 takes the first entry.
            m_resultIcon.GoodsDataObject = GoodsManager.Parse(formulaVO.ItemsID[m_logic.currLevel.level]);

            m_rtbFormualDesc.text = formulaVO.Describe;
            // Every change of child formula resets the quantity to 1 before it is clamped and
            // shown.
            m_produceNum = 1;
            RefreshProduceNum(true);
        }

        /// <summary>
        /// Clamps m_produceNum into the range 1 to m_produceMaxNum, then shows it on the number
        /// text, the slot counts, the result count and the power cost. The bFirst argument is not
        /// read.
        /// </summary>
        public void RefreshProduceNum(bool bFirst = false)
        {
            // Minint runs before MaxInt, so a maximum of 0 still leaves the quantity at 1.
            // Example: min(1, 0) is 0, and max(0, 1) is 1. The branch below therefore always runs.
            m_produceNum = Mathf.Minint(m_produceNum, m_produceMaxNum);
            m_produceNum = Mathf.MaxInt(m_produceNum, 1);
            m_textNum.text = Global.ToString_Region(m_produceNum);
            if (m_produceNum > 0)
            {
                m_material1Icon.SetGoodsCount(m_produceNum);
                m_material2Icon.SetGoodsCount(m_produceNum);
                m_material3Icon.SetGoodsCount(m_produceNum);
                m_resultIcon.SetGoodsCountTextVisibility(UIVisibility.Visible);
                m_resultIcon.SetGoodsCount(m_produceNum);
            }

            // The cost grows with the quantity: 3 crafts at 5 power cost 15, and the text takes
            // the first color when 15 exceeds current power.
            int costPower = constPowerCost * m_produceNum;
            txtCostMoney.text = Global.ToString_Region(costPower);
            txtCostMoney.SetColor(costPower > Global.GetMoneyByType(MoneyTypes.Power) ? "960500" : "FFFFFF");
        }

        #endregion 公式

        #region 非公式

        /// <summary>
        /// Rebuilds the owned materials and the bag list row count, clears all three slot
        /// selections, and fills dicShake from every configured material's ShakeTogether values.
        /// </summary>
        public void RefreshMaterialList()
        {
            GetOwnderMaterials();
            if (m_ownedMaterials.Count > 0)
            {
                m_lvBagListView.Visibility = UIVisibility.SelfHitTestInvisible;
            }
            else
            {
                m_textEmptyMatDesc.Visibility = UIVisibility.SelfHitTestInvisible;
                m_lvBagListView.Visibility = UIVisibility.Hidden;
            }
            if (m_materils == null)
            {
                m_materils = new Dictionary<int, List<QuadGoodsIcon>>();
            }
            else
            {
                m_materils.Clear();
            }
            // Rows are the owned count divided by two, rounded up: 5 materials give 2 + 1 = 3
            // rows, and the last row has one empty cell.
            int itemnum = m_ownedMaterials.Count / k_BagListUseNum + (m_ownedMaterials.Count % k_BagListUseNum > 0 ? 1 : 0);
            m_lvBagListView.AddItemData(itemnum);

            // Slot ids and stack ids are zeroed here but the slot icons are not touched;
            // RefreshNoneFormulaMode runs after SetWidgetVisiblityByMode, which has already reset
            // and hidden them.
            m_mat1Id = 0;
            m_mat2Id = 0;
            m_mat3Id = 0;
            mat1dbid = 0;
            mat2dbid = 0;
            mat3dbid = 0;
            foreach (ProduceMaterialVO vo in m_totalMaterials)
            {
                foreach (int i in vo.ShakeTogether)
                {
                    if (!dicShake.ContainsKey(i))
                    {
                        dicShake[i] = new List<int>();
                    }
                    dicShake[i].Add(vo.ID);
                }
            }
        }

        /// <summary>
        /// Collects the role's bag goods and the split goods of warehouse bag 1017, and keeps every
        /// stack whose GoodsID is a configured material. The result is ordered by config order,
        /// then by stack order.
        /// </summary>
        public void GetOwnderMaterials()
        {
            if (m_ownedMaterials == null)
            {
                m_ownedMaterials = new List<Server.Data.GoodsData>();
            }
            else
            {
                m_ownedMaterials.Clear();
            }

            // The config list is loaded only on the first call; later calls reuse it.
            if (m_totalMaterials == null)
            {
                m_totalMaterials = ConfigVO<ProduceMaterialVO>.Instance.GetDataList();
            }
            List<Server.Data.GoodsData> goodsDataList = new List<Server.Data.GoodsData>();
            if (Global.Data.roleData.GoodsDataList != null) goodsDataList.AddRange(Global.Data.roleData.GoodsDataList);
            var bagDetailData = BagCangKuManager.GetBagDetail(1017);
            var warehouseGoodsList = BagCangKuManager.SplitGoodsData(bagDetailData.GoodsDataList);
            if (warehouseGoodsList != null) goodsDataList.AddRange(warehouseGoodsList);

            for (int i = 0; i < m_totalMaterials.Count; ++i)
            {
                for (int j = 0; j < goodsDataList.Count; ++j)
                {
                    if (m_totalMaterials[i].ID == goodsDataList[j].GoodsID)
                    {
                        m_ownedMaterials.Add(goodsDataList[j]);
                    }
                }
            }
        }

        /// <summary>
        /// ListView callback for one row; index starts at 1. Each cell's QuadGoodsIcon is cached in
        /// the widget's userData, so a recycled widget keeps its icon object and only its data
        /// changes.
        /// </summary>
        public void OnGenerateEntry(int index, PrefabWidget widget)
        {
            List<QuadGoodsIcon> lst;
            bool isHave = false;
            // A row generated again reuses its list, which is cleared and refilled, so m_materils
            // gets no second entry for the same index.
            if (m_materils.TryGetValue(index, out lst))
            {
                lst.Clear();
                isHave = true;
            }
            else
            {
                lst = new List<QuadGoodsIcon>();
            }

            for (int i = 1; i <= k_BagListUseNum; ++i)
            {
                PrefabWidget goodsIconWidget = widget.GetWidgetByName(string.Format("Icon{0}", i)) as PrefabWidget;
                goodsIconWidget.Visibility = PELLAREX.UIVisibility.Visible;
                // Cell i of row index maps to 1-based material number i + (index - 1) * 2: row 3
                // holds materials 5 and 6, read from m_ownedMaterials at positions 4 and 5.
                int itemIndex = i + (index - 1) * k_BagListUseNum;
                QuadGoodsIcon quadGoodsIcon = goodsIconWidget.userData as QuadGoodsIcon;
                if (quadGoodsIcon == null)
                {
                    quadGoodsIcon = new QuadGoodsIcon(goodsIconWidget);
                    goodsIconWidget.userData = quadGoodsIcon;
                }
                quadGoodsIcon.ShowForgeLevel = true;

                quadGoodsIcon.Index = itemIndex;

                Server.Data.GoodsData goodsData = null;
                // Cells past the end of the owned list are collapsed and left out of the row's
                // list, but still pass through the highlight check below with whatever GoodsData
                // the icon held before.
                if (itemIndex <= m_ownedMaterials.Count)
                {
                    goodsData = m_ownedMaterials[quadGoodsIcon.Index - 1];
                    quadGoodsIcon.GoodsDataObject = goodsData;
                    quadGoodsIcon.SetQualityTextName();                    

                    MaterialListItemClick(quadGoodsIcon);
                    MaterialListItemPress(quadGoodsIcon);

                    lst.Add(quadGoodsIcon);
                }
                else
                {
                    goodsIconWidget.Visibility = PELLAREX.UIVisibility.Collapsed;
                }

                // Highlights by reference: a cell is selected only when it holds the same
                // GoodsData object as a slot, so another stack of the same goods id stays
                // unhighlighted.
                if (m_material1Icon != null && quadGoodsIcon.GoodsDataObject == m_material1Icon.GoodsDataObject || m_material2Icon != null && quadGoodsIcon.GoodsDataObject == m_material2Icon.GoodsDataObject || m_material3Icon != null && quadGoodsIcon.GoodsDataObject == m_material3Icon.GoodsDataObject)
                {
                    quadGoodsIcon.SetSelect(true);
                }
                else
                {
                    quadGoodsIcon.SetSelect(false);
                }
            }
            if (!isHave) m_materils.Add(index, lst);
        }

        /// <summary>
        /// Shows the matched result when the selection forms one of the player's formulas.
        /// Otherwise it shows the question-mark image and, with two or more slots filled, previews
        /// the luck bar after the attempt.
        /// </summary>
        public void RefreshNonFormluaResult()
        {
            int resultID = GetNonFormluaResult();
            m_pbLuckluValuePreview.Visibility = UIVisibility.Hidden;
            if (resultID > 0)
            {
                m_imgX.Visibility = UIVisibility.Hidden;
                m_resultIcon.SetVisibility(UIVisibility.Visible);
                m_resultIcon.GoodsDataObject = GoodsManager.Parse(resultID);
            }
            else
            {
                m_resultIcon.SetVisibility(UIVisibility.Hidden);
                m_imgX.Visibility = UIVisibility.Visible;
                //预览万象值变化
                int count = 0;
                if (m_mat1Id > 0) count++;
                if (m_mat2Id > 0) count++;
                if (m_mat3Id > 0) count++;
                // Preview example: materials with LuckNum 10 and 15, current luck 30 and a maximum
                // of 100 put the preview bar at (10 + 15 + 30) / 100 = 0.55.
                if (count >= 2)
                {
                    float previewValue = 0;
                    if (m_mat1Id > 0)
                    {
                        ProduceMaterialVO vo = ConfigVO<ProduceMaterialVO>.Instance.GetData(m_mat1Id);
                        previewValue += vo.LuckNum;
                    }
                    if (m_mat2Id > 0)
                    {
                        ProduceMaterialVO vo = ConfigVO<ProduceMaterialVO>.Instance.GetData(m_mat2Id);
                        previewValue += vo.LuckNum;
                    }
                    if (m_mat3Id > 0)
                    {
                        ProduceMaterialVO vo = ConfigVO<ProduceMaterialVO>.Instance.GetData(m_mat3Id);
                        previewValue += vo.LuckNum;
                    }
                    m_pbLuckluValuePreview.Visibility = UIVisibility.SelfHitTestInvisible;
                    m_pbLuckluValuePreview.value = (previewValue + m_logic.Luckly) / constLuckMax;
                }
            }
            RefreshSelectGoodsListItem();
        }

        /// <summary>
        /// Returns -1 when fewer than two slots are filled or when no child formula of the player's
        /// formulas matches; otherwise it returns the parent formula's item for the current produce
        /// level.
        /// </summary>
        public int GetNonFormluaResult()
        {
            int count = 0;
            if (m_mat1Id > 0) count++;
            if (m_mat2Id > 0) count++;
            if (m_mat3Id > 0) count++;
            // With one material, or none, no formula lookup happens at all.
            if (count < 2)
            {
                return -1;
            }
            else
            {
                var formulaIDs = m_logic.GetFormulas();
                for (int i = 0; i < formulaIDs.Count; ++i)
                {
                    var formulaVO = ConfigVO<ProduceFormulaVO>.Instance.GetData(formulaIDs[i]);
                    if (formulaVO != null)
                    {
                        for (int j = 0; j < formulaVO.ProduceChildrenFormula.Count; ++j)
                        {
                            var childFormula = ConfigVO<ProduceChildrenFormulaVO>.Instance.GetData(formulaVO.ProduceChildrenFormula[j]);
                            List<int> listChild = new List<int>();
                            listChild.Add(childFormula.MaterialItemID1);
                            listChild.Add(childFormula.MaterialItemID2);
                            listChild.Add(childFormula.MaterialItemID3);
                            // Each slot id is removed once from the child's three ids, so order
                            // does not matter and 0 matches an empty third slot. Example: child
                            // (101, 102, 0) with slots 102, 101, 0 matches.
                            if (listChild.Contains(m_mat1Id))
                            {
                                listChild.Remove(m_mat1Id);
                                if (listChild.Contains(m_mat2Id))
                                {
                                    listChild.Remove(m_mat2Id);
                                    if (listChild.Contains(m_mat3Id))
                                        return formulaVO.ItemsID[m_logic.currLevel.level];
                                }
                            }
                        }
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// Same order-free match as GetNonFormluaResult, but over every configured child formula,
        /// not only those ProduceModule lists for the player.
        /// </summary>
        public bool MatCanProduce()
        {
            for (int j = 0; j < m_childrenFormulaVo.Count; ++j)
            {
                var childFormula = m_childrenFormulaVo[j];
                List<int> listChild = new List<int>();
                listChild.Add(childFormula.MaterialItemID1);
                listChild.Add(childFormula.MaterialItemID2);
                listChild.Add(childFormula.MaterialItemID3);
                if (listChild.Contains(m_mat1Id))
                {
                    listChild.Remove(m_mat1Id);
                    if (listChild.Contains(m_mat2Id))
                    {
                        listChild.Remove(m_mat2Id);
                        if (listChild.Contains(m_mat3Id))
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Chooses at random one child formula whose materials are all owned and copies its three
        /// ids into the slots. If no such formula exists, the slots and the counter stay as they
        /// are, so the next failed shake tries again.
        /// </summary>
        public void FakeRandom()
        {
            List<ProduceChildrenFormulaVO> canProduceChildFomulas = new List<ProduceChildrenFormulaVO>();
            for (int i = 0; i < m_childrenFormulaVo.Count; ++i)
            {
                // HasMaterial treats ids of 0 or less as owned, so two-material formulas qualify
                // with only their first two materials.
                if (HasMaterial(m_childrenFormulaVo[i].MaterialItemID1) && HasMaterial(m_childrenFormulaVo[i].MaterialItemID2) && HasMaterial(m_childrenFormulaVo[i].MaterialItemID3))
                {
                    canProduceChildFomulas.Add(m_childrenFormulaVo[i]);
                }
            }
            if (canProduceChildFomulas.Count > 0)
            {
                int index = Random.Range(0, canProduceChildFomulas.Count);
                m_mat1Id = canProduceChildFomulas[index].MaterialItemID1;
                m_mat2Id = canProduceChildFomulas[index].MaterialItemID2;
                m_mat3Id = canProduceChildFomulas[index].MaterialItemID3;
                Debug.LogError("制造假随机");
                m_fakeRandomCount = 0;
            }
        }

        /// <summary>
        /// Checks m_ownedMaterials by goods id; ids of 0 or less stand for an empty slot and count
        /// as present.
        /// </summary>
        public bool HasMaterial(int goodsId)
        {
            if (goodsId <= 0) return true;;
            for (int i = 0; i < m_ownedMaterials.Count; ++i)
            {
                if (m_ownedMaterials[i].GoodsID == goodsId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Refreshes the highlight on every generated bag cell by comparing its GoodsData with the
        /// three slot icons by reference.
        /// </summary>
        public void RefreshSelectGoodsListItem()
        {
            foreach (var item in m_materils)
            {
                if (item.Value != null)
                {
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        if (m_material1Icon != null && item.Value[i].GoodsDataObject == m_material1Icon.GoodsDataObject || m_material2Icon != null && item.Value[i].GoodsDataObject == m_material2Icon.GoodsDataObject || m_material3Icon != null && item.Value[i].GoodsDataObject == m_material3Icon.GoodsDataObject)
                        {
                            item.Value[i].SetSelect(true);
                        }
                        else
                        {
                            item.Value[i].SetSelect(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first owned stack with the goods id, or null for 0 or an unowned id; OnShake
        /// uses it to turn picked ids into slot data.
        /// </summary>
        public Server.Data.GoodsData GetShakeGoodsData(int matID)
        {
            if (matID == 0) return null;
            for (int i = 0; i < m_ownedMaterials.Count; i++)
            {
                if (m_ownedMaterials[i].GoodsID == matID)
                {
                    return m_ownedMaterials[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Empties one slot, its goods id and its stack id. The other slots keep their positions,
        /// so the next click fills the lowest empty slot, which may be the first.
        /// </summary>
        public void CancelMatSelect(int index)
        {
            if (index == 1)
            {
                CircleGoodsIcon icon = m_material1Icon;
                icon.SetVisibility(UIVisibility.Hidden);
                icon.GoodsDataObject = null;
                m_mat1Id = 0;
                mat1dbid = 0;
            }
            else if (index == 2)
            {
                CircleGoodsIcon icon = m_material2Icon;
                icon.SetVisibility(UIVisibility.Hidden);
                icon.GoodsDataObject = null;
                m_mat2Id = 0;
                mat2dbid = 0;
            }
            else if (index == 3)
            {
                CircleGoodsIcon icon = m_material3Icon;
                icon.SetVisibility(UIVisibility.Hidden);
                icon.GoodsDataObject = null;
                m_mat3Id = 0;
                mat3dbid = 0;
            }
            RefreshNonFormluaResult();
        }
        #endregion 非公式

        /// <summary>
        /// Fills the slots at random from the owned materials. One owned stack fills slot 1, two
        /// fill slots 1 and 2, and more run the weighted draw below. Repeated misses then trigger
        /// FakeRandom, and finally the slot icons and the preview are refreshed.
        /// </summary>
        public void OnShake()
        {
            // The cooldown starts even when the checks below return early, but m_shakeInterval is
            // reset only at the end, after a full shake.
            m_bShakeCD = true;
            if (m_mode != (int)ProduceMode.None_Formula)
                return;
            if (m_ownedMaterials.Count <= 0)
                return;
            ShowShakeEffect();
            // Both short cases use stack order, not a random draw, and leave any ids already in
            // the other slots unchanged.
            if (m_ownedMaterials.Count == 1)
            {
                m_mat1Id = m_ownedMaterials[0].GoodsID;
                mat1dbid = m_ownedMaterials[0].Id;
            }
            else if (m_ownedMaterials.Count == 2)
            {
                m_mat1Id = m_ownedMaterials[0].GoodsID;
                m_mat2Id = m_ownedMaterials[1].GoodsID;
                mat1dbid = m_ownedMaterials[0].Id;
                mat2dbid = m_ownedMaterials[1].Id;

            }
            else
            {
                // The old ids are kept so that a draw that only reshuffles the current selection
                // can be rejected.
                List<int> oldIDs = new List<int>(3);
                oldIDs.Add(m_mat1Id);
                oldIDs.Add(m_mat2Id);
                oldIDs.Add(m_mat3Id);
                List<int> ownedMatIds = new List<int>();
                List<int> ids;
                foreach (var data in m_ownedMaterials)
                {
                    if (!ownedMatIds.Contains(data.GoodsID))
                        ownedMatIds.Add(data.GoodsID);
                }
                ids = new List<int>(3);
                bool reRandom = true;
                // Draws until the result differs from the old selection. The loop ends as well
                // when fewer than three distinct ids are owned, because then no new set may exist.
                while (reRandom)
                {
                    // Each pass reseeds from the current clock ticks before drawing.
                    Random.InitState((int)System.DateTime.Now.Ticks);
                    // isChild, true about half the time, makes a two-material draw; otherwise a
                    // third material is drawn as well.
                    bool isChild = Random.Range(0f, 1f) > 0.5f;
                    int firstIndex = ownedMatIds[Random.Range(0, ownedMatIds.Count)];
                    List<int> matIDsWithout1 = new List<int>();
                    matIDsWithout1.AddRange(ownedMatIds);
                    matIDsWithout1.Remove(firstIndex);
                    int secondIndex = 0;
                    int thirdIndex = 0;
                    ProduceMaterialVO firstMaterialVO = ConfigVO<ProduceMaterialVO>.Instance.GetData(firstIndex);
                    List<int> controllInts = new List<int>();
                    // Partners are the materials that share a ShakeTogether value with the first
                    // pick. finalIDs keeps those that are owned, are not the first pick and are
                    // positive, each once.
                    foreach (int i in firstMaterialVO.ShakeTogether)
                    {
                        controllInts.AddRange(dicShake[i]);
                    }
                    List<int> finalIDs = new List<int>();
                    foreach (var id in controllInts)
                    {
                        if (matIDsWithout1.Contains(id) && !finalIDs.Contains(id) && id > 0)
                            finalIDs.Add(id);
                    }
                    // Partners are preferred when there are any; otherwise the second and third
                    // ids come from any other owned material.
                    if (isChild)
                    {
                        if (finalIDs.Count > 0)
                            secondIndex = finalIDs[Random.Range(0, finalIDs.Count)];
                        else
                            secondIndex = matIDsWithout1[Random.Range(0, matIDsWithout1.Count)];
                    }
                    else
                    {
                        // After the second id is taken, it is removed from both lists so that the
                        // third draw cannot repeat it.
                        if (finalIDs.Count > 0)
                        {
                            secondIndex = finalIDs[Random.Range(0, finalIDs.Count)];
                            finalIDs.Remove(secondIndex);
                            matIDsWithout1.Remove(secondIndex);
                            if (finalIDs.Count > 0)
                                thirdIndex = finalIDs[Random.Range(0, finalIDs.Count)];
                            else if (matIDsWithout1.Count > 0)
                                thirdIndex = matIDsWithout1[Random.Range(0, matIDsWithout1.Count)];
                        }
                        else
                        {
                            secondIndex = matIDsWithout1[Random.Range(0, matIDsWithout1.Count)];
                            matIDsWithout1.Remove(secondIndex);
                            // With only two distinct owned ids the third slot stays at 0.
                            if (matIDsWithout1.Count > 0)
                                thirdIndex = matIDsWithout1[Random.Range(0, matIDsWithout1.Count)];
                        }
                    }
                    ids.Clear();
                    ids.Add(firstIndex);
                    ids.Add(secondIndex);
                    ids.Add(thirdIndex);
                    // Rejects a draw that contains every old id, for example old 5, 8, 0 and new
                    // 8, 5, 0. With fewer than three distinct owned ids, any draw is accepted.
                    if (ownedMatIds.Count < 3 || oldIDs.Count != ids.Count || !oldIDs.All(ids.Contains))
                        reRandom = false;
                }
                m_mat1Id = ids[0];
                m_mat2Id = ids[1];
                m_mat3Id = ids[2];
            }
            // A producible draw resets the miss counter. Example: with m_fakeRandomMax at 3, the
            // third miss in a row calls FakeRandom.
            if (MatCanProduce())
            {
                m_fakeRandomCount = 0;
            }
            else
            {
                m_fakeRandomCount++;
                if (m_fakeRandomCount >= m_fakeRandomMax)
                {
                    FakeRandom();
                }
            }
            // Slot 1 is always shown. Slots 2 and 3 are shown only for positive ids, and their
            // stack ids fall back to 0 when no owned stack matches.
            m_material1Icon.SetVisibility(UIVisibility.Visible);
            m_material1Icon.GoodsDataObject = GetShakeGoodsData(m_mat1Id);
            m_material1Icon.SetGoodsCount(1);
            mat1dbid = m_material1Icon.GoodsDataObject.Id;
            m_material2Icon.SetVisibility(m_mat2Id > 0 ? UIVisibility.Visible : UIVisibility.Hidden);
            m_material2Icon.GoodsDataObject = GetShakeGoodsData(m_mat2Id);
            m_material2Icon.SetGoodsCount(1);
            mat2dbid = m_material2Icon.GoodsDataObject == null ? 0 : m_material2Icon.GoodsDataObject.Id;
            m_material3Icon.SetVisibility(m_mat3Id > 0 ? UIVisibility.Visible : UIVisibility.Hidden);
            m_material3Icon.GoodsDataObject = GetShakeGoodsData(m_mat3Id);
            m_material3Icon.SetGoodsCount(1);
            mat3dbid = m_material3Icon.GoodsDataObject == null ? 0 : m_material3Icon.GoodsDataObject.Id;
            RefreshNonFormluaResult();
            // The cooldown count restarts here; OnUpdate keeps shakes ignored until it reaches
            // m_shakeCDTime.
            m_shakeInterval = 0;
        }

        /// <summary>
        /// Shows the shake prefab with its animation and sound for 1000 milliseconds; OnUpdate
        /// hides it once timeShakeEnd has passed.
        /// </summary>
        public void ShowShakeEffect()
        {
            timeShakeEnd = Time.milliseconds + 1000;
            prefabShake.SetVisibility(true, false);
            var fx = prefabShake.GetWidgetByName("YaoYiYao") as PrefabWidget;
            fx.PlayUMGAnimationByName("YaoYiYao");
            TMAudioManager.PlayCue2D("UI_Shake");
            showShakeEffect = true;
        }

        public void OnShakeClick()
        {
            OnShake();
        }

        /// <summary>
        /// Stores the formula for later rebuilds and tells every entry whether it is the selected
        /// one, passing the child id on; with no entries built, nothing is stored.
        /// </summary>
        public void OnFormulasBtnClick(int formulaID, int childID = -1)
        {
            if (m_formulaViews == null || m_formulaViews.Count <= 0)
                return;
            lastFormulaID = formulaID;

            for (int i = 0; i < m_formulaViews.Count; ++i)
            {
                m_formulaViews[i].Selected(m_formulaViews[i].FormulaID == formulaID, childID);
            }
        }

        /// <summary>
        /// Shares the parent formula of the chosen child formula; nothing happens when no child
        /// formula is chosen or its config row is missing.
        /// </summary>
        public void OnSharedBtnClick()
        {
            if (m_chooseChildFormulaID != 0)
            {
                ProduceChildrenFormulaVO childVO = ConfigVO<ProduceChildrenFormulaVO>.Instance.GetData(m_chooseChildFormulaID);
                if (childVO != null)
                {
                    m_logic.SharedFormula(childVO.ParentFormulaID);
                }
            }
        }

        /// <summary>
        /// Needs a chosen child formula. The hotfix call decides whether the privilege is open: if
        /// not, the PetYueKa window opens instead; if so, ProduceCaiJi opens with the child formula
        /// and the current quantity.
        /// </summary>
        public void OnCaiJiBtnClick()
        {
            if (m_chooseChildFormulaID <= 0)
                return;
            // The hotfix method's result is cast straight to bool.
            bool flag = (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.OneKeyCaiJiModule", "StaticIsTequanOpen");
            if (!flag)
            {
                UIViewManager.Instance.OpenWindow((int)UIViewID.PetYueKa, true);
                return;
            }
            UIViewManager.Instance.OpenWindow((int)UIViewID.ProduceCaiJi, true, m_chooseChildFormulaID, m_produceNum);
        }

        /// <summary>
        /// Validates and then produces in either mode. Effects play at once; after 1.2 seconds the
        /// blocking image is removed and the request goes to ProduceModule.
        /// </summary>
        public void OnProduceBtnClick()
        {
            if (m_mode == ProduceMode.Formula)
            {
                if (m_chooseChildFormulaID > 0)
                {
                    // Formula mode checks power for the whole quantity: 3 crafts at 5 each need
                    // 15. On failure it shows a tip and the ways to get power.
                    if (constPowerCost * m_produceNum > Global.GetMoneyByType(MoneyTypes.Power))
                    {
                        Super.ShowTextTipMessage(Global.GetLang("FormulaCreateLessPower"));
                        CoinVO coinVo = CoinVO.GetDataByMoneyType((int)MoneyTypes.Power);
                        Global.ShowGoodsWayView(coinVo.GoodsId);
                        return;
                    }

                    // The quantity is checked against the maximum worked out when the child
                    // formula was chosen, which may be out of date if counts changed since then.
                    if (m_produceNum > m_produceMaxNum)
                    {
                        Super.ShowTextTipMessage(Global.GetLang("FormulaCreateLessItem"));
                        return;
                    }

                    // The final gate uses the role level and the produce level; when it fails, no
                    // tip is shown here.
                    if (!ProduceModule.CanActiveFormulaByChildFormulaID(m_chooseChildFormulaID, Global.Data.roleData.Level, m_logic.currLevel.level))
                    {
                        return;
                    }
                    // imgBlock blocks input until the delayed callback hides it again, so the
                    // request cannot be sent twice during the animation.
                    TriggerProduce();
                    imgBlock.Visibility = UIVisibility.Visible;
                    UIHelper.DelayInvoke(1.2f, (object o, System.EventArgs e) =>
                    {
                        imgBlock.SetVisibility(false, false);
                        ProduceModule.RequestFormulaProduce(m_chooseChildFormulaID, m_produceNum);
                    });
                }
            }
            else if (m_mode == ProduceMode.None_Formula)
            {
                int count = 0;
                if (m_mat1Id > 0) count++;
                if (m_mat2Id > 0) count++;
                if (m_mat3Id > 0) count++;
                // None_Formula mode always produces a single craft, so power is checked against
                // one cost, not against the quantity.
                if (count >= 2)
                {
                    if (constPowerCost > Global.GetMoneyByType(MoneyTypes.Power))
                    {
                        Super.ShowTextTipMessage(Global.GetLang("FormulaCreateLessPower"));
                        CoinVO coinVo = CoinVO.GetDataByMoneyType((int)MoneyTypes.Power);
                        Global.ShowGoodsWayView(coinVo.GoodsId);
                    }
                    else
                    {
                        var vo1 = ConfigVO<ProduceMaterialVO>.Instance.GetData(m_mat1Id);
                        var vo2 = ConfigVO<ProduceMaterialVO>.Instance.GetData(m_mat2Id);
                        var vo3 = ConfigVO<ProduceMaterialVO>.Instance.GetData(m_mat3Id);
                        // If any selected material is flagged special, production is allowed only
                        // when the selection matches a child formula; otherwise a protection tip
                        // is shown.
                        if ((vo1 != null && vo1.IsSpecial == 1) || (vo2 != null && vo2.IsSpecial == 1) || (vo3 != null && vo3.IsSpecial == 1))
                        {
                            if (!MatCanProduce())
                            {
                                Super.ShowTextTipMessage(Global.GetLang("SpecialMaterialProtect"));
                            }
                            else
                            {
                                if (CanProduce())
                                {
                                    string log = "";
                                    if (vo1 != null) log += vo1.ID.ToString() + " ";
                                    if (vo2 != null) log += vo2.ID.ToString() + " ";
                                    if (vo3 != null) log += vo3.ID.ToString() + " ";
                                    TriggerProduce();
                                    imgBlock.Visibility = UIVisibility.Visible;
                                    UIHelper.DelayInvoke(1.2f, (object o, EventArgs e) =>
                                    {
                                        imgBlock.SetVisibility(false, false);
                                        ProduceModule.RequestNoneFormulaProduce(mat1dbid, mat2dbid, mat3dbid);
                                    });
                                }
                            }
                        }
                        else
                        {
                            if (CanProduce())
                            {
                                string log = "";
                                if (vo1 != null) log += vo1.ID.ToString() + " ";
                                if (vo2 != null) log += vo2.ID.ToString() + " ";
                                if (vo3 != null) log += vo3.ID.ToString() + " ";
                                TriggerProduce();
                                imgBlock.Visibility = UIVisibility.Visible;
                                UIHelper.DelayInvoke(1.2f, (object o, EventArgs e) =>
                                {
                                    imgBlock.SetVisibility(false, false);
                                    ProduceModule.RequestNoneFormulaProduce(mat1dbid, mat2dbid, mat3dbid);
                                });
                            }
                        }
                    }
                }
                else
                {
                    Super.ShowTextTipMessage(Global.GetLang("MaterialCreateLessItem"));
                }
            }
        }

        /// <summary>
        /// Returns true when the selection matches no child formula, so such selections are still
        /// sent. When one matches, the first match in config order decides through
        /// CanActiveFormulaByChildFormulaID.
        /// </summary>
        public bool CanProduce()
        {
            bool canSend = false;
            List<ProduceChildrenFormulaVO> childVOs = ConfigVO<ProduceChildrenFormulaVO>.Instance.GetDataList();
            int canActiveFormula = 0;
            ProduceChildrenFormulaVO childVO;
            for (int i = 0; i < childVOs.Count; ++i)
            {
                childVO = childVOs[i];
                // Matching compares the three material ids in any order. An empty slot counts as
                // id 0.
                List<int> listChild = new List<int> { childVO.MaterialItemID1, childVO.MaterialItemID2, childVO.MaterialItemID3 };
                if (listChild.Remove(m_mat1Id) && listChild.Remove(m_mat2Id) && listChild.Contains(m_mat3Id))
                {
                    canActiveFormula = childVO.ID;
                    break;
                }
            }

            // Example: slots 101, 102 and 0 with no child formula containing both ids give true,
            // and the request goes ahead.
            if (canActiveFormula <= 0)
            {
                return true;
            }
            else
            {
                canSend = ProduceModule.CanActiveFormulaByChildFormulaID(canActiveFormula, Global.Data.roleData.Level, m_logic.currLevel.level);
            }
            return canSend;
        }

        public void OnHelpBtnClick()
        {
            CommonInstructionView.Open(m_btnHelp, 16);
        }

        /// <summary>
        /// Binds the click on a bag cell, capturing the stack the cell holds now, so the cell must
        /// be bound again after its data changes, as OnGenerateEntry does.
        /// </summary>
        public void MaterialListItemClick(QuadGoodsIcon goodsIcon)
        {
            // Every click first clears the stack's new-goods flag and effect.
            Server.Data.GoodsData gd = goodsIcon.GoodsDataObject;
            goodsIcon.OnClick = () =>
            {
                gd.IsNewGood = false;
                goodsIcon.SetNewGoodEffectVisiblility(false);

                // With all three slots full, clicking a selected stack frees its slot; any other
                // stack only gets the three-materials tip.
                if (m_mat1Id != 0 && m_mat2Id != 0 && m_mat3Id != 0)
                {
                    if (gd == m_material1Icon.GoodsDataObject)
                    {
                        CancelMatSelect(1);
                    }
                    else if (gd == m_material2Icon.GoodsDataObject)
                    {
                        CancelMatSelect(2);
                    }
                    else if (gd == m_material3Icon.GoodsDataObject)
                    {
                        CancelMatSelect(3);
                    }
                    else
                        Super.ShowTextTipMessage(Global.GetLang("MaterialCreateThreeItem"));
                }
                else if (m_mat1Id == gd.GoodsID || m_mat2Id == gd.GoodsID || m_mat3Id == gd.GoodsID)
                {
                    // The goods id is already in a slot: clicking the same stack frees that slot,
                    // while another stack of the same goods id gets the repeated-item tip.
                    if (gd == m_material1Icon.GoodsDataObject)
                    {
                        CancelMatSelect(1);
                    }
                    else if (gd == m_material2Icon.GoodsDataObject)
                    {
                        CancelMatSelect(2);
                    }
                    else if (gd == m_material3Icon.GoodsDataObject)
                    {
                        CancelMatSelect(3);
                    }
                    else
                        Super.ShowTextTipMessage(Global.GetLang("MaterialCreateRepeatItem"));
                }
                else
                {
                    // A new material goes into the lowest empty slot, and the result preview is
                    // refreshed.
                    if (m_mat1Id == 0)
                    {
                        m_mat1Id = gd.GoodsID;
                        mat1dbid = gd.Id;
                        m_material1Icon.SetVisibility(UIVisibility.Visible);
                        m_material1Icon.GoodsDataObject = gd;
                        m_material1Icon.SetGoodsCount(1);
                        RefreshNonFormluaResult();
                    }
                    else if (m_mat2Id == 0)
                    {
                        m_mat2Id = gd.GoodsID;
                        mat2dbid = gd.Id;
                        m_material2Icon.SetVisibility(UIVisibility.Visible);
                        m_material2Icon.GoodsDataObject = gd;
                        m_material2Icon.SetGoodsCount(1);
                        RefreshNonFormluaResult();
                    }
                    else if (m_mat3Id == 0)
                    {
                        m_mat3Id = gd.GoodsID;
                        mat3dbid = gd.Id;
                        m_material3Icon.SetVisibility(UIVisibility.Visible);
                        m_material3Icon.GoodsDataObject = gd;
                        m_material3Icon.SetGoodsCount(1);
                        RefreshNonFormluaResult();
                    }
                    // A matching selection raises the bubble at once. A non-matching one arms
                    // timeBubble with the two- or three-material wait, so OnUpdate raises the
                    // false bubble later. With one material nothing is armed.
                    if (OnSetItemEvent != null)
                    {
                        if (MatCanProduce())
                        {
                            OnSetItemEvent(true);
                        }
                        else
                        {
                            int c = 0;
                            if (m_mat1Id > 0) c++;
                            if (m_mat2Id > 0) c++;
                            if (m_mat3Id > 0) c++;
                            if (c == 3)
                            {
                                timeBubble = Time.milliseconds + constBubbleWait3;
                            }
                            else if (c == 2)
                            {
                                timeBubble = Time.milliseconds + constBubbleWait;
                            }
                        }
                    }
                }

            };
        }

        /// <summary>
        /// The long-press tip reads GoodsDataObject when pressed, not the captured value, so slot
        /// icons show their current material.
        /// </summary>
        public void MaterialListItemPress(GoodsIcon goodsIcon)
        {
            Server.Data.GoodsData gd = goodsIcon.GoodsDataObject;
            goodsIcon.OnLongPressEvent = () =>
            {
                Global.ShowTips(goodsIcon.GoodsDataObject);
            };
        }

        /// <summary>
        /// Shared by both modes: in None_Formula mode a click clears the slot; in Formula mode it
        /// shows the material's tips.
        /// </summary>
        public void OnMat1BtnClick(CircleGoodsIcon goodsIcon)
        {
            goodsIcon.OnClick = () =>
            {
                if (m_mode == ProduceMode.None_Formula)
                {
                    CancelMatSelect(1);
                }
                else
                {
                    Global.ShowTips(goodsIcon.GoodsDataObject);
                }
            };
        }

        public void OnMat2BtnClick(CircleGoodsIcon goodsIcon)
        {
            goodsIcon.OnClick = () =>
            {
                if (m_mode == ProduceMode.None_Formula)
                {
                    CancelMatSelect(2);
                }
                else
                {
                    Global.ShowTips(goodsIcon.GoodsDataObject);
                }
            };
        }
        public void OnMat3BtnClick(CircleGoodsIcon goodsIcon)
        {
            goodsIcon.OnClick = () =>
            {
                if (m_mode == ProduceMode.None_Formula)
                {
                    CancelMatSelect(3);
                }
                else
                {
                    Global.ShowTips(goodsIcon.GoodsDataObject);
                }
            };
        }

        /// <summary>
        /// Opens the record window only when it is not open already.
        /// </summary>
        public void OnProduceRecordBtnClick()
        {
            if (!UIViewManager.Instance.IsWindowOpen(UIViewID.produceRecord))
            {
                UIViewManager.Instance.OpenWindow(UIViewID.produceRecord, true);
            }
        }
        /// <summary>
        /// The tip shows once the decremented value is 1 or below; RefreshProduceNum then raises 0
        /// back to 1.
        /// </summary>
        public void OnMinusBtnClick()
        {
            m_produceNum--;
            if (m_produceNum <= 1)
            {
                Super.ShowTextTipMessage(Global.GetLang("FormulaCreateMinNum"));
            }
            RefreshProduceNum();
        }

        /// <summary>
        /// The tip shows once the value reaches the maximum; RefreshProduceNum then lowers any
        /// overshoot to m_produceMaxNum.
        /// </summary>
        public void OnPlusBtnClick()
        {
            m_produceNum++;
            if (m_produceNum >= m_produceMaxNum)
            {
                Super.ShowTextTipMessage(Global.GetLang("FormulaCreateMaxNum"));
            }
            RefreshProduceNum();
        }

        /// <summary>
        /// Jumps to m_produceMaxNum; a maximum of 0 is shown as 1 after clamping.
        /// </summary>
        public void OnMaxBtnClick()
        {
            m_produceNum = m_produceMaxNum;
            RefreshProduceNum();
        }

        /// <summary>
        /// The background button goes up with the keyboard, so a tap outside it commits the entered
        /// number through OnBgBtnClick.
        /// </summary>
        public void OnNumBtnClick()
        {
            if (m_btnBG != null)
            {
                m_btnBG.Visibility = UIVisibility.Visible;
            }
            m_numberKeyboardView.SetVisibility(UIVisibility.Visible);
        }

        /// <summary>
        /// Only the text follows typing; m_produceNum changes on confirm or on a background tap.
        /// </summary>
        public void OnNumberKeyboardChanged(int number)
        {
            m_textNum.text = Global.ToString_Region(number);
        }

        /// <summary>
        /// Negative input becomes 0 and gets the minimum tip. Every value is then clamped by
        /// RefreshProduceNum: with a maximum of 4, an entry of 9 shows 4 and an entry of 0 shows 1.
        /// </summary>
        public void OnNumberKeyboardConfirm(int number)
        {
            int temp = number > 0 ? number : 0;
            m_produceNum = temp;

            if (m_produceNum >= m_produceMaxNum)
            {
                Super.ShowTextTipMessage(Global.GetLang("FormulaCreateMaxNum"));
            }
            else if (m_produceNum <= 1)
            {
                Super.ShowTextTipMessage(Global.GetLang("FormulaCreateMinNum"));
            }
            RefreshProduceNum();
        }

        /// <summary>
        /// A tap outside the keyboard commits its value, hides and clears it, and hides the
        /// background button.
        /// </summary>
        public void OnBgBtnClick()
        {
            if (m_numberKeyboardView != null)
            {
                int enteredNum = m_numberKeyboardView.GetNumberValue();
                OnNumberKeyboardConfirm(enteredNum);
                m_numberKeyboardView.SetVisibility(UIVisibility.Hidden);
                m_numberKeyboardView.ClearContent();
            }
            if (m_btnBG != null)
            {
                m_btnBG.Visibility = UIVisibility.Hidden;
            }
        }

        /// <summary>
        /// Both tabs go through SwitchMode, so pressing the current tab does nothing.
        /// </summary>
        public void OnTabFormulaBtnClick()
        {
            SwitchMode(ProduceMode.Formula);
        }

        public void OnTabNonFormulaBtnClick()
        {
            SwitchMode(ProduceMode.None_Formula);
        }

        /// <summary>
        /// Stops the shake detector and removes both observers. m_shake is null afterwards, so
        /// OnUpdate must not run the None_Formula branch after this call.
        /// </summary>
        public void OnClose()
        {
            m_shake.Close();
            m_shake = null;
            ClearListener();
        }
    }

}
