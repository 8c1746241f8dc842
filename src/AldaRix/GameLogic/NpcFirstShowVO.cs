/*
 * Loads NPC first-appearance rows from XML and finds the row for a task. GetNpcFirstShowVOByTaskID
 * scans the table, and IsDisplayAnimation uses its result to decide whether a given NPC gets the
 * introduction.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Introduction card shown the first time an NPC appears during a task; Time is the delay in seconds.
    /// </summary>
    public class NpcFirstShowVO : TableVO
    {
        public int TaskID;
        public int NpcID;
        public float Time;
        public string Action;
        public float CamFocus;
        public string Sequence;
        public int[] Vec3;
        public string m_Word1;
        public string Word1 { get { return MultiLangModule.GetLangConfig(m_Word1); } }
        public string m_Word2;
        public string Word2 { get { return MultiLangModule.GetLangConfig(m_Word2); } }
        public string m_Word3;
        public string Word3 { get { return MultiLangModule.GetLangConfig(m_Word3); } }
        public string m_Word4;
        public string Word4 { get { return MultiLangModule.GetLangConfig(m_Word4); } }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            TaskID = xml.GetAttributeInt("TaskID", -1);
            NpcID = xml.GetAttributeInt("NpcID", -1);
            // Time and CamFocus take -1.0f as the passed default.
            Time = xml.GetAttributeFloat("Time", -1.0f);
            Action = xml.GetAttributeStr("Action");
            CamFocus = xml.GetAttributeFloat("CamFocus", -1.0f);
            Sequence = xml.GetAttributeStr("Sequence");
            Vec3 = xml.GetAttributeIntArray("Vec3", ',');
            m_Word1 = xml.GetAttributeStr("Word1");
            m_Word2 = xml.GetAttributeStr("Word2");
            m_Word3 = xml.GetAttributeStr("Word3");
            m_Word4 = xml.GetAttributeStr("Word4");
        }

        /// <summary>
        /// Camera angle, distance and height of the introduction shot.
        /// </summary>
        public int[] GetVec3()
        {
            // Returns the parsed array itself, so a caller that changes it alters the row.
            return Vec3;
        }

        public static NpcFirstShowVO GetNpcFirstShowVOByTaskID(int taskID)
        {
            // Linear scan in enumerator order. When several rows share a TaskID, only the first
            // one met is ever returned; null is returned when none match.
            var itr = ConfigVO<NpcFirstShowVO>.Instance.GetEnumerator();
            while (itr.MoveNext())
            {
                if (itr.Current.Value.TaskID == taskID)
                {
                    return itr.Current.Value;
                }
            }
            return null;
        }

        public static bool IsDisplayAnimation(int taskID, int npcID)
        {
            NpcFirstShowVO vo = GetNpcFirstShowVOByTaskID(taskID);
            // True only when the task's row names this NPC. An NPC in a second row for the same
            // task is never matched.
            return vo != null && vo.NpcID == npcID;
        }
    }
}
