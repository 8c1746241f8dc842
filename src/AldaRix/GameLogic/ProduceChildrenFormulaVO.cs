/*
 * Reads one child formula row from XML: its own ID, the parent formula it belongs to and three
 * material item ids, each read with -1 as the fallback.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class ProduceChildrenFormulaVO : TableVO
    {
        public int ParentFormulaID;
        public int MaterialItemID1;
        public int MaterialItemID2;
        public int MaterialItemID3;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            ParentFormulaID = xml.GetAttributeInt("ParentFormulaID", -1);
            MaterialItemID1 = xml.GetAttributeInt("MaterialItemID1", -1);
            MaterialItemID2 = xml.GetAttributeInt("MaterialItemID2", -1);
            MaterialItemID3 = xml.GetAttributeInt("MaterialItemID3", -1);
        }
    }
}
