/*
 * Picks and follows targets for the leader's automatic combat. Two scan methods sort hostile
 * sprites into buckets and return the nearest one from the first bucket that has any, each with
 * its own bucket order and distance cap. StartAutoFight and CancelAutoFight switch the mode on and
 * off through AutoFightData.Fighting and the mCancellingAutoFight,
 * isWaitingMagicActionToCancelAutoFight and mAutoFightEndEvent fields;
 * CancelAutoFightButWaitingMagic finishes a cancel that was put off during a spell.
 * ProcessLeaderAutoFight is the per-tick entry: it runs the gate checks in order, then picks,
 * keeps or re-picks Leader.LockedSpriteID, and hands off to attack or no-enemy handling.
 */
using System;
using System.Collections.Generic;

using ZalbeRia;

using AldaRix.Grid;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    public partial class GameScene
    {
        #region 自动战斗

        /// <summary>
        /// Collects candidates into four shared member lists that are cleared on each call, so
        /// results from an earlier scan never leak into this one. Buckets are tried in a fixed
        /// order: requested ID, summons and other players, bosses, plain monsters. The first bucket
        /// that gives a target wins, even if a later bucket holds something closer. Returns null
        /// when the leader's NewLifeV is zero or below, or when nothing qualifies.
        /// </summary>
        public GSprite Private_SeekTargetOnFightArea(bool isAutoFighting, int targetMonsterID = -1)
        {
            GSprite resTarget = null;
            if (Global.Data.roleData.NewLifeV <= 0)
            {
                return resTarget;
            }

            mAutoSeekBossSprites.Clear();
            mAutoSeekCallMonsterAndPeople.Clear();
            mAutoSeekMonsters.Clear();
            mAutoSeekTargetSprites.Clear();
            // Starts at int.MaxValue, so there is no distance cap on this map type. It only drops
            // when a target is picked, and that bucket then returns at once.
            int dist = int.MaxValue;

            Dictionary<long, GSprite>.Enumerator objetEnum = ObjectsManager.GetSpriteEnumerator();
            while (objetEnum.MoveNext())
            {
                GSprite sp = objetEnum.Current.Value;
                // Skips sprites with no valid RoleID and hidden sprites. The checks that follow
                // also drop sprites in a safe region, non-hostile sprites and dead sprites before
                // any sorting.
                if (sp.RoleID <= 0 || sp.HideState)
                {
                    continue;
                }

                if (InSafeRegion(sp))
                {
                    continue;
                }

                if (!Global.IsOpposition(Leader, sp, true))
                {
                    continue;
                }

                if (sp.IsDeath || sp.VLife <= 0)
                {
                    continue;
                }

                if (sp.SpriteType == GSpriteTypes.Monster)
                {
                    MonsterSprite notZftTarget = sp as MonsterSprite;
                    // Monster types this predicate accepts are left out entirely and never reach
                    // any bucket.
                    if (!MonsterTypeBehaviour.IsAvoidAutoFightTypeInBattleField((int)notZftTarget.MonsterType))
                    {
                        // A MoDong monster is kept only when its monsterVo has a Flags array with
                        // at least two entries. A missing VO, missing Flags or a shorter array
                        // skips it.
                        if (notZftTarget.MonsterType == MonsterTypes.MoDong && (null == notZftTarget.monsterVo || null == notZftTarget.monsterVo.Flags || notZftTarget.monsterVo.Flags.Length < 2))
                        {
                            //暂时是不允许自动打  魔旦 只能引导自动战斗
                            continue;
                        }
                        MonsterActionCtl actionCtl = notZftTarget.MonsterAction;
                        // Monsters still in their Birth action state are not targeted until that
                        // state ends.
                        if (actionCtl != null && actionCtl.GetCurrentState() == ActionState.Birth)
                        {
                            continue;
                        }
                        if (!Private_CanAttackTargetByOption(isAutoFighting, sp))
                        {
                            continue;
                        }
                        // When a specific ExtensionID is requested, only matching monsters are
                        // kept and every other monster is dropped. They do not fall through to the
                        // other buckets.
                        if (-1 < targetMonsterID)
                        {
                            if (targetMonsterID != sp.ExtensionID)
                            {
                                continue;
                            }
                            mAutoSeekTargetSprites.Add(sp);
                        }
                        else if (MonsterTypeBehaviour.IsAutoFightBossTypeInBattleField((int)notZftTarget.MonsterType))
                        {
                            mAutoSeekBossSprites.Add(sp);
                        }
                        else if ((MonsterTypes.DSPetMonster == notZftTarget.MonsterType || notZftTarget.MonsterType == MonsterTypes.Pet || notZftTarget.MData.MasterRoleID > 0) && notZftTarget.MData.MasterRoleID != Global.Data.roleData.RoleID)
                        {
                            mAutoSeekCallMonsterAndPeople.Add(sp);
                        }
                        else
                        {
                            mAutoSeekMonsters.Add(sp);
                        }
                    }
                }
                else if (sp.SpriteType == GSpriteTypes.Other)
                {
                    mAutoSeekCallMonsterAndPeople.Add(sp);
                }
                else if (sp.SpriteType == GSpriteTypes.BOSS)
                {
                    mAutoSeekBossSprites.Add(sp);
                }

            }

            if (mAutoSeekTargetSprites.Count > 0)
            {
                resTarget = null;
                for (int i = 0; i < mAutoSeekTargetSprites.Count; i++)
                {
                    GSprite sp = mAutoSeekTargetSprites[i];

                    int ndist = (int)MovingUtils.GetTwoPointDistance(Leader.Coordinate, sp.Coordinate);
                    // Requested targets and summons must also pass CanAttackFlyOther. The boss and
                    // plain monster loops below skip that check.
                    if (ndist < dist && CanAttackFlyOther(sp))
                    {
                        dist = ndist;
                        resTarget = sp;
                    }
                }
                // If every candidate failed CanAttackFlyOther, resTarget stays null and dist stays
                // at int.MaxValue, so the next bucket is searched with no cap.
                if (resTarget != null)
                { return resTarget; }
            }

            if (mAutoSeekCallMonsterAndPeople.Count > 0)
            {
                resTarget = null;
                for (int i = 0; i < mAutoSeekCallMonsterAndPeople.Count; i++)
                {
                    GSprite sp = mAutoSeekCallMonsterAndPeople[i];
                    int ndist = (int)MovingUtils.GetTwoPointDistance(Leader.Coordinate, sp.Coordinate);
                    if (ndist < dist && CanAttackFlyOther(sp))
                    {
                        dist = ndist;
                        resTarget = sp;
                    }
                }
                if (resTarget != null)
                {
                    return resTarget;
                }
            }
            if (mAutoSeekBossSprites.Count > 0)
            {
                resTarget = null;
                for (int i = 0; i < mAutoSeekBossSprites.Count; i++)
                {
                    GSprite sp = mAutoSeekBossSprites[i];
                    int ndist = (int)MovingUtils.GetTwoPointDistance(Leader.Coordinate, sp.Coordinate);
                    if (ndist < dist)
                    {
                        dist = ndist;
                        resTarget = sp;
                    }
                }
                if (resTarget != null)
                {
                    return resTarget;
                }
            }
            if (mAutoSeekMonsters.Count > 0)
            {
                // mAutoSeekMonsters only ever receives MonsterSprite instances in the scan above,
                // so the cast here does not yield null.
                MonsterSprite Target = null;
                for (int i = 0; i < mAutoSeekMonsters.Count; i++)
                {
                    Target = mAutoSeekMonsters[i] as MonsterSprite;
                    int ndist = (int)MovingUtils.GetTwoPointDistance(Leader.Coordinate, Target.Coordinate);
                    if (ndist < dist)
                    {
                        dist = ndist;
                        resTarget = Target;
                    }
                }
                if (resTarget != null)
                {
                    // On the ZhanMengZhanChang map, when the nearest plain monster is a
                    // LangHunTower, the nearest BingBoss or HuoBoss in the same list is taken
                    // instead. If neither exists, the tower is kept.
                    if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ZhanMengZhanChang)
                    {
                        MonsterSprite mon = resTarget as MonsterSprite;
                        if (mon != null && mon.MonsterType == MonsterTypes.LangHunTower)
                        {
                            // Uses a separate distance so the boss comparison is not held to the
                            // tower's distance. For example, with the tower at 50 and a BingBoss
                            // at 300, the BingBoss is still chosen.
                            int dist2 = int.MaxValue;
                            for (int i = 0; i < mAutoSeekMonsters.Count; i++)
                            {
                                Target = mAutoSeekMonsters[i] as MonsterSprite;
                                if (Target.MonsterType == MonsterTypes.BingBoss || Target.MonsterType == MonsterTypes.HuoBoss)
                                {
                                    int ndist = (int)MovingUtils.GetTwoPointDistance(Leader.Coordinate, Target.Coordinate);
                                    if (ndist < dist2)
                                    {
                                        dist2 = ndist;
                                        resTarget = Target;
                                    }
                                }
                            }
                        }
                    }
                    return resTarget;
                }
            }
            return resTarget;
        }

        /// <summary>
        /// 洛兰城战 找怪逻辑
        /// </summary>
        public GSprite Private_SeekTargetOnLuoLanChengZhan(bool isAutoFighting, int targetMonsterID = -1)
        {
            // Runs the same scan and filters as the battlefield version but tries buckets in a
            // different order: requested ID, bosses, plain monsters, then summons and other
            // players. No candidate is checked with CanAttackFlyOther, and a configured value caps
            // the search distance.
            GSprite resTarget = null;
            if (Global.Data.roleData.NewLifeV <= 0)
            {
                return resTarget;
            }

            mAutoSeekBossSprites.Clear();
            mAutoSeekCallMonsterAndPeople.Clear();
            mAutoSeekMonsters.Clear();
            mAutoSeekTargetSprites.Clear();
            // The cap is read from LLCZ_Text32, or from ZQ_GongChengNew9 on the ZQ new map. Only
            // targets strictly closer than the cap can be chosen. A cap of 0 or less turns into
            // int.MaxValue, which means no limit.
            int dist = UnifiedConfig.SpecialPara.GetIntData("LLCZ_Text32");
            if (MapGameModeUtil.IsZQLuoLanChengZhanNew())
            {
                dist = UnifiedConfig.SpecialPara.GetIntData("ZQ_GongChengNew9");//距离主角怪物的距离大于此值  不自动打
            }

            if (dist <= 0)
            {
                dist = int.MaxValue;
            }
            
            Dictionary<long, GSprite>.Enumerator objetEnum = ObjectsManager.GetSpriteEnumerator();
            while (objetEnum.MoveNext())
            {
                GSprite sp = objetEnum.Current.Value;
                if (sp.RoleID <= 0 || sp.HideState)
                {
                    continue;
                }

                if (InSafeRegion(sp))
                {
                    continue;
                }

                if (!Global.IsOpposition(Leader, sp, true))
                {
                    continue;
                }

                if (sp.IsDeath || sp.VLife <= 0)
                {
                    continue;
                }

                if (sp.SpriteType == GSpriteTypes.Monster)
                {
                    MonsterSprite notZftTarget = sp as MonsterSprite;
                    // Uses the city-battle variants of the avoid and boss type predicates instead
                    // of the battlefield ones.
                    if (!MonsterTypeBehaviour.IsAvoidAutoFightTypeInCityBattle((int)notZftTarget.MonsterType))
                    {
                        if (notZftTarget.MonsterType == MonsterTypes.MoDong && (null == notZftTarget.monsterVo || null == notZftTarget.monsterVo.Flags || notZftTarget.monsterVo.Flags.Length < 2))
                        {
                            continue;
                        }

                        MonsterActionCtl actionCtl = notZftTarget.MonsterAction;
                        if (actionCtl != null && actionCtl.GetCurrentState() == ActionState.Birth)
                        {
                            continue;
                        }

                        if (!Private_CanAttackTargetByOption(isAutoFighting, sp))
                        {
                            continue;
                        }

                        if (-1 < targetMonsterID)
                        {
                            if (targetMonsterID != sp.ExtensionID)
                            {
                                continue;
                            }
                            mAutoSeekTargetSprites.Add(sp);
                        }
                        else if (MonsterTypeBehaviour.IsAutoFightBossTypeInCityBattle((int)notZftTarget.MonsterType))
                        {
                            mAutoSeekBossSprites.Add(sp);
                        }
                        else if ((MonsterTypes.DSPetMonster == notZftTarget.MonsterType || notZftTarget.MonsterType == MonsterTypes.Pet || notZftTarget.MData.MasterRoleID > 0) && notZftTarget.MData.MasterRoleID != Global.Data.roleData.RoleID)
                        {
                            mAutoSeekCallMonsterAndPeople.Add(sp);
                        }
                        else
                        {
                            mAutoSeekMonsters.Add(sp);
                        }
                    }
                }
                else if (sp.SpriteType == GSpriteTypes.Other)
                {
                    mAutoSeekCallMonsterAndPeople.Add(sp);
                }
                else if (sp.SpriteType == GSpriteTypes.BOSS)
                {
                    mAutoSeekBossSprites.Add(sp);
                }
            }

            if (mAutoSeekTargetSprites.Count > 0)
            {
                resTarget = null;
                for (int i = 0; i < mAutoSeekTargetSprites.Count; i++)
                {
                    GSprite sp = mAutoSeekTargetSprites[i];

                    int ndist = (int)MovingUtils.GetTwoPointDistance(Leader.Coordinate, sp.Coordinate);
                    // Because dist starts at the cap, a bucket whose members are all at or beyond
                    // it yields null and the search moves to the next bucket. For example, with a
                    // cap of 800, a requested monster at 900 is ignored.
                    if (ndist < dist)
                    {
                        dist = ndist;
                        resTarget = sp;
                    }
                }
                if (resTarget != null)
                { return resTarget; }
            }

            if (mAutoSeekBossSprites.Count > 0)
            {
                resTarget = null;
                for (int i = 0; i < mAutoSeekBossSprites.Count; i++)
                {
                    GSprite sp = mAutoSeekBossSprites[i];
                    int ndist = (int)MovingUtils.GetTwoPointDistance(Leader.Coordinate, sp.Coordinate);
                    if (ndist < dist)
                    {
                        dist = ndist;
                        resTarget = sp;
                    }
                }
                if (resTarget != null)
                {
                    return resTarget;
                }
            }

            if (mAutoSeekMonsters.Count > 0)
            {
                MonsterSprite Target = null;
                for (int i = 0; i < mAutoSeekMonsters.Count; i++)
                {
                    Target = mAutoSeekMonsters[i] as MonsterSprite;
                    int ndist = (int)MovingUtils.GetTwoPointDistance(Leader.Coordinate, Target.Coordinate);
                    if (ndist < dist)
                    {
                        dist = ndist;
                        resTarget = Target;
                    }
                }
                if (resTarget != null)
                {
                    return resTarget;
                }
            }
            
            if (mAutoSeekCallMonsterAndPeople.Count > 0)
            {
                resTarget = null;
                for (int i = 0; i < mAutoSeekCallMonsterAndPeople.Count; i++)
                {
                    GSprite sp = mAutoSeekCallMonsterAndPeople[i];
                    int ndist = (int)MovingUtils.GetTwoPointDistance(Leader.Coordinate, sp.Coordinate);
                    if (ndist < dist)
                    {
                        dist = ndist;
                        resTarget = sp;
                    }
                }
                if (resTarget != null)
                {
                    return resTarget;
                }
            }
            
            return resTarget;
        }

        public void StartAutoFight(bool isFubenBegin = false, int targetMonsterID = -1, bool forceFight = false)
        {
            // forceFight skips both the dungeon-start setting check and the feature-open check.
            // The leader, teleport, transport and safe-region checks below still apply.
            if (!forceFight)
            {
                // At dungeon start, auto fight stays off when the player has turned FightHelpOpen
                // off in settings. A null roleData or null settings does not block it.
                if (isFubenBegin && Global.Data.roleData != null && Global.Data.roleData.sysSettingData != null && !Global.Data.roleData.sysSettingData.FightHelpOpen)
                {
                    return;
                }
                if (!SystemOpen.IsGongNengOpend(SystemOpenID.AutoFight, false, false, false))
                {
                    return;
                }
            }

            // Picking-up is cleared before any early return, so even a start that fails further
            // down stops pickup mode.
            GameInstance.LocalData.IsPickingUp = false;
            if (Leader == null || Global.Data.roleData.LifeV <= 0)
            {
                return;
            }
            if (Leader.RoleAction != null && Leader.RoleAction.ActiveState == GActions.Teleport)
            {
                return;
            }
            if (ZMChuanDaoHotfixGameInterface.IsDuringChuanDao(true))
            {
                return;
            }

            // Inside a safe region the start is refused on every map except TaiLaShiLian. A hint
            // is shown unless the map is BloodCastle, ShiJieZhiZhu or LuoLanChengZhan.
            if (Leader.IsInSafeRegion)
            {
                MapGameMode mapmodeState = MapGameModeUtil.GetMapSceneUIClass();
                if (mapmodeState != MapGameMode.TaiLaShiLian)
                {
                    if (mapmodeState != MapGameMode.BloodCastle && mapmodeState != MapGameMode.ShiJieZhiZhu && mapmodeState != MapGameMode.LuoLanChengZhan)
                    {
                        Super.HintMainText(Global.GetLang("STR_101330"), false, false);
                    }
                    return;
                }
            }

            // Does nothing if auto fight is already running, so a repeated start cannot reset the
            // fight point or the target type.
            if (GameInstance.LocalData.AutoFightData.Fighting)
            {
                return;
            }

            CancelAutoCollect();
            CancelAutoFindRoad(true);
            // FightTargetType holds the requested monster ID, or -1 for any monster.
            // Private_AutoFight_FindEnemy later passes it to the target search.
            GameInstance.LocalData.AutoFightData.FightTargetType = targetMonsterID;
            AttackingMeMonsterID = -1;
            NextRecheckAreaFight = 0;
            GameInstance.LocalData.AutoFightData.FightStartTicks = Time.milliseconds;
            // Stores where the fight began. FindEnemy, HasLockedID and NotFindEnemy use this point
            // as the place to walk back to and as the centre of server monster searches.
            GameInstance.LocalData.AutoFightData.FightPoint = new Point(Leader.Coordinate.X, Leader.Coordinate.Y);

            GSprite autoTarget = AutoTargetSprite;
            // A pending AutoTargetSprite becomes the initial lock only when no specific monster is
            // requested and it is a hostile monster inside the auto-fight area. Either way it is
            // cleared below so it is used at most once.
            if (targetMonsterID == -1 && autoTarget != null && autoTarget.SpriteType == GSpriteTypes.Monster && Private_IsInAutoFightArea(autoTarget) && Global.IsOpposition(Leader, autoTarget, true))
            {
                Leader.LockedSpriteID = autoTarget.RoleID;
            }
            if (autoTarget != null)
            {
                AutoTargetSprite = null;
            }

            // Start passes 1 to SpriteAutoFight and CancelAutoFight passes 3, along with the
            // pick-up flags or the end type.
            GameInstance.Game.SpriteAutoFight(1, GameInstance.LocalData.AutoFightData.AutoPickThingFlags);
        }

        public void CancelAutoFight(Action magicAdminEnd = null, int endType = 0)
        {
            // When auto fight is not running, the callback is invoked at once, so callers can rely
            // on it being called either now or after teardown.
            if (!GameInstance.LocalData.AutoFightData.Fighting)
            {
                if (magicAdminEnd != null)
                {
                    magicAdminEnd();
                }
                return;
            }

            // Refreshing LastHandleTime restarts the idle timer that Private_AutoFight_OtherCheck
            // uses to restart auto fight on its own.
            GameInstance.LocalData.LastHandleTime = Time.milliseconds;
            // A second cancel during a cancel only replaces the pending callback, and only when a
            // new one is given. A null callback keeps the earlier one.
            if (mCancellingAutoFight)
            {
                if (magicAdminEnd != null)
                {
                    mAutoFightEndEvent = magicAdminEnd;
                }
                return;
            }

            WaittingTime = 0;
            mCancellingAutoFight = true;
            mAutoFightEndEvent = magicAdminEnd;
            // When the leader is mid-spell, teardown is put off. Fighting stays true, and
            // CancelAutoFightButWaitingMagic calls this method again once the Magic action ends.
            if (Leader.Action == GActions.Magic)
            {
                // If IsCancelWaitingAttack is set, the queued spell is dropped and the attack
                // stopped. isEndAutoFight then makes Private_AutoFight_OtherCheck stop the
                // per-tick logic while the cancel is pending.
                if (GameInstance.LocalData.AutoFightData.IsCancelWaitingAttack)
                {
                    Leader.RoleAction.Vars.TryMagicID = 0;
                    Leader.RoleAction.Vars.StopAttack = true;
                    isEndAutoFight = true;
                }
                isWaitingMagicActionToCancelAutoFight = true;
                // The cancelling flag is cleared so the deferred call from
                // CancelAutoFightButWaitingMagic goes through the full teardown instead of
                // stopping at the re-entry check.
                mCancellingAutoFight = false;
            }
            else
            {
                GameInstance.LocalData.AutoFightData.IsCancelWaitingAttack = false;
                isEndAutoFight = false;
                GameInstance.LocalData.IsPickingUp = false;
                // Fighting becomes false here, before the UI event and callback dispatch, so
                // handlers see auto fight as already off.
                GameInstance.LocalData.AutoFightData.Fighting = false;
                GameInstance.LocalData.AutoFightData.CancelFightingNum = 0;
                Leader.LockedSpriteID = 0;
                NextRecheckAreaFight = 0;
                GameInstance.Game.SpriteAutoFight(3, endType);
                Leader.LockedSpriteID = 0;
                Leader.Motor2D.StopMove();
                UIEventCenter.Instance.Execute(AldaRix.GameLogic.EventType.AutoFight, new object[] { false });
                // The stored callback is fired, or put off until a forced move ends, only after
                // all state has been reset.
                SendEventForAutoFight();
                mCancellingAutoFight = false;
            }
        }

        public void CancelAutoFightButWaitingMagic()
        {
            // Does nothing until a cancel was put off and the leader's action has left Magic. It
            // then replays the cancel with the saved callback and end type 0.
            if (isWaitingMagicActionToCancelAutoFight && Leader.Action != GActions.Magic)
            {
                isWaitingMagicActionToCancelAutoFight = false;
                CancelAutoFight(mAutoFightEndEvent, 0);
            }
        }

        public void SendEventForAutoFight()
        {
            // The callback is cleared after it runs, so each stored callback fires at most once.
            if (mAutoFightEndEvent == null)
            {
                return;
            }

            if (!Leader.IsMoving)
            {
                mAutoFightEndEvent();
                mAutoFightEndEvent = null;
            }
            else if (Leader.Motor2D.MoveType == EMoveType.ForceMove)
            {
                Leader.Motor2D.OnMoveFinish = (GSprite s) =>
                {
                    mAutoFightEndEvent();
                    mAutoFightEndEvent = null;
                };
            }
            else
            {
                // Any other move is stopped first so the callback runs with the leader standing
                // still.
                Leader.Motor2D.StopMove();
                mAutoFightEndEvent();
                mAutoFightEndEvent = null;
            }
        }

        //--------------------------------- 自动战斗核心入口 ---------------------------------

        public void ProcessLeaderAutoFight()
        {
            // Picking up items takes precedence, so no combat logic runs on a tick that does a
            // pickup.
            if (PickUp())
            {
                return;
            }

            if (!Private_AutoFight_OtherCheck())
            {
                return;
            }

            // If the leader or role data is missing, or life is zero or below, auto fight is
            // cancelled instead of paused.
            if (Leader == null || Global.Data.roleData == null || Global.Data.roleData.LifeV <= 0)
            {
                CancelAutoFight(null, 0);
                return;
            }

            // Waits, without cancelling, while the leader is airborne, in ghost state or missing
            // its body or animation.
            if (!(Leader.RoleAction.IsOnGround && !Leader.IsInGhostState && Leader.BodyObject) || !Leader.Animation)
            {
                return;
            }

            // While the joystick is held, unless CheckIsInChaoFeng is true, the lock is dropped
            // every tick. On SimpleAutoFight maps, holding for more than 2000 ms also sets a 2000
            // ms pause that starts when the stick is released.
            if (!SpecialBuffActModule.Instance.CheckIsInChaoFeng() && Global.JoystickModule.Pressing)
            {
                if (Time.milliseconds > Global.JoystickModule.LastJoystickPressDownTime + 2000 && SettingMapVO.SimpleAutoFight())
                {
                    WaittingTime = Time.milliseconds + 2000;
                }
                Leader.LockedSpriteID = 0;
                return;
            }

            // Pauses until WaittingTime has passed. The value is set to 0 afterwards so the check
            // costs nothing on later ticks.
            if (WaittingTime > 0 && Time.milliseconds < WaittingTime)
            {
                return;
            }
            WaittingTime = 0;

            bool isMagic;
            bool isPlayMoveRotate;
            if (!Private_AutoFight_CheckBegin(out isMagic, out isPlayMoveRotate))
            {
                return;
            }

            // Clears the timestamp that Private_AutoFight_CheckBegin uses for its 320 ms recheck
            // while moving.
            LastCheckAutoFindEnemy = 0;
            GSprite enemy = null;
            // Under ChaoFeng the lock is forced onto ChaoFengRID, and the normal target search and
            // lock checks are skipped.
            if (SpecialBuffActModule.Instance.CheckIsInChaoFeng())
            {
                Leader.LockedSpriteID = SpecialBuffActModule.Instance.ChaoFengRID;
                enemy = ObjectsManager.FindSprite(SpecialBuffActModule.Instance.ChaoFengRID);
            }
            else if (Leader.LockedSpriteID == 0)
            {
                if (!Private_AutoFight_FindEnemy(ref enemy))
                {
                    return;
                }
                if (enemy != null)
                {
                    Leader.LockedSpriteID = enemy.RoleID;
                    if (!Private_AutoFight_ClickOnSprite(ref enemy))
                    {
                        return;
                    }
                }
                else if (!Private_AutoFight_NotFindEnemy())
                {
                    return;
                }
            }
            else if (!Private_AutoFight_HasLockedID(ref enemy))
            {
                return;
            }

            // Every path, including ChaoFeng, passes through Private_AutoFight_FindEnemyLater.
            // Whether a lock exists afterwards then decides between attacking and the no-enemy
            // handling.
            if (!Private_AutoFight_FindEnemyLater(ref enemy))
            {
                return;
            }

            if (Leader.LockedSpriteID != 0)
            {
                Private_AutoFight_AttackEnemy(ref enemy, isPlayMoveRotate);
            }
            else
            {
                Private_AutoFight_DealNoEnemy(ref enemy, isMagic);
            }
        }

        public bool Private_AutoFight_OtherCheck()
        {
            // Under ChaoFeng the tick always continues, even when auto fight is off.
            if (SpecialBuffActModule.Instance.CheckIsInChaoFeng())
            {
                return true;
            }

            // When auto fight is off or a cancel is pending, this always returns false. At most
            // once every 1000 ms it also checks whether auto fight should start again on its own.
            if (!GameInstance.LocalData.AutoFightData.Fighting || isEndAutoFight)
            {
                if (Time.milliseconds > LastCheckTime + 1000)
                {
                    LastCheckTime = Time.milliseconds;

                    // On TaiLaShiLian, auto fight restarts once the player has been idle longer
                    // than TaraTrialOpenTime, and the idle timer is reset.
                    if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.TaiLaShiLian && Time.milliseconds > GameInstance.LocalData.LastHandleTime + GameInstance.LocalData.TaraTrialOpenTime)
                    {
                        StartAutoFight(false, -1);
                        GameInstance.LocalData.LastHandleTime = Time.milliseconds;
                    }
                    else if (Time.milliseconds > GameInstance.LocalData.LastHandleTime + GameInstance.LocalData.MaxDungeonIdleTime)
                    {
                        FuBenVO data = FuBenVO.GetFuBenVOByMapCode(Global.Data.roleData.MapCode);
                        if (data != null && data.LimitIdle > 0)//设置了挂机时间  则认为角色切后台 或者 正常操作   也需要触发自动挂机
                        {
                            StartAutoFight(false, -1);
                            GameInstance.LocalData.LastHandleTime = Time.milliseconds;
                        }
                        else if (data == null)
                        {
                            GameInstance.LocalData.LastHandleTime = Time.milliseconds;
                        }
                    }

                    if (JoystickModule.ShowFightPanel)
                    {
                        //距离大于搜怪距离 就断开 防止孤岛怪物
                        float dist = Point.Distance(Leader.Coordinate, JoystickModule.SkillMonsterCenter);
                        // Hides the skill fight panel once the leader is farther from
                        // SkillMonsterCenter than the Task_Attack_Range setting.
                        if (dist > UnifiedConfig.SpecialPara.GetIntData("Task_Attack_Range"))
                        {
                            JoystickModule.ShowFightPanel = false;
                            Global.JoystickModule.UpdateSkillPanelState(true);
                        }
                    }
                }
                return false;
            }
            return true;
        }

        public bool Private_AutoFight_CheckBegin(out bool isMagic, out bool isPlayMoveRotate)
        {
            isMagic = false;
            isPlayMoveRotate = false;

            // Holds auto fight for AutoFightRecoverTimeForJoystick after the joystick is released.
            // Once that passes, the release time is cleared so this check is skipped until the
            // next release.
            if (Global.JoystickModule.LastJoystickPressUpTime > 0 && Time.milliseconds < Global.JoystickModule.LastJoystickPressUpTime + GameInstance.LocalData.AutoFightRecoverTimeForJoystick)//用户松开摇杆后等待恢复时间
            {
                return false;
            }
            Global.JoystickModule.LastJoystickPressUpTime = 0;

            // In a safe region, except on TaiLaShiLian, the leader walks to the map's configured
            // auto-fight point. If no point is configured (-1), auto fight is cancelled. This
            // returns false in both cases.
            if (Leader.IsInSafeRegion && MapGameModeUtil.GetMapSceneUIClass() != MapGameMode.TaiLaShiLian)
            {
                Point point = GameInstance.LocalData.AutoFightData.GetAutoFightPosInSafeRegion(Global.Data.roleData.MapCode);
                if (point.X != -1 && point.Y != -1)
                {
                    LeaderFind2DPathAndMove(point, 2, (int)ExtActionTypes.EXTACTION_NONE, null, false, true);
                }
                else
                {
                    CancelAutoFight(null);
                }
                return false;
            }

            // Reset on each call that gets this far. Only the moving-recheck branch below sets it
            // back to true.
            ContinueAutoFindEnemy = false;
            if (Leader.Action == GActions.Teleport)
            {
                return false;
            }
            if (Leader.RoleAction.ActiveState == GActions.Stun)
            {
                return false;
            }

            isMagic = Leader.RoleAction.ActiveState == GActions.Magic;
            // isPlayMoveRotate is true only while casting a skill that moves without turning. The
            // caller passes it on to the attack step.
            isPlayMoveRotate = (isMagic && Leader.SkillMoveType == GSkillMoveType.MoveAndNoRotate);

            //播放移动中技能动作时，不需要转向目标
            if (isPlayMoveRotate || (isMagic && Leader.CurrentAttack.magicID == SkillJoystick.NormalSkillId))
            {
            }
            else if (Leader.IsMoving && !isMagic)
            {
                // While walking, the tick proceeds only if the locked sprite has moved more than
                // 100 from EnemyPoint since at least 320 ms after the last check.
                // ContinueAutoFindEnemy is then set. Otherwise the timestamp is refreshed and the
                // tick stops.
                if (LastCheckAutoFindEnemy > 0 && Time.milliseconds > LastCheckAutoFindEnemy + 320 && Leader.LockedSpriteID != 0)//解决移动过程中上一个怪物死亡后 中断之后 空白时间
                {
                    GSprite LockSp = ObjectsManager.FindSprite(Leader.LockedSpriteID);
                    if (LockSp != null && EnemyPoint != Point.zero && Point.Distance(LockSp.Coordinate, EnemyPoint) > 100)
                    {
                        EnemyPoint = Point.zero;
                        ContinueAutoFindEnemy = true;
                    }
                    else
                    {
                        LastCheckAutoFindEnemy = Time.milliseconds;
                        return false;
                    }
                }
                else if (NextRecheckAreaFight > 0 && Time.milliseconds > NextRecheckAreaFight)
                {
                    NextRecheckAreaFight += 1200;
                }
                else
                {
                    return false;
                }
            }
            else if (isMagic)
            {
                return false;
            }
            return true;
        }

        public bool Private_AutoFight_FindEnemy(ref GSprite enemy)
        {
            // Tries sources in priority order. First comes the manually selected sprite, then the
            // strike-back attacker (only if AutoStrikeBack is on), then a monster attacking the
            // leader that matches FightTargetType, and last the nearest qualifying monster. A
            // source is replaced when it gives null or a target outside the auto-fight area.
            enemy = Private_SeekSelectSpriteToLock(ManualSelectedSprite);//预先选定主动攻击的Sprite
            
            bool attackingTargetIsInAutoFightArea = Private_IsInAutoFightArea(enemy);//攻击主动选定目标/锁定怪物本身就在攻击范围
            if (AutoStrikeBack && (enemy == null || !attackingTargetIsInAutoFightArea))//如果主动攻击目标不存在,判断是否有反击的攻击者目标
            {
                enemy = Private_GetAutoFightStrikeBackEnemy();
                // A strike-back enemy is treated as inside the area without checking it.
                if (enemy != null) attackingTargetIsInAutoFightArea = true;
            }
            if (enemy == null || !attackingTargetIsInAutoFightArea)//如果反击攻击者目标也失效,则搜寻周围最近怪物
            {
                enemy = Private_SeekAttackingMeMonsterToLock(GameInstance.LocalData.AutoFightData.FightTargetType);
                if (enemy != null) attackingTargetIsInAutoFightArea = Private_IsInAutoFightArea(enemy);
            }
            //根据攻击目标类型和范围,搜索符合条件的目标怪物
            if (enemy == null || !attackingTargetIsInAutoFightArea)
                enemy = Private_SeekMonsterToLock(true, GameInstance.LocalData.AutoFightData.FightTargetType);

            // On maps with GuaJiType 1, a target outside the area is not locked. The leader walks
            // back to FightPoint when more than 200 away, and the tick ends. Otherwise this
            // returns true even when enemy is null.
            if (enemy != null && !Private_IsInAutoFightArea(enemy) && FlatBufferVO<SettingMapVO>.Instance.GetData(MapCode).GuaJiType == 1)
            {
                if (Point.Distance(GameInstance.LocalData.AutoFightData.FightPoint, Leader.Coordinate) > 200)
                    LeaderFind2DPathAndMove(GameInstance.LocalData.AutoFightData.FightPoint, 2, (int)ExtActionTypes.EXTACTION_NONE, null, false, true);
                return false;
            }
            return true;
        }

        public bool Private_AutoFight_ClickOnSprite(ref GSprite enemy)
        {
            // A CaiJi monster within LOGIC_TICK_CHECK_MILL is clicked as if by the player. A
            // farther one is reported to CaiJiSpecialTarget and walked to with the CAIJI action.
            // Every other sprite is clicked directly. This always returns true.
            if (GSpriteTypes.Monster == enemy.SpriteType && MonsterTypes.CaiJi == (enemy as MonsterSprite).MonsterType)
            {
                if (MovingUtils.InCircle(Leader.Coordinate, enemy.Coordinate, LOGIC_TICK_CHECK_MILL))
                {
                    if (LeftButtonClickOnSprite != null)
                    {
                        LeftButtonClickOnSprite(this, new SpriteNotifyEventArgs()
                        {
                            RoleID = enemy.RoleID,
                            SpriteType = enemy.SpriteType,
                            ShowDlg = false,
                            ExtensionID = enemy.ExtensionID,
                        });
                    }
                }
                else
                {
                    CaiJiSpecialTarget specialTarget = CaiJiManager.Instance.GetInstance<CaiJiSpecialTarget>();
                    if (specialTarget != null)
                    {
                        specialTarget.ClickTarget(enemy.RoleID);
                    }
                    bool moveResult = false;
                    Private_ProcessLeaderMoveToTarget((Point3D)enemy.Coordinate, (int)ExtActionTypes.EXTACTION_CAIJI, Point.zero, null, ref moveResult);
                }
            }
            else
            {
                if (LeftButtonClickOnSprite != null)
                {
                    LeftButtonClickOnSprite(this, new SpriteNotifyEventArgs()
                    {
                        RoleID = enemy.RoleID,
                        SpriteType = enemy.SpriteType,
                        ShowDlg = false,
                        ExtensionID = enemy.ExtensionID,
                    });
                }
            }
            return true;
        }

        //没找到怪物,偶尔搜索下地图
        public bool Private_AutoFight_NotFindEnemy()
        {
            MapGameMode mapmodeState = MapGameModeUtil.GetMapSceneUIClass();
            // Only Normal map mode asks the server for monster positions, at most once every 5000
            // ms and only while the leader is standing.
            if (mapmodeState == MapGameMode.Normal)
            {
                if (Time.milliseconds > mNextFindMonsterMillisecs && Leader.Action == GActions.Stand)
                {
                    GameInstance.LocalData.AutoFightData.FightTargetType = -1;  // 把目标设置为所有  为了能搜寻char
                    mNextFindMonsterMillisecs = Time.milliseconds + 5000;
                    SettingMapVO data = FlatBufferVO<SettingMapVO>.Instance.GetData(MapCode);
                    // On GuaJiType 1 maps the search is around FightPoint with the configured
                    // FightRange. Other maps use LOGIC_TICK_CHECK_MILL as the range.
                    if (data != null && data.GuaJiType == 1)
                    {
                        GameInstance.Game.SpriteFindMonsterPosition(GameInstance.LocalData.AutoFightData.FightPoint.X, GameInstance.LocalData.AutoFightData.FightPoint.Y, GameInstance.LocalData.AutoFightData.FightRange);
                    }
                    else
                    {
                        GameInstance.Game.SpriteFindMonsterPosition(GameInstance.LocalData.AutoFightData.FightPoint.X, GameInstance.LocalData.AutoFightData.FightPoint.Y, LOGIC_TICK_CHECK_MILL);
                    }
                }
            }
            return true;// 需要等服务器寄信息
        }

        public bool Private_AutoFight_HasLockedID(ref GSprite enemy)
        {
            bool attackBack = false;

            // A manual selection takes priority. The lock moves to it whenever it can still be
            // resolved, and otherwise the current lock is kept.
            if (ManualSelectedSprite != null) // 正在选人攻击,切换位置时, 选中目标为nill,但是找到了Sprite,锁定到新的Sprite
            {
                GSprite SelectSp = Private_SeekSelectSpriteToLock(ManualSelectedSprite);
                if (SelectSp != null)
                {
                    Leader.LockedSpriteID = SelectSp.RoleID;  //找得到 主动选中的目标再设置这个目标id
                }
            }
            else if (StrikeBackEnemyDirectId > 0 && Leader.LockedSpriteID != StrikeBackEnemyDirectId && AutoStrikeBack)
            {
                Leader.LockedSpriteID = StrikeBackEnemyDirectId;
                StrikeBackEnemyDirectId = 0;
                attackBack = true;
            }

            enemy = ObjectsManager.FindSprite(Leader.LockedSpriteID);
            // A locked target that is in a safe region, outside the area or not attackable is
            // dropped only on GuaJiType 1 maps. On other maps the lock is kept and this still
            // returns true.
            if (enemy != null && (InSafeRegion(enemy) || !Private_IsInAutoFightArea(enemy) || !Private_CanAttackTargetByOption(true, enemy)))
            {
                SettingMapVO data = FlatBufferVO<SettingMapVO>.Instance.GetData(MapCode);
                if (data != null && data.GuaJiType == 1)
                {
                    Leader.LockedSpriteID = 0;
                    if(ManualSelectedSprite != null)//点了怪物才回原点
                        LeaderFind2DPathAndMove(GameInstance.LocalData.AutoFightData.FightPoint, 2, (int)ExtActionTypes.EXTACTION_NONE, null, false, true);
                    return false;
                }
            }
            // A strike-back target becomes the manual selection, so later ticks keep resolving it
            // through the manual-selection branch above.
            if (attackBack && enemy != null)
                ManualSelectedSprite = enemy;
            return true;
        }   
        #endregion
    }//角色控制
}
