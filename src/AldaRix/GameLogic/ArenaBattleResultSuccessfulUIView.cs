/*
 * Shows the arena victory result screen and, after a countdown, leaves it. OnOpen loads the
 * layout, reads the leave countdown from config and fetches the arena module. InitUIComponents
 * then looks up the widgets and InitUIDatas fills them from the module's BattleResultData, taking
 * either the promotion branch or the ranking-challenge branch by battle type. Currency rewards
 * fill prebuilt slots in order, and a gold reward starts a hotfix fly effect after a delay.
 * OnUpdate ticks once per second; when the countdown runs out it either requests the next
 * promotion challenge or runs the same NPC script and close as the exit button.
 */
using Framework.Hotfix;
using Server.Data;
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.Audio;
using AldaRix.GameFramework;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 竞技场擂台赛胜利结算ui
    /// </summary>
    public class ArenaBattleResultSuccessfulUIView : UIView
    {
        /// <summary>
        /// Fetched in OnOpen before any init step runs. It supplies BattleResultData, ArenaMainData
        /// and MyRankOverChallengedRankNum, and OnClose clears that flag.
        /// </summary>
        public ArenaMainModule mSysModule = null;
        public PELLAREX.CanvasPanel mExit_CanvasPanel;
        public PELLAREX.RichTextBlock mExitCountDown_Text;
        public PELLAREX.TMButton mExit_Btn;
        public PELLAREX.HorizontalBox mCurrencyAward_HorizontalBox;
        public PELLAREX.CanvasPanel mRightPromote_CanvasPanel;
        public PELLAREX.TMImage mCurrenPromoteIcon_Image;
        public PELLAREX.TMTextBlock mCurrenPromoteName_Text;
        public PELLAREX.TMImage mTargetPromoteIcon_Image;
        public PELLAREX.TMTextBlock mTargetPromoteName_Text;
        public PELLAREX.CanvasPanel mRightChallenged_CanvasPanel;
        public PELLAREX.PrefabWidget mTargetRanking_Prefab;
        public PELLAREX.PrefabWidget mMyRanking_Prefab;
        public PELLAREX.TMImage mRankingUpIcon_Image;
        public PELLAREX.TMTextBlock mRankingUpValue_Text;
        public PELLAREX.TMTextBlock mLeftPromoteTimes_Text;
        public PELLAREX.TMImage mLeftPromoteSuccessful_Image;
        public PELLAREX.TMImage mLeftVictory_Image;
        public PELLAREX.TextBlock mBtnText_Text;
        public PELLAREX.PrefabWidget mVictoryEffect_Prefab;
        public PELLAREX.TMImage mLeftLineIcon_Image;
        public PELLAREX.TMImage mRightLineIcon_Image;

        #region 单位货币数组
        /// <summary>
        /// Holds one entry per child of mCurrencyAward_HorizontalBox, built in InitUIComponents.
        /// Rewards are matched to slots by position, so rewards beyond the slot count are not
        /// shown.
        /// </summary>
        List<CurrencyUIInfo> mListForCurrencyUI = new List<CurrencyUIInfo>();

        /// <summary>
        /// Icon and count are filled only when the slot is a HorizontalBox with exactly two
        /// children, the image first and the text second; otherwise both stay null.
        /// </summary>
        public class CurrencyUIInfo
        {
            public PELLAREX.HorizontalBox CurrencyPanel;
            public PELLAREX.TMImage CurrencyIcon;
            public PELLAREX.TextBlock CurrencyCount;
        }
        #endregion

        #region 段位晋级成功元素
        private PELLAREX.HorizontalBox mPromoteSuccess_Canvas;
        private PELLAREX.TMTextBlock mTMText_DuanWeiNow;
        private PELLAREX.TMTextBlock mTMText_DuanWeiNext;
        private PELLAREX.TMTextBlock mTMText_DuanWeiNum;
        public PrefabWidget jinBiDuiHuan;
        public CanvasPanel jinBiCanvas;
        #endregion

        /// <summary>
        /// Holds -1 until GetMaxNpcCount reads it from config, which falls back to 3 when the
        /// configured value is zero or negative.
        /// </summary>
        public int mMaxNpcCount = -1;
        /// <summary>
        /// True only when PromoteTimes equals mMaxNpcCount: with a limit of 3, PromoteTimes 2 gives
        /// false and 3 gives true. SetPromoteUIData and OnUpdate both branch on it.
        /// </summary>
        public bool mPromoteSuccessful = false;
        /// <summary>
        /// League row for PromoteID + 1, loaded in GetMaxNpcCount; it stays null if config has no
        /// such row, and then the target icon and name are left unchanged.
        /// </summary>
        public ArenaLeagueVO tTargetArenaLeagueVo = null;

        #region 胜利方领取奖励倒计时
        /// <summary>
        /// Seconds shown on the exit label. With 10, the labels 10 down to 0 appear over 11 ticks,
        /// fCountDown reaches -1, and the exit runs on the 12th tick, about 12 seconds after
        /// opening.
        /// </summary>
        public int fCountDown = 0; //倒计时时间
        public float fIntervalTime = 1f; //间隔时间
        /// <summary>
        /// Accumulates frame time. OnUpdate subtracts the interval instead of zeroing, so the
        /// leftover fraction carries into the next second and ticks do not drift.
        /// </summary>
        public double dTime = 0; //剩余时间
        /// <summary>
        /// Cleared after the promotion request so the expired countdown cannot fire the request
        /// again on later frames.
        /// </summary>
        public bool mIsExecuteUpdate = true;
        #endregion

        #region 获得金钱
        /// <summary>
        /// Created in InitUIComponents. OnUpdate forwards "Update" to it every frame, and OnClose
        /// sends "Close" and drops the reference; the delayed "Start" uses ?. so it does nothing
        /// once the reference is gone.
        /// </summary>
        private HotfixObject jinMangFlyEffect = null;
        #endregion

        /// <summary>
        /// 打开窗口时的回调
        /// 参数一般为：窗口类型，显示的初始数据
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);
            // The layout must be loaded here because InitUIComponents looks up every widget by
            // name inside mMainWindow.
            mMainWindow = LoadUI("/Game/UI/JingJiChang/JingJiJieSuanView", true, false);
            AddToViewport();

            // A missing or non-positive config value falls back to a 10-second countdown.
            fCountDown = UnifiedConfig.SpecialPara.GetIntData("ArenaLeaveTime");

            if (fCountDown <= 0)
            {
                fCountDown = 10;
            }
            // Must be set before InitUIComponents and InitUIDatas, which both read it; InitUIDatas
            // returns early if it or its BattleResultData is null.
            mSysModule = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
            InitUIComponents();
            InitUIDatas();
            // Hides the other arena UI and closes the battle info window so only the result screen
            // stays up.
            ArenaMainModule.SetOtherUIVisibleInArena(false);
            UIViewManager.Instance.CloseWindow(UIViewID.ArenaBattleInfoUI);
            TMAudioManager.PlayCue2D("VictoryEffect");
        }

        protected override void OnClose()
        {
            // Resets the ranking-order flag so a later result screen does not reuse it. The next
            // lines refresh the camera depth, hide names and stop the result sequence.
            mSysModule.MyRankOverChallengedRankNum = false;
            CameraManager.Instance.RefreshMainCameraDepth();
            GameInstance.Game.GameScene.IsAllNameVisible = false;
            FuBenJieSuanView.StopPlaySequence(true);

            jinMangFlyEffect.Invoke("Close");
            jinMangFlyEffect = null;
            base.OnClose();
        }

        protected override void OnUpdate()
        {
            // Drives the fly effect every frame, whether or not the countdown is still running.
            jinMangFlyEffect?.Invoke("Update");
            if (mIsExecuteUpdate)
            {
                dTime += Time.deltaTime;
                // At most one tick is handled per frame. If one long frame adds 2.5 seconds, a
                // single tick runs and 1.5 seconds carry over to the next frame.
                if (dTime >= fIntervalTime)
                {
                    // While fCountDown is zero or more, the label shows it and it drops by one.
                    // The exit path runs only on the tick after 0 has been shown.
                    if (fCountDown >= 0)
                    {
                        mExitCountDown_Text.text = string.Format("({0}s)", Global.ToString_Region(fCountDown));
                        fCountDown -= 1;
                    }
                    else
                    {
                        //发送晋级挑战消息
                        if(mSysModule.BattleResultData.BattleType == (int)ArenaMainModule.EBattleType.EPromote && mPromoteSuccessful == false)
                        {
                            CloseWindow();
                            mSysModule.RequestStartPromoteChallenged_UpMsg();
                            mIsExecuteUpdate = false;
                        }
                        else
                        {
                            GameInstance.Game.SpriteRunNPCScript(1000000,10);
                            CloseWindow();
                        }
                    }
                    // Removes one interval and keeps the remainder, so the next tick still lands
                    // on a whole second.
                    dTime -= fIntervalTime;
                }
            }
        }


        /// <summary>
        /// 初始化UI组件
        /// </summary>
        public void InitUIComponents()
        {
            // Each lookup uses `as`, so a widget whose name is missing or whose type does not
            // match comes back null.
            mExit_CanvasPanel = this.mMainWindow.GetWidgetByName("_Exit_CanvasPanel") as PELLAREX.CanvasPanel;
            this.mExitCountDown_Text = this.mMainWindow.GetWidgetByName("_ExitCountDown_Text") as PELLAREX.RichTextBlock;
            this.mExit_Btn = this.mMainWindow.GetWidgetByName("_Exit_Btn") as PELLAREX.TMButton;
            this.mCurrencyAward_HorizontalBox = this.mMainWindow.GetWidgetByName("_CurrencyAward_HorizontalBox") as PELLAREX.HorizontalBox;

            this.mRightPromote_CanvasPanel = this.mMainWindow.GetWidgetByName("_RightPromote_CanvasPanel") as PELLAREX.CanvasPanel;
            this.mCurrenPromoteIcon_Image = this.mMainWindow.GetWidgetByName("_CurrenPromoteIcon_Image") as PELLAREX.TMImage;
            this.mCurrenPromoteName_Text = this.mMainWindow.GetWidgetByName("_CurrenPromoteName_Text") as PELLAREX.TMTextBlock;
            this.mTargetPromoteIcon_Image = this.mMainWindow.GetWidgetByName("_TargetPromoteIcon_Image") as PELLAREX.TMImage;
            this.mTargetPromoteName_Text = this.mMainWindow.GetWidgetByName("_TargetPromoteName_Text") as PELLAREX.TMTextBlock;

            this.mRightChallenged_CanvasPanel = this.mMainWindow.GetWidgetByName("_RightChallenged_CanvasPanel") as PELLAREX.CanvasPanel;
            this.mTargetRanking_Prefab = this.mMainWindow.GetWidgetByName("_TargetRanking_Prefab") as PELLAREX.PrefabWidget;
            this.mMyRanking_Prefab = this.mMainWindow.GetWidgetByName("_MyRanking_Prefab") as PELLAREX.PrefabWidget;
            this.mRankingUpIcon_Image = this.mMainWindow.GetWidgetByName("_RankingUpIcon_Image") as PELLAREX.TMImage;
            this.mRankingUpValue_Text = this.mMainWindow.GetWidgetByName("_RankingUpValue_Text") as PELLAREX.TMTextBlock;
            this.mBtnText_Text = this.mMainWindow.GetWidgetByName("_BtnText_Text") as PELLAREX.TextBlock;

            this.mVictoryEffect_Prefab = this.mMainWindow.GetWidgetByName("_VictoryEffect_Prefab") as PELLAREX.PrefabWidget;
            // These widgets live inside the victory effect prefab. Both line icons start hidden,
            // and only the unfinished-promotion branch shows them again.
            if (mVictoryEffect_Prefab != null)
            {
                this.mLeftPromoteTimes_Text = mVictoryEffect_Prefab.GetWidgetByName("_LeftPromoteTimes_Text") as PELLAREX.TMTextBlock;
                this.mLeftVictory_Image = mVictoryEffect_Prefab.GetWidgetByName("_LeftVictory_Image") as PELLAREX.TMImage;
                this.mLeftPromoteSuccessful_Image = mVictoryEffect_Prefab.GetWidgetByName("_LeftPromoteSuccessful_Image") as PELLAREX.TMImage;
                this.mLeftLineIcon_Image = this.mVictoryEffect_Prefab.GetWidgetByName("_LeftLineIcon_Image") as PELLAREX.TMImage;
                this.mRightLineIcon_Image = this.mVictoryEffect_Prefab.GetWidgetByName("_RightLineIcon_Image") as PELLAREX.TMImage;

                this.mLeftLineIcon_Image.SetVisibility(false);
                this.mRightLineIcon_Image.SetVisibility(false);
            }

            // The promotion-result widgets start hidden; SetPromoteUIData shows the ones for its
            // branch.
            this.mPromoteSuccess_Canvas = this.mMainWindow.GetWidgetByName("PromoteSuccess_Canvas") as PELLAREX.HorizontalBox;
            this.mTMText_DuanWeiNow = this.mMainWindow.GetWidgetByName("TMText_DuanWeiNow") as PELLAREX.TMTextBlock;
            this.mTMText_DuanWeiNext = this.mMainWindow.GetWidgetByName("TMText_DuanWeiNext") as PELLAREX.TMTextBlock;
            this.mTMText_DuanWeiNum = this.mMainWindow.GetWidgetByName("TMText_DuanWeiNum") as PELLAREX.TMTextBlock;
            this.mTMText_DuanWeiNum.SetVisibility(false);
            this.mPromoteSuccess_Canvas.SetVisibility(false);

            // The fly effect is built from the JinBiDuiHuan prefab and its JinBi canvas, then
            // given EndWidget through SetEndWidget; it does not start until InitUIDatas schedules
            // "Start".
            jinBiDuiHuan = mMainWindow.GetWidgetByName("JinBiDuiHuan") as PrefabWidget;
            jinBiCanvas = (jinBiDuiHuan.GetWidgetByName("JinBi") as CanvasPanel);
            var end = (mMainWindow.GetWidgetByName("EndWidget") as CanvasPanel);
            jinMangFlyEffect = HotfixManager.Instance.Instantiate("AldaRix.GameLogic.JinMangFlyEffect", jinBiDuiHuan, jinBiCanvas, null, null);
            jinMangFlyEffect.Invoke("SetEndWidget", end);

            //初始化单位货币UI数组
            int childCount = mCurrencyAward_HorizontalBox.GetChildCount();
            Widget child = null;
            CurrencyUIInfo currency = null;
            for (int i = 0; i < childCount; i++)
            {
                currency = new CurrencyUIInfo();
                child = this.mCurrencyAward_HorizontalBox.GetChildAt(i);
                currency.CurrencyPanel = child as PELLAREX.HorizontalBox;
                // A child that is not a two-child HorizontalBox keeps null icon and count fields
                // but is still added, so slot positions stay aligned with the box's children.
                if ((currency.CurrencyPanel != null) && (currency.CurrencyPanel.GetChildCount() == 2))
                {
                    currency.CurrencyIcon = currency.CurrencyPanel.GetChildAt(0) as PELLAREX.TMImage;
                    currency.CurrencyCount = currency.CurrencyPanel.GetChildAt(1) as PELLAREX.TextBlock;
                }
                currency.CurrencyPanel.SetVisibility(false);
                mListForCurrencyUI.Add(currency);
            }
        }

        public void InitUIDatas()
        {
            // Without the module or result data, no panel is set up and no reward is shown.
            if (mSysModule == null || mSysModule.BattleResultData == null) return;

            // Battle types other than promotion and challenge fill neither right-hand panel.
            switch ((ArenaMainModule.EBattleType)mSysModule.BattleResultData.BattleType)
            {
                case ArenaMainModule.EBattleType.EPromote:
                    SetPromoteUIData();
                    break;
                case ArenaMainModule.EBattleType.EChallenged:
                    SetChallengedUIData();
                    break;
            }

            // Set only when one of the shown rewards is gold; it decides whether the fly effect
            // starts.
            bool playGetJinBi = false;
            //单位货币
            if (mSysModule.BattleResultData.ResultAwardData != null && mSysModule.BattleResultData.ResultAwardData.mMoneyItems != null && mSysModule.BattleResultData.ResultAwardData.mMoneyItems.Count > 0)
            {
                int index = 0;
                // Rewards go into slots in the dictionary's enumeration order. index still grows
                // when no slot is left, so with three rewards and two slots the third is skipped,
                // and if that third is gold the fly effect does not start.
                foreach (KeyValuePair<int, long> TempItemKeyValue in mSysModule.BattleResultData.ResultAwardData.mMoneyItems)
                {
                    if (mListForCurrencyUI.Count > index)
                    {
                        CurrencyUIInfo CurrencyUI = mListForCurrencyUI[index];
                        if (CurrencyUI != null)
                        {
                            CurrencyUI.CurrencyPanel.SetVisibility(true);
                            if (TempItemKeyValue.Key == (int)MoneyTypes.JinBi) playGetJinBi = true;
                            CurrencyUI.CurrencyIcon.SetSprite(Global.GetMoneyIconPathByType((MoneyTypes)TempItemKeyValue.Key));
                            // The long amount is cast to int before it is formatted.
                            CurrencyUI.CurrencyCount.text = Global.ToString_Region((int)TempItemKeyValue.Value);
                        }
                    }
                    index++;
                }
            }

            if (playGetJinBi)
            {
                // The fly effect starts 2 seconds after the screen opens; the ?. covers a window
                // closed within that delay, since OnClose nulls the reference.
                UIHelper.DelayInvoke(2f, delegate (object sender, System.EventArgs e) {
                    jinMangFlyEffect?.Invoke("Start");
                });
            }
        }

        public void SetPromoteUIData()
        {
            mRightPromote_CanvasPanel.SetVisibility(true);
            mRightChallenged_CanvasPanel.SetVisibility(false);
            // Must run first: it loads tTargetArenaLeagueVo and sets mPromoteSuccessful, which the
            // rest of this method uses.
            GetMaxNpcCount();
            if (tTargetArenaLeagueVo != null)
            {
                this.mTargetPromoteIcon_Image.SetSprite(tTargetArenaLeagueVo.Icon);
                this.mTargetPromoteName_Text.text = tTargetArenaLeagueVo.Name;
                this.mTMText_DuanWeiNext.text = tTargetArenaLeagueVo.Name;
                mTMText_DuanWeiNext.SetColor(tTargetArenaLeagueVo.ArenaColor);
            }
            // The current league comes from PromoteID itself, while the target league came from
            // PromoteID + 1.
            ArenaLeagueVO tCurrenArenaLeague = ConfigVO<ArenaLeagueVO>.Instance.GetData(mSysModule.BattleResultData.PromoteID);
            if (tCurrenArenaLeague != null)
            {
                this.mCurrenPromoteIcon_Image.SetSprite(tCurrenArenaLeague.Icon);
                this.mCurrenPromoteName_Text.text = tCurrenArenaLeague.Name;
                this.mTMText_DuanWeiNow.text = tCurrenArenaLeague.Name;
                mTMText_DuanWeiNow.SetColor(tCurrenArenaLeague.ArenaColor);
            }
            // Unfinished promotion: shows the wins count and both line icons, relabels the button,
            // and points the exit click at the next challenge instead of leaving the arena.
            if (!mPromoteSuccessful)
            {
                mPromoteSuccess_Canvas.SetVisibility(false);
                this.mLeftPromoteSuccessful_Image.SetVisibility(false);
                this.mLeftPromoteTimes_Text.SetVisibility(true);
                // PromoteTimes is turned into a numeral by GetPerChineseNum and placed into a
                // localized format string; the same value feeds the text below.
                this.mLeftPromoteTimes_Text.text = string.Format(Global.GetLang("STR_101625"), UtilityFunctions.GetPerChineseNum(mSysModule.BattleResultData.PromoteTimes));
                this.mLeftLineIcon_Image.SetVisibility(true);
                this.mRightLineIcon_Image.SetVisibility(true);
                this.mLeftVictory_Image.SetVisibility(true);
                this.mBtnText_Text.text = Global.GetLang("STR_101626");

                this.mTMText_DuanWeiNum.SetVisibility(true);
                this.mPromoteSuccess_Canvas.SetVisibility(false);
                this.mTMText_DuanWeiNum.text = String.Format(Global.GetLang("ArenaSys_PromoteNumHint"), UtilityFunctions.GetPerChineseNum(mSysModule.BattleResultData.PromoteTimes));

                // Replaces any earlier handler, so both the button and the Android back key start
                // the next challenge.
                this.mExit_Btn.OnClick = delegate ()
                {
                    CloseWindow();
                    mSysModule.RequestStartPromoteChallenged_UpMsg();
                };

                // The animation plays only if mMainWindow still tests true when the 0.8 second
                // delay fires, so a window closed within that time is not touched.
                UIHelper.DelayInvoke(0.8f, delegate (object sender, System.EventArgs e) {
                    if (mMainWindow)
                        mMainWindow.PlayUMGAnimationByName("RecoverAn");
                });
            }
            else
            {
                // Finished promotion: shows the success image and the current-to-next league
                // panel, and SetExitInfo gives the button the normal leave handler.
                this.mLeftPromoteSuccessful_Image.SetVisibility(true);
                this.mLeftPromoteTimes_Text.SetVisibility(false);
                this.mLeftVictory_Image.SetVisibility(false);
                SetExitInfo();

                mTMText_DuanWeiNum.SetVisibility(false);
                mPromoteSuccess_Canvas.SetVisibility(true);

                UIHelper.DelayInvoke(0.8f, delegate (object sender, System.EventArgs e) {
                    if (mMainWindow)
                        mMainWindow.PlayUMGAnimationByName("DuanWeiAnim");
                });
                // Advances the locally held league id by one, for example PromoteID 4 becomes 5,
                // matching the target league shown on this screen.
                Global.Data.roleData.ArenaServerData.PromoteId = mSysModule.BattleResultData.PromoteID + 1;
            }
        }

        public void GetMaxNpcCount()
        {
            if (mSysModule == null || mSysModule.BattleResultData == null) return;

            // Besides the NPC count, this loads the next league's row and sets mPromoteSuccessful;
            // it returns early without touching any of them when the module or result data is
            // missing.
            tTargetArenaLeagueVo = ConfigVO<ArenaLeagueVO>.Instance.GetData(mSysModule.BattleResultData.PromoteID + 1);
            mMaxNpcCount = UnifiedConfig.SpecialPara.GetIntData("ArenaPassedNpcsProgress ");
            if (mMaxNpcCount <= 0)
                mMaxNpcCount = 3;
            // Uses exact equality, so a PromoteTimes above the limit also counts as unfinished.
            mPromoteSuccessful = mSysModule.BattleResultData.PromoteTimes == mMaxNpcCount;
        }

        public void SetChallengedUIData()
        {
            mRightPromote_CanvasPanel.SetVisibility(false);
            mRightChallenged_CanvasPanel.SetVisibility(true);
            mLeftVictory_Image.SetVisibility(true);
            mLeftPromoteSuccessful_Image.SetVisibility(false);
            this.mLeftPromoteTimes_Text.SetVisibility(false);

            this.mRankingUpValue_Text.text = Global.ToString_Region(mSysModule.BattleResultData.ChallengedUpNum);
            // The flag swaps which slot shows whom: when set, the opponent goes into the MyRanking
            // slot and the local player into the TargetRanking slot; otherwise the reverse. A null
            // player argument means the local player.
            if(mSysModule.MyRankOverChallengedRankNum)
            {
                SetBattlePlayerUI(mTargetRanking_Prefab, null);
                SetBattlePlayerUI(mMyRanking_Prefab, mSysModule.BattleResultData.BeChallengedPlayerData);
            }
            else
            {
                SetBattlePlayerUI(mMyRanking_Prefab, null);
                SetBattlePlayerUI(mTargetRanking_Prefab, mSysModule.BattleResultData.BeChallengedPlayerData);
            }
            SetExitInfo();

            // The same flag picks the animation: PaiMingAnim when it is clear, RecoverAn when it
            // is set, each after 0.8 seconds.
            if (!mSysModule.MyRankOverChallengedRankNum)
            {
                UIHelper.DelayInvoke(0.8f, delegate (object sender, System.EventArgs e) {
                    if (mMainWindow) mMainWindow.PlayUMGAnimationByName("PaiMingAnim");
                });
            }
            else
            {
                UIHelper.DelayInvoke(0.8f, delegate (object sender, System.EventArgs e) {
                    if (mMainWindow)
                        mMainWindow.PlayUMGAnimationByName("RecoverAn");
                });
            }
        }

        /// <summary>
        /// Used by challenges and finished promotions. It relabels the button and sets the exit
        /// handler to run the NPC script and close, which the countdown and back key also use.
        /// </summary>
        public void SetExitInfo()
        {
            this.mBtnText_Text.text = Global.GetLang("STR_101627");
            this.mExit_Btn.OnClick = delegate ()
            {
                GameInstance.Game.SpriteRunNPCScript(1000000,10);
                CloseWindow();
            };
        }

        /// <summary>
        /// Runs whatever exit handler the chosen branch set and always returns true.
        /// </summary>
        public override bool OnHandleAndroidBackBtnClicked()
        {
            if (mExit_Btn != null)
                Global.SafeRunAction(mExit_Btn.OnClick);
            return true;
        }

        /// <summary>
        /// A null vPlayerData fills the slot with the local player, taking the rank from
        /// ArenaMainData.PassRanking; otherwise it uses the opponent's fields. Ranks 1 to 3 show
        /// one of three medal images, and any other rank shows the number text.
        /// </summary>
        public void SetBattlePlayerUI(PELLAREX.PrefabWidget vPlayerPrefab, PlayerJingJiMiniData vPlayerData = null)
        {
            var _CombatPower_Text = vPlayerPrefab.GetWidgetByName("_CombatPower_Text") as PELLAREX.TMTextBlock;
            var _PlayerRankingNum_Text = vPlayerPrefab.GetWidgetByName("_PlayerRankingNum_Text") as PELLAREX.TMTextBlock;
            var _PlayerLevel_Text = vPlayerPrefab.GetWidgetByName("_PlayerLevel_Text") as PELLAREX.TMTextBlock;
            var _PlayerName_Text = vPlayerPrefab.GetWidgetByName("_PlayerName_Text") as PELLAREX.TMTextBlock;
            var _HeadIcon_Prefab = vPlayerPrefab.GetWidgetByName("_HeadIcon_Prefab") as PELLAREX.PrefabWidget;
            var mTMImage_PaiMing1 = vPlayerPrefab.GetWidgetByName("TMImage_PaiMing1") as PELLAREX.TMImage;
            var mTMImage_PaiMing2 = vPlayerPrefab.GetWidgetByName("TMImage_PaiMing2") as PELLAREX.TMImage;
            var mTMImage_PaiMing3 = vPlayerPrefab.GetWidgetByName("TMImage_PaiMing3") as PELLAREX.TMImage;

            // All three rank images and the number text are hidden first, so exactly one of the
            // four ends up visible after the branch below.
            TouXiangItem Item = new TouXiangItem(_HeadIcon_Prefab);
            Item.ShowLevel = false;
            mTMImage_PaiMing1.SetVisibility(false);
            mTMImage_PaiMing2.SetVisibility(false);
            mTMImage_PaiMing3.SetVisibility(false);
            _PlayerRankingNum_Text.SetVisibility(false);

            if (vPlayerData == null)
            {
                if(mSysModule.ArenaMainData.PassRanking == 1)
                {
                    mTMImage_PaiMing1.SetVisibility(true);
                }
                else if (mSysModule.ArenaMainData.PassRanking == 2)
                {
                    mTMImage_PaiMing2.SetVisibility(true);
                }
                else if (mSysModule.ArenaMainData.PassRanking == 3)
                {
                    mTMImage_PaiMing3.SetVisibility(true);
                }
                else
                {
                    _PlayerRankingNum_Text.SetVisibility(true);
                }
                // The number text is always set, but it is visible only when the rank is not 1, 2
                // or 3.
                _PlayerRankingNum_Text.text = Global.ToString_Region(mSysModule.ArenaMainData.PassRanking);

                _CombatPower_Text.text = Global.ToString_Region(Global.Data.roleData.CombatForce);
                _PlayerLevel_Text.text = Global.GetShowLevel(Global.Data.roleData.SchoolID, Global.Data.roleData.Level, Global.Data.roleData.Occupation);
                _PlayerName_Text.text = Global.Data.roleData.RoleName;
                // An empty headIconURL falls back to the default head icon for the role's
                // occupation and sex.
                Item.Init(Global.Data.roleData.RoleSex, 0, Global.Data.roleData.SchoolID, Global.Data.roleData.Level, Global.Data.roleData.Occupation, string.IsNullOrEmpty(Global.Data.roleData.headIconURL) ? OccupationVO.GetHeadIcon(Global.Data.roleData.Occupation, Global.Data.roleData.RoleSex) : Global.Data.roleData.headIconURL, fashion2DData: Global.Data.roleData.fashion2DData);
            }
            else
            {
                if (vPlayerData.league_ranking == 1)
                {
                    mTMImage_PaiMing1.SetVisibility(true);
                }
                else if (vPlayerData.league_ranking == 2)
                {
                    mTMImage_PaiMing2.SetVisibility(true);
                }
                else if (vPlayerData.league_ranking == 3)
                {
                    mTMImage_PaiMing3.SetVisibility(true);
                }
                else
                {
                    _PlayerRankingNum_Text.SetVisibility(true);
                }
                // The opponent's rank follows the same rule: images for ranks 1 to 3, and the
                // number text otherwise.
                _PlayerRankingNum_Text.text = Global.ToString_Region(vPlayerData.league_ranking);

                _CombatPower_Text.text = Global.ToString_Region(vPlayerData.combatForce);
                _PlayerLevel_Text.text = Global.GetShowLevel2(vPlayerData.SchoolId, vPlayerData.roleLevel, vPlayerData.occupationId);
                _PlayerName_Text.text = vPlayerData.roleName;
                // The opponent always gets the occupation default head icon; only the local player
                // can use a head icon URL.
                Item.Init(vPlayerData.sex, 0, vPlayerData.SchoolId, vPlayerData.roleLevel, vPlayerData.occupationId, OccupationVO.GetHeadIcon(vPlayerData.occupationId, vPlayerData.sex), fashion2DData: vPlayerData.Fashion2Data);
            }
        }
    }
}
