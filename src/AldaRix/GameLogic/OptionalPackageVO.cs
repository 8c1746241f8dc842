using System.Collections.Generic;
using Mellalia.Xml;
using AldaRix.GameFramework;
using static AldaRix.GameFramework.Global;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Reward package row. Its goods list is rebuilt lazily for the current character's occupation.
    /// </summary>
    public class OptionalPackageVO : TableVO
    {
        public List<string> strGoods = new List<string>();

        public List<int> listGoods = new List<int>();

        public int currOcc = -1;
        /// <summary>
        /// Cached per occupation. When the role's OccupationID changes, the list is cleared and
        /// rebuilt on this read.
        /// </summary>
        public List<int> ListGoods
        { 
            get
            {
                if (currOcc != Data.roleData.OccupationID)
                {
                    currOcc = Data.roleData.OccupationID;
                    listGoods.Clear();
                }
                // An empty list is also rebuilt on every read, so a package whose goods all
                // resolve to 0 is re-parsed each time.
                if (listGoods.Count == 0)
                {
                    InitGoodsList();
                }
                return listGoods; 
            }
        }
        public bool isBatch;

        public bool isBind;
        /// <summary>
        /// Once ListGoods is built, listCount and SuitGroupID hold only the entries it kept, so the
        /// three line up by index; allCount and allSuitGroupID keep every entry of the row.
        /// </summary>
        public List<int> listCount = new List<int>();
        public int[] SuitGroupID;
        private List<int> allCount = new List<int>();
        private int[] allSuitGroupID;

        public void ClearGoods()
        {
            if (!UtilityFunctions.IsNullOrEmpty(listGoods))
            {
                listGoods.Clear();
            }
        }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            isBatch = xml.GetAttributeInt("Batch", -1) > 0;
            isBind = xml.GetAttributeInt("Iflock", -1) > 0;
            // Goods entries are kept raw because comma entries pick a value by occupation index,
            // which is only known at read time.
            string[] temps = xml.GetAttributeStringArray("Goods", '|');
            foreach (var temp in temps)
            {
                strGoods.Add(temp);
            }
            var nums = xml.GetAttributeStringArray("Num", '|');
            foreach (var num in nums)
            {
                // int.Parse throws on a non-numeric Num entry, failing the whole row load.
                listCount.Add(int.Parse(num));
            }
            SuitGroupID = xml.GetAttributeIntArray("SuitGroupID", '|');
            allCount.AddRange(listCount);
            allSuitGroupID = SuitGroupID;
        }

        public void InitGoodsList()
        {
            // Without role data the list stays empty, and the next ListGoods read tries again.
            if (Data == null || Data.roleData == null) return;
            int occ = UtilityFunctions.GetOccupationIndex();
            listCount.Clear();
            List<int> suitGroupIDs = new List<int>();
            int entry = 0;
            foreach (var temp in strGoods)
            {
                // An entry with commas gives one item ID per occupation index. An item ID of 0 or
                // less means none for that occupation. Example: "0,5012,0" with occ 1 adds 5012.
                // With occ 0 it adds nothing, and neither its count nor its suit group.
                if (temp.Contains(","))
                {
                    string[] tmp = temp.Split(',');
                    // Throws if occ is beyond the number of comma fields in the entry.
                    int itemId = int.Parse(tmp[occ]);
                    if (itemId > 0)
                    {
                        listGoods.Add(itemId);
                        listCount.Add(allCount[entry]);
                        suitGroupIDs.Add(allSuitGroupID[entry]);
                    }
                }
                else
                {
                    listGoods.Add(int.Parse(temp));
                    listCount.Add(allCount[entry]);
                    suitGroupIDs.Add(allSuitGroupID[entry]);
                }
                entry++;
            }
            SuitGroupID = suitGroupIDs.ToArray();

        }
    }
}
