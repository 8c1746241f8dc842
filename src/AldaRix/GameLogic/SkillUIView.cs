/*
 * Drives a skill window with three tabs: a first page for the occupation's main skills, a passive
 * page built from config rows, and a ZhuanJing page for QianNeng levels and mastery points. OnOpen
 * binds widgets by name, wires button callbacks and UI events, loads a 3D preview scene, and then
 * lets InitData pick the starting tab. Clicking an icon goes through ShowMainSkillInfo to
 * SelectSkill or SelectPassiveSkill, which fill the right panel from SkillManager and config data
 * and store the choice in mCurrentSkillId or mCurrentPassiveId. Results come back as UI events
 * that refresh the panel, replay effects and redraw red dots from two dictionaries pushed by the
 * module. Every frame, OnUpdate advances the preview: a leader sprite casts the selected skill at
 * a monster sprite, with timed moves, camera shake, UI animations and a queued batch level-up
 * replay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PELLAREX;
using Server.Data;
using ZalbeRia;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Grid;
using AldaRix.Audio;
using AldaRix.GameLogic;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The skill window view. Its state lives in instance fields shared by the widget handlers, the
    /// event callbacks and the per-frame preview update, so the members below assume OnOpen has
    /// already bound every widget and created both preview sprites.
    /// </summary>
    public class SkillUIView : UIView
    {
        /// <summary>
        /// Number of left-side base skill slots. InitSkillIcon splits its slots at the literal 7
        /// rather than at this constant, so changing one does not change the other.
        /// </summary>
        public const int LEFT_SKILL_COUNT = 7;
        /// <summary>
        /// ID of the skill selected on the first page. SelectSkill writes it, and the upgrade,
        /// JiHuo, ChongZhi, AoYi and preview handlers read it. SkillAttack returns at once while it
        /// is zero or less.
        /// </summary>
        public int mCurrentSkillId = 0;
        /// <summary>
        /// Skill selected on the passive page. Only SelectPassiveSkill sets it, and only after a
        /// MagicInfoVO lookup succeeds. The button handlers use it instead of mCurrentSkillId
        /// whenever CurFirstPage is false.
        /// </summary>
        public int mCurrentPassiveId = 0;
        /// <summary>
        /// True while tab 0 is shown and false on tabs 1 and 2. Nearly every handler branches on it
        /// to choose between the two selected IDs, the two icon lists and the two display icon
        /// wrappers.
        /// </summary>
        public bool CurFirstPage = true;
        /// <summary>
        /// Module fetched at the start of OnOpen. The buttons route their requests through it, and
        /// it supplies the condition texts, the property lists and the one-key-all visibility.
        /// </summary>
        public SkillUIModule mModule;
        public TMTextBlock TMText_SkillName;
        TextBlock Text_OpenTitle;
        public TextBlock Text_ChongZhi;
        /// <summary>
        /// Red dot driven by RedDotId.SkillUseTip. The callback checks the image before setting it.
        /// </summary>
        TMImage TMImage_SelectHongDian;
        /// <summary>
        /// Selection frame and red dot of the NorAttackBtn slot in the base wheel. The frame's tag
        /// is compared as a skill ID by ShowMainSkillInfo, RefreshYiJianVisbility and
        /// UpdataHongDian.
        /// </summary>
        TMImage TMImage_SelectNor, TMImage_HongDianNor;
        TMButton TMButton_NorAttackBtn;
        TMImage TMImage_RightIconBG;
        CanvasPanel Canvas_Advance;
        VerticalBox VerticalBox_Advanve;
        CanvasPanel CanvasPanel_ZhuDong;
        CanvasPanel CanvasPanel_BeiDong;
        public PELLAREX.TextBlock Text_XiaoHao;
        /// <summary>
        /// Eleven fixed slots taken from SkillCircleDragList1 in OnOpen. Indexes 0–6 take
        /// occupation skills and indexes 7–10 take branch skills.
        /// </summary>
        List<SkillUIIconItem> Prefab_BaseIconList = new List<SkillUIIconItem>();
        /// <summary>
        /// Passive icons created by LoadAdvanceIcon. The list stays empty until the passive page is
        /// first shown, and InitSkillIcon treats an empty list as the signal to build it.
        /// </summary>
        List<SkillUIIconItem> Prefab_AdvanceIconList = new List<SkillUIIconItem>();
        //升级属性详情
        public List<PELLAREX.PrefabWidget> Prefab_SkillInfo = new List<PELLAREX.PrefabWidget>();
        /// <summary>
        /// Together with Prefab_SkillInfo and the next two lists, these are parallel per-row lists:
        /// entry i of each belongs to property row i, for i from 0 to 2.
        /// </summary>
        public List<TextBlock> Text_SkillInfo_Des = new List<TextBlock>();
        public List<RichTextBlock> Text_SkillInfo_Val = new List<RichTextBlock>();
        public List<TextBlock> Text_SkillInfo_Next = new List<TextBlock>();
        public List<TMImage> TMImage_SkillInfo_Next = new List<TMImage>();

        /// <summary>
        /// Red-dot state per skill ID for JiHuo. The SkillJiHuoHongDian event replaces the whole
        /// dictionary, and every reader treats a missing key as false.
        /// </summary>
        public Dictionary<int, bool> JiHuoHongDianStateDic = new Dictionary<int, bool>();
        /// <summary>
        /// Red-dot state per skill ID for upgrades. The SkillUpgradeHongDian event replaces the
        /// whole dictionary, and a missing key counts as false.
        /// </summary>
        public Dictionary<int, bool> UpgradeHongDianStateDic = new Dictionary<int, bool>();

        PELLAREX.CanvasPanel mPanel_SkillDisPlay, mPanel_UIRight, mPanel_QianNeng;
        SkillTabItem mTabItem_ZhuDong;
        SkillTabItem mTabItem_BeiDong;
        SkillTabItem mTabItem_ZhuanJing;
        CanvasPanel Canvas_ChuJi;
        TMButton TMButton_ShowSelectView;
        /// <summary>
        /// The base skill wheel prefab. The normal-attack slot, the eleven icon slots and the guide
        /// lookups search inside it rather than on the main window.
        /// </summary>
        PrefabWidget basePrefab = null;

        //右侧
        public PrefabWidget Prefab_SkillDisplay;
        public RichTextBlock RichText_SkillDes;
        public TMButton TMButton_ChongZhi;
        public CanvasPanel Canvas_QianNeng;
        public CanvasPanel TeXiao_QianNeng;
        public TMButton TMButton_QianNengDuiHuan;
        public TMButton TMButton_OpenOcc;
        public CanvasPanel Canvas_Open;
        public TextBlock Text_SkillOpenTitle;
        public PrefabWidget Prefab_IconJiHuo;
        public TMButton TMButton_JiHuo;
        public TMImage TMImage_JiHuoDongDian;
        public TextBlock Text_BtnJiHuo;
        public RichTextBlock RichText_OpenLimit;
        public TextBlock Text_OpenCostTitle;
        public Widget Widget_OpenCostQN;
        public TextBlock Text_OpenCostQN;
        public Widget Widget_OpenCostJinBi;
        public TextBlock Text_OpenCostJinBi;
        public TMImage TMImage_OpenCostJinBi;
        public CanvasPanel Canvas_Upgrade;
        public TextBlock Text_UpgradeTitle;
        public TMButton TMButton_YiJianUp;
        public TMButton TMButton_YiJianAllUp;
        public CanvasPanel Canvas_QuanBu;
        public TextBlock Text_BtnYiJianUp;
        public TMButton TMButton_ZhuangBei;
        public TextBlock Text_ZhuangBei;
        public TMButton TMButton_Upgrade;
        public TMImage TMImage_UpgradeHongDian;
        public TextBlock Text_BtnUpgrade;
        public TMImage TMImage_Money;
        public TextBlock Text_CostGold;
        public TMImage TMImage_MoneyQN;
        public TextBlock Text_CostQianNeng;
        public TMImage TMImage_GoldBg;
        public TMImage TMImage_GoldQNBg;
        public PrefabWidget Prefab_IconUpgrade;
        public TMTextBlock TMText_CostTitle;
        public TMImage TMImage_MaxLevelTip;
        public TMImage TMImage_MaxLevelBG;
        public RichTextBlock RichText_NeedLevelDes;
        public Widget CommonAnNiu_Hong;
        public Widget ShengJiZuDang;
        public Toggle mUpToggle;
        public TextBlock Text_Toggle;
        public CanvasPanel Canvas_Toggle;
        public Widget CanvasPanel_WeiJiHuo;
        public TMButton TMButton_Close;
        public MoneyMenu mMoneyMenu;
        public TMButton TMButton_ShowAttack;
        public TextBlock Text_ShowAttack;
        CanvasPanel Canvas_Tip;
        TMButton TMButton_CloseTip;
        RichTextBlock RichText_TipDesc;
        TextBlock Text_NoTip;
        Toggle Toggle_Tip;
        TMButton TMButton_OpenTip;
        public SkillUIIconItem mSkillDisplayItem;
        public PrefabWidget Prefab_BeiDongDisplay;
        public SkillUIIconItem BeiDongDisplayIconItem;

        /// <summary>
        /// Dash state set by PlayAssaultSkill and used in OnUpdate. The leader lerps from
        /// mMoveStartPos towards mMoveEndPos, timed as if covering the full distance in mMoveTime
        /// milliseconds, and stops once the fraction passes mMoveEndLerp.
        /// </summary>
        public float mMoveEndLerp;
        public Vector3 mMoveEndPos;
        public Vector3 mMoveStartPos;
        public float mMoveTime;
        /// <summary>
        /// The shake entry currently playing. OnUpdate takes the next entry from
        /// camShakeEffectVOList only while this is null, and clears it when the shake window ends.
        /// </summary>
        public CamShakeEffectVO camShakeEffectVO;
        /// <summary>
        /// Scene anchors that LoadModel finds by name. While the ZhuanJing tab is shown, the
        /// preview camera is pinned to CameraTransfer.
        /// </summary>
        SceneComponent CameraTransfer;
        SceneComponent ActorTransfer;
        /// <summary>
        /// True only while tab 2 is shown. It switches the camera handling in OnUpdate, OnVisible
        /// and OnInvisible, and turns on the unsaved-points check in OnClickTab.
        /// </summary>
        bool isZhuanJing = false;
        /// <summary>
        /// Cleared the first time SelectSkill or InitData schedules the opening attack, so the
        /// LoadRoleComplete callback is installed only once per view instance.
        /// </summary>
        public bool mIsFirst = true;

        /// <summary>
        /// Set by InitData when a skill ID is passed in. The first-page branch of InitSkillIcon
        /// consumes it once to run UpdataHongDian, and it stays set until that branch runs.
        /// </summary>
        public bool FirstOpenPassivePage = false;

        /// <summary>
        /// Time.milliseconds of the last scheme request. TMButton_ShowSelectView ignores clicks
        /// that come within 2000 ms of it.
        /// </summary>
        public int LastClickSettingTime = 0;
        /// <summary>
        /// Experience cost shown on the toggle label. ShowPropInfo computes it as the QianNeng
        /// shortfall times the experience-to-QianNeng rate.
        /// </summary>
        public long NeedToggleExp = 0;
        /// <summary>
        /// Builds the view. It loads the layout, binds widgets by name, wires button callbacks,
        /// registers events and red dots, loads the preview scene, and then lets InitData choose
        /// the starting tab. Lookups cast with as, so a renamed widget is not reported here and
        /// leaves its field null.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            // The module is fetched before anything else, because the button callbacks, InitData
            // and the closing red-dot checks all call into it.
            mModule = ModuleManager.Instance.GetUILogic<SkillUIModule>();
            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();
            TMButton_Close = mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;

            //左侧分页按钮
            mTabItem_ZhuDong = new SkillTabItem(mMainWindow.GetWidgetByName("NewSkillYeQian_Chuji") as PrefabWidget, 0);
            // The three tab items carry tags 0, 1 and 2. OnClickTab receives the tag back and uses
            // it to pick the page.
            mTabItem_BeiDong = new SkillTabItem(mMainWindow.GetWidgetByName("NewSkillYeQian_JinJie") as PrefabWidget, 1);
            mTabItem_ZhuanJing = new SkillTabItem(mMainWindow.GetWidgetByName("NewSkillYeQian_QianNeng") as PrefabWidget, 2);

            mPanel_SkillDisPlay = mMainWindow.GetWidgetByName("Skill_Display") as CanvasPanel;
            mPanel_UIRight = mMainWindow.GetWidgetByName("UI_Right") as CanvasPanel;
            mPanel_QianNeng = mMainWindow.GetWidgetByName("QianNeng") as CanvasPanel;
            Canvas_ChuJi = mMainWindow.GetWidgetByName("UI_Left_ChuJi") as CanvasPanel;
            Canvas_Advance = mMainWindow.GetWidgetByName("UI_Left_JinJie") as CanvasPanel;
            Text_OpenTitle = mMainWindow.GetWidgetByName("Text_OpenTitle") as TextBlock;
            TMButton_ShowSelectView = mMainWindow.GetWidgetByName("TMButton_ShowSelectView") as TMButton;
            TMText_SkillName = mMainWindow.GetWidgetByName("TMText_SkillName") as TMTextBlock;
            VerticalBox_Advanve = mMainWindow.GetWidgetByName("VerticalBox_Adv") as VerticalBox;
            TMButton_ChongZhi = mMainWindow.GetWidgetByName("TMButton_ChongZhi") as PELLAREX.TMButton;
            Text_ChongZhi = mMainWindow.GetWidgetByName("Text_ChongZhi") as PELLAREX.TextBlock;
            CanvasPanel_WeiJiHuo = mMainWindow.GetWidgetByName("CanvasPanel_WeiJiHuo");
            CanvasPanel_ZhuDong = mMainWindow.GetWidgetByName("CanvasPanel_ZhuDong") as PELLAREX.CanvasPanel;
            CanvasPanel_BeiDong = mMainWindow.GetWidgetByName("CanvasPanel_BeiDong") as PELLAREX.CanvasPanel;
            Text_XiaoHao = mMainWindow.GetWidgetByName("Text_XiaoHao") as PELLAREX.TextBlock;
            // Normal-attack widgets and icon slots below are children of this prefab, not of the
            // main window.
            basePrefab = mMainWindow.GetWidgetByName("SkillCircleDragList1") as PrefabWidget;

            TMButton_NorAttackBtn = basePrefab.GetWidgetByName("NorAttackBtn") as PELLAREX.TMButton;
            TMImage_SelectNor = basePrefab.GetWidgetByName("TMImage_SelectNor") as PELLAREX.TMImage;
            TMImage_HongDianNor = basePrefab.GetWidgetByName("TMImage_HongDianNor") as PELLAREX.TMImage;
            CommonAnNiu_Hong = mMainWindow.GetWidgetByName("CommonAnNiu_Hong");
            ShengJiZuDang = mMainWindow.GetWidgetByName("ShengJiZuDang");
            // Slots Skill_Icon_0 to Skill_Icon_10 become the eleven entries of
            // Prefab_BaseIconList. InitSkillIcon relies on this count and this order.
            for (int i = 0; i < 11; i++)
            {
                Prefab_BaseIconList.Add(new SkillUIIconItem(basePrefab.GetWidgetByName("Skill_Icon_" + i) as PrefabWidget, null));
            }
            var menu = mMainWindow.GetWidgetByName("MoneyMenu") as PELLAREX.PrefabWidget;
            mMoneyMenu = new MoneyMenu(menu);
            // The money bar lists five currency types. NotifyRefreshGoldSkill forwards the money
            // type of each UpdateMoney event to it.
            mMoneyMenu.InitDefind(new int[] { (int)MoneyTypes.UnBindBindJinBi, (int)MoneyTypes.Gold, (int)MoneyTypes.BindJinBi, (int)MoneyTypes.Yuanbao, (int)MoneyTypes.QianNeng });

            //右侧
            Prefab_SkillDisplay = mMainWindow.GetWidgetByName("Prefab_SkillDisplay") as PELLAREX.PrefabWidget;
            RichText_SkillDes = mMainWindow.GetWidgetByName("RichText_SkillDes") as RichTextBlock;
            Text_SkillOpenTitle = mMainWindow.GetWidgetByName("Text_SkillOpenTitle") as TextBlock;
            RichText_OpenLimit = mMainWindow.GetWidgetByName("RichText_OpenLimit") as RichTextBlock;

            // The layout's Text_XiaoHao_1 is the cost title of the lock panel. It is separate from
            // Text_XiaoHao, which the upgrade panel uses.
            Text_OpenCostTitle = mMainWindow.GetWidgetByName("Text_XiaoHao_1") as TextBlock;
            Widget_OpenCostQN = mMainWindow.GetWidgetByName("Widget_OpenCostQN");
            Text_OpenCostQN = mMainWindow.GetWidgetByName("Text_OpenCostQN") as TextBlock;
            Widget_OpenCostJinBi = mMainWindow.GetWidgetByName("Widget_OpenCostJinBi");
            Text_OpenCostJinBi = mMainWindow.GetWidgetByName("Text_OpenCostJinBi") as TextBlock;
            TMImage_OpenCostJinBi = mMainWindow.GetWidgetByName("TMImage_OpenCostJinBi") as TMImage;
            Prefab_IconJiHuo = mMainWindow.GetWidgetByName("Prefab_IconJiHuo") as PrefabWidget;
            TMButton_JiHuo = mMainWindow.GetWidgetByName("TMButton_JiHuo") as PELLAREX.TMButton;
            TMImage_JiHuoDongDian = mMainWindow.GetWidgetByName("TMImage_JiHuoDongDian") as PELLAREX.TMImage;
            Text_BtnJiHuo = mMainWindow.GetWidgetByName("Text_BtnJiHuo") as PELLAREX.TextBlock;

            // SkillPlus_Info is the upgrade panel, and SkillPlus_Info2 (bound below as
            // Canvas_Open) is the lock panel. ShowLockInfo and the property methods show one of
            // the two and hide the other.
            Canvas_Upgrade = mMainWindow.GetWidgetByName("SkillPlus_Info") as CanvasPanel;
            Text_UpgradeTitle = mMainWindow.GetWidgetByName("Text_UpgradeTitle") as PELLAREX.TextBlock;
            TMButton_YiJianUp = mMainWindow.GetWidgetByName("TMButton_YiJianUp") as TMButton;
            Text_BtnYiJianUp = mMainWindow.GetWidgetByName("Text_BtnYiJianUp") as TextBlock;
            TMButton_YiJianAllUp = mMainWindow.GetWidgetByName("TMButton_QuanBu") as TMButton;
            Canvas_QuanBu = mMainWindow.GetWidgetByName("Canvas_QuanBu") as CanvasPanel;
            TMButton_ZhuangBei = mMainWindow.GetWidgetByName("TMButton_ZhuangBei") as TMButton;
            Text_ZhuangBei = mMainWindow.GetWidgetByName("Text_ZhuangBei") as TextBlock;
            TMButton_Upgrade = mMainWindow.GetWidgetByName("TMButton_Upgrade") as PELLAREX.TMButton;
            TMImage_UpgradeHongDian = mMainWindow.GetWidgetByName("TMImage_UpgradeDongDian") as PELLAREX.TMImage;
            Text_BtnUpgrade = mMainWindow.GetWidgetByName("Text_BtnUpgrade") as PELLAREX.TextBlock;
            TMImage_Money = mMainWindow.GetWidgetByName("TMImage_Money") as PELLAREX.TMImage;
            Text_CostGold = mMainWindow.GetWidgetByName("Text_CostGold") as PELLAREX.TextBlock;
            TMImage_MoneyQN = mMainWindow.GetWidgetByName("TMImage_MoneyQN") as PELLAREX.TMImage;
            Text_CostQianNeng = mMainWindow.GetWidgetByName("Text_CostQianNeng") as PELLAREX.TextBlock;
            TMImage_GoldBg = mMainWindow.GetWidgetByName("TMImage_GoldBg") as PELLAREX.TMImage;
            TMImage_GoldQNBg = mMainWindow.GetWidgetByName("TMImage_GoldQNBg") as PELLAREX.TMImage;
            Prefab_IconUpgrade = mMainWindow.GetWidgetByName("Prefab_IconUpgrade") as PELLAREX.PrefabWidget;
            TMText_CostTitle = mMainWindow.GetWidgetByName("TMText_Cost") as TMTextBlock;
            TMImage_MaxLevelTip = mMainWindow.GetWidgetByName("TMImage_MaxLevelTip") as TMImage;
            TMImage_MaxLevelBG = mMainWindow.GetWidgetByName("TMImage_MaxBG") as TMImage;
            RichText_NeedLevelDes = mMainWindow.GetWidgetByName("RichText_NeedLevelDes") as PELLAREX.RichTextBlock;
            TMButton_ShowAttack = mMainWindow.GetWidgetByName("TMButton_ShowAttack") as TMButton;
            Text_ShowAttack = mMainWindow.GetWidgetByName("Text_ShowAttack") as PELLAREX.TextBlock;
            Canvas_Open = mMainWindow.GetWidgetByName("SkillPlus_Info2") as PELLAREX.CanvasPanel;

            TMImage_SelectHongDian = mMainWindow.GetWidgetByName("TMImage_SelectHongDian") as TMImage;
            //天赋显示
            Prefab_SkillInfo.Add(mMainWindow.GetWidgetByName("SkillInfo_Cell") as PrefabWidget);
            // Rows are added in layout order: index 0 is SkillInfo_Cell and indexes 1–2 are the
            // _C_ cells. ShowPropItemInfo addresses the rows by that index.
            Prefab_SkillInfo.Add(mMainWindow.GetWidgetByName("SkillInfo_Cell_C_0") as PrefabWidget);
            Prefab_SkillInfo.Add(mMainWindow.GetWidgetByName("SkillInfo_Cell_C_1") as PrefabWidget);

            // Builds the four parallel per-row lists. Each child is looked up inside its own row
            // prefab, so all three rows share the same child names.
            for (int i = 0; i < 3; i++)
            {
                Text_SkillInfo_Des.Add(Prefab_SkillInfo[i].GetWidgetByName("Text_Desc") as TextBlock);
                Text_SkillInfo_Val.Add(Prefab_SkillInfo[i].GetWidgetByName("RichText_Val") as RichTextBlock);
                Text_SkillInfo_Next.Add(Prefab_SkillInfo[i].GetWidgetByName("Text_Next") as TextBlock);
                TMImage_SkillInfo_Next.Add(Prefab_SkillInfo[i].GetWidgetByName("TMImage_Next") as TMImage);
            }

            // TMImage_FlagList is a field declared further down and already initialised. Clearing
            // it first means a repeated OnOpen on the same instance does not append a second set
            // of four images.
            TMImage_FlagList.Clear();
            // Flag images 1 to 4 land at list indexes 0 to 3 and start hidden. SelectSkill and
            // SelectPassiveSkill fill index 0 with an element sprite and the following indexes
            // with action-tag sprites.
            for (int i = 1; i <= 4; i++)
            {
                TMImage_FlagList.Add(mMainWindow.GetWidgetByName("TMImage_Flag" + i) as TMImage);
                TMImage_FlagList[i - 1].SetVisibility(false, false);
            }

            Prefab_BeiDongDisplay = mMainWindow.GetWidgetByName("Prefab_BeiDongDisplay") as PrefabWidget;
            // BeiDongDisplayIconItem and mSkillDisplayItem (created after InitQianNengComponent)
            // both wrap the same Skill_Icon widget inside Prefab_BeiDongDisplay. The first and
            // passive pages therefore draw into one display icon through two wrappers.
            BeiDongDisplayIconItem = new SkillUIIconItem(Prefab_BeiDongDisplay.GetWidgetByName("Skill_Icon") as PrefabWidget, Prefab_BeiDongDisplay);
            Prefab_BeiDongDisplay.SetVisibility(true, false);
            TMImage_RightIconBG = Prefab_BeiDongDisplay.GetWidgetByName("TMImage_Main_Frames") as PELLAREX.TMImage;
            Canvas_Tip = mMainWindow.GetWidgetByName("CanvasPanelTips") as PELLAREX.CanvasPanel;
            TMButton_CloseTip = mMainWindow.GetWidgetByName("TMButtonTip_Click") as TMButton;
            RichText_TipDesc = mMainWindow.GetWidgetByName("WenZi_RichTextBlock") as RichTextBlock;
            Text_NoTip = mMainWindow.GetWidgetByName("Text_NoHint") as PELLAREX.TextBlock;
            Toggle_Tip = mMainWindow.GetWidgetByName("CheckBox_NO") as Toggle;
            TMButton_OpenTip = mMainWindow.GetWidgetByName("TMButton_ShuoMing") as TMButton;

            // QianNeng widgets used by the upgrade panel and the experience toggle.
            Canvas_QianNeng = mMainWindow.GetWidgetByName("CanvasPanel_QianNeng") as CanvasPanel;
            TeXiao_QianNeng = mMainWindow.GetWidgetByName("TeXiao_TiShiDianJi") as CanvasPanel;
            TMButton_QianNengDuiHuan = mMainWindow.GetWidgetByName("TMButton_QianNengDuiHuan") as TMButton;
            TMButton_OpenOcc = mMainWindow.GetWidgetByName("TMButton_FenZhiYuLan") as TMButton;
            mUpToggle = mMainWindow.GetWidgetByName("_SelectAll") as Toggle;
            Canvas_Toggle = mMainWindow.GetWidgetByName("Canvas_Toggle") as CanvasPanel;
            Text_Toggle = mMainWindow.GetWidgetByName("et_ronglian") as PELLAREX.TextBlock;

            // Must run after the widgets above are bound. It fills ZhuangJingTipsList, which
            // IsHaveNoSaveZhuanJing reads on close and on tab switches, and it ends by selecting
            // QianNeng sub-tab 0.
            InitQianNengComponent();

            //右侧
            mSkillDisplayItem = new SkillUIIconItem(Prefab_BeiDongDisplay.GetWidgetByName("Skill_Icon") as PrefabWidget, Prefab_BeiDongDisplay);
            // The display icon hides its normal button and shows the AoYi button instead.
            mSkillDisplayItem.Button.SetVisibility(false, false);
            mSkillDisplayItem.AoYiBtn.SetVisibility(true, false);
            // Opens the AoYi window for the selected skill under four conditions: the first page
            // is shown, the skill is owned (if not, a hint is shown instead), SkillManager returns
            // AoYi data for it, and the SkillAoYi system is open.
            mSkillDisplayItem.AoYiBtn.OnClick = () =>
            {
                if (!CurFirstPage)
                {
                    return;
                }
                if (SkillManager.GetSkillDataByID(mCurrentSkillId) == null)
                {
                    Super.HintMainText("Skill_ActSkillBeforeAoYi");
                    return;
                }
                var vo = SkillManager.GetMainSkillAoYiList(mCurrentSkillId);
                if (vo != null && SystemOpen.IsGongNengOpend(SystemOpenID.SkillAoYi))
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.SkillAoYi, true, mCurrentSkillId);
                }
            };

            // Closing is blocked while ZhuanJing points are unsaved. In that case the no-argument
            // IsHaveNoSaveZhuanJing shows a confirm box whose confirm button closes the window
            // itself.
            TMButton_Close.OnClick = () =>
            {
                if(IsHaveNoSaveZhuanJing())
                {
                    return;
                }
                else
                {
                    CloseWindow();
                }
            };
            mTabItem_ZhuDong.OnClick = OnClickTab;
            mTabItem_BeiDong.OnClick = OnClickTab;
            mTabItem_ZhuanJing.OnClick = OnClickTab;

            // Sends the skill scheme request at most once per 2000 ms. Clicks inside that window
            // are dropped without feedback.
            TMButton_ShowSelectView.OnClick = () => {
                if (Time.milliseconds > LastClickSettingTime + 2000)
                {
                    SkillUIModule.Send_GetSkillScheme();
                    LastClickSettingTime = Time.milliseconds;
                }
            };
            // On the first page the third argument is 1 only when the experience toggle is both
            // checked and visible. ShowPropInfo hides the toggle unless experience can cover the
            // QianNeng shortfall, so in that case a checked toggle still sends 0. Passive upgrades
            // always send 0.
            TMButton_Upgrade.OnClick = () =>
            {
                if (CurFirstPage)
                {
                    mModule.OnClick_NorSkillShengJi(mCurrentSkillId, true, (mUpToggle.isChecked && Canvas_Toggle.isVisibility) ? 1 : 0);
                }
                else
                {
                    mModule.OnClick_NorSkillShengJi(mCurrentPassiveId, true, 0);
                }
            };
            // JiHuo goes through the module with whichever ID belongs to the current page.
            TMButton_JiHuo.OnClick = () => {
                if (CurFirstPage)
                {
                    mModule.OnClick_NorSkillJiHuo(mCurrentSkillId);
                }
                else
                {
                    mModule.OnClick_NorSkillJiHuo(mCurrentPassiveId);
                }
            };
            // One-key upgrade does nothing while the SkillAllUp system is closed. Otherwise it
            // first calls the module with false as the second argument, and the SkillYiJianUp
            // window opens only when that call returns true.
            TMButton_YiJianUp.OnClick = () =>
            {
                if (!SystemOpen.IsGongNengOpend(SystemOpenID.SkillAllUp))
                {
                    return;
                }
                if (CurFirstPage)
                {
                    if (mModule.OnClick_NorSkillShengJi(mCurrentSkillId, false, 0))
                        UIViewManager.Instance.OpenWindow(UIViewID.SkillYiJianUp, true, mCurrentSkillId);
                }
                else
                {
                    if(mModule.OnClick_NorSkillShengJi(mCurrentPassiveId, false, 0))
                        UIViewManager.Instance.OpenWindow(UIViewID.SkillYiJianUp, true, mCurrentPassiveId);
                }
            };
            TMButton_YiJianAllUp.OnClick = () => {
                mModule.YiJianAllUp();
            };
            TMButton_ShowAttack.OnClick = () => {
                SkillAttack();
            };
            // ChongZhi acts on the passive selection when CurFirstPage is false and on the
            // first-page selection otherwise.
            TMButton_ChongZhi.OnClick = () =>
            {
                if (!CurFirstPage)
                    mModule.OnClickChongZhi(mCurrentPassiveId);
                else
                    mModule.OnClickChongZhi(mCurrentSkillId);
            };
            TMButton_OpenTip.OnClick = () =>
            {
                CommonInstructionView.Open(TMButton_OpenTip, (int)CommandTextType.CTType_Skill);
            };
            // Closing the tip with its checkbox ticked stores AYACT = 1. UpdatePropCostUI reads
            // that key and stops showing Canvas_Tip once it is at least 1.
            TMButton_CloseTip.OnClick = () =>
            {
                Canvas_Tip.SetVisibility(false, false);
                if (Toggle_Tip.isChecked)
                    ZalbeRia.RoleSaveData.SetInt("AYACT", 1);
            };
            // The exchange button starts hidden. The branch preview button appears only when the
            // role's Zhuan value is 4 or more.
            TMButton_QianNengDuiHuan.SetVisibility(false, false);
            TMButton_OpenOcc.SetVisibility(Global.Data.roleData.Zhuan >= 4);
            TMButton_OpenOcc.OnClick = () =>
            {
                UIViewManager.Instance.OpenWindow(UIViewID.TransferCareerSelectBranch, true, 1);
            };
            Toggle_Tip.isChecked = false;
            // The toggle is restored from the SK_TOGEXP save key, and any positive value counts as
            // checked. On a fresh instance NeedToggleExp is still 0 here, so the checked label
            // shows a zero cost until ShowPropInfo recomputes it.
            mUpToggle.isChecked = RoleSaveData.GetInt("SK_TOGEXP", 0) > 0;
            Text_Toggle.text = mUpToggle.isChecked ? string.Format(Global.GetLang("Skill_CostExpNum"), Global.ToString_Region(NeedToggleExp)) : Global.GetLang("Skill_CostExpOption");
            // The change handler is assigned after the restored value is written, so the restore
            // itself cannot reach ShowToggleHint through this handler.
            OnClickToggle();


            // Red-dot dictionaries, money changes, one-key results, scheme list changes and
            // per-skill JiHuo and upgrade results all reach the view through these events, not
            // through return values of the module calls the buttons make.
            RegisterUIEvent(EventType.SkillJiHuoHongDian, JiHuoHongDian);
            RegisterUIEvent(EventType.SkillUpgradeHongDian, UpgradeHongDian);
            RegisterUIEvent(EventType.SkillYiJianUpgrade, YiJianUpgradeRespond);
            RegisterUIEvent(EventType.UpdateMoney, NotifyRefreshGoldSkill);
            RegisterUIEvent(EventType.SkillListChange, UpgradeShangZhenState);
            RegisterUIEvent(EventType.AoYiAction, AoYiShangZhenActionEvent);
            RegisterUIEvent(EventType.RefreshUIAction, RefreshUIActionEvent);
            RegisterUIEvent(EventType.SkillJiHuoAction, SkillJiHuoActionEvent);
            RegisterUIEvent(EventType.SkillShengJiAction, SkillShengJiActionEvent);

            // Both red-dot callbacks only set visibility. They are registered with true as the
            // last argument.
            RegRedDotEvent(RedDotId.SkillUseTip, (s, e) =>
            {
                if (TMImage_SelectHongDian)
                    TMImage_SelectHongDian.SetVisibility(e.IsActive);
            }, true);

            RegRedDotEvent(RedDotId.QianNengZhuanJing, (s, e) => {
                mTabItem_ZhuanJing.SetRedDot(e.IsActive);
            }, true);
            // CurFirstPage is reset before InitData so its branches start from a known page. The
            // preview scene is loaded before InitData because InitData may install a
            // LoadRoleComplete callback on mLeader, and LoadModel creates mLeader through
            // LoadAttacker.
            CurFirstPage = true;
            Canvas_QianNeng.SetVisibility(true, false);
            LoadModel();
            LoadRole();
            InitData(parameters);
            // These calls run last, after the icon lists and the first selection exist.
            UpdateAllUpBtnState();
            mModule.CheckHongDianForJiHuo();
            mModule.CheckHongDianForUpgrade();
        }

        public override string GetUIPath()
        {
            return "/Game/UI/Skill/SkillUIView";
        }

        /// <summary>
        /// Sets button captions, locks the passive and ZhuanJing tabs when their systems are
        /// closed, and chooses the start page. With a parameter, the passive tab is opened and the
        /// passed skill is shown. Without one, the enter animation plays and tab 0 opens.
        /// </summary>
        public void InitData(params object[] parameters)
        {
            Text_BtnYiJianUp.text = Global.GetLang("Skill_YiJianShengJi");
            Text_ChongZhi.text = Global.GetLang("Skill_ChongZhiBtn");
            Text_BtnUpgrade.text = Global.GetLang("Upgrade");
            Text_BtnJiHuo.text = Global.GetLang("JiHuo");
            RichText_TipDesc.text = Global.GetLang("Skill_AoYiTip");
            Text_NoTip.text = Global.GetLang("Skill_NoHint");
            SkillUIModule.InitLevelUpVO();
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.PassiveSkill))
            {
                mTabItem_BeiDong.SetLock(true);
            }
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.QianNengZhuanJing))
            {
                mTabItem_ZhuanJing.SetLock(true);
            }

            // parameters[0] is unboxed as int, so callers must pass a boxed int skill ID.
            if (parameters != null && parameters.Length > 0)
            {
                FirstOpenPassivePage = true;
                CurFirstPage = true;
                // If the PassiveSkill system is closed, OnClickTab(1) returns early and
                // CurFirstPage stays true, so the passed ID is shown on the first page instead.
                OnClickTab(1);
                ShowMainSkillInfo((int)parameters[0]);
                if (mIsFirst)
                {
                    ResetSpritePosition();
                    mIsFirst = false;
                    // Runs once the leader finishes loading. It picks the occupation's first
                    // listed skill and plays it, which overwrites mCurrentSkillId while the
                    // passive page stays shown.
                    mLeader.LoadRoleComplete = sprite =>
                    {
                        RoleSkillIDsVO vo = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation);
                        mCurrentSkillId = vo.SkillList[0];
                        SkillAttack();
                    };
                }
            }
            else
            {
                // CurFirstPage is set false just before OnClickTab(0), which sets it back to true
                // as part of the tab switch.
                mMainWindow.PlayUMGAnimationByName("EnterAnimation");
                CurFirstPage = false;
                OnClickTab(0);
            }
        }

        /// <summary>
        /// Switches the three main tabs. isForce skips the unsaved-ZhuanJing check.
        /// IsHaveNoSaveZhuanJing calls this method back with isForce true after the user confirms
        /// discarding the edits.
        /// </summary>
        public void OnClickTab(int tag, bool isForce = false)
        {
            if (isZhuanJing && !isForce && IsHaveNoSaveZhuanJing(OnClickTab, tag))
            {
                return;
            }

            // When the ZhuanJing tab was showing, any role sequence is stopped while its role view
            // is active. The camera goes back to its offset from the leader, which is where
            // OnUpdate keeps it outside ZhuanJing.
            if (isZhuanJing && isShowRoleManager)
            {
                StopSequence();
            }
            if (isZhuanJing)
            {
                m3DModelCamera.localPosition = CameraOppositePos + mLeader.RootTrans.localPosition;
                m3DModelCamera.SetPositionAndRotation(m3DModelCamera.position, mCameraRotation);
            }
            switch (tag)
            {
                // Tab 0 shows the base wheel and right panel with the ZhuDong group. Tab 1 shows
                // the same panels with the BeiDong group and hides the preview attack button. Both
                // refill icons and select the first one.
                case 0:
                    CurFirstPage = true;
                    isZhuanJing = false;
                    Canvas_ChuJi.SetVisibility(true, false);
                    Canvas_Advance.SetVisibility(true, false);
                    mPanel_SkillDisPlay.SetVisibility(true);
                    mPanel_UIRight.SetVisibility(true);
                    mPanel_QianNeng.SetVisibility(false);
                    CanvasPanel_ZhuDong.SetVisibility(true, false);
                    CanvasPanel_BeiDong.SetVisibility(false, false);
                    TMButton_ShowAttack.SetVisibility(true, false);
                    mMainWindow.PlayUMGAnimationByName("ZhuDongAnimation");
                    InitSkillIcon(true, true);
                    break;
                // Tabs 1 and 2 return before changing any state when their system is closed, so
                // the selection marks at the end are not updated either.
                case 1:
                    if (!SystemOpen.IsGongNengOpend(SystemOpenID.PassiveSkill))
                        return;
                    CurFirstPage = false;
                    isZhuanJing = false;
                    Canvas_ChuJi.SetVisibility(true, false);
                    Canvas_Advance.SetVisibility(true, false);
                    mPanel_SkillDisPlay.SetVisibility(true);
                    mPanel_UIRight.SetVisibility(true);
                    mPanel_QianNeng.SetVisibility(false);
                    CanvasPanel_ZhuDong.SetVisibility(false, false);
                    CanvasPanel_BeiDong.SetVisibility(true, false);
                    TMButton_ShowAttack.SetVisibility(false, false);
                    mMainWindow.PlayUMGAnimationByName("BeiDongAnimation");
                    InitSkillIcon(true, true);
                    break;
                case 2:
                    if (!SystemOpen.IsGongNengOpend(SystemOpenID.QianNengZhuanJing))
                        return;
                    // Tab 2 stops both page animations and hides the skill panels and the
                    // one-key-all button in favour of the QianNeng panel.
                    mMainWindow.PrefabStopUMGAnimationByName("ZhuDongAnimation");
                    mMainWindow.PrefabStopUMGAnimationByName("BeiDongAnimation");
                    CurFirstPage = false;
                    isZhuanJing = true;
                    Canvas_ChuJi.SetVisibility(false, false);
                    Canvas_Advance.SetVisibility(false, false);
                    mPanel_SkillDisPlay.SetVisibility(false);
                    mPanel_UIRight.SetVisibility(false);
                    TMButton_YiJianAllUp.SetVisibility(false, false);
                    mPanel_QianNeng.SetVisibility(true);
                    // The preview actors are reset. If QianNeng sub-tab 0 is active
                    // (isShowRoleManager), the enter sequence plays. The camera is then parked on
                    // the ZhuanJingCamera anchor, where OnUpdate keeps it.
                    ResetSpritePosition();
                    if (isShowRoleManager)
                        PlayEnterAnim();
                    m3DModelCamera.localPosition = CameraTransfer.localPosition;
                    m3DModelCamera.localRotation = CameraTransfer.localRotation;

                    break;
            }
            // Selection marks follow the requested tag.
            mTabItem_ZhuDong.SetSelect(tag == 0);
            mTabItem_BeiDong.SetSelect(tag == 1);
            mTabItem_ZhuanJing.SetSelect(tag == 2);
        }

        #region 接收数据
        /// <summary>
        /// Handles UpdateMoney. Unless the module's ForceUpdateRed flag is set, the cost panel is
        /// rebuilt so cost colours follow the new balance. Param[0] is read as the money type and
        /// must be a boxed int. A QianNeng change also recolours the QianNeng level cost.
        /// </summary>
        public void NotifyRefreshGoldSkill(EventObject o)
        {
            if(!mModule.ForceUpdateRed)
                UpdatePropCostUI(false, 0);
            var e = o as DefaultEventObject;
            if (e != null && e.Param != null && e.Param.Length > 0)
                if (mMoneyMenu.UpdateMoney != null)
                {
                    mMoneyMenu.UpdateMoney((int)(e.Param[0]));
                    if((int)e.Param[0] == (int)MoneyTypes.QianNeng)
                        UpdateXiaoHao();
                }
            if (!mModule.ForceUpdateRed)
                UpdateAllUpBtnState();
        }

        /// <summary>
        /// Fills the icon list of the current page. First page: slots 0–6 come from
        /// RoleSkillIDsVO.SkillList, and slots 7–10 come from the branch list chosen by
        /// GetOccupationBranchType (1 left, 2 right, 3 third, any other value leaves them blank).
        /// The passive page builds or re-inits its config icons.
        /// </summary>
        public void InitSkillIcon(bool refreshState, bool init = false, int jiHuoId = 0)
        {
            if (CurFirstPage)
            {
                RoleSkillIDsVO vo = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation);
                // Index of the last owned slot seen so far. An unowned slot is still shown when it
                // comes right after that index. Example: with skills in slots 0–2 owned, jiHuoPos
                // ends at 2, slot 3 is shown as next (2 == 3 − 1), and slots 4–6 get
                // InitBaseInfo(0, 0, false). The value carries from slot 6 into the branch slots.
                int jiHuoPos = 0;
                for (int i = 0; i < Prefab_BaseIconList.Count; i++)
                {
                    SkillUIIconItem item = Prefab_BaseIconList[i];
                    // Slots 0–6 index vo.SkillList directly, so the occupation's config list needs
                    // at least seven entries.
                    if (i < 7)
                    {
                        SkillData eff = SkillManager.GetSkillDataByID(vo.SkillList[i]);
                        if (eff != null)
                        {
                            jiHuoPos = i;
                            item.InitBaseInfo(vo.SkillList[i], jiHuoId, true);
                        }   
                        else
                        {
                            if (jiHuoPos == i - 1)
                            {
                                item.InitBaseInfo(vo.SkillList[i], jiHuoId, true);
                            }
                            else
                            {
                                item.InitBaseInfo(0, 0, false);
                            }
                        }
                    }
                    else
                    {
                        // Branch slots read the branch list at i − 7. A list shorter than four
                        // leaves the remaining slots blank instead of reading out of range.
                        int type = SkillManager.GetOccupationBranchType();
                        if (type == 1)
                        {
                            if(vo.LeftBranchSpecialList.Length <= i - 7)
                            {
                                item.InitBaseInfo(0, 0, false);
                                continue;
                            }                               
                            SkillData eff = SkillManager.GetSkillDataByID(vo.LeftBranchSpecialList[i - 7]);
                            if (eff != null)
                            {
                                jiHuoPos = i;
                                item.InitBaseInfo(vo.LeftBranchSpecialList[i - 7], jiHuoId, true);
                            }                                
                            else
                            {
                                if (jiHuoPos == i - 1)
                                    item.InitBaseInfo(vo.LeftBranchSpecialList[i - 7], jiHuoId, true);
                                else
                                    item.InitBaseInfo(0, 0, false);
                            }
                        }
                        else if (type == 2)
                        {
                            if (vo.RightBranchSpecialList.Length <= i - 7)
                            {
                                item.InitBaseInfo(0, 0, false);
                                continue;
                            }
                            SkillData eff = SkillManager.GetSkillDataByID(vo.RightBranchSpecialList[i - 7]);
                            if (eff != null)
                            {
                                jiHuoPos = i;
                                item.InitBaseInfo(vo.RightBranchSpecialList[i - 7], jiHuoId, true);
                            }
                            else
                            {
                                if (jiHuoPos == i - 1)
                                    item.InitBaseInfo(vo.RightBranchSpecialList[i - 7], jiHuoId, true);
                                else
                                    item.InitBaseInfo(0, 0, false);
                            }
                        }
                        else if (type == 3)
                        {
                            if (vo.ThirdBranchSpecialList.Length <= i - 7)
                            {
                                item.InitBaseInfo(0, 0, false);
                                continue;
                            }
                            SkillData eff = SkillManager.GetSkillDataByID(vo.ThirdBranchSpecialList[i - 7]);
                            if (eff != null)
                            {
                                jiHuoPos = i;
                                item.InitBaseInfo(vo.ThirdBranchSpecialList[i - 7], jiHuoId, true);
                            }
                            else
                            {
                                if (jiHuoPos == i - 1)
                                    item.InitBaseInfo(vo.ThirdBranchSpecialList[i - 7], jiHuoId, true);
                                else
                                    item.InitBaseInfo(0, 0, false);
                            }
                        }
                        else
                        {
                            item.InitBaseInfo(0, 0, false);
                        }
                    }
                    // The handler is reassigned on every refresh. It captures this slot's item and
                    // ignores clicks on blank slots, whose ID is 0.
                    item.Button.OnClick = () =>
                    {
                        if (item.CurSkillId <= 0)
                            return;
                        ShowMainSkillInfo(item.CurSkillId);
                    };
                }
                // Tab switches pass init true and select slot 0. Refreshes after purchases pass
                // false and keep the current selection.
                if (init && Prefab_BaseIconList.Count > 0)
                    ShowMainSkillInfo(Prefab_BaseIconList[0].CurSkillId);
                if (FirstOpenPassivePage)
                {
                    FirstOpenPassivePage = false;
                    UpdataHongDian();
                }
            }
            else
            {
                //被动技能，读配置表
                if (Prefab_AdvanceIconList.Count <= 0)
                {
                    LoadAdvanceIcon();
                    CheckHongDianPassiveIconList();
                }
                else                
                    for (int i = 0; i < Prefab_AdvanceIconList.Count; i++)
                    {
                        Prefab_AdvanceIconList[i].InitPassiveSkill(Prefab_AdvanceIconList[i].CurSkillId);
                    }
                if (init && Prefab_AdvanceIconList.Count > 0)
                    ShowMainSkillInfo(Prefab_AdvanceIconList[0].CurSkillId);
            }
        }

        /// <summary>
        /// Marks the icon with the matching ID as selected and fills the right panel. The first
        /// page goes through SelectSkill with isAttack true. The passive page refreshes the shared
        /// display icon and goes through SelectPassiveSkill.
        /// </summary>
        public void ShowMainSkillInfo(int skillId)
        {
            // The frame image on the display icon is visible only when CurFirstPage is false.
            TMImage_RightIconBG.SetVisibility(!CurFirstPage);
            if (CurFirstPage)
            {
                for (int i = 0; i < Prefab_BaseIconList.Count; i++)
                {
                    Prefab_BaseIconList[i].SetSelectState(Prefab_BaseIconList[i].CurSkillId == skillId);
                }
                TMImage_SelectNor.SetVisibility(TMImage_SelectNor.tag == skillId);              

                // IsShowEffect can return true at most once per saved key, and it is checked at
                // most once per skill ID in this view instance.
                if (IsShowEffect(skillId))
                {
                    mSkillDisplayItem.PlayShengJiEffectYuan();
                }
                SelectSkill(skillId, 0, true);

            }
            else
            {
                for (int i = 0; i < Prefab_AdvanceIconList.Count; i++)
                {
                    Prefab_AdvanceIconList[i].SetSelectState(Prefab_AdvanceIconList[i].CurSkillId == skillId);
                }

                BeiDongDisplayIconItem.InitSkillIconInfo(skillId);
                SelectPassiveSkill(skillId);
                UpdateAoYiRed();
            }
        }

        /// <summary>
        /// Selects a first-page skill. It stores the ID, shows the lock panel or the property
        /// panel, redraws the flag icons, and on the first call with isAttack arranges for the
        /// preview to play once the leader has loaded.
        /// </summary>
        public void SelectSkill(int skillId, int AoyiId, bool isAttack)
        {
            mCurrentSkillId = skillId;
            // Hidden here. ShowPropInfo turns it back on when an owned skill has no AoYi entries
            // to list.
            CanvasPanel_WeiJiHuo.SetVisibility(false, false);
            mSkillDisplayItem.InitRightTopNorInfo(skillId);

            SkillData skillData = SkillManager.GetSkillDataByID(mCurrentSkillId);
            // A null SkillData is treated as a skill the role does not have yet, so the lock panel
            // is shown.
            if (skillData == null)        //没有开的技能
            {
                ShowLockInfo(mCurrentSkillId);
            }
            else
            {
                ShowPropInfo(skillData);
            }
            RefreshYiJianVisbility();

            #region 技能五行以及动作类型
            //出招附属信息

            for (int i = 0; i < TMImage_FlagList.Count; i++)
            {
                TMImage_FlagList[i].SetVisibility(false, false);
            }
            // Unowned skills use level 1 with no attribute bonus. Owned skills use the level-up
            // row at level plus GetSkillAttrLevel, the same row ShowPropInfo uses for the
            // description.
            int level = skillData == null ? 1 : skillData.SkillLevel;
            int attrLevel = skillData == null ? 0 : SkillUIModule.GetSkillAttrLevel(skillData.SkillID);
            SkillLevelUpVO vo = SkillUIModule.GetSkillLevelUpVO(mCurrentSkillId, level + attrLevel);
            if (vo != null)
            {
                // ElementType and action tags are 1-based indexes into the image path tables. With
                // an element present, it takes flag 0 and action tags start at flag 1. Example:
                // element 2 with tags {1, 3} puts ElementImagePath[1], ActionImagePath[0] and
                // ActionImagePath[2] on flags 0, 1 and 2. Only four flag images exist.
                if (vo.ElementType > 0)
                {
                    TMImage_FlagList[0].SetVisibility(true, false);
                    TMImage_FlagList[0].SetSprite(SkillUIModule.ElementImagePath[vo.ElementType - 1]);
                }
                if (vo.ActionTags.Length > 0)
                {
                    int d = vo.ElementType > 0 ? 1 : 0;
                    for (int i = 0; i < vo.ActionTags.Length; i++)
                    {
                        TMImage_FlagList[d].SetVisibility(true, false);
                        TMImage_FlagList[d].SetSprite(SkillUIModule.ActionImagePath[vo.ActionTags[i] - 1]);
                        d++;
                    }
                }
            }
            #endregion
            // On the first selection the attack waits for LoadRoleComplete, because the leader's
            // body may still be loading. Later selections do not start an attack here.
            if (isAttack)
            {
                if (mIsFirst)
                {
                    ResetSpritePosition();
                    mIsFirst = false;
                    mLeader.LoadRoleComplete = sprite =>
                    {
                        SkillAttack();
                    };
                }
            }
            // Set after the panels are filled: one-key-all is shown and the single one-key button
            // is hidden on the first page.
            TMButton_YiJianAllUp.SetVisibility(true, false);
            TMButton_YiJianUp.SetVisibility(false, false);
            UpdateAoYiRed();
        }

        /// <summary>
        /// Decides whether the display icon plays its highlight when a skill is selected. It needs
        /// a MagicInfoVO with AutoStart above 0 and an owned skill. The save key NewSkill-(id × 10
        /// + 1) makes a true result one-time, and EffectState stops repeated checks in this view.
        /// Example: skill 1234 uses key NewSkill-12341.
        /// </summary>
        public bool IsShowEffect(int skillId)
        {
            if (EffectState.Contains(skillId))
                return false;
            MagicInfoVO vo = MagicInfoVO.GetMagicInfoVO(skillId);
            if (vo == null || vo.AutoStart <= 0)
                return false;
            if (SkillManager.GetSkillDataByID(skillId) == null)
                return false;
            var v = RoleSaveData.GetInt("NewSkill-" + (skillId * 10 + 1), 0) == 0;
            if (v)
                RoleSaveData.SetInt("NewSkill-" + (skillId * 10 + 1), 1);
            EffectState.Add(skillId);
            return v;
        }

        /// <summary>
        /// Fills the lock panel for an unowned first-page skill: the description with cooldown
        /// text, the unlock condition, an optional required goods icon, and the QianNeng and
        /// BindJinBi costs, each coloured by whether the current balance covers it. A temporary
        /// level-1 SkillData exists only to build the level-up lookup key.
        /// </summary>
        public void ShowLockInfo(int skillId)
        {
            Canvas_Open.SetVisibility(true, false);
            Canvas_Upgrade.SetVisibility(false, false);
            SkillData sd = new SkillData();
            sd.SkillID = skillId;
            sd.SkillLevel = 1;
            SkillLevelUpVO vo = SkillUIModule.GetSkillLevelUpVO(skillId, sd.SkillLevel + SkillUIModule.GetSkillAttrLevel(sd.SkillID));
            if (vo != null)
                RichText_SkillDes.text = vo.GetDes_Language() + GetSkillCDDes(skillId);
            // mvo and acto are used without null checks, so every ID that reaches this method
            // needs both a MagicInfoVO row and a SkillActVO row.
            MagicInfoVO mvo = MagicInfoVO.GetMagicInfoVO(skillId);
            TMText_SkillName.text = mvo.FixSkillName;
            SkillActVO acto = ConfigVO<SkillActVO>.Instance.GetData(skillId);
            RichText_OpenLimit.text = mModule.GetOpenConditionText(skillId);
            Prefab_IconJiHuo.SetVisibility(acto.NeedGoods > 0);
            // A new QuadGoodsIcon is built on the same prefab each time. Only the goods ID and the
            // needed count are set, and the goods tip event is added with false.
            if (acto.NeedGoods > 0)
            {
                GoodsData gd = new GoodsData();
                gd.GoodsID = acto.NeedGoods;
                QuadGoodsIcon ic = new QuadGoodsIcon(Prefab_IconJiHuo, gd);
                ic.AddGoodsTipEvent(false);
                ic.NeedGoodsCount = acto.NeedGoodsNum;
            }

            // The cost title appears when either cost applies. Each cost widget is shown only when
            // its own amount is positive.
            Text_OpenCostTitle.SetVisibility(acto.NeedQN > 0 || acto.NeedMoney > 0);
            Widget_OpenCostQN.SetVisibility(acto.NeedQN > 0);
            if (acto.NeedQN > 0)            
            {
                Text_OpenCostQN.text = Global.GetGoldText(acto.NeedQN);
                // The QianNeng cost is formatted with GetGoldText, while the BindJinBi cost below
                // uses ToString_Region. Each turns the FF0101 colour when the balance falls short.
                Text_OpenCostQN.SetColor(Global.GetMoneyByType(MoneyTypes.QianNeng) >= acto.NeedQN ? "FFFFFF" : "FF0101");
            }
            Widget_OpenCostJinBi.SetVisibility(acto.NeedMoney > 0);
            if (acto.NeedMoney > 0)
            {
                Text_OpenCostJinBi.text = Global.ToString_Region(acto.NeedMoney);
                string newCostJinBiColor = Global.GetMoneyByType(MoneyTypes.BindJinBi) >= acto.NeedMoney ? "FFFFFF" : "FF0101";
                Text_OpenCostJinBi.SetColor(newCostJinBiColor);
            }
            Text_SkillOpenTitle.text = Global.GetLang("SKill_NormalOpen");
            TMButton_JiHuo.SetVisibility(true, false);

            // The JiHuo button's red dot follows JiHuoHongDianStateDic, and an ID missing from the
            // dictionary hides it.
            if (JiHuoHongDianStateDic.ContainsKey(skillId))
            {
                TMImage_JiHuoDongDian.SetVisibility(JiHuoHongDianStateDic[skillId]);
            }
            else
                TMImage_JiHuoDongDian.SetVisibility(false, false);
        }

        /// <summary>
        /// Passive-page version of ShowLockInfo with the same cost and unlock layout. The
        /// description comes from level 1 with no attribute bonus and no cooldown text, and the
        /// skill name is left to SelectPassiveSkill.
        /// </summary>
        public void ShowPassiveLockInfo(int skillId)
        {
            Canvas_Open.SetVisibility(true, false);
            Canvas_Upgrade.SetVisibility(false, false);
            SkillLevelUpVO vo = SkillUIModule.GetSkillLevelUpVO(skillId, 1);
            if (vo != null)
                RichText_SkillDes.text = vo.GetDes_Language();
            SkillActVO acto = ConfigVO<SkillActVO>.Instance.GetData(skillId);
            RichText_OpenLimit.text = mModule.GetOpenConditionText(skillId);
            Prefab_IconJiHuo.SetVisibility(acto.NeedGoods > 0);
            if (acto.NeedGoods > 0)
            {
                GoodsData gd = new GoodsData();
                gd.GoodsID = acto.NeedGoods;
                QuadGoodsIcon ic = new QuadGoodsIcon(Prefab_IconJiHuo, gd);
                ic.AddGoodsTipEvent(false);
                ic.NeedGoodsCount = acto.NeedGoodsNum;
            }

            Text_OpenCostTitle.SetVisibility(acto.NeedQN > 0 || acto.NeedMoney > 0);
            Widget_OpenCostQN.SetVisibility(acto.NeedQN > 0);
            if (acto.NeedQN > 0)
            {
                Text_OpenCostQN.text = Global.GetGoldText( acto.NeedQN);
                Text_OpenCostQN.SetColor(Global.GetMoneyByType(MoneyTypes.QianNeng) >= acto.NeedQN ? "FFFFFF" : "FF0101");
            }
            Widget_OpenCostJinBi.SetVisibility(acto.NeedMoney > 0);
            if (acto.NeedMoney > 0)
            {
                Text_OpenCostJinBi.text = Global.ToString_Region(acto.NeedMoney);
                string newCostJinBiColor = Global.GetMoneyByType(MoneyTypes.BindJinBi) >= acto.NeedMoney ? "FFFFFF" : "FF0101";
                Text_OpenCostJinBi.SetColor(newCostJinBiColor);
            }
            Text_SkillOpenTitle.text = Global.GetLang("SKill_NormalOpen");
            TMButton_JiHuo.SetVisibility(true, false);

            if (JiHuoHongDianStateDic.ContainsKey(skillId))
            {
                TMImage_JiHuoDongDian.SetVisibility(JiHuoHongDianStateDic[skillId]);
            }
            else
                TMImage_JiHuoDongDian.SetVisibility(false, false);
        }

        /// <summary>
        /// Fills the upgrade panel for an owned first-page skill: up to three property rows, a
        /// description with cooldown and AoYi lines, the next-level costs and their colours, the
        /// max-level markers and the optional experience toggle.
        /// </summary>
        public void ShowPropInfo(SkillData skillData)
        {
            Canvas_Open.SetVisibility(false, false);
            Canvas_Upgrade.SetVisibility(true, false);
            // The experience toggle starts hidden on every refresh. Only the QianNeng-shortfall
            // branch below can show it again.
            Canvas_Toggle.SetVisibility(false, false);
            Text_BtnUpgrade.text = Global.GetLang("Upgrade");
            SkillActVO acto = ConfigVO<SkillActVO>.Instance.GetData(skillData.SkillID);
            //属性详情            
            List<string> lis_Des, lis_Val, lis_Next;
            // The three lists are parallel. Rows past lis_Des.Count receive empty strings, which
            // ShowPropItemInfo treats as a request to hide the row.
            mModule.GetSkillPropList(skillData.SkillID, skillData.SkillLevel, out lis_Des, out lis_Val, out  lis_Next, 1);
            for (int i = 0; i < 3; i++)
            {
                if (i < lis_Des.Count)
                    ShowPropItemInfo(lis_Des[i], lis_Val[i], lis_Next[i], i);
                else
                    ShowPropItemInfo("", "", "", i);
            }

            MagicInfoVO mvo = MagicInfoVO.GetMagicInfoVO(skillData.SkillID);
            TMText_SkillName.text = mvo.FixSkillName;
            SkillLevelUpVO vo = SkillUIModule.GetSkillLevelUpVO(skillData.SkillID, skillData.SkillLevel + SkillUIModule.GetSkillAttrLevel(skillData.SkillID));
            if (vo != null)
            {
                StringBuilder de = new StringBuilder();
                de.Append(vo.GetDes_Language()).Append(GetSkillCDDes(skillData.SkillID));
                List<AoYiActionsVO> aoyiList = null;
                // With UseAllAoYi, every active AoYi of the skill is listed. Otherwise only the
                // AoYi linked by RelateSkillID is listed, and its name is also added to the
                // displayed skill name.
                if (mvo.UseAllAoYi)
                {
                    aoyiList = SkillManager.GetAllActiveAoYiActionsVOList(skillData.SkillID);
                }
                else if (skillData.RelateSkillID > 0)
                {
                    AoYiSkillData a = SkillManager.GetAoYiSkillData(skillData.RelateSkillID);
                    AoYiActionsVO aoyi = SkillManager.GetAoYiActionsVO(a);
                    if (aoyi != null)
                    {
                        aoyiList = new List<AoYiActionsVO>();
                        aoyiList.Add(aoyi);
                    }
                }
                if (aoyiList != null && aoyiList.Count > 0)
                {                    
                    // Each AoYi adds a new line with its name and level text, an extra notice when
                    // a next AoYi level exists, and then its own description.
                    for (int c = 0; c < aoyiList.Count; c++)
                    {
                        AoYiActionsVO aoyi = aoyiList[c];
                        if (aoyi != null)
                        {
                            de.Append("\n");
                            de.Append(string.Format(Global.GetLang("Skill_AoYiYiJiHuo"), aoyi.Name, aoyi.LevelStr));
                            if (SkillManager.GetNextLevelAoYiActionsVO(aoyi) != null)
                            {
                                de.Append(Global.GetLang("Skill_AoYiKeTiSheng"));
                            }
                            de.Append(aoyi.Des);
                            if (!mvo.UseAllAoYi)
                                 TMText_SkillName.text = mvo.FixSkillName + Global.GetLang("Skill_Gang") + aoyi.Name;
                        }
                    }
                }
                else
                {
                    // No AoYi is available to list, so the WeiJiHuo panel that SelectSkill hid is
                    // shown.
                    CanvasPanel_WeiJiHuo.SetVisibility(true, false);
                }                
                RichText_SkillDes.text = de.ToString();
            }                
            // Costs come from the row at the plain skill level, without the attribute bonus the
            // description above uses.
            SkillLevelUpVO needVo = SkillUIModule.GetSkillLevelUpVO(skillData.SkillID, skillData.SkillLevel);
            // isMax is true while SkillLevel is still below MaxUpLevel. In that case the upgrade
            // button is enabled and the max-level tip and background are hidden. Example:
            // MaxUpLevel 10 at level 10 gives false, so all cost widgets are hidden and the tip is
            // shown.
            bool isMax = acto.MaxUpLevel > skillData.SkillLevel;
            TMImage_MaxLevelTip.SetVisibility(!isMax);
            TMImage_MaxLevelBG.SetVisibility(!isMax);
            TMButton_ZhuangBei.SetVisibility(false, false);
            TeXiao_QianNeng.SetVisibility(false);
            TMButton_Upgrade.enabled = isMax;            
            if (!isMax)
            {
                Prefab_IconUpgrade.SetVisibility(false);
                TMText_CostTitle.SetVisibility(false);
                Text_CostGold.SetVisibility(false);
                TMImage_Money.SetVisibility(false);
                RichText_NeedLevelDes.SetVisibility(false);
                Text_CostQianNeng.SetVisibility(false);
                TMImage_MoneyQN.SetVisibility(false);
                TMImage_GoldBg.SetVisibility(false);
                TMImage_GoldQNBg.SetVisibility(false);
                Text_XiaoHao.SetVisibility(false);
            }
            else
            {
                // A NeedRoleLv of 0 means there is no role-level requirement. When the role is too
                // low, the condition text appears and both cost branches below are skipped,
                // because they require !noLv.
                bool noLv = false;
                if (needVo.NeedRoleLv > 0 && Global.Data.roleData.Level < needVo.NeedRoleLv)
                {
                    noLv = true;
                }
                if (noLv)
                {
                    string needInfo = mModule.GetUpgradeConditionText(skillData.SkillID, skillData.SkillLevel);
                    if (!string.IsNullOrEmpty(needInfo))
                    {
                        RichText_NeedLevelDes.SetVisibility(true);
                        RichText_NeedLevelDes.text = needInfo;
                    }
                }
                else
                {
                    RichText_NeedLevelDes.SetVisibility(false);
                }
                // enoughMoney stays false when no BindJinBi cost applies, which also keeps the
                // QianNeng exchange effect off in that case.
                bool enoughMoney = false;
                if (!noLv && needVo.NeedMoney > 0)
                {
                    TMImage_Money.SetVisibility(true);
                    Text_CostGold.SetVisibility(true);
                    TMImage_GoldBg.SetVisibility(true);
                    Text_CostGold.text = Global.ToString_Region(needVo.NeedMoney);
                    enoughMoney = Global.GetMoneyByType(MoneyTypes.BindJinBi) >= needVo.NeedMoney;
                    string hexColor = enoughMoney ? "FFFFFF" : "FF0101";
                    Text_CostGold.SetColor(hexColor);
                }
                else
                {
                    TMImage_Money.SetVisibility(false);
                    Text_CostGold.SetVisibility(false);
                    TMImage_GoldBg.SetVisibility(false);
                    Text_XiaoHao.SetVisibility(false);
                }
                if (!noLv && needVo.NeedQiangNeng > 0)
                {
                    long haveQN = Global.GetMoneyByType(MoneyTypes.QianNeng);
                    bool enoughQN = haveQN >= needVo.NeedQiangNeng;
                    string hexColor = enoughQN ? "FFFFFF" : "FF0101";
                    Text_CostQianNeng.SetVisibility(true);
                    TMImage_MoneyQN.SetVisibility(true);
                    TMImage_GoldQNBg.SetVisibility(true);
                    Text_XiaoHao.SetVisibility(true);
                    Text_CostQianNeng.text = Global.GetGoldText(needVo.NeedQiangNeng);
                    Text_CostQianNeng.SetColor(hexColor);
                    // The exchange effect shows only when QianNeng is short, BindJinBi covers the
                    // gold cost, and the QianNengDuiHuan system is open.
                    if (!enoughQN & enoughMoney && SystemOpen.IsGongNengOpend(SystemOpenID.QianNengDuiHuan))
                    {
                        TeXiao_QianNeng.SetVisibility(true);
                    }
                    // Checks whether experience can cover the QianNeng shortfall at ExpToQianNeng
                    // experience per point, rounded down. Example: rate 100, experience 2550, 10
                    // QianNeng owned, 30 needed: 2550 / 100 = 25, 25 + 10 ≥ 30, so NeedToggleExp =
                    // (30 − 10) × 100 = 2000.
                    if (!enoughQN)
                    {
                        int ExpToQianNeng = UnifiedConfig.SpecialPara.GetIntData("ExpExchangeQianNeng_LimitExp");
                        long exp = Global.Data.roleData.Experience;
                        exp = exp / ExpToQianNeng;
                        if (exp + haveQN >= needVo.NeedQiangNeng)
                        {
                            NeedToggleExp = (needVo.NeedQiangNeng - haveQN) * ExpToQianNeng;
                            // The toggle is offered only when current experience reaches the list
                            // entry at the current role level, or when the level is past the end
                            // of LevelUpExperienceList.
                            long[] upLevelList = LevelUpVO.LevelUpExperienceList;
                            if (Global.Data.roleData.Level <= upLevelList.Length - 1)
                            {
                                if (Global.Data.roleData.Experience >= upLevelList[Global.Data.roleData.Level])
                                {
                                    Canvas_Toggle.SetVisibility(true, false);
                                }
                            }
                            else
                            {
                                Canvas_Toggle.SetVisibility(true, false);
                            }                            
                        }
                    }
                    // The label is rewritten even when the toggle stays hidden, so it always
                    // carries the latest NeedToggleExp. Here GetWanString abbreviates the number,
                    // while OnOpen and ShowToggleHint use ToString_Region.
                    Text_Toggle.text = mUpToggle.isChecked ? string.Format(Global.GetLang("Skill_CostExpNum"), GetWanString(NeedToggleExp)) : Global.GetLang("Skill_CostExpOption");
                }
                else
                {
                    Text_CostQianNeng.SetVisibility(false);
                    TMImage_MoneyQN.SetVisibility(false);
                    TMImage_GoldQNBg.SetVisibility(false);
                    Text_XiaoHao.SetVisibility(false);
                }
                Prefab_IconUpgrade.SetVisibility(false);
                TMText_CostTitle.SetVisibility(false);
            }
            Text_UpgradeTitle.text = Global.GetLang("SKill_NormalUpgrade");

            // The upgrade button's red dot follows UpgradeHongDianStateDic for this skill, and a
            // missing key hides it.
            if (UpgradeHongDianStateDic.ContainsKey(skillData.SkillID))
            {
                TMImage_UpgradeHongDian.SetVisibility(UpgradeHongDianStateDic[skillData.SkillID]);
            }
            else
                TMImage_UpgradeHongDian.SetVisibility(false, false);
        }

        /// <summary>
        /// Abbreviates a large number through Global.GetNumAbbr for the toggle label.
        /// </summary>
        public string GetWanString(long num)
        {
            return Global.GetNumAbbr(num);
        }

        /// <summary>
        /// Builds the cooldown line for a skill. An IncreaseMagicEvolution passive on the base
        /// skill swaps the ID for its Params and ends the search, and an AoYiBaZhong passive makes
        /// all active AoYi count. If the resolved skill is owned, its AoYi entries are scanned for
        /// a CHANGE_OUTFIT action whose target is owned, and that target's cooldown is used.
        /// </summary>
        public static string GetSkillCDDes(int skillId)
        {
            bool jinHua = false;
            bool multipleClick = false;
            List<SkillData> js = SkillManager.GetPassiveDataByBaseSkillId(skillId);
            for (int i = 0; i < js.Count; i++)
            {
                var volist = RolePassiveSkillVO.GetRolePassiveSkillVOList(js[i].SkillID, js[i].SkillLevel);
                if (volist != null)
                {
                    for (int a = 0; a < volist.Count; a++)
                    {
                        if (volist[a].Type == (int)PassiveSkillType.IncreaseMagicEvolution)
                        {
                            // From here on, skillId names the evolved skill, and every lookup
                            // below uses it.
                            skillId = volist[a].Params;
                            jinHua = true;
                            break;
                        }
                        if (volist[a].Type == (int)PassiveSkillType.AoYiBaZhong)
                        {
                            multipleClick = true;
                        }
                    }
                    if (jinHua)
                    {
                        break;
                    }
                }
            }
            bool jiHuo = false;
            SkillData sd = SkillManager.GetSkillDataByID(skillId);
            if (sd != null)
            {
                List<AoYiActionsVO> aoyiList = null;
                if (multipleClick)
                {
                    aoyiList = SkillManager.GetAllActiveAoYiActionsVOList(sd.SkillID);
                }
                else if (sd.RelateSkillID > 0)
                {
                    aoyiList = new List<AoYiActionsVO>();
                    aoyiList.Add(SkillManager.GetAoYiActionsVO(sd.RelateSkillID));
                }
                if (aoyiList != null)
                {
                    for (int c = 0; c < aoyiList.Count; c++)
                    {
                        AoYiActionsVO aoyi = aoyiList[c];
                        if (aoyi != null)
                        {
                            for (int i = 0; i < aoyi.Type.Length; i++)
                            {
                                // jiHuo becomes true on any CHANGE_OUTFIT entry, even one whose
                                // target is not owned, and that ends the scan of the AoYi list
                                // after the current entry.
                                if (aoyi.Type[i] == (int)AoYiActionType.CHANGE_OUTFIT)
                                {
                                    jiHuo = true;
                                    var temp = SkillManager.GetSkillDataByID(aoyi.Params[i]);
                                    if (temp != null)
                                    {
                                        skillId = aoyi.Params[i];
                                        break;
                                    }
                                }
                            }
                        }
                        if (jiHuo)
                        {
                            break;
                        }
                    }
                }
            }
            MagicInfoVO magicInfo = MagicInfoVO.GetMagicInfoVO(skillId);
            // No MagicInfoVO for the resolved ID gives an empty string, so the caller's
            // description simply has no cooldown part.
            if (magicInfo == null)
                return "";
            int cdTime = magicInfo.GetCDTime;
            // Skills with a cast count limit use their per-count cooldown instead of the plain
            // one.
            if (magicInfo.MaxCastCount > 0)
            {
                cdTime = magicInfo.GetCastCountCD;
            }
            // Whole seconds print without decimals, and anything else prints with one decimal:
            // 3000 ms gives 3 and 2500 ms gives 2.5.
            if (cdTime % 1000 == 0)
            {
                return string.Format(Global.GetLang("Skill_LengQueMiaoShu"), (cdTime / 1000).ToString());
            }
            else
            {
                return string.Format(Global.GetLang("Skill_LengQueMiaoShu"), (cdTime / 1000f).ToString("0.0"));
            }
        }

        /// <summary>
        /// Fills property row pos, which must be 0–2, or hides it when desc is null or empty. The
        /// arrow image is shown only when a next-level value is given.
        /// </summary>
        public void ShowPropItemInfo(string desc, string val, string next, int pos)
        {
            if (string.IsNullOrEmpty(desc))
                Prefab_SkillInfo[pos].SetVisibility(false, false);
            else
            {
                Prefab_SkillInfo[pos].SetVisibility(true, false);
                Text_SkillInfo_Des[pos].text = desc;
                Text_SkillInfo_Val[pos].text = val;
                Text_SkillInfo_Next[pos].text = next;
                TMImage_SkillInfo_Next[pos].SetVisibility(!string.IsNullOrEmpty(next));
            }
        }

        /// <summary>
        /// Passive-page version of ShowPropInfo. The description and costs come from the row at the
        /// plain level, with no AoYi or cooldown text, and a goods requirement from NeedItem may be
        /// added. It also forces the upgrade button and several frame widgets visible by name.
        /// </summary>
        public void ShowPassivePropInfo(SkillData skillData)
        {
            Canvas_Open.SetVisibility(false, false);
            Canvas_Upgrade.SetVisibility(true, false);
            Canvas_Toggle.SetVisibility(false, false);
            Text_BtnUpgrade.text = Global.GetLang("Upgrade");
            SkillActVO acto = ConfigVO<SkillActVO>.Instance.GetData(skillData.SkillID);
            //属性详情            
            List<string> lis_Des, lis_Val, lis_Next;
            mModule.GetSkillPropList(skillData.SkillID, skillData.SkillLevel, out lis_Des, out lis_Val, out  lis_Next, 1);
            for (int i = 0; i < 3; i++)
            {
                if (i < lis_Des.Count)
                    ShowPropItemInfo(lis_Des[i], lis_Val[i], lis_Next[i], i);
                else
                    ShowPropItemInfo("", "", "", i);
            }
            SkillLevelUpVO vo = SkillUIModule.GetSkillLevelUpVO(skillData.SkillID, skillData.SkillLevel);
            if (vo != null)
            {
                RichText_SkillDes.text = vo.GetDes_Language();
            }

            SkillLevelUpVO needVo = SkillUIModule.GetSkillLevelUpVO(skillData.SkillID, skillData.SkillLevel);
            // As in ShowPropInfo, this is true while the level is still below MaxUpLevel, which
            // enables the upgrade button.
            bool isMax = acto.MaxUpLevel > skillData.SkillLevel;
            TMImage_MaxLevelTip.SetVisibility(!isMax);
            TMImage_MaxLevelBG.SetVisibility(!isMax);
            TMButton_ZhuangBei.SetVisibility(false, false);
            TeXiao_QianNeng.SetVisibility(false);
            TMButton_Upgrade.enabled = isMax;
            if (!isMax)
            {
                Prefab_IconUpgrade.SetVisibility(false);
                TMText_CostTitle.SetVisibility(false);
                Text_CostGold.SetVisibility(false);
                TMImage_Money.SetVisibility(false);
                RichText_NeedLevelDes.SetVisibility(false);
                Text_CostQianNeng.SetVisibility(false);
                TMImage_MoneyQN.SetVisibility(false);
                TMImage_GoldBg.SetVisibility(false);
                TMImage_GoldQNBg.SetVisibility(false);
                Text_XiaoHao.SetVisibility(false);
            }
            else
            {
                // A role level below NeedRoleLv replaces every cost widget with the condition
                // text.
                bool noLv = false;
                if (needVo.NeedRoleLv > 0 && Global.Data.roleData.Level < needVo.NeedRoleLv)
                {
                    noLv = true;
                }
                if (noLv)
                {
                    string needInfo = mModule.GetUpgradeConditionText(skillData.SkillID, skillData.SkillLevel);
                    if (!string.IsNullOrEmpty(needInfo))
                    {
                        RichText_NeedLevelDes.SetVisibility(true);
                        RichText_NeedLevelDes.text = needInfo;
                    }
                }
                else
                {
                    RichText_NeedLevelDes.SetVisibility(false);
                }
                if (!noLv && needVo.NeedMoney > 0)
                {
                    TMImage_Money.SetVisibility(true);
                    Text_CostGold.SetVisibility(true);
                    Text_XiaoHao.SetVisibility(true);
                    TMImage_GoldBg.SetVisibility(true);
                    Text_CostGold.text = Global.ToString_Region(needVo.NeedMoney);
                    string hexColor = Global.GetMoneyByType(MoneyTypes.BindJinBi) >= needVo.NeedMoney ? "FFFFFF" : "FF0101";
                    Text_CostGold.SetColor(hexColor);
                }
                else
                {
                    TMImage_Money.SetVisibility(false);
                    Text_CostGold.SetVisibility(false);
                    TMImage_GoldBg.SetVisibility(false);
                    Text_XiaoHao.SetVisibility(false);
                }
                if (!noLv && needVo.NeedQiangNeng > 0)
                {
                    string hexColor = Global.GetMoneyByType(MoneyTypes.QianNeng) >= needVo.NeedQiangNeng ? "FFFFFF" : "FF0101";
                    Text_CostQianNeng.SetVisibility(true);
                    TMImage_MoneyQN.SetVisibility(true);
                    Text_CostGold.SetVisibility(true);
                    TMImage_GoldQNBg.SetVisibility(true);
                    Text_XiaoHao.SetVisibility(true);
                    Text_CostQianNeng.text = Global.GetGoldText(needVo.NeedQiangNeng);
                    Text_CostQianNeng.SetColor(hexColor);
                }
                else
                {
                    Text_CostQianNeng.SetVisibility(false);
                    TMImage_MoneyQN.SetVisibility(false);
                    TMImage_GoldQNBg.SetVisibility(false);
                    Text_XiaoHao.SetVisibility(false);
                }
                TMText_CostTitle.SetVisibility(true);
                // NeedItem must split into exactly two comma-separated parts, goods ID then count.
                // For example "5001,3" shows goods 5001 with a needed count of 3. Any other shape
                // hides the icon and the cost title.
                if (!noLv && !string.IsNullOrEmpty(needVo.NeedItem))
                {
                    string[] needGoods = needVo.NeedItem.Split(',');
                    if (needGoods.Length == 2)
                    {
                        Prefab_IconUpgrade.SetVisibility(true);
                        GoodsData gd = new GoodsData();
                        gd.GoodsID = ConvertExt.SafeConvertToInt32( needGoods[0]);
                        QuadGoodsIcon ic = new QuadGoodsIcon(Prefab_IconUpgrade, gd);
                        ic.AddGoodsTipEvent(false);
                        ic.NeedGoodsCount = ConvertExt.SafeConvertToInt32(needGoods[1]);
                    }
                    else
                    {
                        Prefab_IconUpgrade.SetVisibility(false);
                        TMText_CostTitle.SetVisibility(false);
                    }
                }
                else
                {
                    Prefab_IconUpgrade.SetVisibility(false);
                    TMText_CostTitle.SetVisibility(false);
                }
            }
            Text_UpgradeTitle.text = Global.GetLang("SKill_NormalUpgrade");
            TMButton_Upgrade.SetVisibility(true, false);
            // These frame widgets are looked up by name on every call rather than kept in fields.
            mMainWindow.GetWidgetByName("TMImage_InfoBG").SetVisibility(true, false);
            mMainWindow.GetWidgetByName("TMImage_InfoBG1").SetVisibility(true, false);
            mMainWindow.GetWidgetByName("TMImage_frames1").SetVisibility(true, false);
            mMainWindow.GetWidgetByName("TMImage_frames2").SetVisibility(true, false);
            mMainWindow.GetWidgetByName("Text_UpgradeTitle").SetVisibility(true, false);
            if (UpgradeHongDianStateDic.ContainsKey(skillData.SkillID))
            {
                TMImage_UpgradeHongDian.SetVisibility(UpgradeHongDianStateDic[skillData.SkillID]);
            }
            else
                TMImage_UpgradeHongDian.SetVisibility(false, false);
            RefreshYiJianVisbility();
        }

        /// <summary>
        /// Shows the AoYi button's red dot when the selected first-page skill is owned and any of
        /// its AoYi skills is either unowned with a JiHuo dot or owned with an upgrade dot. On the
        /// passive page the dot stays hidden.
        /// </summary>
        public void UpdateAoYiRed()
        {
            mSkillDisplayItem.TMImage_AoYiHongdian.SetVisibility(false, false);
            if (CurFirstPage)
            {
                SkillData skillData = SkillManager.GetSkillDataByID(mCurrentSkillId);
                if (skillData != null)
                {
                    SkillRelateVO r = SkillManager.GetMainSkillAoYiList(mCurrentSkillId);
                    if (r != null)
                    {
                        for (int i = 0; i < r.AoYiSkills.Length; i++)
                        {
                            int aoYiId = r.AoYiSkills[i];
                            bool isSet = SkillManager.GetAoYiSkillData(aoYiId) != null;
                            if (!isSet && JiHuoHongDianStateDic.ContainsKey(aoYiId) && JiHuoHongDianStateDic[aoYiId])
                            {
                                mSkillDisplayItem.TMImage_AoYiHongdian.SetVisibility(true);
                                break;
                            }
                            if (isSet && UpgradeHongDianStateDic.ContainsKey(aoYiId) && UpgradeHongDianStateDic[aoYiId])
                            {
                                mSkillDisplayItem.TMImage_AoYiHongdian.SetVisibility(true);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Installs the toggle's change handler. ShowToggleHint removes it and installs it again
        /// around its own change to isChecked.
        /// </summary>
        public void OnClickToggle()
        {
            mUpToggle.OnCheckStateChanged = (s, e) =>
            {
                ShowToggleHint();
            };
        }

        /// <summary>
        /// Turning the toggle on is not accepted directly. The toggle is set back off and a timed
        /// box asks for confirmation. Cancel leaves it off. Confirm saves SK_TOGEXP = 1, updates
        /// the label and sets the toggle on with the handler detached, so that change cannot
        /// re-enter this method. Turning it off saves 0 at once.
        /// </summary>
        public void ShowToggleHint()
        {
            if (mUpToggle.isChecked)
            {
                mUpToggle.isChecked = false;
                string hint = Global.GetLang("Skill_CostExpHint");
                MessageBoxView.ShowBtnTimerMessageBox(Global.GetLang(hint), Global.GetLang("STR_101243"), (s) =>
                {
                    s.CloseWindow();
                    mUpToggle.isChecked = false;
                }, Global.GetLang("STR_101244"), (s) =>
                {
                    s.CloseWindow();
                    Text_Toggle.text = string.Format(Global.GetLang("Skill_CostExpNum"), Global.ToString_Region(NeedToggleExp));
                    RoleSaveData.SetInt("SK_TOGEXP", 1);
                    mUpToggle.OnCheckStateChanged = null;
                    mUpToggle.isChecked = true;
                    OnClickToggle();
                }, true, 5, true, (s) => { s.SetButtonEnableStyleView3(true); });
                // The box's confirm styling is set to disabled right after it opens. The last
                // callback given to ShowBtnTimerMessageBox sets it enabled again.
                var msgBox = UIViewManager.Instance.GetView(UIViewID.MessageBox) as MessageBoxView;
                if (msgBox != null)
                {
                    msgBox.SetButtonEnableStyleView3(false);
                }
            }
            else
            {
                Text_Toggle.text = Global.GetLang("Skill_CostExpOption");
                RoleSaveData.SetInt("SK_TOGEXP", 0);
            }
        }

        /// <summary>
        /// Builds the passive page from SecondPageSkillListVO rows. Each row gets one BDList block,
        /// within reach of the role's Zhuan value, holding Skill_Icon widgets for the IDs from
        /// GetSkillIdsInfo. Rows with SchoolId 4 or more stay locked while Zhuan is below 4.
        /// </summary>
        public void LoadAdvanceIcon()
        {
            ConfigVO<SecondPageSkillListVO>.Instance.Init();
            VerticalBox_Advanve.ClearChildren();            
            List<SecondPageSkillListVO> list = ConfigVO<SecondPageSkillListVO>.Instance.GetDataList();
            if (list == null)
                return;
            int nowZhuan = Global.Data.roleData.Zhuan;
            int c = 0;
            bool limitZhuan = false;
            // c is the number of rows to create. If the last row's school ID is at most nowZhuan +
            // 3, every row is used, and the last one is locked when it equals that limit.
            // Otherwise c stops before the first row past it. Example: Zhuan 1 with school IDs 1–6
            // gives c = 4.
            if (GetSmallSchoolId(list[list.Count - 1].SchoolId) <= nowZhuan + 3)
            {
                c = list.Count;
                limitZhuan = GetSmallSchoolId(list[list.Count - 1].SchoolId) >= nowZhuan+3;
            }
            else
            {
                for (int i = 0; i < list.Count; i++)
                {
                    c = i + 1;
                    if (GetSmallSchoolId(list[i].SchoolId) > nowZhuan + 3)
                    {
                        c = i;
                        break;
                    }
                }
            }
            for (int i = 0; i < c; i++)
            {
                // A row with no skill string for this branch and occupation is skipped entirely
                // and gets no block.
                string prefab = list[i].GetSkillIdsInfo(SkillManager.GetOccupationBranchType(), Global.Data.roleData.Occupation);
                if (string.IsNullOrEmpty(prefab))
                {
                    continue;
                }
                PrefabWidget Item = PrefabWidget.LoadUI("/Game/UI/Skill/BDList");
                VerticalBox_Advanve.AddChildToVerticalBox(Item);
                var text_Name = Item.GetWidgetByName("TMText_Name") as TMTextBlock;
                var img_Item = Item.GetWidgetByName("TMImage_Value") as TMImage;
                var text_Lock = Item.GetWidgetByName("TMRichText_Limit") as TMRichTextBlock;
                var img_BG = Item.GetWidgetByName("TMImage_BG") as TMImage;
                var listCanvas = Item.GetWidgetByName("CanvasList") as CanvasPanel;
                var lockCanvas = Item.GetWidgetByName("CanvasPanel_Lock") as CanvasPanel;
                var grid = Item.GetWidgetByName("TMGrid") as TMGridCanvasPanel;
                grid.ClearChildren();
                text_Name.text =Global.GetLang( "Skill_Zhuan");
                img_Item.SetSprite(list[i].Image);
                bool limit = nowZhuan < 4 && list[i].SchoolId >= 4;

                // Locked rows show only the lock text and no icons, so their skills never enter
                // Prefab_AdvanceIconList.
                if ((limitZhuan && i == c-1) || limit)
                {
                    lockCanvas.SetVisibility(true, false);
                    string zhuanName = SchoolupVO.GetCurrentOccSchoolNameByZhuan(list[i].SchoolId);
                    if (limit)
                        text_Lock.text = string.Format(Global.GetLang("Skill_LimitSchooUnLock2"), "<green>" + GetSmallSchoolId(list[i].SchoolId)) + "</>";
                    else                    
                        text_Lock.text = string.Format(Global.GetLang("Skill_LimitSchooUnLock"), "<green>" + zhuanName) + "</>";
                }
                else
                {
                    int iconCount = 0;
                    string[] spritList = prefab.Split(',');
                    if (spritList != null)
                    {
                        for (int s = 0; s < spritList.Length; s++)
                        {
                            // IDs of 0 or less still take a grid cell, hidden, so the grid keeps
                            // its spacing. They are not added to the icon list.
                            int skillId = ConvertExt.SafeConvertToInt32( spritList[s]);
                            PrefabWidget icon = PrefabWidget.LoadUI("/Game/UI/Skill/Skill_Icon");
                            grid.AddChildToReposition(icon, true);
                            iconCount++;
                            if (skillId <= 0)
                            {
                                icon.SetVisibility(false, true);
                                continue;
                            }
                            SkillUIIconItem item = new SkillUIIconItem(icon, null);
                            item.InitPassiveSkill(skillId, Item, true);
                            item.Button.OnClick = () =>
                            {
                                ShowMainSkillInfo(item.CurSkillId);
                            };
                            Prefab_AdvanceIconList.Add(item);
                        }
                    }
                    // The background grows by whole rows of three once there are more than four
                    // icons: 5 icons give (5 − 1) / 3 + 1 = 2 times the base height, and 7 give 3.
                    // The list canvas is always set 50 units shorter than the background.
                    if (iconCount > 4)                   
                        img_BG.slotSize = new Vector2(img_BG.slotSize.x, img_BG.slotSize.y * ((iconCount - 1) / 3 + 1));
                    listCanvas.slotSize = new Vector2(listCanvas.slotSize.x, img_BG.slotSize.y - 50);
                }
                
            }
        }

        /// <summary>
        /// Returns schoolId unchanged. LoadAdvanceIcon compares every school ID through this
        /// method.
        /// </summary>
        public int GetSmallSchoolId(int schoolId)
        {
            return schoolId;
        }

        /// <summary>
        /// Selects a passive-page skill. If the skill has no MagicInfoVO, it returns before storing
        /// the ID, leaving the previous mCurrentPassiveId and panel in place. Flags use the plain
        /// level, while SelectSkill adds the attribute level.
        /// </summary>
        public void SelectPassiveSkill(int skillId)
        {
            TMButton_YiJianAllUp.SetVisibility(false, false);
            CanvasPanel_WeiJiHuo.SetVisibility(false, false);
            MagicInfoVO mvo = MagicInfoVO.GetMagicInfoVO(skillId);
            if (mvo == null)
                return;
            mCurrentPassiveId = skillId;
            TMText_SkillName.text = mvo.FixSkillName;

            SkillData skillData = SkillManager.GetSkillDataByID(mCurrentPassiveId);
            if (skillData == null)        //没有开的技能
            {
                ShowPassiveLockInfo(mCurrentPassiveId);
            }
            else
            {
                ShowPassivePropInfo(skillData);
            }
            RefreshYiJianVisbility();

            #region 技能五行以及动作类型
            //出招附属信息

            for (int i = 0; i < TMImage_FlagList.Count; i++)
            {
                TMImage_FlagList[i].SetVisibility(false, false);
            }
            int level = skillData == null ? 1 : skillData.SkillLevel;
            SkillLevelUpVO vo = SkillUIModule.GetSkillLevelUpVO(mCurrentPassiveId, level);
            if (vo != null)
            {
                if (vo.ElementType > 0)
                {
                    TMImage_FlagList[0].SetVisibility(true, false);
                    TMImage_FlagList[0].SetSprite(SkillUIModule.ElementImagePath[vo.ElementType - 1]);
                }
                if (vo.ActionTags.Length > 0)
                {
                    int d = vo.ElementType > 0 ? 1 : 0;
                    for (int i = 0; i < vo.ActionTags.Length; i++)
                    {
                        TMImage_FlagList[d].SetVisibility(true, false);
                        TMImage_FlagList[d].SetSprite(SkillUIModule.ActionImagePath[vo.ActionTags[i] - 1]);
                        d++;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Shows the ChongZhi button only for an owned skill above level 1. On the first page it
        /// also stays hidden for the skill whose ID matches the normal-attack slot's tag. The
        /// one-key button is hidden in every case.
        /// </summary>
        public void RefreshYiJianVisbility()
        {
            TMButton_ChongZhi.SetVisibility(true, false);
            SkillData skillData = null;
            if (CurFirstPage)
            {
                skillData = SkillManager.GetSkillDataByID(mCurrentSkillId);
                if (skillData == null || skillData.SkillLevel == 1 || TMImage_SelectNor.tag == mCurrentSkillId)
                    TMButton_ChongZhi.SetVisibility(false, false);
            }
            else
            {
                skillData = SkillManager.GetSkillDataByID(mCurrentPassiveId);
                if (skillData == null || skillData.SkillLevel <= 1)
                    TMButton_ChongZhi.SetVisibility(false, false);
            }
            TMButton_YiJianUp.SetVisibility(false, false);
        }
        #endregion

        #region 响应事件
        /// <summary>
        /// Follows the module's IsShowAllUpButton result.
        /// </summary>
        public void UpdateAllUpBtnState()
        {
            Canvas_QuanBu.SetVisibility(mModule.IsShowAllUpButton());
        }

        /// <summary>
        /// Full refresh after a result or money change. It rebuilds the page's icons, then
        /// reselects the current skill without starting an attack. jihuoId is passed through to
        /// InitBaseInfo on the icons and the display item. With isJiHuoAoYi set, the AoYi tip shows
        /// until AYACT reaches 1.
        /// </summary>
        public void UpdatePropCostUI(bool isJiHuoAoYi, int jihuoId = 0)
        {
            InitSkillIcon(false, false, jihuoId);
            if (CurFirstPage)
            {
                mSkillDisplayItem.InitBaseInfo(mCurrentSkillId, jihuoId, false);
                SelectSkill(mCurrentSkillId, 0, false);
            }
            else
            {
                BeiDongDisplayIconItem.InitSkillIconInfo(mCurrentPassiveId);
                SelectPassiveSkill(mCurrentPassiveId);
            }
            if (isJiHuoAoYi && RoleSaveData.GetInt("AYACT", 0) < 1)
            {
                Canvas_Tip.SetVisibility(true, false);
            }
        }
        
        /// <summary>
        /// Handles a skill's JiHuo result. On the first page the panel refreshes and the highlight
        /// plays only if that skill is selected, and the one-key-all state always updates. On the
        /// passive page the matching icon's parent block also plays UnLockAnim.
        /// </summary>
        public void NotifySkllJiHuo(int skillId)
        {
            if (CurFirstPage)
            {
                if (skillId == mCurrentSkillId)
                {
                    UpdatePropCostUI(false, skillId);
                    mSkillDisplayItem.PlayShengJiEffectYuan();
                }
                UpdateAllUpBtnState();
            }
            else
            {
                if (skillId == mCurrentPassiveId)
                {
                    UpdatePropCostUI(false, 0);
                    BeiDongDisplayIconItem.PlayJiHuoEffect();
                }
                for (int i = 0; i < Prefab_AdvanceIconList.Count; i++)
                {
                    if (skillId == Prefab_AdvanceIconList[i].CurSkillId)
                    {
                        if(Prefab_AdvanceIconList[i].PrefabParent)
                            Prefab_AdvanceIconList[i].PrefabParent.PlayUMGAnimationByName("UnLockAnim");
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a single-skill upgrade result. When the skill is selected, the first page
        /// refreshes, plays the round highlight and replays the preview attack. The passive page
        /// plays the square display effect instead.
        /// </summary>
        public void NotifySkllShengJi(int skillId)
        {
            if (CurFirstPage)
            {
                if (skillId == mCurrentSkillId)
                {
                    UpdatePropCostUI(false, 0);
                    mSkillDisplayItem.PlayShengJiEffectYuan();
                    SkillAttack();
                }
                UpdateAllUpBtnState();
            }
            else
            {
                if (skillId == mCurrentPassiveId)
                {
                    UpdatePropCostUI(false, 0);
                    BeiDongDisplayIconItem.PlayShengJiEffectFang();
                }
            }
            
        }

        /// <summary>
        /// Refreshes the icons and, on the first page, reselects the current skill without
        /// attacking.
        /// </summary>
        public void AoYiShangZhenActionEvent(EventObject obj)
        {
            InitSkillIcon(false);
            if (CurFirstPage)
                SelectSkill(mCurrentSkillId, 0, false);
        }

        /// <summary>
        /// Expects exactly two parameters, a boxed bool and then a boxed int. Any other count is
        /// ignored.
        /// </summary>
        public void RefreshUIActionEvent(EventObject obj)
        {
            DefaultEventObject mObject = obj as DefaultEventObject;
            if (mObject == null)
                return;
            if (mObject.Param != null && mObject.Param.Length == 2)
            {
                bool isJiHuoAoYi = (bool)mObject.Param[0];
                int jid = (int)mObject.Param[1];
                UpdatePropCostUI(isJiHuoAoYi, jid);
            }
        }

        /// <summary>
        /// Expects exactly one boxed int skill ID.
        /// </summary>
        public void SkillJiHuoActionEvent(EventObject obj)
        {
            DefaultEventObject mObject = obj as DefaultEventObject;
            if (mObject == null)
                return;
            if (mObject.Param != null && mObject.Param.Length == 1)
            {
                int sid= (int)mObject.Param[0];
                NotifySkllJiHuo(sid);
            }   
        }

        public void SkillShengJiActionEvent(EventObject obj)
        {
            DefaultEventObject mObject = obj as DefaultEventObject;
            if (mObject == null)
                return;
            if (mObject.Param != null && mObject.Param.Length == 1)
            {
                int sid = (int)mObject.Param[0];
                NotifySkllShengJi(sid);
            }
        }

        /// <summary>
        /// Param[0] holds either a single result (SCAllSkillLevelUp) or a batch
        /// (SCAllSkillLevelUp1). A single result refreshes the panel when it matches the selected
        /// skill. A batch queues every skill ID for UpdateEffect, shows the ShengJiZuDang widget
        /// and sets EndPlayTime to now plus PLAYTIME per skill: 5 skills give 800 ms.
        /// </summary>
        public void YiJianUpgradeRespond(EventObject obj)
        {
            DefaultEventObject mObject = obj as DefaultEventObject;
            if (mObject == null)
                return;
            SCAllSkillLevelUp msg = mObject.Param[0] as SCAllSkillLevelUp;
            if (msg != null)
            {
                if (CurFirstPage)
                {
                    if (msg.LevelUpInfo.SkillID == mCurrentSkillId)
                    {
                        UpdatePropCostUI(false, 0);
                        mSkillDisplayItem.PlayShengJiEffectYuan();
                        SkillAttack();
                    }
                }
                else
                {
                    if (msg.LevelUpInfo.SkillID == mCurrentPassiveId)
                    {
                        UpdatePropCostUI(false, 0);
                        BeiDongDisplayIconItem.PlayShengJiEffectFang();
                        Prefab_BeiDongDisplay.PlayUMGAnimationByName("BeiDongSJ");                            
                    }
                } 
            }
            else
            {
                SkillLevelUpData = mObject.Param[0] as SCAllSkillLevelUp1;
                if (SkillLevelUpData != null)
                {
                    UpdateSkillList.Clear();
                    for (int i = 0; i < SkillLevelUpData.skillDataList.Count; i++)
                    {
                        UpdateSkillList.Add(SkillLevelUpData.skillDataList[i].SkillID);
                    }

                    NextPlayTime = 0;
                    ShengJiZuDang.Visibility = UIVisibility.Visible;
                    EndPlayTime = Time.milliseconds + UpdateSkillList.Count * PLAYTIME;
                }
            }
            UpdateAllUpBtnState();
        }

        /// <summary>
        /// Called every frame from OnUpdate. It replays the queued batch one skill per PLAYTIME ms:
        /// selects the skill, refreshes and highlights its base icon, and marks it selected. After
        /// the last one the preview attack plays. When EndPlayTime passes, ShengJiZuDang hides and
        /// SkillUpgrade opens with the batch.
        /// </summary>
        public void UpdateEffect()
        {
            if (UpdateSkillList.Count > 0 && Time.milliseconds > NextPlayTime)
            {
                var sid = UpdateSkillList[0];
                UpdateSkillList.RemoveAt(0);
                NextPlayTime = Time.milliseconds + PLAYTIME;
                SelectSkill(sid, 0, false);
                ShowMainSkillInfo(sid);
                mSkillDisplayItem.PlayShengJiEffectYuan();
                for (int i = 0; i < Prefab_BaseIconList.Count; i++)
                {
                    SkillUIIconItem item = Prefab_BaseIconList[i];
                    if (item.CurSkillId == sid)
                    {
                        item.InitBaseInfo(item.CurSkillId, 0, true);
                        item.PlayShengJiEffectYuan();
                    }
                    item.SetSelectState(item.CurSkillId == sid);
                }
                if (UpdateSkillList.Count == 0)
                {
                    SkillAttack();
                }
            }
            if(EndPlayTime > 0 && Time.milliseconds > EndPlayTime)
            {
                EndPlayTime = 0;
                ShengJiZuDang.SetVisibility(false, false);
                UIViewManager.Instance.OpenWindow(UIViewID.SkillUpgrade, true, SkillLevelUpData);
            }
        }

        /// <summary>
        /// Refreshes each filled base slot's ShangZhen state and the one-key-all state.
        /// </summary>
        public void UpgradeShangZhenState(EventObject mObject)
        {
            for (var i = 0; i < Prefab_BaseIconList.Count; i++)
            {
                if(Prefab_BaseIconList[i].CurSkillId > 0)
                    Prefab_BaseIconList[i].UpdateShangZhenState();
            }
            UpdateAllUpBtnState();
        }

        /// <summary>
        /// Param[0] must be a Dictionary&lt;int, bool&gt;. The stored dictionary is replaced, not
        /// merged.
        /// </summary>
        public void JiHuoHongDian(EventObject mObject)
        {
            DefaultEventObject o = mObject as DefaultEventObject;
            if (o.Param.Length > 0)
            {
                JiHuoHongDianStateDic = o.Param[0] as Dictionary<int, bool>;
                UpdataHongDian();
            }
        }

        public void UpgradeHongDian(EventObject mObject)
        {
            DefaultEventObject o = mObject as DefaultEventObject;
            if (o.Param.Length > 0)
            {
                UpgradeHongDianStateDic = o.Param[0] as Dictionary<int, bool>;
                // CommonAnNiu_Hong shows when any upgrade entry is true, first-page or passive.
                UpdataHongDian();
                bool upgradeHongDian = false;
                foreach (var item in UpgradeHongDianStateDic)
                {
                    if (item.Value)
                    {
                        upgradeHongDian = true;
                        break;
                    }
                }
                CommonAnNiu_Hong.SetVisibility(upgradeHongDian);
            }
        }
        /// <summary>
        /// Recomputes every red dot from the two dictionaries. The selected skill gets a JiHuo dot
        /// only when unowned and an upgrade dot only when owned. Tab 0 counts non-passive keys and
        /// tab 1 passive keys. Each base icon also counts its AoYi skills, followed by the
        /// normal-attack slot and the passive icons.
        /// </summary>
        public void UpdataHongDian()
        {
            if (CurFirstPage)
            {
                var isStudy = SkillManager.GetSkillDataByID(mCurrentSkillId) != null;
                TMImage_JiHuoDongDian.SetVisibility(!isStudy && JiHuoHongDianStateDic.ContainsKey(mCurrentSkillId) && JiHuoHongDianStateDic[mCurrentSkillId], false);
                TMImage_UpgradeHongDian.SetVisibility(isStudy && UpgradeHongDianStateDic.ContainsKey(mCurrentSkillId) && UpgradeHongDianStateDic[mCurrentSkillId], false);
                UpdateAoYiRed();
            }
            else
            {
                var isStudy = SkillManager.GetSkillDataByID(mCurrentPassiveId) != null;
                TMImage_JiHuoDongDian.SetVisibility(!isStudy && JiHuoHongDianStateDic.ContainsKey(mCurrentPassiveId) && JiHuoHongDianStateDic[mCurrentPassiveId], false);
                TMImage_UpgradeHongDian.SetVisibility(isStudy && UpgradeHongDianStateDic.ContainsKey(mCurrentPassiveId) && UpgradeHongDianStateDic[mCurrentPassiveId], false);
            }

            // Tab 0 gets a dot for any true entry whose key is not a passive skill. JiHuo entries
            // are checked first, and upgrade entries only when none of them matched.
            bool uh = false;
            var ji = JiHuoHongDianStateDic.GetEnumerator();
            while (ji.MoveNext())
            {
                if (SkillManager.IsPassiveSkill(ji.Current.Key))
                    continue;
                if (ji.Current.Value)
                {
                    uh = true;
                    break;
                }
            }
            if (!uh)
            {
                var up = UpgradeHongDianStateDic.GetEnumerator();
                while (up.MoveNext())
                {
                    if (SkillManager.IsPassiveSkill(up.Current.Key))
                        continue;
                    if (up.Current.Value)
                    {
                        uh = true;
                        break;
                    }
                }
            }
            mTabItem_ZhuDong.SetRedDot(uh);

            // Same search as above restricted to passive keys, for tab 1.
            uh = false;
            ji = JiHuoHongDianStateDic.GetEnumerator();
            while (ji.MoveNext())
            {
                if (!SkillManager.IsPassiveSkill(ji.Current.Key))
                    continue;
                if (ji.Current.Value)
                {
                    uh = true;
                    break;
                }
            }
            if (!uh)
            {
                var up = UpgradeHongDianStateDic.GetEnumerator();
                while (up.MoveNext())
                {
                    if (!SkillManager.IsPassiveSkill(up.Current.Key))
                        continue;
                    if (up.Current.Value)
                    {
                        uh = true;
                        break;
                    }
                }
            }
            mTabItem_BeiDong.SetRedDot(uh);

            // A base icon gets a dot for its own JiHuo or upgrade entry, or for either entry of
            // any AoYi skill tied to it. Blank slots carry ID 0, so they get a dot only if key 0
            // is true.
            for (int i = 0; i < Prefab_BaseIconList.Count; i++)
            {
                int skillId = Prefab_BaseIconList[i].CurSkillId;
                bool redDot = JiHuoHongDianStateDic.ContainsKey(skillId) && JiHuoHongDianStateDic[skillId];
                if (!redDot)
                    redDot = UpgradeHongDianStateDic.ContainsKey(skillId) && UpgradeHongDianStateDic[skillId];
                if (!redDot)
                {
                    SkillRelateVO r = SkillManager.GetMainSkillAoYiList(skillId);
                    if (r != null && r.AoYiSkills != null && r.AoYiSkills.Length > 0)
                    {
                        for (int j = 0; j < r.AoYiSkills.Length; j++)
                        {
                            int aoyiId = r.AoYiSkills[j];
                            redDot = JiHuoHongDianStateDic.ContainsKey(aoyiId) && JiHuoHongDianStateDic[aoyiId];
                            if (!redDot)
                                redDot = UpgradeHongDianStateDic.ContainsKey(aoyiId) && UpgradeHongDianStateDic[aoyiId];
                            if (redDot)
                            {
                                break;
                            }                                
                        }
                    }
                }               
                Prefab_BaseIconList[i].TMImage_Hongdian.SetVisibility(redDot);
            }
            // The normal-attack slot's tag is used as its skill ID.
            int selectIndex = TMImage_SelectNor.tag;
            bool redDotNor = JiHuoHongDianStateDic.ContainsKey(selectIndex) && JiHuoHongDianStateDic[selectIndex];
            if (!redDotNor)
                redDotNor = UpgradeHongDianStateDic.ContainsKey(selectIndex) && UpgradeHongDianStateDic[selectIndex];
            TMImage_HongDianNor.SetVisibility(redDotNor);
            CheckHongDianPassiveIconList();
        }

        /// <summary>
        /// Dots each passive icon for a true JiHuo or upgrade entry. It does nothing before
        /// LoadAdvanceIcon has run.
        /// </summary>
        public void CheckHongDianPassiveIconList()
        {
            for (int i = 0; i < Prefab_AdvanceIconList.Count; i++)
            {
                int skillId = Prefab_AdvanceIconList[i].CurSkillId;
                bool hongdian = JiHuoHongDianStateDic.ContainsKey(skillId) && JiHuoHongDianStateDic[skillId];
                if (!hongdian)
                    hongdian = UpgradeHongDianStateDic.ContainsKey(skillId) && UpgradeHongDianStateDic[skillId];
                Prefab_AdvanceIconList[i].TMImage_Hongdian.SetVisibility(hongdian);
            }
        }

        #endregion 响应事件

        #region 右边显示模型
        public override void OnCloseUINotify(CloseSystemUIBtnType btnType)
        {
            base.OnCloseUINotify(btnType);
        }

        /// <summary>
        /// Back on screen in ZhuanJing, the camera returns to the ZhuanJingCamera anchor.
        /// </summary>
        protected override void OnVisible()
        {
            base.OnVisible();
            if (isZhuanJing)
            {
                m3DModelCamera.SetPositionAndRotation(CameraTransfer.position, CameraTransfer.rotation);
            }
        }

        /// <summary>
        /// On hide in ZhuanJing, the camera goes to its offset from the leader with the recorded
        /// rotation. Otherwise it returns to the CameraPosition recorded in LoadModel.
        /// </summary>
        protected override void OnInvisible()
        {
            base.OnInvisible();
            if(isZhuanJing)
            {
                m3DModelCamera.localPosition = CameraOppositePos + mLeader.RootTrans.localPosition;
                m3DModelCamera.SetPositionAndRotation(m3DModelCamera.position, mCameraRotation); 
            }
           else
                m3DModelCamera.localPosition = CameraPosition;
        }
        /// <summary>
        /// Tears down what OnOpen and the preview built. It clears timers and queues, stops
        /// effects, destroys the sprites and scene component, saves first-time JiHuo dots, releases
        /// the role display and particle containers, and stops any sequence. ClearSceneData needs
        /// mLeader and mMonsterSprite to exist.
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
            camShakeEffectVOList.Clear();
            ActAnimPlayerList.Clear();
            mResetSpriteStateTime = 0;
            mStartMoveTime = 0;
            mRotateStartTime = 0;
            mShakeStartPlayTime = 0;
            mShakeStartTime = 0;
            ActEffectManager.Instance.StopPlayerEffect(mLeader.RoleID, true);
            ActEffectManager.Instance.StopUIEffect();
            ClearSceneData();
            ResetJiHuoState();
            if(mRoleBodyManager != null)
            {
                mRoleBodyManager.Clear();
                mRoleBodyManager = null;
            }
            foreach (ParticleContainer item in qiuList)
            {
                ParticleEffectManager.ReleaseParticleContainer(item);
            }
            qiuList.Clear();

            StopSequence();
            CameraManager.Instance.RefreshMainCameraDepth();
        }
        //进入此界面默认激活状态需要重置
        public void ResetJiHuoState()
        {
            // For each true JiHuo entry not yet saved, stores SkillFirstRed-<id> = 1. If any entry
            // was new, the module is asked to recheck the JiHuo dots.
            bool hongdian = false;
            var ji = JiHuoHongDianStateDic.GetEnumerator();
            while (ji.MoveNext())
            {
                if (!ji.Current.Value)
                    continue;
                if (RoleSaveData.GetInt("SkillFirstRed-" + ji.Current.Key, 0) <= 0)
                {
                    RoleSaveData.SetInt("SkillFirstRed-" + ji.Current.Key, 1);
                    hongdian = true;
                }
            }
            if (hongdian)
            {
                mModule.CheckHongDianForJiHuo();
            }
        }
        public void UpdateEffectDisplay()
        {
        }

        /// <summary>
        /// Hands out preview sprite IDs counting up from −9999, because SpriteID starts at −10000
        /// and is incremented before it is read. The counter is static, so IDs keep rising across
        /// view instances.
        /// </summary>
        public static int GetSpriteId()
        {
            return ++SpriteID;
        }

        /// <summary>
        /// Loads the preview scene and replaces the scene component that holds both sprites. It
        /// records the camera's rotation, position and offset from the UILeader anchor, then
        /// creates the monster and the leader. Exceptions thrown in the mirror camera setup are
        /// swallowed.
        /// </summary>
        public void LoadModel()
        {
            LoadModel("/Game/Prefabs/Model/Actorview_SkillUI.Actorview_SkillUI_C", false, 100001);

            if (mSceneComponent != null)
            {
                mSceneComponent.Destroy();
            }
            mSceneComponent = m3DModelMap.AddComponent<SceneComponent>();
            // mCameraRotation is the rest rotation that the shake code and the tab switches
            // restore.
            mCameraRotation = m3DModelCamera.rotation;            

            SceneComponent pTransUIObj = m3DModelMap.GetComponentByName<SceneComponent>("UILeader");
            CameraTransfer = m3DModelMap.GetComponentByName<SceneComponent>("ZhuanJingCamera");
            ActorTransfer = m3DModelMap.GetComponentByName<SceneComponent>("ZhuanJingActor");

            if (pTransUIObj != null)
            {
                CameraPosition = m3DModelCamera.localPosition;
                // FirstCameraOppositePos is the base camera offset. ResetSpritePosition subtracts
                // each skill's LeaderPos from it to get CameraOppositePos.
                FirstCameraOppositePos = m3DModelCamera.localPosition - pTransUIObj.localPosition;
            }
            LoadMonster();
            LoadAttacker();

            try
            {

                StaticMeshComponent mutong = m3DModelMap.GetComponentByName<StaticMeshComponent>("mutong");
                if (mutong)
                    mMirrorCamController.ShowOnlyComponent(mSceneComponent);
                mMirrorCamController.ShowOnlyComponent(mSceneComponent);
                mMirrorCamController.ShowOnlyComponent(mLeader.BodyObject.cachedTransform);
                mMirrorCamController.autoCapture = true;
                // The monster is added to the mirror camera after 0.5 s, or after a further 0.8 s
                // if its body is still missing then. If it is still missing at that point, it is
                // not added.
                UIHelper.DelayInvoke(0.5f, (a, b) =>
                {
                    if (!mMonsterSprite.BodyObject)
                    {
                        UIHelper.DelayInvoke(0.8f, (aa, bb) =>
                        {
                            if (mMonsterSprite.BodyObject)
                                mMirrorCamController.ShowOnlyComponent(mMonsterSprite.BodyObject.cachedTransform);
                        });
                    }
                    else
                        mMirrorCamController.ShowOnlyComponent(mMonsterSprite.BodyObject.cachedTransform);
                });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the target dummy from the DefenseActor config ID, with life 1, a new negative ID,
        /// direction 1 and the stand action, and attaches its root to mSceneComponent.
        /// </summary>
        public void LoadMonster()
        {
            MonsterData m = new MonsterData();
            m.ExtensionID = UnifiedConfig.SpecialPara.GetIntData("DefenseActor");
            m.RoleID = GetSpriteId();
            m.LifeV = 1;
            mMonsterSprite = new MonsterSprite(m);
            mMonsterSprite.IsSkillUISprite = true;
            mMonsterSprite.Name = "Role_" + m.RoleID;
            mMonsterSprite.Direction = 1;            
            mMonsterSprite.Action = GActions.Stand;
            mMonsterSprite.Start();
            mMonsterSprite.RootTrans.AttachTo(mSceneComponent, EAttachMethod.SnapToTarget);            
            mMonsterSprite.SetHideFlag(MonsterHideFlags.HideByVisControl, false);
        }

        /// <summary>
        /// Builds the leader as an OtherRoleSprite with the player's equipment list, pinch value,
        /// helmet flag, occupation and sex. Each equipment item gets RefreshYangChengData.
        /// </summary>
        public void LoadAttacker()
        {
            RoleData m = new RoleData();
            m.GoodsDataList = Global.Data.roleData.GoodsDataList;
            m.PinchValue = Global.Data.roleData.PinchValue;
            m.RoleID = GetSpriteId();
            m.LifeV = 1;
            m.IsShowTouKui = Global.Data.roleData.IsShowTouKui;
            m.OccupationID = Global.Data.roleData.OccupationID;
            m.RoleSex = Global.Data.roleData.RoleSex;
            //更新炼化信息
            foreach (var item in m.GoodsDataList)
            {
                EquipManager.RefreshYangChengData(item);
            }
            // The leader is registered in Global.Data.OtherRoles under its negative ID, and
            // ClearSceneData removes it on close.
            Global.Data.OtherRoles[m.RoleID] = m;
            mLeader = new OtherRoleSprite(m, false);
            mLeader.IsSkillUISprite = true;
            mLeader.Start();
            mLeader.ShowObject();
            mLeader.IsInWaterRegion = false;
            mLeader.IsInSafeRegion = false;
            mLeader.IsGuarding = true;
            mLeader.RootTrans.AttachTo(mSceneComponent, EAttachMethod.SnapToTarget);
        }
        /// <summary>
        /// Picks the skill the preview plays and starts it. The base skill cycles BaseSkill, +1, +2
        /// and back on each call. Other skills may be replaced by an evolution passive or an owned
        /// CHANGE_OUTFIT AoYi target, following the same rules as GetSkillCDDes.
        /// </summary>
        public void SkillAttack()
        {
            if (mCurrentSkillId <= 0)
                return;
            int attackTargetSkill = 0;
            RoleSkillIDsVO vo = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation);
            if (vo != null)
            {
                // Cycle example with BaseSkill 100 selected: 100 was last played, so 101 plays.
                // After 101 comes 102. After 102, 103 exceeds 102 and wraps back to 100.
                if (vo.BaseSkill == mCurrentSkillId && mCurrentPlaySkillId >= vo.BaseSkill && mCurrentPlaySkillId <= (vo.BaseSkill + 2))
                {
                    attackTargetSkill = (mCurrentPlaySkillId + 1);
                    if (attackTargetSkill > mCurrentSkillId + 2)
                        attackTargetSkill = mCurrentSkillId;
                }
                else
                {
                    attackTargetSkill = mCurrentSkillId;
                    var sd = SkillManager.GetSkillDataByID(mCurrentSkillId);
                    if (sd != null)
                    {
                        bool jinHua = false;
                        bool multipleClick = false;
                        var js = SkillManager.GetPassiveDataByBaseSkillId(mCurrentSkillId);
                        for (int i = 0; i < js.Count; i++)
                        {
                            var volist = RolePassiveSkillVO.GetRolePassiveSkillVOList(js[i].SkillID, js[i].SkillLevel);
                            if (volist != null)
                            {
                                for (int a = 0; a < volist.Count; a++)
                                {
                                    if (volist[a].Type == (int)PassiveSkillType.IncreaseMagicEvolution)
                                    {
                                        attackTargetSkill = volist[a].Params;
                                        jinHua = true;
                                        break;
                                    }
                                    else if (volist[a].Type == (int)PassiveSkillType.AoYiBaZhong)
                                    {
                                        multipleClick = true;
                                    }
                                }
                                if (jinHua)
                                {
                                    break;
                                }
                            }                               
                        }                            
                        if (!jinHua)
                        {
                            List<AoYiActionsVO> aoyiList = null;
                            if (multipleClick)
                            {
                                aoyiList = SkillManager.GetAllActiveAoYiActionsVOList(sd.SkillID);
                            }
                            else if (sd.RelateSkillID > 0)
                            {
                                aoyiList = new List<AoYiActionsVO>();
                                aoyiList.Add(SkillManager.GetAoYiActionsVO(sd.RelateSkillID));
                            }
                            bool jiHuo = false;
                            if (aoyiList != null)
                            {                                

                                for (int c = 0; c < aoyiList.Count; c++)
                                {
                                    AoYiActionsVO aoyi = aoyiList[c];
                                    if (aoyi != null)
                                    {
                                        for (int i = 0; i < aoyi.Type.Length; i++)
                                        {
                                            if (aoyi.Type[i] == (int)AoYiActionType.CHANGE_OUTFIT)
                                            {
                                                jiHuo = true;
                                                var temp = SkillManager.GetSkillDataByID(aoyi.Params[i]);
                                                if (temp != null)
                                                {
                                                    attackTargetSkill = aoyi.Params[i];
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (jiHuo)
                                    {
                                        break;
                                    }
                                }
                                
                            }
                        }
                            
                    }
                }
            }
            else
            {
                attackTargetSkill = mCurrentSkillId;
            }
            // A different skill first resets the sprites. The same skill is not restarted while
            // the leader is still in the Magic action or the reset deadline is pending.
            if (mCurrentPlaySkillId != attackTargetSkill)
                ResetSpritePosition();
            else if (mLeader.Action == GActions.Magic || mResetSpriteStateTime > 0)
                return;
            mCurrentPlaySkillId = attackTargetSkill;
            PlaySkill();
        }

        /// <summary>
        /// Sends mCurrentPlaySkillId to the leader as an attack on the monster, turns the leader to
        /// face it, and sets the reset deadline to UIAttackStateLength + 100 ms, or 3000 ms when
        /// that is 0. Then it fires a tracking bullet, starts a dash, or casts in place with UI
        /// animations and camera shake.
        /// </summary>
        public void PlaySkill()
        {
            SpriteAttackData d = new SpriteAttackData();
            d.skillUITarget = mMonsterSprite;
            d.roleID = mLeader.RoleID;
            d.enemy = mMonsterSprite.RoleID;
            d.magicCode = mCurrentPlaySkillId;
            d.enemy = mMonsterSprite.RoleID;
            // X is negated in the attack data, matching the Coordinate convention used in
            // ResetSpritePosition.
            d.enemyX = -(int)mMonsterSprite.RootTrans.position.x;
            d.enemyY = (int)mMonsterSprite.RootTrans.position.y;
            d.enemyZ = (int)mMonsterSprite.RootTrans.position.z;
            Vector3 enemyToPlayer = mMonsterSprite.RootTrans.position - mLeader.RootTrans.position;
            mLeader.Rotation = Quaternion.LookRotation(enemyToPlayer, Vector3.up);
            mLeader.SetCurrentAttack(d);
            mLeader.HitedMagicID = mCurrentPlaySkillId;
            MagicInfoVO magicInfo = MagicInfoVO.GetMagicInfoVO(mCurrentPlaySkillId);
            // MagicInfoVO is read without a null check, so every played ID needs a row.
            mResetSpriteStateTime = (magicInfo.UIAttackStateLength > 0 ? magicInfo.UIAttackStateLength + 100 : 3000) + Time.milliseconds;
            if (magicInfo.IsTraceBullet)
            {
                PlayTrackSkill();
            }
            else if (magicInfo.AssaultDistance > 0)
            {
                PlayAssaultSkill(magicInfo);
            }
            else
            {
                PlayActUIAnim();
                mLeader.Action = GActions.Magic;
                PlayShakeCamera(magicInfo);
                // A XuLi skill has no reset deadline. mXuLiEndTime comes from the first anim
                // effect, using its Duration in seconds or else the clip length, and OnUpdate then
                // plays the skill from GetXuLiSkillID. Example: Duration 1.5 gives now + 1500 ms.
                if (magicInfo.IsXuLiSkill)
                {
                    mResetSpriteStateTime = 0;
                    mXuLiSkillID = magicInfo.GetXuLiSkillID(100000);
                    List<BaseEffectDataVO> effect = EffectVOLogic.GetEffectGroup(magicInfo.GetEffectGroupID);
                    if (effect != null)
                    {
                        for (int i = 0; i < effect.Count; i++)
                        {
                            if (effect[i].EffectType == "anim")
                            {
                                AnimEffectVO ef = effect[i] as AnimEffectVO;
                                if (effect[i].Duration > 0)
                                {
                                    mXuLiEndTime = Time.milliseconds + (int)(ef.Duration * 1000);
                                }
                                else
                                {
                                    string animName = ef.AssetName;
                                    if (!string.IsNullOrEmpty(ef.RunAssetName) && mLeader.IsMoving)
                                    {
                                        animName = ef.RunAssetName;
                                    } 
                                    animName = mLeader.GetPrefixAnimName(animName);
                                    mXuLiEndTime = Time.milliseconds + (int)((mLeader.Animation != null ? mLeader.Animation.GetClipLength(animName) : 0) * 1000);
                                }                                        
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the NextMagicID chain and returns true as soon as any link has bIsRotateSkill
        /// set.
        /// </summary>
        public bool IsRotateSkill(MagicInfoVO magicInfoVO)
        {
            while (magicInfoVO != null)
            {
                if (magicInfoVO.bIsRotateSkill)
                {
                    return true;
                }
                if (magicInfoVO.NextMagicID > 0)
                {
                    magicInfoVO = MagicInfoVO.GetMagicInfoVO(magicInfoVO.NextMagicID);
                }
                else magicInfoVO = null;
            }
            return false;
        }

        /// <summary>
        /// Collects every uianim effect along the NextMagicID chain into ActAnimPlayerList, each
        /// offset by the summed ActionPlaySeconds of the earlier links. Example: links lasting 400
        /// and 600 start the third link's animations at 1000.
        /// </summary>
        public void PlayActUIAnim()
        {
            ActAnimPlayerList.Clear();
            int startTime = 0;
            MagicInfoVO magicInfo = MagicInfoVO.GetMagicInfoVO(mCurrentPlaySkillId);
            while (magicInfo != null)
            {
                List<BaseEffectDataVO> effect = EffectVOLogic.GetEffectGroup(magicInfo.GetEffectGroupID);
                if (effect != null)
                    for (int i = 0; i < effect.Count; i++)
                    {
                        if (effect[i].EffectType == "uianim")
                        {
                            ActUIAnimPlayer anim = new ActUIAnimPlayer();
                            anim.Reset(null, effect[i]);
                            anim.Init(effect[i] as UIAnimEffectVO, startTime, mLeader, mMonsterSprite);
                            ActAnimPlayerList.Add(anim);
                        }
                    }            
                if (magicInfo.NextMagicID > 0)
                {
                    startTime += magicInfo.ActionPlaySeconds;
                    magicInfo = MagicInfoVO.GetMagicInfoVO(magicInfo.NextMagicID);
                }
                else
                    magicInfo = null;
            }
        }
        /// <summary>
        /// Per-frame driver. In order it runs the batch replay, the XuLi follow-up, the UI
        /// animation players, the reset deadline, the dash, the spin, the camera shake, and then
        /// each sprite's frame render.
        /// </summary>
        protected override void OnUpdate()
        {
            base.OnUpdate();
            UpdateEffectDisplay();

            UpdateEffect();
            // When the XuLi hold ends, the follow-up skill becomes the played skill and plays at
            // once.
            if(mXuLiEndTime > 0 && Time.milliseconds > mXuLiEndTime)
            {
                mXuLiEndTime = 0;
                mCurrentPlaySkillId = mXuLiSkillID;
                PlaySkill();
            }
            //ActAnimPlayer播放更新
            if (ActAnimPlayerList.Count > 0)
            {
                // Scans from the newest player down. The first one reporting play this frame is
                // kept as last and the scan stops, and finished players met before it are
                // released. Every other player still playing is then released, so at most one
                // keeps playing.
                ActUIAnimPlayer last = null;
                for (int i = ActAnimPlayerList.Count - 1; i >= 0; i--)
                {
                    if (ActAnimPlayerList[i].OnUpdatePlay())
                    {
                        last = ActAnimPlayerList[i];
                        break;
                    }
                    else
                    {
                        if (ActAnimPlayerList[i].IsFinish)
                        {
                            ActAnimPlayerList[i].Release();
                            ActAnimPlayerList.RemoveAt(i);
                        }
                    }
                }
                if (last != null)
                {
                    for (int i = ActAnimPlayerList.Count - 1; i >= 0; i--)
                    {
                        if (ActAnimPlayerList[i] == last)
                            continue;
                        if (ActAnimPlayerList[i].IsPlay)
                        {
                            ActAnimPlayerList[i].Release();
                            ActAnimPlayerList.RemoveAt(i);
                        }
                    }
                }
            }
            // At the deadline both sprites are reset. ResetSpritePosition also sets
            // mResetSpriteStateTime back to 0, so this fires once.
            if (mResetSpriteStateTime > 0 && Time.milliseconds > mResetSpriteStateTime)
            {
                ResetSpritePosition();
            }

            if (mStartMoveTime > 0)
            {
                // Example: distance 500, AttackDistance 100 and speed 1000 give mMoveTime 500 ms
                // and mMoveEndLerp 0.8, so the cast starts about 400 ms after the dash begins.
                float lerpValue = (Time.milliseconds - mStartMoveTime) / mMoveTime;
                if (lerpValue <= mMoveEndLerp)
                    mLeader.RootTrans.localPosition = Vector3.Lerp(mMoveStartPos, mMoveEndPos, lerpValue);
                else
                {
                    mStartMoveTime = 0;
                    PlayActUIAnim();
                    mLeader.Action = GActions.Magic;
                    PlayShakeCamera();
                }
            }


            //旋转本体播放角度
            if (mRotateStartTime > 0 || Time.milliseconds < mRotateEndTime)
            {
                // Spins the leader about the Z axis at mRotatePalstance degrees per second while a
                // start time is set or the end time is still ahead. An angle above 360 is folded
                // back once.
                float a = (Time.milliseconds - mRotateStartTime) * 0.001f * mRotatePalstance;
                Vector3 euler = new Vector3(0, 0, a > 360 ? a - 360 : a);
                mLeader.Rotation = Quaternion.Euler(euler);
            }


            // Shake entries are taken one at a time. Start and end times include the entry's chain
            // delay and are divided by the leader's AttackSpeed, the interval is scaled the same
            // way, and the amplitude is halved. Example: start 10000, delay 0, StartTime 0.2,
            // Duration 0.3, AttackSpeed 1 plays from 10200 to 10500.
            if (camShakeEffectVOList.Count > 0 && camShakeEffectVO == null)
            {
                camShakeEffectVO = camShakeEffectVOList[0];
                camShakeEffectVOList.RemoveAt(0);
                mShakeStartPlayTime = mShakeStartTime + camShakeEffectVO.delayTime + (int)(camShakeEffectVO.StartTime * 1000);
                mShakeStartPlayTime = (int)(mShakeStartPlayTime / (double)mLeader.AttackSpeed);
                mShakeEndTime = mShakeStartTime + camShakeEffectVO.delayTime + (int)((camShakeEffectVO.StartTime + camShakeEffectVO.Duration) * 1000);
                mShakeEndTime = (int)(mShakeEndTime / (double)mLeader.AttackSpeed);
                mShakeInterval = camShakeEffectVO.ShakeInterval / (float)mLeader.AttackSpeed;
                mShakeVal = camShakeEffectVO.ShakeVal / 2;
                mShakeNextTime = 0f;
            }

            // On the ZhuanJing tab the camera is pinned to the anchor every frame. Otherwise it
            // follows the leader at CameraOppositePos, moved by a random camera-space offset that
            // is redrawn every mShakeInterval during the shake window.
            if(isZhuanJing)
            {
                m3DModelCamera.SetPositionAndRotation(CameraTransfer.position, CameraTransfer.rotation);
            }
            else if (m3DModelCamera != null && mShakeStartPlayTime > 0 && Time.milliseconds - mShakeStartPlayTime > 0 && Time.milliseconds < mShakeEndTime)
            {
                if (Time.milliseconds - mShakeStartPlayTime >= mShakeNextTime)
                {
                    mShakeNextTime += mShakeInterval;
                    mShakeCurrent = new Vector2((ZalbeRia.Random.value) * 2 - 1, (ZalbeRia.Random.value) * 2 - 1) * mShakeVal;
                }
                m3DModelCamera.localPosition = CameraOppositePos + mLeader.RootTrans.localPosition;
                mCachedPOV.position = m3DModelCamera.position;
                mCachedPOV.rotation = mCameraRotation;
                mCachedPOV.position += mCachedPOV.rotation * (Vector3.right * mShakeCurrent.x + Vector3.up * mShakeCurrent.y);
                m3DModelCamera.SetPositionAndRotation(mCachedPOV.position, mCachedPOV.rotation);
            }
            else if (mShakeEndTime > 0 && Time.milliseconds >= mShakeEndTime)
            {
                camShakeEffectVO = null;
                mShakeEndTime = 0;
                m3DModelCamera.localPosition = CameraOppositePos + mLeader.RootTrans.localPosition;
                m3DModelCamera.SetPositionAndRotation(m3DModelCamera.position, mCameraRotation);
            }
            else
                m3DModelCamera.localPosition = CameraOppositePos + mLeader.RootTrans.localPosition;

            if (mLeader != null) mLeader.OnFrameRender();
            if (mMonsterSprite != null) mMonsterSprite.OnFrameRender();
        }

        /// <summary>
        /// Plays the tracking bullet effect from leader to monster after 0.01 s, but only if the
        /// reset deadline is still pending by then. It returns without changing the action when
        /// there is no TraceBulletEffect or no leader root.
        /// </summary>
        public void PlayTrackSkill()
        {
            MagicInfoVO magicInfo = MagicInfoVO.GetMagicInfoVO(mCurrentPlaySkillId);
            if (magicInfo == null || magicInfo.TraceBulletEffect <= 0) return;

            if (mLeader.RootTrans == null)
                return;
            UIHelper.DelayInvoke(0.01f, (s, e) =>
            {
                if (mResetSpriteStateTime > 0)
                    ActEffectManager.Instance.PlayAct(magicInfo.TraceBulletEffect, mCurrentPlaySkillId, mLeader, mMonsterSprite, mLeader.RootTrans.position, mMonsterSprite.RootTrans.position, mLeader.Rotation);
            });
            mLeader.Action = GActions.Magic;
        }
        //突刺
        public void PlayAssaultSkill(MagicInfoVO vo)
        {
            // Prepares the dash that OnUpdate plays: start time, the end fraction that stops it
            // AttackDistance short of the monster, start and target positions, and the
            // full-distance travel time. The Run animation then loops.
            float dis = Vector3.Distance(mMonsterSprite.RootTrans.localPosition, mLeader.RootTrans.localPosition);
            float playDis = dis - vo.AttackDistance;
            mStartMoveTime = Time.milliseconds;
            mMoveEndLerp = playDis / (float)dis;
            mMoveStartPos = mLeader.RootTrans.localPosition;
            mMoveEndPos = mMonsterSprite.RootTrans.localPosition;
            mMoveTime = (dis / vo.AssaultSpeed) * 1000;
            if (mLeader.Animation) mLeader.Animation.Play("Run", WrapMode.Loop);
        }

        //旋转
        public void PlayRotateSkill()
        {
            // Takes the spin rate from the first link and opens a window lasting the summed
            // ActionPlaySeconds of the whole chain, minus 100.
            MagicInfoVO magicInfo = MagicInfoVO.GetMagicInfoVO(mCurrentPlaySkillId);
            mRotatePalstance = magicInfo.RotatePalstance;
            int time = 0;
            while (magicInfo != null)
            {
                time += magicInfo.ActionPlaySeconds;
                if (magicInfo.NextMagicID > 0)
                {
                    magicInfo = MagicInfoVO.GetMagicInfoVO(magicInfo.NextMagicID);
                }
                else magicInfo = null;
            }
            mRotateStartTime = Time.milliseconds;
            mRotateEndTime = Time.milliseconds + time - 100;
        }

        /// <summary>
        /// Rebuilds the shake queue from camshake and uicamshake effects along the skill chain.
        /// Each entry's delayTime is set to its link's start offset, and the current time is
        /// recorded as mShakeStartTime.
        /// </summary>
        public void PlayShakeCamera(MagicInfoVO magicData = null)
        {
            if (magicData == null)
            {
                magicData = MagicInfoVO.GetMagicInfoVO(mCurrentPlaySkillId);
            }
            camShakeEffectVOList.Clear();
            int startTime = 0;
            while (magicData != null)
            {
                List<BaseEffectDataVO> effect = EffectVOLogic.GetEffectGroup(magicData.GetEffectGroupID);
                if (effect != null)
                    for (int i = 0; i < effect.Count; i++)
                    {
                        if (effect[i].EffectType == "camshake" || effect[i].EffectType == "uicamshake")
                        {
                            CamShakeEffectVO a = effect[i] as CamShakeEffectVO;
                            a.delayTime = startTime;
                            camShakeEffectVOList.Add(a);
                        }
                    }            
                if (magicData.NextMagicID > 0)
                {
                    startTime += magicData.ActionPlaySeconds;
                    magicData = MagicInfoVO.GetMagicInfoVO(magicData.NextMagicID);
                }
                else
                    magicData = null;
            }
            mShakeStartTime = Time.milliseconds;
        }

        /// <summary>
        /// Returns true when any action's PreMagicScript contains CALLENTITY. A null list gives
        /// false.
        /// </summary>
        public bool IsEntitySkill(List<SkillActionsVO> list)
        {
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].PreMagicScript.Contains("CALLENTITY"))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Puts both sprites back at their stand positions. It clears pending shakes, animations
        /// and timers, and syncs mCurrentPlaySkillId with the selection unless the base-skill cycle
        /// is running. Then it applies the uiposition effect of the first chain link that has an
        /// effect group.
        /// </summary>
        public void ResetSpritePosition()
        {
            camShakeEffectVOList.Clear();
            ActAnimPlayerList.Clear();
            mResetSpriteStateTime = 0;
            mStartMoveTime = 0;
            mRotateStartTime = 0;
            mShakeStartPlayTime = 0;
            mShakeStartTime = 0;
            RoleSkillIDsVO vo = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation);
            if (vo != null)
            {
                // The empty branch keeps the cycle position, so the next SkillAttack continues the
                // BaseSkill sequence.
                if (vo.BaseSkill == mCurrentSkillId && mCurrentPlaySkillId >= vo.BaseSkill && mCurrentPlaySkillId <= (vo.BaseSkill + 2))
                {

                }
                else
                {
                    mCurrentPlaySkillId = mCurrentSkillId;
                }
            }
            ActEffectManager.Instance.StopUIEffect();
            SceneComponent pTransUIMonsterObj = m3DModelMap.GetComponentByName<SceneComponent>("UIMonster");
            SceneComponent pTransUILeaderObj = m3DModelMap.GetComponentByName<SceneComponent>("UILeader");
            MagicInfoVO mv = MagicInfoVO.GetMagicInfoVO(mCurrentPlaySkillId);
            if (mv != null && pTransUIMonsterObj != null && pTransUILeaderObj != null)
            {
                // The loop follows NextMagicID only through links without an effect group. The
                // first link that has one ends the loop, either after applying its uiposition or
                // after logging an error with the skill ID.
                while (true)
                {
                    if (mv.GetEffectGroupID > 0)
                    {
                        var effect = EffectVOLogic.GetEffectGroup(mv.GetEffectGroupID);
                        if (effect != null)
                        {
                            bool isFindPos = false;
                            for (int i = 0; i < effect.Count; i++)
                            {
                                if (effect[i].EffectType == "uiposition")
                                {
                                    UISpritePositionVO a = effect[i] as UISpritePositionVO;
                                    if (a != null)
                                    {
                                        pTransUIMonsterObj.localPosition = a.MonsterPos;
                                        pTransUILeaderObj.localPosition = Vector3.zero;
                                        // The leader anchor sits at zero, and the camera offset
                                        // shrinks by LeaderPos, so the camera keeps the same
                                        // relative framing for each skill layout.
                                        CameraOppositePos = FirstCameraOppositePos - a.LeaderPos;
                                    }
                                    isFindPos = true;
                                    break;
                                }
                            }
                            if (isFindPos)
                            {
                                break;
                            }
                        }
                        Debug.LogError("effectx.xml缺少uipos:" + mv.SkillID);
                        break;
                    }
                    else if (mv.NextMagicID > 0)
                    {
                        mv = MagicInfoVO.GetMagicInfoVO(mv.NextMagicID);
                        if(mv == null)
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                // Positions and facings are applied from the anchors even when no uiposition was
                // found. The monster's Coordinate uses negated X.
                mMonsterSprite.RootTrans.position = pTransUIMonsterObj.position;
                mMonsterSprite.Coordinate = new Point(-(int)pTransUIMonsterObj.position.x, (int)pTransUIMonsterObj.position.y);
                Vector3 enemyToPlayer = pTransUILeaderObj.position - pTransUIMonsterObj.position;
                mMonsterSprite.Rotation = Quaternion.LookRotation(enemyToPlayer, Vector3.up);
                if (mMonsterSprite.GetAnimation() != null) mMonsterSprite.Play("Stand", WrapMode.Loop);
                if (mMonsterSprite.MonsterAction != null) mMonsterSprite.MonsterAction.ForceSetSpriteState(ActionState.Idle);
                mLeader.RootTrans.position = pTransUILeaderObj.position;
                mLeader.Coordinate = new Point(-(int)pTransUILeaderObj.position.x, (int)pTransUILeaderObj.position.y);
                enemyToPlayer = pTransUIMonsterObj.position - pTransUILeaderObj.position;
                mLeader.Rotation = Quaternion.LookRotation(enemyToPlayer, Vector3.up);
                if (mLeader.Animation)
                {
                    string anim = "Stand";
                    //修改全身武器动作之后，武器的动作在最后，这样方便修改动作，但是切换职业的走路会播放武器动作
                    //其实这样的话，在切换职业做动作播放，应该只会播放一次
                    //而且由于切换动作是改为LateUpdate来处理，容易导致只更新mesh的骨骼，而武器骨骼不更新的情况
                    //重新播放一次待机动作，不给切换职业走路动作没有机会播放
                    anim = mLeader.GetPrefixAnimName(anim);
                    mLeader.Animation.Play(anim, WrapMode.Loop);
                }
                if (mLeader.RoleAction != null) mLeader.RoleAction.SetAction(GActions.GroundSubState);
            }
        }
        /// <summary>
        /// Removes the leader's entry from OtherRoles, destroys both sprites, and destroys the
        /// scene component that LoadModel created.
        /// </summary>
        public void ClearSceneData()
        {
            if (Global.Data.OtherRoles.ContainsKey(mLeader.RoleID))
                Global.Data.OtherRoles.Remove(mLeader.RoleID);
            mMonsterSprite.Destroy();
            mLeader.Destroy();
            if (mSceneComponent != null)
            {
                mSceneComponent.Destroy();
                mSceneComponent = null;
            }
        }

        /// <summary>
        /// Resolves a guide target name. It tries the main window, then Prefab_SkillDisplay (where
        /// a nested prefab resolves to its TMButton_Skill), then a prefab of that name in the base
        /// wheel via its TMButton_Skill, then the passive display and its Skill_Icon, and finally
        /// the base class.
        /// </summary>
        public override Widget GetGuideWidget(string GuideWidgetName)
        {
            if (string.IsNullOrEmpty(GuideWidgetName) || mMainWindow == null)
            {
                return null;
            }
            Widget result = mMainWindow.GetWidgetByName(GuideWidgetName);
            if (result != null)
            {
                return result;
            }

            if (Prefab_SkillDisplay != null)
            {
                result = Prefab_SkillDisplay.GetWidgetByName(GuideWidgetName);
                if (result != null)
                {
                    PrefabWidget prefab = result as PrefabWidget;
                    if (prefab == null)
                    {
                        return result;
                    }
                    else
                    {
                        TMButton tmBtn = prefab.GetWidgetByName("TMButton_Skill") as TMButton;
                        if (tmBtn != null)
                        {
                            return tmBtn;
                        }
                    }
                }
            }
            if (basePrefab != null)
            {
                PrefabWidget temp = basePrefab.GetWidgetByName(GuideWidgetName) as PrefabWidget;
                if (temp != null)
                {                    
                    TMButton tmBtn = temp.GetWidgetByName("TMButton_Skill") as TMButton;
                    if (tmBtn != null)
                    {
                        return tmBtn;
                    }
                }
            }

            if (Prefab_BeiDongDisplay != null)
            {
                result = Prefab_BeiDongDisplay.GetWidgetByName(GuideWidgetName);
                if (result != null)
                {
                    return result;
                }
                var icon = Prefab_BeiDongDisplay.GetWidgetByName("Skill_Icon") as PrefabWidget;
                if(icon != null)
                {
                    result = icon.GetWidgetByName(GuideWidgetName);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }            
            return base.GetGuideWidget(GuideWidgetName);
        }

        #endregion

        #region 总属性面板
        List<TMImage> TMImage_FlagList = new List<TMImage>();
        /// <summary>
        /// The skill the preview actually plays. It can differ from mCurrentSkillId through the
        /// base-skill cycle, evolution or CHANGE_OUTFIT redirects, and XuLi follow-ups.
        /// </summary>
        public int mCurrentPlaySkillId = 0;
        public SceneComponent mSceneComponent = null;
        public Quaternion mCameraRotation = Quaternion.identity;
        public MonsterSprite mMonsterSprite = null;
        public OtherRoleSprite mLeader = null;
        /// <summary>
        /// Time.milliseconds deadline for OnUpdate to reset the sprites, with 0 meaning none.
        /// SkillAttack treats a nonzero value as a cast still in progress.
        /// </summary>
        public int mResetSpriteStateTime = 0;
        /// <summary>
        /// Camera offset from the leader. ResetSpritePosition derives it from
        /// FirstCameraOppositePos for each skill.
        /// </summary>
        public Vector3 CameraOppositePos = Vector3.zero;
        public Vector3 FirstCameraOppositePos = Vector3.zero;
        public Vector3 CameraPosition = Vector3.zero;
        public int mStartMoveTime = 0;
        public int mRotateStartTime = 0;
        public int mRotateEndTime = 0;
        public int mRotatePalstance = 0;

        /// <summary>
        /// End of the current XuLi hold and the skill to play after it. 0 means no hold is pending.
        /// </summary>
        public int mXuLiEndTime = 0;
        public int mXuLiSkillID = 0;
        /// <summary>
        /// Shake entries waiting to play, filled by PlayShakeCamera and emptied one at a time in
        /// OnUpdate.
        /// </summary>
        List<CamShakeEffectVO> camShakeEffectVOList = new List<CamShakeEffectVO>();
        public int mShakeStartTime = 0;
        public int mShakeStartPlayTime = 0;
        public int mShakeEndTime = 0;
        public float mShakeNextTime = 0;
        public float mShakeInterval = 0;
        public int mShakeVal = 0;
        public Vector2 mShakeCurrent = Vector2.zero;
        public CameraParams mCachedPOV = new CameraParams();
        /// <summary>
        /// Active UI animation players. PlayActUIAnim fills the list, and OnUpdate keeps at most
        /// one playing.
        /// </summary>
        private List<ActUIAnimPlayer> ActAnimPlayerList = new List<ActUIAnimPlayer>();

        //升级
        PELLAREX.CanvasPanel mPanel_ShengJiLeft, mPanel_ZhuanJingLeft, mPanel_ShengJiRight, mPanel_ZhuanJingRight;
        QianNengTabTiem mTab_ShengJi;
        QianNengTabTiem mTab_ZhuanJing;

        //升级
        PELLAREX.VerticalBox mBox_ShengJi,mBox_ZhuangJing;

        /// <summary>
        /// Row widgets reused between refreshes. RefrashQianNengUI and RefrashZhuangJingUI add rows
        /// as needed and trim surplus rows from the end.
        /// </summary>
        List<ZhuanJingLieBiaoItem> PropertyListShengJi = new List<ZhuanJingLieBiaoItem>();
        List<ZhuanJingLieBiaoItem> PropertyListZhuanJing = new List<ZhuanJingLieBiaoItem>();
        PELLAREX.PrefabWidget mEffect_ShengJi;
        PELLAREX.TMImage currIcon;
        PELLAREX.TMTextBlock mText_CurrLevel;
        PELLAREX.TMImage mImage_JianTou;
        PELLAREX.TMTextBlock mText_NextLevel;

        PELLAREX.CanvasPanel mPanel_ShengJiBtn;
        PELLAREX.TMButton mBtn_LevelUp;
        PELLAREX.TMButton mBtn_OneKey;
        PELLAREX.TMImage mImage_ManJi;
        PELLAREX.TMRichTextBlock mRichText_XiaoHao;
        PELLAREX.TMRichTextBlock mText_TiShi;

        PELLAREX.TMButton mBtn_Save;
        PELLAREX.TMButton mBtn_ReSet;

        /// <summary>
        /// Three tip items built in InitQianNengComponent with IDs 1–3. Saved mastery keys are
        /// routed to index key / 10 − 1.
        /// </summary>
        private List<ZhuanJingTipsItem> ZhuangJingTipsList = new List<ZhuanJingTipsItem>();
        /// <summary>
        /// Time.milliseconds of the last level-up click, used to drop clicks within 200 ms.
        /// </summary>
        int lastClick = 0;

        /// <summary>
        /// Binds the QianNeng page: two sub-tabs, the level and ZhuanJing property lists, level and
        /// cost widgets, save and reset buttons and three tip items. It fills both lists, wires the
        /// buttons, registers the potential events and red dots, and selects sub-tab 0.
        /// </summary>
        public void InitQianNengComponent()
        {

            mPanel_ShengJiLeft = mMainWindow.GetWidgetByName("CanvasPanel_97") as PELLAREX.CanvasPanel;
            mPanel_ZhuanJingLeft = mMainWindow.GetWidgetByName("CanvasPanel_1") as PELLAREX.CanvasPanel;
            
            

            mPanel_ShengJiRight = mMainWindow.GetWidgetByName("QianNeng_Panel") as PELLAREX.CanvasPanel;
            mPanel_ZhuanJingRight = mMainWindow.GetWidgetByName("ZuanJing_Panel") as PELLAREX.CanvasPanel;

            mEffect_ShengJi = mMainWindow.GetWidgetByName("CommomShengJi_Effect") as PELLAREX.PrefabWidget;
            mEffect_ShengJi.SetVisibility(true, false);

            mTab_ShengJi = new QianNengTabTiem(mMainWindow.GetWidgetByName("QianNeng_AnNiu") as PELLAREX.PrefabWidget, 0);
            mTab_ZhuanJing = new QianNengTabTiem(mMainWindow.GetWidgetByName("QianNeng_AnNiu_1") as PELLAREX.PrefabWidget, 1);
            mTab_ShengJi.OnClick = OnClick;
            mTab_ZhuanJing.OnClick = OnClick;

            mBox_ShengJi = mMainWindow.GetWidgetByName("VerticalBox_275") as PELLAREX.VerticalBox;
            mBox_ShengJi.ClearChildren();
            mBox_ZhuangJing = mMainWindow.GetWidgetByName("VerticalBox") as PELLAREX.VerticalBox;
            mBox_ZhuangJing.ClearChildren();

            mText_CurrLevel = mMainWindow.GetWidgetByName("DangQianDengJi") as PELLAREX.TMTextBlock;
            mImage_JianTou = mMainWindow.GetWidgetByName("TMImage_266") as PELLAREX.TMImage;
            mText_NextLevel = mMainWindow.GetWidgetByName("ShengJiHouDengJi") as PELLAREX.TMTextBlock;
            mPanel_ShengJiBtn = mMainWindow.GetWidgetByName("ShengJi_Btn_Panel") as PELLAREX.CanvasPanel;
            mBtn_LevelUp = mMainWindow.GetWidgetByName("ZhuiJiaButton") as PELLAREX.TMButton;
            mBtn_OneKey = mMainWindow.GetWidgetByName("OneKey_Btn") as PELLAREX.TMButton;
            mImage_ManJi = mMainWindow.GetWidgetByName("YiManJi_Image") as PELLAREX.TMImage;
            mRichText_XiaoHao = mMainWindow.GetWidgetByName("GoldTextBlock") as PELLAREX.TMRichTextBlock;
            mText_TiShi = mMainWindow.GetWidgetByName("TiShi_Txt") as PELLAREX.TMRichTextBlock;
            
            mBtn_Save = mMainWindow.GetWidgetByName("BaoCun_Btn_") as PELLAREX.TMButton;
            mBtn_ReSet = mMainWindow.GetWidgetByName("ChongZhi_Btn") as PELLAREX.TMButton;


            for (int i = 0; i < 3; i++)
            {
                ZhuanJingTipsItem vo = new ZhuanJingTipsItem((mMainWindow.GetWidgetByName("ZhuanJing_Tips_" + i) as PELLAREX.PrefabWidget), i + 1);
                ZhuangJingTipsList.Add(vo);
            }
            // ZhuanJing_Item_4 is reused as a plain icon. Its count, lock and selection parts are
            // hidden, and its TuBiao image is kept as currIcon for the group picture.
            PrefabWidget tage = (mMainWindow.GetWidgetByName("ZhuanJing_Item_4") as PELLAREX.PrefabWidget);
            (tage.GetWidgetByName("ShuLiang") as PELLAREX.CanvasPanel).SetVisibility(false, false);
            (tage.GetWidgetByName("Suo") as PELLAREX.CanvasPanel).SetVisibility(false, false);
            (tage.GetWidgetByName("Select_Image") as PELLAREX.TMImage).SetVisibility(false, false);
            currIcon = tage.GetWidgetByName("TuBiao") as PELLAREX.TMImage;
            RefrashQianNengUI();
            RefrashZhuangJingUI();

            // Clicks within 200 ms of the last one are ignored. The next level must exist in
            // QianNengLevelVO, and current QianNeng must cover its UseQianNeng. Then
            // ShowTodayCheckStateMessageBox with type QianNengLevelUp asks before sending a
            // one-level request.
            mBtn_LevelUp.OnClick = () =>
            {
                if (Time.milliseconds - lastClick < 200)
                    return;
                lastClick = Time.milliseconds;
                QianNengLevelVO vo = ConfigVO<QianNengLevelVO>.Instance.GetData(Global.Data.roleData.PotentialLevel + 1);
                if (vo == null)
                {
                    Super.HintMainText("QianNengLevel_5");
                    return;
                }
                if (Global.GetMoneyByType(MoneyTypes.QianNeng) < vo.UseQianNeng)
                {
                    Super.HintMainText("QianNengLevel_6");
                    return;
                }
                MessageBoxView.ShowTodayCheckStateMessageBox(ToayNoHintType.QianNengLevelUp, string.Format(Global.GetLang("QianNengLevel_7"), vo.UseQianNeng, 1), Global.GetLang("STR_101243"), null, Global.GetLang("STR_101244"), () => {

                    mModule.SendPotentialLvUp(1);

                });
            };
            // Counts how many levels in a row can be bought. Each next level must exist, have its
            // SkillLevel met by MaxSkillLevel, and fit the remaining QianNeng. Example: 100 owned
            // with costs 30, 40 and 50: two levels fit (70 spent, 30 left), so the tips window
            // gets currLevel + 2 and 30.
            mBtn_OneKey.OnClick = () =>
            {
                long haveMoney = Global.GetMoneyByType(MoneyTypes.QianNeng);
                long useMoney = 0;
                int skillLvMax = Global.Data.roleData.MaxSkillLevel;
                int currLevel = Global.Data.roleData.PotentialLevel;
                QianNengLevelVO temp;
                int count = 1;
                for (count = 1; ; count++)
                {
                    temp = ConfigVO<QianNengLevelVO>.Instance.GetData(currLevel+count);
                    if(temp != null && skillLvMax >= temp.SkillLevel && haveMoney >= temp.UseQianNeng)
                    {
                        useMoney += temp.UseQianNeng;
                        haveMoney -= temp.UseQianNeng;
                    }
                    else
                    {
                        break;
                    }
                }
                count = count - 1;
                if(count == 0)
                {
                    Super.HintMainText("QianNengLevel_6");
                    return;
                }
                
                UIViewManager.Instance.OpenWindow(UIViewID.QianNengShengJiTips, true, currLevel+ count, haveMoney);
            };

            // Sends all three tip items' skill lists in one request, but only when at least one
            // item has unsaved points. Otherwise a hint is shown.
            mBtn_Save.OnClick = () =>
            {
                bool haveSave = false;
                for (int i = 0; i < 3; i++)
                {
                    if (ZhuangJingTipsList[i].IsHaveNoSavePoint())
                    {
                        haveSave = true;
                        break;
                    }
                }

                if (haveSave)
                {
                    List<int> typelist = new List<int>();
                    for (int i = 0; i < 3; i++)
                    {
                        typelist.AddRange(ZhuangJingTipsList[i].GetSkillList());
                    }
                    mModule.SendPotential_Mastery(typelist);
                }
                else
                {
                    Super.HintMainText("QianNengLevel_10");
                }
            };
            // After confirmation, an empty list is sent through the same mastery request.
            mBtn_ReSet.OnClick = () =>
            {
                bool isCanReset = false;
                for (int i = 0; i < 3; i++)
                {
                    if (ZhuangJingTipsList[i].IsCanReSet())
                    {
                        isCanReset = true;
                        break;
                    }
                }
                if (isCanReset)
                {
                    MessageBoxView.ShowMessageBox(Global.GetLang("QianNengLevel_12"), Global.GetLang("STR_101243"), messageBoxView =>
                    {
                        //关闭消息框
                        messageBoxView.CloseWindow();
                    }, Global.GetLang("STR_101244"), messageBoxView =>
                    {
                        //重置
                        List<int> typelist = new List<int>();
                        mModule.SendPotential_Mastery(typelist);

                        //关闭消息框
                        messageBoxView.CloseWindow();
                    });
                }
                else
                {
                    Super.HintMainText("QianNengLevel_11");
                }

            };

            RegisterUIEvent(EventType.POTENTIAL_LEVELUP, OnPOTENTIAL_LEVELUP);
            RegisterUIEvent(EventType.POTENTIAL_MASTERY, OnPOTENTIAL_MASTERY);
            RegisterUIEvent(EventType.MAX_SKILLLEVEL_NOTIFY, OnMAX_SKILLLEVEL_NOTIFY);
            RegisterUIEvent(EventType.SequencePlayRoleAnim, OnSequencePlayRoleAnim);

            RegRedDotEvent(RedDotId.QianNengShegnJi, (s, e) => {
                mTab_ShengJi.SetRedDot(e.IsActive);
            }, true);

            RegRedDotEvent(RedDotId.ZhuanJingFenPei, (s, e) => {
                mTab_ZhuanJing.SetRedDot(e.IsActive);
            }, true);
            // Selects sub-tab 0 without forcing. The unsaved check runs against the tip items that
            // were just built.
            OnClick(0, false);
        }

        /// <summary>
        /// Refreshes the QianNeng level panel for four cases: no next level, a next level gated by
        /// MaxSkillLevel, an unaffordable next level, or an affordable one. It then merges the
        /// current and next property IDs, sorts them, fills the rows and updates the group and its
        /// picture.
        /// </summary>
        public void RefrashQianNengUI()
        {
            QianNengLevelVO vo = ConfigVO<QianNengLevelVO>.Instance.GetData(Global.Data.roleData.PotentialLevel);

            QianNengLevelVO nextLevelVO = ConfigVO<QianNengLevelVO>.Instance.GetData(Global.Data.roleData.PotentialLevel + 1);

            // showNextLevel and nextLevelQianNeng are shared with UpdateXiaoHao, which recolours
            // the cost when QianNeng changes without a full refresh.
            showNextLevel = true;

            if(nextLevelVO != null)
                nextLevelQianNeng = nextLevelVO.UseQianNeng;
            if (nextLevelVO == null)
            {
                mPanel_ShengJiBtn.SetVisibility(false, false);
                mImage_ManJi.SetVisibility(true, false);
                mImage_JianTou.SetVisibility(false, false);
                mText_NextLevel.SetVisibility(false, false);
                mText_TiShi.SetVisibility(false, false);
                showNextLevel = false;
            }
            else if(Global.Data.roleData.MaxSkillLevel < nextLevelVO.SkillLevel)
            {
                mPanel_ShengJiBtn.SetVisibility(false, false);
                mImage_ManJi.SetVisibility(false, false);
                mImage_JianTou.SetVisibility(false, false);
                mText_NextLevel.SetVisibility(false, false);
                mText_TiShi.text = string.Format(Global.GetLang("QianNengLevel_9"), Global.ToString_Region(nextLevelVO.SkillLevel));
                showNextLevel = false;
            }
            else if(Global.GetMoneyByType(MoneyTypes.QianNeng) < nextLevelQianNeng)
            {
                mPanel_ShengJiBtn.SetVisibility(true, false);
                mImage_ManJi.SetVisibility(false, false);
                mImage_JianTou.SetVisibility(true, false);
                mText_NextLevel.SetVisibility(true, false);
                mText_NextLevel.text = "" + nextLevelVO.ID;

                mRichText_XiaoHao.text = string.Format("<red>{0}</>", Global.GetGoldText(nextLevelQianNeng));
                currXiaoHaoColorIsRed = true;

                string st = QianNengLevelVO.GetNextShuXing();
                if (string.IsNullOrEmpty(st))
                {
                    mText_TiShi.text = "";
                }
                else
                {
                    // The hint counts the levels left until NextLevelCanGetZhuanJingPoint and
                    // names the attribute from GetNextShuXing.
                    mText_TiShi.text = string.Format(Global.GetLang("QianNengLevel_8"),
                        Global.ToString_Region((QianNengLevelVO.NextLevelCanGetZhuanJingPoint - Global.Data.roleData.PotentialLevel)),
                        st);
                }
            }
            else
            {
                mPanel_ShengJiBtn.SetVisibility(true, false);
                mImage_ManJi.SetVisibility(false, false);
                mImage_JianTou.SetVisibility(true, false);
                mText_NextLevel.SetVisibility(true, false);
                mText_NextLevel.text = "" + nextLevelVO.ID;

                mRichText_XiaoHao.text = Global.GetGoldText(nextLevelQianNeng);
                currXiaoHaoColorIsRed = false;
                
                string st = QianNengLevelVO.GetNextShuXing();
                if (string.IsNullOrEmpty(st))
                {
                    mText_TiShi.text = "";
                }
                else
                {
                    mText_TiShi.text = string.Format(Global.GetLang("QianNengLevel_8"), QianNengLevelVO.NextLevelCanGetZhuanJingPoint - Global.Data.roleData.PotentialLevel, st);
                }
            }

            if (vo == null)
                mText_CurrLevel.text = "0";
            else
                mText_CurrLevel.text = "" + vo.ID;

            // The property IDs of both levels are merged without duplicates and sorted ascending,
            // so the row order stays stable between levels.
            List<int> lis = new List<int>();

            if (vo != null)
                lis.AddRange(vo.PropertyIDList);
            if (showNextLevel)
            {
                for (int i = 0; i < nextLevelVO.PropertyIDList.Count; i++)
                {
                    if (!lis.Contains(nextLevelVO.PropertyIDList[i]))
                        lis.Add(nextLevelVO.PropertyIDList[i]);
                }
            }

            if (lis.Count > 1)
            {
                lis.Sort((int a, int b) =>
                {
                    return a - b;
                });
            }    
            for (int i = 0; i < lis.Count; i++)
            {
                ZhuanJingLieBiaoItem temp;
                if (i < PropertyListShengJi.Count)
                {
                    temp = PropertyListShengJi[i];
                }
                else
                {
                    temp = new ZhuanJingLieBiaoItem();
                    PropertyListShengJi.Add(temp);
                    mBox_ShengJi.AddChild(temp.widget);
                }

                double currV;
                if (vo == null || !vo.PropertyDic.TryGetValue(lis[i], out currV))
                {
                    currV = 0;
                }
                double nextV;
                if (!showNextLevel || nextLevelVO == null || !nextLevelVO.PropertyDic.TryGetValue(lis[i], out nextV))
                {
                    nextV = 0;
                 }
                // A next value of 0, or one equal to the current value, shows the current value
                // alone. Example: 120 → 150 shows both values, and 120 → 120 shows only 120.
                if (nextV == 0 || nextV == currV)
                    temp.SetShuXing(lis[i], currV);
                else
                    temp.SetShuXing(lis[i], currV, nextV);
            }

            // Surplus rows are trimmed from the end, so row i always matches child i of
            // mBox_ShengJi.
            for (int i = PropertyListShengJi.Count - 1; i >= lis.Count; i--)
            {
                PropertyListShengJi.RemoveAt(i);
                mBox_ShengJi.RemoveChildAt(i);
            }

            // A missing current level counts as group 1. SetCurrrentGroupID may queue transition
            // sequences before the picture is set.
            SetCurrrentGroupID(vo == null ? 1 : vo.GroundID);
            currIcon.SetSprite(GetQianNengTuPianByID(CurrentGroupID));
        }
        /// <summary>
        /// Tracks whether the level cost text currently carries the red tag, so UpdateXiaoHao
        /// rewrites the text only when affordability flips.
        /// </summary>
        bool currXiaoHaoColorIsRed = false;
        /// <summary>
        /// Does nothing at max level or when the next level is gated. Otherwise the cost text is
        /// rewritten only when the red state changes.
        /// </summary>
        public void UpdateXiaoHao()
        {
            if (!showNextLevel)
                return;
            if (Global.GetMoneyByType(MoneyTypes.QianNeng) < nextLevelQianNeng)
            {
                if (!currXiaoHaoColorIsRed)
                {
                    currXiaoHaoColorIsRed = true;
                    mRichText_XiaoHao.text = string.Format("<red>{0}</>", Global.GetGoldText(nextLevelQianNeng));
                }
            }
            else
            {
                if (currXiaoHaoColorIsRed)
                {
                    currXiaoHaoColorIsRed = false;
                    mRichText_XiaoHao.text = Global.GetGoldText(nextLevelQianNeng);
                }
            }
        }

        /// <summary>
        /// Sums each saved mastery entry's Value per ShuXingID, sorts by ID and fills the rows,
        /// then restores each tip item from GetMasteryByList. Example: attribute 5 entries worth 10
        /// and 15 plus attribute 2 worth 4 give rows 2:4 and 5:25.
        /// </summary>
        public void RefrashZhuangJingUI()
        {
            List<int> typelist = Global.Data.roleData.ProgrammaMasteryList;
            Dictionary<int, double> dic = new Dictionary<int, double>();
            for (int i = 0; typelist != null && i < typelist.Count; i++)
            {
                // Every ID in ProgrammaMasteryList needs a QianNengZhuanJingVO row, because ve is
                // used without a null check.
                QianNengZhuanJingVO ve = ConfigVO<QianNengZhuanJingVO>.Instance.GetData(typelist[i]);
                if (dic.ContainsKey(ve.ShuXingID))
                    dic[ve.ShuXingID] += ve.Value;
                else
                    dic[ve.ShuXingID] = ve.Value;
            }

            List<KeyValuePair<int, double>> lis = dic.ToList<KeyValuePair<int, double>>();

            if (lis.Count > 1)
            {
                lis.Sort((KeyValuePair<int, double> x1, KeyValuePair<int, double> x2) =>
                {
                    return x1.Key - x2.Key;
                });
            }
            for (int i = 0; i < lis.Count; i++)
            {
                ZhuanJingLieBiaoItem temp;
                if (i < PropertyListZhuanJing.Count)
                {
                    temp = PropertyListZhuanJing[i];
                }
                else
                {
                    temp = new ZhuanJingLieBiaoItem();
                    PropertyListZhuanJing.Add(temp);
                    mBox_ZhuangJing.AddChild(temp.widget);
                }

                temp.SetShuXing(lis[i].Key, lis[i].Value);
            }

            for (int i = PropertyListZhuanJing.Count - 1; i >= lis.Count; i--)
            {
                PropertyListZhuanJing.RemoveAt(i);
                mBox_ZhuangJing.RemoveChildAt(i);
            }

            foreach (var item in QianNengZhuanJingVO.GetMasteryByList())
            {
                // The tens digit of a key picks the tip item, and the value is packed below the
                // key. Key 23 with value 4 goes to item 1 as 23004, which keeps the two separable
                // while the value is below 1000.
                ZhuangJingTipsList[item.Key / 10 - 1].Init(item.Key * 1000 + item.Value);
            }            
        }

        /// <summary>
        /// After a level-up, the panel refreshes, the level effect plays, and each tip item
        /// refreshes its count.
        /// </summary>
        public void OnPOTENTIAL_LEVELUP(EventObject obj)
        {
            RefrashQianNengUI();
            mEffect_ShengJi.PlayUMGAnimationByName("ShengJiAnim");
            for (int i = 0; i < 3; i++)
            {
                ZhuangJingTipsList[i].RefrashMateryNum();
            }
        }
        /// <summary>
        /// Save animations play on the items still reporting unsaved points, before
        /// RefrashZhuangJingUI re-inits them from GetMasteryByList.
        /// </summary>
        public void OnPOTENTIAL_MASTERY(EventObject obj)
        {
            for (int i = 0; i < 3; i++)
            {
                if (ZhuangJingTipsList[i].IsHaveNoSavePoint())
                    ZhuangJingTipsList[i].PlaySaveAnim();
            }
            RefrashZhuangJingUI();
            for (int i = 0; i < 3; i++)
            {
                ZhuangJingTipsList[i].RefrashMateryNum();
            }
        }
        /// <summary>
        /// Unlocks the ZhuanJing tab once its system opens. While the tab is still locked and the
        /// system closed, nothing else happens. The level panel refreshes only when the gate on the
        /// next level has changed, and then every tip item refreshes its max level.
        /// </summary>
        public void OnMAX_SKILLLEVEL_NOTIFY(EventObject obj)
        {
            if(mTabItem_ZhuanJing.IsLocked)
            {
                if (SystemOpen.IsGongNengOpend(SystemOpenID.QianNengZhuanJing))
                {
                    mTabItem_ZhuanJing.SetLock(false);
                    RefrashQianNengUI();
                }
                else
                    return;
            }
            QianNengLevelVO nextLevelVO = ConfigVO<QianNengLevelVO>.Instance.GetData(Global.Data.roleData.PotentialLevel + 1);
            if (nextLevelVO != null && showNextLevel != (nextLevelVO.SkillLevel <= Global.Data.roleData.MaxSkillLevel))
                RefrashQianNengUI();

            for (int i = 0; i < 3; i++)
            {
                ZhuangJingTipsList[i].RefrashMaxLevel();
            }
        }
        /// <summary>
        /// True while a next QianNeng level is shown with its cost.
        /// </summary>
        bool showNextLevel = true;

        /// <summary>
        /// True while QianNeng sub-tab 0 is selected. Enter animations and group transition
        /// sequences play only then.
        /// </summary>
        bool isShowRoleManager = true;
        /// <summary>
        /// Makes PlayEnterAnim queue its opening sequence only on the first call per view instance.
        /// </summary>
        public bool isFristShowRole = true;
        #region 人物展示
        /// <summary>
        /// Switches the QianNeng sub-tabs. Tag 0 shows the level panel and, on the ZhuanJing tab,
        /// replays the enter sequence. Tag 1 shows both ZhuanJing panels and stops the sequence.
        /// Unsaved points block the switch unless isForce is true.
        /// </summary>
        public void OnClick(int tag,bool isForce = false)
        {
            if(!isForce && IsHaveNoSaveZhuanJing(OnClick,tag))
            {
                return;
            } 
            switch (tag)
            {
                case 0:
                    mPanel_ShengJiLeft.SetVisibility(false, false);
                    mPanel_ShengJiRight.SetVisibility(true, false);
                    mPanel_ZhuanJingLeft.SetVisibility(false, false);
                    mPanel_ZhuanJingRight.SetVisibility(false, false);
                    if (isZhuanJing)
                    {
                        PlayEnterAnim();
                    }
                    break;
                case 1:
                    mPanel_ShengJiLeft.SetVisibility(false, false);
                    mPanel_ShengJiRight.SetVisibility(false, false);
                    mPanel_ZhuanJingLeft.SetVisibility(true, false);
                    mPanel_ZhuanJingRight.SetVisibility(true, false);
                    StopSequence();
                    break;
            }

            isShowRoleManager = tag == 0;
            mTab_ShengJi.SetSelect(tag == 0);
            mTab_ZhuanJing.SetSelect(tag == 1);
        }
        /// <summary>
        /// Returns true and shows a confirm box when any tip item has unsaved points. Confirming
        /// reruns the blocked action with isForce true, then discards the edits by re-initialising
        /// each tip item from saved data. Callers must return on true, because the action runs
        /// later from the box.
        /// </summary>
        public bool IsHaveNoSaveZhuanJing(Action<int,bool> action, int para)
        {
            bool haveSave = false;
            for (int i = 0; i < 3; i++)
            {
                if (ZhuangJingTipsList[i].IsHaveNoSavePoint())
                {
                    haveSave = true;
                    break;
                }
            }
            if(haveSave)
            {
                MessageBoxView.ShowMessageBox(Global.GetLang("QianNengLevel_28"), Global.GetLang("STR_101243"), messageBoxView =>
                {
                    //关闭消息框
                    messageBoxView.CloseWindow();
                }, Global.GetLang("STR_101244"), messageBoxView =>
                {
                    messageBoxView.CloseWindow();
                    Global.SafeRunAction<int, bool>(action, para, true);

                    //洗掉所有修改
                    foreach (var item in QianNengZhuanJingVO.GetMasteryByList())
                    {
                        ZhuangJingTipsList[item.Key / 10 - 1].Init(item.Key * 1000 + item.Value);
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        ZhuangJingTipsList[i].RefrashMateryNum();
                    }
                }, true, -1);
            }
            return haveSave;
        }
        /// <summary>
        /// Close-button variant of the check above, where confirming closes the window instead.
        /// </summary>
        public bool IsHaveNoSaveZhuanJing()
        {
            bool haveSave = false;
            for (int i = 0; i < 3; i++)
            {
                if (ZhuangJingTipsList[i].IsHaveNoSavePoint())
                {
                    haveSave = true;
                    break;
                }
            }
            if (haveSave)
            {
                MessageBoxView.ShowMessageBox(Global.GetLang("QianNengLevel_28"), Global.GetLang("STR_101243"), messageBoxView =>
                {
                    //关闭消息框
                    messageBoxView.CloseWindow();
                }, Global.GetLang("STR_101244"), messageBoxView =>
                {
                    messageBoxView.CloseWindow();
                    CloseWindow();
                }, true, -1);
            }
            return haveSave;
        }
        public ShowRoleManager mRoleBodyManager;
        private LevelSequenceActor mSequencePlayActor;

        public List<ParticleContainer> qiuList = new List<ParticleContainer>();

        /// <summary>
        /// Recreates the role display model for the sequences. When its body is ready it is shown
        /// to the mirror camera, bound to any running sequence, and its animation is stopped. Four
        /// particle containers are kept in qiuList, created on first use, each playing DecorationVO
        /// 112 + i and bound as QianNeng_1 to QianNeng_4.
        /// </summary>
        public void LoadRole()
        {
            if (mRoleBodyManager != null)
            {
                mRoleBodyManager.Clear();
                mRoleBodyManager = null;
            }

            mRoleBodyManager = new ShowRoleManager(Global.Data.roleData, ()=> {
                mMirrorCamController.ShowOnlyComponent(mRoleBodyManager.BodyObject.cachedTransform);
                if (mSequencePlayActor != null)
                    mSequencePlayActor.SetGameObjectBinding(mRoleBodyManager.BodyObject, SequencePlayer.GetBindingName(Global.Data.roleData.Occupation, Global.Data.roleData.RoleSex));
                mRoleBodyManager.RoleAnim.Stop();
            }, false,true);

            for (int i = 0; i < 4; i++)
            {
                ParticleContainer particleContainer;
                if(i < qiuList.Count)
                {
                    particleContainer = qiuList[i];
                }
                else
                {
                    particleContainer = ParticleEffectManager.GetParticleContainer();
                    qiuList.Add(particleContainer);
                    particleContainer.tranform.position = Vector3.zero;
                }
                DecorationVO de = ConfigVO<DecorationVO>.Instance.GetData(112 + i);
                particleContainer.particle.Play(de.EffectData.AssetName, 0, 0, 1);
                if (mSequencePlayActor != null)
                    mSequencePlayActor.SetGameObjectBinding(particleContainer.go, "QianNeng_" + (i+1));
            }
        }

        public List<int> SequenceToPlay = new List<int>();
        /// <summary>
        /// Param[0] selects the config string QN_PlayerAnim&lt;p&gt;, which is split on '|' and
        /// indexed by occupation. p equal to 1 plays with ClampForever, and any other value loops.
        /// </summary>
        public void OnSequencePlayRoleAnim(EventObject obj)
        {
            DefaultEventObject e = obj as DefaultEventObject;
            if (e != null && e.Param != null && e.Param.Length > 0 )
            {
                if(mRoleBodyManager != null)
                {
                    int p = (int)e.Param[0];                   

                    string[] temp = UnifiedConfig.SpecialPara.GetStringData("QN_PlayerAnim" + p).Split('|');
                    string anim = temp[Global.Data.roleData.Occupation];
                    mRoleBodyManager.PlayRoleAnim(anim, p==1? WrapMode.ClampForever : WrapMode.Loop);
                }
            }
        }

        /// <summary>
        /// On the first call only, queues the opening sequence for CurrentGroupID % 4. It then sets
        /// the end sequence for that group and starts the chain.
        /// </summary>
        public void PlayEnterAnim()
        {
            SequenceToPlay.Clear();
            if (isFristShowRole)
            {
                switch (CurrentGroupID % 4)
                {
                    case 1:
                        SequenceToPlay.Add(93);
                        break;
                    case 2:
                        SequenceToPlay.Add(94);
                        break;
                    case 3:
                        SequenceToPlay.Add(95);
                        break;
                    case 0:
                        SequenceToPlay.Add(96);
                        break;
                }
                isFristShowRole = false;
            }

            SetEndSequenceId(CurrentGroupID);
            PlaySequene();
        }

        public int CurrentGroupID = 0;
        /// <summary>
        /// Outside the ZhuanJing role view this only stores the ID. Otherwise it queues one
        /// transition per step from the old group's position mod 4 up to the new one's, wrapping
        /// around, and sets the new end sequence. Example: 1 → 3 queues positions 1 and 2, and 2 →
        /// 6 queues four steps.
        /// </summary>
        public void SetCurrrentGroupID(int id)
        {
            if (CurrentGroupID == id)
                return;
            if(!isZhuanJing || !isShowRoleManager)
            {
                CurrentGroupID = id;
                return;
            }
            int displaySequence = id % 4;
            for (int i = 0; i == 0 || (CurrentGroupID + i) % 4 != displaySequence; i++)
            {
                switch ((CurrentGroupID + i) % 4)
                {
                    case 1:
                        SequenceToPlay.Add(85);
                        break;
                    case 2:
                        SequenceToPlay.Add(86);
                        break;
                    case 3:
                        SequenceToPlay.Add(87);
                        break;
                    case 0:
                        SequenceToPlay.Add(88);
                        break;
                }
            }
            
            CurrentGroupID = id;
            // Read before SetEndSequenceId overwrites EndSequenceID. If an end sequence was still
            // pending, the running chain reaches the new queue entries through its finish
            // callback, so playback is started here only in the other case.
            bool noSequeceToPlay = EndSequenceID == 0;
            SetEndSequenceId(displaySequence);
            if (noSequeceToPlay)
            {
                PlaySequene();
            }
            return;
        }

        public int EndSequenceID = 0;
        /// <summary>
        /// Maps a group position mod 4 to its end sequence. Passing a group ID or an already
        /// reduced value gives the same result.
        /// </summary>
        public void SetEndSequenceId( int groupID)
        {
            switch (groupID % 4)
            {
                case 1:
                    EndSequenceID = 89;
                    break;
                case 2:
                    EndSequenceID = 90;
                    break;
                case 3:
                    EndSequenceID = 91;
                    break;
                case 0:
                    EndSequenceID = 92;
                    break;
            }

        }
        /// <summary>
        /// Plays the next step of the chain: queued transitions first, then the end sequence once.
        /// When both are used up, it destroys the sequence actor. Each sequence's finish callback
        /// calls this method again.
        /// </summary>
        public void PlaySequene()
        {
            if (SequenceToPlay.Count > 0)
            {
                CurrentSequenceID = SequenceToPlay[0];
                SequenceToPlay.RemoveAt(0);
            }
            else if(EndSequenceID != 0)
            {
                CurrentSequenceID = EndSequenceID;
                EndSequenceID = 0;
            }
            else
            {
                if (mSequencePlayActor != null)
                {
                    mSequencePlayActor.Destroy();
                    mSequencePlayActor = null;
                }
                return;
            }
            SequencePlay(CurrentSequenceID, () => {
                PlaySequene();
            });
        }

        /// <summary>
        /// Stops the current actor and forgets both the queue and the end sequence, so a later
        /// PlaySequene finds nothing to play.
        /// </summary>
        public void StopSequence()
        {
            SequenceStop();

            CurrentSequenceID = 0;
            SequenceToPlay.Clear();
            EndSequenceID = 0;
        }

        /// <summary>
        /// Picks one of four picture paths from config by group position mod 4. A negative ID
        /// matches no case and gives an empty string.
        /// </summary>
        public string GetQianNengTuPianByID(int GroupID)
        {
            string img = string.Empty;
            switch (GroupID % 4)
            {
                case 1:
                    img = UnifiedConfig.SpecialPara.GetStringData("QiannengUp_7");
                    break;
                case 2:
                    img = UnifiedConfig.SpecialPara.GetStringData("QiannengUp_8");
                    break;
                case 3:
                    img = UnifiedConfig.SpecialPara.GetStringData("QiannengUp_9");
                    break;
                case 0:
                    img = UnifiedConfig.SpecialPara.GetStringData("QiannengUp_10");
                    break;
            }
            return img;
        }

        #endregion

        #region 动画
        public int CurrentSequenceID;
        /// <summary>
        /// Replaces any sequence actor with a new one for StoryAnimationVO id, choosing the
        /// resource by the role's sex (0 without role data). It binds the role body and particle
        /// containers, plays once or loops as IsLoop says, and starts the BGM if one is set. id
        /// needs a row.
        /// </summary>
        public void SequencePlay(int id,Action OnFinish)
        {
            StoryAnimationVO vo = ConfigVO<StoryAnimationVO>.Instance.GetData(id);

            if (mSequencePlayActor != null)
            {
                mSequencePlayActor.Destroy();
                mSequencePlayActor = null;
            }

            mSequencePlayActor = LevelSequenceActor.LoadLevelSequence("/Game/Cinematics/LevelSequenceActor");
            string path = vo.GetSequenceRes(Global.Data.roleData != null ? Global.Data.roleData.RoleSex : 0);
            mSequencePlayActor.SetSequence(path);
            mSequencePlayActor.OnFinish = OnFinish;

            if (mRoleBodyManager != null)
                mSequencePlayActor.SetGameObjectBinding(mRoleBodyManager.BodyObject, SequencePlayer.GetBindingName(Global.Data.roleData.Occupation, Global.Data.roleData.RoleSex));

            for (int i = 0; i < qiuList.Count; i++)
            {
                if (qiuList[i] != null)
                {
                    mSequencePlayActor.SetGameObjectBinding(qiuList[i].go, "QianNeng_" + (i + 1));
                }
            }

            mSequencePlayActor.Play((vo.IsLoop ? -1 : 0), false);

            if (!string.IsNullOrEmpty(vo.BGM))
                TMAudioManager.Instance.PlayBackgroundSound(vo.BGM);
        }        
        public void SequenceStop()
        {
            if(mSequencePlayActor != null)
            {
                mSequencePlayActor.Stop();
                mSequencePlayActor.Destroy();
                mSequencePlayActor = null;
            }
        }
        #endregion

        int nextLevelQianNeng = 0;
        #endregion
        /// <summary>
        /// Static source for GetSpriteId. It is shared by all instances and never reset.
        /// </summary>
        public static int SpriteID = -10000;
        #region 右侧技能详情	
        /// <summary>
        /// Skill IDs already checked by IsShowEffect during this view's life.
        /// </summary>
        public List<int> EffectState = new List<int>();
        /// <summary>
        /// The batch level-up data. It is kept until UpdateEffect passes it to the SkillUpgrade
        /// window.
        /// </summary>
        SCAllSkillLevelUp1 SkillLevelUpData = null;
        /// <summary>
        /// Skill IDs still waiting for their turn in the batch replay, removed from the front.
        /// </summary>
        List<int> UpdateSkillList = new List<int>();
        int NextPlayTime = 0;
        int EndPlayTime = 0;
        int NextShowEffectTime = 0;
        int EffectPos = 0;
        List<SCAllSkillLevelItem> YiJianLevelList = null;
        /// <summary>
        /// Milliseconds between replayed skills in a batch level-up. It is also the per-skill share
        /// of EndPlayTime.
        /// </summary>
        const int PLAYTIME = 160;

        List<int> mAdvPetIndecis = new List<int>(10);
        #endregion
    }
}
