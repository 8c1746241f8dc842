/*
 * Builds and drives the pop-up tip for one goods item. OnOpen loads the layout, caches its widgets
 * and wires the close, compose and get-way buttons, so it has to run before Init or any other
 * method here. Init then fills the header from the GoodsData and its GoodVO config, rebuilds the
 * attribute list by appending row prefabs to ScrollBoxAttribute in display order, builds the
 * action buttons through InitMenu and starts any countdown timer. Almost every public method first
 * asks m_Extend and skips its own body when that hook returns true. The contrast methods open a
 * second instance of this view beside the first, and OnClose resets the shared static and
 * per-window state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using Server.Data;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Tip window for a single item; the fields below are filled by OnOpen, and the per-item state
    /// (goods, owner type, opener view, hidden buttons) is replaced on every Init.
    /// </summary>
    public class GoodTipView : UIView
    {
        public BagLogic mLogic;

        public TMButton closeBtn;

        //取得方式按钮
        public TMButton mGetWayBtn;

        public TMImage backImage;
        public TMImage icon;
        public CanvasPanel mJiPin;

        public CanvasPanel mCanvasPanel_JiaoYiPanel;

        public TextBlock title;//名字
        public TextBlock txtNum;//等级
        public TextBlock txtType;//类型
        public TextBlock occupation;//职业
        public TextBlock goodsNum;//数量
        public ScrollBox ScrollBoxAttribute; //属性滤镜

        public TextBlock level;//等级
        public TextBlock Text_price;//交易价格
        public TMImage iconMoney;
        public HorizontalBox bangding;//邦定
        public CanvasPanel goodprice;//交易价格
        public CanvasPanel CanvasPanelMoney;//交易价格
        public CanvasPanel buttons;//按钮
        public VerticalBox VerticalBoxButton;//按钮列表
        public RichTextBlock TextStory;//故事
        public TMButton Button_HeCheng;//合成显示
        /// <summary>
        /// Where the shown item comes from. None and XiangQianGem get the full action menu in
        /// InitMenu. OtherRole stops the glory-record request and is forwarded to the fashion
        /// preview.
        /// </summary>
        public GoodsOwnerTypes mGoodsOwnerTypes = GoodsOwnerTypes.None;
        /// <summary>
        /// View that opened this tip; CloseLastView closes it and InitMenu passes it to every bound
        /// button.
        /// </summary>
        public UIViewID mUIViewID = UIViewID.None;
        public GoodsData mGoodsData;
        public GoodsData GoodsData
        {
            get { return mGoodsData; }
        }
        /// <summary>
        /// Button ids used instead of the GoodVO's ItemButton, but only while IsCustomTipStyle is
        /// true; OnClose clears the flag, not the array.
        /// </summary>
        public int[] CustomButtonArray;//自定义的按钮数组
        public bool IsCustomTipStyle = false;//是否是自定义的按钮

        /// <summary>
        /// Ids of buttons InitMenu must skip; Init replaces this with the caller's list, which may
        /// be null.
        /// </summary>
        public List<int> mHideBtns = new List<int>();//屏蔽的按钮列表

        public EquipTipEffect mEquipTipEffect;

        public bool IsRongYaoCard = false;
        //华丽装备 获得方式
        public GoodsGetWayWidget mGoodsGetWayView;
        /// <summary>
        /// GoodVO category of the current item, set in Init; the close handler checks it for
        /// EQUIP_SHOW.
        /// </summary>
        public int mCategory;

        public HorizontalBox mHorizontalBoxRoott;
        public CanvasPanel mRootPanel;
        public HorizontalBox mHorizontalBoxRoot;

        public TMButton mButton_More;

        public TMTextBlock TMText_Now;//当前item已被装备提示

        #region 元神霸石
        //元神霸石
        public CanvasPanel CanvasPanel_DianShu;
        public TextBlock DianShu;
        public CanvasPanel jingyan;
        public TextBlock Text_price_1;
        public CanvasPanel mPnlCountDown;               //限时强化-部分道具都有
        public RichTextBlock mTxtCountDown;             //回收-倒计时
        public CanvasPanel Canvas_PetSkillIcon;
        public TMImage TMImage_PetIcon;
        public TMImage TMImage_PetQuality;
        #endregion

        public CanvasPanel TradeTipPanel;//交易相關的提示Panel

        public PrefabWidget ZuoQiYuLan_Tips1;
        public CanvasPanel CanvasPanel_160;

        /// <summary>
        /// Consecutive quick-buy clicks; OnUpdate zeroes it once the clock passes
        /// mClearClickTimesTimer.
        /// </summary>
        public int mClickTimes = 0;
        /// <summary>
        /// Clock value after which the click count lapses; 0 means any current time has passed, so
        /// the count is cleared on the next update.
        /// </summary>
        public long mClearClickTimesTimer = 0;

        /// <summary>
        /// At most one live countdown; any old timer is disposed before a new one is made and again
        /// in OnClose.
        /// </summary>
        DispatcherTimer timerCountDown;
        //tip的扩展处理
        public GoodTipViewExtend m_Extend = null;

        public PetTagBlock mPetTagBlock;

        // 角标
        public TMImage mCornerMarkIcon;

        /// <summary>
        /// Caller-supplied callback run last by the close button handler.
        /// </summary>
        public Action OnClickCloseAction;

        /// <summary>
        /// Global filter checked first for each configured button in InitMenu; returning true drops
        /// that button. The button config passed in can be null.
        /// </summary>
        public static Func<GoodsTipsButtonVO, GoodsData, GoodTipView, bool> OverrideGoodsTipsButtonAction;

        /// <summary>
        /// If m_Extend.UIOpen returns true, none of the widget lookups, click handlers or
        /// AddToViewport below run.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            mLogic = ModuleManager.Instance.GetUILogic<BagLogic>();

            mMainWindow = LoadUI(GetUIPath());
            m_Extend = new GoodTipViewExtend();
            // Must follow LoadUI, since the hook receives the loaded window.
            if (m_Extend.UIOpen(mMainWindow))
                return;

            mRootPanel = mMainWindow.GetWidgetByName("RootPanel") as CanvasPanel;
            mHorizontalBoxRoott = mMainWindow.GetWidgetByName("HorizontalBox_136") as HorizontalBox;

            mHorizontalBoxRoot = mMainWindow.GetWidgetByName("HorizontalBox_82") as HorizontalBox;
            icon = mMainWindow.GetWidgetByName("icon") as TMImage;

            mJiPin = mMainWindow.GetWidgetByName("JiPin") as CanvasPanel;
            mJiPin.SetVisibility(false);

            mCanvasPanel_JiaoYiPanel = mMainWindow.GetWidgetByName("CanvasPanel_PaiMai") as CanvasPanel;
            if (mCanvasPanel_JiaoYiPanel != null)
            {
                mCanvasPanel_JiaoYiPanel.SetVisibility(false);
            }


            backImage = mMainWindow.GetWidgetByName("backImage") as TMImage;
            // txtNum and level both resolve to the same "level" widget, so hiding level in the gem
            // branch of Init also hides the text txtNum writes.
            txtNum = mMainWindow.GetWidgetByName("level") as TextBlock;
            txtType = mMainWindow.GetWidgetByName("txtType") as TextBlock;
            title = mMainWindow.GetWidgetByName("title") as TextBlock;

            occupation = mMainWindow.GetWidgetByName("occupation") as TextBlock;
            goodsNum = mMainWindow.GetWidgetByName("goodsNum") as TextBlock;
            Button_HeCheng = mMainWindow.GetWidgetByName("hecheng") as TMButton;
            ScrollBoxAttribute = mMainWindow.GetWidgetByName("ScrollBoxAttribute") as ScrollBox;

            level = mMainWindow.GetWidgetByName("level") as TextBlock;
            Text_price = mMainWindow.GetWidgetByName("Text_price") as TextBlock;
            iconMoney = mMainWindow.GetWidgetByName("jinbi") as TMImage;
            VerticalBoxButton = mMainWindow.GetWidgetByName("VerticalBoxButton") as VerticalBox;
            TextStory = mMainWindow.GetWidgetByName("TextStory") as RichTextBlock;
            buttons = mMainWindow.GetWidgetByName("buttons") as CanvasPanel;
            bangding = mMainWindow.GetWidgetByName("bangding") as HorizontalBox;

            CanvasPanelMoney = mMainWindow.GetWidgetByName("CanvasPanelMoney") as CanvasPanel;
            goodprice = mMainWindow.GetWidgetByName("goodprice") as CanvasPanel;

            closeBtn = mMainWindow.GetWidgetByName("Close") as TMButton;
            mButton_More = mMainWindow.GetWidgetByName("TMButton_507") as TMButton;
            mGetWayBtn = mMainWindow.GetWidgetByName("GetWay") as TMButton;
            // Hidden by default; InitMenu shows it again only when a WhereAvailable button is
            // configured and IsInJieSuan is false.
            mGetWayBtn.SetVisibility(false);

            mCornerMarkIcon = mMainWindow.GetWidgetByName("YingShi_Icon") as TMImage;

            #region 元神霸石

            CanvasPanel_DianShu = mMainWindow.GetWidgetByName("CanvasPanel_260") as CanvasPanel;
            DianShu = mMainWindow.GetWidgetByName("DianShu") as TextBlock;
            jingyan = mMainWindow.GetWidgetByName("jingyan") as CanvasPanel;
            Text_price_1 = mMainWindow.GetWidgetByName("Text_price_1") as TextBlock;
            Canvas_PetSkillIcon = mMainWindow.GetWidgetByName("Canvas_PetSkill") as CanvasPanel;
            TMImage_PetIcon = mMainWindow.GetWidgetByName("TMImage_PetIcon") as TMImage;
            TMImage_PetQuality = mMainWindow.GetWidgetByName("TMImage_PetQuality") as TMImage;
            mPnlCountDown = mMainWindow.GetWidgetByName("CanvasPanel_152") as CanvasPanel;
            mTxtCountDown = mMainWindow.GetWidgetByName("FuHuaShiJian") as RichTextBlock;
            #endregion

            TMText_Now = mMainWindow.GetWidgetByName("TMText_Now") as TMTextBlock;
            TMText_Now.SetVisibility(false);

            TradeTipPanel = mMainWindow.GetWidgetByName("KeJiaoYi_Panel") as CanvasPanel;
            // Shown later by ShowTradeTipPanel, and only for items GoodsDataIsBusiness accepts.
            TradeTipPanel.SetVisibility(false);



            //“關閉”按鈕
            closeBtn.OnClick = delegate ()
            {
                // An equipment-appearance tip is paired with an EquipTip window, so closing this
                // one closes that too.
                if (mCategory == ItemCategoryStaticVO.CategoryType.EQUIP_SHOW)
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.EquipTip);
                }
                // Closes this tip first, then the companion windows it may have opened, and runs
                // the caller's callback last.
                CloseWindow();
                UIViewManager.Instance.CloseWindow(UIViewID.GoodFunctionTip);
                UIViewManager.Instance.CloseWindow(UIViewID.OperateNum);
                UIViewManager.Instance.CloseWindow(UIViewID.GoodTipContrast);
                Global.SafeRunAction(OnClickCloseAction);
            };

            //合成按钮
            //合成点击事件
            Button_HeCheng.OnClick = delegate ()
            {
                // Opens the compose window on this item's id, then closes the view that opened the
                // tip before closing the tip itself.
                Global.ShowUI((int)UIViewID.ItemCompose, false, null, mGoodsData.GoodsID);
                CloseLastView();
                CloseWindow();

            };

            //获得方式按钮点击事件
            mGetWayBtn.OnClick = delegate ()
            {

                // Each click toggles the get-way panel and re-sends the current goods id, so the
                // panel tracks whatever item Init last set.
                mGoodsGetWayView.SetActive(!mGoodsGetWayView.GetActive());
                mGoodsGetWayView.SetGoodsId(mGoodsData.GoodsID);
            };

            //装备表现特效
            PrefabWidget e = mMainWindow.GetWidgetByName("EquipTips_Effect") as PrefabWidget;
            // The effect and get-way wrappers are built here once per open and reused by every
            // Init.
            mEquipTipEffect = new EquipTipEffect(e);

            //获得方式widget
            PrefabWidget a = mMainWindow.GetWidgetByName("GetWayTips") as PrefabWidget;
            mGoodsGetWayView = new GoodsGetWayWidget(a);

            // Added to the viewport once the handlers and wrappers exist; the widgets below are
            // looked up afterwards.
            AddToViewport();


            //当前查看的道具说明  已被装备XXX
            ZuoQiYuLan_Tips1 = mMainWindow.GetWidgetByName("ZuoQiYuLan_Tips1") as PrefabWidget;
            CanvasPanel_160 = mMainWindow.GetWidgetByName("CanvasPanel_160") as CanvasPanel;

            mPetTagBlock = new PetTagBlock(mMainWindow.GetWidgetByName("DingWeiList") as PrefabWidget);
            // Quick-buy clicks arrive as an event carrying the store item; see
            // OnClickQuickBtnFunc.
            RegisterUIEvent(EventType.ClickQuickBuyBtn, OnClickQuickBtnFunc);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/BagUI/GoodTips";
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            // Once the deadline passes, the click streak ends; the deadline also goes back to 0,
            // so the check stays true until the next click sets a new one.
            if (Global.GetCorrectLocalTime() > mClearClickTimesTimer)
            {
                mClickTimes = 0;
                mClearClickTimesTimer = 0;
            }
        }

        //一键购买功能handle
        public void OnClickQuickBtnFunc(EventObject obj)
        {
            var eventObj = obj as DefaultEventObject;

            // Ignores events without a payload; only the first parameter, taken as a
            // StoreItemData, is used.
            if (eventObj == null || eventObj.Param == null || eventObj.Param.Length == 0)
                return;

            var itemData = eventObj.Param[0] as StoreItemData;

            if (itemData == null)
            {
                return;
            }
            if (m_Extend.OnClickQuickBtn(itemData))
                return;

            mClickTimes++;
            // With ClickNums at 3: the first click gives count 1 and sets a deadline, a second
            // click inside the window gives 2, and a third reaches 3 and opens batch buy. A click
            // after the deadline starts again from 0.
            if (mClickTimes >= UnifiedConfig.SpecialPara.GetIntData("ClickNums"))
            {
                mClearClickTimesTimer = 0;

                // The batch-buy window receives the store item, and this tip is closed by its view
                // id.
                UIViewManager.Instance.OpenWindow(UIViewID.QuickBatchBuy, true, itemData);
                UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
            }
            else
            {
                // Each click pushes the deadline 500 units ahead on the same clock OnUpdate reads,
                // so a streak survives only while clicks arrive within that gap.
                mClearClickTimesTimer = Global.GetCorrectLocalTime() + 500;
            }

        }

        public void SetTMButton_CloseVisible(bool isVisibility)
        {
            if (closeBtn != null)
            {
                closeBtn.SetVisibility(isVisibility);
            }
        }

        /// <summary>
        /// Looks the close button up again on the live window and runs its handler, so an outside
        /// close goes through the same chain as a user click. It does nothing before the layout is
        /// loaded.
        /// </summary>
        public void ManualCloseUI()
        {
            TMButton closeBtnTp = null;
            if (mMainWindow != null)
                closeBtnTp = mMainWindow.GetWidgetByName("Close") as TMButton;

            if (closeBtnTp != null)
            {
                Global.SafeRunAction(closeBtnTp.OnClick);
            }
        }

        //关闭上一个界面
        public void CloseLastView()
        {
            // With no opener recorded (None) there is nothing to close.
            if (mUIViewID != UIViewID.None)
            {
                UIViewManager.Instance.CloseWindow(mUIViewID);
            }
        }

        public void Init(GoodsData goodsData, GoodsOwnerTypes type = GoodsOwnerTypes.None, UIViewID uiViewId = UIViewID.None, List<int> hideTipBtns = null)
        {
            // The extension can take over the whole Init, in which case none of the fields below
            // change.
            if (m_Extend.Init(goodsData, type, uiViewId, hideTipBtns))
                return;

            TestGUIData.GoodsID = goodsData.GoodsID.ToString();

            Global.JoystickModule.LastTipsShowGoodsId = goodsData.GoodsID;

            mGoodsData = goodsData;
            mGoodsOwnerTypes = type;
            mUIViewID = uiViewId;
            // The caller's list object is kept, not copied, so the PetRecover id added below also
            // lands in the caller's list.
            mHideBtns = hideTipBtns;

            // Gems in the player's own bag never offer the PetRecover button; a null hide list is
            // created first so the id can be added.
            if (type == GoodsOwnerTypes.SelfBag)
            {
                var goods = FlatBufferVO<GoodVO>.Instance.GetData(mGoodsData.GoodsID);
                if (goods != null)
                {
                    int cate = goods.Categoriy;
                    if (cate == GoodsTypes.Gem)
                    {
                        if (mHideBtns == null)
                        {
                            mHideBtns = new List<int>();
                        }
                        if (!mHideBtns.Contains((int)GoodsTipsButtons.PetRecover))
                        {
                            mHideBtns.Add((int)GoodsTipsButtons.PetRecover);
                        }
                    }
                }
            }

            // The glory card is identified by a config goods id. Its title stays blank until
            // ShowRongYaoCardInfo fills it from the server record requested here, which is only
            // asked for when the card is not another role's.
            IsRongYaoCard = (goodsData.GoodsID == KuaFuConst.Config.GetIntData("WarZone_KillCardItem"));

            if (IsRongYaoCard)
            {
                UIEventCenter.Instance.RegisterObserver(EventType.RongYaoCard, ShowRongYaoCardInfo);

                if (mGoodsOwnerTypes != GoodsOwnerTypes.OtherRole)
                {
                    GameInstance.Game.Request_CMD_SPR_ZHANQU_GETGLORYRECORD(Global.Data.roleData.RoleID);
                }
            }

            // InitMenu does its own config lookup and builds nothing when it finds none; the
            // lookup below logs an error and ends Init instead.
            InitMenu();

            var vo = FlatBufferVO<GoodVO>.Instance.GetData(mGoodsData.GoodsID);
            if (vo == null)
            {
                Debug.LogError($"物品ID为 : {mGoodsData.GoodsID} 的 物品没有找到，请检查配置表");
                return;
            }

            // The 3D preview appears only when the item has a TipsModel, the tip is not the
            // item-search tip, it is opened from the auction or trade-bank contexts, and the
            // static ShowTipPreviewItem flag is set (OnClose sets it back to true).
            if (vo.TipsModel > 0 && ViewID != (int)UIViewID.ItemSearchTip &&
                (type == GoodsOwnerTypes.PaiMaiHang || type == GoodsOwnerTypes.TradeBankCompareGood || uiViewId == UIViewID.TradeBankMainUI)
                && TipPreviewItem.ShowTipPreviewItem)
            {
                CanvasPanel_160.Visibility = UIVisibility.Visible;
                ZuoQiYuLan_Tips1.SetVisibility(true);
                TipPreviewItem tipPreviewItem = new TipPreviewItem(ZuoQiYuLan_Tips1, this.Image3DInstance, this.mGoodsData.GoodsID);
            }
            else
            {
                CanvasPanel_160.Visibility = UIVisibility.Collapsed;
            }
      

            mCategory = vo.Categoriy;

            //根据装备的品质，播放不通的品质特效
            mEquipTipEffect.SetEffectQuality((GoodsQuality)vo.GoodsQuality);
            int Category = vo.Categoriy;
            // Pet skill books draw into a separate icon canvas with a quality frame. Appearance
            // items borrow the icon of the goods id EquipShowItemGroup picks. Everything else uses
            // its own icon, for example code 1234 gives "/Game/UI/Icon/1234.1234".
            if (mCategory == ItemCategoryStaticVO.CategoryType.PET_SKILL_BOOK)
            {
                icon.SetVisibility(false);
                Canvas_PetSkillIcon.SetVisibility(true);
                TMImage_PetIcon.SetMaterialTexture(string.Format("/Game/UI/Icon/{0}.{0}", vo.GetIconCodeNew(mGoodsData.OccId, mGoodsData.Sex).ToString()));

                DropColorVO qualityVO = ConfigVO<DropColorVO>.Instance.GetData(vo.GoodsQuality);
                if (qualityVO != null)
                {
                    TMImage_PetQuality.SetSprite(qualityVO.FairySkillDi);
                }
            }
            else if (mCategory == ItemCategoryStaticVO.CategoryType.EQUIP_SHOW)
            {
                var showGoodsVo = FlatBufferVO<GoodVO>.Instance.GetData(EquipShowItemGroup.GetShowIconGoodsID(vo.ID));
                icon.SetVisibility(true);
                Canvas_PetSkillIcon.SetVisibility(false);
                icon.textureName = string.Format("/Game/UI/Icon/{0}.{0}", showGoodsVo.GetIconCodeNew(mGoodsData.OccId, mGoodsData.Sex).ToString());
            }
            else
            {
                icon.SetVisibility(true);
                Canvas_PetSkillIcon.SetVisibility(false);
                icon.textureName = string.Format("/Game/UI/Icon/{0}.{0}", vo.GetIconCodeNew(mGoodsData.OccId, mGoodsData.Sex).ToString());
            }


            // The level shown is clamped to at least 1, so a ToLevel of 0 displays as level 1.
            int vlevel = MathUtils.GMax(vo.ToLevel, 1);
            txtNum.text = Global.GetShowLevel(vlevel);

            // Items loadable by every occupation show a fixed language string instead of a list.
            if (!vo.IsAllOccupationCanLoad())
                occupation.text = Global.GetOccupationStr(vo.ListToOccupationIds);
            else
                occupation.text = Global.GetLang("STR_101848"); // 随机职业

            bangding.SetVisibility(mGoodsData.Binding > 0);
            // 类型
            string uFunctionText_Language = vo.FunctionText_Language;
            // A type text such as "Potion" becomes "(Potion)"; a null or empty text is assigned
            // unchanged.
            if (!string.IsNullOrEmpty(uFunctionText_Language))
            {
                txtType.text = "(" + uFunctionText_Language + ")";
            }
            else
            {
                txtType.text = uFunctionText_Language;
            }



            if (IsRongYaoCard)
                title.text = "";
            else
                title.text = vo.Title_Language;


            //物品和颜色

            string goodsColorKey = GoodsManager.GetGoodsColor(mGoodsData.GoodsID);

            title.SetColor(goodsColorKey);
            goodsNum.text = Global.ToString_Region(mGoodsData.GCount);

            string uUnedrText_Language = vo.UnedrText_Language;
            TextStory.text = uUnedrText_Language;

            // Every row helper appends to this box, so the order of the calls below is the order
            // of the rows on screen.
            ScrollBoxAttribute.ClearChildren();

            // For this category the percentage line multiplies AttributeNum by 100, e.g. 0.15
            // shows as 15. The excellence rows and then the base attribute rows follow.
            if (vo.Categoriy == GoodsTypes.ZhuLingShiZhen)
            {
                AddFirstTitleLine(Global.GetLang("ZhuLing_PercentTitle"));
                var config = ZhuLingRegisterVO.GetVOByGoodsID(mGoodsData.GoodsID);
                var rateNowStr = string.Format(Global.GetLang("ZhuLing_PercentBody"), config.AttributeNum * 100);
                AddBaseStyleLine(rateNowStr);
                //卓越显示
                SetZhuoyueAttribute(mGoodsData);
                SetZhuLingBaseAttribute(mGoodsData);
            }
            else if (vo.Categoriy == GoodsTypes.Gem)  //宝石把show_bagJiBen转移到了这边
            {
                BaoShiVO baoshi = ConfigVO<BaoShiVO>.Instance.GetData(mGoodsData.GoodsID);
                if (baoshi != null)
                {
                    // Gem tips hide both the level text and the occupation text, and show points
                    // and experience instead of a price.
                    level.SetVisibility(false);
                    occupation.SetVisibility(false);

                    //显示角标
                    if (baoshi != null)
                    {
                        if (!string.IsNullOrEmpty(baoshi.CornerMarkIcon))
                        {
                            mCornerMarkIcon.SetVisibility(true);
                            mCornerMarkIcon.SetSprite(baoshi.CornerMarkIcon);
                        }
                        else
                        {
                            mCornerMarkIcon.SetVisibility(false);
                        }
                    }

                    //BaoShiVO叠加道具
                    goodprice.SetVisibility(false);
                    jingyan.SetVisibility(true);
                    CanvasPanel_DianShu.SetVisibility(true);
                    DianShu.text = Global.ToString_Region(baoshi.Point);
                    Text_price_1.text = Global.ToString_Region(baoshi.ProvideExp);
                    //显示属性列表
                    var configData = TableUtil.ParseAttribute(baoshi.GetAdditionAttributeStr());   //宝石配置属性列表
                    var previewData = TableUtil.ParseAttribute(baoshi.BaseProp);                   //基础属性

                    // A star of 0 or below uses the plain base-coefficient title; otherwise the
                    // title embeds the star string.
                    int mGemStar = GemStarHotfixGameInterface.GetGemStar(mGoodsData);
                    if (mGemStar <= 0)
                    {
                        AddFirstTitleLine(Global.GetLang("STR_111381"));      //基础系数
                    }
                    else
                    {
                        AddFirstTitleLine(string.Format(Global.GetLang("HW_Text44"), GemStarHotfixGameInterface.GetStarStr(mGemStar)));      //基础系数
                    }


                    //获取星阶强化过后的数值
                    Dictionary<int, float> dictStarAttribute = GemStarHotfixGameInterface.GetListExtraProp(goodsData.GoodsID, mGemStar);

                    List<string> equiedFontColor = new List<string>();
                    List<string> unEquiedFontColor = new List<string>();

                    //配置的颜色被已装备和未装备的属性占用
                    if (!UtilityFunctions.IsNullOrEmpty(baoshi.AddProTextColor))
                    {
                        for (int i = 0; i < baoshi.AddProTextColor.Count; i++)
                        {
                            if (previewData != null && i < previewData.Count)
                            {
                                equiedFontColor.Add(baoshi.AddProTextColor[i]);
                            }
                            else
                            {
                                unEquiedFontColor.Add(baoshi.AddProTextColor[i]);
                            }
                        }
                    }

                    // Base rows get no fallback color; addition rows fall back to the item's
                    // quality color.
                    CreateJewelAttributes("", previewData, false, 0, null, equiedFontColor, dictStarAttribute);
                    CreateJewelAttributes(goodsColorKey, configData, false, 0, null, unEquiedFontColor, dictStarAttribute);

                    //预览属性指的是下一个宝石组的属性预览
                    List<KeyValuePair<int, float>> nextPreviewData = null;
                    List<KeyValuePair<int, float>> nextBaseData = null;
                    // The next gem in the chain is found through NextID; without one, no
                    // next-level section is drawn.
                    BaoShiVO nextBaoShiVo = ConfigVO<BaoShiVO>.Instance.GetData(baoshi.NextID);
                    if (nextBaoShiVo != null)
                    {
                        nextPreviewData = TableUtil.ParseAttribute(nextBaoShiVo.GetAdditionAttributeStr());
                        nextBaseData = TableUtil.ParseAttribute(nextBaoShiVo.BaseProp);

                        AddFirstTitleLine(Global.GetLang("STR_111382"));

                        // The lists are refilled from the current gem's colors and base-attribute
                        // count, not from the next gem's.
                        equiedFontColor.Clear();
                        unEquiedFontColor.Clear();

                        //配置的颜色被已装备和未装备的属性占用
                        if (!UtilityFunctions.IsNullOrEmpty(baoshi.AddProTextColor))
                        {
                            for (int i = 0; i < baoshi.AddProTextColor.Count; i++)
                            {
                                if (previewData != null && i < previewData.Count)
                                {
                                    equiedFontColor.Add(baoshi.AddProTextColor[i]);
                                }
                                else
                                {
                                    unEquiedFontColor.Add(baoshi.AddProTextColor[i]);
                                }
                            }
                        }
                        CreateJewelAttributes("", nextBaseData, false, 0, null, equiedFontColor, dictStarAttribute);

                        //下一级
                        CreateJewelAttributes(goodsColorKey, nextPreviewData, true, nextBaoShiVo.Level, configData, unEquiedFontColor, dictStarAttribute);
                    }

                    //预览属性
                    if (!string.IsNullOrEmpty(baoshi.TipsPreviewAttributes))//单独配置的预览属性
                    {
                        List<int> previewLevels = UtilityFunctions.ConvertStringToIntList(baoshi.TipsPreviewAttributes, ",");

                        if (previewLevels != null && previewLevels.Count > 0)//有配置预览属性的话
                        {
                            for (int i = 0; i < previewLevels.Count; i++)//满足预览条件
                            {
                                if (baoshi.Level >= previewLevels[i])
                                {
                                    continue;
                                }

                                //预览条件和属性加载
                                var previewBaoshiVo = BaoShiVO.GetVoByGroupIdAndLevel(baoshi.GroupId, previewLevels[i]);

                                if (previewBaoshiVo == null)
                                    return;

                                var configData_Preview = TableUtil.ParseAttribute(previewBaoshiVo.GetAdditionAttributeStr());   //宝石配置属性列表
                                var previewData_Preview = TableUtil.ParseAttribute(previewBaoshiVo.BaseProp);

                                equiedFontColor.Clear();
                                unEquiedFontColor.Clear();

                                //配置的颜色被已装备和未装备的属性占用
                                if (!UtilityFunctions.IsNullOrEmpty(baoshi.AddProTextColor))
                                {
                                    for (int j = 0; j < baoshi.AddProTextColor.Count; j++)
                                    {
                                        if (previewData != null && j < previewData.Count)
                                        {
                                            equiedFontColor.Add(baoshi.AddProTextColor[j]);
                                        }
                                        else
                                        {
                                            unEquiedFontColor.Add(baoshi.AddProTextColor[j]);
                                        }
                                    }
                                }

                                AddFirstTitleLine(string.Format(Global.GetLang("Gem_TipsLevelShow"), previewLevels[i]));      //将在xx强化等级显示
                                CreateJewelAttributes("", previewData_Preview, false, 0, null, equiedFontColor, dictStarAttribute);
                                CreateJewelAttributes(goodsColorKey, configData_Preview, true, previewLevels[i], configData, unEquiedFontColor, dictStarAttribute);
                            }
                        }
                    }

                    // The gem description replaces the story text set earlier from
                    // UnedrText_Language.
                    TextStory.text = baoshi.Des;
                }
            }
            else
            {
                AddFirstTitleLine(Global.GetLang("GoodsTip_DescribeTitle"));
                if (!IsRongYaoCard)
                    AddDesStyleLine(vo.Description_Language);//道具说明  
            }

            // SaleStatus 0 counts as tradable.
            bool canbusiness = vo.SaleStatus == 0;

            // The price stays hidden for tradable items, items with no price on either field, and
            // gems. Hidden keeps its layout space, while the other branch shows the price without
            // catching clicks.
            if (canbusiness || (vo.PriceOne <= 0 && vo.PriceTwo <= 0) || vo.Categoriy == GoodsTypes.Gem) //宝石是道具集特殊处理
            {
                goodprice.Visibility = UIVisibility.Hidden;
            }
            else
            {
                goodprice.Visibility = UIVisibility.HitTestInvisible;

                // PriceOne wins when positive. Otherwise PriceTwo is shown with the JinBi icon,
                // e.g. PriceOne 0 and PriceTwo 50 shows "50" next to JinBi.
                if (vo.PriceOne > 0)
                {
                    Text_price.text = Global.ToString_Region(vo.PriceOne);
                }
                else
                {
                    Text_price.text = Global.ToString_Region(vo.PriceTwo);
                    iconMoney.SetSprite(CoinVO.GetMoneyIconPathName(MoneyTypes.JinBi));
                }
            }


            // The background sprite comes from the quality row; without one, the previous sprite
            // stays.
            DropColorVO qualityVo = ConfigVO<DropColorVO>.Instance.GetData(vo.GoodsQuality);
            if (qualityVo != null)
            {
                backImage.spriteName = qualityVo.TipsImahe;   //绘制背景需修改
            }

            PrefabWidget gridButton = mMainWindow.GetWidgetByName("ImageIcon") as PrefabWidget;
            if (gridButton != null)
            {
                // Builds the header icon from the goods data with its power, count and binding
                // overlays and the trade tag turned off.
                QuadGoodsIcon icon = new QuadGoodsIcon(gridButton);
                icon.GoodsDataObject = mGoodsData;
                icon.SetZhanLiImageVisibility(UIVisibility.Hidden);
                icon.SetGoodsCountTextVisibility(UIVisibility.Hidden);
                icon.SetBindingImageVisibility(UIVisibility.Hidden);
                icon.SetIsShowBusinessTag(false);
            }
            //装备外显
            if (vo.Categoriy == ItemCategoryStaticVO.CategoryType.EQUIP_SHOW)
            {
                // Appearance items list the equipment pieces they show as a grid of icons.
                List<int> list = EquipShowItemGroup.GetShowEquipList(vo.ID);
                AddGoodsGrid(list);
            }

            ShowTradeTipPanel(mGoodsData);
            ShowCountDownInfo(mGoodsData, vo);

            // Gift packs with configured contents show a titled grid, one icon per content id with
            // count 1. Clicking an icon replaces any contrast tip with that item's tip at offset
            // -230.
            var data = ConfigVO<ConditionGiftsVO>.Instance.GetData(mGoodsData.GoodsID);
            if (data != null && data.ContentItem != null && data.ContentItem.Length > 0)
            {
                AddFirstTitleLine(data.ContentTittle);

                PrefabWidget widget = PrefabWidget.LoadUI("/Game/UI/BagUI/GoodsTip_Grid");
                TMGridCanvasPanel grid = widget.GetWidgetByName("TMGridCanvasPanel_268") as TMGridCanvasPanel;
                widget.GetWidgetByName("TextBlockTitle").SetVisibility(false);
                grid.slotPosition = new Vector2(0, 0);
                ScrollBoxAttribute.AddChild(widget);

                for (int i = 0; i < data.ContentItem.Length; i++)
                {
                    int goodsId = data.ContentItem[i];
                    GoodsData gData = new GoodsData();
                    gData.GoodsID = goodsId;
                    gData.GCount = 1;

                    var quardIcon = new QuadGoodsIcon(gData);

                    quardIcon.OnClick = () =>
                    {
                        UIViewManager.Instance.CloseWindow(UIViewID.GoodTipContrast);
                        AddSubContrastTips(gData, -230, false);
                    };
                    grid.AddChild(quardIcon.MainWidget);
                }
                grid.Reposition();
            }
            // Pet eggs, growth stones, and sky-seal books whose gift config has Type 33 show pet
            // tags. The pet id is parsed from vo.Params, and text that does not parse shows no
            // tags.
            if (vo.Categoriy == GoodsTypes.PetEgg || vo.Categoriy == GoodsTypes.PetGrowthStone || (vo.Categoriy == GoodsTypes.PetSkySealBook && data != null && data.Type == 33))
            {
                int petId = 0;
                if (int.TryParse(vo.Params, out petId))
                {
                    mPetTagBlock.SetVisible(true);
                    mPetTagBlock.Init(petId);
                }
            }
            // Runs after all rows and buttons exist, with the same arguments Init received.
            m_Extend.InitEnd(goodsData, type, uiViewId, hideTipBtns);

        }

        /// <summary>
        /// 添加宝石属性行
        /// </summary>
        /// <param name="color">配置属性颜色</param>
        /// <param name="jewelAttributeListAdd">宝石属性集合</param>
        /// <param name="vIsCheck">根据配置增加属性描述</param>
        /// <param name="vPreviewLevel">配置预览等级</param>
        /// <param name="vFontColor">针对字体颜色本身就配置了的颜色进行判断，相同则取配置颜色，不相同取预览染色亦或者是本身颜色-可传可不传</param>
        public void CreateJewelAttributes(string color, List<KeyValuePair<int, float>> jewelAttributeListAdd, bool vIsCheck = false, int vPreviewLevel = 0, List<KeyValuePair<int, float>> vBaseAttributeListAdd = null, List<string> vFontColor = null, Dictionary<int, float> dictStarAttribute = null)
        {
            // Adds one row per attribute: the RoleTipVO name, " +" and the formatted value, plus "
            // (+star value)" when dictStarAttribute has that id. With vIsCheck set, an attribute
            // missing from vBaseAttributeListAdd is drawn grey (929292FF) inside the unlock text
            // with vPreviewLevel. Otherwise vFontColor[i] is used when present, else color. An
            // empty color leaves the prefab's text color.
            if (jewelAttributeListAdd != null && jewelAttributeListAdd.Count > 0)
            {
                for (int i = 0; i < jewelAttributeListAdd.Count; i++)
                {
                    var attrId = jewelAttributeListAdd[i].Key;
                    var roleTipConfig = ConfigVO<RoleTipVO>.Instance.GetData(attrId);
                    string roleTipText = RoleTipVO.GetShowValue(attrId, jewelAttributeListAdd[i].Value);
                    string attrText = roleTipConfig.Name + " +" + roleTipText;

                    //获取星阶强化过后的数值后附加的属性描述
                    if (dictStarAttribute != null)
                    {
                        float starPropValue = 0;
                        if (dictStarAttribute.TryGetValue(attrId, out starPropValue))
                        {
                            attrText += " (+" + RoleTipVO.GetShowValue(attrId, starPropValue) + ")";
                        }
                    }

                    bool isUnlocking = false;
                    string finalColor = color;

                    //预览属性根据配置判断是否是选择
                    if (vIsCheck)
                    {
                        // In check mode every row starts locked and is unlocked only by a matching
                        // key in the base list; a null or empty base list leaves all rows locked.
                        isUnlocking = true;

                        //我选择的基础属性对应上我的预览属性了，为已解锁
                        if (!UtilityFunctions.IsNullOrEmpty(vBaseAttributeListAdd))
                        {
                            for (int j = 0; j < vBaseAttributeListAdd.Count; j++)
                            {
                                if (vBaseAttributeListAdd[j].Key == jewelAttributeListAdd[i].Key)
                                {
                                    isUnlocking = false;
                                    break;
                                }
                            }
                        }
                    }


                    if (isUnlocking)
                    {
                        finalColor = "929292FF";
                        attrText = string.Format(Global.GetLang("Gem_TipsUnlocking"), attrText, vPreviewLevel.ToString());      //（{0}级可见）｜（需{0}级进阶解锁）
                    }
                    else
                    {
                        //如果本身属性文本有属性颜色配置，那么使用属性文本颜色，否则使用传入颜色
                        if (vFontColor != null && vFontColor.Count > i)
                        {
                            finalColor = vFontColor[i];
                        }
                    }
                    AddXiangQianStyleLine(attrText, finalColor);
                }
            }
        }

        /// <summary>
        /// 显示道具倒计时信息
        /// </summary>
        /// <param name="mGoodsData"></param>
        public void ShowCountDownInfo(GoodsData mGoodsData, GoodVO vo)
        {
            // Disposing first stops an earlier item's timer from writing into this tip when Init
            // runs again.
            if (timerCountDown != null)
            {
                timerCountDown.Dispose();
                timerCountDown = null;
            }

            if (m_Extend.ShowCountDownInfo(mGoodsData, vo))
                return;

            //限时强化
            if (mGoodsData != null && !string.IsNullOrEmpty(mGoodsData.Endtime))
            {
                DateTime endTime = DateTime.Parse(mGoodsData.Endtime);
                if (endTime.Year > 1900)
                {
                    TimeSpan timeSpan;

                    mPnlCountDown.Visibility = UIVisibility.HitTestInvisible;

                    // A future end time shows the remaining time and starts a one-second timer; a
                    // past one shows the expired text at once.
                    if (endTime > Global.GetCorrectDateTime())
                    {
                        timeSpan = endTime - Global.GetCorrectDateTime();
                        mTxtCountDown.text = string.Format(Global.GetLang("SuperHongBao_4"), UIHelper.FormatDHMS((long)timeSpan.TotalSeconds));

                        //剩余时间倒计时
                        timerCountDown = new DispatcherTimer("GoodsTip");
                        // Each tick either refreshes the remaining time or, once the end passes,
                        // shows the expired text and disposes this timer.
                        timerCountDown.Tick = (o, e) =>
                        {
                            if (endTime <= Global.GetCorrectDateTime())
                            {
                                if (mTxtCountDown != null)
                                {
                                    mTxtCountDown.text = Global.GetLang("SuperHongBao_5");
                                }

                                if (timerCountDown != null)
                                {
                                    timerCountDown.Dispose();
                                    timerCountDown = null;
                                }
                            }
                            else
                            {
                                timeSpan = endTime - Global.GetCorrectDateTime();
                                mTxtCountDown.text = string.Format(Global.GetLang("SuperHongBao_4"), UIHelper.FormatDHMS((long)timeSpan.TotalSeconds));
                            }
                        };
                        timerCountDown.IntervalSeconds = 1f;
                        timerCountDown.Start();
                    }
                    else
                    {
                        mTxtCountDown.text = Global.GetLang("SuperHongBao_5");
                    }

                    return;
                }
            }

            // The recovery countdown ends NeedTimeToUse minutes after GainTime; e.g. gained at
            // 10:00 with 90 gives 11:30. The panel shows only before that moment and is hidden
            // once the tick sees it has passed.
            bool isTimeOut = true;

            //回收
            if ((mGoodsData == null || string.IsNullOrEmpty(mGoodsData.GainTime) || vo == null || vo.NeedTimeToUse <= 0))
            {
                mPnlCountDown.Visibility = UIVisibility.Collapsed;
            }
            else
            {
                var time = DateTime.Parse(mGoodsData.GainTime).AddMinutes(vo.NeedTimeToUse);
                isTimeOut = TimeManager.GetCorrectDateTime() > time;

                mPnlCountDown.Visibility = isTimeOut ? UIVisibility.Collapsed : UIVisibility.HitTestInvisible;

                if (!isTimeOut)
                {
                    mTxtCountDown.text = string.Format(Global.GetLang("GiftsTime"), UIHelper.FormatDHMS((long)(time - TimeManager.GetCorrectDateTime()).TotalSeconds));

                    timerCountDown = new DispatcherTimer("GoodsTip");
                    timerCountDown.Tick = (o, e) =>
                    {
                        if (TimeManager.GetCorrectDateTime() > time)
                        {
                            if (mPnlCountDown != null)
                            {
                                mPnlCountDown.Visibility = UIVisibility.Collapsed;
                            }

                            if (timerCountDown != null)
                            {
                                timerCountDown.Dispose();
                                timerCountDown = null;
                            }
                        }
                        else
                        {
                            mTxtCountDown.text = string.Format(Global.GetLang("GiftsTime"), UIHelper.FormatDHMS((long)(time - TimeManager.GetCorrectDateTime()).TotalSeconds));
                        }
                    };
                    timerCountDown.IntervalSeconds = 1f;
                    timerCountDown.Start();
                }
            }
        }

        /// <summary>
        /// 设置自定义的按钮数组
        /// </summary>
        /// <param name="customArr"></param>
        public void SetCustomButtonArray(int[] customArr)
        {
            // Has to be called before Init, since InitMenu reads the flag and array set here.
            if (m_Extend.SetCustomButtonArray(customArr))
                return;
            CustomButtonArray = customArr;
            IsCustomTipStyle = true;
        }

        public void HideMenuBtn()
        {
            // Collapses both button slots, the More list and the More button.
            if (m_Extend.HideMenuBtn())
                return;
            PrefabWidget GoodTipsButton = mMainWindow.GetWidgetByName(String.Format("GoodTipsButton{0}", 0)) as PrefabWidget;
            GoodTipsButton.Visibility = UIVisibility.Collapsed;
            PrefabWidget GoodTipsButton_1 = mMainWindow.GetWidgetByName(String.Format("GoodTipsButton{0}", 1)) as PrefabWidget;
            GoodTipsButton_1.Visibility = UIVisibility.Collapsed;
            buttons.SetVisibility(false);
            mButton_More.Visibility = UIVisibility.Collapsed;
        }

        //按钮监听
        public void InitMenu()
        {
            // Rebuilds the buttons from scratch: the More list and guide list are emptied and both
            // slots collapsed before anything is bound.
            if (m_Extend.InitMenu())
                return;
            VerticalBoxButton.ClearChildren();
            mGuideGoodTipsButtonList.Clear();
            PrefabWidget GoodTipsButton = mMainWindow.GetWidgetByName(String.Format("GoodTipsButton{0}", 0)) as PrefabWidget;
            GoodTipsButton.Visibility = UIVisibility.Collapsed;
            PrefabWidget GoodTipsButton_1 = mMainWindow.GetWidgetByName(String.Format("GoodTipsButton{0}", 1)) as PrefabWidget;
            GoodTipsButton_1.Visibility = UIVisibility.Collapsed;
            CanvasPanelMoney.Visibility = UIVisibility.Collapsed;
            mButton_More.Visibility = UIVisibility.Collapsed;

            GoodVO GoodsVO = FlatBufferVO<GoodVO>.Instance.GetData(mGoodsData.GoodsID);
            buttons.Visibility = UIVisibility.Hidden;
            if (GoodsVO != null)
            {
                //如果是自定义的按钮添加方式,那么使用自定义的按钮数组，或者增加按钮
                int[] buttonIDArray = null;
                // Custom arrays replace the config list entirely; a null result becomes an empty
                // array, so the loops below run zero times.
                if (IsCustomTipStyle)
                {
                    buttonIDArray = CustomButtonArray;
                }
                else
                {
                    buttonIDArray = GoodsVO.ItemButton;
                }

                if (buttonIDArray == null)
                    buttonIDArray = new int[] { };

                // Only None and XiangQianGem owners get action buttons; other owners can at most
                // show the get-way button.
                if (mGoodsOwnerTypes == GoodsOwnerTypes.None || mGoodsOwnerTypes == GoodsOwnerTypes.XiangQianGem) //背包物品
                {
                    CanvasPanelMoney.Visibility = UIVisibility.HitTestInvisible;
                    buttons.Visibility = UIVisibility.SelfHitTestInvisible;

                    mGetWayBtn.SetVisibility(false);

                    List<int> MoreMenuBtnIDs = new List<int>(); //更多按钮在一个按钮里面

                    // Only index 0 can go into slot 0; every other surviving id goes to
                    // MoreMenuBtnIDs. If the first id is filtered out, slot 0 stays collapsed and
                    // the rest still go to the More list.
                    for (int i = 0; i < buttonIDArray.Length; i++)
                    {
                        //在下面功能菜单里屏蔽某些按钮，比如当使用后显示“使用”按钮，当不能使用显示“预览”按钮时，屏蔽“使用”按钮
                        GoodsTipsButtonVO buttonVO = ConfigVO<GoodsTipsButtonVO>.Instance.GetData(buttonIDArray[i]);
                        if (OverrideGoodsTipsButtonAction != null && OverrideGoodsTipsButtonAction(buttonVO, this.mGoodsData, this))
                        {
                            continue;
                        }

                        if (buttonVO == null || (mHideBtns != null && mHideBtns.Contains(buttonIDArray[i])))
                        {
                            continue;
                        }

                        //取得方式 暂时保留原来的位置
                        if (buttonVO.FunctionID == GoodsOptionTipsButtonsVO.WhereAvailable)
                        {
                            mGetWayBtn.SetVisibility(!IsInJieSuan());
                            continue;
                        }

                        if (buttonVO.FunctionID == GoodsOptionTipsButtonsVO.Compose)
                        {
                            //如果不是合成材料隐藏合成按钮
                            if (!ConfigHeCheng.IsHeChengMaterial(mGoodsData.GoodsID))
                                continue;
                        }
                        else if (buttonVO.FunctionID == GoodsOptionTipsButtonsVO.CraftOperator)
                        {
                            //如果不是制作材料隐藏合成按钮
                            if (!IsProduceMaterial(mGoodsData.GoodsID))
                                continue;
                        }
                        else if (buttonVO.FunctionID == GoodsOptionTipsButtonsVO.Sell)
                        {
                            //如果不能出售，则隐藏该按钮
                            if (!GoodsManager.CanSaleOutGoods(mGoodsData))
                                continue;
                        }
                        else if (buttonVO.FunctionID == GoodsOptionTipsButtonsVO.Separation)
                        {
                            //如果只有1个，则隐藏该按钮
                            if (mGoodsData.GCount <= 1)
                                continue;
                        }
                        else if (buttonVO.FunctionID == GoodsOptionTipsButtonsVO.Preview)
                        {
                            continue;
                        }
                        else if (buttonVO.FunctionID == 2)
                        {
                            //职业不符，则隐藏该按钮
                            if (!GoodsVO.OccupationIdIsContain(Global.Data.roleData.OccupationID, false))
                                continue;
                        }
                        else if (buttonVO.FunctionID == GoodsOptionTipsButtonsVO.Trade)
                        {
                            if (!SystemOpen.IsGongNengOpend(SystemOpenID.JiaoYiHang, false, false, false))
                                continue;

                            if (!GoodsManager.GoodsDataIsBusiness(mGoodsData))
                                continue;
                        }
                        else if (buttonVO.FunctionID == GoodsOptionTipsButtonsVO.PutQianKun)
                        {
                            // This entry stays in the menu but hides the money panel.
                            CanvasPanelMoney.SetVisibility(false);
                        }
                        else if (buttonVO.FunctionID == GoodsOptionTipsButtonsVO.GemAdd)
                        {
                            // Gem star buttons need the GemStar system open and a star level the
                            // config still allows raising.
                            if (!SystemOpen.IsGongNengOpend(SystemOpenID.GemStar, false, false, false))
                                continue;

                            //宝石达到一定等级，进行一定其他操作，不可见
                            var gemStar = GemStarHotfixGameInterface.GetGemStar(mGoodsData);
                            if (!GemStarHotfixGameInterface.GetConfigIsCanStar(mGoodsData.GoodsID, gemStar))
                                continue;
                        }

                        if (i == 0)
                        {
                            PrefabWidget GoodTipsButton_i = mMainWindow.GetWidgetByName(String.Format("GoodTipsButton{0}", i)) as PrefabWidget;

                            GoodTipButton tBtnT = null;
                            // A configured id of 0 is still bound and added to the guide list, but
                            // its slot stays collapsed.
                            if (buttonIDArray[i] == 0)
                            {
                                GoodTipsButton_i.Visibility = UIVisibility.Collapsed;
                                tBtnT = GoodTipButton.BindNewButton(GoodTipsButton_i, buttonIDArray[i], mGoodsData, i, mUIViewID);
                            }
                            else
                            {
                                GoodTipsButton_i.Visibility = UIVisibility.Visible;
                                tBtnT = GoodTipButton.BindNewButton(GoodTipsButton_i, buttonIDArray[i], mGoodsData, i, mUIViewID);
                            }

                            mGuideGoodTipsButtonList.Add(tBtnT);
                        }
                        else
                        {
                            if (buttonIDArray[i] != 0)
                            {
                                MoreMenuBtnIDs.Add(buttonIDArray[i]);
                            }
                        }
                    }

                    buttons.Visibility = UIVisibility.Hidden;

                    // Zero extra ids hides the second slot, one uses slot 1 directly, and two or
                    // more go into the popup list behind the More button.
                    if (MoreMenuBtnIDs.Count <= 0)
                    {
                        GoodTipsButton_1.Visibility = UIVisibility.Collapsed;
                        mButton_More.Visibility = UIVisibility.Collapsed;
                        buttons.Visibility = UIVisibility.Hidden;
                    }
                    else if (MoreMenuBtnIDs.Count == 1)
                    {
                        mButton_More.Visibility = UIVisibility.Collapsed;
                        GoodTipButton tBtnT = null;
                        GoodTipsButton_1.Visibility = UIVisibility.Visible;

                        tBtnT = GoodTipButton.BindNewButton(GoodTipsButton_1, MoreMenuBtnIDs[0], mGoodsData, 1, mUIViewID);

                        mGuideGoodTipsButtonList.Add(tBtnT);
                    }
                    else
                    {
                        GoodTipsButton_1.Visibility = UIVisibility.Collapsed;
                        mButton_More.Visibility = UIVisibility.Visible;

                        //如果按钮个数多于1，则创建一个显示更多按钮，将剩下的按钮加入到这个按钮里
                        mButton_More.OnClick = ShowMenu;

                        // Extra buttons are stacked into VerticalBoxButton in the order they were
                        // configured; the buttons panel starts hidden until ShowMenu.
                        for (int index = 0; index < MoreMenuBtnIDs.Count; index++)
                        {
                            GoodTipButton tBtnT = GoodTipButton.CreateNewButton(MoreMenuBtnIDs[index], mGoodsData, mUIViewID);
                            VerticalBoxButton.AddChildToVerticalBox(tBtnT.MainWidget, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);
                            mGuideGoodTipsButtonList.Add(tBtnT);
                        }
                    }
                }
                else //他人发来的角色物品
                {
                    for (int i = 0; i < buttonIDArray.Length; i++)
                    {
                        GoodsTipsButtonVO buttonVO = ConfigVO<GoodsTipsButtonVO>.Instance.GetData(buttonIDArray[i]);

                        // Other owners' items skip all filtering and bind no buttons; only the
                        // get-way button can appear.
                        if (buttonVO != null && buttonVO.FunctionID == GoodsOptionTipsButtonsVO.WhereAvailable) //取得方式
                        {
                            mGetWayBtn.SetVisibility(!IsInJieSuan());
                            continue;
                        }
                    }
                }

                m_Extend.InitMenuEnd();
            }

        }

        /// <summary>
        /// Toggles the popup: when HiddenMenu is true the panel is made visible, and the flag flips
        /// on every call.
        /// </summary>
        public void ShowMenu()
        {
            if (HiddenMenu)
            {
                buttons.Visibility = UIVisibility.Visible;
            }
            else
            {
                buttons.Visibility = UIVisibility.Hidden;
            }
            HiddenMenu = !HiddenMenu;
        }

        /// <summary>
        /// Every button bound by InitMenu, in binding order, for guide lookups by GetGuideWidget.
        /// </summary>
        public List<GoodTipButton> mGuideGoodTipsButtonList = new List<GoodTipButton>();

        public bool HiddenMenu = true;

        // 获得导航需要的控件
        public override PELLAREX.Widget GetGuideWidget(string GuideWidgetName)
        {
            // A name of the form "GetWayView,3" returns the click button of the open get-way item
            // whose config ID is 3. A name without a comma part returns null.
            if (mGoodsGetWayView != null
                && mGoodsGetWayView.GetActive()
                && GuideWidgetName.Contains("GetWayView"))
            {
                if (GuideWidgetName.Split(',').Length < 2)
                {
                    return null;
                }
                int itemWayId = LibExt.SafeToInt32(GuideWidgetName.Split(',')[1], 0);
                foreach (GoodsGetWayItemWidget widget in mGoodsGetWayView.mGoodsGetWayItemViewList)
                {
                    if (widget.mGoodsGetWayItemData.goodsGetWayVO.ID == itemWayId)
                    {
                        return widget.mClickButton;
                    }
                }
            }
            if (mGuideGoodTipsButtonList == null || mGuideGoodTipsButtonList.Count <= 0 || String.IsNullOrEmpty(GuideWidgetName))
            {
                return null;
            }
            // Other names are parsed as an int and matched against each button's novice-guide id;
            // the list index is passed on to GetGuideButton.
            int WidgetName = Global.SafeConvertToInt32(GuideWidgetName);
            //查找GoodTipsButton控件

            for (int i = 0; i < mGuideGoodTipsButtonList.Count; i++)
            {
                GoodTipButton buttonController = mGuideGoodTipsButtonList[i];
                if (buttonController != null && (int)buttonController.MainWidget.mNoviceGuideObject == WidgetName)
                {
                    return buttonController.GetGuideButton(i);
                }
            }
            return null;
        }

        protected override void OnClose()
        {
            // Resets the static preview flag so the next tip may show the 3D preview again, and
            // drops the custom button style.
            TipPreviewItem.ShowTipPreviewItem = true;
            IsCustomTipStyle = false;

            if (UIViewManager.Instance.IsWindowOpen(UIViewID.OperateNum))
                UIViewManager.Instance.CloseWindow(UIViewID.OperateNum);

            // Removes the glory-card observers by event id, whether or not this tip registered
            // one.
            UIEventCenter.Instance.UnRegisterObserver((int)EventType.RongYaoCard);

            mGoodsGetWayView.Clear();

            if (timerCountDown != null)
            {
                timerCountDown.Dispose();
                timerCountDown = null;
            }

            // Announces the close after the timer is disposed, so listeners see this tip's own
            // cleanup already done.
            UIEventCenter.Instance.Execute(EventType.EquipTipClose);
        }

        /// <summary>
        /// 是否有菜单按钮
        /// </summary>
        /// <returns></returns>
        public bool WhetherHasSideBtns()
        {
            // True only when the More popup holds buttons; slots 0 and 1 are not counted.
            if (VerticalBoxButton != null)
                return (VerticalBoxButton.GetChildCount() > 0);
            return false;
        }

        ///获得方式
        public void SetGoodsGetWayActive(bool active)
        {
            if (mGoodsGetWayView != null)
            {
                mGoodsGetWayView.SetActive(active);
            }
        }

        public void SetGoodsGetWayGoodsId(int goodsId)
        {
            if (m_Extend.SetGoodsGetWayGoodsId(goodsId))
                return;
            // The get-way button goes back to hidden after the goods id changes.
            if (mGoodsGetWayView != null)
            {
                mGoodsGetWayView.SetGoodsId(goodsId);
            }
            //设置默认不可见
            mGetWayBtn.SetVisibility(false);
        }

        public void SetGoodsGetWayBtnVisible(bool visible)
        {
            mGetWayBtn.SetVisibility(visible);
        }

        public void SetGoodsGetWayFromParameter(int viewId, object fromParameter)
        {
            // These are static on GoodsGetWayWidget, so they apply to every get-way widget, not
            // just this tip's.
            if (mGoodsGetWayView != null)
            {
                GoodsGetWayWidget.FromViewId = viewId;
                GoodsGetWayWidget.FromParameter = fromParameter;
            }
        }

        public bool IsProduceMaterial(int goodsId)
        {
            ProduceMaterialVO vo = ConfigVO<ProduceMaterialVO>.Instance.GetData(goodsId);
            // An item counts as a production material exactly when it has a ProduceMaterialVO row.
            return vo != null;
        }

        /// <summary>
        /// 显示交易
        /// </summary>
        public void SetIsShowJiaoYiPanel(bool isShowJiaoYiPanel)
        {
            if (mCanvasPanel_JiaoYiPanel != null)
            {
                mCanvasPanel_JiaoYiPanel.SetVisibility(isShowJiaoYiPanel);
            }
        }

        /// <summary>
        /// 描述Item
        /// </summary>
        /// <param name="AtLine"></param>
        public void AddBaseStyleLine(string AtLine)
        {
            // Plain rich-text row; used for attribute values and the glory-card lines.
            PrefabWidget theLine = PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/BaseStyleLine");
            ScrollBoxAttribute.AddChild(theLine);

            RichTextBlock baseStyleLine = theLine.GetWidgetByName("RichTextBlockLine") as RichTextBlock;
            baseStyleLine.text = AtLine;
        }
        /// <summary>
        /// 属性Item
        /// </summary>
        /// <param name="AtLine"></param>
        public void AddDesStyleLine(string AtLine)
        {
            // Description row whose rich-text links are routed to OnContentTextClick.
            PrefabWidget theLine = PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/BaseStyleLine_2");
            ScrollBoxAttribute.AddChild(theLine);

            TMRichTextBlock baseStyleLine = theLine.GetWidgetByName("RichTextBlockLine") as TMRichTextBlock;
            baseStyleLine.text = AtLine;

            //富文本赋值之后注册超链接点击事件
            baseStyleLine.OnTextClick = OnContentTextClick;
        }

        public void OnContentTextClick(string text)
        {
            // Link text with '#' uses the per-branch format handled by OnContentTextClickForFaMo.
            if (text.Contains("#"))
            {
                OnContentTextClickForFaMo(text);
                return;
            }

            // Links are "type,id[,alt,...]". With alternatives, the first whose Fashion3DVO
            // matches the role's occupation replaces id; e.g. "T,100,201,202" opens 202 if only
            // 202 matches. Only the Fashion type opens the preview.
            int[] idArray = TMTools.ParseStringToIntArray(text, ',');

            if (idArray.Length <= 1)
            {
                Debug.LogError("超链接 预览错误 请检查 Key " + text);
                return;
            }

            int type = idArray[0];

            int id = idArray[1];
            if (idArray.Length > 2)
            {
                for (int i = 2; i < idArray.Length; i++)
                {
                    Fashion3DVO fashionConfig = ConfigVO<Fashion3DVO>.Instance.GetData(idArray[i]);
                    if (fashionConfig.OccupationIdIsContain(Global.Data.roleData.OccupationID)) //我的职业
                    {
                        id = idArray[i];
                        break;
                    }
                }
            }

            if (type == FashionInfoTypeStaticVO.Fashion)
            {
                // The last flag tells the preview whether the item belongs to another role.
                UIViewManager.Instance.SafeOpenWindow(UIViewID.DialogPreview, null, true, id, mGoodsOwnerTypes == GoodsOwnerTypes.OtherRole, FashionInfoTypeStaticVO.Fashion);
            }
        }

        public void OnContentTextClickForFaMo(string text)
        {
            // Same format as OnContentTextClick, but an alternative may list ids per branch joined
            // by '#'; with BranchId 1, "501#502" yields 502. When BranchId is past the end, the
            // whole segment is converted as-is.
            string[] idArray = text.Split(',');
            if (idArray.Length <= 1)
            {
                Debug.LogError("超链接 预览错误 请检查 Key " + text);
                return;
            }
            int type = idArray[0].SafeConvertToInt32();

            int id = idArray[1].SafeConvertToInt32();
            if (idArray.Length > 2)
            {
                for (int i = 2; i < idArray.Length; i++)
                {
                    string realId = idArray[i];
                    if (idArray[i].Contains("#"))
                    {
                        string[] idToOcc = idArray[i].Split('#');
                        if (idToOcc.Length > Global.Data.roleData.BranchId)
                        {
                            realId = idToOcc[Global.Data.roleData.BranchId];
                        }
                    }

                    int realIdInt = realId.SafeConvertToInt32();
                    Fashion3DVO fashionConfig = ConfigVO<Fashion3DVO>.Instance.GetData(realIdInt);
                    if (fashionConfig.OccupationIdIsContain(Global.Data.roleData.OccupationID)) //我的职业
                    {
                        id = realIdInt;
                        break;
                    }
                }
            }

            if (type == FashionInfoTypeStaticVO.Fashion)
            {
                UIViewManager.Instance.SafeOpenWindow(UIViewID.DialogPreview, null, true, id, mGoodsOwnerTypes == GoodsOwnerTypes.OtherRole, FashionInfoTypeStaticVO.Fashion);
            }
        }


        /// <summary>
        /// 属性Item
        /// </summary>
        /// <param name="AtLine"></param>
        /// <param name="color"></param>
        public void AddXiangQianStyleLine(string AtLine, string color)
        {
            PrefabWidget baseLine = PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/XianQianItem_2");

            TMTextBlock textLabel = baseLine.GetWidgetByName("TMTextBlock_170") as TMTextBlock;

            textLabel.text = AtLine;

            // An empty color keeps the prefab's own text color.
            if (!string.IsNullOrEmpty(color))
            {
                textLabel.SetColor(color);
            }

            ScrollBoxAttribute.AddChild(baseLine);
        }

        public void AddTitleLine(string TitleLine, string TitleDetial = "")
        {
            // Secondary title row with an optional rich-text detail next to it.
            PrefabWidget theLine = PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/TitleNameItem");
            ScrollBoxAttribute.AddChild(theLine);

            TextBlock baseTitle = theLine.GetWidgetByName("TextBlockTitle") as TextBlock;
            RichTextBlock detialRich = theLine.GetWidgetByName("RichTextDetial") as RichTextBlock;

            baseTitle.text = TitleLine;
            detialRich.text = TitleDetial;

        }

        public void AddFirstTitleLine(string TitleLine)
        {
            // Section header row; Init uses it to start each block of the attribute list.
            PrefabWidget theLine = PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTips_title");
            ScrollBoxAttribute.AddChild(theLine);

            TextBlock baseTitle = theLine.GetWidgetByName("TextBlockTitle") as TextBlock;
            baseTitle.text = TitleLine;
        }

        // 增加物品栏
        public void AddGoodsGrid(List<int> previewGoods)
        {
            // The grid row is added even when the list is null, in which case it stays empty.
            PrefabWidget goodsGrid = PrefabWidget.LoadUI("/Game/UI/BagUI/GoodsTip_Grid");
            TMGridCanvasPanel grid = goodsGrid.GetWidgetByName("TMGridCanvasPanel_268") as TMGridCanvasPanel;
            ScrollBoxAttribute.AddChild(goodsGrid);

            if (previewGoods != null)
            {
                for (int i = 0; i < previewGoods.Count; i++)
                {
                    int goodsId = previewGoods[i];
                    GoodsData gData = new GoodsData();
                    gData.GoodsID = goodsId;
                    gData.GCount = 1;

                    QuadGoodsIcon quardIcon = new QuadGoodsIcon(gData);
                    // Icons open a further tip on click, except when this tip is the item-search
                    // tip.
                    if (ViewID != (int)UIViewID.ItemSearchTip)
                    {
                        quardIcon.AddGoodsTipEvent(false, UIViewID.GoodTip, false);
                    }
                    grid.AddChild(quardIcon.MainWidget);
                }
                grid.Reposition();
            }
        }

        /// <summary>
        /// Filled once when the class's static fields initialize, so the texts come from the
        /// language active at that time.
        /// </summary>
        public static string[] ZuoyueTitleNames ={
            Global.GetLang("STR_101810"),//"攻击力提升", 
            Global.GetLang("STR_101811"),//"速度提升",
            Global.GetLang("STR_101812")//"全体暴击率提升" 
        };

        /// <summary>
        /// 设置附魂属性的显示
        /// </summary>
        public void SetZhuLingBaseAttribute(GoodsData gd)
        {
            // Lists base attributes; integer attributes show raw, others as percent, e.g. 0.05
            // becomes "5%". No rows are added when the dictionary is empty.
            if (gd == null)
                return;

            ZhuLingRegisterVO vo = ZhuLingRegisterVO.GetVOByGoodsID(gd.GoodsID);

            if (vo.dicAttrs.Count == 0)
                return;

            AddTitleLine(Global.GetLang("STR_101833"), ""); //基础属性

            //这里必须使用foreach，因为Dictionary的key是一个数字，不连续
            foreach (var e in vo.dicAttrs)
            {
                var attrId = e.Key;
                string attrName = RoleTipVO.GetNameByID(attrId, false);
                float attrValue = e.Value;

                string showStr = null;

                if (RoleTipVO.IsInt(attrId))
                {
                    showStr = string.Format("<AttName>{0}：</> {1}", attrName, attrValue);
                }
                else
                {
                    showStr = string.Format("<AttName>{0}：</> {1}%", attrName, attrValue * 100);
                }

                AddBaseStyleLine(showStr);
            }
        }



        /// <summary>
        /// 设置卓属性卓越显示
        /// </summary>
        public void SetZhuoyueAttribute(GoodsData gd)
        {
            // The title row is always added, even when no excellence entries follow.
            AddTitleLine(Global.GetLang("STR_101839"), ""); //卓越属性
            GoodVO goodVo = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);


            string attrStr = "";

            //卓越属性显示
            if (gd.isAward || gd.ExcellenceDic == null || gd.ExcellenceDic.Count == 0) //读配置而来
            {
                attrStr = string.Format("<{0}>{1}</>", DropColorVO.GetRichTextColorKey(goodVo.GoodsQuality), MultiLangModule.GetLangConfig(goodVo.EquipeDrop));
                AddBaseStyleLine(attrStr);
            }
            else    //正常装备自带的卓越属性
            {
                //这里必须使用foreach，因为Dictionary的key是一个数字，不连续
                foreach (var item in gd.ExcellenceDic)
                {
                    int attrId = (int)item.Key;
                    double attrValue = item.Value;

                    //int、double根据是否配置为int求不同的值
                    if (RoleTipVO.IsInt(attrId))
                    {
                        attrValue = Mathf.RoundToInt((float)attrValue);
                    }

                    ZhuLingExcellentPropVO vo = ZhuLingExcellentPropVO.GetVoByGoodsDataExcellenceDicKey(item.Key);

                    if (vo == null)
                    {
                        continue;
                    }
                    //这里传入float或double，如果属性为int则取整
                    attrStr = ZhuLingExcellentPropVO.GetZhuoyuePropStr(vo, attrValue, true);
                    AddBaseStyleLine(attrStr);
                }
            }
        }

        //构造交易物品相关的UI
        public void ShowTradeTipPanel(GoodsData gd)
        {
            if (TradeTipPanel != null)
            {
                // Shows the trade hint only for items GoodsDataIsBusiness accepts.
                bool isCanBeTrade = GoodsManager.GoodsDataIsBusiness(gd);
                TradeTipPanel.SetVisibility(isCanBeTrade);
            }
        }
        //alert 已被装备
        public void SetDangQian()
        {
            TMText_Now.SetVisibility(true);
        }



        /// <summary>
        /// 当前显示的tips 和当前装备比较
        /// </summary>
        /// <param name="ComparegoodsData"></param>
        /// <param name="DanQian"></param>
        public void AddContrastTips(GoodsData ComparegoodsData, int offsetX = 0, bool DanQian = false)
        {
            // Moves the existing GoodTip to offsetX + 190 and opens the contrast tip at offsetX -
            // 190; with offsetX 0 they sit at 190 and -190. Both lose their close button and
            // action buttons through SetPosition.
            GoodTipView tipWindow = UIViewManager.Instance.FindWindow(UIViewID.GoodTip) as GoodTipView;
            if (tipWindow != null)
            {
                tipWindow.SetPosition(offsetX + 190, true);
                VerticalBoxButton.ClearChildren();
                tipWindow.ClearPreviewData();
            }

            UIViewManager.Instance.SafeOpenWindow(UIViewID.GoodTipContrast, (UIView viewT) =>
            {
                GoodTipView tipWindowT = (GoodTipView)viewT;
                // The contrast tip is a full Init of the compared item with default owner type, so
                // it builds its own menu before SetPosition hides it.
                tipWindowT.Init(ComparegoodsData);
                tipWindowT.SetPosition(offsetX - 190, true);
                if (DanQian)
                {
                    tipWindowT.SetDangQian();
                }

                tipWindowT.ClearPreviewData();
            });
        }

        /// <summary>
        /// 子流程调用提示对比提示
        /// </summary>
        /// <param name="ComparegoodsData"></param>
        /// <param name="offsetX"></param>
        public void AddSubContrastTips(GoodsData ComparegoodsData, int offsetX = 0, bool DanQian = false)
        {
            // This tip moves to -190 and keeps its close button; the sub tip opens at +190 without
            // one. The offsetX argument is not read.
            SetPosition(-190);
            VerticalBoxButton.ClearChildren();
            ClearPreviewData();
            UIViewManager.Instance.SafeOpenWindow(UIViewID.GoodTipContrast, (UIView viewT) =>
            {
                GoodTipView tipWindowT = (GoodTipView)viewT;
                tipWindowT.Init(ComparegoodsData);
                tipWindowT.SetPosition(190, true);
                if (DanQian)
                {
                    tipWindowT.SetDangQian();
                }
                tipWindowT.ClearPreviewData();
            });
        }

        /// <summary>
        /// 设定显示位置
        /// </summary>
        /// <param name="posX"></param>
        public void SetPosition(int posX, bool banClose = false)
        {
            // Besides moving, it hides every bound action button, both slots and the money panel,
            // so a repositioned tip has no actions left.
            if (m_Extend.SetPosition(posX, banClose))
                return;
            mMainWindow.transformPosition = new Vector2(posX, 0);
            closeBtn.SetVisibility(!banClose);

            foreach (GoodTipButton tButton in mGuideGoodTipsButtonList)
            {
                tButton.MainWidget.SetVisibility(false);
            }
            PrefabWidget GoodTipsButton = mMainWindow.GetWidgetByName("GoodTipsButton" + 0) as PrefabWidget;
            GoodTipsButton.SetVisibility(false);
            PrefabWidget GoodTipsButton_1 = mMainWindow.GetWidgetByName("GoodTipsButton" + 1) as PrefabWidget;
            GoodTipsButton_1.SetVisibility(false);
            CanvasPanelMoney.SetVisibility(false);
        }

        public bool IsInJieSuan()
        {
            // The settlement check is left entirely to the extension.
            return m_Extend.IsInJieSuan();
        }


        public void ShowRongYaoCardInfo(EventObject eventObject)
        {
            // Handles the server's glory record. The title gets the record's role name, and kill
            // totals plus up to three top entries with a positive count are added as one
            // description row.
            DefaultEventObject obj = eventObject as DefaultEventObject;
            if (obj.Param != null && obj.Param.Length > 0)
            {
                var v = obj.Param[0] as ZhanQuPK_GloryreCord;

                if (m_Extend.ShowRongYaoCardInfo(v))
                    return;

                title.text = string.Format(Global.GetLang("WarZone_PKCardName"), v.RoleName);

                StringBuilder sb = new StringBuilder();
                sb.Append(string.Format(Global.GetLang("WarZone_PKCardKillSum"), v.TotalKillCount)).Append("\n");
                sb.Append(string.Format(Global.GetLang("WarZone_PKCardKillLately"), v.RecentlyKilled)).Append("\n");
                sb.Append(string.Format(Global.GetLang("WarZone_PKCardKillHighest"), v.PowerfulKilled, v.PowerfulKilledCombatForce)).Append("\n");

                if (v.TopThree != null && v.TopThree.Count > 0 && v.TopThree[0].Count > 0)
                {
                    sb.Append(string.Format(Global.GetLang("WarZone_PKCardKillFirst"), v.TopThree[0].RoleName, v.TopThree[0].Count)).Append("\n");
                }

                if (v.TopThree != null && v.TopThree.Count > 1 && v.TopThree[1].Count > 0)
                {
                    sb.Append(string.Format(Global.GetLang("WarZone_PKCardKillSecond"), v.TopThree[1].RoleName, v.TopThree[1].Count)).Append("\n");
                }

                if (v.TopThree != null && v.TopThree.Count > 2 && v.TopThree[2].Count > 0)
                {
                    sb.Append(string.Format(Global.GetLang("WarZone_PKCardKillThird"), v.TopThree[2].RoleName, v.TopThree[2].Count)).Append("\n");
                }

                sb.Append("\n");

                AddDesStyleLine(sb.ToString());
            }
        }

        public void addAwardGoodShow(int goodID)
        {
            // Adds an icon-and-name row for a reward item; clicking the icon replaces any contrast
            // tip with a sub tip at -230.
            PrefabWidget show = PrefabWidget.LoadUI("/Game/UI/BagUI/EquipTipsItems/DaiJuZhanShi");
            ScrollBoxAttribute.AddChild(show);

            PrefabWidget gridButton = show.GetWidgetByName("Icon") as PrefabWidget;
            RichTextBlock name = show.GetWidgetByName("DaoJuMing") as RichTextBlock;
            var goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodID);
            if (goodVO != null)
            {
                name.text = goodVO.Title_Language;
            }

            GoodsData goodsData = new GoodsData();
            goodsData.GoodsID = goodID;

            QuadGoodsIcon icon = new QuadGoodsIcon(gridButton);
            icon.SetGoodsData(goodsData);
            
            icon.OnClick = () =>
            {
                UIViewManager.Instance.CloseWindow(UIViewID.GoodTipContrast);
                AddSubContrastTips(goodsData, -230, false);
            };
        }

        public void ClearPreviewData()
        {
            // Clears the 3D preview data and collapses its panel, e.g. when tips are placed side
            // by side.
            Image3DInstance.ClearData();
            CanvasPanel_160.Visibility = UIVisibility.Collapsed;
        }
    }
}
