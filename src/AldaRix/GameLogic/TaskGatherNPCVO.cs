/*
 * Copies a gather row's XML attributes into public fields, keeping the strings as read; only
 * Describe goes through MultiLangModule.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// How the leader gathers from an NPC: actions per phase, camera animation and turn, and the gathering time.
    /// </summary>
    public class TaskGatherNPCVO : TableVO
    {
        public string Action1;
        public string Action2;
        public string Action3;
        public string Camera;
        public string CamTurn;
        public float CamFocus;
        public string Effect;
        public float RoleTurn;
        public int Time;
        public string m_Describe;
        /// <summary>
        /// Returns the localized text for the stored language key, looked up again on each read
        /// rather than cached.
        /// </summary>
        public string Describe { get { return MultiLangModule.GetLangConfig(m_Describe); } }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Action1 = xml.GetAttributeStr("Action1");
            Action2 = xml.GetAttributeStr("Action2");
            Action3 = xml.GetAttributeStr("Action3");
            Camera = xml.GetAttributeStr("Camera");
            CamTurn = xml.GetAttributeStr("CamTurn");
            // CamFocus and RoleTurn are read as floats and Time as an int; each becomes -1 when
            // its attribute is absent.
            CamFocus = xml.GetAttributeFloat("CamFocus", -1.0f);
            Effect = xml.GetAttributeStr("Effect");
            RoleTurn = xml.GetAttributeFloat("RoleTurn", -1.0f);
            Time = xml.GetAttributeInt("Time", -1);
            m_Describe = xml.GetAttributeStr("Describe");
        }
    }
}
