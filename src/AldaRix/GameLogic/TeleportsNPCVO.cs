/*
 * Indexes teleport NPCs by map as rows load, and answers queries for the player's current map.
 * CopyFrom creates the two static dictionaries on first use and appends each row, by map ID, to a
 * list of rows and to a list of NPC IDs. NeedNPCTeleport and GetNpcList call ConfigVO Init when
 * their dictionary is still null. The other lookups use TeleportsDict directly, so it must already
 * exist when they run.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using Mellalia.Xml;
using System.Xml.XPath;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
    public class TeleportsNPCVO : TableVO
    {
        public static Dictionary<int, List<TeleportsNPCVO>> TeleportsDict = null;
        public static Dictionary<int, List<int>> TeleportsIdDict = null;

        public int MapId;
        public int NPCID;
        public Point NpcPoint;
        public int Radius;
        public int JunTuanId;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            this.MapId = xml.GetAttributeInt("MapId", -1);
            this.NPCID = xml.GetAttributeInt("NPCID", -1);
            this.Radius = xml.GetAttributeInt("Radius", -1);
            this.JunTuanId = xml.GetAttributeInt("JunTuanId", -1);
            // JunTuanId values below 2, including the missing-attribute -1, become 0, which
            // GetNearestNpcPoint treats as open to any juntuanId.
            if (JunTuanId < 2)
                JunTuanId = 0;
            String[] arrNpcPoint = xml.GetAttributeStr("Location").Split(',');
            // Location must have the form "x,y"; otherwise NpcPoint keeps its default.
            if (arrNpcPoint != null && arrNpcPoint.Length == 2)
                NpcPoint = new Point(ConvertExt.SafeConvertToInt32(arrNpcPoint[0]), ConvertExt.SafeConvertToInt32(arrNpcPoint[1]));

            if ( TeleportsDict == null)
                TeleportsDict = new Dictionary<int, List<TeleportsNPCVO>>();
            if (TeleportsIdDict == null)
                TeleportsIdDict = new Dictionary<int, List<int>>();
            List<TeleportsNPCVO> temp = null;
            if (TeleportsDict.TryGetValue(MapId, out temp))
            {
                temp.Add(this);
            }
            else
            {
                temp = new List<TeleportsNPCVO>();
                temp.Add(this);
                TeleportsDict[MapId] = temp;
            }

            List<int> tempID = null;
            if (TeleportsIdDict.TryGetValue(MapId, out tempID))
            {
                tempID.Add(NPCID);
            }
            else
            {
                tempID = new List<int>();
                tempID.Add(NPCID);
                TeleportsIdDict[MapId] = tempID;
            }
            
        }
        //是否需要进行NPC传送
        public static bool NeedNPCTeleport()
        {
            if (TeleportsDict == null)
                ConfigVO<TeleportsNPCVO>.Instance.Init();

            return TeleportsDict.ContainsKey(Global.Data.roleData.MapCode);
        }

        /// <summary>
        /// Among NPCs on the current map whose JunTuanId is 0 or equals juntuanId, returns the one
        /// with the smallest Point.Distance to curPoint, keeping the earlier one on a tie. With no
        /// map entry or no eligible NPC, npcId stays 0 and Point.zero is returned.
        /// </summary>
        public static Point GetNearestNpcPoint(int juntuanId, Point curPoint, out int npcId)
        {
            npcId = 0;
            List<TeleportsNPCVO> temp = null;
            if (TeleportsDict.TryGetValue(Global.Data.roleData.MapCode, out temp))
            {
                float lastDistance = -1f;
                int index = -1;
                float distance = 0f;
                for(int i= 0; i < temp.Count; ++i)
                {
                    if (temp[i].JunTuanId > 0 && juntuanId != temp[i].JunTuanId)
                        continue;
                    distance = Point.Distance(curPoint, temp[i].NpcPoint);
                    if (lastDistance < 0f || distance < lastDistance)
                    {
                        index = i;
                        lastDistance = distance;
                    }
                }
                if (index >= 0)
                {
                    npcId = temp[index].NPCID;
                    return temp[index].NpcPoint;
                }
            }
            return Point.zero;
        }

        public static List<TeleportsNPCVO> GetTeleportNPCVOList()
        {
            List<TeleportsNPCVO> dict = null;
            if (TeleportsDict.TryGetValue(Global.Data.roleData.MapCode, out dict))
            {
                return dict;
            }
            return null;
        }

        /// <summary>
        /// Returns the stored list itself, so changes made by the caller show up in the index.
        /// Returns null when the current map has no teleport NPCs.
        /// </summary>
        public static List<int> GetNpcList()
        {
            if (TeleportsIdDict == null)
                ConfigVO<TeleportsNPCVO>.Instance.Init();
            List<int> dict = null;
            if (TeleportsIdDict.TryGetValue(Global.Data.roleData.MapCode, out dict))
            {
                return dict;
            }
            return null;
        }

        /// <summary>
        /// Returns the first row on the current map with the given NPC ID, or null if there is
        /// none.
        /// </summary>
        public static TeleportsNPCVO GetTeleportNPCVO(int npc)
        {
            List<TeleportsNPCVO> dict = null;
            if (TeleportsDict.TryGetValue(Global.Data.roleData.MapCode, out dict))
            {
                for (int i = 0; i < dict.Count; ++i)
                {
                    if (npc == dict[i].NPCID)
                        return dict[i];
                }
            }
            return null;
        }
    }
}
