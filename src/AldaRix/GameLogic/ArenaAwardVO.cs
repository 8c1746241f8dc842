/*
 * Holds one arena award tier per league, parsed from XML, including its award items. Static
 * helpers collect a league's tiers in table order and find the tier covering a rank. They also
 * build the rank-range text for a tier from the previous tier's Location.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using Server.Data;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class ArenaAwardVO : TableVO
    {
        public int ArenaLeagueID;
        public int Location;
        public int Prestige;
        public string Bulletin;
        public int TitleRegister;
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseInt("ArenaLeagueID", ref ArenaLeagueID);
            xml.ParseInt("Location", ref Location);
            xml.ParseInt("Prestige", ref Prestige);
            xml.ParseStr("Bulletin", ref Bulletin);
            xml.ParseInt("TitleRegister", ref TitleRegister);
            // AwardShow is "id,count|id,count". Empty segments and segments without exactly two
            // parts are skipped. A repeated id makes Dictionary.Add throw.
            string showStr = "";
            xml.ParseStr("AwardShow", ref showStr);
            string[] awardStrArr = showStr.Split(new char[1] { '|' });
            if (awardStrArr != null && awardStrArr.Length != 0)
            {
                for (int i = 0; i < awardStrArr.Length; i++)
                {
                    if (!string.IsNullOrEmpty(awardStrArr[i]))
                    {
                        string[] splitArr = awardStrArr[i].Split(new char[1] { ',' });
                        if (splitArr != null && splitArr.Length == 2)
                        {
                            AllAwards.Add(LibExt.SafeToInt32(splitArr[0]), LibExt.SafeToInt32(splitArr[1]));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 根据RankId 获取排行奖励
        /// </summary>
        /// <param name="LeagueRank"></param>
        /// <returns></returns>
        public static ArenaAwardVO GetArenaAwardVoByRankId(int LeagueID, int LeagueRank)
        {
            // 获取当前联赛杯的奖励档次
            List<ArenaAwardVO> listForArenaAwardVo = GetListForArenaAwardVoByRankId(LeagueID);
            // Tiers are visited in the order GetListForArenaAwardVoByRankId returns them, with
            // Location as each tier's upper rank bound. For Locations 1,3,10 and rank 5, the tier
            // with Location 10 is returned. A rank above the last Location gives null.
            ArenaAwardVO theArenaAwardVo = null;
            for (int i = 0; i < listForArenaAwardVo.Count; i++)
            {
                if (LeagueRank <= listForArenaAwardVo[i].Location)
                {
                    theArenaAwardVo = listForArenaAwardVo[i];
                    break;
                }
                else if (i + 1 < listForArenaAwardVo.Count && LeagueRank > listForArenaAwardVo[i].Location && LeagueRank < listForArenaAwardVo[i + 1].Location)
                {
                    theArenaAwardVo = listForArenaAwardVo[i + 1];
                    break;
                }
            }
            return theArenaAwardVo;
        }

        /// <summary>
        /// 根据RankId 获取排行奖励
        /// </summary>
        /// <param name="nRankId"></param>
        /// <returns></returns>
        public static List<ArenaAwardVO> GetListForArenaAwardVoByRankId(int nRankId)
        {
            // Despite the name, nRankId is compared with ArenaLeagueID, so this collects every
            // tier of one league in dictionary order. The dict local is not used.
            List<ArenaAwardVO> listForArenaAwardVo = new List<ArenaAwardVO>();
            Dictionary<int, ArenaAwardVO> dict = ConfigVO<ArenaAwardVO>.Instance.GetData();
            var iter = ConfigVO<ArenaAwardVO>.Instance.GetData().GetEnumerator();
            while (iter.MoveNext())
            {
                ArenaAwardVO vo = iter.Current.Value;
                if (vo.ArenaLeagueID == nRankId)
                {
                    listForArenaAwardVo.Add(vo);
                }
            }
            iter.Dispose();
            return listForArenaAwardVo;
        }

        /// <summary>
        /// Index 0 yields "1" or "1~Location". A positive index uses the tier at nIndex-1 in the
        /// league list as the lower bound. With a previous Location of 3, a current Location of 10
        /// gives "4~10" and 4 gives "4". Unknown ids or out-of-range indexes give an empty string.
        /// </summary>
        public static string GetAwardRankingExplainById(int nAwardId, int nIndex)
        {
            string strRankingExplain = string.Empty;
            ArenaAwardVO tmpVO = ConfigVO<ArenaAwardVO>.Instance.GetData(nAwardId);
            if (tmpVO != null)
            {
                if (nIndex == 0)
                {
                    if (tmpVO.Location == 1)
                    {
                        strRankingExplain = tmpVO.Location.ToString();
                    }
                    else
                    {
                        strRankingExplain = string.Format("1~{0}", tmpVO.Location.ToString());
                    }
                }
                else if (nIndex > 0)
                {
                    List<ArenaAwardVO> listAward = GetListForArenaAwardVoByRankId(tmpVO.ArenaLeagueID);
                    if (listAward != null && listAward.Count > nIndex)
                    {
                        ArenaAwardVO preTempVO = listAward[nIndex - 1];
                        if (preTempVO != null)
                        {
                            if (preTempVO.Location + 1 == tmpVO.Location)
                            {
                                strRankingExplain = tmpVO.Location.ToString();
                            }
                            else
                            {
                                strRankingExplain = string.Format("{0}~{1}", (preTempVO.Location + 1).ToString(), tmpVO.Location.ToString());
                            }
                        }
                    }
                }
            }
            return strRankingExplain;
        }

        /// <summary>
        /// Filled by CopyFrom; the initializer runs first, so the dictionary is never null when
        /// parsing adds to it.
        /// </summary>
        public Dictionary<int, int> AllAwards = new Dictionary<int, int>();
    }
}
