/*
 * Shop page rows loaded from XML, each with a tab ID, a page ID and a name; the two static helpers
 * scan every row the ConfigVO singleton holds.
 */
using WELDAZO;
using Mellalia.Contract;
using Mellalia.Xml;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    public class ShangChengFenYeVO : TableVO
    {
        public int TabID;
        public int FenYeID;
        public string Name;
        
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseInt("TabID", ref this.TabID);
            xml.ParseInt("FenYeID", ref this.FenYeID);
            xml.ParseStr("Name", ref this.Name);
        }

        /// <summary>
        /// Copies the dictionary values into a new list, so callers can change the list without
        /// touching the table; the order follows dictionary enumeration.
        /// </summary>
        public static List<ShangChengFenYeVO> GetAllFenYeData()
        {
            var result = new List<ShangChengFenYeVO>();
            Dictionary<int, ShangChengFenYeVO> configList= ConfigVO<ShangChengFenYeVO>.Instance.GetData();
            foreach (var config in configList)
            {
                result.Add(config.Value);
            }
            return result;
        }

        /// <summary>
        /// Returns the first row whose TabID or FenYeID equals value, or null if none does; if one
        /// row has TabID 5 and another has FenYeID 5, whichever is enumerated first wins.
        /// </summary>
        public static ShangChengFenYeVO GetFenYeVoByValue(int value)
        {
            Dictionary<int, ShangChengFenYeVO> configList = ConfigVO<ShangChengFenYeVO>.Instance.GetData();
            foreach (var config in configList)
            {
                ShangChengFenYeVO fenyeVO = config.Value;
                if (fenyeVO.TabID == value || fenyeVO.FenYeID == value)
                {
                    return fenyeVO;
                }
            }
            return null;
        }
    }
}
