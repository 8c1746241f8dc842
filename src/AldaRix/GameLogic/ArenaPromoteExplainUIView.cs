/*
 * Shows the arena promotion popup. It displays the current and next league tiers and whether the
 * player's ranking meets the next tier's condition. It also shows the next tier's challenge text
 * and reward icons, plus either a countdown or a start-challenge button. OnOpen looks up the
 * widgets, fills in static data from the league config, and gives SetWhetherPromote to the module
 * as its NPC-data callback. That callback chooses between the button and a countdown, and OnUpdate
 * then ticks the countdown once per second. Scene input is disabled while the popup is open and
 * re-enabled in OnClose.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 竞技场晋级说明界面试图
    /// </summary>
    public class ArenaPromoteExplainUIView : UIView
    {
        [ScriptField]
        public TMButton          mClose; // 关闭按钮
        [ScriptField]
        public RichTextBlock     mPromoteCondition_Text;           // 晋级条件文本
        [ScriptField]
        public TMTextBlock       mGoalAchieve_Text;
        [ScriptField]
        public TMImage           mBeforePromoteIcon_Image;         // 目前段位图标
        [ScriptField]
        public TMImage           mAfterPromoteIcon_Image;          // 晋级段位图标
        [ScriptField]
        public RichTextBlock     mPromoteExplain_Text;             // 晋级挑战NPC名说明文本
        [ScriptField]
        public TMButton          StartPromote_Btn;                 // 开始晋级挑战
        [ScriptField]
        public TMTextBlock       mBeforePromoteIconName_Text;      // 目前段位图标名称
        [ScriptField]
        public TMTextBlock       mAfterPromoteName_Text;           // 晋级后段位图标名称
        [ScriptField]
        public TMButton          mBackgroundClose_Btn;             // 点击界面外区域关闭按钮
    
        // 类私有变量定义区域
        public  ArenaMainModule      mSysModule = null;          // 系统模块
        ScrollBox                    mAwardList_ScrollBox;       // 晋级奖励列表
        /// <summary>
        /// Millisecond baseline for the once-per-second countdown steps in OnUpdate; it is set when
        /// the data is filled in and advanced by 1000 on each step.
        /// </summary>
        float                        mUIInitTime      = 0f;      // 界面启动时间戳
        /// <summary>
        /// Seconds left before the challenge opens; OnUpdate counts it down through 0 to -1 and
        /// then reveals the start button.
        /// </summary>
        long                         mCountdownTime   = 0;       // 挑战倒计时
        /// <summary>
        /// Set only by SetWhetherPromote when the challenge start lies in the future; OnUpdate does
        /// nothing until it is set and clears it when the countdown ends.
        /// </summary>
        bool                         mWhetherStartCountDown = false;
        TMTextBlock                  mTMText_DaoJiShi;
        CanvasPanel                  mPromoteAward_CanvasPanel;
        bool                         bAchievedPromote = false;

        /// <summary>
        /// 打开界面
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);
            mMainWindow = LoadUI("/Game/UI/JingJiChang/JinJiTiaoZhan1");
            AddToViewport();

            mSysModule = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
            mSysModule.RequestPromoteChallengedNPCList_UpMsg();
            // The callback is assigned with =, so it replaces any handler the module held before.
            mSysModule.RefreshChallengedNpcData_Dgt = SetWhetherPromote;

            // Widgets must be looked up before InitUIDatas, which writes to them.
            InitUIComponents();
            InitUIDatas();

            // 打开弹出框需要禁用人物操作
            GameInstance.Game.GameScene.DisableInput = true;
        }
        /// <summary>
        /// 关闭界面
        /// </summary>
        protected override void OnClose()
        {
            GameInstance.Game.GameScene.DisableInput = false;
            base.OnClose();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        public void InitUIComponents()
        {
            mClose                     = mMainWindow.GetWidgetByName("_Close") as TMButton;                                                 // 关闭按钮  
            mPromoteCondition_Text     = mMainWindow.GetWidgetByName("_PromoteCondition_Text") as RichTextBlock;                            // 晋级条件文本
            mGoalAchieve_Text          = mMainWindow.GetWidgetByName("_GoalAchieve_Text") as TMTextBlock;
            mBeforePromoteIcon_Image   = mMainWindow.GetWidgetByName("_BeforePromoteIcon_Image") as TMImage;                                // 目前段位图标
            mAfterPromoteIcon_Image    = mMainWindow.GetWidgetByName("_AfterPromoteIcon_Image") as TMImage;                                 // 晋级段位图标
            mPromoteExplain_Text       = mMainWindow.GetWidgetByName("_PromoteExplain_Text") as RichTextBlock;                             // 晋级挑战NPC名说明文本
            StartPromote_Btn           = mMainWindow.GetWidgetByName("_StartPromote_Btn") as TMButton;                                     // 开始晋级挑战
            mBeforePromoteIconName_Text = mMainWindow.GetWidgetByName("_BeforePromoteIconName_Text") as TMTextBlock;                       // 目前段位图标名称
            mAfterPromoteName_Text      = mMainWindow.GetWidgetByName("_AfterPromoteName_Text") as TMTextBlock;                            // 晋级后段位图标名称
            mBackgroundClose_Btn = mMainWindow.GetWidgetByName("_BackgroundClose_Btn") as TMButton;                                        // 点击界面外区域关闭按钮
            mAwardList_ScrollBox = mMainWindow.GetWidgetByName("_AwardList_ScrollBox") as ScrollBox;                                       // 晋级奖励列表
            mTMText_DaoJiShi = mMainWindow.GetWidgetByName("_TMText_DaoJiShi") as TMTextBlock;                                             // 挑战倒计时
            mPromoteAward_CanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_Down") as CanvasPanel;                                     // 晋级奖励面板

            mClose.OnClick                              = Close_ClickEvt;
            StartPromote_Btn.OnClick                    = StartPromote_ClickEvt;
            mBackgroundClose_Btn.OnClick                = Close_ClickEvt;
        }
        /// <summary>
        /// 初始化控件数据
        /// </summary>
        public void InitUIDatas()
        {
            // Without module data nothing below runs, so the button, award panel and countdown are
            // not hidden here either.
            if (mSysModule == null || mSysModule.ArenaMainData == null) return;

            mUIInitTime = Time.milliseconds;
            ArenaLeagueVO vo = ConfigVO<ArenaLeagueVO>.Instance.GetData(mSysModule.ArenaMainData.PassLevel);
            // vo is the tier for PassLevel and voNext the tier above it; either may be null, and
            // almost all of the filling below is skipped when voNext is null.
            ArenaLeagueVO voNext = ConfigVO<ArenaLeagueVO>.Instance.GetData(mSysModule.ArenaMainData.PassLevel+1);

            // 晋级条件与目标对比
            if (voNext != null)
            {
                // A ranking of 0 or less never counts; otherwise it must be at or better than the
                // next tier's LevelCondition, e.g. LevelCondition 100 with ranking 80 is achieved
                // and ranking 101 is not.
                if(mSysModule.ArenaMainData.PassRanking > 0 && mSysModule.ArenaMainData.PassRanking <= voNext.LevelCondition)
                {
                    bAchievedPromote = true;
                    mGoalAchieve_Text.text = Global.GetLang("ArenaPromoteExplain_Achieved"); // 已达成
                    mGoalAchieve_Text.SetColor("6BC587FF"); // 绿色
                }
                else
                {
                    bAchievedPromote = false;
                    mGoalAchieve_Text.text = Global.GetLang("ArenaPromoteExplain_UnAchieved"); // 未达成
                    mGoalAchieve_Text.SetColor("DB3B3BFF"); // 红色
                }

                // 段位信息 || 晋级条件
                if (vo != null)
                {
                    mBeforePromoteIcon_Image.SetSprite(vo.Icon, true, true);
                    mBeforePromoteIconName_Text.text = vo.Name;
                }
                // At the top tier (PassLevel equal to PromoteMaxGoal) the after-promotion icon and
                // name are hidden; below it they are set visible explicitly before being filled.
                if(mSysModule.ArenaMainData.PassLevel == mSysModule.PromoteMaxGoal)
                {
                    mAfterPromoteIcon_Image.SetVisibility(false, false);
                    mAfterPromoteName_Text.SetVisibility(false, false);
                }
                else
                {
                    mAfterPromoteIcon_Image.SetVisibility(true, false);
                    mAfterPromoteName_Text.SetVisibility(true, false);
                
                    if (voNext != null)
                    {
                        mAfterPromoteIcon_Image.SetSprite(voNext.Icon, true, true);
                        mAfterPromoteName_Text.text = voNext.Name;
                    }
                }
                if(voNext != null)
                {
                    mPromoteCondition_Text.text = string.Format(Global.GetLang("ArenaPromoteExplain_Condition"),
                        Global.ToString_Region(voNext.LevelCondition));
                    mPromoteExplain_Text.text = string.Format(Global.GetLang("ArenaPromoteExplain_Contents"),
                        voNext.LevelNPCName_Language);
                }
            }

            // 晋级挑战奖励
            StartPromote_Btn.SetVisibility(false, false, true);         // 挑战按钮
            mPromoteAward_CanvasPanel.SetVisibility(false, false);       // 晋级奖励面板
            mTMText_DaoJiShi.SetVisibility(false, false);               // 倒计时文本
            // LevelAwardItem is a '|' separated list and empty entries are dropped, so "a||b|"
            // gives two items.
            string[] tempAwardArray = voNext != null ? voNext.LevelAwardItem.Split("|".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries) : null;
            if (tempAwardArray != null && tempAwardArray.Length > 0)
            {
                // The scroll box is cleared only when there is at least one award; then one goods
                // icon with a tip event is added per entry.
                mAwardList_ScrollBox.ClearChildren();

                for (int i = 0; i < tempAwardArray.Length; i++)
                {
                    QuadGoodsIcon tempIcon = new QuadGoodsIcon();
                    tempIcon.AddGoodsTipEvent();
                    tempIcon.SetGoodsData(GoodsManager.Parse(tempAwardArray[i]));
                    mAwardList_ScrollBox.AddChild(tempIcon.MainWidget);
                }
            }
        }

        /// <summary>
        /// 是否可以挑战晋级对象，并获取NPC数据
        /// </summary>
        private void SetWhetherPromote()
        {
            if (mSysModule == null || mSysModule.BeChallengedNpcDatas == null) return;

            long tServerTick = Global.GetCorrectLocalTime();
            // The difference between corrected local time and the challenge start is divided by
            // 1000 and treated as seconds; integer division truncates toward zero, so -1500
            // becomes -1.
            long deltaTicks = (tServerTick - mSysModule.BeChallengedNpcDatas.startTicks) / 1000;

            // The button shows only once the start has passed by at least a whole second; at
            // exactly 0, neither the button nor the countdown appears.
            StartPromote_Btn.SetVisibility(deltaTicks > 0, false, true);      // 挑战按钮

            if (deltaTicks < 0)
            {
                // 挑战等级倒计时
                mCountdownTime = (long)Mathf.Abs(deltaTicks); //剩余时间（秒）
                mWhetherStartCountDown = true;

                // 晋级奖励面板
                mPromoteAward_CanvasPanel.SetVisibility(true, false);       // 晋级奖励面板
                mTMText_DaoJiShi.SetVisibility(true, false);               // 倒计时文本
            }
        }

        
        protected override void OnUpdate()
        {
            base.OnUpdate();

            // 服务器挑战时间倒计时
            if (mWhetherStartCountDown)
            {
                float deltaTime = Time.milliseconds - mUIInitTime;
                // A step happens only once at least 1000 ms have passed since the baseline.
                if (deltaTime >= 1000)
                {
                    // 0 is still displayed, so a countdown of 3 shows 3, 2, 1, 0 over four steps,
                    // and the fifth step swaps in the start button.
                    if (mCountdownTime >= 0)
                    {
                        string tDateTimeStr = string.Empty;
                        // tDayTime is a count of hours. At 48 hours or more only whole days are
                        // shown, e.g. 200000 s is 55 hours, shown as 2 days; below that the
                        // day-hour-minute-second form with '-' is used.
                        long tDayTime = mCountdownTime / 3600;

                        if (tDayTime >= 48)
                        {
                            tDateTimeStr = ((tDayTime / 24).ToString() + Global.GetLang("STR_101239"));  //天
                        }
                        else
                        {
                            tDateTimeStr = UIHelper.FormatDHMS(mCountdownTime, "-");
                        }
                        mTMText_DaoJiShi.text = string.Format(Global.GetLang("ArenaSys_PromoteCountDown"),
                            tDateTimeStr);
                        mCountdownTime--;
                    }
                    else
                    {
                        StartPromote_Btn.SetVisibility(true, false, true);      // 挑战按钮
                        mPromoteAward_CanvasPanel.SetVisibility(false, false);       // 晋级奖励面板
                        mTMText_DaoJiShi.SetVisibility(false, false);               // 不显示倒计时
                        mWhetherStartCountDown = false;
                    }
                    // The baseline moves by exactly one second rather than to the current time, so
                    // time past 1000 ms carries into the next step; at most one step happens per
                    // frame.
                    mUIInitTime += 1000;
                }
            }
        }
        /// <summary>
        /// 开始晋级挑战按钮点击事件 
        /// </summary>
        public void StartPromote_ClickEvt()
        {
            // This popup is closed before the challenge window is opened.
            CloseWindow();
            UIViewManager.Instance.OpenWindow(UIViewID.ArenaPromoteChallenged);
        }
        /// <summary>
        /// 关闭按钮点击事件
        /// </summary>
        public void Close_ClickEvt()
        {
            // Both the close button and the background button route here, closing by view ID
            // through the manager.
            UIViewManager.Instance.CloseWindow(UIViewID.ArenaPromoteExplain);
        }
    }
}
