/*
 * Reads a screen-tips rank row from XML: group, rank, ScreenTipsRan, and image and effect paths.
 * GeScreenTipsRankVOById fetches a row by ID from the shared ConfigVO table.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class ScreenTipsRankVO : TableVO
    {
        public int Group;
        public int Rank;
        public int ScreenTipsRan;
        public string ImagePath;
        public string EffectPath;
        public string m_name;
        /// <summary>
        /// Translates the raw m_name key through MultiLangModule on every read.
        /// </summary>
        public string name { get { return MultiLangModule.GetLangConfig(m_name); } }

        /// <summary>
        /// Int attributes that are absent read as -1.
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Group = xml.GetAttributeInt("Group", -1);
            Rank = xml.GetAttributeInt("Rank", -1);
            ScreenTipsRan = xml.GetAttributeInt("ScreenTipsRan", -1);
            ImagePath = xml.GetAttributeStr("ImagePath");
            EffectPath = xml.GetAttributeStr("EffectPath");
            m_name = xml.GetAttributeStr("name");
        }

        public static ScreenTipsRankVO GeScreenTipsRankVOById(int id)
        {
            return ConfigVO<ScreenTipsRankVO>.Instance.GetData(id);
        }
    }
}
