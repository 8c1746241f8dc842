/*
 * Loads one how-to-play row from XML. Titles and instructions are turned into display text through
 * MultiLangModule, while picture names are kept as given.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// How-to-play page: its sub-entries (title, text, picture) come as '|' lists of equal length.
    /// </summary>
    public class InstructionVO : TableVO
    {
        public int Type;
        public int UiType;
        public bool IsShowButton;
        public string m_FatherTitle;
        /// <summary>
        /// Looked up at each read, so unlike the son arrays it follows a language switch.
        /// </summary>
        public string FatherTitle { get { return MultiLangModule.GetLangConfig(m_FatherTitle); } }
        public int ShowSonTitle;
        public string[] SonTypeArray;
        public string[] SonInstructionArray;
        public string[] SonPictureArray;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Type = xml.GetAttributeInt("Type", -1);
            UiType = xml.GetAttributeInt("UiType", -1);
            // Only a positive value counts; a missing attribute gives -1 and so false.
            IsShowButton = xml.GetAttributeInt("IsShowButton", -1) > 0;
            m_FatherTitle = xml.GetAttributeStr("FatherTitle");
            ShowSonTitle = xml.GetAttributeInt("ShowSonTitle", -1);
            SonTypeArray = xml.GetAttributeStringArray("SonType", '|');
            SonInstructionArray = xml.GetAttributeStringArray("SonInstruction", '|');
            SonPictureArray = xml.GetAttributeStringArray("SonPicture", '|');
            // Each slot's key is overwritten by its text, so these arrays hold the language active
            // at load time. The loop condition also stops at once when the array is null.
            for (int i = 0; SonTypeArray != null && i < SonTypeArray.Length; i++)
            {
                SonTypeArray[i] = MultiLangModule.GetLangConfig(SonTypeArray[i]);
            }
            for (int i = 0; SonInstructionArray != null && i < SonInstructionArray.Length; i++)
            {
                SonInstructionArray[i] = MultiLangModule.GetLangConfig(SonInstructionArray[i]);
            }
        }
    }
}
