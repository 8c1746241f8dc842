/*
 * Loads notice text rows from XML. Content passes the raw m_Content through
 * MultiLangModule.GetLangConfig on every read, and GetContent looks a row up by id in ConfigVO.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class CommonNoticeVO : TableVO
    {
        public string m_Content;
        public string Content { get { return MultiLangModule.GetLangConfig(m_Content); } }

        public override void CopyFrom(XElement xml)
        {
            // A missing ID falls back to -1.
            ID = xml.GetAttributeInt("ID", -1);
            m_Content = xml.GetAttributeStr("Content");
        }

        /// <summary>
        /// The notice text for id, empty when the row is missing.
        /// </summary>
        public static string GetContent(int id)
        {
            CommonNoticeVO vo = ConfigVO<CommonNoticeVO>.Instance.GetData(id);
            return vo == null ? string.Empty : vo.Content;
        }
    }
}
