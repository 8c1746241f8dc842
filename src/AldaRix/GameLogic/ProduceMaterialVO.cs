/*
 * Holds one crafting-material row read from a config XML element. CopyFrom fills each field from
 * the attribute of the same name, with -1 passed as the fallback for every int field.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Crafting material: LuckNum adds to the success preview; ShakeTogether lists materials that combine with it.
    /// </summary>
    public class ProduceMaterialVO : TableVO
    {
        public int IsSpecial;
        public int AdditionalDrop;
        public int LuckNum;
        public int MergeType;
        public int[] ShakeTogether;

        public override void CopyFrom(XElement xml)
        {
            // ID is set here directly rather than through base.CopyFrom, which reads the same
            // attribute.
            ID = xml.GetAttributeInt("ID", -1);
            IsSpecial = xml.GetAttributeInt("IsSpecial", -1);
            AdditionalDrop = xml.GetAttributeInt("AdditionalDrop", -1);
            LuckNum = xml.GetAttributeInt("LuckNum", -1);
            MergeType = xml.GetAttributeInt("MergeType", -1);
            ShakeTogether = xml.GetAttributeIntArray("ShakeTogether", ',');
        }
    }
}
