/*
 * Loads a crystal message row from XML; Message is resolved through MultiLangModule on every read.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class CrystalMessageVO : TableVO
    {
        public bool IfDouble;
        public string CrystalIcon;
        public string m_Message;
        public string Message { get { return MultiLangModule.GetLangConfig(m_Message); } }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            // Only a value above 0 means true; 0, negative values and a missing attribute (-1)
            // give false.
            IfDouble = xml.GetAttributeInt("IfDouble", -1) > 0;
            CrystalIcon = xml.GetAttributeStr("CrystalIcon");
            m_Message = xml.GetAttributeStr("Message");
        }
    }
}
