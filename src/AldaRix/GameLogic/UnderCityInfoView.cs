/*
 * Runs the UnderCity interface for the entrance scene and for each floor. OnOpen binds widgets and
 * buttons, registers server event handlers and then calls Init, which resets state and replays
 * data cached on UnderCityModule. Server packets feed several kinds of state into fields: score
 * and boss state (ServerUpdateInfo and UpdateInfo), countdowns (InitDaoJiShi), damage rankings,
 * the shrinking poison ring, the safe-area end, JiJie timing and floor-four kill counts. OnUpdate
 * polls those fields every frame and refreshes most text about once a second. The MapGameMode read
 * at open decides which panels, timers and scene effects are active. OnClose destroys the poison
 * ring, safe-area markers and display monster created here, and clears the module caches this view
 * consumed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.Grid;
using AldaRix.SDKManagement;
using Server.Data;
using PELLAREX;
using RoleSaveData = ZalbeRia.RoleSaveData;
using ZalbeRia;
using Time = ZalbeRia.Time;
using GameObject = ZalbeRia.GameObject;
using Vector2 = ZalbeRia.Vector2;
using Vector3 = ZalbeRia.Vector3;
using Quaternion = ZalbeRia.Quaternion;
using Animation = ZalbeRia.Animation;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 地下城界面
    /// </summary>
    public class UnderCityInfoView : UIView
    {
        #region 控件定义
        //规则
        private TMButton TMButton_Help;
        //排行
        private TMButton TMButton_PaiHang;
        //奖励
        private TMButton TMButton_Award;
        //BOSS
        private TMButton TMButton_Boss;
        //返回选择入口
        private TMButton TMButton_Entrance;

        //地图展示
        private Widget Common_DiTu;
        /// <summary>
        /// Indexed like the first four doors. Init shows image i when the mode value exceeds 49 +
        /// i, and InitDisplay shows it when i is below data.maxLev. Without a fourth floor, index 3
        /// is forced hidden.
        /// </summary>
        private TMImage[] TMImage_ProgressBar = new TMImage[4];
        /// <summary>
        /// Five door widgets, indexed 0 to 4. InitDisplay hides index 4 when the server reports no
        /// fourth floor. The lock, CengShu and TMImage_Hui markers inside each door are toggled by
        /// Init and InitDisplay.
        /// </summary>
        private PrefabWidget[] Prefab_Door = new PrefabWidget[5];

        //跨服
        private CanvasPanel Canvas_KuaFu;
        private TMImage TMImage_KuaFuBg;
        private TMTextBlock TMText_BtnPaiHang;
        private TMTextBlock TMText_SelectEntrance;

        //BOSS
        private CanvasPanel Canvas_BossInfo;
        private TMTextBlock TMText_BossHint;
        private TMImage TMImage_BossHintBg;
        private TMTextBlock TMText_JiFen;
        private TMTextBlock TMText_PaiHang;
        private TMTextBlock TMText_Award;
        private TMImage TMImage_Boss;
        private TMImage TMImage_JiSha;
        private Widget R_TeXiao;
        private Widget YinDaoTeXiao;
        private Widget BossChuXian;

        //后厂 boss 倒计时
        private CanvasPanel Canvas_JiFen;
        private Widget TMButton_HouChang;
        private TMRichTextBlock TMRichTex_HouChangDaoJiShi;

        //中间提示
        private PrefabWidget Prefab_Hint;
        private CanvasPanel Canvas_CenterHint;
        private TMTextBlock TMText_CenterHint;
        private CanvasPanel Canvas_TimeOut;
        private TMTextBlock TMText_TimeOut;

        //伤害面板
        private PrefabWidget Prefab_Damage;
        private TMButton TMButton_Switch;
        private TMButton TMButton_DamagePersonl;
        private TMButton TMButton_DamageZM;
        private CanvasPanel Canvas_Damage_SelPS;
        private CanvasPanel Canvas_Damage_UnSelPS;
        private CanvasPanel Canvas_Damage_SelZM;
        private CanvasPanel Canvas_Damage_UnSelZM;
        private TextBlock Text_DamageTitle;
        /// <summary>
        /// Indexes 0 to 3 are the top-four ranking rows filled by ServerUpdateDamageInfo. Index 4
        /// is the player's own row (personal or ZhanMeng), which ShowDamgePanel resets to "0".
        /// </summary>
        private UnderCityDamageItem[] DamageItems = new UnderCityDamageItem[5];

        //四层
        private VerticalBox Canvas_FourMiniBoss;
        private CanvasPanel Canvas_FourBossInfo;
        private TMTextBlock TMText_LeftMiniBoss;
        private TMTextBlock TMText_MiniBossHint;
        private TMTextBlock TMText_JiaCheng;
        private TMTextBlock TMText_BaoLiZhi;
        private TMButton TMButton_BaoLiZhiBangZhu;

        public TMButton TMButton_JiJie;
        public TMTextBlock TMText_JiJie;

        public TMTextBlock mTMTextBlock_ZhaoJiCD;
        public CanvasPanel mCanvasPanel_ZhaoJi;
        public CanvasPanel mCanvasPanel_ZhaoJiCDTime;
        public TMButton mTMButton_ZhaoJi;

        #endregion

        //离开倒计时面板
        private FuBenLeaveMenu mFuBenLeaveMenu;
        //副本数据
        private UnderCityModule mModule;
        #region 变量定义
        /// <summary>
        /// Read once in OnOpen. Together with the platform switch it decides whether the ZhaoJi
        /// panel is visible. OnUpdate refreshes the ZhaoJi cooldown text only while this is true.
        /// </summary>
        public bool mIsHaveZhaoJiQuanXian = false;

        //当前场景UI类型
        private MapGameMode mSceneUIClass = MapGameMode.UnderCityEntrance;

        //第一次刷新
        private bool mIsFirst = true;
        //是否BOSS已死
        private bool mBossIsDie = false;
        //BOSS出现时间
        private long mBossAppearTime = 0;
        /// <summary>
        /// Set when the start countdown reads 5 seconds, so the TeamFightCountDown window opens
        /// only once per Init.
        /// </summary>
        private bool isShowBegin = false;
        //下一次刷新BOSS出现时间
        private int nextBossApperTimeOut = 0;
        /// <summary>
        /// Time.milliseconds deadline after which OnUpdate starts auto fight once. 0 means nothing
        /// is pending.
        /// </summary>
        private int AutoFightTime = 0;

        //比赛开始倒计时
        private long mActivityBeginTime = 0;
        //下一次比赛开始倒计时刷新
        private int nextActivityBeginTimeOut = 0;
        //毒圈倒计时
        private long mDuQuanBeginTime = 0;
        //下一次毒圈倒计时刷新
        private int nextDuQuanBeginTimeOut = 0;

        //中心提示
        private int mEndCenterHint = 0;

        /// <summary>
        /// Leave deadline on the Time.milliseconds clock, set by InitActivityTime. 0 stops the
        /// per-frame leave-time refresh.
        /// </summary>
        private int ActivityEndTime = 0;

        /// <summary>
        /// Recomputed from HasFourFloor on every InitDisplay, but only the first call after Init
        /// uses it to show the fifth door and the KuaFu widgets.
        /// </summary>
        private bool HasFourthMap = false;
        /// <summary>
        /// True only when Init found the UCGuide flag unset on the entrance. It stops InitDisplay
        /// from auto-opening UnderCityEnter, and Init opens the guide window instead at its end.
        /// </summary>
        private bool HasGuide = false;

        /// <summary>
        /// Per-frame snapshot taken at the top of OnUpdate, so every countdown in one frame
        /// compares against the same server-corrected time and local milliseconds.
        /// </summary>
        private long correctLocalTime = 0;
        private int milliseconds = 0;
        /// <summary>
        /// Also captured per frame. isActivityTimeOut keeps the safe-area text from overwriting
        /// TMText_TimeOut while the start countdown runs. isSafeAreaTimeOut likewise keeps the
        /// poison text from overwriting it.
        /// </summary>
        private bool isActivityTimeOut = false;
        private bool isSafeAreaTimeOut = false;
        #endregion

        #region 伤害定义
        /// <summary>
        /// 角色精灵
        /// </summary>
        public LeaderSprite mLeader = null; //特别注意：不能直接引用GameInstance.Game.GameScene.Leader.因为这个属性可能返回null，我们这里需要考虑重新登入场景的情况

        /// <summary>
        /// BOSS位置
        /// </summary>
        private Point mBossPositon = new Point(-1, -1);
        /// <summary>
        /// Backing field for IsNearBoss. Write through the property so the switch button and the
        /// floor-four panels follow the change.
        /// </summary>
        public bool mIsNearBoss = false;
        /// <summary>
        /// Next Time.milliseconds at which OnUpdate checks the leader position. 0 disables the
        /// check; Init zeroes it and only DealPoison starts it.
        /// </summary>
        public int NextCheckLeaderPosTime = 0;
        public bool BossAppear = false;
        /// <summary>
        /// Leader coordinates divided by 100: the last cell at which the near-boss state was
        /// evaluated. OnUpdate recomputes only when the leader enters a different cell.
        /// </summary>
        public Point CurrentLeaderPoint = Point.zero;
        /// <summary>
        /// Selected damage tab. ServerUpdateDamageInfo drops packets whose type does not match: 1
        /// goes with the personal tab, 2 with the ZhanMeng tab.
        /// </summary>
        public bool mCurrentIsPersonlDamage = false;
        /// <summary>
        /// Replaced in Init by the DXC_BossRadius config array. OnUpdate indexes it by the mode
        /// value minus 50 and multiplies the entry by 100 to get the near-boss distance.
        /// </summary>
        public int[] mBossDistance = new int[2];

        /// <summary>
        /// Localized labels cached by Init for the own-damage row. The selected tab or the packet
        /// type chooses between them.
        /// </summary>
        public string UnderCity_DamageMyDamage = "";
        public string UnderCity_DamageMyZMDamage = "";

        /// <summary>
        /// 毒特效
        /// </summary>
        public GameObject ObjPoison;
        /// <summary>
        /// 高度
        /// </summary>
        public float PoisonHeight = 50;
        /// <summary>
        /// 开始时间
        /// </summary>
        public int StartTime = 0;
        /// <summary>
        /// 结束时间
        /// </summary>
        public int EndTime = 0;
        /// <summary>
        /// 开始半径
        /// </summary>
        public float FromRadius = 0;
        /// <summary>
        /// 结束半径
        /// </summary>
        public float ToRadius = 0;
        /// <summary>
        /// 当前半径
        /// </summary>
        public float CurrentRadius = 0;
        /// <summary>
        /// Backing field for IsPoisoning. The setter opens or closes the poison window only when
        /// the value actually changes.
        /// </summary>
        public bool mIsPoisoning = false;

        /// <summary>
        /// Three slots for floating score text. CurrentHintPos is the slot last used (-1 before the
        /// first). DelayEndTime is when that slot's animation starts. ScoreHintList queues texts
        /// not yet shown.
        /// </summary>
        private TMTextBlock[] TMText_ScoreHint = new TMTextBlock[3];
        private int CurrentHintPos = -1;
        private List<string> ScoreHintList = new List<string>();
        private int DelayEndTime = 0;
        /// <summary>
        /// Last score seen. ServerUpdateInfo floats the difference as "+n" whenever the server
        /// value grows past it.
        /// </summary>
        private int CurrentScore = 0;

        /// <summary>
        /// Safe-area end and warning times on the server-corrected clock, set by
        /// ServerSafeAreaOver; the warning sits 5000 ms before the end. nextSafeAreaTimeOut
        /// throttles the countdown text on the local clock.
        /// </summary>
        public long SafeAreaEndTime = 0;
        public long SafeAreaHintTime = 0;
        public int nextSafeAreaTimeOut = 0;

        /// <summary>
        /// Two marker effects placed by InitSafeArea at the configured A and B points. They are
        /// destroyed when the safe period ends or when the view closes.
        /// </summary>
        public GameObject SafeAreaObject_A;
        public GameObject SafeAreaObject_B;
        #endregion

        /// <summary>
        /// 是否战盟首领
        /// </summary>
        public bool IsZhanMengLeader = false;

        /// <summary>
        /// End of the current JiJie on the server-corrected clock, taken from the JiJie response.
        /// The JiJie button sends a new request only after this time passes, and JiJieUpdate shows
        /// the seconds left.
        /// </summary>
        public long EndJiJieTime = 0;
        public int NextJiJieTime = 0;

        /// <summary>
        /// Order matters here. Widgets are bound before any handler or Init uses them. Handlers are
        /// registered before Init, so events Init raises itself (the cached poison data) reach
        /// them. The scene mode is read before Init and LoadMonster, which both branch on it.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            // The module keeps server data between scene loads. Init applies that data and clears
            // the parts it consumes so they are not applied twice.
            mModule = ModuleManager.Instance.GetUILogic<UnderCityModule>();
            mMainWindow = LoadUI("/Game/UI/DiXiaCheng/DXZhuJieMian", true);
            AddToViewport();

            #region 获取控件
            TMButton_Help = mMainWindow.GetWidgetByName("TMButton_BangZhu") as TMButton;
            TMButton_PaiHang = mMainWindow.GetWidgetByName("_TMButton_Rank") as TMButton;
            Common_DiTu = mMainWindow.GetWidgetByName("Effect_BuNengGaiMingZi");
            TMButton_Award = mMainWindow.GetWidgetByName("TMButton_Award") as TMButton;
            TMButton_Boss = mMainWindow.GetWidgetByName("TMButton_Boss") as TMButton;
            TMButton_Entrance = mMainWindow.GetWidgetByName("TMButton_XuanzeRuKou") as TMButton;

            TMImage_ProgressBar[0] = mMainWindow.GetWidgetByName("TMImage_ProgressBar_0") as TMImage;
            TMImage_ProgressBar[1] = mMainWindow.GetWidgetByName("TMImage_ProgressBar_1") as TMImage;
            TMImage_ProgressBar[2] = mMainWindow.GetWidgetByName("TMImage_ProgressBar_2") as TMImage;
            TMImage_ProgressBar[3] = mMainWindow.GetWidgetByName("TMImage_ProgressBar_3") as TMImage;
            Prefab_Door[0] = mMainWindow.GetWidgetByName("ChengJiXiaoTip_0") as PrefabWidget;
            Prefab_Door[1] = mMainWindow.GetWidgetByName("ChengJiXiaoTip_1") as PrefabWidget;
            Prefab_Door[2] = mMainWindow.GetWidgetByName("ChengJiXiaoTip_2") as PrefabWidget;
            Prefab_Door[3] = mMainWindow.GetWidgetByName("ChengJiXiaoTip_3") as PrefabWidget;
            Prefab_Door[4] = mMainWindow.GetWidgetByName("ChengJiXiaoTip_4") as PrefabWidget;

            Canvas_KuaFu = mMainWindow.GetWidgetByName("CanvasKuaFu") as CanvasPanel;
            TMImage_KuaFuBg = mMainWindow.GetWidgetByName("TMImage_KuaFu") as TMImage;
            TMText_BtnPaiHang = mMainWindow.GetWidgetByName("TMText_BtnPaiHang") as TMTextBlock;
            TMText_SelectEntrance = mMainWindow.GetWidgetByName("TMText_SelectEntrance") as TMTextBlock;

            Canvas_BossInfo = mMainWindow.GetWidgetByName("CanvasPanel_Boss") as CanvasPanel;
            TMText_BossHint = mMainWindow.GetWidgetByName("TMTextBlock_ZhuangTai") as TMTextBlock;
            TMImage_BossHintBg = mMainWindow.GetWidgetByName("TMImage_BossHintBg") as TMImage;
            TMText_JiFen = mMainWindow.GetWidgetByName("TMTextBlock_JiFen") as TMTextBlock;
            TMText_PaiHang = mMainWindow.GetWidgetByName("TMTextBlock_PaiMing") as TMTextBlock;
            TMText_Award = mMainWindow.GetWidgetByName("TMText_Award") as TMTextBlock;
            TMImage_Boss = mMainWindow.GetWidgetByName("TMImage_Boss") as TMImage;
            TMButton_Switch = mMainWindow.GetWidgetByName("_TMButton_Switch") as TMButton;
            TMImage_JiSha = mMainWindow.GetWidgetByName("TMImage_JiSha") as TMImage;
            R_TeXiao = mMainWindow.GetWidgetByName("R_TeXiao");
            YinDaoTeXiao = mMainWindow.GetWidgetByName("YinDaoTeXiao");
            BossChuXian = mMainWindow.GetWidgetByName("BossChuXian");

            Canvas_JiFen = mMainWindow.GetWidgetByName("CanvasPanel_XinXi") as CanvasPanel;
            TMButton_HouChang = mMainWindow.GetWidgetByName("TMButton_HouChang");
            TMRichTex_HouChangDaoJiShi = mMainWindow.GetWidgetByName("TMRichTex_HouChangDaoJiShi") as TMRichTextBlock;

            Prefab_Hint = mMainWindow.GetWidgetByName("DXShiJianTiShi") as PrefabWidget;
            // The center hint and countdown widgets live inside the DXShiJianTiShi prefab, so they
            // are looked up through Prefab_Hint rather than the main window.
            Canvas_CenterHint = Prefab_Hint.GetWidgetByName("CanvasPanel_Tishi") as CanvasPanel;
            TMText_CenterHint = Prefab_Hint.GetWidgetByName("TMTextBlock_TiShiWenZi") as TMTextBlock;
            Canvas_TimeOut = Prefab_Hint.GetWidgetByName("CanvasPanel_DaoJiShi") as CanvasPanel;
            TMText_TimeOut = Prefab_Hint.GetWidgetByName("TMText_TimeOut") as TMTextBlock;

            TMButton_BaoLiZhiBangZhu = mMainWindow.GetWidgetByName("TMButton_BaoLiZhiBangZhu") as TMButton;

            Prefab_Damage = mMainWindow.GetWidgetByName("DiXiaCheng_Damage") as PrefabWidget;
            // The two tab buttons and the four selected/unselected canvases belong to the
            // DiXiaCheng_Damage prefab. SetDamageButtonSelect keeps exactly one pair showing as
            // selected.
            TMButton_DamagePersonl = Prefab_Damage.GetWidgetByName("_TMButton_1") as TMButton;
            TMButton_DamageZM = Prefab_Damage.GetWidgetByName("_TMButton_2") as TMButton;

            Canvas_Damage_SelPS = Prefab_Damage.GetWidgetByName("CanvasPanel_xuanzhong1") as CanvasPanel;
            Canvas_Damage_UnSelPS = Prefab_Damage.GetWidgetByName("CanvasPanel_weixuan1") as CanvasPanel;
            Canvas_Damage_SelZM = Prefab_Damage.GetWidgetByName("CanvasPanel_xuanzhong2") as CanvasPanel;
            Canvas_Damage_UnSelZM = Prefab_Damage.GetWidgetByName("CanvasPanel_weixuan2") as CanvasPanel;
            Text_DamageTitle = Prefab_Damage.GetWidgetByName("_Text_Name") as TextBlock;

            // Builds the five damage rows from CopyRankItem_C_0 to CopyRankItem_C_4. Both progress
            // bars start hidden until ServerUpdateDamageInfo decides which colour marks the
            // player.
            for (int i = 0; i < 5; ++i )
            {
                DamageItems[i] = new UnderCityDamageItem();
                DamageItems[i].MainPrefab = Prefab_Damage.GetWidgetByName("CopyRankItem_C_"+i) as PrefabWidget;
                DamageItems[i].TMText_Name = DamageItems[i].MainPrefab.GetWidgetByName("TMText_Name") as TMTextBlock;
                DamageItems[i].TMText_Damage = DamageItems[i].MainPrefab.GetWidgetByName("TMText_Damage") as TMTextBlock;
                DamageItems[i].ProgressBar_Green = DamageItems[i].MainPrefab.GetWidgetByName("_TMProgressBar_P") as ProgressBar;
                DamageItems[i].ProgressBar_Blue = DamageItems[i].MainPrefab.GetWidgetByName("_TMProgressBar_P_1") as ProgressBar;

                DamageItems[i].ProgressBar_Green.SetVisibility(false, false);
                DamageItems[i].ProgressBar_Blue.SetVisibility(false, false);
            }

            //战盟决战技能
            TMButton_JiJie = mMainWindow.GetWidgetByName("JiJieBtn") as TMButton;
            TMText_JiJie = mMainWindow.GetWidgetByName("TMText_JiJie") as TMTextBlock;
            // Hidden by default. InitDisplay shows it only on the entrance, for a ZhanMeng leader
            // whose maxLev is 0 or less, and requests the JiJie info at the same time.
            TMButton_JiJie.SetVisibility(false, false);

            //召集
            mCanvasPanel_ZhaoJi = mMainWindow.GetWidgetByName("CanvasPanel_160") as CanvasPanel;
            mIsHaveZhaoJiQuanXian = ZhanMengHotfixGameInterface.IsLeaderHaveQuanXian(ZMQuanXian.ZhaoJi);
            // Visible only when the leader holds the ZhaoJi permission and the platform switch is
            // open.
            mCanvasPanel_ZhaoJi.SetVisibility(mIsHaveZhaoJiQuanXian && MSDKHub.Instance.PlatformSwitchIsOpen, false);
            mTMTextBlock_ZhaoJiCD = mMainWindow.GetWidgetByName("DaoJiShi") as TMTextBlock;
            mCanvasPanel_ZhaoJiCDTime = mMainWindow.GetWidgetByName("CanvasPanel_Time") as CanvasPanel;
            mTMButton_ZhaoJi = mMainWindow.GetWidgetByName("_TMButton_zhaoji") as TMButton;
            mTMButton_ZhaoJi.OnClick = () =>
            {
                // Passes 19, the same activity id that InitActivityTime looks up.
                ZhanMengHotfixGameInterface.ClickZhaoJi(19);
            };

            //四层小怪进度
            Canvas_FourMiniBoss = mMainWindow.GetWidgetByName("CanvasPanel_ShuLiang") as VerticalBox;
            Canvas_FourBossInfo = mMainWindow.GetWidgetByName("CanvasPanel_BaoLiZhi") as CanvasPanel;
            TMText_LeftMiniBoss = mMainWindow.GetWidgetByName("TMText_LeftMiniBoss") as TMTextBlock;
            TMText_MiniBossHint = mMainWindow.GetWidgetByName("TMText_MiniBossHint") as TMTextBlock;
            TMText_JiaCheng = mMainWindow.GetWidgetByName("TMTextBlock_JiaCheng") as TMTextBlock;
            TMText_BaoLiZhi = mMainWindow.GetWidgetByName("TMTextBlock_BaoLiZhi") as TMTextBlock;

            // The shared leave panel starts with its timer hidden. OnUpdate writes the leave time
            // into it once ActivityEndTime is set.
            mFuBenLeaveMenu = new FuBenLeaveMenu(mMainWindow.GetWidgetByName("TongYongLiKai") as PrefabWidget);
            mFuBenLeaveMenu.HideTimePanel();

            #endregion




            #region 事件监听
            mFuBenLeaveMenu.TMButton_Leave.OnClick = OnClickLeave;
            TMButton_PaiHang.OnClick = delegate(){ UnderCityModule.Request_RankList(); };
            TMButton_Help.OnClick = delegate { CommonInstructionView.Open(TMButton_Help, 25); };
            TMButton_Award.OnClick = delegate { UIViewManager.Instance.OpenWindow(UIViewID.UnderCityAward, true); };
            TMButton_Entrance.OnClick = delegate { UIViewManager.Instance.OpenWindow(UIViewID.UnderCityEnter, true); };
            // Acts as a toggle: a visible damage panel is hidden (small map), and a hidden one is
            // shown again.
            TMButton_Switch.OnClick = delegate { SwitchToSmallMap(Prefab_Damage.isVisibility); };
            TMButton_DamagePersonl.OnClick = delegate { SetDamageButtonSelect(true); };
            TMButton_DamageZM.OnClick = delegate { SetDamageButtonSelect(false); };
            TMButton_JiJie.OnClick = delegate
            {
                // While ActivityVO reports a ZhanMeng cooldown for UnderCity, the click does
                // nothing. Otherwise a request is sent only once the last JiJie end time has
                // passed, so clicks during a running JiJie send nothing.
                if (ActivityVO.CheckInZMCD(ActivityId.UnderCity))
                {
                    
                }
                else if (Global.GetCorrectLocalTime() > EndJiJieTime)
                {
                    UnderCityModule.Request_JiJie(0);
                }
            };

            TMButton_BaoLiZhiBangZhu.OnClick = delegate { CommonInstructionView.Open(TMButton_BaoLiZhiBangZhu, 58); };
            TMButton_Boss.OnClick = OnClickBoss;
            #endregion

            // A ZhanMeng leader here means BHZhiWu 1 or 2. The flag gates the JiJie button and the
            // info request in InitDisplay.
            IsZhanMengLeader = Global.Data.roleData.ZMData.BHZhiWu == 1 || Global.Data.roleData.ZMData.BHZhiWu == 2 ;
            
            //获取场景类型
            mSceneUIClass = MapGameModeUtil.GetMapSceneUIClass(-1);

            //注册监听
            RegisterUIEvent(EventType.UnderCityInfo, ServerUpdateInfo);
            // ServerUpdateInfo, ServerCutDownInfo, ServerUpdateDamageInfo and JiJieInfo unpack
            // Param[0] of a DefaultEventObject and return quietly on a null or empty payload.
            // ServerSafeAreaOver and UnderCityFourFloorBossInfo ignore the payload and read module
            // fields instead.
            RegisterUIEvent(EventType.UnderCityCutDownData, ServerCutDownInfo);
            RegisterUIEvent(EventType.UnderCityDamageData, ServerUpdateDamageInfo);
            RegisterUIEvent(EventType.UnderCityPoisonData, ServerPoisonInfo);
            RegisterUIEvent(EventType.UnderCitySafeAreaOver, ServerSafeAreaOver);
            RegisterUIEvent(EventType.UnderCityJiJieRespond, JiJieInfo);
            RegisterUIEvent(EventType.UnderCityFourFloorBossInfo, UnderCityFourFloorBossInfo);

            //积分飘字
            InitScoreHint();

            //初始化面板
            Init();

            // Spawns the display monster on UnderCity1 and UnderCity2 only. BossDie, the die and
            // destroy timers in OnUpdate, and OnClose remove it.
            LoadMonster();
        }

        /// <summary>
        /// 初始化函数
        /// </summary>
        public void Init()
        {
            //奖励
            TMText_Award.text = Global.GetLang("UnderCity_AwardIcon");

            //积分 无法转换为XXX XX代表层数
            TMText_JiFen.text = Global.GetLang("UnderCity_JiFen");
            
            //排名
            TMText_PaiHang.text = Global.GetLang("UnderCity_PaiMing");

            // Cached once per Init so ShowDamgePanel and ServerUpdateDamageInfo do not look up the
            // language strings on every packet.
            UnderCity_DamageMyDamage = Global.GetLang("UnderCity_DamageMyDamage");
            UnderCity_DamageMyZMDamage = Global.GetLang("UnderCity_DamageMyZhanMengDamage");

            //比赛开始
            TMText_JiJie.text = Global.GetLang("UnderCity_BeforBtnJiJie"); ;

            //设置各个面板的显示
            bool isEntrance = (mSceneUIClass == MapGameMode.UnderCityEntrance);

            // The ranking button and the map are hidden on the entrance and on UnderCity4.
            TMButton_PaiHang.SetVisibility(!isEntrance && !(mSceneUIClass == MapGameMode.UnderCity4), false);
            Common_DiTu.SetVisibility(!isEntrance && !(mSceneUIClass == MapGameMode.UnderCity4), false);
            TMButton_Entrance.SetVisibility(isEntrance, false);

            Canvas_BossInfo.SetVisibility(false, false);

            TMButton_HouChang.SetVisibility(false, false);
            Canvas_CenterHint.SetVisibility(false, false);
            Canvas_TimeOut.SetVisibility(false, false);

            Prefab_Damage.SetVisibility(false, false);

            TMImage_JiSha.SetVisibility(false, false);

            // On UnderCity4 the score panel and the boss hint background stay hidden; the
            // floor-four panels replace them.
            Canvas_JiFen.SetVisibility(!(mSceneUIClass == MapGameMode.UnderCity4), false);

            TMImage_BossHintBg.SetVisibility(!(mSceneUIClass == MapGameMode.UnderCity4), false);

            //变量初始化
            mIsFirst = true;
            // Resets boss tracking. mBossIsDie makes the death reaction in UpdateInfo fire only
            // once per Init.
            mModule.UnderCityBossID = 0;
            mModule.UnderCityBossState = 0;
            mBossIsDie = false;

            isShowBegin = false;
            mBossAppearTime = 0;
            nextBossApperTimeOut = 0;

            mActivityBeginTime = 0;
            nextActivityBeginTimeOut = 0;
            mDuQuanBeginTime = 0;
            nextDuQuanBeginTimeOut = 0;

            mEndCenterHint = 0;

            // Stops the leader position check until DealPoison restarts it. Setting IsNearBoss
            // through the property also hides the switch button.
            NextCheckLeaderPosTime = 0;
            BossAppear = false;
            CurrentLeaderPoint = Point.zero;
            IsNearBoss = false;

            // StartTime 0 keeps UpdatePoison idle until poison data arrives.
            StartTime = 0;

            // && binds tighter than ||. UnderCity1 always schedules auto fight one second later; a
            // higher mode schedules it only when OnClose saved AutoFight as true.
            if (mSceneUIClass == MapGameMode.UnderCity1 || (int)mSceneUIClass > (int)MapGameMode.UnderCity1 && mModule.AutoFight)
            {
                AutoFightTime = Time.milliseconds + 1000;
            }
            else if(mSceneUIClass == MapGameMode.UnderCity1)
            {
                mModule.AutoFight = false;
            }

            mBossDistance = UnifiedConfig.SpecialPara.GetIntArrData("DXC_BossRadius");

            // Comma-separated icon list. Doors beyond its length keep their default sprite.
            string[] DoorTextures = UnifiedConfig.SpecialPara.GetStringData("UnderCity_IconPath").Split(',');

            //设置层面初始显示
            for (int i = 0; i < 5; ++i)
            {
                // Mode-based first pass. Door i is locked while the mode value is below 49 + i,
                // marked with CengShu when equal, and its progress image shows when the value is
                // above. Example: mode value 51 locks doors 3 and 4, marks door 2, and shows
                // images 0 and 1.
                TMTextBlock doorText = Prefab_Door[i].GetWidgetByName("TMText_Name") as TMTextBlock;
                TMImage tmImage = Prefab_Door[i].GetWidgetByName("TMImage_Icon") as TMImage;
                TMImage image = Prefab_Door[i].GetWidgetByName("TMImage_Lock") as TMImage;
                Widget hui = Prefab_Door[i].GetWidgetByName("TMImage_Hui");
                Widget ceSHu = Prefab_Door[i].GetWidgetByName("CengShu");

                //设置第几层名称
                doorText.text = Global.GetLang("UnderCity_DoorName_" + Global.ToString_Region(i+1));
                //设置是否锁住
                image.SetVisibility((int)mSceneUIClass < 49 + i, false);

                ceSHu.SetVisibility((int)mSceneUIClass == 49 + i, false);

                //设置是否当前层显示状态
                hui.SetVisibility(false, false);

                //设置奖杯位置的显示
                if (i < 4)
                {
                    TMImage_ProgressBar[i].SetVisibility((int)mSceneUIClass > 49 + i, false);
                }

                //设置ICON
                if(DoorTextures.Length > i)
                    tmImage.SetSprite(DoorTextures[i]);
            }

            #region 设置当前层面显示
            //如果是当前副本下
            if (mSceneUIClass != MapGameMode.UnderCityEntrance)
            {
                // The boss portrait is chosen per floor from config. On the entrance the prefab's
                // sprite is left as it is.
                string icon = "";
                //设置激战所在层显示
                if (mSceneUIClass == MapGameMode.UnderCity1)
                    icon = UnifiedConfig.SpecialPara.GetStringData("DXC_FirstIcon");
                else if (mSceneUIClass == MapGameMode.UnderCity2)
                    icon = UnifiedConfig.SpecialPara.GetStringData("DXC_SecondIcon");
                else if (mSceneUIClass == MapGameMode.UnderCity3)
                    icon = UnifiedConfig.SpecialPara.GetStringData("DXC_ThirdIcon");
                else if (mSceneUIClass == MapGameMode.UnderCity4)
                    icon = UnifiedConfig.SpecialPara.GetStringData("DXC_FourthIcon");

                TMImage_Boss.SetSprite(icon, false, true);
            } 
            #endregion

            #region 处理玩家离开界面
            //如果 是 入口场景 并且不是第一次进入 但是有离开界面的数据
            if (mSceneUIClass == MapGameMode.UnderCityEntrance && mModule.UnderCityInfoData != null
                && mModule.UnderCityInfoData.maxLev > 0 && mModule.UnderCityLeaveData != null)
            {
                // Same leave hint that InitDisplay can open. Here it fires only when cached info
                // already shows a maxLev above 0.
                UIViewManager.Instance.OpenWindow(UIViewID.UnderCityLeaveHint, true, mModule.UnderCityLeaveData);
            } 
            #endregion

            #region 玩家初始进入解说
            // UCGuide is a per-role saved flag. The first entrance visit sets it to 1 and opens
            // the guide at the end of Init; later visits skip it.
            HasGuide = false;
            if (mSceneUIClass == MapGameMode.UnderCityEntrance)
            { 
                //如果引导没有显示过
                if(RoleSaveData.GetInt("UCGuide", 0) <= 0)
                {
                    RoleSaveData.SetInt("UCGuide", 1);
                    HasGuide = true;
                }
            } 
            #endregion

            //提前刷新下相关内容
            if (mModule.UnderCityInfoData != null)
            {
                // Seeding CurrentScore from cached data keeps the first ServerUpdateInfo from
                // floating the whole score as a gain.
                CurrentScore = mModule.UnderCityInfoData.score;
                mModule.CheckUnderCityLeaderChengHao(CurrentScore);
                InitDisplay(mModule.UnderCityInfoData);
            }
            

            //提前查找倒计时功能
            if (mModule.UnderCityDaoJiShiData != null)
            {
                // Applies the cached countdown so timers resume after a scene reload without
                // waiting for the next server push. InitDaoJiShi clears the cache.
                InitDaoJiShi(mModule.UnderCityDaoJiShiData);
            }

            if (mSceneUIClass == MapGameMode.UnderCity3)
            {
                // UnderCity3 opens the damage panel immediately. OnUpdate skips its near-boss
                // distance check for this mode.
                IsNearBoss = true;
                ShowDamgePanel();
            }

            if (mSceneUIClass != MapGameMode.UnderCityEntrance && mModule.UnderCityPoisonData != null)
            {
                // Replays the stored poison data through the event path, so ServerPoisonInfo,
                // registered in OnOpen, handles it.
                UIEventCenter.Instance.Execute(EventType.UnderCityPoisonData, mModule.UnderCityPoisonData);
            }

            //四层UI设置
            if (mSceneUIClass != MapGameMode.UnderCity4)
            {
                // Outside UnderCity4 these panels are hidden here. On UnderCity4,
                // UnderCityFourFloorBossInfo decides their visibility.
                Canvas_FourMiniBoss.SetVisibility(false, false);
                Canvas_FourBossInfo.SetVisibility(false, false);
            }

            // Starts the leave countdown. InitSafeArea then places the safe-area markers on
            // UnderCity1 and UnderCity2.
            InitActivityTime();

            InitSafeArea();

            // Called with null because the handler reads mModule.UnderCityFourFloorBossInfo rather
            // than the event payload.
            if(mSceneUIClass == MapGameMode.UnderCity4)
                UnderCityFourFloorBossInfo(null);

            #region 打开引导
            if (HasGuide)
            {
                UIViewManager.Instance.OpenWindow(UIViewID.UnderCityGuide, true);
            } 
            #endregion
        }

        /// <summary>
        /// Applies a right-pane packet. The first call after Init lays out doors, the lock and gray
        /// markers, the entrance button and JiJie; every call then refreshes boss and score through
        /// UpdateInfo. The module cache is cleared so a later Init does not reapply the same
        /// packet.
        /// </summary>
        public void InitDisplay(SCTLSLRightPane data)
        {
            HasFourthMap = data.HasFourFloor > 0;
            mModule.UnderCityInfoData = null;
            if (mIsFirst)
            {
                mIsFirst = false;

                Prefab_Door[4].SetVisibility(HasFourthMap, false);
                Canvas_KuaFu.SetVisibility(HasFourthMap, false);
                TMImage_KuaFuBg.SetVisibility(HasFourthMap, false);
                if (!HasFourthMap) TMImage_ProgressBar[3].SetVisibility(false, false);

                // Doors on screen: 5 with a fourth floor, otherwise 4; progress images are one
                // fewer. Example: maxLev 2 with mode value 50 locks doors 3 and up, grays door 2
                // only, and shows images 0 and 1.
                int bottleMid = HasFourthMap ? 4 : 3;
                //设置层面初始显示
                for (int i = 0; i < bottleMid + 1; ++i)
                {
                    TMImage image = (Prefab_Door[i].GetWidgetByName("TMImage_Lock") as TMImage);
                    Widget hui = Prefab_Door[i].GetWidgetByName("TMImage_Hui");
                    
                    //设置是否锁住
                    image.SetVisibility((i > data.maxLev), false);

                    //设置是否当前层显示状态
                    if(i <= data.maxLev && i > (int)mSceneUIClass - 49)
                        hui.SetVisibility(true, false);

                    //设奖杯位置的显示
                    if (i < bottleMid)
                    {
                        TMImage_ProgressBar[i].SetVisibility(i < data.maxLev, false);
                    }
                }

                // Entrance with progress already made: the entrance button turns into an exit
                // label with its click removed, and the start and poison countdowns are cleared.
                if (data.maxLev > 0 && mSceneUIClass == MapGameMode.UnderCityEntrance)
                {
                    TMText_SelectEntrance.text = Global.GetLang("UnderCity_ExitTitle");
                    TMButton_Entrance.OnClick = null;
                    Widget image = mMainWindow.GetWidgetByName("TMImage_Entrance");
                    if (image)
                        image.SetVisibility(false, false);

                    mActivityBeginTime = 0;
                    mDuQuanBeginTime = 0;
                    Canvas_TimeOut.SetVisibility(false, false);
                    R_TeXiao.SetVisibility(false, false);
                }
                else
                {
                    R_TeXiao.SetVisibility(true, false);
                    TMText_SelectEntrance.text = Global.GetLang("DXC_Text14");
                    if (mSceneUIClass == MapGameMode.UnderCityEntrance)
                    {
                        // The entrance selector opens automatically unless the guide window is
                        // about to open at the end of Init.
                        if (!HasGuide)
                            UIViewManager.Instance.OpenWindow(UIViewID.UnderCityEnter, true);

                        if (IsZhanMengLeader)
                        {
                            TMButton_JiJie.SetVisibility(IsZhanMengLeader);
                            UnderCityModule.Request_GetJiJieInfo();
                        }
                    }           
                }

                //处理玩家离开界面
                if (mSceneUIClass == MapGameMode.UnderCityEntrance && data.maxLev > 0 && mModule.UnderCityLeaveData != null)
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.UnderCityLeaveHint, true, mModule.UnderCityLeaveData);
                }
            }
            
            // Runs on every packet, including repeats after the first layout.
            UpdateInfo(data);
        }

        /// <summary>
        /// Captures the previous boss ID before overwriting it, so BossDie names the boss that just
        /// died even if the packet already carries the next ID.
        /// </summary>
        public void UpdateInfo(SCTLSLRightPane data)
        {
            int oldBossId = mModule.UnderCityBossID;
            mModule.UnderCityBossID = data.bossID;
            mModule.UnderCityBossState = data.bossState;

            //如果BOSS没有出现 并且BOSS的ID不为0 以及BOSS状态为1
            bool mBossAppear = data.bossID > 0 && data.bossState == 1;
            //如果出现
            if (!BossAppear & mBossAppear)
            {
                // Fires only on the transition from not appeared to appeared (ID > 0 and state 1).
                // BossAppear keeps the previous value for the next comparison.
                YinDaoTeXiao.SetVisibility(true, false);
                BossChuXian.SetVisibility(true, false);
                MonsterVO boss = FlatBufferVO<MonsterVO>.Instance.GetData(mModule.UnderCityBossID);
                if (boss != null)
                    ShowCenterHint(string.Format(Global.GetLang("UnderCity_BossAppearHint"), boss.SName_Language()));

                UIEventCenter.Instance.Execute(EventType.UnderCityBossState);
            }
            
            BossAppear = mBossAppear;

            //如果BOSS已死
            if (data.bossState == 2 && !mBossIsDie)
            {
                // State 2 is handled once per Init. It marks the kill and hides the appear effects
                // before BossDie shows hints and plays the sequence.
                mBossIsDie = true;
                
                TMImage_JiSha.SetVisibility(true, false);
                YinDaoTeXiao.SetVisibility(false, false);
                BossChuXian.SetVisibility(false, false);
                BossDie(oldBossId);

                UIEventCenter.Instance.Execute(EventType.UnderCityBossState);
            }

            // The portrait is gray in every state except 1, and it is only set when it differs
            // from the current look.
            bool mIsGray = data.bossState != 1;
            //如果设置状态不同
            if (TMImage_Boss.GetIsGray() != mIsGray)
            {
                TMImage_Boss.SetIsGray(mIsGray);
            }

            // bossState is stored here. Values 1 and 2 are states; anything larger is read by
            // OnUpdate and OnClickBoss as a time on the server-corrected clock.
            mBossAppearTime = data.bossState;

            // States above 2 leave this text to the per-second countdown in OnUpdate.
            if (data.bossState <= 2)
            {
                TMText_BossHint.text = data.bossState == 1 ?
                            Global.GetLang("DXC_Text16") : Global.GetLang("DXC_Text17");
            }
            
            //设置BOSS UI界面
            TMText_JiFen.text = Global.GetLang("UnderCity_JiFen") + Global.ToString_Region(data.score);

            //排名
            TMText_PaiHang.text = Global.GetLang("UnderCity_PaiMing") + Global.ToString_Region(data.rank);
        }

        /// <summary>
        /// Three paths keyed on mBossAppearTime. Above 2 shows the time until the boss appears. 2
        /// (killed) heads to the boss position and uses a teleport when near it. Anything else
        /// paths to the live boss or its configured position. Nothing happens on the entrance or
        /// when the boss ID has no MonsterVO.
        /// </summary>
        public void OnClickBoss()
        {
            //如果不是入口的场景
            if (mSceneUIClass != MapGameMode.UnderCityEntrance)
            {
                MonsterVO boss = FlatBufferVO<MonsterVO>.Instance.GetData(mModule.UnderCityBossID);
                if (boss != null)
                {
                    
                    if (mBossAppearTime > 2)   //BOSS还没出现
                    {
                        // Milliseconds to whole seconds by integer division, e.g. 125500 ms left
                        // gives 125.
                        long countDown = (mBossAppearTime - Global.GetCorrectLocalTime()) / 1000;
                        if (countDown < 0)
                        {
                            Super.HintMainText("DXC_Text16", false);
                        }
                        Super.HintMainText(string.Format(Global.GetLang("DXC_Text18"), boss.SName_Language(), UIHelper.FormatHour_Minute(countDown)), false);
                    }
                    else if (mBossAppearTime == 2)  //BOSS 已经被击杀
                    {
                        Point monsterPos = UnderCityModule.GetUnderCityBossPositon(mModule.UnderCityBossID);
                        if (monsterPos.X != -1 && monsterPos.Y != -1)
                        {
                            //先来判断传送门是否满足条件
                            GTeleport teleport = null;
                            // Takes the first GTeleport found among scene objects, skipping null
                            // entries.
                            var spriteEnu = ObjectsManager.GetEnumerator();
                            while (spriteEnu.MoveNext())
                            {
                                if (spriteEnu.Current.Value == null)
                                    continue;

                                teleport = spriteEnu.Current.Value as GTeleport;
                                if (teleport != null)
                                {
                                    break;
                                }
                            }

                            if (teleport == null)
                            {                                
                                // With no teleport in the scene the leader simply paths to the
                                // boss position, with no kill action attached.
                                GameInstance.Game.GameScene.AutoFindRoad(Global.Data.roleData.MapCode, monsterPos, null, ExtActionTypes.EXTACTION_NONE);
                                //新手箭头指引
                                GuideArrawManager.Instance.NotifyTaskAutoFindPathGuide(GameInstance.Game.GameScene.Leader.RootTrans.position, monsterPos);
                                return;
                            }

                            if (!teleport.IsRealShow)
                            {
                                teleport.ShowObject();
                            }

                            // Integer division rounds the radius down to a multiple of 100, e.g.
                            // 350 becomes 300. The teleport is used only when the boss position is
                            // closer to the leader than that; otherwise the leader paths there.
                            int petDistance = teleport.ConfigData.Radius / 100 * 100;
                            if (Point.Distance(monsterPos, Leader.Coordinate) >= petDistance)
                            {
                                GameInstance.Game.GameScene.AutoFindRoad(Global.Data.roleData.MapCode, monsterPos, null, ExtActionTypes.EXTACTION_NONE);
                                //新手箭头指引
                                GuideArrawManager.Instance.NotifyTaskAutoFindPathGuide(Leader.RootTrans.position, monsterPos);
                            }
                            else
                            {
                                if (teleport.IsRealShow)
                                {
                                    // Any move other than a skill move is stopped before the
                                    // teleport runs.
                                    if (Leader.Motor2D.MoveType != EMoveType.SkillMove)
                                        Leader.StopMove2D();
                                    GameInstance.Game.GameScene.ExcuteTeleport(teleport);
                                }
                            }
                        }
                        else Debug.LogError("UnderCity Boss monsterPos is null");
                    }
                    else //BOSS在场景
                    {
                        // A boss sprite visible in the scene gives the live coordinate. Otherwise
                        // the configured boss position is used. Both paths attach the kill-monster
                        // action.
                        MonsterSprite monster = ObjectsManager.FindSprite(mModule.UnderCityBossID) as MonsterSprite;
                        if (monster != null)
                        {
                            GameInstance.Game.GameScene.AutoFindRoad(Global.Data.roleData.MapCode, monster.Coordinate, null, ExtActionTypes.EXTACTION_KILLMONSTER);
                            //新手箭头指引
                            GuideArrawManager.Instance.NotifyTaskAutoFindPathGuide(Leader.RootTrans.position, monster.Coordinate);
                        }
                        else
                        {
                            Point monsterPos = UnderCityModule.GetUnderCityBossPositon(mModule.UnderCityBossID);
                            if (monsterPos.X != -1 && monsterPos.Y != -1)
                            {
                                GameInstance.Game.GameScene.AutoFindRoad(Global.Data.roleData.MapCode, monsterPos, null, ExtActionTypes.EXTACTION_KILLMONSTER);
                                //新手箭头指引
                                GuideArrawManager.Instance.NotifyTaskAutoFindPathGuide(Leader.RootTrans.position, monsterPos);
                            }
                            else Debug.LogError("UnderCity Boss monsterPos is null");
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// 点击关卡
        /// </summary>
        public void OnClickLeave()
        {
            // On a floor, confirming requests leaving the scene. On the entrance it runs the fixed
            // NPC script instead. The cancel button only closes the box.
            if (mSceneUIClass != MapGameMode.UnderCityEntrance)
            {
                MessageBoxView.ShowMessageBox(Global.GetLang("DXC_Text12"), Global.GetLang("Demondgoaltips6"), (messageBoxView) =>
                {
                    messageBoxView.CloseWindow();
                }, Global.GetLang("Demondgoaltips7"), (messageBoxView) =>
                {
                    messageBoxView.CloseWindow();

                    //离开场景
                    UnderCityModule.Request_LeaveScene();
                });
            }
            else
            {
                MessageBoxView.ShowMessageBox(Global.GetLang("DXC_Text13"), Global.GetLang("Demondgoaltips6"), (messageBoxView) =>
                {
                    messageBoxView.CloseWindow();
                }, Global.GetLang("Demondgoaltips7"), (messageBoxView) =>
                {
                    messageBoxView.CloseWindow();

                    //直接离开
                    GameInstance.Game.SpriteRunNPCScript(1000000, 14);
                });
            }
        }

        #region 服务器刷新逻辑
        public void ServerUpdateInfo(EventObject eventObject)
        {
            DefaultEventObject defaultEventObj = eventObject as DefaultEventObject;
            if (defaultEventObj == null || defaultEventObj.Param == null || defaultEventObj.Param.Length == 0)
                return;

            SCTLSLRightPane data = defaultEventObj.Param[0] as SCTLSLRightPane;
            if (data == null)
                return;
            // InitDisplay runs before the score comparison, so the displayed score is already
            // updated when the floating hint is queued.
            InitDisplay(data);

            //加分了
            if (data.score > CurrentScore)
            {
                //判断是不是第一次刷新
                if (CurrentScore == 0)
                {
                    // A first gain from 0 rechecks the leader title, the same check Init makes for
                    // cached scores.
                    mModule.CheckUnderCityLeaderChengHao(data.score);
                }

                // Example: a score of 120 followed by 150 floats "+30", and CurrentScore becomes
                // 150.
                AddScoreHint("+" + (data.score - CurrentScore));
                CurrentScore = data.score;
            }
        }

        public void ServerCutDownInfo(EventObject eventObject)
        {
            DefaultEventObject defaultEventObj = eventObject as DefaultEventObject;
            if (defaultEventObj == null || defaultEventObj.Param == null || defaultEventObj.Param.Length == 0)
                return;

            Server.Data.SCTLSLNotifySceneTime data = defaultEventObj.Param[0] as Server.Data.SCTLSLNotifySceneTime;
            if (data == null)
                return;

            //旧的设置为null 以防重新进入场景时还会刷新
            InitDaoJiShi(data);            
        }

        /// <summary>
        /// State 1 means the start countdown runs to endTime. Any other state turns endTime into
        /// the poison countdown and shows the boss panel. In both cases an endTime already in the
        /// past zeroes both timers and hides the countdown panel.
        /// </summary>
        public void InitDaoJiShi(SCTLSLNotifySceneTime data)
        {
            // Clears the module cache so Init does not replay this packet after the next reload.
            mModule.UnderCityDaoJiShiData = null;

            //比赛未开始
            if (data.state == 1)
            {
                mActivityBeginTime = data.endTime;
                nextActivityBeginTimeOut = 0;
                mDuQuanBeginTime = 0;
                
                //显示后厂倒计时
                TMButton_HouChang.SetVisibility(mSceneUIClass == MapGameMode.UnderCity1);
            }
            else
            {
                Canvas_BossInfo.SetVisibility(true, false);

                //隐藏后厂倒计时
                TMButton_HouChang.SetVisibility(false, false);
                mActivityBeginTime = 0;

                mDuQuanBeginTime = data.endTime;
                nextDuQuanBeginTimeOut = 0;
            }

            if (Global.GetCorrectLocalTime() >= data.endTime)
            {
                mActivityBeginTime = 0;
                mDuQuanBeginTime = 0;
                Canvas_TimeOut.SetVisibility(false, false);

                // With setFalse false this never hides the panel. On UnderCity4 with minions left
                // it shows the kill-them text again.
                ShowFourFloorDuQuanTime(false);
            }
            else
            {
                Canvas_TimeOut.SetVisibility(true, false);
            }                             
        }

        #endregion

        #region Update
        /// <summary>
        /// Runs every frame. Each text countdown keeps its own next-refresh time 1000 ms ahead on
        /// Time.milliseconds, so text updates about once a second while the flags are checked every
        /// frame.
        /// </summary>
        protected override void OnUpdate()
        {
            base.OnUpdate();

            correctLocalTime = Global.GetCorrectLocalTime();
            milliseconds = Time.milliseconds;
            // Captured before any branch clears its timer, so the whole frame sees one consistent
            // state.
            isSafeAreaTimeOut = (SafeAreaEndTime > 0);
            isActivityTimeOut = (mActivityBeginTime > 0);

            //不是入口场景就走逻辑 否则走玩家解说逻辑
            if (mSceneUIClass != MapGameMode.UnderCityEntrance)
            {
                #region 处理BOSS出现倒计时                
                if (mBossAppearTime > 2 && milliseconds > nextBossApperTimeOut)
                {
                    nextBossApperTimeOut = milliseconds + 1000;
                    // Same seconds rounding as OnClickBoss. A time already passed is shown as 0
                    // rather than negative.
                    long countDown = (mBossAppearTime - correctLocalTime) / 1000;
                    if (countDown < 0) countDown = 0;
                    TMText_BossHint.text = string.Format(Global.GetLang("DXC_Text15"), UIHelper.FormatHour_Minute(countDown));
                }
                #endregion

                #region 处理毒圈倒计时                
                if (mDuQuanBeginTime > 0 && milliseconds > nextDuQuanBeginTimeOut)
                {
                    nextDuQuanBeginTimeOut = milliseconds + 1000;
                    long countDown = (mDuQuanBeginTime - correctLocalTime) / 1000;
                    if (countDown < 0) countDown = 0;

                    //没有进入休战期
                    if(!isSafeAreaTimeOut)
                        TMText_TimeOut.text = Global.GetLang("DXC_Text11") + UIHelper.FormatSecs2(countDown, "-");

                    // Warns once, when the displayed countdown reads exactly 10, unless another
                    // center hint is still showing.
                    if (mEndCenterHint == 0 && countDown == 10)
                    {
                        ShowCenterHint(Global.GetLang("UnderCity_10SecondHint"));
                    }
                }
                #endregion

                #region 处理中心提示
                // A center hint stays up for 3000 ms after ShowCenterHint.
                if (mEndCenterHint > 0 && milliseconds > mEndCenterHint)
                {
                    mEndCenterHint = 0;
                    Canvas_CenterHint.SetVisibility(false, false);
                }
                #endregion

                #region 自动回复
                // Fires once; AutoFightTime returns to 0 after auto fight starts.
                if (AutoFightTime > 0 && milliseconds > AutoFightTime)
                {
                    AutoFightTime = 0;
                    GameInstance.Game.GameScene.StartAutoFight(true);
                }
                #endregion

                //处理毒圈伤害
                UpdatePoison();
            }
            else
            {
                //更新决战按钮时间
                JiJieUpdate();
            }


            // The start countdown runs on the entrance and on UnderCity1. Reaching 0 clears the
            // timer and swaps the HouChang timer for the boss panel.
            if (mSceneUIClass == MapGameMode.UnderCityEntrance || mSceneUIClass == MapGameMode.UnderCity1)
            {
                #region 处理开始倒计时的刷新逻辑               
                if (mActivityBeginTime > 0 && milliseconds > nextActivityBeginTimeOut)
                {
                    nextActivityBeginTimeOut = milliseconds + 1000;
                    long countDown = (mActivityBeginTime - correctLocalTime) / 1000;
                    
                    //倒计时结束
                    if (countDown <= 0)
                    {
                        countDown = 0;
                        mActivityBeginTime = 0;
                        TMButton_HouChang.SetVisibility(false, false);
                        Canvas_BossInfo.SetVisibility(true, false);
                    }

                    //设置显示
                    TMText_TimeOut.text = Global.GetLang("DXC_Text10") + UIHelper.FormatSecs2(countDown,"-");

                    if (mSceneUIClass == MapGameMode.UnderCity1)
                    {
                        TMRichTex_HouChangDaoJiShi.text = string.Format(Global.GetLang("UnderCity_TimeText"), UIHelper.FormatSecs2(countDown, "-"));
                    }

                    // Opens the 5-second countdown window at most once per Init.
                    if (countDown == 5 && !isShowBegin)
                    {
                        isShowBegin = true;
                        UIViewManager.Instance.OpenWindow(UIViewID.TeamFightCountDown, true, 5, true);
                    }
                }
                #endregion
            }


            #region 判断玩家位置，以及刷新BOSS箭头             
            if (mSceneUIClass != MapGameMode.UnderCityEntrance)
            {
                if (NextCheckLeaderPosTime > 0 && milliseconds > NextCheckLeaderPosTime)
                {
                    NextCheckLeaderPosTime = milliseconds + 1000;

                    if (Leader != null)
                    {
                        // Distance to the cached boss position. The poison state is evaluated only
                        // once a radius exists and no start countdown is running.
                        float distance = Point.Distance(Leader.Coordinate, BossPositon);
                        //检测玩家是否在毒圈范围
                        if (CurrentRadius > 0) IsPoisoning = distance >= CurrentRadius && mActivityBeginTime == 0;


                        if (BossAppear && mSceneUIClass != MapGameMode.UnderCity3)
                        {
                            //判断玩家范围位置是否发生变化
                            int px = Leader.Coordinate.X / 100;
                            // Cells of 100 units, e.g. (1234, 560) becomes (12, 5). Movement
                            // inside one cell skips the near-boss test.
                            int py = Leader.Coordinate.Y / 100;

                            //如果玩家的坐标发生了变化
                            if (px != CurrentLeaderPoint.X || py != CurrentLeaderPoint.Y)
                            {
                                CurrentLeaderPoint.X = px;
                                CurrentLeaderPoint.Y = py;

                                // The config distance is multiplied by 100. Crossing it inward
                                // opens the damage panel; crossing outward tells the server 3 and
                                // hides the panel.
                                bool isNear = distance <= mBossDistance[(int)mSceneUIClass - 50] * 100;
                                //判断是否玩家到达指定位置
                                if (isNear != IsNearBoss)
                                {
                                    IsNearBoss = isNear;
                                    if (isNear) ShowDamgePanel();
                                    else
                                    {
                                        //主动通知服务器
                                        UnderCityModule.Request_NotifyNearBoss(3);
                                        SwitchToSmallMap(true);
                                    }
                                }
                            }
                        }
                    }
                }

                #region 地下城小怪表现逻辑
                // PlayDieTime and DestroyTime form a chain. The first plays Die clamped on its
                // last frame and sets DestroyTime to now plus Play's return value times 1000. The
                // second destroys the monster and clears the reference.
                if (PlayDieTime > 0 && milliseconds > PlayDieTime)
                {
                    PlayDieTime = 0;
                    if (Monster != null)
                    {
                        Animation animation = Monster.GetComponent<Animation>();
                        if (animation != null)
                        {
                            DestroyTime = milliseconds + (int)(animation.Play("Die",WrapMode.ClampForever) * 1000);
                        }
                    }
                }

                if (DestroyTime > 0 && milliseconds > DestroyTime)
                {
                    DestroyTime = 0;
                    if (Monster)
                    {
                        Monster.Destroy();
                        Monster = null;
                    }
                }
                #endregion
            }
            #endregion

            #region 地下城离开时间
            // Shows the remaining whole seconds, clamped at 0, every frame while ActivityEndTime
            // is set, and keeps showing 0 after the deadline.
            if (ActivityEndTime > 0)
            {
                int leaveTime = (ActivityEndTime - milliseconds) / 1000;
                if (leaveTime < 0)
                    leaveTime = 0;
                mFuBenLeaveMenu.ShowLeaveTime(UIHelper.FormatSecs2(leaveTime, "-"));
            }
            #endregion

            #region 其他处理
            UpdateScoreHint();

            // Safe-area timing exists only on UnderCity1 and UnderCity2.
            if (mSceneUIClass == MapGameMode.UnderCity1 || mSceneUIClass == MapGameMode.UnderCity2)
            {
                #region 处理休战期时间
                if (SafeAreaEndTime > 0)
                {
                    // Past the end, the markers are destroyed and OutSafeTime turns the poison
                    // effect back on and ends the safe flag.
                    if (correctLocalTime > SafeAreaEndTime)
                    {
                        SafeAreaEndTime = 0;
                        if (SafeAreaObject_A) SafeAreaObject_A.Destroy();
                        if (SafeAreaObject_B) SafeAreaObject_B.Destroy();
                        OutSafeTime();
                    }
                    else if (!isActivityTimeOut && milliseconds > nextSafeAreaTimeOut)
                    {
                        // Skipped while the start countdown owns TMText_TimeOut.
                        nextSafeAreaTimeOut = milliseconds + 1000;
                        long countDown = (SafeAreaEndTime - correctLocalTime) / 1000;
                        if (countDown < 0) countDown = 0;
                        TMText_TimeOut.text = Global.GetLang("UnderCity_ZhanMeng") + UIHelper.FormatSecs2(countDown, "-");
                    }
                }
                #endregion

                #region 弹出倒计时时间到期提示
                //倒计时提示
                if (SafeAreaHintTime > 0 && correctLocalTime > SafeAreaHintTime)
                {
                    // Fires once, 5000 ms before the end, opening a 5-second countdown with a
                    // fixed image.
                    SafeAreaHintTime = 0;

                    UIViewManager.Instance.OpenWindow(UIViewID.TeamFightCountDown, true, 5, true, "/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen1/Frames/zhanmengmoshi_tishi_png.zhanmengmoshi_tishi_png");
                } 
                #endregion
            }

            #endregion
            #region 刷新召唤时间
            if (mIsHaveZhaoJiQuanXian)
            {
                // The remaining time is in milliseconds and is shown as whole seconds. The panel
                // is hidden once nothing remains.
                long time = ZhanMengHotfixGameInterface.GetZhaoJiCDRemainTime();
                if (time > 0)
                {
                    if (!mCanvasPanel_ZhaoJiCDTime.isVisibility)
                        mCanvasPanel_ZhaoJiCDTime.Visibility = UIVisibility.HitTestInvisible;
                    mTMTextBlock_ZhaoJiCD.text = UIHelper.FormatSecs4(time / 1000, "-");
                }
                else
                {
                    mCanvasPanel_ZhaoJiCDTime.SetVisibility(false, false);
                }
            }
            #endregion
        }

        /// <summary>
        /// Each call replaces the text, restarts the 3000 ms timer and replays the JinChang
        /// animation, so a newer hint cuts short an older one.
        /// </summary>
        public void ShowCenterHint(string text)
        {
            mEndCenterHint = Time.milliseconds + 3000;
            Canvas_CenterHint.SetVisibility(true, false);
            TMText_CenterHint.text = text;
            Prefab_Hint.PlayUMGAnimationByName("JinChang");
        }
        #endregion

        /// <summary>
        /// Shows the next-floor hint, cancels auto fight, schedules removal of the display monster
        /// and plays the floor's sequence. On UnderCity3 the next floor is offered only when the
        /// module reports a fourth floor and KuaFu is open; otherwise a plain kill hint is shown.
        /// </summary>
        public void BossDie(int bossId)
        {
            MonsterVO data = FlatBufferVO<MonsterVO>.Instance.GetData(bossId);
            if (data != null)
            {
                string hint = "";
                if (mSceneUIClass == MapGameMode.UnderCity1)
                    hint = string.Format(Global.GetLang("UnderCity_BossDieEnterHint"), data.SName_Language(), Global.GetLang("UnderCity_TwoCeng"));
                else if (mSceneUIClass == MapGameMode.UnderCity2)
                    hint = string.Format(Global.GetLang("UnderCity_BossDieEnterHint"), data.SName_Language(), Global.GetLang("UnderCity_ThreeCeng"));
                else if (mSceneUIClass == MapGameMode.UnderCity3)
                {
                    if (mModule.HasFourFloor > 0 && KuaFuHotfixGameInterface.KuaFuFunctionIsOpen())
                    {
                        hint = string.Format(Global.GetLang("UnderCity_BossDieEnterHint"), data.SName_Language(), Global.GetLang("UnderCity_FourCeng"));
                    }
                    else
                    {
                        hint = Global.GetLang("UnderCity_BossDieHint");
                    }
                }
                else
                {
                    // Other modes build no hint, so no center hint appears.
                    Debug.LogError("xxx:弹出四层胜利提示");
                }

                if (!string.IsNullOrEmpty(hint)) ShowCenterHint(hint);
            }

            GameInstance.Game.GameScene.CancelAutoFight(null, 0);

            if (Monster != null)
            {
                // Removal waits 1 second. The closure checks Monster again because OnClose or the
                // OnUpdate timers may have destroyed it first.
                UIHelper.DelayInvoke(1f, (s, e) =>
                {
                    if (Monster)
                    {
                        Monster.Destroy();
                        Monster = null;
                    }      
                });
            }

            
            //播放特效
            int sequenceId = 0;
            // Only UnderCity1 and UnderCity2 have a sequence; other modes play nothing.
            if (mSceneUIClass == MapGameMode.UnderCity1)
                sequenceId = 2001;
            else if (mSceneUIClass == MapGameMode.UnderCity2)
                sequenceId = 2002;

            if (sequenceId > 0)
                AldaRix.GameCore.SequencePlayer.Play(sequenceId, null);
        }
        #region 提示功能

        #region 离开时间控制
        public void InitActivityTime()
        {
            // When activity 19 has no ActivityVO, this returns without touching the timer.
            var activityVO = ActivityVO.GeActivityVOById(19);
            if (activityVO == null)
                return;
            int remainTime = activityVO.GetActivityRemainTime();
            if (remainTime <= 0)
            {
                ActivityEndTime = 0;
                mFuBenLeaveMenu.ShowLeaveTime(UIHelper.FormatSecs2(0, "-"));
            }
            else
            {
                // The remaining time is multiplied by 1000 and added to Time.milliseconds, e.g. 90
                // becomes now + 90000. With none left, 0 is shown once and the per-frame update
                // stays off.
                ActivityEndTime = remainTime * 1000 + Time.milliseconds;
            }
            
        }
        #endregion

        #endregion



        #region BOSS伤害

        public AldaRix.GameCore.LeaderSprite Leader
        {
            get
            {
                // The cached leader is refreshed whenever it is missing or has lost its RootTrans.
                if (mLeader == null || mLeader.RootTrans == null)
                    mLeader = GameInstance.Game.GameScene.Leader;

                return mLeader;
            }
        }

        public Point BossPositon
        {
            get
            {
                // Fetched from config when still (-1, -1) and a boss ID is known. Nothing in this
                // view resets it, so the first position found stays for the life of the view.
                if (mBossPositon.X == -1 && mBossPositon.Y == -1 && mModule.UnderCityBossID > 0)
                {
                    mBossPositon = UnderCityModule.GetUnderCityBossPositon(mModule.UnderCityBossID);
                }

                return mBossPositon;
            }
        }

        public bool IsNearBoss
        {
            get
            {
                return mIsNearBoss;
            }
            set
            {
                mIsNearBoss = value;
                // The switch button is visible only near the boss.
                TMButton_Switch.SetVisibility(mIsNearBoss, false);

                //如果是在四层并且 左下角小怪数量不可见
                if (mSceneUIClass == MapGameMode.UnderCity4 && !TMText_LeftMiniBoss.isVisibility)
                {
                    // On UnderCity4, once the minion count text is hidden (all minions killed),
                    // the near-boss state chooses between the minion panel and the boss info
                    // panel.
                    Canvas_FourMiniBoss.SetVisibility(!mIsNearBoss, false);
                    Canvas_FourBossInfo.SetVisibility(mIsNearBoss, false);
                }
            }
        }

        public void ShowDamgePanel()
        {
            // UnderCity1 opens on the personal tab; other floors open on the ZhanMeng tab.
            bool isPersonBoss = mSceneUIClass == MapGameMode.UnderCity1;
            //重置小界面UI
            for (int i = 0; i < 4; ++i)
            {
                DamageItems[i].MainPrefab.SetVisibility(false, false);
            }

            DamageItems[4].TMText_Name.text = isPersonBoss ? UnderCity_DamageMyDamage : UnderCity_DamageMyZMDamage;
            DamageItems[4].TMText_Damage.text = "0";

            SetDamageButtonSelect(isPersonBoss);
            // Shows the damage panel and broadcasts the change.
            SwitchToSmallMap(false);
        }

        /// <summary>
        /// 修改个人和战盟伤害的选中状态
        /// </summary>
        public void SetDamageButtonSelect(bool isPersonl)
        {
            mCurrentIsPersonlDamage = isPersonl;
            //主动通知服务器
            UnderCityModule.Request_NotifyNearBoss(isPersonl ? 1 : 2);
            Canvas_Damage_SelPS.SetVisibility(isPersonl, false);
            Canvas_Damage_UnSelPS.SetVisibility(!isPersonl, false);
            Canvas_Damage_SelZM.SetVisibility(!isPersonl, false);
            Canvas_Damage_UnSelZM.SetVisibility(isPersonl, false);

            //战盟伤害 占位后来就固定了 就不改了                
            Text_DamageTitle.text = isPersonl ? Global.GetLang("UnderCity_DamagePersonlTitle") : Global.GetLang("UnderCity_DamageZhanMengTitle");
        }

        /// <summary>
        /// 战盟BOSS切换界面
        /// </summary>
        public void SwitchToSmallMap(bool smap)
        {
            // smap true hides the damage panel and broadcasts BossRankChange2 with false. smap
            // false shows the panel and broadcasts true.
            Prefab_Damage.SetVisibility(!smap, false);
            UIEventCenter.Instance.Execute(EventType.BossRankChange2, !smap);
        }

        public void ServerUpdateDamageInfo(EventObject eventObject)
        {
            DefaultEventObject defaultEventObj = eventObject as DefaultEventObject;
            if (defaultEventObj == null || defaultEventObj.Param == null || defaultEventObj.Param.Length == 0)
                return;

            SCDamageUI data = defaultEventObj.Param[0] as SCDamageUI;
            if (data == null)
                return;

            //先检查数据是否匹配
            if ((mCurrentIsPersonlDamage && data.type == 1) ||
                (!mCurrentIsPersonlDamage && data.type == 2))
            {
                // Rows scale against the first entry's damage. The top row fills to 1, and row i
                // gets its damage divided by the top damage, e.g. 2000 and 500 give 0.25. A top
                // damage of 0 makes the float division yield infinity or NaN rather than throw.
                long baseValue = 0;
                float persent = 0;
                for (int i = 0; i < 4; ++i)
                {
                    // Rows beyond the list length are hidden, so fewer than four entries leave
                    // blank slots hidden.
                    if (data.pre4Item.Count > i)
                    {
                        DamageItems[i].MainPrefab.SetVisibility(true, false);
                        DamageItems[i].TMText_Name.text = Global.ToString_Region(i + 1) + "." + data.pre4Item[i].name;
                        DamageItems[i].TMText_Damage.text = GetWanString(data.pre4Item[i].damage);

                        if (i == 0)
                        {
                            baseValue = data.pre4Item[i].damage;
                            DamageItems[i].ProgressBar_Green.value = 1;
                            DamageItems[i].ProgressBar_Blue.value = 1;
                        }
                        else
                        {
                            persent = data.pre4Item[i].damage / (float)baseValue;
                            DamageItems[i].ProgressBar_Blue.value = persent;
                            DamageItems[i].ProgressBar_Green.value = persent;
                        }

                        // The player's row is matched by equal name and damage. It gets the green
                        // bar; all other rows get the blue one.
                        bool isMe = data.pre4Item[i].name == data.myItem.name && data.pre4Item[i].damage == data.myItem.damage;
                        DamageItems[i].ProgressBar_Green.SetVisibility(isMe, false);
                        DamageItems[i].ProgressBar_Blue.SetVisibility(!isMe, false);
                    }
                    else
                    {
                        DamageItems[i].MainPrefab.SetVisibility(false, false);
                    }
                }

                DamageItems[4].TMText_Name.text = data.type == 1 ? 
                    UnderCity_DamageMyDamage : UnderCity_DamageMyZMDamage;
                DamageItems[4].TMText_Damage.text = GetWanString(data.myItem.damage);
            }
        }        

        /// <summary>
        /// 获取XX万格式
        /// </summary>
        /// <returns></returns>
        public string GetWanString(long num)
        {
            // Delegates number shortening to Global.GetNumAbbr.
            return Global.GetNumAbbr(num);
        }

        #endregion

        #region 毒圈
        /// <summary>
        /// 玩家是不是在毒圈内
        /// </summary>
        public bool IsPoisoning
        {
            get
            {
                return mIsPoisoning;
            }
            set
            {
                // Only a change opens or closes the window, so repeated checks at the same state
                // cost nothing.
                if (mIsPoisoning == value) return;
                mIsPoisoning = value;
                if (value)
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.UnderCityPoison, true);
                }
                else
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.UnderCityPoison);
                }
            }
        }
        /// <summary>
        /// 检测玩家是否进入毒圈半径
        /// </summary>
        public void CheckPoisonDamage(float radius)
        {
            float distance = Point.Distance(Leader.Coordinate, BossPositon);
            // Outside the radius counts as poisoned only when no start countdown is running.
            IsPoisoning = distance >= radius && mActivityBeginTime == 0;
        }

        /// <summary>
        /// 地下城毒圈范围的大小基于实际色块的调整系数；
        /// </summary>
        public static float PoisonFactor = 0.02784f;
        /// <summary>
        /// 更新表现逻辑
        /// </summary>
        public void UpdatePoison()
        {
            // Idle until DealPoison sets StartTime and an effect exists. Between StartTime and
            // EndTime the radius moves linearly; e.g. from 1000 to 400 over 0 to 10000, at 5000 it
            // is 1000 - 0.5 × 600 = 700. Past EndTime it snaps to ToRadius and stops by zeroing
            // StartTime.
            if (StartTime == 0 || ObjPoison == null)
                return;

            if (Time.milliseconds >= EndTime)
            {
                StartTime = 0;
                // The X and Y scale is the radius times PoisonFactor; Z stays at PoisonHeight.
                ObjPoison.cachedTransform.localScale = new Vector3(ToRadius * PoisonFactor, ToRadius * PoisonFactor, PoisonHeight);
                CurrentRadius = ToRadius;
                CheckPoisonDamage(ToRadius);
            }
            else
            {
                float radius = FromRadius - ((Time.milliseconds - StartTime) / (float)(EndTime - StartTime)) * (FromRadius - ToRadius);
                ObjPoison.cachedTransform.localScale = new Vector3(radius * PoisonFactor, radius * PoisonFactor, PoisonHeight);
                CurrentRadius = radius;
                CheckPoisonDamage(radius);
            }
        }

        /// <summary>
        /// 加载毒圈
        /// </summary>
        public void LoadPoison()
        {
            // Created once, at the ground point under the boss position. UnderCity4 uses a
            // different prefab.
            if (ObjPoison == null)
            {
                Vector3 vt = TM3DUtility.GetGroundPos(BossPositon, 0);
                if (mSceneUIClass == MapGameMode.UnderCity4)
                {
                    ObjPoison = GameObject.InstantiatePrefab(@"/Game/Prefabs/Effects/DXCAreaEffect2.DXCAreaEffect2_C");
                }
                else
                {
                    ObjPoison = GameObject.InstantiatePrefab(@"/Game/Prefabs/Effects/DXCAreaEffect.DXCAreaEffect_C");
                }

                ObjPoison.cachedTransform.position = vt;   
            }
        }

        public void ServerPoisonInfo(EventObject eventObject)
        {
            DefaultEventObject defaultEventObj = eventObject as DefaultEventObject;
            if (defaultEventObj == null || defaultEventObj.Param == null || defaultEventObj.Param.Length == 0)
                return;

            SCTLSLNotifyScenePoison data = defaultEventObj.Param[0] as SCTLSLNotifyScenePoison;
            DealPoison(data);
        }

        public void DealPoison(SCTLSLNotifyScenePoison data)
        {
            // Ignores packets for another map or while no boss ID is known.
            if (data.mapCode != Global.Data.roleData.MapCode || mModule.UnderCityBossID == 0)
                return;

            LoadPoison();
            // Starting the position check here lets OnUpdate evaluate both the poison state and
            // the near-boss state.
            NextCheckLeaderPosTime = Time.milliseconds;

            //当毒圈启动时
            if (data.moveTime > 0)
            {
                // startTime and endTime are later compared directly with Time.milliseconds.
                StartTime = data.startTime;
                EndTime = data.endTime;
                if (ObjPoison)
                    ObjPoison.SetActive(true);
            }
            else
            {
                // A moveTime of 0 or less stops the interpolation. With EndTime 0, the check below
                // picks ToRadius whenever Time.milliseconds is positive.
                StartTime = 0;
                EndTime = 0;
            }

            FromRadius = data.moveFromRadius;
            ToRadius = data.moveToRadius;

            //如果已经不合动画状态了
            if (Time.milliseconds > EndTime)
            {
                ObjPoison.cachedTransform.localScale = new Vector3(ToRadius * PoisonFactor, ToRadius * PoisonFactor, PoisonHeight);
                CurrentRadius = ToRadius;
            }
            else
            {
                ObjPoison.cachedTransform.localScale = new Vector3(FromRadius * PoisonFactor, FromRadius * PoisonFactor, PoisonHeight);
                CurrentRadius = FromRadius;
            }
        }
        #endregion

        #region 积分飘字
        public void InitScoreHint()
        {
            // Three slots, all hidden until GetFreeTextBlock shows one.
            TMText_ScoreHint[0] = mMainWindow.GetWidgetByName("TMText_ScoreHint_0") as TMTextBlock;
            TMText_ScoreHint[1] = mMainWindow.GetWidgetByName("TMText_ScoreHint_1") as TMTextBlock;
            TMText_ScoreHint[2] = mMainWindow.GetWidgetByName("TMText_ScoreHint_2") as TMTextBlock;

            TMText_ScoreHint[0].SetVisibility(false, false);
            TMText_ScoreHint[1].SetVisibility(false, false);
            TMText_ScoreHint[2].SetVisibility(false, false);
        }

        public void AddScoreHint(string text)
        {
            // Queued texts are shown one per frame by UpdateScoreHint.
            ScoreHintList.Add(text);
        }

        public TMTextBlock GetFreeTextBlock()
        {
            // Slots rotate backward: 0, 2, 1, 0 and so on. If the previous slot's delayed
            // animation has not started yet (DelayEndTime > 0), it is started now before the slot
            // changes.
            int oldHintPos = -1;
            TMTextBlock textBlock = null;
            if (CurrentHintPos < 0)
            {
                CurrentHintPos = 0;
            }
            else
            {
                //记录上一次的位置
                oldHintPos = CurrentHintPos;

                //调整位置
                CurrentHintPos--;
                if (CurrentHintPos<0) CurrentHintPos += 3;
            }

            textBlock = TMText_ScoreHint[CurrentHintPos];
            
            //播放之前的飘字提示
            if (oldHintPos >= 0 && DelayEndTime > 0)
            {
                mMainWindow.PlayUMGAnimationByName("ScoreHint_"+oldHintPos);
            }

            //设置可见型
            textBlock.SetVisibility(true, false);
            // Resets position and opacity and stops any running animation on the new slot, so it
            // starts from a fresh state.
            textBlock.transformPosition = Vector2.zero;
            textBlock.renderOpacity = 1;

            //保险起见直接停止
            mMainWindow.PrefabStopUMGAnimationByName("ScoreHint_" + CurrentHintPos);
            
            return textBlock;
        }

        public void UpdateScoreHint()
        {
            if (ScoreHintList.Count > 0)
            {
                string hint = ScoreHintList[0];
                ScoreHintList.RemoveAt(0);

                TMTextBlock textBlock = GetFreeTextBlock();
                textBlock.text = hint;

                // The animation on the shown slot starts 1000 ms later, unless a newer hint
                // arrives first and GetFreeTextBlock starts it early.
                DelayEndTime = Time.milliseconds + 1000;
            }
            
            //可以刷新状态
            if (DelayEndTime > 0 && Time.milliseconds > DelayEndTime)
            {
                DelayEndTime = 0;
                //播放之前的飘字提示
                mMainWindow.PlayUMGAnimationByName("ScoreHint_" + CurrentHintPos);
            }
        }
        #endregion

        #region 安全区域
        public void InitSafeArea()
        {
            // The safe flag is cleared first, so other floors and an already-ended period leave
            // attacks allowed.
            UnderCityModule.IsInSafeTime = false;
            if (mSceneUIClass != MapGameMode.UnderCity1 && mSceneUIClass != MapGameMode.UnderCity2)
                return;
            
            //如果已经休战期结束了
            if (mModule.UnderCitySafeAreaOverData != null && Global.GetCorrectLocalTime() > mModule.UnderCitySafeAreaOverData.LongData)
                return;

            //登录时是休战期
            UnderCityModule.IsInSafeTime = true;
            //关闭毒特效
            if (ObjPoison) ObjPoison.SetActive(false);

            // Birth points and radius come from per-floor config keys; UnderCity1 reads the First
            // keys and UnderCity2 the Second keys.
            int[] birth_A = UnifiedConfig.SpecialPara.GetIntArrData(mSceneUIClass == MapGameMode.UnderCity1 ? "DXC_FirstBirth_A" : "DXC_SecondBirth_A");
            int[] birth_B = UnifiedConfig.SpecialPara.GetIntArrData(mSceneUIClass == MapGameMode.UnderCity1 ? "DXC_FirstBirth_B" : "DXC_SecondBirth_B");
            // Config X is negated to build the world vector, and the radius is multiplied by 2.9
            // on both axes, e.g. 10 becomes 29.
            Vector3 vt_A = new Vector3(-birth_A[0], birth_A[1]);
            Vector3 vt_B = new Vector3(-birth_B[0], birth_B[1]);


            TM3DUtility.GetGroundPos(ref vt_A, 0);
            TM3DUtility.GetGroundPos(ref vt_B, 0);
            int[] radios = UnifiedConfig.SpecialPara.GetIntArrData("DXC_PeaceRadius");
            int radius = mSceneUIClass == MapGameMode.UnderCity1 ? radios[0] : radios[1];
            Vector3 vt_r = new Vector3(radius * 2.9f, radius * 2.9f, 5);
            // Markers are created only if missing, so a repeated call does not stack effects.
            if (SafeAreaObject_A == null)
            {
                SafeAreaObject_A = GameObject.InstantiatePrefab(@"/Game/Prefabs/Effects/PeaceAreaEffect.PeaceAreaEffect_C");
                SafeAreaObject_A.cachedTransform.position = vt_A;
                SafeAreaObject_A.cachedTransform.localScale = vt_r;
            }
            if (SafeAreaObject_B == null)
            {
                SafeAreaObject_B = GameObject.InstantiatePrefab(@"/Game/Prefabs/Effects/PeaceAreaEffect.PeaceAreaEffect_C");
                SafeAreaObject_B.cachedTransform.position = vt_B;
                SafeAreaObject_B.cachedTransform.localScale = vt_r;
            }

        }

        public void ServerSafeAreaOver(EventObject eventObject)
        {
            // With no stored data, SafeAreaEndTime keeps its old value. If that is 0, the next
            // test passes and the period ends at once.
            if (mModule.UnderCitySafeAreaOverData != null)
            {
                SafeAreaEndTime = mModule.UnderCitySafeAreaOverData.LongData;
                SafeAreaHintTime = SafeAreaEndTime - 5000;
            }

            //第二次进入 已经休战期
            if (Global.GetCorrectLocalTime() > SafeAreaEndTime)
            {
                SafeAreaEndTime = 0;
                SafeAreaHintTime = 0;
                if (SafeAreaObject_A) SafeAreaObject_A.Destroy();
                if (SafeAreaObject_B) SafeAreaObject_B.Destroy();
                OutSafeTime();
            }
            else if(Global.GetCorrectLocalTime() > SafeAreaHintTime)
            {
                // Inside the last 5000 ms, a countdown opens with the remaining whole seconds when
                // more than 1 remain.
                SafeAreaHintTime = 0;
                long count = (SafeAreaEndTime - Global.GetCorrectLocalTime()) / 1000;
                if (count > 1)
                    UIViewManager.Instance.OpenWindow(UIViewID.TeamFightCountDown, true, count, false);
                
            }

            if (SafeAreaEndTime > 0)
            {
                // Setting the next refresh in the past makes OnUpdate write the countdown on the
                // next frame.
                nextSafeAreaTimeOut = Time.milliseconds - 1;
            }
        }

        public void OutSafeTime()
        {
            // Turns the poison effect back on, clears the safe flag and refreshes the name colour
            // of each other-role sprite in the scene.
            if (ObjPoison) ObjPoison.SetActive(true);
            //允许攻击了
            UnderCityModule.IsInSafeTime = false;
            //场景上所有其他精灵刷新一遍
            var spriteEnu = ObjectsManager.GetSpriteEnumerator();
            while (spriteEnu.MoveNext())
            {                
                if (spriteEnu.Current.Value.SpriteType == GSpriteTypes.Other)
                {
                    RoleSpriteBase rSprite = spriteEnu.Current.Value as RoleSpriteBase;
                    if (rSprite != null)
                    {
                        SpriteHeadInfoManager.UpdateZMNameColor(rSprite.RoleID);
                    }
                }

            }
        }
        #endregion

        #region 地下城小怪
        public GameObject Monster = null;
        public int DestroyTime = 0;
        public int PlayDieTime = 0;

        public void LoadMonster()
        {
            // Runs only on UnderCity1 and UnderCity2.
            if (mSceneUIClass != MapGameMode.UnderCity1 && mSceneUIClass != MapGameMode.UnderCity2)
                return;

            string configKey = mSceneUIClass == MapGameMode.UnderCity1 ?
                "DXC_FirstYuanPan" : "DXC_SecondYuanPan";

            // The config reads "name|x,y,z|angle". For example, name Foo builds
            // /Game/Prefabs/Monsters/Foo.Foo_C. x and y give the ground point, z is added as
            // height, and angle turns the monster about Z.
            string [] configs = UnifiedConfig.SpecialPara.GetStringData(configKey).Split('|');

            string [] poi = configs[1].Split(',');
            int angle = ConvertExt.SafeConvertToInt32(configs[2]);
            string monsterPrefabName = new StringBuilder(@"/Game/Prefabs/Monsters/").Append(configs[0]).Append('.').Append(configs[0]).Append("_C").ToString();
            Monster = GameObject.InstantiatePrefab(monsterPrefabName);
            Point p = new Point(ConvertExt.SafeConvertToInt32(poi[0]), ConvertExt.SafeConvertToInt32(poi[1]));
            Vector3 vt = TM3DUtility.GetGroundPos(p, 0);
            Monster.cachedTransform.position = vt + new Vector3(0,0,ConvertExt.SafeConvertToInt32(poi[2]));
            Monster.cachedTransform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));
        }
        #endregion

        #region 决战
        public void JiJieUpdate()
        {
            // Called only on the entrance. It shows whole seconds in parentheses, e.g. 12500 ms
            // gives "(12)", and restores the default label once the end time passes.
            if (EndJiJieTime > 0 && Time.milliseconds > NextJiJieTime)
            {
                NextJiJieTime = Time.milliseconds + 1000;
                long count = EndJiJieTime - Global.GetCorrectLocalTime();
                if (count < 0)
                {
                    EndJiJieTime = 0;
                    NextJiJieTime = 0;
                    TMText_JiJie.text = Global.GetLang("UnderCity_BeforBtnJiJie");
                }
                else
                    TMText_JiJie.text = "(" + count / 1000 + ")";
            }
        }

        public void JiJieInfo(EventObject eventObject)
        {
            DefaultEventObject defaultEventObj = eventObject as DefaultEventObject;
            if (defaultEventObj == null || defaultEventObj.Param == null || defaultEventObj.Param.Length == 0)
                return;

            Server.Data.SCCommonLongData data = defaultEventObj.Param[0] as Server.Data.SCCommonLongData;
            if (data == null)
                return;

            // Zeroing NextJiJieTime makes the next JiJieUpdate refresh at once.
            EndJiJieTime = data.LongData;
            NextJiJieTime = 0;
        }
        #endregion

        #region 四层逻辑计算
        public string fourBossName = "";

        public string FourBossName
        {
            get {
                // Cached after the first successful lookup by the current boss ID. An empty result
                // is retried on each call.
                if (String.IsNullOrEmpty(fourBossName))
                {
                    MonsterVO data = FlatBufferVO<MonsterVO>.Instance.GetData(mModule.UnderCityBossID);
                    if(data != null)
                        fourBossName = data.SName_Language();
                }

                return fourBossName;
            }
        }

        /// <summary>
        /// 剩下第几个小怪 4 表示 第一个
        /// </summary>
        public int MiniBossCount = 0;

        public void UnderCityFourFloorBossInfo(EventObject eventObject)
        {
            // The payload is ignored; the data comes from the module. Nothing happens off
            // UnderCity4 or before the module holds data.
            Server.Data.FourFloorBossInfo data = mModule.UnderCityFourFloorBossInfo;
            if (data == null) return;

            //当前不是第四层
            if (mSceneUIClass != MapGameMode.UnderCity4) return;
            //如果击杀数量不小于4 表示小怪已全部击杀
            if (data.killnumm >= 4)
            { 
                TMText_JiaCheng.text = string.Format(Global.GetLang("DXC_Text33"), FourBossName);
                TMText_LeftMiniBoss.SetVisibility(false, false);
                TMText_MiniBossHint.text = string.Format(Global.GetLang("DXC_Text31"), FourBossName);
                //如果之前剩余小怪数量为1 并且小怪已全部击杀
                if (MiniBossCount == 1 && data.killnumm == 4)
                {

                    // Transition from one minion left to none: the panels follow the near-boss
                    // state and a center hint names the boss.
                    Canvas_FourMiniBoss.SetVisibility(!mIsNearBoss, false);
                    Canvas_FourBossInfo.SetVisibility(mIsNearBoss, false);

                    ShowCenterHint(string.Format(Global.GetLang("DXC_Text28"), FourBossName));
                }
            }
            else
            {
                Canvas_FourMiniBoss.SetVisibility(true, false);

                Canvas_FourBossInfo.SetVisibility(false, false);

                TMText_LeftMiniBoss.SetVisibility(true, false);
                // Shows the remaining count as 4 minus the kills, e.g. 1 kill gives 3.
                TMText_LeftMiniBoss.text = string.Format(Global.GetLang("DXC_Text30"),Global.ToString_Region(4 - data.killnumm));
                TMText_MiniBossHint.text = string.Format(Global.GetLang("DXC_Text29"), FourBossName);
            }

            // Example: 3 left becoming 2 shows DXC_Text27 with 2. There is no hint on the first
            // packet (count 0) or when going from 1.
            if (MiniBossCount > 1 && MiniBossCount != (4 - data.killnumm))
                ShowCenterHint(string.Format(Global.GetLang("DXC_Text27"), (4 - data.killnumm)));


            // ShowFourFloorDuQuanTime receives true only after an earlier packet has set a count.
            int oldMiniBossCount = MiniBossCount;
            MiniBossCount = 4 - data.killnumm;
            ShowFourFloorDuQuanTime(oldMiniBossCount > 0);
        }


        public void ShowFourFloorDuQuanTime(bool setFalse)
        {
            if (mSceneUIClass != MapGameMode.UnderCity4)
                return;

            if (MiniBossCount == 0)
            {
                //如果入口的倒计时是true 就不要刷新了
                if (setFalse && !(mActivityBeginTime > 0)) Canvas_TimeOut.SetVisibility(false, false);
            }
            else
            {
                Canvas_TimeOut.SetVisibility(true, false);
                // With minions left, the countdown panel shows the kill hint instead of a time.
                TMText_TimeOut.text = Global.GetLang("UnderCityKillFourBossHint");
            }
        }
        #endregion

        protected override void OnClose()
        {
            base.OnClose();
            // Clears the poison and scene-index caches so the next Init does not replay them.
            if (ObjPoison) ObjPoison.Destroy();
            mModule.UnderCityPoisonData = null;
            mModule.UnderCitySCUnderSceneIndex = null;
            // Saves the current auto-fight flag on floor modes, so Init can resume auto fight on
            // the next floor.
            if (!((int)mSceneUIClass < (int)MapGameMode.UnderCity1) )
                mModule.AutoFight = GameInstance.LocalData.AutoFightData.Fighting;

            // Destroys the display monster and safe-area markers, and clears the stored safe-area
            // end so the next scene starts without it.
            if (Monster) Monster.Destroy();

            if (SafeAreaObject_A) SafeAreaObject_A.Destroy();
            if (SafeAreaObject_B) SafeAreaObject_B.Destroy();
            mModule.UnderCitySafeAreaOverData = null;
        }
    }
}
