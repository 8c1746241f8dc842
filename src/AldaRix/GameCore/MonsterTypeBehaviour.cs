/*
 * Holds fixed rules keyed by integer monster type, plus MonsterBehaviours, a registry of per-type
 * hook objects. Static predicates answer map hiding, gather and cut-down grouping, auto-fight
 * targeting and avoidance, and boss UI questions. Some of them also read the current scene's map
 * mode. The Override methods look up a registered behaviour, run its delegate if it is set, and
 * return true so the caller knows a custom handler ran. The class reads MonsterBehaviours but does
 * not add to it.
 */
using AldaRix.GameLogic;
using System.Collections.Generic;
using PELLAREX;
using AldaRix.GameFramework;
using ZalbeRia;
using System;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 可以通过修改当前MonsterType的触发行为，来对特殊的MonsterType的特殊需求做相应处理
    /// </summary>
    public class MonsterTypeBehaviour
    {
        /// <summary>
        /// One hook object per monster type, used only by the Override methods; assigning a type
        /// again replaces its entry.
        /// </summary>
        public static Dictionary<int, MonsterTypeBehaviour> MonsterBehaviours = new Dictionary<int, MonsterTypeBehaviour>();
        /// <summary>
        /// Used as a set: IsHiddenOnSmartMap checks keys only, and each value equals its key.
        /// </summary>
        public static Dictionary<int, int> SmartMapHiddenMonsterTypes = new Dictionary<int, int>
        {
            {2100, 2100},
            {2101, 2101},
            {1602, 1602},
            {2102, 2102},
            {2103, 2103},
            {1314, 1314},
            {1316, 1316},
            {1001, 1001},
            {2104, 2104},
            {2105, 2105},
        };
        /// <summary>
        /// Maps a monster type to a cut-down icon path. Types not listed make
        /// GetCutDownIconByMonsterType return null.
        /// </summary>
        public static Dictionary<int, string> CutDownIcons = new Dictionary<int, string>
        {
            {2100, "/Game/UI/Atlas/MainUI/MainUI3/Frames/Function_famu_png"},
            {1601, "/Game/UI/Atlas/MainUI/MainUI3/Frames/Function_caiji_png"},
            {2102, "/Game/UI/Atlas/MainUI/MainUI3/Frames/Function_caiji_png"},
            {2103, "/Game/UI/Atlas/MainUI/MainUI3/Frames/Function_caikuang_png"},
            {2105, "/Game/UI/Atlas/MainUI/MainUI3/Frames/Function_caikuang_png"},
            {2107, "/Game/UI/Atlas/MainUI/MainUI3/Frames/Function_caikuang_png"},
            {2114, "/Game/UI/Atlas/MainUI/MainUI3/Frames/Function_TiaoZhanBoss_png"},
            {2108, "/Game/UI/Atlas/MainUI/MainUI3/Frames/Function_TiaoZhanBoss_png"},
        };
        /// <summary>
        /// Also used as a set; only IsForceShowLifeBar reads its keys.
        /// </summary>
        public static Dictionary<int, int> ForceShowLifeBarMonsterTypes = new Dictionary<int, int>
        {
            {311, 311},
            {401, 401},
            {402, 402},
            {1303, 1303},
            {1304, 1304},
            {2000, 2000},
            {1701, 1701},
            {410, 410},
            {1309, 1309},
            {1310, 1310},
            {666, 666},
        };

        /// <summary>
        /// Custom hooks; a null delegate makes the matching Override method return false.
        /// </summary>
        public Action OnDoCuttingDown = null;
        public Action OnDoCollect = null;
        public Action<MonsterSprite> OnMonsterCreate = null;
        public Action<MonsterSprite> OnMonsterDestroy = null;

        #region 不显示在各种星球地图的特定点

        /// <summary>
        /// Area map 3 hides the same types as area map 2, plus 1602.
        /// </summary>
        public static bool IsHiddenOnAreaMap3(int monsterType)
        {
            return monsterType == 501 || 
                   monsterType == 601 || 
                   monsterType == 1602;
        }

        public static bool IsHiddenOnAreaMap2(int monsterType)
        {
            return monsterType == 501 || 
                   monsterType == 601;
        }

        /// <summary>
        /// Hides 401 and 402 on the LieMo tab.
        /// </summary>
        public static bool IsHiddenOnLieMoTab(int monsterType)
        {
            return monsterType == 401 || 
                   monsterType == 402;
        }

        public static bool IsHiddenOnSmartMap(int monsterType)
        {
            // Lookup is by key in SmartMapHiddenMonsterTypes.
            return SmartMapHiddenMonsterTypes.ContainsKey(monsterType);
        }
        #endregion
        
        /// <summary>
        /// Returns 100 for 311, 1000 for 401 and 402, and 1 for every other type, so no type gets
        /// 0.
        /// </summary>
        public static int AreaMapTabPriority(int monsterType)
        {
			int ret = 0;
			switch (monsterType)
			{
				case 311: ret = 100; break;
				case 401: ret = 1000; break;
				case 402: ret = 1000; break;
				default: ret = 1; break;
			}
			return ret;
        }

        /// <summary>
        /// 是否是任务目标砍树类怪物
        /// </summary>
        /// <param name="monsterType">怪物的monsterType</param>
        /// <returns></returns>
        public static bool IsTreeTaskTargetMonster(int monsterType)
        {
			// Tree, Grass, Mineral and TaiLaShiLianMineral. It matches IsNormalGatherMonster plus
			// TaiLaShiLianMineral.
			if (monsterType == (int)MonsterTypes.Tree || monsterType == (int)MonsterTypes.Grass 
				|| monsterType == (int)MonsterTypes.TaiLaShiLianMineral || monsterType == (int)MonsterTypes.Mineral)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是任务目标采集类怪物
        /// </summary>
        /// <param name="monsterType">怪物的monsterType</param>
        /// <returns></returns>
        public static bool IsGatherTaskTargetMonster(int monsterType)
        {
            // Uses raw numbers rather than MonsterTypes members.
            if (monsterType == 1101 ||
                monsterType == 1601)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是普通采集怪物
        /// </summary>
        /// <param name="monsterType"></param>
        /// <returns></returns>
        public static bool IsNormalGatherMonster(int monsterType)
        {
            // Same as IsTreeTaskTargetMonster but without TaiLaShiLianMineral.
            return (monsterType == (int)MonsterTypes.Tree || monsterType == (int)MonsterTypes.Grass || monsterType == (int)MonsterTypes.Mineral);
        }

        /// <summary>
        /// 判断是否是精准伐木中的目标怪物
        /// </summary>
        /// <param name="monsterType"></param>
        /// <returns></returns>
        public static bool IsInTreeMonsterList(int monsterType)
        {
            // The widest list: the tree-task types plus CaiJiByTime, ConstellationMonster and
            // GoldenArmyCS.
            return monsterType == (int)MonsterTypes.Tree || monsterType == (int)MonsterTypes.Grass
                || monsterType == (int)MonsterTypes.Mineral || monsterType == (int)MonsterTypes.TaiLaShiLianMineral
                || monsterType == (int)MonsterTypes.CaiJiByTime || monsterType == (int)MonsterTypes.ConstellationMonster
                || monsterType == (int)MonsterTypes.GoldenArmyCS;
        }
        
       
        /// <summary>
        /// 获取精准扫荡用的扫荡图标
        /// </summary>
        public static string GetCutDownIconByMonsterType(int monsterType)
        {
            //仙盟史诗秘库占领中特殊问题
            if (monsterType == (int)MonsterTypes.CaiJiByTime && GameInstance.Game.GameScene.MapModeReadOnly == MapGameMode.FogSites)
            {
                // CaiJiByTime in the FogSites map mode gets this fixed icon, ahead of the table
                // lookup.
                return "/Game/UI/Atlas/MainUI/MainUI3/Frames/Function_hand_png";
            }

            string result;
            // TryGetValue leaves result null for an unlisted type, so callers get null rather than
            // an exception.
            CutDownIcons.TryGetValue(monsterType, out result);
            return result;
        }

        /// <summary>
        /// 获取精准伐木或精准挖矿技能
        /// </summary>
        public static int GetCutDownSkillId(int monsterType)
        {
            // Mineral and TaiLaShiLianMineral share 10003. Any other type, Tree included, gets
            // 10001, so the result never marks an unknown type.
            switch (monsterType)
            {
                case (int)MonsterTypes.Tree:
                    return 10001;
                case (int)MonsterTypes.Grass:
                    return 10002;
                case (int)MonsterTypes.Mineral:
                case (int)MonsterTypes.TaiLaShiLianMineral:
                    return 10003;
                default:
                    return 10001;
            }
        }

        /// <summary>
        /// 自动战斗时，是否是会挂机打该怪物
        /// </summary>
        /// <param name="monsterType"></param>
        /// <returns></returns>
        public static bool IsAutoFightBossTypeInWorld(int monsterType)
        {
            // The world list is the battlefield list plus JunTuanDefenseGoddness and
            // JunTuanDefenseBoss.
            return monsterType == (int)MonsterTypes.Rarity || monsterType == (int)MonsterTypes.Boss || monsterType == (int)MonsterTypes.WorldBoss ||
                monsterType == (int)MonsterTypes.JunTuanGoddess || monsterType == (int)MonsterTypes.JunTuanDefenseGoddness || monsterType == (int)MonsterTypes.JunTuanDefenseBoss;
        }

        /// <summary>
        /// 自动战斗时，是否是会挂机打该怪物
        /// </summary>
        /// <param name="monsterType"></param>
        /// <returns></returns>
        public static bool IsAutoFightBossTypeInBattleField(int monsterType)
        {
            return monsterType == (int)MonsterTypes.Rarity || monsterType == (int)MonsterTypes.Boss || monsterType == (int)MonsterTypes.WorldBoss ||
                monsterType == (int)MonsterTypes.JunTuanGoddess;
        }

        public static bool IsAutoFightBossTypeInCityBattle(int monsterType)
        {
            // Same four types as IsAutoFightBossTypeInBattleField.
            return  monsterType == (int)MonsterTypes.Rarity ||
               monsterType == (int)MonsterTypes.Boss ||
               monsterType == (int)MonsterTypes.WorldBoss ||
               monsterType == (int)MonsterTypes.JunTuanGoddess;
        }

        /// <summary>
        /// 自动战斗时，是否要躲避该怪物
        /// </summary>
        /// <param name="monsterType"></param>
        /// <returns></returns>
        public static bool IsAvoidAutoFightTypeInWorld(int monsterType)
        {
            // All four avoidance checks test the same two types, CityGuard and CaiJiByTime.
            return ((int)MonsterTypes.CityGuard == monsterType|| (int)MonsterTypes.CaiJiByTime==monsterType);
        }

        /// <summary>
        /// 自动战斗时，是否要躲避该怪物
        /// </summary>
        /// <param name="monsterType"></param>
        /// <returns></returns>
        public static bool IsAvoidAutoFightTypeInFuben(int monsterType)
        {
            return ((int)MonsterTypes.CityGuard == monsterType || (int)MonsterTypes.CaiJiByTime == monsterType);
        }

        /// <summary>
        /// 自动战斗时，是否要躲避该怪物
        /// </summary>
        /// <param name="monsterType"></param>
        /// <returns></returns>
        public static bool IsAvoidAutoFightTypeInBattleField(int monsterType)
        {
            return ((int)MonsterTypes.CityGuard == monsterType || (int)MonsterTypes.CaiJiByTime == monsterType);
        }

        /// <summary>
        /// 自动战斗时，是否要躲避该怪物
        /// </summary>
        /// <param name="monsterType"></param>
        /// <returns></returns>
        public static bool IsAvoidAutoFightTypeInCityBattle(int monsterType)
        {
            return ((int)MonsterTypes.CityGuard == monsterType || (int)MonsterTypes.CaiJiByTime == monsterType);
        }
        /// <summary>
        /// 是否有MonsterBossHP组件
        /// </summary>
        public static bool HasBossHPUI(int monsterType)
        {
            // Boss, WorldBoss and JunTuanGoddess have the boss HP component.
            return ((int)MonsterTypes.Boss == monsterType) || ((int)MonsterTypes.WorldBoss == monsterType) || ((int)MonsterTypes.JunTuanGoddess == monsterType);
        }

        /// <summary>
        /// 是任务目标Boss战类怪物
        /// </summary>
        public static bool IsMoWang(int monsterType)
        {
            // Boss and WorldBoss only.
            return (monsterType == (int)MonsterTypes.Boss || monsterType == (int)MonsterTypes.WorldBoss);
        }

        /// <summary>
        /// 是BOSS类怪物，有测量界面
        /// </summary>
        public static bool IsBossType(int monsterType)
        {
			// Same as IsMoWang plus JingJiChangRobot.
			return (monsterType == (int)MonsterTypes.Boss
				|| monsterType == (int)MonsterTypes.WorldBoss
				|| monsterType == (int)MonsterTypes.JingJiChangRobot);
        }

        /// <summary>
        /// 是否是特殊Excel中配置的显示血条类型
        /// </summary>
        public static bool IsForceShowLifeBar(int monsterType)
        {
            // 特殊处理，在联盟战场时应强制显示该怪物的血条
            if (GameInstance.Game.GameScene.MapModeReadOnly == MapGameMode.ZhanMengZhanChang && monsterType == (int)MonsterTypes.JunQi)
                return true;

            // Outside the ZhanMengZhanChang JunQi case, only the table decides.
            return ForceShowLifeBarMonsterTypes.ContainsKey(monsterType);
        }

        /// <summary>
        /// 是否有自定义精准扫荡动作
        /// </summary>
        public static bool OverrideCutDownFunction(int monsterType)
        {
            MonsterTypeBehaviour ret;
            // Runs the hook and returns true only when the type is registered and OnDoCuttingDown
            // is set; otherwise it returns false and calls nothing.
            if (MonsterBehaviours.TryGetValue(monsterType, out ret) && ret.OnDoCuttingDown != null)
            {
                ret.OnDoCuttingDown();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否有自定义采集动作
        /// </summary>
        public static bool OverrideDoCollectFunction(int monsterType)
        {
            MonsterTypeBehaviour ret;
            // Same pattern as OverrideCutDownFunction, using OnDoCollect.
            if (MonsterBehaviours.TryGetValue(monsterType, out ret) && ret.OnDoCollect != null)
            {
                ret.OnDoCollect();
                return true;
            }
            return false;
        }
        public static bool OverrideOnMonsterCreate(MonsterSprite monster)
        {
            MonsterTypeBehaviour ret;
            // The key is monster.MonsterType cast to int, so monster must not be null.
            if (MonsterBehaviours.TryGetValue((int)monster.MonsterType, out ret) && ret.OnMonsterCreate != null)
            {
                ret.OnMonsterCreate(monster);
                return true;
            }
            return false;
        }

        public static bool OverrideOnMonsterDestroy(MonsterSprite monster)
        {
            MonsterTypeBehaviour ret;
            // Same lookup as OverrideOnMonsterCreate, using OnMonsterDestroy.
            if (MonsterBehaviours.TryGetValue((int)monster.MonsterType, out ret) && ret.OnMonsterDestroy != null)
            {
                ret.OnMonsterDestroy(monster);
                return true;
            }
            return false;
        }
    }
}
