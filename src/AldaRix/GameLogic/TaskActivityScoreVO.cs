/*
 * Fills one activity score row from XML attributes: an ID, a language key that MultiLangModule
 * resolves to display text on every read, and a float total score that defaults to -1.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class TaskActivityScoreVO : TableVO
    {
        public string m_Text;
        public string Text { get { return MultiLangModule.GetLangConfig(m_Text); } }
        public float TotalScore;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            m_Text = xml.GetAttributeStr("Text");
            TotalScore = xml.GetAttributeFloat("TotalScore", -1.0f);
        }
    }
}
