/*
 * Spawns, moves and removes the client-side mercenaries and their pets, and runs the team "follow
 * and fight" mode of this scene. Mercenaries are kept by role ID in Global.Data.Mercenarys and as
 * sprites in ObjectsManager, so removal must clear both. A per-frame tick moves each mercenary:
 * Follow ones chase the Leader and Pattol ones wander between configured patrol points.
 * Move-complete callbacks then reset their timers. Follow mode shares flags such as isPauseFollow,
 * resumeTimeMilliseconds and followFightState; the start and stop events reset them and a 0.1 s
 * timer drives tracing, while input events pause it and schedule a resume.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using AldaRix.Grid;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.SceneNav3D;
using ZalbeRia;
using Server.Data;
using AldaRix.GameLogic;
using Random = ZalbeRia.Random;

namespace AldaRix.GameCore
{
	public partial class GameScene
	{
		/// <summary>
		/// 加载宠物到地图上
		/// </summary>
		public void LoadPetForMercenary(long masterID, int fairyID, string name, int level)
		{
			ZalbeRia.Debug.LogWarning("LoadPetForMercenary : " + fairyID + " | " + Leader.MoveSpeed);

			// A zero or negative fairyID means no pet, so return before PetIndex changes.
			if (fairyID <= 0)
				return;
			// PetIndex only goes down until RemoveAllMercenary resets it to 0, so each pet gets a
			// new ID below the base constant: the first pet after a reset gets base − 1, the next
			// base − 2.
			PetIndex--;

			// The mercenary must already be registered in ObjectsManager, because its VSName and
			// Coordinate are read below.
			MercenarySprite masterSprite = ObjectsManager.FindSprite(masterID) as MercenarySprite;

			PetVO petVO = PetVO.GetPetVO(fairyID);
			MonsterData md = new MonsterData();
			md.ExtensionID = petVO.monster;
			md.RoleID = -2134900736 + PetIndex;
			md.MasterRoleID = masterID;
			md.RoleName = UIHelper.FormatString("Pet_Name", name, masterSprite.VSName);
			md.Level = level;
			md.LifeV = 10;
			PetSprite transSp = new PetSprite(md);
			transSp.StandLayer = 0;
			transSp.Coordinate = GetPetBirthCoordinate(transSp, masterSprite);
			// FakePet and the fixed speed mark this as a client-made pet; FollowTeamHeaderTick
			// moves it and FakePetMoveCompleted sets it back to standing.
			transSp.FakePet = true;
			transSp.MoveSpeed = 7.5;
			// Turns the pet to face its master at spawn.
			transSp.Rotation = MathUtils.GetRotationByTwoPoint(transSp.Coordinate, masterSprite.Coordinate, transSp.Rotation);
			transSp.Start();
			ObjectsManager.Add(transSp);
		}

		/// <summary>
		/// 检查当前地图是否存在玩家的巡逻傭兵
		/// </summary>
		public void CheckCurMapHaveThisRoleMercenary(RoleData roleData)
		{
			// A mercenary's sprite ID is its role's ID negated, so role 1234 is looked up as
			// −1234; this check runs only in ZhanMengLingDi mode.
			if (MapModeReadOnly == MapGameMode.ZhanMengLingDi && ObjectsManager.FindSprite(roleData.RoleID * -1) != null)
			{
				RemoveMercenary(roleData.RoleID * -1);
			}
		}

		/// <summary>
		/// 移除一个傭兵
		/// </summary>
		/// <param name="roleID"></param>
		public void RemoveMercenary(long roleID)
		{
			// Removes the pet first, because its ID can only be found through the mercenary
			// sprite, which is gone once the mercenary is removed.
			MercenarySprite merSp = ObjectsManager.FindSprite(roleID) as MercenarySprite;
			if (merSp != null && merSp.Pet != null)
			{
				ObjectsManager.RemoveSprite(merSp.Pet.RoleID);
			}
			ObjectsManager.RemoveSprite(roleID);
			// Drops the entry from the shared dictionary too, so RemoveAllMercenary won't visit it
			// again.
			Global.Data.Mercenarys.Remove(roleID);
		}

		/// <summary>
		/// 移除所有傭兵
		/// </summary>
		public void RemoveAllMercenary()
		{
			PetIndex = 0;//全部傭兵宠物移除时，也需要重置傭兵宠物的新建索引
			//整理当前傭兵集合
			Dictionary<long, RoleData> dictMer = Global.Data.Mercenarys;
			if (dictMer != null)
			{
				//傭兵
				foreach (var item in dictMer)
				{
					// Each entry's pet is removed before its mercenary, as in RemoveMercenary.
					MercenarySprite merSp = ObjectsManager.FindSprite(item.Key) as MercenarySprite;
					if (merSp != null && merSp.Pet != null)
					{
						ObjectsManager.RemoveSprite(merSp.Pet.RoleID);
					}
					ObjectsManager.RemoveSprite(item.Key);
				}
				// Clears after the loop, since removing entries during the foreach would break the
				// enumeration.
				Global.Data.Mercenarys.Clear();
			}
		}

		/// <summary>
		/// Per-frame movement for one mercenary: first keeps its pet near it, then either chases
		/// the Leader (Follow) or starts the next patrol leg (Pattol).
		/// </summary>
		public void FollowTeamHeaderTick(MercenarySprite sprite)
		{
			if (sprite == null || sprite.BodyObject == null)
				return;

			if (sprite.Pet != null && sprite.Pet.Animation != null)
			{
				//这里加入关于宠物的特殊处理，让宠物走动傭兵停止，傭兵移动宠物瞬移到对应位置保持同方向不动
				long petMasterDis = (long)MovingUtils.GetTwoPointDistance(sprite.Pet.Coordinate, sprite.Coordinate);
				// Between 500 and 1500 units the pet runs to a fresh spot next to its master, but
				// only when it is idle, so a running pet isn't given a new path each frame.
				// Exactly 1500 falls in this branch because it is checked first.
				if (petMasterDis <= 1500 && petMasterDis >= 500)
				{
					if (!sprite.Pet.Motor2D.IsMoving)
					{
						Point pp = GetPetBirthCoordinate(sprite.Pet, sprite);
						sprite.Pet.Animation.Play("Run", WrapMode.Loop, false);
						Find2DPathAndMove(sprite.Pet, pp, 2, null);
					}
				}
				else if (petMasterDis >= 1500)//比如傭兵黑屏传送常常容易出现这种情况
				{
					// Beyond 1500 the pet is placed straight at a spot next to its master instead
					// of pathing there.
					Point pp = GetPetBirthCoordinate(sprite.Pet, sprite);
					sprite.Pet.Coordinate = pp;
				}

			}


			//Leader领先一定的距离，再寻路，防止抖动
			MoveParam moveParam = sprite.MoveData;
			if (sprite.MercenaryType == MercenaryMoveType.Follow && !sprite.Motor2D.IsMoving)
			{
				// NextCheckMilliseconds limits Leader distance checks to once every 500 ms per
				// mercenary.
				if (ZalbeRia.Time.milliseconds > moveParam.NextCheckMilliseconds)
				{
					moveParam.NextCheckMilliseconds = ZalbeRia.Time.milliseconds + 500;
					Point leaderPos = new Point(Leader.Coordinate.X, Leader.Coordinate.Y);
					Point mercPos = sprite.Coordinate;

					// Squared distance, so no square root is needed: 1000000 is a 1000 unit radius
					// and 202500 is 450. For a gap of (600, 300) the value is 360000 + 90000 =
					// 450000, so the mercenary re-paths only if the Leader is moving.
					long distance = (leaderPos.X - (long)mercPos.X) * (leaderPos.X - mercPos.X) + (leaderPos.Y - mercPos.Y) * (leaderPos.Y - mercPos.Y);
					if (distance > 1000000 ||
						(distance > 202500 && Leader.IsMoving))//如果紧贴，在地图逆向边缘处会出现卡顿退后位置
					{
						Point newNextPos = GetTeamHeaderAround(sprite, leaderPos, mercPos);
						MercenaryMoveToTarget(sprite, newNextPos);
					}
				}
			}
			else if (sprite.MercenaryType == MercenaryMoveType.Pattol)
			{
				// IsPattoling stays true while a leg is under way; OnMercenaryMoveComplete clears
				// it and sets the stay time that NextPattolMilliseconds waits for.
				if (!moveParam.IsPattoling)
				{
					if (ZalbeRia.Time.milliseconds > moveParam.NextPattolMilliseconds)
					{
						Point nextPos = GetPattolAroundCoordinate(sprite);
						// If no path is found, IsPattoling stays false, so the next tick after the
						// wait time tries another point.
						if (Find2DPathAndMove(sprite, nextPos, 2, null))
						{
							moveParam.IsPattoling = true;
						}
						else
						{
							moveParam.IsPattoling = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// 宠物移动结束
		/// </summary>
		/// <param name="pet"></param>
		public void FakePetMoveCompleted(PetSprite pet)
		{
			if (pet != null && pet.Animation != null)
			{
				// Ends the "Run" loop started in FollowTeamHeaderTick.
				pet.Animation.Play("Stand", WrapMode.Loop, false);
			}
		}

		/// <summary>
		/// 每次移动完都会走到这个消息函数。
		/// </summary>
		public void OnMercenaryMoveComplete(MercenarySprite sprite)
		{
			// A Follow mercenary that ends within 800 units of the Leader has
			// MoveStateInSafeRegion reset to 0.
			if (sprite.MercenaryType == MercenaryMoveType.Follow)
			{
				Point tarPos = new Point(Leader.Coordinate.X, Leader.Coordinate.Y);
				if (MovingUtils.GetTwoPointDistance(sprite.Coordinate, tarPos) <= 800)
				{
					sprite.MoveStateInSafeRegion = 0;
				}
			}
			else if (sprite.MercenaryType == MercenaryMoveType.Pattol)
			{
				// Patrol pause: a random whole number of seconds between the two GetStayTime
				// values, turned to milliseconds. With 3 and 8 the next leg starts 3000 to 8000 ms
				// or so from now, depending on Random.Range's bounds.
				sprite.MoveData.NextPattolMilliseconds = ZalbeRia.Time.milliseconds + ZalbeRia.Random.Range(ZhanMengHotfixGameInterface.GetStayTime()[0], ZhanMengHotfixGameInterface.GetStayTime()[1]) * 1000;
				sprite.MoveData.IsPattoling = false;
			}
		}

		/// <summary>
		/// 傭兵的移动目标
		/// </summary>
		public void MercenaryMoveToTarget(MercenarySprite sprite, Point targetCoord)
		{
			// Always uses the 2D path finder with mode 2 and no callback; the move-complete events
			// come through the sprite.
			Find2DPathAndMove(sprite, targetCoord, 2, null);
		}

		/// <summary>
		/// 开始自由飞
		/// </summary>
		public void SpriteStartAutoFlyToTarget(MercenarySprite sprite, Point p)
		{
			// Syncs the 3D motor with the transform and copies the Leader's velocity, so the
			// flight starts where the model is and at the Leader's speed.
			sprite.Motor3D.SetCurrentPosition(sprite.RootTrans.position, true);
			sprite.Motor3D.SetVelocity(Leader.Motor3D.Velocity);
			Vector3 tar = TM3DUtility.GetGroundPos(p, 0);
			// The target is 400 above the ground under p, so the air path ends above ground level.
			tar.z += 400;
			AirPath path = mPathFinder3DAStar.FindPath(sprite.RootTrans.position, tar, (short)sprite.BodyHeight, true);
			// No air path means flight stops instead of starting an empty path.
			if (path.Count == 0)
			{
				sprite.Motor3D.StopFly(true);
			}
			else sprite.Motor3D.ClientStartPathFly(path, sprite.MoveComplete);
		}

		// 角色加载完成
		public void LoadMercenaryComplete(RoleSpriteBase sprite)
		{
			MercenarySprite merSprite = sprite as MercenarySprite;
			if (merSprite != null)
			{
				if (merSprite.MercenaryType == MercenaryMoveType.Follow)
				{
					Point refreshPos = Leader.Coordinate;
					//并立刻寻路
					Point srcPos = merSprite.Coordinate;
					Point newNextPos = GetTeamHeaderAround(merSprite, refreshPos, srcPos);

					// Clears IsFollowing before the first move toward the Leader.
					merSprite.MoveData.IsFollowing = false;

					MercenaryMoveToTarget(merSprite, newNextPos);
				}
				else if (merSprite.MercenaryType == MercenaryMoveType.Pattol)
				{
					Point nextPos = GetPattolAroundCoordinate(merSprite);
					MercenaryMoveToTarget(merSprite, nextPos);
				}
			}
		}

		/// <summary>
		/// Picks a grid cell near the Leader, which is tarPos, for a following mercenary. It makes
		/// up to 10 random offsets and returns the first one for which GetFarestGridToTarget
		/// reaches a cell other than the Leader's own. If none does, it returns tarPos itself.
		/// </summary>
		public Point GetTeamHeaderAround(MercenarySprite sprite, Point tarPos, Point srcPos)
		{
			Point saveCurPoint = CurrentMapData.CentiMeter2Grid(tarPos);

			int testTimes = 10;
			while (testTimes > 0)
			{
				testTimes--;   //死循环判断保险

				// xPrior and lastSign are scene fields, so the axis choice and offset side
				// alternate across calls as well as across tries, spreading several mercenaries
				// around the Leader.
				xPrior = !xPrior;
				int xx1 = Random.Range(-3, 4);
				int zz1 = 0;
				// When the first offset is near zero, the other axis gets an offset of at least 2,
				// taken on the positive and negative side in turn, so the target never sits right
				// on the Leader's cell.
				if (xx1 <= 1 && xx1 >= -1)
				{
					lastSign = !lastSign;
					zz1 = lastSign ? Random.Range(2, 4) : Random.Range(-3, -1);
				}
				else
				{
					zz1 = Random.Range(-3, 4);
				}

				Point outsaveCurPoint;
				// Goes from the Leader's cell toward the offset cell, and outsaveCurPoint gets the
				// farthest grid reached along that line.
				GetFarestGridToTarget(saveCurPoint, saveCurPoint + (xPrior ? new Point(xx1, zz1) : new Point(zz1, xx1)), 0, out outsaveCurPoint, false);//找较最远点
				if (outsaveCurPoint != saveCurPoint)
					return CurrentMapData.Grid2CentiMeter(outsaveCurPoint);
			}

			return tarPos;
		}

		/// <summary>
		/// 获取出生点为target周边的随机点
		/// </summary>
		/// <param name="offsetMin">距离目标点的最小距离</param>
		/// <param name="offsetMax">距离目标点的最大距离</param>
		/// <param name="masterSprite">参考目标点offset距离的位置</param>
		/// <returns></returns>
		public Point GetBirthAroundCoordinate(GSprite sprite, int offsetMin, int offsetMax, GSprite masterSprite)
		{
			// Both nextTargetPos and curPos start at the master's position, and offsets are grid
			// counts multiplied by GridSizeX.
			Point nextTargetPos = masterSprite.Coordinate;
			//默认当前位置
			Point curPos = masterSprite.Coordinate;
			//随机方向
			//1。生成随机的八个方向
			int orinRan = Random.Range(0, 7);
			//生成随机距离
			int offsetRan = Random.Range(offsetMin, offsetMax);
			int orResRan = orinRan * 45;
			nextTargetPos = curPos+new Point(offsetRan * CurrentMapData.GridSizeX * Mathf.Sin(orResRan), Mathf.Cos(orResRan) * offsetRan * CurrentMapData.GridSizeX);

			//2. 如果该方向超出，则重新寻找
			if (!CanWalk(nextTargetPos, sprite))
			{
				// If the random spot can't be walked on, tries all 8 direction slots starting from
				// the random one. Each slot goes from offsetMax down to 2 grids and returns the
				// first walkable spot. If none is found, the last spot tried (2 grids, slot
				// orinRan + 7) is returned anyway.
				for (int cir = 0; cir < 8; cir++)
				{
					int trueorinRan = (orinRan + cir) % 8;
					int trueorResRan = trueorinRan * 45;
					for (int ii = offsetMax; ii > 1; ii--)
					{
						nextTargetPos = curPos+new Point(
						   ii * CurrentMapData.GridSizeX * Mathf.Sin(trueorResRan),
							Mathf.Cos(trueorResRan) * ii * CurrentMapData.GridSizeX);
						if (CanWalk(nextTargetPos, sprite)) return nextTargetPos;
					}
				}
			}

			return nextTargetPos;
		}

		/// <summary>
		/// Puts a cube prefab on the ground under targetPoint, with X negated to match the scene's
		/// 3D axes.
		/// </summary>
		public void CreateCube(Point targetPoint)
		{

			GameObject cube = GameObject.InstantiatePrefab("/Game/Prefabs/Cube.Cube_C", false);
			Vector3 v3qian = new Vector3(-targetPoint.X, targetPoint.Y, 0);
			TM3DUtility.GetGroundPos(ref v3qian, 0);
			cube.cachedTransform.position = v3qian;
		}

		/// <summary>
		/// 获取经过offset后的随机目标点
		/// </summary>
		/// <param name="offsetMin">偏移距离的随机最小值</param>
		/// <param name="offsetMax">偏移距离的随机最大值</param>
		/// <param name="tarPos">目标点</param>
		/// <returns></returns>
		public Point GetOffsetAroundCoordinate(int offsetMin, int offsetMax, Point tarPos)
		{
			//默认当前位置
			Point curPos = tarPos;
			// Same random direction and distance scheme as GetBirthAroundCoordinate, but it tests
			// OnObstructionOrWater instead of CanWalk and needs no sprite.
			Point nextTargetPos = tarPos;
			//随机方向
			//1。生成随机的八个方向
			int orinRan = Random.Range(0, 7);
			//生成随机距离
			int offsetRan = Random.Range(offsetMin, offsetMax);
			int orResRan = orinRan * 45;
			nextTargetPos = curPos+new Point(offsetRan * CurrentMapData.GridSizeX * Mathf.Sin(orResRan), Mathf.Cos(orResRan) * offsetRan * CurrentMapData.GridSizeX);

			//2. 如果该方向超出，则重新寻找
			if (CurrentMapData.OnObstructionOrWater(nextTargetPos))
			{
				for (int cir = 0; cir < 8; cir++)
				{
					int trueorinRan = (orinRan + cir) % 8;
					int trueorResRan = trueorinRan * 45;
					// Here the retry distance rises from offsetMin to offsetMax − 1, so a free
					// spot nearer the target wins. If everything is blocked, the last spot tried
					// is returned.
					for (int ii = offsetMin; ii < offsetMax; ii++)
					{
						nextTargetPos = curPos+new Point(
						   ii * CurrentMapData.GridSizeX * Mathf.Sin(trueorResRan),
							Mathf.Cos(trueorResRan) * ii * CurrentMapData.GridSizeX);
						if (!CurrentMapData.OnObstructionOrWater(nextTargetPos)) return nextTargetPos;
					}
				}
			}
			else
			{
				return nextTargetPos;
			}

			return nextTargetPos;
		}
		public Point GetPattolAroundCoordinate(MercenarySprite merSprite)
		{
			Point nextPos = merSprite.Coordinate;
			// PattolIndex % 4 picks one of up to four patrol point lists. If there is no list for
			// that index, the mercenary stays at its current coordinate.
			if ((merSprite.PattolIndex % 4) < AldaRix.GameLogic.ZhanMengHotfixGameInterface.GetPattolPointList().Count)
			{
				List<Point> points = ZhanMengHotfixGameInterface.GetPattolPointList()[merSprite.PattolIndex % 4];
				int pt = Random.Range(0, points.Count);
				nextPos = points[pt];
				// If the random point is in the mercenary's own grid cell, it takes the next point
				// in the list (wrapping to the start), so the patrol actually moves.
				if (CurrentMapData.CentiMeter2Grid(nextPos) == CurrentMapData.CentiMeter2Grid(merSprite.Coordinate))
				{
					pt = (pt + 1) % points.Count;
					nextPos = points[pt];
				}

				// Scatters the final target 2 to 5 grids around the chosen patrol point.
				nextPos = GetOffsetAroundCoordinate(2, 5, nextPos);
			}

			return nextPos;
		}

		public Point GetBirthCoordinate(MercenarySprite sprite, MercenaryMoveType type)
		{
			if (type == MercenaryMoveType.Follow && Leader != null)
			{
				int offset = UnifiedConfig.SpecialPara.GetIntData("Employ_distance");
				// Follow mercenaries spawn between offset-5 and offset grids from the leader, with
				// offset read from Employ_distance. Before the leader exists they spawn at their own
				// position.
				return GetBirthAroundCoordinate(sprite, offset - 5, offset, Leader);
			}
			else if (type == MercenaryMoveType.Pattol)
			{
				return GetPattolAroundCoordinate(sprite);
			}
			else if (type == MercenaryMoveType.Combat)
			{
				// Combat mercenaries, and any other type, spawn at the position stored in their
				// role data.
				return new Point(sprite.CurRoleData.PosX, sprite.CurRoleData.PosY);
			}
			return new Point(sprite.CurRoleData.PosX, sprite.CurRoleData.PosY);
		}

		/// <summary>
		/// 获取宠物出生点，是宠物的随机偏移
		/// </summary>
		/// <param name="sprite"></param>
		/// <param name="masterSprite"></param>
		/// <returns></returns>
		public Point GetPetBirthCoordinate(PetSprite sprite, MercenarySprite masterSprite)
		{
			// Pets spawn 2 to 3 grids from their master, and the same call gives the pet's new
			// spot when it falls behind.
			return GetBirthAroundCoordinate(sprite, 2, 3, masterSprite);
		}

		public bool CanFly(MercenarySprite merSprite)
		{
			RoleData merData = merSprite.CurRoleData;
			return merSprite.HasWings;
		}

		public bool FollowLogicIsRuning()
		{
			// Follow logic runs only while following is on and not paused by player input.
			return GameInstance.LocalData.IsFollowTeamRoleIng && !isPauseFollow;
		}

		public void OnTeamStartFollowEvent(EventObject eventObject)
		{
			if (GameInstance.Game.GameScene != null)
			{
				if (GameInstance.Game.GameScene.Leader != null)
				{
					SpriteHeadInfoManager.ShowTeamFollowFightFlag(Global.Data.RoleID, true);
				}
			}
			// In a multi-player dungeon follow starts auto-fight; elsewhere it cancels auto-fight.
			if (isInDuoRenFuBen == true)
			{
				GameInstance.Game.GameScene.StartAutoFight(false, -1);
			}
			else
			{
				GameInstance.Game.GameScene.CancelAutoFight();
			}

			CopyTeamMemberData teamDataTemp = TeamHotfixGameInterface.GetLeaderFlollowCopyMemberTeamData();
			// Without follow data for the leader, follow is cancelled with code −100. The method
			// returns before IsFollowTeamRoleIng is set, so the flags below stay unchanged.
			if (teamDataTemp == null) //开始后找不到数据
			{
				ZalbeRia.Debug.LogError("客户端自动取消跟随:[刚开始跟随战斗，就没有成员数据了。服务器检查有无推送数据]");
				AldaRix.GameLogic.TeamHotfixGameInterface.SafeCancelFollow(-100);
				return;
			}

			GameInstance.LocalData.IsFollowTeamRoleIng = true;//同屏跟随战斗开始
			GameInstance.LocalData.FollowTeamRoleID = teamDataTemp.RoleID;

			isPauseFollow = false;
			resumeTimeMilliseconds = 0;
			isChangeMapIng = false;
			isChangeLineIng = false;
			followIsStartFight = false;
			isInFightRectWaitFighting = false;
			showTeamTraningHintFrameTime = 0;
			Team_FollowDistance = UnifiedConfig.SpecialPara.GetIntData("Team_FollowDistance");
			Team_FightFollowDistance = UnifiedConfig.SpecialPara.GetIntData("Team_FightFollowDistance");
			// A missing or zero Team_FightFollowDistance value falls back to 1000.
			if (Team_FightFollowDistance <= 0)
			{
				Team_FightFollowDistance = 1000;//配置如果没有, 则规定死
			}
			TeamFollowRestartFightCDTime = UnifiedConfig.SpecialPara.GetIntData("TeamFollowRestartFightCDTime");
			// The cooldown is in seconds; isInManualCancelAutoFightCDing multiplies it by 1000.
			if (TeamFollowRestartFightCDTime <= 0)
			{
				TeamFollowRestartFightCDTime = 15;//配置如果没有, 则规定死15秒的cd
			}

			changeMapIngMapCode = 0;
			// Cancels any auto path-finding in progress before the trace timer starts.
			CancelAutoFindRoad(true);
			StartFollow();
		}

		public void OnTeamStopFollowEvent(EventObject eventObject)
		{
			if (GameInstance.Game.GameScene != null)
			{
				if (GameInstance.Game.GameScene.Leader != null)
				{
					SpriteHeadInfoManager.ShowTeamFollowFightFlag(Global.Data.RoleID, false);
				}
			}
			GameInstance.LocalData.IsFollowTeamRoleIng = false;
			GameInstance.LocalData.FollowTeamRoleID = 0;

			isPauseFollow = false;
			resumeTimeMilliseconds = 0;
			isChangeMapIng = false;
			isChangeLineIng = false;
			followIsStartFight = false;
			isInFightRectWaitFighting = false;
			showTeamTraningHintFrameTime = 0;
			// Stops the trace timer before clearing the path and the fight-follow state.
			StopFollow();
			HideNoCanReachHint();
			changeMapIngMapCode = 0;
			CancelAutoFindRoad(true);

			switchFightFollowState(FollowFightState.None);
		}

		public void CheckFuBenFollowLogic()
		{
			followIsStartFight = false;
			// Called on map entry: clears the fight-started flag and decides again whether this
			// map uses multi-player dungeon follow.
			isInDuoRenFuBen = SettingMapVOLogic.IsDuoRenFuBenFollow(-1);
		}

		public void OnOnPlayerManualSwitchAutoFightEvent(EventObject eventObject)
		{
			DefaultEventObject down = eventObject as DefaultEventObject;
			if (down != null && down.Param != null && down.Param.Length > 0)
			{
				// Param[0] is the new auto-fight setting: turning it off starts the manual
				// cooldown, and turning it on clears the cooldown and cancels any follow that is
				// running.
				bool enablePatrol = (bool)down.Param[0];
				if (enablePatrol == false)
				{
					switchFightFollowState(FollowFightState.ManualInCD);
					followIsStartFight = false;
				}
				else
				{
					switchFightFollowState(FollowFightState.None);
					if (GameInstance.LocalData.IsFollowTeamRoleIng == true)
					{
						TeamHotfixGameInterface.SafeCancelFollow(0);//原先不取消是为了好判断，眼前逻辑比较简单，直接取消，取消后面，将重新计算同屏跟随战斗区域分布。
					}
				}
			}
		}

		public void OnAnyClickScreenGameEvent(EventObject eventObject)
		{
			if (followFightState == FollowFightState.ManualInCD)
			{
				// Going into ManualInCD again restamps ManualCancelAutoFightCurrentTime, so each
				// screen tap restarts the cooldown.
				switchFightFollowState(FollowFightState.ManualInCD);//刷新cd
			}
		}

		public bool isInManualCancelAutoFightCDing()
		{
			if (followFightState == FollowFightState.ManualInCD)
			{
				// With the 15 s default, the cooldown holds while fewer than 15000 ms have passed
				// since the last stamp.
				if (ZalbeRia.Time.milliseconds - ManualCancelAutoFightCurrentTime < TeamFollowRestartFightCDTime * 1000)
				{
					return true;
				}
			}
			return false;
		}

		public void switchFightFollowState(FollowFightState state)
		{
			// Only None and ManualInCD change the timestamp: None sets it to 0 and ManualInCD sets
			// it to now.
			followFightState = state;
			switch (state)
			{
				case FollowFightState.None:
					ManualCancelAutoFightCurrentTime = 0;
					break;
				case FollowFightState.ManualInCD:
					ManualCancelAutoFightCurrentTime = ZalbeRia.Time.milliseconds;
					break;
			}
		}

		public GActions GetFollowRoleState()
		{
			CopyTeamMemberData teamDataTemp = TeamHotfixGameInterface.GetLeaderFlollowCopyMemberTeamData();
			// A missing or offline followed member counts as standing.
			if (teamDataTemp == null || teamDataTemp.OnlineState == 0)
			{
				return GActions.Stand;
			}

			OtherRoleSprite followRoleSprite = ObjectsManager.FindSprite(teamDataTemp.RoleID) as OtherRoleSprite;
			if (followRoleSprite == null)
			{
				return GActions.Stand;
			}

			return followRoleSprite.RoleAction.ActiveChildState;
		}

		public bool GetFollowRoleIsInSafeRegion()
		{
			CopyTeamMemberData teamDataTemp = TeamHotfixGameInterface.GetLeaderFlollowCopyMemberTeamData();
			if (teamDataTemp == null || teamDataTemp.OnlineState == 0)
			{
				// Missing data, an offline member or a sprite that isn't an OtherRoleSprite all
				// count as being in a safe region.
				return true;
			}

			GSprite sprite = ObjectsManager.FindSprite(teamDataTemp.RoleID);

			if (sprite == null)
			{
				return true;
			}

			OtherRoleSprite followRoleSprite = sprite as OtherRoleSprite;
			if (followRoleSprite == null)
			{
				return true;
			}

			return followRoleSprite.IsInSafeRegion;
		}

		public void OnRealJoyStickPressDown(EventObject eventObj)
		{
			// Joystick input always clears the current task state, even when not following.
			GameInstance.LocalData.CurrDoTask = TaskClasses.None;
			GameInstance.LocalData.CurrDoTaskId = 0;
			GameInstance.LocalData.CurrRunTaskId = 0;
			GameInstance.LocalData.TaskIsStartTimerCaiJi = false;
			AldaRix.GameLogic.TaskModule.Instance.CurrentIsAutoRunShengWangTask = false;
			isChangeMapIng = false;

			if (GameInstance.LocalData.IsFollowTeamRoleIng == false)
			{
				return;
			}
			isPauseFollow = true;
			// resumeTimeMilliseconds is 0 while the stick is held, so no resume is scheduled until
			// it is released.
			resumeTimeMilliseconds = 0;
		}

		public void OnRealJoyStickPressUp(EventObject eventObj)
		{
			if (GameInstance.LocalData.IsFollowTeamRoleIng == false)
			{
				return;
			}
			if (isPauseFollow)
			{
				// Resume is scheduled 5 s after release, and only if follow was paused.
				resumeTimeMilliseconds = ZalbeRia.Time.milliseconds + 5 * 1000;
			}
		}

		public void OnClickSkill(EventObject eventObj)
		{
			if (GameInstance.LocalData.IsFollowTeamRoleIng == false)
			{
				return;
			}
			// Skill and fly buttons pause follow and schedule the resume 5 s later at once, since
			// they have no release event.
			isPauseFollow = true;
			resumeTimeMilliseconds = ZalbeRia.Time.milliseconds + 5 * 1000;
		}

		public void OnClickFlyBtn(EventObject eventObj)
		{
			if (GameInstance.LocalData.IsFollowTeamRoleIng == false)
			{
				return;
			}
			isPauseFollow = true;
			resumeTimeMilliseconds = ZalbeRia.Time.milliseconds + 5 * 1000;
		}

		public void OnClickFlyUpBtn(EventObject eventObj)
		{
			if (GameInstance.LocalData.IsFollowTeamRoleIng == false)
			{
				return;
			}
			isPauseFollow = true;
			resumeTimeMilliseconds = ZalbeRia.Time.milliseconds + 5 * 1000;
		}

		public void OnClickFlyDownBtn(EventObject eventObj)
		{
			if (GameInstance.LocalData.IsFollowTeamRoleIng == false)
			{
				return;
			}
			isPauseFollow = true;
			resumeTimeMilliseconds = ZalbeRia.Time.milliseconds + 5 * 1000;
		}

		public void OnPressedNormalAttack(EventObject eventObj)
		{
			if (GameInstance.LocalData.IsFollowTeamRoleIng == false)
			{
				return;
			}
			isPauseFollow = true;
			// Like the joystick, holding attack pauses follow with no resume time until release.
			resumeTimeMilliseconds = 0;
		}

		public void OnReleasedNormalAttack(EventObject eventObj)
		{
			if (GameInstance.LocalData.IsFollowTeamRoleIng == false)
			{
				return;
			}
			if (isPauseFollow)
			{
				resumeTimeMilliseconds = ZalbeRia.Time.milliseconds + 5 * 1000;
			}
		}

		public void StartFollow()
		{
			// Disposes any old timer and detaches its Tick, so two tracing timers never run at
			// once.
			if (mTraceOtherRoleTimer != null)
			{
				mTraceOtherRoleTimer.Dispose();
				mTraceOtherRoleTimer.Tick = null;
				mTraceOtherRoleTimer = null;
			}
			mTraceOtherRoleTimer = new DispatcherTimer("TraceOtherRoleTimer");
			// TraceOtherRoleTimer_Tick runs every 0.1 s while following.
			mTraceOtherRoleTimer.IntervalSeconds = 0.1f;
			mTraceOtherRoleTimer.Tick = TraceOtherRoleTimer_Tick;
			mTraceOtherRoleTimer.Start();
		}
		// 结束跟随
		public void StopFollow()
		{
			// Detaches Tick as well as disposing, so no tick fires after follow stops.
			if (mTraceOtherRoleTimer != null)
			{
				mTraceOtherRoleTimer.Dispose();
				mTraceOtherRoleTimer.Tick = null;
				mTraceOtherRoleTimer = null;
			}
		}
	}
}
