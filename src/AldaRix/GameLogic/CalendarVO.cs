/*
 * Loads one weekly calendar row from its XML attributes and turns the time slots into start and
 * end HHMM values keyed by slot index. The activity name is translated on each read, while
 * descriptions are translated once at load.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Weekly calendar entry: Days lists the weekdays (1-7), Times the slots as "start-end" in HHMM, '|' separated; Descriptions holds one text per slot.
    /// </summary>
    public class CalendarVO : TableVO
    {
        public string m_ActivityName;
        /// <summary>
        /// The translation runs on every read, and m_ActivityName keeps the raw key from the XML.
        /// </summary>
        public string ActivityName { get { return MultiLangModule.GetLangConfig(m_ActivityName); } }
        public bool IsDisplay;
        public bool HideTime;
        public bool ShowAllTime;
        public int[] Days;
        public string[] Times;
        public string[] Descriptions;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            m_ActivityName = xml.GetAttributeStr("ActivityName");
            // A missing attribute reads as -1, so each of these flags is false unless its value is
            // above 0.
            IsDisplay = xml.GetAttributeInt("IsDisplay", -1) > 0;
            HideTime = xml.GetAttributeInt("HideTime", -1) > 0;
            ShowAllTime = xml.GetAttributeInt("ShowAllTime", -1) > 0;
            Days = xml.GetAttributeIntArray("Days", ',');
            Times = xml.GetAttributeStringArray("Times", '|');
            Descriptions = xml.GetAttributeStringArray("Descriptions", '|');
            // Each description key is replaced in place with its translated text. The loop does
            // nothing when the array is null.
            for (int i = 0; Descriptions != null && i < Descriptions.Length; i++)
            {
                Descriptions[i] = MultiLangModule.GetLangConfig(Descriptions[i]);
            }
        }

        /// <summary>
        /// The weekdays of the entry and, per slot index, its start (timeAToB) and end
        /// (timeStartToB) as HHMM.
        /// </summary>
        public void GetTimeInfo(DateTime dt, out List<int> dayList, out Dictionary<int, int> timeAToB, out Dictionary<int, int> timeStartToB)
        {
            // Days is copied into a new list, and a null Days gives an empty one.
            dayList = new List<int>(Days ?? new int[0]);
            timeAToB = new Dictionary<int, int>();
            timeStartToB = new Dictionary<int, int>();
            for (int i = 0; Times != null && i < Times.Length; i++)
            {
                string[] parts = Times[i].Split('-');
                int start = Global.SafeConvertToInt32(parts[0]);
                timeAToB[i] = start;
                // A slot without '-' uses its start as its end. For example, "1930-2100" gives
                // 1930 and 2100, and "1930" gives 1930 for both.
                timeStartToB[i] = parts.Length > 1 ? Global.SafeConvertToInt32(parts[1]) : start;
            }
        }
    }
}
