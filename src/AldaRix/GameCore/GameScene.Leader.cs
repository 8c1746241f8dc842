/*
 * Builds the local leader sprite and keeps it in step with the map, then reacts to its movement,
 * teleport areas, nearby rivals, queued monster spawns and server-pushed role data. LoadLeader
 * creates the sprite and hooks its CoordinateChanged to OnLeaderPositionChanged. That handler
 * refreshes region flags, pick-up, task and NPC checks each time the leader enters a new grid
 * cell, and may call ExcuteTeleport. mLastTeleportKey is shared by OnLeaderPositionChanged and
 * ExcuteTeleport so one teleport area fires once until the leader leaves it. Monsters are queued
 * by AddMonsterToLoadingList and built one per call of Private_CreateMonsterInLoadingList, whose
 * sprites call back into Private_OnMonsterCreate and Private_OnMonsterDestroy.
 */
using AldaRix.Audio;
using AldaRix.GameCore;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.Grid;
using Mono;
using Server.Data;
using Server.Tools;
using System;
using System.Collections.Generic;
using ZalbeRia;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 游戏场景类
    /// </summary>
    public partial class GameScene
    {
        /// <summary>
        /// Replaces any existing leader with a new LeaderSprite built from Global.Data.roleData. It
        /// places the sprite at (x, y), registers it with ObjectsManager and points the current
        /// camera controller at it.
        /// </summary>
        public void LoadLeader(int x, int y, int direction, bool newLifeDeco = true)
        {
            int saveDirection = direction;

            if (Leader != null)
            {
                saveDirection = Leader.Direction;

                // The old sprite is destroyed before the Leader field is overwritten, so only one
                // leader sprite is kept alive through this field.
                Leader.Destroy();
            }

            RoleData leaderData = Global.Data.roleData;

            // A nonzero FlyState is cleared unless the scene is in FlyGame mode or the map change
            // came from a line change. In those two cases the flying state carries over into the
            // new sprite.
            if (leaderData.FlyState != 0)
            {
                if (GameInstance.Game.GameScene.PlayMode != GamePlayMode.FlyGame)
                {
                    if (!GameInstance.LocalData.MapChangeIsFromChangeLine)
                    {
                        leaderData.FlyState = 0;
                    }
                }
            }

            Leader = new LeaderSprite(leaderData);
            Leader.StandLayer = leaderData.CurrLayer;
            // The handler is attached before the coordinate is assigned, so every later position
            // update is routed through OnLeaderPositionChanged.
            Leader.CoordinateChanged = new CoordinateEventHandler(OnLeaderPositionChanged);
            Leader.Coordinate = new Point(x, y);
            Leader.Name = "Leader";
            Leader.ZMName = Global.GetZhanMengName();
            Leader.ZMJobName = Global.GetLeaderZhanMengZhiWuName();
            Leader.VSName = Global.Data.roleData.RoleName;
            // In FogSites maps the shown name comes from the fog-site hotfix, and it falls back to
            // the role name when that returns null or an empty string.
            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSites)
            {
                //只有在常规需求下，可以修改名字
                Leader.VSName = FogSitesHotfixGameInterface.GetLeaderFogSiteFixedName();
                if (string.IsNullOrEmpty(Leader.VSName))
                {
                    Leader.VSName = Global.Data.roleData.RoleName;
                }
            }
            // The facing comes from the direction argument.
            Leader.YAngle = direction;
            Leader.Action = GActions.Stand;
            
            // A stored riding state is kept only on maps whose config has IfRideG set, and only
            // while the leader is not indoors. Otherwise a Send_Ride(0) request goes out and
            // isRide is cleared locally, so local data matches what was sent.
            if (Global.Data.roleData.rideData != null && Global.Data.roleData.rideData.isRide > 0)
            {
                var mapInfo = FlatBufferVO<SettingMapVO>.Instance.GetData(leaderData.MapCode); //允许坐骑的是地面图标记，或者屋内图
                if (mapInfo.IfRideG && !Leader.IsInDoor)
                {
                    Leader.HorseID = Global.Data.roleData.rideData.useHorseId;
                }
                else
                {
                    ZuoQiHotfixInterface.Send_Ride(0);
                    Global.Data.roleData.rideData.isRide = 0;
                }
            }

            if (Global.Data.roleData.BuffDataList != null)
            {
                // The first buff that BianShenVO recognises as a transform buff sets BianShenID.
                // The break means any later transform buffs in the list are ignored.
                for (int i = 0; i < Global.Data.roleData.BuffDataList.Count; i++)
                {
                    if (BianShenVO.IsBianShenData(Global.Data.roleData.BuffDataList[i].BuffID))
                    {
                        Leader.BianShenID = Global.Data.roleData.BuffDataList[i].BuffID;
                        break;
                    }
                }
            }

            // Guarding is read as a single bit of the BuffStatus mask.
            Leader.IsGuarding = (Global.Data.roleData.BuffStatus & BuffStatusMask.Guarding) != 0;

            // Ghost state is set only when the leader has no life left and the current map is a
            // ghost map.
            if (Global.Data.roleData.LifeV <= 0 && SettingMapVO.IsGhostMap()) Leader.IsInGhostState = true;

            Leader.IsZhanQuMap = Global.IsKuaFuNormalMap();

            Leader.Start();

            CameraManager.Instance.mDisableFocusPointHightLerpExtern = true;

            Debug.Log("Leader.Coordinate:" + x + "," + y + " RootTrans:" + Leader.RootTrans.position);

            ObjectsManager.Add(Leader);

            // The camera follows the leader's root transform. When DreamFuBenModule asks not to
            // inherit the camera, the yaw is taken from the leader's own z rotation.
            // CalcPOVExplicit then places the camera at once from the current angles and distance.
            TargetCameraController cameraController = CameraManager.Instance.CurrentController;
            cameraController.Target = Leader.RootTrans;
            if(ModuleManager.Instance.GetUILogic<DreamFuBenModule>().DontInheritCamera)
            {
                cameraController.YawAngle = Leader.RootTrans.eulerAngles.z;
            }
            cameraController.CalcPOVExplicit(cameraController.YawAngle, cameraController.PitchAngle, cameraController.Distance, cameraController.Target.position);

            // Clearing this flag re-enables teleport checks in OnLeaderPositionChanged and ends
            // the forced safe-region refresh done while it is true.
            mLeaderJustLoadedInNewScene = false;

            ManualRefreshCheckRoomDoor();

            // A pending JiJieIndex triggers one enter request and is then reset to 0, so the
            // request is sent only once per stored index.
            if (UnderCityModule.JiJieIndex > 0)
            {
                UnderCityModule.Request_EnterHouChang(UnderCityModule.JiJieIndex);
                UnderCityModule.JiJieIndex = 0;
            }

            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.GoldenArmyCS)
                AldaRix.GameLogic.UIEventCenter.Instance.Execute(EventType.GolenArmyCreateOtherSprite, Leader);

            // Stamps the last handle time with the load moment.
            GameInstance.LocalData.LastHandleTime = Time.milliseconds;
        }

        /// <summary>
        /// Runs whenever the leader's coordinate changes. Per-cell work runs only when the grid
        /// cell differs from the stored OldGridX/OldGridY, and teleport handling runs on every
        /// call.
        /// </summary>
        public void OnLeaderPositionChanged(Point newCoordinate)
        {
            // Nothing is processed while map changes are disabled, including the stored grid cell,
            // which is then not updated.
            if (!EnableChangMap) return;

            // Centimetre coordinates are converted to a grid cell. Moves that stay inside the same
            // cell skip the whole block below, so region flags, pick-up and task checks run at
            // most once per cell crossed.
            Point gridCoordinate = CurrentMapData.CentiMeter2Grid(newCoordinate);

            if (gridCoordinate.X != Leader.OldGridX || gridCoordinate.Y != Leader.OldGridY)
            {
                Leader.OldGridX = gridCoordinate.X;
                Leader.OldGridY = gridCoordinate.Y;

                bool isInSafeRegion = CurrentMapData.IsInSafeRegion(newCoordinate, Leader.StandLayer);
                if (CurrentMapData.OnObstruction(newCoordinate, 0) && Leader.IsInSafeRegion) isInSafeRegion = true; //关于多半地图有遮挡处，因为遮挡开始生效是老玩家给出的参数减0.5格，老玩家不检查遮挡，故本地遮挡比其大
                // The flag is written only when it changes, or unconditionally right after loading
                // into a new scene, so the first cell always sets it.
                if (isInSafeRegion != Leader.IsInSafeRegion || mLeaderJustLoadedInNewScene)
                {
                    Leader.IsInSafeRegion = isInSafeRegion;
                }

                Leader.IsInDoorRegion = CurrentMapData.IsInDoorRegion(newCoordinate, Leader.StandLayer);
                Leader.IsInWaterRegion = CurrentMapData.IsInWaterRegion(newCoordinate, Leader.StandLayer);
                Leader.UpdateBaseMoveSpeed();
                TryPickUp();
                CheckIsLeaderInMoveToPosTask(newCoordinate);
                CheckIsLeaderMoveToNpc();

                WorldBossHotfixGameInterface.CheckBossArea();

                // While auto path-finding, the remaining total distance drops by one for each grid
                // cell entered.
                if (Leader.IsAutoFindRoad)
                    GameInstance.LocalData.AutoFindRoadTotalDistance -= 1;

                Leader.LastCoorDinate = newCoordinate;

                ModuleManager.Instance.GetUILogic<LeaderAreaModule>().CheckMapArea();
                ModuleManager.Instance.GetUILogic<DreamFuBenModule>().CheckMapArea();

                TMAudioManager.Instance.UpdateBGM(); 
            }

            // On the first real movement after entering the scene, HasMove is saved as 0 and every
            // OtherRoleSprite gets OnRemoveHideByLeader. The flag is cleared first, so this
            // happens once per entry.
            if (IsFirstEnterScene && Leader.Motor2D.IsMoving)
            {
                IsFirstEnterScene = false;

                ZalbeRia.RoleSaveData.SetInt("HasMove", 0);
                var iter = ObjectsManager.GetSpriteEnumerator();
                while (iter.MoveNext())
                {
                    OtherRoleSprite other = iter.Current.Value as OtherRoleSprite;
                    if (other == null) continue;

                    other.OnRemoveHideByLeader();
                }
            }

            // Point.zero marks the reference point as unset. It moves to the current position only
            // after a jump of more than 300 on either axis. For example, from (1000,1000) to
            // (1350,1000) gives distX 350, so it resets.
            if (mLastCheckOtherRolePoint == Point.zero) mLastCheckOtherRolePoint = newCoordinate;

            int distX = newCoordinate.X - mLastCheckOtherRolePoint.X;
            int distY = newCoordinate.Y - mLastCheckOtherRolePoint.Y;
            if (distX < 0) distX = -distX;
            if (distY < 0) distY = -distY;
            
            if (distX > 300 || distY > 300)
            {
                mLastCheckOtherRolePoint = newCoordinate;
            }
            
            var currentMapMode = MapGameModeUtil.GetMapSceneUIClass();
            // In the two castle-siege modes the teleport is not executed here. The position, the
            // matching visible teleport object (or null) and whether the key equals the last one
            // are handed to the LLCZLeaderPositionChanged event.
            if(currentMapMode == MapGameMode.LuoLanChengZhan || currentMapMode == MapGameMode.ZQLuoLanChengZhanNew)
            {

                GTeleport jumpPoint = null;

                // Keys from 10 up to, but not including, LOGIC_TICK_CHECK_MILL count as teleport
                // areas. The teleport object's id is 0x7F480000 plus the key, the same offset used
                // in the other branch.
                int teleportKey = CurrentMapData.IsInTeleportArea(gridCoordinate);
                if (teleportKey >= 10 && teleportKey < LOGIC_TICK_CHECK_MILL)
                {
                    jumpPoint = ObjectsManager.FindObject(0x7F480000L + teleportKey) as GTeleport;
                    if (jumpPoint != null && !jumpPoint.IsRealShow)
                    {
                        jumpPoint = null;
                    }
                }
                else
                {
                    // Leaving every teleport area resets the last key to -1, so re-entering the
                    // same area counts as new.
                    mLastTeleportKey = -1;
                }

                UIEventCenter.Instance.Execute(EventType.LLCZLeaderPositionChanged, newCoordinate, jumpPoint, mLastTeleportKey == teleportKey);
            }
            else
            {
                // Teleports in other modes fire only while the leader is on the ground and not
                // during the just-loaded period.
                if(!Leader.RoleAction.IsOnGround) return;
                if (mLeaderJustLoadedInNewScene) return;
            
                int teleportKey = CurrentMapData.IsInTeleportArea(gridCoordinate);
                if (teleportKey >= 10 && teleportKey < LOGIC_TICK_CHECK_MILL)
                {
                    // Staying in the same area after it has fired returns early, so crossing
                    // several cells inside one area triggers only once.
                    if (mLastTeleportKey == teleportKey) return;
                    var gTeleport = ObjectsManager.FindObject(0x7F480000L + teleportKey) as GTeleport;
                    if (gTeleport != null && gTeleport.IsRealShow)
                    {
                        // UnderCity1 to UnderCity4 are matched as a numeric range of the enum.
                        // There the leader is stopped, unless it is in a skill move, and asked to
                        // confirm. The key is recorded before the dialog, so further moves inside
                        // the area do not reopen it.
                        if ((int)currentMapMode >= (int)MapGameMode.UnderCity1 && (int)currentMapMode <= (int)MapGameMode.UnderCity4)
                        {
                            if (Leader.Motor2D.MoveType != EMoveType.SkillMove)
                                Leader.StopMove2D();
                            mLastTeleportKey = teleportKey;
                            // The first button only closes the box. The second closes it and then
                            // runs the teleport on the captured gTeleport.
                            MessageBoxView.ShowMessageBox(Global.GetLang("UnderCity_TeleportHint"), Global.GetLang("STR_101243"), (mbv) =>
                                {
                                    mbv.CloseWindow();
                                }, Global.GetLang("STR_101244"), (mbv) =>
                                {
                                    mbv.CloseWindow();
                                    ExcuteTeleport(gTeleport);
                                });
                        }
                        else
                        {
                            ExcuteTeleport(gTeleport);
                        }
                    }
                }
                else
                {
                    mLastTeleportKey = -1;
                }
            }
        }

        /// <summary>
        /// While a task target NPC is set, checks whether the leader has reached a walking NPC. If
        /// close enough it opens its dialog, and if the NPC has moved far away it re-paths to it.
        /// </summary>
        public void CheckIsLeaderMoveToNpc()
        {
            int npcID = GameInstance.LocalData.TaskTargetNpcID;
            // A negative id means no target NPC is pending.
            if (npcID < 0) return;

            NPCInfoVO infoVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(npcID);

            // Only NPCs with a configured move path are handled, and only when the pending extra
            // action is the NPC dialog. Static NPCs are left to other code.
            if (infoVO == null || infoVO.MovePath.Length <= 0 || TargetExtActionType != ExtActionTypes.EXTACTION_NPCDLG)
                return;

            // NPC sprites are looked up by 0x7F000000 plus the NPC id.
            NpcSprite npcSprite = ObjectsManager.FindSprite(0x7F000000L + npcID) as NpcSprite;

            if (npcSprite == null)
                return;

            if (!Leader.RoleAction.IsOnGround) return;

            float dist = Point.Distance(npcSprite.Coordinate, Leader.Coordinate);

            // Within InteractDist the target is cleared and auto path-finding cancelled before the
            // click event is raised, so the check does not repeat. If no click handler is
            // attached, nothing is cleared and the check runs again on the next cell.
            if (dist <= infoVO.InteractDist)
            {
                if (LeftButtonClickOnSprite != null)
                {
                    GameInstance.LocalData.TaskTargetNpcID = -1;

                    CancelAutoFindRoad();

                    //精灵有连续动作的话 不能打开跳转的窗口
                    if (!Leader.RoleAction.IsFlying)
                        LeftButtonClickOnSprite(this, new SpriteNotifyEventArgs()
                        {
                            RoleID = 0x7F000000L + npcID,
                            SpriteType = GSpriteTypes.NPC,
                            ShowDlg = true,
                            ExtensionID = npcID
                        });
                }
            }
            else if (dist > 400)
            {
                // Beyond 400 the leader re-paths only if the NPC is moving. Between InteractDist
                // and 400 nothing is done, and the current path continues.
                if (npcSprite.Motor2D.IsMoving)
                {
                    LeaderFind2DPathAndMove(npcSprite.Coordinate, 2, (int)TargetExtActionType);
                }
            }
        }

        /// <summary>
        /// Carries out one teleport. Type 1 changes map after popping the first auto-road map
        /// entry, type 3 changes map directly, and type 2 sets a jump state before converting.
        /// Other types only stop the leader and record the key.
        /// </summary>
        public void ExcuteTeleport(GTeleport gTeleport)
        {
            if (gTeleport == null || !gTeleport.IsRealShow) return;

            TeleportVO data = gTeleport.ConfigData;
            // Nothing happens while a map change is already pending, so a second teleport cannot
            // be queued on top of it.
            if (data == null || GameInstance.LocalData.WaitingForMapChange) return;

            if (GameInstance.LocalData.AutoRoadMapItems.Count > 0)
            {
                // With auto-road map items queued, a moving leader is teleported only once on the
                // final path node with at most 100 remaining. For example, on the last node with
                // 80 left it proceeds, and with 150 left it returns.
                if (Leader.Motor2D.IsMoving && Leader.Motor2D.Path.Count != 0
                    && (Leader.Motor2D.RemainDistance > 100 || Leader.Motor2D.PathNodeIndex != Leader.Motor2D.Path.Count - 1))
                {
                    //如果是在自动寻路过程，那么不允许被传送影响
                    return;
                }
            }

            // Recording the key here keeps OnLeaderPositionChanged from firing the same area again
            // while the leader stands in it.
            mLastTeleportKey = data.Key;

            Leader.StopMove2D();

            if (data.Type == 1)
            {
                if (GameInstance.LocalData.AutoRoadMapItems != null && GameInstance.LocalData.AutoRoadMapItems.Count > 0) GameInstance.LocalData.AutoRoadMapItems.RemoveAt(0);
                // The auto-road entry is removed before the load-limit check, so a refused map
                // change still consumes that entry.
                if (Super.IsLimitLoadMap(data.To)) return;
                ToMapConversionByTeleport(data);
            }
            else if (data.Type == 3)
            {
                ToMapConversionByTeleport(data);
            }
            else if (data.Type == 2)
            {
                // A transformed leader whose transform config forbids teleport points gets a hint
                // text instead of the jump.
                if (Leader.IsBianShen == true && ConfigVO<BianShenVO>.Instance.GetData(Leader.BianShenID).CanTeleportPoint == false)
                {
                    Super.HintMainText("TransJump", false, false);
                }
                else
                {
                    Leader.SetJumpState(data.ToX, data.ToY, data.ConfigID);
                    ToMapConversionByTeleport(data);
                }
            }
        }

        //处理阴影设置改变
        public void OnShadowSettingChanged()
        {
            // Only refreshes the decal shadow, and does nothing when no leader is loaded.
            if (Leader != null) Leader.UpdateDecalShadow();
        }

        /// <summary>
        /// Completes a move-to-position task when the leader's new coordinate lies inside its
        /// trigger area.
        /// </summary>
        public void CheckIsLeaderInMoveToPosTask(Point newCoordinate)
        {
            // Maps without any such task return at once, skipping the per-position test.
            if (!TaskModule.Instance.CurrentMapIsHaveMoveToPositionTask())
            {
                return;
            }
            TaskVO taskVo = null;
            //不是才继续请求触发范围任务才去
            if (TaskModule.Instance.IsTriggerMoveToPositionTask(newCoordinate, out taskVo))
            {
                // The completion is sent only when SetReqID accepts the task id, so the same task
                // is not requested again while one request is in flight.
                if (TaskModule.Instance.SetReqID(taskVo.ID))
                {
                    int taskID = taskVo.ID;
                    var taskData = LeaderTaskDataHelper.GetTaskDataByID(taskID, false);
                    GameInstance.Game.SpriteCompleteTask(taskVo.TargetNPC1, taskID, 0, 0);
                }
            }
        }

        /// <summary>
        /// In Normal map mode, marks another role as a rival until 5000 ms after the latest call.
        /// For example, a call at 10000 expires at 15000.
        /// </summary>
        public void RecordLeaderRival(long id)
        {
            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.Normal)
            {
                if (mLeaderRivalList.ContainsKey(id))
                {
                    // A repeat call only pushes the expiry forward, and the life bar style is
                    // refreshed just on the first record.
                    mLeaderRivalList[id] = Time.milliseconds + 5000;
                }
                else
                {
                    mLeaderRivalList[id] = Time.milliseconds + 5000;

                    OtherRoleSprite otherRoleSprite = ObjectsManager.FindSprite(id) as OtherRoleSprite;
                    if (otherRoleSprite != null) otherRoleSprite.UpdateLifeBarStyle(true);
                }
            }
        }

        /// <summary>
        /// Drops rivals whose expiry time has passed and refreshes their life bar style in Normal
        /// mode.
        /// </summary>
        public void UpdateLeaderRivalList()
        {
            var iter = mLeaderRivalList.GetEnumerator();
            while (iter.MoveNext())
            {
                // Expired keys are collected first and removed afterwards, because removing from a
                // Dictionary while enumerating it would invalidate the enumerator.
                if (Time.milliseconds > iter.Current.Value) tempRemoveList.Add(iter.Current.Key);
            }

            if (tempRemoveList.Count > 0)
            {
                bool needChange = MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.Normal;
                for (int i = 0; i < tempRemoveList.Count; i++)
                {
                    mLeaderRivalList.Remove(tempRemoveList[i]);

                    if (needChange)
                    {
                        OtherRoleSprite otherRoleSprite = ObjectsManager.FindSprite(tempRemoveList[i]) as OtherRoleSprite;
                        if (otherRoleSprite != null) otherRoleSprite.UpdateLifeBarStyle(true);
                    }
                }
                // The shared temp list is cleared after use so the next call starts empty.
                tempRemoveList.Clear();
            }
        }

        /// <summary>
        /// Queues a monster for later creation. Nothing is queued while map changes are disabled or
        /// when the monster has no life left.
        /// </summary>
        public void AddMonsterToLoadingList(MonsterData monsterData, int x, int y, int direction)
        {
            if (!EnableChangMap || monsterData.LifeV <= 0) return;
            
            // Only id, position and direction are filled here. MoveTo, birthSkill and
            // LockedSpriteID keep their defaults.
            var item = new BurstMonsterItem();
            item.RoleID = monsterData.RoleID;
            item.X = x;
            item.Y = y;
            item.Direction = direction;

            mMonsterLoadingList.Add(item);
        }

        /// <summary>
        /// Removes every queued entry with this role id, including duplicates.
        /// </summary>
        public void RemoveMonsterInLoadingList(long roleID)
        {
            for (int i = 0; i < mMonsterLoadingList.Count; i++)
            {
                if (mMonsterLoadingList[i].RoleID == roleID)
                {
                    mMonsterLoadingList.RemoveAt(i);
                    // Stepping the index back after RemoveAt keeps the element that slid into slot
                    // i from being skipped.
                    i--;
                }
            }
        }

        /// <summary>
        /// Takes the oldest queued monster and builds its sprite, one per call. Entries whose data
        /// is missing or dead are dropped.
        /// </summary>
        public void Private_CreateMonsterInLoadingList()
        {
            if (mMonsterLoadingList.Count <= 0)
                return;

            BurstMonsterItem item = mMonsterLoadingList[0];
            mMonsterLoadingList.RemoveAt(0);
            MonsterData monsterData = null;

            if (!Global.Data.SystemMonsters.TryGetValue(item.RoleID, out monsterData))
                return;

            if (0 >= monsterData.LifeV)
                return;

            GSprite sprite = ObjectsManager.FindSprite(item.RoleID);
            // If a sprite already exists and is shown dead while the data is alive, the entry goes
            // back to the end of the queue to retry later. An existing living sprite means the
            // entry is simply dropped.
            if (sprite != null)
            {
                if (sprite.IsDeath && monsterData.LifeV > 0)
                    mMonsterLoadingList.Add(item);
            }
            else
            {
                MonsterVO monsterVO = FlatBufferVO<MonsterVO>.Instance.GetData(monsterData.ExtensionID);
                // A monster without a config entry cannot be built, so it is dropped.
                if (monsterVO == null)
                    return;

                MonsterSprite monster = null;

                // Type 1314 builds a PetSprite, 1316 builds an EscortSprite, and any other type
                // builds a plain MonsterSprite.
                if (monsterVO.MonsterType == 1314)
                {
                    monster = new PetSprite(monsterData);
                }
                else if (monsterVO.MonsterType == 1316)
                {
                    monster = new EscortSprite(monsterData);
                }
                else
                {
                    monster = new MonsterSprite(monsterData);
                }

                monster.BirthMoveTo = item.MoveTo;

                monster.Name = "Role_" + monsterData.RoleID;
                monster.Coordinate = new Point(item.X, item.Y);
                monster.Direction = item.Direction;
                monster.Action = GActions.Stand;
                monster.OnMonsterCreate = Private_OnMonsterCreate;
                monster.OnMonsterDestoy = Private_OnMonsterDestroy;

                if (monsterVO != null) monster.PlaySoundURL = monsterVO.PlaySound;

                // A monster whose master is the leader becomes the tracked CallMonsterID.
                if (Leader != null && Leader.RoleID == monsterData.MasterRoleID)
                {
                    CallMonsterID = monsterData.RoleID;
                }
                
                monster.Start();
                // After Start, the root rotation is reset to only the z angle of the sprite's
                // rotation.
                monster.RootTrans.eulerAngles = new Vector3(0, 0, monster.Rotation.eulerAngles.z);

                // A positive birth skill presets the first attack's magic and target id.
                if (item.birthSkill > 0)
                {
                    monster.CurrentAttack.magicID = item.birthSkill;
                    monster.CurrentAttack.targetID = item.LockedSpriteID;
                }

                ObjectsManager.Add(monster);
                Debug.Log("Monster " + monsterData.RoleID + " " + monsterVO.SName + " Coordinate:" + item.X + "," + item.Y + " RootTrans:" + monster.RootTrans.position);

                WorldBossHotfixGameInterface.CheckWhenMonsterSpawn(monsterData.ExtensionID);

                // Each birth buff is wrapped in a BuffDataUpdate and passed on, so special buff
                // effects play on spawn.
                if (monsterData.BuffDataList != null && monsterData.BuffDataList.Count > 0)
                {
                    for (int i = 0; i < monsterData.BuffDataList.Count; i++)
                    {
                        var buffup = new BuffDataUpdate();
                        buffup.BuffData = monsterData.BuffDataList[i];
                        buffup.RID = monsterData.RoleID;
                        SpecialBuffActModule.Instance.AddMonsterBirthBuffSpecialAct(buffup);
                    }
                }
            }
        }

        /// <summary>
        /// Callback run when a monster sprite is created. MonsterTypeBehaviour can take over
        /// completely; otherwise the default depends on the monster type.
        /// </summary>
        public void Private_OnMonsterCreate(MonsterSprite monster)
        {
            if (MonsterTypeBehaviour.OverrideOnMonsterCreate(monster))
                return;

            MonsterTypes type = monster.MonsterType;

            if (type == MonsterTypes.ConstellationMonster//阵营守卫
                || type == MonsterTypes.GoldenArmyCS)//金国大军
            {
                // Faction guards and golden-army monsters get body and head info shown or hidden
                // together from one hotfix query.
                monster.BodyObject.SetActive(ConstellationHotfixGameInterface.WhetherShowObject());
                monster.ShowHeadInfo(ConstellationHotfixGameInterface.WhetherShowObject());
            }
            else if ((type == MonsterTypes.LLShiXiang) || (type == MonsterTypes.LLBaoLei) || (type == MonsterTypes.LLShuiJing) || (type == MonsterTypes.LLLongTa))
            {
                LuoLanChengZhanGameInterface.OnMonsterCreate(monster);
            }
            else if (type == MonsterTypes.TaiLaShiLianReliefQiZhi)
            {
                MonsterInfoManager.SetIsVisibleBasicWidget(monster, false);
                TaiLaShiLianModule.Instance.UpdateRelifeTimeTag(monster.RoleID);
            }
            else if (type == MonsterTypes.TaiLaShiLianQiZhi)
            {
                monster.ShowMonsterEffect("ArtResources/Effect/Particle/Item/P_DBQB_GuangZhu_01", Vector3.zero);
            }
        }

        public void Private_OnMonsterDestroy(MonsterSprite monster)
        {
            // Like creation, a type override can consume the destroy. Only LLShiXiang and LLBaoLei
            // are forwarded to the siege interface, not the other two siege types handled on
            // create.
            if (MonsterTypeBehaviour.OverrideOnMonsterDestroy(monster))
                return;

            var type = monster.MonsterType;
            if (type == MonsterTypes.LLShiXiang || type == MonsterTypes.LLBaoLei)
            {
                LuoLanChengZhanGameInterface.OnMonsterDestroy(monster);
            }
        }

        /// <summary>
        /// Applies server life and mana values to whichever of the leader, another role or a system
        /// monster owns roleID, checked in that order. Unknown ids are ignored, and any exception
        /// is logged rather than thrown.
        /// </summary>
        public void ServerUpdateRoleData(long roleID, long maxLifeV, int maxMagicV, long currentLifeV, int currentMagicV)
        {
            try
            {
                if (!EnableChangMap) return;

                RoleData otherRole = null;
                MonsterData monsterData = null;

                if (roleID == Global.Data.RoleID)
                {
                    long lastLifeV = Global.Data.roleData.LifeV;
                    long oldValue = currentLifeV;
                    int lastMagicV = Global.Data.roleData.MagicV;
                    int oldValue2 = currentMagicV;


                    Global.Data.roleData.MaxLifeV = maxLifeV;
                    Global.Data.roleData.MaxMagicV = maxMagicV;
                    Global.Data.roleData.LifeV = currentLifeV;
                    Global.Data.roleData.MagicV = currentMagicV;

                    MedicineData medicineData = Global.Data.roleData.sysSettingData.medicineData;
                    // Percentages are compared with the medicine thresholds to start auto potion
                    // use. For example, 300 of 1000 life gives 0.3, which triggers when
                    // AutoBloodValue is 0.3 or more.
                    double lifePercent = currentLifeV / (double)maxLifeV;
                    double magicPercent = currentMagicV / (double)maxMagicV;
                    if (magicPercent <= medicineData.AutoMagicValue || lifePercent <= medicineData.AutoBloodValue)
                    {
                        AutoUseGoodManager.SetupAutoUse();
                    }
                    if (medicineData.AutoUseManual && lifePercent <= medicineData.Manual_AutoBloodValue)
                    {
                        AutoUseGoodManager.SetupAutoUseManualMedicine();
                    }
                    Leader.UpdateLifeBar();

                    AldaRix.GameLogic.UIEventCenter.Instance.Execute(AldaRix.GameLogic.EventType.MainUILeftTopMsg, MainUITopLeftButtonType.MainRoleLifeMgcXueli);//刷新血数

                    // A change from no life to positive life counts as a revive. It re-checks team
                    // follow and auto-fight, and leaves ghost state.
                    if (lastLifeV <= 0 && 0 < currentLifeV)
                    {
                        TeamHotfixGameInterface.CheckFollowAutoFightState();
                    }

                    if (lastLifeV <= 0 && 0 < currentLifeV && Leader.IsInGhostState)
                    {
                        Leader.IsInGhostState = false;
                    }
                }
                else if (Global.Data.OtherRoles.TryGetValue(roleID, out otherRole))
                {
                    long lastLifeV = otherRole.LifeV;

                    otherRole.MaxLifeV = maxLifeV;
                    otherRole.MaxMagicV = maxMagicV;
                    otherRole.LifeV = currentLifeV;
                    otherRole.MagicV = currentMagicV;

                    GSprite sprite = ObjectsManager.FindSprite(roleID);
                    if (sprite != null)
                    {
                        sprite.UpdateLifeBar();

                        if (lastLifeV <= 0 && 0 < currentLifeV && sprite.IsInGhostState)
                        {
                            sprite.IsInGhostState = false;
                        }
                    }

                    UIEventCenter.Instance.Execute(EventType.UpdateOtherLife);
                }
                else if (Global.Data.SystemMonsters.TryGetValue(roleID, out monsterData))
                {
                    monsterData.MaxLifeV = maxLifeV;
                    monsterData.MaxMagicV = maxMagicV;
                    monsterData.LifeV = currentLifeV;
                    monsterData.MagicV = currentMagicV;

                    MonsterSprite sprite = ObjectsManager.FindSprite(roleID) as MonsterSprite;
                    if (sprite != null)
                    {
                        MonsterInfoManager.UpdateMonsterLife(sprite, false, 2);

                        // A monster whose life reaches zero or below dies through ExternalDeath on
                        // its existing sprite.
                        if (currentLifeV <= 0) sprite.ExternalDeath();
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }

        }

        /// <summary>
        /// 在服务器端，其它角色已经准备好，并告知当前服务器端信息。以传入的参数
        /// 为依据，设置角色的各项属性。并将角色放置到合适的位置，默认站立
        /// </summary>
        /// <param name="otherRoleID">地图上其它任务的ID</param>
        /// <param name="mapCode"></param>
        /// <param name="currentX">当前坐标，其中X坐标值</param>
        /// <param name="currentY">当前坐标，其中Y坐标值</param>
        /// <param name="currentDirection">当前面的方向，0-7</param>
        /// <param name="toX">目标坐标，其中X坐标值</param>
        /// <param name="toY">目标坐标，其中Y坐标值</param>
        /// <param name="moveCost">移动1格花费的毫秒值</param>
        /// <param name="action">动作类型</param>
        public void ServerLoadAlready(long otherRoleID, int mapCode, int currentX, int currentY, int currentDirection, int action, int toX, int toY, double moveCost, int extAction, double startMoveTicks, List<int> pathString, int currentPathIndex)
        {
            if (!EnableChangMap) return;

            GSprite otherSprite = ObjectsManager.FindSprite(otherRoleID);
            // Sprites not already in ObjectsManager are ignored.
            if (otherSprite == null) return;

            otherSprite.Coordinate = new Point(currentX, currentY);
            ChangeDirection(otherSprite, currentDirection, -1);

            #region

            // Action, movement and NPC mounting are applied only to sprites that are alive.
            if (otherSprite.VLife > 0)
            {
                if ((int)GActions.Run == action)
                {
                    otherSprite.Action = (GActions)action;
                }
                else
                {
                    // A raw action of 24 on a monster is shown as Attack. Other actions do not
                    // replace a current Glide, Jump or FlyFalling, so an airborne animation is not
                    // cut off.
                    if (action == 24 && GSpriteTypes.Monster == otherSprite.SpriteType)
                    {
                        otherSprite.Action = GActions.Attack;
                    }
                    else if (otherSprite.Action != GActions.Glide && otherSprite.Action != GActions.Jump && otherSprite.Action != GActions.FlyFalling)
                    {
                        otherSprite.Action = (GActions)action;
                    }
                }
                if ((int)GActions.Run == action || (int)GActions.Walk == action)
                {
                    // Movement resumes only with a non-negative target, passing the server path
                    // and index on to ServerLinearMove.
                    if (toX >= 0 && toY >= 0)
                    {
                        ServerLinearMove(otherRoleID, mapCode, action, toX, toY, moveCost, extAction, currentX, currentY, pathString, currentPathIndex);
                    }
                }

                RoleData roleData = null;
                if (Global.Data.OtherRoles.TryGetValue(otherRoleID, out roleData))
                {
                    if (roleData.BindNpcID > 0)
                    {
                        NpcSprite npcSprite = ObjectsManager.FindNpcSprite((int)roleData.BindNpcID) as NpcSprite;
                        if (npcSprite != null)
                        {
                            // MountRole runs only when the sprite is in none of the three
                            // interaction actions.
                            if (otherSprite.Action == GActions.PreInterAction || otherSprite.Action == GActions.InterAction || otherSprite.Action == GActions.PostInterAction)
                            {
                            }
                            else
                            {
                                npcSprite.MountRole();
                            }
                        }
                    }
                }
                #endregion

            }
        }
    }
}
