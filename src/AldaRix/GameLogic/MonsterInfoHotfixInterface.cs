/*
 * Forwards every monster head-info request to the hotfix type HotfixMonsterInfoManager through
 * HotfixGameInterface.InvokeModuleStatic. Arguments are packed into an object array in the same
 * order as the parameters here. Some members identify a monster by its MonsterSprite and others by
 * a long role or monster ID, so callers must supply whichever key a member takes. No state is kept
 * on this side, and any ordering of show, remove or clear is up to the manager.
 */
using AldaRix.GameCore;
namespace AldaRix.GameLogic
{
	public class MonsterInfoHotfixInterface
	{
		public static void HotfixShowMonsterInfo(MonsterSprite sprite, int ShowPriority)
		{
			// ShowPriority travels with the sprite, as it also does in HotfixUpdateMonsterLife and
			// HotfixSetSelection.
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixShowMonsterInfo", new object[]
			{
				sprite,
				ShowPriority
			});
		}
		public static void HotfixRemoveMonsterInfo(MonsterSprite sprite)
		{
			// Removal is keyed by sprite, like HotfixShowMonsterInfo.
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixRemoveMonsterInfo", new object[]
			{
				sprite
			});
		}
		public static void HotfixRefreshNameLabel(MonsterSprite sprite)
		{
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixRefreshNameLabel", new object[]
			{
				sprite
			});
		}
		public static void HotfixSetIsVisibleTag(MonsterSprite sprite, string tagSpriteName)
		{
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixSetIsVisibleTag", new object[]
			{
				sprite,
				tagSpriteName
			});
		}
		public static void HotfixUpdateRelifeTime(long RoleID, string timeStr)
		{
			// Keyed by RoleID rather than a sprite. timeStr is sent as already formatted text.
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixUpdateRelifeTime", new object[]
			{
				RoleID,
				timeStr
			});
		}
		public static void HotfixUpdateCityFightBelongLegionName(long RoleID, string BelongLegionName)
		{
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixUpdateCityFightBelongLegionName", new object[]
			{
				RoleID,
				BelongLegionName
			});
		}
		public static void HotfixSetIsVisibleBasicWidget(long spriteRoleId, bool isVisible)
		{
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixSetIsVisibleBasicWidget", new object[]
			{
				spriteRoleId,
				isVisible
			});
		}
		public static void HotfixUpdateMonsterLife(MonsterSprite sprite, bool forceShow, int ShowPriority)
		{
			// forceShow and ShowPriority follow the sprite, in that order.
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixUpdateMonsterLife", new object[]
			{
				sprite,
				forceShow,
				ShowPriority
			});
		}
		public static void HotfixUpdateYOffset(GSprite sprite)
		{
			// Unlike its neighbours, this takes the base GSprite type rather than MonsterSprite.
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixUpdateYOffset", new object[]
			{
				sprite
			});
		}
		public static void HotfixUpdateNameColor(MonsterSprite sprite)
		{
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixUpdateNameColor", new object[]
			{
				sprite
			});
		}
		public static void HotfixSetSelection(long roleID, bool show, int ShowPriority)
		{
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixSetSelection", new object[]
			{
				roleID,
				show,
				ShowPriority
			});
		}
		public static void HotfixUpdate()
		{
			// Takes no arguments and sends an empty array, as HotfixClear also does.
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixUpdate", new object[0]);
		}
		public static void HotfixShowMonsterHeadInfoExceptPet(bool show)
		{
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixShowMonsterHeadInfoExceptPet", new object[]
			{
				show
			});
		}
		public static void HotfixShowPetHeadInfo(bool show)
		{
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixShowPetHeadInfo", new object[]
			{
				show
			});
		}
		public static void HotfixClear()
		{
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixClear", new object[0]);
		}
		public static void HotfixShowSomeoneHeadInfo(long MonsterID, bool show)
		{
			// MonsterID is a long and is sent as a boxed long, followed by the flag.
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixShowSomeoneHeadInfo", new object[]
			{
				MonsterID,
				show
			});
		}
		public static void HotfixSetGoldenArmyUIData(long vMonsterID, float vRemaingLife, int vArmyGroupLeftId, int vArmyGroupRightId)
		{
			// The four values go in the order monster ID, remaining life as a float, left group
			// ID, right group ID.
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixSetGoldenArmyUIData", new object[]
			{
				vMonsterID,
				vRemaingLife,
				vArmyGroupLeftId,
				vArmyGroupRightId
			});
		}
		public static void HotfixUpdateMasterBarColor(MonsterSprite sprite)
		{
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixUpdateMasterBarColor", new object[]
			{
				sprite
			});
		}
		public static void HotfixRefreshPetName(long roleID, string name)
		{
			// HotfixRefreshPetName and HotfixRefreshPetBeloneName take identical arguments and
			// differ only in the method-name string. Swapping them still builds but reaches the
			// other hotfix method.
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixRefreshPetName", new object[]
			{
				roleID,
				name
			});
		}
		public static void HotfixRefreshPetBeloneName(long roleID, string name)
		{
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixRefreshPetBeloneName", new object[]
			{
				roleID,
				name
			});
		}
		public static void HotfixShowMonsterAngerTip(MonsterSprite sprite)
		{
			HotfixGameInterface.InvokeModuleStatic("HotfixMonsterInfoManager", "HotfixShowMonsterAngerTip", new object[]
			{
				sprite
			});
		}
	}
}
