using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Rank rows of the demon dungeon score board; rows with ShowSeat above 0 are the ones shown, in ShowSeat order.
    /// </summary>
    public class DemonFubenScoreVO : TableVO
    {
        public int MaxNum;
        public int ShowSeat;
        public string AwardIcon;
        public string m_RankName;
        public string RankName { get { return MultiLangModule.GetLangConfig(m_RankName); } }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            MaxNum = xml.GetAttributeInt("MaxNum", -1);
            ShowSeat = xml.GetAttributeInt("ShowSeat", -1);
            AwardIcon = xml.GetAttributeStr("AwardIcon");
            m_RankName = xml.GetAttributeStr("RankName");
        }

        public static List<DemonFubenScoreVO> ShowRankList = new List<DemonFubenScoreVO>();

        /// <summary>
        /// Name of the first row (by ID) whose MaxNum is at least rank.
        /// </summary>
        public static string GetRankName(int rank)
        {
            List<DemonFubenScoreVO> list = ConfigVO<DemonFubenScoreVO>.Instance.GetDataList();
            for (int i = 0; i < list.Count; i++)
            {
                if (rank <= list[i].MaxNum)
                {
                    return list[i].RankName;
                }
            }
            return string.Empty;
        }
    }
}
