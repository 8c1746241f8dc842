/*
 * Provides lookups for ranking boards. PaiHangVO config rows are indexed by BangDanType into a
 * static dictionary the first time GetPaiHangVO runs. IsZhanMengType classifies five ranking
 * types. GetListViewIndexByRoleId finds a role's 1-based position in a ranking list. Both send
 * methods forward by name to a static method on a hotfix type.
 */
using System.Collections.Generic;
using ProtoBuf;
using Server.Data;
using Server.Tools;
using AldaRix.GameFramework;
using AldaRix.Network;
using Framework.Hotfix;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class PaiHangModule : LogicModuleBase
    {
        /// <summary>
        /// Static cache that stays null until the first GetPaiHangVO call. It is shared by all
        /// instances and is not rebuilt after it is filled.
        /// </summary>
        public static Dictionary<int, PaiHangVO> PaiHangVODic = null;

        public Dictionary<int, PaiHangData> PaiHangDataDic = new Dictionary<int, PaiHangData>();

        /// <summary>
        /// True only for the five ZhanMeng_* types listed; any other value, including an unknown
        /// one, gives false.
        /// </summary>
        public static bool IsZhanMengType(int type)
        {
            if (type == (int)PaiHangTypes.ZhanMeng_BaoShi_Sorce || type == (int)PaiHangTypes.ZhanMeng_Day_Sorce ||
                type == (int)PaiHangTypes.ZhanMeng_EL_Sorce || type == (int)PaiHangTypes.ZhanMeng_ClanRace_Sorce
                || type == (int)PaiHangTypes.ZhanMeng_Dared_Boss_Sorce)
            {
                return true;
            }
            return false;
        }

        public static PaiHangVO GetPaiHangVO(int typeId)
        {
            if (PaiHangVODic == null)
            {
                PaiHangVODic = new Dictionary<int, PaiHangVO>();
                List<PaiHangVO> _configs = ConfigVO<PaiHangVO>.Instance.GetDataList();
                for (int i=0;i< _configs.Count;i++)
                {
                    // Rows that share a BangDanType overwrite each other, so the last one in list
                    // order wins.
                    PaiHangVODic[_configs[i].BangDanType] = _configs[i];
                }
            }

            PaiHangVO vo = null;

            // An unknown typeId leaves vo null, so callers receive null rather than an exception.
            PaiHangVODic.TryGetValue(typeId, out vo);

            return vo;
        }

        /// <summary>
        /// Returns the 1-based position; for example, a match at index 2 gives 3. A null list or an
        /// absent role also gives 1, so the result cannot tell first place from not found.
        /// </summary>
        public int GetListViewIndexByRoleId(PaiHangData data, long roleId)
        {
            if (data.PaiHangList != null)
            {
                for (int i= 0; i < data.PaiHangList.Count; i++)
                {
                    if (data.PaiHangList[i].RoleID == roleId)
                    {
                        return (i + 1);
                    }
                }
            }
            return 1;
        }

        public void Send_GetRankListData(int type, int param = 0)
        {
            // The call goes through HotfixManager by string name. Renaming the hotfix class or its
            // method breaks the call without a compile error. Send_GetRankListData2 is the same
            // call reachable without an instance.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.PaiHangHotfixModule", "Send_GetRankListData", type, param);
        }

        public static void Send_GetRankListData2(int type, int param = 0)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.PaiHangHotfixModule", "Send_GetRankListData", type, param);
        }
    }
}
