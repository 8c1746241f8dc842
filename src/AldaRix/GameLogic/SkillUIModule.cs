using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.Network;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Skill window logic: the skill level table by skill and level, the pet skills the server
    /// sent, the pet icon states, and the skill scheme requests.
    /// </summary>
    public class SkillUIModule : LogicModuleBase
    {
        public static List<FairySkillData> PetSkillDataList = new List<FairySkillData>();
        public static FairyIconstateList PetIconSkillData = new FairyIconstateList();
        public static Dictionary<int, Dictionary<int, SkillLevelUpVO>> SkillLevelUpVODic = null;
        public static string[] ElementImagePath;
        public static string[] ActionImagePath;
        public static bool IsPetNoHint = false;

        private bool mForceUpdateRed = false;
        public bool ForceUpdateRed
        {
            get { return mForceUpdateRed; }
            set { mForceUpdateRed = value; }
        }

        /// <summary>
        /// Groups the skill level table by skill id, then by level. Built once.
        /// </summary>
        public static void InitLevelUpVO()
        {
            if (SkillLevelUpVODic != null)
            {
                return;
            }
            SkillLevelUpVODic = new Dictionary<int, Dictionary<int, SkillLevelUpVO>>();
            foreach (var item in FlatBufferVO<SkillLevelUpVO>.Instance.GetData())
            {
                Dictionary<int, SkillLevelUpVO> levels;
                if (!SkillLevelUpVODic.TryGetValue(item.Value.SKillID, out levels))
                {
                    levels = new Dictionary<int, SkillLevelUpVO>();
                    SkillLevelUpVODic[item.Value.SKillID] = levels;
                }
                levels[item.Value.Level] = item.Value;
            }
        }

        /// <summary>
        /// The table row of a skill at a level, or null.
        /// </summary>
        public static SkillLevelUpVO GetSkillLevelUpVO(int skillLevel, int star)
        {
            InitLevelUpVO();
            Dictionary<int, SkillLevelUpVO> levels;
            SkillLevelUpVO vo;
            if (SkillLevelUpVODic.TryGetValue(skillLevel, out levels) && levels.TryGetValue(star, out vo))
            {
                return vo;
            }
            return null;
        }

        public static SkillLevelUpVO GetSkillLevelUpVO(SkillData skillData)
        {
            return skillData == null ? null : GetSkillLevelUpVO(skillData.SkillID, skillData.SkillLevel);
        }

        public static FairySkillData GetPetSkillData(long dbId)
        {
            if (PetSkillDataList == null)
            {
                return null;
            }
            for (int i = 0; i < PetSkillDataList.Count; i++)
            {
                if (PetSkillDataList[i].dbId == dbId)
                {
                    return PetSkillDataList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Skills in use first, then by skill id, then by level, highest first.
        /// </summary>
        public static void OrderPetSkillDataList()
        {
            if (PetSkillDataList == null)
            {
                return;
            }
            PetSkillDataList.Sort((a, b) =>
            {
                if (a.Using != b.Using) return b.Using.CompareTo(a.Using);
                if (a.skillID != b.skillID) return a.skillID.CompareTo(b.skillID);
                return b.level.CompareTo(a.level);
            });
        }

        /// <summary>
        /// The icon state of the pet now fighting, or null.
        /// </summary>
        public static FairyIconstate FindUsingPetData(FairyIconstateList list)
        {
            if (list == null || list.iconState == null || Global.Data.FightingPetList == null)
            {
                return null;
            }
            for (int i = 0; i < list.iconState.Count; i++)
            {
                for (int j = 0; j < Global.Data.FightingPetList.Count; j++)
                {
                    if (Global.Data.FightingPetList[j] == list.iconState[i].fairyID)
                    {
                        return list.iconState[i];
                    }
                }
            }
            return null;
        }

        public static void Send_GetSkillScheme()
        {
            ModuleManager.Instance.GetUILogic<SkillUIModule>().SendData(string.Format("{0}", Global.Data.RoleID), TCPGameServerCmds.CMD_SPR_GET_SKILL_SCHEME);
        }

        public static void Send_UseSkillOrder(string order)
        {
            ModuleManager.Instance.GetUILogic<SkillUIModule>().SendData(string.Format("{0}:{1}", Global.Data.RoleID, order), TCPGameServerCmds.CMD_SPR_MODIFY_SKILL_SCHEME);
        }

        public void Send_SaveSkillOrder(int type, string order)
        {
            SendData(string.Format("{0}:{1}:{2}", Global.Data.RoleID, type, order), TCPGameServerCmds.CMD_SPR_MODIFY_SKILL_SCHEME);
        }

        public static void Send_ResetTabName(int pos, string name)
        {
            ModuleManager.Instance.GetUILogic<SkillUIModule>().SendData(string.Format("{0}:{1}:{2}", Global.Data.RoleID, pos, name), TCPGameServerCmds.CMD_SPR_MODIFY_SKILL_SCHEME_NAME);
        }

        public static void Send_UnLockTab(int pos)
        {
            ModuleManager.Instance.GetUILogic<SkillUIModule>().SendData(string.Format("{0}:{1}", Global.Data.RoleID, pos), TCPGameServerCmds.CMD_SPR_MODIFY_SKILL_SCHEME_UNLOCK);
        }
    }
}
