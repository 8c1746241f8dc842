/*
 * Drives a three-tab character attribute screen: base properties with experience and a sectioned
 * detail list, point allocation, and fruit progress toward per-level caps. OnOpen loads the main
 * window, wires header buttons and red dots, then Init builds the tab container, whose click
 * handler calls SwitchTab to empty mWidgetContent and add the chosen tab's prefab, which is
 * created on first use. BasePropertiesLogic, GuoShiLogic and AddPointLogic receive this view and
 * fill it through its public Show, Set and Load methods. Allocation is staged in readyJiadianArr,
 * budgeted by TryAddPoint and sent only when OK is pressed. OnClose releases the camera, clears
 * the logic objects and resets the render variables that OnOpen raised.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.SDKManagement;
using AldaRix.GameCore;
using AldaRix.Grid;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class RoleAttributeView : UIView
    {
        /// <summary>
        /// Format string whose {0} takes a frame name inside the attribute atlas folder.
        /// </summary>
        public const string PATH = "/Game/UI/Atlas/Attribute/Frames/{0}_png";
        /// <summary>
        /// Bag logic fetched in OnOpen; it owns the preview Player model and TargetPos that model
        /// loading, zoom and drag rotation use, and OnClose clears it.
        /// </summary>
        public BagLogic mLogic;

        public GuoShiLogic mguoShiLogic;

        /// <summary>
        /// Supplies the base and detail property rows; ShowBasicProperty and ShowDetailPanel pass
        /// this view to it.
        /// </summary>
        public BasePropertiesLogic mBasePropertiesLogic;

        public TextBlock mNameLabel;

        //级数
        public TextBlock mLevelText;

        public TMImage mZhuanZhiImg;

        public TMImage mYunshi;

        public TextBlock mYunshitext;

        public string mModelPath;

        public TMButton mBtnChangeName;
        /// <summary>
        /// Host for whichever tab is active; SwitchTab empties it before a tab's prefab is added
        /// back.
        /// </summary>
        public CanvasPanel mWidgetContent;

        //属性
        public TextBlock mPeiOuValue;
        public TextBlock mCombatvalue;
        public TextBlock mExp;
        public TextBlock mLevelValue;
        public TextBlock mPKValue;
        /// <summary>
        /// Base-properties tab prefab, created once on the first LoadBaseProperties and re-added to
        /// mWidgetContent on later visits, so the widget lookups that follow it run only once.
        /// </summary>
        public PrefabWidget mPropertiesPrefabWidget;
        public VerticalBox mDownBox;
        public VerticalBox mUpBox;
        public ProgressBar mExpBar;
        public TMButton mAttrbuttonButton;
        public TMButton mShuXingXiangQing;
        public TMButton mShuXingXiangQingAll;
        public TextBlock mAttrbuttonButtonText;

        //果实
        public PrefabWidget mGuoShiPrefabWidget;

        //加点
        public PrefabWidget mAddPointPrefabWidget;

        //万界入口
        public TMButton Btn_FruitEntrance;

        //战灵兑换入口
        public TMButton mZhanLingDuiHuan;

        /// <summary>
        /// Scroll box of the detail list; its OnScroll handler keeps the section tabs in step with
        /// the scroll position.
        /// </summary>
        public TMScrollBox mDetail_Box;
        /// <summary>
        /// Vertical box that holds the reusable detail rows cached in AttPrefabWidgets.
        /// </summary>
        public VerticalBox mDetailBox;
        /// <summary>
        /// Panel whose y position is 0 in the short layout and -520 when isMoreProperties is set.
        /// </summary>
        CanvasPanel attributePanel;
        /// <summary>
        /// Full-area catch widget shown while a number keyboard or a tips popup is open; clicking
        /// it hides both and then itself.
        /// </summary>
        public Button BackClick;

        public TMImage TMImage_HD;

        public TMImage Img_FruitRedDot;

        public int mSelectedPresetIndex;

        /// <summary>
        /// Last z rotation written to the preview model by OnDragHandle; a press resets it to 0.
        /// </summary>
        public float angle = 0;

        /// <summary>
        /// Strip of section tabs for the detail list, visible only on the base tab while
        /// isMoreProperties is true.
        /// </summary>
        public ScrollBox mScrollBox_YeQian;

        private TMTextBlock TMText_ShiMing;

        public VerticalBox mPropertyList;
        public VerticalBox mFruitTypeList;

        /// <summary>
        /// Three-tab container whose indices 0, 1 and 2 match the cases in SwitchTab.
        /// </summary>
        private TabContainer mTabContainer;
        /// <summary>
        /// Tab captions indexed by tab position, read by the InitPrefabWidget callback in Init.
        /// </summary>
        string[] list = new string[]
        {
            Global.GetLang("STR_102100"),       // 属性 
            Global.GetLang("STR_102101"),       // 加点
            Global.GetLang("STR_101499")        // 万界
        };
        /// <summary>
        /// Per-slot caps, language keys and current values for the fruit tab; LoadGuoShiProperties
        /// fills all three in the same slot order and ShowDownPropertyForGuoShi reads them by one
        /// shared index.
        /// </summary>
        public int[] AddPoint;
        public string[] strings; // 万界表里面的 对应属性
        public double[] props;

        //加点
        public TMGridCanvasPanel mAddPointPropertyList;
        public VerticalBox mAddPointList;
        public TextBlock mLastAddPointText;
        /// <summary>
        /// Maps an ExtProp value to its property row on the add-point tab; filled by
        /// LoadAddPointPropertyItem, read by ShowTryAddAttri and cleared when the add-point tab is
        /// deselected.
        /// </summary>
        public Dictionary<int, PrefabWidget> addPointObjDir = new Dictionary<int, PrefabWidget>();
        public Toggle m_AutoAddPoint;
        public TMButton mTuijianAdd;
        public TMButton mXidianAdd;
        public TMButton mCancel;
        public TMButton mOK;
        /// <summary>
        /// Reassigned for every slot row that LoadAddPointItem builds, so it ends up holding the
        /// last slot's keyboard widget.
        /// </summary>
        public PrefabWidget KeyboardView;
        /// <summary>
        /// Backdrop panel shown together with a slot's number keyboard and hidden on confirm or on
        /// a BackClick press.
        /// </summary>
        public CanvasPanel CanvasPanel_78;
        /// <summary>
        /// Time.milliseconds of the last accepted OK press; another press within 1000 ms of it only
        /// shows a hint.
        /// </summary>
        public float ClickCDtime = 0;
        /// <summary>
        /// Set by TryAddPoint to the staged total after an accepted change, or to the clamped slot
        /// value after an overdraw.
        /// </summary>
        public int readyJiadianCount = 0;
        /// <summary>
        /// Points left after the staged allocation, as last computed by TryAddPoint; -1 before its
        /// first call.
        /// </summary>
        public int tryHavePoint = -1;
        /// <summary>
        /// Points staged per slot but not yet sent; slot indices match the pointItemDir keys and
        /// the JingShang property indices, and RequestJiaDianHandler sends them in index order.
        /// </summary>
        public int[] readyJiadianArr = new int[4];
        /// <summary>
        /// Tips popup most recently opened from a slot row, hidden again by BackClick.
        /// </summary>
        PrefabWidget CurrentItem = null;

        /// <summary>
        /// Number keyboard most recently opened; BackClick and the Android back button hide it.
        /// </summary>
        NumberKeyboardView CurrentKeyboardView = null;

        /// <summary>
        /// Write cursor into YuanSuYeQianList while section tabs are built;
        /// EndSetDetailedPropertyYeQian and LoadBaseProperties set it back to 0.
        /// </summary>
        private int currentIndex = 0;
        // 用于属性界面的多个页签
        private List<YuanSuYeQianItem> YuanSuYeQianList = new List<YuanSuYeQianItem>();
        /// <summary>
        /// Detail rows by position in mDetailBox, reused between refreshes; emptied only when
        /// SwitchTab clears the content host.
        /// </summary>
        private List<PrefabWidget> AttPrefabWidgets = new List<PrefabWidget>();
        /// <summary>
        /// Chooses the expanded layout with section tabs; it survives tab switches because only the
        /// toggle button flips it.
        /// </summary>
        public bool isMoreProperties = false;
        //是否跳过选中滚动列表
        public bool isSkipScroll = false;
        /// <summary>
        /// Last scroll offset seen by OnScroll, used to drop changes smaller than half a unit.
        /// </summary>
        public float mDetailBoxCurrentOffset = 0f;
        /// <summary>
        /// Section tab currently highlighted; SetXuanZhongYeQian swaps it and LoadBaseProperties
        /// clears its highlight.
        /// </summary>
        public YuanSuYeQianItem mCurrentYeQian = null;

        /// <summary>
        /// Sets the model path that LoadModel uses in OnOpen.
        /// </summary>
        public RoleAttributeView()
        {
            mUIModelPath = "/Game/Prefabs/Model/AttributeActorview.AttributeActorview_C";
        }

        //属性字段
        public static ExtProp[] mExtProps =
        {
            ExtProp.MinAttack,                        //物理攻击
            ExtProp.MinMAttack,                     //魔法攻击

            ExtProp.PhDefense,                    //物理防御
            ExtProp.MaDefense,                      //魔法防御

            ExtProp.MaxLifeV,

            ExtProp.HitV,
            ExtProp.Dodge,

            ExtProp.AttackPercent,                //攻击力
            ExtProp.Lucky,

            ExtProp.MaxLifePercent,               //气血上限

            ExtProp.PhyIncreasePercent,
            ExtProp.PhyDecreasePercent,
            ExtProp.MagicIncreasePercent,
            ExtProp.MagicDecreasePercent,
            ExtProp.HitRateFix,
            ExtProp.DodgeRateFix,
            ExtProp.DecreaseInjureSpecial,
            ExtProp.FatalAttack,
        };

        /// <summary>
        /// The window must be loaded and in the viewport before any GetWidgetByName lookup, and
        /// Init must run before RefreshRed because the red dots live on the tab container. An
        /// optional first parameter picks the starting tab; it is cast straight to int, so it must
        /// be a boxed int.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            mLogic = ModuleManager.Instance.GetUILogic<BagLogic>();

            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();
            mguoShiLogic = ModuleManager.Instance.GetUILogic<GuoShiLogic>();
            mBasePropertiesLogic = ModuleManager.Instance.GetUILogic<BasePropertiesLogic>();

            //转职
            mZhuanZhiImg = mMainWindow.GetWidgetByName("ZhuanZhiImg") as TMImage;

            mYunshi = mMainWindow.GetWidgetByName("yunshi") as TMImage;
            mYunshitext = mMainWindow.GetWidgetByName("yunshitext") as TextBlock;

            mNameLabel = mMainWindow.GetWidgetByName("NameLabel") as TextBlock;
            mLevelText = mMainWindow.GetWidgetByName("TextBlock_Lv") as TextBlock;

            BackClick = mMainWindow.GetWidgetByName("BackClick") as Button;

            mZhanLingDuiHuan = mMainWindow.GetWidgetByName("_ZhanLing") as TMButton;

            mBtnChangeName = mMainWindow.GetWidgetByName("gaiming") as TMButton;            
            // The rename button is shown only while the rename function is open for this role.
            mBtnChangeName.SetVisibility(SystemOpen.IsGongNengOpend(SystemOpenID.ChangeName));

            mScrollBox_YeQian = mMainWindow.GetWidgetByName("ScrollBox_YS") as ScrollBox;
            // Removes old section tabs; SetDetailedPropertyYeQian adds them back as the detail
            // list is rebuilt.
            mScrollBox_YeQian.ClearChildren();

            TMText_ShiMing = mMainWindow.GetWidgetByName("TMText_ShiMing") as TMTextBlock;
            // The label does not take input; its text depends on which login platform the area id
            // matches.
            TMText_ShiMing.Visibility = UIVisibility.HitTestInvisible;
            if (PlatSDKMgr.MSDKAreaIdIs(ESDKPlatform.Weixin) || PlatSDKMgr.MSDKAreaIdIs(ESDKPlatform.QQ))
            {
                TMText_ShiMing.text = Global.GetLang("PlatformRealName_True");
            }
            else
            {
                TMText_ShiMing.text = Global.GetLang("PlatformRealName_False");
            }
           

            //万界
            Btn_FruitEntrance = mMainWindow.GetWidgetByName("TMButton_GuoShi") as TMButton;
            // The fruit window opens only when the fruit system check passes; the second argument
            // true is passed along to that check.
            Btn_FruitEntrance.OnClick = () =>
            {
                if (SystemOpen.IsGongNengOpend(SystemOpenID.FruitSystem, true))
                {
                        UIViewManager.Instance.OpenWindow(UIViewID.FruitSystemMainUI);
                }
            };

            //分享
            var BtnShare = mMainWindow.GetWidgetByName("TMButton_FenXiang") as TMButton;
            // The share button follows the SDK share switch.
            BtnShare.SetVisibility(SDKInterface.Instance.ShareSwitchIsOpen, false, true);
            BtnShare.OnClick = () =>
            {
                UIViewManager.Instance.OpenWindow(UIViewID.RoleFlauntShare);
            };

            // Fashion2DRefreshIcon rebuilds the head icon and frame through RefreshIcon.
            RegisterUIEvent(EventType.Fashion2DRefreshIcon, RefreshIcon);
            TouXiangItem headIcon = new TouXiangItem(mMainWindow.GetWidgetByName("TouXiang") as PrefabWidget);
            // Head icon is drawn from the current role data with its level label hidden; clicking
            // it opens the fashion window.
            headIcon.Init(Global.Data.roleData.RoleSex, 0, Global.Data.roleData.SchoolID, Global.Data.roleData.Level, Global.Data.roleData.Occupation, null, false, 0, Global.Data.roleData.fashion2DData);
            headIcon.ShowLevel = false;
            headIcon.ClickAction = () =>
            {
                UIViewManager.Instance.OpenWindow(UIViewID.Fashion2DMain);
            };

            ZB_Head zb = new ZB_Head(mMainWindow.GetWidgetByName("ZB_Head") as PrefabWidget, Global.Data.roleData.fashion2DData.Symbol, Global.Data.roleData.RoleSex);

            //装备红点
            TMImage_HD = mMainWindow.GetWidgetByName("TMImage_HD") as TMImage;

            // Each red-dot callback mirrors the dot's active state on its image; the final true is
            // passed with the registration.
            RegRedDotEvent(RedDotId.ZB2DMain, (int type, RedDotItem redDotItem) => {
                TMImage_HD.SetVisibility(redDotItem.IsActive);
            }, true);

            //万界红点
            Img_FruitRedDot = mMainWindow.GetWidgetByName("TMImage_HD_1") as TMImage;
            RegRedDotEvent(RedDotId.RoleFruitSystem, (int type, RedDotItem item) => {
                Img_FruitRedDot.SetVisibility(item.IsActive);
            }, true);

            mBtnChangeName.OnClick = () =>
            {
                //开启改名界面
                UIViewManager.Instance.OpenWindow(UIViewID.NameChange);
            };

            // Unless IOS_CHECK is set the exchange button is forced visible; otherwise it keeps
            // the visibility set in the layout.
            if (!SDKInterface.IOS_CHECK)
            {
                mZhanLingDuiHuan.SetVisibility(true);
            }
            mZhanLingDuiHuan.OnClick = () =>
            {
                UIViewManager.Instance.OpenWindow(UIViewID.ZhanLingDuiHuan);
            };

            //空白区域，关闭tips
            BackClick.OnClick = () =>
            {
                if (CurrentItem != null)
                {
                    CurrentItem.SetVisibility(false);
                }

                if (CurrentKeyboardView != null)
                {
                    CurrentKeyboardView.SetVisibility(UIVisibility.Hidden);
                }
                CanvasPanel_78.SetVisibility(false);
                BackClick.Visibility = UIVisibility.Hidden;
            };
            // Until the naming task is finished, a temporary name is shown in place of RoleName.
            if (!NamedTask.IsFinishNameTask())
            {
                mNameLabel.text = NamedTask.GetTempName();
            }
            else
            {
                mNameLabel.text = Global.Data.roleData.RoleName;
            }
            mLevelText.text = Global.GetShowLevel();

            mWidgetContent = mMainWindow.GetWidgetByName("WidgetContent") as CanvasPanel;

            var tagPage=0;
            // Without parameters the view opens on tab 0.
            if (parameters!=null&& parameters.Length>0)
            {
                tagPage = (int)parameters[0];
            }
            Init(tagPage);

            //拖拽模型
            TMImage TMImage_0 = mMainWindow.GetWidgetByName("RenderImage") as TMImage;
            // Dragging the render image rotates the preview model and pressing it resets the
            // stored angle.
            TMImage_0.OnDrag = OnDragHandle;
            TMImage_0.OnPressDown = OnClickHandle;
            OccupationVO occupation = FlatBufferVO<OccupationVO>.Instance.GetData(Global.Data.roleData.Occupation);
            // Gaze control is enabled on the preview player using this role's occupation row and
            // sex.
            RoleGazeController.OnEnableGaze(mLogic.Player, true, occupation, Global.Data.roleData.RoleSex);

            RefreshRed();

            var tempdata = FlatBufferVO<OccupationVO>.Instance;
            // The model is loaded from mUIModelPath and handed to the bag logic, whose TargetPos
            // then drives zoom and UI shadow placement.
            GameObject player = LoadModel(mUIModelPath, true, 100000);
            mLogic.LoadModel(player);

            ModelZoomInit(mLogic.TargetPos, true);
            EnvironmentMgr.SetUIShadowData(mLogic.TargetPos, 0f, 0f);

            PrefabWidget TouXian = mMainWindow.GetWidgetByName("TouXian_Head") as PrefabWidget;
            // Shows the role's fight title in the header.
            TouXian_Head mLogicTouXian_Head = new TouXian_Head(TouXian, Global.Data.roleData.FightTitleID);

            initTeQuan();
            // These console variables raise detail for the preview; OnClose resets them through
            // QualityManager.
            Application.SetConsoleVariable("r.DetailMode", 2);
            Application.SetConsoleVariable("r.SkeletalMeshLODBias", 0);
            Application.SetConsoleVariable("r.tm.ShadowMode", 3);
        }

        /// <summary>
        /// Prefab path that LoadUI opens in OnOpen.
        /// </summary>
        public override string GetUIPath()
        {
            return "/Game/UI/BagUI/Role";
        }

        /// <summary>
        /// Runs on Fashion2DRefreshIcon; it wraps the same header widgets in new helper objects
        /// each time and reapplies the fashion data and click action.
        /// </summary>
        public void RefreshIcon(EventObject obj)
        {
            TouXiangItem headIcon = new TouXiangItem(mMainWindow.GetWidgetByName("TouXiang") as PrefabWidget);
            headIcon.RefreshFashion2D(Global.Data.roleData.fashion2DData, Global.Data.roleData.RoleSex);
            headIcon.ShowLevel = false;
            headIcon.ClickAction = () =>
            {
                UIViewManager.Instance.OpenWindow(UIViewID.Fashion2DMain);
            };

            ZB_Head zb = new ZB_Head(mMainWindow.GetWidgetByName("ZB_Head") as PrefabWidget, Global.Data.roleData.fashion2DData.Symbol, Global.Data.roleData.RoleSex);
        }

        /// <summary>
        /// Both privilege panels start hidden; at most one is shown, and only when the startup VIP
        /// switch is on and the area id matches one of the two platforms.
        /// </summary>
        public void initTeQuan()
        {
            var weixin = mMainWindow.GetWidgetByName("CanvasPanel_weixin") as CanvasPanel; //微信特权
            var qq = mMainWindow.GetWidgetByName("CanvasPanel_qq") as CanvasPanel; //QQ特权
            weixin.SetVisibility(false);
            qq.SetVisibility(false);
            if (MSDKHub.Instance.StartUpVIPSwitchIsOpen)
            {
                if (PlatSDKMgr.MSDKAreaIdIs(ESDKPlatform.QQ)) //QQ
                {
                    qq.SetVisibility(true);
                    var Btn = mMainWindow.GetWidgetByName("qq_TeQuanBtn") as TMButton;//TeQuanBtn
                    Btn.SetVisibility(true);
                    Btn.OnClick = () =>
                    {
                        // In the editor the configured center address is only shown in a hint; on
                        // device it opens in a web view.
                        if (Application.isEditor)
                        {
                            Super.HintMainText(Global.GetLang("STR_111078") + UnifiedConfig.SpecialPara.GetStringData("PlatfromStartUpQQCenter"));
                        }
                        else
                        {
                            SDKInterface.Instance.OpenWebView(UnifiedConfig.SpecialPara.GetStringData("PlatfromStartUpQQCenter"), 1, false, true, "", false);
                        }
                    };
                    // The QQ button sprite shows the lit art for startup VIPs and the grey art
                    // otherwise.
                    var isVip = MSDKHub.Instance.IsStartUpVIP;
                    if (isVip == true)
                    {
                        Btn.SetSprite("/Game/UI/Atlas/Uncompress/Common/Frames/QQTeQuan_Chang_png", false);
                    }
                    else
                    {
                        Btn.SetSprite("/Game/UI/Atlas/Uncompress/Common/Frames/QQTeQuan_ChangHui_png", false);
                    }
                }
                else if (PlatSDKMgr.MSDKAreaIdIs(ESDKPlatform.Weixin)) //微信
                {
                    weixin.SetVisibility(true);
                    var isVip = MSDKHub.Instance.IsStartUpVIP;
                    var Btn = mMainWindow.GetWidgetByName("TeQuanQiDong_Btn") as TMButton;  //启动界面
                    Btn.SetVisibility(true);
                    // The launch button opens the startup VIP window, while the second button
                    // appears only for startup VIPs.
                    Btn.OnClick = () =>
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.WeiXinStartUpVIP);
                    };
                    var Btn2 = mMainWindow.GetWidgetByName("TeQuanBtn_1") as TMButton;  //特权界面
                    Btn2.SetVisibility(isVip);
                }
            }
        }

        //初始化按钮
        void Init(int page)
        {
            mTabContainer = new TabContainer("RoleTabItem", mMainWindow, 3);

            // On every tab click the button's selected state, the content and the selected or
            // unselected caption are switched together.
            mTabContainer.OnWidgetClickTab = (int index, PrefabWidget widget, bool isSelect) =>
            {
                TMButton button = mTabContainer.WidgetList[index];
                button.Select(isSelect);                

                SwitchTab(index, isSelect);
                (widget.GetWidgetByName("_SelectImage")).SetVisibility(isSelect);
                (widget.GetWidgetByName("_TMImage_Select")).SetVisibility(isSelect);
                (widget.GetWidgetByName("_NameTextBlock")).SetVisibility(isSelect);
                (widget.GetWidgetByName("_NameTextBlock1")).SetVisibility(!isSelect);
            };

            mTabContainer.InitPrefabWidget("_SubTabButton", (i, w) =>
            {
                TextBlock name = w.GetWidgetByName("_NameTextBlock") as TextBlock;
                TextBlock name1 = w.GetWidgetByName("_NameTextBlock1") as TextBlock;
                name.text = list[i];
                name1.text = list[i];
            }, "TMImage_Red");

            // Selecting the page last, after the handlers are set, lets the first content load
            // through SwitchTab.
            mTabContainer.SelectTab(page, true);

            AddListener();
        }

        /// <summary>
        /// Tab 0 never shows a dot, tab 1 shows one while unspent points remain, and tab 2 follows
        /// the fruit logic.
        /// </summary>
        void RefreshRed()
        {
            //属性红点
            mTabContainer.SelectRed(0, false);

            //加点红点
            mTabContainer.SelectRed(1, AddPointLogic.Instance.CalcPoint() > 0);

            //万界红点
            mTabContainer.SelectRed(2, mguoShiLogic.GetAvailableRed());
        }

        /// <summary>
        /// Each listener is tied to one data event; most only act when their tab is the selected
        /// one.
        /// </summary>
        public void AddListener()
        {
            RegisterUIEvent(EventType.AddPropertiesChange, OnAddPointCallBack);
            RegisterUIEvent(EventType.ChangePropData, OnUseGoodCallBack);
            RegisterUIEvent(EventType.ATTRIBChange, OnAttributeChange);
            RegisterUIEvent(EventType.RemoveGoodsData, OnRemoveGoodsData);
            RegisterUIEvent(EventType.AddGoodsData, AddGoods);
            RegisterUIEvent(EventType.ClearPropertiesChange, ClearProperties);
            RegisterUIEvent(EventType.NameChange, NameChanged);
        }

        public void NameChanged(EventObject obj)
        {
            mNameLabel.text = Global.Data.roleData.RoleName;
        }

        /// <summary>
        /// Resyncs the auto toggle with role data; it does nothing before the add-point tab has
        /// been built.
        /// </summary>
        public void ClearProperties(EventObject obj)
        {
            if (m_AutoAddPoint != null)
                m_AutoAddPoint.isChecked = Global.Data.roleData.AutoAssignPropertyPoint != 0;
        }

        /// <summary>
        /// While the fruit tab is open, new goods rebuild it so counts and Use or Get buttons are
        /// current.
        /// </summary>
        public void AddGoods(EventObject obj)
        {
            if (mTabContainer.SelectIndex == 2)
            {
                RefreshRed();
                SwitchTab(2, true);
            }
        }

        public void OnRemoveGoodsData(EventObject obj)
        {
            if (mTabContainer.SelectIndex == 2) RefreshRed();
        }

        /// <summary>
        /// Rebuilds the base tab with ClearChildren false, so the cached detail rows and their
        /// section tabs are reused.
        /// </summary>
        public void OnAttributeChange(EventObject obj)
        {
            if (mTabContainer.SelectIndex == 0)
                SwitchTab(0, true, false);
        }

        //加点回包 
        private void OnAddPointCallBack(EventObject obj)
        {
            DefaultEventObject eventObject = obj as DefaultEventObject;
            int result = (int)eventObject.Param[0];

            if (result == 1)
            {
                Super.HintMainText(Global.GetLang("AddPointSuccess"));
                ShowButton(false);
                readyJiadianArr = new int[4];
            }
            else
            {
                Super.HintMainText(Global.GetLang("AddPointFail"));
            }

            if (mAddPointPrefabWidget != null)
            {
                readyJiadianArr = new int[4];
                // Deselecting destroys mAddPointPrefabWidget and sets it to null, so the reselect
                // creates a new prefab rather than reusing the old rows.
                SwitchTab(1, false);
                SwitchTab(1, true);
                RefreshRed();
            }

            UIEventCenter.Instance.Execute(EventType.ATTRIBChange);
        }

        //万界使用道具回包
        private void OnUseGoodCallBack(EventObject obj)
        {
            if (mGuoShiPrefabWidget != null)
            {
                if (mTabContainer.SelectIndex == 2)
                {
                    mTabContainer.Refresh();
                }
            }
        }

        //其余Tab
        void SwitchTab(int index, bool select, bool ClearChildren = true)
        {
            if (ClearChildren)
            {
                mWidgetContent.ClearChildren();
                AttPrefabWidgets.Clear();
            }
            switch (index)
            {
                case 0:
                    if (select) LoadBaseProperties();
                    break;
                case 1:
                    if (select)
                    {
                        // Staged points are dropped each time the add-point tab is shown, so a
                        // visit always starts from zero.
                        readyJiadianArr = new int[4];
                        LoadAddPointProperties();
                    }
                    else
                    {
                        // Leaving the add-point tab drops every row, clears the logic and row
                        // dictionaries and destroys the prefab, so the next visit builds it again.
                        if (mAddPointList != null)
                        {
                            mAddPointList.ClearChildren();
                        }
                        if (mAddPointPropertyList != null)
                        {
                            mAddPointPropertyList.ClearChildren();
                        }
                        AddPointLogic.Instance.Clear();
                        if (addPointObjDir != null)
                        {
                            addPointObjDir.Clear();
                        }
                        if (mAddPointPrefabWidget != null)
                        {
                            mAddPointPrefabWidget.Destroy();
                            mAddPointPrefabWidget = null;
                        }
                    }

                    break;
                case 2:
                    if (select) LoadGuoShiProperties();
                    break;
            }
        }

        //装备属性
        private void LoadBaseProperties()
        {
            // Section tabs show only in the expanded layout, and the old highlight is cleared
            // because the section tabs are rebuilt from index 0.
            mScrollBox_YeQian.SetVisibility(isMoreProperties);
            if (mCurrentYeQian != null)
                mCurrentYeQian.ShowXuanZhong(false);
            currentIndex = 0;

            if (mPropertiesPrefabWidget == null)
            {
                mPropertiesPrefabWidget = PrefabWidget.LoadUI("/Game/UI/BagUI/Role_attribute");
                mPeiOuValue = mPropertiesPrefabWidget.GetWidgetByName("PeiOuValue") as TextBlock;
                mCombatvalue = mPropertiesPrefabWidget.GetWidgetByName("CombatValue") as TextBlock;
                mExp = mPropertiesPrefabWidget.GetWidgetByName("Exp") as TextBlock;
                mLevelValue = mPropertiesPrefabWidget.GetWidgetByName("LevelValue") as TextBlock;
                mPKValue = mPropertiesPrefabWidget.GetWidgetByName("PKValue") as TextBlock;
                mDownBox = mPropertiesPrefabWidget.GetWidgetByName("DownBox") as VerticalBox;
                mUpBox = mPropertiesPrefabWidget.GetWidgetByName("UpBox") as VerticalBox;
                mExpBar = mPropertiesPrefabWidget.GetWidgetByName("ExpBar") as ProgressBar;
                mAttrbuttonButton = mPropertiesPrefabWidget.GetWidgetByName("allattrbutton") as TMButton;
                mShuXingXiangQing = mPropertiesPrefabWidget.GetWidgetByName("ShuXingXiangQing") as TMButton;
                mShuXingXiangQing.SetVisibility(isMoreProperties);
                mShuXingXiangQingAll = mPropertiesPrefabWidget.GetWidgetByName("TMButton_128") as TMButton;
                mShuXingXiangQingAll.SetVisibility(!isMoreProperties);
                mShuXingXiangQingAll.OnClick = () =>
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.RoleAttributeIntroduce);
                };
                mShuXingXiangQing.OnClick = () =>
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.RoleAttributeIntroduce);
                };
                mAttrbuttonButtonText = mPropertiesPrefabWidget.GetWidgetByName("allattrbuttonText") as TextBlock;
                mDetailBox = mPropertiesPrefabWidget.GetWidgetByName("DetailBox") as VerticalBox;
                mDetail_Box = mPropertiesPrefabWidget.GetWidgetByName("TMScrollBox_0") as TMScrollBox;
                // Highlights the section tab whose row is at or just above the current offset.
                // Example with offsets [0, 300, 700]: at 450 the loop stops at i=2 and tab 1 is
                // chosen; at 800 the loop runs out (i==3) and tab 2 is chosen; at 700 it stops at
                // i=2 within 0.5 and tab 2 is chosen.
                this.mDetail_Box.OnScroll = delegate (float a)
                {
                    // A tab click sets isSkipScroll before its programmatic scroll, so that event
                    // only records the offset and does not reselect a tab.
                    if (isSkipScroll)
                    {
                        isSkipScroll = false;
                        mDetailBoxCurrentOffset = a;
                        return;
                    }
                    else
                    {
                        //为了避免滚动时的回弹，需要判断滚动差额
                        if (Mathf.Abs(mDetailBoxCurrentOffset - a) < 0.5f)
                            return;
                        mDetailBoxCurrentOffset = a;
                        if (YuanSuYeQianList == null)
                            return;

                        //从上到下遍历看第几个节点刚刚大于当前滚动时的y偏移量
                        int i = 1;
                        int count = YuanSuYeQianList.Count;
                        for (; i < count; i++)
                        {
                            //因为第一个页签的PreferredHeight发生了不确定因素的变化，所以动态获取、缓存
                            if (YuanSuYeQianList[i].offset < Mathf.Epsilon)
                                YuanSuYeQianList[i].offset = mDetail_Box.GetTMScrollWidgetStartPosition(AttPrefabWidgets[YuanSuYeQianList[i].IndexOfItem]);
                            if (mDetailBoxCurrentOffset > YuanSuYeQianList[i].offset)
                            {
                                //下滑时，判断是否从第m-1跳到第m个
                            }
                            else
                            {
                                //从上到下遍历到的第一个滑动页标的offset大于当前y偏移值
                                break;
                            }
                        }

                        if (i == count)//向下滑动超过Top时
                            SetXuanZhongYeQian(i - 1);
                        else if (Mathf.Abs(mDetailBoxCurrentOffset - YuanSuYeQianList[i].offset) < 0.5f)//滑动到之前收缩的页，先会滚动到当前位置，再滑动到该页的偏移位置（正常滑动其实是在期望位置附近），所以此时选中之前的，而不是当前的该页
                            SetXuanZhongYeQian(i);
                        else
                            SetXuanZhongYeQian(i - 1 > 0 ? i - 1 : 0);
                    }
                };

                attributePanel = mPropertiesPrefabWidget.GetWidgetByName("AttributePanel") as CanvasPanel;
                // The y position is chosen from the value before the flip, so the expanded state
                // (true after the flip) always pairs with -520.
                mAttrbuttonButton.OnClick = () =>
                {
                    mShuXingXiangQing.SetVisibility(!mShuXingXiangQing.isVisibility);
                    mShuXingXiangQingAll.SetVisibility(!mShuXingXiangQingAll.isVisibility);
                    attributePanel.slotPosition = new Vector2(attributePanel.slotPosition.x, !isMoreProperties ? -520 : 0);
                    isMoreProperties = !isMoreProperties;
                    mScrollBox_YeQian.SetVisibility(isMoreProperties);
                    mAttrbuttonButtonText.text = isMoreProperties ? Global.GetLang("STR_102102") : Global.GetLang("STR_102103");
                };
            }

            mWidgetContent.AddChild(mPropertiesPrefabWidget);


            // Reapplies layout and caption on every visit, because isMoreProperties can differ
            // from when the prefab was built.
            attributePanel.slotPosition = new Vector2(attributePanel.slotPosition.x, isMoreProperties ? -520 : 0);
            mAttrbuttonButtonText.text = isMoreProperties ? Global.GetLang("STR_102102") : Global.GetLang("STR_102103");
            //经验
            CanvasPanel CanvasPanel_JiXian = mPropertiesPrefabWidget.GetWidgetByName("CanvasPanel_JiXian") as CanvasPanel;
            CanvasPanel_JiXian.SetVisibility(true);

            TextBlock TextBlock_1 = mPropertiesPrefabWidget.GetWidgetByName("TextBlock_1") as TextBlock;
            var TMButton_WenHao = mPropertiesPrefabWidget.GetWidgetByName("TMButton_WenHao") as TMButton;
            // With a next level above 0, instruction 8 gets the current level, next level and
            // unlock day; otherwise instruction 12 gets the current level, or no parameters when
            // there is no limit data.
            TMButton_WenHao.OnClick = () =>
            {
                var temp = EraHotfixGameInterface.GetLevelLimitData();

                if (temp != null)
                {
                    var Param = new List<object[]>();
                    if (temp.NextLevel > 0)
                    {
                        Param.Add(new object[] { Global.GetShowLevel3(temp.CurLevel), Global.GetShowLevel3(temp.NextLevel), temp.UnlockDay });
                        CommonInstructionView.Open(TMButton_WenHao, 8, Param);
                    }
                    else
                    {
                        Param.Add(new object[] { Global.GetShowLevel3(temp.CurLevel) });
                        CommonInstructionView.Open(TMButton_WenHao, 12, Param);
                    }
                }
                else
                {
                    CommonInstructionView.Open(TMButton_WenHao, 12);
                }
            };

            // Without level-limit data, the max-level and needed-day texts keep their prefab
            // defaults.
            var data = EraHotfixGameInterface.GetLevelLimitData();
            if (data != null)
            {
                TextBlock_1.text = Global.GetShowLevel3(EraHotfixGameInterface.GetMaxLevel());
            }
            TextBlock TextBlock_3 = mPropertiesPrefabWidget.GetWidgetByName("TextBlock_3") as TextBlock;
            TextBlock_3.text = Global.GetExpJiaCheng();

            TextBlock TextBlock_6 = mPropertiesPrefabWidget.GetWidgetByName("TextBlock_6") as TextBlock;
            if (data != null)
            {
                TextBlock_6.text = Global.ToString_Region(data.NeedDay);
            }

            // Without an experience bonus, the three bonus rows are hidden.
            if (!Global.HasExpJiaCheng())
            {
                var HorizontalBox_126 = mPropertiesPrefabWidget.GetWidgetByName("HorizontalBox_126") as HorizontalBox;
                var TextBlock_5 = mPropertiesPrefabWidget.GetWidgetByName("TextBlock_5") as TextBlock;
                var HorizontalBox = mPropertiesPrefabWidget.GetWidgetByName("HorizontalBox") as HorizontalBox;
                HorizontalBox_126.SetVisibility(false);
                TextBlock_5.SetVisibility(false);
                HorizontalBox.SetVisibility(false);
            }

            //暴利
            CanvasPanel ChapterInformationPanel = mPropertiesPrefabWidget.GetWidgetByName("CanvasPanel_BaoLi") as CanvasPanel;
            var mTMButton_BaoLi = mPropertiesPrefabWidget.GetWidgetByName("TMButton_201") as TMButton;
            ChapterInformationPanel.SetVisibility(true);
            mTMButton_BaoLi.SetVisibility(true);
            // The instruction popup's action reads config "NpcInMap" as a two-part comma list: a
            // map id, then the id used with it to look up the NPC. Any other part count, or a
            // missing NPC, does nothing; otherwise both windows close and the leader pathfinds to
            // the NPC with a dialog action.
            mTMButton_BaoLi.OnClick = () =>
            {
                CommonInstructionView.Open(mTMButton_BaoLi, 14, s =>
                {
                    var npcParams = UnifiedConfig.SpecialPara.GetStringData("NpcInMap").Split(',');
                    if (npcParams.Length == 2)
                    {
                        MapNPCVO voData = ConfigMap.GetMapNPC(ConvertExt.SafeConvertToInt32(npcParams[0]), ConvertExt.SafeConvertToInt32(npcParams[1]));
                        if (voData == null)
                            return;

                        UIViewManager.Instance.CloseWindow(UIViewID.CommonInstruction);
                        CloseWindow();
                        GameInstance.LocalData.TargetExtensionID = voData.NPCID;
                        GameInstance.Game.GameScene.AutoFindRoad(ConvertExt.SafeConvertToInt32(npcParams[0]), new Point(voData.CoordX, voData.CoordY), null, ExtActionTypes.EXTACTION_NPCDLG);                        
                        GuideArrawManager.Instance.NotifyTaskAutoFindPathGuide(GameInstance.Game.GameScene.Leader.RootTrans.position, new Point(voData.CoordX, voData.CoordY));
                    }
                });
            };

            // Summary values and basic rows come first, then the detail list.
            ShowProperty();
            ShowDetailPanel();
        }

        //果实
        private void LoadGuoShiProperties()
        {
            mScrollBox_YeQian.SetVisibility(false);
            if (mGuoShiPrefabWidget == null)
            {
                mGuoShiPrefabWidget = PrefabWidget.LoadUI("/Game/UI/BagUI/Role_fruit");
                mPropertyList = mGuoShiPrefabWidget.GetWidgetByName("Property_List") as VerticalBox;
                mFruitTypeList = mGuoShiPrefabWidget.GetWidgetByName("fruitType_List") as VerticalBox;
            }

            mWidgetContent.AddChild(mGuoShiPrefabWidget);

            ZhuanShengAddPointVO vo = GoodsManager.GetZhuanShengAddPointDataByLv(Global.Data.roleData.Level);
            // Slot order is Strength, Dexterity, Intelligence, Constitution, and props below uses
            // the same order.
            AddPoint = new int[4] { vo.Strength, vo.Dexterity, vo.Intelligence, vo.Constitution };
            strings = new string[4] { "StrengthFruit", "DexterityFruit", "IntelligenceFruit", "ConstitutionFruit" };
            props = new double[4]
            {
                Global.GetCurrentRolePropOutGuoShi((int)PropsPage.ExtProps, (int)ExtProp.Strength),
                Global.GetCurrentRolePropOutGuoShi((int)PropsPage.ExtProps, (int)ExtProp.Dexterity),
                Global.GetCurrentRolePropOutGuoShi((int)PropsPage.ExtProps, (int)ExtProp.Intelligence),
                Global.GetCurrentRolePropOutGuoShi((int)PropsPage.ExtProps, (int)ExtProp.Constitution),
            };

            ShowBasicPropertyForGuoShi();
        }

        //非加点列表刷新
        public void ShowBasicPropertyForGuoShi()
        {
            mguoShiLogic.LoadStaticInfo();
            mPropertyList.ClearChildren();

            mguoShiLogic.LoadGuoShiUpBox(this);
        }

        /// <summary>
        /// Adds one summary row to the fruit list; despite the variable names, name goes to the
        /// "Name" widget and value to the "Value" widget, and the icon is loaded only when both
        /// labels are found.
        /// </summary>
        public void ShowBasicPropertyItemForGuoShi(string name, string imageName, string value, bool showBg = false)
        {
            PrefabWidget basicPropertyItem = PrefabWidget.LoadUI("/Game/UI/BagUI/Role_fruit_UpCell");

            mPropertyList.AddChildToVerticalBox(basicPropertyItem, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);

            TextBlock ValueLabel = basicPropertyItem.GetWidgetByName("Name") as TextBlock;
            TextBlock NameLabel = basicPropertyItem.GetWidgetByName("Value") as TextBlock;
            TMImage Icon = basicPropertyItem.GetWidgetByName("Icon") as TMImage;
            TMImage bg = basicPropertyItem.GetWidgetByName("bg") as TMImage;

            if (NameLabel != null && ValueLabel != null)
            {
                ValueLabel.text = name;
                NameLabel.text = value;

                Icon.SetSprite(string.Format("/Game/UI/Atlas/0_20/Role/Frames/{0}", imageName));
            }

            if (bg != null)
                bg.SetVisibility(showBg, false);
        }

        public void FruitTypeListClear()
        {
            mFruitTypeList.ClearChildren();
        }

        /// <summary>
        /// Builds the fruit row for one slot index (0 to 3), with text "current/cap" and a bar at
        /// current divided by cap. Example: 30 of 120 gives 0.25. The division is in double, so a
        /// cap of 0 yields Infinity, or NaN when the value is 0 as well.
        /// </summary>
        public void ShowDownPropertyForGuoShi(int index)
        {
            PrefabWidget basicPropertyItem = PrefabWidget.LoadUI("/Game/UI/BagUI/Role_fruit_DownCell");

                mFruitTypeList.AddChildToVerticalBox(basicPropertyItem, ESlateSizeRule.Fill, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);

            TextBlock Name = basicPropertyItem.GetWidgetByName("Name") as TextBlock;
            TextBlock Value = basicPropertyItem.GetWidgetByName("Value") as TextBlock;
            TMButton Use = basicPropertyItem.GetWidgetByName("Use") as TMButton;
            TMButton Get = basicPropertyItem.GetWidgetByName("Get") as TMButton;
            ProgressBar Process = basicPropertyItem.GetWidgetByName("Process") as ProgressBar;
            PrefabWidget Icon = basicPropertyItem.GetWidgetByName("Icon") as PrefabWidget;


            QuadGoodsIcon mGoodsIcon = new QuadGoodsIcon(Icon);

            float value = (float)(props[index] / AddPoint[index]);
            if (Value != null && Name != null)
            {
                Name.text = Global.GetLang(strings[index]);
                Value.text = Global.ToString_Region(props[index]) + "/" + Global.ToString_Region(AddPoint[index]);
            }

            if (Process != null)
            {
                Process.SetValue(value);
            }

            mGoodsIcon.SetGoodsId(GuoShiLogic.GOODIDS[index]);

            GoodsData goodData = GoodsManager.GetTotalGoodByID(GuoShiLogic.GOODIDS[index]);

            mGoodsIcon.SetGoodsCountTextVisibility(UIVisibility.Visible);
            // The icon count is the total of this fruit across the bag, read separately from the
            // goodData entry.
            int totalCount = GoodsManager.GetTotalGoodsCountByID(GuoShiLogic.GOODIDS[index]);
            mGoodsIcon.SetGoodsCount(totalCount);
            mGoodsIcon.OnClick = () =>
            {
                Global.ShowTips(mGoodsIcon.GoodsDataObject, null, GoodsOwnerTypes.None, UIViewID.None);
            };

            // Below the cap, Use shows while at least one fruit is held and Get shows otherwise;
            // at the cap, Use is disabled and Get hidden; above the cap, both keep their prefab
            // state.
            if (props[index] < AddPoint[index])
            {
                Use.SetVisibility(goodData != null && goodData.GCount > 0);
                Get.SetVisibility(goodData == null || goodData.GCount == 0);

                Get.OnClick = () =>
                {
                    Global.ShowGoodsWayView(GuoShiLogic.GOODIDS[index]);
                };

                Use.OnClick = () =>
                {
                    // The local count is lowered right after the use request, before any reply
                    // arrives.
                    GameInstance.Game.SpriteUseGoods(goodData.Id,goodData.GoodsID);
                    goodData.GCount -= 1;
                };
            }
            else if (props[index] == AddPoint[index])
            {
                Use.enabled = false;
                Get.SetVisibility(false);
            }
        }

        //加点属性
        private void LoadAddPointProperties()
        {
            mScrollBox_YeQian.SetVisibility(false);
            if (mAddPointPrefabWidget == null)
            {
                mAddPointPrefabWidget = PrefabWidget.LoadUI("/Game/UI/BagUI/NewJiaDian/NewJiaDianView");

                //加点
                mAddPointList = mAddPointPrefabWidget.GetWidgetByName("AddPointList") as VerticalBox;
                mLastAddPointText = mAddPointPrefabWidget.GetWidgetByName("LastAddPoint") as TextBlock;
                m_AutoAddPoint = mAddPointPrefabWidget.GetWidgetByName("AutoAddPoint") as Toggle;
                mTuijianAdd = mAddPointPrefabWidget.GetWidgetByName("tuijianAdd") as TMButton;
                mXidianAdd = mAddPointPrefabWidget.GetWidgetByName("xidian") as TMButton;

                mCancel = mAddPointPrefabWidget.GetWidgetByName("Cancel") as TMButton;
                mOK = mAddPointPrefabWidget.GetWidgetByName("OK") as TMButton;
                CanvasPanel_78 = mAddPointPrefabWidget.GetWidgetByName("CanvasPanel_78") as CanvasPanel;

                m_AutoAddPoint.OnCheckStateChanged = (owner, value) => { OnCheckChanged(value); };

                // With points to spend, the logic computes recommended per-slot amounts and each
                // slot is staged through AddPro with id 1 and type1 2, in slot order 0, 2, 3, 1;
                // the out strings are not read here.
                mTuijianAdd.OnClick = () =>
                {
                    if (AddPointLogic.Instance.CalcPoint() > 0)
                    {
                        string strength = "";
                        string intelligence = "";
                        string dexterity = "";
                        string constitution = "";
                        AddPointLogic.Instance.EncodingRecommendPointString(0, out strength, out intelligence, out dexterity, out constitution);
                        AddPointItem item = null;
                        if (AddPointLogic.Instance.pointItemDir.TryGetValue(0, out item))
                            AddPro(item, 1, AddPointLogic.Instance.addStrengthPoint, 0, 2);

                        if (AddPointLogic.Instance.pointItemDir.TryGetValue(2, out item))
                            AddPro(item, 1, AddPointLogic.Instance.addDexterityPoint, 2, 2);
                        if (AddPointLogic.Instance.pointItemDir.TryGetValue(3, out item))
                            AddPro(item, 1, AddPointLogic.Instance.addConstitutionPoint, 3, 2);

                        if (AddPointLogic.Instance.pointItemDir.TryGetValue(1, out item))
                            AddPro(item, 1, AddPointLogic.Instance.addIntelligencePoint, 1, 2);
                        AddPointLogic.Instance.DelayRefrshSlider(true, false);
                        ShowButton(true);
                    }
                    else
                    {
                        Super.HintMainText(Global.GetLang("NoPoint1"));
                    }
                };

                mXidianAdd.OnClick = DoXiDian;

                // Cancel drops the staged points and rebuilds the tab from server data.
                mCancel.OnClick = () =>
                {
                    readyJiadianArr = new int[4];
                    SwitchTab(1, false);
                    SwitchTab(1, true);
                };

                // Example: last send at 5000 ms; a press at 5800 sees 6000 >= 5800 and only shows
                // the hint, while a press at 6001 sends and records 6001.
                mOK.OnClick = () =>
                {
                    if (ClickCDtime + 1000 >= Time.milliseconds)
                    {
                        Super.HintMainText(Global.GetLang("STR_101543"));
                    }
                    else
                    {
                        RequestJiaDianHandler();
                        ClickCDtime = Time.milliseconds;
                    }
                };
            }
            DelaySetProItemTxt();
            mWidgetContent.AddChild(mAddPointPrefabWidget);
        }

        /// <summary>
        /// Does nothing when the toggle already matches role data. Otherwise the local
        /// "autoaddpoint" flag is saved as 1 in either direction, and the toggle's checked state is
        /// sent as 1 or 0.
        /// </summary>
        private void OnCheckChanged(bool value)
        {
            bool isAuto = Global.Data.roleData.AutoAssignPropertyPoint != 0;
            if (isAuto == value)
            {
                return;
            }

            RoleSaveData.SetInt("autoaddpoint", 1);
            int result = m_AutoAddPoint.isChecked ? 1 : 0;
            GameInstance.Game.SpriteSetAutoAssignPropertyPointCmd(result);
            if (value)
            {
                Super.HintMainText(Global.GetLang("AutoAddPoint"));
            }
            else
            {
                Super.HintMainText( Global.GetLang("CancelAutoAddPoint"));
            }
        }

        /// <summary>
        /// Sends the four staged slot values in index order; the staged array itself is left
        /// unchanged.
        /// </summary>
        public void RequestJiaDianHandler()
        {
            GameInstance.Game.SpriteRecommendPoint(
                readyJiadianArr[0],
                readyJiadianArr[1],
                readyJiadianArr[2],
                readyJiadianArr[3]
                );
        }

        /// <summary>
        /// Asks to reset all allocated points; with none allocated it only shows a hint. From the
        /// level in system param "MianFeiXiDian" upward, a cost box names the reset item and its
        /// confirm runs the reset only if one is held, else it points to where to get one; below
        /// that level a plain box confirms a free reset.
        /// </summary>
        private void DoXiDian()
        {
            int totalJinJiNum = AddPointLogic.Instance.nStrengthPoint + AddPointLogic.Instance.nIntelligencePoint +
                               AddPointLogic.Instance.nDexterityPoint + AddPointLogic.Instance.nConstitutionPoint;

            if (totalJinJiNum <= 0)
            {
                Super.HintMainText(Global.GetLang("NoPoint2"));

                return;
            }

            long systemParamIntByName = ConfigSystemParam.GetSystemParamIntByName("MianFeiXiDian");
            string message;
            Action<MessageBoxView> onCloseFunc = (messageBoxView) =>
            {

                messageBoxView.CloseWindow();
            };

            Action<MessageBoxView> onSubmitFunc = (messageBoxView) =>
            {
                // Auto assignment is switched off before the reset is sent, so the freed points
                // stay unassigned.
                if (m_AutoAddPoint.isChecked)
                {
                    GameInstance.Game.SpriteSetAutoAssignPropertyPointCmd(0);
                }

                GameInstance.Game.SpriteClearPoint();

                Super.HintMainText(Global.GetLang("FreshPointSuccess"));

                messageBoxView.CloseWindow();
            };

            int id = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.RefreshPointItem);

            Action<MessageBoxView> onGetOrCloseFunc = (messageBoxView) =>
            {
                Super.HintMainText(Global.GetLang("NoFreshPointMedicine"));
                Global.ShowGoodsWayView(id, ViewID, 1);
            };

            if (Global.Data.roleData.Level >= systemParamIntByName)
            {
                var goodVo = FlatBufferVO<GoodVO>.Instance.GetData(id);
                int goodsCount = GoodsManager.GetTotalGoodsCountByID(id);
                string path = null;
                if (goodVo != null)
                {
                    path = string.Format("/Game/UI/Icon/{0}.{0}", goodVo.IconCodeNew);
                }
                message = string.Format(Global.GetLang("FreshPointMessage"), totalJinJiNum);
                MessageBoxView.ShowCostMessageBox(message, path, 1, Global.GetLang("STR_101243"), onCloseFunc,
                    Global.GetLang("STR_101244"), goodsCount > 0 ? onSubmitFunc : onGetOrCloseFunc);
            }
            else
            {
                message = string.Format(Global.GetLang("STR_102104"), systemParamIntByName, totalJinJiNum);
                MessageBoxView.ShowMessageBox(message, Global.GetLang("STR_101243"), onCloseFunc, Global.GetLang("STR_101244"),
                    onSubmitFunc);
            }
        }

        /// <summary>
        /// Calls ShowAddPoint with this view, shows the remaining points, shows add buttons only
        /// while points remain, and sets each slot bar to its current value over the level-up point
        /// total.
        /// </summary>
        public void DelaySetProItemTxt()
        {
            AddPointLogic.Instance.ShowAddPoint(this);
            int havePoint = AddPointLogic.Instance.CalcPoint();
            mLastAddPointText.text = Global.ToString_Region(havePoint);
            bool button = havePoint > 0;

            double Strength = Global.GetCurrentRolePropOutGuoShi((int)PropsPage.JingShang, 0);
            double Intelligence = Global.GetCurrentRolePropOutGuoShi((int)PropsPage.JingShang, 2);
            double Constitution = Global.GetCurrentRolePropOutGuoShi((int)PropsPage.JingShang, 3);
            double Dexterity = Global.GetCurrentRolePropOutGuoShi((int)PropsPage.JingShang, 1);
            double PoolNumber = Strength + Constitution + Intelligence + Dexterity;
            // The bar denominator is PointsByLevelUp, or 0 without prop data, and the next check
            // raises anything not above 0 to 1. Example: 200 points and a slot value of 50 give a
            // bar of 0.25.
            PoolNumber = Global.Data.CurrentPropData == null ? 0 : Global.Data.CurrentPropData.PointsByLevelUp;

            if (PoolNumber <= 0)
                PoolNumber = 1;
            if (AddPointLogic.Instance.pointItemDir != null && AddPointLogic.Instance.pointItemDir.Count > 0)
            {
                foreach (var pair in AddPointLogic.Instance.pointItemDir)
                {
                    AddPointItem item = pair.Value;
                    if (item != null)
                    {
                        double propValue = Global.GetCurrentRolePropOutGuoShi((int)PropsPage.JingShang, pair.Key);

                        float DataByMax = (float)(propValue / PoolNumber);
                        item._BarJinDu.text = Global.ToString_Region((int)Global.GetCurrentRolePropOutGuoShi((int)PropsPage.JingShang, pair.Key));
                        item.ShowPro(false, -1);
                        item.ShowAddBtn(button);
                        item.SetProcess(DataByMax);
                        item.AddDel();
                    }
                }
            }
        }

        /// <summary>
        /// Previews the property gains from the staged points; entry i of the result pairs with
        /// mExtProps[i], and only properties that have a row in addPointObjDir are updated.
        /// </summary>
        public void ShowTryAddAttri()
        {
            var attris = AddPointLogic.Instance.GetTryAddAttri(readyJiadianArr);
            PrefabWidget prefabWidget = null;
            TextBlock UpValue = null;
            CanvasPanel AddValue = null;
            var visibleAttri = UIVisibility.Collapsed;
            // This first pass only decides the fallback visibility; because the second pass sets
            // it only when predictedValue > 0, that fallback is never applied.
            for (int i = 0; i < attris.Length; ++i)
            {
                if (addPointObjDir.TryGetValue((int)mExtProps[i], out prefabWidget))
                {
                    var predictedValue = attris[i];
                    if (predictedValue > 0)
                        visibleAttri = UIVisibility.Hidden;
                }
            }
            for (int i = 0; i < attris.Length; ++i)
            {
                if (addPointObjDir.TryGetValue((int)mExtProps[i], out prefabWidget))
                {
                    UpValue = prefabWidget.GetWidgetByName("UpValue") as TextBlock;
                    AddValue = prefabWidget.GetWidgetByName("CanvasPanelRight") as CanvasPanel;
                    var predictedValue = attris[i]; //待预测的加点属性值
                    if (predictedValue > 0)
                    {
                        AddValue.Visibility = predictedValue > 0 ? UIVisibility.SelfHitTestInvisible : visibleAttri;
                        // Entries past index 6 are ratios shown as percentages: 0.0345 becomes
                        // "3.45%"; the rest are shown as plain numbers.
                        UpValue.text = i > 6 ? Math.Round(predictedValue * 100, 2) + "%" : "" + predictedValue;
                    }
                    else
                    {
                        AddValue.Visibility = UIVisibility.Collapsed;
                    }
                }
            }
        }

        /// <summary>
        /// Stages addNum as the new absolute value for slot type, then updates the row label,
        /// add-number text and bar. After an overdraw the value is clamped to the budget, and the
        /// bar is redrawn only when the budget is then fully used.
        /// </summary>
        public void AddPro(AddPointItem addItem, int id, int addNum, int type, int type1 = 0)
        {
            var preAddValid = TryAddPoint(type, addNum, addItem);
            if (!preAddValid)
            {
                if (readyJiadianArr[0] + readyJiadianArr[1] + readyJiadianArr[2] + readyJiadianArr[3] == AddPointLogic.Instance.CalcPoint())
                {
                    addItem.SetProVal(readyJiadianArr[type], id != 0, type, type1);
                    if (readyJiadianArr[type] < 0)
                    {
                        // A negative staged value shows the bar for the base value alone;
                        // otherwise staged plus base over PointsByLevelUp, e.g. (10 + 40) / 100 =
                        // 0.5.
                        addItem.SetProcess((int)Global.GetCurrentRolePropOutGuoShi((int)PropsPage.JingShang, type) * 1f / Global.Data.CurrentPropData.PointsByLevelUp);
                    }
                    else
                        addItem.SetProcess((readyJiadianArr[type] + (int)Global.GetCurrentRolePropOutGuoShi((int)PropsPage.JingShang, type)) * 1f / Global.Data.CurrentPropData.PointsByLevelUp);
                }
                else
                    addItem.SetProVal(readyJiadianArr[type], true, type, type1);
                // The remaining count is parsed back from its label text; with id 0, nothing left
                // and preVal equal to the staged value, the method returns before the preview
                // refresh.
                string havePoint = mLastAddPointText.text;
                if (!string.IsNullOrEmpty(havePoint))
                {
                    var nlap = int.Parse(havePoint);
                    if ((id == 0 && nlap <= 0) &&
                        addItem.preVal >= 0 && addItem.preVal == readyJiadianArr[type]) //调整点数超过则跳出
                        return;
                }
            }
            else if (readyJiadianArr[type] <= 0)
            {
                addItem.SetProVal(readyJiadianArr[type], true, type, type1);
                addItem._BarJinDu.text = Global.ToString_Region((int)Global.GetCurrentRolePropOutGuoShi((int)PropsPage.JingShang, type));
                addItem._AddNumber.text = "";
            }
            else
            {
                addItem.SetProVal((readyJiadianArr[type]), id != 0, type, type1);
                addItem._BarJinDu.text = Global.ToString_Region((int)Global.GetCurrentRolePropOutGuoShi((int)PropsPage.JingShang, type));
                addItem._AddNumber.text = " +" + Global.ToString_Region((readyJiadianArr[type]));
            }
            ShowTryAddAttri();
        }



        /// <summary>
        /// Example with 10 points and staged [3,0,2,0]: type 1 set to 4 gives a total of 9, leaves
        /// 1 and returns true; set to 7 gives 12, leaves -2, clamps the slot to -2+7=5, shows "0"
        /// and returns false. A negative count within budget is rolled back to the old value but
        /// still returns true.
        /// </summary>
        public bool TryAddPoint(int type, int count, AddPointItem addItem)
        {
            var oldValue = readyJiadianArr[type];
            readyJiadianArr[type] = count;

            var havePoint = readyJiadianArr[0] + readyJiadianArr[1] + readyJiadianArr[2] + readyJiadianArr[3];
            tryHavePoint = AddPointLogic.Instance.CalcPoint() - havePoint;
            if (tryHavePoint >= 0)
            {
                if (readyJiadianArr[type] >= 0 &&
                    readyJiadianArr[type] <= AddPointLogic.Instance.CalcPoint())
                {
                    readyJiadianCount = havePoint;
                    if (mLastAddPointText != null)
                    {
                        mLastAddPointText.text = Global.ToString_Region(tryHavePoint);
                    }
                }
                else
                {
                    readyJiadianArr[type] = oldValue;
                }
                return true;
            }
            else
            {
                var back = tryHavePoint + readyJiadianArr[type];
                readyJiadianArr[type] = back;
                readyJiadianCount = back;
                if (mLastAddPointText != null)
                {
                    mLastAddPointText.text = "0";
                }
                if (readyJiadianArr[type] > 0)
                {
                    if (addItem != null && addItem._BarJinDu != null)
                    {
                        addItem._BarJinDu.text = Global.ToString_Region((int)Global.GetCurrentRolePropOutGuoShi((int)PropsPage.JingShang, type));
                        addItem._AddNumber.text = "+" + Global.ToString_Region(readyJiadianArr[type]);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The reset and recommend buttons and the OK and Cancel buttons are shown as opposite
        /// pairs.
        /// </summary>
        private void ShowButton(bool show)
        {
            mXidianAdd.SetVisibility(!show);
            mTuijianAdd.SetVisibility(!show);
            mCancel.SetVisibility(show);
            mOK.SetVisibility(show);
        }

        /// <summary>
        /// Zeroes the staged array and each slot row's ProCurrVal; labels and bars are not changed
        /// here.
        /// </summary>
        public void ClearValue()
        {
            readyJiadianArr[0] = 0;
            readyJiadianArr[1] = 0;
            readyJiadianArr[2] = 0;
            readyJiadianArr[3] = 0;

            if (AddPointLogic.Instance.pointItemDir != null && AddPointLogic.Instance.pointItemDir.Count > 0)
            {
                foreach (var pair in AddPointLogic.Instance.pointItemDir)
                {
                    pair.Value.ProCurrVal = 0;
                }
            }
        }

        public void RefreshAddPointItem(AddPointItem obj, string name)
        {
            obj._Name.text = name;
        }
        /// <summary>
        /// Builds the row for slot id with its hidden tips popup and its own keyboard, named with
        /// id+1 (id 0 uses "JiaDianNumberKeyBoard1"). pointItemDir.Add throws if the id is already
        /// present, so the dictionary must be empty of it before a rebuild.
        /// </summary>
        public void LoadAddPointItem(int id, string name)
        {
            PrefabWidget prefab =
                PrefabWidget.LoadUI("/Game/UI/BagUI/NewJiaDian/Role_pointHe");
            PrefabWidget tipsItem = prefab.GetWidgetByName("NewJiaDianTips") as PrefabWidget;
            tipsItem.SetVisibility(false);

            mAddPointList.AddChild(prefab);
            KeyboardView = mAddPointPrefabWidget.GetWidgetByName("JiaDianNumberKeyBoard" + (id + 1)) as PrefabWidget;
            AddPointItem itemP = new AddPointItem(prefab, id, KeyboardView);
            itemP._Name.text = name;
            itemP.type = id;
            AddPointLogic.Instance.pointItemDir.Add(id, itemP);

            ShowJiaDianProperty(id, itemP);

            // Opening the keyboard also shows its backdrop and BackClick so a press outside can
            // close it.
            itemP.JianPan.OnClick = () =>
            {
                    CanvasPanel_78.SetVisibility(true);
                    if (itemP.mNumberKeyboardView != null)
                    {
                        CurrentKeyboardView = itemP.mNumberKeyboardView;
                        itemP.mNumberKeyboardView.SetVisibility(UIVisibility.Visible);
                    }

                    if (BackClick != null)
                    {
                        BackClick.SetVisibility(true);
                    }
            };

            if (itemP.mNumberKeyboardView != null)
            {
                itemP.mNumberKeyboardView.OnConfirmEvent = (a) =>
                {
                    CanvasPanel_78.SetVisibility(false);
                    itemP.mNumberKeyboardView.SetVisibility(UIVisibility.Hidden);
                };
            }
            // Tips open only when the logic has text for this slot; each full-width colon is
            // stripped before display.
            itemP.ClickTips.OnClick = () =>
            {
                string info = string.Empty;
                if (AddPointLogic.Instance.addPointTipsDir.TryGetValue(id,out info))
                {
                    tipsItem.SetVisibility(true);
                    CurrentItem = tipsItem;

                    TMButton Close = tipsItem.GetWidgetByName("Close") as TMButton;
                    Close.OnClick = () => { tipsItem.SetVisibility(false); };
                    TMImage TMImage_1 = tipsItem.GetWidgetByName("DiTu_TMImage_1") as TMImage;
                    TMImage_1.OnClick = (PELLAREX.Widget o) => { tipsItem.SetVisibility(false); };
                    TMTextBlock TMText_ZhiDaoLe = tipsItem.GetWidgetByName("TMTextBlock_48") as TMTextBlock;

                    TMText_ZhiDaoLe.text = info.Replace("：", "");

                    if (BackClick != null)
                    {
                        BackClick.SetVisibility(true);
                    }
                }
            };

            // Every slot change goes through AddPro with this row's slot id as type; OK and Cancel
            // show while any slot is nonzero, and preVal records the staged value for the next
            // early-return check in AddPro.
            itemP.ClickCallBack = (ID, value, type) =>
            {
                this.AddPro(itemP, ID, value, id, type);
                ShowButton(readyJiadianArr[0] + readyJiadianArr[1] + readyJiadianArr[2] + readyJiadianArr[3] != 0);
                itemP.preVal = readyJiadianArr[id];
            };
        }


        /// <summary>
        /// Shows the derived-property rows for one slot. A property is skipped when it has no
        /// RoleTipVO row, and count rises only for shown rows so backgrounds alternate across them.
        /// A row already in addPointObjDir is refreshed where it is, else a new one is added under
        /// this slot's PropertyList.
        /// </summary>
        public void ShowJiaDianProperty(int id, AddPointItem item)
        {
            AddPointLogic.Instance.LoadAddPointPropertyNew(id);
            PrefabWidget prefabWidget = null;

            //加加点数量
            int havePoint = AddPointLogic.Instance.CalcPoint();
            if (mLastAddPointText != null) mLastAddPointText.text = Global.ToString_Region(havePoint);

            if (m_AutoAddPoint != null)
                m_AutoAddPoint.isChecked = Global.Data.roleData.AutoAssignPropertyPoint != 0;

            if (AddPointLogic.Instance.addPointProsDir != null && AddPointLogic.Instance.addPointProsDir.Count > 0)
            {
                var it = AddPointLogic.Instance.addPointProsDir.GetEnumerator();
                var count = 0;
                while (it.MoveNext())
                {
                    RoleTipVO voData = RoleTipVO.GetVoByZiDuan(((ExtProp)it.Current.Key).ToString());
                    if (voData != null)
                    {
                        if (addPointObjDir.TryGetValue(it.Current.Key, out prefabWidget))
                        {
                            // Range properties show SectionName instead of Name.
                            RefreshAddPointPropertyItem(prefabWidget, voData.IsRange ? voData.SectionName : voData.Name, it.Current.Value, count % 2 == 0 ? true : false);
                        }
                        else
                        {
                            LoadAddPointPropertyItem(item, it.Current.Key, voData.IsRange ? voData.SectionName : voData.Name, it.Current.Value, count % 2 == 0 ? true : false);
                        }

                        count++;
                    }
                }
            }

            // The sliders are enabled only while points remain to spend.
            AddPointLogic.Instance.DelayRefrshSlider(havePoint > 0, false);
        }

        /// <summary>
        /// Registers the row under its ExtProp id before filling it, so later ShowJiaDianProperty
        /// calls refresh it instead of adding a duplicate, which Add would reject.
        /// </summary>
        public void LoadAddPointPropertyItem(AddPointItem item, int id, string name, string num, bool showBg = false, bool showUp = false)
        {
            PrefabWidget basicPropertyItem = PrefabWidget.LoadUI("/Game/UI/BagUI/NewJiaDian/JiaDianShuXing");
            item.PropertyList.AddChild(basicPropertyItem);

            addPointObjDir.Add(id, basicPropertyItem);

            RefreshAddPointPropertyItem(basicPropertyItem, name, num, showBg, showUp);
            basicPropertyItem.tag = id;
        }

        /// <summary>
        /// As in the fruit rows, name goes to the "Name" widget and num to the "Value" widget; the
        /// gain panel shows only with showUp and stays collapsed otherwise.
        /// </summary>
        public void RefreshAddPointPropertyItem(PrefabWidget obj, string name, string num, bool showBg = false, bool showUp = false)
        {
            TextBlock ValueLabel = obj.GetWidgetByName("Name") as TextBlock;
            TextBlock NameLabel = obj.GetWidgetByName("Value") as TextBlock;
            TextBlock UpValue = obj.GetWidgetByName("UpValue") as TextBlock;
            TMImage icon = obj.GetWidgetByName("Icon") as TMImage;
            TMImage bg = obj.GetWidgetByName("bg") as TMImage;
            CanvasPanel AddValue = obj.GetWidgetByName("CanvasPanelRight") as CanvasPanel;
            if (NameLabel != null && ValueLabel != null && UpValue != null)
            {
                ValueLabel.text = name;
                NameLabel.text = num;

                AddValue.Visibility = showUp ? UIVisibility.HitTestInvisible : UIVisibility.Collapsed;
            }
            if (bg != null)
            {
                bg.SetVisibility(showBg, true, false);
            }
        }

        /// <summary>
        /// Fills combat power, experience text and bar, level and PK value, then the partner text
        /// and basic rows. The requirement for the current level is scaled by the ratio for the
        /// role's ChangeLifeCount when one exists. Example: 250 of 1500 gives 0.1666..., truncated
        /// to 1666 and shown as "(16.66%)".
        /// </summary>
        public void ShowProperty()
        {
            mCombatvalue.text = Global.ToString_Region(Global.Data.roleData.CombatForce);

            double neededExp = 0;
            float mExpBarValue = 0;
            int maxLevel = ConfigVO<LevelUpVO>.Instance.GetData().Count;
            // Levels from the table's last row upward take the else branch with a full bar; there
            // neededExp stays 0, so the text shows "exp / 0".
            if (Global.Data.roleData.Level <= maxLevel - 1)
            {
                neededExp = LevelUpVO.GetExperienceByLevel(Mathf.Min(Global.Data.roleData.Level, maxLevel - 1));
                double ratio = 0;
                if (Global.Data.LevelUpExpProportionList.TryGetValue(Global.Data.roleData.ChangeLifeCount, out ratio))
                {
                    neededExp *= ratio;
                }

                if (neededExp > 0)
                {
                    mExpBarValue = (float)(Global.Data.roleData.Experience / neededExp);
                    int tem = (int)(mExpBarValue * 10000);
                    float a = (float)(tem * 1.00) / 100;
                    string value = "(" + a.ToString() + "%)";

                    mExp.text = string.Format("{0} / {1}", Global.GetEXPStr(Global.Data.roleData.Experience), Global.GetEXPStr((long)neededExp)) + value;
                }
                else
                {
                    // A non-positive requirement whose table entry is 0 shows a full bar with the
                    // experience and a fixed suffix; otherwise the bar is empty and the text
                    // blank.
                    double LevelExper = LevelUpVO.GetExperienceByLevel(Mathf.Min(Global.Data.roleData.Level, maxLevel - 1));
                    if (LevelExper == 0)
                    {
                        mExpBarValue = 1f;
                        mExp.text = Global.GetEXPStr(Global.Data.roleData.Experience) + Global.GetLang("STR_102105");
                    }
                    else
                    {
                        mExpBarValue = 0;
                        mExp.text = "";
                    }

                }
            }
            else
            {
                mExpBarValue = 1;
                // "p2" formats 1 as a percentage with two decimals using the current culture.
                string value = "(" + mExpBarValue.ToString("p2") + ")";
                mExp.text = string.Format("{0} / {1}", Global.GetEXPStr(Global.Data.roleData.Experience), Global.GetEXPStr((long)neededExp)) + value;
            }
            mLevelValue.text = Global.GetShowLevel();
            // PK values above 0 are drawn in red, the rest in white.
            if (Global.Data.roleData.PKPoint <= 0)
            {
                mPKValue.text = Global.ToString_Region(Global.Data.roleData.PKPoint);
                mPKValue.SetColor("FFFFFF");
            }
            else
            {
                mPKValue.text = Global.ToString_Region(Global.Data.roleData.PKPoint);
                mPKValue.SetColor("FF0000"); //红色
            }
            // A partial bar above the configured share is drawn at that share, e.g. 0.98 with a
            // share of 0.95 shows 0.95; a full bar of 1 is left as is.
            float proportion = UnifiedConfig.SpecialPara.GetFloatData("ProgressBarPercentage");
            if (mExpBarValue > proportion)
            {
                if (mExpBarValue < 1)
                {
                    mExpBarValue = proportion;
                }
            }

            mExpBar.SetValue(mExpBarValue);

            RefreshStaticInfo();
            ShowBasicProperty();
        }

        /// <summary>
        /// Static data is reloaded and both boxes emptied before the logic adds rows through
        /// ShowBasicPropertyItem.
        /// </summary>
        public void ShowBasicProperty()
        {
            mBasePropertiesLogic.LoadStaticInfo();
            mDownBox.ClearChildren();
            mUpBox.ClearChildren();

            mBasePropertiesLogic.LoadBasicProperty(this);
        }

        public void ShowDetailPanel()
        {
            mBasePropertiesLogic.LoadDetailProperty(this);
        }


        /// <summary>
        /// Top rows use the fruit up-cell prefab with an icon and go into mUpBox; the others use
        /// the basic row prefab and go into mDownBox. Texts and background are set only when all
        /// three inner widgets are found.
        /// </summary>
        public void ShowBasicPropertyItem(int id, string imagePath, string name, string value, bool showBg = false, bool isUp = false, string index = "")
        {
            PrefabWidget basicPropertyItem;
            if (isUp)
            {
                basicPropertyItem = PrefabWidget.LoadUI("/Game/UI/BagUI/Role_fruit_UpCell");

                TMImage Icon = basicPropertyItem.GetWidgetByName("Icon") as TMImage;
                if (Icon) Icon.SetSprite("/Game/UI/Atlas/0_20/Role/Frames/" + imagePath);
            }
            else
            {
                basicPropertyItem = PrefabWidget.LoadUI("/Game/UI/BagUI/BasicPropertyItem");
            }

            TextBlock NameLabel = basicPropertyItem.GetWidgetByName("Name") as TextBlock;
            TextBlock ValueLabel = basicPropertyItem.GetWidgetByName("Value") as TextBlock;
            TMImage bg = basicPropertyItem.GetWidgetByName("bg") as TMImage;
            if (ValueLabel != null && NameLabel != null && bg != null)
            {
                NameLabel.text = name;
                ValueLabel.text = value;
                bg.SetVisibility(showBg);
            }

            if (isUp)
            {
                mUpBox.AddChildToVerticalBox(basicPropertyItem, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);
            }
            else
            {
                mDownBox.AddChildToVerticalBox(basicPropertyItem, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);
            }



        }

        //视图里创建多个PrefabWidget供复用
        public void ShowDetailNullPropertyItem(int index)
        {
            bool showBg = index % 2 == 0 ? true : false;
            PrefabWidget basicPropertyItem = null;
            if (index < AttPrefabWidgets.Count)
            {
                basicPropertyItem = AttPrefabWidgets[index];
            }
            else
            {
                basicPropertyItem = PrefabWidget.LoadUI("/Game/UI/BagUI/BasicPropertyItem");
                mDetailBox.AddChildToVerticalBox(basicPropertyItem, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);
                AttPrefabWidgets.Add(basicPropertyItem);
            }
            TextBlock NameLabel = basicPropertyItem.GetWidgetByName("Name") as TextBlock;
            TextBlock ValueLabel = basicPropertyItem.GetWidgetByName("Value") as TextBlock;
            TMImage bg = basicPropertyItem.GetWidgetByName("bg") as TMImage;
            if (ValueLabel != null && NameLabel != null && bg != null)
            {
                NameLabel.text = "";
                ValueLabel.text = "";
                bg.SetVisibility(showBg);
            }
        }

        //设置页签元素ScrollBox_YeQian
        public void SetDetailedPropertyYeQian(string name, int index)
        {
            bool showBg = index % 2 == 0 ? true : false;
            PrefabWidget basicPropertyItem = null;
            if (index < AttPrefabWidgets.Count)
            {
                basicPropertyItem = AttPrefabWidgets[index];
            }
            else
            {
                basicPropertyItem = PrefabWidget.LoadUI("/Game/UI/BagUI/BasicPropertyItem");
                mDetailBox.AddChildToVerticalBox(basicPropertyItem, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);
                AttPrefabWidgets.Add(basicPropertyItem);
            }

            CanvasPanel CanvasPanel_Property = basicPropertyItem.GetWidgetByName("CanvasPanel_Property") as CanvasPanel;
            CanvasPanel_Property.SetVisibility(false);

            CanvasPanel CanvasPanel_Title = basicPropertyItem.GetWidgetByName("CanvasPanel_Title") as CanvasPanel;
            CanvasPanel_Title.SetVisibility(true);
            TextBlock TextBlock_11 = basicPropertyItem.GetWidgetByName("TextBlock_11") as TextBlock;
            TextBlock_11.text = name;

            TMImage bg = basicPropertyItem.GetWidgetByName("bg") as TMImage;
            bg.SetVisibility(showBg);

            YuanSuYeQianItem mItem = null;
            if (currentIndex < YuanSuYeQianList.Count)
            {
                mItem = YuanSuYeQianList[currentIndex];
            }
            else
            {
                mItem = new YuanSuYeQianItem();
                YuanSuYeQianList.Add(mItem);
                mScrollBox_YeQian.AddChild(mItem.MainWidget);
            }
            mItem.Init(name, currentIndex, index, (param) =>
            {
                isSkipScroll = true;
                mDetail_Box.ScrollWidgetIntoViewWidget(AttPrefabWidgets[index], true, EDescendantScrollDestination.TopOrLeft);
                SetXuanZhongYeQian(param);
            });
            currentIndex++;
        }

        //移除多余的页标
        public void EndSetDetailedPropertyYeQian()
        {
            int tempLen = YuanSuYeQianList.Count;
            for (int i = tempLen - 1; i >= currentIndex; i--)
            {
                YuanSuYeQianList.RemoveAt(i);
                mScrollBox_YeQian.RemoveChildAt(i);
            }
            currentIndex = 0;

            mCurrentYeQian = YuanSuYeQianList[0];
            mCurrentYeQian.ShowXuanZhong(true);
        }

        /// <summary>
        /// An index past the end and a tab that is already current are both ignored.
        /// </summary>
        public void SetXuanZhongYeQian(int index)
        {
            if (index >= YuanSuYeQianList.Count)
                return;
            YuanSuYeQianItem tempItem = YuanSuYeQianList[index];
            if (ReferenceEquals(mCurrentYeQian, tempItem))
                return;
            if (mCurrentYeQian != null)
                mCurrentYeQian.ShowXuanZhong(false);
            mCurrentYeQian = tempItem;
            mCurrentYeQian.ShowXuanZhong(true);
        }

        //设置基础属性的数值
        public void SetDetailedPropertyItem(RoleTipVO mVO, string num, int index = 0)
        {
            bool showBg = index % 2 == 0 ? true : false;
            string name = mVO.Name;
            int id = mVO.ID;
            if (num.Trim() == "0" || num.Trim() == "0%" || num.Trim() == "0-0")
            {
                return;
            }

            PrefabWidget basicPropertyItem = null;
            if (index < AttPrefabWidgets.Count)
            {
                basicPropertyItem = AttPrefabWidgets[index];

                CanvasPanel CanvasPanel_Property = basicPropertyItem.GetWidgetByName("CanvasPanel_Property") as CanvasPanel;
                CanvasPanel_Property.SetVisibility(true);

                CanvasPanel CanvasPanel_Title = basicPropertyItem.GetWidgetByName("CanvasPanel_Title") as CanvasPanel;
                CanvasPanel_Title.SetVisibility(false);
            }
            else
            {
                basicPropertyItem = PrefabWidget.LoadUI("/Game/UI/BagUI/BasicPropertyItem");
                mDetailBox.AddChildToVerticalBox(basicPropertyItem, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);
                AttPrefabWidgets.Add(basicPropertyItem);
            }

            TextBlock NameLabel = basicPropertyItem.GetWidgetByName("Name") as TextBlock;
            TextBlock ValueLabel = basicPropertyItem.GetWidgetByName("Value") as TextBlock;
            TMImage ElementIcon = basicPropertyItem.GetWidgetByName("TMImage_YS") as TMImage;
            TMImage bg = basicPropertyItem.GetWidgetByName("bg") as TMImage;

            // The element icon shows only when the row has a PropIcon texture.
            if (ElementIcon != null && !String.IsNullOrEmpty(mVO.PropIcon))
            {
                ElementIcon.textureName = mVO.PropIcon;

                ElementIcon.SetVisibility(true);
            }
            else
                ElementIcon.SetVisibility(false);
            if (ValueLabel != null && NameLabel != null && bg != null)
            {
                ElementPorpType eType = RoleTipVO.GetElementProperty(id);
                NameLabel.SetColor("8DACC8");
                ValueLabel.SetColor("FFFFFF");
                // For single element properties in the min-max list, the pair is formed with a
                // listed neighbour: id-1 and id when id-1 is listed, else id and id+1, else id
                // twice. The value then becomes "min-max", as ints or as percentages after
                // multiplying by 100.
                if (eType != ElementPorpType.None && eType != ElementPorpType.AllElement)
                {
                    if (RoleTipVO.LIST_ELEMENT_MAX_MIN_ID.Contains(id))
                    {
                        var miniItem = id - 1;
                        var maxItem = id + 1;
                        var minId = id;
                        var maxId = id;
                        if (RoleTipVO.LIST_ELEMENT_MAX_MIN_ID.Contains(miniItem))
                        {
                            minId = miniItem;
                            maxId = id;
                        }
                        else if (RoleTipVO.LIST_ELEMENT_MAX_MIN_ID.Contains(maxItem))
                        {
                            minId = id;
                            maxId = maxItem;
                        }

                        name = RoleTipVO.GetNameByID(id, true);
                        bool isInt = RoleTipVO.IsInt(mVO);
                        if (isInt)
                        {
                            num = string.Format("{0}-{1}", (int)Global.Data.CurrentPropData.GetProperty(minId), (int)Global.Data.CurrentPropData.GetProperty(maxId));
                        }
                        else
                        {
                            num = string.Format("{0}%-{1}%",
                                Global.CalcuateDouble(Global.Data.CurrentPropData.GetProperty(minId) * 100, 1),
                                Global.CalcuateDouble(Global.Data.CurrentPropData.GetProperty(maxId) * 100, 1));
                        }

                    }
                }
                NameLabel.text = name;
                ValueLabel.text = num;
                bg.SetVisibility(showBg);
            }
        }

        //隐藏上一次被打开属性窗口的所有PrefabWidget，主要针对CanvasPanel_Property，而非CanvasPanel_Title
        public void HideAllPropertyPrefab()
        {
            if (!UtilityFunctions.IsNullOrEmpty(AttPrefabWidgets))
            {
                for (int i = 0; i < AttPrefabWidgets.Count; i++)
                {
                    AttPrefabWidgets[i].SetVisibility(false);
                }
            }
        }

        /// <summary>
        /// Shows the partner name, or the fallback text when it is empty.
        /// </summary>
        public void RefreshStaticInfo()
        {
            if (String.IsNullOrEmpty(Global.GetBHName()))
            {
                mPeiOuValue.text = Global.GetLang("STR_101466");
            }
            else
            {
                mPeiOuValue.text = Global.GetBHName();
            }
        }
        void OnClickHandle(Vector2 localPosition, Vector2 cursorDelta, Vector2 screenPositon)
        {
            angle = 0;
        }

        /// <summary>
        /// Each drag reads the model's current z rotation and subtracts cursorDelta.x times
        /// GazeRotationSpeedScale, so rotation builds up from the real transform; the same delta
        /// goes to the gaze controller.
        /// </summary>
        void OnDragHandle(Widget widget, Vector2 screenSpacePosition, Vector2 cursorDelta, Vector2 screenPositon)
        {
            if (mLogic.Player != null)
            {
                float delta = cursorDelta.x * CameraConst.GazeRotationSpeedScale;
                Vector3 rot = mLogic.Player.cachedTransform.eulerAngles;
                angle = rot.z;
                angle -= delta;
                mLogic.Player.cachedTransform.rotation = Quaternion.Euler(rot.x, rot.y, angle);
                RoleGazeController.OnGazeDragHandle(mLogic.Player, delta);

            }
        }

        /// <summary>
        /// Uses the value at index 45 of RoleCommonUseIntPamams: 0 to 4 pick a sprite, the
        /// GeRenYunShiVO row with that key for the name, and a color; any other value leaves both
        /// widgets unchanged.
        /// </summary>
        public static  void SetYunShi(TMImage sprite,TextBlock  label)
        {
            switch (Global.Data.roleData.RoleCommonUseIntPamams[45])
            {
                case 0:
                    sprite.SetSprite("/Game/UI/Atlas/Attribute/Frames/ZhanMeng_YunShi1_png");
                    label.text = ConfigVO<GeRenYunShiVO>.Instance.GetData(0).Name;
                    label.SetColor("ffffff");
                    break;
                case 1:
                   sprite.SetSprite("/Game/UI/Atlas/Attribute/Frames/ZhanMeng_YunShi2_png");
                    label.text = ConfigVO<GeRenYunShiVO>.Instance.GetData(1).Name;
                    label.SetColor("7bf883");
                    break;
                case 2:
                    sprite.SetSprite("/Game/UI/Atlas/Attribute/Frames/ZhanMeng_YunShi3_png");
                    label.text = ConfigVO<GeRenYunShiVO>.Instance.GetData(2).Name;
                    label.SetColor("40c7ff");
                    break;
                case 3:
                    sprite.SetSprite("/Game/UI/Atlas/Attribute/Frames/ZhanMeng_YunShi4_png");
                    label.text = ConfigVO<GeRenYunShiVO>.Instance.GetData(3).Name;
                    label.SetColor("0xd479ff");
                    break;
                case 4:
                    sprite.SetSprite("/Game/UI/Atlas/Attribute/Frames/ZhanMeng_YunShi5_png");
                    label.text = ConfigVO<GeRenYunShiVO>.Instance.GetData(4).Name;
                    label.SetColor("ffa04c");
                    break;
            }
        }

        /// <summary>
        /// Undoes what OnOpen set up: camera control, logic state, the model and the three raised
        /// render variables, then clears naming data.
        /// </summary>
        protected override void OnClose()
        {
            UICamControlHotfixGameInterface.ReleaseCamControl();
            AddPointLogic.Instance.Clear();
            mLogic.Clear();
            mLogic.ShowModel(false);
            QualityManager.RVarShadowMode.ResetValue();
            QualityManager.RVarDetailMode.ResetValue();
            QualityManager.RVarSkeletalLODBias.ResetValue();
            NamedLogic.ClearNameVO();
        }

        /// <summary>
        /// Back is consumed only to close a visible number keyboard; otherwise the base handling
        /// runs.
        /// </summary>
        public override bool OnHandleAndroidBackBtnClicked()
        {
            if (CurrentKeyboardView != null && CurrentKeyboardView.IsVisible)
            {
                CurrentKeyboardView.SetVisibility(UIVisibility.Hidden);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks for a guide target in this order: tab buttons by guide parameter, the main window,
        /// the add-point prefab, the fruit prefab, then the base class; an empty name returns null.
        /// </summary>
        public override Widget GetGuideWidget(string GuideWidgetName)
        {
            if (string.IsNullOrEmpty(GuideWidgetName))
            {
                return null;
            }

            if (mTabContainer != null)
            {
                // 顶部Tab页上的普通按钮（此类按钮：不需要动态绑定参数）
                var UpperTabButton = mTabContainer.WidgetList;
                if (UpperTabButton != null && UpperTabButton.Count > 0)
                {
                    for (var IndexOfTab = 0; IndexOfTab < UpperTabButton.Count; ++IndexOfTab)
                    {
                        var GWP = UpperTabButton[IndexOfTab];
                        if (Global.GetGuideParams<string>(GWP) == GuideWidgetName)
                        {
                            return GWP;
                        }
                    }
                }
            }

            Widget guideWidget = null;

            if (mMainWindow != null)
            {
                guideWidget = mMainWindow.GetWidgetByName(GuideWidgetName);
                if (guideWidget != null)
                {
                    return guideWidget;
                }
            }

            if (mAddPointPrefabWidget != null)
            {
                guideWidget = mAddPointPrefabWidget.GetWidgetByName(GuideWidgetName);
                if (guideWidget != null)
                {
                    return guideWidget;
                }
            }

            if (mGuoShiPrefabWidget != null)
            {
                guideWidget = mGuoShiPrefabWidget.GetWidgetByName(GuideWidgetName);
                if (guideWidget != null)
                {
                    return guideWidget;
                }
            }

            return base.GetGuideWidget(GuideWidgetName);
        }       


    }
}
