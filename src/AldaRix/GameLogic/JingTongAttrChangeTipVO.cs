/*
 * Loads one row pairing an old and a new attribute library ID, each read with -1 as the default,
 * with the language key of the warning. Lang resolves the key on each read, so it follows the
 * current language.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Warning shown when an attribute library is replaced by another.
    /// </summary>
    public class JingTongAttrChangeTipVO : TableVO
    {
        public int OldAttrLibrary;
        public int NewAttrLibrary;
        public string m_Lang;
        public string Lang { get { return MultiLangModule.GetLangConfig(m_Lang); } }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            OldAttrLibrary = xml.GetAttributeInt("OldAttrLibrary", -1);
            NewAttrLibrary = xml.GetAttributeInt("NewAttrLibrary", -1);
            m_Lang = xml.GetAttributeStr("Lang");
        }
    }
}
