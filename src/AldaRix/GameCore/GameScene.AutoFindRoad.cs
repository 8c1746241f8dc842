/*
 * Drives the leader's automatic pathfinding and its target selection. AutoFindRoad checks the
 * request, snaps the destination onto a walkable cell and fills the shared AutoRoadMapItems queue.
 * It then takes one of three routes: a same-map NPC path, a paid map transfer through
 * Private_TransToMap, or Private_ProcessCurAutoRoadMoving, which walks or flies toward the queue
 * head. OutGuardingToFindRoad reads the same queue to mount or take off, and FindRoadInDoor
 * chooses a gate when the target lies in a door region. Auto and manual targets are kept as sprite
 * IDs, each with its own highlight blob.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using Framework.Hotfix;
using Server.Data;
using AldaRix.Grid;
using AldaRix.GameData;
using AldaRix.GameLogic;
using AldaRix.GameFramework;
using EventType = AldaRix.GameLogic.EventType;

namespace AldaRix.GameCore
{
    public partial class GameScene
    {
        /// <summary>
        /// Returns true only when a route was started: the same-map NPC path, a transfer request,
        /// or a move begun by Private_ProcessCurAutoRoadMoving. Each true return raises
        /// AutoFindRoad_After, and no false return does. Rejections before the
        /// CancelAutoFindRoad(false) reset leave the queue as it was, except the interaction case,
        /// which cancels explicitly.
        /// </summary>
        public bool AutoFindRoad(
            int mapCode, Point3D targetCoord,
            IPathModifier pathModifier = null,
            ExtActionTypes extActionType = ExtActionTypes.EXTACTION_NONE,
            int MapInstID = 0, bool inIsOnlyChangeMap = false)
        {
            if (FlyShowVO.FlyTaskGuideID > 0)
                return false;

            if (Global.Data.roleData.LifeV <= 0)
                return false; //死亡了，就取消自动寻路

            //如果在交互动作中，不允许自动寻路
            if (InterActionManager.IsInInterAction(false))
            {
                // When the team leader is in follow state, the interaction is finished instead of
                // cancelled, which ends following for the leader and teammates. The request still
                // fails.
                if (TeamHotfixGameInterface.GetLeaderIsInFollowState())
                {
                    //队长点击传送门时候，打断队友和队长的跟随状态
                    ModuleManager.Instance.GetUILogic<InterActionModule>().FinishInterAction();
                    return false;
                }

                // Otherwise the current route is cancelled and a hint is shown, so a started
                // interaction is not followed by a new auto route.
                CancelAutoFindRoad();
                Super.HintMainText(Global.GetLang("STR_101331"));
                return false;
            }

            // Gliding and an ongoing ChuanDao both reject the request before any pathfinding state
            // changes.
            if (Leader.RoleAction.ActiveState == GActions.Glide)
                return false;

            if (ZMChuanDaoHotfixGameInterface.IsDuringChuanDao())
                return false;

            // Cleared before the level check, so a request later rejected for level still
            // un-pauses auto pathfinding.
            mIsPauseAutoFindRoad = false;

            //如果有地图限制等级则限制处理
            SettingMapVO vo = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);
            // A missing map setting skips the level gate entirely. When the role level is below
            // the map's Level, a team follower gets the can't-reach hint instead of the main text
            // hint.
            if (vo != null)
            {
                //主角等级不足时
                if (Global.Data.roleData.Level < vo.Level)
                {
                    if (GameInstance.LocalData.IsFollowTeamRoleIng)
                    {
                        ShowNoCanReachHint();
                    }
                    else
                    {
                        Super.HintMainText(Global.GetLang("STR_101332"));
                    }
                    return false;
                }
            }

            //重置
            CancelAutoFindRoad(false);

            // The parallel module's loading bar is shown only when an instance ID is given, the
            // target map is the current one, and the role sits in a different instance. The method
            // is invoked by module and method name.
            if (MapInstID > 0 && Global.Data.roleData.MapCode == mapCode && Global.Data.roleData.MapInstID != MapInstID)
            {
                HotfixManager.Instance.InvokeModuleMethod("AldaRix.GameLogic.ParallelModule", "SetIsShowLoadingBar", new object[] { true, MapInstID, null });
            }

            //清除取消锁定角色
            UIEventCenter.Instance.Execute(EventType.AutoFindRoad);

            //主角在晕眩中或者冻结中
            if (!LeaderBuffDataHelper.CanMove(false) || (BuffStatusMask.DingShen & Global.Data.roleData.BuffStatus) != 0)
                return false;

            //检查路尽量不要把角色放入阻挡区
            Point target = new Point(targetCoord.x, targetCoord.y);

            // The destination is snapped only for the current map, since CurrentMapData describes
            // that map alone; targets on other maps keep their given coordinates. Example: a
            // target in a blocked cell becomes a grid cell, GetWalkableGridAround returns a
            // different cell, and the target becomes that cell's position.
            if (mapCode == MapCode && CurrentMapData != null)
            {
                Point target_grid = CurrentMapData.CentiMeter2Grid(target);
                Point destTargetGrid = CurrentMapData.GetWalkableGridAround(target_grid, 0, false, 0);
                if (destTargetGrid != target_grid)
                    target = CurrentMapData.Grid2CentiMeter(destTargetGrid);
            }

            //主角寻路，确保队列里面只有自己一人
            GameInstance.LocalData.AutoRoadMapItems.Clear();
            // SameMapItem is a reused queue entry, so each field is reset below. Resetting
            // GatePosInited makes Private_ProcessCurAutoRoadMoving look up the gate again for the
            // new target instead of reusing the old one.
            GameInstance.LocalData.AutoRoadMapItems.Add(SameMapItem);

            SameMapItem.MapID = mapCode;
            SameMapItem.ToPos = target;
            SameMapItem.ToZCoord = targetCoord.z;
            SameMapItem.TeleportKey = -1;
            SameMapItem.GatePosInited = false;
            SameMapItem.GatePos = Point.zero;
            SameMapItem.IsOnlyChangeMap = inIsOnlyChangeMap;

            //地图一致寻路走向目标点（相同地图）
            if (mapCode == MapCode && AutoFindNpc(target, extActionType))
            {
                UIEventCenter.Instance.Execute(EventType.AutoFindRoad_After);
                return true;
            }

            // When AutoFindNpc did not take the target, the sprite lock is cleared. The path
            // modifier and extra action are stored in LocalData, where
            // Private_ProcessCurAutoRoadMoving and OutGuardingToFindRoad read them.
            Leader.LockedSpriteID = 0;
            GameInstance.LocalData.AutoRoadPathModifer = pathModifier;
            GameInstance.LocalData.AutoRoadExtAction = extActionType;
            GameNoviceGuideHotfixGameInterface.RunMainLineTaskAutoFindRoad();


            //寻路到其他地图拦截
            if (mapCode != MapCode
                && (MapGameModeUtil.GetMapSceneUIClass(-1) == 0
                    || Global.IsKuaFuMap(-1)
                    || MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ZhanMengLingDi))
            {
                // A cross-map transfer is tried only when the current scene's UI class is 0, a
                // KuaFu map or ZhanMengLingDi. On other scenes the queue head names another map,
                // so Private_ProcessCurAutoRoadMoving below drops it, cancels and returns false.
                SettingMapVO destMapSetting = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);
                // Without a map setting the transfer cost falls back to 2000, the same default
                // Private_TransToMap uses, and it is compared with the DoubleJinBi balance.
                int shiJieChuanShong = destMapSetting != null ? destMapSetting.ShiJieChuanSong : 2000;
                if (shiJieChuanShong > Global.GetMoneyByType(MoneyTypes.DoubleJinBi))
                {
                    // A short balance shows the hint but does not return here. Control falls
                    // through to Private_ProcessCurAutoRoadMoving, which discards the other map's
                    // entry and reports false.
                    Super.HintMainText(Global.GetLang("STR_101333"));
                    if (GameInstance.LocalData.IsFollowTeamRoleIng)
                    {
                        ShowNoCanReachHint();
                    }
                }
                else
                {
                    //地图不一致直接传送并寻路至目标点（不同地图）
                    bool toMapSucc = Private_TransToMap(mapCode, out var isContinueAutoFindRoad, MapInstID);
                    if (toMapSucc)
                    {
                        // After a successful transfer request, the queue holds a fresh RoadItem
                        // rather than SameMapItem, keeping the target, height and change-map-only
                        // flag for the move on the destination map.
                        var list = GameInstance.LocalData.AutoRoadMapItems;
                        list.Clear();
                        list.Add(new RoadItem() { MapID = mapCode, ToPos = target, ToZCoord = targetCoord.z, IsOnlyChangeMap = inIsOnlyChangeMap });
                    }

                    // AutoFindRoad_After and true follow whether or not the transfer request
                    // succeeded.
                    UIEventCenter.Instance.Execute(EventType.AutoFindRoad_After);
                    return true;
                }
            }

            // For a same-map target that AutoFindNpc did not take, this starts the actual walk or
            // flight toward the queue head.
            bool movingBegined = Private_ProcessCurAutoRoadMoving();

            if (movingBegined)
            {
                // A leader still in a plain attack, not a skill-driven move, is switched to the
                // ground sub-state once movement has begun.
                if (Leader.RoleAction.ActiveState == GActions.Attack && Leader.SkillMoveType == GSkillMoveType.None)
                    Leader.RoleAction.SetAction(GActions.GroundSubState);

                UIEventCenter.Instance.Execute(EventType.AutoFindRoad_After);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns whether a move toward the head of AutoRoadMapItems began. A dead leader also
        /// empties the queue, and a leader already moving is left alone. After the queue is trimmed
        /// to the current map, the method mounts and flies, flies directly, or walks through
        /// Private_ProcessLeaderMoveToTarget.
        /// </summary>
        public bool Private_ProcessCurAutoRoadMoving(bool RecheckFly = false)
        {
            if (FlyShowVO.FlyTaskGuideID > 0)
                return false;

            // Cleared on every call that passes the fly-guide check, including later rejections,
            // so an old door target is not carried into a new attempt.
            GameInstance.LocalData.FlyToDoorPosData = null;

            if (!EnableChangMap)
                return false;

            if (GameInstance.LocalData.WaitingForMapChange)
                return false;

            if (CurrentMapData == null)
                return false;

            if (Global.Data.roleData.LifeV <= 0)
            {
                GameInstance.LocalData.AutoRoadMapItems.Clear();
                return false;
            }

            //正在行走，看攻击行走状态
            if (Leader.IsMoving)
            {
                return false;
            }

            if (Global.Data.roleData.BindNpcID > 0)
            {
                //处于跨地图状态时，不允许进行跨地图寻路
                Super.HintMainText(Global.GetLang("STR_101331"));
                return false;
            }

            if (ZMChuanDaoHotfixGameInterface.IsDuringChuanDao())
                return false;

            //处理地图不在当前地图上的寻路情况
            while (GameInstance.LocalData.AutoRoadMapItems.Count > 0
                && GameInstance.LocalData.AutoRoadMapItems[0].MapID != MapCode)
            {
                // Entries are removed from the front until the head is on the current map.
                // Example: queue [map 5, map 7] while on map 7 becomes [map 7]; while on map 9 it
                // becomes empty.
                GameInstance.LocalData.AutoRoadMapItems.RemoveAt(0);
            }

            // An empty queue, whether emptied just now or already empty, cancels the route and
            // reports no movement.
            if (GameInstance.LocalData.AutoRoadMapItems.Count == 0)
            {
                CancelAutoFindRoad();//不管实际有没有寻路都执行
                return false;
            }

            // A leader still in the map-travel action returns to its pre-travel state, and the
            // manual selection is dropped before the new move.
            if (Leader.RoleAction.ActiveState == GActions.MapTravel)
                Leader.RoleAction.SetAction(Leader.RoleAction.GetMapTravelPrevState());
            ManualSelectedSprite = null;

            var curRoadItem = GameInstance.LocalData.AutoRoadMapItems[0];
            var targetCoord = curRoadItem.ToPos;
            var targetZCoord = curRoadItem.ToZCoord;
            // The gate is looked up once per queue entry; GatePosInited stays set, so later calls
            // for the same entry reuse GatePos. Point.zero means no gate, which hasDoorNpc tests.
            if (!curRoadItem.GatePosInited)
            {
                curRoadItem.GatePosInited = true;    //只检查一次
                curRoadItem.GatePos = FindRoadInDoor(curRoadItem.MapID, targetCoord);
            }

            bool hasDoorNpc = curRoadItem.GatePos != Point.zero;
            // The stored extra action applies only when the entry is on the role's map; otherwise
            // EXTACTION_NONE is used.
            ExtActionTypes extActionType = curRoadItem.MapID == Global.Data.roleData.MapCode ? GameInstance.LocalData.AutoRoadExtAction : ExtActionTypes.EXTACTION_NONE;

            NPCInfoVO npcinfo = FlatBufferVO<NPCInfoVO>.Instance.GetData(GameInstance.LocalData.TargetExtensionID);
            // A gather NPC target sets the stored action to EXTACTION_CAIJI. extActionType was
            // already read above, so this call keeps the earlier value and the change affects only
            // later reads.
            if (npcinfo != null && npcinfo.IsGatherNPC)
            {
                GameInstance.LocalData.AutoRoadExtAction = ExtActionTypes.EXTACTION_CAIJI;
            }

            // The flying branch runs only when no ride message lock is set or its time has passed,
            // and only while the leader is not on the ground, not jumping and not gliding.
            // Otherwise the walk below is used.
            if (ZuoQiHotfixInterface.RideMessageLockTime == 0 || Time.milliseconds > ZuoQiHotfixInterface.RideMessageLockTime)
            {
                //非空中状态
                if (!Leader.RoleAction.IsOnGround
                    && !Leader.RoleAction.IsJumpState
                    && Leader.RoleAction.ActiveState != GActions.Glide)
                {
                    int WingID = 0;
                    // A flying-horse ID is taken only outside water and only from the horse
                    // currently in use.
                    if (!Leader.IsInWater)
                    {
                        if (Global.Data.roleData.rideData != null && Global.Data.roleData.rideData.useHorseId > 0)
                        {
                            if (RideRegisterVO.IsFlyHorse(Global.Data.roleData.rideData.useHorseId))
                            {
                                WingID = Global.Data.roleData.rideData.useHorseId;
                            }
                        }

                        //非变身下 存在可以飞行坐骑  可以骑乘的情况 上坐骑飞行  
                        if (!Leader.IsBianShen
                            && WingID > 0
                            && !Leader.OnHorse
                            && SettingMapVO.CanRide()
                            )
                        {

                            // Mounting is asynchronous: the flight to the gate or target starts in
                            // the LoadHorse callback, while the ride request is sent at once. With
                            // a gate, FlyToDoorPosData records the gate, the final target and the
                            // extra action alongside the gate flight.
                            Leader.HorseID = WingID;
                            Leader.HorseControl.LoadHorse(true, delegate
                            {
                                if (hasDoorNpc)
                                {
                                    GameInstance.LocalData.FlyToDoorPosData = new FindDoorPosData(curRoadItem.GatePos, targetCoord, extActionType);
                                    StartAutoFlyToTarget(curRoadItem.GatePos, ExtActionTypes.EXTACTION_FLYTODOORNPC);
                                }
                                else
                                {
                                    StartAutoFlyToTarget(new Point3D(targetCoord.X, targetCoord.Y, targetZCoord), extActionType);
                                }
                            });

                            ZuoQiHotfixInterface.Send_Ride(1);
                            // Both flying branches return IsFollowTeamRoleIng rather than true.
                            // Outside team following, AutoFindRoad therefore treats a started
                            // flight as false and skips AutoFindRoad_After.
                            return GameInstance.LocalData.IsFollowTeamRoleIng;
                        }
                    }

                    //上面谁也没消息，你也得给我走
                    if (hasDoorNpc)
                    {
                        // Without mounting, flight starts at once, either to the gate with the
                        // same FlyToDoorPosData record or straight to the target at the stored
                        // height.
                        GameInstance.LocalData.FlyToDoorPosData = new FindDoorPosData(curRoadItem.GatePos, targetCoord, extActionType);
                        StartAutoFlyToTarget(curRoadItem.GatePos, ExtActionTypes.EXTACTION_FLYTODOORNPC);
                    }
                    else
                    {
                        StartAutoFlyToTarget(new Point3D(targetCoord.X, targetCoord.Y, targetZCoord), extActionType);
                    }
                    return GameInstance.LocalData.IsFollowTeamRoleIng;
                }
            }

            // The walk passes the gate and path modifier along. RecheckFly is passed by ref, so
            // the callee may change the value tested below.
            bool movingBegined = Private_ProcessLeaderMoveToTarget(
                new Point3D(targetCoord.X, targetCoord.Y, targetZCoord),
                (int)extActionType,
                curRoadItem.GatePos,
                GameInstance.LocalData.AutoRoadPathModifer,
                ref RecheckFly);

            if (!movingBegined)
            {

                // On failure, a call whose RecheckFly is still false retries this method once with
                // true. A call where it ends up true finishes through Private_LeaderMoveComlpleted
                // instead.
                if (RecheckFly)
                {
                    Private_LeaderMoveComlpleted();
                }
                else
                {
                    Private_ProcessCurAutoRoadMoving(true);
                }
                return false;
            }

            return true;
        }
        /// <summary>
        /// 对自己发出一个传送至目标地图的请求
        /// </summary>
        /// <param name="mapCode"></param>
        /// <param name="isContinueAutoFindRoad"></param>
        /// <returns></returns>
        public bool Private_TransToMap(int mapCode, out bool isContinueAutoFindRoad, int toMapInstID)
        {
            // Assigned first so the out value is set on every return path; only
            // StartAnimateMapTravel can change it.
            isContinueAutoFindRoad = true;

            // No transfer is requested while the leader is in the ChuanGong action.
            if (Leader.Action == GActions.ChuanGong)
            {
                Super.HintMainText(Global.GetLang("STR_101334"));
                return false;
            }

            var vo = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);
            int shiJieChuanShong = 2000;
            if (vo != null)
                shiJieChuanShong = vo.ShiJieChuanSong;
            string vipChuanSong = ConfigSystemParam.GetSystemParamByName("VIPChuanSong");

            // The cost is the map's ShiJieChuanSong, or 2000 without a setting. Example: cost 2000
            // against a DoubleJinBi balance of 1500 shows the hint and returns false.
            if (shiJieChuanShong > Global.GetMoneyByType(MoneyTypes.DoubleJinBi))
            {
                Super.HintMainText(Global.GetLang("STR_101333"));
                return false;
            }

            // A transfer to the map the role is already on is refused without a hint.
            if (Global.Data.roleData.MapCode == mapCode)
            {
                return false;
            }

            // Only this call can return true, and it also sets the out flag.
            return StartAnimateMapTravel(mapCode, false,out isContinueAutoFindRoad, toMapInstID);
        }

        /// <summary>
        /// 是否在传送门区域
        /// </summary>
        /// <param name="mapCode">地图ID</param>
        /// <param name="pos">当前位置</param>
        /// <returns>目标地点在门口返回该门位置，反之返回Point.zero</returns>
        public static Point FindRoadInDoor(int mapCode, Point pos)
        {
            // Only the role's current map can be checked, because the door test uses the live
            // scene's map data and the leader's stand layer.
            if (mapCode != Global.Data.roleData.MapCode
                || GameInstance.Game.GameScene == null)
                return Point.zero;

            GameScene gameScene = GameInstance.Game.GameScene;
            RoleSpriteBase leader = gameScene.Leader;

            bool isInDoorPos = gameScene.CurrentMapData.IsInDoorRegion(pos, leader.StandLayer);

            if (!isInDoorPos)
                return Point.zero;

            // A leader already standing in a door gets Point.zero, meaning no gate to route
            // through.
            if (leader.IsInDoor)
                return Point.zero;

            //这里是当前地图和目标地图一致，直接寻路过去
            SettingMapVO setting = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);

            // GatePosG holds the configured gate positions. With none the lookup gives Point.zero,
            // and with exactly one that gate is used without comparing paths.
            List<Vector2> vs = setting.GatePosG;

            if (vs.Count == 0)
                return Point.zero; //没有直接规定地点

            if (vs.Count == 1)  //直接就返回（有策划设定位置）
                return new Point(vs[0].x, vs[0].y);

            // 说明该目标地点在当前地图中存在两个传送门(传送点)，
            //需要选择最近的一个出口给自动寻路
            Vector2 target = new Vector2(pos.X, pos.Y);
            // The configured list is sorted in place by straight-line distance to pos. Only the
            // first two entries are compared by path, so with three or more gates the rest are
            // never chosen.
            vs.Sort((Vector2 a, Vector2 b) => {
                float d1 = Vector2.Distance(target, a);
                float d2 = Vector2.Distance(target, b);
                return d1.CompareTo(d2);
            });

            float gap1 = 0;

            // gap1 is the walked length to the nearest gate. The first segment starts at pos
            // itself and later ones join consecutive path nodes, with node coordinates scaled by
            // LOGIC_TICK_CHECK_MILL. Example: nodes (1,0) then (1,2) after pos (0,0) give 1k + 2k
            // = 3k for scale k.
            List<ANode> path1 = gameScene.Find2DPathWithoutCheck(pos, new Point((int)vs[0].x, (int)vs[0].y));

            if (path1 != null && path1.Count > 0)
            {
                for (int i = 0; i < path1.Count; ++i)
                {
                    Vector2 prev = (i == 0) ? target : new Vector2(path1[i - 1].x * LOGIC_TICK_CHECK_MILL, path1[i - 1].y * LOGIC_TICK_CHECK_MILL);
                    gap1 += Vector2.Distance(prev, new Vector2(path1[i].x * LOGIC_TICK_CHECK_MILL, path1[i].y * LOGIC_TICK_CHECK_MILL));
                }
            }

            float gap2 = 0;
            // gap2 measures the second-nearest gate the same way.
            List<ANode> path2 = gameScene.Find2DPathWithoutCheck(pos, new Point((int)vs[1].x, (int)vs[1].y));

            if (path2 != null && path2.Count > 0)
            {
                for (int i = 0; i < path2.Count; ++i)
                {
                    Vector2 prev = (i == 0) ? target : new Vector2(path2[i - 1].x * LOGIC_TICK_CHECK_MILL, path2[i - 1].y * LOGIC_TICK_CHECK_MILL);
                    gap2 += Vector2.Distance(prev, new Vector2(path2[i].x * LOGIC_TICK_CHECK_MILL, path2[i].y * LOGIC_TICK_CHECK_MILL));
                }
            }


            // A gate with no path loses this comparison; on a tie the
            // straight-line nearest gate is kept.
            return (path2 == null || path2.Count == 0 || (path1 != null && path1.Count > 0 && gap1 <= gap2)) ? new Point(vs[0].x, vs[0].y) : new Point(vs[1].x, vs[1].y);
        }
        /// <summary>
        /// 判断是否出了副本为接下来自动寻路做准备
        /// </summary>
        /// <param name="leader"></param>
        /// <returns></returns>
        public static bool OutGuardingToFindRoad(RoleSpriteBase leader)
        {
            // Returns true when it issued a ride request or a flight toggle, false otherwise. A
            // transformed leader that cannot fly leaves at once. Anything else needs a queued
            // entry, a motor not flying a path, a map allowing flight or riding, active auto
            // pathfinding, and a role level at least AutoFlight.
            bool rideOrFlyIssued = false;
            if (leader.IsBianShen && !leader.BianShenCanFly)
            {
                return rideOrFlyIssued;
            }
            //这里的判断主要用在自动寻路队列有坐标点才会自动飞行
            if (GameInstance.LocalData.AutoRoadMapItems.Count > 0
                && GameInstance.Game.GameScene.Leader.Motor3D.FlyType != EFlyType.Path
                && (SettingMapVO.CanFly() || SettingMapVO.CanRide())
                && GameInstance.Game.GameScene.Leader.IsAutoFindRoad
                && Global.Data.roleData.Level >= UnifiedConfig.SpecialPara.GetIntData("AutoFlight")
                )
            {
                var item = GameInstance.LocalData.AutoRoadMapItems[0];
                Point targetPos = item.ToPos;
                int targetZ = item.ToZCoord;
                Point offset = (targetPos - leader.Coordinate);
                // offsetDist is the squared distance to the queue head, computed in long so large
                // offsets do not overflow int. FlightDistance and AutoRideDistance are compared
                // against this squared value. Example: offset (300, 400) gives 250000, so the
                // branch runs only when FlightDistance is below that.
                long offsetDist = offset.X * (long)offset.X + offset.Y * (long)offset.Y;
                if (offsetDist > UnifiedConfig.SpecialPara.GetIntData("FlightDistance"))
                {
                    // The extra action is captured now because the flight toward the target starts
                    // later, inside callbacks.
                    ExtActionTypes delayAction = GameInstance.LocalData.AutoRoadExtAction;
                    //加人飞行状态开放判断
                    bool isflyOpen = SystemOpen.IsGongNengOpend(SystemOpenID.WingFly);
                    var isIndoor = leader.IsInDoor;
                    int flyxj = 0;
                    // A flying horse counts only outside water and doors, with WingFly opened, and
                    // when the horse in use is a fly horse.
                    if (!leader.IsInWater && isflyOpen && !isIndoor)
                    {
                        if (Global.Data.roleData.rideData != null && Global.Data.roleData.rideData.useHorseId > 0)
                        {
                            if (RideRegisterVO.IsFlyHorse(Global.Data.roleData.rideData.useHorseId))
                            {
                                flyxj = Global.Data.roleData.rideData.useHorseId;
                            }
                        }
                    }

                    //非变身下 存在可以飞行坐骑  可以骑乘的情况 上坐骑飞行  
                    if (!leader.IsBianShen
                            && flyxj > 0
                            && !leader.OnHorse
                            && SettingMapVO.CanRide()
                        )
                    {
                        // First choice: mount the flying horse, toggle flight once it loads, then
                        // fly to the target. The ride request is sent immediately, before the
                        // callbacks run.
                        leader.HorseID = flyxj;
                        leader.HorseControl.LoadHorse(true, delegate
                        {
                            ((LeaderSprite)leader).ToggleFlyState(true,
                                delegate
                                {
                                    GameInstance.Game.GameScene.StartAutoFlyToTarget(new Point3D(targetPos.X, targetPos.Y, targetZ), delayAction);
                                }
                            );
                        });

                        ZuoQiHotfixInterface.Send_Ride(1);
                        rideOrFlyIssued = true;
                    }
                    else if (isflyOpen && !isIndoor && (flyxj > 0 && leader.OnHorse || leader.BianShenCanFly))
                    {
                        //已经骑在上面了就不用骑了，主动开飞行状态
                        ((LeaderSprite)leader).ToggleFlyState(true,
                            delegate
                            {
                                GameInstance.Game.GameScene.StartAutoFlyToTarget(new Point3D(targetPos.X, targetPos.Y, targetZ), delayAction);
                            }
                        );
                        rideOrFlyIssued = true;
                    }
                    else if (isflyOpen && !isIndoor && leader.HasWings && leader.IsCanFly() && SettingMapVO.CanWingFly())
                    {

                        ((LeaderSprite)leader).ToggleFlyState(true,
                            delegate
                            {
                                // Wing flight is the third choice. It applies when neither horse
                                // branch did and the leader has wings, can fly, and the map allows
                                // wing flight.
                                GameInstance.Game.GameScene.StartAutoFlyToTarget(new Point3D(targetPos.X, targetPos.Y, targetZ), delayAction);
                            }
                        );
                        rideOrFlyIssued = true;
                    }
                    else if (!leader.IsInWaterRegion && offsetDist > UnifiedConfig.SpecialPara.GetIntData("AutoRideDistance") && !leader.OnHorse && Global.Data.roleData.rideData != null && Global.Data.roleData.rideData.useHorseId > 0 && SettingMapVO.CanRide())
                    {
                        // Last choice: only a ride request for the current mount, sent outside
                        // water regions, beyond AutoRideDistance (squared), when not mounted and
                        // riding is allowed; no flight follows.
                        ZuoQiHotfixInterface.Send_Ride(1);
                        rideOrFlyIssued = true;
                    }
                }
            }
            return rideOrFlyIssued;
        }
        public long AutoTargetSpriteID
        {
            get
            {
                return mAutoTargetSpriteID;
            }
        }
        //自动寻路目标
        public GSprite AutoTargetSprite
        {
            get
            {
                // An ID of 0 means no auto target; otherwise the sprite is looked up on each read
                // rather than held.
                if (mAutoTargetSpriteID == 0)
                {
                    return null;
                }
                else
                {
                    GSprite retSprite = ObjectsManager.FindSprite(mAutoTargetSpriteID);
                    return retSprite;
                }
            }
            set
            {
                // Clearing releases the old sprite's visibility override and its selection mark of
                // kind 1. It then detaches the target blob, moves it to a fixed position, resets
                // the ID and deactivates the blob.
                if (value == null || value.IsDestroyed)
                {
                    MonsterVisibleManager.Instance.SetDisableVisibleControl(mAutoTargetSpriteID, false);
                    MonsterInfoManager.SetSelection(mAutoTargetSpriteID, false, 1);

                    TargetBlob.cachedTransform.Detach();
                    TargetBlob.cachedTransform.position = new Vector3(0, 0, 1000000);
                    mAutoTargetSpriteID = 0;
                    TargetBlob.SetActive(false);
                }
                else
                {
                    // Marks change only when the target actually changes; setting the same sprite
                    // again just re-attaches and rescales the blob.
                    if (value.RoleID != mAutoTargetSpriteID)
                    {
                        MonsterVisibleManager.Instance.SetDisableVisibleControl(mAutoTargetSpriteID, false);

                        //如果上一次存在锁定目标，取消锁定
                        MonsterInfoManager.SetSelection(mAutoTargetSpriteID, false, 1);
                        GSprite sp = ObjectsManager.FindSprite(value.RoleID);
                        MonsterVO mvo = FlatBufferVO<MonsterVO>.Instance.GetData(sp.ExtensionID);
                        // Only monsters whose Select is 1 or 4 get a selection mark, and only
                        // MonsterType 101 has visibility control disabled. SelectMonster makes the
                        // same checks with selection kind 0.
                        if (mvo != null && (1 == mvo.Select || 4 == mvo.Select))
                            MonsterInfoManager.SetSelection(value.RoleID, true, 1);

                        //设置隐藏操作
                        if (mvo != null && mvo.MonsterType == 101)
                            MonsterVisibleManager.Instance.SetDisableVisibleControl(value.RoleID, true);
                    }

                    TargetBlob.cachedTransform.AttachTo(value.RootTrans);
                    // The blob scale is InjureRadius times 0.01 with a floor of 1. Example: radius
                    // 250 gives 2.5 on every axis, while 80 gives 0.8 and so keeps unit scale.
                    float s = value.InjureRadius * 0.01f;
                    TargetBlob.cachedTransform.localScale = s < 1.0f ? Vector3.one : new Vector3(s, s, s);

                    mAutoTargetSpriteID = value.RoleID;
                    TargetBlob.SetActive(true);
                }

                // Runs for both clearing and setting, so the camera focus follows every change of
                // the auto target.
                Private_UpdateFocusMonsterCameraState(value);
            }
        }

        //手动选取的目标
        public GSprite ManualSelectedSprite
        {
            get
            {
                if (mManualSelectedSpriteID == 0)
                {
                    return null;
                }
                else
                {
                    GSprite retSprite = ObjectsManager.FindSprite(mManualSelectedSpriteID);
                    // A manual target that can no longer be found clears itself through the setter
                    // before null is returned.
                    if (retSprite == null)
                        ManualSelectedSprite = null;
                    return retSprite;
                }

            }
            set
            {
                if (value == null || value.IsDestroyed)
                {
                    // When the previous sprite is gone, prev is null and both the monster and the
                    // other-role unselect steps run.
                    if (mManualSelectedSpriteID > 0)
                    {
                        GSprite prev = ObjectsManager.FindSprite(mManualSelectedSpriteID);

                        if (prev == null || prev.SpriteType == GSpriteTypes.Monster)
                        {
                            UnSelectMonster();
                            SelectedInfoManager.CheckClearSelection();
                        }

                        if (prev == null || prev.SpriteType == GSpriteTypes.Other)
                        {
                            UnSelectOtherRole(prev as RoleSpriteBase);
                            SelectedInfoManager.CheckClearSelection();
                        }

                        mManualSelectedSpriteID = 0;
                    }

                    //取消魔王模式下的选中目标
                    if (Leader.PKMode == GPKModes.MoWang)
                    {
                        // In MoWang PK mode, clearing also drops MoWangRoleID and the selected
                        // monster list, even when no manual target was set.
                        MoWangRoleID = 0;
                        SelectedMonsterSpriteList.Clear();
                    }
                }
                else
                {
                    // Setting a manual target clears the auto target first.
                    AutoTargetSprite = null;

                    if (value.RoleID != mManualSelectedSpriteID)
                    {
                        if (value.SpriteType == GSpriteTypes.Monster)
                        {
                            // The select calls run before mManualSelectedSpriteID changes, so that
                            // field still names the previous target, which they unmark. The
                            // previous sprite is passed so a switch between a monster and another
                            // role can unselect the other kind.
                            SelectMonster(value, ObjectsManager.FindSprite(mManualSelectedSpriteID));
                        }
                        else if (value.SpriteType == GSpriteTypes.Other)
                        {
                            SelectOtherRole(value as RoleSpriteBase, ObjectsManager.FindSprite(mManualSelectedSpriteID));
                        }
                    }
                    // The ID and both GM views update even when the same sprite is selected again.
                    mManualSelectedSpriteID = value.RoleID;
                    GMHotfixGameInterface.GMShowHateView_Selecter(value);
                    GMHotfixGameInterface.GMSelecterPropView_Selecter(value);
                }

                Private_UpdateFocusMonsterCameraState(value);
            }
        }

        /// <summary>
        /// Relies on mManualSelectedSpriteID still naming the old target: its kind-0 mark and
        /// visibility override are cleared first. The new monster is then marked, given a red or
        /// green blob scaled like the auto blob, and a previous other-role selection is removed.
        /// </summary>
        public void SelectMonster(GSprite sprite, GSprite prev)
        {
            //取消上一次锁定
            MonsterInfoManager.SetSelection(mManualSelectedSpriteID, false, 0);
            MonsterVisibleManager.Instance.SetDisableVisibleControl(mManualSelectedSpriteID, false);

            MonsterVO vo = FlatBufferVO<MonsterVO>.Instance.GetData(sprite.ExtensionID);
            if (vo != null && (1 == vo.Select || 4 == vo.Select))
                MonsterInfoManager.SetSelection(sprite.RoleID, true, 0);

            if (vo != null && vo.MonsterType == 101)
                MonsterVisibleManager.Instance.SetDisableVisibleControl(sprite.RoleID, true);

            GameObject blob = GetSelectedBlob(sprite.RoleID);
            if (blob != null)
            {
                blob.cachedTransform.AttachTo(sprite.RootTrans);
                float s = sprite.InjureRadius * 0.01f;
                blob.cachedTransform.localScale = s < 1.0f ? Vector3.one : new Vector3(s, s, s);
                blob.SetActive(true);
            }

            if (prev != null && prev.SpriteType == GSpriteTypes.Other)
            {
                UnSelectOtherRole(prev as RoleSpriteBase);
            }
        }
        /// <summary>
        /// Shows the role's head view and selection effect and installs ChangeSafeAction, so a
        /// later safe-state change removes the effect; UnSelectOtherRole clears that callback
        /// again. A previous monster selection is removed before the role gets its selection mark.
        /// </summary>
        public void SelectOtherRole(RoleSpriteBase roleSprite, GSprite prev)
        {
            BuffHeadView.ShowOtherHead(roleSprite);
            UpdateOtherRoleEffect(roleSprite);

            roleSprite.ChangeSafeAction = delegate
            {
                UpdateOtherRoleEffect(null);
            };

            if (prev != null && prev.SpriteType == GSpriteTypes.Monster)
            {
                UnSelectMonster();
            }

            SelectedInfoManager.SetSelection(roleSprite.RoleID, true);
        }

        //取消已选取的怪物
        public void UnSelectMonster()
        {
            // Both blobs are checked because GetSelectedBlob may have used either colour; only an
            // active one is detached, moved and hidden.
            MonsterInfoManager.SetSelection(mManualSelectedSpriteID, false, 0);
            MonsterVisibleManager.Instance.SetDisableVisibleControl(mManualSelectedSpriteID, false);
            if (mSelectGreenBlob != null) {
                if (mSelectGreenBlob.activeSelf) {
                    mSelectGreenBlob.cachedTransform.Detach();
                    mSelectGreenBlob.cachedTransform.position = new Vector3(0, 0, 1000000.0f);
                    mSelectGreenBlob.SetActive(false);
                }

            }


            if (mSelectRedBlob != null) {
                if (mSelectRedBlob.activeSelf) {
                    mSelectRedBlob.cachedTransform.Detach();
                    mSelectRedBlob.cachedTransform.position = new Vector3(0, 0, 1000000.0f);
                    mSelectRedBlob.SetActive(false);
                }
            }

        }
        //取消已选取的玩家
        public void UnSelectOtherRole(RoleSpriteBase SelectTarget)
        {
            // The head view is hidden and both selection effects are dropped whether or not a
            // target is given.
            BuffHeadView.HideOtherHead();
            if (SelectTarget != null) {
                SelectTarget.ChangeSafeAction = null;
            }
            //摧毁效果 全部置空暂时
            OtherRoleSelectEffectRed = null;
            OtherRoleSelectEffectGreen = null;
        }

        public GSprite EnemyTarget
        {
            set
            {
                mEnemyTarget = value;
            }
            get
            {
                return mEnemyTarget;
            }
        }

        public GameObject TargetBlob
        {
            get
            {
                // Created from the prefab on first read; the object's bool conversion tests
                // whether it already exists.
                if (!mTargetBlob)
                {
                    mTargetBlob = GameObject.InstantiatePrefab("/Game/Prefabs/Effects/AttackTargetBlob.AttackTargetBlob_C");
                }
                return mTargetBlob;
            }
        }

        /// <summary>
        /// Returns the red blob for sprites opposed to the leader and the green one otherwise. Each
        /// colour is created from the same prefab on first need, and the other colour is
        /// deactivated. An unknown role ID yields null, so SelectMonster then shows no blob.
        /// </summary>
        public GameObject GetSelectedBlob(long roleId)
        {
            GSprite sp = ObjectsManager.FindSprite(roleId);
            if (sp == null)
                return null;
            bool isenemy = Global.IsOpposition(Leader, sp,false);
            if (isenemy)
            {
                if(!(mSelectRedBlob))
                    mSelectRedBlob = GameObject.InstantiatePrefab("/Game/Prefabs/Effects/AttackTargetBlob.AttackTargetBlob_C");
                if(mSelectGreenBlob)
                    mSelectGreenBlob.SetActive(false);
                return mSelectRedBlob;
            }
            else
            {
                if(!(mSelectGreenBlob))
                    mSelectGreenBlob = GameObject.InstantiatePrefab("/Game/Prefabs/Effects/AttackTargetBlob.AttackTargetBlob_C");
                if(mSelectRedBlob)
                    mSelectRedBlob.SetActive(false);
                return mSelectGreenBlob;
            }
        }
    }
}
