/*
 * Decides whether a target sprite may be attacked, using two static tables of handlers that each
 * return -1 (cannot attack), 0 (no decision) or 1 (can attack). One table is keyed by map game
 * mode and the other by the attacker's PK mode. GetMapModeDelegateResult and
 * GetPKModeDelegateResult look up the matching handler and run it, giving 0 when there is none.
 * The constructor, reached through the lazily created Instance, fills both tables, and the two
 * setters can replace entries afterwards. Every handler takes the same four arguments, so one
 * handler can serve several map modes.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameFramework
{
    public class OppositionManager
    {
        // 地图模式
        public static Dictionary<int, Func<MapGameMode, RoleSpriteBase, GSprite, bool, int>> mMapModeDelegates = new Dictionary<int, Func<MapGameMode, RoleSpriteBase, GSprite, bool, int>>();
        // PK模式
        public static Dictionary<int, Func<MapGameMode, RoleSpriteBase, GSprite, bool, int>> mPKModeDelegates = new Dictionary<int, Func<MapGameMode, RoleSpriteBase, GSprite, bool, int>>();
        /// <summary>
        /// Holds the single instance once Instance has created it.
        /// </summary>
        public static OppositionManager _Instance;

        public static OppositionManager Instance
        {
            get
            {
                if (_Instance == null)
                    _Instance = new OppositionManager();
                return _Instance;
            }
        }
        /// <summary>
        /// The tables are static but are only filled here. Constructing another instance writes
        /// these defaults again, undoing any replacements made through SetMapModeDelegates or
        /// SetPKModeDelegates.
        /// </summary>
        public OppositionManager()
        {
            // 地图模式表，返回值：-1 不能攻击，0 无操作，1 可以攻击
            mMapModeDelegates[(int)MapGameMode.UnderCity] = MapMode_UnderCity;
            mMapModeDelegates[(int)MapGameMode.AttackCampInSwoon] = MapMode_UnderCity;
            mMapModeDelegates[(int)MapGameMode.MinKingdomBattle] = MapMode_UnderCity;
            mMapModeDelegates[(int)MapGameMode.WorldBoss] = MapMode_UnderCity;
            // Several map modes share one handler. Each handler receives the mode as its first
            // argument, but none of the handlers below branch on it, and map modes with no entry
            // give 0.
            mMapModeDelegates[(int)MapGameMode.QSMJKongFuTest] = MapMode_KindForOther;
            mMapModeDelegates[(int)MapGameMode.GuildCampBattle] = MapMode_KindForOther;
            mMapModeDelegates[(int)MapGameMode.ZhiZunDomination] = MapMode_KindForOther;
            mMapModeDelegates[(int)MapGameMode.ZhiZunSuppression] = MapMode_KindForOther;
            mMapModeDelegates[(int)MapGameMode.TerritorialJob] = MapMode_KindForOther;
            mMapModeDelegates[(int)MapGameMode.RunningManCopy] = MapMode_KindForOther;
            mMapModeDelegates[(int)MapGameMode.LegionConnection] = MapMode_OppositionForOther;
            mMapModeDelegates[(int)MapGameMode.BaoXiangJiShan] = MapMode_OppositionForOther;
            mMapModeDelegates[(int)MapGameMode.HanLiLingXueJi] = MapMode_OppositionForOther;
            mMapModeDelegates[(int)MapGameMode.BloodBattle] = MapMode_OppositionForOther;
            mMapModeDelegates[(int)MapGameMode.MingJiaoLieRen] = MapMode_OppositionForOther;
            mMapModeDelegates[(int)MapGameMode.HuanYingShengTang] = MapMode_OppositionForOther;
            mMapModeDelegates[(int)MapGameMode.TaiLaShiLian] = MapMode_TaiLa;
            mMapModeDelegates[(int)MapGameMode.LuoLanChengZhan] = MapMode_LuoLanChengZhan;
            mMapModeDelegates[(int)MapGameMode.VsBoss] = MapMode_LuoLanChengZhan;
            mMapModeDelegates[(int)MapGameMode.DevilShadowLegion] = MapMode_SpecialMap;
            mMapModeDelegates[(int)MapGameMode.MapXiuLuoTower] = MapMode_SpecialMap;
            mMapModeDelegates[(int)MapGameMode.TianYuan] = MapMode_SpecialMap;
            mMapModeDelegates[(int)MapGameMode.SiegeBattle] = MapMode_SpecialMap;
            // Keys are the integer values of the leader's PKMode: 0 Normal, 1 Whole, 2 Faction, 3
            // Team, 4 Kind, 5 Enemy, 6 MoWang, 7 JunTuan. Any other value has no handler and
            // yields 0.
            mPKModeDelegates[0] = PKMode_Normal;
            mPKModeDelegates[3] = PKMode_Team;
            mPKModeDelegates[2] = PKMode_Faction;
            mPKModeDelegates[5] = PKMode_Enemy;
            mPKModeDelegates[4] = PKMode_Kind;
            mPKModeDelegates[6] = PKMode_MoWang;
            mPKModeDelegates[7] = PKMode_JunTuan;
            mPKModeDelegates[1] = PKMode_Whole;
        }
        /// <summary>
        /// Runs the handler registered for mapMode. A mode with no entry, or one set to null
        /// through SetMapModeDelegates, gives 0 rather than an error.
        /// </summary>
        public int GetMapModeDelegateResult(MapGameMode mapMode, RoleSpriteBase leader, GSprite target, bool isAutoFight)
        {
            Func<MapGameMode, RoleSpriteBase, GSprite, bool, int> fun;
            if (mMapModeDelegates.TryGetValue((int)mapMode, out fun))
            {
                if (fun != null)
                {
                    return fun(mapMode, leader, target, isAutoFight);
                }
            }
            return 0;
        }
        /// <summary>
        /// The handler is chosen from leader.PKMode, not from mapMode, so leader must be non-null
        /// here even though some handlers test it for null. mapMode is only passed through.
        /// </summary>
        public int GetPKModeDelegateResult(MapGameMode mapMode, RoleSpriteBase leader, GSprite target, bool isAutoFight)
        {
            Func<MapGameMode, RoleSpriteBase, GSprite, bool, int> fun;
            if (mPKModeDelegates.TryGetValue((int)leader.PKMode, out fun))
            {
                if (fun != null)
                {
                    return fun(mapMode, leader, target, isAutoFight);
                }
            }
            return 0;
        }
        /// <summary>
        /// Adds or overwrites an entry in the shared static table, so the change affects every
        /// caller. Passing null makes that mode return 0.
        /// </summary>
        public void SetMapModeDelegates(int mapMode, Func<MapGameMode, RoleSpriteBase, GSprite, bool, int> dele)
        {
            mMapModeDelegates[mapMode] = dele;
        }
        public void SetPKModeDelegates(int pkMode, Func<MapGameMode, RoleSpriteBase, GSprite, bool, int> dele)
        {
            mPKModeDelegates[pkMode] = dele;
        }

        /// <summary>
        /// 沙城模式
        /// </summary>
        public int MapMode_UnderCity(MapGameMode sceneClass, RoleSpriteBase leader, GSprite target, bool isAutoFight)
        {
            // Only another player for whom TeamHotfixGameInterface.IsPlayerInCopyTeam is true gets
            // -1. Every other target, including players outside that team, stays at 0.
            if (target.SpriteType == GSpriteTypes.Other)
            {
                if (TeamHotfixGameInterface.IsPlayerInCopyTeam(target.RoleID))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// 除了其他玩家，都可以搞
        /// </summary>
        public int MapMode_KindForOther(MapGameMode sceneClass, RoleSpriteBase leader, GSprite target, bool isAutoFight)
        {
            // Rules out every other player with -1 and leaves monsters and all other sprite types
            // at 0.
            if (target.SpriteType == GSpriteTypes.Other)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// 对着其他人，都可以
        /// </summary>
        public int MapMode_OppositionForOther(MapGameMode sceneClass, RoleSpriteBase leader, GSprite target, bool isAutoFight)
        {
            // The reverse of MapMode_KindForOther: other players are marked attackable with 1 and
            // everything else stays 0.
            if (target.SpriteType == GSpriteTypes.Other)
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// 泰拉是否是攻击目标
        /// </summary>
        public int MapMode_TaiLa(MapGameMode sceneClass, RoleSpriteBase leader, GSprite target, bool isAutoFight)
        {
            // The as-cast gives null for targets that are not monsters, so players skip the flag
            // checks and reach the role comparison further down.
            MonsterSprite spriteTarget = target as MonsterSprite;
            // With no leader nothing can be judged and the result is 0.
            if (leader != null)
            {
                if (spriteTarget != null && spriteTarget.MonsterType == MonsterTypes.TaiLaShiLianQiZhi)
                {
                    // Side 1 may not hit the A flags and side 2 may not hit the B flags. A flag of
                    // the opposing side, or a leader on any other side value, leaves this branch
                    // and ends at 0. For example, a side 1 leader aiming at a flag whose
                    // ExtensionID is QiZhiSideB gets 0.
                    if (leader.CurRoleData.BattleWhichSide == 1 && (spriteTarget.ExtensionID == TaiLaShiLianModule.QiZhiSideA || spriteTarget.ExtensionID == TaiLaShiLianModule.QiZhiSideA1))
                    {
                        return -1;
                    }
                    if (leader.CurRoleData.BattleWhichSide == 2 && (spriteTarget.ExtensionID == TaiLaShiLianModule.QiZhiSideB || spriteTarget.ExtensionID == TaiLaShiLianModule.QiZhiSideB1))
                    {
                        return -1;
                    }
                }
                else
                {
                    // Relief flag monsters are never attackable under this mode.
                    if (spriteTarget != null && spriteTarget.MonsterType == MonsterTypes.TaiLaShiLianReliefQiZhi)
                    {
                        return -1;
                    }
                    RoleSpriteBase roleTarget = target as RoleSpriteBase;
                    if (roleTarget != null)
                    {
                        // Players on different sides may fight: leader on side 1 and target on
                        // side 2 gives 1, while both on side 2 gives -1. Monsters that are neither
                        // kind of flag reach the final 0.
                        return roleTarget.CurRoleData.BattleWhichSide != leader.CurRoleData.BattleWhichSide ? 1 : -1;
                    }
                }
            }
            
            return 0;
        }
        
        /// <summary>
        /// 是否是怪物攻击目标
        /// </summary>
        public int MapMode_LuoLanChengZhan(MapGameMode sceneClass, RoleSpriteBase leader, GSprite target, bool isAutoFight)
        { 
            // This handler can only veto. If LuoLanChengZhanGameInterface rejects the target the
            // result is -1; otherwise 0 leaves the decision open. leader is not used.
            if(!LuoLanChengZhanGameInterface.MonsterIsCanAttack(target, target, isAutoFight))
            {
                return -1;
            }
            return 0;
        }

        public int MapMode_SpecialMap(MapGameMode sceneClass, RoleSpriteBase leader, GSprite target, bool isAutoFight)
        {
            // Always gives a firm answer and never 0: 1 when the leader's TargetCharacter reports
            // it can damage the target's, otherwise -1. Both leader and target are dereferenced.
            return leader.TargetCharacter.TargetCanBeDamage(target.TargetCharacter) ? 1 : -1;
        }

        #region 是否可以被攻击
        /// <summary>
        /// 是否可以被攻击，自由
        /// </summary>
        public int PKMode_Normal(MapGameMode sceneClass, RoleSpriteBase leader, GSprite target, bool isAutoFight)
        {
            // Free mode protects other players and mercenaries with -1; monsters and other types
            // stay 0.
            if (target.SpriteType == GSpriteTypes.Other || target.SpriteType == GSpriteTypes.Mercenary)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// 是否可以被攻击？队伍
        /// </summary>
        public int PKMode_Team(MapGameMode sceneClass, RoleSpriteBase leader, GSprite target, bool isAutoFight)
        {
            // Other players are attackable unless they are in the copy team. Monsters owned by a
            // player (MasterRoleID above 0) follow their owner's team membership, while unowned
            // monsters give 0.
            if (target.SpriteType == GSpriteTypes.Other)
            {
                return TeamHotfixGameInterface.IsPlayerInCopyTeam(target.RoleID) ? -1 : 1;
            }
            else if (target.SpriteType == GSpriteTypes.Monster)
            {
                MonsterSprite spriteTarget = target as MonsterSprite;
                if (spriteTarget.MData.MasterRoleID > 0)
                    return TeamHotfixGameInterface.IsPlayerInCopyTeam(spriteTarget.MData.MasterRoleID) ? -1 : 1;
            }
            return 0;
        }
        /// <summary>
        /// 是否可以被攻击？帮会
        /// </summary>
        public int PKMode_Faction(MapGameMode sceneClass, RoleSpriteBase leader, GSprite target, bool isAutoFight)
        {
            // The target's owning role: the master player of an owned monster, or the target
            // itself when it is a role sprite.
            RoleSpriteBase targetMaster = null;
            if (target.SpriteType == GSpriteTypes.Monster)
            {
                MonsterSprite spriteTarget = target as MonsterSprite;
                if (spriteTarget.MData.MasterRoleID > 0)
                {
                    // If the master is not found or is not a role sprite, this stays null and the
                    // method returns 0.
                    targetMaster = ObjectsManager.FindSprite(spriteTarget.MData.MasterRoleID) as RoleSpriteBase;

                }
            }
            else
            {
                targetMaster = target as RoleSpriteBase;
            }
            if (leader != null && targetMaster != null)
            {
                // A side without guild data counts as hostile (1). A matching BHID only protects
                // when it is above 0, so two players whose BHID is 0 pass the equality test but
                // still get 1.
                if (leader.CurRoleData.ZMData == null || targetMaster.CurRoleData.ZMData == null)
                    return 1;
                else if (leader.CurRoleData.ZMData.BHID == targetMaster.CurRoleData.ZMData.BHID && leader.CurRoleData.ZMData.BHID > 0)
                    return -1;
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// 是否可以被攻击？敌人
        /// </summary>
        public int PKMode_Enemy(MapGameMode sceneClass, RoleSpriteBase leader, GSprite target, bool isAutoFight)
        {
            // Only other players on the enemy list are attackable. Other players off the list get
            // -1, and non-players get 0.
            if (target.SpriteType == GSpriteTypes.Other)
            {
                return FriendHotfixGameInterface.GetIsInFriendEnemyList(target.RoleID) ? 1 : -1;
            }
            return 0;
        }
        /// <summary>
        /// 是否可以被攻击？善恶
        /// </summary>
        public int PKMode_Kind(MapGameMode sceneClass, RoleSpriteBase leader, GSprite target, bool isAutoFight)
        {
            RoleSpriteBase tar = target as RoleSpriteBase;
            // Compares the target's PKPoint with the "PK_Punish_Point" value from UnifiedConfig.
            // At or below it, the target is protected unless the FRT_ENEMY friend data contains
            // its RoleID. Example: with a threshold of 100, a target at 80 that is not on the
            // enemy list gives -1, and a target at 150 gives 1.
            if (tar != null && tar.CurRoleData.PKPoint <= UnifiedConfig.SpecialPara.GetIntData("PK_Punish_Point"))
            {
                var fdic = FriendHotfixGameInterface.GetFriendDataByFriendType(FriendType.FRT_ENEMY);
                if (fdic != null && fdic.ContainsKey(tar.RoleID))
                    return 1;
                return -1;
            }
            else
            {
                // This branch also takes every target that is not a role sprite, such as monsters,
                // so this handler never returns 0.
                return 1;
            }
        }
        /// <summary>
        /// 是否可以被攻击？魔王
        /// </summary>
        public int PKMode_MoWang(MapGameMode sceneClass, RoleSpriteBase leader, GSprite target, bool isAutoFight)
        {
            if (target.SpriteType == GSpriteTypes.Other)
            {
                RoleData role;
                // Players missing from Global.Data.OtherRoles fall through to 0. Players who are
                // found are attackable only when WorldBossHotfixGameInterface.GetTotleEnemys
                // contains their RoleID.
                if (Global.Data.OtherRoles.TryGetValue(target.RoleID, out role))
                {
                    if(WorldBossHotfixGameInterface.GetTotleEnemys() != null && WorldBossHotfixGameInterface.GetTotleEnemys().Contains(target.RoleID))
                    {
                        return 1;
                    }
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// 是否可以被攻击？军团
        /// </summary>
        public int PKMode_JunTuan(MapGameMode sceneClass, RoleSpriteBase leader, GSprite target, bool isAutoFight)
        {
            // Between two role sprites, the target is attackable unless both have legion data with
            // the same LegionID. Missing LegionData on either side counts as hostile.
            RoleSpriteBase tar = target as RoleSpriteBase;
            if (tar != null && leader != null)
            {
                if (leader.CurRoleData.LegionData == null || tar.CurRoleData.LegionData == null)
                {
                    return 1;
                }
                else if (leader.CurRoleData.LegionData.LegionID != tar.CurRoleData.LegionData.LegionID)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // Otherwise only pets and escorts are judged; all other targets end at 0.
                MonsterSprite monster = target as MonsterSprite;
                // A pet (DSPetMonster or Pet) whose master is found and shares the leader's
                // LegionID is protected. Any other pet goes on to the escort check, does not match
                // it, and ends at 0.
                if (monster != null && (monster.MonsterType == MonsterTypes.DSPetMonster || monster.MonsterType == MonsterTypes.Pet))
                {
                    RoleSpriteBase tarMaster = ObjectsManager.FindSprite(monster.MData.MasterRoleID) as RoleSpriteBase;
                    if (tarMaster != null && leader.CurRoleData.LegionData != null && tarMaster.CurRoleData.LegionData != null
                        && leader.CurRoleData.LegionData.LegionID == tarMaster.CurRoleData.LegionData.LegionID)
                    {
                        return -1;
                    }
                }
                if (monster != null && monster.MonsterType == MonsterTypes.Escort)
                {
                    // An escort whose master is in the copy team is protected first. Otherwise an
                    // escort is attackable when the leader has no legion or the escort's
                    // MData.LegionID differs; an escort of the leader's own legion gives 0.
                    if (TeamHotfixGameInterface.IsPlayerInCopyTeam(monster.MData.MasterRoleID))
                        return -1;
                    if (leader.CurRoleData.LegionData == null || monster.MData.LegionID != leader.CurRoleData.LegionData.LegionID)
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// 是否可以被攻击？全体
        /// </summary>
        public int PKMode_Whole(MapGameMode sceneClass, RoleSpriteBase leader, GSprite target, bool isAutoFight)
        {
            // All-out mode marks every other player attackable; other sprite types stay 0.
            if (target.SpriteType == GSpriteTypes.Other) 
            {
                return 1;
            }
            return 0;
        }
        #endregion
    }
}
