/*
 * Moves the leader and other sprites across the current map. Ground paths come from a grid A*
 * search whose node budget scales with distance. Flight uses a 3D A* search and can mount a flying
 * or ground horse on the way. Grid-index lists are turned into cell-centre nodes in centimetres
 * and back. Targets that cannot be reached are pulled back along a straight line, using
 * continuous-region marks and cached teleport links between regions. Shared state is
 * CurrentMapData, pathFinderFast, the teleport tables and GameInstance.LocalData. Find2DPath
 * relies on FindValidPathTarget to pick the end point before searching.
 */
using System;
using System.Collections.Generic;

using ZalbeRia;

using AldaRix.Grid;

using AldaRix;
using AldaRix.GameLogic;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.SceneNav3D;

namespace AldaRix.GameCore
{
    /***
     * 游戏场景
     */
	public partial class GameScene
	{
        /// <summary>
        /// 使用路径点走一段路
        /// </summary>
        public void LeaderMove2DPath(int action, int extAction, List<int> gridList, int startPathIndex)
        {
            // A dead leader that is not a ghost, a blocked leader, or a list too short to hold one
            // X,Y pair ends the call without stopping any current movement.
            if ((Leader.VLife <= 0 && !Leader.IsInGhostState) || !LeaderCanMove || gridList == null || gridList.Count < 2)
            {
                return;
            }
            // The list alternates X and Y grid indices, and each pair becomes a node at that
            // cell's centre. An odd-length list yields an empty path, which the check below
            // catches.
            List<ANode> pathList = TransListToPathArr(gridList);
            // The start index drops nodes already walked. For example, with 5 nodes and index 2,
            // nodes 2 to 4 remain. An index of 0 or one outside the path keeps the whole path.
            if (startPathIndex > 0 && startPathIndex < pathList.Count) //在自动寻路路径中
            {
                pathList.RemoveRange(0, startPathIndex);
            }
            if (pathList.Count == 0) return;

            // The destination is taken before the first node is removed, so a one-node path still
            // reports a destination even though the motor gets an empty list.
            Point DestPoint = new Point(pathList[pathList.Count - 1].x, pathList[pathList.Count - 1].y);

            GameInstance.LocalData.AutoRoadExtAction = (ExtActionTypes)extAction;
            Leader.Action = (GActions)action;            
            Leader.StopMove2D();

            // The first remaining node stands for where the leader already is, so it is not handed
            // to the motor.
            pathList.RemoveAt(0);

            // OnLeaderMove2DFinish is registered as the completion callback. The existing move was
            // stopped just above so that this path replaces it.
            Leader.StartMove2DPath(pathList, new Action<GSprite>(OnLeaderMove2DFinish), true);

            // The camera is put into its auto-moving state only when auto-fight is not running.
            if(!GameInstance.LocalData.AutoFightData.Fighting) CameraManager.Instance.SetAutoMovingState(true);

            // RolePathCoordList is refilled with grid indices of the trimmed path, because
            // isCoordPath divides by the grid size. The same list object is then sent along with
            // the start and destination.
            TransPathToList(pathList, GameInstance.LocalData.RolePathCoordList, true);

            GameInstance.Game.SpriteMoveTo(Leader.Coordinate, DestPoint, action, extAction, GameInstance.LocalData.RolePathCoordList);
        }

        /// <summary>
        /// 切图完成后检查是否可以继续寻路
        /// </summary>
        public void CheckAutoMoveAfterMapChange()
        {
            // Nothing happens unless a road leg is pending. The first item is always the leg being
            // travelled.
            if (GameInstance.LocalData.AutoRoadMapItems.Count > 0)
            {
                // A leader within 150 of the leg's end position counts as arrived.
                if (MovingUtils.InCircle(Leader.Coordinate, GameInstance.LocalData.AutoRoadMapItems[0].ToPos, 150))
                {
                    //已到达目标
                    Private_LeaderMoveComlpleted();
                }
                else
                {
                    // A leg that only changes map is finished as soon as the map change has
                    // happened.
                    if (GameInstance.LocalData.AutoRoadMapItems[0].IsOnlyChangeMap)
                    {
                        //传送后已经在目标传送门点
                        Private_LeaderMoveComlpleted();
                    }
                    else
                    {
                        //继续自动移动
                        RoadItem currentRoadMapItem = GameInstance.LocalData.AutoRoadMapItems[0];
                        // The NPC lookup below runs only when the leg belongs to the map now
                        // loaded. Otherwise the leader simply continues auto-moving.
                        if (currentRoadMapItem.MapID == Global.Data.roleData.MapCode)
                        {
                            // The target position is refreshed from the map config for NPC types
                            // other than -1 and 2, or for an NPC-dialog action, and only when the
                            // target extension ID is positive.
                            if (((GameInstance.LocalData.TargetNpcType != -1 && GameInstance.LocalData.TargetNpcType != 2) || GameInstance.LocalData.AutoRoadExtAction == ExtActionTypes.EXTACTION_NPCDLG) && GameInstance.LocalData.TargetExtensionID > 0)
                            {
                                //需要判断Npc/功能是否在当前地图
                                if (GameInstance.LocalData.AutoRoadExtAction == ExtActionTypes.EXTACTION_NPCDLG)
                                {
                                    // For NPC dialog, the path modifier is replaced so that later
                                    // 2D searches are adjusted toward this NPC on this map.
                                    GameInstance.LocalData.AutoRoadPathModifer = new ToNpcPathModifier(currentRoadMapItem.MapID, GameInstance.LocalData.TargetExtensionID);
                                }
                                Point npcPos = ConfigMap.GetNPCPointByID(currentRoadMapItem.MapID, GameInstance.LocalData.TargetExtensionID);
                                // (-1, -1) means the config has no such NPC on this map, and ToPos
                                // is then left unchanged.
                                if(npcPos != new Point(-1, -1))
                                {
                                    currentRoadMapItem.ToPos = npcPos;
                                }
                            }
                            // Resetting the type to -1 means a later map change skips the NPC-type
                            // test unless it is set again. The dialog action alone can still
                            // trigger the lookup.
                            GameInstance.LocalData.TargetNpcType = -1;
                        }
                        // Auto-moving resumes with the possibly corrected first leg.
                        ContinueAutoMoving(true);
                    }
                }
            }
        }

        /// <summary>
        /// 优先使用飞行移动，如果第一次移动则飞到人物点击位置.
        /// 非第一次或者无路径则尝试使用2D寻路，
        /// 如果可以使用2D寻路则使用2d寻路
        /// 否则使用飞行到达限制距离
        /// <summary>
        public bool Private_ProcessLeaderMoveToTarget(
            Point3D targetCoord, int extAction, Point gatePos, IPathModifier pathModifier, ref bool RecheckFly)
        {
            // A zero gate position means there is no door NPC to reach first.
            bool hasDoorNpc = gatePos != Point.zero;
            // This stays true unless the leader first turns and starts a straight move. In that
            // case flight begins without the precomputed air path.
            bool isFlyAtStart = true;
            // This stays 0 whenever the flight checks are skipped early, so the ground-horse
            // distance test further down cannot pass then.
            long squareDistance = 0;
            // This is set once every map and level flight condition has passed, even if no air
            // path is found. It is forwarded to the 2D move.
            bool isFlyNPCHorse = false;
            //AUTO FLY
            if (ZuoQiHotfixInterface.RideMessageLockTime == 0 || Time.milliseconds > ZuoQiHotfixInterface.RideMessageLockTime)
            {
                // Flight is considered only while the ride message lock checked above is unset or
                // expired. A transformed leader is considered only if the transformation can fly.
                if (!Leader.IsBianShen || Leader.BianShenCanFly)
                {
                    int takeNPCHorseID = 0;
                    // An equipped horse counts for flight only when the leader is out of water and
                    // the horse is a flying horse.
                    if (!Leader.IsInWater && Global.Data.roleData.rideData != null && Global.Data.roleData.rideData.useHorseId > 0)
                    {
                        if (RideRegisterVO.IsFlyHorse(Global.Data.roleData.rideData.useHorseId))
                        {
                            takeNPCHorseID = Global.Data.roleData.rideData.useHorseId;
                        }
                    }
                    Point diff = new Point(targetCoord.x, targetCoord.y) - Leader.Coordinate;
                    // The squared distance is kept in a long because large offsets overflow an
                    // int. For example, an X offset of 50000 gives 2.5e9. The config distances
                    // below are compared against this squared value.
                    squareDistance = diff.X * (long)diff.X + diff.Y * (long)diff.Y;
                    // Guarding, being in a door, or being a ghost all rule out flight.
                    if (!Leader.IsGuarding && !Leader.IsInDoor && !Leader.IsInGhostState)
                    {
                        if (SystemOpen.IsGongNengOpend(SystemOpenID.WingFly, false, false, false))
                        {
                            // The feature must be open and the role level must be at least the
                            // AutoFlight config value.
                            if (Global.Data.roleData.Level >= UnifiedConfig.SpecialPara.GetIntData("AutoFlight"))
                            {
                                // Flight needs wings that can be used on this map, or a flying
                                // horse, or a transformation that can fly.
                                if ((Leader.HasWings && Leader.IsCanFly() && SettingMapVO.CanWingFly()) || takeNPCHorseID > 0 || Leader.BianShenCanFly)
                                {
                                    if (SettingMapVO.CanFly())
                                    {
                                        isFlyNPCHorse = true;
                                        // On a recheck the threshold is -1, so any distance,
                                        // including 0, qualifies. On the first pass the squared
                                        // distance must exceed FlightDistance, unless the target
                                        // has a height.
                                        int needDistance = RecheckFly ? -1 : UnifiedConfig.SpecialPara.GetIntData("FlightDistance");
                                        //超出距离
                                        if (squareDistance > needDistance || targetCoord.z != 0)
                                        {
                                            // X is negated to move into the 3D space, in the same
                                            // way the Motor3D calls further down use -p.X.
                                            Vector3 targetPos = new Vector3(-targetCoord.x, targetCoord.y, targetCoord.z);
                                            if (targetCoord.z == 0)
                                            {
                                                // A ground target (z == 0) is lifted to 400 above
                                                // the ground height at that point, so the air search
                                                // aims above the terrain.
                                                targetPos = TM3DUtility.GetGroundPos(new Point(targetCoord.x, targetCoord.y), 0);
                                                targetPos.z += 400;
                                            }
                                            // The 3D A* search runs from the leader's root
                                            // position with a clearance of body height plus 200.
                                            // An empty result falls back to ground walking.
                                            AirPath path = new AirPath(mPathFinder3DAStar.FindPath(Leader.RootTrans.position, targetPos, (short)(Leader.BodyHeight + 200), true), true);
                                            if (path.Count > 0)
                                            {
                                                Point delayTarget = new Point(targetCoord.x, targetCoord.y);
                                                // Outside water and safe regions, the leader faces
                                                // the target, reports a straight move and starts it.
                                                // The flight that follows then gets no precomputed
                                                // path.
                                                if (!Leader.IsInWaterRegion && !Leader.IsInSafeRegion)
                                                {//非水域旋转朝向
                                                    Leader.Rotation = MathUtils.GetRotationByTwoPoint(Leader.Coordinate, delayTarget, Leader.Rotation);
                                                    GameInstance.Game.SpriteMoveTo(Leader.Coordinate, delayTarget, 1, 0, null);
                                                    StartStraightMove(Leader, delayTarget); //飞向NPC后朝向目标点
                                                    isFlyAtStart = false;
                                                }
                                                // On a recheck pass any mounted horse is unloaded
                                                // before flying.
                                                if (RecheckFly) Leader.HorseControl.UnLoadHorse(true, true);
                                                // On the first pass, a flying horse that is not yet
                                                // mounted is loaded first. Flight is toggled only in
                                                // the load callback, and the ride request goes to
                                                // the server right after LoadHorse is started.
                                                if (!RecheckFly && !Leader.IsBianShen && takeNPCHorseID > 0 && !Leader.OnHorse && SettingMapVO.CanRide())
                                                {
                                                    Leader.HorseID = takeNPCHorseID;
                                                    Leader.HorseControl.LoadHorse(true, () =>
                                                    {
                                                        Leader.ToggleFlyState(true, () =>
                                                        {
                                                            // With a door NPC, the real target and the original
                                                            // action are saved in FlyToDoorPosData. The flight
                                                            // goes to the gate with the fly-to-door-NPC action
                                                            // instead.
                                                            if (hasDoorNpc)
                                                            {//找门前打开的NPC
                                                                GameInstance.LocalData.FlyToDoorPosData = new FindDoorPosData(gatePos, 
                                                                    delayTarget, (ExtActionTypes)extAction);
                                                                StartAutoFlyToTarget((Point3D)gatePos, ExtActionTypes.EXTACTION_FLYTODOORNPC, null);
                                                            }
                                                            else
                                                            {
                                                                // The air path computed above is reused only when no
                                                                // straight move was started. Otherwise a new route
                                                                // is left to StartAutoFlyToTarget.
                                                                if (isFlyAtStart)
                                                                {
                                                                    StartAutoFlyToTarget(targetCoord, (ExtActionTypes)extAction, path);
                                                                }
                                                                else
                                                                {
                                                                    StartAutoFlyToTarget(targetCoord, (ExtActionTypes)extAction, null);
                                                                }
                                                            }
                                                        });
                                                    }, null);
                                                    ZuoQiHotfixInterface.Send_Ride(1);
                                                }
                                                else
                                                {
                                                    // Without a horse to mount, the flight toggle starts
                                                    // at once and dispatches to the door or the target
                                                    // in the same way.
                                                    Leader.ToggleFlyState(true, () =>
                                                    {
                                                        if (hasDoorNpc)
                                                        {//找门前打开的NPC
                                                            GameInstance.LocalData.FlyToDoorPosData = new FindDoorPosData(gatePos, 
                                                                delayTarget, (ExtActionTypes)extAction);
                                                            StartAutoFlyToTarget((Point3D)gatePos, ExtActionTypes.EXTACTION_FLYTODOORNPC, null);
                                                        }
                                                        else
                                                        {
                                                            if (isFlyAtStart)
                                                            {
                                                                StartAutoFlyToTarget(targetCoord, (ExtActionTypes)extAction, path);
                                                            }
                                                            else
                                                            {
                                                                StartAutoFlyToTarget(targetCoord, (ExtActionTypes)extAction, null);
                                                            }
                                                        }
                                                    });
                                                }
                                                // Setting RecheckFly means the caller's next attempt
                                                // drops the distance threshold and unloads the
                                                // horse. Returning true reports that flight has
                                                // taken over the move.
                                                RecheckFly = true;
                                               
                                                return true;
                                            }
                                            else
                                            {
                                                // No air route was found, so the next pass is marked
                                                // as a recheck and the code falls through to ground
                                                // walking.
                                                RecheckFly = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //AUTO MOVE
            bool isSuccess = LeaderFind2DPathAndMove(new
                Point(targetCoord.x, targetCoord.y), 2, extAction, pathModifier, RecheckFly, RecheckFly, isFlyNPCHorse);
            // Only after a ground path has started may a ground horse be mounted, under the same
            // ride-lock and transformation checks as flight.
            if (isSuccess)
            {
                if (ZuoQiHotfixInterface.RideMessageLockTime == 0 || Time.milliseconds > ZuoQiHotfixInterface.RideMessageLockTime)
                {
                    if (!Leader.IsBianShen || Leader.BianShenCanFly)
                    {
                        int takeNPCHorseID = 0;
                        // A ground horse is only an equipped, non-flying horse. It is ruled out in
                        // water regions, as a ghost, in a door, or where the map forbids riding.
                        if (!Leader.IsInWaterRegion && !Leader.IsInGhostState && !Leader.IsInDoor && Global.Data.roleData.rideData != null && Global.Data.roleData.rideData.useHorseId > 0 && SettingMapVO.CanRide() &&
                        !RideRegisterVO.IsFlyHorse(Global.Data.roleData.rideData.useHorseId))
                        {//是否可以使用地面坐骑
                            takeNPCHorseID = Global.Data.roleData.rideData.useHorseId;
                        }
                        else
                        {
                            takeNPCHorseID = 0;
                        }

                        // The horse is mounted only when the squared distance exceeds
                        // AutoRideDistance. Because squareDistance stays 0 when the flight checks
                        // were skipped, no horse is mounted in that case.
                        if (!Leader.IsBianShen && !Leader.IsGuarding && takeNPCHorseID > 0 && !Leader.OnHorse && SettingMapVO.CanRide() && squareDistance > UnifiedConfig.SpecialPara.GetIntData("AutoRideDistance"))
                        {//超出骑乘距离自动上坐骑
                            Leader.HorseID = takeNPCHorseID;
                            Leader.HorseControl.LoadHorse(true, () =>
                            {
                                // The load callback clears both teleport cycle flags. Hold is set
                                // to true just after the ride request, so it stays set until the
                                // horse has loaded.
                                GameInstance.LocalData.FindPathTeleportIsCycleMode = false;
                                GameInstance.LocalData.FindPathTeleportCycleModeIsHold = false;
                            }, null);
                            ZuoQiHotfixInterface.Send_Ride(1);
                            GameInstance.LocalData.FindPathTeleportCycleModeIsHold = true;
                        }
                    }
                }
            }
            return isSuccess;
        }
        /// <summary>
        /// 寻路并移动到目标格子
        /// <param name="sprite">执行寻路的精灵</param>
        /// <param name="targetPosition">移动目标点</param>
        /// <param name="action">移动动作，默认为walk</param>
        /// <param name="gridValidator">用于验证当前格子点是否有障碍物</param>
        /// <returns>返回寻路成功还是失败</returns>
        public bool Find2DPathAndMove(GSprite sprite, Point targetCoord, int action, IPathModifier pathModifier = null)
        {
            // While EnableChangMap is false, no path is started.
            if (!EnableChangMap)
            {
                return false;
            }

            Point fromGrid = CurrentMapData.CentiMeter2Grid(sprite.Coordinate);
            Point toGrid = CurrentMapData.CentiMeter2Grid(targetCoord);

            // A target in the same cell as the sprite is ignored and any current movement is left
            // running.
            if (fromGrid == toGrid)
            {
                return false; //小于一个格子的位置，都不管
            }

            // No grid validator is passed, so start and end cells are checked against the
            // obstruction map for the sprite's stand layer.
            List<ANode> pathList = Find2DPath(sprite, targetCoord, pathModifier, null);

            // A failed search stops any current movement before returning.
            if (pathList == null || pathList.Count == 0)
            {
                sprite.StopMove2D();
                return false;
            }

            sprite.Action = (GActions)action;
            // The old move is stopped before the new one starts, so the new path replaces it
            // instead of queuing.
            sprite.StopMove2D();
            sprite.StartMove2DPath(pathList, new Action<GSprite>(OnMove2DFinish), true);

            return true;
        }

        /// <summary>
        /// This follows a grid-index path that is already known, such as one received from
        /// elsewhere, instead of searching, and resumes after the node already reached.
        /// </summary>
        public bool Move2DPath(GSprite sprite, Point targetCoord, int action, List<int> gridPathList, int currentPathIndex)
        {
            if (!EnableChangMap || gridPathList == null)
            {
                return false;
            }

            List<ANode> pathList = TransListToPathArr(gridPathList);
            if (pathList.Count > 0)
            {//最后一个点可以到达原始点
                // When targetCoord.X is below -1000, the last node is overwritten with
                // targetCoord. Otherwise the last node stays at the cell centre.
                if (targetCoord.X < -1000)
                {
                    pathList[pathList.Count - 1].x = targetCoord.X;
                    pathList[pathList.Count - 1].y = targetCoord.Y;
                }

                // Nodes up to and including currentPathIndex are dropped. For example, with 6
                // nodes and index 2, nodes 3 to 5 remain. An index of 5 or more clears the list,
                // so the sprite stops and false is returned.
                int newPathIndex = currentPathIndex + 1;
                if (newPathIndex < pathList.Count)
                    pathList.RemoveRange(0, newPathIndex);
                else
                    pathList.Clear();
            }

            if (pathList.Count == 0)
            {
                sprite.StopMove2D();
                return false;
            }

            sprite.Action = (GActions)action;
            sprite.StopMove2D();
            sprite.StartMove2DPath(pathList, new Action<GSprite>(OnMove2DFinish), true);
            return true;
        }
        /// <summary>
        /// 搜索直线的起始点到终止点是否有障碍物，如有障碍物则返回障碍物前的最后一个点，否则返回最远点(每50个厘米查找达到服务器的效果)
        /// </summary>
        /// <param name="startCoord">起始点坐标</param> 
        /// <param name="endCoord">终点坐标</param>
        /// <param name="gridValidator">用于验证当前格子点是否有障碍物</param>
        public List<ANode> Find2DPath(GSprite sprite, Point endCoord, IPathModifier pathModifier = null, System.Func<GSprite, Point, bool> gridValidator = null, bool isCanFlyWithoutDistance = false)
        {
            // The start point is the sprite's current coordinate.
            return Find2DPath(sprite, sprite.Coordinate, endCoord, pathModifier, gridValidator, isCanFlyWithoutDistance);
        }

        /// <summary>
        /// 搜索给定的起始点到终止点是否有障碍物，如有障碍物则返回障碍物前的最后一个点，否则返回最远点(每50个厘米查找达到服务器的效果)
        /// </summary>
        /// <param name="startCoord">起始点坐标</param>=
        /// <param name="endCoord">终点坐标</param>
        /// <param name="gridValidator">用于验证当前格子点是否有障碍物</param>
        public List<ANode> Find2DPath(GSprite sprite, Point startCoord, Point endCoord, IPathModifier pathModifier, 
            System.Func<GSprite, Point, bool> gridValidator, bool isCanFlyWithoutDistance = false)
        {
            // A start cell that is blocked for the sprite's layer, or that the validator rejects,
            // yields null.
            Point gridCoord = CurrentMapData.CentiMeter2Grid(startCoord);
            if (gridValidator != null && gridValidator(sprite, gridCoord) == false)
            {
                return null;
            }
            if (gridValidator == null && CurrentMapData.OnObstructionByGrid(gridCoord, sprite.StandLayer))
            {
                return null;
            }

            // The validator is not passed on, so the end point is always checked against the
            // obstruction map and region marks.
            Point targetCoord = FindValidPathTarget(
                startCoord, endCoord, sprite, null, isCanFlyWithoutDistance);
            // FindValidPathTarget returns the start coordinate when nothing on the line is usable,
            // so this means no reachable target.
            if (targetCoord == startCoord)
            {
                return null;
            }
            // The modifier adjusts the target only when it was not pulled back.
            if (targetCoord == endCoord && pathModifier != null)
            {//处理老位置合法但需要修正的点
                pathModifier.Modify2DTarget(ref targetCoord);
            }
            Point targetGridCoord = CurrentMapData.CentiMeter2Grid(targetCoord);
            var distance = Mathf.Abs(targetGridCoord.X - gridCoord.X) + Mathf.Abs(targetGridCoord.Y - gridCoord.Y);
            // The A* node budget grows with Manhattan cell distance. For example, 10 cells give
            // 13000 and 30 cells give 39000. Anything above 30 cells gets a flat 80000.
            pathFinderFast.SearchLimit = distance > 30 ? 80000 : distance * 1300;
            List<PathFinderNode> grid2DPtlist = pathFinderFast.FindPath(gridCoord, targetGridCoord);

            if (grid2DPtlist == null || grid2DPtlist.Count == 0)
            {
                return null;
            }

            int gridSize = CurrentMapData.GridSizeX;
            int gridSizeHalf = gridSize / 2;
            List<ANode> pathList = new List<ANode>();
            // The first node is the exact start coordinate, not a cell centre. The loop skips A*
            // node 0, the start cell itself. The last node is the target cell's centre, not the
            // exact target.
            pathList.Add(new ANode(startCoord.X, startCoord.Y));
            for (int i = 1; i < grid2DPtlist.Count; i++)
            {//第一个为自身所处的格子中心点(第一步realStep为0)
                ANode node = new ANode(grid2DPtlist[i].X * gridSize + gridSizeHalf, grid2DPtlist[i].Y * gridSize + gridSizeHalf);
                pathList.Add(node);
            }
            if (pathModifier != null)
            {
                // The modifier edits the node list in place before it is returned.
                pathModifier.Modify2DPath(pathList);
            }
            return pathList;
        }

        /// <summary>
        /// 搜索给定的起始点到终止点是否有障碍物(点到点，不验证起始与终点)
        /// </summary>
        /// <param name="startCoord">起始点坐标</param>=
        /// <param name="endCoord">终点坐标</param>
        public List<ANode> Find2DPathWithoutCheck(Point startCoord, Point endCoord)
        {
            // Unlike Find2DPath, this does not check obstructions or pull the target back. It also
            // keeps the start cell's centre as the first node, because the loop starts at 0.
            Point gridCoord = CurrentMapData.CentiMeter2Grid(startCoord);
            Point targetGridCoord = CurrentMapData.CentiMeter2Grid(endCoord);
            var distance = Mathf.Abs(targetGridCoord.X - gridCoord.X) + Mathf.Abs(targetGridCoord.Y - gridCoord.Y);
            pathFinderFast.SearchLimit = distance > 30 ? 80000 : distance * 1300;
            List<PathFinderNode> grid2DPtlist = pathFinderFast.FindPath(gridCoord, targetGridCoord);

            if (grid2DPtlist == null || grid2DPtlist.Count == 0)
            {
                return null;
            }

            int gridSize = CurrentMapData.GridSizeX;
            int gridSizeHalf = gridSize / 2;
            List<ANode> pathList = new List<ANode>();
            for (int i = 0; i < grid2DPtlist.Count; i++)
            {//第一个为自身所处的格子中心点(第一步realStep为0)
                ANode node = new ANode(grid2DPtlist[i].X * gridSize + gridSizeHalf, grid2DPtlist[i].Y * gridSize + gridSizeHalf);
                pathList.Add(node);
            }
            return pathList;
        }

        public double GetResidueDistance()
        {
            // The remaining distance is scaled by 0.01, so 2500 becomes 25. Any state other than a
            // 2D path walk or a 3D path flight yields 0.
            if (Leader.Motor2D.IsMoving && Leader.Motor2D.MoveType == EMoveType.Path2D)
            {//如果在寻路中的话 2d寻路
                return Leader.Motor2D.RemainPathDistance * 0.01;
            }
            else if (Leader.Motor3D.FlyType == EFlyType.Path)
            {//飞到NPC
                return Leader.Motor3D.RemainPathDistance * 0.01;
            }
            else return 0;
        }

        public void TryAddSpeedBuff(int taskID, int mapCode)
        {
            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
            double distance = GameInstance.Game.GameScene.GetResidueDistance();
            // A speed-up needs a task flagged for it, a leader that is moving along a path, and a
            // map code equal to the current map.
            if (taskVO != null && taskVO.IsTaskSpeed && distance > 0 && mapCode == MapCode)
            {//当前任务是可加速的 并且 可以寻路
                int addSpeedBuffID = GameInstance.Game.GameScene.GetAddSpeedBuffID(distance);
                // SpeedBuffID is stored only for a positive ID, but the server call is made with
                // the chosen ID either way, including -1.
                if (addSpeedBuffID > 0)
                    GameInstance.LocalData.SpeedBuffID = addSpeedBuffID;
                GameInstance.Game.SpriteTaskAddSpeed(taskVO.ID, addSpeedBuffID);
            }
        }

        /// <summary>
        /// 找到寻路流程的一个合适位置
        /// <param name="toCoord">移动的目标位置</param>
        /// <param name="gridValidator">用于验证当前格子点是否有障碍物</param>
        /// <returns>与2d A*寻路的起点，终点一致有效的坐标</returns>
        /// </summary>
        public Point FindValidPathTarget(Point fromCoord, Point toCoord, GSprite sprite, System.Func<GSprite, Point, bool> gridValidator, bool isCanFlyWithoutDistance = false)
        {
            // The result is toCoord if the target can be reached, a teleport point that leads
            // toward its region, the last usable point on the straight line back toward the start,
            // or fromCoord when none exists.
            Point fromGrid = CurrentMapData.CentiMeter2Grid(fromCoord);
            Point toGrid = CurrentMapData.CentiMeter2Grid(toCoord);
            int layer = sprite.StandLayer;
            bool toGridValid = gridValidator == null ? !CurrentMapData.OnObstructionByGrid(toGrid, layer) : gridValidator(sprite, toGrid);
            // Without region marks, a free target is used as it is. Otherwise the code takes the
            // farthest free cell on the straight grid line from the start, returned as that cell's
            // centimetre position.
            if (CurrentMapData.ContinueRegionMarks == null)
            {
                if (toGridValid)
                {
                    return toCoord;
                }
                //计算能到达的最远距离
                Point toGridTmp;
                GetFarestGridToTarget(fromGrid, toGrid, sprite.StandLayer, out toGridTmp);
                return CurrentMapData.Grid2CentiMeter(toGridTmp);
            }
            // Region marks are stored row-major, at x + y * GridSizeXNum. Two cells with the same
            // mark are in one connected walkable area.
            ushort regionMark = CurrentMapData.ContinueRegionMarks[fromGrid.X + fromGrid.Y * CurrentMapData.GridSizeXNum];
            ushort tagRegionMark = CurrentMapData.ContinueRegionMarks[toGrid.X + toGrid.Y * CurrentMapData.GridSizeXNum];
            // isCanFlyWithoutDistance accepts the target without any checks.
            if (isCanFlyWithoutDistance || (toGridValid && regionMark == tagRegionMark))
            {//一定可以走到的一个区域
                return toCoord;
            }

            Point finalLastCoord = toCoord;
            int offsetX = toCoord.X - fromCoord.X;
            int offsetY = toCoord.Y - fromCoord.Y;
            float vX = toCoord.X, vY = toCoord.Y;
            // From here the code steps back from the target toward the start, 100 per step along
            // the dominant axis, with a proportional step on the other axis. For an offset of
            // (1000, 300), steps are (100, 30) and there are at most 10 of them.
            float xStep = 100;
            float yStep = 100;
            float totalDistance = offsetX;
            if (offsetY == 0 || offsetX / offsetY >= 1 || offsetX / offsetY <= -1)
            {//直线倾向于X轴
                xStep = offsetX > 0 ? 100 : -100;
                yStep = (xStep * offsetY / offsetX);
                totalDistance = offsetX > 0 ? offsetX : -offsetX;
            }
            else
            {//直线倾向于Y轴
                yStep = offsetY > 0 ? 100 : -100;
                xStep = (yStep * offsetX / offsetY);
                totalDistance = offsetY > 0 ? offsetY : -offsetY;
            }

            while (totalDistance > 0)
            {
                // A blocked point moves one step back. Its cell is recomputed with GridSizeX and
                // GridSizeY, and both its validity and its region mark are read again.
                if (!toGridValid)
                {
                    vX -= xStep;
                    vY -= yStep;
                    totalDistance -= 100;

                    finalLastCoord.X = (int)vX;
                    finalLastCoord.Y = (int)vY;
                    toGrid.X = finalLastCoord.X / CurrentMapData.GridSizeX;
                    toGrid.Y = finalLastCoord.Y / CurrentMapData.GridSizeY;
                    toGridValid = gridValidator == null ? !CurrentMapData.OnObstructionByGrid(toGrid, sprite.StandLayer) : gridValidator(sprite, toGrid);
                    tagRegionMark = CurrentMapData.ContinueRegionMarks[toGrid.X + toGrid.Y * CurrentMapData.GridSizeXNum];
                }
                else if (tagRegionMark != regionMark)
                {//该位置有效，但不可以直接到达
                    //处理跳转点
                    if (layer == 0)
                    {
                        Point targetTelePos = FindAndCacheRegionTelePoint(regionMark, tagRegionMark);
                        if (targetTelePos != Point.zero)
                        {
                            return targetTelePos;
                        }
                    }
                    // Marking the point invalid makes the next loop pass step back further.
                    toGridValid = false;//跳转点不可达的话，继续寻找目标点
                }
                else
                {
                    // The first free point in the start's region wins. On the first pass it is the
                    // target itself.
                    return finalLastCoord;
                }
            }

            // Running out of distance returns the start coordinate, which Find2DPath reads as
            // failure.
            return fromCoord;
        }

		/// <summary>
        /// 判断目标点是否可达
        /// <param name="toCoord">移动的目标位置</param>
        /// <param name="gridValidator">用于验证当前格子点是否有障碍物</param>
        /// <returns>是否可达</returns>
        /// </summary>
		public bool IsCanReach(Point fromCoord, Point toCoord, GSprite sprite, System.Func<GSprite, Point, bool> gridValidator = null)
        {
            // Without region marks, the target counts as reachable if it is free, or if the
            // farthest straight-line cell's centimetre position equals toCoord exactly. With
            // region marks, only the two marks are compared.
            Point fromGrid = CurrentMapData.CentiMeter2Grid(fromCoord);
            Point toGrid = CurrentMapData.CentiMeter2Grid(toCoord);
			if (CurrentMapData.ContinueRegionMarks == null)
            {
				bool toGridValid = gridValidator == null ? !CurrentMapData.OnObstructionByGrid(toGrid, sprite.StandLayer) : gridValidator(sprite, toGrid);
                if (toGridValid)
                {
					return true;
                }
                //计算能到达的最远距离
                Point toGridTmp;
                GetFarestGridToTarget(fromGrid, toGrid, sprite.StandLayer, out toGridTmp);
                return CurrentMapData.Grid2CentiMeter(toGridTmp) == toCoord;
			}
            var regionMark = CurrentMapData.ContinueRegionMarks[fromGrid.X + fromGrid.Y * CurrentMapData.GridSizeXNum];
            var tagRegionMark = CurrentMapData.ContinueRegionMarks[toGrid.X + toGrid.Y * CurrentMapData.GridSizeXNum];
            return regionMark == tagRegionMark;
        }

        /// <summary>
        /// 计算直线移动中，最远能到达的点（该功能等同于避障算法）
        /// </summary>
        /// <param name="fromGrid">该点为计算的起始点</param>
        /// <param name="targetGrid">该点为计算的目标点</param>
        /// <param name="layer">格子类型，目前仅支持陆地，空中</param>
        /// <param name="walkableGrid">输出值，这个就是求出来的目标点</param>
        /// <param name="calcFromTarget">是否先计算目标点，如果目标点无效，则从目标点起计算，不建议使用，主要用于现行系统的不合理处理</param>
        public void GetFarestGridToTarget(Point fromGrid, Point targetGrid, int layer, out Point walkableGrid, bool calcFromTarget = false)
        {
            // calcFromTarget reverses the walk: it starts at the target, heads toward the start,
            // and takes the first free cell. The normal mode walks out from the start and keeps
            // the last free cell before an obstruction.
            Point from = calcFromTarget ? targetGrid : fromGrid;
            walkableGrid = from;
            if (calcFromTarget)
                targetGrid = fromGrid;
            // Equal endpoints return the starting cell without any obstruction test.
            if (from == targetGrid)
                return;

            var offsetX = targetGrid.X - from.X;
            var offsetY = targetGrid.Y - from.Y;
            var deltaX = 1.0;
            var deltaY = 1.0;
            var totalStep = 0;

            // The dominant axis moves one cell per step and the other moves by a fraction. From
            // (0,0) to (4,2), deltaY is 0.5 and the cells checked are (1,0), (2,1), (3,1), (4,2)
            // after truncation.
            if (Math.Abs(offsetX) > Mathf.Abs(offsetY))
            {
                deltaX = offsetX > 0 ? 1 : -1;
                totalStep = offsetX > 0 ? offsetX : -offsetX;
                deltaY = (offsetY / (double)totalStep);
            }
            else
            {
                deltaY = offsetY > 0 ? 1 : -1;
                totalStep = offsetY > 0 ? offsetY : -offsetY;
                deltaX = (offsetX / (double)totalStep);
            }

            double x = from.X, y = from.Y;

            if (calcFromTarget)
            {
                // In reverse mode, if every cell on the line is blocked, walkableGrid stays the
                // target cell.
                for (int i = 0; i < totalStep; ++i)
                {
                    x += deltaX;
                    y += deltaY;
                    Point check = new Point((int)x, (int)y);
                    if (CurrentMapData.OnObstructionByGrid(check, layer))
                        continue;
                    walkableGrid = check;
                    break;
                }
            }
            else
            {
                // The start cell itself is never checked. If the first step is blocked, the start
                // is returned.
                for (int i = 0; i < totalStep; ++i)
                {
                    x += deltaX;
                    y += deltaY;
                    Point check = new Point((int)x, (int)y);
                    if (CurrentMapData.OnObstructionByGrid(check, layer))
                        break;
                    walkableGrid = check;
                }
            }
        }
        /// <summary>
        /// 找到从from到to的区域连接点
        /// </summary>
		public Point FindAndCacheRegionTelePoint(ushort fromRegin, ushort toRegion)
        {
            // The same region needs no teleport, and Point.zero is the "none" value that callers
            // test for.
            if (fromRegin == toRegion)
            {
                return Point.zero;
            }
            Point telePoint;
            // The key packs the source region into the high 16 bits and the target region into the
            // low 16, matching the packing in mTeleportConnection values.
            uint key = ((uint)fromRegin << 16) + toRegion;
            // Only found points are cached, so a failed pair is searched again on every call.
            if (mCachedTelePoints.TryGetValue(key, out telePoint))
            {
                return telePoint;
            }
            List<ushort> path = new List<ushort>();
            path.Add(fromRegin);
            if (FindTelePath(fromRegin, toRegion, path))
            {
                // Only the first hop of the region route matters. The teleport whose connection
                // value equals that hop gives the position, read from mMapTeleports.
                uint srcKey = ((uint)path[0] << 16) + path[1];
                foreach (var kv in mTeleportConnection)
                {
                    if (kv.Value == srcKey)
                    {
                        TeleportVO vo = mMapTeleports[kv.Key];
                        telePoint = new Point(vo.X, vo.Y);
                        mCachedTelePoints[key] = telePoint;
                        return telePoint;
                    }
                }
            }
            return Point.zero;
        }

        /// <summary>
        /// Depth-first search over region links, where each connection value packs from-region
        /// &lt;&lt; 16 | to-region. path holds the regions on the current branch, which prevents
        /// cycles, and the last region is removed on backtrack. It returns the first route found in
        /// enumeration order, which need not be the shortest.
        /// </summary>
        public bool FindTelePath(ushort fromRegion, ushort toRegion, List<ushort> path)
        {
            foreach (var kv in mTeleportConnection)
            {
                uint pair = kv.Value;
                ushort fromPair = (ushort)(pair >> 16);
                ushort toPair = (ushort)(pair & 0xFFFF);
                if (fromPair != fromRegion)
                {
                    continue;
                }
                if (path.Contains(toPair))
                {
                    continue;
                }
                path.Add(toPair);
                
                if (toPair == toRegion || FindTelePath(toPair, toRegion, path))
                {
                    return true;
                }
                path.RemoveAt(path.Count - 1);
            }
            return false;
        }
        /// <summary>
        /// 把一个表示坐标点列表转换成ANode列表
        /// </summary>
        /// <returns>返回坐标List, 蛋疼的奇数位都是X坐标索引，偶数位都是Y坐标索引</returns>
        public List<ANode> TransListToPathArr(List<int> points)
        {
            List<ANode> path = new List<ANode>();
            // Null, empty or odd-length input returns an empty list, never null.
            if (points == null || points.Count <= 0 || points.Count % 2 != 0)
            {
                return path;
            }
            int gridSize = CurrentMapData.GridSizeX;
            int gridSizeHalf = gridSize / 2;
            for (int i = 0; i < points.Count; i += 2)
            {                
                // Both axes use GridSizeX. With a grid size of 50, the pair (3, 4) becomes the
                // node (175, 225).
                ANode node = new ANode(points[i] * gridSize + gridSizeHalf, points[i + 1] * gridSize + gridSizeHalf);
                path.Add(node);
            }
            return path;
        }
        /// <summary>
        /// 把ANode路径转换成X、Y交替排列的列表
        /// <param name="isCoordPath">为true时把坐标转换成格子索引</param>
        /// </summary>
        public void TransPathToList(List<ANode> path, List<int> lst, bool isCoordPath)
        {
            // The target list is cleared and refilled, and a null argument leaves it untouched.
            if (path == null || lst == null) return;
            lst.Clear();
            int gridSize = CurrentMapData.GridSizeX;
            for (int i = 0; i < path.Count; i++)
            {
                ANode node = path[i];
                // Integer division maps a cell centre back to its index, so 175 / 50 gives 3. With
                // isCoordPath false, the raw coordinates are copied.
                lst.Add(isCoordPath ? node.x / gridSize : node.x);
                lst.Add(isCoordPath ? node.y / gridSize : node.y);
            }
        }
        /// <summary>
        /// 行走完成
        /// </summary>
        public void OnMove2DFinish(GSprite sprite)
        {
            if (sprite != null)
            {
                // Completion is dispatched by sprite type: mercenaries, NPC controllers and fake
                // pets are notified, and other sprites get nothing.
                if (sprite.SpriteType == GSpriteTypes.Mercenary)
                {
                    MercenarySprite mercenary = sprite as MercenarySprite;
                    mercenary.MoveComplete();
                }
                else if (sprite.SpriteType == GSpriteTypes.NPC)
                {
                    NpcSprite npc = sprite as NpcSprite;
                    if (npc != null && npc.Controller != null)
                    {
                        npc.Controller.MoveEventEnd();
                    }
                }
                else if (sprite.SpriteType == GSpriteTypes.Monster)
                {
                    MonsterSprite monster = sprite as MonsterSprite;
                    if (monster.MonsterType == MonsterTypes.Pet)
                    {
                        PetSprite pet = monster as PetSprite;
                        if (pet.FakePet)
                        {
                            FakePetMoveCompleted(pet);
                        }
                    }
                }
            }
        }

        public void AnimationMoveSprite(GSprite sprite, Point p)
        {
            // StandLayer is forced to 0 so the walkability test checks the ground layer. It is
            // restored on failure and for non-leaders, while the leader keeps layer 0.
            byte standlayer = sprite.StandLayer;
            sprite.StandLayer = 0;
            if (!CanWalk(CurrentMapData.CentiMeter2Grid(p), sprite, false, false))
            {
                if (sprite.SpriteType == GSpriteTypes.Leader)
                {
                    Debug.LogError("服务器设置sprite位置不对!!!!AnimationMoveSprite ServerChangePosError:" + p + " !CanWalk roleid:" + sprite.RoleID);
                }
                sprite.StandLayer = standlayer;
                return;
            }

            // The 2D coordinate is set directly, with no path and no motor movement.
            sprite.Coordinate = p;
            //只有Other角色才处于空中
            if (sprite.SpriteType != GSpriteTypes.Leader)
            {
                sprite.StandLayer = standlayer;
                if (sprite is OtherRoleSprite)
                {
                    OtherRoleSprite ors = sprite as OtherRoleSprite;
                    if (ors.RoleAction.IsFlying)
                    {
                        // A flying other role gets its 3D position moved to the same point, with X
                        // negated and its current height kept.
                        ors.Motor3D.SetCurrentPosition(new Vector3Int(-p.X, p.Y, (int)ors.RootTrans.localPosition.z), false);
                    }
                }
                return;
            }

            // For the leader, the 3D position is synced if it is flying. Flight is then cleared,
            // the ground sub-state is forced, and the leader's move-finish handling runs with a
            // null sprite.
            if (Leader.RoleAction.IsFlying)
            {
                Leader.Motor3D.SetCurrentPosition(new Vector3Int(-p.X, p.Y, (int)Leader.RootTrans.localPosition.z), false);
            }
            Leader.Motor3D.SetFlyType(EFlyType.None, false, true);
            if (Leader.RoleAction.ActiveState != GActions.GroundSubState)
            {
                Leader.RoleAction.SetTargetAction(GActions.GroundSubState, null);
            }
            OnLeaderMove2DFinish(null);
        }

        public void ChangeDirection(GSprite sprite, Point target)
        {
            // The direction is computed from the sprite's position toward the target point.
            ChangeDirection(sprite, MovingUtils.GetDirectionByAspect(target.X, target.Y, sprite.Coordinate.X, sprite.Coordinate.Y));
        }

        /// <summary>
        /// The direction is written only when it changes. A negative yAngle, the default, leaves
        /// YAngle untouched.
        /// </summary>
        public void ChangeDirection(GSprite sprite, int direction, int yAngle = -1)
        {
            if (sprite.Direction != direction)
            {
                sprite.Direction = direction;
            }
            if (yAngle >= 0)
            {
                sprite.YAngle = yAngle;
            }
        }

        public List<int[]> TaskAddSpeedDistance
        {
            get
            {
                // The config string is parsed once and cached. Entries are separated by '|' and
                // each holds "distance,buffID", so "100,11|300,12" becomes [[100,11],[300,12]].
                if (mTaskAddSpeedDistance == null)
                {
                    mTaskAddSpeedDistance = new List<int[]>();
                    string taskAddSpeedDistance = UnifiedConfig.SpecialPara.GetStringData("TaskAddSpeedDistance");
                    string[] arr = taskAddSpeedDistance.Split('|');
                    if (arr != null)
                    {
                        for (int i = 0; i < arr.Length; i++)
                        {
                            string[] arr2 = arr[i].Split(',');
                            mTaskAddSpeedDistance.Add(new int[]{LibExt.SafeToInt32(arr2[0]), LibExt.SafeToInt32(arr2[1])});
                        }
                    }
                }

                return mTaskAddSpeedDistance;
            } 
        }

        public int GetAddSpeedBuffID(double distance)
        {
            if (TaskAddSpeedDistance.Count < 0)
                return -1;
            int ret = -1;
            // The scan runs from the last entry down and takes the first threshold not above the
            // distance. With ascending thresholds this is the largest one that fits. Using the
            // example list, a distance of 200 gives 11.
            for (int i = TaskAddSpeedDistance.Count - 1; i >= 0; --i)
            {
                int[] data = TaskAddSpeedDistance[i];
                if (distance >= data[0])
                {
                    ret = data[1];
                    break;
                }
            }
            // A distance below every threshold falls back to the last entry's ID, so 50 gives 12
            // in that example. An empty list gives -1.
            if (ret < 0 && TaskAddSpeedDistance.Count > 0)
                ret = TaskAddSpeedDistance[TaskAddSpeedDistance.Count - 1][1];
            return ret;
        }
    }
}
