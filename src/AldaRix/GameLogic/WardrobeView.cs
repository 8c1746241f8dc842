/*
 * Runs the wardrobe window, which has two modes sharing one layout: normal wardrobe levels with 12
 * equipment slots, and angel-weapon entries with a left weapon in slot 0 and a right one in slot
 * 4. OnOpen looks up the widgets, wires the buttons, builds both modes through InitWardrobe and
 * InitAngel, and subscribes Refresh so each WardrobeRefresh event rebuilds the active mode.
 * Choosing a level writes currLevel, which keeps a separate value per mode and mirrors it into
 * WardrobeModule. The model, slot icons, suit icons and the attribute or suit-buff page then
 * repaint from that level. The bag panel lists the bag goods that fit, four per row, filled row by
 * row through the list view callback.
 */
using FlatBuffers;
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRia;
using PELLAREX;
using Server;
using AldaRix.GameFramework;
using UIView = AldaRix.GameFramework.UIView;

namespace AldaRix.GameLogic
{
	public class WardrobeView : AldaRix.GameFramework.UIView
	{
		/// <summary>
		/// Widget handles for the window, assigned in OnOpen by name lookup; each `as` cast yields
		/// null when the found widget has another type, so the code below relies on the layout
		/// matching these types.
		/// </summary>
		public PELLAREX.CanvasPanel pnlWardrobe;
		public PELLAREX.TMTextBlock txtName;
		public PELLAREX.TMButton btnAttr;
		public PELLAREX.TMButton btnSuit;
		public PELLAREX.CanvasPanel pnlAttrButton;
		public PELLAREX.CanvasPanel pnlSuitButton;
		public PELLAREX.TMButton btnFloatSuit;
		public PELLAREX.TMButton btnTotal;
		public PELLAREX.TMButton btnQuest;
		public PELLAREX.CanvasPanel pnlBag;
		public PELLAREX.ListView boxBag;
		public PELLAREX.TMButton btnCloseBag;
		public PELLAREX.TMButton btnCloseBagBG;
		public PELLAREX.TMButton btnGetWay;
		public PELLAREX.TMGridCanvasPanel gridLevel;
		public PELLAREX.CanvasPanel pnlBuff;
		public PELLAREX.CanvasPanel pnlAttribute;
		public PELLAREX.TMRichTextBlock txtBagIntro;
		public PELLAREX.VerticalBox boxSuit;
		public PELLAREX.TMImage dotSuit;
		public PELLAREX.TextBlock zhuoYuePreText;
		public PELLAREX.CanvasPanel convertionAttrPanel;
		public PELLAREX.CanvasPanel shouCangAttrPanel;
		public PELLAREX.VerticalBox boxShouCangAttr;
		public PELLAREX.TMButton btnQuestion;

		/// <summary>
		/// Goods icons per bag row; OnBagGenerateEntry uses it to turn a row index and a column 1
		/// to 4 into a position in listBag.
		/// </summary>
		public int constColumn = 4;
		/// <summary>
		/// Five suit icon slots filled by RefreshEquipIcons, in the layout order that OnOpen reads
		/// them.
		/// </summary>
		public List<WardrobeSuitIcon> listSuitIcons = new List<WardrobeSuitIcon>(5);
        /// <summary>
        /// These four lists and listItems are indexed by equipment slot 0 to 11, in the order
        /// OnOpen reads the numbered widgets, so index i in each list belongs to the same slot.
        /// </summary>
        public List<PELLAREX.Overlay> overlays = new List<PELLAREX.Overlay>(12);
        public List<PELLAREX.TMImage> imgOverlays = new List<PELLAREX.TMImage>(12);
        public List<PELLAREX.PrefabWidget> imgReddots = new List<PELLAREX.PrefabWidget>(12);
        public List<PELLAREX.TMImage> imgReddotBGs = new List<PELLAREX.TMImage>(12);
        public List<WardrobeAttrItem> listItems = new List<WardrobeAttrItem>(12);
        /// <summary>
        /// Rebuilt by InitWardrobe, one entry per normal wardrobe level; RefreshRedDots and
        /// SelectLevel walk it to set red dots and the selection frame.
        /// </summary>
        public List<WardrobeLevelItem> listLevelItems = new List<WardrobeLevelItem>();
        /// <summary>
        /// Goods shown in the bag panel, refilled by both bag panel methods and read by
        /// OnBagGenerateEntry.
        /// </summary>
        public List<Server.Data.GoodsData> listBag = new List<Server.Data.GoodsData>();
        /// <summary>
        /// Selected level of each mode, -1 until InitWardrobe or InitAngel picks one; both are read
        /// and written through currLevel, so each mode keeps its own choice when the mode changes.
        /// </summary>
        public int currLevelNormal = -1;
        public int currLevelAngel = -1;
        public bool currAngelLeft = true;
        public Server.Data.GoodsData mChosenGoods = new Server.Data.GoodsData();
        /// <summary>
        /// Equipped slot icons of the current normal level, keyed by slot index; RefreshEquipIcons
        /// clears and refills it.
        /// </summary>
        public Dictionary<int, CircleGoodsIcon> listIcons = new Dictionary<int, CircleGoodsIcon>();
        /// <summary>
        /// Background images for suit group types 1 to 3, at index type - 1, lit when enough slots
        /// of that type are filled.
        /// </summary>
        public List<PELLAREX.TMImage> listGroupBGs = new List<PELLAREX.TMImage>();
        /// <summary>
        /// Three better-gear dots that RefreshRedDots shows or hides together for the current
        /// level.
        /// </summary>
        public List<PELLAREX.TMImage> dotBetters = new List<PELLAREX.TMImage>();

        #region 展示天使武器
        /// <summary>
        /// Which right-hand page of the normal wardrobe is shown; ShowPage switches panels and
        /// buttons by this value.
        /// </summary>
        public enum PageState
        {
            Attribute,
            Buff
        }

        /// <summary>
        /// UI结构区
        /// </summary>
        PELLAREX.CanvasPanel pnlAngel;

        PELLAREX.TMButton btnSwitch;
        PELLAREX.TMTextBlock txtSwitchBtn;
        PELLAREX.TMImage imgAngelReddot;

        /// <summary>
        /// Scroll list holding one WardrobeAngelItem per angel entry, re-created on every
        /// InitAngel.
        /// </summary>
        PELLAREX.ScrollBox boxAngel;

        PELLAREX.TMImage imgAngel;
        PELLAREX.TMTextBlock txtAngelName;
        PELLAREX.TMTextBlock txtAngelIntro;
        /// <summary>
        /// Five attribute rows, one per star tier 1 to 5; OnChooseAngelItem feeds each row its
        /// tier's attributes and the equipped weapon's star level.
        /// </summary>
        private List<WardrobeAngelInfo> listAngelInfo = new List<WardrobeAngelInfo>(5);

        /// <summary>
        /// Angel items keyed by WardrobeID, used to mark the chosen entry and to set the per-hand
        /// red dots.
        /// </summary>
        public Dictionary<int, WardrobeAngelItem> listAngelItems = new Dictionary<int, WardrobeAngelItem>();

        /// <summary>
        /// 获取当前等级
        /// </summary>
        public int currLevel
        {
            // Returns the level of whichever mode is active, so code shared by both modes reads a
            // single property.
            get
            {
                return IsAngelShowing ? currLevelAngel : currLevelNormal;
            }
            set
            {
                if (IsAngelShowing)
                    currLevelAngel = value;
                else
                    currLevelNormal = value;

                // Mirrors the value into WardrobeModule so module logic sees the same selection;
                // in angel mode the write lands in currLevelAngel, otherwise in currLevelNormal.
                WardrobeModule.CurrLevel = currLevel;
            }
        }

        /// <summary>
        /// 当前界面状态
        /// </summary>
        public PageState currPage = PageState.Attribute;

        /// <summary>
        /// 是否正在显示天使武器
        /// </summary>
        public bool IsAngelShowing = false;

        /// <summary>
        /// 选中的是否为左天使武器
        /// </summary>
        public bool CurrAngelLeft
        {
            get
            {
                return currAngelLeft;
            }
            set
            {
                currAngelLeft = value;
                // Kept in step with WardrobeModule.IsAngelLeft, the same way currLevel is mirrored
                // into the module.
                WardrobeModule.IsAngelLeft = currAngelLeft;
            }
        }

        /// <summary>
        /// Set by Refresh when its second event parameter is positive; RefreshEquipIcons plays the
        /// icon effect for newly reached suits and then clears the flag, so the effect shows once
        /// per such refresh.
        /// </summary>
        private bool needShowEffect = false;
        /// <summary>
        /// Suits reached at the previous RefreshEquipIcons call; comparing against it tells which
        /// suits are newly reached.
        /// </summary>
        private List<EquipSuitConfigVO> suitsBefore = new List<EquipSuitConfigVO>();

        /// <summary>
        /// Group type of the suit toggle last clicked in ShowBuffPart; the confirm paths there read
        /// it to keep only goods of that type.
        /// </summary>
        public int currGroupType = 1; //1最小 2中级 3高级
        #endregion

        /// <summary>
        /// Builds the window in a fixed order: load the layout, look up widgets, add to the
        /// viewport, wire buttons, derive page and level from the parameters, build both modes,
        /// then subscribe to the refresh and red-dot events.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
		{
            // The flag is set true by the two bag panel methods and back to false by CloseBagPanel
            // and OnClose.
            WardrobeModule.IsBagOpen = false;
            mMainWindow = LoadUI(GetUIPath(), true, false);

            btnQuestion = mMainWindow.GetWidgetByName("BangZhu_Btn") as PELLAREX.TMButton;
			txtName = mMainWindow.GetWidgetByName("TMTextBlock_101") as PELLAREX.TMTextBlock;

            btnAttr = mMainWindow.GetWidgetByName("TMButton_ShuaXin") as PELLAREX.TMButton;
            btnSuit = mMainWindow.GetWidgetByName("TMButton_ShuaXin_4") as PELLAREX.TMButton;
            pnlAttrButton = mMainWindow.GetWidgetByName("Panel_ShuaXin_Select") as PELLAREX.CanvasPanel;
            pnlSuitButton = mMainWindow.GetWidgetByName("Panel_ShuaXin4_Select") as PELLAREX.CanvasPanel;
            btnFloatSuit = mMainWindow.GetWidgetByName("TMButton_ShuXing") as PELLAREX.TMButton;

            // Five suit icon wrappers in layout order, the order RefreshEquipIcons fills them.
            for (int i = 0; i < 5; i++)
			{
                PELLAREX.PrefabWidget suitIcon = mMainWindow.GetWidgetByName("Item_buff_C_" + i) as PELLAREX.PrefabWidget;
				var wardrobeSuitIcon = new WardrobeSuitIcon(suitIcon);
				listSuitIcons.Add(wardrobeSuitIcon);
			}

			// Slot containers and their click-target images for the 12 equipment slots; the image
			// names are offset by 2000 here and the red-dot backgrounds below by 4000.
			for (int i = 0; i < 12; i++)
			{
                PELLAREX.Overlay bgIcon = mMainWindow.GetWidgetByName("EquipParent_" + i) as PELLAREX.Overlay;
				overlays.Add(bgIcon);

                PELLAREX.TMImage txtImage = mMainWindow.GetWidgetByName("TMImage_" + (2000 + i).ToString()) as PELLAREX.TMImage;
				imgOverlays.Add(txtImage);
			}

			for (int i = 0; i < 12; i++)
			{
                PELLAREX.PrefabWidget item = mMainWindow.GetWidgetByName("YiChuShuXingTips_" + i) as PELLAREX.PrefabWidget;
				var wardrobeAttrItem = new WardrobeAttrItem(item);
				listItems.Add(wardrobeAttrItem);
			}

			for (int i = 0; i < 12; i++)
            {
                PELLAREX.PrefabWidget imgReddot = mMainWindow.GetWidgetByName("TMImage_Red_" + i) as PELLAREX.PrefabWidget;
				imgReddots.Add(imgReddot);

                PELLAREX.TMImage imgReddotBG = mMainWindow.GetWidgetByName("TMImage_" + (4000 + i).ToString()) as PELLAREX.TMImage;
				imgReddotBGs.Add(imgReddotBG);
			}

			// Group-type backgrounds, with names ending 3001 to 3003 for types 1 to 3.
			for (int i = 0; i < 3; i++)
			{
                PELLAREX.TMImage bg = mMainWindow.GetWidgetByName("TMImage_300" + (i + 1)) as PELLAREX.TMImage;
				listGroupBGs.Add(bg);
			}

            btnTotal = mMainWindow.GetWidgetByName("TMButton_ZongLan") as PELLAREX.TMButton;
			btnQuest = mMainWindow.GetWidgetByName("TMButton_WebHao") as PELLAREX.TMButton;

            pnlBag = mMainWindow.GetWidgetByName("CanvasPanel_Bag") as PELLAREX.CanvasPanel;
            boxBag = mMainWindow.GetWidgetByName("BagListView") as PELLAREX.ListView;

            btnCloseBag = mMainWindow.GetWidgetByName("CloseCangKuBtn") as PELLAREX.TMButton;
            btnCloseBagBG = mMainWindow.GetWidgetByName("TMButton_CloseBag") as PELLAREX.TMButton;

            btnGetWay = mMainWindow.GetWidgetByName("HuoQu") as PELLAREX.TMButton;

            gridLevel = mMainWindow.GetWidgetByName("_TMGridCanvasPanel") as PELLAREX.TMGridCanvasPanel;

			pnlBuff = mMainWindow.GetWidgetByName("CanvasPanel_TaoZhang") as PELLAREX.CanvasPanel;
            pnlAttribute = mMainWindow.GetWidgetByName("CanvasPanel_ShuXing") as PELLAREX.CanvasPanel;

            zhuoYuePreText = mMainWindow.GetWidgetByName("TextBlock_13") as PELLAREX.TextBlock;
            convertionAttrPanel = mMainWindow.GetWidgetByName("CanvasPanel_1596") as PELLAREX.CanvasPanel;
            shouCangAttrPanel = mMainWindow.GetWidgetByName("CanvasPanel") as PELLAREX.CanvasPanel;
            boxShouCangAttr = mMainWindow.GetWidgetByName("VerticalBox") as PELLAREX.VerticalBox;

            dotSuit = mMainWindow.GetWidgetByName("TMImage_ExchangeRed_4") as PELLAREX.TMImage;

            // The three better-gear dots go into dotBetters so RefreshRedDots can switch them
            // together.
            PELLAREX.TMImage dotAttr1 = mMainWindow.GetWidgetByName("TMImage_BagRedPoint1") as PELLAREX.TMImage;
            dotBetters.Add(dotAttr1);

            PELLAREX.TMImage dotAttr2 = mMainWindow.GetWidgetByName("TMImage_BagRedPoint2") as PELLAREX.TMImage;
            dotBetters.Add(dotAttr2);

            PELLAREX.TMImage dotAttr3 = mMainWindow.GetWidgetByName("TMImage_BagRedPoint3") as PELLAREX.TMImage;
            dotBetters.Add(dotAttr3);

            txtBagIntro = mMainWindow.GetWidgetByName("TMRichTextBlock_188") as PELLAREX.TMRichTextBlock;

            pnlWardrobe = mMainWindow.GetWidgetByName("CanvasPanel_598") as PELLAREX.CanvasPanel;

            pnlAngel = mMainWindow.GetWidgetByName("CanvasPanel_13") as PELLAREX.CanvasPanel;
            btnSwitch = mMainWindow.GetWidgetByName("TMButton_DTS") as PELLAREX.TMButton;
            txtSwitchBtn = mMainWindow.GetWidgetByName("TMTextBlock_59") as PELLAREX.TMTextBlock;
            imgAngelReddot = mMainWindow.GetWidgetByName("TMImage_16") as PELLAREX.TMImage;

            boxAngel = mMainWindow.GetWidgetByName("ScrollBox_1") as PELLAREX.ScrollBox;
            imgAngel = mMainWindow.GetWidgetByName("TMImage_87") as PELLAREX.TMImage;
            txtAngelName = mMainWindow.GetWidgetByName("TMText_WQName_2") as PELLAREX.TMTextBlock;
            txtAngelIntro = mMainWindow.GetWidgetByName("TMText_WQName_3") as PELLAREX.TMTextBlock;

            // Attribute rows for star tiers; each WardrobeAngelInfo receives its 1-based tier
            // number.
            for (int i = 0; i < 5; i++)
            {
                PELLAREX.PrefabWidget weater = mMainWindow.GetWidgetByName("DTSShuXing_" + i) as PELLAREX.PrefabWidget;
                WardrobeAngelInfo wardAngel = new WardrobeAngelInfo(weater, i + 1);
                listAngelInfo.Add(wardAngel);
            }

            AddToViewport();

            btnQuestion.OnClick = delegate ()
            {
                CommonInstructionView.Open(btnQuest, 69);
            };

            // Flips the mode and rebuilds only the mode being entered; both Init methods also swap
            // panel visibility and the button text.
            btnSwitch.OnClick = delegate ()
            {
                IsAngelShowing = !IsAngelShowing;
                if (IsAngelShowing)
                    InitAngel();
                else
                    InitWardrobe();
            };

			btnQuest.OnClick = delegate() 
			{
				CommonInstructionView.Open(btnQuest, 21);
			};

			btnAttr.OnClick = delegate() 
			{
				ShowPage(PageState.Attribute);
			};

			btnSuit.OnClick = delegate() 
			{
				ShowPage(PageState.Buff);
			};

			btnCloseBag.OnClick = delegate() 
			{
				CloseBagPanel();
			};

            btnCloseBagBG.OnClick = delegate ()
            {
                CloseBagPanel();
            };

            // Opens the ways-to-get view for the current level; the last argument -currLevel - 100
            // has the form OnOpen turns back into a level when it is below -100, e.g. level 7
            // gives -107, and -100 - (-107) = 7.
            btnGetWay.OnClick = delegate() 
			{
				WardrobeVO data = WardrobeModule.GetVObyLevel(currLevel);
				Global.ShowGoodsWayView(data.EquipGetWay, (int)UIViewID.Wardrobe, -currLevel - 100);
			};

			btnTotal.OnClick = delegate() 
			{
                UIViewManager.Instance.OpenWindow(UIViewID.WardrobeTotal);
			};

			// All three right-hand panels start hidden; the Init calls and ShowPage decide which
			// one to show.
			pnlAttribute.SetVisibility(false);
			pnlBag.SetVisibility(false);
			pnlBuff.SetVisibility(false);

            btnSwitch.SetVisibility(false, false, true); // 暂时不开放

            // Parameters must be boxed ints, as the casts unbox directly. Parameter 0 picks the
            // page: only 1 maps to Buff, every other value to Attribute. Parameter 1 is the level
            // to show, but a type below -100 carries the level itself, e.g. -112 gives toShow 12.
            // Types above 2 or below -100 also open the bag at the end.
            int toShow = -1;
            int type = -1;
            if (parameters != null && parameters.Length >= 1)
            {
                type = (int)parameters[0];
                currPage = (type >= 2 || type <= 0) ? 0 : (PageState)type;
            }

            if (parameters != null && parameters.Length >= 2)
            {
                toShow = (int)parameters[1] ;
            }

            if (type < -100)
            {
                toShow = -100 - type;
            }

            WardrobeVO levelVO = WardrobeModule.GetVObyLevel(toShow);

            // Angel mode is forced on before both builds: InitWardrobe then only records
            // currLevelNormal and swaps panels, because SelectLevel returns early in angel mode,
            // while InitAngel does the visible work; isInit true keeps the first selection from
            // opening a tip or the bag.
            IsAngelShowing = true;
            InitWardrobe(toShow); // 先初始化普通衣橱
            InitAngel(toShow, true);

            if (type > 2 || type < -100)
                ShowBagPanel();

            // Refresh runs on every WardrobeRefresh event until OnClose unregisters it; the three
            // red-dot handlers re-evaluate the dots when their red-dot ids change.
            UIEventCenter.Instance.RegisterObserver(EventType.WardrobeRefresh, Refresh);
            RegRedDotEvent(RedDotId.WardrobeSuit, OnSuitRedDotChange);
            RegRedDotEvent(RedDotId.WardrobeBetter, OnBetterRedDotChange);
            RegRedDotEvent(RedDotId.WardrobeAngel, OnAngelBetterRedDotChange);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/YiChu/Main_YiChu";
        }

        public GameObject mPlayer = null;

        public Transform mTargetTransform;

        public string mModelPath;

        /// <summary>
        /// 初始化界面和数据，需在初始化普通衣橱后调用
        /// </summary>
        public void InitAngel(int level = -1, bool isInit = true)
        {
            // Rebuilds the angel list from WardrobeVO.GetAngelVOs: one item per entry with two
            // hand overlays (0 left, 1 right) and, where the module holds goods in slot 0 or 4, a
            // clickable weapon icon; then it selects level, or the first angel entry when level ≤
            // 0, with the stored hand.
            pnlWardrobe.SetVisibility(!IsAngelShowing);
            pnlAngel.SetVisibility(IsAngelShowing);

            txtSwitchBtn.text = Global.GetLang(IsAngelShowing ? "Equip_YiChu_Text1" : "Equip_YiChu_Text2");

            // The switch button's dot shows only in normal mode and only while the WardrobeAngel
            // red dot is active.
            imgAngelReddot.SetVisibility(!IsAngelShowing && RedDotModule.Instance.GetRedItem(RedDotId.WardrobeAngel).IsActive);

            // The scroll box and the dictionary are both cleared so they stay in step, since every
            // item is re-created below.
            boxAngel.ClearChildren();
            listAngelItems.Clear();

            List<WardrobeVO> listVOs = WardrobeVO.GetAngelVOs();

            foreach(var vo in listVOs)
            {
                var item = new WardrobeAngelItem(vo.WardrobeID);
                item.imgOverlays[0].OnClick = delegate (Widget o)
                {
                    OnChooseAngelItem(item.m_vo.WardrobeID, true);
                };

                item.imgOverlays[1].OnClick = delegate (Widget o)
                {
                    OnChooseAngelItem(item.m_vo.WardrobeID, false);
                };

                // Angel weapons sit in slot 0 (left) and slot 4 (right); ti walks 0 then 1 so each
                // slot lands in the overlay of its hand, and it advances even when the slot is
                // empty.
                int[] setts = new int[] { 0, 4 };

                int ti = 0;
                // 装备
                foreach (int sett in setts)
                {
                    if (WardrobeModule.DicData.ContainsKey(vo.WardrobeID) && WardrobeModule.DicData[vo.WardrobeID].DicGoods.ContainsKey(sett) && WardrobeModule.DicData[vo.WardrobeID].DicGoods[sett] != null)
                    {
                        Server.Data.GoodsData gd = WardrobeModule.DicData[vo.WardrobeID].DicGoods[sett];
                        // Stamps the slot number onto the goods data before it is shown, the same
                        // value OnChooseAngelItem sets before opening a tip.
                        gd.WardrobeSlot = sett;
                        CircleGoodsIcon icon = new CircleGoodsIcon();
                        icon.SetGoodsData(gd);
                        icon.SetZhanLiImageVisibility(UIVisibility.Collapsed);
                        icon.pnlWardrobe.SetVisibility(true);
                        icon.fxWardrobe.SetVisibility(false);
                        icon.SetBindingImageVisibility(UIVisibility.Hidden);
                        // The tag packs the entry id and slot as "id_slot"; the click handler
                        // splits it back, and slot 0 means the left hand, e.g. "3_4" selects entry
                        // 3 with the right hand.
                        string tag = vo.WardrobeID + "_" + sett;
                        icon.Tag = tag;
                        icon.OnClick = delegate ()
                        {
                            string[] strs = ((string)icon.Tag).Split('_');
                            OnChooseAngelItem(int.Parse(strs[0]), int.Parse(strs[1]) == 0);
                        };

                        item.overlays[ti].AddChild(icon.MainWidget);
                    }

                    ti++;
                }

                boxAngel.AddChild(item.m_root);
                listAngelItems[vo.WardrobeID] = item;
            }

            // With no level given the first angel entry is used, so the list needs at least one
            // angel entry.
            currLevelAngel = level > 0 ? level : listVOs[0].WardrobeID;
            OnChooseAngelItem(currLevelAngel, CurrAngelLeft, isInit);

            RefreshAngelRedDots();
        }

        /// <summary>
        /// 点击选中天使武器
        /// </summary>
        public void OnChooseAngelItem(int id, bool isLeft, bool noReact = false)
        {
            // Returns in normal mode, where currLevel holds the normal level and must not be
            // overwritten with an angel id.
            if (!IsAngelShowing)
                return;

            // Both comparisons are taken before the assignments below, which would make them
            // always true afterwards.
            bool isSameLevel = currLevel == id;
            bool isSameHand = CurrAngelLeft == isLeft;

            currLevel = id;
            CurrAngelLeft = isLeft;

            foreach (var kv in listAngelItems)
            {
                kv.Value.OnChoose(id == kv.Value.m_vo.WardrobeID, isLeft);
            }

            WardrobeVO vo = WardrobeModule.GetVObyLevel(id);
            // Page name and simple name hold both hands' texts separated by '|'; part 0 is the
            // left hand, part 1 the right.
            txtAngelName.text = vo.WardrobePageName.Split('|')[isLeft ? 0 : 1];
            txtAngelIntro.text = vo.SimpleName.Split('|')[isLeft ? 0 : 1];
            imgAngel.SetSprite(string.Format("/Game/UI/Atlas/0_20/TaoZhuangTu/{0}.{0}", vo.PageImage), true, true);

            // 刷新属性
            Server.Data.GoodsData gd = null;
            int slot = isLeft ? 0 : 4;
            if (WardrobeModule.DicData.ContainsKey(vo.WardrobeID) && WardrobeModule.DicData[vo.WardrobeID].DicGoods.ContainsKey(slot) &&
                WardrobeModule.DicData[vo.WardrobeID].DicGoods[slot] != null)
            {
                gd = WardrobeModule.DicData[vo.WardrobeID].DicGoods[slot];
            }

            // Star level 0 means nothing is equipped in this hand; otherwise it comes from the
            // weapon's angel config.
            int starLvl = gd == null ? 0 : ConfigVO<AngelsWeaponVO>.Instance.GetData(gd.GoodsID).StarLv;

            for (int i = 0; i < 5; i++)
            {
                // Attribute tables are keyed by tier 1 to 5, hence i + 1.
                Dictionary<int, float> attr = isLeft ? vo.AttrAngelLeft[i + 1] : vo.AttrAngelRight[i + 1];
                listAngelInfo[i].SetInfo(starLvl, attr);
            }

            // 刷新模型
            RefreshModel();

            // Both InitAngel call sites pass true, so initial builds and refreshes repaint without
            // opening a tip or the bag.
            if (noReact)
                return;

            // 打开换装提示
            if (WardrobeModule.DicData.ContainsKey(vo.WardrobeID) && WardrobeModule.DicData[vo.WardrobeID].DicGoods.ContainsKey(slot) && 
                WardrobeModule.DicData[vo.WardrobeID].DicGoods[slot] != null && isSameLevel && isSameHand)
            {
                // The slot is stamped on the goods before the tip opens with it.
                WardrobeModule.DicData[vo.WardrobeID].DicGoods[slot].WardrobeSlot = slot;
                UIViewManager.Instance.SafeOpenWindow(UIViewID.EquipTip, delegate (UIView view)
                {
                    EquipTipView equipTipView = view as EquipTipView;
                    if (equipTipView != null)
                        equipTipView.Init(WardrobeModule.DicData[vo.WardrobeID].DicGoods[slot], GoodsOwnerTypes.Wardrobe, UIViewID.Wardrobe);
                }, true);
            }
            else
            {
                ShowBagPanel();
            }
        }

        /// <summary>
        /// 展示天使武器的背包
        /// </summary>
        public void ShowAngelBagPanel()
        {
            // Tells the module to ignore the angel better-gear dot and re-checks it before listing
            // goods, then marks the bag open.
            WardrobeModule.AngelBetterIgnore = true;
            WardrobeModule.CheckReddotForAngel();

            WardrobeModule.IsBagOpen = true;
            pnlBag.SetVisibility(true);

            WardrobeVO data = WardrobeModule.GetVObyLevel(currLevel);
            // The chosen hand's part of the '|'-separated page name fills the intro text.
            txtBagIntro.text = string.Format(Global.GetLang("Equip_YiChu_Text3"), data.WardrobePageName.Split('|')[currAngelLeft ? 0 : 1]);

            listBag.Clear();
            List<Server.Data.GoodsData> list = BagCangKuManager.GetGoodsDataListByBagType(GoodsBagTypes.GoodsBagType_bag);

            BagCangKuManager.SortGoodsData(list);

            int vocc = Global.OccId;
            foreach (Server.Data.GoodsData gd in list)
            {
                if (WardrobeModule.CanEquip(gd, true) && gd.Using <= 0)
                {
                    GoodVO gvo = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);

                    // Hand type 0 is excluded for the left hand and 1 for the right, so goods of
                    // any other hand type appear for both hands.
                    if ((CurrAngelLeft && gvo.GetHandType(vocc) != 0) || (!CurrAngelLeft && gvo.GetHandType(vocc) != 1))
                        listBag.Add(gd);

                    ZalbeRia.Debug.LogError("yichu2 " + gvo.ID + " " + gvo.HandType);
                }
            }

            // Row count is the ceiling of goods / 4 with a floor of 3, e.g. 9 goods give 2 + 1 = 3
            // rows, 13 give 4, and 0 goods still give 3 empty rows.
            int showLines = listBag.Count / 4 + (listBag.Count % 4 > 0 ? 1 : 0);
            showLines = Mathf.Max(3, showLines);

            boxBag.AddItemData(showLines);
            // The list view uses OnBagGenerateEntry to fill each row's four icons from listBag.
            boxBag.OnGenerateEntry = OnBagGenerateEntry;
        }

        public void OnAngelBetterRedDotChange(int type, RedDotItem redDotItem)
        {
            RefreshAngelRedDots();
        }

        /// <summary>
        /// 刷新天使武器上的红点
        /// </summary>
        public void RefreshAngelRedDots()
        {
            List<Server.Data.GoodsData> list = BagCangKuManager.GetGoodsDataListByBagType(GoodsBagTypes.GoodsBagType_bag);

            List<WardrobeVO> listVOs = WardrobeVO.GetAngelVOs();

            foreach (WardrobeVO vo in listVOs)
            {
                foreach (Server.Data.GoodsData gd in list)
                {
                    if (WardrobeModule.CanEquip(gd, true, vo.WardrobeID) && gd.Using <= 0 && GoodsManager.IsArchangelEquipments(gd.GoodsID))
                    {
                        GoodVO gvo = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);
                        AngelsWeaponVO avo = ConfigVO<AngelsWeaponVO>.Instance.GetData(gd.GoodsID);

                        List<int> poses = WardrobeModule.GetAngelGoodsDataPosition(gd);

                        foreach (int pos in poses)
                        {
                            Server.Data.GoodsData wardrobeGD = null;
                            if (WardrobeModule.DicData.ContainsKey(vo.WardrobeID) && WardrobeModule.DicData[vo.WardrobeID].DicGoods.ContainsKey(pos) &&
                                WardrobeModule.DicData[vo.WardrobeID].DicGoods[pos] != null)
                            {
                                wardrobeGD = WardrobeModule.DicData[vo.WardrobeID].DicGoods[pos];
                            }

                            bool isBetter = true;
                            if (wardrobeGD != null)
                            {
                                AngelsWeaponVO awvo = ConfigVO<AngelsWeaponVO>.Instance.GetData(wardrobeGD.GoodsID);

                                isBetter = (avo.StarLv > awvo.StarLv);
                            }

                            // Slot 0 maps to the left indicators at index 0, any other slot to the
                            // right ones at index 1.
                            listAngelItems[vo.WardrobeID].imgReddots[pos == 0 ? 0 : 1].SetVisibility(isBetter);
                            listAngelItems[vo.WardrobeID].fxReddots[pos == 0 ? 0 : 1].SetVisibility(isBetter);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both this and the suit handler rebuild all normal-wardrobe dots, since RefreshRedDots
        /// reads every relevant module set in one pass.
        /// </summary>
        public void OnBetterRedDotChange(int type, RedDotItem redDotItem)
        {
            RefreshRedDots();
        }

		public void OnSuitRedDotChange(int type, RedDotItem redDotItem)
		{
			RefreshRedDots();
		}

		/// <summary>
		/// A level button's dot shows when it is the newly unlocked level, has better gear waiting,
		/// or has a suit to collect; the suit dot and the better-gear dots follow the same sets for
		/// currLevel only.
		/// </summary>
		public void RefreshRedDots()
		{
            foreach (WardrobeLevelItem item in listLevelItems)
			{				
				int level = item.vo.WardrobeID;
				if (WardrobeModule.UnlockWardrobe == level || WardrobeModule.LevelBetter.Contains(level) || WardrobeModule.LevelSuits.Contains(level))
				{					
					item.imgRedDot.SetVisibility(true);
				}
				else
				{
					item.imgRedDot.SetVisibility(false);
				}
			}

			if (WardrobeModule.LevelSuits.Contains(currLevel))
			{
				dotSuit.SetVisibility(true);
			}
			else
			{
				dotSuit.SetVisibility(false);
			}

			bool show = WardrobeModule.LevelBetter.Contains(currLevel);
			foreach (TMImage dot in dotBetters)
			{				
				dot.SetVisibility(show);
			}
		}

        protected override void OnClose()
        {
            // Clears the bag flag so the module no longer sees the bag as open, then drops the
            // refresh observer added in OnOpen.
            base.OnClose();
            WardrobeModule.IsBagOpen = false;
            UIEventCenter.Instance.UnRegisterObserver(EventType.WardrobeRefresh, Refresh);
        }

        /// <summary>
        /// Event parameters are optional: any parameter at all reopens the bag at the end, a
        /// positive second one enables the new-suit effect, and a third one of 0 picks the left
        /// hand while other values pick the right. Without a third parameter the hand resets to
        /// left. The active mode is then rebuilt at its stored level.
        /// </summary>
        public void Refresh(EventObject obj)
        {
            // The cast throws if the event object is not a DefaultEventObject.
            DefaultEventObject eo = (DefaultEventObject)obj;
            bool needShowBag = eo.Param != null && eo.Param.Length > 0;
            bool left = true;
            if (eo.Param != null && eo.Param.Length > 1)
            {
                needShowEffect = (int)eo.Param[1] > 0;
            }
            if (eo.Param != null && eo.Param.Length > 2)
            {
                left = (int)eo.Param[2] == 0;
            }

            CurrAngelLeft = left;

            if (IsAngelShowing)
            {
                InitAngel(currLevelAngel, true);
            }
            else
            {
                InitWardrobe(currLevelNormal);
            }

            if (needShowBag)
                ShowBagPanel();
        }
        #region 衣橱

        /// <summary>
        /// Rebuilds the level grid from the normal wardrobe entries and selects select, or, when
        /// select ≤ 0, the highest WardrobeID whose unlock level the role has reached, defaulting
        /// to 1.
        /// </summary>
        public void InitWardrobe(int select = -1)
        {
            pnlWardrobe.SetVisibility(!IsAngelShowing);
            pnlAngel.SetVisibility(IsAngelShowing);

            txtSwitchBtn.text = Global.GetLang(IsAngelShowing ? "Equip_YiChu_Text1" : "Equip_YiChu_Text2");

            imgAngelReddot.SetVisibility(!IsAngelShowing && RedDotModule.Instance.GetRedItem(RedDotId.WardrobeAngel).IsActive);

            gridLevel.ClearChildren();
            listLevelItems.Clear();
            List<WardrobeVO> list = WardrobeVO.GetNormalVOs();
            int maxUnlocked = 1;
            foreach (WardrobeVO vo in list)
			{
                WardrobeLevelItem item = new WardrobeLevelItem(vo);
                // Clicking a locked level only shows a hint with its unlock level and name;
                // unlocked levels go to SelectLevel.
                item.actChoose = delegate(int i)
                {
                    if (Global.Data.roleData.Level < item.vo.UnlockLv)
                    {
                        Super.HintMainText(string.Format(Global.GetLang("Wardrobe_ClickLockPageMessage"), Global.GetShowLevel(vo.UnlockLv), vo.Name));
                        return;
                    }
                    SelectLevel(i);
                };

                if (Global.Data.roleData.Level >= vo.UnlockLv)
                {
                    // E.g. entries 1 to 4 unlocking at role levels 1, 20, 40 and 60 with a role at
                    // level 45 leave maxUnlocked at 3.
                    maxUnlocked = Mathf.Max(vo.WardrobeID, maxUnlocked);
                }
                listLevelItems.Add(item);

                gridLevel.AddChildToReposition(item.m_selfWidget);
            }
            currLevelNormal = select > 0 ? select : maxUnlocked;
            SelectLevel(currLevelNormal);
        }

        /// <summary>
        /// 选择衣橱
        /// </summary>
        /// <param name="id"></param>
        public void SelectLevel(int id)
        {
            // Does nothing in angel mode, which is why InitWardrobe during OnOpen only records the
            // level.
            if (IsAngelShowing)
                return;

            currLevel = id;
            WardrobeVO vo = WardrobeModule.GetVObyLevel(currLevel);
            txtName.text = vo.SimpleName;

            // Selecting the level marked as newly unlocked consumes that mark and turns off the
            // unlock red dot.
            if(WardrobeModule.UnlockWardrobe == id)
            {
                WardrobeModule.UnlockWardrobe = -1;
                RedDotModule.Instance.SetRedDotActive(RedDotId.WardrobeUnlock, false);
            }

            // Dots are refreshed after currLevel changes, because the suit and better-gear dots
            // depend on it.
            RefreshRedDots();

            foreach (WardrobeLevelItem item in listLevelItems)
			{
                item.pnlChoose.SetVisibility(item.vo.WardrobeID == id);
			}

			// The model, slot icons and current page all read currLevel, so they run after it is
			// set.
			RefreshModel();
			RefreshEquipIcons();

			ShowPage(currPage);
		}

		/// <summary>
		/// 设置当前状态
		/// </summary>
		/// <param name="state"></param>
		public void ShowPage(PageState state)
		{
            // The button of the page being shown is hidden and the other's shown, with the
            // matching selection frame; showing either page also hides the bag.
            currPage = state;

			if (state == PageState.Buff)
			{
				pnlBag.SetVisibility(false);
				pnlBuff.SetVisibility(true);
				pnlAttribute.SetVisibility(false);

                // Buff page content is rebuilt on each visit so it reflects the current level.
                ShowBuffPart();

                btnAttr.SetVisibility(true, false, true);
                btnSuit.SetVisibility(false, false, true);

                pnlAttrButton.SetVisibility(false);
                pnlSuitButton.SetVisibility(true);

            }
            else if (state == PageState.Attribute)
			{
				pnlBag.SetVisibility(false);
				pnlBuff.SetVisibility(false);

                btnAttr.SetVisibility(false, false, true);
                btnSuit.SetVisibility(true, false, true);

                pnlAttrButton.SetVisibility(true);
                pnlSuitButton.SetVisibility(false);

				pnlAttribute.SetVisibility(true);
				
				ShowAttributePart();
			}
		}

		/// <summary>
		/// Repaints the 12 slots of the current normal level and the suit summary: places an icon
		/// per equipped slot, counts filled slots per suit group type, sets bag red dots per slot,
		/// works out which suit tier each equipped suit group has reached, fills the five suit
		/// icons, and remembers the reached suits for the next call.
		/// </summary>
		public void RefreshEquipIcons()
		{
			List<Server.Data.GoodsData> ls = new List<Server.Data.GoodsData>();
			listIcons.Clear();


			List<EquipSuitAddConfigVO> config = FlatBufferVO<EquipSuitAddConfigVO>.Instance.GetDataList(true);
			Dictionary<int, int> groupNums = new Dictionary<int, int>();
			for (int i = 0; i < 3; ++i)
			{
				groupNums.Add(i + 1, 0);
			}

			for (int i = 0; i < 12; i++)
			{
				PELLAREX.Overlay bgIcon = overlays[i];
				// Each slot is cleared first so a slot emptied since the last call shows nothing.
				bgIcon.ClearChildren();

				if (WardrobeModule.DicData.ContainsKey(currLevel) && WardrobeModule.DicData[currLevel].DicGoods.ContainsKey(i) && WardrobeModule.DicData[currLevel].DicGoods[i] != null)
				{
					var gd = WardrobeModule.DicData[currLevel].DicGoods[i];

					var icon = new CircleGoodsIcon();

					icon.SetGoodsData(gd);
					icon.SetZhanLiImageVisibility(UIVisibility.Collapsed);
					icon.pnlWardrobe.SetVisibility(true);
					icon.fxWardrobe.SetVisibility(false);

					GoodVO good = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);
					// Goods with a wardrobe percent show it scaled by their advance tier, e.g. 10
					// with an increase of 0.5 reads 15%.
					if(good.WardrobeAttrPercent != 0)
					{
						icon.txtWardrobe.text = (good.WardrobeAttrPercent * (1 + EquipeAdvanceNewVO.GetWardrobeAttrPercentIncrease(gd.JieShu))) + "%";
						icon.txtWardrobe.SetVisibility(true);
					}					

					icon.SetBindingImageVisibility(UIVisibility.Hidden);
					// gd is declared inside the loop body, so each closure keeps its own slot's
					// goods.
					icon.OnClick = delegate ()
					{
						UIViewManager.Instance.SafeOpenWindow(UIViewID.EquipTip, delegate (UIView view)
						{
							EquipTipView equipTipView = view as EquipTipView;
							if (equipTipView != null)
								equipTipView.Init(gd, GoodsOwnerTypes.Wardrobe, UIViewID.Wardrobe);
						});
					};
					bgIcon.AddChild(icon.MainWidget);

					ls.Add(gd);
					listIcons.Add(i, icon);

					// Each equipped slot adds one to every group type whose add-config row names
					// this slot; types above 3 count as 3.
					foreach (var c in config)
					{
						if (c.EquipPoisonID == i)
						{
							int group = c.SuitGroupType <= 3 ? c.SuitGroupType : 3;
							groupNums[group]++;
						}
					}
				}				

				// The slot index rides on the image tag so the shared handler knows which slot was
				// clicked; it calls ShowBagPanel for each add-config row whose slot matches.
				imgOverlays[i].tag = i;
				imgOverlays[i].OnClick = delegate (PELLAREX.Widget s)
				{
					TMImage img = s as TMImage;
					int index = s.tag;

					var configs = FlatBufferVO<EquipSuitAddConfigVO>.Instance.GetDataList(true);
					foreach (EquipSuitAddConfigVO c in configs)
					{
						if (c.EquipPoisonID == index)
						{
							ShowBagPanel();
						}
					}
				};
			}

			// A slot's dot shows when some usable, unused bag item has higher combat power for it
			// according to the module; otherwise the plain background image shows.
			Dictionary<int, bool> bolredpoint = new Dictionary<int, bool>();
			for (int i = 0; i < 12; ++i)
			{
				bolredpoint[i] = false;
			}
			List<Server.Data.GoodsData> listInBag = BagCangKuManager.GetGoodsDataListByBagType(GoodsBagTypes.GoodsBagType_bag);
			foreach (Server.Data.GoodsData gd in listInBag)
			{
				if (WardrobeModule.CanEquip(gd, true) && gd.Using <= 0)
				{
					List<int> pos = WardrobeModule.GetCombatForceHigherPositions(gd);
					foreach (int p in pos)
					{
						bolredpoint[p] = true;
					}
				}
			}
			for (int i = 0; i < 12; ++i)
			{
				imgReddots[i].SetVisibility(bolredpoint[i]);
				imgReddotBGs[i].SetVisibility(!bolredpoint[i]);
			}

			// Thresholds for lighting a group background: 6 filled slots for type 1, 3 for types 2
			// and 3.
			foreach (var kvp in groupNums)
			{
				if (kvp.Key == 1)
				{
					listGroupBGs[kvp.Key - 1].SetVisibility(kvp.Value >= 6);
				}
				else if (kvp.Key == 2)
				{
					listGroupBGs[kvp.Key - 1].SetVisibility(kvp.Value >= 3);
				}
				else if (kvp.Key == 3)
				{
					listGroupBGs[kvp.Key - 1].SetVisibility(kvp.Value >= 3);
				}
			}

			// For each equipped goods' suit group, the reached suit is the last matching config
			// row, in config order, whose EquipNum does not exceed how many equipped goods share
			// the group; e.g. rows needing 2, 4 and 6 with 5 equipped pick the 4-piece row. Rows
			// must list the current level and match the role's occupation or have occupation below
			// 0, and a row already recorded is not added again.
			Dictionary<EquipSuitConfigVO, int> groupSuits = new Dictionary<EquipSuitConfigVO, int>();
			List<EquipSuitConfigVO> suitConfig = FlatBufferVO<EquipSuitConfigVO>.Instance.GetDataList(true);
			foreach (Server.Data.GoodsData gd in ls)
			{
				int groupId = gd.EquipSuitGroupID;
				List<EquipSuitConfigVO> tempList = new List<EquipSuitConfigVO>();
				foreach(EquipSuitConfigVO evo in suitConfig)
				{
					if (evo.SuitGroupID == groupId && evo.WardrobeIDs.Contains(currLevel) &&
						(evo.Occupation < 0 || evo.Occupation == Global.Data.roleData.Occupation))
					{
						tempList.Add(evo);
					}
				}

				int count = 0;
				foreach (Server.Data.GoodsData tempGD in ls)
				{
					if (tempGD.EquipSuitGroupID == groupId)
						count++;
				}
				EquipSuitConfigVO vo = null;
				foreach (EquipSuitConfigVO tempVO in tempList)
				{
					if (count >= tempVO.EquipNum)
					{
						vo = tempVO;
					}
				}
				if (vo != null && !groupSuits.ContainsKey(vo))
					groupSuits.Add(vo, count);
			}

			// Three passes fill the suit icons: pass 2 fills icon 0 from a type 3 suit, pass 1
			// icon 1 from a type 2 suit, pass 0 icons 2 to 4 from up to three type 1 suits; icons
			// left unfilled get a placeholder sprite from SpecialPara and empty text.
			for (int index = 0; index < 3; index++)
			{
				List<int> result = new List<int>();
				List<EquipSuitConfigVO> vos = new List<EquipSuitConfigVO>();
				if (index == 2)
				{										
					bool find = false;
					foreach (var kvp in groupSuits)
					{
						if (kvp.Key.SuitGroupType == 3)
						{
							find = true;
							listSuitIcons[0].icon.SetSprite(kvp.Key.SuitIcon);
							// The text reads equipped count over pieces needed for the reached
							// row, e.g. 4/4.
							listSuitIcons[0].text.text = Global.ToString_Region(kvp.Value) + "/" + Global.ToString_Region(kvp.Key.EquipNum);
							
							// The repeat marker shows only when this level holds the active buff
							// of the group type (ListBuffActivated is keyed by type 1 to 3) and
							// the suit group is in listBuffRepeat.
							if (WardrobeModule.ListBuffActivated[index + 1] == currLevel)
							{
								listSuitIcons[0].imgRepeat.SetVisibility(WardrobeModule.listBuffRepeat.Contains(kvp.Key.SuitGroupID));
							}
							else
							{
								listSuitIcons[0].imgRepeat.SetVisibility(false);
							}
							
							// The effect plays only while needShowEffect is set and only for suits
							// that were not reached at the previous call.
							if (needShowEffect && !suitsBefore.Contains(kvp.Key))
							{
								listSuitIcons[0].effect.SetVisibility(true);
								listSuitIcons[0].effect.PlayUMGAnimationByName(kvp.Key.SuitIconEffect, 0);
							}
							else
							{
								listSuitIcons[0].effect.SetVisibility(false);
							}
						}
					}
					if (!find)
					{
						listSuitIcons[0].icon.SetSprite(UnifiedConfig.SpecialPara.GetStringData("Wardrobe_WuQi"));
						listSuitIcons[0].text.text = "";
						listSuitIcons[0].imgRepeat.SetVisibility(false);
						listSuitIcons[0].effect.SetVisibility(false);
					}
				}
				else if (index == 1)
				{
					bool find = false;
					foreach (var kvp in groupSuits)
					{
						if (kvp.Key.SuitGroupType == 2)
						{
							find = true;
							listSuitIcons[1].icon.SetSprite(kvp.Key.SuitIcon);
							listSuitIcons[1].text.text = Global.ToString_Region(kvp.Value) + "/" + Global.ToString_Region(kvp.Key.EquipNum);
							
							if (WardrobeModule.ListBuffActivated[index + 1] == currLevel)
							{
								listSuitIcons[1].imgRepeat.SetVisibility(WardrobeModule.listBuffRepeat.Contains(kvp.Key.SuitGroupID));
							}
							else
							{
								listSuitIcons[1].imgRepeat.SetVisibility(false);
							}
							
							if (needShowEffect && !suitsBefore.Contains(kvp.Key))
							{
								listSuitIcons[1].effect.SetVisibility(true);
								listSuitIcons[1].effect.PlayUMGAnimationByName(kvp.Key.SuitIconEffect, 0);
							}
							else
							{
								listSuitIcons[1].effect.SetVisibility(false);
							}
						}
					}
					if (!find)
					{
						listSuitIcons[1].icon.SetSprite(UnifiedConfig.SpecialPara.GetStringData("Wardrobe_ShiPin"));
						listSuitIcons[1].text.text = "";
						listSuitIcons[1].imgRepeat.SetVisibility(false);
						listSuitIcons[1].effect.SetVisibility(false);
					}
				}
				else
				{
					foreach (var kvp in groupSuits)
					{
						if (kvp.Key.SuitGroupType == 1)
						{
							result.Add(kvp.Value);
							vos.Add(kvp.Key);
						}
					}
					for (int i = 0; i < 3; i++)
					{
						// A type 1 suit fills an icon only with a positive count, and no more than
						// three such suits are shown.
						if (result.Count > i && result[i] > 0)
						{
							listSuitIcons[i + 2].icon.SetSprite(vos[i].SuitIcon);
							listSuitIcons[i + 2].text.text = Global.ToString_Region(result[i]) + "/" + Global.ToString_Region(vos[i].EquipNum);

							if (WardrobeModule.ListBuffActivated[index + 1] == currLevel)
							{
								listSuitIcons[i + 2].imgRepeat.SetVisibility(WardrobeModule.listBuffRepeat.Contains(vos[i].SuitGroupID));
							}
							else
							{
								listSuitIcons[i + 2].imgRepeat.SetVisibility(false);
							}
							if (needShowEffect && !suitsBefore.Contains(vos[i]))
							{
								listSuitIcons[i + 2].effect.SetVisibility(true);
								listSuitIcons[i + 2].effect.PlayUMGAnimationByName(vos[i].SuitIconEffect, 0);
							}
							else
							{
								listSuitIcons[i + 2].effect.SetVisibility(false);
							}
						}
						else
						{
							listSuitIcons[i + 2].icon.SetSprite(UnifiedConfig.SpecialPara.GetStringData("Wardrobe_FangJu"));
							listSuitIcons[i + 2].text.text = "";
							listSuitIcons[i + 2].imgRepeat.SetVisibility(false);
							listSuitIcons[i + 2].effect.SetVisibility(false);
						}
					}
				}
			}

			// Recording this call's suits lets the next effect-enabled refresh tell which are new;
			// the flag is then cleared so later refreshes do not replay effects.
			suitsBefore.Clear();
			foreach (var kvp in groupSuits)
			{
				if (!suitsBefore.Contains(kvp.Key))
				{
					suitsBefore.Add(kvp.Key);
				}
			}
			needShowEffect = false;

			// Re-assigned on each refresh; the handler reads currLevel when clicked.
			btnFloatSuit.OnClick = delegate()
			{
				UIViewManager.Instance.OpenWindow(UIViewID.WardrobeBuff, true, currLevel);
			};
		}

		public void RefreshModel()
		{			
			// Loads the stand scene at a fixed offset and finds its attach transform, then
			// requests the role model of the active mode asynchronously; LoadRoleComplete finishes
			// the work. The stand's two meshes are swapped to match the mode.
			m3DModelPosition = new Vector3(0, 0, 120000);

			GameObject standPosition = LoadModel("/Game/Prefabs/Model/Actorview_EquipWardrobe.Actorview_EquipWardrobe_C", false, 100007);

			mTargetTransform = standPosition.GetComponentByName<ZalbeRia.Transform>("UnityTransform");

			OccupationVO occData = FlatBufferVO<OccupationVO>.Instance.GetData(Global.Data.roleData.Occupation);

            // mModelPath must be set before the async load, because LoadRoleComplete reads it for
            // both the error message and instantiation.
            mModelPath = IsAngelShowing ? occData.AngelEquipWardrobeModle : occData.EquipWardrobeModle;

            AssetManager.LoadAssetAsync(mModelPath, LoadRoleComplete);

            StaticMeshComponent smc = standPosition.GetComponentByName<StaticMeshComponent>("Noraml");
            standPosition.GetComponentByName<StaticMeshComponent>("Noraml").SetVisible(!IsAngelShowing, true);
            standPosition.GetComponentByName<StaticMeshComponent>("Angel").SetVisible(IsAngelShowing, false);
		}

        public void LoadRoleComplete(bool success)
        {
            // Any previous model is removed first, even when the new load failed, so at most one
            // model stays attached.
            if (mPlayer != null)
            {
                mPlayer.cachedTransform.Detach();
                mPlayer.Destroy();
                mPlayer = null;
            }

            if (!success)
            {
                Debug.LogError("Failed to load player asset " + mModelPath);
            }
            else
            {
                mPlayer = GameObject.InstantiatePrefab(mModelPath);

                // Stays inactive until LoadEquipCompleted attaches it to the stand.
                mPlayer.SetActive(false);

                AldaRix.GameCore.RoleLoaderData data = new AldaRix.GameCore.RoleLoaderData();

                data.goodsDataList = new List<Server.Data.GoodsData>();

                // Star levels stay 0 in normal mode and when the module holds no data for the
                // level; in angel mode an empty hand counts as star 1.
                int leftStar = 0, rightStar = 0;
                if (!IsAngelShowing)
                {
                    // 装备列表
                    if (WardrobeModule.DicData.ContainsKey(currLevel))
                    {
                        // Every slot value of the level is passed on, including null entries.
                        foreach (KeyValuePair<int, Server.Data.GoodsData> kv in WardrobeModule.DicData[currLevel].DicGoods)
                        {
                            data.goodsDataList.Add(kv.Value);
                        }
                    }
                }
                else
                {
                    if (WardrobeModule.DicData.ContainsKey(currLevel))
                    {
                        // Slots 0 and 4 are read by indexer, so both keys must exist for the
                        // level.
                        Server.Data.GoodsData gdLeft = WardrobeModule.DicData[currLevel].DicGoods[0];
                        leftStar = gdLeft != null ? ConfigVO<AngelsWeaponVO>.Instance.GetData(gdLeft.GoodsID).StarLv : 1;

                        Server.Data.GoodsData gdRight = WardrobeModule.DicData[currLevel].DicGoods[4];
                        rightStar = gdRight != null ? ConfigVO<AngelsWeaponVO>.Instance.GetData(gdRight.GoodsID).StarLv : 1;
                    }
                }

                data.occupation = Global.Data.roleData.Occupation;
                data.roleSex = Global.Data.roleData.RoleSex;
				data.IsShowTouKui = true;

                AssambledMeshComponent mesh = mPlayer.AddComponent<AssambledMeshComponent>();

                WardrobeModule.LoadSkeletonAsync(mesh, data, currLevel, LoadEquipCompleted, leftStar, rightStar);
            }
        }

        public void LoadEquipCompleted()
        {
            // Snaps the model to the stand transform found in RefreshModel, resets its offset, and
            // only then shows it.
            mPlayer.cachedTransform.AttachTo(mTargetTransform, EAttachMethod.SnapToTarget);
            mPlayer.cachedTransform.localPosition = new ZalbeRia.Vector3(0, 0, 0);
            mPlayer.SetActive(true);
		}

		/// <summary>
		/// 显示浮现属性
		/// </summary>
		public void ShowBuffPart()
		{
			// Fills the three suit-buff blocks for group types 1 to 3 at the current level. Each
			// block lists its suit groups with one line per tier, active when enough goods of the
			// group are equipped, puts groups with an active tier before all-gray ones, and wires
			// the block toggle that enables, swaps or disables the level's buff for that type
			// through WardrobeModule.ChangeSuit.
			var listVO = FlatBufferVO<EquipSuitConfigVO>.Instance.GetDataList(true);

			for (int i = 0; i < 3; i++)
			{
				List<EquipSuitConfigVO> selectVO = new List<EquipSuitConfigVO>();
				foreach (var vo in listVO)
				{
					if ((vo.Occupation == Global.Data.roleData.Occupation || vo.Occupation < 0) && vo.WardrobeIDs.Contains(currLevel))
					{
						if (vo.SuitGroupType == i + 1)
						{
							selectVO.Add(vo);
						}
					}
				}

				// Block widgets are named by 0-based index, so block i shows group type i + 1; a
				// new wrapper is created on every call.
				PELLAREX.PrefabWidget wardrobeSuitBuff = mMainWindow.GetWidgetByName("Item_MainTao_C_" + i) as PELLAREX.PrefabWidget;
				WardrobeSuitBuffBlock block = new WardrobeSuitBuffBlock(wardrobeSuitBuff);

				block.group = i;
				block.txtTitle.text = WardrobeModule.GetSuitTitle(i);
				if (selectVO.Count > 0) // 天赋不为空
				{
					block.pnlNone.SetVisibility(false);
					block.box.SetVisibility(true);
					
					//分组【groupID, [VO1, VO2]】
					Dictionary<int, List<EquipSuitConfigVO>> dicVO = new Dictionary<int, List<EquipSuitConfigVO>>();
					foreach (EquipSuitConfigVO vo in selectVO)
					{
						if (!dicVO.ContainsKey(vo.SuitGroupID))
						{
							List<EquipSuitConfigVO> list = new List<EquipSuitConfigVO>();
							dicVO.Add(vo.SuitGroupID, list);
						}
						dicVO[vo.SuitGroupID].Add(vo);
					}

					// 排序分类后的效果条目【2件func2激活 > 2件功能一激活 > 天赋未激活】
					block.box.ClearChildren(); // 清空容器

					bool isActivate = false; // 当前效果是否全部未激活
					List<WardrobeSuitBuffItem> listItem = new List<WardrobeSuitBuffItem>();
					foreach (KeyValuePair<int, List<EquipSuitConfigVO>> kvp in dicVO) //单组
					{
						WardrobeSuitBuffItem item = new WardrobeSuitBuffItem();

                        item.box.ClearChildren();

                        // 激活匹配件数
                        int actDegree = 0;
						// actDegree counts equipped goods of this level in the group, e.g. 3 of
						// them activate tiers needing 2 and 3 but not 4.
						if (WardrobeModule.DicData.ContainsKey(currLevel))
						{
							foreach (Server.Data.GoodsData gd in WardrobeModule.DicData[currLevel].DicGoods.Values)
							{
								if (gd != null && gd.EquipSuitGroupID == kvp.Value[0].SuitGroupID)
									actDegree++;
							}
						}
						
						int lovercount = 0; // 基础件数

						bool isAllGray = true; // 当前天赋是否全灰
						foreach (EquipSuitConfigVO v in kvp.Value) //单个条目
						{				
							WardrobeBuffLine buffLine = new WardrobeBuffLine();							
							if (actDegree >= v.EquipNum)
							{
								// A reached tier reads as a repeat when the group is in
								// listBuffRepeat, the module's in-bag count for it also reaches
								// the tier, and this level holds the type's active buff; that line
								// uses the inactive style key.
								if(WardrobeModule.listBuffRepeat.Contains(v.SuitGroupID) 
								   && WardrobeModule.listBuffInBag[v.SuitGroupID] >= v.EquipNum 
								   && WardrobeModule.ListBuffActivated[v.SuitGroupType] == currLevel)
								{
									buffLine.text.text = string.Format(Global.GetLang("Wardrobe_RepeatSkillSuitDescribe"),
																	   v.EquipNum,
																	   v.GetSuitGroupName_Language() + v.SuitID,
																	   string.Format(v.GetSuitEffectDescribe_Language(), "EquipSuitNoActivity"));
								}
								else
								{
									buffLine.text.text = string.Format(Global.GetLang("Wardrobe_CollectDescribe"), 
																	   v.EquipNum, 
                                                                       v.GetSuitGroupName_Language() + v.SuitID, 
																	   string.Format(v.GetSuitEffectDescribe_Language(), "EquipSuitAttrActivity"));
								}

								isAllGray = false;
								isActivate = true;
							}
							else
							{
								buffLine.text.text = string.Format(Global.GetLang("Wardrobe_UnCollectDescribe"), 
								                                   v.EquipNum, 
								                                   v.GetSuitGroupName_Language() + v.SuitID,
								                                   string.Format(v.GetSuitEffectDescribe_Language(), "EquipSuitNoActivity"));
							}
							item.box.AddChild(buffLine.m_selfWidget); // 添加效果条目
							// lovercount ends up with the EquipNum of the group's last row and
							// becomes the denominator in the group title.
							lovercount = Mathf.Max(new int[] { v.EquipNum });
						}

						item.isGray = isAllGray;
						if (isAllGray)
						{
							item.imgIcon.SetSprite(kvp.Value[0].SuitIconLock);
						}
						else
						{
							item.imgIcon.SetSprite(kvp.Value[0].SuitIcon);
						}
						// The title is the group name, a localized opener, then
						// actDegree/lovercount and a closing parenthesis, e.g. 3/4).
						item.txtName.text = kvp.Value[0].GetSuitGroupName_Language() + Global.GetLang("STR_111062") + Global.ToString_Region(actDegree) + "/" + Global.ToString_Region(lovercount) + ")";
						
						listItem.Add(item);
					}
					
					// 容器末尾追加新条目，容器嵌套布局条目可被底层计算为内容区并撑开容器空间
					foreach (WardrobeSuitBuffItem item in listItem)
					{
						if (!item.isGray)
							block.box.AddChild(item.m_selfWidget);
					}
					foreach (WardrobeSuitBuffItem item in listItem)
					{
						if (item.isGray)
							block.box.AddChild(item.m_selfWidget);
					}

					// 激活面板
					bool isCurrentUsing = (WardrobeModule.ListBuffActivated[i + 1] == currLevel);
					if (isCurrentUsing)
					{
						block.pnlUsing.SetVisibility(true);
						block.pnlUnused.SetVisibility(false);
					}
					else
					{
						block.pnlUsing.SetVisibility(false);
						block.pnlUnused.SetVisibility(true);
					}

					string ss = "Wardrobe_BuffIcon_" + (i + 1) + "_" + (isCurrentUsing ? 1 : 0);
					block.icon.SetSprite(UnifiedConfig.SpecialPara.GetStringData(ss));
					block.toggle.tag = i + 1;
					block.toggle.OnClick = delegate()
					{
						// The toggle tag (type 1 to 3) becomes currGroupType before any branch,
						// because the confirm paths below filter goods by it.
						currGroupType = block.toggle.tag;

						int levelInUse = WardrobeModule.ListBuffActivated[block.group + 1]; //原套装，-1代表没有激活
						// Three cases by the level holding this type's buff: another level
						// (confirm a swap), none at or below 0 (enable), or this level (confirm
						// disabling).
						if (levelInUse > 0 && levelInUse != currLevel) //还有套装正在启用，替换套装
						{
							//替换提示弹窗
							Action<MessageBoxView> cancel = delegate (MessageBoxView messageBoxView)
							{
								messageBoxView.CloseWindow();
							};
							Action<MessageBoxView> confirm = delegate (MessageBoxView messageBoxView)
							{
								messageBoxView.CloseWindow();

								List<Server.Data.GoodsData> list = new List<Server.Data.GoodsData>();

								// Keeps equipped goods of this level whose suit config for the
								// role's occupation has the toggled type; goods without such a
								// config are skipped.
								if (WardrobeModule.DicData.ContainsKey(currLevel))
								{
									foreach (Server.Data.GoodsData gd in WardrobeModule.DicData[currLevel].DicGoods.Values)
									{
										if (gd == null)
										{
											continue;
										}
										int groupId = gd.EquipSuitGroupID;
										EquipSuitConfigVO checkVO = WardrobeModule.GetEquipSuitConfigVO(groupId, Global.Data.roleData.Occupation);

										if (checkVO == null)
										{
											continue;
										}

										if (checkVO.SuitGroupType == currGroupType)
										{
											list.Add(gd);
										}
									}
								}

								//普通或高级检查是否重复【套装可能会重复，但是属性不重复】
								Dictionary<EquipSuitConfigVO, int> groupSuits = new Dictionary<EquipSuitConfigVO, int>();
								List<EquipSuitConfigVO> suitConfig = FlatBufferVO<EquipSuitConfigVO>.Instance.GetDataList(true);

								foreach (Server.Data.GoodsData gd in list)
								{
									int id = gd.EquipSuitGroupID;
									List<EquipSuitConfigVO> tempList = new List<EquipSuitConfigVO>();
									foreach (EquipSuitConfigVO evo in suitConfig)
									{
										if (evo.SuitGroupID == id && evo.SuitGroupType == currGroupType && evo.WardrobeIDs.Contains(currLevel) &&
											(evo.Occupation < 0 || evo.Occupation == Global.Data.roleData.Occupation))
										{
											tempList.Add(evo);
										}
									}

									int count = 0;
									foreach (Server.Data.GoodsData tempGD in list)
									{
										if (tempGD.EquipSuitGroupID == id)
											count++;
									}
									EquipSuitConfigVO vo = null;
									foreach (EquipSuitConfigVO tempVO in tempList)
									{
										if (count >= tempVO.EquipNum)
										{
											vo = tempVO;
										}
									}
									if (vo != null && !groupSuits.ContainsKey(vo))
										groupSuits.Add(vo, count);
								}
								EquipSuitConfigVO repeatVo = null;
								foreach (var kvp in groupSuits)
								{
									if (WardrobeModule.listBuffInBag.ContainsKey(kvp.Key.SuitGroupID))
									{
										repeatVo = kvp.Key;
									}
								}
								if(repeatVo != null)
								{									
									Action<MessageBoxView> cancelReplace = delegate (MessageBoxView repeatSuitBox) // 天赋替换提示-取消
									{
										repeatSuitBox.CloseWindow();
									};
									Action<MessageBoxView> confirmReplace = delegate (MessageBoxView repeatSuitBox) // 天赋替换提示-确定
									{
										repeatSuitBox.CloseWindow();
										// ChangeSuit takes the 0-based block index, while
										// ListBuffActivated is read with block.group + 1.
										WardrobeModule.ChangeSuit(currLevel, block.group);
									};
									string message = string.Format(Global.GetLang("Wardrobe_RepeatSkillSuitMessage"), repeatVo.GetSuitGroupName_Language());
									MessageBoxView.ShowMessageBox(message, Global.GetLang("STR_101243"), cancelReplace,
										Global.GetLang("STR_101244"), confirmReplace, true);
								}
								else
								{
									WardrobeModule.ChangeSuit(currLevel, block.group);
								}
							};
							WardrobeVO oldLv = WardrobeModule.GetVObyLevel(levelInUse);
                            string msg = string.Format(Global.GetLang("Wardrobe_SuitEquipChangeMessage"), oldLv.Name, WardrobeModule.GetSuitTitle(block.group));
                            MessageBoxView.ShowMessageBox(msg, Global.GetLang("STR_101243"), cancel,
								Global.GetLang("STR_101244"), confirm, true);

						}
						else if (levelInUse <= 0) //没有套装启用，启用套装
						{							
							// Same filtering and repeat check as the swap path, but without the
							// first confirmation, since no level holds this buff yet.
							List<Server.Data.GoodsData> list = new List<Server.Data.GoodsData>();

							if (WardrobeModule.DicData.ContainsKey(currLevel))
							{
								foreach (Server.Data.GoodsData gd in WardrobeModule.DicData[currLevel].DicGoods.Values)
								{
									if (gd == null)
										continue;
									
									int groupId = gd.EquipSuitGroupID;
									EquipSuitConfigVO checkVO = WardrobeModule.GetEquipSuitConfigVO(groupId, Global.Data.roleData.Occupation);

									if (checkVO == null)
									{
										continue;
									}

									if (checkVO.SuitGroupType == currGroupType)
									{
										list.Add(gd);
									}
								}
							}
							
							Dictionary<EquipSuitConfigVO, int> groupSuits = new Dictionary<EquipSuitConfigVO, int>();
							List<EquipSuitConfigVO> suitConfig = FlatBufferVO<EquipSuitConfigVO>.Instance.GetDataList(true);
							
							foreach (Server.Data.GoodsData gd in list)
							{
								int id = gd.EquipSuitGroupID;
								List<EquipSuitConfigVO> tempList = new List<EquipSuitConfigVO>();
								foreach (EquipSuitConfigVO evo in suitConfig)
								{
									if (evo.SuitGroupID == id && evo.SuitGroupType == currGroupType && evo.WardrobeIDs.Contains(currLevel) &&
										(evo.Occupation < 0 || evo.Occupation == Global.Data.roleData.Occupation))
									{
										tempList.Add(evo);
									}
								}

								int count = 0;
								foreach (Server.Data.GoodsData tempGD in list)
								{
									if (tempGD.EquipSuitGroupID == id)
										count++;
								}
								EquipSuitConfigVO vo = null;
								foreach (EquipSuitConfigVO tempVO in tempList)
								{
									if (count >= tempVO.EquipNum)
									{
										vo = tempVO;
									}
								}
								if (vo != null && !groupSuits.ContainsKey(vo))
									groupSuits.Add(vo, count);
							}
							EquipSuitConfigVO repeatVo = null;
							foreach (var kvp in groupSuits)
							{
								if (WardrobeModule.listBuffInBag.ContainsKey(kvp.Key.SuitGroupID))
								{
									repeatVo = kvp.Key;
								}
							}

							if (repeatVo != null)
							{
								Action<MessageBoxView> cancelReplace = delegate (MessageBoxView repeatSuitBox) // 天赋替换提示-取消
								{
									repeatSuitBox.CloseWindow();
								};
								Action<MessageBoxView> confirmReplace = delegate (MessageBoxView repeatSuitBox) // 天赋替换提示-确定
								{
									repeatSuitBox.CloseWindow();
									WardrobeModule.ChangeSuit(currLevel, block.group);
								};
								string message = string.Format(Global.GetLang("Wardrobe_RepeatSkillSuitMessage"), repeatVo.GetSuitGroupName_Language());
								MessageBoxView.ShowMessageBox(message, Global.GetLang("STR_101243"), cancelReplace,
									Global.GetLang("STR_101244"), confirmReplace, true);
							}
							else
							{
								WardrobeModule.ChangeSuit(currLevel, block.group);
							}
						}
						else //当前套装正在启用，取消使用
						{
							//替换提示弹窗
							Action<MessageBoxView> cancel = delegate (MessageBoxView messageBoxView)
							{
								messageBoxView.CloseWindow();
							};
							Action<MessageBoxView> confirm = delegate (MessageBoxView messageBoxView)
							{
								messageBoxView.CloseWindow();
								WardrobeModule.ChangeSuit(currLevel, block.group);
							};
							// Disabling the level's own buff goes through ChangeSuit with the same
							// arguments, after a confirmation naming this level and the suit
							// title.
							WardrobeVO oldLv = WardrobeModule.GetVObyLevel(currLevel);
                            string msg = string.Format(Global.GetLang("Wardrobe_SuitEquipUnuseMessage"), oldLv.Name, WardrobeModule.GetSuitTitle(block.group));
                            MessageBoxView.ShowMessageBox(msg, Global.GetLang("STR_101243"), cancel,
								Global.GetLang("STR_101244"), confirm, true);
						}
					};
					// Without any active tier the toggle and both usage panels are hidden and the
					// not-activated text shows instead.
					block.txtUnActivated.SetVisibility(!isActivate);
					block.toggle.SetVisibility(isActivate, false, true);
					if (!isActivate)
					{
						block.pnlUsing.SetVisibility(isActivate);
						block.pnlUnused.SetVisibility(isActivate);
					}
				}
				else // 天赋为空
				{
					// No config rows for this type at this level: only the empty panel, the
					// not-activated text and the type's unused icon show.
					block.pnlNone.SetVisibility(true);
					block.box.SetVisibility(false);
					block.txtUnActivated.SetVisibility(true);
					block.toggle.SetVisibility(false, false, true);
					block.pnlUsing.SetVisibility(false);
					block.pnlUnused.SetVisibility(false);

					string ss = "Wardrobe_BuffIcon_" + (i + 1) + "_" + 0;
					block.icon.SetSprite(UnifiedConfig.SpecialPara.GetStringData(ss));
				}
			}
		}

		/// <summary>
		/// 显示浮现属性
		/// </summary>
		public void ShowAttributePart()
		{
			// Fills the 12 attribute rows of the current level: each row uses the equipped goods,
			// or the level's default goods id for the slot when empty, and takes its stat from the
			// goods' WardrobeAttr string "type,value,..."; colors come from the goods quality, or
			// DropColorVO row -1 when the slot is empty.
			for (int i = 0; i < 12; i++)
			{
				WardrobeAttrItem item = listItems[i];
				Server.Data.GoodsData gd = null;

				if (WardrobeModule.DicData.ContainsKey(currLevel))
				{
					// Indexing DicGoods directly expects every slot key 0 to 11 to exist for a
					// level the module holds.
					gd = WardrobeModule.DicData[currLevel].DicGoods[i];
				}

				WardrobeVO vo = WardrobeModule.GetVObyLevel(currLevel);

				int id = gd == null ? vo.DefaultEquipAttr[i] : gd.GoodsID;

				GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(id);

				DropColorVO color = ConfigVO<DropColorVO>.Instance.GetData(gd == null ? -1 : data.GoodsQuality);

				item.imgIcon.SetSprite(string.Format("/Game/UI/Atlas/0_20/YiChu/Frames/yichushuxingtu{0}_png", i));

				item.imgIcon.SetRGBColor(color.WardrobeIconColor);

				int foodType = 0;
				float foodNum = 0;
				string[] ss = data.WardrobeAttr.Split(',');
				// With fewer than three comma parts the stat type and value stay 0.
				if (ss.Length >= 3)
				{
					foodType = int.Parse(ss[0]);
					foodNum = float.Parse(ss[1]);
				}
				//数量*100
				item.txtName.text = Global.GetLang(AldaRix.GameLogic.Properties.ExtPropIndexes.ExtPropIndexChineseNames[foodType]);
				item.txtName.SetColor(color.WardrobeAttrNameColor);

				// Integer stats show the raw value; others are fractions shown as percent, e.g.
				// 0.12 reads 12%.
				if (RoleTipVO.IsInt(foodType))
				{
					item.txtNum.text = Global.ToString_Region(foodNum);
				}
				else
				{
					item.txtNum.text = Global.ToString_Region(foodNum * 100) + "%";
				}

				item.txtNum.SetColor(color.WardrobeAttrNumColor);
			}
		}
		#endregion

		#region 打开或关闭背包
		/// <summary>
		/// 打开背包
		/// </summary>
		public void ShowBagPanel()
        {
			// Dispatches to the bag panel of the active mode; every bag opening elsewhere in this
			// class goes through here.
			if (IsAngelShowing)
				ShowAngelBagPanel();
			else
				ShowNormalBagPanel();
		}

		public void ShowNormalBagPanel()
		{
            WardrobeModule.IsBagOpen = true;
            pnlBag.SetVisibility(true);

            WardrobeVO data = WardrobeModule.GetVObyLevel(currLevel);

			txtBagIntro.text = string.Format(Global.GetLang("Wardrobe_EmptyDescribe"), EquipUpgradeVO.GetNameBySuitId(currLevel));

			// Opening the bag for a level with better gear adds it to LevelIgnores and re-checks
			// the better-gear dot, then the view's dots are refreshed.
			if (WardrobeModule.LevelBetter.Contains(currLevel))
			{
				WardrobeModule.LevelIgnores.Add(currLevel);
				WardrobeModule.CheckRedDotForBetter();
			}
			RefreshRedDots();

			listBag.Clear();
			List<Server.Data.GoodsData> list = BagCangKuManager.GetGoodsDataListByBagType(GoodsBagTypes.GoodsBagType_bag);

			BagCangKuManager.SortGoodsData(list);

			foreach (Server.Data.GoodsData gd in list)
			{
				// Unlike the angel bag, CanEquip is called without the second flag and no hand
				// filter applies.
				if (WardrobeModule.CanEquip(gd) && gd.Using <= 0)
				{
					listBag.Add(gd);
				}
			}

			int showLines = listBag.Count / 4 + (listBag.Count % 4 > 0 ? 1 : 0);
			showLines = Mathf.Max(3, showLines);
            
            boxBag.AddItemData(showLines);
            boxBag.OnGenerateEntry = OnBagGenerateEntry;
        }

        /// <summary>
        /// 关闭背包
        /// </summary>
        public void CloseBagPanel()
		{
			WardrobeModule.IsBagOpen = false;
			pnlBag.SetVisibility(false);
		}

		/// <summary>
		/// 填充格子
		/// </summary>
		/// <param name="index"></param>
		/// <param name="widget"></param>
		public void OnBagGenerateEntry(int index, PrefabWidget widget)
		{
			// Fills one bag row's four icons, Icon1 to Icon4. The row index is taken as 1-based:
			// the listBag position is i + (index - 1) * constColumn - 1, e.g. row 2, column 3
			// gives 3 + 4 - 1 = 6. Positions past the end of the list show an empty icon.
			int i = 1;
			while (i < 5)
			{
				PELLAREX.PrefabWidget bagIcons = widget.GetWidgetByName(string.Format("Icon{0}", i)) as PELLAREX.PrefabWidget;

				// 复用格子对象
				var icon = bagIcons.userData as QuadGoodsIcon;
				// The icon wrapper is cached on the widget's userData so recycled rows reuse it,
				// and Reset clears its previous contents first.
				if (icon == null)
				{
					icon = new QuadGoodsIcon(bagIcons, null);
					bagIcons.userData = icon;
				}

				icon.Reset();

				int id = i + (index - 1) * constColumn;

				if (listBag.Count <= id - 1)
				{
					icon.SetGoodsData(null);
				}
				else
				{
					var gd = listBag[id - 1];
					icon.SetGoodsData(gd);
					icon.SetJianDingVisibility(GoodsManager.IsNeedJianDing(gd));
					// The mask covers goods that CanEquip rejects in its default form.
					icon.SetMaskImageVisiblility(!WardrobeModule.CanEquip(gd));
					icon.OnClick = delegate ()
					{
						// The handler reads the icon's goods at click time, so a reused icon opens
						// the tip for what it currently shows.
						if (icon.GoodsDataObject != null)
						{
							UIViewManager.Instance.SafeOpenWindow(UIViewID.EquipTip, delegate (UIView view)
							{
								EquipTipView equipTipView = view as EquipTipView;
								if (equipTipView != null)
									equipTipView.Init(icon.GoodsDataObject, GoodsOwnerTypes.Wardrobe, UIViewID.Wardrobe);
							});
						}
					};
				}

				++i;
			}
		}
		#endregion
	}
}
