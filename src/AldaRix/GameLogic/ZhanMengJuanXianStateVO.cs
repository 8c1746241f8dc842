/*
 * Loads JuanXian state rows, and each CopyFrom call appends its row to the static States list, so
 * list order is load order. The static helpers use that list to turn an accumulated ZiJin amount
 * into a state index, read a state's threshold, sum all thresholds, or subtract the previous
 * threshold.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameLogic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class ZhanMengJuanXianStateVO : TableVO
    {
        /// <summary>
        /// Every CopyFrom call appends here, and the list is not cleared in this class; index i is
        /// the i-th row loaded.
        /// </summary>
        public static List<ZhanMengJuanXianStateVO> States = new List<ZhanMengJuanXianStateVO>();

        public Dictionary<int, int> AwardDict = new Dictionary<int, int>();
        public int NeedZiJin;
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);

            // GoodsID holds '|'-separated "id,count" pairs. Pairs without exactly two parts are
            // skipped. A repeated id makes Dictionary.Add throw ArgumentException.
            string[] rewards = xml.GetAttributeStringArray("GoodsID", '|');
            for (int i = 0; i < rewards.Length; i++)
            {
                string reward = rewards[i];
                string[] items = reward.Split(',');
                if (items.Length == 2)
                {
                    AwardDict.Add(items[0].SafeConvertToInt32(), items[1].SafeConvertToInt32());
                }
            }
            
            NeedZiJin = xml.GetAttributeInt("NeedZiJin");
            States.Add(this);
        }

        /// <summary>
        /// Returns the index of the first state whose NeedZiJin is above zijin, or States.Count
        /// once zijin reaches the last threshold. Example: thresholds 100, 300 and 600 give 0 for
        /// 50, 1 for 100 and 3 for 600. An empty list returns 0.
        /// </summary>
        public static int GetJuanXianState(int zijin)
        {
            for (int i = 0; i < States.Count; i++)
            {
                ZhanMengJuanXianStateVO data = States[i];
                if (zijin < data.NeedZiJin) return i;
                if (i == States.Count - 1) return States.Count;
            }
            return 0;
        }

        public static int GetStateTotalZiJin()
        {
            int total = 0;
            foreach (var item in States)
            {
                total += item.NeedZiJin;
            }
            return total;
        }

        public static int GetCurZiJin(int state)
        {
            if (state < States.Count && state >= 0)
            {
                return States[state].NeedZiJin;
            }
            return 0;
        }

        /// <summary>
        /// 获取实际上一个捐献等级的子金
        /// </summary>
        /// <param name="state"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public static int GetPreZiJin(int state, int total)
        {
            int zijin = 0;
            // State 0 returns total as is. Otherwise the previous state's NeedZiJin is subtracted,
            // and a total of zero or less gives 0. With thresholds 100 and 300, state 1 and total
            // 250 give 250 - 100 = 150.
            if (state == 0) return total;
            zijin = States[state - 1].NeedZiJin;
            return total > 0 ? total - zijin : 0;
        }
    }
}
