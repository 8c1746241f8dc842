/*
 * Turns player input into leader actions in the scene: it picks the nearest clickable sprite or
 * teleport from ray hits, detects short taps, walks the leader to NPC interactions or collection
 * targets, and runs skill casts. ExternalSkillAttack is the skill entry point. It checks jump or
 * glide, cooldown, the current magic action, riding, water, death and buffs, may choose a target
 * through PrepareLeaderCastSkill, then hands off to DoLeaderCastSkill, which attacks, dashes, or
 * walks into range. ManualSelectedSprite, AutoTargetSprite and LastMagicID are shared between
 * these methods. The remaining methods pause, resume and cancel auto-pathing through the
 * mIsPauseAutoFindRoad flags and GameInstance.LocalData.
 */
using System;
using System.Collections.Generic;
using Framework.Hotfix;
using AldaRix.Grid;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Data;
using ZalbeRia;

#pragma warning disable 108,114
namespace AldaRix.GameCore
{
	public partial class GameScene
	{
    /// <summary>
    /// Skips the local role, mercenaries, CollisionCaiJi monsters, pets standing in a safe region,
    /// unclickable NPCs, and any object that is neither a sprite nor a GTeleport. It keeps the
    /// closest remaining hit as the latest and collects each distinct ID. It returns true only when
    /// a positive ID, a type and at least one click ID were found.
    /// </summary>
    public bool GetShowList(RayCastHit[] hitInfos, out long latestRoleID, out GSpriteTypes latestType, out List<long> clickIDs)
    {
        var minDis = float.MaxValue;
        latestRoleID = 0;
        latestType = GSpriteTypes.None;
        clickIDs = new List<long>();
        var needShowNpcFnDlg = false;
        for (int i = 0; i < hitInfos.Length; i++)
        {
            if (hitInfos[i].gameObject != null)
            {
                var roleID = hitInfos[i].gameObject.tag;
                var scObject = ObjectsManager.FindObject(roleID);
                var sprite = scObject as GSprite;
                if (sprite != null)
                {
                    if (roleID == GameFramework.Global.Data.RoleID)
                        continue;
                    if (sprite.SpriteType == GSpriteTypes.Mercenary)
                        continue;
                    if (sprite.SpriteType == GSpriteTypes.Monster)
                    {
                        var ms = sprite as MonsterSprite;
                        if (ms != null &&
                            (ms.MonsterType == MonsterTypes.CollisionCaiJi ||
                             ms.MonsterType == MonsterTypes.Pet && CurrentMapData.IsInSafeRegion(ms.Coordinate, ms.StandLayer)))
                        {
                            continue;
                        }
                    }

                    if (sprite.SpriteType == GSpriteTypes.NPC)
                    {
                        var npc = sprite as NpcSprite;
                        if (!npc.IsClickAble())
                            continue;
                        needShowNpcFnDlg = true;
                    }
                }
                else if (!(scObject is GTeleport))
                    continue;

                if (hitInfos[i].distance < minDis)
                {
                    minDis = hitInfos[i].distance;
                    latestRoleID = roleID;
                    // A null sprite can only get here as a GTeleport, so it is reported as
                    // Teleport.
                    latestType = sprite == null ? GSpriteTypes.Teleport : sprite.SpriteType;
                }

                // Several hits can land on one object, so Contains keeps the list free of
                // duplicates.
                if(!clickIDs.Contains(roleID ))
                    clickIDs.Add(roleID);
            }
        }

        return latestRoleID > 0 && latestType != GSpriteTypes.None && clickIDs.Count > 0;
    }
		/// <summary>
		/// mClick is cleared on every call, so it is true only for the single call that follows a
		/// qualifying release.
		/// </summary>
		public void UpdateClickEvent()
		{
			mClick = false;
			if (ZalbeRia.Input.touchCount == 1)
			{
				Touch touch = ZalbeRia.Input.GetTouch(0);

				// The position is scaled to a 0–1334 range, so the left 300 of that range never
				// starts a press; for example, a touch at half the screen width gives 667 and is
				// accepted.
				float x = touch.position.x / Screen.width * 1334f;
                if (x > 300 && x < 1334f)
                    if (touch.phase == TouchPhase.Began)
                    {
                        mStartPressPos = touch.position;
                        mStartPressTick = Time.milliseconds;
                        mPressed = true;
                    }
			}
			else if (mPressed)
			{
				Touch touch = ZalbeRia.Input.GetTouch(0);
				mPressed = false;
				// This counts as a click only if released within 500 ms and moved less than 4000
				// squared units, about 63 units.
				mClick = Time.milliseconds - mStartPressTick < 500 && (mStartPressPos - touch.position).sqrMagnitude < 4000;
			}
		}
		/// <summary>
		/// The NPC is looked up again by extension ID. If its InterActVO entry has pathFind off,
		/// the leader faces it and the interaction starts at once; otherwise the leader walks to an
		/// offset point beside it.
		/// </summary>
		public void RunToInterAction(NpcSprite sprite)
		{
			var targetNpc = (NpcSprite)ObjectsManager.FindNpcSprite(sprite.ExtensionID);
			if (targetNpc == null)
				return;

			var data = FlatBufferVO<InterActVO>.Instance.GetData(targetNpc.CurrentSlot);
			bool havePath = data.pathFind;
			Leader.TargetExtensionID = sprite.ExtensionID;
			if (!havePath)
			{
				Leader.Rotation = AldaRix.Grid.MathUtils.GetRotationByTwoPoint(Leader.Coordinate, sprite.Coordinate, Leader.Rotation);
				ModuleManager.Instance.GetUILogic<InterActionModule>().StartInterAction(targetNpc);
			}
			else
			{
				// 计算3D目标点
				Vector3 pos3D = new Vector3(-sprite.Coordinate.X,sprite.Coordinate.Y,sprite.RootTrans.localPosition.z);
				// interactPos is rotated by the NPC body's rotation so the stand point turns with
				// the NPC; X is negated going into 3D and negated again on the way back to grid.
				pos3D += sprite.BodyObject.cachedTransform.rotation*new Vector3(data.interactPos.x,data.interactPos.y,0);
				Point targetPos = new AldaRix.Grid.Point(-(int)pos3D.x, (int)pos3D.y);
				bool findT = LeaderFind2DPathAndMove(targetPos, 2, (int)ExtActionTypes.EXTACTION_INTERACTION, null, false, true, false);
				// When no path move was started, the leader faces the NPC and the interaction
				// starts in place.
				if (!findT)
				{
					Leader.Rotation = AldaRix.Grid.MathUtils.GetRotationByTwoPoint(Leader.Coordinate, sprite.Coordinate, Leader.Rotation);
					ModuleManager.Instance.GetUILogic<InterActionModule>().StartInterAction(targetNpc);
				}
			}
		}
		/// <summary>
		/// The leader walks toward the monster and stops within the configured distance, or within
		/// the monster's InjureRadius on ShuiJingHuanJing maps. It then faces the monster; if no
		/// path move was started, collecting begins immediately.
		/// </summary>
		public void RunToCollect(MonsterSprite sprite, int extActionType)
		{
			var vo = FlatBufferVO<MonsterVO>.Instance.GetData(sprite.MData.ExtensionID);
			int searchStop = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.CuttingDownFindPathDistance);

			if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ShuiJingHuanJing)
				searchStop = vo.InjureRadius;
				
			var res = LeaderFind2DPathAndMove(sprite.Coordinate, 2, extActionType, new DistOffsetPathModifier( searchStop), false, true, false);
			Leader.Rotation = AldaRix.Grid.MathUtils.GetRotationByTwoPoint(Leader.Coordinate, sprite.Coordinate, Leader.Rotation);
			if (!res)
			{
				if (vo != null)
					GameInstance.Game.SpriteStartCaiji(sprite.MData.RoleID);
			}
		}
		/// <summary>
		/// During a jump or glide, the cast is deferred to a landing callback that retries with
		/// isAutoFight false, and only on ground outside safe regions and water. Non-pet skills in
		/// cooldown are rejected. While another magic action plays, a skill that cannot interrupt
		/// it, or a normal skill, is stored in TryMagicID with its joystick and target for later.
		/// That queued case is the only one that returns true.
		/// </summary>
		public bool ExternalSkillAttack(int skillID, float selectX = 3, float selectY = 3, GSprite attTarget = null, bool isAutoFight = false)
		{
			GameInstance.LocalData.LastHandleTime = Time.milliseconds;
			if (Leader.RoleAction.IsJumpState || Leader.RoleAction.ActiveState == GActions.Glide)
			{
				// 技能放了出去 和 不放挂起来然后再放效果一样
				Leader.RoleAction.JumpGlideOverAction = (bool isGround) => {
					if (isGround && !Leader.IsInSafeRegion && !Leader.IsInWater)
						this.ExternalSkillAttack(skillID, selectX, selectY, attTarget, false);
				};
				return false;
			}
			var magic = MagicInfoVO.GetMagicInfoVO(skillID);
			if (magic == null)
				return false;

			if (!magic.IsPetSkill)
			{
				if (CheckSkillInCD(skillID))
				{
					return false;
				}
				bool canInterrupt = MagicInfoVO.CanInterruptAttack(skillID, Leader.CurrentAttack.magicID);
				bool inMagicAction = Leader.RoleAction.ActiveState == GActions.Magic;
				// While a magic action plays, a storage follow-up skill is allowed only when its
				// main skill is the current attack.
				if(inMagicAction && magic.MainStorageSkill > 0 && magic.MainStorageSkill != Leader.CurrentAttack.magicID)
					return false;
				// 外挂使用技能界面上变灰的技能出错问题
				if (inMagicAction && (!canInterrupt || magic.IsNormalSkill()))
				{
					// A multi-cast skill that is already the current attack is not queued again.
					if (Leader.CurrentAttack.magicID == skillID && magic != null && magic.MaxCastCount > 0)
						return false;
					// 无法立即使用该技能 -- 保存起来待：1、打断当前技能； 2. 当前技能结束
					if (Leader.RoleAction.Vars.TryMagicID > 0)
					{
						GameFramework.Global.JoystickModule.StopPlayYuShuRu_Effect();
						HotfixManager.Instance.InvokeModuleMethod("AldaRix.GameLogic.UniqueSkillModule","StopPlayYuShuRu_Effect");
					}
					Leader.RoleAction.Vars.TryMove = false;
					Leader.RoleAction.Vars.TryMagicID = skillID;
					Leader.RoleAction.Vars.TryJoystick = new Vector2(selectX, selectY);
					Leader.RoleAction.Vars.AutoFightTarget = attTarget;
					return true;
				}
				// An auto-fight request during a magic action is rejected unless the current
				// attack can be interrupted and no target was given.
				if (inMagicAction && isAutoFight && !(canInterrupt && attTarget == null))
				{
					// 攻击状态下，外挂攻击被打断，过后动攻击会中断外挂
					return false;
				}
			}

			if (Leader.HorseControl.IsRidingUp)
			{
				Super.HintMainText(GameFramework.Global.GetLang("STR_101335"));
				return false;	// 飞行状态放技能没任何效果
			}
			else
			{
				if (Leader.IsInWaterRegion || Leader.RoleAction.ActiveState == GActions.Death)
					return false;
				// SkillType 1 skips the cooldown check here, as in CheckSkillInCD.
				if (magic.SkillType != 1 && SkillManager.IsSkillInCD(skillID))
				{
					return false;
				}
			}

			if (!LeaderBuffDataHelper.CanUseSkill ( magic.ID,false))
			{
				if (Leader.IsBianShen)
				{
					Debug.LogError("xxx 变身攻击BuffStatus:" + magic.ID + " | " + magic.Name);
				}
				return false; 
			}

			if (!SkillNeedMagicVOk(skillID))
			{
				Super.HintMainText(GameFramework.Global.GetLang("STR_101337"));
				return false;
			}

            var skillData = SkillRockerVO.GetSkillRockerVO(skillID);
            var atTarget = attTarget;
			// A target is searched for only when none was given, and either both joystick values
			// exceed 2 on a touch skill or the skill is RoundNoDirection; the default 3, 3 meets
			// the first condition.
			if (attTarget == null && ((selectX > 2f && selectY > 2f && skillData != null && skillData.touchType != MagicTouchType.NoTouch)
				|| (skillData != null && skillData.touchType == MagicTouchType.RoundNoDirection)) )
			{
                //这里做自动寻找敌人
                if (!PrepareLeaderCastSkill(skillID, out atTarget))
					return false;
			}

            //使用技能时下马。
            if ( Leader.OnHorse)
            {
                // The leader is dismounted before the cast is handed to DoLeaderCastSkill.
                Leader.HorseControl.UnLoadHorse(true, true);
            }
			bool res = DoLeaderCastSkill( magic, atTarget, new Vector2(selectX, selectY));
			return false;
		}
		public bool CheckSkillInCD(int skillID)
		{
			// Skills with SkillType 1 never report cooldown.
			MagicInfoVO magicVo = MagicInfoVO.GetMagicInfoVO(skillID);
			if (magicVo != null && magicVo.SkillType == 1)
			{
				return false;
			}
			return SkillManager.IsSkillInCD(skillID);
		}
		/// <summary>
		/// Picks a target by priority. First comes the manual selection, if its side fits
		/// targetType (3 or 4 opposing, 2 non-opposing) and it lacks NoBeAttack. Next, with
		/// AutoStrikeBack, the nearest recent attacker in range. Otherwise targetType decides: 1
		/// and 2 clear the auto target, 3 and 4 keep a live in-range AutoTargetSprite or search for
		/// one, and 6 gives no target. Any other type returns false.
		/// </summary>
		public bool PrepareLeaderCastSkill(int skillID, out GSprite outTarget)
		{
			outTarget = null;
			MagicInfoVO magicVo = MagicInfoVO.GetMagicInfoVO(skillID);
			if (magicVo == null)
				return false;
			// A storage follow-up is allowed only right after its main skill was cast.
			if (magicVo.MainStorageSkill > 0 && LastMagicID != magicVo.MainStorageSkill)
			{
                return false;
            }

            int iRange = UnifiedConfig.SpecialPara.GetIntData("SearchRange");
			// A configured value of 0 is treated as unset and falls back to 1000.
			if (iRange == 0)
				iRange = 1000;
			int targetType = magicVo.TargetType;
			bool isGoalTarget = false;
			var tempTarget = ManualSelectedSprite;
			if (tempTarget != null)
			{
				bool isEnemy = GameFramework.Global.IsOpposition(Leader, tempTarget);
				if (isEnemy && (targetType == 3 || targetType == 4))
					isGoalTarget = true;
				else if (!isEnemy && targetType == 2)
					isGoalTarget = true;

				if (tempTarget.SpriteType == GSpriteTypes.Monster)
				{
					if (((tempTarget as MonsterSprite).MData.BuffStatus & BuffStatusMask.NoBeAttack) != 0)
						isGoalTarget = false;
				}
				else if (tempTarget.SpriteType == GSpriteTypes.Other)
				{
					if (((tempTarget as RoleSpriteBase).CurRoleData.BuffStatus & BuffStatusMask.NoBeAttack) != 0)
						isGoalTarget = false;
				}
			}
			// Types 1 and 6 never lock onto the manual selection even when it matches.
			if (isGoalTarget && targetType != 1 && targetType != 6)
			{
				this.Private_SetAutoTarget(tempTarget);
				outTarget = tempTarget;
				return true;
			}

			int attackRange = GetSkillAttackRange(magicVo);
			//如果开启反击锁定在挨打后锁定攻击并执行自动战斗
			if (AutoStrikeBack && (targetType == 3 || targetType == 4))
			{
				tempTarget = GetStrikeBackEnemy(attackRange);
				if (tempTarget != null)
				{
                    ManualSelectedSprite = tempTarget;
					this.Private_SetAutoTarget(tempTarget);
					outTarget = tempTarget;
					return true;
				}
			}

			if (targetType == 1 || targetType == 2)
			{
				this.Private_SetAutoTarget(null);
				outTarget = null;
				return true;
			}
			else if (targetType == 3 || targetType == 4)
			{
				GSprite autoFightSprite = AutoTargetSprite;
                // A target without a root transform or with negative VLife is dropped.
                if (autoFightSprite != null && (autoFightSprite.RootTrans == null || autoFightSprite.VLife<0))
                {
                    autoFightSprite = null;
                }
				// A zero direction makes SearchAutoFightTarget use a plain radius instead of a
				// sector.
				Vector3 dir = Vector3.zero;
				if (autoFightSprite != null && !MovingUtils.InCircle(Leader.Coordinate, autoFightSprite.Coordinate, attackRange))
					autoFightSprite = null;

                if (autoFightSprite == null)
				{
					autoFightSprite = SearchAutoFightTarget(iRange, dir);
				}

				//  目前仅在策划列出的地图上实施策划推荐
				if (autoFightSprite != null)
				{
					MapGameMode curMapMode = MapGameModeUtil.GetMapSceneUIClass(-1);
					// On LuoLanChengZhan maps, a found monster that IsNoCanAttackBaoLeiMonster
					// rejects is dropped, leaving no target.
					if (curMapMode == MapGameMode.LuoLanChengZhan)
					{
						if (LuoLanChengZhanGameInterface.IsNoCanAttackBaoLeiMonster(autoFightSprite as MonsterSprite))
						{
							autoFightSprite = null;
						}
					}
				}

				this.Private_SetAutoTarget(autoFightSprite);
				outTarget = autoFightSprite;
				return true;
			}
			else if (targetType == 6)
			{
				outTarget = null;
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns true only when an attack was started immediately. With a target, and either a
		/// joystick above 2, 2 on a non-single-target skill or the skill joystick setting off,
		/// distance decides what happens. Within AttackDistance − 50 plus the target's
		/// InjureRadius, it attacks now. Within AssaultDistance plus the radius, it dashes and
		/// attacks on arrival. Otherwise, eligible skills walk into range and leave
		/// WaitingForAttackSkillId set.
		/// </summary>
		public bool DoLeaderCastSkill(MagicInfoVO magicVO, GSprite target, Vector2 joystick)
		{
			if (Leader == null)
				return true;
			bool canForceFaceDir = AldaRix.GameFramework.Global.JoystickModule.ThumbDir != Vector2.zero;
			if (target != null && ((joystick.x > 2f && joystick.y > 2f && magicVO.IsSingleTarget <= 0) || !AldaRix.GameFramework.Global.Data.roleData.sysSettingData.SkillJoyStickOpen))
			{
				Point diff = target.Coordinate - Leader.Coordinate;
				// Squared distances are compared. For example, AttackDistance 300 and InjureRadius
				// 50 give a limit of 300² = 90000, so a target at offset (200, 200), which is
				// 80000, is attacked at once.
				long sqrDis = (long)diff.X * diff.X + diff.Y * diff.Y;
                long offsetDis = target.InjureRadius;
				if (sqrDis <= (magicVO.AttackDistance - 50 + offsetDis) * (magicVO.AttackDistance - 50 + offsetDis))
				{
					LastMagicID = magicVO.SkillID;
					Leader.SetCurrentAttack(magicVO.SkillID, target, joystick, true);
					return true;
				}
				else if (sqrDis <= (magicVO.AssaultDistance + offsetDis) * (magicVO.AssaultDistance + offsetDis))
				{
					long targetID = target.RoleID;
					// When the dash ends, the target is found again by its stored ID, and the
					// attack uses that lookup rather than the captured sprite.
					this.AssaultToSprite(Leader, target, magicVO.SkillID, (GSprite s) => {
						Leader.RoleAction.Vars.RunAnimSpeed = 1;
						GSprite sprite = ObjectsManager.FindSprite(targetID);
						Leader.SetCurrentAttack(magicVO.SkillID, sprite, joystick, true);
					});
					return false;
				}
				else if (!magicVO.IsPetSkill && !canForceFaceDir && magicVO.MainStorageSkill <= 0  && 
                    (target == ManualSelectedSprite || magicVO.IsNormalSkill() || magicVO.IsBSNormalSkill()))
				{
					// The static counter rises before MoveToCasting and is reset after it, so it
					// exceeds 2 only if this branch is reached again while MoveToCasting is still
					// running.
					GameScene.MoveToCastingRecursiveCount++;
					if (GameScene.MoveToCastingRecursiveCount > 2)
						return false;
					// The stop distance is InjureRadius plus AssaultDistance when positive,
					// otherwise plus AttackDistance.
					MoveToCasting(Leader, target.Coordinate, (int)offsetDis + (magicVO.AssaultDistance > 0 ? magicVO.AssaultDistance : magicVO.AttackDistance));
					GameScene.MoveToCastingRecursiveCount = 0;
					Leader.WaitingForAttackSkillId = magicVO.SkillID;
					return false;
				}
				else if (!magicVO.IsPetSkill && magicVO.MainStorageSkill <= 0 &&
					(magicVO.IsXuLiSkill || magicVO.IsSingleTarget > 0))
				{
					GameScene.MoveToCastingRecursiveCount++;
					if (GameScene.MoveToCastingRecursiveCount > 2)
						return false;
					MoveToCasting(Leader, target.Coordinate, (int)offsetDis + (magicVO.AssaultDistance > 0 ? magicVO.AssaultDistance : magicVO.AttackDistance));
					GameScene.MoveToCastingRecursiveCount = 0;
					Leader.WaitingForAttackSkillId = magicVO.SkillID;
					return false;
				}
			}
			// While the joystick is held, normal skills still turn the leader to face the target.
			if (target != null && (magicVO.IsNormalSkill() || magicVO.IsBSNormalSkill()) && canForceFaceDir)
			{
				Quaternion prevRotation = Leader.Rotation;
				Leader.ForceRotation = MathUtils.GetRotationByTwoPoint(Leader.Coordinate, target.Coordinate, prevRotation);
			}

			// XuLi and storage skills keep the auto target; every other skill clears it.
			if(!magicVO.IsXuLiSkill && magicVO.MainStorageSkill <= 0)
			    AutoTargetSprite = null;
			// A single-target skill that got here without attacking a target shows the not-found
			// hint instead of casting at nothing.
			if (magicVO.IsSingleTarget > 0)
			{
				Super.HintMainText("Skill_TargetNotFound");
				return false;
			}
			LastMagicID = magicVO.SkillID;
			Leader.SetCurrentAttack(magicVO.SkillID, null, joystick, true);
			return true;
		}
		/// <summary>
		/// Scans every sprite and skips None and NPC types, dead or hidden sprites, sprites whose
		/// side does not match searchEnemy, monsters that cannot be attacked, and roles with
		/// NoBeAttack. It returns the nearest one inside searchRange, or null.
		/// </summary>
		public GSprite SearchAutoFightTarget(int searchRange, Vector3 searchDir, bool searchEnemy = true)
		{
			int halfAttackRange = UnifiedConfig.SpecialPara.GetIntData("HalfAttackRange");
			if (halfAttackRange == 0)
				halfAttackRange = 150;		// hard code，扇形技能的半宽度

			bool isSector = searchDir != Vector3.zero;

			GSprite target = null;
			// Starting from the squared range means only sprites strictly closer than searchRange
			// can be chosen.
			float minDis = searchRange * searchRange;
			var itor = ObjectsManager.GetSpriteEnumerator();
			while (itor.MoveNext())
			{
				var sprite = itor.Current.Value;
				if (sprite.SpriteType == GSpriteTypes.None || sprite.SpriteType == GSpriteTypes.NPC)
					continue;
				if (sprite.VLife <= 0 || sprite.HideState)	// 隐身状态不攻击
					continue;
				if (GameFramework.Global.IsOpposition(Leader, sprite) != searchEnemy)
					continue;
				var monster = sprite as MonsterSprite;
				if (monster != null && (monster.monsterVo == null || !monster.monsterVo.CanBeAttack(monster)))
					continue;

				var s = sprite as RoleSpriteBase;
				if (s != null && (s.CurRoleData.BuffStatus & BuffStatusMask.NoBeAttack) != 0)
					continue;

				var spritePos = sprite.Coordinate;
				Point cur = Leader.Coordinate;
				var diff = new Vector2(-spritePos.X + cur.X, spritePos.Y - cur.Y);
				if (isSector)
				{
					// Splits the offset into a part along searchDir and a part across it, keeping
					// sprites 0..searchRange ahead and within ±halfAttackRange sideways. With dir
					// (1, 0), an offset of (100, 200) gives (100, −200) and is rejected at the
					// default width of 150. The lengths match grid units only when searchDir has
					// length 1.
					var maxDis2SectorCenter = new Vector2(searchDir.x * diff.x + searchDir.y * diff.y,
					                                      diff.x * searchDir.y - diff.y * searchDir.x);
					if (maxDis2SectorCenter.x < 0 || maxDis2SectorCenter.x > searchRange ||
					    maxDis2SectorCenter.y < -halfAttackRange || maxDis2SectorCenter.y > halfAttackRange)
						continue;
				}
				float diffSqrMag = diff.x * diff.x + diff.y * diff.y;
				if (diffSqrMag < minDis)
				{
					target = sprite;
					minDis = diffSqrMag;
				}
			}
			return target;
		}
		/// <summary>
		/// Mirrors PrepareLeaderCastSkill but falls back to AutoTargetSprite and never sets the
		/// auto target. A matching target must lie within the skill's attack range, and searches
		/// use that range. A strike-back enemy only updates ManualSelectedSprite; the return value
		/// still comes from the targetType branches below.
		/// </summary>
		public GSprite GetDefaultTarget(int skillId)
		{
			MagicInfoVO magicVo = MagicInfoVO.GetMagicInfoVO(skillId);
			if (magicVo == null)
				return null;
			int targetType = magicVo.TargetType;
			bool isGoalTarget = false;
			GSprite tempTarget = ManualSelectedSprite;
			if (tempTarget == null)
				tempTarget = AutoTargetSprite;
			if (tempTarget != null)
			{
				bool isEnemy = GameFramework.Global.IsOpposition(Leader, tempTarget);
				if (isEnemy && (targetType == 3 || targetType == 4))
					isGoalTarget = true;
				else if (!isEnemy && targetType == 2)
					isGoalTarget = true;
			}

			int attackRange = GetSkillAttackRange(magicVo);
			if (isGoalTarget && Vector2.Distance(new Vector2(-tempTarget.Coordinate.X, tempTarget.Coordinate.Y),
			                                     new Vector2(-Leader.Coordinate.X, Leader.Coordinate.Y)) < attackRange)
			{
				return tempTarget;
			}
			//如果开启反击锁定在挨打后锁定攻击并执行自动战斗
			if (AutoStrikeBack && (targetType == 3 || targetType == 4))
			{
				tempTarget = GetStrikeBackEnemy(attackRange);
				if (tempTarget != null)
				{
					ManualSelectedSprite = tempTarget;
				}
			}

			if (targetType == 1 || targetType == 2)
			{
				return null;
			}
			else if (targetType == 3 || targetType == 4)
			{
				return SearchAutoFightTarget(attackRange, Vector3.zero);
			}
			return null;
		}
		/// <summary>
		/// AutoTargetSprite is written only when the target actually changes.
		/// </summary>
		public void Private_SetAutoTarget(GSprite autoTarget)
		{
			var curTarget = AutoTargetSprite;
			if (curTarget == autoTarget)
				return;

			AutoTargetSprite = autoTarget;
		}
		public Point GetAutoTargetCoordinate(GSprite autoTarget)
		{
			if (autoTarget == null)
			{
				// With no target, the point 200 units ahead of the leader is used, with X negated
				// back into grid coordinates.
				Vector3 atPos = Leader.RootTrans.position + Leader.Rotation * Vector3.forward * 200;
				return new Point(-(int)atPos.x, (int)atPos.y);
			}
			return autoTarget.Coordinate;
		}
		/// <summary>
		/// Returns the closest visible opposing sprite from StrikeBackEnemyList within maxDis.
		/// maxDis shrinks to each accepted distance, so later entries must be nearer to replace the
		/// current result; non-positive IDs and missing sprites are skipped.
		/// </summary>
		public GSprite GetStrikeBackEnemy(float maxDis)
		{
			if (StrikeBackEnemyList.Count == 0)
				return null;

			float dist = 0.0f;
			GSprite ret = null;
			GSprite entity = null;
			for (int i = 0; i < StrikeBackEnemyList.Count; i++ )
			{
				if (StrikeBackEnemyList[i] <= 0)
					continue;
				entity = ObjectsManager.FindSprite(StrikeBackEnemyList[i]);
				if (entity == null)
					continue;
				if (entity.HideState)
					continue;
				dist = Point.Distance(Leader.Coordinate, entity.Coordinate);

				if (dist < maxDis && GameFramework.Global.IsOpposition(Leader,entity))
				{
					ret = entity;
					maxDis = dist;
				}
			}

			return ret;
		}
		/// <summary>
		/// When paused or forced, and auto-road items remain, the auto-road is resumed; on success,
		/// a guide arrow is shown along the new path. Otherwise, a pause that came from a task
		/// resumes the last clicked task. Both pause flags are always cleared.
		/// </summary>
		public void ContinueAutoMoving( bool ignorePausing = false)
		{
			if ((ignorePausing || mIsPauseAutoFindRoad ) && GameInstance.LocalData.AutoRoadMapItems.Count > 0)
			{
				bool autoSuess = this.Private_ProcessCurAutoRoadMoving(false);
				if (autoSuess)
				{
					TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(BaseTask.TrackingTaskId);
					// Because && binds tighter than ||, a positive TransferTargetNpcID is enough
					// even when vo is null.
					if (vo != null && vo.IsShowLineNew || GameInstance.LocalData.TransferTargetNpcID > 0)
					{
						List<ANode> newPath = Leader.Motor2D.Path;
						if (newPath != null && newPath.Count > 1)
							GuideArrawManager.Instance.NotifyTaskAutoFindPathGuide(Leader.RootTrans.position, newPath);
					}
				}
			}
			else if (mPauseAutoFindRoadIsFromTask)
			{
				TaskModule.Instance.ContinueRunLastClickTask(true);
			}
			mIsPauseAutoFindRoad = false;
			mPauseAutoFindRoadIsFromTask = false;
		}
		public void PauseAutoFindRoad(bool pauseAutoFindRoadIsFromTask = false)
		{
            // Pausing is ignored while FlyTaskGuideID is set.
            if (FlyShowVO.FlyTaskGuideID > 0)
                return ;
			// The origin flag is stored even when the leader is not auto-moving, so a later
			// ContinueAutoMoving can still resume the task.
			this.mPauseAutoFindRoadIsFromTask = pauseAutoFindRoadIsFromTask;
			if (Leader != null && Leader.IsAutoFindRoad)
			{
			    mIsPauseAutoFindRoad = true;
			    Leader.StopMove2D();
			    Leader.Motor3D.StopFly(true);
			    CameraManager.Instance.SetAutoMovingState(false);
			}
		}
		/// <summary>
		/// Returns true only when an active auto-road was stopped. The speed buff, pause flag,
		/// camera state, road data and NPC selection are reset before that check, so they are reset
		/// even when nothing was moving.
		/// </summary>
		public bool CancelAutoFindRoad(bool clearAutoContex = true)
		{
			if (FlyShowVO.FlyTaskGuideID > 0)
				return false;

            TryRemoveSpeedBuff();
			mIsPauseAutoFindRoad = false;
			CameraManager.Instance.SetAutoMovingState(false);
			if (ClientGameData.IsNeedClearAutoRoadData)
			{
				GameInstance.LocalData.AutoRoadMapItems.Clear();
				GameInstance.LocalData.AutoRoadPathModifer = null;
			}

			SelectTargetNpcSprite = null;
			if (Leader == null || !Leader.IsAutoFindRoad)
				return false;
			if (clearAutoContex)
			{
				GameInstance.LocalData.AutoRoadExtAction = ExtActionTypes.EXTACTION_NONE;
				GameInstance.LocalData.AutoRoadTaskContex.Reset();
			}
			GameInstance.LocalData.TaskTargetNpcID = -1;
			Leader.Motor2D.StopMove();
			Leader.Motor3D.StopFly(true);
			// The UI is told to refresh the leader path, and whether the context was cleared is
			// passed along.
			UIEventCenter.Instance.Execute((int)EventType.RefreshLeaderPath, new object[] { clearAutoContex });
			return true;
		}
		public void TryRemoveSpeedBuff()
		{
			// The removal request is sent only while the buff is still present; the stored ID is
			// reset to −1 either way, so a second call does nothing.
			if (GameInstance.LocalData.SpeedBuffID > 0)
			{
				var buffData = LeaderBuffDataHelper.GetBuffDataByID(GameInstance.LocalData.SpeedBuffID);
				if (buffData != null)
				{
					GameInstance.Game.SpriteTaskRemoveSpeed(GameInstance.LocalData.SpeedBuffID);
				}
				GameInstance.LocalData.SpeedBuffID = -1;
			}
		}
	}
}
