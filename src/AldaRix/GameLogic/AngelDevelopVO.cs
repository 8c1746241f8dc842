/*
 * Holds one archangel equipment row and answers which row fills a given slot for an occupation and
 * suit. CopyFrom splits RoleType (comma list of occupations) and UnlockSlot (comma list of
 * pipe-separated slot groups) into two parallel lists. UseSlotList maps an occupation to its slot
 * group through those lists. GetLockVo prefers a matching unequipped item from the default bag tab
 * via GetArchangeInBag, and only then scans the whole config table. Both paths filter by suit,
 * OccupationRight and slot membership. OccupationRight looks up the goods table by this row's own
 * ID.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using Server.Data;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class AngelDevelopVO : TableVO
    {
        public string _Name_Key;
        public string Name { get { return MultiLangModule.GetLangConfig(_Name_Key); } }
        public string RoleType;
        public string UnlockSlot;
        public int SuitAttribute;
        public string FashionID;
        public int NextStarEquip;
        public int StarLv;
        public string AngelsAttr;
        public float BaseAttrIncrease;
        public string AngelsAttrNameColour;
        public string AngelsAttrNumColour;
        public int StarUpCostItem;
        public int StarUpCostItemNum;
        public int MoneyType;
        public int Cost;
        public int SuitInstructionId;
        public string ResolveItems;
        public int AmplifyValue;
        public int AmplifyAttrID;
        /// <summary>
        /// Overwritten by every UseSlotList call, so it only reflects the most recent occupation
        /// asked for.
        /// </summary>
        public List<int> m_UseSlotList;
        public List<float> AttribList;
        /// <summary>
        /// Parallel to SlotOccuList: the occupation at position i owns the slot group at position
        /// i.
        /// </summary>
        private List<int> OccupationList = new List<int>();
        private List<string> SlotOccuList = new List<string>();
        public int ReLifeEquip;
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseStr("Name", ref _Name_Key);
            xml.ParseStr("RoleType", ref RoleType);
            xml.ParseStr("UnlockSlot",ref UnlockSlot);
            xml.ParseInt("SuitAttribute", ref SuitAttribute);
            xml.ParseStr("FashionID", ref FashionID);
            xml.ParseInt("NextStarEquip", ref NextStarEquip);
            xml.ParseInt("StarLv", ref StarLv);
            xml.ParseStr("AngelsAttr", ref AngelsAttr);
            xml.ParseFloat("BaseAttrIncrease", ref BaseAttrIncrease);
            xml.ParseStr("AngelsAttrNameColour", ref AngelsAttrNameColour);
            xml.ParseStr("AngelsAttrNumColour", ref AngelsAttrNumColour);
            xml.ParseInt("StarUpCostItem", ref StarUpCostItem);
            xml.ParseInt("StarUpCostItemNum", ref StarUpCostItemNum);
            xml.ParseInt("MoneyType", ref MoneyType);
            xml.ParseInt("Cost", ref Cost);
            xml.ParseInt("SuitInstructionId", ref SuitInstructionId);
            xml.ParseStr("ResolveItems", ref ResolveItems);
            xml.ParseInt("AmplifyValue", ref AmplifyValue);
            xml.ParseInt("AmplifyAttrID", ref AmplifyAttrID);
            xml.ParseInt("ReLifeEquip", ref ReLifeEquip);
            // The lists are rebuilt after all attributes are read, because they derive from
            // RoleType, UnlockSlot and AngelsAttr.
            OccupationList = UtilityFunctions.ConvertStringToIntList(RoleType, ",");
            SlotOccuList = UtilityFunctions.ConvertStringToStringList(UnlockSlot, ",");
            AttribList = UtilityFunctions.ConvertStringToFloatList(AngelsAttr, ",");
        }

        /// <summary>
        /// Finds the occupation's position in OccupationList and splits that position's UnlockSlot
        /// entry on '|'. For RoleType "1,2" and UnlockSlot "3|4,5", occupation 2 gives [5]. An
        /// occupation not in the list keeps position 0 and gets the first group, [3,4]. Too few
        /// groups leaves the text empty before it is converted.
        /// </summary>
        public List<int> UseSlotList(int vOccupationID)
        {
            string tmp = string.Empty;
            int pos = 0;
            if (!UtilityFunctions.IsNullOrEmpty(OccupationList))
            {
                for (int i = 0; i < OccupationList.Count; i++)
                {
                    if (OccupationList[i] == vOccupationID)
                    {
                        pos = i;
                        break;
                    }
                }
            }
            if (SlotOccuList != null && SlotOccuList.Count > pos)
            {
                tmp = SlotOccuList[pos];
            }
            m_UseSlotList = UtilityFunctions.ConvertStringToIntList(tmp, "|");
            return m_UseSlotList;
        }

        /// <summary>
        /// Keeps AngelsAttr up to its last comma, then appends "|AmplifyAttrID,BaseAttrIncrease".
        /// For AngelsAttr "1,2,3", AmplifyAttrID 7 and BaseAttrIncrease 0.5 this gives "1,2|7,0.5".
        /// </summary>
        public string GetAttributes()
        {
            string retStr = AngelsAttr;
            retStr = retStr.Substring(0, retStr.LastIndexOf(','));
            retStr = retStr + "|" + AmplifyAttrID.ToString() + "," + BaseAttrIncrease.ToString(); ;
            return retStr;
        }

        /// <summary>
        /// Bag contents win over the static table, so the returned row is the one the player
        /// actually holds when one fits. The table scan returns the first row, in dictionary order,
        /// of the requested suit that fits the current occupation and contains the slot.
        /// </summary>
        public static AngelDevelopVO GetLockVo(int vSlotIndex, int vOccupationEnum, int vSuitId)
        {
            AngelDevelopVO tmpVo = null;
            tmpVo = GetArchangeInBag(vSlotIndex, vOccupationEnum, vSuitId);
            if (tmpVo != null)
            {
                return tmpVo;
            }
            Dictionary<int, AngelDevelopVO> tmpDic = ConfigVO<AngelDevelopVO>.Instance.GetData();
            if (UtilityFunctions.IsNullOrEmpty(tmpDic))
            {
                return null;
            }
            Dictionary<int, AngelDevelopVO>.Enumerator iter = tmpDic.GetEnumerator();
            bool found = false;
            while (iter.MoveNext())
            {
                tmpVo = iter.Current.Value;
                // Rows of a different suit are skipped before any slot lookup.
                if (tmpVo != null && tmpVo.SuitAttribute != vSuitId)
                {
                    continue;
                }
                // The first same-suit row with no slot group for this occupation ends the scan
                // with a null result, even if later rows could match.
                if (tmpVo != null && UtilityFunctions.IsNullOrEmpty(tmpVo.UseSlotList(vOccupationEnum)))
                {
                    tmpVo = null;
                    break;
                }
                // When the loop runs out without a break, no row matched and null is returned.
                if (tmpVo != null && tmpVo.OccupationRight() && tmpVo.UseSlotList(vOccupationEnum).Contains(vSlotIndex))
                {
                    found = true;
                    break;
                }
            }
            iter.Dispose();
            return found ? tmpVo : null;
        }

        /// <summary>
        /// Considers only default-tab items whose Using value is below EBagUsingType.Equip, that
        /// are archangel equipment, and that have a config row of the current occupation and the
        /// requested suit. Among those whose slot group contains vSlotIndex, the highest ID is
        /// kept.
        /// </summary>
        public static AngelDevelopVO GetArchangeInBag(int vSlotIndex, int vOccupationID, int vSuitId)
        {
            List<GoodsData> tmpGoodsDataList = BagCangKuManager.GetGoodsDataListByBagType(BagSystemConstDefine.BAG_DEFAULT_TAB);
            if (UtilityFunctions.IsNullOrEmpty(tmpGoodsDataList))
            {
                return null;
            }
            AngelDevelopVO tmpVo = null;
            for (int index = 0; index < tmpGoodsDataList.Count; index++)
            {
                GoodsData tmpGoodsData = tmpGoodsDataList[index];
                if (tmpGoodsData != null && tmpGoodsData.Using < (int)EBagUsingType.Equip)
                {
                    bool isArchangel = GoodsManager.IsArchangelEquipments(tmpGoodsDataList[index].GoodsID);
                    if (!isArchangel)
                    {
                        continue;
                    }
                    AngelDevelopVO tmpData = ConfigVO<AngelDevelopVO>.Instance.GetData(tmpGoodsDataList[index].GoodsID);
                    if (tmpData == null || !tmpData.OccupationRight())
                    {
                        continue;
                    }
                    if (vSuitId != tmpData.SuitAttribute)
                    {
                        continue;
                    }
                    // This loop only writes a diagnostic log line per allowed slot and does not
                    // affect the result.
                    for (int j = 0; j < tmpData.UseSlotList(vOccupationID).Count; j++)
                    {
                        UtilityFunctions.LorvezaTestLog(string.Format("职业Id是{0},查找的天器是{1}   槽位限制是{2}", vOccupationID, vSlotIndex, tmpData.UseSlotList(vOccupationID)[j]));
                    }
                    if (tmpData.UseSlotList(vOccupationID).Contains(vSlotIndex))
                    {
                        if (tmpVo == null) tmpVo = tmpData;
                        else if (tmpData.ID > tmpVo.ID) tmpVo = tmpData;
                    }
                }
            }
            return tmpVo;
        }

        /// <summary>
        /// Returns the largest StarLv in the table, or 0 when the table is empty.
        /// </summary>
        public static int GetRisingStarMaxNum()
        {
            int returnInt = 0;
            Dictionary<int, AngelDevelopVO> tmpDic = ConfigVO<AngelDevelopVO>.Instance.GetData();
            if (UtilityFunctions.IsNullOrEmpty(tmpDic))
            {
                return returnInt;
            }
            Dictionary<int, AngelDevelopVO>.Enumerator iter = tmpDic.GetEnumerator();
            while (iter.MoveNext())
            {
                if (iter.Current.Value.StarLv > returnInt)
                {
                    returnInt = iter.Current.Value.StarLv;
                }

            }
            iter.Dispose();
            return returnInt;
        }

        public static AngelDevelopVO GetVoByWeaponID(int id)
        {
            AngelDevelopVO tmpVo = ConfigVO<AngelDevelopVO>.Instance.GetData(id);
            return tmpVo;
        }
        /// <summary>
        /// The goods row is looked up with this row's own ID, so the rule relies on archangel rows
        /// sharing IDs with the goods table.
        /// </summary>
        public bool OccupationRight()
        {
            GoodVO good = FlatBufferVO<GoodVO>.Instance.GetData(ID);
            return GoodsManager.IsCurrentOccupationEquip(good);
        }
    }
}
