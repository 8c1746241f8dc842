/*
 * Shows the versus screen before an arena fight and closes itself after a configured number of
 * seconds. The local player's portrait, name, combat power, occupation icon and level appear on
 * the left, and the challenged player's on the right. OnOpen reads the duration, subscribes
 * SetBothVsPlayerInfo to the module's VS refresh delegate, blocks scene input and hides other
 * arena UI. OnClose unsubscribes the handler. OnUpdate builds whole seconds from frame deltas and
 * asks the view manager to close the window once the count has run out.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 竞技场Vs界面试图
    /// </summary>
    public class ArenaVsUIView : UIView
    {
        [ScriptField]
        public TMImage mLeftPlayerIcon_Image;           // 左边玩家图标
        [ScriptField]
        public TMTextBlock mLeftPlayerName_Text;        // 左边玩家名字
        [ScriptField]
        public TMTextBlock mLeftPlayerCombatPower_Text; // 左边玩家战斗力
        [ScriptField]
        public TMImage mLeftPlayerOccupationIcon_Image; // 左边玩家职业图标
        [ScriptField]
        public TMImage mRightPlayerIcon_Image;          // 右边边玩家图标
        [ScriptField]
        public TMTextBlock mRightPlayerName_Text;       // 右边边玩家名字
        [ScriptField]
        public TMTextBlock mRightPlayerCombatPower_Text;// 右边边玩家战斗力
        [ScriptField]
        public TMImage mRightPlayerOccupationIcon_Image;// 右边玩家职业图标
        [ScriptField]
        public TMTextBlock mLeftPlayerLevel_Text;       // 左边玩家等级
        [ScriptField]
        public TMTextBlock mRightPlayerLevel_Text;      // 右边玩家等级

        // 类私有变量区域
        public ArenaMainModule mSysModule = null;
        /// <summary>
        /// An int count of whole seconds left; the 10 here is replaced in OnOpen by the ArenaVSTime
        /// setting.
        /// </summary>
        public int fAnimationTotalTime = 10;        // 界面停留时间
        public float fIntervalTime = 1f;            // 倒计时间
        /// <summary>
        /// Seconds accumulated from frame deltas since the last one-second step.
        /// </summary>
        public double dTime = 0f;                   // 已经过去的时间

        /// <summary>
        /// 打开界面
        /// </summary>
        /// <param name="parameters"></param>
        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);
            mMainWindow = LoadUI("/Game/UI/JingJiChang/VS");
            AddToViewport();

            fAnimationTotalTime = UnifiedConfig.SpecialPara.GetIntData("ArenaVSTime");
            // A zero or negative setting falls back to 5 seconds.
            if (!(fAnimationTotalTime > 0)) { fAnimationTotalTime = 5; }
            mSysModule = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
            // Subscribed with += and removed with -= in OnClose, so this view is taken off the
            // module's delegate when it closes.
            mSysModule.RefreshVSPlayerInfo_Dgt += SetBothVsPlayerInfo;

            InitUIComponents();
            InitUIDatas();

            // 打开弹出框需要禁用人物操作
            GameInstance.Game.GameScene.DisableInput = true;
            // The static helper on the module hides other UI while the versus screen is shown.
            ArenaMainModule.SetOtherUIVisibleInArena(false);
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        protected override void OnClose()
        {
            mSysModule.RefreshVSPlayerInfo_Dgt -= SetBothVsPlayerInfo;
            base.OnClose();
        }
        /// <summary>
        /// 客户端时间转动
        /// </summary>
        protected override void OnUpdate()
        {
            dTime += Time.deltaTime;
            // Each full second lowers the count and keeps the leftover fraction of dTime. With
            // ArenaVSTime 3 the count reaches 0 after about 3 s, and the close request comes at
            // about 4 s.
            if (dTime >= fIntervalTime)
            {
                if (fAnimationTotalTime > 0)
                {
                    fAnimationTotalTime--;      // 倒计时
                    dTime -= fIntervalTime;     // 扣除已经过去的1秒
                }
                else
                {
                    // Once the count is 0, dTime is no longer reduced, so the close request
                    // repeats every frame until the window is gone.
                    UIViewManager.Instance.CloseWindow(UIViewID.ArenaVs);
                }
            }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        public void InitUIComponents()
        {
            mLeftPlayerIcon_Image = mMainWindow.GetWidgetByName("_LeftPlayerIcon_Image") as TMImage;                        // 左边玩家图标
            mLeftPlayerName_Text = mMainWindow.GetWidgetByName("_LeftPlayerName_Text") as TMTextBlock;                      // 左边玩家名字
            mLeftPlayerCombatPower_Text = mMainWindow.GetWidgetByName("_LeftPlayerCombatPower_Text") as TMTextBlock;        // 左边玩家战斗力
            mLeftPlayerOccupationIcon_Image = mMainWindow.GetWidgetByName("_LeftPlayerOccupationIcon_Image") as TMImage;    // 左边玩家职业图标
            mRightPlayerIcon_Image = mMainWindow.GetWidgetByName("_RightPlayerIcon_Image") as TMImage;                      // 右边边玩家图标
            mRightPlayerName_Text = mMainWindow.GetWidgetByName("_RightPlayerName_Text") as TMTextBlock;                    // 右边边玩家名字
            mRightPlayerCombatPower_Text = mMainWindow.GetWidgetByName("_RightPlayerCombatPower_Text") as TMTextBlock;      // 右边边玩家战斗力
            mRightPlayerOccupationIcon_Image = mMainWindow.GetWidgetByName("_RightPlayerOccupationIcon_Image") as TMImage;  // 右边玩家职业图标
            mLeftPlayerLevel_Text = mMainWindow.GetWidgetByName("_LeftPlayerLevel_Text") as TMTextBlock;                    // 左边玩家等级
            mRightPlayerLevel_Text = mMainWindow.GetWidgetByName("_RightPlayerLevel_Text") as TMTextBlock;                  // 右边玩家等级
        }

        /// <summary>
        /// 初始化控件数据
        /// </summary>
        public void InitUIDatas()
        {
            
        }

        /// <summary>
        /// The left side is filled from the local role data. If BeChallengedPlayerData is null the
        /// method returns after that, leaving the right-side widgets as they were.
        /// </summary>
        public void SetBothVsPlayerInfo()
        {
            // 左边玩家数据
            string tLeftImageSprite = OccupationVO.GetArenaPlayerIconByOccupation(Global.Data.roleData.OccupationID, Global.Data.roleData.RoleSex);
            mLeftPlayerIcon_Image.SetSprite(tLeftImageSprite, true, true);                     // 左边玩家图标
            mLeftPlayerName_Text.text = Global.Data.roleData.RoleName;                          // 左边玩家名字
            mLeftPlayerCombatPower_Text.text = Global.ToString_Region(Global.Data.roleData.CombatForce);       // 左边玩家战斗力
            mLeftPlayerOccupationIcon_Image.SetSprite(OccupationVO.GetArenaOccupationIcon(Global.Data.roleData.OccupationID), true, false);       // 左边玩家职业图标
            // The two sides use different level helpers: GetShowLevel with the role's Occupation
            // on the left, and GetShowLevel2 with occupationId on the right.
            mLeftPlayerLevel_Text.text = Global.GetShowLevel(Global.Data.roleData.SchoolID, Global.Data.roleData.Level, Global.Data.roleData.Occupation, true, false);           // 左边玩家等级

            // 右边玩家数据
            if (mSysModule.BeChallengedPlayerData == null) return;
            string tRightImageSprite = OccupationVO.GetArenaPlayerIconByOccupation(mSysModule.BeChallengedPlayerData.occupationId, mSysModule.BeChallengedPlayerData.sex);
            mRightPlayerIcon_Image.SetSprite(tRightImageSprite, true, true);                      // 右边边玩家图标
            mRightPlayerName_Text.text = mSysModule.BeChallengedPlayerData.roleName;                        // 右边边玩家名字
            mRightPlayerCombatPower_Text.text = Global.ToString_Region(mSysModule.BeChallengedPlayerData.combatForce);  // 右边边玩家战斗力
            mRightPlayerOccupationIcon_Image.SetSprite(OccupationVO.GetArenaOccupationIcon(mSysModule.BeChallengedPlayerData.occupationId), true, false); // 右边玩家职业图标
            mRightPlayerLevel_Text.text = Global.GetShowLevel2(mSysModule.BeChallengedPlayerData.SchoolId, mSysModule.BeChallengedPlayerData.roleLevel, mSysModule.BeChallengedPlayerData.occupationId, true, false);              // 右边玩家等级
        }
    }
}
