/*
 * Skill warning rows from XML, holding a UI type, a cast-bar duration and icon, and two language
 * keys. ReadWord and TipMessage resolve those keys through MultiLangModule on every read.
 */
using FlatBuffers;
using WELDAZO;
using ZalbeRia;
using Mellalia.Contract;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class SkillUiWarningVO : TableVO
    {
        public int UiType;
        public string m_ReadWord; //表现说明
        public int ReadTime;   //读条时间
        public string ReadIcon;    //读条图片
        public string m_TipMessage;    //提示信息

        public string ReadWord
        {
            get
            {
                return MultiLangModule.GetLangConfig(this.m_ReadWord);
            }
        }

        public string TipMessage
        {
            get
            {
                return MultiLangModule.GetLangConfig(this.m_TipMessage);
            }
        }
        public override void CopyFrom(XElement xml)
        {
            // The row ID comes from the "SkillID" attribute, so ConfigVO lookups on this table use
            // a skill ID; base.CopyFrom is not called.
            ID = xml.GetAttributeInt("SkillID", -1);
            UiType = xml.GetAttributeInt("UiType", -1);
            m_ReadWord = xml.GetAttributeStr("ReadWord");
            ReadTime = xml.GetAttributeInt("ReadTime", -1);
            ReadIcon = xml.GetAttributeStr("ReadIcon");
            m_TipMessage = xml.GetAttributeStr("TipMessage");
        }

        /// <summary>
        /// Looks up the translated text for the ReadWord key.
        /// </summary>
        public string GetReadWord_Language()
        {
            // Same lookup as the ReadWord property.
            return MultiLangModule.GetLangConfig(m_ReadWord);
        }
    }
}
