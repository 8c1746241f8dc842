/*
 * Runs the client-side work around a map change in two static steps. ChangeMapBeforeSceneInit
 * reads the setting row for the role's current map code and stores in IsAtlantisActionType whether
 * its MoveType is 1. SetMainUIForScene then rebuilds the main interface for the new map. It
 * classifies the previous map (from LastMapCode) and the current one into a MapGameMode, and
 * branches mostly on the current mode to open windows, start auto-fight or notify feature modules.
 * The static fields outlive a single change: m_CloseNormal is loaded from config once and reused,
 * and ChangeMapOpenViewID is a one-shot request that the next change opens and then resets to 0.
 */
namespace AldaRix.GameLogic
{
    using System;
    using System.Collections.Generic;
    using AldaRix.GameFramework;
    using ZalbeRia;
    using PELLAREX;
    using AldaRix.GameCore;
    using Game.Hotfix.Interface;

    public class ChangeMapModule
    {
        /// <summary>
        /// Rewritten on every ChangeMapBeforeSceneInit call, so it always describes the map code
        /// read at that moment and is false when that map has no setting row.
        /// </summary>
        public static bool IsAtlantisActionType = false;

        /// <summary>
        /// Map codes that get the NormalLeave button. It stays null until the first
        /// SetMainUIForScene call fills it from the WorldOut_MapID config entry; later calls reuse
        /// the same list.
        /// </summary>
        public static List<int> m_CloseNormal = null;

        /// <summary>
        /// A view to open after the next map change; only values above 0 are acted on. The delayed
        /// callback in SetMainUIForScene reads this field when it fires, not when it is scheduled,
        /// and sets it back to 0, so one request is used up by one change.
        /// </summary>
        public static int ChangeMapOpenViewID = 0;

        /// <summary>
        /// 切换地图前做的操作
        /// </summary>
        public static void ChangeMapBeforeSceneInit()
        {
            // Reads whatever MapCode the role data holds when this runs, so the flag describes
            // that map code.
            SettingMapVO settingMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);

            // A missing row is handled the same as a MoveType other than 1.
            if (settingMapVO == null || settingMapVO.MoveType != 1)
            {
                IsAtlantisActionType = false;
            }
            else
            {
                IsAtlantisActionType = true;
            }
        }
        /// <summary>
        /// 切换地图给主界面设置的东西
        /// </summary>
        public static void SetMainUIForScene()
        {
            // Lazy one-time load; the list is kept for later calls and is not rebuilt here.
            if (m_CloseNormal == null)
            {
                m_CloseNormal = new List<int>();
                m_CloseNormal.AddRange(UnifiedConfig.SpecialPara.GetIntArrData("WorldOut_MapID"));
            }

            GameInstance.Game.GameScene.SetCheckRedDotIntervalTime();
 
            // When the game-mode override returns true, none of the steps below run. That includes
            // the ChangeMap event, the main left-top window and the pending ChangeMapOpenViewID,
            // which then stays set for a later change.
            if (GameModeBehaviour.OverrideSetMainUIForScene()) return;
   
            if (!GameModeBehaviour.HideMapChangeHint())
            {
                if (Global.JoystickModule != null)
                {
                    // The hint is shown 0.1 seconds later, and the joystick module is checked
                    // again inside the callback because it may be gone by the time the delay ends.
                    UIHelper.DelayInvoke(0.1f, delegate (object sender, EventArgs e)
                    {
                        if (Global.JoystickModule != null)
                        {
                            Global.JoystickModule.ShowChangeMapInfo();
                        }
                    });
                }
            }

            UtilityFunctions.DetectionOneTimeRedPointOnChangeMap();
            WardrobeModule.CheckRedDotForUnlock();
            UIEventCenter.Instance.Execute(EventType.GongnengJiesuo, Global.JoystickModule.SCGetSystemOpenState);

            // The previous map's mode only steers follow-up windows in the Normal branch. The
            // result of the -1 lookup serves as the current map's mode for the rest of the method.
            MapGameMode lastMapGameMode = MapGameModeUtil.GetMapSceneUIClass(GameInstance.LocalData.LastMapCode);
            MapGameMode currntMapGameMode = MapGameModeUtil.GetMapSceneUIClass(-1);

            if (currntMapGameMode == MapGameMode.Normal)
            {
                if (Global.Data.roleData.IsAssistWorldBoss())
                {
                    UIEventCenter.Instance.Execute((int)EventType.ShiJieBossAreaAutoFight);
                }

                UIViewManager.Instance.OpenWindow(UIViewID.TaskMiniBox);

                ModuleManager.Instance.GetUILogic<LeaderAreaModule>().CurMapCode = Global.Data.roleData.MapCode;
                TaskModule.Instance.ShowFirstDayGuideBubbleView();

                // Gets the previous mode so reopened windows can depend on where the player came
                // from. For example, arriving on a Normal map from PetMJ also runs
                // PetInterface.CheckShouldOpenUI below.
                JoystickModule.NeedAutoOpenSomeWindow(lastMapGameMode);
                DiGuoXunLuoGameInterface.AutoRunEmpirePatrolTaskTask();

                if (lastMapGameMode == MapGameMode.PetMJ)
                {
                    PetInterface.CheckShouldOpenUI();
                }
            }
            else
            {
                // The range test depends on ZhanDouTuJi through ZhanDouTuJi5 being consecutive
                // values of MapGameMode. These modes, like ShuiJingHuanJing, TaiLaShiLian and
                // FogSites, only update the leader area's map code and open no task box here.
                if (currntMapGameMode == MapGameMode.ShuiJingHuanJing ||currntMapGameMode == MapGameMode.TaiLaShiLian ||
                    (currntMapGameMode >= MapGameMode.ZhanDouTuJi && currntMapGameMode <= MapGameMode.ZhanDouTuJi5) || currntMapGameMode == MapGameMode.FogSites)
                {
                    ModuleManager.Instance.GetUILogic<LeaderAreaModule>().CurMapCode = Global.Data.roleData.MapCode;
                }
                else
                {
                    // Checked before every mode-specific case. A copy flagged to show only its
                    // copy task therefore opens the task box even when its mode is EmpirePatrol or
                    // another mode listed below.
                    if (FuBenVO.IsOnlyShowFuBenTask(Global.Data.roleData.MapCode))
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.TaskMiniBox);
                    }
                    else if (currntMapGameMode == MapGameMode.EmpirePatrol)  // 圣殿自动挂机
                    {
                        //地国巡逻 试验场 如果是队长 进地国巡逻地图时打开挂机
                        if (Global.Data.CurrentCopyTeamData != null && Global.Data.CurrentCopyTeamData.LeaderRoleID == Global.Data.roleData.RoleID)
                            GameInstance.Game.GameScene.StartAutoFight(true);
                    }
                    else if (currntMapGameMode == MapGameMode.ZhanMengLingDi)
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.TaskMiniBox);
                    }
                    else if (currntMapGameMode == MapGameMode.ZhuanZhiTiYan)
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.ZhuanZhiTiYan);
                    }
                    else if (currntMapGameMode == MapGameMode.Preserved93)
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.SpaceTimeGapSceneUIView);
                    }
                    else if (Global.IsKuaFuNormalMap())
                    {
                        // Reached only when Global.IsKuaFuNormalMap is true and no earlier mode
                        // case matched. The escort and legion-carry hooks each run only when their
                        // own system is open.
                        UIViewManager.Instance.OpenWindow(UIViewID.TaskMiniBox);
                        if (SystemOpen.IsGongNengOpend(SystemOpenID.Escort))
                        {
                            EscortInterface.ShowHUDView();
                        }
                        if (SystemOpen.IsGongNengOpend(SystemOpenID.LegionCarry))
                        {
                            LegionCarryInterface.OnEnterMap();
                        }
                    }
                }
            }

            // The world-boss check is independent of the mode branches above and uses only the
            // role's map code.
            if (BossInfoConfigVO.CurrentIsInWorldBossMap(Global.Data.roleData.MapCode))
            {
                WorldBossHotfixGameInterface.SetCurMapCodeData(Global.Data.roleData.MapCode);
                WorldBossHotfixGameInterface.CheckBossArea();
            }

            if (MapGameModeUtil.GetMapSceneIsNeedTeam())
            {
                UIViewManager.Instance.OpenWindow(UIViewID.MainTeam);
            }

            GameInstance.Game.GameScene.IsInScreenShotOtherVisible = false;

            // A second dispatch on the same mode, separate from the branch above, for
            // mode-specific info panels. Modes not listed get no panel from this switch.
            switch (currntMapGameMode)
            {
                case MapGameMode.NormalCopy:
                case MapGameMode.TaskCopy:
                case MapGameMode.PetMJ:
                    Global.ShowUI(UIViewID.TaskFuBenBox);
                    break;
                case MapGameMode.LostTower:
                    // LostTower clears skill cooldown ticks on entry before showing its info
                    // panel.
                    SkillManager.RemoveSkillCoolDownTicks();
                    Global.ShowUI(UIViewID.ShiLuoZhiTaInfo);
                    break;
                case MapGameMode.Normal:
                    // Arriving on a Normal map clears any IsLeaderStartTraining flag left over
                    // from the previous map.
                    if(GameInstance.Game.GameScene.IsLeaderStartTraining)
                    {
                        GameInstance.Game.GameScene.IsLeaderStartTraining = false;
                    }
                    break;
                case MapGameMode.DreamMap:
                    Global.ShowUI(UIViewID.TaskFuBenBox);
                    break;
                case MapGameMode.ZhanMengLingDi:
                    Global.ShowUI(UIViewID.ZMLingDi);
                    ZMKaoHuoInterface.NoticeJustChangeMap();
                    ZhanMengQiangDaoModule.Instance.CheckRobberInvadeStart();
                    break;

                case MapGameMode.GoldenBoss:   //黄金城
                    Global.ShowUI(UIViewID.GoldenBossSence);
                    break;
                case MapGameMode.ShuiJingHuanJing:
                    Global.ShowUI(UIViewID.SJHJ_Info); //进入水晶幻境
                    break;
                case MapGameMode.UnderCityEntrance:
                case MapGameMode.UnderCity1:
                case MapGameMode.UnderCity2:
                case MapGameMode.UnderCity3:
                case MapGameMode.UnderCity4:
                    Global.ShowUI(UIViewID.UnderCityInfo);
                    break;
                case MapGameMode.WolfSoulFort:
                    WolfSoulForttHotfixGameInterface.OpenWolfSoulVocabulary();
                    break;
            }

            if (currntMapGameMode != MapGameMode.JingJiChang)
            {
                // The MianYuYin window opens on each non-JingJiChang change while the saved value
                // is still 0 and the role's level reaches the LevelShow config value. For example,
                // with LevelShow 30, level 30 opens it and level 29 does not.
                if (ZalbeRia.RoleSaveData.GetInt("UIViewID.MianYuYin", 0) == 0)
                {
                    int level = UnifiedConfig.SpecialPara.GetIntData("LevelShow"); //等级限制
                    if (Global.Data.roleData.Level >= level)
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.MianYuYin);
                    }
                }
            }

            // Normal and ZhanMengLingDi maps check the match UI. Other maps get the cross-map
            // leave button only when Global.IsKuaFuNormalMap is true.
            if (currntMapGameMode == MapGameMode.Normal || currntMapGameMode == MapGameMode.ZhanMengLingDi)
            {
                TaiLaShiLianModule.Instance.CheckIsNeddShowMatchUI();
            }
            else if (Global.IsKuaFuNormalMap())
            {
                Global.ShowUI(UIViewID.KuaFuLeave);
                UIEventCenter.Instance.Execute((int)EventType.AddLeaveBtnRefreshRightIcon);
            }

            // 切换地图时 小弹窗 如果界面也有同样的需要注意
            if (currntMapGameMode != MapGameMode.Normal)
            {
                // Pending activity tips are cleared on every change to a non-Normal map; a missing
                // module is tolerated.
                CommonActivityTipModule commonActivityTipModule = ModuleManager.Instance.GetUILogic<CommonActivityTipModule>();
                if (commonActivityTipModule != null)
                {
                    commonActivityTipModule.ClearData();
                }
            }

            int mapCode = Global.Data.roleData.MapCode;
            // fuBenVO is null on maps that are not copies, and every copy-specific step below
            // checks for that.
            FuBenVO fuBenVO = FuBenVO.GetFuBenVOByMapCode(mapCode);

            if (fuBenVO != null && fuBenVO.numenBag)//当前副本是否需要打开临时背包
            {
                Global.ShowUI(UIViewID.LinShiBag);
            }

            if (currntMapGameMode != MapGameMode.QiShengShi)
            {
                if (fuBenVO != null)
                {
                    // If Openmovie is above 0, that sequence plays, except when ReconnectMapCode
                    // equals this map code, so returning to the same map after a reconnect does
                    // not replay it. If Openmovie is 0, auto-fight starts instead unless the mode
                    // is JingJiChang. A negative value does neither.
                    if (fuBenVO.Openmovie > 0) //播放过场
                    {
                        if (GameInstance.LocalData.ReconnectMapCode != mapCode)
                        {
                            BossSequenceModule bossSequenceModule = ModuleManager.Instance.OpenUILogic<BossSequenceModule>();
                            bossSequenceModule.Init(fuBenVO.Openmovie);
                        }
                    }
                    else if (fuBenVO.Openmovie == 0 && currntMapGameMode != MapGameMode.JingJiChang) //无过场直接挂机 竞技场不需要
                    {
                        // 精英擂台是自动闯关 不需要挂机
                        GameInstance.Game.GameScene.StartAutoFight(true);
                    }

                    // Runs for every copy entered outside QiShengShi, whether or not a sequence
                    // played.
                    GameNoviceGuideHotfixGameInterface.EnterFuBenCheckGuide(fuBenVO.ID);
                }
            }

            // 温泉
            if (currntMapGameMode == MapGameMode.DreamMap && fuBenVO != null && fuBenVO.ID == TrainHorseModule.FuBenMapCode)
            {
                // Applies only in DreamMap when the copy ID equals TrainHorseModule.FuBenMapCode.
                // All windows close and gestures are disabled, and 0.1 seconds later the joystick
                // view is reopened with everything but the map hidden.
                UIViewManager.Instance.CloseAllWindow();

                CameraManager.Instance.GestureDetector.SetActive(false);

                UIHelper.DelayInvoke(0.1f, delegate (object a, EventArgs b)
                {
                    UIViewManager.Instance.SafeOpenWindow(UIViewID.Joystick, delegate (UIView view)
                    {
                        JoystickUIView joystickUIView = view as JoystickUIView;
                        joystickUIView.HiddenAllWithoutMap();
                    });
                });

                TrainHorseModule.InHorseTrain = true;
                TrainHorseModule trainHorseModule = ModuleManager.Instance.GetUILogic<TrainHorseModule>();
                trainHorseModule.EnterTrainHorseMap();
            }
            else
            {
                // Every other map clears the flag and turns gestures back on, which undoes the
                // block above when the player leaves that copy.
                TrainHorseModule.InHorseTrain = false;
                CameraManager.Instance.GestureDetector.SetActive(true);
            }



            // Relies on m_CloseNormal having been loaded at the top of this method.
            if (m_CloseNormal.Contains(mapCode))//世界聚宝，经验宝箱..
            {
                Global.ShowUI(UIViewID.NormalLeave);

                UIEventCenter.Instance.Execute((int)EventType.AddLeaveBtnRefreshRightIcon);
            }

            UIViewManager.Instance.OpenWindow(UIViewID.MainUILeftTop);

            // Reset before the ChangeMap event fires, so listeners see the fight panel flag as
            // false.
            JoystickModule.ShowFightPanel = false;
            UIEventCenter.Instance.Execute(EventType.ChangeMap);


            // The career timer runs only while on a ShiJieZhiZhu map and is stopped on every other
            // change.
            if (currntMapGameMode == MapGameMode.ShiJieZhiZhu)
            {
                TransferCareerModuleHotfixGameInterface.OnShowNpcVoiceoverUI();
                TransferCareerModuleHotfixGameInterface.StartTransferCareerEventTimer();
            }
            else
            {
                TransferCareerModuleHotfixGameInterface.StopTransferCareerEventTimer();
            }

            OnLineUpdateModuleGameInterface.ShowOnLineUpdateMessage();

            // The delay is 0 normally and 3 seconds in ZhanMengLingDi, so the requested view is
            // not covered by that map's panels opened above.
            if (ChangeMapOpenViewID > 0)
            {
                float dx = 0;
                if (currntMapGameMode == MapGameMode.ZhanMengLingDi)//立即打开 其他面板会被遮挡 战盟领地3秒后打开
                {
                    dx = 3;
                }
                UIHelper.DelayInvoke(dx, delegate (object a, EventArgs b)
                {
                    UIViewManager.Instance.OpenWindow(ChangeMapOpenViewID);
                    ChangeMapOpenViewID = 0;
                });
            }

            // The final notification, made after all windows and events above have been handled.
            PandoraInterface.OnChangeMap();
        }
    }
}
