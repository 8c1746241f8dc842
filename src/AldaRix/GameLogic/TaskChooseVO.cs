/*
 * Holds one task choice row loaded from XML; Title and Info store language keys and look up the
 * localized text each time they are read.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class TaskChooseVO : TableVO
    {
        public string m_Title;
        public string Title { get { return MultiLangModule.GetLangConfig(m_Title); } }
        public int ShowItems;
        public int NextTask;
        public string m_Info;
        public string Info { get { return MultiLangModule.GetLangConfig(m_Info); } }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            m_Title = xml.GetAttributeStr("Title");
            // ShowItems and NextTask fall back to -1 when their attribute is absent.
            ShowItems = xml.GetAttributeInt("ShowItems", -1);
            NextTask = xml.GetAttributeInt("NextTask", -1);
            m_Info = xml.GetAttributeStr("Info");
        }
    }
}
