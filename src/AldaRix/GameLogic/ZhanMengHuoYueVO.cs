/*
 * Holds level rows with three language keys for activity text, an Exp cost, an award percent and a
 * colour. The static helpers walk the loaded table in dictionary enumeration order. They treat
 * each row's Exp as the cost of one level and add the costs up to turn a total into progress, or a
 * level into a total. Their results depend on that order matching level order.
 */
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class ZhanMengHuoYueVO : TableVO
    {
        public string Active1;
        public string Active2;
        public string Active3;
        public int Exp;
        public int AwardPercent;
        public string Color;

        public override void CopyFrom(XElement xml)
        {
            // The ID is read here directly, with -1 as fallback, rather than through
            // base.CopyFrom.
            ID = xml.GetAttributeInt("ID", -1);
            Active1 = xml.GetAttributeStr("Active1");
            Active2 = xml.GetAttributeStr("Active2");
            Active3 = xml.GetAttributeStr("Active3");
            Exp = xml.GetAttributeInt("Exp", -1);
            AwardPercent = xml.GetAttributeInt("AwardPercent", -1);
            Color = xml.GetAttributeStr("Color");
        }

        public string GetActive1_Language()
        {
            return MultiLangModule.GetLangConfig(Active1);
        }

        public string GetActive2_Language()
        {
            return MultiLangModule.GetLangConfig(Active2);
        }

        public string GetActive3_Language()
        {
            return MultiLangModule.GetLangConfig(Active3);
        }

        public static void GetCurExp(int fanRong,out int exp,out int expt)
        {
            Dictionary<int,ZhanMengHuoYueVO> values= ConfigVO<ZhanMengHuoYueVO>.Instance.GetData();
            Dictionary<int, ZhanMengHuoYueVO>.Enumerator etor = values.GetEnumerator();
            exp = 0;
            expt = 1;
            // Keeps a running sum of Exp, and the first row whose sum exceeds fanRong is the
            // current level. For example, Exp 100 and 200 with fanRong 150 give sums 100 then 300,
            // so exp becomes 150 and expt 200. If fanRong reaches the full total, exp stays 0 and
            // expt stays 1.
            int tmpFanRong = 0;
            while (etor.MoveNext())
            {
                tmpFanRong += etor.Current.Value.Exp;
                if( fanRong < tmpFanRong)
                {
                    exp = tmpFanRong - fanRong;
                    expt = etor.Current.Value.Exp;
                    break;
                }
            }
        }

        public static int GetCurTotalExp(int fanRongLv)
        {
            Dictionary<int, ZhanMengHuoYueVO> values = ConfigVO<ZhanMengHuoYueVO>.Instance.GetData();
            int exp = 0;
            Dictionary<int, ZhanMengHuoYueVO>.Enumerator etor = values.GetEnumerator();
            while (etor.MoveNext())
            {
                // Stops at the first key at or above fanRongLv. With keys 1, 2, 3 and fanRongLv 3,
                // only rows 1 and 2 are summed.
                if (etor.Current.Key >= fanRongLv)
                    break;
                exp += etor.Current.Value.Exp;
            }
            return exp;
        }

        public static int GetNextExp(int fanRongLv,out bool max)
        {
            max = false;

            Dictionary<int, ZhanMengHuoYueVO> values = ConfigVO<ZhanMengHuoYueVO>.Instance.GetData();
            // A level equal to the row count counts as the maximum level. In that case it returns
            // the Exp stored under key fanRongLv-1 and sets max.
            if(values.Count == fanRongLv)
            {
                ZhanMengHuoYueVO vo = ConfigVO<ZhanMengHuoYueVO>.Instance.GetData(fanRongLv-1);
                max = true;
                return vo.Exp;
            }

            ZhanMengHuoYueVO levelVO = ConfigVO<ZhanMengHuoYueVO>.Instance.GetData(fanRongLv);
            if (levelVO != null)
            {
                return levelVO.Exp;
            }

            // Falls back to 1 when no row exists for the level.
            return 1;
        }

        public static int GetHaveAwardID()
        {
            Dictionary<int, ZhanMengHuoYueVO> values = ConfigVO<ZhanMengHuoYueVO>.Instance.GetData();
            foreach(KeyValuePair<int, ZhanMengHuoYueVO> item in values)
            {
                // Returns the first row in enumeration order with a positive AwardPercent, or 1 if
                // there is none.
                if (item.Value.AwardPercent > 0)
                    return item.Value.ID;
            }
            return 1;
        }


    }
}
