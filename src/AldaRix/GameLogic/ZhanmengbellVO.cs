/*
 * Reads alliance bell rows from XML. Parsing each row also records it into two static indexes: the
 * use limit per Type, and the list of distinct item IDs. GetVoByGoodsId scans the loaded table for
 * the row with a given item ID. Nothing shown here clears the static indexes.
 */
using System;
using Mellalia.Xml;
using System.Collections.Generic;
namespace AldaRix.GameLogic
{

    public class ZhanmengbellVO : TableVO
    {
        public static Dictionary<int, int> DicForUseLimit = new Dictionary<int, int>();
        public static List<int> GoodsIdListForAllianceBell = new List<int>();

        public int Type;
        public int ItemID;
        public int Time;
        public int MonsterPool;
        public int UseLimitNum;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseInt("Type", ref Type);
            xml.ParseInt("ItemID", ref ItemID);
            xml.ParseInt("Time", ref Time);
            xml.ParseInt("MonsterPool", ref MonsterPool);
            // The XML attribute LimitTimes fills UseLimitNum.
            xml.ParseInt("LimitTimes", ref UseLimitNum);

            // Only the first row parsed for each Type sets its limit; later rows of the same Type
            // are ignored.
            if (!DicForUseLimit.ContainsKey(Type))
            {
                DicForUseLimit.Add(Type, UseLimitNum);
            }

            // Contains scans the list on each row, which keeps the item IDs unique.
            if(!GoodsIdListForAllianceBell.Contains(ItemID))
            {
                GoodsIdListForAllianceBell.Add(ItemID);
            }

        }

        public static ZhanmengbellVO GetVoByGoodsId(int nGoodsId)
        {
            ZhanmengbellVO returnVo = null;

            Dictionary<int,ZhanmengbellVO> values =ConfigVO<ZhanmengbellVO>.Instance.GetData();
            Dictionary<int, ZhanmengbellVO>.Enumerator etor = values.GetEnumerator();
            // Scans linearly, so the first row in enumeration order with this item ID wins. The
            // result is null when no row matches.
            while (etor.MoveNext())
            {
                if (etor.Current.Value.ItemID == nGoodsId)
                {
                    returnVo = etor.Current.Value;
                    break;
                }
            }
            etor.Dispose();

            return returnVo;
        }
    }

}
