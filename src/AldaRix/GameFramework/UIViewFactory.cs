/*
 * Maps integer view IDs to UIViewConfig entries and turns an ID into a new UIView. Two public
 * dictionaries hold the entries: viewConfigs, filled inline, is searched first, and ILViewConfigs,
 * which starts empty, is the fallback. CreateWindow and GetViewConfig both search in that order,
 * so an ID present in both resolves to the inline entry. CreateWindow builds viewConfigs views by
 * reflection over the executing assembly and hands ILViewConfigs views to HotfixManager. Init
 * walks the UIConfigVO table and overwrites background, back-line and opening-animation settings,
 * plus Dialog hide lists, on the stored config objects, so views holding those configs see the
 * table values.
 */
using System.Collections.Generic;
using System.Reflection;
using Framework.Hotfix;
using AldaRix.GameLogic;
using AldaRix.UI;
using ZalbeRia;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// UI View工厂
    /// </summary>
    public class UIViewFactory : IUIViewFactory
    {
        // 存放所有配置信息
        /// <summary>
        /// 逻辑端配置
        /// </summary>        
        public Dictionary<int, UIViewConfig> viewConfigs = new Dictionary<int, UIViewConfig>()
        {
            {49, new UIViewConfig(49, typeof(GameStartLogoMovie),LayerTypeEnum.UISystem,true)},    
            {50, new UIViewConfig(50, typeof(UpdateGameUIView),LayerTypeEnum.Login,true)},
            {51, new UIViewConfig(51, typeof(PrivacyAgreementUIView), LayerTypeEnum.Dialog, true, backgroundType:BackgroundTypeEnum.black)},            
            
            
            {900, new UIViewConfig(900, typeof(JoystickUIView), LayerTypeEnum.GameHUD, true)},
            { 901, new UIViewConfig(901, typeof(RealJoystickView), LayerTypeEnum.GameHUD, true)},
            
            { 1000, new UIViewConfig(1000, typeof(TaskUIView), LayerTypeEnum.GameHUD, true)},
            {1002, new UIViewConfig(1002, typeof(SubmitTaskFinishUIView), LayerTypeEnum.GameHUD, true)},
            
            {1100, new UIViewConfig(1100, typeof(NormalBagView), LayerTypeEnum.UISystem,true)},
            {2100, new UIViewConfig(2100, typeof(RoleAttributeView), LayerTypeEnum.UISystem,true)},            
            {1200, new UIViewConfig(1200, typeof(EquipTipView), LayerTypeEnum.Dialog, true, LayerExclusiveEnum.none, BackgroundTypeEnum.none, new LayerTypeEnum[]{ LayerTypeEnum.NoviceGuide})},
            
            {10000, new UIViewConfig(10000, typeof(AwardGoodsView), LayerTypeEnum.Dialog,backgroundType:BackgroundTypeEnum.blur)},
            {10010, new UIViewConfig(10010, typeof(AwardGoodsSmallView), LayerTypeEnum.AwardDialog)},
            {10011, new UIViewConfig(10011, typeof(AuctionGoodsView), LayerTypeEnum.Dialog,backgroundType:BackgroundTypeEnum.blur)},
            
            {1300, new UIViewConfig(1300, typeof(EquipTipView), LayerTypeEnum.TopDialog, true)},
            {1500, new UIViewConfig(1500, typeof(GoodTipView), LayerTypeEnum.Dialog, true)},
            {1510, new UIViewConfig(1510, typeof(GoodTipView), LayerTypeEnum.Pandora, true)},
            {1501, new UIViewConfig(1501, typeof(GoodTipView), LayerTypeEnum.Dialog, true,backgroundType:BackgroundTypeEnum.none)},
            {1400, new UIViewConfig(1400, typeof(EquipTipView), LayerTypeEnum.Dialog, true)},
            {1600, new UIViewConfig(1600, typeof(GoodTipView), LayerTypeEnum.TopDialog, true)},
            
            {4603, new UIViewConfig(4603, typeof(SkillActiveHintView), LayerTypeEnum.Dialog,true, LayerExclusiveEnum.none, BackgroundTypeEnum.none, new LayerTypeEnum[]{LayerTypeEnum.NoviceGuide})},
            {4610, new UIViewConfig(4610, typeof(ExchangeQianNengView), LayerTypeEnum.Dialog, true)},
            {4611, new UIViewConfig(4611, typeof(QianNengLevelUpTipsView), LayerTypeEnum.Dialog, true)},
            {4700, new UIViewConfig(4700, typeof(AIHintView), LayerTypeEnum.HintTip, true)},
            {2610, new UIViewConfig(2610, typeof(SuitHintView), LayerTypeEnum.HintTip, true)}, // 改成装备的配装提示了
            
            {4601, new UIViewConfig(4601, typeof(SkillUpgradeTip), LayerTypeEnum.Dialog, true, LayerExclusiveEnum.none, BackgroundTypeEnum.none, new LayerTypeEnum[]{LayerTypeEnum.NoviceGuide})},

            {200, new UIViewConfig(200, typeof(LoadingMapUI), LayerTypeEnum.FullGameLoading, true)},
            {1700, new UIViewConfig(1700, typeof(GameGuideUIView),LayerTypeEnum.FullGame, true)},

            {1800, new UIViewConfig(1800, typeof(MainUILeftTopView),LayerTypeEnum.GameHUD, true)},
            {1900, new UIViewConfig(1900, typeof(FunctionIconView),LayerTypeEnum.GameHUD, true)},
            {1901, new UIViewConfig(1901, typeof(TopIconScrollTipsView),LayerTypeEnum.Dialog,true)},
            {1902, new UIViewConfig(1902, typeof(TopIconTecentPrivilegeView),LayerTypeEnum.Dialog,true)},
            
            {2000, new UIViewConfig(2000, typeof(BuffDetailView),LayerTypeEnum.UISystem, true)},
            {2606, new UIViewConfig(2606, typeof(ChangeMapNameUIView),LayerTypeEnum.Dialog, true)},
            {2400, new UIViewConfig(2400, typeof(SelectTwoBtnUIView),LayerTypeEnum.Menu, true)},
            {2605, new UIViewConfig(2605, typeof(BuffHintView),LayerTypeEnum.Dialog, true)}, // BUFF提示
            {2200, new UIViewConfig(2200, typeof(OptionalPackageView),LayerTypeEnum.Dialog,backgroundType:BackgroundTypeEnum.blur)}, // 可选礼包
            {2604, new UIViewConfig(2604, typeof(EquipSuitView),LayerTypeEnum.Dialog, true,backgroundType:BackgroundTypeEnum.blur)}, //装备配装
            {3300, new UIViewConfig(3300, typeof(ZhanLiChangeUIView), LayerTypeEnum.TopDialog)}, //战力变化提示View
            {3301, new UIViewConfig(3301, typeof(ZhanLiChangeUIView), LayerTypeEnum.TopDialog)}, //战力变化提示View
            {3200, new UIViewConfig(3200,typeof(SystemUIView),LayerTypeEnum.Menu,true)},
            {3201, new UIViewConfig(3201,typeof(SystemUIView),LayerTypeEnum.StoreMenu,true)},
            {3402, new UIViewConfig(3402,typeof(NameChangeView),LayerTypeEnum.Dialog,true)},
            
            {3600, new UIViewConfig(3600,typeof(LoadingBarUIView),LayerTypeEnum.Menu,true)},
            {3700, new UIViewConfig(3700,typeof(EnterTaskFuBenView),LayerTypeEnum.Dialog,true)},   
            {3702, new UIViewConfig(3702, typeof(TaskFuBenBoxView), LayerTypeEnum.GameHUD, true)},
            {3800, new UIViewConfig(3800,typeof(ChallangeFaildView),LayerTypeEnum.FullGame,true)},
            {7100, new UIViewConfig(7100,typeof(GameNoviceGuideUIView), LayerTypeEnum.NoviceGuide, true)},
            {7102, new UIViewConfig(7102,typeof(SpecialGuideUIView), LayerTypeEnum.NoviceGuide, true)},
            {3704, new UIViewConfig(3704,typeof(FuBenJieSuanView), LayerTypeEnum.UISystem, true)},
            {3705, new UIViewConfig(3705,typeof(XSCBJieShuanView), LayerTypeEnum.UISystem, true)},

            {4000, new UIViewConfig(4000, typeof(CommonBackView), LayerTypeEnum.Dialog)},
            {4002, new UIViewConfig(4002, typeof(SytemFullScreenCommonBackAnUIView), false)}, // 有遮罩但全屏，不下沉
            {4003, new UIViewConfig(4003, typeof(DialogCommonBackAnUIView), BackgroundTypeEnum.none, false)}, // 有遮罩但全屏，不下沉
            
            {1401, new UIViewConfig(1401, typeof(GoodsGetWayView), LayerTypeEnum.Dialog,true)},
            {4001, new UIViewConfig(4001, typeof(CommonBackView), LayerTypeEnum.NoviceGuideDialog)},
            
            {5100, new UIViewConfig(5100, typeof(MessageTipsPanelView),LayerTypeEnum.TopMessageTip,true)},
            {5117, new UIViewConfig(5117, typeof(AniMessageTipsPanelView),LayerTypeEnum.TopMessageTip,true)},
            {5101, new UIViewConfig(5101, typeof(MessageTipsPanelView),LayerTypeEnum.TopMessageTipOnFullGame,true)},
            {5110, new UIViewConfig(5110, typeof(MessageBoxView),LayerTypeEnum.Dialog,backgroundType:BackgroundTypeEnum.blur)},
            {5114, new UIViewConfig(5114, typeof(MessageBoxView),LayerTypeEnum.TopDialog,backgroundType:BackgroundTypeEnum.blackBlur)},
            {5116, new UIViewConfig(5116, typeof(MessageBoxView),LayerTypeEnum.TopDialog,backgroundType:BackgroundTypeEnum.blackBlur)},
            {5113, new UIViewConfig(5113, typeof(ToggleMessageBoxView),LayerTypeEnum.TeamConfirmDialog,backgroundType:BackgroundTypeEnum.blackBlur)},
            { 5112, new UIViewConfig(5112, typeof(NetworkNoticeView), LayerTypeEnum.NetworkDialog) },
            {5111, new UIViewConfig(5111, typeof(MessageBoxView),LayerTypeEnum.NoviceGuideDialog, backgroundType:BackgroundTypeEnum.blur)},
            
            {6100, new UIViewConfig(6100, typeof(CountDownView),LayerTypeEnum.Dialog,true)},
            {5115, new UIViewConfig(5115, typeof(MessageBoxTimerView), LayerTypeEnum.NetworkDialog, true)},
            {5200, new UIViewConfig(5200, typeof(UnLockFlyView), LayerTypeEnum.GameHUD, true)}, // 解锁飘窗动画
            {5400, new UIViewConfig(5400, typeof(SweepResultView), LayerTypeEnum.Menu, true)},
            {5600, new UIViewConfig(5600, typeof(NormalCangKuView), LayerTypeEnum.Menu, true)},
            {5601, new UIViewConfig(5601, typeof(OperateNumUIView), LayerTypeEnum.Dialog, true)},
            {5602, new UIViewConfig(5602, typeof(BagGridUnlockUIView), LayerTypeEnum.Dialog, true, backgroundType:BackgroundTypeEnum.blur)},
            {5700, new UIViewConfig(5700, typeof(AreaMapView), LayerTypeEnum.UISystem, true)},
            {5702, new UIViewConfig(5702, typeof(AreaMapTip), LayerTypeEnum.Dialog, true)},
            
            {6000, new UIViewConfig(6000, typeof(AdvanceUIView), LayerTypeEnum.UISystem, true)},
            {6004, new UIViewConfig(6004, typeof(ZhuoYueAdvanceView), LayerTypeEnum.UISystem, true)},
            {6001, new UIViewConfig(6001, typeof(AdvanceCaiLiaoBagUIView), LayerTypeEnum.Dialog, true)},
            {6002, new UIViewConfig(6002, typeof(AdvanceZhuoYuePropReplaceFinishUIView), LayerTypeEnum.Dialog, true)},
            {6003, new UIViewConfig(6003, typeof(AdvanceZhuoYuePropManualReplaceUIView), LayerTypeEnum.Dialog, true)},
            
            {7001, new UIViewConfig(7001, typeof(ReputationNpcUIView), LayerTypeEnum.UISystem, true)}, // 声望npc
            
            {8001, new UIViewConfig(8001, typeof(XingHunAtributeView), LayerTypeEnum.Dialog, true, hideLayerArray: new LayerTypeEnum[]{LayerTypeEnum.Dialog })},
            {8002, new UIViewConfig(8002, typeof(XingHunLevelUpView), LayerTypeEnum.Dialog, true, hideLayerArray: new LayerTypeEnum[] { LayerTypeEnum.Dialog } )},
            {8003, new UIViewConfig(8003, typeof(XingMingXiLianView), LayerTypeEnum.Dialog, true, hideLayerArray: new LayerTypeEnum[] { LayerTypeEnum.Dialog } )},
            {8006, new UIViewConfig(8006, typeof(XingHunQuickXiLianView), LayerTypeEnum.Dialog, true, backgroundType: BackgroundTypeEnum.blur)},
            {8004, new UIViewConfig(8004, typeof(XingHunDivideView), LayerTypeEnum.Dialog, true, hideLayerArray: new LayerTypeEnum[] { LayerTypeEnum.Dialog })},
            {8007, new UIViewConfig(8007, typeof(XingHunTuJianView), LayerTypeEnum.Dialog, true, backgroundType:BackgroundTypeEnum.blur)},
            {8008, new UIViewConfig(8008, typeof(XingHunTotalPreviewView), LayerTypeEnum.Dialog, true)},
            {8005, new UIViewConfig(8005, typeof(XingHunBagView), LayerTypeEnum.Dialog, true)},
            {8011, new UIViewConfig(8011, typeof(XingMingMasterView), LayerTypeEnum.UISystem, true)},
            {8009, new UIViewConfig(8009, typeof(XingHunTipView), LayerTypeEnum.Dialog, true)},
            {8012, new UIViewConfig(8012, typeof(XingHunTipView), LayerTypeEnum.TopDialog, true)},
            {8010, new UIViewConfig(8010, typeof(XingHunTipView), LayerTypeEnum.Dialog, true)},
            {8000, new UIViewConfig(8000, typeof(XingMingMainView), LayerTypeEnum.UISystem, true)},
            
            
            {11906, new UIViewConfig(11906, typeof(TransparentMaskView), LayerTypeEnum.Dialog)},
            
            {4503, new UIViewConfig(4503, typeof(SkillYiJianUpView), LayerTypeEnum.Dialog,true)},
            {4501, new UIViewConfig(4501, typeof(SkillSelectView), LayerTypeEnum.Dialog,true)},
            {4620, new UIViewConfig(4620, typeof(BuffZhiMangView), LayerTypeEnum.Dialog,true)},
            
            {10300, new UIViewConfig(10300, typeof(MenuBoxUIView), false)},
            
            {10400, new UIViewConfig(10400, typeof(WorldMapUIView), LayerTypeEnum.UISystem, true)},
            {10401, new UIViewConfig(10401, typeof(KuaFuWorldMapUIView), LayerTypeEnum.UISystem, true)},
            
            {9100, new UIViewConfig(9100, typeof(ChatPanelView),LayerTypeEnum.GameHUD, true)},
            {9107, new UIViewConfig(9107, typeof(MainUIChatViewDanmu), LayerTypeEnum.GameHUD, true)},
            {9101, new UIViewConfig(9101, typeof(MainUIChatView),LayerTypeEnum.GameHUD, true)},
            {9104, new UIViewConfig(9104, typeof(MainUIChatView),LayerTypeEnum.Dialog, true)},
            {9105, new UIViewConfig(9105, typeof(ChatPanelView),LayerTypeEnum.Dialog, true)},
            { 9110, new UIViewConfig(9110, typeof(SkillWarningView), LayerTypeEnum.GameHUD, true) },
            {9111, new UIViewConfig(9111, typeof(AddictionWarnView), LayerTypeEnum.AddictionWarnDialog, true)},
            {9112, new UIViewConfig(9112, typeof(IDCardCheckView), LayerTypeEnum.Dialog, true)},
            
            {10101, new UIViewConfig(10101, typeof(GoldExchangeUIView), LayerTypeEnum.Dialog,true)},
            {11312, new UIViewConfig(11312, typeof(AnimationSkipUIView),LayerTypeEnum.SequenceSkip, true)},
            {10540, new UIViewConfig(10540, typeof(QTEView), LayerTypeEnum.SequenceTriggerUI, true)},
            
            {9116, new UIViewConfig(9116, typeof(ShowSequenceFullScreenUIView),LayerTypeEnum.FullGame, true, LayerExclusiveEnum.hideDownLayer,  hideLayerArray: new LayerTypeEnum[]{LayerTypeEnum.UISystem, LayerTypeEnum.UISystemSub, LayerTypeEnum.Dialog, LayerTypeEnum.Menu, LayerTypeEnum.HintTip})},
            {9119, new UIViewConfig(9119, typeof(ShowSequenceFullScreenUIView),LayerTypeEnum.FullGame, true)}, // 只能在fullgame层点取消
            {9117, new UIViewConfig(9117, typeof(ShowSequenceTriggerUIView),LayerTypeEnum.SequenceTriggerUI, true)},
            {9118, new UIViewConfig(9118, typeof(DanMuView),LayerTypeEnum.SequenceTriggerUI, true)},
            {10600, new UIViewConfig(10600, typeof(UpgradeUIView), LayerTypeEnum.TopDialog, true)},
            
            { 10531, new UIViewConfig(10531, typeof(TaiLaShiLianMatchUIView), LayerTypeEnum.GameHUD, true){ShowBackLine = false} },
            { 10532, new UIViewConfig(10532, typeof(TaiLaShiLianStartTimerUIView), LayerTypeEnum.GameHUD, true) { ShowBackLine = false } },
            {10533, new UIViewConfig(10533, typeof(TaiLaShiLianSceneInfoUIView), LayerTypeEnum.GameHUD, true) { ShowBackLine = false } },
            { 10534, new UIViewConfig(10534, typeof(TaiLaShiLianJiFenHelpDialog), LayerTypeEnum.Dialog, true, backgroundType: BackgroundTypeEnum.blur) },
            {10535, new UIViewConfig(10535, typeof(TaiLaShiLianRankUIView), LayerTypeEnum.Dialog, true, backgroundType: BackgroundTypeEnum.blur)},
            {10537, new UIViewConfig(10537, typeof(TaiLaShiLianResultUIView), false){ShowBackLine = false} },
            { 10538, new UIViewConfig(10538, typeof(TaiLaShiLianGuideView), LayerTypeEnum.HintTip, true)},
            
            {10518, new UIViewConfig(10518, typeof(HintMessageUIView), LayerTypeEnum.GameHUD, true)},
            
            {10700, new UIViewConfig(10700, typeof(YueLiEntryView), LayerTypeEnum.TopMessageTip, true)},
            {107001, new UIViewConfig(107001, typeof(YueLiMainView), LayerTypeEnum.UISystem, true)},
            {10702, new UIViewConfig(10702, typeof(YueLiEntranceView), LayerTypeEnum.UISystem, true)},
            {10713, new UIViewConfig(10713, typeof(YueLiProduceView), LayerTypeEnum.UISystem, true)},
            {10704, new UIViewConfig(10704, typeof(YueLiHandBookView), LayerTypeEnum.UISystem, true)},
            {10705, new UIViewConfig(10705, typeof(YueLiCommonView), LayerTypeEnum.Menu, true)},
            {10706, new UIViewConfig(10706, typeof(LetterUIView), LayerTypeEnum.UISystem, true)},
            {10707, new UIViewConfig(10707, typeof(LetterPageView0), LayerTypeEnum.Dialog, true)},
            {10708, new UIViewConfig(10708, typeof(LetterPageView1), LayerTypeEnum.Dialog, true)},
            {10709, new UIViewConfig(10709, typeof(YueLiJiangLiView), LayerTypeEnum.UISystem, true)},
            {10710, new UIViewConfig(10710, typeof(JiangLiTipView), LayerTypeEnum.Dialog, true)},
            { 10711, new UIViewConfig(10711, typeof(YueLiJiHuoView), LayerTypeEnum.Dialog,backgroundType:BackgroundTypeEnum.blackBlur)},
            {10712, new UIViewConfig(10712, typeof(YueLiOverviewView), LayerTypeEnum.Dialog, true)},
            
            {10800, new UIViewConfig(10800, typeof(InterActionLetterView), LayerTypeEnum.UISystem, true)},
            {10801, new UIViewConfig(10801, typeof(InterActionIdentificationView), LayerTypeEnum.UISystem, true)},
            {10802, new UIViewConfig(10802, typeof(InterActionBookView), LayerTypeEnum.UISystem, true)},
            {10851, new UIViewConfig(10851, typeof(JieSuanUIView), LayerTypeEnum.UISystem, true)},
            {10852, new UIViewConfig(10852, typeof(XueSeChengBaoUIView), LayerTypeEnum.GameHUD, true)},
            { 10539, new UIViewConfig(10539, typeof(XSCBEntranceView), LayerTypeEnum.Dialog, true)},
            { 10853, new UIViewConfig(10853, typeof(CommonActivityTipView), LayerTypeEnum.GameHUD, true)},
            { 10854, new UIViewConfig(10854, typeof(CommonSysNoticeView), LayerTypeEnum.HintTip, true)},

            { 10901, new UIViewConfig(10901, typeof(YaoJiTIpView), LayerTypeEnum.Dialog, true)}, // 妖姬提示

            { 3601, new UIViewConfig(3601, typeof(Transmit_ProgressBarUIView), LayerTypeEnum.Menu, true) },
            { 10861, new UIViewConfig(10861, typeof(BossSequenceView), LayerTypeEnum.SequenceTriggerUI, true) },
            { 10864, new UIViewConfig(10864, typeof(MapSequenceView), LayerTypeEnum.FullGame, true, LayerExclusiveEnum.hideDownLayer,
                hideLayerArray: new LayerTypeEnum[] { LayerTypeEnum.UISystem, LayerTypeEnum.UISystemSub, LayerTypeEnum.Dialog, LayerTypeEnum.Menu, LayerTypeEnum.HintTip }) },
            
            {9102, new UIViewConfig(9102, typeof(Chat_LaBaView), LayerTypeEnum.Dialog, true)},
            {10910, new UIViewConfig(10910, typeof(EquipJTViewView), LayerTypeEnum.UISystem, true)},
            { 10915, new UIViewConfig(10915, typeof(ProduceAwardView), LayerTypeEnum.Dialog,false,backgroundType:BackgroundTypeEnum.blackBlur)},
            { 10916, new UIViewConfig(10916, typeof(ProduceRecordView), LayerTypeEnum.Dialog,true)},
            { 10917, new UIViewConfig(10917, typeof(ProduceLevelView), LayerTypeEnum.Dialog,true)},
            { 10920, new UIViewConfig(10920, typeof(WardrobeView), LayerTypeEnum.UISystem,true)},
            { 10921, new UIViewConfig(10921, typeof(WardrobeBuffView), LayerTypeEnum.Dialog,true)},
            { 10922, new UIViewConfig(10922, typeof(WardrobeTotalView), LayerTypeEnum.Dialog,true)},
            { 10923, new UIViewConfig(10923, typeof(WardrobeUnlockHint), LayerTypeEnum.Dialog,true)},
            {10911, new UIViewConfig(10911, typeof(ChongZhiJTView), LayerTypeEnum.Dialog, true)},
            {9214, new UIViewConfig(9214,typeof(CommonMoneyMenuView),LayerTypeEnum.Menu,true)},
            {11100, new UIViewConfig(11100,typeof(CommonInstructionView),LayerTypeEnum.Dialog,true)},
            {11101, new UIViewConfig(11101,typeof(BaoLiInstructionView),LayerTypeEnum.Dialog,true)},
            
            {9303, new UIViewConfig(9303, typeof(BuffXiangQingView), LayerTypeEnum.GameHUD, true)},
            {9304, new UIViewConfig(9304, typeof(XiaLaView), LayerTypeEnum.GameHUD, true)},
            {9300, new UIViewConfig(9300, typeof(BuffHeadView), LayerTypeEnum.GameHUD, true)},
            
            {11310, new UIViewConfig(11310, typeof(LinShiBagView), LayerTypeEnum.GameHUD, true)},
            {11311, new UIViewConfig(11311, typeof(DayAwardView), LayerTypeEnum.UISystem, true)},

            {11313, new UIViewConfig(11313, typeof(ArenaMainUIView),LayerTypeEnum.UISystem,true)},
            {11314, new UIViewConfig(11314, typeof(ArenaPromoteExplainUIView),LayerTypeEnum.Dialog,true,backgroundType: BackgroundTypeEnum.blackBlur)},
            {11315, new UIViewConfig(11315, typeof(ArenaPromoteChallengedUIView),LayerTypeEnum.Dialog,true,backgroundType: BackgroundTypeEnum.blackBlur)},
            {11316, new UIViewConfig(11316, typeof(ArenaPromoteAwardUIView),LayerTypeEnum.Dialog,true,backgroundType: BackgroundTypeEnum.blackBlur)},
            {11317, new UIViewConfig(11317, typeof(ArenaVsUIView),LayerTypeEnum.Dialog,true)},
            {11318, new UIViewConfig(11318, typeof(ArenaBattleInfoUIView),LayerTypeEnum.GameHUD,true)},
            {11319, new UIViewConfig(11319, typeof(ArenaBattleCountDownUIView),LayerTypeEnum.UISystemSub,true)},
            {11320, new UIViewConfig(11320, typeof(ArenaBattlefieldReportUIView),LayerTypeEnum.Dialog, true, backgroundType: BackgroundTypeEnum.blackBlur)},
            {11321, new UIViewConfig(11321, typeof(ArenaBattleResultSuccessfulUIView),LayerTypeEnum.Dialog, true, backgroundType: BackgroundTypeEnum.none)},
            { 14708, new UIViewConfig( 14708, typeof(ArenaLianSaiKaiUIView),LayerTypeEnum.UISystemSub,true)},

            { 2301, new UIViewConfig( 2301, typeof(FullScreenEffectView),LayerTypeEnum.TeamConfirmDialog, true)},

            { 11400, new UIViewConfig( 11400, typeof(TouXian_MainView),LayerTypeEnum.Dialog,true)},
            { 11401, new UIViewConfig( 11401, typeof(TouXian_TiShengView),LayerTypeEnum.Dialog,true)},

            { 11410, new UIViewConfig( 11410, typeof(XunMa_RightJoyView), LayerTypeEnum.GameHUD,true)},
            { 11411, new UIViewConfig( 11411, typeof(XunMa_MainView), LayerTypeEnum.GameHUD,true)},
            { 11412, new UIViewConfig( 11412, typeof(XunMa_ShuoMingView), LayerTypeEnum.GameHUD,true)},
            { 11413, new UIViewConfig( 11413, typeof(XunMa_GetView), LayerTypeEnum.GameHUD,true)},

            { 1001, new UIViewConfig( 1001, typeof(Task_YinDaoUIView),LayerTypeEnum.Dialog, true)},
            
            { 10750, new UIViewConfig( 10750, typeof(MoXiMainUIView),LayerTypeEnum.Dialog,true)},
            { 10751, new UIViewConfig( 10751, typeof(MoXiGuaUIView),LayerTypeEnum.Dialog,true)},

            //金丶城战场
            { 11501, new UIViewConfig( 11501, typeof(GoldCastleUIView), LayerTypeEnum.UISystem,true) }, 
            { 11502, new UIViewConfig( 11502, typeof(GoldCastleBattleInfoUIView),LayerTypeEnum.GameHUD,true) }, 
            { 11503, new UIViewConfig( 11503, typeof(GoldCastleSettleAccountSucceed),LayerTypeEnum.Dialog,true) }, //金丶城结算界面

            //交互按钮
            {11510, new UIViewConfig(11510,typeof(JiaoHuDongZuoView),LayerTypeEnum.GameHUD,true)},
            {11511, new UIViewConfig(11511, typeof(BianJiXianHuaView),LayerTypeEnum.Dialog, true)},

            //功能查看界面
            {11450, new UIViewConfig(11450,typeof(GongNengGetUIView), LayerTypeEnum.NoviceGuideDialog, true) },

            {11499, new UIViewConfig(11499, typeof(AIHintView),LayerTypeEnum.GameHUD, true)},

            { 11440, new UIViewConfig(11440, typeof(TaskAwardView), LayerTypeEnum.Dialog, true) },
            {11439, new UIViewConfig(11439, typeof(FirstDayGuideBubbleView), LayerTypeEnum.TopMessageTipOnFullGame, true)},
            { 11512, new UIViewConfig( 11512, typeof(NpcFirstShowUIView),LayerTypeEnum.FullGame,true)}, //NPC首次出现界面

            { 11504, new UIViewConfig( 11504, typeof(MessageBoxView),LayerTypeEnum.NetworkDialog, false, backgroundType:BackgroundTypeEnum.blur)},

            { 11600, new UIViewConfig(11600, typeof(ShiPeiViewInGame), LayerTypeEnum.ShiPeiTiao, true) },

            { 9103, new UIViewConfig( 9103, typeof(DaTiTiShiView),LayerTypeEnum.Dialog,true)}, //大逃杀难度提示

            {11650, new UIViewConfig(11650, typeof(BingGuGuideView), LayerTypeEnum.HintTip, true)}, //难度提示

            { 11909, new UIViewConfig( 11909, typeof(BussinessOpView), LayerTypeEnum.FullGameLoading ,true)}, //运营栏位UIView
            { 11910, new UIViewConfig( 11910, typeof(BussinessOpView), LayerTypeEnum.FullGameLoadingTest, true)}, //运营栏位UIView测试用

            { 9106, new UIViewConfig( 9106, typeof(DaTiPaiHangView),LayerTypeEnum.Dialog,true)}, //大逃杀排行


            { 11905, new UIViewConfig( 11905, typeof(SlateDebugView),LayerTypeEnum.Dialog,true)},
            { 2101, new UIViewConfig( 2101, typeof(AttributeIntroduceView),LayerTypeEnum.Dialog, true)},

            { 100001, new UIViewConfig( 100001, typeof(VIPPreserveView),LayerTypeEnum.Dialog,true)},

            {11513, new UIViewConfig(11513, typeof(SelectLanguageView), LayerTypeEnum.FullGame, true, LayerExclusiveEnum.hideDownLayer,
                hideLayerArray: new LayerTypeEnum[] { LayerTypeEnum.UISystem, LayerTypeEnum.UISystemSub, LayerTypeEnum.Dialog, LayerTypeEnum.Menu })},

            {6501, new UIViewConfig(6501, typeof(UnderCityInfoView), LayerTypeEnum.GameHUD, true)},
            {6502, new UIViewConfig(6502, typeof(UnderCityEnterInfoView), LayerTypeEnum.Dialog, true)},
            {6509, new UIViewConfig(6509, typeof(UnderCityBeforEnterView), LayerTypeEnum.Dialog, true)},
            {11907, new UIViewConfig(11907, typeof(MessageBoxNewView),LayerTypeEnum.Dialog, false, backgroundType:BackgroundTypeEnum.blur)},
            {11908, new UIViewConfig(11908, typeof(MessageBoxExtraCostView),LayerTypeEnum.Dialog, false, backgroundType:BackgroundTypeEnum.blur)},
            {6503, new UIViewConfig(6503, typeof(UnderCityRankView), LayerTypeEnum.Dialog, true)},
            {6504, new UIViewConfig(6504, typeof(UnderCityAwardView), LayerTypeEnum.Dialog, true)},
            {6505, new UIViewConfig(6505, typeof(UnderCityJieSuanView), LayerTypeEnum.Dialog, true)},
            {6510, new UIViewConfig(6510, typeof(UnderCityJieSuan4View), LayerTypeEnum.Dialog, true)},
            {6506, new UIViewConfig(6506, typeof(UnderCityLeaveAwardView), LayerTypeEnum.Dialog, true)},
            {6507, new UIViewConfig(6507, typeof(UnderCityJiJieView), LayerTypeEnum.Dialog, true)},
            { 6508, new UIViewConfig(6508, typeof(UnderCityPosionView), LayerTypeEnum.Dialog, true) },

            {15001, new UIViewConfig(15001, typeof(RealJoystickView),LayerTypeEnum.Photo, true)},

            {17003, new UIViewConfig(17003, typeof(EmptyBlockUIView), LayerTypeEnum.Dialog, true)},
            {14703, new UIViewConfig(14703, typeof(DTS_BagView), LayerTypeEnum.UISystemSub, true)},
            {14704, new UIViewConfig(14704, typeof(DTS_BagView2), LayerTypeEnum.UISystemSub, true)},
            {14706, new UIViewConfig(14706, typeof(NormalEquipRisingStarMaterialUIView), LayerTypeEnum.Dialog, true)},
            {11309, new UIViewConfig(11309, typeof(UIFlyEffectUIView), LayerTypeEnum.TopMessageTip, true)},
            {11323, new UIViewConfig(11323, typeof(UISelectWidgetEffectUIView), LayerTypeEnum.NoviceGuideDialog, true)},

            {14175, new UIViewConfig(14175, typeof(JewelHandbookUIView), LayerTypeEnum.Dialog, true)}, // 神器图鉴

            {14707, new UIViewConfig(14707, typeof(CostAndTipsMessageBox), LayerTypeEnum.Dialog,backgroundType: BackgroundTypeEnum.blur)},

            {14711, new UIViewConfig(14711, typeof(ArchangeRisingStarUIView), LayerTypeEnum.UISystem,true)}, // 大天使

            // 通用MessageBox
            {19000, new UIViewConfig(19000, typeof(MessageBoxView), LayerTypeEnum.Dialog, false, backgroundType:BackgroundTypeEnum.blur)},
            {19001, new UIViewConfig(19001, typeof(MessageBoxView), LayerTypeEnum.Dialog, false, backgroundType:BackgroundTypeEnum.blur)},
            {19002, new UIViewConfig(19002, typeof(MessageBoxView), LayerTypeEnum.Dialog, false, backgroundType:BackgroundTypeEnum.blur)},
            {19003, new UIViewConfig(19003, typeof(MessageBoxView), LayerTypeEnum.Dialog, false, backgroundType:BackgroundTypeEnum.blur)},
            {19004, new UIViewConfig(19004, typeof(MessageBoxView), LayerTypeEnum.Dialog, false, backgroundType:BackgroundTypeEnum.blur)},

            {19201, new UIViewConfig(19201, typeof(OneKeyCollectUIView), LayerTypeEnum.Dialog, true)},


        };

        // 存放ILru配置信息
        /// <summary>
        /// ILRuntime热更新配置
        /// </summary>
        public Dictionary<int, UIViewConfig> ILViewConfigs = new Dictionary<int, UIViewConfig>()
        {


        };

        /// <summary>
        /// 创建一个新的窗体
        /// </summary>
        /// <param name="viewID"></param>
        /// <returns></returns>
        public UIView CreateWindow(int viewID)
        {


            // TryGetValue fills this, and leaves it null when the ID is missing. When neither
            // dictionary has the ID, the method falls through to the error at the end.
            UIViewConfig config;

            // 直接通过class获取
            if (viewConfigs.TryGetValue(viewID, out config))
            {

                // GetExecutingAssembly is the assembly that contains this factory. Only view types
                // compiled into that same assembly can be found by name here; a type declared
                // elsewhere makes CreateInstance return null and ends in the error branch below.
                Assembly asm = Assembly.GetExecutingAssembly();
                // CreateInstance looks the type up by its full name and runs its public
                // parameterless constructor. The as-cast turns an instance that is not a UIView
                // into null rather than throwing, while a type without such a constructor makes
                // CreateInstance throw. Each call builds a fresh instance, so two calls for ID
                // 1100 give two separate NormalBagView objects that share one config object.
                UIView view = asm.CreateInstance(config.viewType.FullName) as UIView;

                //如果表格正确这里应该不会发生
                if (view == null)
                {
                    // The message carries both the ID and the type's full name, for example 1200
                    // together with EquipTipView's full name, so the bad dictionary entry can be
                    // found.
                    Debug.LogError(viewID + " Class Instance not a sub public class of UIViewBase " + config.viewType.FullName);
                    // Returning here ends the method, so ILViewConfigs is never tried for an ID
                    // that viewConfigs holds, even when the reflection step failed. Callers must
                    // handle a null result.
                    return null;
                }

                // The view keeps a reference to the stored config object itself, not a copy, so
                // later changes Init makes to that object are visible through the view. IDs that
                // share a type differ only by this assignment, for example 1500, 1501, 1510 and
                // 1600, which all use GoodTipView on different layers or backgrounds.
                view.ViewConfig = config;
                // Every inline entry passes its own key as the first constructor argument, so the
                // config handed to the view repeats the ID it was looked up by. Keep the key and
                // that argument equal when adding entries.
                return view;
            }

            // 通过ILRu配置获取界面
            if (ILViewConfigs.TryGetValue(viewID, out config))
            {
                // Views listed only in ILViewConfigs are created by HotfixManager from the type's
                // full name instead of by reflection over this assembly.
                UIView view = HotfixManager.Instance.Instantiate<UIView>(config.viewType.FullName);
                // Unlike the reflection branch, a null result here is not logged. The config is
                // attached only when an instance came back.
                if (view != null)
                    view.ViewConfig = config;
                // Null and a view are both passed straight back, so a failed hot-fix creation
                // reaches the caller with no log entry from this method.
                return view;
            }


            // Reached only when the ID is in neither dictionary. For example, 12345 appears in no
            // entry, so it logs this message and returns null.
            Debug.LogError(viewID + " Config not found! Add config in UIViewFactory");
            // Null is the only failure value this method returns, on all three failing paths. An
            // exception from CreateInstance is the one case that does not end in null.
            return null;
        }

        /// <summary>
        /// 获取对应窗体界面配置
        /// </summary>
        /// <param name="viewID"></param>
        /// <returns></returns>
        public UIViewConfig GetViewConfig(int viewID)
        {
            // TryGetValue leaves this null on a miss, and that null is what the else branch
            // returns.
            UIViewConfig config;

            // viewConfigs is searched first, in the same order as CreateWindow, so both methods
            // agree on which entry an ID resolves to.
            if (viewConfigs.TryGetValue(viewID, out config))
            {
                // The stored object is returned rather than a copy. Changing it, as Init does,
                // changes the config that CreateWindow later hands to new views for this ID.
                return config;
            }
            else
            {
                // The bool result is ignored because TryGetValue sets config to null on a miss. An
                // ID found in neither table therefore yields null rather than an exception, and
                // callers must check for it.
                ILViewConfigs.TryGetValue(viewID, out config);
                return config;
            }
        }


        /// <summary>
        /// 设置UI显示时背景类型，透到下一层动画
        /// </summary>
        public void Init()
        {
            // UIConfigVO rows are read through the ConfigVO singleton. Init applies them on top of
            // the values set in the constructors and object initializers above.
            var uiData = ConfigVO<UIConfigVO>.Instance.GetData();
            // If the data set is null, no override is applied and every config keeps its inline
            // values.
            if (uiData != null)
            {
                // Each element exposes a Value row. The key is not used; the row's UIViewID is
                // what links the row to a view config.
                var enumerator = uiData.GetEnumerator();

                // Rows are visited in the data set's own order, and each row only overwrites
                // fields. If two rows named the same UIViewID, the values of the one visited later
                // would remain.
                while (enumerator.MoveNext())
                {
                    var config = enumerator.Current.Value;
                    // Uses the same two-table lookup as CreateWindow, so a row for an ID defined
                    // in both tables changes only the viewConfigs entry.
                    var uiViewConfig = GetViewConfig(config.UIViewID);
                    // Rows whose UIViewID matches no config are skipped without any log.
                    if (uiViewConfig != null)
                    {
                        // Table values replace the inline arguments outright. Entry 51 is declared
                        // with a black background, but a row for 51 leaves it with whatever
                        // BackgroundTypeEnum member the row's BgType number casts to, even one the
                        // enum does not name.
                        uiViewConfig.backgroundType = (BackgroundTypeEnum)config.BgType;
                        // This also overrides ShowBackLine values set by object initializers, such
                        // as the false given to 10531, 10532, 10533 and 10537, whenever the table
                        // has a row for those IDs.
                        uiViewConfig.ShowBackLine = config.ShowBackLine;
                        // The animation name is copied for configs on every layer. Only Dialog and
                        // UISystem configs below also derive a flag from it.
                        uiViewConfig.openUIAnName = config.openUIAnName;
                        // The layer decides the extra work. Dialog configs get an animation flag
                        // and a rebuilt hide list, UISystem configs get only a full-screen
                        // animation flag, and configs on every other layer stop after the three
                        // copies above.
                        if (uiViewConfig.layerType == LayerTypeEnum.Dialog)
                        {
                            // True only for a non-null, non-empty name. A row with no animation
                            // name turns the flag off even if it was on before.
                            uiViewConfig.openDialogUIIsUseAn = !string.IsNullOrEmpty(config.openUIAnName);

                            // The list is edited in place, so the change lands on the object that
                            // GetViewConfig returns and that created views hold.
                            var hideList = uiViewConfig.hideLayerList;
                            // Clearing first means the row alone decides a Dialog config's hide
                            // list. Entry 8001 is declared to hide the Dialog layer, but with a
                            // row whose IsHideDownLayer is false it ends with an empty list; with
                            // true it ends with exactly the five layers added below.
                            hideList.Clear();
                            if (config.IsHideDownLayer)
                            {

                                // The five layers are always added in the same order: GameHUD,
                                // GameHUDMenu, UISystem, Menu, NoviceGuide. Because the list was
                                // just cleared, calling Init again does not add duplicates.
                                hideList.Add(LayerTypeEnum.GameHUD);
                                hideList.Add(LayerTypeEnum.GameHUDMenu);
                                hideList.Add(LayerTypeEnum.UISystem);
                                hideList.Add(LayerTypeEnum.Menu);
                                hideList.Add(LayerTypeEnum.NoviceGuide);
                            }
                        }
                        else if (uiViewConfig.layerType == LayerTypeEnum.UISystem)
                        {
                            // UISystem configs keep their hide settings untouched. Only the
                            // full-screen animation flag is set, true when the row gives a
                            // non-empty animation name.
                            uiViewConfig.fullScreenUIIsUseAn = !string.IsNullOrEmpty(config.openUIAnName);
                        }

                    }
                }
            }

        }
    }
}
