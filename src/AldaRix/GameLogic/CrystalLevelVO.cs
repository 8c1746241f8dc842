/*
 * Loads one crystal level band from XML; Showlevel is resolved through MultiLangModule on every
 * read.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Crystal map by player level: LowLevel to Maxlevel (both included) enter MapId.
    /// </summary>
    public class CrystalLevelVO : TableVO
    {
        public int LowLevel;
        public int Maxlevel;
        public int MapId;
        public string m_Showlevel;
        public string Showlevel { get { return MultiLangModule.GetLangConfig(m_Showlevel); } }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            // Missing numeric attributes become -1, so a row without LowLevel, Maxlevel and MapId
            // has the band -1 to -1 and map -1.
            LowLevel = xml.GetAttributeInt("LowLevel", -1);
            Maxlevel = xml.GetAttributeInt("Maxlevel", -1);
            MapId = xml.GetAttributeInt("MapId", -1);
            m_Showlevel = xml.GetAttributeStr("Showlevel");
        }
    }
}
