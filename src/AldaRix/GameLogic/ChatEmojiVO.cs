using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// One chat emoji: Tag is the page it sits on (from 1), Text the code typed in chat, Time the animation length in seconds.
    /// </summary>
    public class ChatEmojiVO : TableVO
    {
        public int Tag;
        public string m_Label;
        public string Label { get { return MultiLangModule.GetLangConfig(m_Label); } }
        public string PreName;
        public string Text;
        public float Time;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Tag = xml.GetAttributeInt("Tag", -1);
            m_Label = xml.GetAttributeStr("Label");
            PreName = xml.GetAttributeStr("PreName");
            Text = xml.GetAttributeStr("Text");
            Time = xml.GetAttributeFloat("Time", -1.0f);
        }
    }
}
