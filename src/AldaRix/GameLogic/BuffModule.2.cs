/*
 * Turns buff status bit masks into visible effects on scene sprites. The callers pass the new and
 * old status for a role id. UpdateStunState finds the sprite, either the local leader or another
 * sprite, and drives the stun actions, camera auto-move, guard flag and hide state from
 * BuffStatusMask bits. UpdateStatusEffects compares the two masks against the BuffStatusEffectVO
 * table to add or remove decorations and choose one override shader and material. The other checks
 * read a single bit from a RoleIntData or RoleLongData and update the matching sprite or a static
 * flag.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using ZalbeRia;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    // BUFF 状态管理
    public class BuffModule
    {
        /// <summary>
        /// When true, every hide-state change is also forwarded to a hotfix method found by name.
        /// </summary>
        public static bool OpenHideStateHotfix = false;
        public static void UpdateStunState(long roleID, long newStatus, long oldStatus)
        {
            // 眩晕

            RoleSpriteBase roleSprite = null;
            // This stays null for the local role, so the leader always takes the role-sprite path.
            MonsterSprite monsterSprite = null;
            if (roleID == Global.Data.RoleID)
            {
                roleSprite = GameInstance.Game.GameScene.Leader;
            }
            else
            {
                GSprite sprite = ObjectsManager.FindSprite(roleID);
                roleSprite = sprite as RoleSpriteBase;
                monsterSprite = sprite as MonsterSprite;
            }

            if (roleSprite != null)
            {
                // Both current flags come from the sprite's stored BuffStatus, not from newStatus.
                // bStun and bOldStun come from the masks passed in.
                bool bCurDingshen = (BuffStatusMask.DingShen & roleSprite.CurRoleData.BuffStatus) != 0;
                bool bCurStun = (BuffStatusMask.Stun & roleSprite.CurRoleData.BuffStatus) != 0;
                bool bStun = (BuffStatusMask.Stun & newStatus) != 0;
                bool bOldStun = (BuffStatusMask.Stun & oldStatus) != 0;

                // While the local player is rooted or stunned, camera auto-move is switched off.
                if (roleID == Global.Data.RoleID && (bCurDingshen || bCurStun))
                {
                    CameraManager.Instance.SetAutoMovingState(false);
                }

                if (bCurStun)
                {
                    // An airborne local player is first sent to the ground state; the stun action
                    // is not applied on this call.
                    if (roleSprite.CurRoleData.RoleID == Global.Data.roleData.RoleID && !roleSprite.RoleAction.IsOnGround)
                    {
                        roleSprite.RoleAction.SetTargetAction(GActions.GroundSubState);
                    }
                    else
                    {
                        // A sprite in water or travelling between maps returns right away. The
                        // hide-state update further down is skipped for this call too.
                        if (roleSprite.IsInWaterRegion || roleSprite.RoleAction.ActiveState == GActions.MapTravel)
                        {
                            return;
                        }

                        if (!roleSprite.RoleAction.IsOnGround)
                        {
                            roleSprite.RoleAction.SetTargetAction(GActions.GroundSubState);
                        }
                        else
                        {
                            roleSprite.StopMove2D();

                            if (!bCurDingshen)
                            {
                                // If the new status has stun and the sprite is already in the Stun
                                // action, SetAction plays it again. Otherwise assigning Action
                                // switches the sprite into Stun. A rooted sprite keeps its current
                                // action.
                                if (bStun && roleSprite.Action == GActions.Stun)
                                    roleSprite.RoleAction.SetAction(GActions.Stun);
                                else
                                    roleSprite.Action = GActions.Stun;
                            }

                            // 封印状态下不能释放任何技能
                            if ((roleSprite.CurRoleData.BuffStatus & BuffStatusMask.Stun & ~BuffStatusMask.DingShen) == 0)
                            {
                                // This runs only when no Stun bits remain once the DingShen bits
                                // are masked out.
                                roleSprite.RoleAction.SetAction(GActions.GroundSubState);
                            }
                        }
                    }
                }
                else if (roleSprite.RoleAction.ActiveState == GActions.Stun)
                {
                    // Once stun has cleared, a sprite still in the Stun state is returned to the
                    // ground state.
                    roleSprite.RoleAction.SetAction(GActions.GroundSubState);
                }

                // When stun has just ended, a transformed local player who is not yet in the
                // ground state is moved there as well.
                if (!bCurStun && bOldStun != bCurStun && roleSprite.RoleAction.ActiveState != GActions.GroundSubState)
                {
                    if (roleID == Global.Data.RoleID && roleSprite.IsBianShen)
                    {
                        roleSprite.RoleAction.SetAction(GActions.GroundSubState);
                    }
                }

                bool bOldHideState = roleSprite.HideState;
                // The hide state always follows the YinShen bit, but the sprite is refreshed only
                // when that value actually changes.
                roleSprite.HideState = (BuffStatusMask.YinShen & roleSprite.CurRoleData.BuffStatus) != 0;
                if (bOldHideState != roleSprite.HideState)
                {
                    if (roleSprite.SpriteType == GSpriteTypes.Leader)
                    {
                        (roleSprite as LeaderSprite).UpdateHideState();
                    }
                    else if (roleSprite.SpriteType == GSpriteTypes.Other)
                    {
                        // 如果处于同步双修状态，不进行隐身
                        if (roleSprite.HideState && TeamHotfixGameInterface.IsPlayerInCopyTeam(roleID))
                        {
                            // If another player in the local copy team turns hidden, the flag is
                            // forced back to false and no refresh is made, so that player stays
                            // visible.
                            roleSprite.HideState = false;
                        }
                        else
                        {
                            (roleSprite as OtherRoleSprite).UpdateHideState();
                        }
                    }

                    if (OpenHideStateHotfix)
                    {
                        // The role id is the only argument passed to the named hotfix method.
                        HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.SkillMainModule", "UpdateStunState", new object[] { roleID });
                    }
                }
            }
            else if (monsterSprite != null)
            {
                // Monsters read their status from MData.BuffStatus instead of CurRoleData.
                bool bCurDingshen = (BuffStatusMask.DingShen & monsterSprite.MData.BuffStatus) != 0;
                bool bCurHidden = (BuffStatusMask.Hidden & monsterSprite.MData.BuffStatus) != 0;
                bool bCurStun = (BuffStatusMask.Stun & monsterSprite.MData.BuffStatus) != 0;
                bool bCurImmunityHit = (BuffStatusMask.ImmunityHit & monsterSprite.MData.BuffStatus) != 0;
                bool bStun = (BuffStatusMask.Stun & newStatus) != 0;

                if (bCurStun)
                {
                    if (!bCurDingshen)
                    {
                        if (bStun && monsterSprite.Action == GActions.Stun)
                            monsterSprite.MonsterAction.SetSpriteState(ActionState.Stun);
                        else
                            monsterSprite.Action = GActions.Stun;
                    }
                }
                else if (monsterSprite.Action == GActions.Stun)
                {
                    // When stun ends, the monster stops moving and is forced to Idle, even if its
                    // state machine would refuse a normal change.
                    monsterSprite.StopMove2D();
                    monsterSprite.MonsterAction.ForceSetSpriteState(ActionState.Idle);
                }
                else if((monsterSprite.MData.BuffStatus & BuffStatusMask.CantMove) != 0)
                {
                    // A CantMove bit stops movement without changing the monster's action.
                    monsterSprite.StopMove2D();
                }

                // The hide flag is set on every call, so the Hidden bit always decides whether the
                // monster is hidden by buffs.
                monsterSprite.SetHideFlag(MonsterHideFlags.HideByBuff, bCurHidden);
            }
        }

        public static void UpdateStatusEffects(long roleID, long newStatus, long oldStatus)
        {
            GSprite sprite = null;
            if (roleID == Global.Data.RoleID)
            {
                sprite = GameInstance.Game.GameScene.Leader;
            }
            else
            {
                sprite = ObjectsManager.FindSprite(roleID);
            }

            // Status changes for ids with no sprite in the scene are ignored.
            if (sprite == null)
                return;

            // The XOR keeps only the bits that changed. For example, old 0b0110 and new 0b0011
            // give 0b0101.
            long nChangeStatusMask = newStatus ^ oldStatus;
            int nEffectShaderID = 0;
            string strOverrideMaterial = null;

            // 当有新增BUFF时
            // 检查删除的，需要比较 oldStatus ~ newStatus
            IEnumerator<KeyValuePair<int, BuffStatusEffectVO>> it = ConfigVO<BuffStatusEffectVO>.Instance.GetEnumerator();
            while (it.MoveNext())
            {
                // Each config key is a bit index, so key 3 tests mask 8.
                long nMask = (long)1 << it.Current.Key;

                BuffStatusEffectVO vo = it.Current.Value;
                if ((newStatus & nMask) != 0)
                {
                    // 这里注意, 会出现重叠Shader的情况
                    // 只能在配表的时候做一些协调，60012BUFF配置比较低的shader
                    if (nEffectShaderID == 0 && vo.ShaderID != 0)
                        nEffectShaderID = vo.ShaderID;

                    if (string.IsNullOrEmpty(strOverrideMaterial) && !string.IsNullOrEmpty(vo.ReplaceMaterial))
                        strOverrideMaterial = vo.ReplaceMaterial;

                    // Decorations are added only for bits newly set and removed only for bits
                    // newly cleared. An unchanged active bit contributes just shader and material.
                    // With old 0b0110 and new 0b0011, bit 0 adds, bit 2 removes and bit 1 does
                    // neither.
                    if ((nChangeStatusMask & nMask) != 0 && vo.DecorationID > 0)
                    {
                        sprite.AddEffect(vo.DecorationID);
                    }
                }
                else
                {
                    if ((nChangeStatusMask & nMask) != 0 && vo.DecorationID > 0)
                    {
                        sprite.RemoveEffect(vo.DecorationID);
                    }
                }
            }
            //无敌状态下不替换材质
            long lTemp = 32768L;
            long lCurStatus = newStatus & lTemp;
            if (lCurStatus == lTemp)
            {
                // By this point decorations are already updated, but the override material and
                // shader are left as they were.
                return;
            }
             

      
            // The material is applied on every call, even when it is null. The shader id is
            // changed only when it differs from the current one.
            sprite.SetOverrideMaterial(strOverrideMaterial);
            if (nEffectShaderID != sprite.GetOverrideShaderID())
                sprite.SetOverrideShaderID(nEffectShaderID);

        }

        /// <summary>
        /// 检测使用回命草在目前的情况下是否无效
        /// </summary>
        public static void CheckHuiMingState(int oldStatus, RoleIntData buffData)
        {
            long OldPurpleNameStatus = oldStatus & BuffStatusMask.PurpleName;
            long NewPurpleNameStatus = buffData.IntData & BuffStatusMask.PurpleName;
            if (OldPurpleNameStatus != NewPurpleNameStatus)
            {
                if (NewPurpleNameStatus == 0)
                {
                    
                }
                else
                {
                    
                }
            }
        }

        /// <summary>
        /// 检测隐身状态
        /// </summary>
        public static void CheckYinShenStatus(int oldStatus, RoleIntData buffData)
        {
             
        }

        /// <summary>
        /// 检测当前是否处于格挡状态
        /// </summary>
        public static void CheckGuarding(RoleLongData buffData)
        {
            // The guard flag follows the Guarding bit of the given role: the leader is reached
            // through the scene, and others through FindSprite.
            bool guardState = ((buffData.LongData & BuffStatusMask.Guarding) != 0);
            if (buffData.RoleID == Global.Data.RoleID)
            {
                if (GameInstance.Game.GameScene.Leader != null)
                {
                    GameInstance.Game.GameScene.Leader.IsGuarding = guardState;
                }
            }
            else
            {
                GSprite sprite = ObjectsManager.FindSprite(buffData.RoleID);
                RoleSpriteBase roleSprite = sprite as RoleSpriteBase;
                if (roleSprite != null)
                {
                    roleSprite.IsGuarding = guardState;
                }
            }
        }

        /// <summary>
        /// 检测VIP试用是否到期
        /// </summary>
        public static bool IsInVipTryTime = false;
        public static void CheckVIPTryTeQuanStatus(long oldStatus, RoleIntData buffData)
        {
            long OldPurpleNameStatus = oldStatus & BuffStatusMask.VipTrial;
            long NewPurpleNameStatus = buffData.IntData & BuffStatusMask.VipTrial;
            if (OldPurpleNameStatus != NewPurpleNameStatus)
            {
                // A change from clear to set means the trial has started, and from set to clear
                // means it has ended. Only the local role updates IsInVipTryTime.
                bool isInVIPTime = (OldPurpleNameStatus == 0) ? true : false;
                if (buffData.RoleID == Global.Data.RoleID)
                {
                    IsInVipTryTime = isInVIPTime;
                    if (isInVIPTime == true)
                    {
                        
                    }
                    else
                    {
                        if (Global.Data.roleData.VIPLevel < 1)
                        {
                        }
                        else
                        {
                        }
                    }
                }
                else
                {
                    
                }
            }
        }

        public static void UpdateXILGameState(long roleID, long newStatus, long oldStatus)
        {
              
        }
    }
}
