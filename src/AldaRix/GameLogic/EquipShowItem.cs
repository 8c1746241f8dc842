/*
 * Holds one showcase row with a boss ID, localised attribute texts, a displayed combat power and
 * one equipment ID per occupation. The static lookup finds a row by ID and then picks the entry
 * for the player's occupation.
 */
using AldaRix.GameFramework;
using Mellalia.Contract;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class EquipShowItem : TableVO
    {
        //Boss ID
        public int BOSSID;
        //卓越属性
        public string _ExcellentAttr;
        public string ExcellentAttr
        {
            get { return MultiLangModule.GetLangConfig(_ExcellentAttr); }
        }
        //Key 为 套装ID
        public string SuitGroupAttr_Key;
        public string SuitGroupAttr
        {
            get { return MultiLangModule.GetLangConfig(SuitGroupAttr_Key); }
        }
        //显示战力
        public string ZhanLi;
        //套装ID
        public int[] EquipID;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            EquipID = xml.GetAttributeIntArray("EquipID", ',');
            _ExcellentAttr = xml.GetAttributeStr("ExcellentAttr");
            SuitGroupAttr_Key = xml.GetAttributeStr("SuitGroupAttr");
            ZhanLi = xml.GetAttributeStr("ZhanLi");
        }

        /// <summary>
        /// The argument is used as the row key; the result is 0 when no row has that key.
        /// </summary>
        public static int GetGoodsIdByGoodsId(int vGoodsId)
        {
            EquipShowItem item = ConfigVO<EquipShowItem>.Instance.GetData(vGoodsId);
            int gId = 0;
            if (item != null)
            {
                gId = item.GetGoodsIdByOccupation();
            }
            return gId;
        }

        /// <summary>
        /// 根据职业取出Id
        /// </summary>
        public int GetGoodsIdByOccupation()
        {
            // EquipID is indexed by the player's occupation index. With "101,102,103", index 1
            // gives 102, and index 3 gives 0 because the array is too short.
            int mCareer = UtilityFunctions.GetOccupationIndex();
            if (!UtilityFunctions.IsNullOrEmpty(EquipID))
            {
                if (EquipID.Length > mCareer)
                {
                    return EquipID[mCareer];
                }
                else
                    return 0;
            }
            else
                return 0;
        }

    }
}
