/*
 * Chooses the colour string for names shown above NPCs, monsters and players. The constructor
 * loads every colour from the SpecialPara config into static fields, so each new instance reloads
 * them for all users. Each lookup first asks an optional override delegate and uses its colour
 * only when IsOverride is set. Otherwise it runs a fixed chain of checks where the first match
 * wins. Monsters are decided by type, blood display flag and the owner's relation to the player.
 * Players are decided by team, battle side in some modes, PK points, map mode, recent attackers,
 * enemy list and alliance.
 */
namespace AldaRix.GameCore
{
    using AldaRix.GameData;
    using AldaRix.GameFramework;
    using static AldaRix.GameFramework.GameInstance;
    using AldaRix.GameLogic;
    using static AldaRix.GameLogic.UnifiedConfig;
    using Server.Data;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 一个额外的包装结构
    /// 利用最内侧的规则的优先级，可以知道它是返回的自己的颜色还是 override 的颜色
    /// </summary>
    public class ColorRuleOverrideResult
    {
        /// <summary>颜色</summary>
        public string Color;

        /// <summary>是否改写</summary>
        public bool IsOverride;
    }

    /// <summary>
    /// 通用的名字颜色规则
    /// </summary>
    public class GeneralNameColorRule : INameColorRule
    {
        public static string LeaderColor;
        public static string TeamateColor;
        public static string AllianceColor;
        public static string MeAllianceColor;
        public static string OthersColor;
        public static string EnemyColor;
        public static string RedNameColor;
        public static string NPCColor;
        public static string MonsterColor;
        public static string DiRenColor;

        /// <summary>
        /// 允许外部程序强改改写 GeneralNameColorRule 名字获取行为
        /// </summary>
        public static Func<GSprite, ColorRuleOverrideResult> OverrideGetNPCMonsterName;
        /// <summary>
        /// A result with IsOverride false falls through to the normal checks, so a delegate can
        /// override only some sprites.
        /// </summary>
        public static Func<RoleSpriteBase, ColorRuleOverrideResult> OverrideGetGetRoleName;

        public GeneralNameColorRule()
        {
            LeaderColor = SpecialPara.GetStringData("MyNameColor");
            TeamateColor = SpecialPara.GetStringData("TeamMemberColor");
            AllianceColor = SpecialPara.GetStringData("AllianceNameColor");
            MeAllianceColor = SpecialPara.GetStringData("TitleColor");
            OthersColor = SpecialPara.GetStringData("OthersNameColor");
            EnemyColor = SpecialPara.GetStringData("EnemyNameColor");
            RedNameColor = SpecialPara.GetStringData("RedNameColor");
            NPCColor = SpecialPara.GetStringData("NpcNameColor");
            MonsterColor = SpecialPara.GetStringData("MonsterNameColor");
            DiRenColor = SpecialPara.GetStringData("DiRenColor");
        }

        public string GetNPCMonsterName(GSprite sprite)
        {
            if (OverrideGetNPCMonsterName != null)
            {
                ColorRuleOverrideResult ret = OverrideGetNPCMonsterName(sprite);
                if (ret.IsOverride) return ret.Color;
            }

            // Anything not of the Monster sprite type gets the NPC colour, and a Monster-typed
            // sprite that is not a MonsterSprite gets the plain monster colour.
            if (sprite.SpriteType != GSpriteTypes.Monster)
            {
                return NPCColor;
            }
            else
            {
                MonsterSprite msprite = sprite as MonsterSprite;
                if (msprite == null)
                {
                    return MonsterColor;
                }
                else
                {

                    // These four monster types take the monster colour only during a camp attack,
                    // and the NPC colour otherwise.
                    if (msprite.MonsterType == MonsterTypes.LLShiXiang
                        || msprite.MonsterType == MonsterTypes.LLBaoLei
                        || msprite.MonsterType == MonsterTypes.LLShuiJing
                        || msprite.MonsterType == MonsterTypes.LLLongTa)
                    {

                        if (Global.IsCampAttack())
                        {
                            return MonsterColor;
                        }

                        return NPCColor;
                    }
                    else
                    {
                        if (msprite.monsterVo != null)
                        {
                            // ShowBlood equal to 2 puts a monster's name in the NPC colour.
                            if (msprite.monsterVo.ShowBlood == 2)
                            {
                                return NPCColor;
                            }
                        }

                        // An owner ID of 0 marks an unowned monster. Otherwise the owner's
                        // relation decides, in this order: the player, a teammate, a red name, the
                        // enemy list, the alliance, everyone else.
                        long masterRoleId = msprite.MData.MasterRoleID;

                        if (masterRoleId == 0)
                        {
                            return MonsterColor;
                        }
                        else
                        {
                            if (masterRoleId == Global.Data.RoleID)
                            {
                                // The player's own summons use a literal colour string rather than
                                // LeaderColor.
                                return "FFFFFF";
                            }
                            else if (LeaderDataHelper.IsTeamate(masterRoleId))
                            {
                                return TeamateColor;
                            }
                            else
                            {
                                RoleData ownerData = null;
                                Global.Data.OtherRoles.TryGetValue(masterRoleId, out ownerData);

                                // Red requires PK points above the PK_Punish_Point limit: with a
                                // limit of 100, 150 points is red and exactly 100 is not. An owner
                                // missing from OtherRoles skips this test.
                                if (ownerData != null && ownerData.PKPoint > 0)
                                {
                                    int Max_PKPoint = SpecialPara.GetIntData("PK_Punish_Point");

                                    if (ownerData.PKPoint > Max_PKPoint)
                                    {
                                        return RedNameColor;
                                    }
                                }
                                Dictionary<long, FriendData> friends = FriendHotfixGameInterface.GetFriendDataByFriendType(FriendType.FRT_ENEMY);
                                if (friends != null && friends.ContainsKey(masterRoleId))
                                {
                                    return EnemyColor;
                                }
                                else if (LeaderDataHelper.IsSameZhanMeng(masterRoleId))
                                {
                                    return AllianceColor;
                                }
                                else
                                {
                                    return OthersColor;
                                }

                            }

                        }

                    }
                }
            }
        }

        public string GetRoleName(RoleSpriteBase role)
        {
            if (OverrideGetGetRoleName != null)
            {
                ColorRuleOverrideResult ret = OverrideGetGetRoleName(role);
                if (ret.IsOverride) return ret.Color;
            }

            // A null role gets the others colour, but only after the override delegate has already
            // been called with it.
            if (role == null)
            {
                return OthersColor;
            }
            else if (LeaderDataHelper.IsTeamate(Math.Abs(role.RoleID)))
            {
                return TeamateColor;
            }
            else
            {

                // Side colouring applies only when the role is on a battle side. In the three
                // modes below, a role shares the player's colour when on the same side (or, in the
                // second siege mode, the same legion) and is red otherwise. Any other mode falls
                // through.
                if (role.CurRoleData.BattleWhichSide > 0)
                {
                    MapGameMode mapGameMode = MapGameModeUtil.GetMapSceneUIClass();

                    // 泰拉神殿
                    if (mapGameMode == MapGameMode.TaiLaShiLian)
                    {
                        if (role.CurRoleData.BattleWhichSide == Game.GameScene.Leader.CurRoleData.BattleWhichSide)
                        {
                            return LeaderColor;
                        }
                        else
                        {
                            return RedNameColor;
                        }
                    }
                    // 落岚之战
                    else if (mapGameMode == MapGameMode.LuoLanChengZhan)
                    {
                        if (role.CurRoleData.BattleWhichSide == Game.GameScene.Leader.CurRoleData.BattleWhichSide)
                        {
                            return LeaderColor;
                        }
                        else
                        {
                            return RedNameColor;
                        }
                    }
                    // 落岚之战2
                    else if (mapGameMode == MapGameMode.ZQLuoLanChengZhanNew)
                    {
                        if (role.CurRoleData.LegionID == Game.GameScene.Leader.CurRoleData.LegionID)
                        {
                            return LeaderColor;
                        }
                        else
                        {
                            return RedNameColor;
                        }
                    }
                }

                MapGameMode gameMode = MapGameModeUtil.GetMapSceneUIClass();
                // PK red naming applies outside instanced maps, and also inside ShuiJingHuanJing
                // even when that map is instanced.
                if (role.CurRoleData.PKPoint > 0)
                {
                    SettingMapVO settingData = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
                    if (!settingData.IsFuben || gameMode == MapGameMode.ShuiJingHuanJing)
                    {
                        int Max_PKPoint = SpecialPara.GetIntData("PK_Punish_Point");
                        if (role.CurRoleData.PKPoint > Max_PKPoint)
                        {
                            return RedNameColor;
                        }
                    }
                }



                // 判断显示红名还是绿名
                if (role.SpriteType == GSpriteTypes.Leader)
                {
                    // The player's own sprite reaches this only when no side or red-name rule
                    // matched above.
                    return LeaderColor;
                }


                // 先以地图类型区分，比如：部落地图
                else if (gameMode >= MapGameMode.LuolanBody && gameMode <= MapGameMode.SiGe)
                {
                    // The range relies on the enum's numeric order: every mode valued from
                    // LuolanBody to SiGe takes this branch.
                    if (Global.IsOpposition(Game.GameScene.Leader, role, false))
                        return RedNameColor; // 敌人红色
                    else if (LeaderDataHelper.IsSameZhanMeng(role.RoleID))
                        return AllianceColor;//战盟绿色
                    else
                        return OthersColor;   //所有人白色
                }
                else if (gameMode == MapGameMode.FogSites)
                {
                    // In FogSites every other player gets the enemy colour.
                    return EnemyColor;
                }
                else if (Global.Data.LeaderEnemyList.ContainsKey(role.RoleID) && ZalbeRia.Time.milliseconds < Global.Data.LeaderEnemyList[role.RoleID])
                {
                    // LeaderEnemyList maps a role to an expiry time in milliseconds. Until then
                    // the role gets the active-attacker colour, e.g. expiry 50000 at time 48000.
                    return UnifiedConfig.SpecialPara.GetStringData("ActiveAttcakNameColor");
                }
                else
                {
                    //好友里面的敌人的颜色
                    Dictionary<long, FriendData> friends = FriendHotfixGameInterface.GetFriendDataByFriendType(FriendType.FRT_ENEMY);
                    //如果是好友里同样的玩家
                    if (friends != null && friends.ContainsKey(role.RoleID))
                    {
                        return EnemyColor;
                    }
                    else if (LeaderDataHelper.IsSameZhanMeng(role.RoleID))
                    {
                        return AllianceColor;
                    }
                    else if (Game.GameScene.Leader.PKMode == GPKModes.JunTuan && Global.IsOpposition(Game.GameScene.Leader, role, false))
                    {
                        // In legion PK mode an opposed player gets the enemy colour even when
                        // absent from the enemy list.
                        return EnemyColor;
                    }
                    else
                    {
                        return OthersColor;   //所有人白色
                    }

                }
            }

        }
    }
}
