/*
 * Fills one row of per-view UI settings from the attributes of an XML element, each field taking
 * the attribute of the same name.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Per-view UI settings, keyed by UIViewID.
    /// </summary>
    public class UIConfigVO : TableVO
    {
        public int UIViewID;
        public int BgType;
        public bool ShowBackLine;
        public bool IsHideDownLayer;
        public string openUIAnName;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            UIViewID = xml.GetAttributeInt("UIViewID", -1);
            BgType = xml.GetAttributeInt("BgType", -1);
            // Flags read a missing attribute as -1, so only positive values give true, and 0 and
            // absent both give false.
            ShowBackLine = xml.GetAttributeInt("ShowBackLine", -1) > 0;
            IsHideDownLayer = xml.GetAttributeInt("IsHideDownLayer", -1) > 0;
            openUIAnName = xml.GetAttributeStr("openUIAnName");
        }
    }
}
