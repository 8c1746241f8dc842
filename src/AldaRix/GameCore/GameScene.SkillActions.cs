/*
 * Handles three jobs for the leader's scene: map travel requests, NPCs created or refreshed from
 * server data, and client-side playback of the leader's timed skill actions. A travel request
 * passes guards in StartAnimateMapTravel and then Private_MapTravel, which stamps
 * mLastMapTravelTime and sets the MapTravel target action now, after auto-fight is cancelled, or
 * when a jump or glide ends. Skill casts are taken from mSkillActionsPool into mActiveSkills by
 * StartLeaderSkillActions, advanced each tick by UpdateLeaderSkills, and returned to the pool when
 * done. Each fired action scans scene sprites with one of the static shape tests through
 * ScanFunctions and marks hits. Damage records that IsWaitingForClientAction parks in
 * mWaitingShowDamageInfoDataDic are shown by PlayDmgInfo once the matching action has been
 * processed.
 */
using System;
using System.Collections.Generic;
using AldaRix;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.Grid;
using AldaRix.GameData;

using Server.Data;

using ZalbeRia;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 场景类：内定场景是一个2D视角的三维场景，包括网格数据的管理
    /// </summary>
    public partial class GameScene
    {
        //== 地图传送 ==
        public bool StartAnimateMapTravel(int toMapCode, bool clearAutoRoadData, out bool isContinueAutoFindRoad, int toMapInstID = 0)
        {
            // Starts as true, so callers keep auto-pathing by default. Only the two too-frequent
            // branches clear it; the other refusals return false and leave it true.
            isContinueAutoFindRoad = true;
            // Every guard returns before CancelAutoFindRoad runs, so a refused request leaves
            // auto-pathing and the current action untouched.
            if (Super.IsLimitLoadMap(toMapCode))
            {
                return false;//炫龙枢纽屏蔽
            }
            if (Leader.RoleAction.ActiveState == GActions.Stun)
            {
                Super.HintMainText("MapTravelStun", false, false);
                return false; //玩家眩晕，屏蔽地图传送
            }
            // Throttles against the stamp set in Private_MapTravel, using the TeleportInterval
            // config in milliseconds. E.g. interval 1000 and last travel at 5000: a request at
            // 5800 gives 800 <= 1000 and is refused, while one at 6001 passes. The hint is shown
            // only when copy-team data exists and its target type differs from the listed value.
            if ((Time.milliseconds - mLastMapTravelTime) <= UnifiedConfig.SpecialPara.GetIntData("TeleportInterval"))
            {
                if (Global.Data.CurrentCopyTeamData != null && Global.Data.CurrentCopyTeamData.TeamTargetType != 141) Super.HintMainText("MapTravelTooFrequently", false, false);
                isContinueAutoFindRoad = false;
                return false; //短时间大量发送地图传送请求，短暂屏蔽输入
            }
            // A repeat request for the map already stored as the pending travel target is dropped
            // while the MapTravel action is active, so only the first of rapid repeats is served.
            // A different target map falls through.
            if (Leader.RoleAction.ActiveState == GActions.MapTravel &&
                toMapCode == GameInstance.LocalData.WaitToTravelMapCode)
            {
                Super.HintMainText("MapTravelTooFrequently", false, false);
                isContinueAutoFindRoad = false;
                return false; //从屏蔽输入改为短时间内连续地图传送只响应第一次
            }
            //战场情况下传送逻辑处理
            if(ConfigMap.GetMapType(Global.Data.roleData.MapCode)!=MapTypes.Normal&&MapGameModeUtil.GetMapSceneUIClass(-1)!= MapGameMode.FogSites&& MapGameModeUtil.GetMapSceneUIClass(-1) != MapGameMode.FogSitesPrepare)
            {
                Super.HintMainText("MapTravelForbidden", false, false);
                return false; //副本地图只能传送到指定地图
            }
            // Reached only after every guard has passed.
            CancelAutoFindRoad(clearAutoRoadData);
            // A transformed leader changing maps gets a confirm dialog. The method returns true at
            // once, and travel happens only from the confirm callback. Travel within the same map
            // skips the dialog.
            if (Leader.IsBianShen && Global.Data.roleData.MapCode != toMapCode)
            {
                Action<MessageBoxView> NoCallBack = delegate (MessageBoxView messageBoxView)
                {
                    //关闭提示框
                    messageBoxView.CloseWindow();
                };
                Action<MessageBoxView> YseCallBack = delegate (MessageBoxView messageBoxView)
                {
                    //关闭提示框
                    messageBoxView.CloseWindow();
                    int mapCode_ = toMapCode;
                    // Travel is issued either through the callback handed to the check or directly
                    // when the check returns true. Both paths call Private_MapTravel with the same
                    // arguments.
                    if (TeamHotfixGameInterface.CheckChangeServerTeamLogicIsChange(mapCode_,
                        (code) =>
                       {
                          
                           Private_MapTravel(toMapCode, toMapInstID);
            }
                        ))
                    {
                        Private_MapTravel(toMapCode, toMapInstID);
                    }
                };
                MessageBoxView.ShowMessageBox(Global.GetLang("TransChangeMap"), Global.GetLang("Cancel"), NoCallBack, Global.GetLang("Sure"), YseCallBack);
                return true;
            }
            int mapCode = toMapCode;
            // Same dispatch as in the dialog callback: travel goes through the callback or runs
            // directly when the check returns true.
            if (TeamHotfixGameInterface.CheckChangeServerTeamLogicIsChange(mapCode,
                (code) =>
                {
                    
                    Private_MapTravel(toMapCode, toMapInstID);
                }
                ))
            {
                Private_MapTravel(toMapCode, toMapInstID);
            }
            return true;
        }


        /// <summary>
        /// 传送至指定地图
        /// </summary>
        /// <param name="toMapCode">目标地图id</param>
        public void Private_MapTravel(int toMapCode, int toMapInstID)
        {
            // The PK limit applies only to cross-map travel. E.g. Delivery_Point 5: PK 5 may
            // travel and PK 6 is refused. Same-map travel ignores PK entirely.
            if (toMapCode != Global.Data.roleData.MapCode && Global.Data.roleData.PKPoint >= 1)
            {
                int deliveryPoint = UnifiedConfig.SpecialPara.GetIntData("Delivery_Point");  //有满足传送的 pk 值
                if (Global.Data.roleData.PKPoint > deliveryPoint)
                {
                    Super.HintMainText("PKStateNotMmapTravel", false, false);
                    return;  //pk 值大于可传送值的情况下 屏蔽传送
                }
            }
            if (ZMChuanDaoHotfixGameInterface.IsDuringChuanDao(true))
            {
                //疯狂墓室 世界boss 要屏蔽传送
                return;
            }
            // This branch only shows a warning and never blocks, so travel continues below.
            if (Global.Data.roleData.LegionCarryState > 0) //如果角色帮会运镖状态，则弹提示
            {
                if (Global.IsKuaFuMap(-1) && !Global.IsKuaFuMap(toMapCode))
                    Super.HintMainText(Global.GetLang("TransferWarning"), false, false);
            }

            // From here travel is committed. Auto-collect is cancelled, and the timestamp that
            // StartAnimateMapTravel throttles against is refreshed now, even when the MapTravel
            // action itself is set later by a callback.
            CancelAutoCollect();
            mLastMapTravelTime = Time.milliseconds;

            // The leader is put into the ground or air sub-state first. Jump and glide are left
            // running because the jump/glide branch below finishes them through
            // JumpGlideOverAction.
            if (Leader.RoleAction.IsOnGround)
                Leader.RoleAction.SetAction(GActions.GroundSubState);
            else if (!Leader.RoleAction.IsJumpState && Leader.RoleAction.ActiveState != GActions.Glide)
                Leader.RoleAction.SetAction(GActions.AirSubState);

            // Travel animation variables are reset so values from a previous travel do not carry
            // over. IsTravelSameMap records whether the target equals the current map.
            Leader.RoleAction.Vars.IsTravelSameMap      = toMapCode == Global.Data.roleData.MapCode;
            Leader.RoleAction.Vars.IsOnlyPlayTravelAn   = false;
            Leader.RoleAction.Vars.TravelAnPlayFinish   = null;
            Leader.RoleAction.Vars.PlayTravelTitleKey   = null;
            Leader.RoleAction.Vars.PlayTravelTime       = 0f;
            // 自动战斗状态下先通知服务器停止战斗再进行地图传送。
            if (GameInstance.LocalData.AutoFightData.Fighting)
            {
                // All three branches store the same wait target and set the MapTravel target
                // action. They differ only in timing: after the auto-fight cancel completes, when
                // the jump or glide ends, or immediately. The WaitToTravelMapCode stored here is
                // the value the duplicate check in StartAnimateMapTravel compares against.
                CancelAutoFight(() =>
                {
                    GameInstance.LocalData.WaitToTravelMapCode = toMapCode;
                    GameInstance.LocalData.WaitToTravelMapInstID = toMapInstID;
                    // IsAdvanceTravel is computed when the action is finally set, so a mount
                    // change during the wait is reflected.
                    Leader.RoleAction.Vars.IsAdvanceTravel = Private_CanAdvanceTeleport();
                    Leader.RoleAction.SetTargetAction(GActions.MapTravel);
                }, 0);
            }
            else if (Leader.RoleAction.IsJumpState || Leader.RoleAction.ActiveState == GActions.Glide)
            {
                // Assigning replaces any jump/glide end action already queued. The isGround
                // argument is not used.
                Leader.RoleAction.JumpGlideOverAction = (isGround) =>
                {
                    GameInstance.LocalData.WaitToTravelMapCode = toMapCode;
                    GameInstance.LocalData.WaitToTravelMapInstID = toMapInstID;
                    Leader.RoleAction.Vars.IsAdvanceTravel = Private_CanAdvanceTeleport();
                    Leader.RoleAction.SetTargetAction(GActions.MapTravel);
                };
            }
            else
            {
                GameInstance.LocalData.WaitToTravelMapCode = toMapCode;
                GameInstance.LocalData.WaitToTravelMapInstID = toMapInstID;
                Leader.RoleAction.Vars.IsAdvanceTravel = Private_CanAdvanceTeleport();
                Leader.RoleAction.SetTargetAction(GActions.MapTravel);
            }
        }

        /// <summary>
        /// Advanced travel requires the AdvancedMapTravel feature to be open and a flying mount.
        /// The mount ID falls back to TravelDragonID only when the role has no ride data. When ride
        /// data exists, its useHorseId is used whatever its value.
        /// </summary>
        public bool Private_CanAdvanceTeleport()
        {
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.AdvancedMapTravel, false, false, false))
                return false;

            int rideId = Leader.RoleAction.Vars.TravelDragonID;

            if (Leader.CurRoleData.rideData != null)
                rideId = Leader.CurRoleData.rideData.useHorseId;

            if (!RideRegisterVO.IsFlyHorse(rideId))
                return false;

            return true;
        }

        /// <summary>
        /// Clamps the incoming state to the four known values: anything at or below NONE becomes
        /// NONE, and anything at or above OKTASK becomes OKTASK. The listed extension ID returns
        /// first, so its state is never changed.
        /// </summary>
        public void UpdateNPCTaskState(NpcSprite sprite, NPCTaskStates state)
        {
            if (sprite.ExtensionID == 60900)    //屏蔽以远古奖励名义获取的武器锻造使者图标
                return;

            if (state <= NPCTaskStates.NONE)
            {
                sprite.NPCTaskState = NPCTaskStates.NONE;
            }
            else if (state == NPCTaskStates.NEWTASK)
            {
                sprite.NPCTaskState = NPCTaskStates.NEWTASK;
            }
            else if (state == NPCTaskStates.DOINGTASK)
            {
                sprite.NPCTaskState = NPCTaskStates.DOINGTASK;
            }
            else if (state >= NPCTaskStates.OKTASK)
            {
                sprite.NPCTaskState = NPCTaskStates.OKTASK;
            }
        } // Set NPC's task state

        /// <summary>
        /// 给场景层添加新的NPC（服务器同步）
        /// </summary>
        /// <param name="npcData">NPC数据</param>
        public void AddNewNPC(NPCRole npcData)
        {
            // NPCs tagged for another map are ignored. A MapCode of -1 is accepted on any map.
            if (npcData.MapCode != -1 && Global.Data.roleData.MapCode != npcData.MapCode)
                return;

            // A GM-set NoLoadNpcID above zero suppresses only that one NPC ID.
            if (GMUtils.NoLoadNpcID > 0 && GMUtils.NoLoadNpcID == npcData.NpcID)
                return;

            int npcID = npcData.NpcID;
            int x = npcData.PosX;
            int y = npcData.PosY;
            int dir = npcData.Dir;
            // The scene object ID is the NPC config ID plus a fixed constant, so each NPC ID maps
            // to one sprite. A repeated sync message for that ID finds the existing sprite below.
            long ServerRoleID = 2130706432L + npcID;
            bool isShow = npcData.IsShow;
            bool isOverTime = npcData.IsOverTime;
            NpcSprite spriteInScene = ObjectsManager.FindSprite(ServerRoleID) as NpcSprite;

            // For an existing sprite, only server-driven state is refreshed instead of recreating
            // it: visibility, mount, overtime, and move and event data when it has a controller.
            // The interaction UI is refreshed if it is showing this NPC.
            if (spriteInScene != null)
            {
                spriteInScene.IsServerShow = isShow;
                spriteInScene.MountStates = npcData.MountStates;
                spriteInScene.MountRole();
                spriteInScene.IsOverTime = isOverTime;
                if (spriteInScene.Controller != null)
                {
                    spriteInScene.MoveIndex = npcData.MoveIndex;
                    spriteInScene.CurEventID = npcData.EventID;
                }
                //━━━━━━━切线判断新接的任务ui-是否有npc图标显示,有则刷新
                if (InterActionManager.IsCurShowInterActionNpc(spriteInScene))
                {
                    InterActionManager.RefreshUI(false,true);
                }
                //━━━━━━━切线判断新接的任务ui
            }
            else
            {
                int gridX = x / CurrentMapData.GridSizeX;
                int gridY = y / CurrentMapData.GridSizeY;
                NPCInfoVO tempNPCInfoVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(npcID);

                // A missing config entry only logs an error, and no sprite is created.
                if (tempNPCInfoVO == null)
                {
                    Debug.LogError("NPC配置未找到，同步客户端与服务端表配置 " + npcID);
                }
                else
                {
                    if (tempNPCInfoVO.IsGatherNPC)//拾取物品npc，根据本地数据判断是否加载
                    {
                        // Only the first comma-separated field of GatherCondition is read, as a
                        // main-task ID; int.Parse throws if it is not an integer. The gather NPC
                        // is skipped when the completed main task ID has reached that ID, or when
                        // the current main task has TargetType1 8 with progress above zero. E.g.
                        // with first field 1200, a completed main task of 1200 means the NPC is
                        // not loaded.
                        string[] strs = tempNPCInfoVO.GatherCondition.Split(',');
                        int id= int.Parse(strs[0]);  
                        TaskData mainTask;
                        LeaderTaskDataHelper.FindTaskDataByClass((int)TaskClasses.Main, out mainTask);
                        TaskVO taskvo= TaskVOLogic.GetMainTaskVO(TaskClasses.Main);
                        if (Global.Data.roleData.CompletedMainTaskID >= id||(taskvo!=null&& taskvo.TargetType1==8&& mainTask!=null&&mainTask.DoingTaskVal1>0))
                            return;
                    }
                    NpcSprite sprite = new NpcSprite();
                    // NPCs on the priority list get load priority 500; all others get 0.
                    sprite.loadPriority = LoadNpcPriorityManager.NeedPriorityLoad(npcID) ? 500 : 0;
                    string npcName = tempNPCInfoVO.SName_Language();
                    string eeffectsURL = tempNPCInfoVO.PlaySound; //不常用音效
                    // The rare sound gets the Audio/Npc/ prefix only when non-empty. Talk sounds
                    // are split on '|' and copied without a prefix. Both config strings are read
                    // through Length, so they must not be null.
                    if (eeffectsURL.Length > 0) eeffectsURL = "Audio/Npc/" + eeffectsURL;
                    string talkSound = tempNPCInfoVO.TalkeSound;   //常用音效
                    if (talkSound.Length > 0)
                    {
                        string[] talkSounds = talkSound.Split('|');
                        sprite.PlayNpcTalkSoundURLs = new string[talkSounds.Length];
                        for(var i=0;i<talkSounds.Length;i++)
                        {
                            sprite.PlayNpcTalkSoundURLs[i] = talkSounds[i];
                        }
                    }
                    sprite.PlaySoundURL = eeffectsURL;

                    // Name and RoleID both use the offset ID, so FindSprite lookups in this method
                    // match the new sprite.
                    sprite.Name = "Npc_" + ServerRoleID;
                    sprite.VSName = npcName;
                    sprite.RoleID = ServerRoleID;
                    sprite.ExtensionID = npcID;
                    sprite.Coordinate = new Point(x, y);
                    sprite.InitialDirection = dir;
                    sprite.Direction = dir;
                    sprite.IsServerShow = isShow;
                    sprite.IsOverTime = isOverTime;
                    sprite.CurEventID = npcData.EventID;
                    sprite.MoveIndex = npcData.MoveIndex;
                    sprite.CurState = (NpcState)npcData.CurState;
                    sprite.MountStates = npcData.MountStates;
                    // This callback keeps the NPC's grid cell and water flag current as it moves;
                    // see OnNpcCoordinateChanged.
                    sprite.OnNpcCoordinateChanged = OnNpcCoordinateChanged;
                    ObjectsManager.Add(sprite);
                    sprite.MountRole();
                    sprite.Start();

                    //更新Npc的任务状态
                    NPCTaskState npcDic = LeaderTaskDataHelper.GetNPCTaskState(npcID);
                    // A task icon is applied only when the task helper holds a state for this NPC
                    // ID. Otherwise the new sprite keeps its default state.
                    if (npcDic != null)
                    {
                        UpdateNPCTaskState(sprite, (NPCTaskStates)npcDic.TaskState);
                    }
                }
            }
        }
        /// <summary>
        /// Returns false without touching any sprite when IsFlashPlayer is at least 1. Otherwise it
        /// returns true whether or not the ID was found.
        /// </summary>
        public bool DelNpc(long roleID)
        {
            if (Global.Data.roleData.IsFlashPlayer >= 1) return false; //伪装玩家有监控 不可以删除

            GSprite sprite = ObjectsManager.FindSprite(roleID);
            if (sprite != null)
            {
                SpriteBodyManager.RemoveObject(sprite);
            }
            return true;
        }

        /// <summary>
        /// Nothing happens while EnableChangMap is false. The water region is recomputed only when
        /// the NPC enters a new grid cell, so steps within one cell cost a single conversion.
        /// </summary>
        public void OnNpcCoordinateChanged(NpcSprite npc)
        {
            if (!EnableChangMap)
                return;
            Point gridPos = CurrentMapData.CentiMeter2Grid(npc.Coordinate);
            if (gridPos != npc.OldGrid)
            {
                npc.OldGrid = gridPos;
                npc.IsInWaterRegion = CurrentMapData.IsInWaterRegion(npc.Coordinate, npc.StandLayer);
            }
        }


        #region 施法部分

        /// <summary>
        /// 移动到施法距离
        /// </summary>
        /// <param name="sprite">主角</param>
        /// <param name="targetPos">目标位置（单位厘米）</param>
        /// <param name="magicRange">施法距离（单位厘米）</param>
        public void MoveToCasting(LeaderSprite sprite, Point targetPos, int magicRange)
        {
            // A locked target's live position overrides the position passed in.
            if (sprite.TargetSpriteID != 0)
            {
                GSprite s = ObjectsManager.FindSprite(sprite.TargetSpriteID);
                if (s != null)
                {
                    targetPos = s.Coordinate;
                }
            }

            Point orignShuchu = targetPos;//未处理的位置偏移，用于像位置未做处理那样取随机值

            Point selfGridCoord = CurrentMapData.CentiMeter2Grid(sprite.Coordinate);
            // The delta points from target to caster, so adding delta / distance * offsetDist
            // pulls the goal back toward the caster to about magicRange minus a random amount from
            // Range(60, 101). E.g. caster (1000,0), target (0,0), range 600, random 80: offset 520
            // gives goal (520,0), 480 cm from the caster.
            int deltaX = sprite.Coordinate.X - targetPos.X;
            int deltaY = sprite.Coordinate.Y - targetPos.Y;
            float distance = (float)Math.Sqrt((long)deltaX * deltaX + deltaY * deltaY);
            int offsetDist = magicRange - ZalbeRia.Random.Range(60, 101);
            targetPos.X += (int)(deltaX * 1f / distance * offsetDist);
            targetPos.Y += (int)(deltaY * 1f / distance * offsetDist);

            float offsetDistanceCM = Point.Distance(sprite.Coordinate, targetPos);

            // When the adjusted goal is closer to the caster than magicRange - 50, the offset is
            // recomputed from the original target with LOGIC_TICK_CHECK_MILL also subtracted.
            if (offsetDistanceCM < magicRange - 50)
            {
                offsetDist = magicRange - LOGIC_TICK_CHECK_MILL - ZalbeRia.Random.Range(60, 101);
                targetPos.X = orignShuchu.X + (int)(deltaX * 1f / distance * offsetDist);   //偏移施法目标位置，让施法成功率提高
                targetPos.Y = orignShuchu.Y + (int)(deltaY * 1f / distance * offsetDist);
            }

            Point gridTarget = CurrentMapData.CentiMeter2Grid(targetPos);

            // A goal inside an obstruction is moved to a nearby walkable cell and converted back
            // to centimetres, so pathfinding still has a reachable endpoint.
            if (CurrentMapData.OnObstructionByGrid(gridTarget))
            {
                //这里是为了保证经过位置偏移之后的 目标点依旧能被寻路到，采用寻路点周围的可行走点
                gridTarget = CurrentMapData.GetWalkableGridAround(gridTarget);
                targetPos = CurrentMapData.Grid2CentiMeter(gridTarget);
            }

            if (gridTarget == selfGridCoord)                               //当偏移到目标点后，目标点是自己的当前位置，就取当前位置的原始数据。
                targetPos = sprite.Coordinate;

            // The path is requested with the EXTACTION_MAGICATTACK extension action type.
            LeaderFind2DPathAndMove(targetPos, 2, (int)ExtActionTypes.EXTACTION_MAGICATTACK, null);
        }

        public void AssaultToSprite(RoleSpriteBase sprite, GSprite assaultTarget, int skillId, Action<GSprite> callBack)
        {
            // Movement stops first. With no target, the callback runs at once with the caster and
            // no dash happens.
            sprite.Motor2D.StopMove();
            if (assaultTarget == null)
            {
                if (callBack != null) callBack(sprite);
                return;
            }
            MagicInfoVO magicInfoVO = MagicInfoVO.GetMagicInfoVO(skillId);
            Point dir = new Point(0, 0);
            // Prediction is used only for the local player's own dash at a moving target. Within
            // 350 cm, the dash aims at the target's move destination; farther than that, it aims
            // at a point 300 cm along the target's path (350 - 50).
            if (assaultTarget.IsMoving && sprite.RoleID == Global.Data.roleData.RoleID)
            {
                //预判处理
                Vector2 selfPosBefore = new Vector2(assaultTarget.Coordinate.X, assaultTarget.Coordinate.Y);
                Point selfPosAfter = assaultTarget.GetMove2DTarget();
                Vector2 selfPosAfter2 = new Vector2(selfPosAfter.X, selfPosAfter.Y);
                float distance = Vector2.Distance(selfPosBefore, selfPosAfter2);
                float maxPreJudgment = 350;// 服务端 NPC 走动时间和当前客户端走动时间的差值最大不会超过2秒 ： ClickConfigFileLoader : PlayerMoveMinTimeSynSec = 2 ; 2x150 = 300
                if (distance <= maxPreJudgment)
                {
                    dir = selfPosAfter - sprite.Coordinate;
                }
                else
                {
                    Vector2 newPosBegin = selfPosBefore + (selfPosAfter2 - selfPosBefore).normalized * (maxPreJudgment - 50);
                    dir = new Point((int)newPosBegin.x, (int)newPosBegin.y) - sprite.Coordinate;
                }
            }
            else
            {
                dir = assaultTarget.Coordinate - sprite.Coordinate;
            }

            // Dash length is distance minus (AttackDistance - LOGIC_TICK_CHECK_MILL) minus the
            // target's InjureRadius, so the caster stops just inside attack range of the target's
            // edge. E.g. dist 1000, AttackDistance 300, radius 50, step s: 1000 - (300 - s) - 50 =
            // 650 + s.
            float dist = Mathf.Sqrt(dir.X * dir.X + dir.Y * dir.Y);
            float distExceptEatch = dist - (magicInfoVO.AttackDistance - LOGIC_TICK_CHECK_MILL) - assaultTarget.InjureRadius;
            Vector2 normalizedDir = new Vector2(dir.X / dist, dir.Y / dist);
            int index = 0;
            GMapData mapData = GameInstance.Game.GameScene.CurrentMapData;
            // Walks the dash line step by step; each test point lies index * 100 cm along the
            // direction. The loop ends once index * LOGIC_TICK_CHECK_MILL passes the dash length
            // (rounded up by one step) or at the first obstruction or water point. index-- then
            // keeps the last step before that point.
            while (true)
            {
                index++;
                if (index * LOGIC_TICK_CHECK_MILL > distExceptEatch + (LOGIC_TICK_CHECK_MILL - 1))
                {
                    break;
                }
                Point testPoint = new Point(sprite.Coordinate.X + (int)(normalizedDir.x * index * 100f), sprite.Coordinate.Y + (int)(normalizedDir.y * index * 100f));
                if (mapData.OnObstructionOrWater(testPoint))
                {
                    break;
                }
            }
            index--;

            //突进路径上遇到障碍或水域时，突进距离截止到障碍之前
            if (index * LOGIC_TICK_CHECK_MILL < distExceptEatch)
                distExceptEatch = index * LOGIC_TICK_CHECK_MILL;

            Point targetCoord = new Point(sprite.Coordinate.X + (int)(normalizedDir.x * distExceptEatch), sprite.Coordinate.Y + (int)(normalizedDir.y * distExceptEatch));
           
            // E.g. AssaultSpeed 1200 and MoveSpeed 6: 2400 / 600 gives a run animation at 4x
            // speed. An interrupted move restores 1.
            sprite.RoleAction.Vars.RunAnimSpeed = (magicInfoVO.AssaultSpeed * 2) / (float)(sprite.MoveSpeed * 100);//特殊算法

            sprite.Rotation = MathUtils.GetRotationByTwoPoint(sprite.Coordinate, targetCoord, sprite.Rotation);
            sprite.Motor2D.StartMove(targetCoord, magicInfoVO.AssaultSpeed, callBack, EMoveType.Straight);
            sprite.Motor2D.OnMoveInterrupt = (s) =>
            {
                sprite.RoleAction.Vars.RunAnimSpeed = 1f;
            };

            //                              突进时动作若为待机则跑动动做会变为待机，此check string
            sprite.RoleAction.SetTargetAction(GActions.GroundSubState);

            // Only the leader reports the dash to the server, with the target ID and skill ID.
            if (sprite.SpriteType == GSpriteTypes.Leader)
            {
                GameInstance.Game.SpriteTuJingAttack(assaultTarget.RoleID, skillId);
            }
        }

        //##记录施法下落的技能
        public void StartLeaderSkillActions(AttackParams attakParams, int actualMagicID)
        {
            // A pooled instance is taken from the end of the list when available. If Reset leaves
            // skillActions null, the instance is neither tracked in mActiveSkills nor returned to
            // the pool.
            LeaderSkillActions lsActions = null;
            if (mSkillActionsPool.Count > 0)
            {
                lsActions = mSkillActionsPool[mSkillActionsPool.Count - 1];
                mSkillActionsPool.RemoveAt(mSkillActionsPool.Count - 1);
            }
            else
            {
                lsActions = new LeaderSkillActions();
            }
            lsActions.Reset(attakParams, actualMagicID);
            if (lsActions.skillActions != null)
            {
                mActiveSkills.Add(lsActions);
            }
        }

        public void StopLeaderAllSkillActions()
        {
            if (mActiveSkills.Count > 0)
            {
                // Iterates backwards so RemoveAt does not shift unvisited entries. Each instance
                // is released and returned to the pool.
                for (int i = mActiveSkills.Count - 1; i >= 0; --i)
                {
                    var sa = mActiveSkills[i];
                    mActiveSkills.RemoveAt(i);
                    sa.Release();
                    mSkillActionsPool.Add(sa);
                }
            }
        }

        public void UpdateLeaderSkills()
        {
            // Per-tick driver. Each action fires once, when time since the cast start reaches its
            // StartTime, and actionFinished stops it from firing again. A cast is recycled only
            // once every action has started, and i advances only when nothing was removed. E.g.
            // with actions at 0 and 300 ms: a tick at 120 runs the first, and a tick at 310 runs
            // the second and pools the cast.
            int curTime = Time.milliseconds;
            for (int i = 0; i < mActiveSkills.Count; )
            {
                LeaderSkillActions sa = mActiveSkills[i];
                int deltaMilliSec = curTime - sa.startTime;
                bool bFinish = true;
                for (int j = 0; j < sa.skillActions.Count; ++j)
                {
                    if (deltaMilliSec < sa.skillActions[j].StartTime)
                    {
                        bFinish = false;
                        continue;
                    }
                    if (sa.actionFinished[j]) continue;
                    ProcessSkillAction(sa.skillActions[j], sa);

                    sa.actionFinished[j] = true;
                }
                if (bFinish)
                {
                    mActiveSkills.RemoveAt(i);
                    sa.Release();
                    mSkillActionsPool.Add(sa);
                }
                else
                {
                    i++;
                }
            }
        }

        public void ProcessSkillAction(SkillActionsVO skillAction, LeaderSkillActions skillCastInfo)
        {
            // Needs the cast's magic info and a leader with a root transform. Otherwise the action
            // is dropped and no pending damage is shown.
            if (skillCastInfo.magicInfo == null || Leader == null || Leader.RootTrans == null)
                return;
            if (skillAction.IsHelpSkill) //辅助技能 攻击时候是先攻击引导目标后，客户端没有额外效果
            {
                PlayDmgInfo(skillAction.SkillID);
                return;
            }

            /* 检测是否是全屏范围内的（过滤掉独立轨迹子弹类型技能 子弹的命中由单个子弹的命中位置决定）
             * */
            MagicInfoVO magicVo = MagicInfoVO.GetMagicInfoVO(skillAction.SkillID);
            // Trace-bullet, rotating and single-target skills return here with no area scan and
            // without the PlayDmgInfo call at the end of this method.
            if (magicVo != null && (magicVo.IsTraceBullet || magicVo.bIsRotateSkill|| magicVo.IsSingleTarget > 0))
                return;

            //##使用绝对位置计算伤害//##使用服务器发过来的技能位置信息重新计算范围
            Vector3 skillOriginPos = skillCastInfo.attackParams.targetPos;
            // An action TargetPos of 0 defers to the magic's ETargetPos when magic data exists.
            // Listed cases take the origin from the leader's current position, the cast start
            // position or the locked target. Any other value keeps the server target position.
            switch ((ETargetPos)(skillAction.TargetPos == 0 && magicVo != null ? (int)magicVo.ETargetPos : skillAction.TargetPos))
            {
                case ETargetPos.SelfCurrentPos:
                    {
                        skillOriginPos = Leader.RootTrans.position;
                        break;
                    }
                case ETargetPos.SelfStartPos:
                    {
                        skillOriginPos = skillCastInfo.attackParams.startPos;
                        break;
                    }
                case ETargetPos.LockTarget:
                    {
                        var s = ObjectsManager.FindSprite(skillCastInfo.attackParams.targetID);
                        if (s != null)
                            skillOriginPos = s.RootTrans.position;
                        break;
                    }
            }

            ScanType scantype = skillAction.scanType;
            int[] scanPara = skillAction.ScanPara;
            // A scan type of Error on the action means the magic's scan type and parameters are
            // used. If these are still missing or empty, processing ends with no damage display.
            if (scantype == ScanType.Error)
            {
                scantype = skillCastInfo.magicInfo.GetScanType;
                scanPara = skillCastInfo.magicInfo.ScanPara;
            }
            if (ScanType.Error == scantype || scanPara == null || scanPara.Length == 0)
                return;

            // The hit cap is the magic's MaxNum when positive, else the action's MaxNum. A cap of
            // zero or less means unlimited.
            int maxNum = magicVo != null ? magicVo.MaxNum : 0;
            if(maxNum <=0)
            {
                maxNum = skillAction.MaxNum;
            }
            int hitNumber = 0;
                        

            int occupation = Leader.CurRoleData.Occupation;
            // Each scene sprite passes, in order, the shape test through ScanFunctions indexed by
            // scan type, opposition, visibility, monster attackability and hit immunity, then the
            // hit reaction.
            Dictionary<long, GSprite>.Enumerator itr = ObjectsManager.GetSpriteEnumerator();
            while (itr.MoveNext())
            {
                if (maxNum > 0 && hitNumber >= maxNum)
                {
                    break;
                }

                GSprite sp = itr.Current.Value;

                if (!ScanFunctions[(int)scantype](sp, scanPara, skillOriginPos, skillCastInfo))
                {
                    continue;
                }

                if (!Global.IsOpposition(Leader, sp))
                {
                    continue;
                }
                // Set for every opposed sprite inside the shape, before the visibility and
                // immunity filters.
                Leader.HitedMagicID = skillCastInfo.attackParams.magicID;
                /* 隐身判定 */
                if (!sp.Visible)
                {
                    continue;
                }

                MonsterSprite tempMSprite = sp as MonsterSprite;
                //怪物的身上带有天生免疫伤害效果的buff
                if (null != tempMSprite && (!tempMSprite.monsterVo.CanBeAttack(tempMSprite) || ((BuffStatusMask.ImmunityHit & tempMSprite.MData.BuffStatus) != 0)))
                {
                    continue;
                }

                // A sprite that is neither attacking nor casting switches to Injured unless it is
                // a role in water. A role whose height differs from the leader's by more than 300
                // is then skipped and not counted, although Injured was already set. An attacking
                // monster switches to Injured only when its IfHit is positive.
                if (GActions.Attack != sp.Action && GActions.Magic != sp.Action)
                {
                    var role = (sp as RoleSpriteBase);
                    if (role == null || !role.IsInWaterRegion)          //屏蔽技能受伤的场景动作
                    {
                        sp.Action = GActions.Injured;   //技能命中后受伤害动作有朝向问题（服务器需要）
                    }
                    if (role != null && role.RootTrans != null && Mathf.Abs(role.RootTrans.position.z - Leader.RootTrans.position.z) > 300) //同个平面上飞行者无法受到同平面
                    {
                        continue;
                    }
                }
                else if (tempMSprite != null && tempMSprite.monsterVo.IfHit > 0)
                {
                    sp.Action = GActions.Injured;   //技能命中后受伤害动作有朝向问题（服务器需要）
                }

                // Each counted hit flashes the body. If the action has a hit effect, it plays at
                // the target, facing from the leader to the target.
                hitNumber++;
                sp.InvokeBodyFlash(true);
                if (skillAction.HitEffect > 0)
                {
                    ActEffectManager.Instance.PlayAct(skillAction.HitEffect, skillCastInfo.attackParams.magicID, sp, 0, sp.RootTrans.position, Vector3.zero,
                        Quaternion.LookRotation(new Vector3(sp.Coordinate.X - Leader.Coordinate.X, Leader.Coordinate.Y - sp.Coordinate.Y, 0f)),
                        false, ActParticleLimitType.SelfCountLimit, false);
                }
            }

            // Any damage record parked for this skill ID is shown once the scan is complete.
            PlayDmgInfo(skillAction.SkillID);
        }

        //==播放skillId附带的伤害信息 ==
        public void PlayDmgInfo(int skillId)
        {
            // Shows and removes at most one pending record per skill ID. Nothing happens when none
            // is pending.
            SpriteAttackResultData target = null;
            if (mWaitingShowDamageInfoDataDic.TryGetValue(skillId, out target))
            {
                DealDmgInfo(target);
                mWaitingShowDamageInfoDataDic.Remove(skillId);
            }
        }

        public bool IsWaitingForClientAction(SpriteAttackResultData attackData)
        {
            if (attackData.ActorID != Global.Data.roleData.RoleID)    //非主角 不处理瞬时技能预设延时伤害
            {
                return false;
            }
            // If any active cast contains an action with this skill ID, the damage is parked until
            // ProcessSkillAction reaches it. A later record for the same ID overwrites an earlier
            // one that was not yet shown.
            for (int i = 0; i < mActiveSkills.Count; i++)
            {
                for (int j = 0; j < mActiveSkills[i].skillActions.Count; j++)
                {
                    if (mActiveSkills[i].skillActions[j].SkillID == attackData.SkillID)
                    {
                        mWaitingShowDamageInfoDataDic[attackData.SkillID] = attackData;
                        return true;
                    }
                }
            }
            return false;
        }

        public static bool SkillSectorScan(GSprite target, int[] scanParams,
            Vector3 hitCenter, LeaderSkillActions castInfo)
        {
            // Sector test: scanParams[0] is the full angle in degrees and scanParams[1] is the
            // radius. The sector's axis is castInfo.startForward.
            int actorR = target.InjureRadius;
            Vector2 delta = new Vector2(-target.Coordinate.X - hitCenter.x, target.Coordinate.Y - hitCenter.y);
            if (delta.sqrMagnitude <= 10000f) //当怪与主角重合或非常接近时，此次检测怪物默认处于扇形范围内
                return true;
            // Early reject beyond the radius plus the target's InjureRadius. E.g. radius 500 and
            // InjureRadius 50: rejected past 550.
            int maxR = scanParams[1] + actorR;
            if (delta.sqrMagnitude > maxR * maxR)
                return false;
            // Angle test compares the cosine of the target's bearing with the cosine of half the
            // sector angle. E.g. a 90-degree sector has halfA 45 degrees and cosA about 0.707; a
            // target 30 degrees off the axis gives 0.866 and hits.
            float cosTheta = Vector2.Dot(castInfo.startForward, delta.normalized);
            float halfA = scanParams[0] * 0.5f * Mathf.Deg2Rad;
            float cosA = Mathf.Cos(halfA);
            if (cosTheta >= cosA)
                return true;
            // A target with zero radius outside the angle misses. A target with a radius still
            // gets the edge test below.
            if (actorR == 0)
                return false;

            /*当角色模型或命中半径大于0时，用去除重叠部分法判断角色与扇形是否相交
             * 1：分别求出角色模型外围圆心和扇形顶点在扇形中对角线坐标系x,y方向上的坐标（y轴向内弯的话，为y加绝对值）
             * 2：计算扇形侧边方向，角色模型外围圆心到扇形边的距离，求出圆和侧边的交点回到原有坐标系
             * 3：最后求两点间长度得到角色模型外围圆心到顶点的距离，如果小于侧边方向单位向量与扇形中对角线向量点成，则命中，否则不命中
             * 
             * 备注：为了节约效率，前面两组判定主要是为了排除角色外圆与扇形操场所在的直角三角形不相交的情况。文档文件路径见：Design/策划/关于各种技能判定逻辑.xlsx
             */


            Vector2 posOnNewCoor = new Vector2(Vector2.Dot(castInfo.startForward, delta), Vector2.Dot(new Vector2(-castInfo.startForward.y, castInfo.startForward.x), delta));
            // The side coordinate is folded positive using the sector's symmetry, then projected
            // onto the upper side edge. dis is clamped to the radius, and subtracting it when
            // positive leaves the offset from the nearest edge point to the target centre. The
            // target hits when that offset is no longer than InjureRadius.
            posOnNewCoor.y = posOnNewCoor.y > 0 ? posOnNewCoor.y : -posOnNewCoor.y;
            Vector2 sideDir = new Vector2(cosA, Mathf.Sin(halfA));
            float dis = Vector2.Dot(posOnNewCoor, sideDir);
            Vector2 cross = Vector2.zero;
            if (dis > scanParams[1]) dis = scanParams[1];
            if (dis > 0) posOnNewCoor -= sideDir * dis;
            return posOnNewCoor.x * posOnNewCoor.x + posOnNewCoor.y * posOnNewCoor.y <= actorR * actorR;
        }

        public static bool SkillRoundScan(GSprite target, int[] scanParams,
            Vector3 hitCenter, LeaderSkillActions castInfo)
        {
            // Circle around the hit centre: a hit when within scanParams[0] plus InjureRadius.
            // E.g. radius 300 and InjureRadius 40: hits up to 340.
            int actorR = target.InjureRadius + scanParams[0];
            bool ret = new Vector2(-target.Coordinate.X - hitCenter.x, target.Coordinate.Y - hitCenter.y).sqrMagnitude <= actorR * actorR;
            return ret;
        }

        /// <summary>
        /// 内部用矩形扫描判定是否命中
        /// </summary>
        /// <param name="target">目标精灵</param>
        /// <param name="scanParams">扫描参数：scanParams[0]沿技能方向的长度 scanParams[1]垂直技能方向的宽度</param>
        /// <param name="hitCenter">矩形施法起点</param>
        /// <param name="castInfo">施法信息</param>
        /// <returns>是否命中</returns>
        public static bool SkillSquareScan(GSprite target, int[] scanParams,
            Vector3 hitCenter, LeaderSkillActions castInfo)
        {
            //旋转正方形判定算法
            int actorR = target.InjureRadius;

            // Point target: the offset is rotated into the skill frame, with x along startForward
            // and y across it. It hits when x is between 0 and the length and |y| is within half
            // the width. E.g. length 600 and width 200: x in [0, 600] and |y| <= 100.
            if (actorR == 0)
            {
                //正方形中心原点坐标系
                Vector2 delta = new Vector2(-target.Coordinate.X - hitCenter.x, target.Coordinate.Y - hitCenter.y);
                //转换为技能个方向坐标系
                Vector2 dirHitNormal = new Vector2(castInfo.startForward.x * delta.x + castInfo.startForward.y * delta.y, delta.x * castInfo.startForward.y - delta.y * castInfo.startForward.x);
                float halfA = scanParams[1] * 0.5f;
                bool ret = dirHitNormal.x >= 0 && dirHitNormal.x <= scanParams[0] && dirHitNormal.y >= -halfA && dirHitNormal.y <= halfA;
                return ret;
            }
            else
            {
                // Target with a radius: the rectangle is centred half its length ahead of
                // hitCenter. Both axes are folded positive, the half extents are subtracted and
                // each axis is clamped at zero, giving the distance to the nearest rectangle
                // point. E.g. half length 300, half width 100 and target at (350, 50): (50, 0),
                // which hits when InjureRadius >= 50.
                float halfA = scanParams[1] * 0.5f;
                float halfB = scanParams[0] * 0.5f;

                //判定正方形现对于技能方向接着算法中心点
                Vector2 center = new Vector2(hitCenter.x + castInfo.startForward.x * halfB, hitCenter.y + castInfo.startForward.y * halfB);

                //正方形中心原点坐标系
                Point selfPos = target.Coordinate;
                Vector2 delta = new Vector2(-selfPos.X - center.x, selfPos.Y - center.y);
                //转换为技能个方向坐标系
                Vector2 dirHitNormal = new Vector2(delta.x * castInfo.startForward.x + delta.y * castInfo.startForward.y, -delta.x * castInfo.startForward.y + delta.y * castInfo.startForward.x);//!

                //等效为角色最近边和目标碰撞判断
                dirHitNormal.x = dirHitNormal.x > 0 ? dirHitNormal.x : -dirHitNormal.x;
                dirHitNormal.y = dirHitNormal.y > 0 ? dirHitNormal.y : -dirHitNormal.y;
                Vector2 dirHitNormalScanRect = new Vector2(dirHitNormal.x - halfB, dirHitNormal.y - halfA);
                dirHitNormalScanRect.x = dirHitNormalScanRect.x < 0 ? 0 : dirHitNormalScanRect.x;
                dirHitNormalScanRect.y = dirHitNormalScanRect.y < 0 ? 0 : dirHitNormalScanRect.y;
                bool ret = dirHitNormalScanRect.x * dirHitNormalScanRect.x + dirHitNormalScanRect.y * dirHitNormalScanRect.y <= actorR * actorR;
                return ret;
            }
        }

        /// <summary>
        /// 内部用前方圆形扫描判定是否命中
        /// </summary>
        /// <param name="target">目标精灵</param>
        /// <param name="scanParams">扫描参数：scanParams[0]圆心沿技能方向的偏移距离 scanParams[1]圆半径</param>
        /// <param name="hitCenter">施法起点</param>
        /// <param name="castInfo">施法信息</param>
        /// <returns>是否命中</returns>
        public static bool SkillFrontRoundScan(GSprite target, int[] scanParams,
            Vector3 hitCenter, LeaderSkillActions castInfo)
        {
            // A circle whose centre is moved scanParams[0] along startForward from the hit centre;
            // its radius is scanParams[1] plus InjureRadius.
            int actorR = target.InjureRadius + scanParams[1];

            Vector2 center = new Vector2(hitCenter.x + castInfo.startForward.x * scanParams[0], hitCenter.y + castInfo.startForward.y * scanParams[0]);

            bool ret = new Vector2(-target.Coordinate.X - center.x, target.Coordinate.Y - center.y).sqrMagnitude <= actorR * actorR;
            return ret;
        }

        public int GetSkillAttackRange(MagicInfoVO magicInfoVO)
        {
            // The dash distance wins when positive; otherwise the attack distance is used.
            return magicInfoVO.AssaultDistance > 0 ? magicInfoVO.AssaultDistance : magicInfoVO.AttackDistance;
        }

        public bool CanLeaderAttack(GSprite sp, bool isHelpSkill)
        {
            // Support skills are never attackable. Otherwise, opposition to the leader decides.
            if (isHelpSkill) return false;
            return Global.IsOpposition(Leader, sp);
        }

        public bool CanLeaderCastSkill(int skillID)
        {
            return false;
        }

        public void UpdateAttackTarget(out GSprite targetSprite, out Point targetCoord)
        {
            targetSprite = null;
            targetCoord = Point.zero;
        }

        #endregion
    }
}
