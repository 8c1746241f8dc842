/*
 * Holds one boss row from the devil trial, pairing a summoning item ID with a boss ID. CopyFrom
 * reads both from XML, and CheckIsSummonBossGood scans every loaded row to tell whether an item ID
 * is one of the summoning items.
 */
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 无天试炼中的恶魔试炼副本boss配置
    /// </summary>
    [System.Serializable]
    public class ZoneDevilVO : TableVO
    {
        /// <summary>
        /// 道具id
        /// </summary>
        public int PropId;
        /// <summary>
        /// BossId
        /// </summary>
        public int BossId;

        public override void CopyFrom(Mellalia.Xml.XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            PropId = xml.GetAttributeInt("PropId", -1);
            BossId = xml.GetAttributeInt("BossId", -1);
        }

        /// <summary>
        /// 检查某道具是否为恶魔试炼中召唤魔神的道具
        /// </summary>
        public static bool CheckIsSummonBossGood(int id)
        {
            bool result = false;
            // Scans the rows in order and stops at the first PropId match; a null list or no match
            // gives false.
            List<ZoneDevilVO> list = ConfigVO<ZoneDevilVO>.Instance.GetDataList();
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].PropId == id)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }
    }
}
