/*
 * Drives this client's team-follow behaviour and picks targets for auto fight. A repeating tick
 * reads the followed member's copied team data and moves the Leader sprite toward them: it travels
 * across maps through FollowTeamLeader, requests a line change when only the instance differs, and
 * either paths closer with StartAutoFindRoadFollow or starts auto fight once close. Shared flags
 * such as isChangeMapIng, isChangeLineIng and followIsStartFight carry progress from one tick to
 * the next. A separate no-reach timer repeats a hint while a route cannot be found.
 * Private_SeekMonsterToLock chooses a search routine by the map's GuaJiType, and the two routines
 * shown scan every sprite for the nearest valid enemy.
 */
using System;
using AldaRix.Grid;
using ZalbeRia;
using AldaRix.GameLogic;
using Server.Data;
using AldaRix.Network;
using AldaRix.GameFramework;
using AldaRix.GameData;
using System.IO;
using AldaRix.GameCore;


namespace AldaRix.GameCore
{
    public partial class GameScene
    {
        /// <summary>
        /// Checks run in a fixed order, and each early return skips every later step for this tick:
        /// the manual-cancel cooldown, then missing Leader data, a playing sequence, death, a
        /// pause, an open loading screen and missing or offline follow data. Map travel is handled
        /// next, then line changes, then following by distance. Because the tick repeats, any
        /// half-finished step is simply retried on the next call.
        /// </summary>
        public void TraceOtherRoleTimer_Tick(object sender, EventArgs e)//GameScene
        {
            // Cleared on every tick and set again only in the close-range fight branch, so it is
            // true only while that branch is the one running.
            this.isInFightRectWaitFighting = false;
            if (this.followFightState == FollowFightState.ManualInCD)
            {
                // The cooldown is stored in seconds and the clock in milliseconds. For example,
                // with a 5 second cooldown, the follow state returns to None once 5000 ms have
                // passed since the manual cancel.
                if (Time.milliseconds - ManualCancelAutoFightCurrentTime >= TeamFollowRestartFightCDTime * 1000)
                {
                    switchFightFollowState(FollowFightState.None);
                    if (isInDuoRenFuBen)
                    {
                        GameInstance.Game.GameScene.StartAutoFight(false, -1, false);
                    }
                }
            }
            // MapTravel is excluded so a new follow request is not issued while the Leader is
            // already travelling between maps.
            if (Leader == null || Global.Data.roleData == null || Leader.BodyObject == null || Leader.RoleAction.ActiveState == GActions.MapTravel)
            {
                return;
            }
            if (GameInstance.LocalData.IsPlayingSequence)
            {
                return;
            }
            if (Global.Data.roleData.LifeV <= 0)
            {
                //隐藏自动战斗UI
                GameInstance.Game.GameScene.CancelAutoFindRoad(true);
                this.HideNoCanReachHint();
                return;
            }
            if (isPauseFollow)
            {
                // A resumeTimeMilliseconds of 0 means no resume time is set, so the pause lasts
                // until some other code clears isPauseFollow. While paused, the tick always
                // returns, whether or not the pause ended on this call.
                if (resumeTimeMilliseconds != 0 && Time.milliseconds >= resumeTimeMilliseconds)
                {
                    resumeTimeMilliseconds = 0;
                    isPauseFollow = false;
                    GameGuideModule.Instance.CloseUI(true);
                    AldaRix.GameFramework.UIViewManager.Instance.CloseWindow(UIViewID.ReputationNpc);
                }
                return;
            }

            LoadingMapModule loadPanel = ModuleManager.Instance.GetUILogic<LoadingMapModule>();
            if (loadPanel.IsOpened)
            {
                return;
            }
            // When there is no data for the member being followed, following is cancelled through
            // the hotfix interface and the tick stops.
            CopyTeamMemberData followMemberData = TeamHotfixGameInterface.GetLeaderFlollowCopyMemberTeamData();
            if (followMemberData == null)
            {
                TeamHotfixGameInterface.SafeCancelFollow(-100);

                return;
            }
            if (followMemberData.OnlineState == 0)//离线
            {
                Super.HintMainText("Team_StopFollow", false);
                TeamHotfixGameInterface.SafeCancelFollow();
                return;
            }
            //队长正在跳跃
            if (Leader.RoleAction.IsJumpState || Leader.RoleAction.ActiveState == GActions.Glide)
            {
                return;
            }
            if (isChangeMapIng)
            {
                // The travel flag clears in two cases: this scene has reached the member's map, or
                // the member has since moved to a map other than the one being travelled to
                // (LostTower excepted). In the second case, the next tick takes the else branch
                // again and starts a fresh trip toward the member's new map.
                if (followMemberData.MapCode == this.MapCode 
                    || (this.changeMapIngMapCode != 0 && followMemberData.MapCode != this.changeMapIngMapCode && MapGameModeUtil.GetMapSceneUIClass(followMemberData.MapCode) != MapGameMode.LostTower))
                {
                    isChangeMapIng = false;

                    if (this.IsShowingNoCanReachHint())
                    {
                        this.HideNoCanReachHint();
                    }
                }
            }
            else
            {
                if (followMemberData.MapCode != this.MapCode)
                {
                    // A true result from FollowTeamLeader hides a showing hint. A false result
                    // with no hint showing either starts the repeating hint timer or shows a
                    // single stop message, depending on IsFollowTeamRoleIng.
                    bool succ = this.FollowTeamLeader(followMemberData);
                    bool showTipIng = this.IsShowingNoCanReachHint();
                    if (showTipIng && succ)
                    {
                        this.HideNoCanReachHint();
                    }
                    else if (!succ && !showTipIng)
                    {
                        if (GameInstance.LocalData.IsFollowTeamRoleIng)
                        {
                            this.ShowNoCanReachHint();
                        }
                        else
                        {
                            Super.HintMainText("Team_StopFollow", false);
                        }
                    }
                    // Set whether or not the trip started. This stops the tick from retrying
                    // travel on every call until the check above clears it.
                    isChangeMapIng = true;
                    isChangeLineIng = false;
                    changeMapIngMapCode = followMemberData.MapCode;
                }
            }
            if (isChangeMapIng)
            {
                return;
            }
            //实现换线组队功能
            if (!isChangeLineIng)
            {
                // Only compares instances on the same map. A positive MapInstanceID triggers one
                // parallel-line change request and sets isChangeLineIng so the request is not
                // resent. Any other value shows a hint, throttled to at most once per 1000 ms by
                // showTeamTraningHintFrameTime.
                if (followMemberData.MapCode == Global.Data.roleData.MapCode)
                {
                    if (followMemberData.MapInstanceID != Global.Data.roleData.MapInstID)
                    {
                        if (followMemberData.MapInstanceID > 0)//线路指定
                        {
                            isChangeLineIng = true;
                            this.showTeamTraningHintFrameTime = 0;
                            ParallelGameInterface.RequestCMD_PARALLEL_CHANGE(followMemberData.MapInstanceID);
                        }
                        else//组队训练
                        {
                            if (Time.milliseconds - showTeamTraningHintFrameTime >= 1000)
                            {
                                Super.HintMainText(Global.GetLang("STR_111016"), false);
                                showTeamTraningHintFrameTime = Time.milliseconds;
                            }
                        }
                    }
                }
            }
            else
            {
                // While a line change is pending, the flag clears once the instance IDs match or
                // the maps differ. Resetting the hint timestamp to 0 lets the next hint show at
                // once.
                if (followMemberData.MapCode == Global.Data.roleData.MapCode)
                {
                    if (followMemberData.MapInstanceID == Global.Data.roleData.MapInstID)
                    {
                        isChangeLineIng = false;
                        this.showTeamTraningHintFrameTime = 0;
                    }
                }
                else
                {
                    isChangeLineIng = false;
                    this.showTeamTraningHintFrameTime = 0;
                }
            }
            // Inside this copy type, following by distance and auto fight are skipped. Fighting
            // there is started only from the cooldown branch at the top of this method.
            if (this.isInDuoRenFuBen)
            {
                return;
            }
            bool isLeaderInRect = Leader.IsInSafeRegion;
            bool isFollowInRect = GetFollowRoleIsInSafeRegion();
            // The target starts with z = 0. It is changed only if the followed role is flying, or
            // if the member is on a different map, in which case the Leader's own height is used.
            Point3D targetCoord = new Point3D(followMemberData.PosX, followMemberData.PosY, 0);
            double distance = MovingUtils.GetTwoPointDistance(this.Leader.Coordinate, new Point(targetCoord.x, targetCoord.y));
            OtherRoleSprite followRoleSprite = (ObjectsManager.FindSprite(followMemberData.RoleID)) as OtherRoleSprite;
            if (followRoleSprite != null && followRoleSprite.RoleAction.IsFlying)
            {
                // 下一次目标要走到对方的地面上去。对方如果在天上，那么就飞过去
                targetCoord.z = (int)followRoleSprite.RootTrans.position.z;
            }
            else 
            {
                // 让目标走到队长所在高度，如果与队长的高度差异过大，那么不会进行这一步计算
                if (followMemberData.MapCode != this.MapCode)
                {
                    targetCoord.z = (int)Leader.RootTrans.position.z;
                }
            }
            // Both roles being outside the safe region is the only case where auto fight can be
            // started or cancelled here. Otherwise this is plain distance following.
            if (!isLeaderInRect && !isFollowInRect)
            {
                // While auto fight is running, the Leader keeps fighting until the member is more
                // than Team_FightFollowDistance away. Then fighting stops and the Leader paths
                // after the member.
                if (GameInstance.LocalData.AutoFightData.Fighting && distance > Team_FightFollowDistance)
                {
                    followIsStartFight = false;
                    GameInstance.Game.GameScene.CancelAutoFight();
                    StartAutoFindRoadFollow(followMemberData.MapCode, targetCoord);
                }
                else if (!followIsStartFight)
                {
                    // Half a grid cell is added to the follow distance as slack. For example, with
                    // a follow distance of 300 and GridSizeX of 64, pathing starts only at a
                    // distance of 332 or more.
                    if (distance >= Team_FollowDistance + CurrentMapData.GridSizeX / 2)
                    {
                        StartAutoFindRoadFollow(followMemberData.MapCode, targetCoord);
                    }
                    else
                    {
                        //在班主任附近
                        isInFightRectWaitFighting = true;
                        GActions targetAction = this.GetFollowRoleState();
                        GActions ds = Leader.RoleAction.ActiveChildState;
                        // Auto fight is started only when the followed role is casting (Magic), is
                        // not flying, and the manual-cancel cooldown is not active. If the Leader
                        // is flying, it lands first and the fight starts in the landing callback.
                        if (targetAction != GActions.Flying && targetAction != GActions.FlyIdle && targetAction != GActions.FlySprint)
                        {
                            if (ds == GActions.Flying || ds == GActions.FlyIdle || ds == GActions.FlySprint)
                            {
                                // 下降
                                Leader.ToggleFlyState(false, () =>
                                {
                                    if (targetAction == GActions.Magic && !isInManualCancelAutoFightCDing())
                                    {
                                        GameInstance.Game.GameScene.StartAutoFight(false, -1, false);
                                        followIsStartFight = true;
                                    }
                                });
                            }
                            else
                            {
                                if (targetAction == GActions.Magic && !isInManualCancelAutoFightCDing())
                                {
                                    GameInstance.Game.GameScene.StartAutoFight(false, -1, false);
                                    followIsStartFight = true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Inside a safe region, no fighting is started: the Leader only paths when far
                // enough away and clears the hint once close.
                if (distance >= Team_FollowDistance)
                {
                    StartAutoFindRoadFollow(followMemberData.MapCode, targetCoord);
                }
                else
                {
                    if (this.IsShowingNoCanReachHint())
                    {
                        this.HideNoCanReachHint();
                    }
                }
            }
        }
        /// <summary>
        /// 飞机是不是飞行中
        /// </summary>
        public bool IsFlyMoveIng
        {
            // True in two cases: air movement along a path (FlyType Path), or sprinting, lifting,
            // or falling that does not come from a jump.
            get
            {
                GActions GState = Leader.RoleAction.ActiveState;
                if (GState == GActions.AirSubState && Leader.Motor3D.FlyType == EFlyType.Path)
                {
                    return true;
                }
                else if (GState == GActions.FlySprint || GState == GActions.FlyLifting || (GState == GActions.FlyFalling && !Leader.RoleAction.IsJumpState))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 是否准备好可以飞行
        /// </summary>
        public bool IsReadyFly
        {
            // Null-safe, so NoCanReachTimer_Tick can call it before the Leader exists.
            get
            {
                if (Leader == null || Leader.RoleAction == null)
                {
                    return false;
                }
                return Leader.RoleAction.ActiveState == GActions.FlyLifting;
            }
        }
        /// <summary>
        /// 跟随——开始趋近坐标
        /// </summary>
        /// <param name="mapCode"></param>
        /// <param name="targetCoord"></param>
        public void StartAutoFindRoadFollow(int mapCode, Point3D targetCoord)
        {
            // A dead Leader still follows while in ghost state.
            if (Leader.VLife <= 0 && !Leader.IsInGhostState)
                return;

            // 检查我是不是正处于，寻路的过程中。如果是，而且我发现我距离我的寻路路线已经很近了，那么就不重新寻路了。
            if (GameInstance.LocalData.AutoRoadMapItems.Count > 0)
            {
                var posMapItem = GameInstance.LocalData.AutoRoadMapItems[0].ToPos;
                var offX = posMapItem.X - targetCoord.x;
                var offY = posMapItem.Y - targetCoord.y;
                var offZ = GameInstance.LocalData.AutoRoadMapItems[0].ToZCoord - targetCoord.z;
                if (offX < 500 && offX > -500 && offY < 500 && offY > -500 && offZ < 300 && offZ > -300)
                    return;
            }

            // Pathing always ends any fight this follow logic started, so the fight check in the
            // tick begins again from scratch.
            followIsStartFight = false;
            if (GameInstance.LocalData.AutoFightData.Fighting)//是否处于自动战斗
            {
                GameInstance.Game.GameScene.CancelAutoFight();
            }
            // Cleared before AutoFindRoad so the check below sees only a value set by this call.
            GameInstance.LocalData.AutoFindRoadIsToDest = false;
            // Integer division rounds the follow distance down to a multiple of
            // LOGIC_TICK_CHECK_MILL before one grid cell is subtracted. For example, 350 / 100 *
            // 100 - 64 gives 236.
            int offDistance = Team_FollowDistance / LOGIC_TICK_CHECK_MILL * LOGIC_TICK_CHECK_MILL - CurrentMapData.GridSizeX;
            // A true return, or a destination flagged as reached, hides the hint. Otherwise the
            // hint timer starts, and that also cancels the pathing.
            if (AutoFindRoad(mapCode, targetCoord, new DistOffsetPathModifier(offDistance), ExtActionTypes.EXTACTION_AUTOFOLLOW) || GameInstance.LocalData.AutoFindRoadIsToDest)
            {
                this.HideNoCanReachHint();
            }
            else
            {
                this.ShowNoCanReachHint();
            }
        }
        
        /// <summary>
        /// 跟随队长
        /// </summary>
        /// <param name="followMemberData"></param>
        /// <returns></returns>
        public bool FollowTeamLeader(Server.Data.CopyTeamMemberData followMemberData)
        {
            // The result tells TraceOtherRoleTimer_Tick whether travel was started or handled.
            // Some branches return true without doing anything, which also counts as success and
            // hides the hint.
            bool result = false;
            bool isFollowFuben = SettingMapVO.IsFuBenMap(followMemberData.MapCode);
            bool isImFuben = SettingMapVO.IsFuBenMap( -1);
            var followerMapType = MapGameModeUtil.GetMapSceneUIClass(followMemberData.MapCode);
            var myMapType = MapGameModeUtil.GetMapSceneUIClass(Global.Data.roleData.MapCode);

            // Uses the ordering of the MapGameMode values: any mode from ShenShiZhiYin to
            // Junwangcheng on either side sends the request here.
            if ((myMapType >= MapGameMode.ShenShiZhiYin && myMapType <= MapGameMode.Junwangcheng) || (followerMapType >= MapGameMode.ShenShiZhiYin && followerMapType <= MapGameMode.Junwangcheng))
            {
                //铜雀台特殊跟随
                if (myMapType == MapGameMode.UnderCityEntrance && !isFollowFuben)
                {
                    //我在副本里，队长在副本外
                    GameInstance.Game.SpriteGotToMap(followMemberData.MapCode, followMemberData.MapInstanceID);
                    result = true;
                }
                else
                {
                    return true;
                }
            }
            else if (followerMapType == MapGameMode.ShuiJingHuanJing && myMapType != MapGameMode.ShuiJingHuanJing)
            {
                //判断一下是否同一层，是否需要请求传送
                if (SJHJHotfixGameInterface.GetLevelMapCode(followMemberData.Level) == SJHJHotfixGameInterface.GetLevelMapCode(Global.Data.roleData.Level))
                {
                    SJHJHotfixGameInterface.RequestCMD_SPR_QUERY_LEADER_SJHJ_BIRTH_INDEX();
                }
                else
                {
                    Super.HintMainText(Global.GetLang("STR_111017"), false);
                    TeamHotfixGameInterface.SafeCancelFollow();
                }
                
        }
            else if (followerMapType == MapGameMode.WolfSoulFort)
            {
                //狼魂要塞驻守状态
                return true;
            }
            else
            {
                // The conditions are tested in order, so the guild-territory cases below are
                // reached only when neither role's map is judged a copy in the way the earlier
                // conditions require.
                if (!isFollowFuben && myMapType == MapGameMode.ShuiJingHuanJing)
                {
                    //离开水晶幻境
                    GameInstance.Game.SpriteRunNPCScript(1000000, 14);
                }
                else if (isFollowFuben && !isImFuben)
                {
                    this.ShowNoCanReachHint();
                }
                else if (!isFollowFuben && isImFuben)
                {
                    // 队长不在副本，我在副本中，此处什么也不干。
                }
                else if (followerMapType == MapGameMode.ZhanMengLingDi && !isImFuben)
                {
                    //队长在领地，我不在领地
                    if (Global.IsHavingBangHui() && Global.Data.roleData.ZMData.BHID == followMemberData.BHID)
                    {
                        result = true;
                        ZhanMengHotfixGameInterface.EnterZhanMengLingDi();
                    }
                    else
                    {
                        Super.HintMainText("STR_TEAM_DES_44", false);
                        TeamHotfixGameInterface.SafeCancelFollow();
                    }
                }
                else if (myMapType == MapGameMode.ZhanMengLingDi && !isFollowFuben)
                {
                    //我在领地，队长不在领地
                    bool isSwitch;
                    GameInstance.Game.GameScene.StartAnimateMapTravel(followMemberData.MapCode, true, out isSwitch);
                    result = true;
                }
                else
                {
                    // Set before AutoFindRoad so the map-travel code that follows can tell this
                    // trip is part of team following.
                    GameInstance.LocalData.TravelMapIsTeamFollowState = 1;
                    //跨地图寻路
                    Point destCoord = new Point(followMemberData.PosX, followMemberData.PosY);
                    // Unlike StartAutoFindRoadFollow, this offset is not rounded down to a
                    // multiple of LOGIC_TICK_CHECK_MILL.
                    int offDistance = this.Team_FollowDistance - this.CurrentMapData.GridSizeX;
                    result = this.AutoFindRoad(followMemberData.MapCode, (Point3D)destCoord, new DistOffsetPathModifier(offDistance), ExtActionTypes.EXTACTION_AUTOFOLLOW);

                }
            }
            return result;
        }
        /// <summary>
        /// 显示不可到达提示
        /// </summary>
        public void ShowNoCanReachHint()
        {
            // Does nothing if the timer already exists, so repeated calls never stack timers. The
            // first hint is shown at once by the direct call, and again every 3 seconds after
            // that. Pathing is cancelled whenever the hint starts.
            if (mNoCanReachTimer == null)
            {
                NoCanReachTimer_Tick(null, null);
                mNoCanReachTimer = new DispatcherTimer("NoCanReachTimer");
                mNoCanReachTimer.IntervalSeconds = 3;
                mNoCanReachTimer.Tick = NoCanReachTimer_Tick;
                mNoCanReachTimer.Start();
                this.CancelAutoFindRoad(true);
            }

        }
        /// <summary>
        /// 是否在显示不可到达提示
        /// </summary>
        /// <returns></returns>
        public bool IsShowingNoCanReachHint()
        {
            // Whether the timer exists is the only state that marks the hint as showing.
            return mNoCanReachTimer != null;
        }
        /// <summary>
        /// 隐藏不可到达提示
        /// </summary>
        public void HideNoCanReachHint()
        {
            // Tick is cleared and the field set to null, so a later ShowNoCanReachHint makes a new
            // timer and IsShowingNoCanReachHint returns false.
            if (mNoCanReachTimer != null)
            {
                mNoCanReachTimer.Dispose();
                mNoCanReachTimer.Tick = null;
                mNoCanReachTimer = null;
            }
        }

        /// <summary>
        /// 定时显示不可到达提示
        /// </summary>
        public void NoCanReachTimer_Tick(object sender, EventArgs e)
        {
            // The hint is skipped while lifting off or changing maps, but the timer keeps running.
            if (this.IsReadyFly || GameInstance.LocalData.MapChangeIng)
            {
                return ;
            }
            Super.HintMainText("Team_StopFollow", false);
        }

        /// <summary>
        /// 跟随寻路完成
        /// </summary>
        /// <param name="extActionType"></param>
        public void OnFollowFinishEvent(ExtActionTypes extActionType)
        {
            // Outside team following, the action type is stored and completion runs at once.
            if (!GameInstance.LocalData.IsFollowTeamRoleIng)
            {
                GameInstance.LocalData.AutoRoadExtAction = extActionType;
                Private_LeaderMoveComlpleted();
                return;
            }
            GActions targetAction = this.GetFollowRoleState();
            GActions ds = Leader.RoleAction.ActiveChildState;
            bool isTargetFlying = targetAction == GActions.FlyIdle || targetAction == GActions.Flying || targetAction == GActions.FlySprint;
            bool isSelfFlying = ds == GActions.FlyIdle || ds == GActions.Flying || ds == GActions.FlySprint;
            CopyTeamMemberData followMemberData = TeamHotfixGameInterface.GetLeaderFlollowCopyMemberTeamData();
            // The Leader lands before completing only if it is flying, the followed role is
            // neither flying nor moving, and both are on this map. Completion then waits for the
            // landing callback, so AutoRoadExtAction is set only when it runs.
            if (isSelfFlying && !isTargetFlying && targetAction != GActions.Move && followMemberData != null && followMemberData.MapCode == this.MapCode)
            {
                // 队长不在飞，自己先下降
                Leader.ToggleFlyState(false, () =>
                {
                    GameInstance.LocalData.AutoRoadExtAction = extActionType;
                    Private_LeaderMoveComlpleted();
                });
            }
            else
            {
                GameInstance.LocalData.AutoRoadExtAction = extActionType;
                Private_LeaderMoveComlpleted();
            }
        }
        
        #region 【副本跟随-副本跟随处理】副本内组队人坐标差异计算，计算好以后会停止跟随，时间不同步，这时候会造成混乱

        /// <summary>
        /// Reads the config value on first use and keeps it. A value of 0 or less is not kept, so
        /// the config is read again on every access.
        /// </summary>
        public int GetPickUpOverTime
        {
            get
            {
                if (mPickUpOverTime <= 0)
                    mPickUpOverTime = UnifiedConfig.SpecialPara.GetIntData("PickUpOverTime");
                return mPickUpOverTime;
            }
        }

        /// <summary>
        /// False when no system settings are loaded.
        /// </summary>
        public bool AutoStrikeBack
        {
            get
            {
                if (Global.Data.roleData.sysSettingData != null)
                    return Global.Data.roleData.sysSettingData.AutoStrikeBack > 0;
                return false;
            }
        }

        /// <summary>
        /// 按地图挂机类型搜索自动战斗目标
        /// </summary>
        public GSprite Private_SeekMonsterToLock(bool isAutoFighting = true, int targetMonsterType = -1)
        {
            // Map data that is missing or has an unknown GuaJiType falls back to the big-map
            // search. A handler registered in MapTypeAutoSeekMethods takes priority over the
            // built-in types 1 to 4.
            GSprite target = null;
            var mapData = FlatBufferVO<SettingMapVO>.Instance.GetData(this.MapCode);
            Func<bool, int, GSprite> handler;
            //如果地图类型找不到，默认处理就好
            if (mapData == null) target = Private_SeekTargetOnBigMap(isAutoFighting, targetMonsterType);
            else if (MapTypeAutoSeekMethods.TryGetValue(mapData.GuaJiType, out handler))
            {
                target = handler(isAutoFighting, targetMonsterType);
            }
            else if (mapData.GuaJiType == 1)
            {
                target = Private_SeekTargetOnBigMap(isAutoFighting, targetMonsterType);
            }
            else if (mapData.GuaJiType == 2)
            {
                target = Private_SeekTargetOnFuBen(isAutoFighting, targetMonsterType);
            }
            else if (mapData.GuaJiType == 3)
            {
                target = Private_SeekTargetOnFightArea(isAutoFighting, targetMonsterType);
            }
            else if (mapData.GuaJiType == 4)
            {
                target = Private_SeekTargetOnLuoLanChengZhan(isAutoFighting, targetMonsterType);
            }
            else
            {
                target = Private_SeekTargetOnBigMap(isAutoFighting, targetMonsterType);
            }
            // When a search for a specific monster type finds nothing and that type is the current
            // auto-fight target type, it is reset to -1 so later searches are not limited to it.
            if (target == null && targetMonsterType > 0 && GameInstance.LocalData.AutoFightData.FightTargetType == targetMonsterType)
            {
                GameInstance.LocalData.AutoFightData.FightTargetType = -1;
            }
            return target;

        }

        /// <summary>
        /// 判断自己是否可以攻击目标，通过一个点来判断
        /// </summary>
        /// <param name="enemy"></param>
        /// <returns></returns>
        public bool CanAttackFlyOther(GSprite enemy)
        {
            // Only Other-type sprites are checked for height: on the ground they can always be
            // attacked, and in the air they cannot if their height differs from the Leader's by
            // more than 300. For example, z values of 1000 and 1350 give 350, which rejects the
            // sprite. All other sprites return true.
            if (enemy.SpriteType == GSpriteTypes.Other && enemy.RootTrans != null)
            {
                var role = enemy as RoleSpriteBase;
                if (role.RoleAction.IsOnGround)
                {
                    return true;
                }
                else
                {
                    if(Mathf.Abs(GameInstance.Game.GameScene.Leader.RootTrans.localPosition.z - enemy.RootTrans.localPosition.z) 
                        > 300f)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 大世界和野外自动战斗搜索目标
        /// </summary>
        /// <returns></returns>
        public GSprite Private_SeekTargetOnBigMap(bool isAutoFighting, int targetMonsterID = -1)
        {
            // The shared lists are cleared on each call and then filled from one pass over all
            // sprites. After that they are searched in priority order, and the first tier that has
            // an in-range candidate returns its nearest one.
            if (Global.Data.roleData.NewLifeV <= 0)//没去复活点复活前不能锁定怪物
                return null;
            GSprite selTarget = null;
            int curMinDistance = int.MaxValue;
            var gSpriteEnum = ObjectsManager.GetSpriteEnumerator();
            mAutoSeekBossSprites.Clear();
            mAutoSeekCallMonsterAndPeople.Clear();
            mAutoSeekMonsters.Clear();
            mAutoSeekTargetSprites.Clear();
            while (gSpriteEnum.MoveNext())
            {
                var curSprite = gSpriteEnum.Current.Value;
                // Filters that apply to every candidate: a valid role ID, visible, outside the
                // safe region, hostile to the Leader, alive, and not a Mercenary.
                if (curSprite.RoleID <= 0 || curSprite.HideState) continue;
                if (InSafeRegion(curSprite)) continue;
                if (!Global.IsOpposition(Leader, curSprite)) continue;
                if (curSprite.IsDeath || curSprite.VLife <= 0) continue;
                if (curSprite.SpriteType == GSpriteTypes.Mercenary) continue;
                if (curSprite.SpriteType == GSpriteTypes.Monster)
                {
                    var monsterSprite = curSprite as MonsterSprite;
                    if (MonsterTypeBehaviour.IsAvoidAutoFightTypeInWorld((int)monsterSprite.MonsterType))
                    {
                        continue;
                    }
                    // A MoDong monster is skipped unless its monsterVo has at least two Flags.
                    if (monsterSprite.MonsterType == MonsterTypes.MoDong && (monsterSprite.monsterVo == null || monsterSprite.monsterVo.Flags == null || monsterSprite.monsterVo.Flags.Length < 2))
                    {
                        continue;
                    }
                    //只观察怪物刚出生状态，因为出生状态才可变异怪物可以寻路
                    MonsterActionCtl monsterActionCtl = monsterSprite.MonsterAction;
                    if (monsterActionCtl != null && monsterActionCtl.GetCurrentState() == ActionState.Birth)
                    {
                        continue;
                    }
                    if (!this.Private_CanAttackTargetByOption(isAutoFighting, curSprite))
                    {
                        continue;
                    }
                    // With a specific monster ID, matching monsters go only to the target list and
                    // other monsters are dropped. Other-type and BOSS-type sprites are still
                    // collected into their own lists.
                    if (0 < targetMonsterID)
                    {
                        if (targetMonsterID != curSprite.ExtensionID)
                            continue;
                        mAutoSeekTargetSprites.Add(curSprite);
                    }
                    else if (MonsterTypeBehaviour.IsAutoFightBossTypeInWorld((int)monsterSprite.MonsterType))
                    {
                        mAutoSeekBossSprites.Add(curSprite);
                    }
                    else if ((MonsterTypes.DSPetMonster == monsterSprite.MonsterType || monsterSprite.MonsterType == MonsterTypes.Pet || monsterSprite.MData.MasterRoleID > 0) && monsterSprite.MData.MasterRoleID != Global.Data.roleData.RoleID)
                    {
                        mAutoSeekCallMonsterAndPeople.Add(curSprite);
                    }
                    else
                    {
                        mAutoSeekMonsters.Add(curSprite);
                    }
                }
                else if (curSprite.SpriteType == GSpriteTypes.Other)
                {
                    mAutoSeekCallMonsterAndPeople.Add(curSprite);
                }
                else if (curSprite.SpriteType == GSpriteTypes.BOSS)
                {
                    mAutoSeekBossSprites.Add(curSprite);
                }
            }
            // Bosses are measured from the auto-fight FightPoint, not from the Leader, and must be
            // within FightRange of that point.
            if (mAutoSeekBossSprites.Count > 0)
            {
                GSprite sprite = null;
                for (int i = 0; i < mAutoSeekBossSprites.Count; i++)
                {
                    sprite = mAutoSeekBossSprites[i];
                    int sitePass = (int)MovingUtils.GetTwoPointDistance(GameInstance.LocalData.AutoFightData.FightPoint, sprite.Coordinate);
                    if (sitePass > GameInstance.LocalData.AutoFightData.FightRange) continue;
                    if (sitePass < curMinDistance)
                    {
                        curMinDistance = sitePass;
                        selTarget = sprite;
                    }
                }
                if (selTarget != null)
                    return selTarget;
            }
            // Target and people tiers are measured from the Leader's position, and flying
            // Other-type sprites are filtered out by CanAttackFlyOther.
            if (mAutoSeekTargetSprites.Count > 0)
            {
                GSprite role = null;
                for (int i = 0; i < mAutoSeekTargetSprites.Count; i++)
                {
                    role = mAutoSeekTargetSprites[i];
                    int roleDis = (int)MovingUtils.GetTwoPointDistance(Leader.Coordinate, role.Coordinate);
                    if (roleDis > GameInstance.LocalData.AutoFightData.FightRange) continue;
                    if (!CanAttackFlyOther(role))
                    {
                        continue;
                    }
                    if (roleDis < curMinDistance)
                    {
                        curMinDistance = roleDis;
                        selTarget = role;
                    }
                }
                if (selTarget != null)
                    return selTarget;
            }
            // When FirstAttackOther is above 0, people and summons are tried before plain
            // monsters. Otherwise they are tried last, in the block after the monster tier.
            var isAttackFinOther =  Global.Data.roleData.sysSettingData != null && Global.Data.roleData.sysSettingData.FirstAttackOther > 0;
            if (isAttackFinOther)
            {
                if (mAutoSeekCallMonsterAndPeople.Count > 0)
                {
                    GSprite role = null;
                    for (int i = 0; i < mAutoSeekCallMonsterAndPeople.Count; i++)
                    {
                        role = mAutoSeekCallMonsterAndPeople[i];
                        int roleDis = (int)MovingUtils.GetTwoPointDistance(Leader.Coordinate, role.Coordinate);
                        if (roleDis > GameInstance.LocalData.AutoFightData.FightRange) continue;
                        if (!CanAttackFlyOther(role))
                        {
                            continue;
                        }
                        if (roleDis < curMinDistance)
                        {
                            curMinDistance = roleDis;
                            selTarget = role;
                        }
                    }
                    if (selTarget != null)
                        return selTarget;
                }
            }
            // Plain monsters are measured from FightPoint, like bosses.
            if (mAutoSeekMonsters.Count > 0)
            {
                GSprite sprite = null;
                for (int i = 0; i < mAutoSeekMonsters.Count; i++)
                {
                    sprite = mAutoSeekMonsters[i];
                    int sitePass = (int)MovingUtils.GetTwoPointDistance(GameInstance.LocalData.AutoFightData.FightPoint, sprite.Coordinate);
                    if (sitePass > GameInstance.LocalData.AutoFightData.FightRange) continue;
                    if (sitePass < curMinDistance)
                    {
                        curMinDistance = sitePass;
                        selTarget = sprite;
                    }
                }
                if (selTarget != null)
                    return selTarget;
            }
            if (!isAttackFinOther)
            {
                if (mAutoSeekCallMonsterAndPeople.Count > 0)
                {
                    GSprite role = null;
                    for (int i = 0; i < mAutoSeekCallMonsterAndPeople.Count; i++)
                    {
                        role = mAutoSeekCallMonsterAndPeople[i];
                        int roleDis = (int)MovingUtils.GetTwoPointDistance(Leader.Coordinate, role.Coordinate);
                        if (roleDis > GameInstance.LocalData.AutoFightData.FightRange) continue;
                        if (!CanAttackFlyOther(role))
                        {
                            continue;
                        }
                        if (roleDis < curMinDistance)
                        {
                            curMinDistance = roleDis;
                            selTarget = role;
                        }
                    }
                    if (selTarget != null)
                        return selTarget;
                }
            }
            return selTarget;
        }

        /// <summary>
        /// 副本内自动战斗搜索目标
        /// </summary>
        /// <returns></returns>
        public GSprite Private_SeekTargetOnFuBen(bool isAutoFighting, int targetMonsterID = -1)
        {
            // A single pass picks the hostile sprite nearest to the Leader, with no range limit
            // and no priority tiers.
            GSprite selTarget = null;
            if (Global.Data.roleData.NewLifeV <= 0)//没去复活点复活前不能锁定怪物
                return selTarget;
            int minDisttance = int.MaxValue;
            var gSpriteEnum = ObjectsManager.GetSpriteEnumerator();
            while (gSpriteEnum.MoveNext())
            {
                var curSprite = gSpriteEnum.Current.Value;
                if (curSprite.RoleID <= 0 || curSprite.HideState) continue;
                if (!Global.IsOpposition(Leader, curSprite)) continue;
                if (InSafeRegion(curSprite)) continue;
                // The life, type, MoDong, birth-state, option and monster-ID checks apply only to
                // monsters. Other sprite types go straight to the distance test.
                if (curSprite.SpriteType == GSpriteTypes.Monster)
                {
                    if (curSprite.IsDeath || curSprite.VLife <= 0) continue;
                    var monsterSprite = curSprite as MonsterSprite;
                    if (MonsterTypeBehaviour.IsAvoidAutoFightTypeInFuben((int)monsterSprite.MonsterType))
                    {
                        continue;
                    }
                    if (monsterSprite.MonsterType == MonsterTypes.MoDong && (monsterSprite.monsterVo == null || monsterSprite.monsterVo.Flags == null || monsterSprite.monsterVo.Flags.Length < 2))
                    {
                        continue;
                    }

                    //只观察怪物刚出生状态，因为出生状态才可变异怪物可以寻路
                    MonsterActionCtl monsterActionCtl = (curSprite as MonsterSprite).MonsterAction;
                    if (monsterActionCtl != null && monsterActionCtl.GetCurrentState() == ActionState.Birth)
                    {
                        continue;
                    }
                    if (!this.Private_CanAttackTargetByOption(isAutoFighting, curSprite))
                    {
                        continue;
                    }
                    if (0 < targetMonsterID && targetMonsterID != curSprite.ExtensionID)
                        continue;
                }
                // The fly-height check runs only for sprites closer than the current best, so a
                // rejected sprite leaves the previous pick unchanged.
                int distance = (int)MovingUtils.GetTwoPointDistance(Leader.Coordinate, curSprite.Coordinate);
                if (distance < minDisttance)
                {
                    if (CanAttackFlyOther(curSprite))
                    {
                        minDisttance = distance;
                        selTarget = curSprite;
                    }
                }
            }
            return selTarget;
        }
        #endregion
    }
}
