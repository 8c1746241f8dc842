/*
 * Holds one voice-over row read from XML and gathers the rows of one speech. CopyFrom fills the
 * fields, and GetVOsByID scans the whole loaded table for a SpeakID.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// One voice-over line of a dungeon speech; rows sharing SpeakID play in ID order. ShowTime is in milliseconds.
    /// </summary>
    public class VoiceOverVO : TableVO
    {
        public int SpeakID;
        public int SpeakPhoto;
        public string m_Details;
        /// <summary>
        /// Each read looks up the stored key m_Details through MultiLangModule; nothing is cached
        /// here.
        /// </summary>
        public string Details { get { return MultiLangModule.GetLangConfig(m_Details); } }
        public int ShowTime;
        public string Voice;
        public bool VoiceMute;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            SpeakID = xml.GetAttributeInt("SpeakID", -1);
            SpeakPhoto = xml.GetAttributeInt("SpeakPhoto", -1);
            m_Details = xml.GetAttributeStr("Details");
            ShowTime = xml.GetAttributeInt("ShowTime", -1);
            Voice = xml.GetAttributeStr("Voice");
            VoiceMute = xml.GetAttributeInt("VoiceMute", -1) > 0;
        }

        /// <summary>
        /// Walks every loaded row, keeps those with the given SpeakID and sorts them by ascending
        /// ID. An unknown SpeakID gives an empty list, never null, and each call builds a new list.
        /// </summary>
        public static List<VoiceOverVO> GetVOsByID(int speakID)
        {
            List<VoiceOverVO> list = new List<VoiceOverVO>();
            var itr = ConfigVO<VoiceOverVO>.Instance.GetEnumerator();
            while (itr.MoveNext())
            {
                if (itr.Current.Value.SpeakID == speakID)
                {
                    list.Add(itr.Current.Value);
                }
            }
            list.Sort((a, b) => a.ID - b.ID);
            return list;
        }
    }
}
