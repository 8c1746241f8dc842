/*
 * Loads the trial event settings from the TaraTrialData XML element into the shared static
 * instance Data, whose fields are then read by callers. Parse overwrites the fields on each call.
 */
using AldaRix.Grid;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameData
{
    public class TaraTrialVOData
    {
        // 进入比赛区间的坐标
        public int FindRoadX = 0;
        public int FindRoadY = 0;


        public int EndTime;                  //结束时间
        public int MultiKillTime;            //连杀持续时间
        public int ReadyTime;                //准备阶段时间
        public Dictionary<int, int> DictVictoryNotice;      //连杀提示
        public int VictoryScore;             //雷鹏城分数上限
        public int[] AwardPoints;            //奖励分数区间
        public int TLSLShowMaxSorce;         //中心NPC的显示分数
        public int DefaultOpenTime;          //活动开放时间(if 雷鹏城还没出生)
        public Vector3 CenterPoints;         //每次地图刷新后的中心点

        /// <summary>
        /// Integer attributes that are missing become -1 through the defaults given here.
        /// </summary>
        public void Parse(XElement xmlRoot)
        {
            XElement TrialDataElement = XmlManager.GetXElement(xmlRoot, "TaraTrialData");
            this.EndTime = TrialDataElement.GetAttributeInt("EndTime", -1);
            this.MultiKillTime = TrialDataElement.GetAttributeInt("MultiKillTime", -1);
            this.ReadyTime = TrialDataElement.GetAttributeInt("ReadyTime", -1);
            this.VictoryScore = TrialDataElement.GetAttributeInt("VictoryScore", -1);
            this.AwardPoints = TrialDataElement.GetAttributeIntArray("AwardPoints", ',');
            this.DefaultOpenTime = TrialDataElement.GetAttributeInt("DefaultOpenTime", -1);
            var findRoad = TrialDataElement.GetAttributeIntArray("DestinationArea", ',');
            // DestinationArea is used only when it has exactly two numbers; otherwise FindRoadX
            // and FindRoadY keep their previous values.
            if (findRoad.Length == 2)
            {
                this.FindRoadX = findRoad[0];
                this.FindRoadY = findRoad[1];
            }

            if (AwardPoints != null && AwardPoints.Length > 0)
            {
                // The shown score is the last entry of AwardPoints, so "100,200,300" gives 300.
                TLSLShowMaxSorce = AwardPoints[AwardPoints.Length - 1];
            }

            // Rebuilt on each Parse, so entries from an earlier load are dropped.
            DictVictoryNotice = new Dictionary<int, int>();
            string strTemp = TrialDataElement.GetAttributeStr("VictoryNotice");
            if (strTemp != null)
            {
                string[] szFactionNotice = XElement.String2StringArray(strTemp, '|');
                if (szFactionNotice != null && szFactionNotice.Length > 0)
                {
                    int[] iParams;
                    int iLen = szFactionNotice.Length;
                    for(int i=0;i<iLen;++i)
                    {
                        // Each '|'-separated item is a "key,value" pair, so "3,10|5,20" yields
                        // {3:10, 5:20}. A repeated key keeps the later value.
                        iParams = XElement.String2IntArray(szFactionNotice[i], ',');
                        DictVictoryNotice[iParams[0]] = iParams[1];
                    }
                }
            }
            int[] tmp = TrialDataElement.GetAttributeIntArray("CenterPoints", ',');
            // The x coordinate is negated, while y and z are taken as given.
            CenterPoints = new Vector3(-tmp[0], tmp[1], tmp[2]);
        }

        public static TaraTrialVOData Data = new TaraTrialVOData();
    }
}
