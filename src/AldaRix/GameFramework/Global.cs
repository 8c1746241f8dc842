/*
 * Static helper hub for the client, built around the shared game data object Data and its
 * roleData. It converts network role snapshots and robot monsters into RoleData, decides whether
 * the player may attack a target, and reads attribute values, money and instance counts. It also
 * formats levels, times and numbers, finds teleport routes across maps, and sends system buttons
 * to UI views. The hostility test runs a fixed chain of checks that each return -1 (not hostile),
 * 1 (hostile) or 0 (undecided, go on), and it stops at the first non-zero answer. Several results
 * are built lazily from config and cached in public static fields, so a cache has to be cleared
 * when its source changes. Many helpers read Data.roleData without a null check, so Data must be
 * filled before they run.
 */
using FlatBuffers;

using AldaRix.GameCore;
using AldaRix.GameData;
using AldaRix.GameLogic;
using AldaRix.Grid;
using AldaRix.Network;
using AldaRix.SDKManagement;
using Server;
using Server.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using ZalbeRia;
using PELLAREX;
using Mellalia.Contract;
using Vector2 = ZalbeRia.Vector2;
using Debug = ZalbeRia.Debug;
using Mellalia.Xml;
using Server.Tools;
using System.Linq;

namespace AldaRix.GameFramework
{
    public static class Global
    {
        public static bool ShowLoadingIsByKuaFu = false;  //角色进入地图时，判断显示isByKuaFu

        /// <summary>
        /// Multicast hook with no subscribers by default; invoking it through SafeRunAction
        /// tolerates the null case.
        /// </summary>
        public static Action<long, float, int, int> RefreshGoldenArmyInfo_Dgt;

        /// <summary>
        /// Shared game state that nearly every helper below reads; MonsterData2RoleData, the
        /// hostility checks, money, skill bar and instance helpers dereference Data.roleData
        /// directly and throw if it is not yet set.
        /// </summary>
        public static GData Data = null;

        //整数形式的 true
        public const int BOOL_TRUE = 1;

        public static VersionData NetVersionData = new VersionData();

        public static VersionData LocalVersionData = new VersionData();

        public static VersionData PersistentVersionData = new VersionData();

        public static Dictionary<string, bool> HaiWaiLocalUpdateState = new Dictionary<string, bool>();

        public static string SvnEnd = string.Empty;

        public static bool IsInnerState = false;

        public static bool IsRoleSpriteHotfixOpen = false;

        public static bool MerccenarySpriteHotfixIsOpen = false;

        public static JoystickModule mJoystickModule = null;

        /// <summary>
        /// Tag numbers passed to CreateAutoAddSubOccDataInt/Str are looked up here only to build an
        /// error message, so a tag that is not a key throws KeyNotFoundException on the error path.
        /// </summary>
        public static Dictionary<int, string> dictLogTagName = new Dictionary<int, string>()
        {
            { 0, "WeaponType" },
            { 1, "HandType" },
            { 2, "ActionType" },
            { 3, "Fashion3D WeaponType" },
            { 10, "MountName" },
            { 11, "Fashion3D MountName" },
            { 12, "Fashion3D Action" },
        };

        /// <summary>
        /// Looks up the permission config row for the given rank id and returns its localized
        /// title. When no row exists it falls back to a language key that is first resolved by
        /// GetLang and then passed through Localization.Get, so the fallback text goes through two
        /// lookups.
        /// </summary>
        public static string GetBHZhiWu(int bhZhiWu)
        {
            ZhanMengQuanXianVO zmProp = ConfigVO<ZhanMengQuanXianVO>.Instance.GetData(bhZhiWu);
            if (zmProp != null) return zmProp.GetZhiWei_Language();
            return Localization.Get(GetLang("STR_101396"));
        }

        /// <summary>
        /// Lazily resolves the joystick UI logic from ModuleManager on first access and caches it
        /// in mJoystickModule; a null result is not cached, so the lookup repeats until the module
        /// exists.
        /// </summary>
        public static JoystickModule JoystickModule
        {
            get
            {
                if (mJoystickModule == null)
                {
                    mJoystickModule = ModuleManager.Instance.GetUILogic<JoystickModule>();
                }
                return mJoystickModule;
            }
        }

        /// <summary>
        /// Built on the first ContainsCountryCharacter call from the CreatNameAreaSet config and
        /// kept afterwards; setting it back to null forces the config to be parsed again.
        /// </summary>
        public static Dictionary<string, string> CountryCharacterDic = null;

        /// <summary>
        /// Expands a compact network role record into a full RoleData for displaying another
        /// player. Scalar fields are copied one to one, and nested parts (legion, goods, wing
        /// skills, prestige, guild and extra int params) are rebuilt below. roleDataMini must be
        /// non-null, and its RoleOtherCommonUseIntPamams dictionary must exist because its Keys are
        /// read without a check.
        /// </summary>
        public static RoleData ClientDataToRoleDataMini(Server.Data.RoleDataMini roleDataMini)
        {
            RoleData roleData = new RoleData
            {
                RoleID = roleDataMini.RoleID,
                RoleName = roleDataMini.RoleName,
                RoleSex = roleDataMini.RoleSex,
                OccupationID = roleDataMini.Occupation,
                Level = roleDataMini.Level,
                PKMode = roleDataMini.PKMode,
                PKValue = roleDataMini.PKValue,
                MapCode = roleDataMini.MapCode,
                RoleDirection = roleDataMini.RoleDirection,
                PosX = roleDataMini.PosX,
                PosY = roleDataMini.PosY,
                MaxLifeV = roleDataMini.MaxLifeV,
                LifeV = roleDataMini.LifeV,
                MaxMagicV = roleDataMini.MaxMagicV,
                MagicV = roleDataMini.MagicV,
                TitleID = roleDataMini.TitleID,
                PKPoint = roleDataMini.PKPoint,
                ZoneID = roleDataMini.ZoneID,
                BattleWhichSide = roleDataMini.BattleWhichSide,
                MyWingData = roleDataMini.MyWingData,
                BuffDataList = roleDataMini.BuffDataList,
                BuffStatus = roleDataMini.BuffStatus,
                TempCamp = roleDataMini.TempCamp,
                Camp = roleDataMini.Camp,
                openid = roleDataMini.openid,
                headIconURL = roleDataMini.headIconURL,
                PosZ = roleDataMini.PosZ,
                VelocityX = roleDataMini.VelocityX,
                VelocityY = roleDataMini.VelocityY,
                VelocityZ = roleDataMini.VelocityZ,
                FlyState = roleDataMini.FlyState,
                PinchValue = roleDataMini.PinchValue,
                SchoolID = roleDataMini.SchoolID,
                CurNormalShield = roleDataMini.CurNormalShield,
                otherRideMiniData = roleDataMini.rideMiniData,
                BindNpcID = roleDataMini.BindNpcID,
                SafeRunState = roleDataMini.SafeRunState,
                IsShowTouKui = roleDataMini.IsShowTouKui,
                isShowShiZhuang = roleDataMini.isShowShiZhuang,
                YueLi = roleDataMini.YueLi,
                RoleType = roleDataMini.RoleType,
                shengQiData = new ShengQiData
                {
                    ShengQiID = roleDataMini.ShengQiID,
                },
                ExtPropSpeedP = roleDataMini.ExtPropSpeedP,
                ExtPropSpeedV = roleDataMini.ExtPropSpeedV,
                FightTitleID = roleDataMini.FightTitleID,
                TaiTanShiLianScore = roleDataMini.TaiTanShiLianScore,
                InterActionId = roleDataMini.InterActionId,
                ChuanDaoOppoRoleId = roleDataMini.ChuanDaoOppoRoleId,
                ChuanDaoState = roleDataMini.ChuanDaoState,
                FlyTaskId = roleDataMini.FlyTaskId,
                assistWorldBoss = roleDataMini.assistWorldBoss,
                UnderCityStage = roleDataMini.UnderCityStage,
                TakePhotoState = roleDataMini.TakePhotoState,
                fashion2DData = roleDataMini.fashion2DData,
                Fashion3Ds = roleDataMini.F3ds,
                LegionCarryState = roleDataMini.LegionCarryState,
                LegionCarryQuality = roleDataMini.LegionCarryQuality,
                AoYiNotifyID = roleDataMini.AoYiNotifyID,
                AttackSpeed = roleDataMini.SkillSpeed,
                equipDevelopInfos = roleDataMini.EquipDevelopList,
                ShengDunHotFixBytes = roleDataMini.ShengDunHotFixBytes,
                HotfixGameBytes = roleDataMini.HotfixGameBytes,
            };
            //军团信息
            ClientRoleLegionData legionInfo = new ClientRoleLegionData();
            // LegionData is always assigned, even when the record has no legion part, so readers
            // get an empty ClientRoleLegionData with default ids instead of null.
            if (roleDataMini.roleLegionMiniData != null)
            {
                RoleLegionMiniData roleLegionMiniData = roleDataMini.roleLegionMiniData;
                legionInfo.LegionID = roleLegionMiniData.LegionID;
                legionInfo.LegionZhiWu = roleLegionMiniData.LegionZhiWu;
            }
            roleData.LegionData = legionInfo;

            //物品信息
            List<GoodsDataMini> goodsDataList = roleDataMini.GoodsDataList;
            // GoodsDataList stays unassigned when the record has no goods, so callers must handle
            // the value RoleData gives it by default.
            if (goodsDataList != null && goodsDataList.Count > 0)
            {
                roleData.GoodsDataList = new List<GoodsData>();
                for (int i = 0; i < goodsDataList.Count; i++)
                {
                    GoodsDataMini data = goodsDataList[i];
                    // A goods entry with Id 0 gets its 1-based list position as Id, so items keep
                    // distinct non-zero ids; for example, the third item with Id 0 becomes Id 3
                    // while items with real ids keep them.
                    GoodsData gooddata = new GoodsData
                    {
                        Id = data.Id == 0 ? i + 1 : data.Id,
                        GoodsID = data.GoodsID,
                        Forge_level = data.Forge_level,
                        BagIndex = data.BagIndex,
                        Using = data.Using,
                        EquipSuitGroupID = data.EquipSuitGroupID
                    };
                    roleData.GoodsDataList.Add(gooddata);
                }
            }

            // Wing skill slots arrive as slot to goods-id pairs; each is wrapped in a GoodsData
            // that carries only GoodsID.
            Dictionary<int, int> wingSkillItems = roleDataMini.WingSkillItems;
            if (wingSkillItems != null)
            {
                roleData.WingSkillItems = new Dictionary<int, GoodsData>();
                foreach (KeyValuePair<int, int> kv in wingSkillItems)
                {
                    GoodsData data = new GoodsData();
                    data.GoodsID = kv.Value;
                    roleData.WingSkillItems.Add(kv.Key, data);
                }
            }

            roleData.PrestigeData = new InfluenceData()
            {
                AppearanceInfluenceId = roleDataMini.PrestigeCampID,
            };

            roleData.ZMData = new ZhanMengData()
            {
                BHID = roleDataMini.BHID,
                BHName = roleDataMini.BHName,
                BHZhiWu = roleDataMini.BHZhiWu,
                BHZhiWuName = roleDataMini.BHZhiWuName,
            };

            // Keys are copied into an array before iterating, and a key is added only if
            // RoleCommonUseIntPamams does not already hold it, so values already present in the
            // RoleData are never overwritten.
            int[] keysArr = new int[roleDataMini.RoleOtherCommonUseIntPamams.Keys.Count];
            roleDataMini.RoleOtherCommonUseIntPamams.Keys.CopyTo(keysArr, (0));
            if (keysArr != null)
            {
                if (keysArr.Length > 0)
                {
                    for (int i = 0; i < keysArr.Length; i++)
                    {
                        if (!roleData.RoleCommonUseIntPamams.ContainsKey(keysArr[i]))
                            roleData.RoleCommonUseIntPamams.Add(keysArr[i], roleDataMini.RoleOtherCommonUseIntPamams[keysArr[i]]);
                    }
                }
            }

            return roleData;
        }

        /// <summary>
        /// Builds a RoleData for a monster that is shown as a player-like robot. It returns null
        /// unless the monster config exists, has a RobotID above 0, and that robot config exists,
        /// so callers must handle null.
        /// </summary>
        public static RoleData MonsterData2RoleData(MonsterData monster)
        {
            MonsterVO monsterProp = MonsterVO.GetMonsterVOById(monster.ExtensionID);
            if (monsterProp == null || monsterProp.RobotID <= 0) return null;
            RobotVO robotProp = RobotVO.GetDataByID(monsterProp.RobotID);
            if (robotProp == null) return null;

            RoleData roleData = new RoleData();
            // The monster's own RoleID is kept so this fake role does not collide with real player
            // ids.
            roleData.RoleID = monster.RoleID; // 为了隔离
            roleData.RoleName = monsterProp.SName_Language();
            // Robot occupations 0 and 1 map to sex 0; every other occupation maps to sex 1.
            roleData.RoleSex = (robotProp.Occupation == 0 || robotProp.Occupation == 1) ? 0 : 1;
            roleData.OccupationID = robotProp.Occupation;
            roleData.Level = monster.Level;
            roleData.RoleDirection = monster.RoleDirection;
            roleData.PosX = monster.PosX;
            roleData.PosY = monster.PosY;
            // Life and magic are cast to the RoleData field types; magic is narrowed to int.
            roleData.MaxLifeV = (long)monster.MaxLifeV;
            roleData.LifeV = (long)monster.LifeV;
            roleData.MaxMagicV = (int)monster.MaxMagicV;
            roleData.MagicV = (int)monster.MagicV;
            // The robot has no zone of its own, so it takes the local player's zone.
            roleData.ZoneID = Data.roleData.ZoneID;
            roleData.BattleWhichSide = robotProp.Camp;
            roleData.Camp = monster.Camp;
            roleData.TempCamp = monster.TempCamp;

            //装备
            var equips = robotProp.GetEquipData();
            // Each equip pair is goods id to forge level, and every item is marked as worn (Using
            // = 1) so the model shows it.
            if (equips != null && equips.Count > 0)
            {
                List<GoodsData> goodsDataList = new List<GoodsData>();
                for (int i = 0; i < equips.Count; i++)
                {
                    GoodsData goodsData = new GoodsData();
                    goodsData.GoodsID = equips[i].Key;
                    goodsData.Using = 1;
                    goodsData.Forge_level = equips[i].Value;
                    goodsDataList.Add(goodsData);
                }
                roleData.GoodsDataList = goodsDataList;
            }
            //翅膀
            WingData myWingData = new WingData();
            // The robot's configured wing is always shown as equipped.
            myWingData.wingid = robotProp.Wing;
            myWingData.equiped = 1;
            roleData.MyWingData = myWingData;
            //情感技能动作只能黄帝的sprite发出
            switch (robotProp.Camp)
            {
                // Camp 0 gets the local player's own RoleID as HuangDiRoleID, camp 1 gets that id
                // plus 1, and any other camp leaves the field at its default.
                case 0: //若为皇城拥有者
                    roleData.HuangDiRoleID = Data.RoleID;
                    break;

                case 1: //若为挑战者
                    roleData.HuangDiRoleID = Data.RoleID + 1;
                    break;
            }
            return roleData;
        }

        /// <summary>
        /// 是否禁止输入
        /// </summary>
        [Obsolete("Use GameScene.DisableInput")]
        public static bool DisableInput
        {
            // Read-only pass-through to GameInstance.Game.GameScene, which needs the game scene to
            // exist.
            get { return GameInstance.Game.GameScene.DisableInput; }
        }

        /// <summary>
        /// 获得当前地图场景UI类型
        /// </summary>
        [Obsolete("Use MapGameModeUtil.GetMapSceneUIClass")]
        public static MapGameMode GetMapSceneUIClass()
        {
            return MapGameModeUtil.GetMapSceneUIClass();
        }

        /// <summary>
        /// 阵营战模式下玩家是否为红色阵营
        /// </summary>
        public static bool IsCampAttack()
        {
            // True when the player is on side 1; a missing Data or roleData yields false rather
            // than an exception.
            if (Data == null || Data.roleData == null) 
            {
                return false;
            }
            return Data.roleData.BattleWhichSide == 1;
        }

        #region string
        /// <summary>
        /// 转换数字为字符串
        /// </summary>
        public static string ToString_Region(this int number)
        {
            // Each ToString_Region overload uses the default ToString of the number, so the output
            // follows the current culture.
            return number.ToString();
        }
        /// <summary>
        /// 转换数字为字符串
        /// </summary>
        public static string ToString_Region(this long number)
        {
            return number.ToString();
        }
        /// <summary>
        /// 转换数字为字符串
        /// </summary>
        public static string ToString_Region(this float number)
        {
            return number.ToString();
        }
        /// <summary>
        /// 转换数字为字符串
        /// </summary>
        public static string ToString_Region(this float number, string format)
        {
            return number.ToString();
        }
        /// <summary>
        /// 转换数字为字符串
        /// </summary>
        public static string ToString_Region(this double number)
        {
            return number.ToString();
        }
        /// <summary>
        /// 转换数字为字符串
        /// </summary>
        public static string ToString_Region(this double number, string format)
        {
            return number.ToString(format);
        }
        /// <summary>
        /// 转换数字为字符串
        /// </summary>
        public static string ToString_Region(this decimal number)
        {
            return number.ToString();
        }
        #endregion

        #region SkillHelper
        /// <summary>
        /// Answers whether leader may treat target as hostile by asking a fixed sequence of checks
        /// and returning at the first decided answer. Order matters: basic target type and
        /// liveness, monster rules, role state, map-mode rules from OppositionManager, safe region,
        /// then PK-mode rules. Moving a check earlier lets it override every check after it.
        /// </summary>
        public static bool IsOpposition(RoleSpriteBase leader, GSprite target, bool isAutoFight = false)
        {
            // Each helper returns -1 (not hostile), 1 (hostile) or 0 (undecided); a non-zero value
            // ends the chain, and only 1 means true.
            int result = Private_CheckBaseOpposition(leader, target);
            if (result!= 0) return result == 1;
            MonsterSprite sMonster = target as MonsterSprite;
            // A null sMonster (target is not a monster) makes this step return 0, so non-monster
            // targets pass through unchanged.
            result = Private_CheckMonsterOpposition(leader, sMonster, target);
            if (result != 0) return result == 1;

            //结界 判断，因为这种判断依赖于target对象，所以放在后面判断
            RoleSpriteBase roleOther = target as RoleSpriteBase;
            // roleOther is null for non-role targets, in which case this check also returns 0.
            result = Private_CheckRoleStateOpposition(roleOther);
            if (result != 0) return result == 1;
            // 查看此地图是否有特殊规则的处理（如处于主角自己阵营的话，是否不应该攻击的问题）

            //由MapGameMode子类实现
            MapGameMode mapGameMode = MapGameModeUtil.GetMapSceneUIClass();

            // Map-mode specific rules run only after the generic checks, so they cannot make an
            // NPC, a dead target or a pet attackable.
            result = OppositionManager.Instance.GetMapModeDelegateResult(mapGameMode, leader, target, isAutoFight);
            if (result != 0) return result == 1;

            // Only targets that passed every earlier check reach this test; a role inside a safe
            // region is not attackable.
            if (roleOther != null && roleOther.IsInSafeRegion)
            {
                return false;
            }

            // The last stage works through PK-related checks and finally asks the combat character
            // layer whether damage is allowed.
            return Private_PKModeIsOpposition(leader,target,mapGameMode,isAutoFight);
        }

        /// <summary>
        /// Hard exclusions: missing sprites, targeting oneself, NPCs, entities, mercenaries and
        /// targets with zero or negative life are never hostile. Everything else is left undecided.
        /// </summary>
        public static int Private_CheckBaseOpposition(GSprite me, GSprite target)
        {
            if (me == null || target == null || me == target)
                return -1;
            if (target.SpriteType == GSpriteTypes.NPC || target.SpriteType == GSpriteTypes.Entity || target.SpriteType == GSpriteTypes.Mercenary)
                return -1;
            if (target.VLife <= 0) return -1;
            return 0;
        }

        /// <summary>
        /// Monster-specific rules; returns 0 immediately when the target is not a monster. Pets,
        /// hidden-from-selection monsters, statues and gather objects are never hostile;
        /// guild-defence monsters and goddess monsters depend on legion membership and PK mode.
        /// </summary>
        public static int Private_CheckMonsterOpposition(RoleSpriteBase leader, MonsterSprite monster, GSprite target)
        {
            if (monster != null)
            {
                if (monster.MonsterType == MonsterTypes.Pet)
                {
                    return -1;
                }
                else if (monster.IsHideFlagSet(MonsterHideFlags.HideSelection))
                {
                    return -1;
                }
                int result = 0;

                // Demonized pets and escorts belong to a master role; they are excluded when they
                // belong to the local player, a teammate or a mercenary.
                if (monster.MonsterType == MonsterTypes.DSPetMonster || monster.MonsterType == MonsterTypes.Escort) // 宠物魔化
                {
                    if (monster is EscortSprite)
                    {
                        // An escort is excluded when its HP is not attackable or when it belongs
                        // to the player's own legion.
                        if(!(monster as EscortSprite).HPCanAttack || monster.MData.LegionID == Data.roleData.LegionID)// 是自己军团护送获成护卫都不可以被攻击
                        {
                            return -1;
                        }
                    }
                    // Monsters owned by the local player are never hostile to that player.
                    if (monster.MData != null && monster.MData.MasterRoleID == Data.roleData.RoleID)
                    {
                        return -1;
                    }
                    // A monster whose master is in the player's current copy team is treated like
                    // the teammate and excluded.
                    if (TeamHotfixGameInterface.IsPlayerInCopyTeam(monster.MData.MasterRoleID))
                        return -1;
                    // If the master id resolves to a mercenary object the monster is excluded.
                    MercenarySprite targetMercenary  = ObjectsManager.FindObject(monster.MData.MasterRoleID) as MercenarySprite;
                    if (targetMercenary != null)
                        return -1;
                    GSprite targetObj = ObjectsManager.FindSprite(monster.MData.MasterRoleID);
                    if(targetObj != null)
                        target = targetObj;
                }
                else if (monster.MonsterType == MonsterTypes.StatueShow)
                {
                    return -1;
                }
                // jt defend monster
                if (monster.MonsterType == MonsterTypes.JunTuanDefenseBoss || monster.MonsterType == MonsterTypes.JunTuanDefenseGoddness)
                {
                    // For the guild defence boss and goddess: members of the owning legion never
                    // attack it; outsiders may attack only with a non-zero PK mode, so PKMode 0
                    // gives -1 and any other mode gives 1.
                    if (leader.CurRoleData.LegionData == null || !(leader.CurRoleData.LegionData.LegionID == monster.MData.LegionID))
                    {
                        if (leader.PKMode == 0)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }

                // The goddess check runs here and can decide the result; after it, gather objects
                // (timed or not) are made unselectable with -1.
                result = Private_CheckJunTuanGoddessMonster(leader, monster);
                if (result != 0) return result;
                // 采集物不能选中
                if (monster.MonsterType == MonsterTypes.CaiJi || MonsterTypes.CaiJiByTime == monster.MonsterType) return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same legion and PK mode rule as the defence monsters, applied to the goddess monster
        /// type; any other monster type gives 0.
        /// </summary>
        public static int Private_CheckJunTuanGoddessMonster(RoleSpriteBase leader, MonsterSprite monster)
        {
            // jt deity monster. 军团女神对抗
            if (monster.MonsterType == MonsterTypes.JunTuanGoddess)
            {
                if (leader.CurRoleData.LegionData == null || !(leader.CurRoleData.LegionData.LegionID == monster.MData.LegionID))
                {
                    if (leader.PKMode == 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns -1 for a role that is stunned while its buff status has the BingXiang bit set,
        /// and for a teammate in the current copy team; null or any other role gives 0.
        /// </summary>
        public static int Private_CheckRoleStateOpposition( RoleSpriteBase roleOther)
        {
            if (roleOther != null)
            {
                if (roleOther.RoleAction.ActiveState == GActions.Stun)
                {
                    if ((BuffStatusMask.BingXiang & roleOther.CurRoleData.BuffStatus) > 0)
                        return -1;
                }
                if (TeamHotfixGameInterface.IsPlayerInCopyTeam(roleOther.RoleID))// 队友
                {
                    return -1;
                }
            }
            //可以被攻击
            return 0;
        }

        /// <summary>
        /// Tests the ImmunityCruel bit in the role's buff status mask; any non-zero masked value
        /// counts.
        /// </summary>
        public static bool IsOtherHavePKBuff(RoleData roleData)
        {
            bool result = (roleData.BuffStatus & BuffStatusMask.ImmunityCruel) != 0 ;
            return result;
        }

        /// <summary>
        /// Second stage of IsOpposition, run only after map rules gave no answer. Order: world-boss
        /// assist ties, strike-back list, low-level protection, the map's PK-mode delegate, PK
        /// punishment points, and finally the combat character's damage rule as the default.
        /// </summary>
        public static bool Private_PKModeIsOpposition( RoleSpriteBase leader, GSprite target, MapGameMode sceneClass, bool isAutoFight)
        {
            RoleSpriteBase roleOther = target as RoleSpriteBase;
            int result = Private_CheckYuanZhuOpposition(roleOther);
            if (result != 0) return result == 1;
            result = Private_CheckStrikeOpposition(roleOther, isAutoFight);
            if (result != 0) return result == 1;
            result = Private_CheckRoleLevelOpposition(leader, roleOther);
            if (result != 0) return result == 1;
            result = OppositionManager.Instance.GetPKModeDelegateResult(sceneClass, leader, target, isAutoFight);
            if (result != 0) return result == 1;
            result = Private_CheckPKPointOpposition(sceneClass, roleOther);
            if (result != 0) return result == 1;
            // Reached only when every check above returned 0; target.TargetCharacter and
            // leader.TargetCharacter must both be set.
            return leader.TargetCharacter.TargetCanBeDamage(target.TargetCharacter);
        }

        /// <summary>
        /// World-boss assist rules. A role helping the local player or one of the player's
        /// teammates is not hostile, nor is the role the local player is helping. When both sides
        /// carry the boss PK buff, a role listed among the world-boss enemies is hostile.
        /// </summary>
        public static int Private_CheckYuanZhuOpposition( RoleSpriteBase otherRole)
        {
            if (otherRole == null)
                return 0;

            // assistWorldBoss counts only when it names a monster (monsterRoleID above 0).
            if (otherRole.CurRoleData != null && otherRole.CurRoleData.assistWorldBoss != null
                && otherRole.CurRoleData.assistWorldBoss.monsterRoleID > 0)
            {
                if (otherRole.CurRoleData.assistWorldBoss.assistRoleID == Data.roleData.RoleID)
                {
                    return -1;
                }

                // 如果请求助战的对象是自己的队友，则不可攻击
                if (Data.CurrentCopyTeamData != null && Data.CurrentCopyTeamData.TeamRoles != null)
                {
                    for (int i = 0; i < Data.CurrentCopyTeamData.TeamRoles.Count; i++)
                    {
                        if (Data.CurrentCopyTeamData.TeamRoles[i].RoleID == otherRole.CurRoleData.assistWorldBoss.assistRoleID)
                        {
                            return -1;
                        }
                    }
                }
            }

            // Mirror of the test above, run from the local player's side: the role the player is
            // assisting is protected.
            if (Data.roleData.assistWorldBoss != null && Data.roleData.assistWorldBoss.monsterRoleID > 0
                && Data.roleData.assistWorldBoss.assistRoleID == otherRole.CurRoleData.RoleID)
            {
                return -1;
            }

            // All four conditions are required: the other role has the PK buff, it is not the
            // player, the player also has a boss PK buffer, and the role is in the enemy list
            // returned by GetTotleEnemys.
            if (otherRole != null && Global.IsOtherHavePKBuff(otherRole.CurRoleData) && otherRole.RoleID != Data.roleData.RoleID && Data.roleData.IsHaveBossPKBuffer())
            {
                if(WorldBossHotfixGameInterface.GetTotleEnemys()!= null && WorldBossHotfixGameInterface.GetTotleEnemys().Contains(otherRole.RoleID))
                {
                    return 1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Roles in the scene's strike-back list are hostile for manual attacks. During auto-fight
        /// they are hostile only when the player's auto strike-back setting is above 0; without the
        /// setting the check stays undecided.
        /// </summary>
        public static int Private_CheckStrikeOpposition(RoleSpriteBase otherRole, bool isAutoFight)
        {
            if (otherRole == null)
                return 0;

            if (GameInstance.Game.GameScene.StrikeBackEnemyList.Contains(otherRole.RoleID))
            {
                if (!isAutoFight)
                {
                    return 1;
                }

                if (Data.roleData.sysSettingData != null && Data.roleData.sysSettingData.AutoStrikeBack > 0
                    && GameInstance.Game.GameScene.StrikeBackEnemyList.Contains(otherRole.RoleID)) return 1;
            }

            return 0;
        }

        /// <summary>
        /// Low-level protection: if either side is at or below the configured protection level the
        /// target is not hostile. For example, with a config value of 30, level 30 is protected and
        /// level 31 is not.
        /// </summary>
        public static int Private_CheckRoleLevelOpposition( RoleSpriteBase leader,  RoleSpriteBase otherRole)
        {
            if (otherRole != null)
            {
                int leveLLimit = UnifiedConfig.SpecialPara.GetIntData("protection");
                if (leader.CurRoleData.Level <= leveLLimit || otherRole.CurRoleData.Level <= leveLLimit)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// A role carrying PK points is hostile when its points exceed the configured punishment
        /// threshold, but only on maps that are not instances, or in the ShuiJingHuanJing mode.
        /// </summary>
        public static int Private_CheckPKPointOpposition(MapGameMode sceneClass, RoleSpriteBase otherRole)
        {
            if (otherRole != null && otherRole.CurRoleData.PKPoint > 0)
            {
                // The current map must have a SettingMapVO row; a missing row makes the IsFuben
                // read below throw.
                SettingMapVO cMapProp = FlatBufferVO<SettingMapVO>.Instance.GetData(Data.roleData.MapCode);
                if (!cMapProp.IsFuben || sceneClass == MapGameMode.ShuiJingHuanJing)
                {
                    if (otherRole.CurRoleData.PKPoint > UnifiedConfig.SpecialPara.GetIntData("PK_Punish_Point"))
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }
        #endregion
        
        /// <summary>
        /// 副本胜利后的BossDeath慢动作。
        /// </summary>
        public static void CopyResultSlowAction(Action callBack, int fbID = -1)
        {
            // Slows the game clock for the boss-death moment, then restores it and fires callBack
            // one second after the restore. fbID defaults to -1, which normally finds no instance
            // config and takes the fixed 3000/4000 ms path.
            FuBenVO fbProp = FuBenVO.GetFuBenVOById(fbID);
            // The slow-motion factor comes from the CameraTimeScale config; it stays in effect
            // until the delayed command below sets timeScale back to 1.
            Time.timeScale = UnifiedConfig.SpecialPara.GetFloatData("CameraTimeScale");
            // With a config, the restore runs after EndTime ms and the callback after EndTime +
            // 1000 ms, so the victory view opens after normal speed is back; for example, EndTime
            // 2000 restores at 2000 ms and calls back at 3000 ms.
            if (fbProp != null)
            {
                // 副本配置的结束时间后恢复
                SimpleYieldCommand.WaitForMilliSeconds(fbProp.EndTime, () =>
                {
                    Time.timeScale = 1.0f;
                });

                // 显示胜利界面
                SimpleYieldCommand.WaitForMilliSeconds(fbProp.EndTime + 1000, () =>
                {
                    if (callBack != null)
                    {
                        callBack();
                    }
                });
            }
            else
            {
                // 3秒后恢复
                SimpleYieldCommand.WaitForMilliSeconds(3000, () =>
                {
                    Time.timeScale = 1.0f;
                });

                // 显示胜利界面
                SimpleYieldCommand.WaitForMilliSeconds(4000, () =>
                {
                    if (callBack != null)
                    {
                        callBack();
                    }
                });
            }
        }

        #region 全局常量

        /// <summary>
        /// Thin forwarder to the XML helper's splitter.
        /// </summary>
        public static string[] String2StringArray(string str, char ch)
        {
            return Mellalia.Xml.XElement.String2StringArray(str, ch);
        }

        /// <summary>
        /// 和TM.SwitchSelect判定有关
        /// </summary>
        public static int[] SwitchSelectMonster
        {
            // Loads the SwitchIfChoose int array from config on first access and caches it in
            // mSwitchSelectMonster; a null result is not cached.
            get
            {
                if (mSwitchSelectMonster == null)
                    mSwitchSelectMonster = UnifiedConfig.SpecialPara.GetIntArrData("SwitchIfChoose");
                return mSwitchSelectMonster;
            }
        }
        public static int[] mSwitchSelectMonster = null;

        /// <summary>
        /// 是否可以选择(用于选择目标,TM.SwitchSelect等)
        /// </summary>
        public static bool IsCanSwitchSelectMonster(MonsterTypes monsterType)
        {
            // A monster type is switchable when its numeric value appears anywhere in the
            // configured array.
            return Array.IndexOf(SwitchSelectMonster, (int)monsterType) >= 0;
        }

       
        public static bool FastIsKuaFuMap = false;

        /// <summary>
        /// 经验物品GoodsId
        /// </summary>
        public static int ExperienceGoodsId = 7001;

        /// <summary>
        /// 绑定经验物品GoodsId
        /// </summary>
        public static int ExperienceGoodsId_2 = 7002;

        /// <summary>
        /// 金币物品GoodsId
        /// </summary>
        public static int GoldGoodsId = 7003;
        #endregion

        #region  获得语言表
        /// <summary>
        /// 获得语言表
        /// </summary>
        public static string GetLang(string key)
        {
            return MultiLangModule.GetLang(key);
        }

        public static string GetGMLang(string key)
        {
            // Same lookup as GetLang, reached through the fully qualified class name.
            return global::AldaRix.GameFramework.Global.GetLang(key);
        }

        /// <summary>
        /// 获得语言表
        /// </summary>
        public static string SafeGetLang(string key)
        {
            return MultiLangModule.GetLang(key);
        }

        public static string GetLangWithParams(string key, params object[] args)
        {
            // GetLang(key) is used as the composite format; args must cover every placeholder in
            // the template or string.Format throws FormatException.
            return string.Format(GetLang(key), args);
        }

        /// <summary>
        /// Index from protocol id to error-code rows, filled lazily by GetErrorCodeMessage the
        /// first time it is called while empty.
        /// </summary>
        public static Dictionary<int, List<ErrorCodeVO>> ErrorCodeVODic = new Dictionary<int, List<ErrorCodeVO>>();

        public static string GetTimeString(DateTime date)
        {
            // Picks a template with minutes when Minute is non-zero, otherwise one with only
            // month, day and hour.
            if (date.Minute !=0)
            return string.Format(GetLang("STR_111020"), date.Month, date.Day, date.Hour, date.Minute);
            else
                return string.Format(GetLang("STR_111021"), date.Month, date.Day, date.Hour);

        }

        /// <summary>
        /// Builds a "、"-separated list of occupation names for the given ids, showing each
        /// occupation group once. A null list, or a single AllOccSel entry, gives the
        /// all-occupations text. Barbarian-type ids are merged into one name, and any other ids
        /// that map to the same occupation are shown once.
        /// </summary>
        public static string GetOccupationStr(List<int> ListToOccupationIds)
        {
            // Default result: the localized all-occupations text.
            string occupationStr = AldaRix.GameLogic.MultiLangModule.GetLang("STR_101409");   // 全职业
            if (ListToOccupationIds == null)
            {
                return occupationStr;
            }
            if (ListToOccupationIds.Count == 1 && ListToOccupationIds[0] == (int)TipBtnTtpes.AllOccSel)
            {
                return occupationStr;
            }

            // When the list holds at least three ids including the Barbarian enum value and ids 13
            // and 23, every Barbarian-type entry collapses into the general Barbarian name.
            if (ListToOccupationIds.Count >= 3 && ListToOccupationIds.Contains((int)Occupation.Barbarian) && ListToOccupationIds.Contains(13) && ListToOccupationIds.Contains(23))
            {
                bool filterOne = false;
                bool showOne = false;
                List<int> filterOccList = new List<int>();
                StringBuilder SB = new StringBuilder();
                // filterOne makes sure the Barbarian name is written once, showOne puts the
                // separator before every name except the first, and filterOccList drops repeated
                // occupations.
                for (int i = 0; i < ListToOccupationIds.Count; i++)
                {
                    int occEnum = OccupationVO.GetOccById(ListToOccupationIds[i]);
                    // Ids are mapped to occupation enums first, so different ids of one occupation
                    // compare equal here.
                    if (occEnum == (int)Occupation.Barbarian)
                    {
                        if (!filterOne)
                        {
                            //加中文逗号分隔符
                            if (showOne)
                            {
                                SB.Append("、");
                            }
                            filterOne = true;
                            SB.Append(OccupationVO.GetNameById((int)Occupation.Barbarian));
                            showOne = true;
                        }
                        continue;
                    }
                    // Skips an occupation already written, so the ids 5, 5, 7 give only two names.
                    if (filterOccList.Contains(occEnum))
                    {
                        continue;
                    }
                    filterOccList.Add(occEnum);
                    //加中文逗号分隔符
                    if (showOne)
                    {
                        SB.Append("、");
                    }
                    SB.Append(OccupationVO.GetNameById(occEnum));
                    showOne = true;
                }
                occupationStr = SB.ToString();
                return occupationStr;
            }
            else
            {
                bool filterOne = false;
                bool showOne = false;
                List<int> filterOccList = new List<int>();
                StringBuilder SB = new StringBuilder();
                for (int i = 0; i < ListToOccupationIds.Count; i++)
                {
                    int occEnum = OccupationVO.GetOccById(ListToOccupationIds[i]);
                    if (occEnum == (int)Occupation.Barbarian)
                    {
                        if (!filterOne)
                        {
                            //加中文逗号分隔符
                            if (showOne)
                            {
                                SB.Append("、");
                            }

                            // Outside the first branch, the Barbarian slot shows the general name
                            // when both 13 and 23 are present, the specific name when only one of
                            // them is, and the general name when neither is.
                            if (ListToOccupationIds.Contains(13) && ListToOccupationIds.Contains(23))
                            {
                                SB.Append(OccupationVO.GetNameById((int)Occupation.Barbarian));
                            }
                            else if (ListToOccupationIds.Contains(13))
                            {
                                SB.Append(OccupationVO.GetNameById(13));
                            }
                            else if (ListToOccupationIds.Contains(23))
                            {
                                SB.Append(OccupationVO.GetNameById(23));
                            }
                            else
                            {
                                SB.Append(OccupationVO.GetNameById((int)Occupation.Barbarian));
                            }

                            filterOne = true;
                            showOne = true;
                        }
                        continue;
                    }
                    if (filterOccList.Contains(occEnum))
                    {
                        continue;
                    }
                    filterOccList.Add(occEnum);
                    //加中文逗号分隔符
                    if (showOne)
                    {
                        SB.Append("、");
                    }
                    SB.Append(OccupationVO.GetNameById(occEnum));
                    showOne = true;
                }
                occupationStr = SB.ToString();
                return occupationStr;
            }


        }
        #endregion

        #region 原CurrentPropData

        /// <summary>
        /// Reads attribute values of the local player by group (level) and slot (index). Groups: 0
        /// level-up points (index 0 total, index 1 unspent), 1 base stats, 2 tip properties, 3
        /// temporary stats at indexes 23 to 26, 4 base minus temporary, 5 time-limited parts, 6
        /// base plus time-limited, 7 element fruit use count. Missing prop data returns -1; unknown
        /// groups or indexes return 0.
        /// </summary>
        public static double GetCurrentRoleProp(int level, int index)
        {
            double result = 0;
            if (Data.CurrentPropData == null)
            {
                return -1;
            }
            if (level == 0)
            {
                //身上的
                if (index == 0)
                {
                    result = Data.CurrentPropData.PointsByLevelUp;
                }
                //剩余
                else if (index == 1)
                {
                    // Unspent points are the total minus group 4 for the four stats; for example,
                    // 100 points with Strength 30 and TEMPStrength 10, and the other three stats
                    // equal to their TEMP values, leave 100 - 20 = 80.
                    result = Data.CurrentPropData.PointsByLevelUp;
                    for (int i = 0; i < 4; i++)
                    {
                        result -= GetCurrentRoleProp(4, i);
                    }
                }
            }
            else if (level == 1)//主属性
            {
                // The four main stats use indexes 0 to 3 in order: Strength, Intelligence,
                // Dexterity, Constitution.
                if (index < 4)
                {
                    switch (index)
                    {
                        case 0:
                            result = Data.CurrentPropData.Strength;
                            break;
                        case 1:
                            result = Data.CurrentPropData.Intelligence;
                            break;
                        case 2:
                            result = Data.CurrentPropData.Dexterity;
                            break;
                        case 3:
                            result = Data.CurrentPropData.Constitution;
                            break;
                    }
                }
            }
            else if (level == 2) //RoleTips属性
            {
                // Here index goes straight to GetProperty, whereas GetOtherRoleProp and
                // GetCurrentRolePropOutGuoShi first map it through RoleTipVO.
                result = Data.CurrentPropData.GetProperty(index);
            }
            else if (level == 3)
            {
                // This group uses indexes 23 to 26 for the same four stats, not 0 to 3.
                switch (index)
                {
                    case 23:
                        result = Data.CurrentPropData.TEMPStrength;
                        break;
                    case 24:
                        result = Data.CurrentPropData.TEMPIntelligsence;
                        break;
                    case 25:
                        result = Data.CurrentPropData.TEMPDexterity;
                        break;
                    case 26:
                        result = Data.CurrentPropData.TEMPConstitution;
                        break;
                    default:
                        result = 0;
                        break;
                }
            }
            else if (level == 4)
            {
                //主属性剩余点数
                if (index < 4)
                {
                    switch (index)
                    {
                        case 0:
                            // Base stat minus its temporary part; for example, Strength 30 with
                            // TEMPStrength 10 gives 20.
                            result = Data.CurrentPropData.Strength - Data.CurrentPropData.TEMPStrength;
                            break;
                        case 1:
                            result = Data.CurrentPropData.Intelligence - Data.CurrentPropData.TEMPIntelligsence;
                            break;
                        case 2:
                            result = Data.CurrentPropData.Dexterity - Data.CurrentPropData.TEMPDexterity;
                            break;
                        case 3:
                            result = Data.CurrentPropData.Constitution - Data.CurrentPropData.TEMPConstitution;
                            break;
                    }
                }
            }
            else if (level == 5)
            {
                if (index < 4)
                {
                    switch (index)
                    {
                        case 0:
                            result = Data.CurrentPropData.StrengthLimitTime;
                            break;
                        case 1:
                            result = Data.CurrentPropData.IntelligenceLimitTime;
                            break;
                        case 2:
                            result = Data.CurrentPropData.DexterityLimitTime;
                            break;
                        case 3:
                            result = Data.CurrentPropData.ConstitutionLimitTime;
                            break;
                    }
                }
            }
            else if (level == 6)
            {
                if (index < 4)
                {
                    switch (index)
                    {
                        case 0:
                            // Time-limited bonus plus base stat; for example, a limit bonus of 5
                            // on Strength 30 gives 35.
                            result = Data.CurrentPropData.StrengthLimitTime + Data.CurrentPropData.Strength;
                            break;
                        case 1:
                            result = Data.CurrentPropData.IntelligenceLimitTime + Data.CurrentPropData.Intelligence;
                            break;
                        case 2:
                            result = Data.CurrentPropData.DexterityLimitTime + Data.CurrentPropData.Dexterity;
                            break;
                        case 3:
                            result = Data.CurrentPropData.ConstitutionLimitTime + Data.CurrentPropData.Constitution;
                            break;
                    }
                }
            }
            else if (level == 7)
            {
                result = Data.CurrentPropData.GeElementFruitUseNum(index);
            }
            return result;
        }
        #endregion

        #region 原OtherRolePropData

        /// <summary>
        /// Same groups and indexes as GetCurrentRoleProp, but read from the inspected role's
        /// CurOtherPropData, with -1 when that data is missing.
        /// </summary>
        public static double GetOtherRoleProp(int level, int index)
        {
            double result = 0;
            if (Data.CurOtherPropData == null)
            {
                return -1;
            }
            if (level == 0)
            {
                //身上的
                if (index == 0)
                {
                    result = Data.CurOtherPropData.PointsByLevelUp;
                }
                //剩余
                else if (index == 1)
                {
                    result = Data.CurOtherPropData.PointsByLevelUp;
                    for (int i = 0; i < 4; i++)
                    {
                        // Recurses into this method, so the unspent count uses the other role's
                        // values, not the player's.
                        result -= GetOtherRoleProp(4, i);
                    }
                }
            }
            else if (level == 1)//主属性
            {
                if (index < 4)
                {
                    switch (index)
                    {
                        case 0:
                            result = Data.CurOtherPropData.Strength;
                            break;
                        case 1:
                            result = Data.CurOtherPropData.Intelligence;
                            break;
                        case 2:
                            result = Data.CurOtherPropData.Dexterity;
                            break;
                        case 3:
                            result = Data.CurOtherPropData.Constitution;
                            break;
                    }
                }
            }
            else if (level == 2) //RoleTips属性
            {
                // The index is turned into its ExtProp enum name and that name is used to find the
                // tip config row; the row's ID is then used as the property key. An index with no
                // ExtProp name becomes its digit string.
                string fields = ((ExtProp)index).ToString();
                RoleTipVO roleTipProp = RoleTipVO.GetVoByZiDuan(fields);
                if (roleTipProp == null)
                {
                    result = 0.0;
                    return result;
                }
                int generalId = roleTipProp.ID;
                result = Data.CurOtherPropData.GetProperty(generalId);
            }
            else if (level == 3)
            {
                switch (index)
                {
                    case 23:
                        result = Data.CurOtherPropData.TEMPStrength;
                        break;
                    case 24:
                        result = Data.CurOtherPropData.TEMPIntelligsence;
                        break;
                    case 25:
                        result = Data.CurOtherPropData.TEMPDexterity;
                        break;
                    case 26:
                        result = Data.CurOtherPropData.TEMPConstitution;
                        break;
                    default:
                        result = 0;
                        break;
                }
            }
            else if (level == 4)
            {
                //主属性剩余点数
                if (index < 4)
                {
                    switch (index)
                    {
                        case 0:
                            result = Data.CurOtherPropData.Strength - Data.CurOtherPropData.TEMPStrength;
                            break;
                        case 1:
                            result = Data.CurOtherPropData.Intelligence - Data.CurOtherPropData.TEMPIntelligsence;
                            break;
                        case 2:
                            result = Data.CurOtherPropData.Dexterity - Data.CurOtherPropData.TEMPDexterity;
                            break;
                        case 3:
                            result = Data.CurOtherPropData.Constitution - Data.CurOtherPropData.TEMPConstitution;
                            break;
                    }
                }
            }
            else if (level == 5)
            {
                if (index < 4)
                {
                    switch (index)
                    {
                        case 0:
                            result = Data.CurOtherPropData.StrengthLimitTime;
                            break;
                        case 1:
                            result = Data.CurOtherPropData.IntelligenceLimitTime;
                            break;
                        case 2:
                            result = Data.CurOtherPropData.DexterityLimitTime;
                            break;
                        case 3:
                            result = Data.CurOtherPropData.ConstitutionLimitTime;
                            break;
                    }
                }
            }
            else if (level == 6)
            {
                if (index < 4)
                {
                    switch (index)
                    {
                        case 0:
                            result = Data.CurOtherPropData.StrengthLimitTime + Data.CurOtherPropData.Strength;
                            break;
                        case 1:
                            result = Data.CurOtherPropData.IntelligenceLimitTime + Data.CurOtherPropData.Intelligence;
                            break;
                        case 2:
                            result = Data.CurOtherPropData.DexterityLimitTime + Data.CurOtherPropData.Dexterity;
                            break;
                        case 3:
                            result = Data.CurOtherPropData.ConstitutionLimitTime + Data.CurOtherPropData.Constitution;
                            break;
                    }
                }
            }
            else if (level == 7)
            {
                result = Data.CurOtherPropData.GeElementFruitUseNum(index);
            }
            return result;
        }

        #endregion

        #region 计算double值

        /// <summary>
        /// Cuts num to count decimals without rounding up, then rounds to count places. With
        /// isgiveUp the cut keeps one extra digit, which the final Math.Round rounds. For 2.3478
        /// and count 2: without isgiveUp 234 / 100 = 2.34; with it 2347 / 1000 = 2.347, rounded to
        /// 2.35.
        /// </summary>
        public static double CalcuateDouble(double num, int count = 2, bool isgiveUp = false)
        {
            //算数
            double money = System.Math.Pow(10, count);
            // monthP is 10^count parsed back from its fixed-point text, so it equals money.
            double monthP = double.Parse(money.ToString("f" + count));
            if (isgiveUp)
            {
                money = System.Math.Pow(10, (count + 1));
                monthP = double.Parse(money.ToString("f" + (count + 1)));
            }
            // The (int) cast truncates toward zero, so negative values also lose digits toward
            // zero, for example -2.349 becomes -2.34.
            double resultDou = (int)(num * money) / monthP;  //放弃第n+1位
            resultDou = System.Math.Round(resultDou, count);
            return resultDou;
        }

        #endregion

        #region 是否是跨服地图

        /// <summary>
        /// The default -1 is passed on to SettingMapVOLogic unchanged; how that value is read is up
        /// to that method.
        /// </summary>
        public static bool IsKuaFuMap(int mapCode = -1)
        {
            return SettingMapVOLogic.IsKuaFuMap(mapCode);
        }

        /// <summary>
        /// True only for a cross-server map whose scene mode is KFNormal.
        /// </summary>
        public static bool IsKuaFuNormalMap(int mapCode = -1)
        {
            if (SettingMapVOLogic.IsKuaFuMap(mapCode))
            {
                if (MapGameModeUtil.GetMapSceneUIClass(mapCode) == MapGameMode.KFNormal)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True for a cross-server map whose scene mode is anything other than KFNormal.
        /// </summary>
        public static bool IsKuaFuActivityMap(int mapCode = -1)
        {
            if (SettingMapVOLogic.IsKuaFuMap(mapCode))
            {
                if (MapGameModeUtil.GetMapSceneUIClass(mapCode) != MapGameMode.KFNormal)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 跨服和源服转换

        /// <summary>
        /// Forwarders to the hotfix interfaces that perform the cross-server and source-server map
        /// changes.
        /// </summary>
        public static bool ChangeToKuaFuServerMap(int mapId,
            bool isCloseFullScreenUI,
            Point3D targetCoord,
            ExtActionTypes extActionType = ExtActionTypes.EXTACTION_NONE,
            int MapInstID = 0)
        {
            return JunTuanHotfixGameInterface.ChangeToKuaFuServerMap(mapId, isCloseFullScreenUI, targetCoord, extActionType, MapInstID);
        }

        public static void ChangeToSrcServerMap(int toMapCode = 0)
        {
            KuaFuHotfixGameInterface.ChangeToSrcServerMap(toMapCode);
        }

        public static int ChangeToKuaFuServerBirthMap()
        {
            return  JunTuanHotfixGameInterface.ChangeToKuaFuServerBirthMap();
        }

        public static void ChangeToSrcServerBirthMap()
        {
            KuaFuHotfixGameInterface.ChangeToSrcServerBirthMap();
        }
        #endregion

        #region 自动寻路

        /// <summary>
        /// 自动寻路路径功能
        /// </summary>
        public static void FindAutoRoadItems(int toMapCode, Point pos)
        {
            /**
             * 1.是否是本地图的点直接寻路
             * 2.找地图传送
             * */

            // 先清空上一次的路径
            GameInstance.LocalData.AutoRoadMapItems.Clear();

            // 直接寻路
            if (toMapCode == Data.roleData.MapCode)
            {
                // Same-map target: the route is one item that walks straight to pos.
                GameInstance.LocalData.AutoRoadMapItems.Add(new RoadItem()
                {
                    MapID = toMapCode,
                    ToPos = pos
                });
            }
            // 寻找传送
            else
            {
                // Other map: a depth-first search over teleports fills AutoRoadMapItems; mapDict
                // records maps already tried so that cycles end.
                Dictionary<int/*mapId*/, bool> mapDict = new Dictionary<int, bool>();
                FindInterMapRoadItems(Data.roleData.MapCode, toMapCode, pos, GameInstance.LocalData.AutoRoadMapItems, mapDict);
            }
        }

        /// <summary>
        /// 自动寻路路径功能 到该地图的传送点
        /// </summary>
        public static void FindAutoRoadToMapItems(int toMapCode, List<RoadItem> items)
        {
            // Fills items with a teleport route to the edge of the target map, ending at the
            // teleport's arrival point rather than a chosen position; the list stays empty when
            // the player is already on that map.
            items.Clear();
            if (toMapCode == Data.roleData.MapCode)
                return;
            Dictionary<int/*mapId*/, bool> mapDict = new Dictionary<int, bool>();
            FindInterMapRoadItems(Data.roleData.MapCode, toMapCode, items, mapDict);
        }


        /// <summary>
        /// Depth-first route search from currentMapCode to toMapCode, appending RoadItems in
        /// walking order. A direct teleport ends the search with two items: walk to the teleport,
        /// then walk to pos on the target map. Otherwise each unvisited neighbour map is tried
        /// recursively with its teleport item pushed, and the item is popped again if that branch
        /// fails.
        /// </summary>
        public static bool FindInterMapRoadItems(int currentMapCode, int toMapCode, Point pos, List<RoadItem> roadItemsList, Dictionary<int/*mapId*/, bool> mapDict)
        {
            // The teleport dictionary for currentMapCode must exist; a null result makes the
            // foreach throw.
            Dictionary<int/*key*/, TeleportVO> teleportDict = ConfigMap.GetMapTeleportConfigs(currentMapCode);

            // 本地图里有需要传送的点
            foreach (var teleportVO in teleportDict.Values)
            {
                // The direct-hit pass runs over all teleports first, so a one-hop route is
                // preferred over any longer one.
                if (toMapCode != teleportVO.To)
                    continue;

                roadItemsList.Add(new RoadItem()
                {
                    MapID = currentMapCode,
                    ToPos = new Point(teleportVO.X, teleportVO.Y),
                    TeleportKey = teleportVO.Key,
                });

                // TeleportKey -1 marks the final walk on the target map, which has no teleport to
                // use.
                roadItemsList.Add(new RoadItem()
                {
                    MapID = toMapCode,
                    ToPos = pos,
                    TeleportKey = -1
                });

                return true;
            }

            // The first route found is kept, not the shortest; the result depends on the
            // dictionary's iteration order.
            foreach (var teleportVO in teleportDict.Values)
            {
                // 已经找了该地图 直接忽略
                if (teleportVO.To == Data.roleData.MapCode || mapDict.ContainsKey(teleportVO.To))
                    continue;

                // Marks the neighbour before recursing so that later branches never enter it
                // again, even if the branch fails.
                mapDict[teleportVO.To] = true;

                roadItemsList.Add(new RoadItem()
                {
                    MapID = currentMapCode,
                    ToPos = new Point(teleportVO.X, teleportVO.Y),
                    TeleportKey = teleportVO.Key,
                });

                // On success the pushed items stay in the list; the recursion has already added
                // the rest of the path.
                if (FindInterMapRoadItems(teleportVO.To, toMapCode, pos, roadItemsList, mapDict))
                {
                    return true;
                }

                // Backtracking: removes only this level's teleport item, since a failed deeper
                // call leaves nothing of its own behind.
                roadItemsList.RemoveAt(roadItemsList.Count - 1);
            }
            return false;
        }

        /// <summary>
        /// Same search as the overload above, but with no destination position; the final item
        /// walks to the teleport's arrival coordinates.
        /// </summary>
        public static bool FindInterMapRoadItems(int currentMapCode, int toMapCode, List<RoadItem> roadItemsList,
           Dictionary<int/*mapId*/, bool> mapDict)
        {
            Dictionary<int/*key*/, TeleportVO> teleportDict = ConfigMap.GetMapTeleportConfigs(currentMapCode);

            foreach (var teleportVO in teleportDict.Values)
            {
                if (toMapCode != teleportVO.To)
                    continue;

                roadItemsList.Add(new RoadItem()
                {
                    MapID = currentMapCode,
                    ToPos = new Point(teleportVO.X, teleportVO.Y),
                    TeleportKey = teleportVO.Key,
                });

                // ToX/ToY is where the teleport drops the player on the target map.
                roadItemsList.Add(new RoadItem()
                {
                    MapID = toMapCode,
                    ToPos = new Point(teleportVO.ToX, teleportVO.ToY),
                    TeleportKey = -1
                });

                return true;
            }

            foreach (var teleportVO in teleportDict.Values)
            {
                // 已经找了该地图 直接忽略
                if (teleportVO.To == Data.roleData.MapCode || mapDict.ContainsKey(teleportVO.To))
                    continue;

                mapDict[teleportVO.To] = true;

                roadItemsList.Add(new RoadItem()
                {
                    MapID = currentMapCode,
                    ToPos = new Point(teleportVO.X, teleportVO.Y),
                    TeleportKey = teleportVO.Key,
                });

                if (FindInterMapRoadItems(teleportVO.To, toMapCode, roadItemsList, mapDict))
                {
                    return true;
                }

                roadItemsList.RemoveAt(roadItemsList.Count - 1);
            }
            return false;
        }

        #endregion

        #region 字符串处理

        /// <summary>
        /// Both converters forward to ConvertExt; how they handle bad input is defined there.
        /// </summary>
        public static int SafeConvertToInt32(string str)
        {
            return ConvertExt.SafeConvertToInt32(str);
        }

        public static uint SafeConvertToUInt32(string str)
        {
            return ConvertExt.SafeConvertToUInt32(str);
        }

        /// <summary>
        /// Replaces every filter word found in text with "***". Words are grouped in
        /// FilterFieldsDict by their first character, so only groups whose head character occurs in
        /// text are tried. When the dictionary is not built yet, text is returned unchanged.
        /// </summary>
        public static string ReplaceFilterFileds(string text)
        {
            if (FilterFieldsDict == null)
            {
                return text;
            }
            string desText = text;
            // Characters are taken from the original text, so stars written by earlier
            // replacements are never scanned as head characters.
            char[] vChars = desText.ToCharArray();
            List<string> vSearchFilterCharList = new List<string>();
            for (int i = 0, imax = vChars.Length; i < imax; i++)
            {
                string vChar = vChars[i].ToString();
                // Each distinct character is looked up once; repeats are skipped through
                // vSearchFilterCharList.
                if (string.IsNullOrEmpty(vChar) || vSearchFilterCharList.Contains(vChar))
                {
                    continue;
                }
                vSearchFilterCharList.Add(vChar);
                List<string> vFilterFieldsList = null;
                if (FilterFieldsDict.TryGetValue(vChar, out vFilterFieldsList) && vFilterFieldsList != null)
                {
                    for (int j = vFilterFieldsList.Count, k = 0; k < j; k++)
                    {
                        // Replaces every occurrence of the word; for example, with the 'b' group
                        // holding "bc", "abcd" becomes "a***d".
                        desText = StringReplaceAll(desText, vFilterFieldsList[k], "***");
                    }
                }
            }
            return desText;
        }

        /// <summary>
        /// Returns true at the first filter word found in text, checking only the groups whose head
        /// character appears in text; false when nothing matches or the dictionary is absent.
        /// </summary>
        public static bool IncludeReplaceFilterFileds(string text)
        {
            if (FilterFieldsDict == null)
            {
                return false;
            }
            string desText = text;
            char[] vChars = desText.ToCharArray();
            for (int i = 0, imax = vChars.Length; i < imax; i++)
            {
                string vChar = vChars[i].ToString();
                if (string.IsNullOrEmpty(vChar))
                {
                    continue;
                }
                List<string> vFilterFieldsList = null;
                if (FilterFieldsDict.TryGetValue(vChar, out vFilterFieldsList) && vFilterFieldsList != null)
                {
                    for (int j = vFilterFieldsList.Count, k = 0; k < j; k++)
                    {
                        // String.IndexOf(string) without a comparison type uses culture-sensitive
                        // matching.
                        if (-1 != text.IndexOf(vFilterFieldsList[k]))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns an empty string, not source, when any argument is null.
        /// </summary>
        public static string StringReplaceAll(string source, string find, string replacement)
        {
            string result = "";
            if (source != null && replacement != null && find != null)
            {
                result = source.Replace(find, replacement);
            }
            return result;
        }

        /// <summary>
        /// 去除所有头尾空格，包括 Unicode 空格符
        /// </summary>
        public static string StringTrim(string source)
        {
            // Trim runs first only to test for an all-blank result; when something remains, the
            // original source is passed to StringUtil.trim. A null source throws here.
            string result = source.Trim();
            if (string.IsNullOrEmpty(result))
            {
                return result;
            }
            return Server.Tools.StringUtil.trim(source);
        }

        /// <summary>
        /// Left-pads value with the leading characters of mask up to mask's length; for example,
        /// mask "00000" and value "42" give "000" + "42" = "00042". A value as long as mask or
        /// longer is returned unchanged.
        /// </summary>
        public static string FormatStr(string mask, string value)
        {
            string srcStr = value;
            int isnum = mask.Length - srcStr.Length;
            if (isnum > 0)
            {
                return mask.Substring(0, isnum) + srcStr;
            }
            else
            {
                return srcStr;
            }
        }
        public static string FormatStr(string mask, int value)
        {
            return FormatStr(mask, value.ToString());
        }
        public static string FormatStr(string mask, double value)
        {
            return FormatStr(mask, value.ToString());
        }
        #endregion

        #region emoji表情
        /// <summary>
        /// Scans source for characters treated as emoji: surrogate pairs in 0x1D000 to 0x1F77F,
        /// several BMP symbol ranges and single symbols, or any character followed by the keycap
        /// mark 0x20E3. With checkInVO, characters allowed by the player-name symbol config are
        /// skipped.
        /// </summary>
        public static bool ContainsEmoji(string source, bool checkInVO)
        {
            int len = source.Length;
            bool isEmoji = false;
            for (int i = 0; i < len; i++)
            {
                char hs = LibExt.charAt(source, i);
                if (checkInVO && PlayerNameVO.HasFuHao(hs.ToString()))
                {
                    //如果是合法的并且允许的字符，不认为这个是表情
                    continue;
                }
                // A high surrogate (0xD800 to 0xDBFF) is combined with the next unit into a code
                // point.
                if (0xd800 <= hs && hs <= 0xdbff)
                {
                    if (source.Length > 1)
                    {
                        char ls = LibExt.charAt(source, i + 1);
                        // Standard surrogate decoding; for example, 0xD83D followed by 0xDE00
                        // gives (0x3D * 0x400) + 0x200 + 0x10000 = 0x1F600, which lies in the
                        // emoji range.
                        int uc = ((hs - 0xd800) * 0x400) + (ls - 0xdc00) + 0x10000;
                        if (0x1d000 <= uc && uc <= 0x1f77f)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    // non surrogate
                    if (0x2100 <= hs && hs <= 0x27ff && hs != 0x263b)
                    {
                        return true;
                    }
                    else if (0x2B05 <= hs && hs <= 0x2b07)
                    {
                        return true;
                    }
                    else if (0x2934 <= hs && hs <= 0x2935)
                    {
                        return true;
                    }
                    else if (0x3297 <= hs && hs <= 0x3299)
                    {
                        return true;
                    }
                    else if (hs == 0xa9 || hs == 0xae || hs == 0x303d || hs == 0x3030
                        || hs == 0x2b55 || hs == 0x2b1c || hs == 0x2b1b
                        || hs == 0x2b50 || hs == 0x231a)
                    {
                        return true;
                    }
                    // The keycap check looks one character ahead, so digit-plus-keycap sequences
                    // are caught through their first character.
                    if (!isEmoji && source.Length > 1 && i < source.Length - 1)
                    {
                        char ls = LibExt.charAt(source, i + 1);
                        if (ls == 0x20e3)
                        {
                            return true;
                        }
                    }
                }
            }
            return isEmoji;
        }

        /// <summary>
        /// Plain check without the player-name exemptions.
        /// </summary>
        public static bool ContainsEmoji(string source)
        {
            return ContainsEmoji(source, false);
        }
        #endregion

        /// <summary>
        /// 是否包含为对应国家/地区的文字
        /// </summary>
        /// <param name="source">待检测的字符串</param>
        /// <param name="type">参见平台常量SDKFieldData.Country</param>
        /// <returns></returns>
        public static bool ContainsCountryCharacter(string source, int type)
        {
            // Returns true when source holds a character inside the code range configured for a
            // country. The ranges come from the CreatNameAreaSet config, in the form
            // "Name|start-end;Name|start-end" with hexadecimal bounds, and are parsed once into
            // CountryCharacterDic.
            if (CountryCharacterDic == null)
            {
                CountryCharacterDic = new Dictionary<string, string>();
                string creatNameAreaSet = UnifiedConfig.SpecialPara.GetStringData("CreatNameAreaSet");
                if (!string.IsNullOrEmpty(creatNameAreaSet))
                {
                    // Entries with fewer than two '|' parts are skipped; a repeated name makes Add
                    // throw ArgumentException.
                    string[] creatNameAreaSetArr = creatNameAreaSet.Split(';');
                    for (int i = 0; i < creatNameAreaSetArr.Length; i++)
                    {
                        string[] creatNameAreaSetInfoArr = creatNameAreaSetArr[i].Split('|');
                        if (creatNameAreaSetInfoArr != null && creatNameAreaSetInfoArr.Length > 1)
                        {
                            CountryCharacterDic.Add(creatNameAreaSetInfoArr[0], creatNameAreaSetInfoArr[1]);
                        }
                    }
                }
            }
            string country = "";
            // Only type 1 is mapped to a dictionary key; every other type logs an error and
            // returns false.
            switch (type)
            {
                case 1:
                    country = "Korea";
                    break;
            }
            if (string.IsNullOrEmpty(country))
            {
                ZalbeRia.Debug.LogError(string.Format("传入的参数{0}未找到对应的国家/地区!", type));
                return false;
            }
            string characterSegment;
            if (!CountryCharacterDic.TryGetValue(country, out characterSegment))
            {
                ZalbeRia.Debug.LogError(string.Format("未找到{0}的字符区间!", country));
                return false;
            }
            // The range text must contain '-'; for example, "0041-005A" splits into "0041" and
            // "005A".
            string[] characterSegmentArr = characterSegment.Split('-');

            if (characterSegmentArr == null || characterSegmentArr.Length < 2)
            {
                ZalbeRia.Debug.LogError(string.Format("{0}的字符区间格式错误!", country));
                return false;
            }

            // Both bounds are parsed as hexadecimal and FormatException is thrown for non-hex
            // text; for example, "0041" and "005A" give 65 and 90, so "aB" matches on 'B'.
            int startSegment = System.Convert.ToInt32(characterSegmentArr[0], 16);
            int endSegment = System.Convert.ToInt32(characterSegmentArr[1], 16);

            int len = source.Length;

            for (int i = 0; i < len; i++)
            {
                char hs = LibExt.charAt(source, i);

                // Bounds are inclusive and compared per UTF-16 unit, so ranges above 0xFFFF cannot
                // match.
                if (startSegment <= hs && hs <= endSegment)
                {
                    return true;
                }
            }

            return false;
        }


        #region 角色名称
        /// <summary>
        /// 格式化角色名
        /// </summary>
        public static string FormatZoneRoleName(RoleData roleData)
        {
            // Returns only the role name; zone information is not added.
            return roleData.RoleName;
        }

        #endregion

        #region 时间
        /// <summary>
        /// 获得当前时间(毫秒)
        /// </summary>
        public static long GetTimeStamp()
        {
            return TimeManager.GetTimeStamp();
        }

        /// <summary>
        /// 获得客户端校准时间(毫秒)
        /// </summary>
        public static long GetCorrectLocalTime()
        {
            return TimeManager.GetCorrectLocalTime();
        }

        /// <summary>
        /// 获得客户端校准时间
        /// </summary>
        /// <returns></returns>
        public static DateTime GetCorrectDateTime()
        {
            return TimeManager.GetCorrectDateTime();
        }

        /// <summary>
        /// 获得客户端校准时间字符串
        /// </summary>
        public static string GetCorrectDateTimeString()
        {
            DateTime dt = TimeManager.GetCorrectDateTime();
            return GetCorrectDateTimeString(dt);
        }

        /// <summary>
        /// 获得客户端校准时间字符串
        /// </summary>
        public static string GetCorrectDateTimeString(DateTime dt)
        {
            // Builds "year-month-day hour:minute:second:millisecond" with no zero padding, so
            // minute 5 appears as 5, not 05.
            StringBuilder temp = new StringBuilder();
            temp.Append(dt.Year).Append("-").Append(dt.Month).Append("-").Append(dt.Day).Append(" ")
                .Append(dt.Hour).Append(":").Append(dt.Minute).Append(":").Append(dt.Second).Append(":").Append(dt.Millisecond);
            return temp.ToString();
        }

        /// <summary>
        /// 根据开服天数获取时间戳
        /// </summary>
        /// <param name="inTargetServerDay">当前服开放天数</param>
        /// <returns></returns>
        public static void GetTimeStampByServerDay(int inTargetServerDay, out long DayStartTime, out long DayCurTime, out long DayEndTime)
        {
            // All three outputs stay -1 when the server-open day count is negative (no role data).
            DayStartTime = -1;
            DayCurTime = -1;
            DayEndTime = -1;
            int openDays = GetOpenServerDays();
            if (openDays < 0)
            {
                return;
            }

            DateTime dtNow = GetCorrectDateTime();
            // Ticks / 10^7 gives seconds since DateTime's own zero point, not Unix time, so these
            // values only compare with other values built the same way.
            long TimestampNow = dtNow.Ticks / 10000000;//获取当前本地时间戳

            // Strips the time of day to get today's midnight in those seconds; TimestampTodayLast
            // is the next midnight.
            long TimestampToday = TimestampNow - dtNow.Hour * 3600 - dtNow.Minute * 60 - dtNow.Second;
            long TimestampTodayLast = TimestampToday + 24 * 3600;
            // Shifts today's window by the difference in server days; for example, a target day 5
            // while the server is on day 3 adds 2 * 86400 = 172800 seconds to each value.
            int diffSec = (inTargetServerDay - openDays) * 24 * 3600;

            DayStartTime = TimestampToday + diffSec;
            DayCurTime = TimestampNow + diffSec;
            DayEndTime = TimestampTodayLast + diffSec;
        }

        #endregion

        #region 宝石
        public static void AddBaoShiBaoGuoData(GoodsData goodsData)
        {
            // Only items in the socket site are added; the list is created on first use and
            // duplicates are not filtered.
            if (goodsData.Site != SiteConstants.SITE_SOCKET)
                return;

            if (Data.roleData.UsingGemGoodsList == null)
            {
                Data.roleData.UsingGemGoodsList = new List<GoodsData>();
            }
            Data.roleData.UsingGemGoodsList.Add(goodsData);
        }

        /// <summary>
        /// Same pattern as AddBaoShiBaoGuoData for the element-gem site and list.
        /// </summary>
        public static void AddElementGemBagData(GoodsData goodsData)
        {
            if (goodsData.Site != SiteConstants.SITE_ELEMENT_GEM)
                return;

            if (Data.roleData.UsingElementGemGoodsList == null)
            {
                Data.roleData.UsingElementGemGoodsList = new List<GoodsData>();
            }
            Data.roleData.UsingElementGemGoodsList.Add(goodsData);
        }

        /// <summary>
        /// Linear search by database Id; returns null when the list is missing or has no match.
        /// </summary>
        public static GoodsData GetBaoShiGoodsDataByDbID(long id)
        {
            if (Data.roleData.UsingGemGoodsList != null)
            {
                for (int i = 0; i < Data.roleData.UsingGemGoodsList.Count; i++)
                {
                    if (Data.roleData.UsingGemGoodsList[i].Id == id)
                    {
                        return Data.roleData.UsingGemGoodsList[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the removed item's GoodsID, or -1 when it is not in the list; the list itself
        /// must already exist.
        /// </summary>
        public static int RemoveBaoShiGoodsData(GoodsData goodsData)
        {
            if (Data.roleData.UsingGemGoodsList.Contains(goodsData))
            {
                Data.roleData.UsingGemGoodsList.Remove(goodsData);
                return goodsData.GoodsID;
            }
            else
                return -1;
        }
        #endregion

        #region 玩家属性和自动分配
        //无果实属性
        public static double GetCurrentRolePropOutGuoShi(int level, int index)
        {
            // Variant of GetCurrentRoleProp that leaves out fruit bonuses: base stats are reduced
            // by both the temporary and Final parts, tip properties are resolved through
            // RoleTipVO, and group 4 derives secondary values from base stats using per-occupation
            // factors.
            double result = 0;
            if (Data.CurrentPropData == null)
            {
                return -1;
            }
            if (level == 0)
            {
                //身上的
                if (index == 0)
                {
                    result = Data.CurrentPropData.PointsByLevelUp;
                }
                //剩余
                else if (index == 1)
                {
                    result = Data.CurrentPropData.PointsByLevelUp;
                    for (int i = 0; i < 4; i++)
                    {
                        // This step calls GetCurrentRoleProp, not this method, so unspent points
                        // here are the same as in GetCurrentRoleProp.
                        result -= GetCurrentRoleProp(4, i);
                    }
                }
            }
            else if (level == 1)//主属性
            {
                if (index < 4)
                {
                    switch (index)
                    {
                        case 0:
                            // Base stat without temporary and Final parts; for example, Strength
                            // 100, TEMPStrength 20 and FinalStrength 30 give 50.
                            result = Data.CurrentPropData.Strength - Data.CurrentPropData.TEMPStrength - Data.CurrentPropData.FinalStrength;
                            break;
                        case 1:
                            result = Data.CurrentPropData.Intelligence - Data.CurrentPropData.TEMPIntelligsence - Data.CurrentPropData.FinalIntelligsence;
                            break;
                        case 2:
                            result = Data.CurrentPropData.Dexterity - Data.CurrentPropData.TEMPDexterity - Data.CurrentPropData.FinalDexterity;
                            break;
                        case 3:
                            result = Data.CurrentPropData.Constitution - Data.CurrentPropData.TEMPConstitution - Data.CurrentPropData.FinalConstitution;
                            break;
                    }
                }
            }
            else if (level == 2) //RoleTips属性
            {
                // The index is mapped through its ExtProp name to a tip config ID, as in
                // GetOtherRoleProp.
                string fields = ((ExtProp)index).ToString();
                RoleTipVO roleTipProp = RoleTipVO.GetVoByZiDuan(fields);
                if (roleTipProp == null)
                {
                    result = 0.0;
                    return result;
                }
                int generalId = roleTipProp.ID;
                result = Data.CurrentPropData.GetProperty(generalId);
            }
            else if (level == 3)
            {
                switch (index)
                {
                    case 23:
                        result = Data.CurrentPropData.TEMPStrength;
                        break;
                    case 24:
                        result = Data.CurrentPropData.TEMPIntelligsence;
                        break;
                    case 25:
                        result = Data.CurrentPropData.TEMPDexterity;
                        break;
                    case 26:
                        result = Data.CurrentPropData.TEMPConstitution;
                        break;
                    default:
                        result = 0;
                        break;
                }
            }
            else if (level == 4)
            {
                // Group 4 scales one base stat (group 1) by a factor chosen by the player's
                // occupation. Occupations not listed, and listed ones whose factor is 0, give 0.
                // For example, a Magic player with base Strength 100 gets 100 * 2.4 = 240 for
                // index 7. The float constants carry float rounding into the double result.
                switch (index)
                {
                    case 7:
                        if (Data.roleData.Occupation == (int)Occupation.Magic)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 0) * 2.4f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Sword)
                        {
                            result = 0;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.MagicKnight)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 0) * 2.28f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Hunter)
                        {
                            result = 0;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Barbarian)
                        {
                            result = 0;
                        }
                        break;
                    case 8:
                        if (Data.roleData.Occupation == (int)Occupation.Magic)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 0) * 3;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Sword)
                        {
                            result = 0;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.MagicKnight)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 0) * 2.85f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Hunter)
                        {
                            result = 0;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Barbarian)
                        {
                            result = 0;
                        }
                        break;
                    case 3:
                        if (Data.roleData.Occupation == (int)Occupation.Magic)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 2) * 3.04f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Sword)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 2) * 3.2f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.MagicKnight)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 2) * 3.52f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Hunter)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 2) * 2.88f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Barbarian)
                        {
                            result = 0;
                        }
                        break;
                    case 4:
                        if (Data.roleData.Occupation == (int)Occupation.Magic)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 2) * 3.8f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Sword)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 2) * 3.2f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.MagicKnight)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 2) * 4.4f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Hunter)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 2) * 3.6f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Barbarian)
                        {
                            result = 0;
                        }
                        break;
                    case 5:
                        if (Data.roleData.Occupation == (int)Occupation.Magic)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 2) * 3.36f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Sword)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 2) * 3.36f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.MagicKnight)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 2) * 2.4f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Hunter)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 2) * 3.04f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Barbarian)
                        {
                            result = 0;
                        }
                        break;
                    case 6:
                        if (Data.roleData.Occupation == (int)Occupation.Magic)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 2) * 4.2f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Sword)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 2) * 4.2f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.MagicKnight)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 2) * 3;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Hunter)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 2) * 3.6f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Barbarian)
                        {
                            result = 0;
                        }
                        break;
                    case 9:
                        if (Data.roleData.Occupation == (int)Occupation.Magic)
                        {
                            result = 0;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Sword)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 1) * 2.64f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.MagicKnight)
                        {
                            result = 0;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Hunter)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 1) * 2.4f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Barbarian)
                        {
                            result = 0;
                        }
                        break;
                    case 10:
                        if (Data.roleData.Occupation == (int)Occupation.Magic)
                        {
                            result = 0;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Sword)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 1) * 3.3f;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.MagicKnight)
                        {
                            result = 0;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Hunter)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 1) * 3;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Barbarian)
                        {
                            result = 0;
                        }
                        break;
                    case 13:
                        if (Data.roleData.Occupation == (int)Occupation.Magic)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 3) * 10.5;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Sword)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 3) * 9;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.MagicKnight)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 3) * 12.5;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Hunter)
                        {
                            result = GetCurrentRolePropOutGuoShi(1, 3) * 10.5;
                        }
                        else if (Data.roleData.Occupation == (int)Occupation.Barbarian)
                        {
                            result = 0;
                        }
                        break;
                }
            }
            return result;
        }
        #endregion

        #region 关卡相关
        /// <summary>
        /// 获得当前副本关卡限制时间(分钟)
        /// </summary>
        /// <returns></returns>
        public static int GetCurrentFuBenMapLimitTimeMinutes()
        {
            // Returns the MaxTime of the current map's instance config, or 0 when the map has no
            // such row.
            FuBenMapVO mapProperty = FlatBufferVO<FuBenMapVO>.Instance.GetData(Data.roleData.MapCode);
            return mapProperty != null ? mapProperty.MaxTime : 0;
        }

        /// <summary>
        /// 获得副本数据
        /// </summary>
        public static FuBenData GetFuBenData(int fuBenID)
        {
            // Finds the player's stored record for an instance. The id is resolved through the
            // instance config to its TimesID, so instances that share a counter share one record.
            // When no config row exists, fuBenID is used as the TimesID itself.
            if (Data == null || Data.roleData == null)
            {
                return null;
            }

            if (Data.roleData.FuBenDatas == null || Data.roleData.FuBenDatas.FuBenDataList == null)
            {
                return null;
            }
            // For example, if instance 101 has TimesID 100, the search looks for a record with
            // TimesID 100.
            FuBenVO fuBenVO = FuBenVO.GetFuBenVOById(fuBenID);
            int timesId = 0;
            if (fuBenVO != null)
                timesId = fuBenVO.TimesID;
            else
                timesId = fuBenID;
            for (int i = 0; i < Data.roleData.FuBenDatas.FuBenDataList.Count; i++)
            {
                if (Data.roleData.FuBenDatas.FuBenDataList[i].TimesID == timesId)
                {
                    return Data.roleData.FuBenDatas.FuBenDataList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// 更新副本数据
        /// </summary>
        public static void UpdateFuBenData(FuBenData fuBenData)
        {
            if (fuBenData == null)
                return;

            // The incoming TimesID is passed where GetFuBenData expects an instance id; it is used
            // directly only when no instance config row has that id.
            FuBenData localFB = GetFuBenData(fuBenData.TimesID);
            if (localFB == null)
            {
                fuBenData = AddFuBenData(fuBenData);
            }
            else
            {
                // An existing record is updated field by field so that references other code holds
                // to it stay valid; an unknown record is appended instead.
                int fuBenID = fuBenData.TimesID;
                localFB.TimesID = fuBenID;
                localFB.DayID = fuBenData.DayID;
                localFB.EnterNum = fuBenData.EnterNum;
                localFB.FinishNum = fuBenData.FinishNum;
                localFB.StarCount = fuBenData.StarCount;
                localFB.Level = fuBenData.Level;
                localFB.QuickPassTimer = fuBenData.QuickPassTimer;
                localFB.AddNum = fuBenData.AddNum;
                localFB.AssistEnterNum = fuBenData.AssistEnterNum;
                localFB.AssistAwardNum = fuBenData.AssistAwardNum;
                localFB.LevelRec = fuBenData.LevelRec;
                localFB.SPassRec = fuBenData.SPassRec;
            }
        }

        /// <summary>
        /// 添加副本数据
        /// </summary>
        public static FuBenData AddFuBenData(FuBenData fbData)
        {
            // Creates the container and its list on demand, then appends without checking for an
            // existing record with the same TimesID.
            if (Data.roleData.FuBenDatas == null)
                Data.roleData.FuBenDatas = new FuBenSystemData();

            if (Data.roleData.FuBenDatas.FuBenDataList == null)
            {
                Data.roleData.FuBenDatas.FuBenDataList = new List<FuBenData>();
            }
            Data.roleData.FuBenDatas.FuBenDataList.Add(fbData);

            return fbData;
        }

        /// <summary>
        /// 通过副本界面获取副本数量
        /// </summary>
        public static int GetFuBenResAwardNum(int fbID)
        {
            // Remaining attempts for an instance, calculated by its Assistance mode: Award/Finish
            // count finishes against SystemTimes, Enter counts entries against SystemTimes,
            // EnterNoInitiative counts entries against EnterNumber. Bought extra attempts (AddNum)
            // first cover any overdraft. Without a config row the result is 0.
            FuBenData localFB = GetFuBenData(fbID);
            FuBenVO fbVo = FlatBufferVO<FuBenVO>.Instance.GetData(fbID);
            if (fbVo != null)
            {
                switch ((FBCalculateType)fbVo.Assistance)
                {
                    case FBCalculateType.Award:
                    case FBCalculateType.Finish:
                        if (localFB == null)
                            return fbVo.SystemTimes;
                        else
                        {
                            // For example, SystemTimes 3, ChangeDaySysNum 0, FinishNum 5 and
                            // AddNum 4 give finishBase -2, base 0 and extra 4 - 2 = 2, so 2
                            // remain; with FinishNum 1 the base is 2 and the extra 4, so 6 remain.
                            int finishBase = (fbVo.SystemTimes + localFB.ChangeDaySysNum) - localFB.FinishNum;
                            int baseNum = finishBase < 0 ? 0 : finishBase;
                            int exNum = 0;
                            if (localFB.AddNum > 0)
                            {
                                if (finishBase < 0)
                                {
                                    // Extra attempts are reduced by the overdraft, so the total
                                    // counts base and extra together; it can still go negative if
                                    // the overdraft exceeds AddNum.
                                    exNum = localFB.AddNum + finishBase;
                                }
                                else
                                {
                                    exNum = localFB.AddNum;
                                }
                            }
                            return baseNum + exNum;
                        }
                    case FBCalculateType.Enter:
                        if (localFB == null)
                            return fbVo.EnterNumber; // 考虑无匹配数据
                        else
                        {
                            // Same calculation as above, with entries used instead of finishes.
                            int finishBase = (fbVo.SystemTimes + localFB.ChangeDaySysNum) - localFB.EnterNum;
                            int baseNum = finishBase < 0 ? 0 : finishBase;
                            int exNum = 0;
                            if (localFB.AddNum > 0)
                            {
                                if (finishBase < 0)
                                {
                                    exNum = localFB.AddNum + finishBase;
                                }
                                else
                                {
                                    exNum = localFB.AddNum;
                                }
                            }
                            return baseNum + exNum;
                        }
                    case FBCalculateType.EnterNoInitiative:
                        if (localFB == null)
                            return fbVo.EnterNumber; // 考虑无匹配数据
                        else
                        {
                            // Same calculation, but the base allowance is EnterNumber rather than
                            // SystemTimes.
                            int finishBase = (fbVo.EnterNumber + localFB.ChangeDaySysNum) - localFB.EnterNum;
                            int baseNum = finishBase < 0 ? 0 : finishBase;
                            int exNum = 0;
                            if (localFB.AddNum > 0)
                            {
                                if (finishBase < 0)
                                {
                                    exNum = localFB.AddNum + finishBase;
                                }
                                else
                                {
                                    exNum = localFB.AddNum;
                                }
                            }

                            return baseNum + exNum;
                        }
                }
            }
            return 0;
        }

        /// <summary>
        /// 帮助进入副本次数
        /// </summary>
        public static int GetFuBenResHelpEnterNum(int fbID)
        {
            // Remaining help entries: the configured HelpCount minus the helper entries already
            // used, without clamping at 0; 0 when the instance has no config.
            FuBenData localFB = GetFuBenData(fbID);
            if (localFB == null)
            {
                FuBenVO fbVo = FlatBufferVO<FuBenVO>.Instance.GetData(fbID);
                return fbVo == null ? 0 : fbVo.HelpCount;
            }
            else
            {
                FuBenVO fbVo = FlatBufferVO<FuBenVO>.Instance.GetData(fbID);
                return fbVo == null ? 0 : fbVo.HelpCount - localFB.AssistEnterNum;
            }
        }

        /// <summary>
        /// 获得帮助通关奖励次数
        /// </summary>
        public static int GetFuBenResHelpAwardNum(int fbID)
        {
            // Remaining help rewards. A negative HelpCount means unlimited and is shown as 999;
            // otherwise the used reward count is subtracted, without clamping.
            FuBenData localFB = GetFuBenData(fbID);
            if (localFB == null)
            {
                // -1默认的不限制表达
                FuBenVO fbVo = FlatBufferVO<FuBenVO>.Instance.GetData(fbID);
                if (fbVo != null)
                {
                    return fbVo.HelpCount < 0 ? 999 : fbVo.HelpCount;
                }
                return 0;
            }
            else
            {
                FuBenVO fbVo = FlatBufferVO<FuBenVO>.Instance.GetData(fbID);
                if (fbVo != null)
                {
                    return fbVo.HelpCount < 0 ? 999 : fbVo.HelpCount - localFB.AssistAwardNum;
                }
                return 0;
            }
        }
        #endregion

        #region 装备确认栏位是否符合该职业
        /// <summary>
        /// 装备限定是否符合该职业
        /// </summary>
        public static bool ValidOccupation(Occupation toOccupation, Occupation myOccupation = Occupation.None)
        {
            // 全职业
            if (toOccupation == Occupation.None)
                return true;

            // When no occupation is passed, the current player's occupation is compared.
            if (myOccupation == Occupation.None)
                myOccupation = (Occupation)Data.roleData.Occupation;

            if (toOccupation == myOccupation)
                return true;

            return false;
        }
        #endregion

        /// <summary>
        /// 每个背包容量 以及背包扩展所需银子
        /// </summary>
        public static void InitBagParams()
        {
            // Copies capacity, unlock and sort-cost settings for the player bag and the warehouse
            // out of the bag config into the static fields below. If several rows share a bag
            // type, the last one in dictionary order wins. Until this runs, the fields keep their
            // built-in defaults and the unlock lists stay null.
            Dictionary<int, BagSystemVO> bagSystemConfigDict = ConfigVO<BagSystemVO>.Instance.GetData();
            foreach (var kvPair in bagSystemConfigDict)
            {
                int bagType = kvPair.Value.BagType;
                if (bagType == (int)BagType.PlayerBagType)
                {
                    MaxBagGridNum = kvPair.Value.GridMaxSize;
                    DefaultBagGridNum = kvPair.Value.GridDefaultSize;
                    UnLockBagInfoList = kvPair.Value.UnLockInfoList;

                    BagCalTimeLimit = kvPair.Value.Time_Parameter;
                    BagPerCoin = kvPair.Value.PerCoin;
                }
                if (bagType == (int)BagType.PlayerWarehouseType)
                {
                    MaxCangKuGridNum = kvPair.Value.GridMaxSize;
                    DefaultCangKuGridNum = kvPair.Value.GridDefaultSize;
                    UnLockCangKuInfoList = kvPair.Value.UnLockInfoList;
                }
            }
        }

        /// <summary>
        /// 获得最大背包容量
        /// </summary>
        public static int MaxBagGridNum = 150;

        /// <summary>
        /// 获得默认背包容量
        /// </summary>
        public static int DefaultBagGridNum = 100;

        /// <summary>
        /// 最大仓库容量
        /// </summary>
        public static int MaxCangKuGridNum = 96;

        /// <summary>
        /// 默认仓库容量
        /// </summary>
        public static int DefaultCangKuGridNum = 96;

        /// <summary>
        /// 获得背包解锁的bindiamond 以及 下一次解锁的格子index
        /// </summary>
        public static List<UnLockInfo> UnLockBagInfoList;

        /// <summary>
        /// 仓库解锁的bindiamond 以及 下一次解锁的格子index
        /// </summary>
        public static List<UnLockInfo> UnLockCangKuInfoList;

        /// <summary>
        /// 背包整理时限
        /// </summary>
        public static int BagCalTimeLimit = 300;

        /// <summary>
        /// 背包整理金币消耗系数
        /// </summary>
        public static int BagPerCoin = 5000;

        /// <summary>
        /// 发送世界消息需要消耗GoodsId
        /// </summary>
        public static int SendWorldMessageGoodsID = 603001;

        /// <summary>
        /// 获得一格的花费 扩展下标index
        /// </summary>
        public static int GetOneBagGridExtendNeedCoin(int extendIndex)
        {
            // Per-grid price inside the unlock range that contains extendIndex: the range's Money
            // divided by its grid count with integer division. For example, Min 101, Max 110 and
            // Money 1000 give 1000 / 10 = 100. An index in no range costs 0. InitBagParams must
            // have filled UnLockBagInfoList first.
            int needCoin = 0;
            for (int i = 0; i < UnLockBagInfoList.Count; i++)
            {
                UnLockInfo unLockBagInfo = UnLockBagInfoList[i];
                if (extendIndex >= unLockBagInfo.Min && extendIndex <= unLockBagInfo.Max)
                {
                    needCoin = unLockBagInfo.Money / (unLockBagInfo.Max - unLockBagInfo.Min + 1);
                    break;
                }
            }
            return needCoin;
        }

        /// <summary>
        /// Maps rating 4, 3, 2, 1 to language keys; any other value gives an empty string.
        /// </summary>
        public static string GetRatingLevel(int ratingLevel)
        {
            switch (ratingLevel)
            {
                case 4:
                    return GetLang("STR_SSS");
                case 3:
                    return GetLang("STR_A");
                case 2:
                    return GetLang("STR_B");
                case 1:
                    return GetLang("STR_C");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Appends "_C" when the path does not end with it already; null or empty paths are
        /// returned unchanged.
        /// </summary>
        public static string GetBluePrintSafeFilePath(string filePath)
        {
            if (!string.IsNullOrEmpty(filePath))
            {
                string fileSuffix = "_C";
                if (!filePath.EndsWith(fileSuffix))
                {
                    filePath += fileSuffix;
                }
            }
            return filePath;
        }
        /// <summary>
        /// These extensions invoke the delegate only when it is non-null, so callers can fire
        /// optional callbacks without a null check.
        /// </summary>
        public static void SafeRunAction(this Action action)
        {
            if (action != null)
            {
                action();
            }
        }

        public static void SafeRunAction<T>(this Action<T> action, T t)
        {
            if (action != null)
            {
                action(t);
            }
        }

        public static void SafeRunAction<T, TT>(this Action<T, TT> action, T t1, TT t2)
        {
            if (action != null)
            {
                action(t1, t2);
            }
        }

        public static void SafeRunAction<T, TT, TTT>(this Action<T, TT, TTT> action, T t1, TT t2, TTT t3)
        {
            if (action != null)
            {
                action(t1, t2, t3);
            }
        }

        public static void SafeRunAction<T, TT, TTT, TTTT>(this Action<T, TT, TTT, TTTT> action, T t1, TT t2, TTT t3, TTTT t4)
        {
            if (action != null)
            {
                action(t1, t2, t3, t4);
            }
        }

        /// <summary>
        /// Returns default(T) (null, 0, false) when no function is set, which callers cannot tell
        /// apart from a real default return.
        /// </summary>
        public static T SafeRunFunction<T>(this Func<T> action)
        {
            if (action != null)
            {
                return action();
            }
            return default(T);
        }

        public static TT SafeRunFunction<T, TT>(this Func<T, TT> action, T t)
        {
            if (action != null)
            {
                return action(t);
            }
            return default(TT);
        }

        /// <summary>
        /// The widget's single mObject slot holds one value; later SetParams calls and the
        /// BeginPlayTween helpers overwrite it.
        /// </summary>
        public static void SetParams<T>(this PrefabWidget widget, T tParams)
        {
            if (widget == null)
                return;
            widget.mObject = tParams;
        }
        /// <summary>
        /// Casts the stored object to T; a stored value of another type throws
        /// InvalidCastException, and an empty slot or null widget gives default(T).
        /// </summary>
        public static T GetParams<T>(this PrefabWidget widget)
        {
            if (widget == null)
                return default(T);
            if (widget.mObject == null)
                return default(T);
            T result = (T)widget.mObject;
            return result;
        }
        public static void SetParams<T>(this Widget widget, T tParams)
        {
            if (widget == null)
                return;
            widget.mObject = tParams;
        }
        public static T GetParams<T>(this Widget widget)
        {
            if (widget == null)
                return default(T);
            if (widget.mObject == null)
                return default(T);
            T result = (T)widget.mObject;
            return result;
        }

        /// <summary>
        /// Uses a separate mNoviceGuideObject slot, so guide data does not clash with mObject.
        /// </summary>
        public static void SetGuideParams<T>(this Widget widget, T tParams)
        {
            if (widget == null)
                return;
            widget.mNoviceGuideObject = tParams;
        }
        public static T GetGuideParams<T>(this Widget widget)
        {
            if (widget == null)
                return default(T);
            if (widget.mNoviceGuideObject == null)
                return default(T);
            T result = (T)widget.mNoviceGuideObject;
            return result;
        }

        /// <summary>
        /// Skips SetActive when the object is already in the requested state, and tolerates null.
        /// </summary>
        public static void SetSafeActive(this GameObject go, bool value)
        {
            if (go == null)
                return;
            if (go.activeSelf == value)
                return;
            go.SetActive(value);
        }

        /// <summary>
        /// Same guarded pattern as SetSafeActive, for collision.
        /// </summary>
        public static void SafeSetEnableCollision(this GameObject go, bool value)
        {
            if (go == null)
                return;
            if (go.GetEnableCollision() == value)
                return;
            go.SetEnableCollision(value);
        }
        
        /// <summary>
        /// 返回对象的字符串以及调用堆栈
        /// </summary>
        public static string GetStackTraceString(this object message)
        {
            // An exception contributes its own stack trace with file info; any other object gets
            // the current call stack. A null message still builds the trace but returns "Null".
            StackTrace call = null;
            if (message is Exception)
            {
                call = new StackTrace((Exception)message, true);
            }
            else
            {
                call = new StackTrace(true);
            }
            return message != null ? message.ToString() + call.ToString() : "Null";
        }

        /// <summary>
        /// Same side-1 test as IsCampAttack, but only roleData is checked, so a null Data throws
        /// here.
        /// </summary>
        public static bool MeIsRed()
        {
            if (Data.roleData== null)
                return false;
            //混战进攻方
            return  Data.roleData.BattleWhichSide == 1;
        }

        /// <summary>
        /// Recognises a single colour-tagged string "[colour]text[-]" and applies the colour
        /// separately from the text. The text must end with "[-]" and contain exactly two '[' and
        /// two ']'. For example, "[abc]Hi[-]" shows "Hi" with colour "abc"; any other shape is
        /// shown as-is.
        /// </summary>
        public static void SetText(this global::PELLAREX.TMTextBlock textWidget, string text)
        {
            if (textWidget == null)
                return;
            if (string.IsNullOrEmpty(text))
            {
                textWidget.text = text;
            }
            else
            {
                string[] byOpenBracket = text.Split('[');
                string[] byCloseBracket = text.Split(']');
                if (text.EndsWith("[-]") && byOpenBracket != null && byOpenBracket.Length == 3 && byCloseBracket != null && byCloseBracket.Length == 3)
                {
                    // The first '[' to the first ']' gives the colour, and the text runs up to the
                    // next '[' after that ']'.
                    int indexStart = text.IndexOf('[');
                    int indexEnd = text.IndexOf(']');
                    int indexTextEnd = text.IndexOf('[', indexEnd);
                    string textColor = text.Substring(indexStart + 1, indexEnd - indexStart - 1);
                    string tempText = text.Substring(indexEnd + 1, indexTextEnd - indexEnd - 1);
                    textWidget.text = tempText;
                    textWidget.SetColor(textColor);
                }
                else
                    textWidget.text = text;
            }
        }

        /// <summary>
        /// Same parsing as the TMTextBlock overload, for the other text widget type.
        /// </summary>
        public static void SetText(this global::PELLAREX.TextBlock textWidget, string text)
        {
            if (textWidget == null)
                return;
            if (string.IsNullOrEmpty(text))
            {
                textWidget.text = text;
            }
            else
            {
                string[] byOpenBracket = text.Split('[');
                string[] byCloseBracket = text.Split(']');
                if (text.EndsWith("[-]") && byOpenBracket != null && byOpenBracket.Length == 3 && byCloseBracket != null && byCloseBracket.Length == 3)
                {
                    int indexStart = text.IndexOf('[');
                    int indexEnd = text.IndexOf(']');
                    int indexTextEnd = text.IndexOf('[', indexEnd);
                    string textColor = text.Substring(indexStart + 1, indexEnd - indexStart - 1);
                    string tempText = text.Substring(indexEnd + 1, indexTextEnd - indexEnd - 1);
                    textWidget.text = tempText;
                    textWidget.SetColor(textColor);
                }
                else
                    textWidget.text = text;
            }
        }

        /// <summary>
        /// Maps the widget's local corners (0,0) and (1,1) to absolute space and back into slot
        /// space; the difference between the two points is the size. A null widget gives
        /// Vector2.zero.
        /// </summary>
        public static ZalbeRia.Vector2 GetWidgetSize(PELLAREX.Widget widget)
        {
            if (widget == null)
                return Vector2.zero;
            Vector2 vector2_1 = widget.WidgetLocalSlotAbsolute(Vector2.zero);
            Vector2 vector2_2 = widget.WidgetLocalSlotAbsolute(Vector2.one);
            vector2_1 = widget.WidgetAbsoluteToLocalSlot(vector2_1);
            vector2_2 = widget.WidgetAbsoluteToLocalSlot(vector2_2);
            Vector2 vector2_3 = vector2_2 - vector2_1;
            return vector2_3;
        }

        /// <summary>
        /// Starts the tween right away and stores it in the widget's mObject slot, replacing
        /// anything set earlier through SetParams.
        /// </summary>
        public static void BeginPlayTweenAlpha(this Widget widget, float from, float to, float duration, float delay = 0)
        {
            TweenAlpha tweenAlpha = new TweenAlpha(widget);
            tweenAlpha.From = from;
            tweenAlpha.To = to;
            tweenAlpha.duration = duration;
            tweenAlpha.delay = delay;
            tweenAlpha.PlayForward();
            widget.SetParams<TweenAlpha>(tweenAlpha);
        }

        public static void BeginPlayTweenPosition(this Widget widget, Vector2 from, Vector2 to, float duration, float delay = 0)
        {
            TweenPosition tweenPosition = new TweenPosition(widget);
            tweenPosition.From = from;
            tweenPosition.To = to;
            tweenPosition.duration = duration;
            tweenPosition.delay = delay;
            tweenPosition.PlayForward();
            widget.SetParams<TweenPosition>(tweenPosition);
        }

        public static void BeginPlayTweenScale(this Widget widget, float from, float to, float duration, float delay = 0)
        {
            TweenScale tweenScale = new TweenScale(widget);
            tweenScale.From = from;
            tweenScale.To = to;
            tweenScale.duration = duration;
            tweenScale.delay = delay;
            tweenScale.PlayForward();
            widget.SetParams<TweenScale>(tweenScale);
        }

        /// <summary>
        /// Tells whether a function id is currently forbidden. Results are memoised in
        /// CacherFunInfoItems: a stored entry means forbidden, and a stored null means checked and
        /// allowed. When forbidFunInfoList or its list is missing, nothing is cached and false is
        /// returned.
        /// </summary>
        public static bool IsForbidFun(int funID, bool isHint = true)
        {
            if (GameInstance.LocalData !=null && GameInstance.LocalData.forbidFunInfoList != null && GameInstance.LocalData.forbidFunInfoList.funList != null)
            {
                // A cached null entry ends the check quickly as allowed.
                if (GameInstance.LocalData.CacherFunInfoItems.ContainsKey(funID))
                {
                    if (GameInstance.LocalData.CacherFunInfoItems[funID] == null)
                    {
                        return false;
                    }
                    if (isHint)
                    {
                        long CurTime = Global.GetCorrectLocalTime();
                        string timeText = UIHelper.FormatSecs2((GameInstance.LocalData.CacherFunInfoItems[funID].EndTime - CurTime) / 1000, "-");
                        string str = GetLang(GameInstance.LocalData.CacherFunInfoItems[funID].Res + (Global.GetLang("STR_101418")) + timeText);
                    }
                    return true;
                }

                // First time for this id: a linear scan of the forbidden list, caching the
                // matching entry.
                for (int i = 0; i < GameInstance.LocalData.forbidFunInfoList.funList.Count; i++)
                {
                    if (funID == GameInstance.LocalData.forbidFunInfoList.funList[i].FunID)
                    {
                        if (isHint)
                        {
                            
                            long CurTime = Global.GetCorrectLocalTime();
                            string timeText = UIHelper.FormatSecs2((GameInstance.LocalData.forbidFunInfoList.funList[i].EndTime - CurTime)/1000, "-");
                            string str = GetLang(GameInstance.LocalData.forbidFunInfoList.funList[i].Res + (Global.GetLang("STR_101418"))+timeText);
                        }
                        if (!GameInstance.LocalData.CacherFunInfoItems.ContainsKey(funID))
                        {
                            GameInstance.LocalData.CacherFunInfoItems.Add(funID, GameInstance.LocalData.forbidFunInfoList.funList[i]);
                        }
                        return true;
                    }
                }
                // The id was not found: null is cached so the list is not scanned again. The cache
                // must be cleared if the forbidden list changes.
                if (!GameInstance.LocalData.CacherFunInfoItems.ContainsKey(funID))
                {
                    GameInstance.LocalData.CacherFunInfoItems.Add(funID, null);
                }
            }
            return false;
        }

        #region 功能(货币、图标、名称、物品ID)

        /// <summary>
        /// QianMingJinbi stands for whichever diamond will be spent: BindDiamond when the player
        /// has any, otherwise GoldenDiamond. Every other value is returned as its enum.
        /// </summary>
        public static MoneyTypes GetRealMoneyType(int moneyType)
        {
            if (moneyType == (int)MoneyTypes.QianMingJinbi)
            {
                if (global::AldaRix.GameFramework.Global.GetMoneyByType(MoneyTypes.BindDiamond) == 0)
                {
                    return MoneyTypes.GoldenDiamond;
                }
                else
                {
                    return MoneyTypes.BindDiamond;
                }

            }
            else
            {
                return (MoneyTypes)moneyType;
            }
        }

        public static long GetMoneyByType(MoneyTypes moneyTypes)
        {
            return GetMoneyByType((int)moneyTypes);
        }

        /// <summary>
        /// Composite types are summed or read from other sources; ordinary types come from
        /// roleData.Moneys. Godhead is Gold plus Coins, QianMingJinbi is bind plus golden diamonds,
        /// BangGong comes from the guild data, several types are goods counts, and a missing Moneys
        /// entry counts as 0.
        /// </summary>
        public static long GetMoneyByType(int moneyType)
        {
            switch (moneyType)
            {
                case (int)MoneyTypes.Godhead:
                    return GetMoneyByType((int)MoneyTypes.Gold) + GetMoneyByType((int)MoneyTypes.Coins);
                case (int)MoneyTypes.QianMingJinbi:
                    {
                        return GetMoneyByType((int)MoneyTypes.BindDiamond) + GetMoneyByType((int)MoneyTypes.GoldenDiamond);
                    }
                case (int)MoneyTypes.BangGong:
                    return Data.roleData.ZMData == null ? 0 : Data.roleData.ZMData.BangGong;
                case (int)MoneyTypes.ArchangelFragement:
                    int fragementId = ArchangelHotfixGameInterface.GetNormalArchangelFragementId(); //显示的为初级或者特殊的天赋之灵的数量
                    return GoodsManager.GetTotalGoodsCountByID(fragementId);

                case (int)MoneyTypes.YaoShi:
                    int yaoshiGoodsID = GetMoneyGoodsIdByType((MoneyTypes)moneyType);
                    return GoodsManager.GetTotalGoodsCountByID(yaoshiGoodsID);

                // These warehouse money types add up the GCount of matching goods in bag type
                // 1021.
                case (int)MoneyTypes.CangKuHei:
                case (int)MoneyTypes.CangKuLv:
                case (int)MoneyTypes.CangKuHong:
                    int goodsCount = 0;
                    List<Server.Data.GoodsData> goodsDataList = BagCangKuManager.GetGoodsDataListByBagType(1021);
                    int goodsId = GetMoneyGoodsIdByType((MoneyTypes)moneyType);
                    foreach (var goodsData in goodsDataList)
                    {
                        if (goodsData.GoodsID == goodsId)
                        {
                            goodsCount += goodsData.GCount;
                        }
                    }
                    return goodsCount;
                default:
                    break;
            }

            // Type codes whose hundreds part equals MultiItem are counted as goods of the
            // configured item.
            if (moneyType / 100 == (int)CostItemType.MultiItem)
            {
                int multiGoodsId = GetMoneyGoodsIdByType((MoneyTypes)moneyType);
                return GoodsManager.GetTotalGoodsCountByID(multiGoodsId);
            }


            if (Data.roleData.Moneys != null)
            {
                long result;
                // TryGetValue leaves result at 0 for a missing key, so absent money types read as
                // 0.
                Data.roleData.Moneys.TryGetValue(moneyType, out result);
                return result;
            }
            else
                return 0L;
        }

        /// <summary>
        /// Stores a new money value and notifies the UI. BangGong is stored in the guild data as an
        /// int, and is dropped when the player has no guild data; other types go into Moneys, which
        /// is created on demand. The update events fire in both cases.
        /// </summary>
        public static void SetMoneyByType(MoneyTypes moneyTypes, long value, int vGateway = 0, long vChangeValue = 0)
        {
            if (moneyTypes == MoneyTypes.BangGong)
            {
                if (Data.roleData.ZMData != null)
                {
                    Data.roleData.ZMData.BangGong = (int)value;
                }
            }
            else
            {
                if (Data.roleData.Moneys == null)
                {
                    Data.roleData.Moneys = new Dictionary<int, long>();
                }
                Data.roleData.Moneys[(int)moneyTypes] = value;
            }
            GameInstance.Game.GameScene.StartExecute_UpdateMoneyEvent((int)moneyTypes);

            // A change of QianNeng also refreshes the skill UI's red dots; the SkillUIModule logic
            // must be available.
            if (moneyTypes == MoneyTypes.QianNeng)
            {
                SkillUIModule skillUIModule = ModuleManager.Instance.GetUILogic<SkillUIModule>();
                skillUIModule.ForceRefreshRed();
            }
            // The gateway event carries the source code and delta so listeners can tell where the
            // change came from.
            UIEventCenter.Instance.Execute(EventType.UpdateMoneyWithEMoneyGateWay, (int)moneyTypes, vGateway, vChangeValue);
        }

        /// <summary>
        /// Icon path from the coin config, or an empty string when the type has no row.
        /// </summary>
        public static string GetMoneyIconPathByType(int moneyTypes)
        {
            CoinVO coinVO = CoinVO.GetDataByMoneyType(moneyTypes);
            if (coinVO != null)
            {
                return coinVO.Image;
            }
            return string.Empty;
        }

        public static string GetMoneyIconPathByType(MoneyTypes moneyTypes)
        {
            return GetMoneyIconPathByType((int)moneyTypes);
        }

        public static string GetMoneyNameByType(MoneyTypes moneyTypes)
        {
            CoinVO coinVO = CoinVO.GetDataByMoneyType(moneyTypes);
            if (coinVO != null)
            {
                return coinVO.Name;
            }
            return string.Empty;
        }

        /// <summary>
        /// Goods id that represents the money type, or 0 when unconfigured; the ShowMoneyWayView
        /// methods rely on this mapping.
        /// </summary>
        public static int GetMoneyGoodsIdByType(MoneyTypes moneyTypes)
        {
            CoinVO coinVO = CoinVO.GetDataByMoneyType(moneyTypes);
            if (coinVO != null)
            {
                return coinVO.GoodsId;
            }
            return 0;
        }

        public static int GetMoneyGoodsIdByType(int moneyTypes)
        {
            CoinVO coinVO = CoinVO.GetDataByMoneyType(moneyTypes);
            if (coinVO != null)
            {
                return coinVO.GoodsId;
            }
            return 0;
        }
        #endregion

        #region 物品相关

        #region 物品显示


        #region 显示TIPS 根据物品类型
        /// <summary>
        /// 特殊星珑模型使用
        /// </summary>
        public static void ShowTipsTeShuEquip(GoodsData data, EquipShowItem EquipShowItemVO = null, GoodsOwnerTypes ownerType = GoodsOwnerTypes.None, UIViewID parentViewID = UIViewID.None, List<int> hideBtns = null, params object[] paras)
        {
            // Opens the equip tip only for goods whose tip type is Equip; other types do nothing.
            // If it is called from the goods tip, an open equip tip is closed first so the new one
            // replaces it.
            if (data == null)
            {
                return;
            }
            GoodVO vGData = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
            TipsType tipsTypes = GoodsManager.GetShowTipType(data.GoodsID);
            switch (tipsTypes)
            {
                case TipsType.Equip:
                    if (parentViewID == UIViewID.GoodTip && UIViewManager.Instance.IsWindowOpen(UIViewID.EquipTip))
                        UIViewManager.Instance.CloseWindow(UIViewID.EquipTip);
                    UIViewManager.Instance.SafeOpenWindow(UIViewID.EquipTip, viewT =>
                    {
                        EquipTipView equipTip = viewT as EquipTipView;
                        equipTip.Init(data, ownerType, parentViewID, hideBtns, EquipShowItemVO);
                    }, true, 1);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 显示物品的TIPS
        /// </summary>
        public static void ShowTips(GoodsData data, Action<UIView> onUILoadFinish = null, GoodsOwnerTypes ownerType = GoodsOwnerTypes.None, UIViewID parentViewID = UIViewID.None,
            List<int> hideBtns = null, bool small = false, bool OnFullGame = false)
        {
            if (data == null) return;
            UIViewID viewid = UIViewID.None;
            GoodVO vGData = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);

            // The tip type is asked from the hotfix module by name, so its behaviour can change
            // without this code.
            TipsType tipsTypes = (TipsType)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.HotfixGoodTipModule", "HotfixGetShowTipType", data.GoodsID);
            switch (tipsTypes)
            {
                case TipsType.Good:
                    viewid = OnFullGame ? UIViewID.GoodTipHover : UIViewID.GoodTip;
                    // Optional-package goods open their own view instead of a tip, unless that
                    // view is already open.
                    if (vGData.Categoriy == GoodCategory.OptionalPackageCategory)
                    {
                        var isOptionalPackageOpen = HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.HotfixOptionalPackageModule", "ISOpenOptionalPackageView");
                        if ((bool)isOptionalPackageOpen) return;
                        UIViewManager.Instance.OpenWindow(UIViewID.OptionalPackage, false, data);
                    }
                    else
                        UIViewManager.Instance.SafeOpenWindow(viewid, viewT =>
                        {
                            GoodTipView GoodTip = viewT as GoodTipView;
                            if (GoodTip != null)
                            {
                                GoodTip.Init(data, ownerType, parentViewID, hideBtns);
                            }
                            // The callback runs even when the view is not a GoodTipView, and is
                            // then given null.
                            onUILoadFinish.SafeRunAction(GoodTip);
                        }, true);
                    break;
                case TipsType.Equip:
                    viewid = OnFullGame ? UIViewID.EquipTipHover : UIViewID.EquipTip;
                    // When opened from the goods tip, an existing equip tip is closed so only one
                    // is shown.
                    if (parentViewID == UIViewID.GoodTip && (UIViewManager.Instance.IsWindowOpen(UIViewID.EquipTip) || UIViewManager.Instance.IsWindowOpen(UIViewID.EquipTipGuide)))
                        UIViewManager.Instance.CloseWindow(UIViewID.EquipTip);
                    // IsSmallTop selects the call that passes the extra argument 1 to
                    // SafeOpenWindow.
                    if (GoodsManager.IsSmallTop(data,small))
                    {
                        UIViewManager.Instance.SafeOpenWindow(viewid, viewT =>
                        {
                            EquipTipView equipTip = viewT as EquipTipView;
                            if (equipTip != null)
                            {
                                equipTip.Init(data, ownerType, parentViewID, hideBtns);
                            }
                            onUILoadFinish.SafeRunAction(equipTip);
                        }, true, 1);
                    }
                    else
                    {
                        UIViewManager.Instance.SafeOpenWindow (viewid, viewT => 
                        {
                            EquipTipView equipTip = viewT as EquipTipView;
                            if (equipTip != null)
                            {
                                equipTip.Init(data, ownerType, parentViewID, hideBtns);
                            }
                            onUILoadFinish.SafeRunAction(equipTip);
                        }, true);
                    }
                    
                    break;
                case TipsType.XingHun:
                    {
                        viewid = OnFullGame ? UIViewID.XingHunTipHover : UIViewID.XingHunTip;
                        UIViewManager.Instance.SafeOpenWindow(viewid, viewT =>
                        {
                            XingHunTipView xingHunTip = viewT as XingHunTipView;
                            if (xingHunTip != null)
                            {
                                xingHunTip.Init(data, ownerType, parentViewID);
                            }
                            onUILoadFinish.SafeRunAction(xingHunTip);
                        }, true);
                    }
                    break;
                case TipsType.WingEquip:
                    // Wing equipment and rune tips are opened by their own interfaces, which take
                    // no load callback.
                    Game.Hotfix.Interface.WingHotfixGameInterface.Init(data, ownerType, OnFullGame);
                    break;
                case TipsType.RUNE:
                    RuneHotfixInterface.OpenRuneTipView(data, ownerType, parentViewID,OnFullGame);
                    break;
                default:
                    // Unlisted tip types are handed to the hotfix module; CreateParams packs the
                    // arguments into one object array for the call.
                    HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.HotfixGoodTipModule", "HotfixShowTips", CreateParams(data, onUILoadFinish, ownerType, UIViewID.None, hideBtns, small, OnFullGame));
                    break;
            }

        }
        #endregion

        #region 物品界面传送
        /// <summary>
        /// Shows where an item can be obtained: either the get-way view alone, or the item's tip
        /// with its get-way part switched on.
        /// </summary>
        public static void ShowGoodsWayView(GoodsData mGoodsData, int formViewId = -1, object fromParameter = null, bool isOnlyShowGetWay = false)
        {
            // Both views are closed before the null check, so a null item still closes them.
            UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
            UIViewManager.Instance.CloseWindow(UIViewID.GetWay);

            if (mGoodsData == null)
            {
                return;
            }
            if (isOnlyShowGetWay)
            {
                GoodsGetWayView.Show(mGoodsData.GoodsID, formViewId, fromParameter);
            }
            else
            {
                // The tip type here comes from GoodsManager, while ShowTips asks the hotfix
                // module; when the two disagree, the callback's cast yields null and the get-way
                // setup is skipped.
                switch (GoodsManager.GetShowTipType(mGoodsData.GoodsID))
                {
                    case TipsType.Good:
                        ShowTips(mGoodsData, viewT =>
                        {
                            GoodTipView goodTip = viewT as GoodTipView;
                            if (goodTip != null)
                            {
                                goodTip.SetGoodsGetWayActive(true);
                                goodTip.SetGoodsGetWayGoodsId(mGoodsData.GoodsID);
                                goodTip.SetGoodsGetWayFromParameter(formViewId, fromParameter);
                            }

                        });
                        break;
                    case TipsType.Equip:
                        ShowTips(mGoodsData, viewT =>
                        {
                            EquipTipView equipTip = viewT as EquipTipView;
                            if (equipTip != null)
                            {
                                equipTip.SetGoodsGetWayActive(true);
                                equipTip.SetGoodsGetWayGoodsId(mGoodsData.GoodsID);
                                equipTip.SetGoodsGetWayFromParameter(formViewId, fromParameter);
                            }
                        });
                        break;
                    default:
                        ShowTips(mGoodsData, null);
                        break;
                }
            }

        }
        /// <summary>
        /// 物品获取显示
        /// </summary>
        public static void ShowGoodsWayView(int goodsId, int formViewId = -1, object fromParameter = null, bool isOnlyShowGetWay = false)
        {
            // Wraps a bare goods id in a new GoodsData so the GoodsData overload can be reused.
            GoodsData vGoodsData = new GoodsData();
            vGoodsData.GoodsID = goodsId;
            ShowGoodsWayView(vGoodsData, formViewId, fromParameter, isOnlyShowGetWay);
        }

        /// <summary>
        /// 货币获取显示
        /// </summary>
        public static void ShowMoneyWayView(MoneyTypes type, object fromParameter, bool isOnlyShowGetWay = false)
        {
            // A money type without a configured goods id passes 0 on to ShowGoodsWayView.
            int goodsId = GetMoneyGoodsIdByType(type);
            ShowGoodsWayView(goodsId, -1, fromParameter, isOnlyShowGetWay);
        }

        public static void ShowMoneyWayView(MoneyTypes type)
        {
            ShowMoneyWayView(type, null, false);
        }
        #endregion

        #region 禁止操作(唯一出口)
        /// <summary>
        /// 打开禁止操作界面
        /// </summary>
        public static void OpenEmptyBlockUIView()
        {
            // These two methods are the only open and close points for the input-blocking view, so
            // each open should be followed by a close.
            UIViewManager.Instance.OpenWindow(UIViewID.EmptyBlock);
        }

        /// <summary>
        ///关闭禁止操作界面
        /// </summary>
        public static void CloseEmptyBlockUIView()
        {
            UIViewManager.Instance.CloseWindow(UIViewID.EmptyBlock);
        }
        #endregion
        #endregion

        #region 开服时间

        /// <summary>
        /// Like FormatZoneRoleName, this returns the plain role name.
        /// </summary>
        public static string FormatRoleName(RoleData roleData)
        {
            return roleData.RoleName;
        }

        /// <summary>
        /// 获得开服时间
        /// </summary>
        public static DateTime GetServerStartTime()
        {
            // Parses the server start day from roleData.KaiFuStartDay, using only the date part
            // before the first space with a fixed time 01:01:01. The result is cached in
            // _ServerStartTime; without role data or with an empty string, the cached or default
            // value is returned.
            if (Data == null || Data.roleData == null) return _ServerStartTime;

            if (string.IsNullOrEmpty(Data.roleData.KaiFuStartDay)) 
            {
                return _ServerStartTime;
            }
            DateTime serverStartTime = new DateTime();//服务器开始时间
            string[] kaiFuStartDayArr = Data.roleData.KaiFuStartDay.Split(' ');
            // If parsing fails TryParse sets DateTime.MinValue, and that value is cached as the
            // start time.
            DateTime.TryParse(kaiFuStartDayArr[0] + " 01:01:01", out serverStartTime);

            _ServerStartTime = serverStartTime;
            return _ServerStartTime;
        }

        /// <summary>
        /// Cache for GetServerStartTime; its initial value is used until role data supplies a start
        /// day.
        /// </summary>
        public static DateTime _ServerStartTime = new DateTime(2000, 1, 1);
        /// <summary>
        /// 获得开服天数
        /// 说明:
        ///     在开服当天调用该方法返回1，开服一天后的当天调用该方法返回2。以此类推
        /// </summary>
        /// <returns></returns>
        public static int GetOpenServerDays()
        {
            // Calendar-day count with the opening day as 1; -1 without role data.
            if (Data == null || Data.roleData == null) return -1;

            DateTime currentTime = TimeManager.GetCorrectDateTime();
            DateTime startTime = GetServerStartTime();
            // Ticks divided down to whole days since DateTime's zero point, so the time of day is
            // dropped; for example, a server opened at 01:01:01 and a current time of 00:30 the
            // next day give 1 + 1 = 2.
            int currentDays = (int)(currentTime.Ticks / TimeSpan.TicksPerSecond / 86400);
            int startDays = (int)(startTime.Ticks / TimeSpan.TicksPerSecond / 86400);

            return currentDays - startDays + 1;
        }

        /// <summary>
        /// 获取开服天数，按日期计算，开服当天为1
        /// </summary>
        /// <returns></returns>
        public static int GetOpenServerDay2()
        {
            // Both times are cut to midnight, so TimeSpan.Days gives whole calendar days; the
            // opening day gives 1.
            DateTime currentTime = TimeManager.GetCorrectDateTime();
            currentTime = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, 0, 0, 0);
            DateTime startTime = GetServerStartTime();
            startTime = new DateTime(startTime.Year, startTime.Month, startTime.Day, 0, 0, 0);
            TimeSpan ts = currentTime - startTime;
            int Days = ts.Days + 1;
            return Days;
        }

        public static int GetOpenServerDays22()
        {
            // Same value as GetOpenServerDay2, also written to the debug log.
            int openDays = GetOpenServerDay2();
            Debug.Log("服务器开服:" + openDays + "天");
            return openDays;
        }

        /// <summary>
        /// 获取开服天数，以每天5点作为分界
        /// </summary>
        public static int GetOpenServerDays_OnRefreshHour()
        {
            // Counts days with 05:00 as the boundary: the start is moved to 05:00 of its day.
            DateTime currentTime = TimeManager.GetCorrectDateTime();
            DateTime startTime = GetServerStartTime();

            // For example, 04:59 the day after opening is 23:59 after the boundary, so Days is 0
            // and the result 1; 05:00 that day gives 2. Times before the first boundary truncate
            // toward 0 and also give 1.
            startTime = startTime - startTime.TimeOfDay;
            startTime = startTime.AddHours(5);

            TimeSpan ts = currentTime - startTime;


            int Days = ts.Days + 1;
            return Days;
        }

        /// <summary>
        /// 获取开服天数，自定义开始时间
        /// </summary>
        /// <returns></returns>
        public static int GetOpenServerDaysCustom(DateTime startDataTime)
        {
            // Rounds the fractional day difference up; for example, 1.2 days after the server
            // start gives 2, and a date before the start gives zero or a negative value.
            return Mathf.CeilToInt((float)(startDataTime - GetServerStartTime()).TotalDays);
        }

        /// <summary>
        /// 取得当前时间是当年的第几周
        /// </summary>
        /// <returns></returns>
        public static int GetWeekOfYear(DateTime dateTime)
        {
            var calendar = new GregorianCalendar();
            // Uses the FirstDay rule with Monday as the first weekday, so week 1 is the week
            // holding the first day of the year, however short.
            int week = calendar.GetWeekOfYear(dateTime, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
            return week;
        }

        /// <summary>
        /// 获得两个时间的差值天数
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static int GetDays(DateTime startTime, DateTime endTime)
        {
            // The times are cut to dates and the result is startTime minus endTime, so it is
            // positive when startTime is later.
            DateTime start = new DateTime(startTime.Year, startTime.Month, startTime.Day);
            DateTime end = new DateTime(endTime.Year, endTime.Month, endTime.Day);
            TimeSpan ts = start - end;
            return ts.Days;
        }

        #endregion

        #region htmlLabel
        /// <summary>
        /// Substrings treated as markup; since a lone "&lt;" is in the list, any text containing
        /// '&lt;' matches.
        /// </summary>
        public static string[] htmlLabelArr = new string[] {
        "<",
        "<a",
        "<p",
        "<font",
        "<b",
        "<i",
        "/>"
    };

        /// <summary>
        /// 是否包含标签
        /// </summary>
        public static bool IsHaveHtmlLabel(string str)
        {
            // Returns true on the first substring found; str must not be null.
            if (htmlLabelArr != null)
            {
                for (int i = 0; i < htmlLabelArr.Length; i++)
                {
                    string label = htmlLabelArr[i];
                    if (str.IndexOf(label) != -1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region 聊天CD
        /// <summary>
        /// 获取发送世界聊天信息所要求的最小等级
        /// </summary>
        public static int GetMinLevelForSendWorldMessage()
        {
            // The configured level, or 40 when the config is 0 or negative.
            long lvl = UnifiedConfig.SpecialPara.GetIntData("MinLevelForSendWorldMessage");
            if (lvl <= 0)
            {
                return 40;
            }
            return (int)lvl;
        }

        /// <summary>
        /// 获取世界聊天冷却时间
        /// </summary>
        public static int GetMinIntervalSecsForSendWorldMessage()
        {
            // A configured 0 is kept here (only negative values fall back to 5), unlike the map,
            // legion and war-zone intervals, where 0 also falls back to 5.
            long second = UnifiedConfig.SpecialPara.GetIntData("MinIntervalSecsForSendWorldMessage");
            if (second < 0)
            {
                return 5;
            }
            return (int)second;
        }

        /// <summary>
        /// 获取当前聊天冷却时间
        /// </summary>
        public static int GetMinIntervalSecsForSendMapMessage()
        {
            long second = UnifiedConfig.SpecialPara.GetIntData("ChatInterval_Dangqian");
            if (second <= 0)
            {
                return 5;
            }
            return (int)second;
        }


        /// <summary>
        /// 获取当前军团聊天冷却时间
        /// </summary>
        public static int GetMinIntervalSecsForSendLegionChatMessage()
        {
            long second = UnifiedConfig.SpecialPara.GetIntData("LegionChatCD");
            if (second <= 0)
            {
                return 5;
            }
            return (int)second;
        }


        /// <summary>
        /// 获取战区聊天冷却时间
        /// </summary>
        public static int GetMinIntervalSecsForSendZhanQuMessage()
        {
            long second = UnifiedConfig.SpecialPara.GetIntData("ChatInterval_ZhanQu");
            if (second <= 0)
            {
                return 5;
            }
            return (int)second;
        }

        /// <summary>
        /// 获取拉霸聊天冷却时间
        /// </summary>
        public static int GetMinIntervalSecsForSendLabaMessage()
        {
            // Negative values fall back to 0, meaning no cooldown.
            long second = UnifiedConfig.SpecialPara.GetIntData("MinIntervalSecsForSendAnnounce");
            if (second < 0)
            {
                return 0;
            }
            return (int)second;
        }
        #endregion

        #region 技能栏

        #region 获取技能栏技能列表
        /// <summary>
        /// 获取 主技能栏的技能列表
        /// </summary>
        public static List<int> GetUsingSkillIdList()
        {
            // Reads the main skill bar from roleData.MainQuickBarKeys: the part before the first
            // '|' split on ',', keeping at most 5 ids. The list is cached until
            // ResetSkillOrderData clears it. For example, "101,102,103|..." gives 101, 102, 103.
            if (m_UsingSkillIdList == null)
            {
                // An empty key string returns a fresh empty list without caching, so a later call
                // parses again.
                if (string.IsNullOrEmpty(Data.roleData.MainQuickBarKeys))
                {
                    return new List<int>();
                }

                m_UsingSkillIdList = new List<int>();
                string[] skillIdStrs = Data.roleData.MainQuickBarKeys.Split('|')[0].Split(',');
                for (int i = 0; i < skillIdStrs.Length; i++)
                {
                    if (i < 5)
                    {
                        // SafeConvertToInt32 defines what an empty or bad entry becomes.
                        m_UsingSkillIdList.Add(skillIdStrs[i].SafeConvertToInt32());
                    }
                }
            }

            return m_UsingSkillIdList;
        }

        /// <summary>
        /// 最大三个
        /// </summary>
        public static int MaxSysCount = 3;

        /// <summary>
        /// 获得智能施法的技能列表
        /// </summary>
        public static List<SysSkillSetItem> GetAutoFightSkillIdList()
        {
            // Built once from the main skill bar with every skill selected, then cached; it shares
            // its lifetime with m_UsingSkillIdList through ResetSkillOrderData.
            if (m_AutoFightSkillIdList == null)
            {
                List<int> skillIdList = GetUsingSkillIdList();
                m_AutoFightSkillIdList = new List<SysSkillSetItem>();
                for (int i = 0; i < skillIdList.Count; i++)
                {
                    SysSkillSetItem item = new SysSkillSetItem();
                    item.SkillID = skillIdList[i];
                    item.IsSelect = true;
                    m_AutoFightSkillIdList.Add(item);
                }
            }
            return m_AutoFightSkillIdList;
        }

        /// <summary>
        /// Must be called when the skill bar keys change; otherwise both getters keep returning the
        /// old lists.
        /// </summary>
        public static void ResetSkillOrderData()
        {
            m_UsingSkillIdList = null;
            m_AutoFightSkillIdList = null;
        }

        /// <summary>
        /// 之前使用的主技能栏
        /// </summary>
        public static List<int> m_UsingSkillIdList = null;

        /// <summary>
        /// 智能施法
        /// </summary>
        public static List<SysSkillSetItem> m_AutoFightSkillIdList = null;


        #endregion
        #endregion

        /// <summary>
        /// When false, GetThirdBranch_OccId returns occupation ids unchanged and never reads the
        /// config.
        /// </summary>
        public static bool IS_ENABLE_THIRD_BRANCH_LOGIC = true;
        public static Dictionary<int, int> dictThirdBranch_OccId;

        public static int MaxOccupation = 0;

        /// <summary>
        /// Both joystick helpers do nothing when the RealJoystick view is not found.
        /// </summary>
        public static void Interrupt()
        {
            RealJoystickView realJoystickView = UIViewManager.Instance.GetView(UIViewID.RealJoystick, true) as RealJoystickView;
            if (realJoystickView != null) realJoystickView.Interrupt();
        }

        public static void IsDisplayJoyStick(bool isDisplay)
        {
            RealJoystickView realJoystickView = UIViewManager.Instance.GetView(UIViewID.RealJoystick, true) as RealJoystickView;
            if (realJoystickView != null) realJoystickView.IsDisplayJoyStick = isDisplay;
        }

        /// <summary>
        /// Empty string without role data; otherwise the current map's configured name.
        /// </summary>
        public static string GetCurrentMapName()
        {
            if (Data == null || Data.roleData == null) return string.Empty;
            return SettingMapVOLogic.GetMapNameByCode(Data.roleData.MapCode);
        }

        public static string GetOccupationIcon(int occ)
        {
            return OccupationVO.GetOccupationIcon(occ);
        }


        /// <summary>
        /// 依据schoolId 获取显示等级
        /// </summary>
        public static string GetShowLevel2(int schoolId, int level,int occId, bool showIsPerfect = true, bool isTeamTargetLevel = false)
        {
            // Converts the occupation id to its occupation enum before formatting the level.
            int occEnum = OccupationVO.GetOccById(occId);
            return GetShowLevel(schoolId,level, occEnum, showIsPerfect, isTeamTargetLevel);
        }

        /// <summary>
        /// Formats a level for display using the character's advancement stage (schoolId). The
        /// level is shown relative to the parent stage's cap, with the stage number or a Roman
        /// master tier. When showIsPerfect is set and level exceeds the stage cap, the stage is
        /// found again from the occupation through getShowLevel.
        /// </summary>
        public static string GetShowLevel(int schoolId, int level, int occEnum, bool showIsPerfect = true, bool isTeamTargetLevel = false)
        {
            SchoolupVO schoolupVO = SchoolupVO.GetSchoolupVOById(schoolId);
            string levelStr = "";
            int titleLv = 0;
            if (global::AldaRix.GameFramework.Global.IsMaster(level))
            {
                // Master tier: levels above LevelTitleLimit are grouped by hundreds and rounded
                // up; for example, with LevelTitleLimit 1000, level 1150 gives 150, tier 2, shown
                // as "Ⅱ".
                titleLv = level - LevelTitleLimit;
                int titleTier = (int)Math.Ceiling((float)titleLv / 100);
                levelStr = GetRomanNumStr(titleTier);
            }
            // 拥有转职ID属于最大等级
            if (schoolupVO.ZhuanId > 0)
            {
                // With showIsPerfect off, a level beyond the stage cap is clamped to the cap
                // instead of being found again.
                if (schoolupVO != null && level > schoolupVO.LevelLimit)
                {
                    if (showIsPerfect)
                    {
                        return getShowLevel(level, occEnum, isTeamTargetLevel);
                    }
                    else
                    {
                        level = schoolupVO.LevelLimit;
                    }
                }
                int showLevel = level;
                SchoolupVO parentSchoolupVO = SchoolupVO.GetSchoolupVOById(schoolupVO.ParentSchoolId);
                if (parentSchoolupVO != null)
                {
                    // The shown level counts from the parent stage's cap; for example, a parent
                    // cap of 100 and level 130 show as 30.
                    showLevel = level - parentSchoolupVO.LevelLimit;
                }

                if (global::AldaRix.GameFramework.Global.IsMaster(level))
                {
                    return string.Format(Global.GetLang(isTeamTargetLevel ? "SchoolUpLevel2" : "SchoolUpLevel"), levelStr, showLevel);
                }
                else
                {
                    return string.Format(Global.GetLang(isTeamTargetLevel ? "LevelShow_Team2" : "LevelShow2"), schoolupVO.ZhuanId, showLevel);
                }
            }
            else
            {
                // Stages without a ZhuanId show the raw level, or the master tier with titleLv
                // when above LevelTitleLimit.
                if (level > schoolupVO.LevelLimit && showIsPerfect)
                {
                    return getShowLevel(level, occEnum, isTeamTargetLevel);
                }
                else if (global::AldaRix.GameFramework.Global.IsMaster(level))
                {
                    return string.Format(Global.GetLang("SchoolUpLevel"), levelStr, titleLv);
                }
                else
                {
                    return string.Format(Global.GetLang(isTeamTargetLevel ? "LevelShow_Team1" : "LevelShow1"), level);
                }
            }
        }

        /// <summary>
        /// Uses no occupation (-1), so stage lookup depends on what SchoolupVO returns for -1.
        /// </summary>
        public static string GetShowLevel(int level, bool isTeamTargetLevel = false, bool showFloor = false)
        {
            return getShowLevel(level, -1,isTeamTargetLevel, showFloor);
        }

        public static string GetShowLevel3(int level, bool isTeamTargetLevel = false)
        {
            // The LevelLimitType config value 1 makes stage caps exclusive (level < cap) instead
            // of inclusive.
            bool showFloor = UnifiedConfig.SpecialPara.GetIntData("LevelLimitType") == 1;
            return getShowLevel(level, -1, isTeamTargetLevel, showFloor);
        }


        /// <summary>
        /// 代入转职，前台自己显示等级
        /// </summary>
        public static string GetShowLevel(int zhuanlv, int level)
        {
            // Formats a level from an advancement count (zhuanlv) and a raw level without stage
            // config. Master levels, or a zero level with zhuanlv at or above ZhuanZhiLimit, use
            // the Roman title format; other levels are shown as advancement count plus the level
            // within that hundred.
            int showLevel = 0;
            string levelText = "";
            if (Global.IsMaster(level) || (zhuanlv >= ZhuanZhiLimit && level == 0))//称号等级
            {
                // For these cases the label is the Roman numeral of zhuanlv - ZhuanZhiLimit + 1;
                // with the default limit 10, zhuanlv 11 gives "Ⅱ".
                string let = (!Global.IsMaster(level) && zhuanlv < ZhuanZhiLimit) ? zhuanlv.ToString() : GetRomanNumStr(zhuanlv - ZhuanZhiLimit + 1);
                showLevel = (level / LevelTitleLimit) - zhuanlv <= 0 ? 0 : (level / LevelTitleLimit) - zhuanlv;
                showLevel = showLevel * LevelTitleLimit + level % LevelTitleLimit;
                if (zhuanlv > 0)
                {
                    if (showLevel > 0)
                    {
                        showLevel = showLevel * LevelTitleLimit + level % LevelTitleLimit;
                        // The final modulo keeps the shown level below 100.
                        showLevel = showLevel % 100;
                        levelText = string.Format(Global.GetLang("SchoolUpLevel"), let, showLevel);
                    }
                    else
                        levelText = string.Format(Global.GetLang("SchoolUpTitle"), let);
                }
                else
                {
                    levelText = string.Format(Global.GetLang("SchoolUpLevel2"), let, showLevel);
                }
                return levelText;
            }
            else
            {
                // Below master level each advancement accounts for 100 levels; for example,
                // zhuanlv 2 and level 250 give (2 - 2) * 100 + 50 = 50 (MapLevelLimit1), while
                // level 200 gives 0 and uses the advancement-only MapLevelLimit2 text.
                showLevel = (level / 100 - zhuanlv) * 100 + level % 100;
                if (zhuanlv > 0)
                {
                    if (showLevel > 0)
                    {
                        levelText = string.Format(Global.GetLang("MapLevelLimit1"), zhuanlv, showLevel);
                    }
                    else
                        levelText = string.Format(Global.GetLang("MapLevelLimit2"), zhuanlv);
                }
                else
                {
                    levelText = string.Format(Global.GetLang("MapLevelLimit3"), showLevel);
                }
                return levelText;
            }
        }


        /// <summary>
        /// 根据职业 查 重生的等级显示规则
        /// </summary>
        public static string getShowLevel(int level, int occEnum, bool isTeamTargetLevel = false, bool showFloor = false)
        {
            // Finds the advancement stage that holds level for an occupation and formats it with
            // GetShowLevel. The stage chain is walked from the parent of the occupation's first
            // listed stage through NextSchoolupVo. A level beyond every stage is formatted against
            // the last stage.
            List<SchoolupVO> list = SchoolupVO.GetOccAllList(occEnum);
            SchoolupVO lastVO = null;
            if (list != null && list.Count > 0)
            {
                SchoolupVO vo = list[0];
                if( vo != null)
                {
                    // Starting at the parent stage, so levels below the first listed stage match
                    // the base stage.
                    vo = SchoolupVO.GetSchoolupVOById(vo.ParentSchoolId);
                }
                while ( vo != null) 
                {
                    // With showFloor the cap is exclusive; for example, a cap of 100 takes level
                    // 99, while level 100 moves on to the next stage.
                    if (showFloor ? level < vo.LevelLimit : level <= vo.LevelLimit)
                    {
                        // The chosen stage fits level, so GetShowLevel does not come back here
                        // through its beyond-cap branch.
                        return GetShowLevel(vo.ID, level, occEnum, true, isTeamTargetLevel);
                    }

                    // lastVO ends as the last stage, which is used when level lies beyond every
                    // stage.
                    lastVO = vo;
                    vo = vo.NextSchoolupVo;
                }
            }

            string levelStr = "";
            int showLevel = 0;
            // Master tier for the fallback, computed as in GetShowLevel.
            if (global::AldaRix.GameFramework.Global.IsMaster(level))
            {
                showLevel = level - LevelTitleLimit;
                int titleTier = (int)Math.Ceiling((float)showLevel / 100);
                levelStr = GetRomanNumStr(titleTier);
            }
            // lastVO is null when the occupation has no stages. In that case a negative level gives
            // an empty string.
            if (lastVO != null)
            {
                // Level relative to the last stage's parent cap, as in GetShowLevel.
                int stageShowLevel = level;
                SchoolupVO parentSchoolupVO = SchoolupVO.GetSchoolupVOById(lastVO.ParentSchoolId);
                if (parentSchoolupVO != null)
                {
                    stageShowLevel = level - parentSchoolupVO.LevelLimit;
                }

                if (global::AldaRix.GameFramework.Global.IsMaster(level))
                {
                    return string.Format(Global.GetLang(isTeamTargetLevel ? "SchoolUpLevel2" : "SchoolUpLevel"), levelStr, stageShowLevel);
                }
                else
                {
                    return string.Format(Global.GetLang(isTeamTargetLevel ? "LevelShow_Team2" : "LevelShow2"), lastVO.ZhuanId, stageShowLevel);
                }


            }
            else if (level < 0)
                return "";
            else if (global::AldaRix.GameFramework.Global.IsMaster(level))
            {
                return string.Format(Global.GetLang("SchoolUpLevel"), levelStr, showLevel);
            }
            else
            {
                return string.Format(Global.GetLang(isTeamTargetLevel ? "LevelShow_Team1" : "LevelShow1"), level);
            }
        }

        public static string GetShowLevel()
        {
            RoleData roleData = Data.roleData;
            if (roleData != null)
            {
                // The player's own level with showIsPerfect false, so a level above the stage cap
                // is clamped to it.
                return GetShowLevel(roleData.SchoolID, roleData.Level,roleData.Occupation, false);
            }
            return string.Empty;
        }

        /// <summary>
        /// 取到真正不带转职的level
        /// </summary>
        /// <param name="schoolId"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public static int GetShowOnlyLevel(int schoolId, int level)
        {
            // Clamps level to the stage cap and subtracts the parent stage's cap; for example, cap
            // 200, parent cap 100 and level 250 give 200 - 100 = 100. A schoolId of 0 or less
            // returns level unchanged.
            if (schoolId > 0)
            {
                SchoolupVO schoolupVO = SchoolupVO.GetSchoolupVOById(schoolId);
                if (schoolupVO != null && level > schoolupVO.LevelLimit)
                {
                    level = schoolupVO.LevelLimit;
                }

                int showLevel = level;
                // schoolupVO is dereferenced here, so a positive schoolId must have a config row.
                SchoolupVO parentSchoolupVO = SchoolupVO.GetSchoolupVOById(schoolupVO.ParentSchoolId);
                if (parentSchoolupVO != null)
                {
                    showLevel = level - parentSchoolupVO.LevelLimit;
                }
                return showLevel;
            }
            return level;
        }

        /// <summary>
        /// 自己是否有帮会数据
        /// </summary>
        public static bool IsHavingBangHui(RoleData roleData = null)
        {
            // A guild counts only when ZMData exists and BHID is above 0; a null argument means
            // the local player.
            if (roleData == null) roleData = Data.roleData;
            ZhanMengData zhanMengData = roleData.ZMData;
            return zhanMengData != null && zhanMengData.BHID > 0;
        }
        /// <summary>
        /// A null roleData is not replaced with the local player here, so callers must pass one;
        /// the local player must also be in a guild (BHID not 0).
        /// </summary>
        public static bool IsSameBangHuiWithLeader(RoleData roleData = null)
        {
            ZhanMengData zmData = roleData.ZMData;
            ZhanMengData myZMData = Data.roleData.ZMData;
            return zmData != null && myZMData != null && zmData.BHID == myZMData.BHID && myZMData.BHID != 0;
        }

        /// <summary>
        /// 判断别人玩家是否与自己是同一个帮会
        /// </summary>
        /// <returns></returns>
        public static bool IsSameZhanMeng(long roleId, long bhId, bool isIgnoreMe = true)
        {
            // roleId only matters for the isIgnoreMe check; membership itself compares the local
            // player's BHID with bhId.
            if (isIgnoreMe && roleId == Data.roleData.RoleID) return false;
            return IsHavingBangHui() && Data.roleData.ZMData.BHID == bhId;
        }

        /// <summary>
        /// 队长的职位
        /// </summary>
        /// <returns></returns>
        public static string GetLeaderZhanMengZhiWuName()
        {
            // Guild post of the local player, or an empty string when not in a guild.
            if (global::AldaRix.GameFramework.Global.IsHavingBangHui())
            {
                return Global.GetZhanMengZhiWuName();
            }
            return "";
        }

        /// <summary>
        /// 获取战盟职位名称
        /// </summary>
        /// <returns></returns>
        public static string GetZhanMengZhiWuName(RoleData roleData = null, int level = 0, bool isScrName = true)
        {
            if (roleData == null) roleData = Data.roleData;
            if (global::AldaRix.GameFramework.Global.IsHavingBangHui(roleData))
            {
                // level 9 always returns the leader text, whatever rank the guild data holds.
                if (level == 9)
                {
                    return GetLang("STR_101419");//族长
                }
                ZhanMengData zhanMengData = roleData.ZMData;
                // The custom post name is used only when isScrName is false; otherwise the
                // configured title for the rank is used.
                if (zhanMengData != null && !string.IsNullOrEmpty(zhanMengData.BHZhiWuName) && !isScrName)
                {
                    return zhanMengData.BHZhiWuName;
                }
                ZhanMengQuanXianVO zmProp = ConfigVO<ZhanMengQuanXianVO>.Instance.GetData(zhanMengData.BHZhiWu);
                if (zmProp != null) return zmProp.GetZhiWei_Language();
            }
            return "";
        }

        /// <summary>
        /// Guild name, or an empty string when the role has no guild.
        /// </summary>
        public static string GetBHName(RoleData roleData = null)
        {
            if (roleData == null) roleData = Data.roleData;
            if (global::AldaRix.GameFramework.Global.IsHavingBangHui(roleData))
            {
                return roleData.ZMData.BHName;
            }

            return "";
        }
        /// <summary>
        /// 队长的活跃度
        /// </summary>
        /// <returns></returns>
        public static string GetLeaderZhanMengHuoYueName()
        {
            // Activity label for the local player's guild activity level.
            if (IsHavingBangHui())
            {
                int activeLevel = Data.roleData.ZMData.HYLevel;
                return GetZhanMengHuoYueName(activeLevel);
            }
            return "";
        }


        /// <summary>
        /// 客户端自定义活跃度描述
        /// </summary>
        public static string GetZhanMengCustom(int hyLevel, RoleData roleData = null)
        {
            // Activity label: a custom name stored in the guild data for this level takes
            // priority; otherwise the configured text is chosen by HYIndex (Active1 to Active3).
            // Other cases give an empty string.
            if (roleData == null) roleData = Data.roleData;
            if (global::AldaRix.GameFramework.Global.IsHavingBangHui(roleData))
            {
                ZhanMengData zhanMengData = roleData.ZMData;
                if (zhanMengData != null)
                {
                    if (zhanMengData.HuoYueNames != null && zhanMengData.HuoYueNames.ContainsKey(hyLevel))
                    {
                        return zhanMengData.HuoYueNames[hyLevel];
                    }
                    else
                    {
                        ZhanMengHuoYueVO cZhanMengHuoYue = ConfigVO<ZhanMengHuoYueVO>.Instance.GetData(hyLevel);
                        if (cZhanMengHuoYue != null)
                        {
                            switch ((BHHYSysType)(zhanMengData.HYIndex))
                            {
                                case BHHYSysType.Active1:
                                    return cZhanMengHuoYue.GetActive1_Language();
                                case BHHYSysType.Active2:
                                    return cZhanMengHuoYue.GetActive2_Language();
                                case BHHYSysType.Active3:
                                    return cZhanMengHuoYue.GetActive3_Language();
                            }
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// 战盟活跃度描述
        /// </summary>
        public static string GetZhanMengHuoYueName(int hyLevel, RoleData roleData = null)
        {
            if (roleData == null) roleData = Data.roleData;
            if (global::AldaRix.GameFramework.Global.IsHavingBangHui(roleData))
            {
                ZhanMengData zhanMengData = roleData.ZMData;
                // HYIndex 4 uses only custom names and gives an empty string when none is stored;
                // any other HYIndex uses the configured texts.
                if (zhanMengData != null && zhanMengData.HYIndex == 4)
                {
                    if( zhanMengData.HuoYueNames != null && zhanMengData.HuoYueNames.ContainsKey(hyLevel))
                    {
                        return zhanMengData.HuoYueNames[hyLevel];
                    }
                }
                else 
                {
                    ZhanMengHuoYueVO cZhanMengHuoYue = ConfigVO<ZhanMengHuoYueVO>.Instance.GetData(hyLevel);
                    if (cZhanMengHuoYue != null)
                    {
                        switch ((BHHYSysType)(zhanMengData.HYIndex))
                        {
                            case BHHYSysType.Active1:
                                return cZhanMengHuoYue.GetActive1_Language();
                            case BHHYSysType.Active2:
                                return cZhanMengHuoYue.GetActive2_Language();
                            case BHHYSysType.Active3:
                                return cZhanMengHuoYue.GetActive3_Language();
                        }
                    }
                }
            }
            return "";
        }


        public static string GetZhanMengName(RoleData roleData = null)
        {
            if (roleData == null) roleData = Data.roleData;
            if (global::AldaRix.GameFramework.Global.IsHavingBangHui(roleData))
            {
                return roleData.ZMData.BHName;
            }
            return "";
        }

        /// <summary>
        /// Shifts every character of text1 by the offset configured for the damage type, so digits
        /// map into that type's glyph range; text2 receives the offset itself as a one-character
        /// string. An unknown type gives two empty strings.
        /// </summary>
        public static string GetDamageFontString(DmgInfoType type, string text1, out string text2)
        {
            StringBuilder sb = new StringBuilder(text1);
            int fontOffset;
            if (DamageInfoManager.FontIndexOffsetMap.TryGetValue((int)type, out fontOffset))
            {
                string s = new string((char)fontOffset, 1);
                text2 = s;
                for (int i = 0; i < sb.Length; i++)
                {
                    // The addition works on char values; for example, with offset 0x100, '1'
                    // (0x31) becomes 0x131.
                    sb[i] += (char)fontOffset;
                }
                return sb.ToString();
            }
            text2 = "";
            return "";
        }

        /// <summary>
        /// 检测坐标点是否在区域内
        /// </summary>
        /// <param name="LocationList"> 传入的地图点数组 （，前为地图X,后为地图Y） </param>
        /// <param name="CheckCoordinate"> 需要检测的坐标点</param>
        /// <returns>true表示落到坐标区域内</returns>
        public static bool CheckInArea(List<Point> LocationList, Point CheckCoordinate)
        {
            // Point-in-polygon test for a list of map points. A cheap bounding-box test rejects
            // outside points first; the initial bounds assume coordinates between 0 and 10000000.
            float locationX_min = 10000000;//X轴最小坐标
            float locationX_max = 0;//X轴最大坐标
            float locationY_min = 10000000;//Y轴最小坐标
            float locationY_max = 0;//Y轴最大坐标
            //获取四个顶点
            for (int i = 0; i < LocationList.Count; i++)
            {
                if (LocationList[i].X > locationX_max)
                { locationX_max = LocationList[i].X; }
                if (LocationList[i].Y > locationY_max)
                { locationY_max = LocationList[i].Y; }
                if (LocationList[i].X < locationX_min)
                { locationX_min = LocationList[i].X; }
                if (LocationList[i].Y < locationY_min)
                { locationY_min = LocationList[i].Y; }
            }
            //判断该点是否超出这个aabb包围盒的范围
            if ((CheckCoordinate.X > locationX_max) || (CheckCoordinate.Y > locationY_max) ||
                  (CheckCoordinate.X < locationX_min) || (CheckCoordinate.Y < locationY_min))
            {
                // Points outside the box are rejected before the more expensive test.
                return false;
            }

            // 射线法：对目标点作水平射线与多边形各边求交，根据多边形顶点方向确定判断的符号
            float triArea = 1;

            // Lists with fewer than 4 points return false, after the box test.
            if (LocationList.Count > 3)
            {
                Vector2 vecLeft = new Vector2(LocationList[0].X - LocationList[2].X, LocationList[0].Y - LocationList[2].Y);
                Vector2 vecRight = new Vector2(LocationList[1].X - LocationList[2].X, LocationList[1].Y - LocationList[2].Y);
                // The turn from vertex 2 toward vertices 0 and 1 sets the winding direction; a
                // positive signed angle flips the sign used in the cross-product comparison below.
                if (Vector2.SignedAngle(vecLeft, vecRight) > 0)
                {
                    triArea = -1;
                }
            }
            else
                return false;
            bool inArea = true;
            //轮询每一个顶点
            for (int i = 0, j = LocationList.Count - 1; i < LocationList.Count; j = i++)
            {
                // 纵坐标在点的上下 && 射线和边相交
                if ((LocationList[i].Y > CheckCoordinate.Y) != (LocationList[j].Y > CheckCoordinate.Y) &&
                     (CheckCoordinate.X - LocationList[i].X) * (LocationList[j].Y - LocationList[i].Y) * triArea >
                     (LocationList[j].X - LocationList[i].X) * (CheckCoordinate.Y - LocationList[i].Y) * triArea)
                {
                    inArea = !inArea;
                    break;
                }

            }
            return inArea;
        }

        #region GetAutoParams
        /// <summary>
        /// Returns the params array itself, a way to pack arguments into one object[] for
        /// reflective calls.
        /// </summary>
        public static object[] CreateParams(params object[] obParams)
        {
            return obParams;
        }

        /// <summary>
        /// Copies the tail of obParams from startIndex; for example, [a, b, c] from 1 gives [b, c].
        /// Returns null for a null array or when nothing remains; a negative startIndex makes
        /// Array.Copy throw.
        /// </summary>
        public static object[] SubParams(object[] obParams, int startIndex)
        {
            if (obParams == null)
            {
                return null;
            }
            int length = obParams.Length - startIndex;
            if (length <= 0)
            {
                return null;
            }
            object[] newParams = new object[length];
            //copy到新空间
            Array.Copy(obParams, startIndex, newParams, 0, length);
            return newParams;
        }

        public static bool IsExpBuff(int buffId)
        {
            if (buffId <= 0)
                return false;

            // The ExpBuffID config list is read on every call.
            int[] expIds = UnifiedConfig.SpecialPara.GetIntArrData("ExpBuffID");
            for (int i = 0; i < expIds.Length; i++)
            {
                if (buffId == expIds[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the bonus of the first experience buff on the player as a percent string, or
        /// "0%" when there is none.
        /// </summary>
        public static string GetExpJiaCheng()
        {
            if (Data.roleData != null && Data.roleData.BuffDataList != null && Data.roleData.BuffDataList.Count > 0)
            {
                for (int i = 0; i < Data.roleData.BuffDataList.Count; i++)
                {
                    BuffInfoVO buffKey = ConfigBuffInfo.GetBuffInfo(Data.roleData.BuffDataList[i]);
                    if (buffKey != null)
                    {
                        if (IsExpBuff(buffKey.BuffID))
                        {
                            // TemplateParam must hold "name=value"; the part after '=' is parsed
                            // as a float and 0.25 is shown as 25.0 percent by the "p1" format.
                            // Without '=' the strs[1] access throws.
                            string[] strs = buffKey.TemplateParam.Split('=');
                            float floatResult = 0f;
                            float.TryParse(strs[1], out floatResult);
                            return floatResult.ToString("p1");
                        }
                    }
                }
            }
            return "0%";
        }

        public static bool HasExpJiaCheng()
        {
            if (Data.roleData != null && Data.roleData.BuffDataList != null && Data.roleData.BuffDataList.Count > 0)
            {
                for (int i = 0; i < Data.roleData.BuffDataList.Count; i++)
                {
                    BuffInfoVO buffKey = ConfigBuffInfo.GetBuffInfo(Data.roleData.BuffDataList[i]);
                    if (buffKey != null)
                    {
                        if (IsExpBuff(buffKey.BuffID))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Fills the buff tooltip with the era level-limit data's current level and needed days; an
        /// empty string when that data is missing.
        /// </summary>
        public static string GetExpBuffDes(BuffInfoVO bivo)
        {
            SCLevelLimitData scData = EraHotfixGameInterface.GetLevelLimitData();
            if (scData != null)
            {
                return string.Format(bivo.GetBuffTooltips_language(), scData.CurLevel, scData.NeedDay);
            }
            return "";
        }


        public static void OpenCreidtScorePage()
        {
            // The role name is URL-escaped before it is appended as the rolename query parameter.
            string encodeStr = Uri.EscapeDataString(Data.roleData.RoleName);
            string url = UnifiedConfig.SpecialPara.GetStringData("CreditScoreURL");
            url = string.Format("{0}?rolename={1}", url, encodeStr);
            Debug.LogError("creditScoreUrl   " + url + "   UrlDecode" + Uri.UnescapeDataString(encodeStr));
            SDKInterface.Instance.OpenWebView(url);
        }

        /// <summary>
        /// Opens the customer-service web page for a scene. Outside the login scene it adds the
        /// escaped role name, server name and role id; at login these stay empty or 0. The base
        /// address comes from KFEntranceVO, and a missing row is only logged.
        /// </summary>
        public static void OpenKeFuCenter(KeFuSceneID keFuSceneID)
        {
            string name = "";
            string serverName = "";
            long roleId = 0;
            if (keFuSceneID != KeFuSceneID.Login)
            {
                if (!string.IsNullOrEmpty(Data.roleData.RoleName))
                {
                    name = System.Uri.EscapeDataString(Data.roleData.RoleName);
                }
                string accomplishServerName = GetAccomplishServerName(GameLoginManager.Contex.ServerID);
                if (!string.IsNullOrEmpty(accomplishServerName))
                {
                    serverName = System.Uri.EscapeDataString(accomplishServerName);
                }
                roleId = Data.roleData.RoleID;
            }
            KFEntranceVO keFuCenterVO = ConfigVO<KFEntranceVO>.Instance.GetData((int)keFuSceneID);
            if (keFuCenterVO != null)
            {
                // Two platform-app install checks become 1 or 0 flags in the query.
                int isInstallTencent = ZalbeRia.SDKInterface.Instance.CheckPlatformAppInstalled(ZalbeRia.ESDKPlatform.QQ) == true ? 1 : 0;
                int isInstallWechat = ZalbeRia.SDKInterface.Instance.CheckPlatformAppInstalled(ZalbeRia.ESDKPlatform.Weixin) == true ? 1 : 0;
                string url = string.Format("{0}&qi={1}&wi={2}&platid={3}&z={4}&zn={5}&role={6}&roleid={7}", keFuCenterVO.Address, isInstallTencent, isInstallWechat,
                   AldaRix.SDKManagement.PlatSDKMgr.MSDKPlatId(), GameLoginManager.Contex.ServerID, serverName, name, roleId);
                Debug.LogError(string.Format("url:{0} keFuSceneID:{1} {2} {3}", url, keFuSceneID, System.Uri.UnescapeDataString(name), System.Uri.UnescapeDataString(serverName)));
                ZalbeRia.SDKInterface.Instance.OpenWebView(url);
            }
            else
            {
                Debug.LogError("KeFuCenter Scene ID error:" + keFuSceneID);
            }
        }

        public static void OpenComponentProduceBag()
        {
            // Opens the production bag filtered to the component goods table type.
            string typeList = ((int)GoodTableTypes.Component).ToString();
            UIViewManager.Instance.OpenWindow(UIViewID.ProduceBag, true, false, typeList, 1019);
        }

        public static void OpenMaterialBag()
        {
            string TypeArray = string.Empty;
            StringBuilder TypeArrayList = new StringBuilder();
            Dictionary<int, GoodsBagTabVO> m_dicPropData = ConfigVO<GoodsBagTabVO>.Instance.GetData();
            Dictionary<int, GoodsBagTabVO>.Enumerator GoodsEnum = m_dicPropData.GetEnumerator();
            while (GoodsEnum.MoveNext())
            {
                TypeArrayList.Append(GoodsEnum.Current.Key).Append(",");
            }
            GoodsEnum.Dispose();
            // Joins every goods-bag tab id with ',' and trims the final comma, so the bag opens
            // with all tabs.
            TypeArray = TypeArrayList.ToString().TrimEnd(',');
            UIViewManager.Instance.OpenWindow(UIViewID.ProduceBag, true, false, TypeArray, 1017);
        }

        /// <summary>
        /// 1 to 12 map to single Unicode Roman numeral characters, 13 to the ASCII "XIII", and any
        /// other number to its decimal text.
        /// </summary>
        public static string GetRomanNumStr(int num)
        {
            switch (num)
            {
                case 1:
                    return "Ⅰ";
                case 2:
                    return "Ⅱ";
                case 3:
                    return "Ⅲ";
                case 4:
                    return "Ⅳ";
                case 5:
                    return "Ⅴ";
                case 6:
                    return "Ⅵ";
                case 7:
                    return "Ⅶ";
                case 8:
                    return "Ⅷ";
                case 9:
                    return "Ⅸ";
                case 10:
                    return "Ⅹ";
                case 11:
                    return "Ⅺ";
                case 12:
                    return "Ⅻ";
                case 13:
                    return "XIII";
            }
            return num.ToString();
        }

        //爵位ⅠⅡⅢ
        public static string GetRomanNumImagePath(int num)
        {
            // Only ranks 1 to 3 have an image; other numbers return an empty string.
            switch (num)
            {
                case 1:
                    return "/Game/UI/Atlas/0_20/FuWen/Frames/MingWen_LevelI_png.MingWen_LevelI_png";
                case 2:
                    return "/Game/UI/Atlas/0_20/FuWen/Frames/MingWen_LevelII_png.MingWen_LevelII_png";
                case 3:
                    return "/Game/UI/Atlas/0_20/FuWen/Frames/MingWen_LevelIII_png.MingWen_LevelIII_png";
            }
            return string.Empty;
        }
        //经验数量显示规则
        public static string GetEXPStr(long num)
        {
            // Formats a large experience value using the first config row whose Number threshold
            // num reaches. Rows are checked in dictionary order, so they must be stored from the
            // largest threshold down for the biggest unit to win.
            Dictionary<int, ExpShowVO> vVOS = ConfigVO<ExpShowVO>.Instance.GetData();
            if (vVOS != null)
            {
                foreach (var cVO in vVOS)
                {
                    if (num >= cVO.Value.Number)
                    {
                        // The value is divided by the row's divisor, cut to its digit count, and
                        // the row's unit word is appended.
                        return mFormatNum(num, cVO.Value.Divided, cVO.Value.Figure) + cVO.Value.Word;
                    }
                }
            }
            return num.ToString();
        }

        private static string mFormatNum(long count, long Devied, int cutNum)
        {
            // With no decimals the quotient is truncated to an int.
            if (cutNum == 0)
            {
                return ((int)(count / (decimal)Devied)).ToString_Region();
            }
            else
            {
                // Decimal division keeps the exact digits, which are then cut, not rounded; for
                // example, 123456 / 10000 with 2 digits gives "12.3456", cut to "12.34".
                string f = (count / (decimal)Devied).ToString_Region();
                int i = f.IndexOf(".");
                if (i == -1)
                {
                    return f;
                }
                else
                {
                    if (f.Length < i + cutNum + 1)
                    {
                        return f;
                    }
                    else
                    {
                        // Keeps cutNum digits after the '.'; a shorter fraction is returned whole.
                        return f.Substring(0, i + cutNum + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Server name lookups forward to the server-list service.
        /// </summary>
        public static string GetAccomplishServerName(int serverID)
        {
            return IServerListService.Instance.GetAccomplishServerName(serverID);
        }

        public static string GetServerName(int serverID)
        {
            return IServerListService.Instance.GetServerName(serverID);
        }


        /// <summary>
        /// 根据周几获取文字
        /// </summary>
        public static string GetDayOfWeek(int day)
        {
            // Only 1 to 7 map to language keys; any other value gives an empty string.
            switch (day)
            {
                case 1:
                    return GetLang("STR_101249");
                case 2:
                    return GetLang("STR_101250");
                case 3:
                    return GetLang("STR_101251");
                case 4:
                    return GetLang("STR_101252");
                case 5:
                    return GetLang("STR_101253");
                case 6:
                    return GetLang("STR_101254");
                case 7:
                    return GetLang("STR_101255");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the first method with a matching name among public and non-public, instance and
        /// static methods; with overloads the choice follows GetMethods order, which .NET does not
        /// guarantee.
        /// </summary>
        public static System.Reflection.MethodInfo GetMethodInfo(System.Type type, string methodName)
        {
            System.Reflection.MethodInfo[] methods = type.GetMethods(
            System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.NonPublic
            | System.Reflection.BindingFlags.Instance
            | System.Reflection.BindingFlags.Static);
            if (methods != null && methods.Length > 0)
            {
                for (int i = 0; i < methods.Length; i++)
                {
                    if (methods[i].Name == methodName)
                    {
                        return methods[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 是否显示变身技能切换按钮
        /// </summary>
        /// <param name="bianShenId"></param>
        /// <returns></returns>
        public static bool IsShowBianShenSwitchBtn(int bianShenId)
        {
            // The switch button is shown only when the transform config exists and does not
            // require manual exit (ManualExit 0 or less).
            if (bianShenId <= 0)
                return false;

            BianShenVO bianShenVO = ConfigVO<BianShenVO>.Instance.GetData(bianShenId);
            if (bianShenVO != null)
            {
                return bianShenVO.ManualExit <= 0;
            }
            return false;
        }

        public static string GetGoldText(long gold)
        {
            return TMTools.GetMoneyNumText(gold);
        }

        public static int GetOccupationElement()
        {
            // Returns the first element id from the occupation's comma-separated ElementType, or 0
            // when it is empty; the occupation config row must exist.
            OccupationVO occupationVO = FlatBufferVO<OccupationVO>.Instance.GetData(Data.roleData.OccupationID);
            List<int> list = UtilityFunctions.ConvertStringToIntList(occupationVO.ElementType, ",");
            if (!list.IsNullOrEmpty())
            {
                return list[0];
            }
            return 0;
        }

        /// <summary>
        /// Android covers the screen with a view; iOS turns world rendering off. Other platforms do
        /// nothing, and CloseChargeBlackBg must undo the same platform's action.
        /// </summary>
        public static void OpenChargeBlackBg()
        {
            if (ZalbeRia.Application.platform == "Android")
            {
                UIViewManager.Instance.OpenWindow(UIViewID.ChargeBlackBg, true);
            }
            else if (ZalbeRia.Application.platform == "iOS")
            {
                ZalbeRia.Application.SetEnableWorldRendering(false);
            }
        }

        public static void CloseChargeBlackBg()
        {
            if (ZalbeRia.Application.platform == "Android")
            {
                UIViewManager.Instance.CloseWindow(UIViewID.ChargeBlackBg);
            }
            else if (ZalbeRia.Application.platform == "iOS")
            {
                ZalbeRia.Application.SetEnableWorldRendering(true);
            }
        }

        /// <summary>
        /// Occupation id of the local player, or 0 without role data; Data itself must be set.
        /// </summary>
        public static int OccId
        {
            get
            {
                int occId = 0;
                if (Data.roleData != null)
                {
                    occId = Data.roleData.OccupationID;
                }
                return occId;
            }
        }
        

        /// <summary>
        /// Maps an occupation id to its third-branch equip id using the ThirdBranch_EquipRelate
        /// config, read once as "from,to|from,to". Ids not in the map, or all ids when the feature
        /// flag is off, are returned unchanged.
        /// </summary>
        public static int GetThirdBranch_OccId(int occId)
        {
            if (!IS_ENABLE_THIRD_BRANCH_LOGIC)
            {
                return occId;
            }
            if (dictThirdBranch_OccId == null)
            {
                dictThirdBranch_OccId = new Dictionary<int, int>();
                string occKeys = UnifiedConfig.SpecialPara.GetStringData("ThirdBranch_EquipRelate");
                // Entries with fewer than two comma parts are skipped.
                string[] occKeyArr = occKeys.Split('|');
                if (occKeyArr != null && occKeyArr.Length > 0)
                {
                    for (int i = 0; i < occKeyArr.Length; i++)
                    {
                        string[] oneKeyArr = occKeyArr[i].Split(',');
                        if (oneKeyArr != null && oneKeyArr.Length >= 2)
                        {
                            int k = SafeConvertToInt32(oneKeyArr[0]);
                            int v = SafeConvertToInt32(oneKeyArr[1]);
                            // A repeated source id keeps the last mapping in the config.
                            dictThirdBranch_OccId[k] = v;
                        }

                    }
                }
            }

            int thirdBranchOccId = 0;
            if (dictThirdBranch_OccId.TryGetValue(occId, out thirdBranchOccId))
            {
                return thirdBranchOccId;
            }
            return occId;
        }

        /// <summary>
        /// 创建同一个配置下的父类型 和 转职类型数据
        /// </summary>
        public static List<int> CreateAutoAddSubOccDataInt(int id, int tag, string strHandType, List<int> ListConfigToOccupationIds, char splitC = ',')
        {
            // Expands one config string into per-occupation values. When there is one value per
            // configured occupation, general and Barbarian entries add one value and any other
            // occupation adds four copies. For example, occupations [None, other, Barbarian] with
            // "5,6,7" give [5, 6, 6, 6, 6, 7].
            List<int> values = new List<int>();
            if (string.IsNullOrEmpty(strHandType))
            {
                return values;
            }
            string[] strArr = strHandType.Split(splitC);
            if (strArr != null && strArr.Length > 0)
            {
                // ListConfigToOccupationIds must not be null; its count decides between expansion
                // and pass-through.
                if (ListConfigToOccupationIds.Count == strArr.Length)
                {
                    //自动添加转职数据
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        var toOccId = ListConfigToOccupationIds[i];
                        var toOcc = OccupationVO.GetOccById(toOccId);
                        var value = SafeConvertToInt32(strArr[i]);

                        if (toOccId == (int)Occupation.None)
                        {
                            values.Add(value);
                        }
                        else if (toOcc == (int)Occupation.Barbarian)
                        {
                            values.Add(value);
                        }
                        else
                        {
                            values.Add(value);
                            values.Add(value);
                            values.Add(value);
                            values.Add(value);
                        }
                    }
                }
                else if (Array.IndexOf(strArr, "" + (int)TipBtnTtpes.AllOccSel) >= 0 || Array.IndexOf(strArr, "0") >= 0)
                {
                    //直接添加,因为之前就有了不是职业的一些数据,这样为了好配置
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        // Pass-through mode: the string holds the AllOccSel code or "0", so the
                        // values are copied as they are.
                        var value = SafeConvertToInt32(strArr[i]);
                        values.Add(value);
                    }
                }
                else
                {
                    // Neither rule applies: an error naming the tag is logged and an empty list is
                    // returned.
                    ZalbeRia.Debug.LogError("数据不合法 list0.Count:" + values.Count + " ListConfigToOccupationIds.Count:" + ListConfigToOccupationIds.Count + " TagName:" + dictLogTagName[tag] + " id:" + id);
                }
            }


            return values;
        }
        /// <summary>
        /// 创建同一个配置下的父类型 和 转职类型数据
        /// </summary>
        public static List<string> CreateAutoAddSubOccDataStr(int id, int tag, string strHandType, List<int> ListConfigToOccupationIds, char splitC = ',')
        {
            // String version of CreateAutoAddSubOccDataInt with the same expansion; the
            // pass-through mode is also taken when the occupation list itself holds AllOccSel.
            List<string> values = new List<string>();
            if (string.IsNullOrEmpty(strHandType))
            {
                return values;
            }
            string[] strArr = strHandType.Split(splitC);
            if (strArr != null && strArr.Length > 0)
            {
                if (ListConfigToOccupationIds.Count == strArr.Length)
                {
                    //自动添加转职数据
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        var toOccId = ListConfigToOccupationIds[i];
                        var toOcc = OccupationVO.GetOccById(toOccId);
                        string value = strArr[i];

                        if (toOccId == (int)Occupation.None)
                        {
                            values.Add(value);
                        }
                        else if (toOcc == (int)Occupation.Barbarian)
                        {
                            values.Add(value);
                        }
                        else
                        {
                            values.Add(value);
                            values.Add(value);
                            values.Add(value);
                            values.Add(value);
                        }
                    }
                }
                else if (ListConfigToOccupationIds.Contains((int)TipBtnTtpes.AllOccSel) || Array.IndexOf(strArr, "" + (int)TipBtnTtpes.AllOccSel) >= 0 || Array.IndexOf(strArr, "0") >= 0)
                {
                    //直接添加,因为之前就有了不是职业的一些数据,这样为了好配置
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        string value = strArr[i];
                        values.Add(value);
                    }
                }
                else
                {
                    // Same logging as the int version; tag must be a key of dictLogTagName.
                    ZalbeRia.Debug.LogError("数据不合法 list1.Count:" + values.Count + " ListConfigToOccupationIds.Count:" + ListConfigToOccupationIds.Count + " TagName:" + dictLogTagName[tag] + " id:" + id);
                }
            }
            return values;
        }

        /// <summary>
        /// 判断是不是PC平台上的
        /// </summary>
        public static bool IsPC()
        {
            // True only on a PC build running outside the editor.
            return ZalbeRia.Application.cachedIsEditor == false && ZalbeRia.Application.platformID == EPlatformID.PC;
        }


        /// <summary>
        /// 港澳台专用 充值界面数字资源
        /// </summary>
        public static string GetChongZhiNumberImagePath(char number)
        {
            // Converts a digit character to its value, so '7' gives 7; non-digits fall outside 0
            // to 9 and give an empty path.
            return GetChongZhiNumberImagePath(number - '0');
        }

        /// <summary>
        /// 港澳台专用 充值界面数字资源
        /// </summary>
        public static string GetChongZhiNumberImagePath(int number)
        {
            if (number < 0 || number > 9)
            {
                return string.Empty;
            }
            return string.Format("/Game/UI/Atlas/Uncompress/Common_Haiwai/Frames/CZ_shuzhi2_{0}_png", number);
        }


        /// <summary>
        /// Filter words grouped by first character, filled once by InitFilterFieldsForTencent and
        /// read by ReplaceFilterFileds and IncludeReplaceFilterFileds; null means no filtering.
        /// </summary>
        public static Dictionary<string, List<string>> FilterFieldsDict = null;

        /// <summary>
        /// 设置港澳台屏蔽字库
        /// </summary>
        public static void InitFilterFieldsForTencent()
        {
            // Builds FilterFieldsDict once from tab-separated lines. Each line with exactly three
            // fields contributes its middle field, with '&' removed, as a filter word. Exceptions
            // are logged and leave whatever has been built so far.
            try
            {
                if (FilterFieldsDict == null)
                {
                    var ABlackLexDict = new HashSet<string>();
                    FilterFieldsDict = new Dictionary<string, List<string>>();

                    string allText = "";
                    if (allText != null)
                    {
                        // Lines are split on '\n' only, so a '\r' from CRLF text stays at the end
                        // of the third field.
                        string[] vSplitStrArr = allText.Split('\n');
                        for (int i = 0; i < vSplitStrArr.Length; i++)
                        {
                            string vStr = vSplitStrArr[i];
                            string[] vDetailStrArr = vStr.Split('\t');
                            if (vDetailStrArr.Length == 3)
                            {
                                string filterFields = vDetailStrArr[1];
                                if (filterFields.Contains("&"))
                                {
                                    filterFields = filterFields.Replace("&", "");
                                }

                                // The HashSet drops repeated words before grouping.
                                ABlackLexDict.Add(filterFields);
                            }
                        }

                        string headChar = "";
                        List<string> vFilterFieldsList = null;
                        foreach (string s in ABlackLexDict)
                        {
                            // The first character is the group key; words are stored under it in
                            // the order the set gives.
                            headChar = s.Substring(0, 1);
                            if (string.IsNullOrEmpty(headChar))
                            {
                                headChar = s.Trim().Substring(0, 1);
                            }
                            vFilterFieldsList = null;
                            if (FilterFieldsDict.TryGetValue(headChar, out vFilterFieldsList) && vFilterFieldsList != null)
                            {
                                vFilterFieldsList.Add(s);
                            }
                            else
                            {
                                vFilterFieldsList = new List<string> { s };
                                FilterFieldsDict.Add(headChar, vFilterFieldsList);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Debug.LogError(string.Format("初始化屏蔽字库异常: {0}", ex.ToString()));
            }
        }

        #endregion

        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="title">邮件标题</param>
        /// <param name="content">邮件内容</param>
        /// <param name="filename">文件名称</param>
        /// <param name="msgToEmail">收件人Email地址</param>
        /// <param name="msgCcEmail">抄送人Email地址</param>
        public static string SendEmail(string title, string content, string filename = "", string sendEmailAddress = "", string sendEmailPwd = "", string msgToEmail = "", List<string> msgCcEmail = null, string host = "")
        {
            // Sends a plain-text UTF-8 mail over SMTP with SSL and returns "1" on success or the
            // exception text on failure. When no sender address is passed, built-in sender,
            // password, recipient, host and copy list are filled in; a passed copy list is kept.
            if (string.IsNullOrEmpty(sendEmailAddress))
            {
                sendEmailAddress = "sender@mail.example";
                sendEmailPwd = "YOUR_MAIL_AUTH_CODE";
                msgToEmail = "receiver@mail.example";
                host = "smtp.163.com";
                if (msgCcEmail == null)
                {
                    msgCcEmail = new List<string>();
                    msgCcEmail.Add("member1@team.example");
                    msgCcEmail.Add("member2@team.example");
                    msgCcEmail.Add("member3@team.example");
                    msgCcEmail.Add("member4@team.example");
                    msgCcEmail.Add("member5@team.example");
                    msgCcEmail.Add("member6@team.example");
                }
            }

            string msgFromEmail = sendEmailAddress;
            string mailAuthorisationCode = sendEmailPwd;//密码
            // The subject gets the corrected client time appended, so repeated reports are
            // distinguishable.
            string msgSubject = title + "-" + GetCorrectDateTime().ToString("yyyy-MM-dd HH:mm:ss");
            string msgBody = content;
            string[] strFrom = msgFromEmail.Split('@');
            SmtpClient client = new SmtpClient(host);
            client.UseDefaultCredentials = false;
            client.DeliveryMethod = SmtpDeliveryMethod.Network;
            client.EnableSsl = true;
            // The login user name is the part of the sender address before '@'.
            client.Credentials = new NetworkCredential(strFrom[0].ToString(), mailAuthorisationCode);
            MailMessage msg = new MailMessage();
            msg.From = new MailAddress(msgFromEmail);
            msg.To.Add(new MailAddress(msgToEmail));
            if (msgCcEmail != null)
            {
                for (int i = 0; i < msgCcEmail.Count; i++)
                {
                    msg.CC.Add(new MailAddress(msgCcEmail[i]));
                }
            }
            msg.Subject = msgSubject;
            msg.SubjectEncoding = System.Text.Encoding.UTF8;
            msg.Body = msgBody;
            msg.BodyEncoding = System.Text.Encoding.UTF8;
            msg.IsBodyHtml = false;
            msg.Priority = MailPriority.Normal;
            // The attachment carries the file's creation, write and access times; a missing file
            // throws here, before the try block.
            if (!string.IsNullOrEmpty(filename))
            {
                Attachment attachment = new Attachment(filename);
                System.Net.Mime.ContentDisposition disposition = attachment.ContentDisposition;
                disposition.CreationDate = File.GetCreationTime(filename);
                disposition.ModificationDate = File.GetLastWriteTime(filename);
                disposition.ReadDate = File.GetLastAccessTime(filename);
                msg.Attachments.Add(attachment);
            }
            try
            {
                client.Send(msg);
                return "1";
            }
            catch (System.Exception ex)
            {
                return ex.ToString();
            }
        }

        /// <summary>
        /// Deletes a file, or the contents of a folder recursively. Subfolders whose path contains
        /// "DebugLog" are skipped. The top folder itself is kept when isingoreCurrentFolder is
        /// true, while nested calls pass false so emptied subfolders are removed.
        /// </summary>
        public static void DeleteFolder(string folderPath, bool isingoreCurrentFolder = true)
        {
            if (File.Exists(folderPath))
            {
                File.Delete(folderPath);
            }
            else
            {
                string[] paths = Directory.GetFileSystemEntries(folderPath);
                for (int i = 0; i < paths.Length; i++)
                {
                    string path = paths[i];
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                    else
                    {
                        if (path.Contains("DebugLog"))
                        {
                            continue;
                        }
                        DeleteFolder(path, false);
                    }
                }
                if (!isingoreCurrentFolder)
                {
                    Directory.Delete(folderPath);
                }
            }
        }

        /// <summary>
        /// Master status means a level strictly above LevelTitleLimit; with the default 1000, level
        /// 1000 is not master and 1001 is.
        /// </summary>
        public static bool IsMaster(int vLevel,int vZhuan = 0)
        {
            if (vLevel <= 0) return false;
            bool b = vLevel - LevelTitleLimit > 0;//尊师等级门槛
            return b;
        }

        /// <summary>
        /// Roman numeral of the advancement count from ZhuanZhiLimit; with the default 10, id 10
        /// gives "Ⅰ" and 12 gives "Ⅲ".
        /// </summary>
        public static string GetZhuanZhiNum(int vZhuanZhiId)
        {
            return GetRomanNumStr(vZhuanZhiId - ZhuanZhiLimit + 1);
        }

        //称号等级开始的当前等级
        public static int levelTitleLimit = 0;
        /// <summary>
        /// Read from SchoolUpStartLevel on first use; a missing or non-positive value becomes 1000,
        /// which is then cached.
        /// </summary>
        public static int LevelTitleLimit
        {
            get
            {
                if (levelTitleLimit <= 0)
                {
                    levelTitleLimit = UnifiedConfig.SpecialPara.GetIntData("SchoolUpStartLevel");
                    if (levelTitleLimit <= 0)
                        levelTitleLimit = 1000;
                }
                return levelTitleLimit;
            }
        }
        //称号等级开始的当前转职
        public static int zhuanZhiLimit = 0;
        /// <summary>
        /// Read from SchoolUpStartZhuanZhi on first use; a non-positive value becomes 10, which is
        /// then cached.
        /// </summary>
        public static int ZhuanZhiLimit
        {
            get
            {
                if (zhuanZhiLimit <= 0)
                {
                    zhuanZhiLimit = UnifiedConfig.SpecialPara.GetIntData("SchoolUpStartZhuanZhi");
                    if (zhuanZhiLimit <= 0)
                        zhuanZhiLimit = 10;
                }
                return zhuanZhiLimit;
            }
        }

        #region 时间格式化
        /// <summary>
        /// 单位转化(毫秒 -> 秒)
        /// </summary>
        /// <param name="millisecond"></param>
        public static double MilliToSecond(long millisecond)
        {
            // The factors multiply to 0.25 * 0.04 * 3 / 30 = 0.001, so 2500 ms gives about 2.5
            // seconds; the float constants add small rounding error.
            double scaled = millisecond * 0.25f;
            scaled *= 0.04f;
            return scaled * 3f / 30f;
        }


        /// <summary>
        /// 单位转化(Tick -> 秒)
        /// </summary>
        /// <param name="tick"></param>
        public static double TickToSecond(long tick)
        {
            // The factors multiply to 0.025 * 0.04 * 0.03 / 300 = 1e-7, matching 100 ns ticks, so
            // 10,000,000 ticks give about 1 second.
            double scaled = tick * 0.025f;
            scaled *= 0.04f;
            return scaled * 0.03f / 300f;
        }

        /// <summary>
        /// 获得数值的缩写格式（亿 万）
        /// </summary>
        public static string GetNumAbbr(long number)
        {
            // Above 99,999,999 the value is shown in units of 10^8, above 9,999 in units of 10^4,
            // with two decimals and a localized unit; for example, 123456789 gives "1.23" plus the
            // Billion text and 56789 gives "5.68" plus the Ten_Thousand text.
            if (number > 99999999)
            {
                return (number / 100000000.0).ToString("0.00") + GetLang("Billion");

            }
            else if (number > 9999)
            {
                return (number / 10000.0).ToString("0.00") + GetLang("Ten_Thousand");
            }
            return number.ToString("0");
        }

        /// <summary>
        /// 获得数值的缩写格式（亿 万）
        /// </summary>
        public static string GetNumAbbr(double number)
        {
            // Same thresholds as the long overload; smaller values are rounded to whole numbers by
            // the "0" format.
            if (number > 99999999)
            {
                return (number / 100000000).ToString("0.00") + GetLang("Billion");

            }
            else if (number > 9999)
            {
                return (number / 10000).ToString("0.00") + GetLang("Ten_Thousand");
            }
            return number.ToString("0");
        }

        /// <summary>
        /// 格式化时分秒
        /// </summary>
        public static string GetTimeStrBySecExG(double sec)
        {
            // Splits seconds into days, hours and minutes, drops leading zero units and writes
            // each remaining unit with two digits. Seconds are never shown; a value under a minute
            // shows a fixed text. For example, 3725 seconds become 0 days, 1 hour, 2 minutes and
            // are shown as "01" hours "02" minutes.
            int SecsInDay = 60 * 60 * 24;
            int SecsInHour = 60 * 60;
            int SecsInMinute = 60;
            int[] time = {(int)(sec / SecsInDay),(int)(sec % SecsInDay / SecsInHour),(int)(sec % SecsInDay % SecsInHour / SecsInMinute)};

            int seconds = (int)(sec % SecsInDay % SecsInHour % SecsInMinute);

            string[] unitNames = { Global.GetLang("STR_101239"), Global.GetLang("STR_101240"), Global.GetLang("STR_101241") };

            List<int> list = new List<int>();
            list.AddRange(time);
            List<string> strList = new List<string>();
            strList.AddRange(unitNames);

            // Only leading zeros are dropped; a zero in the middle stays, so 1 day and 5 minutes
            // show days "01", hours "00", minutes "05".
            while (list.Count > 0 && list[0] ==0)
            {
                list.RemoveAt(0);
                strList.RemoveAt(0);
            }

            string result = "";
            // An input of exactly 0 gives an empty string, since both the list and the seconds are
            // empty.
            if (list.Count <= 0 && seconds > 0)
            {
                result = Global.GetLang("STR_101415");
            }

            for (int i = 0; i < list.Count; i++)
            {
                result += (list[i] < 10 ? "0" + list[i] : list[i].ToString());
                result += strList[i];
            }

            return result;
        }

        /// <summary>
        /// 格式化时分秒
        /// </summary>
        public static string GetTimeStrBySecExGSpeace(double sec)
        {
            // Same as GetTimeStrBySecExG, with a space between units.
            int SecsInDay = 60 * 60 * 24;
            int SecsInHour = 60 * 60;
            int SecsInMinute = 60;
            int[] time = { (int)(sec / SecsInDay), (int)(sec % SecsInDay / SecsInHour), (int)(sec % SecsInDay % SecsInHour / SecsInMinute) };

            int seconds = (int)(sec % SecsInDay % SecsInHour % SecsInMinute);

            string[] unitNames = { Global.GetLang("STR_101239"), Global.GetLang("STR_101240"), Global.GetLang("STR_101241") };

            List<int> list = new List<int>();
            list.AddRange(time);
            List<string> strList = new List<string>();
            strList.AddRange(unitNames);

            while (list.Count > 0 && list[0] == 0)
            {
                list.RemoveAt(0);
                strList.RemoveAt(0);
            }

            string result = "";
            if (list.Count <= 0 && seconds > 0)
            {
                result = Global.GetLang("STR_101415");
            }

            for (int i = 0; i < list.Count; i++)
            {
                result += (list[i] < 10 ? "0" + list[i] : list[i].ToString());
                result += strList[i];
                if (i < list.Count - 1)
                {
                    result += " ";
                }
            }

            return result;
        }
        #endregion

        #region 直连服

        /// <summary>
        /// Cached direct-connect server from the local ServerInfo file; stays null when the file is
        /// absent or disabled.
        /// </summary>
        public static TMServerLeafInfo currentDirectConnectServerInfo;

        public static TMServerLeafInfo CurrentDirectConnectServerInfo
        {
            get { return currentDirectConnectServerInfo; }
        }

        public static void InitDirectConnectServer()
        {
            // Reads the file only while nothing is cached, so a null result means the next call
            // tries again.
            if (currentDirectConnectServerInfo != null)
                return;
            currentDirectConnectServerInfo = GetDirectConnectServer();
        }

        /// <summary>
        /// 读取本地配置的直连服信息（地址、端口、ID、可选名称，每行一项）
        /// </summary>
        public static TMServerLeafInfo GetDirectConnectServer()
        {
            // ServerInfo in the persistent data folder holds url, port and id on the first three
            // lines, with an optional display name on the fourth.
            string serverInfoPath = ZalbeRia.Application.persistentDataPath + "/ServerInfo";
            if (!File.Exists(serverInfoPath))
            {
                return null;
            }
            string[] lines = File.ReadAllLines(serverInfoPath);
            // Fewer than three lines gives null.
            if (lines == null || lines.Length < 3)
            {
                return null;
            }
            string url = lines[0];
            // A '#' in any of the first three lines disables direct connect, so entries can be
            // commented out in place.
            if (url.Contains("#"))
            {
                return null;
            }
            string port = lines[1];
            if (port.Contains("#"))
            {
                return null;
            }
            string id = lines[2];
            if (id.Contains("#"))
            {
                return null;
            }
            TMServerLeafInfo serverInfo = new TMServerLeafInfo();
            serverInfo.url = url;
            serverInfo.port = SafeConvertToInt32(port);
            serverInfo.id = SafeConvertToInt32(id);
            // Without a fourth line a built-in display name is used.
            if (lines.Length > 3)
            {
                serverInfo.name = lines[3];
            }
            else
            {
                serverInfo.name = "直连服[你的专属服]";
            }
            return serverInfo;
        }

        #endregion

        #region 网络异常处理

        /// <summary>
        /// 断言网络异常处理
        /// </summary>
        public static bool AssertNetworkException(bool result, int length, object msg = null)
        {
            // Passes true through; on false it logs the localized message with the length and
            // optional message, then returns false.
            if (result) return true;

            var sb = new StringBuilder(AldaRix.GameLogic.MultiLangModule.GetLang("STR_101416"));
            sb.Append(length);
            if (msg != null) sb.Append(AldaRix.GameLogic.MultiLangModule.GetLang("STR_101417")).Append(msg.ToString());
            Debug.LogError(sb.ToString());
            return false;
        }

        /// <summary>
        /// Both overloads show the text from GetErrorCodeMessage as a main hint.
        /// </summary>
        public static void ShowErrorCodeHint(TCPGameServerCmds cmdId, int code, params string[] stringParameter)
        {
            ShowErrorCodeHint((int)cmdId, code, stringParameter);
        }

        public static void ShowErrorCodeHint(int cmdId, int code, params object[] stringParameter)
        {
            Super.HintMainText(GetErrorCodeMessage(cmdId, code, stringParameter));
        }

        /// <summary>
        /// 在顶端提示错误信息
        /// </summary>
        public static void ShowErrorCodeHintInTop(TCPGameServerCmds cmdId, int code, params object[] stringParameter)
        {
            // Shows the same text at the top through ShowTextTipMessage.
            Super.ShowTextTipMessage(GetErrorCodeMessage((int)cmdId, code, stringParameter), true);
        }

        /// <summary>
        /// 取回错误信息
        /// </summary>
        public static string GetErrorCodeMessage(int cmdId, int code, params object[] stringParameter)
        {
            // The protocol index is built on the first call while it is empty; with no config rows
            // it stays empty and the build is attempted again on every call.
            if (ErrorCodeVODic.Count == 0)
            {
                List<ErrorCodeVO> vAllData = FlatBufferVO<ErrorCodeVO>.Instance.GetDataList();
                if (vAllData == null) return code.ToString();
                for (int i = 0; i < vAllData.Count; i++)
                {
                    // A row listing several protocols is added to each protocol's list.
                    for (int j = 0; j < vAllData[i].Protocol.Length; j++)
                    {
                        List<ErrorCodeVO> vList = null;
                        if (ErrorCodeVODic.TryGetValue(vAllData[i].Protocol[j], out vList))
                        {
                            vList.Add(vAllData[i]);
                        }
                        else
                        {
                            vList = new List<ErrorCodeVO>();
                            vList.Add(vAllData[i]);
                            ErrorCodeVODic.Add(vAllData[i].Protocol[j], vList);
                        }
                    }
                }
            }

            List<ErrorCodeVO> vErrList = null;
            // The first row matching both the command and the code wins; its localized message is
            // formatted with the parameters when any are given.
            if (ErrorCodeVODic.TryGetValue(cmdId, out vErrList))
            {
                for (int i = 0; i < vErrList.Count; i++)
                {
                    if (vErrList[i].Code == code)
                    {
                        if (stringParameter != null && stringParameter.Length > 0)
                        {
                            return string.Format(vErrList[i].GetMessage_Language(), stringParameter);
                        }
                        return vErrList[i].GetMessage_Language();
                    }
                }
            }
            // No match gives "CommandName : code" so the raw failure is still visible.
            return ((TCPGameServerCmds)cmdId).ToString() + " : " + code;
        }

        #endregion

        #region 部分单击按钮跳转到对应界面
        /// <summary>
        /// 系统按钮统一打开界面接口
        /// </summary> 
        public static void ShowSystemUI(int systemId, PrevUIViewData preUIViewData = null, params object[] param)
        {
            // Opens the UI for a system button. Some system ids have fixed actions (survey page,
            // customer service, discussion, legion, instance entrance, equip forge). For the rest,
            // the first already-open view in the system's list is shown; if none is open, one
            // locked entry is chosen and passed to SystemOpen.IsGongNengOpend with its second
            // argument true.
            if (systemId == (int)SystemOpenID.BulletinBoard)
            {
                //点击公告(意见反馈)
                string url = WenJuanDiaoChaInterface.GetNowShowWenJuanUrl();
                if (!string.IsNullOrEmpty(url))
                {
                    // The survey URL gets the platform user id and server and role ids as callback
                    // parameters.
                    url = string.Format("{0}&openid={1}&callback_params={2}|{3}", url, GameLoginManager.Contex.PlatformUID, GameLoginManager.Contex.ServerID, Data.RoleID);
                    SDKInterface.Instance.OpenWebView(url);
                }
            }
            else if (systemId == (int)SystemOpenID.DirectServer_KeFu)
            {
                UIEventCenter.Instance.Execute((int)EventType.OpenKeFu);
            }
            else if (systemId == (int)SystemOpenID.DirectServer_Discuss)
            {
                UIEventCenter.Instance.Execute((int)EventType.OpenDiscussZone);
            }
            else if (systemId == (int)SystemOpenID.Legion)
            {
                JunTuanHotfixGameInterface.OpenLegionMainUI();
            }
             else if (systemId == (int)SystemOpenID.FuBenCompartment)
            {
                UIViewManager.Instance.OpenWindow(UIViewID.FuBenEntrance);
            }
            else if (systemId == (int)SystemOpenID.EquipForge)
            {
                OpenEquipForgeSystem(ConfigSystemUI.GetSystemViewVOListBySystemId(systemId), preUIViewData, param);
            }
            else
            {
                // Cross-server and war-zone matching are refused with a hint while on a
                // cross-server activity map whose cross-server function is closed.
                if (systemId == (int)SystemOpenID.KuaFuMatch || systemId == (int)SystemOpenID.ZhanQuMatch)
                {
                    if (global::AldaRix.GameFramework.Global.IsKuaFuActivityMap() && !KuaFuHotfixGameInterface.KuaFuFunctionIsOpen())
                    {
                        Super.HintMainText("SeasonActivityTips");
                        return;
                    }
                }
                
                List<SystemViewVO> viewList = ConfigSystemUI.GetSystemViewVOListBySystemId(systemId);
                if (viewList != null && viewList.Count > 0)
                {
                    //是否有时间控制
                    int MinLevelSystemOpenTime = -1;    //时间控制条件
                    int MinLevelSystemOpenLevel = -1;   //功能开启条件
                    int index = -1;
                    // Views are checked in list order, so the earliest open view wins.
                    for (int i = 0; i < viewList.Count; i++)
                    {
                        // An open view is shown right away and the search ends.
                        if (SystemOpen.IsGongNengOpend((SystemOpenID)viewList[i].SystemOpenId))
                        {
                            ShowUI(viewList[i].UIViewID, false, preUIViewData, param);
                            return;
                        }
                        // Views without open-rule config are skipped and cannot become the chosen
                        // locked entry.
                        if (viewList[i].systemOpenVO == null)
                            continue;
                        for (int j = 0; j < viewList[i].systemOpenVO.FixedTriggerCondition().Length; j++)
                        {
                            // Priority for the locked entry: the smallest time-control value, then
                            // the smallest player-level value but only while no time control has
                            // been seen, then any other condition while neither has been seen. A
                            // later time-control condition replaces an earlier level choice.
                            if (viewList[i].systemOpenVO.FixedTriggerCondition()[j] == (int)TriggerConditionType.TimeControl)
                            {
                                if (viewList[i].systemOpenVO.FixedTimeParameters()[j] < MinLevelSystemOpenTime || MinLevelSystemOpenTime == -1)
                                {
                                    MinLevelSystemOpenTime = viewList[i].systemOpenVO.FixedTimeParameters()[j];
                                    index = viewList[i].SystemOpenId;
                                }
                            }
                            else if (viewList[i].systemOpenVO.FixedTriggerCondition()[j] == (int)TriggerConditionType.PlayerLevel && MinLevelSystemOpenTime == -1)
                            {
                                if (viewList[i].systemOpenVO.FixedTimeParameters()[j] < MinLevelSystemOpenLevel || MinLevelSystemOpenLevel == -1)
                                {
                                    MinLevelSystemOpenLevel = viewList[i].systemOpenVO.FixedTimeParameters()[j];
                                    index = viewList[i].SystemOpenId;
                                }
                            }
                            else if (MinLevelSystemOpenTime == -1 && MinLevelSystemOpenLevel == -1)
                            {
                                // This fallback only applies before any time or level condition is
                                // found.
                                index = viewList[i].SystemOpenId;
                            }
                        }
                    }
                    // With no candidate index stays -1 and is still passed on.
                    SystemOpen.IsGongNengOpend((SystemOpenID)index, true);
                }
            }
        }

        /// <summary>
        /// 打开装备打造界面 增加实时监听其他装备打造界面的开启，就近原则打开
        /// </summary>
        public static void OpenEquipForgeSystem(List<SystemViewVO> vEquipForgeViewList, PrevUIViewData preUIViewData = null, params object[] param)
        {
            if (vEquipForgeViewList == null) return;
            //先检测装备打造界面是否有主动替换过来的界面，比如装备升级界面中的可直接升级按钮
            int vEquipForgeReplaceViewID = EquipForgeHotfixGameInterface.EquipForgeRedDotUIViewId();
            // A replacement view named by the equip-forge hotfix wins over the configured list.
            if (vEquipForgeReplaceViewID > 0)
            {
                ShowUI(vEquipForgeReplaceViewID, false, preUIViewData, param);
                return;
            }
            // Otherwise the first view in the list whose system is open is shown; nothing is
            // opened when none is.
            for (int i = 0; i < vEquipForgeViewList.Count; i++)
            {
                if (SystemOpen.IsGongNengOpend((SystemOpenID)vEquipForgeViewList[i].SystemOpenId))
                {
                    ShowUI(vEquipForgeViewList[i].UIViewID, false, preUIViewData, param);
                    return;
                }
            }
        }

        /// <summary>
        /// 是否开启系统
        /// </summary> 
        public static bool IsOpenSystem(int systemId)
        {
            // The legion system is open exactly when the cross-server function is; other systems
            // count as open if any of their views has no open rule (SystemOpenId 0 or less) or an
            // open system.
            if (systemId == (int)SystemOpenID.Legion)
            {
                return KuaFuHotfixGameInterface.KuaFuFunctionIsOpen();
            }
            else
            {
                List<SystemViewVO> viewList = ConfigSystemUI.GetSystemViewVOListBySystemId(systemId);
                if (viewList != null && viewList.Count > 0)
                {
                    for (int i = 0; i < viewList.Count; i++)
                    {
                        if (viewList[i].SystemOpenId <= 0)
                        {
                            return true;
                        }
                        if (SystemOpen.IsGongNengOpend((SystemOpenID)viewList[i].SystemOpenId))
                        {
                            // View 14711 of the equip forge system also needs the archangel system
                            // to be open.
                            if (viewList[i].SystemID == (int)SystemOpenID.EquipForge && viewList[i].UIViewID == 14711)
                            {
                                return AldaRix.GameLogic.AdvanceModule.IsArchangelSystemOpen();
                            }
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 获取当前最下面已开启的系统
        /// </summary>
        public static int GetLowerOpenedView(int systemId)
        {
            // Picks the system-open id of the entry with the lowest unlock rule, using the same
            // priority as ShowSystemUI with an extra tier: time control, then independent player
            // level, then player level, then any other condition. Returns -1 when the list has no
            // rule config.
            int result = -1;
            List<SystemViewVO> viewList = ConfigSystemUI.GetSystemViewVOListBySystemId(systemId);
            if (viewList != null && viewList.Count > 0)
            {
                int MinLevelSystemOpenTime = -1;    //时间控制条件
                int MaxLevelSystemOpenLevel = -1;    //独立等级条件
                int MinLevelSystemOpenLevel = -1;   //功能开启条件
                for (int i = 0; i < viewList.Count; i++)
                {
                    if (viewList[i].systemOpenVO == null)
                        continue;
                    for (int j = 0; j < viewList[i].systemOpenVO.FixedTriggerCondition().Length; j++)
                    {
                        // Once a time-control value is seen, both level tiers are ignored for
                        // later entries.
                        if (viewList[i].systemOpenVO.FixedTriggerCondition()[j] == (int)TriggerConditionType.TimeControl)
                        {
                            if (viewList[i].systemOpenVO.FixedTimeParameters()[j] < MinLevelSystemOpenTime || MinLevelSystemOpenTime == -1)
                            {
                                MinLevelSystemOpenTime = viewList[i].systemOpenVO.FixedTimeParameters()[j];
                                result = viewList[i].SystemOpenId;
                            }
                        }
                        else if (viewList[i].systemOpenVO.FixedTriggerCondition()[j] == (int)TriggerConditionType.PlayerLevelIndependent && MinLevelSystemOpenTime == -1)
                        {
                            // Independent level rules are tracked in MaxLevelSystemOpenLevel, but
                            // the smallest value is kept.
                            if (viewList[i].systemOpenVO.FixedTimeParameters()[j] < MaxLevelSystemOpenLevel || MaxLevelSystemOpenLevel == -1)
                            {
                                MaxLevelSystemOpenLevel = viewList[i].systemOpenVO.FixedTimeParameters()[j];
                                result = viewList[i].SystemOpenId;
                            }
                        }
                        else if (viewList[i].systemOpenVO.FixedTriggerCondition()[j] == (int)TriggerConditionType.PlayerLevel && MinLevelSystemOpenTime == -1 && MaxLevelSystemOpenLevel == -1)
                        {
                            if (viewList[i].systemOpenVO.FixedTimeParameters()[j] < MinLevelSystemOpenLevel || MinLevelSystemOpenLevel == -1)
                            {
                                MinLevelSystemOpenLevel = viewList[i].systemOpenVO.FixedTimeParameters()[j];
                                result = viewList[i].SystemOpenId;
                            }
                        }
                        else if (MinLevelSystemOpenTime == -1 && MaxLevelSystemOpenLevel == -1 && MinLevelSystemOpenLevel == -1)
                        {
                            // Any condition counts only while no time or level rule has been
                            // found.
                            result = viewList[i].SystemOpenId;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// UIViewID.
        /// </summary> 
        /// <para>打开菜单功能的界面使用SafeOpenWindow</para>
        public static void ShowUI(int uiID, bool isSynchOpenUI = false, PrevUIViewData preUIViewData = null, params object[] param)
        {
            // Views shielded on the current map are never opened; isSynchOpenUI is not used.
            if (SettingMapVO.IsUIShield(uiID, true)) return;
            switch (uiID)
            {
                // Instance result view: opening is delayed by the instance's EndDealyTime unless
                // it was a quick pass, and the FuBenTongGuanData is expected in param[0].
                case (int)UIViewID.FuBenJieShuan:
                    System.Action<UIView> _onLoadedView = (UIView view) =>
                    {
                        FuBenJieSuanView fbjsView = view as FuBenJieSuanView;
                        if (fbjsView != null && param.Length > 0)
                        {
                            fbjsView.Init(param[0] as FuBenTongGuanData);
                        }
                    };
                    //先延时处理界面 防止本身闪屏
                    float delayTimeFB = 0f;
                    // For a quick pass the delay stays 0 and other windows are not closed.
                    bool quickPass = false;
                    if (param.Length > 0)
                    {
                        FuBenTongGuanData fbData = param[0] as FuBenTongGuanData;
                        if (fbData != null)
                        {
                            quickPass = fbData.QuickPass > 0;
                            if (!quickPass)
                            {
                                FuBenVO fuBenVO = FlatBufferVO<FuBenVO>.Instance.GetData(fbData.FuBenID);
                                if (fuBenVO != null)
                                {
                                    delayTimeFB = fuBenVO.EndDealyTime;
                                }
                            }
                        }
                    }
                    // The delayed step gives up if the player has left the instance map or a map
                    // is loading, so a late result does not open over another scene.
                    AldaRix.GameLogic.UIHelper.DelayInvoke(delayTimeFB, (object sonosI, EventArgs vE) =>
                    {
                        //地图加载过程中掉线
                        if (!SettingMapVO.IsFuBenMap()|| UIViewManager.Instance.IsWindowOpen(UIViewID.LoadingMap)) return;
                        //禁止输入并关闭所有界面
                        GameInstance.Game.GameScene.DisableInput = true;
                        // Input stays disabled after this; the result view or later code has to
                        // enable it again.
                        if (!quickPass)
                        {
                            ModuleManager.Instance.CloseAllUILogic();
                            UIViewManager.Instance.CloseAllWindow(false);
                        }
                        // The view's Init receives the instance data only when param is not empty.
                        UIViewManager.Instance.SafeOpenWindow(uiID, _onLoadedView, preUIViewData, true);
                    }, false);
                    break;
                // The task plot entry view expects two int params and casts them directly.
                case (int)UIViewID.TaskEnterPlot:
                    System.Action<UIView> _onLoadedView2 = (UIView view) =>
                    {
                        EnterTaskFuBenView etfbView = view as EnterTaskFuBenView;
                        if (etfbView != null && param.Length > 1)
                        {
                            etfbView.Init((int)(param[0]), (int)(param[1]));
                        }
                    };
                    UIViewManager.Instance.SafeOpenWindow(uiID, _onLoadedView2, preUIViewData, true);
                    break;
                case (int)UIViewID.FBBOX:
                    ModuleManager.Instance.OpenUILogic<FuBenBoxModule>();
                    break;
                case (int)UIViewID.SkillMain:
                    //延时还是放在Module里做,为了提前发包获取数据，体验更流畅
                    SkillUIModule.Send_GetSkillScheme();
                    break;
                case (int)UIViewID.Title:
                    Debug.LogError("title hotfix OpenModule");
                    TitleHotfixGameInterface.OpenModule();
                    break;
                // Hero upgrade is shown through the skill upgrade view with the parameter 2.
                case (int)UIViewID.HeroUpgrade:
                    OpenWindow((int)UIViewID.SkillUpgrade, preUIViewData, true, 2);
                    break;
                // Both ids open YueliEntrance in show mode and start its star animation once
                // loaded; the cast assumes the loaded view is a YueLiEntranceView.
                case (int)UIViewID.YueliEntrance:
                case (int)UIViewID.YueliBuy:
                    //提供一个动态那转职的动画效果
                    System.Action<UIView> _onLoadedView3 = (UIView view) =>
                    {
                        YueLiEntranceView etfbView = view as YueLiEntranceView;
                        etfbView.ShowStarAnimation();
                    };
                    EntranceViewOpenParam vParam = new EntranceViewOpenParam(-1, YueliViewType.YueliShow);
                    UIViewManager.Instance.SafeOpenWindow((int)UIViewID.YueliEntrance, _onLoadedView3, preUIViewData, true, vParam);
                    break;
                case (int)UIViewID.Era:
                    if (Data.roleData != null)
                    {
                        EraHotfixGameInterface.OpenEraOpenUIView(Data.roleData.CurEpochLevel, false);
                    }
                    break;
                case (int)UIViewID.TopUpBlank:
                    OpenWindow(uiID, preUIViewData, true, true);
                    break;
                case (int)UIViewID.AuctionMain:
                    OpenWindow(uiID, preUIViewData, true, true);
                    break;
                case (int)UIViewID.AuctionDefaultUI:
                    PaiMaiHangGameInterface.OpenDefaultUI();
                    break;
                // The war-zone boss dialog opens only when the world-boss interface allows it;
                // otherwise nothing happens.
                case (int)UIViewID.WorldBossLoyDlg:
                    if (!WorldBossHotfixGameInterface.CanOpenZhanQuBossView())
                    {
                        break;
                    }
                    OpenWindow(uiID, preUIViewData, true, param);
                    break;
                case (int)UIViewID.WenJuanDiaoCha:
                    OpenWindow(uiID, preUIViewData, true, param);
                    break;
                // Without a guild the player gets a hint; with one, the donation data is requested
                // and the view is left to that response.
                case (int)UIViewID.ZhanMeng_XianJinView:
                    if (!global::AldaRix.GameFramework.Global.IsHavingBangHui())
                    {
                        Super.HintMainText("TaskTips2");
                    }
                    else
                        ZhanMengHotfixGameInterface.RequestJuanXianDataCmd();
                    break;
                // Every other id opens as a singleton window with the given parameters.
                default:
                    OpenWindow(uiID, preUIViewData, true, param);
                    break;
            }
        }
        /// <summary>
        /// UIViewID.
        /// </summary> 
        /// <para>打开菜单功能的界面使用SafeOpenWindow</para>
        public static void ShowUI(UIViewID uiID, bool isSynchOpenUI = false, PrevUIViewData preUIViewData = null, params object[] obj)
        {
            // Enum-typed forwarder to the int overload.
            ShowUI((int)uiID, isSynchOpenUI, preUIViewData, obj);
        }
        /// <summary>
        /// 打开界面，时装界面需先确认资源包已下载
        /// </summary>
        /// <param name="viewId"></param>
        public static void OpenWindow(int viewId, PrevUIViewData lastUIViewData, bool singleton = true, params object[] parameters)
        {
            // Opens a view by id; the fashion view first needs its resource package. If the
            // package is missing, a prompt is shown and the view is not opened.
            if (viewId == (int)UIViewID.Fashion)
            {
                //判断是否下载了时装资源
                if (!RemoteResourceManager.Instance.HasDownloaded(UnifiedConfig.SpecialPara.GetStringData("FashionPackageName")))
                {
                    //国外区不弹出询问
                    if (!MultiLangModule.IsHaiwai || UnifiedConfig.SpecialPara.GetIntData("EnableChangeDownloadPriority") > 0)
                    {
                        //弹出询问下载是否继续
                        var okClick = new System.Action<MessageBoxView>(messageBoxView =>
                        {
                            messageBoxView.CloseWindow();
                        });
                        var yesClick = new System.Action<MessageBoxView>(messageBoxView =>
                        {
                            messageBoxView.CloseWindow();
                            // Choosing to download moves the fashion package to the front of the
                            // download queue and opens the novice guide.
                            RemoteResourceManager.Instance.SetDownloadPriorityToTop(UnifiedConfig.SpecialPara.GetStringData("FashionPackageName"));

                            //打开新手引导
                            UIViewManager.Instance.OpenWindow(UIViewID.NoviceGuide, true);
                        });
                        MessageBoxView.ShowMessageBox(Global.GetLang("STR_FASHION_DOWNLOAD_INFO"), Global.GetLang("STR_101243"), okClick, Global.GetLang("STR_101244"), yesClick, true);
                    }
                    else
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.NoviceGuide, true);
                        MessageBoxView.ShowMessageBox(Global.GetLang("HW_Text21"));
                    }
                    // The fashion view is not opened while its package is missing, whichever
                    // prompt was shown.
                    return;
                }
            }
            // All other views, and the fashion view once downloaded, open through UIViewManager
            // with the previous-view data.
            UIViewManager.Instance.OpenWindow((UIViewID)viewId, lastUIViewData, singleton, parameters);
        }
        #endregion
    }
}
