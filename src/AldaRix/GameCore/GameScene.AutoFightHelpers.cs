/*
 * Runs the auto-fight steps of the scene's leader: it screens a candidate enemy, attacks or walks
 * toward the locked target, walks toward the map's preset search points when nothing is found, and
 * picks which sprite to lock. It chooses a skill through a fixed priority chain and filters
 * targets by the auto-fight options and area. Most of this state sits on the shared
 * Leader.LockedSpriteID, which many branches clear, and on timestamps such as LastNoEnemyTime,
 * NextRecheckAreaFight and LastCheckAutoFindEnemy. Dropped goods go through two stages: they are
 * grouped by grid cell in PreparePickUpGoodsPacks, moved into CanPickUpGoodsPacks, and then sent
 * to the server for deletion. The file also handles teleport requests and the map travel
 * animation.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.Grid;
using AldaRix.GameLogic;
using Framework.Hotfix;
using Server.Data;
using AldaRix.GameData;

namespace AldaRix.GameCore
{
    public partial class GameScene
    {
        #region 辅助方法
        #region Find Enemy

        /// <summary>
        /// 在没有明确攻击目标和移动目标时，寻找敌人，然后跑步过去
        /// </summary>
        /// <param name="enemy"></param>
        /// <returns></returns>
        public bool Private_AutoFight_FindEnemyLater(ref GSprite enemy)
        {
            // A null enemy fails both casts, so it falls straight through to the timestamp check
            // below. The ref parameter is only read here and never reassigned.
            RoleSpriteBase role = enemy as RoleSpriteBase;
            if (role != null)
            {
                // A role inside a safe region is rejected, but the current lock is left alone,
                // unlike in the buff cases below.
                if (role.IsInSafeRegion) return false; //安全区内不主动攻击人或者宠物
                if ((role.CurRoleData.BuffStatus & BuffStatusMask.NoBeAttack) != 0)	//这个buff状态下锁定玩家，自动战斗则解锁对该玩家的锁定，等同于不能被攻击		                    
                {
                    // Clearing the lock stops Private_AutoFight_AttackEnemy from chasing this
                    // target on the next pass.
                    Leader.LockedSpriteID = 0; //解锁目标
                    return false;
                }
            }
            MonsterSprite monster = enemy as MonsterSprite;
            if (monster != null)
            {
                // For monsters the Hidden bit is tested, not NoBeAttack, and it clears the lock
                // the same way.
                if ((monster.MData.BuffStatus & BuffStatusMask.Hidden) != 0)	//这个buff状态下锁定玩家，自动战斗则解锁对该玩家的锁定，等同于不能被攻击		                    
                {
                    Leader.LockedSpriteID = 0; //解锁目标
                    return false;
                }
            }
            // On the first pass with no lock this starts the no-enemy clock and returns false.
            // Private_AutoFight_DealNoEnemy waits 1000 ms from this value before wandering. Later
            // passes return true until AttackEnemy or DealNoEnemy reset the clock to 0.
            if (LastNoEnemyTime == 0 && Leader.LockedSpriteID == 0)
            {//如果上次发现没有敌人时间尚未记录,则记录之
                LastNoEnemyTime = Time.milliseconds;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Works on the sprite found through Leader.LockedSpriteID. It returns false only when the
        /// follow-team check drops the lock or no skill is available. Every other outcome returns
        /// true, including a cleared lock or a failed path.
        /// </summary>
        public bool Private_AutoFight_AttackEnemy(ref GSprite enemy, bool isPlayMoveRotate)
        {
            // Entering an attack resets both timers, so the no-enemy wander and the area recheck
            // start over.
            NextRecheckAreaFight = 0;
            LastNoEnemyTime = 0;

            GSprite lockedEnemy = ObjectsManager.FindSprite(Leader.LockedSpriteID);
            // The target must still exist, be alive and be hostile. Otherwise the else branch at
            // the end clears the lock.
            if (lockedEnemy != null && lockedEnemy.VLife > 0 && Global.IsOpposition(Leader, lockedEnemy, true))
            {
                // Example: with Team_FollowDistance 300 and GridSizeX 100, a target 350 or more
                // away is dropped while the leader follows the team and waits to enter the fight
                // rectangle.
                if (GameInstance.LocalData.IsFollowTeamRoleIng && isInFightRectWaitFighting && MovingUtils.GetTwoPointDistance(Leader.Coordinate, lockedEnemy.Coordinate) >= Team_FollowDistance + CurrentMapData.GridSizeX / 2)
                {//准备进入战斗区域时死钉住目标不放开（即使已进入战斗区域后也会，1秒后进入战斗区域后会解开）
                    Leader.LockedSpriteID = 0;
                    return false;
                }
                // A value of -2 from the transform skill path also lands here, so a transformed
                // leader with no usable skill does not attack.
                int skillID = Private_GetAutoUseSkillID();
                if (skillID < 0) return false;

                bool isAttackSelf = false;
                var magicVO = MagicInfoVO.GetMagicInfoVO(skillID);
                // Skills with TargetType 2 skip the range check below and are cast at once.
                if (magicVO != null && magicVO.TargetType == 2)
                    isAttackSelf = true;
                // Ranges are trimmed so the leader stops a little inside reach. 1200 becomes 1000,
                // 600 becomes 500, 400 becomes 350, and 300 or less stays the same.
                int dist = isPlayMoveRotate ? 200 : Private_GetSkillAttackGridNum(skillID);
                if (dist >= 1000)
                { //大于10格的非常伟大技能,需要寻路时考虑角色半径,不然服务器判断伤害有闪烁现象

                    dist -= 200;
                }
                else if (dist > 500)
                {//小于5-10格的技能,比如跑过去打人的,需要考虑寻路时考虑角色半径和另外的宽容度,增加流畅性.
                    dist -= 100;
                }
                else if (dist > 300)
                {//小于5格的,考虑宽容度.
                    dist -= 50;
                }
                // When UseMonsterRadius is set, a monster's InjureRadius is added to the reach
                // used by the CanAttack test.
                int hardnessDistance = 0;
                //是怪物并且设置取怪物攻击距离
                if (UseMonsterRadius && lockedEnemy.SpriteType == GSpriteTypes.Monster)
                {
                    MonsterSprite monsterSprite = lockedEnemy as MonsterSprite;
                    if (monsterSprite != null && monsterSprite.monsterVo.InjureRadius > 0)
                    {
                        hardnessDistance = monsterSprite.monsterVo.InjureRadius;
                    }
                }
                // CanAttack treats a negative distance as in range. Private_GetSkillAttackGridNum
                // can return a negative value when a skill's AttackDistance is smaller than half a
                // grid.
                if (!CanAttack(Leader, lockedEnemy, dist + hardnessDistance) && !isAttackSelf)
                { // 不能攻击当前目标,前往可以攻击的地点
                    // The leader moves only when ContinueAutoFindEnemy is set, when it is idle and
                    // not casting, or when it is casting a MoveAndNoRotate skill.
                    if (ContinueAutoFindEnemy || (!Leader.IsMoving && Leader.Action != GActions.Magic) ||
                        (Leader.Action == GActions.Magic && Leader.SkillMoveType == GSkillMoveType.MoveAndNoRotate))
                    { //朝目标点移动
                        Quaternion q = Quaternion.identity;

                        q = MathUtils.GetRotationByTwoPoint(Leader.Coordinate, lockedEnemy.Coordinate, q);

                        // The stop point lies d short of the target along the facing direction.
                        // Example: dist 500 gives d 300, so a target 1000 away gives a 700 step.
                        // When the gap is no more than d, the leader walks the full gap.
                        float d = dist * 0.6f;  // 取值距离的原因是：点太近了，可能会导致服务端找路失败
                        float distance = Point.Distance(Leader.Coordinate, lockedEnemy.Coordinate);
                        if (UseMonsterRadius && lockedEnemy.SpriteType == GSpriteTypes.Monster)
                        {
                            //是怪物并且设置取怪物攻击距离
                            MonsterSprite monsterSprite = lockedEnemy as MonsterSprite;
                            if (monsterSprite != null && monsterSprite.monsterVo.InjureRadius > 0)
                            {
                                distance -= monsterSprite.monsterVo.InjureRadius;
                            }
                        }
                        if (distance > d)
                            distance -= d;
                        // The step starts from the world position of RootTrans. The map point
                        // below takes the negated world x and the world y.
                        Vector3 pos = Leader.RootTrans.position + q * Vector3.forward * distance;
                        Point p = new Point(-pos.x, pos.y);
                        // The loop index is passed to GetWalkableGridAround as its last argument.
                        // Each attempt starts from the point the previous attempt produced. The
                        // first path that succeeds ends the loop; if all nine fail, the lock is
                        // kept.
                        if (CurrentMapData.OnObstruction(p, 0))
                        {//停止点在阻碍上,取目标附近9宫格中可行走的点进行测试
                            p = lockedEnemy.Coordinate;
                            for (int i = 0; i < 9; i++)
                            {
                                Point gp = CurrentMapData.CentiMeter2Grid(p);
                                gp = CurrentMapData.GetWalkableGridAround(gp, 0, true, i);
                                p = CurrentMapData.Grid2CentiMeter(gp);

                                if (LeaderFind2DPathAndMove(p, 2, (int)ExtActionTypes.EXTACTION_NONE))
                                {
                                    EnemyPoint = lockedEnemy.Coordinate;
                                    LastCheckAutoFindEnemy = Time.milliseconds;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // When the direct path fails, the lock is dropped so that another
                            // target can be chosen.
                            if (!LeaderFind2DPathAndMove(p, 2, (int)ExtActionTypes.EXTACTION_NONE))
                            {
                                Leader.LockedSpriteID = 0;  // 取消正在锁定的目标
                            }
                            else
                            {
                                // EnemyPoint and LastCheckAutoFindEnemy record where the chase was
                                // aimed and when it started.
                                EnemyPoint = lockedEnemy.Coordinate;
                                LastCheckAutoFindEnemy = Time.milliseconds;
                            }
                        }
                    }
                }
                else
                { // 可以攻击当前目标,攻击
                    Leader.EnemyTarget = lockedEnemy.Coordinate;
                    // A dead AutoTargetSprite is cleared here as a side effect of attacking a
                    // different, live lock.
                    if (AutoTargetSprite != null && AutoTargetSprite.VLife <= 0)
                    {
                        AutoTargetSprite = null;
                    }

                    // A MoveAndNoRotate skill keeps the leader moving while it attacks. Any other
                    // skill stops the motor first.
                    if (Leader.SkillMoveType != GSkillMoveType.MoveAndNoRotate)
                        Leader.Motor2D.StopMove();  //攻击时停止移动

                    ExternalSkillAttack(skillID, 3, 3, lockedEnemy, true);  // 攻击
                }
            }
            else
            {
                Leader.LockedSpriteID = 0;  // 取消正在锁定的目标
            }
            
            return true;
        }

        /// <summary>
        /// 没有敌人且没有正在移动的情况下根据FuBenAutoFightFindMonstersDic设置的点进行跑动查找
        /// </summary>
        /// <param name="enemy"></param>
        /// <param name="isMagic"></param>
        /// <returns></returns>
        public bool Private_AutoFight_DealNoEnemy(ref GSprite enemy, bool isMagic)
        {
            // Runs only when the leader is idle, is not casting, and the map has preset search
            // points.
            if (!Leader.IsMoving && !isMagic && this.CurrentMapData.FuBenAutoFightFindMonstersDic.Count > 0)
            {
                // This waits at least one second after Private_AutoFight_FindEnemyLater started
                // the clock. If the clock is 0, the subtraction is large and the wait passes.
                if (Time.milliseconds - LastNoEnemyTime < 1000) return false;
                LastNoEnemyTime = 0;

                // Squared distances are kept as long, because a gap of 50000 squared already goes
                // beyond int range.
                Dictionary<int, long> keyDis = new Dictionary<int, long>();
                var dicE = CurrentMapData.FuBenAutoFightFindMonstersDic.GetEnumerator();
                while (dicE.MoveNext())
                {
                    long dx = dicE.Current.Value.X - Leader.Coordinate.X;
                    long dy = dicE.Current.Value.Y - Leader.Coordinate.Y;
                    keyDis.Add(dicE.Current.Key, dx * dx + dy * dy);
                }
                long best = 0;
                int bestKey = 0;
                int count = 0;
                // Each round scans the remaining points for the smallest squared distance, removes
                // it and tests a path. The first point whose path has more than one node is walked
                // to. A squared distance of 0 doubles as the unset marker, so a point the leader
                // stands on exactly is never picked. When only such points remain, nothing is
                // removed and the loop runs out its 50 rounds.
                while (keyDis.Count > 0 && count < 50)
                {//取50次，安全，同时防止排序导致的过度计算
                    count++;
                    best = 0;
                    var ke = keyDis.GetEnumerator();
                    while (ke.MoveNext())
                    {
                        if (ke.Current.Value < best || best == 0)
                        {
                            best = ke.Current.Value;
                            bestKey = ke.Current.Key;
                        }
                    }
                    if (best > 0)
                    {
                        keyDis.Remove(bestKey);
                        Point p = CurrentMapData.FuBenAutoFightFindMonstersDic[bestKey];
                        var ns = Find2DPath(Leader, p);
                        if (ns != null && ns.Count > 1)
                        {
                            // The area recheck is pushed 1200 ms ahead while the leader walks
                            // toward the search point.
                            NextRecheckAreaFight = Time.milliseconds + 1200;
                            LeaderFind2DPathAndMove(p, 2, (int)ExtActionTypes.EXTACTION_KILLMONSTER);
                            break;
                        }
                    }
                }
            }
            return true;
        }
        #endregion
        #region 锁定目标
        /// <summary>
        /// 检查当前是否正在攻击我的对象可攻击,如果是则返回攻击对象,并更新为锁定对象(不可攻击会自动刷新精灵的选中状态,list下次会跳过不可选中对象)
        /// </summary>
        /// <param name="targetMonsterType">开始攻击时锁定的目标怪物类型(-1不判断)</param>
        /// <returns></returns>
        public GSprite Private_SeekAttackingMeMonsterToLock(int targetMonsterType = 0)
        {
            // A zero or negative ID means nothing is attacking the leader. A missing or dead
            // attacker resets the ID to -1, so the lookup is not repeated.
            if (AttackingMeMonsterID <= 0) return null;
            GSprite newEnemy = ObjectsManager.FindSprite(AttackingMeMonsterID);
            if (newEnemy == null || newEnemy.VLife <= 0)
            {
                AttackingMeMonsterID = -1;
                return null;
            }
            // With the default argument of 0, only sprites whose ExtensionID is 0 pass. Only -1
            // turns this filter off.
            if (-1 != targetMonsterType && newEnemy.ExtensionID != targetMonsterType)
                return null;
            if (!Global.IsOpposition(Leader, newEnemy, true))
                return null;
            // Rejections by type, hostility or option keep AttackingMeMonsterID, so the same
            // attacker is checked again on the next call.
            if (!Private_CanAttackTargetByOption(true, newEnemy))
                return null;

            //不攻击城池宝物
            if (newEnemy.SpriteType == GSpriteTypes.Monster)
            {
                // A CityGuard attacker is rejected, and its ID is reset so it is not offered
                // again.
                MonsterSprite monsterSprite = newEnemy as MonsterSprite;
                if (MonsterTypes.CityGuard == monsterSprite.MonsterType)
                {
                    AttackingMeMonsterID = -1;
                    return null;
                }
            }
            return newEnemy;
        }

        /// <summary>
        /// 检查玩家选择目标是否可以攻击,如果可以攻击,返回可以攻击目标,后续会置锁定ID,否则返回null
        /// </summary>
        /// <param name="selectSprite"></param>
        /// <returns>符合条件:目标不能已死亡,且必须是敌对目标</returns>
        public GSprite Private_SeekSelectSpriteToLock(GSprite selectSprite)
        {
            // Applies the same filters as Private_SeekAttackingMeMonsterToLock but changes no
            // state and has no monster-type filter.
            if (selectSprite == null || selectSprite.VLife <= 0)
                return null;
            if (!Global.IsOpposition(Leader, selectSprite, true))
                return null;
            if (!Private_CanAttackTargetByOption(true, selectSprite))
            {
                return null;
            }
            //不攻击城池宝物
            if (selectSprite.SpriteType == GSpriteTypes.Monster)
            {
				MonsterSprite monsterSprite = selectSprite as MonsterSprite;
                if (MonsterTypes.CityGuard == monsterSprite.MonsterType)
                {
                    return null;
                }
            }
            return selectSprite;
        }

        /// <summary>
        /// Returns the nearest live candidate from StrikeBackEnemyList and makes it the manual
        /// selection. It returns null when that enemy is outside the auto-fight area.
        /// </summary>
        public GSprite Private_GetAutoFightStrikeBackEnemy()
        {
            if (StrikeBackEnemyList.Count == 0)
                return null;

            // The starting distance of 100000 ignores any candidate at or beyond that range.
            float distance = 100000;
            float dis = 0;
            GSprite strikeBackEnemy = null;
            GSprite tempSprite;
            // Entries that are zero or negative are skipped, as are sprites that can't be found,
            // hidden sprites, sprites rejected by the options and sprites that are not hostile.
            for (int i = 0; i < StrikeBackEnemyList.Count; i++)
            {
                if (StrikeBackEnemyList[i] <= 0)
                    continue;

                tempSprite = ObjectsManager.FindSprite(StrikeBackEnemyList[i]);

                if (tempSprite == null)
                    continue;

                if (tempSprite.HideState)
                    continue;
                if (!Private_CanAttackTargetByOption(true, tempSprite))
                {
                    continue;
                }

                dis = Point.Distance(Leader.Coordinate, tempSprite.Coordinate);
                if (dis < distance && Global.IsOpposition(Leader, tempSprite, true))
                {
                    strikeBackEnemy = tempSprite;
                    distance = dis;
                }
            }

            if (strikeBackEnemy != null)
            {
                // Private_IsInAutoFightArea uses OptionalTargetDistance when this enemy is already
                // the manual selection, and FightRange otherwise. A strike-back target that was
                // selected earlier is therefore measured with the optional radius.
                if (Private_IsInAutoFightArea(strikeBackEnemy))
                {
                    ManualSelectedSprite = strikeBackEnemy;
                }
                else
                {
                    // The chosen enemy is outside the area. If it was the manual selection, that
                    // selection is cleared so auto-fight stops holding it.
                    if (ManualSelectedSprite == strikeBackEnemy)
                    {
                        ManualSelectedSprite = null;
                        return null;
                    }
                    return null;
                }
            }

            return strikeBackEnemy;
        }

        #endregion

        #region other

        /// <summary>
        /// 根据当前目标精灵和自动战斗设置，判断是否可攻击目标
        /// </summary>
		/// <param name="isAutoFighting"></param>
        /// <param name="sprite"></param>
        /// <returns></returns>
        public bool Private_CanAttackTargetByOption(bool isAutoFighting , GSprite sprite)
        {
            // The sprite must not be null, since its type is read first. Sprite types other than
            // Monster and Other always pass.
            if (sprite.SpriteType == GSpriteTypes.Monster)
            {
                var monsterVO = FlatBufferVO<MonsterVO>.Instance.GetData(sprite.ExtensionID);
                // A monster without a config entry is not attacked, nor are Select values 5 and 6.
                if (monsterVO == null || !monsterVO.CanBeAttack((sprite as MonsterSprite))) return false;
                if (monsterVO.Select == 5 || monsterVO.Select == 6) return false;
                //过滤bossboss
				if (isAutoFighting && GameInstance.LocalData.AutoFightData.DontAttackBigBoss && MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.Normal && monsterVO.MonsterType > 101 && monsterVO.MonsterType < 501)
                {
                    // With the DontAttackBigBoss option set, auto-fight on a Normal-mode map skips
                    // monsters of types 102 through 500.
                    return false;
                }

                // 平民怪物在主城中不要攻击
                if (1101 != monsterVO.MonsterType && !Global.IsOpposition(Leader, sprite, true))
                {
                    // Monster type 1101 is exempt from the hostility check. Every other monster
                    // type must be hostile to the leader.
                    return false;
                }
            }
            else if (sprite.SpriteType == GSpriteTypes.Other)
            {
                // The cast assumes every Other sprite is a RoleSpriteBase.
                var roleSprite = sprite as RoleSpriteBase;
                //过滤无敌人物
                if ((roleSprite.CurRoleData.BuffStatus & BuffStatusMask.NoBeAttack) != 0)
                {
                    return false;
                }
                //处在障碍上的目标暂时不可以攻击
                if (CurrentMapData.OnObstruction(sprite.Coordinate, 0))
                {
                    return false;
                }
            }
            return true;
        }

        public bool Private_IsInAutoFightArea(GSprite enemy)
        {
            if (enemy == null)
                return false;

            // Only maps whose GuaJiType is 1 limit the area. Any other map, or a map with no
            // config entry, accepts every non-null enemy.
            var mapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(MapCode);
            if (mapVO != null && mapVO.GuaJiType == 1)
            {
                // The radius counts grids around the saved FightPoint. It uses
                // OptionalTargetDistance for the manual selection and FightRange for everything
                // else.
                var inArea = CurrentMapData.InCircleByGridNum(
                    enemy.Coordinate,
                    GameInstance.LocalData.AutoFightData.FightPoint,
                    enemy == ManualSelectedSprite ? GameInstance.LocalData.AutoFightData.OptionalTargetDistance : GameInstance.LocalData.AutoFightData.FightRange);
                if (inArea)
                {
                    if (enemy.SpriteType == GSpriteTypes.Other && enemy.RootTrans != null)
                    {
                        var role = enemy as RoleSpriteBase;
                        // For a role in the air, a difference of more than 300 in local z from the
                        // leader rejects it. A smaller difference falls through and returns
                        // inArea.
                        if (role.RoleAction.IsOnGround)
                        {
                            return inArea;
                        }
                        else
                        {
                            //在天上飞的目标不攻击
                            if (Mathf.Abs(GameInstance.Game.GameScene.Leader.RootTrans.localPosition.z - enemy.RootTrans.localPosition.z) > 300f)
                            {
                                return false;
                            }
                        }
                    }
                }

                return inArea;
            }

            return true;
        }
        #endregion

        #region Skill

        /// <summary>
        /// 获得范围参考: 
        /// 城内锁定目标移动距离9
        /// 中心点小于3时, 自动战斗锁定目标移动距离9, 中心点打怪小于清理距离=自动战斗目标距离
        /// 如果锁定玩家, 移动距离9, 如果锁定怪物, 小于清理距离
        /// 如果不在自动战斗, 移动距离9
        /// </summary>
        /// <param name="forceUseSkillID">外部强制指定的skillID,不提供范围则默认取当前可能释放的技能</param>
        /// <returns></returns>
        public int Private_GetSkillAttackGridNum(int forceUseSkillID = -1)
        {
            // Returns the skill's AttackDistance minus half a grid width, in coordinate units.
            // Example: AttackDistance 600 with GridSizeX 100 gives 550. A skill with no config
            // entry gives 1.
            int skillID = forceUseSkillID;
            if (skillID < 0)
                skillID = Private_GetAutoUseSkillID();
            var magicVO = MagicInfoVO.GetMagicInfoVO(skillID);
            if (magicVO == null) return 1;

            int dist = magicVO.AttackDistance - CurrentMapData.GridSizeX / 2;
            return dist;
        }
        /// <summary>
        /// Tries each source in order and takes the first usable skill. The order is the external
        /// queued skill, pet or transform skills, the unique skill, the buff skill, the param
        /// skill, the role's default skill and the normal skill.
        /// </summary>
        public int Private_GetAutoUseSkillID()
        {
            //外部接口指定了优先释放技能,优先释放,用完即弃
            var fd = GameInstance.LocalData.AutoFightData;
            // The queued skill is cleared only when the magic check fails. While it is on
            // cooldown, can't be used, or auto-fight is off, it stays queued for later calls.
            if (ExternalQueueSkillID > 0 && fd.Fighting && fd.CanUseMagic(ExternalQueueSkillID) && !SkillManager.IsSkillInCD(ExternalQueueSkillID))
            {
                if (SkillNeedMagicVOk(ExternalQueueSkillID))
                {
                    return ExternalQueueSkillID;
                }
                ExternalQueueSkillID = -1;
            }

            //优先释放的宠物/侍灵类技能
            int seniorSkillId = Private_GetAutoFightSkillID();
            // A value of -2 means the leader is transformed but has no usable transform skill. It
            // is returned as is, which stops the later tiers from running.
            if (seniorSkillId > 0 || seniorSkillId == -2)
                return seniorSkillId;

            //优先释放无双技能
            int uSkillId = GetUniqueSkillId();
            if (uSkillId > 0)
                return uSkillId;

            //优先释放Buff技能
            int buffSkillId = GetBuffSkillId();
            if (buffSkillId > 0)
                return buffSkillId;

            //优先释放Param技能
            int paramSkillId = GetParamSkillID();
            if (paramSkillId > 0)
                return paramSkillId;

            int defaultSkillID = -1;
            int normalSkillID = AldaRix.GameLogic.SkillJoystick.NormalSkillId;
            // A default skill that is unusable, on cooldown or too costly falls back to the normal
            // skill, not to -1.
            if (Global.Data.roleData.DefaultSkillID > 0)
            {
                defaultSkillID = Global.Data.roleData.DefaultSkillID;
                if (!GameInstance.LocalData.AutoFightData.CanUseMagic(defaultSkillID))
                    return normalSkillID;  //有默认技能，但不可使用

                if (SkillManager.IsSkillInCD(defaultSkillID))
                    return normalSkillID;  //默认技能cd中

                if (!SkillNeedMagicVOk(defaultSkillID))
                    return normalSkillID;  //技能需要内功，但内功值不足

                return defaultSkillID;
            }

            return normalSkillID;
        }

        public int GetUniqueSkillId()
        {
            // The hotfix setting is fetched once and cached while it is zero or positive. A value
            // of zero or less turns unique skills off.
            if (AutoUseUniqueSkill < 0)
            {
                AutoUseUniqueSkill = (int)HotfixManager.Instance.InvokeModuleMethod("AldaRix.GameLogic.UniqueSkillModule","GetAutoUseUniqueSkillSet");
            }
            if (AutoUseUniqueSkill <= 0)
            {
                return -1;
            }
            if (AldaRix.GameLogic.SkillJoystick.AutoFightUniqueSkillList.Count > 0)
            {
                for (int i = 0; i < AldaRix.GameLogic.SkillJoystick.AutoFightUniqueSkillList.Count; i++)
                {
                    if (AldaRix.GameLogic.SkillJoystick.AutoFightUniqueSkillList[i] > 0)
                    {
                        if (!SkillManager.IsSkillInCD(AldaRix.GameLogic.SkillJoystick.AutoFightUniqueSkillList[i]))
                        {
                            // The rage check is called with the same arguments for every entry.
                            // The first entry that is positive and off cooldown is returned only
                            // when the check passes.
                            if ((bool)HotfixManager.Instance.InvokeModuleMethod("AldaRix.GameLogic.UniqueSkillModule","IsNuQiEnough",false))
                                return AldaRix.GameLogic.SkillJoystick.AutoFightUniqueSkillList[i];
                        }
                    }
                }
            }
            return -1;
        }

        public int GetBuffSkillId()
        {
            // Returns 0 rather than -1 when nothing is available. The caller tests for a value
            // above 0, so both mean none.
            if(!UseBuffSkillAutoFight)return 0;
            if(!AldaRix.GameLogic.SkillJoystick.ShowBuffJoy)return 0;
            int skillID = Global.JoystickModule.mJoystickUIView.SkillJoystick.BuffSkillCoolDownUI.SkillID;
            if (skillID > 0 && !SkillManager.IsSkillInCD(skillID))
                return skillID;
            return 0;
        }

        public int GetParamSkillID()
        {
            return -1;
        }

        /// <summary>
        /// 如果返回-1,则根据当前配置 取攻击目标 
        /// </summary>
        /// <returns></returns>
        public int Private_GetAutoFightSkillID()
        {
            // Returns -1 when auto-fight is off, and the caller then moves on to the other tiers.
            // In transform mode it returns -2 when no transform skill applies.
            if (Leader == null || !GameInstance.LocalData.AutoFightData.Fighting || Global.JoystickModule == null)
                return -1;
            if (Leader.IsBianShen)	//如果变身，使用变身的技能组
            {
				var vo = ConfigVO<BianShenVO>.Instance.GetData(Leader.BianShenID);
                if (vo == null) return -2; 

                List<int> list = AldaRix.GameLogic.SkillJoystick.BianShenSkillList;
                // Transform skills are scanned from the end of the list, so later entries have
                // priority.
                for (int i = list.Count -1; i >= 0; i--)
                {
                    if (list[i] <= 0)
                        continue;

                    if (SkillManager.IsSkillInCD(list[i]))
                        continue;

                    //功能开关
                    if (!GameInstance.LocalData.AutoFightData.CanUseMagic(list[i]))
                        continue;

                    //是否是要求有宠物类型技能
                    if (GameInstance.LocalData.AutoFightData.IsPetSkill(list[i]))
                    {
                        // A pet skill is skipped while a live pet with a RootTrans is cached.
                        // Otherwise the scene is searched for a monster owned by the leader's
                        // role; if one is found, it is cached and the skill is skipped again. The
                        // pet skill is used only when no pet exists.
                        if (mPetSprite != null && mPetSprite.VLife > 0 && mPetSprite.RootTrans != null)
                            continue;

                        //查宠物
                        var skitE = ObjectsManager.GetSpriteEnumerator();
                        while (skitE.MoveNext())
                        {
                            if (skitE.Current.Value.SpriteType == GSpriteTypes.Monster)
                            {
                                MonsterSprite monsterSprite = skitE.Current.Value as MonsterSprite;
                                if (monsterSprite != null && monsterSprite.MData.MasterRoleID > 0
                                    && monsterSprite.MData.MasterRoleID == Global.Data.roleData.RoleID)
                                {
                                    mPetSprite = monsterSprite;
                                    break;
                                }
                            }
                        }
                        if (mPetSprite != null)
                            continue;
                    }
                    return list[i];
                }
                return -2;
            }
            else
            {
                // Normal skills are scanned in list order. Each one must have a config and skill
                // data, remaining casts if it has a cast limit, no cooldown, option approval and
                // enough magic.
                List<int> list = AldaRix.GameLogic.SkillJoystick.AutoFightSkillList;
                for (int i = 0; i < list.Count; i++)
                {
                    var magicId = list[i];
                    var skillData = SkillManager.GetSkillDataByID(magicId);
                    var magicVO = MagicInfoVO.GetMagicInfoVO(magicId);
                    if (magicVO == null || skillData == null) continue;
                    if (magicVO.MaxCastCount > 0 && skillData.XDCount <= 0) continue;//技能没次数

                    if (SkillManager.IsSkillInCD(magicId))
                        continue;

                    if (!GameInstance.LocalData.AutoFightData.CanUseMagic(magicId))
                        continue;

                    if (!SkillNeedMagicVOk(magicId))
                        continue;

                    //是否是要求有宠物类型技能
                    if (GameInstance.LocalData.AutoFightData.IsPetSkill(magicId))
                    {
                        if (mPetSprite != null && mPetSprite.VLife > 0 && mPetSprite.RootTrans != null)
                            continue;

                        mPetSprite = null;
                        //查宠物
                        var skitE = ObjectsManager.GetSpriteEnumerator();
                        while (skitE.MoveNext())
                        {
                            if (skitE.Current.Value.SpriteType == GSpriteTypes.Monster)
                            {
                                MonsterSprite monsterSprite = skitE.Current.Value as MonsterSprite;
                                // Unlike the transform branch, this search clears the cache first
                                // and accepts only monsters of type DSPetMonster.
                                if (monsterSprite != null
                                    && monsterSprite.MonsterType == MonsterTypes.DSPetMonster
                                    && monsterSprite.MData.MasterRoleID > 0
                                    && monsterSprite.MData.MasterRoleID == Global.Data.roleData.RoleID)
                                {
                                    mPetSprite = monsterSprite;
                                    break;
                                }
                            }
                        }
                        if (mPetSprite != null)
                            continue;
                    }
                    return magicId;
                }
                return -1;
            }
    }

        public bool SkillNeedMagicVOk(int skillID)
        {
            // A negative cost counts as 0. Example: a cost of -5 needs only 0 magic, while a cost
            // of 30 needs at least 30.
            return Global.Data.roleData.MagicV >=
                   MathUtils.GMax(0, MagicInfoVO.GetSkillUsedMagicV(skillID));
        }

		public bool CanAttack(GSprite attacker, GSprite defenser, int distance)
		{
			if (defenser == null)
				return false;

			// A negative distance counts as in range. The attacker is not checked for null.
			if (distance < 0)
				return true;

			return MovingUtils.InCircle(attacker.Coordinate, defenser.Coordinate, distance);
		}
		#endregion

		#region Pick Up GoodsPack
		/// <summary>
		/// Counts grid cells that hold goods, not single packs.
		/// </summary>
		public bool HasPickableGoodsPack { get { return PreparePickUpGoodsPacks.Count > 0; } }	//整个地图            

        /// <summary>
        /// 会检查物品是否存在，不存在则弃。 Line: 0  1  2...  Column: 0  1  2 ...
        /// x = index / width;
        ///	y = index % width;
        /// </summary>
        /// <param name="goodsPack"></param>
        public void AddPickableGoodsPack(GGoodsPack goodsPack, Point coor)
        {
            // Goods with no config entry are ignored. The cell comes from coor unless coor is
            // Point.zero, in which case the pack's own coordinate is used.
            var goodsVo = FlatBufferVO<GoodVO>.Instance.GetData(goodsPack.GoodsID);
            if (goodsVo == null) return; //未知物品

            Point p = Point.zero;

            if (coor != Point.zero)
            {
                p = CurrentMapData.CentiMeter2Grid(coor.X, coor.Y);
            }
            else
            {
                p = CurrentMapData.CentiMeter2Grid(goodsPack.Coordinate.X, goodsPack.Coordinate.Y);
            }

            // Key is X * MapWidth + Y. Example: MapWidth 200 and grid (3,7) give 607. Two cells
            // get the same key only when Y reaches MapWidth.
            int key = p.X * CurrentMapData.MapWidth + p.Y;
            // Several packs on the same cell share one list. Lists are created with one pack and
            // only removed as a whole, so they are never empty.
            if (PreparePickUpGoodsPacks.ContainsKey(key))
            {
                PreparePickUpGoodsPacks[key].Add(goodsPack);
            }
            else
            {
                List<GGoodsPack> arrGoodsPack = new List<GGoodsPack>();
                arrGoodsPack.Add(goodsPack);
                PreparePickUpGoodsPacks[key] = arrGoodsPack;
            }
        }
        /// <summary>
        /// Moves every pack in the cell under the given coordinate that is not DropOut into
        /// CanPickUpGoodsPacks, then removes the cell. It returns the last pack scanned, even one
        /// marked DropOut, or null when the cell is empty.
        /// </summary>
        public GGoodsPack RemoveGoodsPackAtPos(Point coordinate)
        {
            GGoodsPack tempGoodsPack = null;
            Point p = CurrentMapData.CentiMeter2Grid(coordinate.X, coordinate.Y);

            int key = p.X * CurrentMapData.MapWidth + p.Y;
            List<GGoodsPack> arrGoodsPacks = null;
            PreparePickUpGoodsPacks.TryGetValue(key, out arrGoodsPacks);
            if (arrGoodsPacks != null)
            {
                for (int i = 0; i < arrGoodsPacks.Count; i++)
                {
					tempGoodsPack = arrGoodsPacks[i];
                    if (tempGoodsPack != null && tempGoodsPack.DropOut == false)
                    CanPickUpGoodsPacks.Add(tempGoodsPack);
                }
            }
            PreparePickUpGoodsPacks.Remove(p.X * CurrentMapData.MapWidth + p.Y);
            return tempGoodsPack;
        }

        /// <summary>
        /// 获得最近的可以拾取的物品.没有则返回null
        /// </summary>
        /// <param name="centerGrid"></param>
        /// <param name="gridRadius">取值范围 (半径为gridRadius的方形内):视野参考,有区域限制则为区域限制大小</param>
        public GGoodsPack GetNearestPickableGoodsPack(Point centerGrid, int gridRadius = 6)
        {
            if (!HasPickableGoodsPack) return null;

            GGoodsPack ret = null;
            // Distances are counted in grid steps (|dx| + |dy|), measured from the first pack in
            // each cell. Example: center (10,10) and pack (13,6) give 7. Cells 1000 or more steps
            // away, and obstructed cells, are never returned.
            long dis = 1000;

            if (PreparePickUpGoodsPacks.Count > 0)
            {

                var keys = PreparePickUpGoodsPacks.GetEnumerator();
                while (keys.MoveNext())
                {
                    Point p = CurrentMapData.CentiMeter2Grid(keys.Current.Value[0].Coordinate);
                    int r1 = p.X - centerGrid.X;
                    r1 = r1 > 0 ? r1 : -r1;
                    int r2 = p.Y - centerGrid.Y;
                    r2 = r2 > 0 ? r2 : -r2;
                    int r = r1 + r2;
                    if (r < dis && !CurrentMapData.OnObstructionByGrid(p, 0))
                    {
                        ret = keys.Current.Value[0];
                        dis = r;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 物品存在超时，自动放弃拾取    现改为时间到整体fly
        /// </summary>
        public void PickUpOverTime()
        {
            // On auto-pick maps, all pending packs are flushed once GetPickUpOverTime has passed
            // since lastPickTime. On other maps, the flush is scheduled after AutoCollectTime
            // milliseconds, converted to seconds. In both cases packs that are already ready are
            // sent at the end.
            if (HasPickableGoodsPack)
            {
                if (SettingMapVO.IsAutoPickMap())	//自动拾取的直接提前扔了
                {
                    if (Time.milliseconds - lastPickTime < GetPickUpOverTime)
                    {
                        return;
                    }

                    PushToCanPickUpList(null);
                }
                else //手动拾取的延时后扔了
                {
                    float t = UnifiedConfig.SpecialPara.GetIntData("AutoCollectTime") * 0.001f;
                    Singleton<TMTimer>.Instance.CreateTask(0, 1, t, PushToCanPickUpList, null);
                }
            }
            PickupGoodInWorld();
        }

        public void PushToCanPickUpList(object custonData)
        {
            if (PreparePickUpGoodsPacks != null && PreparePickUpGoodsPacks.Count > 0)
            {
                var pe = PreparePickUpGoodsPacks.GetEnumerator();
                while (pe.MoveNext())
                {
                    // Packs are moved as they are, including those marked DropOut.
                    // PickupGoodInWorld later leaves those in the ready list.
                    CanPickUpGoodsPacks.AddRange(pe.Current.Value);
                }
                PreparePickUpGoodsPacks.Clear();
            }
        }

        public void PickupGoodInWorld()
        {
            if (CanPickUpGoodsPacks.Count > 0)
            {
                for (int i = 0; i < CanPickUpGoodsPacks.Count; i++)
                {
                    if (!CanPickUpGoodsPacks[i].DropOut)
                    {
                        // Each ready pack is sent to the server with the leader's role ID and then
                        // removed from the list. Decrementing i keeps the next element from being
                        // skipped after the removal.
                        GameInstance.Game.GameScene.ServerDelGoodsPack(CanPickUpGoodsPacks[i].SceneID, Leader.RoleID);
                        CanPickUpGoodsPacks.RemoveAt(i);
                        i--;
                    }
                }
            }
        }
        #region Pick Up

        /// <summary>
        /// Returns true while a pickup walk is active or has just started, so the caller holds off
        /// other auto-fight actions.
        /// </summary>
        private bool PickUp()
        {
            if (!HasPickableGoodsPack)
            {
                if (!HasPickableGoodsPack)
                {
                    GameInstance.LocalData.IsPickingUp = false;
                }

                // lastPickTime follows the last moment with no pending goods. PickUpOverTime's
                // delay therefore counts from roughly when goods first appeared.
                lastPickTime = Time.milliseconds;
                return false;
            }

            if (!SettingMapVO.IsAutoPickMap())
                return false;

            // No pickup starts while the leader is attacking or jumping, or casting a skill other
            // than MoveAndNoRotate.
            if (Leader.RoleAction.ActiveState == GActions.Magic
                && Leader.SkillMoveType != GSkillMoveType.MoveAndNoRotate)
                return false;

            if (Leader.RoleAction.ActiveState == GActions.Attack)
                return false;

            if (Leader.RoleAction.ActiveState == GActions.Jump)
                return false;

            GGoodsPack pack = null;
            // While picking, the state ends only if the leader has not moved since EndPickTime.
            // Any movement pushes EndPickTime 200 ms ahead, so a leader that keeps moving stays in
            // the picking state.
            if (GameInstance.LocalData.IsPickingUp)
            {
                //停止触发条件:正在拾取,角色位置不变,且超时没有撤销状态
                //停止恢复自动战斗条件: 已拾取 或者 不可拾取
                if (leaderX == Leader.Coordinate.X && leaderY == Leader.Coordinate.Y)//角色位置不变
                {
                    if (Time.milliseconds > EndPickTime)	//超时没有撤销状态
                    {
                        //这种情况极有可能是由于物品已生成等时候刚好制作了寻路时的指示器，导致寻路失败，进而再也不能拾取了
                        GameInstance.LocalData.IsPickingUp = false;
                        return false;
                    }
                }
                else
                {
                    leaderX = Leader.Coordinate.X;
                    leaderY = Leader.Coordinate.Y;
                    EndPickTime = Time.milliseconds + 200; //拾取换地点时重置结束时间
                }
                return true;
            }
            else //整体检测拾取
            {
                // Takes the nearest pack cell. Failing the walkable check or the pathfinding
                // releases a cell into the ready list instead of walking to it.
                pack = GetNearestPickableGoodsPack(CurrentMapData.CentiMeter2Grid(Leader.Coordinate), 5); //自动战斗时当前地图采取5个格子的距离进行拾取
                if (pack != null && !pack.DropOut)
                {
                    if (!CanWalk(CurrentMapData.CentiMeter2Grid(pack.Coordinate), Leader)) //可走判定检测
                    {
                        RemoveGoodsPackAtPos(Leader.Coordinate); //没找到路就直接收了
                        GameInstance.LocalData.IsPickingUp = false;
                        return false;
                    }

                    //拾取最近的物品,找不到路的直接收为可拾取物品,加入拾取队列
                    if (!GameInstance.Game.GameScene.AutoFindRoad(MapCode, (Point3D)pack.Coordinate, null, ExtActionTypes.EXTACTION_AUTOFIGHTPACKUP, 0, false))
                    {
                        RemoveGoodsPackAtPos(Leader.Coordinate); //没找到路就直接收了
                        GameInstance.LocalData.IsPickingUp = false;
                        return false;
                    }

                    // A successful path to a pack clears the combat lock, so the pickup walk isn't
                    // cut short by an attack.
                    Leader.LockedSpriteID = 0;  // 取消正在锁定的目标
                    GameInstance.LocalData.IsPickingUp = true;
                    return true;
                }
                else //不需要拾取，清标记
                {
                    GameInstance.LocalData.IsPickingUp = false;
                    return false;
                }
            }
        }

        /// <summary>
        /// On auto-pick maps, releases the packs in the leader's current cell into the ready list.
        /// </summary>
        public void TryPickUp()
        {
            if (SettingMapVO.IsAutoPickMap() && PreparePickUpGoodsPacks.Count > 0)
            {
                RemoveGoodsPackAtPos(Leader.Coordinate);
            }
        }

        #endregion

        #endregion

        #region 传送
        public void ToMapConversionByTeleport(TeleportVO vo)
        {
            CancelAutoCollect();
            // The flag is set before the conversion request, so other code can see that a map
            // change is pending.
            GameInstance.LocalData.WaitingForMapChange = true;
            GameInstance.Game.SpriteMapConversion(vo.Key, vo.To, vo.ToX, vo.ToY, vo.ToDirection);
        }

        public void PlayMapTravelAnimate(string PlayTravelTitleKey, float PlayTravelTime, Action action)
        {
            // Requests come within TeleportInterval milliseconds of the last one are rejected with
            // a hint; a gap exactly equal to the interval is also rejected.
            if (Time.milliseconds - mLastMapTravelTime <= UnifiedConfig.SpecialPara.GetIntData("TeleportInterval"))
            {
                Super.HintMainText("MapTravelTooFrequently", false, false);
                return;//防止过频使用传送阵不爽
            }
            mLastMapTravelTime = Time.milliseconds;
            CancelAutoFindRoad(true);
            CancelAutoCollect();
            // Puts the leader in a ground or air sub-state first. A leader in a jump or a glide
            // keeps its current action until that finishes.
            if (Leader.RoleAction.IsOnGround)
                Leader.RoleAction.SetAction(GActions.GroundSubState);
            else if (!Leader.RoleAction.IsJumpState && Leader.RoleAction.ActiveState != GActions.Glide)
                Leader.RoleAction.SetAction(GActions.AirSubState);
            Leader.RoleAction.Vars.IsTravelSameMap = false;
            Leader.RoleAction.Vars.IsAdvanceTravel = false;

            // The travel flags, the title key, the time and the finish callback are stored on the
            // role action before MapTravel is set, so they are in place when it runs.
            Leader.RoleAction.Vars.IsOnlyPlayTravelAn = true;
            Leader.RoleAction.Vars.TravelAnPlayFinish = action;
            Leader.RoleAction.Vars.PlayTravelTitleKey = PlayTravelTitleKey;
            Leader.RoleAction.Vars.PlayTravelTime = PlayTravelTime;
            // MapTravel is set after auto-fight cancels, after a jump or glide ends, or at once
            // when neither applies.
            if (GameInstance.LocalData.AutoFightData.Fighting)
            {
                CancelAutoFight(() =>
                {
                    Leader.RoleAction.SetTargetAction(GActions.MapTravel);
                } , 0);
            }
            else if (Leader.RoleAction.IsJumpState ||
                     Leader.RoleAction.ActiveState == GActions.Glide)
            {
                Leader.RoleAction.JumpGlideOverAction = (isGround) =>
                {
                    Leader.RoleAction.SetTargetAction(GActions.MapTravel);
                };
            }
            else
            {
                Leader.RoleAction.SetTargetAction(GActions.MapTravel);
            }
        }


        #endregion

        #endregion
    }
}
