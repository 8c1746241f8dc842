/*
 * Drives a collect button bound to a widget named "Cutting", plus an optional "AutoCollect" panel.
 * RefreshUI stores the target sprite and checks the monster's config collect-buff list and the
 * leader's transform config. Then it either hides the button or shows it with OnClickFunc as its
 * handler. OnClickFunc runs a fixed chain of guards before DoCuttingDown picks a collect route by
 * monster type. m_IsActive gates clicks: OnClickFunc ignores them while it is false.
 * RefreshUIByType replaces the click handler with a type-specific one until the next RefreshUI
 * restores OnClickFunc.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameCore
{
    public class CuttingDownIcon
    {
        /// <summary>
        /// Set by RefreshUI and read by OnClickFunc and DoCuttingDown, which dereference it.
        /// </summary>
        public MonsterSprite m_TargetSprite;

        /// <summary>
        /// Set true when a refresh shows the button; Hide and ClearData set it false.
        /// </summary>
        public bool m_IsActive;
        public bool m_IsLastClicked;
        public PELLAREX.TMButton m_Button;
        public CanvasPanel AutoCollect;
        /// <summary>
        /// Time.milliseconds of the last click that passed the throttle; starts at 0.
        /// </summary>
        public int m_ClickCD;

        /// <summary>
        /// True until an Init overload finds a TMButton named "Cutting".
        /// </summary>
        public bool IsNull()
        {
            if (m_Button == null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// m_TargetSprite and m_ClickCD are left unchanged.
        /// </summary>
        public void ClearData()
        {
            m_Button = null;
            AutoCollect = null;
            m_IsActive = false;
            m_IsLastClicked = false;
        }

        public CuttingDownIcon()
        {
            ClearData();
        }

        /// <summary>
        /// Does nothing while no button is bound. A found AutoCollect panel is hidden together with
        /// the button. When the button is shown, the panel shows only if the scene is in
        /// auto-collect mode.
        /// </summary>
        public void SetVisibility(bool visibility)
        {
            if (m_Button == null)
            {
                return;
            }
            m_Button.SetVisibility(visibility);
            if (AutoCollect)
            {
                if (!visibility)
                    AutoCollect.SetVisibility(false);
                else
                    AutoCollect.SetVisibility(GameInstance.Game.GameScene.IsAutoCollect);
            }
        }

        /// <summary>
        /// Looks widgets up with GetWidgetByName. The other overload is the same except it uses
        /// FindWidgetByName. If "Cutting" is missing or not a TMButton, AutoCollect may still be
        /// set while the button stays null.
        /// </summary>
        public void InitCuttingDownIcon(PrefabWidget buildSource)
        {
            if (buildSource == null)
            {
                return;
            }
            m_Button = buildSource.GetWidgetByName("Cutting") as TMButton;
            AutoCollect = buildSource.GetWidgetByName("AutoCollect") as CanvasPanel;
            if (m_Button == null)
            {
                return;
            }

            m_Button.OnClick = OnClickFunc;
            SetVisibility(false);
        }

        public void InitCuttingDownIcon(TMWidgetComponent buildSource)
        {
            if (buildSource == null)
            {
                return;
            }
            m_Button = buildSource.FindWidgetByName("Cutting") as TMButton;
            AutoCollect = buildSource.FindWidgetByName("AutoCollect") as CanvasPanel;

            if (m_Button == null)
            {
                return;
            }

            m_Button.OnClick = OnClickFunc;
            SetVisibility(false);
        }

        /// <summary>
        /// m_Button is dereferenced without a check, so an Init overload must have bound it. Only
        /// DoubleRide gets a new sprite. For any other type the sprite stays and the new handler
        /// does nothing.
        /// </summary>
        public void RefreshUIByType(MonsterTypes type)
        {
            switch (type)
            {
                case MonsterTypes.DoubleRide:
                {
                    m_Button.SetSprite("/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen3/Frames/Button_likai_png");
                } break;
            }
                

            // The lambda captures type. At click time it fetches the current DoubleRide guide
            // action and calls LeaveClick only if one is active.
            m_Button.OnClick = () =>
            {
                switch (type)
                {
                    case MonsterTypes.DoubleRide:
                        {
                            TaskGuideNPCAction_DoubleRide action =
                                ModuleManager.Instance.GetUILogic<TaskGuideNPCModule>()
                                    .GetCurActiveAction(TaskGuideNPCActionType.DoubleRide) as
                                    TaskGuideNPCAction_DoubleRide;
                            if (action != null)
                            {
                                action.LeaveClick();
                            }
                        }
                        break;
                }
            };

            if (CuttingDownManager.IsInCuttingDown())
            {
                SetVisibility(false);
            }
            else
            {
                SetVisibility(true);
            }

            m_IsActive = true;
        }
        /// <summary>
        /// Three-way decision. Example: the config lists buffs {5,7} and the leader's BianShenID is
        /// 3. The list is non-empty and lacks 3, so the button hides (unless auto-collecting). With
        /// ID 5 the first test passes. Then, if BianShenVO for 5 has CanCollect false, it also
        /// hides. A missing config entry or an empty list skips the first test.
        /// </summary>
        public void RefreshUI(MonsterSprite tempSprite)
        {
            if (IsNull())
            {
                return;
            }
            if (tempSprite == null)
            {
                return;
            }
            // The panel is set first. Hide below calls SetVisibility(false), which turns it off
            // again.
            bool isAutoCollect = GameInstance.Game.GameScene.IsAutoCollect;
            // AutoCollect is checked here the same way as in SetVisibility.
            if (AutoCollect)
                AutoCollect.SetVisibility(isAutoCollect);
            if (tempSprite == null && isAutoCollect)
            {
                return;
            }
            // Stored even when a branch below hides the button, so a later click still has a
            // target once it is reactivated.
            m_TargetSprite = tempSprite;


	        var leaderBianshenId = GameInstance.Game.GameScene.Leader.BianShenID;
	        var monsterData = ConfigVO<CrystalMonster>.Instance.GetData(m_TargetSprite.monsterVo.ID);
	        if (monsterData != null && monsterData.CaiJiBuffList.Count > 0 &&
	            !monsterData.CaiJiBuffList.Contains(leaderBianshenId))
	        {
				// 没有对应的放弃变身配置, cantcai
		        if (!isAutoCollect) Hide();
	        }
	        else if (leaderBianshenId > 0 && !ConfigVO<BianShenVO>.Instance.GetData(leaderBianshenId).CanCollect)
	        {
		        // In auto-collect mode the button state is left as it was instead of hidden.
		        if (!isAutoCollect) Hide();
	        }
            else
            {
	            // An empty path keeps the button's current sprite.
	            string button_txt_path = MonsterTypeBehaviour.GetCutDownIconByMonsterType((int)m_TargetSprite.MonsterType);
	            if(!string.IsNullOrEmpty(button_txt_path)) m_Button.SetSprite(button_txt_path);
                // Restores OnClickFunc, undoing any handler set by RefreshUIByType.
                m_Button.OnClick = OnClickFunc;

                // During auto-collect the button stays visible even while the leader is in a
                // cutting state.
                if (CuttingDownManager.IsInCuttingDown() && !isAutoCollect)
                {
                    SetVisibility(false);
                }
                else
                {
                    SetVisibility(true);
                }

                m_IsActive = true;
            }
            }

        /// <summary>
        /// Guards run in order, and any failing one ends the click: inactive or no target,
        /// auto-collect active, throttle, renown auto task, crystal-mode times, no leader, already
        /// cutting, ghost state, map travel, type override. After them, constellation-type monsters
        /// open an NPC dialog; other monsters are collected.
        /// </summary>
        public void OnClickFunc()
        {
            if (!m_IsActive || m_TargetSprite == null) return;
            // While auto-collecting, a click stops auto-collect instead of starting a new collect.
            if (GameInstance.Game.GameScene.IsAutoCollect)
            {
                GameInstance.Game.GameScene.CancelAutoCollect();
                return;
            }
            // Example: last accepted click at 10000 ms, now 10300. 300 < 500, so a hint shows and
            // m_ClickCD keeps 10000; the window runs from the last accepted click.
            if (Time.milliseconds - m_ClickCD < 500)
            {
                Super.HintMainText("STR_101429");
                return;
            }
            // Recorded before the remaining guards, so a click they reject still restarts the 500
            // ms window.
            m_ClickCD = Time.milliseconds;
            if (TaskModule.Instance.CurrentIsAutoRunShengWangTask) return;
            
            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ShuiJingHuanJing)
            {
                if (SJHJHotfixGameInterface.GetIsTimesEnough() == false)
                {
                    Super.HintMainText("Shuijin_DontHaveTimes");
                    return;
                }
            }
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            if (leader == null) return;
            if (CuttingDownManager.IsInCuttingDown())
            {
                return;
            }

            if (leader.IsInGhostState)
            {
                Super.HintMainText("Ghost_DontCaiJi");
                return;
            }

            if (leader.RoleAction.ActiveState == GActions.MapTravel) return;
	        // A true result means the type's own handler took the click.
	        if (MonsterTypeBehaviour.OverrideCutDownFunction((int) m_TargetSprite.MonsterType)) return;

            if (m_TargetSprite.MonsterType == MonsterTypes.ConstellationMonster || m_TargetSprite.MonsterType == MonsterTypes.GoldenArmyCS)
            {
                ConstellationHotfixGameInterface.SetNPCDialogId(m_TargetSprite.ExtensionID);
                ConstellationHotfixGameInterface.Constellation_NpcDialog(m_TargetSprite.RoleID);
            }
            else if (leader.RoleAction.IsOnGround)
            {
                DoCuttingDown();
            }
            else
            {
                // An airborne leader first leaves fly state. Collecting starts in the callback.
                GameInstance.Game.GameScene.Leader.ToggleFlyState(false, delegate
                {
                    DoCuttingDown();
                });
            }
        }

        // hide cutting down UI 
        private void Hide()
        {
            SetVisibility(false);
            m_IsActive = false;
        }

        /// <summary>
        /// Three routes. Timed collect and boss chests notify their manager and then run to the
        /// target via RunToCollect. Other monsters go through the scene-object logic with the
        /// type's skill id. If a manager instance is missing, only its notify/run step is skipped.
        /// </summary>
        private void DoCuttingDown()
        {
            if (m_TargetSprite.MonsterType == MonsterTypes.CaiJiByTime)
            {
                CaiJiSpecialTarget caiJiMgr = CaiJiManager.Instance.GetInstance<CaiJiSpecialTarget>();
                if (caiJiMgr != null)
                {
                    caiJiMgr.ClickTarget(m_TargetSprite.MData.RoleID);
                }
                GameInstance.Game.GameScene.RunToCollect(m_TargetSprite, 4);

                // In FogSites mode, a running auto-fight is cancelled so it does not compete with
                // the collect run.
                if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSites)
                {
                    if (GameInstance.LocalData.AutoFightData.Fighting)
                        GameInstance.Game.GameScene.CancelAutoFight(null, 0);
                }
            }
            else if (m_TargetSprite.MonsterType == MonsterTypes.BossTreasureBox)
            {
                CaiJiBossBaoXiang caiJiMgr = CaiJiManager.Instance.GetInstance<CaiJiBossBaoXiang>();
                if (caiJiMgr != null)
                {
                    caiJiMgr.Click(m_TargetSprite.MData.ExtensionID);
                }
                GameInstance.Game.GameScene.RunToCollect(m_TargetSprite, 4);
            }
            else
            {
                CaiJiSceneObject caiJiLogic = CaiJiManager.Instance.GetInstance<CaiJiSceneObject>();
                if (caiJiLogic != null)
                {
                    caiJiLogic.RunToCuttingDownTree(m_TargetSprite,
                        MonsterTypeBehaviour.GetCutDownSkillId((int) m_TargetSprite.MonsterType));
                }
            }

            // 开启自动采集设计的大部分
            if(Global.Data.roleData.Level > UnifiedConfig.SpecialPara.GetIntData("WorldGather_Level") && MonsterTypeBehaviour.IsNormalGatherMonster((int)m_TargetSprite.MonsterType))
            {
                // Reached only when the role level is strictly above the "WorldGather_Level"
                // setting and the type counts as a normal gather monster.
                GameInstance.Game.GameScene.StartAutoCollect(1000);
            }
        }
    }
}
