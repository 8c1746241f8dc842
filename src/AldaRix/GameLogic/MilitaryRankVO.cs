/*
 * Loads military rank rows from XML and looks ranks up across the whole ConfigVO table.
 * GetVOBySorce maps a score to its rank. GetAllRewardVO filters for rows that carry any reward
 * goods, and GetAllRewardGoodsId builds on that filter to collect distinct opened reward goods
 * ids.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Military rank of the trial by score: MinScore up; Jie is the grade inside the rank.
    /// </summary>
    public class MilitaryRankVO : TableVO
    {
        public string m_Name;
        public string Name { get { return MultiLangModule.GetLangConfig(m_Name); } }
        public int Jie;
        public int MinScore;
        public int OpenedGetGoodsId;
        public int NoOpenRwardGoodsId;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            m_Name = xml.GetAttributeStr("Name");
            Jie = xml.GetAttributeInt("Jie", -1);
            MinScore = xml.GetAttributeInt("MinScore", -1);
            OpenedGetGoodsId = xml.GetAttributeInt("OpenedGetGoodsId", -1);
            NoOpenRwardGoodsId = xml.GetAttributeInt("NoOpenRwardGoodsId", -1);
        }

        /// <summary>
        /// The highest rank whose MinScore the score reaches, null below the first.
        /// </summary>
        public static MilitaryRankVO GetVOBySorce(int score)
        {
            MilitaryRankVO result = null;
            var itr = ConfigVO<MilitaryRankVO>.Instance.GetEnumerator();
            while (itr.MoveNext())
            {
                // The scan does not rely on table order: with MinScores 0, 100 and 300, a score of
                // 250 keeps the 100 row. The strict > keeps the first row met when two share a
                // MinScore. A score below every MinScore leaves null.
                if (score >= itr.Current.Value.MinScore && (result == null || itr.Current.Value.MinScore > result.MinScore))
                {
                    result = itr.Current.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// Ranks that give a reward, by ID.
        /// </summary>
        public static List<MilitaryRankVO> GetAllRewardVO()
        {
            List<MilitaryRankVO> list = new List<MilitaryRankVO>();
            List<MilitaryRankVO> all = ConfigVO<MilitaryRankVO>.Instance.GetDataList();
            for (int i = 0; i < all.Count; i++)
            {
                // A row counts when either goods id is positive, so the -1 default never
                // qualifies.
                if (all[i].OpenedGetGoodsId > 0 || all[i].NoOpenRwardGoodsId > 0)
                {
                    list.Add(all[i]);
                }
            }
            return list;
        }

        public static List<int> GetAllRewardGoodsId()
        {
            List<int> list = new List<int>();
            List<MilitaryRankVO> all = GetAllRewardVO();
            for (int i = 0; i < all.Count; i++)
            {
                // Only OpenedGetGoodsId is collected. Duplicates are dropped by a linear Contains,
                // which keeps first-seen order.
                if (all[i].OpenedGetGoodsId > 0 && !list.Contains(all[i].OpenedGetGoodsId))
                {
                    list.Add(all[i].OpenedGetGoodsId);
                }
            }
            return list;
        }
    }
}
