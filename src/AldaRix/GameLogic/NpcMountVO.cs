/*
 * Loads NPC attachment rows from XML and groups them by NPC on demand. NpcMountBehivor builds its
 * dictionary from the whole ConfigVO table the first time it is read, and returns the same
 * instance after that.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Attachment hung on an NPC, shown only in the listed task, period and weather states and hidden after TaskHide.
    /// </summary>
    public class NpcMountVO : TableVO
    {
        public int NpcID;
        public int ComponentType;
        public string Attachment;
        public int[] TaskShow;
        public int[] PeriodShow;
        public int[] WeatherShow;
        public int TaskHide;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            NpcID = xml.GetAttributeInt("NpcID", -1);
            ComponentType = xml.GetAttributeInt("ComponentType", -1);
            Attachment = xml.GetAttributeStr("Attachment");
            // TaskShow, PeriodShow and WeatherShow are split on ',' into ints.
            TaskShow = xml.GetAttributeIntArray("TaskShow", ',');
            PeriodShow = xml.GetAttributeIntArray("PeriodShow", ',');
            WeatherShow = xml.GetAttributeIntArray("WeatherShow", ',');
            TaskHide = xml.GetAttributeInt("TaskHide", -1);
        }

        /// <summary>
        /// Never rebuilt or cleared here, so rows loaded after the first read do not appear.
        /// </summary>
        private static Dictionary<int, List<NpcMountVO>> mNpcMountBehivor;

        /// <summary>
        /// Rows grouped by NPC, built on first use.
        /// </summary>
        public static Dictionary<int, List<NpcMountVO>> NpcMountBehivor
        {
            get
            {
                if (mNpcMountBehivor == null)
                {
                    mNpcMountBehivor = new Dictionary<int, List<NpcMountVO>>();
                    var itr = ConfigVO<NpcMountVO>.Instance.GetEnumerator();
                    while (itr.MoveNext())
                    {
                        List<NpcMountVO> list;
                        // Each NpcID gets one list. For example, rows 1 and 3 for NPC 20 and row 2
                        // for NPC 30 give {20: [1, 3], 30: [2]}, in enumerator order.
                        if (!mNpcMountBehivor.TryGetValue(itr.Current.Value.NpcID, out list))
                        {
                            list = new List<NpcMountVO>();
                            mNpcMountBehivor.Add(itr.Current.Value.NpcID, list);
                        }
                        list.Add(itr.Current.Value);
                    }
                }
                return mNpcMountBehivor;
            }
        }
    }
}
