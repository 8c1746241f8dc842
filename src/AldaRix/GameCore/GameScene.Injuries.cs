

/*
 * Handles server combat and movement messages for the game scene. Skill cooldown cuts go to
 * SkillManager. Injury reports update the hit sprite's life and animation, record who is attacking
 * the local player, and drive hit effects and auto-medicine. Magic-cast notices either queue data
 * on monsters still loading, replay a monster's death skill, re-route a role's cast through
 * ServerActAttack, or set the Magic action directly. Fly, angle and fly-state messages rewrite
 * sprite position, velocity and rotation. Mercenary notices register the RoleData in
 * Global.Data.Mercenarys before loading its sprite and pet.
 */
using Server.Data;
using ZalbeRia;
using AldaRix.Audio;
using AldaRix.Grid;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using System.Collections.Generic;
using System;

namespace AldaRix.GameCore
{
    public partial class GameScene 
    {
        #region 客户端-事件

        #region Skill 的处理

        #region 技能CD时间调整
        /// <summary>
        /// Reads a value of 1 or less as a fraction and anything above 1 as milliseconds. A skillID
        /// of 0 or less applies the cut to every skill. For example, 0.3 with skillID 5 calls
        /// ReduceSkillCDByPercent(5, 0.3), and 1500 calls ReduceSkillCD with 1500.
        /// </summary>
        public void SKILL_CUT_CD(SkillCutCdMsg data)
        {
            if(data.skillID > 0)
            {
                if(data.cutCdTime <= 1f) //万分比机制
                {
                    SkillManager.ReduceSkillCDByPercent(data.skillID, data.cutCdTime);
                }
                else //减少的cd时间，单位为毫秒
                {
                    // Adding 0.001 before the int cast keeps a float stored just under a whole
                    // number, such as 1499.9999, from truncating to 1499.
                    SkillManager.ReduceSkillCD(data.skillID, (int)(data.cutCdTime + 0.001f));
                }
            }
            else //全部技能CD减少
            {
                if(data.cutCdTime <= 1f) //万分比机制
                {
                    // hasPet above zero is passed on as true, so pets' skills are included in the
                    // all-skills reduction.
                    SkillManager.ReduceAllSkillCDByPercent(data.cutCdTime, data.hasPet > 0);
                }
                else //减少的cd时间，单位为毫秒
                {
                    SkillManager.ReduceAllSkillCD((int)(data.cutCdTime + 0.001f), data.hasPet > 0);
                }
            }
        }
        #endregion

        /// <summary>
        /// Applies one server damage report. It finds attacker and victim, updates stored life, and
        /// picks death, ghost, injured or knockback handling. Which branch runs depends on whether
        /// the local player is the victim or someone else is.
        /// </summary>
        public void ServerInjured(SpriteInjuredData injuredData)
        {
            // While EnableChangMap is false the whole report is dropped, so no life values or
            // animations change.
            if (!EnableChangMap)
                return;

            long attackRoleID = injuredData.attackerRoleID;
            long injuredRoleID = injuredData.injuredRoleID;
            long really_injure = injuredData.really_injure;
            long injure = injuredData.injure;
            double injuredRoleLife = injuredData.injuredRoleLife;
            long attackerLevel = injuredData.attackerLevel;
            int hitToCoordX = injuredData.hitToCoordX;
            int hitToCoordY = injuredData.hitToCoordY;
            long injureElement = injuredData.injureElement;

            MonsterData attackerMonsterData = null;
            RoleData attackerRoleData = null;
            // The attacker is looked up as a monster first. attackerRoleData is filled only when
            // the ID is not a monster, so at most one of the two is non-null.
            if (!Global.Data.SystemMonsters.TryGetValue(attackRoleID, out attackerMonsterData))
            {
                Global.Data.OtherRoles.TryGetValue(attackRoleID, out attackerRoleData);
            }
            // The sprites are looked up on their own and can be null even when the data
            // dictionaries hold the IDs, so every sprite use below is null-checked.
            GSprite injuredSprite = ObjectsManager.FindSprite(injuredRoleID);
            GSprite attackerSprite = ObjectsManager.FindSprite(attackRoleID);

            RoleSpriteBase spriteInjurdBase = injuredSprite as RoleSpriteBase;
            MonsterSprite spriteAttackMonster = attackerSprite as MonsterSprite;
            // A hit breaks an interaction or photo animation by sending the role back to the
            // ground sub-state.
            if (spriteInjurdBase != null && spriteInjurdBase.RoleAction.ActiveState == GActions.InteractionAnim)
            {
                spriteInjurdBase.RoleAction.SetAction(GActions.GroundSubState);
            }

            if (spriteInjurdBase != null && spriteInjurdBase.RoleAction.ActiveState == GActions.PhotoAnim)
            {
                spriteInjurdBase.RoleAction.SetAction(GActions.GroundSubState);
            }

            //攻击我或我方角色的人，记录角色ID和名字
            if ((attackRoleID == -1024 || attackRoleID >= 0) && injuredRoleID == Global.Data.roleData.RoleID)
            {
                // All attacker fields are reset first, so nothing from a previous attacker
                // survives when the lookups below find nothing.
                Global.Data.nAttackRoleID = attackRoleID;
                Global.Data.nAttackBHID = 0;
                Global.Data.strAttackName = "";
                Global.Data.strAttackZMName = "";
                Global.Data.nAttackLegionID = 0;
                if (attackerMonsterData != null)
                {
                    RoleData ownerData;
                    // A monster with a master present in OtherRoles is attributed to that master.
                    // Otherwise the monster's own configured name from MonsterVO is shown.
                    if (attackerMonsterData.MasterRoleID > 0 && Global.Data.OtherRoles.TryGetValue(attackerMonsterData.MasterRoleID,out ownerData))
                    {
                        Global.Data.nAttackRoleID = attackerMonsterData.MasterRoleID;
                        Global.Data.nAttackBHID = ownerData.ZMData.BHID;
                        Global.Data.strAttackName = ownerData.RoleName;
                        // The attacker's LegionID is stored only when Global.IsKuaFuMap() holds
                        // and the legion differs from the local player's. Otherwise the ZhanMeng
                        // name is stored instead, so the two fields are never both set here.
                        if (ownerData.LegionID > 0 && ownerData.LegionID != Global.Data.roleData.LegionID && Global.IsKuaFuMap())
                        {
                            Global.Data.nAttackLegionID = ownerData.LegionID;
                        }
                        else
                        {
                            Global.Data.strAttackZMName = Global.GetZhanMengName(ownerData);
                        }
                    }
                    else
                    {
                        MonsterVO vo = FlatBufferVO<MonsterVO>.Instance.GetData(attackerMonsterData.ExtensionID);
                        if (vo != null)
                        {
                            Global.Data.strAttackName = vo.SName_Language();
                        }
                    }
                }
                else if (attackerRoleData != null)
                {
                    Global.Data.strAttackName = attackerRoleData.RoleName;
                    Global.Data.nAttackBHID = attackerRoleData.ZMData.BHID;
                    if (attackerRoleData.LegionID > 0 && attackerRoleData.LegionID != Global.Data.roleData.LegionID && Global.IsKuaFuMap())
                    {
                        Global.Data.nAttackLegionID = attackerRoleData.LegionID;
                    }
                    else
                    {
                        Global.Data.strAttackZMName = Global.GetZhanMengName(attackerRoleData);
                    }
                }
            }

            // Set to true whenever a body flash has already been triggered, so the entity-skill
            // branch further down does not flash the victim a second time.
            bool isFlashed = false;
            if (injuredRoleID == Global.Data.roleData.RoleID)
            {
                // The server life is a double and is truncated to a long. For example, 99.7
                // becomes 99.
                Global.Data.roleData.LifeV = (long)injuredRoleLife;
                UIEventCenter.Instance.Execute(EventType.MainUILeftTopMsg, 1);
                CuttingDownManager.Reset();
                if (Global.Data.roleData.LifeV <= 0)
                {
                    // On a ghost map a dead leader stands in ghost state instead of playing death.
                    if (SettingMapVO.IsGhostMap())
                    {
                        Leader.Action = GActions.Stand;
                        Leader.IsInGhostState = true;
                    }
                    else
                    {
                        // An injure value of 29 takes the ExternalDeath path and skips cancelling
                        // auto pathing. Any other value stops movement, cancels auto find-road and
                        // plays Death.
                        if (injure != 29L)
                        {
                            Leader.StopMove2D();
                            CancelAutoFindRoad(true);
                            Leader.Action = GActions.Death;
                        }
                        else
                        {
                            //外部强制死亡(副本掉落死亡)
                            Leader.StopMove2D();
                            Leader.ExternalDeath();
                        }
                    }
                }

                if(Leader != null)
                {
                    // 播放受伤动作
                    if(injure > 0)
                    {
                        // The injured animation plays only for positive damage, and the body flash
                        // only while life is above zero, so a killing blow does not flash.
                        Leader.Action = GActions.Injured;
                        if (injuredRoleLife > 0d) Leader.InvokeBodyFlash();
                    }
                    // Knockback runs only when both target coordinates are positive. A zero or
                    // negative coordinate means no hit-fly.
                    if (hitToCoordX > 0 && hitToCoordY > 0) HitFlySprite(Leader, new Point(hitToCoordX, hitToCoordY), injuredData.hitTime);
                }

                if (attackerSprite != null)
                {
                    // The rival is recorded for any attacker sprite found, before the monster and
                    // other-role cases below.
                    RecordLeaderRival(attackRoleID);
                    // 记录怪物攻击我
                    if (attackerSprite.SpriteType == GSpriteTypes.Monster)
                    {
                        // A monster attacker has its ID stored and its life bar shown. It becomes
                        // EnemyTarget only if Global.IsCanSwitchSelectMonster allows its type. A
                        // player attacker always becomes EnemyTarget.
                        AttackingMeMonsterID = attackerSprite.RoleID;
                        if (spriteAttackMonster != null)
                        {
                            spriteAttackMonster.ShowLifeBar(true);
                            if (Global.IsCanSwitchSelectMonster(spriteAttackMonster.MonsterType))
                            {
                                EnemyTarget = attackerSprite;
                            }
                        }
                    }
                    else if (attackerSprite.SpriteType == GSpriteTypes.Other)
                    {
                        EnemyTarget = attackerSprite;

                        HPBarColor.AddOtherAttackMeDic(attackerSprite as RoleSpriteBase);
                    }
                }

                //刷新角色HP值的表现
                double ownLife = Global.Data.roleData.LifeV;
                double ownMagic = Global.Data.roleData.MagicV;
                double ownMaxLife = Global.Data.roleData.MaxLifeV;
                double ownMaxMagic = Global.Data.roleData.MaxMagicV;
                // These ratios are in the 0 to 1 range when the values are sane. With a zero
                // maximum and a non-negative current value, the ratio is infinity or NaN and the
                // comparisons below are false.
                double ownLifePercentValue = ownLife / ownMaxLife;
                double ownMagicPercentValue = ownMagic / ownMaxMagic;

                MedicineData medicineData = Global.Data.roleData.sysSettingData.medicineData;
                // Auto-use starts when either ratio is at or below its threshold. For example, 300
                // life out of 1000 gives 0.3, which triggers with AutoBloodValue 0.4.
                if (ownLife / ownMaxLife <= medicineData.AutoBloodValue || ownMagicPercentValue <= medicineData.AutoMagicValue)
                {
                    AutoUseGoodManager.SetupAutoUse();
                }

                //如果是自动喝药成功后生命值还不够回复，再次喝药回复
                if (medicineData.AutoUseManual && ownLife / ownMaxLife <= medicineData.Manual_AutoBloodValue)
                {
                   AutoUseGoodManager.SetupAutoUseManualMedicine();
                }

                Leader.UpdateLifeBar();
            }
            else
            {
                /* 
                 * 如果是受击方是别人的角色，玩家就显示HP白色，否则是红色
                 * 记录我攻击过别的角色，并且把别的角色的ID记录放进dict，用于切换视角判断是否找得到角色对象，如果找不到就移除记录。
                 */
                if (injuredSprite != null && injuredSprite.SpriteType == GSpriteTypes.Other && attackRoleID == Global.Data.roleData.RoleID)
                {
                    // Only a hit by the local player on another player's sprite is recorded here.
                    HPBarColor.AddMeAttackOtherDic(injuredSprite as RoleSpriteBase);
                }

                //我攻击其他角色或怪物时，进入战斗状态
                if (injuredSprite != null && attackRoleID == Global.Data.roleData.RoleID
                    && (injuredSprite.SpriteType == GSpriteTypes.Other || injuredSprite.SpriteType == GSpriteTypes.Monster))
                {
                    // Hitting another player or a monster puts the audio manager into fight state.
                    // Hits from others leave it unchanged.
                    TMAudioManager.Instance.SetFightState(true);
                }


                //更新所造成伤害受害者的生命值
                MonsterData vMonsterData = null;
                RoleData roleData;
                // The victim's life is written into whichever collection holds its ID, checked in
                // order: OtherRoles, SystemMonsters, then Mercenarys.
                if (Global.Data.OtherRoles.TryGetValue(injuredRoleID, out roleData))
                {
                    roleData.LifeV = (long)injuredRoleLife;
                    // Other roles and mercenaries flash and refresh their bar only when someone
                    // other than the local role hit them.
                    if (attackRoleID != Global.Data.RoleID && injuredSprite != null)
                    {
                        isFlashed = true;
                        injuredSprite.InvokeBodyFlash();
                        injuredSprite.UpdateLifeBar();  //更新角色血条的显示效果
                    }
                }
                else if (Global.Data.SystemMonsters.TryGetValue(injuredRoleID, out vMonsterData))
                {
                    vMonsterData.LifeV = injuredRoleLife;
                    if (injuredSprite != null)
                    {
                        // For monster-on-monster hits, the victim flashes only when the attacking
                        // monster belongs to the local player. The flash argument is true only if
                        // the attacker ID also equals the local RoleID.
                        if (attackerSprite != null && attackerSprite.SpriteType == GSpriteTypes.Monster && injuredSprite != null)
                        {
                            //怪物间互相攻击属于同一方的时，那么受害则变成白色受击效果（这里不考虑怪物间的掠夺性）
                            if (spriteAttackMonster != null && spriteAttackMonster.MData.MasterRoleID == Global.Data.RoleID)
                            {
                                isFlashed = true;
                                injuredSprite.InvokeBodyFlash(attackRoleID == Global.Data.RoleID);
                            }
                        }
                        else if (attackRoleID != Leader.RoleID)                 //当受击者被攻击者征服时，为防怪物乱动，不调表现
                        {
                            MonsterSprite monsterSprite = injuredSprite as MonsterSprite;
                            // The ImmunityHit bit in BuffStatus suppresses the injured animation
                            // and flash. Non-monster sprites in this dictionary are never
                            // suppressed.
                            if (monsterSprite == null || (BuffStatusMask.ImmunityHit & monsterSprite.MData.BuffStatus) == 0)
                            {
                                injuredSprite.Action = GActions.Injured;
                                isFlashed = true;
                                injuredSprite.InvokeBodyFlash();
                            }
                        }
                    }
                }
                else if (Global.Data.Mercenarys.TryGetValue(injuredRoleID, out roleData))
                {
                    roleData.LifeV = (long)injuredRoleLife;
                    if (attackRoleID != Global.Data.RoleID && injuredSprite != null)
                    {
                        isFlashed = true;
                        injuredSprite.InvokeBodyFlash();
                        injuredSprite.UpdateLifeBar();  //更新角色血条的显示效果 
                    }
                }

                // Everything below needs the victim's sprite, so a report for an unloaded sprite
                // ends after the life data update.
                if(injuredSprite == null)
                    return;

                //更新怪物血条显示
                if (attackRoleID == Global.Data.roleData.RoleID || 
                    (spriteAttackMonster != null && 
                    (spriteAttackMonster.MonsterType == MonsterTypes.DSPetMonster || spriteAttackMonster.MonsterType == MonsterTypes.Pet) && 
                    spriteAttackMonster.MData.MasterRoleID == Global.Data.roleData.RoleID))
                {
                    injuredSprite.UpdateLifeBar();
                }
                if (hitToCoordX > 0 && hitToCoordY > 0) HitFlySprite(injuredSprite, new Point(hitToCoordX, hitToCoordY), injuredData.hitTime);
                if (injuredRoleLife <= 0) //角色或怪物死亡
                {
                    injuredSprite.StopMove2D();
                    // Only role sprites enter ghost state on a ghost map. Monsters always go to
                    // the death handling in the else branch.
                    if (injuredSprite is RoleSpriteBase
                            && SettingMapVO.IsGhostMap())
                    {
                        injuredSprite.Action = GActions.Stand;
                        injuredSprite.IsInGhostState = true;
                    }
                    else
                    {
                        // An injure value of 28 uses ExternalDeath. Other values play the Death
                        // action.
                        if (injure != 28L)
                            injuredSprite.Action = GActions.Death;
                        else
                            injuredSprite.ExternalDeath();
                    }

                    //怪物死亡
                    LeaderSprite leader = attackerSprite as LeaderSprite;
                    // The leader's lock is cleared only if this leader landed the kill on the
                    // sprite it had locked.
                    if (leader != null && leader.LockedSpriteID == injuredSprite.RoleID)
                        leader.LockedSpriteID = 0;
                }
            }

            //增加角色／宠物被攻击动作
            if (injuredData.skillID > 0 && injuredSprite != null && attackerSprite != null)
            {
                //如果该技能是可360度攻击技能
                var magicInfoVo = MagicInfoVO.GetMagicInfoVO(injuredData.skillID);
                // Rotating or single-target skills get a hit effect only when the local player
                // cast them. The else branch is for monsters using entity skills.
                if (magicInfoVo != null && (magicInfoVo.bIsRotateSkill || magicInfoVo.IsSingleTarget>0))
                {
                    if (attackRoleID == Global.Data.roleData.RoleID)
                    {
                        PlayHitEffect(attackerSprite, injuredSprite, injuredData.skillID);
                    }
                }
                else
                {
                    if (attackerSprite.SpriteType==GSpriteTypes.Monster 
                        && BattleEntityVO.IsEntitySkill(injuredData.skillID))
                    {
                        //怪物使用实体挡技能释放时，执行被攻击动作
                        PlayHitEffect(attackerSprite, injuredSprite, injuredData.skillID);
                        // isFlashed prevents a second flash when an earlier branch already flashed
                        // this victim.
                        if (!isFlashed)
                            injuredSprite.InvokeBodyFlash();
                    }
                }
            }

            // Casts by other players play their hit effect on any non-entity victim, with the
            // particle count limit switched on.
            if (attackerSprite != null && attackerSprite.SpriteType == GSpriteTypes.Other)
            {
                //被魔法攻击的角色
                if (injuredSprite.SpriteType != GSpriteTypes.Entity)
                {
                    //S4SkillTest可以播放自身被击效果
                    PlayOtherHitEffect(attackerSprite, injuredSprite, injuredData.skillID, true);
                }
            }

          if (attackerSprite != null && attackerSprite.SpriteType == GSpriteTypes.Monster)
            {
                // The list holds monster type values read from the "IsPlayHitEffect" special
                // parameter. A missing array turns this step off.
                int[] playHitEffects = UnifiedConfig.SpecialPara.GetIntArrData("IsPlayHitEffect");
                bool isPlayHitEffect = false;
                var monster = attackerSprite as MonsterSprite;

                if (monster != null && playHitEffects != null)
                {
                    // Linear scan that stops at the first entry equal to the attacker's
                    // MonsterType.
                    for (int i = 0; i < playHitEffects.Length; i++)
                    {
                        if (playHitEffects[i] == (int)monster.MonsterType)
                        {
                            isPlayHitEffect = true;
                            break;
                        }
                    }
                    // Entity victims still get the effect, but without the particle limit. Every
                    // other victim gets the object-count limit.
                    if (isPlayHitEffect)
                    {
                        //某些比如机械炮台的怪物的魔法击中后需要给之前死亡并且已经消失的角色播放被击动作
                        PlayOtherHitEffect(attackerSprite, injuredSprite, injuredData.skillID, injuredSprite.SpriteType != GSpriteTypes.Entity);
                    }
                 
                }
            }
        }

        //添加对其它角色的击中效果,其它角色发出的技能可针对自己回一个动作
        public void PlayOtherHitEffect(GSprite attackerSprite, GSprite injuredSprite, int skillID, bool bLimited = false)
        {
            // Only the first SkillActionsVO entry for the skill is used. An empty list or a
            // missing sprite makes the call a no-op.
            List<SkillActionsVO> list = SkillActionsVO.GetSkillActionBySkillId(skillID);
            if (list == null || list.Count == 0 || attackerSprite == null || injuredSprite == null)
                return;

            // Help skills and a zero RVarDetailMode value skip both the animation change and the
            // effect.
            if (!list[0].IsHelpSkill && QualityManager.RVarDetailMode.Value > 0f)
            {
                //动画特效优先级：死亡 > 受击 > 施法 ＞ 攻击 > 跑跳 > 待机
                if (GActions.Attack != injuredSprite.Action && GActions.Magic != injuredSprite.Action)
                {
                    // A role inside a water region keeps its current action. A sprite not derived
                    // from RoleSpriteBase is always switched to Injured.
                    RoleSpriteBase roleSprite = injuredSprite as RoleSpriteBase;
                    if (roleSprite == null || !roleSprite.IsInWaterRegion)
                    {
                        injuredSprite.Action = GActions.Injured;
                    }
                }
                else if (injuredSprite.SpriteType == GSpriteTypes.Monster)
                {
                    //怪物没有跑跳，则只判断怪物受击状态是否可执行
                    //攻击中的怪物如果播放攻击就会打断之前的攻击，播放受击
                    if ((injuredSprite as MonsterSprite).monsterVo.IfHit > 0)
                    {
                        injuredSprite.Action = GActions.Injured;                                
                    }

                }

                if (list[0].HitEffect > 0)
                {
                    // The effect faces from the victim toward the attacker, given the (-X, Y)
                    // world mapping used elsewhere in this file. For example, attacker (100,200)
                    // and victim (150,200) give the vector (50,0,0), which points from world x
                    // -150 toward -100. bLimited switches between ObjCountLimit and None.
                    ActEffectManager.Instance.PlayAct(list[0].HitEffect, skillID, injuredSprite, injuredSprite,
                        injuredSprite.RootTrans.position, Vector3.zero,
                        Quaternion.LookRotation(new ZalbeRia.Vector3(
                            injuredSprite.Coordinate.X - attackerSprite.Coordinate.X,
                             attackerSprite.Coordinate.Y - injuredSprite.Coordinate.Y,
                            0)), false, bLimited ? ActParticleLimitType.ObjCountLimit: ActParticleLimitType.None);
                }
            }
        }

        //添加对角色受击部位的击中效果
        public void PlayCureHitEffect(GSprite attackerSprite, GSprite injuredSprite, SpriteAttackResultData data)
        {
            // Chooses the hit effect by body part, then plays it facing the attacker with a total
            // particle limit.
            int skillID = data.SkillID;
            List<SkillActionsVO> list = SkillActionsVO.GetSkillActionBySkillId(skillID);
            if (list == null || list.Count == 0 || attackerSprite == null || injuredSprite == null)
                return;

            int hitEffectCode = 0;
            // A single action entry applies whatever PartID the hit reports. With several entries,
            // the first one whose PartID matches is used, and no match leaves the code at 0 so
            // nothing plays.
            if (list.Count == 1)
            {
                hitEffectCode = list[0].HitEffect;
            }
            else
            {
                foreach (SkillActionsVO tmp in list)
                {
                    if (tmp.PartID == data.PartID)
                    {
                        hitEffectCode = tmp.HitEffect;
                        break;
                    }
                }
            }

            if (hitEffectCode > 0)
            {
                ActEffectManager.Instance.PlayAct(hitEffectCode, skillID, injuredSprite, injuredSprite,
                    injuredSprite.RootTrans.position, Vector3.zero,
                    Quaternion.LookRotation(new ZalbeRia.Vector3(
                        injuredSprite.Coordinate.X - attackerSprite.Coordinate.X,
                         attackerSprite.Coordinate.Y - injuredSprite.Coordinate.Y,
                        0)), false, ActParticleLimitType.TotalCountLimit);
            }
        }

        //特定角色受击技能的效果播放
        public void PlayHitEffect(GSprite attackerSprite, GSprite injuredSprite, int skillID)
        {
            // Plays the injured animation and hit effect for one victim. Unlike PlayOtherHitEffect
            // there is no detail-mode gate, and hit-immune monsters are skipped entirely.
            List<SkillActionsVO> list = SkillActionsVO.GetSkillActionBySkillId(skillID);
            if (list == null || list.Count == 0 || attackerSprite == null || injuredSprite == null)
                return;

            var monsterSprite = injuredSprite as MonsterSprite;
            // The ImmunityHit bit stops both the animation and the effect for this monster.
            if (monsterSprite != null && (BuffStatusMask.ImmunityHit & monsterSprite.MData.BuffStatus) != 0)
                return;

            if (!list[0].IsHelpSkill)
            {
                //动画特效优先级：受击 ＞ 攻击 ＞ 跑跳 ＞ 待机
                if (GActions.Attack != injuredSprite.Action && GActions.Magic != injuredSprite.Action)
                {
                    RoleSpriteBase roleSprite = injuredSprite as RoleSpriteBase;
                    if (roleSprite == null || !roleSprite.IsInWaterRegion)
                    {
                        injuredSprite.Action = GActions.Injured;
                    }
                }
                else if (monsterSprite != null && monsterSprite.monsterVo.IfHit > 0)
                {
                    injuredSprite.Action = GActions.Injured;
                }

                if (list[0].HitEffect > 0)
                {
                    ActEffectManager.Instance.PlayAct(list[0].HitEffect, skillID, injuredSprite, injuredSprite,
                        injuredSprite.RootTrans.position, Vector3.zero,
                        Quaternion.LookRotation(new ZalbeRia.Vector3(
                            injuredSprite.Coordinate.X - attackerSprite.Coordinate.X,
                            attackerSprite.Coordinate.Y - injuredSprite.Coordinate.Y,
                            0)), false, ActParticleLimitType.TotalCountLimit);
                }
            }
        }

        /// <summary>
        /// Applies a server notice that a sprite cast a magic code. It updates the caster's
        /// position, facing and current attack, then sets the Magic action. The local role's own
        /// notices and those for another map are ignored.
        /// </summary>
        public void ServerMagicCode(SpriteMagicCodeData data)
        {
            if (Global.Data == null || data.roleID == Global.Data.RoleID) return;

            if (!EnableChangMap)
                return;

            if (Global.Data.roleData.MapCode != data.mapCode)
            {
                return;
            }

            Point target = new Point(data.targetPosX, data.targetPosY);
            Point pos = new Point(data.RolePosX, data.RolePosY);
            GSprite sprite = ObjectsManager.FindSprite(data.roleID);
            // A missing or dead caster never reaches the cast code below. The only work it can get
            // is the loading-list update or a replay of the monster's death skill.
            if (sprite == null || sprite.VLife <= 0)
            {
                //到出生点就按照出生配置的动作表现
                if (sprite == null && GameInstance.Game.GameScene != null && GameInstance.Game.GameScene.mMonsterLoadingList != null)
                {
                    var tryFindMonster = GameInstance.Game.GameScene.mMonsterLoadingList;
                    // When the caster has not loaded yet, its pending entry gets the birth skill,
                    // facing, locked target and position. Only the first entry with a matching
                    // RoleID is changed.
                    for (int i = 0; i < tryFindMonster.Count; i++)
                    {
                        if (tryFindMonster[i].RoleID == data.roleID)
                        {
                            tryFindMonster[i].birthSkill = data.magicCode;
                            // Facing is taken from the target relative to the entry's stored X and
                            // Y before they are overwritten with the cast position on the next
                            // lines.
                            tryFindMonster[i].Direction = MovingUtils.GetDirectionByAspect(target.X, target.Y, tryFindMonster[i].X, tryFindMonster[i].Y);
                            tryFindMonster[i].LockedSpriteID = data.attackRoleID;
                            tryFindMonster[i].X = pos.X;
                            tryFindMonster[i].Y = pos.Y;
                            break;
                        }
                    }
                }//角色死亡时播放怪物死亡技能，根据技能中配置的编码来判断是哪个怪物发出的技能，并且目标点采用怪物死亡点
                else if (sprite != null && sprite.SpriteType == GSpriteTypes.Monster && (sprite as MonsterSprite).monsterVo.DieSkill == data.magicCode)
                {
                    GSprite attackSprite = ObjectsManager.FindSprite(data.attackRoleID);
                    MagicInfoVO mi = MagicInfoVO.GetMagicInfoVO(data.magicCode);
                    // The death-skill effect starts at the dead monster. It aims at the attacker's
                    // position, or at the monster itself when the attacker sprite is gone.
                    ActEffectManager.Instance.PlayAct(mi.GetEffectGroupID, mi.ID, sprite, data.attackRoleID,
                        sprite.RootTrans.position, attackSprite == null ? sprite.RootTrans.position : attackSprite.RootTrans.position, sprite.Rotation,
                        false, ActParticleLimitType.None);
                }

                return;
            }

            if (sprite.SpriteType == GSpriteTypes.Monster)
            {
                sprite.Coordinate = pos;
                MonsterSprite monsterSprite = sprite as MonsterSprite;
                monsterSprite.CurrentAttack.targetID = data.attackRoleID;
                // World X is the negated coordinate X, so the target point is mirrored into world
                // space here.
                ZalbeRia.Vector3 targetPos = new ZalbeRia.Vector3(-target.X, target.Y, 0);
                // A self-targeted cast, or one aimed at the monster's own cell, is aimed 100 units
                // ahead along its current facing. The result is converted back to coordinates so
                // the direction check below sees a distinct point.
                if ((data.attackRoleID == data.roleID || (target.X == monsterSprite.Coordinate.X && monsterSprite.Coordinate.Y == target.Y)) &&
                    monsterSprite.RootTrans != null)
                {
                    targetPos = monsterSprite.RootTrans.position + monsterSprite.RootTrans.rotation * ZalbeRia.Vector3.forward * 100;
                    targetPos.z = 0;
                    target.X = -(int)targetPos.x;
                    target.Y = (int)targetPos.y;
                }
                monsterSprite.CurrentAttack.targetPos = targetPos;
                // Machine monsters, targets at the origin, and magic whose TargetPos equals 7 keep
                // their current facing.
                if (monsterSprite.MonsterType != MonsterTypes.MachineMonster && (target.X != 0 || target.Y != 0))
                {
                    var vo = MagicInfoVO.GetMagicInfoVO(data.magicCode);
                    if (vo == null || vo.TargetPos != 7)
                    {
                        ChangeDirection(sprite, target);
                        sprite.Rotation = MathUtils.GetRotationByTwoPoint(monsterSprite.Coordinate, target, monsterSprite.Rotation);
                    }
                }
            }
            else if (sprite.SpriteType == GSpriteTypes.Mercenary || sprite.SpriteType == GSpriteTypes.Other)
            {
                GSprite targetSprite = ObjectsManager.FindSprite(data.attackRoleID);
                if (targetSprite != null)
                {
                    {
                        Quaternion currentRotation = sprite.Rotation;
                        // The forward vector is scaled by 100000 and truncated to ints, with X
                        // negated back to coordinate space. For example, a direction of (0.6, 0.8)
                        // becomes forward (-60000, 80000).
                        Quaternion newRotation = MathUtils.GetRotationByTwoPoint(sprite.Coordinate, target, currentRotation);
                        Vector3 dir = newRotation * Vector3.forward;
                        Point forward = new Point(-(int)(dir.x * 100000), (int)(dir.y * 100000));
                        SpriteAttackData magic = new SpriteAttackData()
                        {
                            roleID = data.roleID,
                            roleX = sprite.Coordinate.X,
                            roleY = sprite.Coordinate.Y,
                            enemy = data.attackRoleID,
                            enemyX = target.X,
                            enemyY = target.Y,
                            forwardX = forward.X,
                            forwardY = forward.Y,
                            magicCode = data.magicCode,
                            mapCode = data.mapCode,
                            clientTicks = Global.GetCorrectLocalTime()
                        };
                        // Roles and mercenaries whose target sprite is found are replayed as an
                        // attack through ServerActAttack and return here. When the target is
                        // missing, they fall through to set the Magic action directly.
                        ServerActAttack(magic);
                    }
                    return;
                }
            }
            else if (!(sprite.SpriteType == GSpriteTypes.Entity))
            {
                // Other non-entity sprites snap to the cast position and turn toward any
                // non-origin target. Entities keep both their position and their facing.
                sprite.Coordinate = pos;
                if ((target.X != 0 || target.Y != 0) && !(sprite.SpriteType == GSpriteTypes.Entity))
                {
                    ChangeDirection(sprite, target);
                    sprite.Rotation = MathUtils.GetRotationByTwoPoint(sprite.Coordinate, target, sprite.Rotation);
                }
            }

            // With EntityReEnterMagic on, an entity already casting the same magic ID is left
            // alone, so its cast animation is not restarted.
            if (EntitySprite.EntityReEnterMagic)
            {
                if (sprite.SpriteType == GSpriteTypes.Entity && sprite.Action == GActions.Magic)
                {
                    if (sprite.CurrentAttack.magicID == data.magicCode)
                    {
                        return;
                    }
                }
            }

            // CurrentAttack is filled in first, so by the time Action becomes Magic it already
            // holds this cast's ID and SubActionCD.
            sprite.CurrentAttack.AddSpeed = data.SubActionCD;
            sprite.CurrentAttack.magicID = data.magicCode;
            sprite.Action = GActions.Magic;
            
        }
        #endregion Skill 的处理

        #region 角色飞行

        #region 同步角色飞跑
        //处理服务端飞行
        public void ServerSpriteFly(long roleID, int posX, int posY, int posZ, int vX, int vY, int vZ, int isJump)
        {
            // Applies another role's fly sample. Sprites that are not an OtherRoleSprite,
            // including the leader, are ignored.
            OtherRoleSprite otherSprite = ObjectsManager.FindSprite(roleID) as OtherRoleSprite;
            if (otherSprite == null) return;
            // While gliding, the horizontal velocity is also set here, before the branch below
            // sets the full velocity.
            if (otherSprite.RoleAction.ActiveState == GActions.Glide) otherSprite.Motor3D.SetHorizontalVelocity(vX, vY);

            ZalbeRia.Vector3 fixedVelocity = new ZalbeRia.Vector3(vX, vY, vZ);
            // In fly sprint the position is snapped and the vertical speed dropped. The facing
            // follows the flattened velocity, which is then replaced by the sprint-corrected
            // velocity times the sprint speed.
            if (otherSprite.SpriteType == GSpriteTypes.Other && otherSprite.RoleAction.ActiveState == GActions.FlySprint)
            {
                otherSprite.Motor3D.SetCurrentPosition(new ZalbeRia.Vector3(-posX, posY, posZ), true);
                fixedVelocity.z = 0;
                // 摇杆控制下，方向以速度为准
                otherSprite.ForceRotation = ZalbeRia.Quaternion.LookRotation(fixedVelocity, ZalbeRia.Vector3.up);
                fixedVelocity = otherSprite.RoleAction.GetSprintFixedVelocity(fixedVelocity);
                otherSprite.ForceRotation = ZalbeRia.Quaternion.LookRotation(fixedVelocity, ZalbeRia.Vector3.up);
                otherSprite.Motor3D.SetVelocity(fixedVelocity * otherSprite.RoleAction.GetSprintSpeed());
            }
            else
            {
                otherSprite.Motor3D.SetVelocity(new ZalbeRia.Vector3Int(vX, vY, vZ));
                // During a jump (isJump 1 or more) the position is not snapped, and only the
                // velocity is applied.
                if (isJump < 1)
                {
                    otherSprite.Motor3D.SetCurrentPosition(new ZalbeRia.Vector3(-posX, posY, posZ), true);
                }
                // The sprite faces its velocity whenever it has horizontal motion. When it is
                // still, only a non-zero Euler Y angle is reset to 0.
                if (vX != 0 || vY != 0)
                {
                    otherSprite.Rotation = ZalbeRia.Quaternion.LookRotation(new ZalbeRia.Vector3(vX, vY, vZ), ZalbeRia.Vector3.up);
                }
                else
                {
                    ZalbeRia.Vector3 myRotation = otherSprite.Rotation.eulerAngles;
                    if (myRotation.y != 0)
                    {
                        myRotation.y = 0;
                        otherSprite.Rotation = ZalbeRia.Quaternion.Euler(myRotation);
                    }
                }
            }
        }
        #endregion 同步角色飞跑

        #region 角色状态切换同步
        /// <summary>
        /// Turns a server fly-state change into a client action. For the local player it writes the
        /// server position. For other roles it corrects their stored and motor positions before
        /// switching the action.
        /// </summary>
        public void ServerSpriteChangeFlyState(SpriteFlyStateData flyStateData)
        {
            var sprite = ObjectsManager.FindSprite(flyStateData.roleID) as RoleSpriteBase;
            if (sprite == null) {
                Debug.LogError("ServerSpriteChangeFlyState can not find roleID:" + flyStateData.roleID);
                return;
            }
            // 根据服务器消息状态得到客户端状态
            GActions act = GActions.AirSubState;
            // States without a case, and casts of unknown values, stay at AirSubState.
            switch ((FlyState)flyStateData.flyState)
            {
                case FlyState.Falling:
                    act = GActions.FlyFalling;
                    break;
                case FlyState.Landing:
                    // Landing uses the same FlyFalling action as Falling and differs only by
                    // setting the Vars.Landing flag first.
                    sprite.RoleAction.Vars.Landing = true;
                    act = GActions.FlyFalling;
                    break;
                case FlyState.Lifting:
                    act = GActions.FlyLifting;
                    break;
                case FlyState.Sprint_1:
                case FlyState.Sprint_2:
                case FlyState.Sprint_3:
                    act = GActions.FlySprint;
                    break;
                case FlyState.OnTheGround:
                    act = GActions.GroundSubState;
                    break;
                case FlyState.Jump:
                    act = GActions.Jump;
                    break;
                case FlyState.Glide:
                    act = GActions.Glide;
                    break;
                case FlyState.JumpFall:
                    act = GActions.FlyFalling;
                    break;
            }

            // The local player takes the server position only outside FlyGame mode. In FlyGame its
            // own updates go through the other-role path below.
            if (flyStateData.roleID == Global.Data.RoleID && GameInstance.Game.GameScene.PlayMode != GamePlayMode.FlyGame)
            {
                // 本地玩家
                RoleData rd = sprite.CurRoleData;
                rd.FlyState = (byte)flyStateData.flyState;
                rd.PosX = flyStateData.posX;
                rd.PosY = flyStateData.posY;
                rd.PosZ = flyStateData.posZ;
                sprite.Motor3D.SetCurrentPosition(new ZalbeRia.Vector3Int(
                    -flyStateData.posX, flyStateData.posY, flyStateData.posZ), false);

                sprite.RoleAction.SetAction(act);
            }
            else
            {
                // 其他角色
                RoleData rd;
                // A role not present in OtherRoles still gets its action set below, but its stored
                // data and position are left as they are.
                if (Global.Data.OtherRoles.TryGetValue(flyStateData.roleID, out rd))
                {
                    rd.FlyState = (byte)flyStateData.flyState;
                    // A role already grounded that is told it is on the ground is placed on the
                    // ground layer and raised by JumpInitSpeed squared times 0.4 over JumpGravity.
                    // For example, speed 10 and gravity 20 give 100 × 0.4 / 20 = 2.
                    if (flyStateData.flyState == (int)FlyState.OnTheGround && sprite.RoleAction.ActiveState == GActions.GroundSubState && sprite.RootTrans)
                    {
                        ZalbeRia.Vector3 myPos = sprite.Motor3D.FWorldPos;
                        TM3DUtility.GetGroundPos(ref myPos, sprite.StandLayer);
                        myPos.z += FlyConst.JumpInitSpeed * FlyConst.JumpInitSpeed * 0.4f / FlyConst.JumpGravity;
                        sprite.RootTrans.position = myPos;
                        sprite.Motor3D.SetCurrentPosition(myPos, false);
                    }
                    else if (!sprite.RoleAction.IsJumpOnly || sprite.RoleAction.Vars.JumpNeedSyn)
                    {
                        if (flyStateData.flyState == (int)FlyState.Falling)
                        {
                            Point pos = sprite.Coordinate;
                            flyStateData.posX = pos.X;
                            flyStateData.posY = pos.Y;
                        }
                        rd.PosX = flyStateData.posX;
                        rd.PosY = flyStateData.posY;
                        rd.PosZ = flyStateData.posZ;
                        sprite.Motor3D.SetCurrentPosition(new ZalbeRia.Vector3Int(
                            -flyStateData.posX, flyStateData.posY, flyStateData.posZ), false);
                    }
                }

                sprite.RoleAction.SetAction(act);

                // Sprint states pass their raw value on, so each of the sprint variants can be
                // told apart.
                if (act == GActions.FlySprint)
                {
                    sprite.RoleAction.SetOtherSprint(flyStateData.flyState);
                }

                // 强行改变客户端坐标
                if (sprite.Motor3D.FlyType == EFlyType.None)
                {
                    sprite.Coordinate = Point.zero;
                    sprite.Coordinate = new Point(flyStateData.posX + 1, flyStateData.posY);
                }
            }
        }
        #endregion 角色状态切换同步

        /// <summary>
        /// Mirrors another role's fly task guide. The local role's own echoes and sprites that are
        /// not loaded are ignored.
        /// </summary>
        public void ServerSpriteFlyTaskGuide(CSTaskFlySimilate flyData)
        {
            if (flyData.roleID == Global.Data.roleData.RoleID) return;
            RoleSpriteBase otherS = ObjectsManager.FindSprite(flyData.roleID) as RoleSpriteBase;
            if (otherS == null) return;
            // A positive task ID starts the guide. Zero or negative clears FlyTaskId and the guide
            // data.
            if (flyData.mainTaskID > 0)
            {
                otherS.FlyGuide(flyData.mainTaskID);
            }
            else
            {
                otherS.CurRoleData.FlyTaskId = 0;
                otherS.ClearFlyGuideData(flyData.mainTaskID);
            }
        }
        #endregion 角色飞行

        #region 角色位置
        /// <summary>
        /// Turns another sprite to a new Y angle while keeping its current direction.
        /// </summary>
        public void ServerChangeAngle(long roleID,int yAngle)
        {
            if (!EnableChangMap)
                return;
            if (Global.Data.RoleID == roleID)
            {
                return;
            }
            GSprite sprite = ObjectsManager.FindSprite(roleID);
            if (sprite == null) return;
            // Dead sprites are skipped unless they are in ghost state, which still turns.
            if (sprite.VLife <= 0 && !sprite.IsInGhostState)
            { return; }
            ChangeDirection(sprite, sprite.Direction, yAngle);
        }
        #endregion 角色位置

        #region 佣兵相关
        /// <summary>
        /// 通知客户端生成佣兵
        /// </summary>
        /// <param name="roleData"></param>
        public void ServerNotifyCreateMercenary(RoleData roleData, int fairyID = 0, string name = "", int level = 0)
        {
            if (roleData != null)
            {
                MapGameMode gameMode = MapGameModeUtil.GetMapSceneUIClass(-1);

                MercenaryMoveType appointMove = MercenaryMoveType.Follow;

                // In Normal and ZhanMengLingDi modes, role types 1 and 2 have their ID negated, so
                // 12345 is stored as -12345. The branches are checked in order, so in those modes
                // the instance-map and type 4 cases are not reached.
                if (gameMode == MapGameMode.Normal && (roleData.RoleType == 2 || roleData.RoleType == 1))
                {
                    roleData.RoleID = roleData.RoleID * -1;
                    appointMove = MercenaryMoveType.Follow;
                }
                else if (gameMode == MapGameMode.ZhanMengLingDi && (roleData.RoleType == 2 || roleData.RoleType == 1))
                {
                    // In ZhanMengLingDi the local player's own ID is compared before negation and
                    // rejected, so no mercenary is created for it.
                    if (roleData.RoleID == Global.Data.RoleID)
                        return;

                    roleData.RoleID = roleData.RoleID * -1;

                    appointMove = MercenaryMoveType.Pattol;
                }
                else if (SettingMapVO.IsFuBenMap())
                {
                    appointMove = MercenaryMoveType.Combat;
                }
                else if (roleData.RoleType == 4)
                {
                    appointMove = MercenaryMoveType.TuoGuan;
                }
                // An existing mercenary with the same ID is replaced and its old sprite removed
                // before the reload, so only one sprite remains per ID.
                if (Global.Data.Mercenarys.ContainsKey(roleData.RoleID))
                {
                    Global.Data.Mercenarys[roleData.RoleID] = roleData;
                    ObjectsManager.RemoveSprite(roleData.RoleID);
                }
                else
                {
                    Global.Data.Mercenarys.Add(roleData.RoleID, roleData);
                }

                // The mercenary is loaded before its pet, which is given the possibly negated
                // RoleID.
                LoadMercenary(roleData, appointMove);
                LoadPetForMercenary(roleData.RoleID, fairyID, name, level);
            } 
        }
        #endregion 佣兵相关

        #endregion 客户端-事件
    }
}
