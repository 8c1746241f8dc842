using AldaRix.GameCore;
using AldaRix.GameFramework;
using ICSharpCode.SharpZipLib.Zip;
using Server.Data;
using Server.Tools;
using System;
using System.Collections.Concurrent;
using ZalbeRia;
using PELLAREX;
using Framework.Hotfix;


namespace AldaRix.GameLogic
{
    /// <summary>
    /// 摇杆界面的视图类  
    /// 控制摇杆控制器的创建与销毁
    /// </summary>
    public partial class JoystickUIView : UIView
    {
        public JoystickModule mLogic;
        public UpdateGameModule mUpdateModule;
        public SmartMap mSmartMap;
        /// <summary>
        /// 技能面板
        /// </summary>
        public CanvasPanel mSkillPanel;
        /// <summary>
        /// 飞行的面板
        /// </summary>
        public CanvasPanel mFlyPanel;
        /// <summary>
        /// 移动控制面板
        /// </summary>
        public CanvasPanel mMovePanel;
        /// <summary>
        /// 镜头功能面板
        /// </summary>
        public CanvasPanel mCamFunctionPanel;
        /// <summary>
        /// 左下角通用功能面板(自动寻路、自动打怪等)
        /// </summary>
        public CanvasPanel mLeftBottomPanel;
        /// <summary>
        /// 镜头切换按钮
        /// </summary>
        public CanvasPanel mCameraSwitchPanel;
        /// <summary>
        /// 自动寻路
        /// </summary>
        public CanvasPanel mFindPathDistancePanel;
        /// <summary>
        /// 自动寻路的目标
        /// </summary>
        public TMTextBlock mTargetText;
        /// <summary>
        /// 自动寻路的距离
        /// </summary>
        public TMTextBlock mDistanceText;
        /// <summary>
        /// 镜头切换
        /// </summary>
        public TMButton TMButton_QieHuan;
        /// <summary>
        /// 飞行按钮
        /// </summary>
        public TMButton FlyButton;
        public TMButton RideButton;
        /// <summary>
        /// 飞行&&骑乘
        /// </summary>
        public TMButton FlyRideButton;

        public CanvasPanel Canvas_FlyRide;
        
        public TMImage FlyRideImage;

        public PrefabWidget mFlyBtnEffect;

        /// <summary>
        /// 飞行上升按钮
        /// </summary>
        public TMButton mFlyUpBtn;
        /// <summary>
        /// 飞行下降按钮
        /// </summary>
        public TMButton mFlyDownBtn;
        /// <summary>
        /// 飞行加速按钮
        /// </summary>
        public TMButton mFlySprintBtn;

        /// <summary>
        /// 跳跃按钮
        /// </summary>
        public TMButton JumpButton;

        /// <summary>
        /// 交互按钮
        /// </summary>
        public TMButton mBtnAct;

        public TMButton mBtnReturn;
        /// <summary>
        /// 攻击按钮
        /// </summary>
        public TMButton HitButton;

        /// <summary>
        /// 镜头功能弹出按钮
        /// </summary>
        public TMButton mCamPanelToggleBtn;

        private TMImage TMImage_Spread;
        /// <summary>
        /// 镜头功能关闭按钮
        /// </summary>
        public TMButton mCamPanelToggleCloseBtn;

        /// <summary>
        /// 手机电量进度条
        /// </summary>
        public ProgressBar PRB_PhonePower;
        /// <summary>
        /// 经验条进度
        /// </summary>
        public ProgressBar PRB_RoleExp;
        /// <summary>
        /// 经验条结束表现
        /// </summary>
        public CanvasPanel Panel_ExpBarEnd;
        /// <summary>
        /// 主角等级的值
        /// </summary>
        public TMTextBlock TB_RoleLevel;
        /// <summary>
        /// 经验
        /// </summary>
        public TMTextBlock Text_EXP;
        /// <summary>
        /// These hold extra experience text next to Text_EXP. They are plain fields, so each one is
        /// null until it is bound.
        /// </summary>
        public TMTextBlock Text_EXP_1;
        public TMTextBlock Text_EXP_2;

        /// <summary>
        /// 网络通讯状态
        /// </summary>
        public TextBlock TB_PingValue;
        /// <summary>
        /// 当前显示时间
        /// </summary>
        public TMTextBlock TB_TimeNow;

        /// <summary>
        /// 自动战斗的特效
        /// </summary>
        public PrefabWidget mCanvas_AutoFightEffect;

        /// <summary>
        /// 自动战斗 面板
        /// </summary>
        public CanvasPanel AutoFightPanel;
        /// <summary>
        /// 自动战斗的按钮
        /// </summary>
        public TMButton mTMButton_AutoFight;
        /// <summary>
        /// 自动战斗的文本
        /// </summary>
        public TMTextBlock mTxt_ZiDong;

        //---------自动战斗 begin-----------//
        /// <summary>
        /// 自动战斗的特效
        /// </summary>
        public PrefabWidget mCanvas_AutoFightEffect2;

        /// <summary>
        /// 自动战斗 面板
        /// </summary>
        public CanvasPanel AutoFightPanel2;
        /// <summary>
        /// 自动战斗的按钮
        /// </summary>
        public TMButton mTMButton_AutoFight2;
        /// <summary>
        /// 自动战斗的文本
        /// </summary>
        public TMTextBlock mTxt_ZiDong2;
        //---------自动战斗 end-----------//

        public TMButton mGMButton;

        /// <summary>
        /// 自动拾取
        /// </summary>
        public TMButton mTMButton_PickUp;

        /// <summary>
        /// 拍照面板
        /// </summary>
        public CanvasPanel CanvasPanel_Photo;
        /// <summary>
        /// 拍照按鍵
        /// </summary>
        public TMButton TMButtonPhoto;

        /// <summary>
        /// 拍照红点
        /// </summary>
        public TMImage mHongDianOnPhoto;

        /// <summary>
        /// 玩家的任务提示时间
        /// </summary>
        public VerticalBox VerticalBox_181;

        /// <summary>
        /// 自动挂机的特效
        /// </summary>
        public PrefabWidget mCanvas_AutoFollowEffect;

        /// <summary>
        /// 地图  缩小地图的资源
        /// </summary>
        public PrefabWidget smartMapRes;

        /// <summary>
        /// 地图名Panel
        /// </summary>
        public CanvasPanel CanvasPanel_MapTitle;

        /// <summary>
        /// 辅助技能栏
        /// </summary>
		public CanvasPanel CanvasPanel_AssistPanel;
        /// <summary>
        /// 新辅助技能栏
        /// </summary>
        public CanvasPanel CanvasPanel_NewAssisPanel;
        /// <summary>
        /// 鼠标点击处的特效
        /// </summary>
        public PrefabWidget ClickEffect;
        /// <summary>
        /// 飞行状态下 冲刺 特效
        /// </summary>
        public PrefabWidget SprintEffect_Fly;
        /// <summary>
        /// 玩家骑马后 退出骑行的按钮
        /// </summary>
        public PrefabWidget mInterActionExitEffect;

        /// <summary>
        /// 下载按钮
        /// </summary>
        public TMButton mDownloadUI;

        public TMImage mRedPoint;

        /// <summary>
        /// 分包下载按钮右下角倒计时
        /// </summary>
        public PrefabWidget mDownloadCanvas;
        
        /// <summary>
        /// 下载在线礼包
        /// </summary>
        public VerticalBox VerticalBox_BeiDong;

        /// <summary>
        /// 游戏聊天窗口
        /// </summary>
        public CanvasPanel mGameChat;

        /// <summary>
        /// 天气功能
        /// </summary>
        public WeatherUIWidget weatherUIWidget;
        /// <summary>
        /// 变身技能界面
        /// </summary>
        public CanvasPanel Canvas_BianShen;

        /// <summary>
        /// 变身技能摇杆
        /// </summary>
        public CanvasPanel Canvas_BS_Arrow;

        /// <summary>
        /// 变身技能切换按钮
        /// </summary>
        public TMButton TMButton_BSSwitch;

        /// <summary>
        /// 变身技能切换(切麦)
        /// </summary>
        public TMButton TMButton_BS_QieHuan;

        /// <summary>
        /// 变身状态下的普攻按钮
        /// </summary>
        public TMButton DButton_NorAttack;

        /// <summary>
        /// 变身专属普攻的特效
        /// </summary>
        public PrefabWidget ClickDSNorEffect;
        /// <summary>
        /// 结婚状态下上升按钮
        /// </summary>
        public TMButton DButton_Up;

        /// <summary>
        /// 结婚状态下下降按钮
        /// </summary>
        public TMButton DButton_Down;

        /// <summary>
        /// 飞行上升图片
        /// </summary>
        public TMImage TMImage_FlyUp;

        /// <summary>
        /// 变身上升的图片
        /// </summary>
        public TMImage TMImage_BSFlyUp;

        /// <summary>
        /// 飞行下降图片
        /// </summary>
        public TMImage TMImage_FlyDown;

        /// <summary>
        /// 变身下降的图片
        /// </summary>
        public TMImage TMImage_BSFlyDown;

        /// <summary>
        /// 表示网络状态
        /// </summary>
        public CanvasPanel mWifiCanvas;
        /// <summary>
        /// 网络状态
        /// </summary>
        public TMImage mWifiSign1;
        /// <summary>
        /// 网络状态
        /// </summary>
        public TMImage mWifiSign2;
        /// <summary>
        /// 网络状态
        /// </summary>
        public TMImage mWifiSign3;
        /// <summary>
        /// 网络状态
        /// </summary>
        public TMImage mWifiSign4;

        /// <summary>
        /// 拥有红包的面板
        /// </summary>
        public CanvasPanel mCanvasPanel_HongBao;
        /// <summary>
        /// 自动领取红包按钮区
        /// </summary>
        public TMButton mRedPacketBtn;

        /// <summary>
        /// 表示信号状态
        /// </summary>
        public CanvasPanel mSignalCanvas;
        /// <summary>
        /// 信号状态
        /// </summary>
        public TMImage mSignalSign1;
        /// <summary>
        /// 信号状态
        /// </summary>
        public TMImage mSignalSign2;
        /// <summary>
        /// 信号状态
        /// </summary>
        public TMImage mSignalSign3;
        /// <summary>
        /// 信号状态
        /// </summary>
        public TMImage mSignalSign4;

        /// <summary>
        /// 拥有超级红包的面板
        /// </summary>
        public CanvasPanel mCanvasPanel_SuperHongBao;
        /// <summary>
        /// 自动领取超级红包按钮区
        /// </summary>
        public TMButton mSuperRedPacketBtn;

        /// <summary>
        /// 用于存放Buff图标的水平滚动框
        /// </summary>
        public HorizontalBox mBuffBox;

        /// <summary>
        /// 用于存放Debuff图标的水平滚动框
        /// </summary>
        public HorizontalBox mDebuffBox;

        /// <summary>
        /// 用于获取特殊技能图标的容器
        /// </summary>
        public VerticalBox mSpecialBox;

        /// <summary>
        /// 绑定UI摄像机切换按钮
        /// </summary>
        public TMButton BtnCameraSwitch;

        /// <summary>
        /// BtnCameraSwitch 上的图片
        /// </summary>
        public TMImage ImgCameraSwitch;

        /// <summary>
        /// 绑定UI摄像机景深开关
        /// </summary>
        public PELLAREX.Toggle ToggleCameraDOF;

        /// <summary>
        /// 绑定UI摄像机是否显示其他对象
        /// </summary>
        public PELLAREX.Toggle ToggleCameraShowOther;

        /// <summary>
        /// 飞行CD
        /// </summary>
        public PELLAREX.Image Image_FlyCD;

        /// <summary>
        /// 右下角CanvsPanel
        /// </summary>
        public CanvasPanel CanvasPanel_DownMiddle;

        /// <summary>
        /// 能量池
        /// </summary>
        public ProgressBar mPower;

        public CanvasPanel mGoodPanel;

        /// <summary>
        /// 用于提示玩家退出骑行的文本
        /// </summary>
        public TMButton mInterActionExit;

        /// <summary>
        /// 用于广播的图标以服务器管理消息 
        /// </summary>
        public HotfixObject messageIconWidget;

        /// <summary>
        /// 目标角色的头像
        /// </summary>
        public TMImage mTargetImage;

        /// <summary>
        /// 場景停放按鈕
        /// </summary>
        public TMButton mBtn_DongZuo;

        public TMButton mTMButton_Close;
        /// <summary>
        /// 轉生紅點
        /// </summary>
        public TMImage mTMImage_HongDian;
       
        public RichTextBlock mRichTextBlock_ZhuanNum;

        /// <summary>
        /// This starts as CanAct so that the first comparison against the last extra action has a
        /// defined baseline before any action has been recorded.
        /// </summary>
        public ExtActionTypes mLastExtAction = ExtActionTypes.CanAct;

        /// <summary>
        /// This is not cached. Each access walks GameInstance.Game.GameScene, so it always reflects
        /// the scene's current leader after a scene change. Do not store the result across scene
        /// loads in place of this property.
        /// </summary>
        public LeaderSprite Leader { get { return GameFramework.GameInstance.Game.GameScene.Leader; } }

        /// <summary>
        /// 小考核箱的Panel
        /// </summary>
        public CanvasPanel Cp_KaoHuoBoxPanel;
        /// <summary>
        /// 小考核紫色宝箱数量
        /// </summary>
        public TMTextBlock Tb_KaoHuoPurepleBoxNum;
        /// <summary>
        /// 小考核橙色宝箱数量
        /// </summary>
        public TMTextBlock Tb_KaoHuoOrangeBoxNum;
        /// <summary>
        /// 小考核紫色宝箱按钮
        /// </summary>
        public TMButton Btn_KaohuoPureple;
        /// <summary>
        /// 小考核橙色宝箱按钮
        /// </summary>
        public TMButton Btn_KaohuoOrange;
        /// <summary>
        /// 橙色宝箱背景图片
        /// </summary>
        public TMImage Im_OrangeBoxImage;
        /// <summary>
        /// 紫色宝箱背景图片
        /// </summary>
        public TMImage Im_PurepleBoxImage;
        /// <summary>
        /// 小考核紫色宝箱特效
        /// </summary>
        PrefabWidget Pw_KaohuoPurepleBox;
        /// <summary>
        /// 小考核橙色宝箱特效
        /// </summary>
        PrefabWidget Pw_KaohuoOrangeBox;

        /// <summary>
        /// 传导的进度条信息
        /// </summary>
        private ZMChuanDaoProgress mChuanDaoProgress;

        /// <summary>
        /// These three legion carry widgets start as null and stay null until they are created, so
        /// code that touches them must check for null first.
        /// </summary>
        private PrefabWidget mNodeLegionCarry = null;
        private ProgressBar mBarLegionCarry = null;
        private TMTextBlock mTxtLegionCarry = null;

        /// <summary>
        /// 经验加成展开面板
        /// </summary>
        public PrefabWidget Pw_ExpBoostDetial;

        public TMTextBlock mLblLevle;
        public TMTextBlock mLblExpPercent;
        public TMTextBlock mLblLevelNeedDay;
        public TMRichTextBlock RichText_ExtraExp;
        public TMRichTextBlock RichText_ExpFull;

        public TMButton TMButton_ExtraExp;

        /// <summary>
        /// 猎魔提醒界面
        /// </summary>
        public HotfixObject mLieMoTiXing = null;

        /// <summary>
        /// 猎魔提醒界面
        /// </summary>
        public PrefabWidget widgetLieMoTiXing = null;

        /// <summary>
        /// 可发表评论按钮动态展示计时器
        /// </summary>
        public DispatcherTimer mDispatcherTimer = null;

        public CanvasPanel mDonwloadingCanvasPanel;
        public CanvasPanel mDonwloadedCanvasPanel;
        public CanvasPanel mDonwloadStopCanvasPanel;
        public CanvasPanel mXieZhuTeXiaoCanvasPanel;

        public TMTextBlock mDownloadProcess;
        public TMImage mDownloadedCircleImage;

        /// <summary>
        /// This starts as None, so the first real connection type seen differs from the stored
        /// one and counts as a change.
        /// </summary>
        public ENetworkConnectionType mConnectionType = ENetworkConnectionType.None;

        public PrefabWidget interActionIcon;
        public PrefabWidget cuttingDownIcon;

        public TMImage mTMImage_Battery;

        public TMButton TMButton_GXYG;

        public TMImage _RedPoint;

        private CanvasPanel m_FogSites_Canvas;

        /// <summary>
        /// 萝兰圣湮（老版梦魔界面）
        /// </summary>
        public CanvasPanel mLuoLanShengYanPanel;
        public TMButton mLLSY_Btn;
        public TMTextBlock mLLSY_Des;
        public TMTextBlock mLLSY_Name;

        /// <summary>
        /// Despite its name, this is a CanvasPanel, not a text block. The assist countdown text
        /// lives in mTMTextBlock_AssistTimer below.
        /// </summary>
        public CanvasPanel mTMTextBlock_AssistEffect;
        public TMTextBlock mTMTextBlock_AssistTimer;

        public NPCVoiceoverView mNPCVoiceoverView;
        /// <summary>
        /// 建筑功能面板的父容器
        /// </summary>
        public CanvasPanel mCanvasPanel_GongNeng = null;
        /// <summary>
        /// This stays null until the icon widget is created, so code that uses it must check for
        /// null first.
        /// </summary>
        public HotfixObject serverFunctoinIconWidget = null;

        public FunctionOpenView mFunctionOpenView;

        private TMButton QieHuan_Btn;

        /// <summary>
        /// 明想按钮
        /// </summary>
        public TMButton mTMButton_MingXiang;
        /// <summary>
        /// 明想图片
        /// </summary>
        public TMImage mImage_XingXiang_JingDu;
        /// <summary>
        /// 明想父容器
        /// </summary>
        public CanvasPanel mCanvasPanel_MingXiang;

        /// <summary>
        /// 刷新单位的计时器
        /// </summary>
        public DispatcherTimer refreshTimer;
        /// <summary>
        /// 倒数切换的计时器
        /// </summary>
        public DispatcherTimer timerQieHuan;

        /// <summary>
        /// This stays null until the box widget is created, so code that uses it must check for
        /// null first.
        /// </summary>
        public PrefabWidget ZJMMangHe = null;

        public HotfixObject mHotfixSpellSword;
        public HotfixObject mHotfixRuneMagician;
        public HotfixObject mHotfixRevive;

        /// <summary>
        /// 游戏右上角VIP
        /// </summary>
        public TMButton mVipBtn;

        /// <summary>
        /// 特权图标的显示与否
        /// </summary>
        public CanvasPanel mCanvasPanel_TeQuan;
        /// <summary>
        /// This records whether the privilege icon's own logic wants it shown. It is kept apart
        /// from mCanvasPanel_TeQuan so that visibility can be decided without reading the panel's
        /// state.
        /// </summary>
        public bool teQuanIconLogicIsVisible;

        #region 案件调查相关
        /// <summary>
        /// 匹夫之勇按钮是否已经长按
        /// </summary>
        public bool HasLongPress = false;
        /// <summary>
        /// 匹夫之勇图标
        /// </summary>
        public QuadGoodsIcon icon;
        /// <summary>
        /// 当前匹夫数据
        /// </summary>
        public GoodsData currentGoodsData;
        #endregion

        #region 职业系统相关
        /// <summary>
        /// 当前角色最大经验值的缓存
        /// </summary>
        public long CLMaxExp;
        /// <summary>
        /// 当前角色等级的缓存
        /// </summary>
        public int LevelString;
        #endregion

        /// <summary>
        /// The chat panel starts as null until it is bound.
        /// </summary>
        public CanvasPanel ChatPanel = null;
        public TMEditableTextBox chatText;
        public TMButton TMButton_Chat;

        public TMTextBlock Text_ProcTest;
        public TMButton btnMail;
        /// <summary>
        /// There are two separate timers here, so each one can be started and stopped without
        /// affecting the other.
        /// </summary>
        private DispatcherTimer dispatcherTimerArea1;
        private DispatcherTimer dispatcherTimerArea2;

        public TMTextBlock TMText_PingNetwork;

        #region 传导进度条 传导块
        /// <summary>
        /// This start and end pair brackets the current conduction run. Both default to
        /// DateTime.MinValue until they are assigned, so an unset end never lies after an unset
        /// start.
        /// </summary>
        public System.DateTime timeChuanDaoStart;
        public System.DateTime timeChuanDaoEnd;
        #endregion

        #region 教学面板的相关

        /// <summary>
        /// The hint prefab and its rich text stay null until the teaching hint is built, so code
        /// that uses them must check for null first.
        /// </summary>
        public PrefabWidget TriggerHintPrefab = null;
        public RichTextBlock TriggerHintRichText = null;
        #endregion

        #region 辅助战斗计时相关
        /// <summary>
        /// The value is read lazily from the special parameter table on first use and cached in
        /// mAssistTimer. The config number is multiplied by 1000, so a configured 30 yields 30000;
        /// callers get the scaled figure, never the raw config value.
        /// </summary>
        public int AssistTimer
        {
            get
            {
                // Only a value of zero or below counts as "not loaded yet". If the config entry
                // itself yields 0 or a negative number, the cache never settles and the table is
                // read again on every access, still returning that non-positive result. A positive
                // value that was set elsewhere in the class is returned unchanged and is not
                // re-read here.
                if (mAssistTimer <= 0)
                    mAssistTimer = UnifiedConfig.SpecialPara.GetIntData("ZhanMengHelpTime") * 1000;
                return mAssistTimer;
            }
        }
        #endregion
    }
}
