/*
 * Tracks who is fighting the local player so that their health bars and names show as hostile. Two
 * dictionaries keyed by role ID hold roles the player attacked and roles that attacked the player.
 * Adding to either marks the role as an enemy, then refreshes its head bar and its battle pet's or
 * pet's bar. MoveAttackStation undoes this. Called with the player's own ID, it empties the
 * player's attack list. With another ID, it drops that attacker. Either way it reverts only roles
 * absent from the other dictionary.
 */
namespace AldaRix.GameCore
{
    using AldaRix.GameFramework;
    using static AldaRix.GameFramework.GameInstance;
    using AldaRix.GameLogic;
    using Server.Data;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public static class HPBarColor
    {
        public static Dictionary<long, RoleSpriteBase> OtherAttackMeDic = new Dictionary<long, RoleSpriteBase>();
        public static Dictionary<long, RoleSpriteBase> MeAttackOtherDic = new Dictionary<long, RoleSpriteBase>();

        public static void AddMeAttackOtherDic(RoleSpriteBase roleSpriteBase)
        {
            if (roleSpriteBase != null)
            {
                // Indexer assignment, so a role added again replaces its entry instead of
                // throwing.
                MeAttackOtherDic[roleSpriteBase.RoleID] = roleSpriteBase;
                roleSpriteBase.IsDiRen = true;
                SpriteHeadInfoManager.UpdateBarColor(roleSpriteBase.RoleID);
                UpdateMonsterHp(roleSpriteBase);
            }
        }

        public static void AddOtherAttackMeDic(RoleSpriteBase roleSpriteBase)
        {
            if (roleSpriteBase != null)
            {
                OtherAttackMeDic[roleSpriteBase.RoleID] = roleSpriteBase;
                roleSpriteBase.IsDiRen = true;
                SpriteHeadInfoManager.UpdateBarColor(roleSpriteBase.RoleID);
                UpdateMonsterHp(roleSpriteBase);
            }
        }

        public static void MoveAttackStation(long RoleID, bool IsDelete = false)
        {
            if (RoleID == Global.Data.RoleID)
            {
                // The loop only reads; clearing happens after it because changing a dictionary
                // during foreach throws.
                foreach (KeyValuePair<long, RoleSpriteBase> kv in MeAttackOtherDic)
                {
                    if (!OtherAttackMeDic.ContainsKey(kv.Key) && (kv.Value != null))
                    {
                        kv.Value.IsDiRen = false;
                        SpriteHeadInfoManager.UpdateBarColor(kv.Value.RoleID);
                        UpdateMonsterHp(kv.Value);
                    }
                }
                MeAttackOtherDic.Clear();
            }
            else if (OtherAttackMeDic.ContainsKey(RoleID))
            {
                // A role the player also attacked stays hostile. With IsDelete it is still removed
                // from the player's attack list, but its enemy flag stays set.
                if (!MeAttackOtherDic.ContainsKey(RoleID))
                {
                    RoleSpriteBase base2 = OtherAttackMeDic[RoleID];
                    if (base2 != null)
                    {
                        base2.IsDiRen = false;
                        SpriteHeadInfoManager.UpdateBarColor(base2.RoleID);
                        UpdateMonsterHp(base2);
                    }
                }
                else if (IsDelete)
                {
                    MeAttackOtherDic.Remove(RoleID);
                }
                OtherAttackMeDic.Remove(RoleID);
            }
        }

        public static void UpdateMonsterHp(RoleSpriteBase roleSpriteBase)
        {
            if (roleSpriteBase != null)
            {
                // A battle pet takes precedence over a regular pet, and only one of them is
                // refreshed.
                if (roleSpriteBase.ZhanChongSprite != null)
                {
                    MonsterInfoManager.UpdateMasterBarColor(roleSpriteBase.ZhanChongSprite);
                }
                else if (roleSpriteBase.Pet != null)
                {
                    MonsterInfoManager.UpdateMasterBarColor(roleSpriteBase.Pet);
                }
            }
        }
    }
}
