/*
 * The bag screen: it loads a UI layout, binds its widgets by name, shows the equipped gear in
 * per-slot overlays beside a character model, and switches between bag mode and vault mode. OnOpen
 * does all the wiring in order: widget lookup, helmet and fashion toggle handlers, red-dot and UI
 * event subscriptions, model loading, and finally the optional open parameters. OnClose undoes the
 * model, camera, delegate and render-variable changes. Bag grid clicks go through
 * HaveGoodGridClick, which shows tips or moves goods into the vault depending on mIsOpenCK;
 * RefreshPanel keeps that flag in step with BagCangKuManager. mDefaultOpType decides whether a
 * vault move asks for a quantity first.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameCore;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.SDKManagement;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class NormalBagView : BagPanel
    {
        /// <summary>
        /// Fetched in OnOpen. It holds the model and the helmet and fashion visibility state that
        /// the toggles and refresh handlers drive.
        /// </summary>
        public BagLogic mLogic;

        public TextBlock mFightNum;
        public TMButton mRongLianBtn;
        public TMButton mCangKuBtn;
        public TMButton mCloseCangKuBtn;
        public TMButton mTMButton_TaoZhuang; //套装进阶
        public Toggle mHead; // 投影开关
        public Toggle mFashion; // 时装开关
        public TMTextBlock mFashionText; // 时装开关文本
        public CanvasPanel mEquipBar;
        public TMTextBlock mText;
        public TMButton mMaterialBtn;
        public TMButton mWardrobeBtn;
        public TMImage mWardrobeRedDot;
        public TMImage mHeadDisableImg;// 禁用时装投影

        private TMImage mDonateRedDot;

        private TMImage mMaterialBagRedDot;

        /// <summary>
        /// Config record of the equipped helmet. LoadRoleEquip sets it only when a helmet is found,
        /// so it keeps its old value when the helmet slot empties, and it is passed to
        /// SetHeadVisible in both places.
        /// </summary>
        public GoodVO mHeadVO;

        private TMButton JunXian; // 按钮群 这里借用一下
        private CanvasPanel CanvasPanelHave; // 按钮群 这里借用一下
        private TMImage TMImage_RedPoint_2; // 按钮群 这里借用一下
        private PrefabWidget JunXianTiShi; // 按钮群 这里借用一下
        private PrefabWidget JunXianTiShi_1; // 按钮群 这里借用一下
        private TMImage mTMImage_TouXiaBiaoJi;
        private TMImage mTMImage_Name;
        private CanvasPanel CanvasPanel_None;
        private TMButton mArchangelEntranceBtn;
        public TMButton mFashionMainBtn;
        public TMImage mFashionMainRedDot;
        private TMImage mArchangelRedDot;
        
        private CanvasPanel mBagRight_Canvas;
        private TextBlock mDonate_Text;

        public float angle = 0f;

        /// <summary>
        /// Copy of BagCangKuManager.IsOpenCangKu as last seen by RefreshPanel. HaveGoodGridClick
        /// reads it at click time to choose between showing tips and moving goods into the vault.
        /// </summary>
        public bool mIsOpenCK = false;
        /// <summary>
        /// Single makes a vault move open a quantity dialog first. OnOpen overwrites it from the
        /// role's saved setting, and CangKuChangeOperateWay events overwrite it again later.
        /// </summary>
        public CKOperateType mDefaultOpType = CKOperateType.Single;
        /// <summary>
        /// Written in OnClose and handed to mLogic.SaveLastOpenTime.
        /// </summary>
        public long mOpenBagTime = 0L;

        public int mSelectedPresetIndex = 0;

        /// <summary>
        /// Set from the first open parameter. While true, OperateCangKuBtn skips the unlock prompt
        /// for the rest of this open.
        /// </summary>
        private bool openCKDirect = false;

	    /// <summary>
	    /// Icons for equipped slots. LoadRoleEquip releases and rebuilds them, and several click
	    /// handlers walk this list to clear selection borders.
	    /// </summary>
	    private List<QuadGoodsIcon> QuadGoodsIcons = new List<QuadGoodsIcon>();

	    /// <summary>
	    /// The one bag grid icon that currently shows a selection border; clicking another icon
	    /// clears it first.
	    /// </summary>
	    private GoodsIcon LastgoodsIcon = null;

        public List<KeyValuePair<int, int>> mCKMangers = null;

        /// <summary>
        /// Built lazily from the CangKuNpcID config. Entries are split on ';' and each entry on
        /// ',', so "1,2;3,4" gives [(1,2),(3,4)] as (map, npc) pairs. Entries without exactly two
        /// numbers are skipped. The list is built once per view, and an empty list is cached when
        /// nothing parses.
        /// </summary>
        public List<KeyValuePair<int, int>> CKMangers
        {
            get
            {
                if (mCKMangers == null)
                {
                    mCKMangers = new List<KeyValuePair<int, int>>();

                    string[] npcArr = TMTools.ParseStringArray(UnifiedConfig.SpecialPara.GetStringData("CangKuNpcID"),
                                                                    ';');
                    if (npcArr != null)
                    {
                        for (int i = 0; i < npcArr.Length; ++i)
                        {
                            int[] mapNpcId = TMTools.ParseStringToIntArray(npcArr[i], ',');

                            if (mapNpcId != null && mapNpcId.Length == 2)
                            {
                                mCKMangers.Add(new KeyValuePair<int, int>(mapNpcId[0], mapNpcId[1]));
                            }
                        }
                    }
                }

                return mCKMangers;
            }
        }
        

        /// <summary>
        /// The model path set here is what OnOpen passes to LoadModel.
        /// </summary>
        public NormalBagView()
        {
            mUIModelPath = "/Game/Prefabs/Model/Actorview_Bag.Actorview_Bag_C";
        }

        /// <summary>
        /// LoadUI must run before any GetWidgetByName call. The open parameters are handled last so
        /// that the vault click they can trigger finds every button, handler and event already in
        /// place.
        /// </summary>
        protected override internal void OnOpen(params object[] parameters)
        {
            mLogic = ModuleManager.Instance.GetUILogic<BagLogic>();
            mMainWindow = LoadUI(GetUIPath(), true);
            mFightNum = mMainWindow.GetWidgetByName("FightNum") as TextBlock;
            mListView = mMainWindow.GetWidgetByName("BagListView") as ListView;
            mRongLianBtn = mMainWindow.GetWidgetByName("ronglian") as TMButton;
            mCangKuBtn = mMainWindow.GetWidgetByName("cangku") as TMButton;
            mCloseCangKuBtn = mMainWindow.GetWidgetByName("CloseCangKuBtn") as TMButton;
            mHead = mMainWindow.GetWidgetByName("_Head") as Toggle;
            mFashion = mMainWindow.GetWidgetByName("_ShiZhuang") as Toggle;
            mText = mMainWindow.GetWidgetByName("_HeadText") as TMTextBlock;
            mFashionText = mMainWindow.GetWidgetByName("ShiZhuang_Text") as TMTextBlock;
            mTMButton_TaoZhuang = mMainWindow.GetWidgetByName("TMButton_TaoZhuang") as TMButton;
            mDonateRedDot = mMainWindow.GetWidgetByName("DonateRedDot") as TMImage;
            mMaterialBagRedDot = mMainWindow.GetWidgetByName("MaterialBagRedDot") as TMImage;
            mDonate_Text = mMainWindow.GetWidgetByName("Text_ronglian") as TextBlock;

            // If the leader shows fashion, the fashion toggle is visible and a helmet is equipped,
            // the change is refused with a hint and the check is reverted. Otherwise the helmet
            // visibility is applied, the label is updated, and an analytics event is sent with the
            // show flag, occupation and local time.
            mHead.OnCheckStateChanged = (owner, check) =>
            {
                if (GameInstance.Game.GameScene.Leader != null &&
                    GameInstance.Game.GameScene.Leader.CurRoleData.isShowShiZhuang &&
                    mFashion.isVisibility &&
                    LeaderDataHelper.CheckEquipHead())
                {
                    Super.HintMainText(Global.GetLang("Fashion_Text1"));
                    mHead.isChecked = !check;
                }
                else
                {
                    mLogic.SetHeadVisible(check, mHeadVO);
                    mText.text = check ? Global.GetLang("HeadHide") : Global.GetLang("HeadShow");
                    MSDKHub.ReportEvent("TouKui", new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>("show", check?"1":"0"),
                        new KeyValuePair<string, string>("occ", Global.Data.roleData.Occupation.ToString()),
                        new KeyValuePair<string, string>("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                    });
                }
            };

            mFashion.OnCheckStateChanged = (owner, check) =>
            {
                // When a helmet is equipped, the helmet-disable overlay is recomputed, because
                // turning fashion on blocks the helmet toggle.
                mLogic.SetFashionSuitVisible(check);
                if (LeaderDataHelper.CheckEquipHead())
                {
                    DisableHeadBtn();
                }
                mFashionText.text = check ? Global.GetLang("Fashion_Text3") : Global.GetLang("Fashion_Text2");
            };

            // Hidden first and then recomputed below, once the fashion toggle's visibility is
            // known.
            mHeadDisableImg = mMainWindow.GetWidgetByName("TMImage_JinZhi") as TMImage;
            mHeadDisableImg.SetVisibility(false);

            mFashion.isChecked = Global.Data.roleData.isShowShiZhuang;
            mFashionText.text = mFashion.isChecked ? Global.GetLang("Fashion_Text3") : Global.GetLang("Fashion_Text2");

            // The fashion toggle and its label appear only when some fashion item is in use.
            bool anyUse = LeaderDataHelper.CheckIfUseAnyFashion();
            mFashion.SetVisibility(anyUse);
            mFashionText.SetVisibility(anyUse, false);

            // The overlay covers the helmet toggle under the same condition that makes the helmet
            // handler refuse a change: fashion toggle visible, helmet toggle visible, fashion on
            // and a helmet equipped.
            mHeadDisableImg.SetVisibility(mFashion.isVisibility && mHead.isVisibility && mFashion.isChecked && LeaderDataHelper.CheckEquipHead());


            mEquipBar = mMainWindow.GetWidgetByName("zhuangbei") as CanvasPanel;

            AddToViewport();

            //投虾
            JunXian = mMainWindow.GetWidgetByName("JunXian") as TMButton;
            CanvasPanelHave = mMainWindow.GetWidgetByName("CanvasPanelHave") as CanvasPanel;
            TMImage_RedPoint_2 = mMainWindow.GetWidgetByName("TMImage_RedPoint_2") as TMImage;
            JunXianTiShi = mMainWindow.GetWidgetByName("JunXianTiShi") as PrefabWidget;
            JunXianTiShi_1 = mMainWindow.GetWidgetByName("JunXianTiShi_1") as PrefabWidget;
            mTMImage_TouXiaBiaoJi = mMainWindow.GetWidgetByName("_TMImage_TouXiaBiaoJi") as TMImage;
            mTMImage_Name = mMainWindow.GetWidgetByName("_TMImage_Name") as TMImage;
            CanvasPanel_None = mMainWindow.GetWidgetByName("CanvasPanel_None") as CanvasPanel;

            // One red-dot state drives the dot and both tip widgets. The tip widgets are
            // null-checked because an 'as' lookup yields null when the layout lacks them.
            RegRedDotEvent(RedDotId.TouXian, (int type, RedDotItem redDotItem) =>
            {
                TMImage_RedPoint_2.SetVisibility(redDotItem.IsActive);
                if (JunXianTiShi != null)
                {
                    JunXianTiShi.SetVisibility(redDotItem.IsActive);
                }
                if (JunXianTiShi_1 != null)
                {
                    JunXianTiShi_1.SetVisibility(redDotItem.IsActive);
                }
            });
            // Seeds the red-dot state from TouXianModule.GetCanUp so the callback above shows the
            // right state straight away.
            RedDotModule.Instance.SetRedDotActive(RedDotId.TouXian, TouXianModule.GetCanUp());

            JunXian.OnClick = () =>
            {
                UIViewManager.Instance.OpenWindow(UIViewID.TouXianMain);
            };

            // The donate button's label depends on whether the refine stage of equipment donation
            // is open.
            mDonate_Text.text = SystemOpen.IsGongNengOpend(SystemOpenID.EquipDonate_Refine, false) ?
                                Global.GetLang("EquipJuanXianButton_Text2") : Global.GetLang("EquipJuanXianButton_Text1");

            ShowJunXian();
            //投虾end

            mRongLianBtn.OnClick = RongLianBtnClick;
            // Both buttons call the same toggle. SetCangkuState shows only one of them at a time.
            mCangKuBtn.OnClick = OperateCangKuBtn;
            mCloseCangKuBtn.OnClick = OperateCangKuBtn;

            // The suit button shows if any one of the five equipment features is open.
            mTMButton_TaoZhuang.SetVisibility(
                SystemOpen.IsGongNengOpend(SystemOpenID.EquipQiangHia, false)
                || SystemOpen.IsGongNengOpend(SystemOpenID.EquipZhuJia, false)
                || SystemOpen.IsGongNengOpend(SystemOpenID.EquipXiangQian, false)
                || SystemOpen.IsGongNengOpend(SystemOpenID.EquipTaoZhuang, false)
                || SystemOpen.IsGongNengOpend(SystemOpenID.EquipElementGem, false));

            mTMButton_TaoZhuang.OnClick = () =>
            {
                ModuleManager.Instance.OpenUILogic<EquipSuitModule>();
            };

            mMaterialBtn = mMainWindow.GetWidgetByName("CaiLiao") as TMButton;
            mMaterialBtn.OnClick = () =>
            {
                Global.OpenMaterialBag();
            };

            mWardrobeBtn = mMainWindow.GetWidgetByName("YiChu") as TMButton;
            mWardrobeBtn.SetVisibility(WardrobeModule.IsAngelWardrobeSystemOpen());
            mWardrobeBtn.OnClick = () =>
            {
                // The wardrobe is opened with this view's id as its previous view, and then this
                // window closes.
                PrevUIViewData prevData = new PrevUIViewData(ViewID);
                UIViewManager.Instance.OpenWindow(UIViewID.Wardrobe, prevData);

                UIViewManager.Instance.CloseWindow(ViewID);
            };

            mWardrobeRedDot = mMainWindow.GetWidgetByName("TMImage_YiChuRedPoint") as TMImage;
            RegRedDotEvent(RedDotId.Wardrobe, WardrobeRedDotHandler);
            //时装藏宝
            mFashionMainBtn = mMainWindow.GetWidgetByName("WaiGuan") as TMButton;
            // Visibility follows the feature check for id 431, and the archangel entrance below
            // uses id 462.
            mFashionMainBtn.SetVisibility(SystemOpen.IsGongNengOpend(431));
            mFashionMainBtn.OnClick = OnFashionClick;

            mFashionMainRedDot = mMainWindow.GetWidgetByName("TMImage_YiChuRedPoint_1") as TMImage;
            RegRedDotEvent(RedDotId.FashionMenuMain, FashionBagMainRedDotHandler);

            mArchangelRedDot = mMainWindow.GetWidgetByName("TMImage_YiChuRedPoint_2") as TMImage;
            RegRedDotEvent(RedDotId.ArchangelMenuMain, ArchangelRedDotHandler);

            mArchangelEntranceBtn = mMainWindow.GetWidgetByName("DaTianShi") as TMButton;
            mArchangelEntranceBtn.SetVisibility(SystemOpen.IsGongNengOpend(462));
            mArchangelEntranceBtn.OnClick = () =>
            {
                ArchangelHotfixGameInterface.OpenArchangelDevelopUI(0);
                UIViewManager.Instance.CloseWindow(ViewID);
            };

            // force=true makes the helmet toggle resync from role data on open.
            LoadRoleEquip(true);
            // The role's saved vault access setting becomes the starting operate type.
            mDefaultOpType = (CKOperateType)Global.Data.roleData.BagAccessSetting;
            InitData(0);

            OpenNewGoodEffect(mLogic.LastOpenBagTime);

            // These handlers receive a grid icon and install its OnClick: one for grids holding
            // goods, one for locked grids.
            IconClick = HaveGoodGridClick;
            LockedClick = UnlockGridClick;

            // The loaded model is handed to mLogic, and its TargetPos then anchors the zoom setup
            // and the UI shadow data.
            GameObject model = LoadModel(mUIModelPath, true, 100000);

            mLogic.LoadModel(model);

            ModelZoomInit(mLogic.TargetPos);

            EnvironmentMgr.SetUIShadowData(mLogic.TargetPos);

            // The view starts in bag mode: the open-vault button is shown and the close button is
            // hidden.
            SetCangkuState(UIVisibility.Visible, UIVisibility.Hidden);

            RegisterUIEvent(EventType.E_UPDATE_Fashion, OnRefreshFashion);
            RegisterUIEvent(EventType.E_UPDATE_EQUIP, OnRefresh);
            RegisterUIEvent(EventType.CombatPowerChange, CombatPowerChange);
            RegisterUIEvent(EventType.UpdateGoodsData, Refresh);
            RegisterUIEvent(EventType.GoldBoxSucceed, Refresh);//重置数据刷新界面
            RegisterUIEvent(EventType.ExtendGrid, UnlockGridUpdate);//解锁背包格子刷新事动
            RegisterUIEvent(EventType.CangKuChangeOperateWay, ChangeOperatreType);//仓库切换方式
            RegisterUIEvent(EventType.RefreshCangKuBtn, RefreshPanel);
            RegisterUIEvent(EventType.LoadEquip, LoadEquipEvent);
            RegisterUIEvent(EventType.EquipWing, mLogic.WingCallBack);
            RegisterUIEvent(EventType.EquipShiLi, mLogic.ShiLiCallBack);
            // 背包播放动画
            RegisterUIEvent(EventType.NormalBagViewPlayAnim, NormalBagViewPlayAnim);
            RegisterUIEvent(EventType.JuanXianRedDotDetection, SetBagRedDot);
            RegisterUIEvent(EventType.MaterialBagRedDot, SetMaterialBagRedDot);
            RegisterUIEvent(EventType.RefreshTouXian, RefreshShowJunXian);
            RegisterUIEvent(EventType.EquipTipClose, EquipTipClose);
            RegisterUIEvent((int)EventType.RuneInterfaceIcon, OnRuneLevelUp);
            SetBagRedDot(null);
            SetMaterialBagRedDot(null);

            // OnClose clears this delegate again.
            AdvanceModule.Instance.ArchangelRelifeResult_Dgt = UpdateArchangelUpgradeResult;

            // parameters[0], a bool or the number an NPC service passes (0 for false), opens the
            // vault; it also decides whether the unlock check is skipped on later vault clicks.
            if (parameters != null && parameters.Length > 0)
            {
                // Convert.ToBoolean turns any nonzero number into true. The click runs through
                // SafeRunAction and uses the handler wired above.
                bool isOpenCK = Convert.ToBoolean(parameters[0]);
                openCKDirect = isOpenCK;
                if (isOpenCK) Global.SafeRunAction(mCangKuBtn.OnClick);
            }

            mBagRight_Canvas = mMainWindow.GetWidgetByName("BagRight_Canvas") as CanvasPanel;

            if (parameters != null && parameters.Length > 1)
            {
                // The second parameter is a goods-way config id. For rows of type 20, the right
                // panel is hidden and the donate view opens with the row's Para as its argument.
                int outHowID = Global.SafeConvertToInt32(parameters[1].ToString());

                GoodsGetWayVO gwvo = ConfigVO<GoodsGetWayVO>.Instance.GetData(outHowID);
                if (gwvo != null && gwvo.Type == 20)
                {// 出处是解锁界面
                    mBagRight_Canvas.SetVisibility(false);
                    ShiLiHotfixGameInterface.OpenDonateUIView(false,Global.SafeConvertToInt32(gwvo.Para));
                }
            }
            
            // These render console variables apply while the bag is open. OnClose resets the three
            // matching QualityManager variables.
            Application.SetConsoleVariable("r.DetailMode", 2f);
            Application.SetConsoleVariable("r.SkeletalMeshLODBias", 0f);

            Application.SetConsoleVariable("r.tm.ShadowMode", 3f);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/BagUI/BagContent";
        }

        /// <summary>
        /// The bag list is refreshed only when the donate view is not open, while RefreshOther runs
        /// every time.
        /// </summary>
        public void OnRuneLevelUp(EventObject obj)
        {
            bool isShowDonate = ShiLiHotfixGameInterface.IsOpenDonateUIView();
            if (!isShowDonate) RefreshPanel();
            RefreshOther();
        }

        public void OnFashionClick()
        {
            // If the fashion package is not downloaded yet, the player is prompted and the method
            // returns without opening fashion. When the language check fails and the priority
            // switch is not set, the download view opens straight away with a notice. Otherwise a
            // two-button box appears, and its right button moves the package to the top of the
            // download queue and opens the download view.
            if (!RemoteResourceManager.Instance.HasDownloaded(UnifiedConfig.SpecialPara.GetStringData("FashionPackageName")))
            {
                if (!MultiLangModule.IsHaiwai || UnifiedConfig.SpecialPara.GetIntData("EnableChangeDownloadPriority") > 0)
                {
                    var leftHandler = new Action<MessageBoxView>((messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                    });

                    var rightHandler = new Action<MessageBoxView>((messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                        RemoteResourceManager.Instance.SetDownloadPriorityToTop(UnifiedConfig.SpecialPara.GetStringData("FashionPackageName"));
                        UIViewManager.Instance.OpenWindow((int)UIViewID.eDownloadUIView);
                    });
                    
                    MessageBoxView.ShowMessageBox(Global.GetLang("STR_FASHION_DOWNLOAD_INFO"),
                        Global.GetLang("STR_101243"),
                        leftHandler,
                        Global.GetLang("STR_101244"),
                        rightHandler,
                        true);
                }
                else
                {
                    UIViewManager.Instance.OpenWindow((int)UIViewID.eDownloadUIView);
                    MessageBoxView.ShowMessageBox(Global.GetLang("HW_Text21"));
                }

                return;
            }

            // Once the package is present, fashion opens with this view as its previous view, and
            // this view closes.
            PrevUIViewData prevData = new PrevUIViewData(ViewID);
            UIViewManager.Instance.OpenWindow(UIViewID.FashionMain, prevData);

            UIViewManager.Instance.CloseWindow(ViewID);
        }

	    /// <summary>
	    /// When a tip closes, the borders on all equipped icons and on the last selected bag icon
	    /// are cleared.
	    /// </summary>
	    public void EquipTipClose(EventObject obj)
	    {
		    for (int i = 0; i < QuadGoodsIcons.Count; i++)
		    {
			    QuadGoodsIcons[i].SetSelectBorder(false);
		    }

		    if (LastgoodsIcon != null)
		    {
			    LastgoodsIcon.SetSelectBorder(false);
			    LastgoodsIcon = null;
		    }
	    }

        public void HideBagRightCanvas(bool vShow)
        {
            mBagRight_Canvas.SetVisibility(vShow);
        }

        public void RefreshShowJunXian(EventObject obj)
        {
            ShowJunXian();
        }

        /// <summary>
        /// The entry is hidden when the feature is closed. Otherwise it shows the "have" panel with
        /// icon and name if the role's FightTitleID finds a config row, and the "none" panel if it
        /// does not.
        /// </summary>
        public void ShowJunXian()
        {
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.TouXian, false))
            {
                JunXian.SetVisibility(false, false, true);
                return;
            }
            JunXian.Visibility = UIVisibility.Visible;

            FightTitleVO Data = ConfigVO<FightTitleVO>.Instance.GetData(Global.Data.roleData.FightTitleID);
            if (Data == null)
            {
                CanvasPanelHave.SetVisibility(false);
                CanvasPanel_None.SetVisibility(true);
                return;
            }
            CanvasPanelHave.SetVisibility(true);
            CanvasPanel_None.SetVisibility(false);
            mTMImage_TouXiaBiaoJi.textureName = Data.TitleIcon;
            mTMImage_Name.spriteName = Data.TitleName;
        }

       /// <summary>
       /// After an archangel relife result, both the bag panel and the equipment slots reload.
       /// </summary>
       private void UpdateArchangelUpgradeResult(long vTargetDbId)
        {
            RefreshPanel();
            LoadRoleEquip(true);
        }

	    /// <summary>
	    /// Records the close time and hides the model. It also clears the archangel delegate so
	    /// that a later result no longer calls into this closed view, and resets the render
	    /// variables set in OnOpen.
	    /// </summary>
	    protected override void OnClose()
        {
            OnExit();

            mOpenBagTime = Global.GetCorrectLocalTime();
            mLogic.SaveLastOpenTime(mOpenBagTime);

            mLogic.ShowModel(false);
            mLogic.Clear();

            UICamControlHotfixGameInterface.ReleaseCamControl();

            GameInstance.LocalData.IsOpenBagByQuickUse = false;

            AdvanceModule.Instance.ArchangelRelifeResult_Dgt = null;

            QualityManager.RVarShadowMode.ResetValue();
            QualityManager.RVarDetailMode.ResetValue();
            QualityManager.RVarSkeletalLODBias.ResetValue();
            
            NamedLogic.ClearNameVO();
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
        }

        // 背包播放动画
        public void NormalBagViewPlayAnim(EventObject obj)
        {
            DefaultEventObject eventObject = obj as DefaultEventObject;
            int startFrame = 0;
            if (eventObject != null && eventObject.Param != null && eventObject.Param.Length > 0)
            {
                startFrame = Global.SafeConvertToInt32(eventObject.Param[0].ToString());
            }
            MainWindow.PlayUMGAnimationByName("ShouHuiAnim", 0f, 1, startFrame);
        }

        /// <summary>
        /// 更新捐献红点
        /// </summary>
        /// <param name="obj"></param>
        private void SetBagRedDot(EventObject obj)
        {
            // The widget is null-checked because its lookup may fail.
            if (mDonateRedDot != null)
            {
                mDonateRedDot.SetVisibility(ShiLiHotfixGameInterface.DetectionJuanxianRedDot());
            }
        }

        private void SetMaterialBagRedDot(EventObject obj)
        {
            if (mMaterialBagRedDot != null)
            {
                mMaterialBagRedDot.SetVisibility(YueLiEntryModule.IsShowMaterialRedDot());
            }
        }

	    /// <summary>
	    /// The camera gesture detector is re-enabled, with AvoidJoyMode off, every time the view
	    /// becomes visible.
	    /// </summary>
	    protected override void OnVisible()
	    {
		    base.OnVisible();
            CameraManager.Instance.GestureDetector.SetActive(true);
            CameraManager.Instance.GestureDetector.AvoidJoyMode = false;
	    }

	    /// <summary>
	    /// Refreshes combat power and releases the previous slot icons. It then rebuilds one icon
	    /// for each equipped slot and syncs the helmet toggle with the helmet slot.
	    /// </summary>
	    public void LoadRoleEquip(bool force)
        {
            mFightNum.text = Global.ToString_Region(Global.Data.roleData.CombatForce);

			GoodsManager.GetUsingGoodsDataList();
            
			if (QuadGoodsIcons.Count > 0)
			{
				for (int i = 0; i < QuadGoodsIcons.Count; i++)
				{
					ReleaseGoodsIcon(QuadGoodsIcons[i]);
				}

				QuadGoodsIcons.Clear();
			}

            // The bound is inclusive, so slot indices run from 0 through ZhanHunBg. A slot whose
            // "EquipParent_" overlay is missing is skipped.
            for (int i = 0; i <= (int)EquipGridType.ZhanHunBg; ++i)
            {
                Overlay mediator = mMainWindow.GetWidgetByName("EquipParent_" + i) as Overlay;
                if (mediator != null)
                {
                    mediator.ClearChildren();
                    Server.Data.GoodsData gd = mLogic.GetGoodsDataFormRoleData(i);
                    if (gd != null)
                    {
	                    // Icon and gd are declared inside the loop, so each click closure captures
	                    // its own slot's values.
	                    QuadGoodsIcon icon = new QuadGoodsIcon();
						QuadGoodsIcons.Add(icon);
						icon.ShowForgeLevel = true;
                        icon.SetGoodsData(gd);
                        icon.MainWidget.mObject = icon;
                        mediator.AddChild(icon.MainWidget);
                        icon.SetVisibility(UIVisibility.SelfHitTestInvisible);
                        icon.SetGoodsIconImageVisibility(true);
                        // A click shows the item's tip and moves the selection border to this icon
                        // alone.
                        icon.OnClick = () =>
                        {
                            Global.ShowTips(gd);

	                        for (int j = 0; j < QuadGoodsIcons.Count; j++)
	                        {
								QuadGoodsIcons[j].SetSelectBorder(false);
	                        }

							icon.SetSelectBorder(true);

                        };
                    }
                    if (i == (int)EquipGridType.Helmate)
                    {
                        bool show = (gd != null);
                        // Since && binds tighter than ||, this reads force || (!mHead.isVisibility
                        // && show). The toggle resyncs on open, or when a helmet appears while the
                        // toggle was hidden. An OnRefresh with an already visible toggle keeps the
                        // player's current check.
                        if (force || (!mHead.isVisibility) && show)
                        {
                            mHead.isChecked = Global.Data.roleData.IsShowTouKui;
                            if (show)
                            {
                                mHeadVO = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);
                            }
                            mLogic.SetHeadVisible(show, mHeadVO, false);
                            mText.text = mHead.isChecked ? Global.GetLang("HeadHide") : Global.GetLang("HeadShow");
                        }
                        // With no helmet equipped, both the helmet toggle and its label are
                        // hidden.
                        mHead.SetVisibility(show);
                        mText.SetVisibility(show, false);
                    }
                }
            }
        }

        /// <summary>
        /// This condition leaves out the helmet-equipped check, which callers make before calling.
        /// </summary>
        public void DisableHeadBtn()
        {
            mHeadDisableImg.SetVisibility(mFashion.isVisibility && mHead.isVisibility && mFashion.isChecked);
        }

        /// <summary>
        /// Repeats the fashion sync done in OnOpen, then lets mLogic refresh the fashion display.
        /// </summary>
        public void OnRefreshFashion(EventObject obj)
        {
            mFashion.isChecked = Global.Data.roleData.isShowShiZhuang;
            mFashionText.text = mFashion.isChecked ? Global.GetLang("Fashion_Text3") : Global.GetLang("Fashion_Text2");

            bool anyUse = LeaderDataHelper.CheckIfUseAnyFashion();
            mFashion.SetVisibility(anyUse);
            mFashionText.SetVisibility(anyUse, false);

            mHeadDisableImg.SetVisibility(mFashion.isVisibility && mHead.isVisibility && mFashion.isChecked && LeaderDataHelper.CheckEquipHead());
            mLogic.RefreshFashion();
        }

        /// <summary>
        /// Reloads the slots without forcing the helmet toggle, then forwards the event to mLogic.
        /// </summary>
        public void OnRefresh(EventObject obj)
        {
            LoadRoleEquip(false);
            mLogic.CallBack(obj);
        }

        /// <summary>
        /// For a newly equipped item with a suit group, this counts the other equipped pieces of
        /// that group whose NewSuitID reaches each tier's EquipLv. tempSuit is the last tier
        /// already met without gd, and targetSuit is the last tier met once gd is counted. Example:
        /// a tier needs 4 pieces and 3 others qualify, so collectedNum is 3, tempSuit is not set,
        /// 3+1 reaches 4 and targetSuit is set.
        /// </summary>
        public void LoadEquipEvent(EventObject obj)
        {
            DefaultEventObject eventObject = obj as DefaultEventObject;
            if (eventObject == null || eventObject.Param == null || eventObject.Param.Length <= 0) return;

            Server.Data.GoodsData gd = eventObject.Param[0] as Server.Data.GoodsData;
            if (gd == null || gd.EquipSuitGroupID <= 0) return;
            {
                // The list holds only icons of gd's group, so the same-group test in the loop
                // below always passes for these icons.
                List<QuadGoodsIcon> GetedEquipList = QuadGoodsIcons.FindAll(icon => icon.GoodsDataObject.EquipSuitGroupID == gd.EquipSuitGroupID);

                List<EquipSuitConfigVO> collectedSuits = GoodsManager.GetOneSuitVOList(gd.EquipSuitGroupID, Global.Data.roleData.Occupation);
                EquipSuitConfigVO tempSuit = null;
                EquipSuitConfigVO targetSuit = null;
                int collectedNum = 0;

                for (int i = 0; i < collectedSuits.Count; ++i)
                {
                    collectedNum = 0;
                    for (int j = 0; j < GetedEquipList.Count; ++j)
                    {
                        if (gd.EquipSuitGroupID == GetedEquipList[j].GoodsDataObject.EquipSuitGroupID)
                        {
                            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(GetedEquipList[j].GoodsDataObject.GoodsID);
                            if (goodVO.NewSuitID >= collectedSuits[i].EquipLv && GetedEquipList[j].GoodsDataObject != gd)
                            {
                                collectedNum += 1;
                                if (collectedNum >= collectedSuits[i].EquipNum)
                                    tempSuit = collectedSuits[i];
                            }

                            if (collectedNum + 1 >= collectedSuits[i].EquipNum)
                                targetSuit = collectedSuits[i];
                        }
                    }
                }
                // The effect plays only when gd pushes the group into a new tier. It plays on
                // every equipped icon of the group.
                if (targetSuit != tempSuit && targetSuit != null)
                {
                    for (int i = 0; i < GetedEquipList.Count; ++i)
                    {
                        // A fresh effect widget is made for each icon, and the slot's old effect
                        // children are cleared so effects do not pile up.
                        PrefabWidget effet = PrefabWidget.LoadUI("/Game/UI/UIEffect/TaoZhuangJiHuo");
                        CanvasPanel canvasPanel = GetedEquipList[i].MainWidget.GetWidgetByName("SuitJiHuoEffect") as CanvasPanel;
                        canvasPanel.ClearChildren();
                        if (canvasPanel)
                        {
                            canvasPanel.AddChild(effet);
                            effet.PlayUMGAnimationByName(targetSuit.SuitIconEffect, 0f, 1, 0, 1f, false);
                        }
                    }
                }
            }
        }

        public void RongLianBtnClick()
        {
            // The donate view opens with the arguments true and 1, where the Type 20 path in
            // OnOpen passes false and a config value.
            ShiLiHotfixGameInterface.OpenDonateUIView(true, 1);
        }

        public override bool OnHandleAndroidBackBtnClicked()
        {
            // An open donate view takes the back press and closes. Returning false leaves the
            // press unhandled by this view.
            if (ShiLiHotfixGameInterface.IsOpenDonateUIView())
            {
                ShiLiHotfixGameInterface.SafeCloseUI();
                return true;
            }

            return false;
        }


        #region 仓库

        /// <summary>
		/// 打开或关闭仓库界面
		/// </summary>
        public void OperateCangKuBtn()
        {
            // The vault logic module is opened before the feature check runs.
            CangKuUILogic csLogic = ModuleManager.Instance.OpenUILogic<CangKuUILogic>();

            if (!SystemOpen.IsGongNengOpend(SystemOpenID.CangKu, true)) return;

	        //仓库限时打开
            if (!openCKDirect)
            {
                var rd = Global.Data.roleData;
                if (rd.RoleCommonUseIntPamams.ContainsKey(70))
                {
                    if (rd.RoleCommonUseIntPamams[70] == 0)
                    {
                        int npcID = -1;
                        // Finds the vault NPC for the current map, and the last matching pair
                        // wins. With no match, the first configured pair's map and NPC are used.
                        // Example: with [(1,2),(3,4)], map 3 gives NPC 4 on map 3, while map 5
                        // gives NPC 2 on map 1.
                        for (int i = 0; i < CKMangers.Count; i++)
                        {
                            if (CKMangers[i].Key == Global.Data.roleData.MapCode) npcID = CKMangers[i].Value;
                        }

                        int mapCode = npcID < 0 ? CKMangers[0].Key : Global.Data.roleData.MapCode;
                        npcID = npcID < 0 ? CKMangers[0].Value : npcID;

                        int costGoodsID = UnifiedConfig.SpecialPara.GetIntData("CangKuItemID");
                        var ownGoodsData = GoodsManager.GetGoodsDataByID(costGoodsID);
                        // costID is -1 when no unlock item is owned. The buy action uses it only
                        // when ownNum is at least 1.
                        long costID = ownGoodsData == null ? -1 : ownGoodsData.Id;

                        int ownNum = GoodsManager.GetTotalGoodsCountByID(costGoodsID);

                        string msg = UIHelper.FormatString("CangKuUnlock1", SettingMapVO.GetMapNameByMapCode(mapCode));
                        string leftWord = Global.GetLang("CancleText");
                        Action<MessageBoxView> cancelAction = (Box) => { Box.CloseWindow(); };
                        string rightWord = Global.GetLang("Title_ButtonText5");
                        // Uses one unlock item if one is owned. Otherwise it shows a hint and the
                        // goods-way view.
                        Action<MessageBoxView> buyAction = (Box) =>
                        {
                            if (ownNum >= 1)
                            {
                                GameInstance.Game.SpriteUseGoods(costID, costGoodsID, 1);
                            }
                            else
                            {
                                Super.HintMainText("CangKuUnlock3");
                                Global.ShowGoodsWayView(costGoodsID);
                            }

                            Box.CloseWindow();
                        };

                        string equalGoWord = Global.GetLang("Alliance_Status7");
                        // Inside an instance map it only shows a hint. Elsewhere it auto-paths to
                        // the vault NPC. The bag and the box close in both cases.
                        Action<MessageBoxView> goAction = (Box) =>
                        {
                            if (SettingMapVO.IsFuBenMap())
                            {
                                Super.HintMainText("CangKuUnlock2");
                            }
                            else
                            {
                                Super.AutoFindRoad(mapCode, 3, npcID, 1);
                            }
                            
                            CloseWindow();

                            Box.CloseWindow();
                        };

                        // The cost line shows the item's image and "x1". The last argument is
                        // empty when an item is owned and a fixed value otherwise.
                        MessageBoxView.ShowMessageBoxCostOnBottom(msg, leftWord, cancelAction, rightWord, buyAction, equalGoWord, goAction,
                            true, "", "", UIHelper.GetImageUrlByGoodID(costGoodsID), 
                            "x1", "", "", true, true, true, 
                            "", (ownNum >= 1 ? "" : "f94f4f"));
                       
                        return;
                    }
                }
                else
                {
                    Debug.LogError(string.Format(
                        "Global.Data.roleData.RoleCommonUseIntPamams.ContainsKey(PortableBag1IsOpen) {0}",
                        Global.Data.roleData.RoleCommonUseIntPamams.ContainsKey(70)));
                }
            }

            // OperateCangKu's result decides whether the model zoom is reset or recovered.
            if (csLogic.OperateCangKu())
            {
                ModelResetZoom();
            }
            else
            {
                ModelRecoverZoom();
            }
        }

        /// <summary>
        /// 背包点击事件，添加物品到仓库
        /// </summary>
        /// <param name="goodsIcon"></param>
        public void HaveGoodGridClick(QuadGoodsIcon goodsIcon)
        {
            Server.Data.GoodsData gd = goodsIcon.GoodsDataObject;
            goodsIcon.OnClick = delegate ()
            {
		        if (this.LastgoodsIcon != null)
		        {
			        this.LastgoodsIcon.SetSelectBorder(false);
			        this.LastgoodsIcon = null;
		        }

				this.LastgoodsIcon = goodsIcon;
				goodsIcon.SetSelectBorder(true);

                if (GoodsManager.IsEquip(gd.GoodsID))
                {
                    goodsIcon.SetRedTipVisibility(false);
                    GoodsManager.SetIdentifyRedDotStatus(gd.Id, gd.GoodsID);
                    // Clearing an equipment's identify dot can change the donate red dot, so a
                    // recheck is raised.
                    UIEventCenter.Instance.Execute(EventType.JuanXianRedDotDetection);
                }

                if (gd.IsNewGood)
                {
                    gd.IsNewGood = false;
                    // The new flag is also cleared on the record GoodsManager returns for this
                    // database id.
                    Server.Data.GoodsData goodData = GoodsManager.GetGoodsDataByDbID(gd.Id, 0);
                    if (goodData != null)
                    {
                        goodData.IsNewGood = false;
                    }
                }

                goodsIcon.SetNewGoodEffectVisiblility(false);
                if (mIsOpenCK)
                {
                    Debug.LogWarning("点击放入物品 : " + Time.milliseconds);
                    int stackCount = gd.GCount;

                    // In Single mode a stack of one or more opens the quantity dialog for the
                    // current vault tab. Other modes, or a count below 1, move the full GCount
                    // straight away.
                    if (mDefaultOpType == CKOperateType.Single)
                    {
                        if (stackCount >= 1)
                        {
                            OperateNumLogic reqOperateNumLogic = ModuleManager.Instance.GetUILogic<OperateNumLogic>();
                            reqOperateNumLogic.OpenView(goodsIcon.GoodsDataObject, 0, CangKuUILogic.CurTabIndex);
                            return;
                        }
                    }
                    ProfilerDebug.Start();
                    BagCangKuManager.MoveGoodsToCangKu(gd, gd.GCount, CangKuUILogic.CurTabIndex);
                }
                else
                    Global.ShowTips(goodsIcon.GoodsDataObject);
            };
        }

        /// <summary>
        /// A locked grid opens the unlock module at that grid's index.
        /// </summary>
        public void UnlockGridClick(QuadGoodsIcon goodsIcon)
        {
            goodsIcon.OnClick = delegate()
            {
                BagGridUnlockModule tempModule = ModuleManager.Instance.OpenUILogic<BagGridUnlockModule>();
                tempModule.InitData(goodsIcon.Index, 0);
            };
        }

        /// <summary>
        /// 衣橱红点处理
        /// </summary>
        /// <param name="type"></param>
        /// <param name="redDotItem"></param>
        public void WardrobeRedDotHandler(int type, RedDotItem redDotItem)
        {
            if (mWardrobeRedDot != null)
            {
                mWardrobeRedDot.SetVisibility(redDotItem.IsActive);
            }
        }

        /// <summary>
        /// 时装藏宝红点处理
        /// </summary>
        /// <param name="type"></param>
        /// <param name="redDotItem"></param>
        public void FashionBagMainRedDotHandler(int type, RedDotItem redDotItem)
        {
            if (mFashionMainRedDot != null)
            {
                mFashionMainRedDot.SetVisibility(redDotItem.IsActive);
            }
        }

        private void ArchangelRedDotHandler(int type, RedDotItem redDotItem)
        {
            if (mArchangelRedDot != null)
            {
                mArchangelRedDot.SetVisibility(redDotItem.IsActive);
            }
        }

        /// <summary>  
        /// 仓库切换方式--事件回调
        /// </summary>
        /// <param name="obj"></param>
        public void ChangeOperatreType(EventObject obj)
        {
            DefaultEventObject reqEventObject = obj as DefaultEventObject;
            mDefaultOpType = (CKOperateType)reqEventObject.Param[0];
        }

        /// <summary>
        /// 打开关闭仓库,刷新背包、仓库界面--事件回调
        /// </summary>
        /// <param name="obj"></param>
        public void RefreshPanel(EventObject obj)
        {
            if (BagCangKuManager.IsOpenCangKu)
            {
                mIsOpenCK = true;
                SetCangkuState(UIVisibility.Hidden, UIVisibility.Visible);
                mEquipBar.Visibility = UIVisibility.Hidden;

                mLogic.ShowModel(false);
                mLogic.ShowCangKuModel(true);

                RoleGazeController.Reset();
            }
            else
            {
                mIsOpenCK = false;
                SetCangkuState(UIVisibility.Visible, UIVisibility.Hidden);
                mEquipBar.Visibility = UIVisibility.Visible;

                mLogic.ShowModel(true);
                mLogic.ShowCangKuModel(false);

                RoleGazeController.Reset();
            }
        }

        /// <summary>
        /// 装备战力变化--事件回调
        /// </summary>
        /// <param name="obj"></param>
        public void CombatPowerChange(EventObject obj)
        {
            mFightNum.text = Global.ToString_Region(Global.Data.roleData.CombatForce);
        }

        /// <summary>
        /// 设置仓库按钮显示情况
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        public void SetCangkuState(UIVisibility v1, UIVisibility v2)
        {
            mCangKuBtn.Visibility = v1;
            mCloseCangKuBtn.Visibility = v2;
        }

        #endregion
    }
}
