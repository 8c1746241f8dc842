/*
 * Reads one knowledge row from XML: its type, item, unlock way and knowledge point count as
 * integers with -1 as the fallback, plus two language keys whose text BookDescribe and BookEffect
 * look up through MultiLangModule on each read.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class ProduceKnowledgeVO : TableVO
    {
        public int type;
        public int item;
        public int UnlockWay;
        public int KnowledgePoint;
        public string m_BookDescribe;
        public string BookDescribe { get { return MultiLangModule.GetLangConfig(m_BookDescribe); } }
        public string m_BookEffect;
        public string BookEffect { get { return MultiLangModule.GetLangConfig(m_BookEffect); } }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            type = xml.GetAttributeInt("type", -1);
            item = xml.GetAttributeInt("item", -1);
            UnlockWay = xml.GetAttributeInt("UnlockWay", -1);
            KnowledgePoint = xml.GetAttributeInt("KnowledgePoint", -1);
            m_BookDescribe = xml.GetAttributeStr("BookDescribe");
            m_BookEffect = xml.GetAttributeStr("BookEffect");
        }
    }
}
