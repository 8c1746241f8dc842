/*
 * Reads a book knowledge entry's type, label ID, label text key, preview blueprint and
 * share-button flag from its XML row, on top of the fields BaseKnowledgeVO reads.
 */
using System;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class BookKnowledgeVO : BaseKnowledgeVO
    {
        public int Type;                    //类型
        public int LabelID;                 //标签
        public string m_Label;              //标签 
        /// <summary>
        /// Translated on every read, so the text follows the current language.
        /// </summary>
        public string Label { get => MultiLangModule.GetLangConfig(m_Label); }
        public string PreviewBlueprint;
        public bool ShowShareButton;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            Type = xml.GetAttributeInt("Type", -1);
            LabelID = xml.GetAttributeInt("LabelID", -1);
            m_Label = xml.GetAttributeStr("Label");
            PreviewBlueprint = xml.GetAttributeStr("PreviewBlueprint");
            ShowShareButton = xml.GetAttributeInt("ShowShareButton", -1) > 0;
        }
    }
}
