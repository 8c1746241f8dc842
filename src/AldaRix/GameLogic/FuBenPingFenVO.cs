/*
 * Loads one grade row for a copy from XML and gives it a composite ID built from the copy ID and
 * the grade name.
 */
namespace AldaRix.GameLogic
{
    using Mellalia.Xml;

    public class FuBenPingFenVO : TableVO
    {
        public string PingFenName;
        public int MinFen;
        public int CopyID;
        public int MaxFen;
        public float ExpXiShu;
        public float JinBiXiShu;
        public string Goods;
        public int GoodsList;
        public string RongLZChouJiang;
        public int MinTime;
        public int MaxTime;

        public override void CopyFrom(XElement xml)
        {
            // The XML ID attribute fills CopyID, not ID. PingFenName must be parsed before
            // GenerateKey runs, because the key depends on it.
            xml.ParseInt("ID", ref CopyID);
            xml.ParseStr("PingFenName", ref PingFenName);
            ID = GenerateKey(CopyID, PingFenName);
            xml.ParseInt("MinFen", ref MinFen);
            xml.ParseInt("MaxFen", ref MaxFen);
            xml.ParseFloat("ExpXiShu", ref ExpXiShu);
            xml.ParseFloat("JinBiXiShu", ref JinBiXiShu);
            xml.ParseStr("Goods", ref Goods);
            xml.ParseInt("GoodsList", ref GoodsList);
            xml.ParseStr("RongLZChouJiang", ref RongLZChouJiang);
            xml.ParseInt("MinTime", ref MinTime);
            xml.ParseInt("MaxTime", ref MaxTime);
        }

        /// <summary>
        /// Maps SSS, SS, S, A, B, C and D to 1 through 7 and returns the CopyID parameter times 10
        /// plus that index, so CopyID 1203 with grade "A" gives 12034. A name outside the list
        /// keeps index 1, giving the same key as SSS, and a null name throws on Equals.
        /// </summary>
        public int GenerateKey(int CopyID,string pingFengName)
        {
            int tempid = 1;
            if (pingFengName.Equals("SSS"))
            {
                tempid = 1;
            }
            else if (pingFengName.Equals("SS"))
            {
                tempid = 2;
            }
            else if (pingFengName.Equals("S"))
            {
                tempid = 3;
            }
            else if (pingFengName.Equals("A"))
            {
                tempid = 4;
            }
            else if (pingFengName.Equals("B"))
            {
                tempid = 5;
            }
            else if (pingFengName.Equals("C"))
            {
                tempid = 6;
            }
            else if (pingFengName.Equals("D"))
            {
                tempid = 7;
            }
    
            return CopyID* 10 + tempid;
        }
    }
}
