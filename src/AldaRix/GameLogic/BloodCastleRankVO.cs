/*
 * Loads blood castle grade rows from XML and maps a score to the best grade it reaches;
 * GetJudgeStr and GetExp both find that grade through GetVOByScore.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Score grades of the blood castle: a score at or above MinScore earns the grade's image and experience rate.
    /// </summary>
    public class BloodCastleRankVO : TableVO
    {
        public int MinScore;
        public string JudgeImage;
        public float ExpRate;

        public override void CopyFrom(XElement xml)
        {
            // Missing numeric attributes fall back to -1.
            ID = xml.GetAttributeInt("ID", -1);
            MinScore = xml.GetAttributeInt("MinScore", -1);
            JudgeImage = xml.GetAttributeStr("JudgeImage");
            ExpRate = xml.GetAttributeFloat("ExpRate", -1.0f);
        }

        private static BloodCastleRankVO GetVOByScore(int score)
        {
            BloodCastleRankVO result = null;
            var itr = ConfigVO<BloodCastleRankVO>.Instance.GetEnumerator();
            while (itr.MoveNext())
            {
                // Scans every row for the highest MinScore not above score: with rows at 0, 100
                // and 200, a score of 150 picks the 100 row. On equal MinScore the first row met
                // stays. A score below every row gives null.
                if (score >= itr.Current.Value.MinScore && (result == null || itr.Current.Value.MinScore > result.MinScore))
                {
                    result = itr.Current.Value;
                }
            }
            return result;
        }

        public static string GetJudgeStr(int score)
        {
            BloodCastleRankVO vo = GetVOByScore(score);
            // With no grade, this returns an empty image and GetExp returns an experience rate of
            // 0.
            return vo == null ? string.Empty : vo.JudgeImage;
        }

        public static float GetExp(int score)
        {
            BloodCastleRankVO vo = GetVOByScore(score);
            return vo == null ? 0 : vo.ExpRate;
        }
    }
}
