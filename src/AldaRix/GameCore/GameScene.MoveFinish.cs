/*
 * Finishes the leader's movement, whether a flight path or a 2D ground path, and then runs
 * whatever ext action was waiting for the arrival. LeaderFind2DPathAndMove checks the leader,
 * finds a path, stores the ext action in GameInstance.LocalData.AutoRoadExtAction and starts the
 * move with OnLeaderMove2DFinish as its callback. That callback reaches
 * Private_LeaderMoveComlpleted, which reads and resets the shared action before dispatching it
 * through Private_ProcessExtAction. OnLeaderPathFlyFinish lands the leader through ToggleFlyState
 * callbacks, which either resume auto pathing or feed the same completion path. CanWalk and
 * CanMoveWaterHint test map grid cells by bit flags, and the static hooks
 * FuncOnLeaderPathFlyFinish and FuncOnLeaderMove2DFinish can claim an event before any of this
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Framework.Hotfix;
using AldaRix.SceneNav3D;
using ZalbeRia;
using Debug = ZalbeRia.Debug;
using EventType = AldaRix.GameLogic.EventType;
using System.Linq;
using AldaRix.GameData;
using Server.Data;
using AldaRix.Grid;
using AldaRix.Network;
using AldaRix.SDKManagement;
using AldaRix.GameLogic;
using AldaRix.GameFramework;

namespace AldaRix.GameCore
{
	public partial class GameScene
	{
		/// <summary>
		/// Picks exactly one landing branch, in this order: the hook, an active fly task guide,
		/// auto follow, fly-to-door with stored door data, any other ext action, and no action.
		/// Each branch returns, so later branches never see a case an earlier one took.
		/// </summary>
		public void OnLeaderPathFlyFinish()
		{
			// When the hook returns true it takes over completely, so even the air substate and
			// the camera reset below are skipped.
			if (GameScene.FuncOnLeaderPathFlyFinish != null && GameScene.FuncOnLeaderPathFlyFinish((int)this.mFlyExtAction))
			{
				return;
			}
			this.Leader.RoleAction.SetTargetAction(GActions.AirSubState, null);
			CameraManager.Instance.SetAutoMovingState(false);
			if (FlyShowVO.FlyTaskGuideID > 0)
			{
				// The guide id is copied into a local so the landing callback looks up and
				// auto-paths the task that was active when the flight ended.
				int taskId = FlyShowVO.FlyTaskGuideID;
				this.Leader.ToggleFlyState(false, delegate()
				{
					TaskModule.StopFlyTaskGuide();
					FlyShowVO flyShow = ConfigVO<FlyShowVO>.Instance.GetData(taskId);
					if (flyShow == null)
					{
						return;
					}
					// If the task has no config entry, landing only stops the guide; auto pathing
					// restarts only when AutoGo is positive.
					if (flyShow.AutoGo > 0)
					{
						Super.ProccessAutoTaskFindRoad(taskId, false, true);
					}
				});
				return;
			}
			if (this.mFlyExtAction == ExtActionTypes.EXTACTION_AUTOFOLLOW)
			{
				this.OnFollowFinishEvent(this.mFlyExtAction);
				return;
			}
			if (this.mFlyExtAction == ExtActionTypes.EXTACTION_FLYTODOORNPC && GameInstance.LocalData.FlyToDoorPosData != null)
			{
				// The door data is copied and the shared field cleared before landing, so the
				// callback works on its own snapshot. A later flight ending with this action and
				// no new door data falls through to the generic branch below.
				FindDoorPosData doorPosData = GameInstance.LocalData.FlyToDoorPosData.CopyData();
				GameInstance.LocalData.FlyToDoorPosData = null;
				this.Leader.ToggleFlyState(false, delegate()
				{
					if (doorPosData != null)
					{
						GameInstance.Game.GameScene.AutoFindRoad(doorPosData.MapCode, doorPosData.RealPos, doorPosData.PathModifier, doorPosData.RealAutoRoadExtAction, 0, false);
					}
				});
				return;
			}
			// Any other action is finished by the 2D completion path after landing.
			// AutoRoadExtAction is set inside the callback because Private_LeaderMoveComlpleted
			// reads it and then resets it.
			if (this.mFlyExtAction != ExtActionTypes.EXTACTION_NONE)
			{
				this.Leader.ToggleFlyState(false, delegate()
				{
					GameInstance.LocalData.AutoRoadExtAction = this.mFlyExtAction;
					this.Private_LeaderMoveComlpleted();
				});
				return;
			}
			if (this.mFlyExtAction == ExtActionTypes.EXTACTION_NONE)
			{
				// With no pending action, this branch scans every scene object for the GTeleport
				// nearest the leader. It starts from 10000 so that only teleports closer than that
				// distance are recorded.
				GTeleport teleport = null;
				float nearestDistance = 10000f;
				Point nearestTeleportPos = Point.zero;
				// The leader's point uses the negated world x and the world y, each truncated to
				// int, so it can be compared with teleport coordinates.
				Point p = new Point(-(int)this.Leader.Motor3D.FWorldPos.x, (int)this.Leader.Motor3D.FWorldPos.y);
				Dictionary<long, ISceneObject>.Enumerator enumerator = ObjectsManager.GetEnumerator();
				while (enumerator.MoveNext())
				{
					KeyValuePair<long, ISceneObject> current = enumerator.Current;
					if (current.Value != null)
					{
						teleport = (current.Value as GTeleport);
						if (teleport != null)
						{
							float distance = Point.Distance(teleport.Coordinate, p);
							if (distance < nearestDistance)
							{
								nearestDistance = distance;
								nearestTeleportPos = teleport.Coordinate;
							}
						}
					}
				}
				// Only a teleport closer than 320 leads to more pathing. The destination is the
				// first queued auto-road map item if there is one, otherwise the teleport itself
				// on the current map. For example, a teleport 150 away with nothing queued gives
				// mapId = the current map and to = the teleport's coordinate. At a distance of
				// exactly 0, mapId stays 0, so the leader lands without pathing.
				if (nearestDistance < 320f)
				{
					int mapId = 0;
					Point to = Point.zero;
					if (GameInstance.LocalData.AutoRoadMapItems != null && GameInstance.LocalData.AutoRoadMapItems.Count > 0)
					{
						mapId = GameInstance.LocalData.AutoRoadMapItems[0].MapID;
						to = GameInstance.LocalData.AutoRoadMapItems[0].ToPos;
					}
					else if (nearestDistance > 0f)
					{
						mapId = Global.Data.roleData.MapCode;
						to = nearestTeleportPos;
					}
					// The action is captured for the callback, and in this branch it is always
					// EXTACTION_NONE.
					ExtActionTypes ext = this.mFlyExtAction;
					this.Leader.RoleAction.SetAction(GActions.AirSubState);
					this.Leader.ToggleFlyState(false, delegate
					{
						this.Leader.RoleAction.SetAction(GActions.GroundSubState);
						this.Leader.CoordinateChanged(this.Leader.Coordinate);
						if (mapId > 0)
						{
							this.AutoFindRoad(mapId, to, null, ext, 0, false);
						}
					});
				}
			}
		}

		/// <summary>
		/// Projects p onto the ground, raises it by 400 and runs the 3D A* search from the leader's
		/// root position using the leader's body height. The method returns true exactly when the
		/// resulting air path has at least one node. It only tests the route and never moves the
		/// leader.
		/// </summary>
		public bool CheckIsCanFlyToTarget(Point p)
		{
			Vector3 groundPos = TM3DUtility.GetGroundPos(p, 0);
			groundPos.z += 400f;
			AirPath airPath = this.mPathFinder3DAStar.FindPath(this.Leader.RootTrans.position, groundPos, (short)this.Leader.BodyHeight, false);
			return airPath.Count > 0;
		}

		/// <summary>
		/// Serves as the completion callback given to StartMove2DPath, and LeaderFind2DPathAndMove
		/// also calls it directly when no real move is needed. While following a team role, the
		/// stored action goes to OnFollowFinishEvent and is not reset here.
		/// </summary>
		public void OnLeaderMove2DFinish(GSprite sprite)
		{
			if (GameScene.FuncOnLeaderMove2DFinish != null && GameScene.FuncOnLeaderMove2DFinish(sprite))
			{
				return;
			}
			if (GameInstance.LocalData.IsFollowTeamRoleIng)
			{
				this.OnFollowFinishEvent(GameInstance.LocalData.AutoRoadExtAction);
				return;
			}
			this.Private_LeaderMoveComlpleted();
		}

		/// <summary>
		/// Stops 2D movement first. With no pending action, it only cancels auto pathing.
		/// </summary>
		public void Private_LeaderMoveComlpleted()
		{
			this.Leader.StopMove2D();
			if (GameInstance.LocalData.AutoRoadExtAction == ExtActionTypes.EXTACTION_NONE)
			{
				this.CancelAutoFindRoad(true);
				return;
			}
			// The action is published as TargetExtActionType and the shared field is reset to NONE
			// before any handler runs. Handlers that start a new auto road can then store their
			// own action without it being overwritten or dispatched twice.
			ExtActionTypes autoRoadExtAction = GameInstance.LocalData.AutoRoadExtAction;
			GameInstance.Game.GameScene.TargetExtActionType = autoRoadExtAction;
			GameInstance.LocalData.AutoRoadExtAction = ExtActionTypes.EXTACTION_NONE;
			UIEventCenter.Instance.Execute(EventType.LeaderMoveComlpleted, new object[]
			{
				autoRoadExtAction
			});
			// AutoAll receives the action by reference and may replace it, and the value it leaves
			// is the one dispatched below.
			AutoAll.OnLeaderMoveComlpleted(ref autoRoadExtAction);
			// Auto pathing is cancelled before the dispatch, so handlers start from a stopped
			// state.
			this.CancelAutoFindRoad(true);
			// A magic-attack arrival fires the queued skill, if any, once. The skill id is zeroed
			// before ExternalSkillAttack so it cannot fire again.
			if (autoRoadExtAction == ExtActionTypes.EXTACTION_MAGICATTACK)
			{
				if (this.Leader.WaitingForAttackSkillId > 0)
				{
					int waitingForAttackSkillId = this.Leader.WaitingForAttackSkillId;
					this.Leader.WaitingForAttackSkillId = 0;
					GameInstance.Game.GameScene.ExternalSkillAttack(waitingForAttackSkillId, 3f, 3f, null, false);
				}
			}
			else
			{
				this.Private_ProcessExtAction(autoRoadExtAction);
			}
			// The guide arrow is told that path-finding is complete for every action except
			// interaction.
			if (autoRoadExtAction != ExtActionTypes.EXTACTION_INTERACTION)
			{
				GuideArrawManager.Instance.NotifyTaskAutoFindPathGuideCompleted(false);
			}
		}

		/// <summary>
		/// Force guides block every action except monster killing. A true result from
		/// ExtActionBehaviour.OverrideOnMovingFinish replaces the switch, and values without a case
		/// do nothing.
		/// </summary>
		public void Private_ProcessExtAction(ExtActionTypes extAction)
		{
			if (extAction != ExtActionTypes.EXTACTION_KILLMONSTER && GameNoviceGuideHotfixGameInterface.CurrentIsTriggerForceGuide())
			{
				return;
			}
			// This team check runs before the override and whatever the action is.
			TaskData taskDataByTaskType = LeaderTaskDataHelper.GetTaskDataByTaskType(21);
			if (taskDataByTaskType != null && TeamHotfixGameInterface.GetCurTeamTarget() == 141 && !TeamHotfixGameInterface.IsMeLeader())
			{
				DiGuoXunLuoGameInterface.NoFlowFindNPCEnd();
			}
			if (ExtActionBehaviour.OverrideOnMovingFinish((int)extAction))
			{
				return;
			}
			switch (extAction)
			{
			case ExtActionTypes.EXTACTION_NPCDLG:
			{
				// The NPC's role id is a fixed offset plus the target extension id, and the same
				// formula is used in the click event below.
				long npcRoleID = (2130706432L + GameInstance.LocalData.TargetExtensionID);
				GSprite targetNpc = ObjectsManager.FindSprite(npcRoleID);
				NPCInfoVO npcInfo = FlatBufferVO<NPCInfoVO>.Instance.GetData(GameInstance.LocalData.TargetExtensionID);
				Point targetNpcPos = new Point(0, 0);
				// The NPC position comes from the live sprite if it exists, otherwise from the
				// map's NPC config. The dialog opens only within 600 of it, for example with the
				// leader at (0,0) and the NPC at (300,400), which is 500 away. It also needs a
				// visible sprite, no sprite, or the transfer-target NPC, plus a click handler.
				int dialogRange = 600;
				if (targetNpc != null)
				{
					targetNpcPos = targetNpc.Coordinate;
				}
				else
				{
					targetNpcPos = ConfigMap.GetNPCPointByID(Global.Data.roleData.MapCode, GameInstance.LocalData.TargetExtensionID);
				}
				if (MovingUtils.InCircle(this.Leader.Coordinate, targetNpcPos, dialogRange) && (targetNpc == null || targetNpc.Visible || GameInstance.LocalData.TargetExtensionID == GameInstance.LocalData.TransferTargetNpcID) && this.LeftButtonClickOnSprite != null)
				{
					this.Leader.StopMove2D();
					this.LeftButtonClickOnSprite(this, new SpriteNotifyEventArgs
					{
						RoleID = (2130706432L + GameInstance.LocalData.TargetExtensionID),
						SpriteType = GSpriteTypes.NPC,
						ShowDlg = true,
						ExtensionID = GameInstance.LocalData.TargetExtensionID
					});
				}
				break;
			}
			case ExtActionTypes.EXTACTION_KILLMONSTER:
				// Runs only when no sprite is already locked; with a lock, arrival does nothing
				// here.
				if (this.Leader.LockedSpriteID == 0L)
				{
					GSprite monster = this.Private_SeekMonsterToLock(false, GameInstance.LocalData.TargetExtensionID);
					if (monster != null)
					{
						this.Leader.LockedSpriteID = monster.RoleID;
						if (this.LeftButtonClickOnSprite != null)
						{
							this.LeftButtonClickOnSprite(this, new SpriteNotifyEventArgs
							{
								RoleID = monster.RoleID,
								SpriteType = monster.SpriteType,
								ShowDlg = false,
								ExtensionID = monster.ExtensionID
							});
						}
					}
					else
					{
						// When no monster is found, both target fields are set to -1, and the
						// fight setup below still runs with that id.
						GameInstance.LocalData.TargetExtensionID = -1;
						GameInstance.LocalData.TargetNpcType = -1;
					}
					// For the task that forbids auto fight, auto fight is cancelled and the manual
					// skill panel is centred on the leader. Otherwise auto fight starts for the
					// target.
					if (GameInstance.LocalData.CurrRunTaskId > 0 && GameInstance.LocalData.CurrRunTaskId == TaskModule.Instance.GetNoAutoFightTaskId())
					{
						CancelAutoFight(null, 0);
						JoystickModule.ShowFightPanel = true;
						JoystickModule.SkillMonsterCenter = this.Leader.Coordinate;
						Global.JoystickModule.UpdateSkillPanelState(true);
					}
					else
					{
						StartAutoFight(false, GameInstance.LocalData.TargetExtensionID, AutoAll.OpenForceAutoFight());
					}
					// While the AutoFight system is not open, the manual panel is shown as well,
					// so both this block and StartAutoFight may run.
					if (!SystemOpen.IsGongNengOpend(SystemOpenID.AutoFight, false, false, false))
					{
						JoystickModule.ShowFightPanel = true;
						JoystickModule.SkillMonsterCenter = this.Leader.Coordinate;
						Global.JoystickModule.UpdateSkillPanelState(true);
					}
				}
				break;
			case ExtActionTypes.EXTACTION_INTERACTION:
				this.Leader.RoleAction.SetAction(GActions.GroundSubState);
				{
					// The leader's own TargetExtensionID is used unless it is -1, in which case
					// the LocalData target is used.
					NpcSprite npcSprite = ObjectsManager.FindNpcSprite((this.Leader.TargetExtensionID == -1) ? GameInstance.LocalData.TargetExtensionID : this.Leader.TargetExtensionID) as NpcSprite;
					if (npcSprite != null)
					{
						// The leader turns to face the NPC before the interaction starts.
						this.Leader.Rotation = MathUtils.GetRotationByTwoPoint(this.Leader.Coordinate, npcSprite.Coordinate, this.Leader.Rotation);
						ModuleManager.Instance.GetUILogic<InterActionModule>().StartInterAction(npcSprite);
					}
					else
					{
						Debug.LogError("can't find NPCID:" + this.Leader.TargetExtensionID, false, false);
					}
				}
				break;
			case ExtActionTypes.EXTACTION_CAIJI:
				CaiJiManager.Instance.Execute();
				break;
			case ExtActionTypes.EXTACTION_ATTACKENEMY:
				StartAutoFight(false, -1, false);
				break;
			case ExtActionTypes.EXTACTION_USEGOOD:
			{
				// The item is the next main task's PropsName1 parsed as an item id. If the player
				// holds it, one unit is used; otherwise an error naming the item is logged.
				TaskVO taskVO = TaskVOLogic.FindNextTask(TaskClasses.Main);
				int itemID = int.Parse(taskVO.PropsName1);
				GoodsData goodsDataByID = GoodsManager.GetGoodsDataByID(itemID);
				if (goodsDataByID == null)
				{
					Debug.LogError(string.Format("@{0}不足，无法完成任务", FlatBufferVO<GoodVO>.Instance.GetData(itemID).Title_Language), false, false);
				}
				else
				{
					GameInstance.Game.SpriteUseGoods(goodsDataByID.Id, itemID, 1);
				}
				break;
			}
			case ExtActionTypes.EXTACTION_TRANSFER_LOGIC:
				break;
			case ExtActionTypes.EXTACTION_ENTER_FUBEN_LOGIC:
			{
				// The confirm object carries the task id into the message box callback. In a team,
				// entering waits for confirmation, and the world boss fields are not reset here.
				// Alone, the player enters at once and both fields are reset.
				GameScene.EnterTaskFuBenConfirm confirm = new GameScene.EnterTaskFuBenConfirm();
				confirm.taskId = GameInstance.LocalData.OpenWorldBossSelectTaskId;
				if (confirm.taskId > 0)
				{
					if (TeamHotfixGameInterface.IsHasTeam())
					{
						MessageBoxView.ShowMessageBox(Global.GetLang("Task_DreamFuBenEnterTips"), Global.GetLang("STR_101243"), delegate(MessageBoxView messageBoxView)
						{
							messageBoxView.CloseWindow();
						}, Global.GetLang("STR_101244"), new Action<MessageBoxView>(confirm.OnConfirm), true, -1, null, MessageBoxType.None);
					}
					else
					{
						GameInstance.Game.SpriteEnterTaskFuBen(confirm.taskId);
						GameInstance.LocalData.IsTriggerWorldBossTaskGuide = false;
						GameInstance.LocalData.OpenWorldBossSelectTaskId = 0;
					}
				}
				break;
			}
			case ExtActionTypes.EXTACTION_ENTER_TEAM_FUBEN_LOGIC:
				TaskModule.RunTeamFuBenLogic(BaseTask.TrackingTaskId);
				break;
			case ExtActionTypes.EXTACTION_ENTER_EMOGUANGCHUANG_LOGIC:
				TaskModule.RunEMoGuangChangLogic(BaseTask.TrackingTaskId);
				break;
			case ExtActionTypes.EXTACTION_ENTER_GEREN_FUBEN_LOGIC:
			{
				TaskVO trackingTask = FlatBufferVO<TaskVO>.Instance.GetData(BaseTask.TrackingTaskId);
				if (trackingTask != null)
				{
					PersonalFuBenHotfixGameInterface.OpenPersonalFuBen(trackingTask.TargetNPC1);
				}
				break;
			}
			case ExtActionTypes.EXTACTION_AUTOFOLLOW:
				break;
			case ExtActionTypes.EXTACTION_XUNBAO:
				TreasureMapHotfixGameInterface.EndOfPathfindingExecuteAction();
				break;
			case ExtActionTypes.EXTACTION_HOURSE:
			{
				// Mounting happens only if the horse-training NPC sprite is present in the scene.
				NpcSprite trainHorseNpc = ObjectsManager.FindNpcSprite(TrainHorseModule.NpcID) as NpcSprite;
				if (trainHorseNpc != null)
				{
					this.Leader.BeginOnHorse(1, trainHorseNpc.BodyObject, null);
				}
				break;
			}
			case ExtActionTypes.EXTACTION_TREASUREMAPAGENCY:
				TreasureMapHotfixGameInterface.OpenAgencyNpcDialog();
				break;
			case ExtActionTypes.EXTACTION_ENTER_ROBBER_COPY:
				ZhanMengQiangDaoModule.Instance.ChallengeRobber();
				break;
			case ExtActionTypes.EXTACTION_GoldCastle:
				GoldCastleModule.OpenGoldCastleNpcDialog();
				break;
			case ExtActionTypes.EXTACTION_LEADER_WITH_NPC_ON_HORSE:
			{
				TaskGuideNPCAction_DoubleRide taskGuideNPCAction_DoubleRide = ModuleManager.Instance.GetUILogic<TaskGuideNPCModule>().GetCurActiveAction(TaskGuideNPCActionType.DoubleRide) as TaskGuideNPCAction_DoubleRide;
				Debug.LogWarning("DoubleRide EXTACTION_LEADER_WITH_NPC_ON_HORSE :" + (taskGuideNPCAction_DoubleRide == null).ToString(), false);
				if (taskGuideNPCAction_DoubleRide != null)
				{
					taskGuideNPCAction_DoubleRide.LeaderOnHorseWithNpc();
				}
				break;
			}
			case ExtActionTypes.EXTACTION_Constellation_Dialog:
			{
				long aotoRoadPointId = ConstellationHotfixGameInterface.GetAotoRoadPointId();
				if (aotoRoadPointId > 0L)
				{
					ConstellationHotfixGameInterface.Constellation_NpcDialog(aotoRoadPointId);
				}
				break;
			}
			case ExtActionTypes.EXTACTION_Constellation_StartFighting:
				ConstellationHotfixGameInterface.ConstellationStartFighting();
				break;
			case ExtActionTypes.EXTACTION_AUTOFIGHTPACKUP:
				this.RemoveGoodsPackAtPos(this.Leader.Coordinate);
				break;
			case ExtActionTypes.EXTACTION_NPCTELEPORT:
				// The stored teleport parameters are used once and then cleared.
				if (GameInstance.LocalData.NpcTeleportParam != null)
				{
					this.TeleportNpcToNpc(GameInstance.LocalData.NpcTeleportParam.FormNpcId, GameInstance.LocalData.NpcTeleportParam.ToNpcId, GameInstance.LocalData.NpcTeleportParam.EndPoint, GameInstance.LocalData.NpcTeleportParam.AutoRoadExtAction, false);
					GameInstance.LocalData.NpcTeleportParam = null;
				}
				break;
			case ExtActionTypes.EXTACTION_CHALLENGE_ROBBER:
				ZhanMengQiangDaoModule.Instance.EnterRobberFuBen();
				break;
			case ExtActionTypes.EXTACTION_DO_ACTIVITY:
			{
				// The activity id is read through hotfix reflection and reset to -1 before the
				// activity runs, so the follow-up happens only once.
				int activityID = (int)HotfixManager.Instance.InvokeStatic("HotfixGame.GameFramework.HotfixGlobal", "GetKuafuData_AfterTravelDoActID");
				ActivityVO activity = ConfigVO<ActivityVO>.Instance.GetData(activityID);
				HotfixManager.Instance.InvokeStatic("HotfixGame.GameFramework.HotfixGlobal", "SetKuafuData_AfterTravelDoActID", new object[]
				{
					-1
				});
				if (activity != null)
				{
					activity.RunEnterLogic();
				}
				break;
			}
			// Auto fight is cancelled and then restarted with no target id.
			case ExtActionTypes.EXTACTION_ATTACKBLACKGROUPBOSS:
				CancelAutoFight(null, 0);
				StartAutoFight(false, -1, false);
				break;
			case ExtActionTypes.EXTACTION_LEGIONCARRY_TRANSITION:
				LegionCarryInterface.StartTransition();
				break;
			case ExtActionTypes.EXTACTION_LEGIONCARRY_SUBMIT:
				LegionCarryInterface.SubmitToServer();
				break;
			case ExtActionTypes.EXTACTION_TAKE_PHOTO:
				UIEventCenter.Instance.Execute(EventType.OpenPaiZhaoWindow, new object[]
				{
					5
				});
				break;
			}
		}

		/// <summary>
		/// Rejects nodes outside the grid, then reads the cell at index X + Y * GridSizeXNum; for
		/// example, width 100 and node (3,2) give index 203. Three rule sets apply: a transformed
		/// leader that can only swim, movers allowed into water, and movers barred from water.
		/// StandLayer 0 checks bit 1, and other layers check bit 512.
		/// </summary>
		public bool CanWalk(Point node, GSprite moveSprite, bool checkAttaking = false, bool exceptHorse = false)
		{
			if (node.X < 0 || node.X >= this.CurrentMapData.GridSizeXNum || node.Y < 0 || node.Y >= this.CurrentMapData.GridSizeYNum)
			{
				return false;
			}
			ushort gridFlags = this.CurrentMapData.MapGrids[node.X + node.Y * this.CurrentMapData.GridSizeXNum];
			LeaderSprite leaderSprite = moveSprite as LeaderSprite;
			if (leaderSprite != null && leaderSprite.IsInWaterRegion && leaderSprite.BianShenCanInWater && !leaderSprite.BianShenCanInGround)
			{
				if (moveSprite.StandLayer == 0)
				{
					// A swim-only form on layer 0 may enter only cells that are walkable and match
					// the water pattern.
					return (gridFlags & 1) > 0 && (gridFlags & 28) == 4;
				}
				return (gridFlags & 512) > 0 && (gridFlags & 2048) == 0;
			}
			else
			{
				// canEnterWater is false while casting Magic with checkAttaking set, while riding
				// a non-flying horse, or while transformed into a form that cannot swim.
				// Non-leader sprites pass unless they fail the attack check.
				bool canEnterWater = false;
				if (!checkAttaking || moveSprite.Action != GActions.Magic)
				{
					if (leaderSprite == null || !leaderSprite.OnHorse || leaderSprite.OnFlyHorse)
					{
						canEnterWater = (leaderSprite == null || !leaderSprite.IsBianShen || leaderSprite.BianShenCanInWater);
					}
				}
				// exceptHorse skips the water restriction even when canEnterWater is false.
				if (canEnterWater || exceptHorse)
				{
					if (moveSprite.StandLayer == 0)
					{
						return (gridFlags & 1) > 0;
					}
					return (gridFlags & 512) > 0;
				}
				else
				{
					if (moveSprite.StandLayer == 0)
					{
						// Movers barred from water reject water cells, marked by (gridFlags & 28) == 4.
						return (gridFlags & 1) > 0 && (gridFlags & 28) != 4;
					}
					return (gridFlags & 512) > 0 && (gridFlags & 2048) == 0;
				}
			}
		}

		/// <summary>
		/// Checks only a transformed HERO on a node inside the grid. Every other case, including
		/// out-of-range nodes, returns true.
		/// </summary>
		public bool CanMoveWaterHint(Point node, RoleSpriteBase moveSprite, bool isHint = false)
		{
			if (moveSprite.SpriteType == GSpriteTypes.HERO && moveSprite.IsBianShen && node.X >= 0 && node.X < this.CurrentMapData.GridSizeXNum && node.Y >= 0 && node.Y < this.CurrentMapData.GridSizeYNum)
			{
				ushort gridFlags = this.CurrentMapData.MapGrids[node.X + node.Y * this.CurrentMapData.GridSizeXNum];
				// Refuses a ground-layer water cell for a form that cannot swim, and shows the
				// hint only when isHint is set.
				if (!moveSprite.BianShenCanInWater && moveSprite.StandLayer == 0 && (gridFlags & 28) == 4)
				{
					if (isHint)
					{
						Super.HintMainText("TransIntoWaterFailed", false, false);
					}
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns true only when a real move has started. Every guard, failure and instant arrival
		/// returns false.
		/// </summary>
		public bool LeaderFind2DPathAndMove(Point targetCoord, int action, int extAction, IPathModifier pathModifier = null, bool isHint = false, bool needClear = true, bool isCanFlyWithoutDistance = false)
		{
			// A dead leader may still move while in ghost state.
			if (this.Leader.VLife <= 0.0 && !this.Leader.IsInGhostState)
			{
				return false;
			}
			if (!this.LeaderCanMove)
			{
				return false;
			}
			if (!this.EnableChangMap)
			{
				return false;
			}
			// A target in the leader's own grid cell counts as an immediate arrival. The
			// completion runs synchronously, yet the method returns false, so callers cannot tell
			// this case from failure by the result alone.
			if (this.CurrentMapData.CentiMeter2Grid(this.Leader.Coordinate) == this.CurrentMapData.CentiMeter2Grid(targetCoord))
			{
				GameInstance.LocalData.AutoRoadExtAction = (ExtActionTypes)extAction;
				GameInstance.LocalData.AutoFindRoadIsToDest = true;
				this.OnLeaderMove2DFinish(this.Leader);
				return false;
			}
			List<ANode> path = this.Find2DPath(this.Leader, targetCoord, pathModifier, null, isCanFlyWithoutDistance);
			if (path == null || path.Count <= 0)
			{
				if (this.Leader == null)
				{
					Debug.Log("[wlin]coordPath有问题，Leader = Null", false, true);
				}
				else
				{
					Debug.Log(string.Concat(new object[]
					{
						"[wlin]coordPath有问题，Leader = ",
						this.Leader.Coordinate,
						", Target = ",
						targetCoord
					}), false, true);
				}
				// The FindPathFailed report is throttled to at most one per 1000 ms through
				// reportTimeStamp.
				if (ZalbeRia.Time.milliseconds > this.reportTimeStamp)
				{
					MSDKHub.ReportEvent("FindPathFailed", new List<KeyValuePair<string, string>>
					{
						new KeyValuePair<string, string>("map", this.MapCode.ToString()),
						new KeyValuePair<string, string>("type", "0"),
						new KeyValuePair<string, string>("pos", this.Leader.Coordinate.ToString()),
						new KeyValuePair<string, string>("target", targetCoord.ToString()),
						new KeyValuePair<string, string>("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
					});
					this.reportTimeStamp = ZalbeRia.Time.milliseconds + 1000;
				}
				// Hints are shown only when isHint is set: an unreachable notice while following,
				// a stuck check while map items are queued, and a plain notice otherwise.
				if (isHint)
				{
					if (GameInstance.LocalData.IsFollowTeamRoleIng)
					{
						this.ShowNoCanReachHint();
					}
					else if (GameInstance.LocalData.AutoRoadMapItems != null && GameInstance.LocalData.AutoRoadMapItems.Count > 0)
					{
						// isStuck is set when the map is open world and even its birth point cannot
						// be reached, meaning the leader is stuck; the player is then offered a
						// map travel.
						bool isStuck = false;
						SettingMapVO mapSetting = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
						// The stuck check runs only on maps that are not a fuben. The leader
						// counts as stuck when no path to the map's birth point exists either.
						if (mapSetting != null && !mapSetting.IsFuben)
						{
							Map_ConfigVO mapConfig = ConfigVO<Map_ConfigVO>.Instance.GetData(Global.Data.roleData.MapCode);
							if (mapConfig != null)
							{
								Point birthPos = new Point(mapConfig.BirthPosX, mapConfig.BirthPosY);
								List<ANode> birthPath = this.Find2DPath(this.Leader, birthPos, null, null, false);
								if (birthPath == null || birthPath.Count == 0)
								{
									isStuck = true;
								}
							}
						}
						if (isStuck)
						{
							MessageBoxView.ShowMessageBox(Global.GetLang("STR_101338"), Global.GetLang("STR_101243"), delegate(MessageBoxView messageBoxView)
							{
								messageBoxView.CloseWindow();
							}, Global.GetLang("STR_101244"), delegate(MessageBoxView messageBoxView)
							{
								messageBoxView.CloseWindow();
								bool isContinueAutoFindRoad;
								// If the map travel starts, a 3-second loading bar follows. When
								// it finishes, it clears the fly type and sends
								// CMD_SPR_CURMAP_RESET to the server.
								if (GameInstance.Game.GameScene.StartAnimateMapTravel(Global.Data.roleData.MapCode, true, out isContinueAutoFindRoad, 0))
								{
									LoadingBarLogic loadingBar = ModuleManager.Instance.GetUILogic<LoadingBarLogic>();
									if (loadingBar != null)
									{
										loadingBar.OpenLoadingBar(delegate
										{
											this.Leader.Motor3D.SetFlyType(EFlyType.None, false, false);
											GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, "", (int)TCPGameServerCmds.CMD_SPR_CURMAP_RESET));
										}, 3f, "MapTravel_Waiting", LoadingBarType.Circle);
									}
								}
							}, true, -1, null, MessageBoxType.None);
						}
						else
						{
							Super.HintMainText(Global.GetLang("AutoFindRoadNoOpenWings"), false, false);
						}
					}
					else
					{
						Super.HintMainText(Global.GetLang("AutoFindRoadNoOpenWings"), false, false);
					}
				}
				// needClear decides whether a failed search also cancels the ongoing auto pathing.
				if (needClear)
				{
					this.CancelAutoFindRoad(true);
				}
				return false;
			}
			// A single-node path needs no movement, so the completion runs at once, without
			// setting AutoFindRoadIsToDest.
			if (path.Count <= 1)
			{
				GameInstance.LocalData.AutoRoadExtAction = (ExtActionTypes)extAction;
				this.OnLeaderMove2DFinish(this.Leader);
				return false;
			}
			// The action is stored before the move starts so that OnLeaderMove2DFinish finds it on
			// arrival. Any earlier 2D move is stopped first.
			GameInstance.LocalData.AutoRoadExtAction = (ExtActionTypes)extAction;
			this.Leader.Action = (GActions)action;
			this.Leader.StopMove2D();
			this.Leader.StartMove2DPath(path, new Action<GSprite>(this.OnLeaderMove2DFinish), true);
			UIEventCenter.Instance.Execute((int)EventType.RefreshLeaderPath, new object[0]);
			// The camera enters auto-moving mode only while the leader is not auto fighting.
			if (!GameInstance.LocalData.AutoFightData.Fighting)
			{
				CameraManager.Instance.SetAutoMovingState(true);
			}
			// The path is converted into RolePathCoordList, then sent with the start point, the
			// last node, the action and the ext action.
			this.TransPathToList(path, GameInstance.LocalData.RolePathCoordList, true);
			GameInstance.Game.SpriteMoveTo(this.Leader.Coordinate, new Point(path[path.Count - 1].x, path[path.Count - 1].y), action, extAction, GameInstance.LocalData.RolePathCoordList);
			return true;
		}
	}
}
