/*
 * Fills one row that links a main view ID to the IDs of related views, all read from XML
 * attributes.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Views that close along with MainUI.
    /// </summary>
    public class UIRelationVO : TableVO
    {
        public int MainUI;
        public int[] RelateUI;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            MainUI = xml.GetAttributeInt("MainUI", -1);
            // The RelateUI attribute is split on commas to give the related view IDs.
            RelateUI = xml.GetAttributeIntArray("RelateUI", ',');
        }
    }
}
