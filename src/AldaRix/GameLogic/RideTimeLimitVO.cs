using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Time-limited card goods that activate a mount.
    /// </summary>
    public class RideTimeLimitVO : TableVO
    {
        public int Rideid;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Rideid = xml.GetAttributeInt("Rideid", -1);
        }

        /// <summary>
        /// IDs of the cards that activate the mount.
        /// </summary>
        public static List<int> GetHorseCardsVO(int rideId)
        {
            List<int> list = new List<int>();
            var itr = ConfigVO<RideTimeLimitVO>.Instance.GetEnumerator();
            while (itr.MoveNext())
            {
                if (itr.Current.Value.Rideid == rideId)
                {
                    list.Add(itr.Current.Key);
                }
            }
            return list;
        }
    }
}
