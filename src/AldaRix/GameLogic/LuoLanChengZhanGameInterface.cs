/*
 * Routes events and queries for LuoLanChengZhan into hotfix code by type and method name. Most
 * members first ask MapGameModeUtil.IsZQLuoLanChengZhanNew() and call
 * AldaRix.GameLogic.LuoLanChengZhanModule_New when it is true, otherwise
 * AldaRix.GameLogic.LuoLanChengZhanModule. The check runs on every call, so paired calls such as
 * StartXiuFu and StopXiuFu each reach whichever module matches the mode at that moment. A few
 * members skip the check and always target one module, and GetIconPath goes to CZ_LevelVO through
 * HotfixManager directly. No state is kept here.
 */
using Framework.Hotfix;
using AldaRix.GameCore;
namespace AldaRix.GameLogic
{
	public class LuoLanChengZhanGameInterface
	{
		public static bool GetTodayIsOpenActivity()
		{
			// Always asks the older module, whatever the mode. The bool cast throws if the result
			// is null.
			return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule", "GetTodayIsOpenActivity");
		}
		public static bool ActivityIsOpen()
		{
			return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule", "ActivityIsOpen");
		}
		public static void OpenMainUI()
		{
			// Uses InvokeModuleStatic rather than InvokeModuleMethod and never consults the mode
			// check.
			HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.LuoLanChengZhanModule", "OpenMainUI", new object[0]);
		}
		public static void OpenJunXuNPCUI()
		{
			// The mode check picks the module, and the early return keeps the older module from
			// also being called.
			if (MapGameModeUtil.IsZQLuoLanChengZhanNew())
			{
				HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.LuoLanChengZhanModule_New", "OpenJunXuNPCUI", new object[0]);
				return;
			}
			HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.LuoLanChengZhanModule", "OpenJunXuNPCUI", new object[0]);
		}
		public static bool CanShowNpc(int npcID)
		{
			if (MapGameModeUtil.IsZQLuoLanChengZhanNew())
			{
				// Both branches box npcID into a one-element array. The result must be a boxed
				// bool, or the cast throws.
				return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.LuoLanChengZhanModule_New", "CanShowNpc", new object[]
				{
					npcID
				});
			}
			return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.LuoLanChengZhanModule", "CanShowNpc", new object[]
			{
				npcID
			});
		}
		public static string GetIconPath(int id, int fromId)
		{
			// Bypasses HotfixGameInterface and calls CZ_LevelVO through
			// HotfixManager.Instance.InvokeStatic, passing id then fromId. The string cast returns
			// null when the call does.
			return (string)HotfixManager.Instance.InvokeStatic("CZ_LevelVO", "GetIconPath", new object[]
			{
				id,
				fromId
			});
		}
		public static bool MonsterIsCanAttack(GSprite originalTarget, GSprite logicObj, bool isAutoFight)
		{
			if (MapGameModeUtil.IsZQLuoLanChengZhanNew())
			{
				// The arguments go in the order original target, logic object, auto-fight flag,
				// and the hotfix method receives them in that same order.
				return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule_New", "MonsterIsCanAttack", new object[]
				{
					originalTarget,
					logicObj,
					isAutoFight
				});
			}
			return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule", "MonsterIsCanAttack", new object[]
			{
				originalTarget,
				logicObj,
				isAutoFight
			});
		}
		public static bool ZQCityMonsterIsCanAttack(MonsterSprite monsterSprite)
		{
			// Always goes to the _New module, with no mode check.
			return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule_New", "ZQCityMonsterIsCanAttack", new object[]
			{
				monsterSprite
			});
		}
		public static bool IsNoCanAttackBaoLeiMonster(MonsterSprite monster)
		{
			// Always goes to the older module, with no mode check.
			return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule", "IsNoCanAttackBaoLeiMonster", new object[]
			{
				monster
			});
		}
		public static bool GetMonsterIsCanXiuFuMonster(int ExtensionID)
		{
			// In the new mode this answers false without calling hotfix code, so the result is
			// false for every ExtensionID there.
			if (MapGameModeUtil.IsZQLuoLanChengZhanNew())
			{
				return false;
			}
			return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule", "GetMonsterIsCanXiuFuMonster", new object[]
			{
				ExtensionID
			});
		}
		public static void OnMonsterCreate(MonsterSprite monster)
		{
			// Creation and destruction hooks use the same mode check. If the mode changes between
			// them, OnMonsterDestroy reaches a different module from the one that received
			// OnMonsterCreate.
			if (MapGameModeUtil.IsZQLuoLanChengZhanNew())
			{
				HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule_New", "OnMonsterCreate", new object[]
				{
					monster
				});
				return;
			}
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule", "OnMonsterCreate", new object[]
			{
				monster
			});
		}
		public static void OnMonsterDestroy(MonsterSprite monster)
		{
			if (MapGameModeUtil.IsZQLuoLanChengZhanNew())
			{
				HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule_New", "OnMonsterDestroy", new object[]
				{
					monster
				});
				return;
			}
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule", "OnMonsterDestroy", new object[]
			{
				monster
			});
		}
		public static void StartChuanSong()
		{
			if (MapGameModeUtil.IsZQLuoLanChengZhanNew())
			{
				HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule_New", "StartChuanSong", new object[0]);
				return;
			}
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule", "StartChuanSong", new object[0]);
		}
		public static void StopChuanSong()
		{
			if (MapGameModeUtil.IsZQLuoLanChengZhanNew())
			{
				HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule_New", "StopChuanSong", new object[0]);
				return;
			}
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule", "StopChuanSong", new object[0]);
		}
		public static void StartXiuFu(int rootMonsterExtensionID)
		{
			if (MapGameModeUtil.IsZQLuoLanChengZhanNew())
			{
				HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule_New", "StartXiuFu", new object[]
				{
					rootMonsterExtensionID
				});
				return;
			}
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule", "StartXiuFu", new object[]
			{
				rootMonsterExtensionID
			});
		}
		public static void StopXiuFu()
		{
			if (MapGameModeUtil.IsZQLuoLanChengZhanNew())
			{
				HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule_New", "StopXiuFu", new object[0]);
				return;
			}
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule", "StopXiuFu", new object[0]);
		}
		public static void StopHuiCheng()
		{
			if (MapGameModeUtil.IsZQLuoLanChengZhanNew())
			{
				HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule_New", "StopHuiCheng", new object[0]);
				return;
			}
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule", "StopHuiCheng", new object[0]);
		}
		public static void INJURERespond(long attackerRoleID, long injuredRoleID)
		{
			if (MapGameModeUtil.IsZQLuoLanChengZhanNew())
			{
				// The two role IDs are sent as boxed longs, attacker first, then injured.
				HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule_New", "INJURERespond", new object[]
				{
					attackerRoleID,
					injuredRoleID
				});
				return;
			}
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LuoLanChengZhanModule", "INJURERespond", new object[]
			{
				attackerRoleID,
				injuredRoleID
			});
		}
	}
}
