/*
 * Reads one formation slot row and derives two flags and a slot index from its columns.
 */
using System;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class PetFormationVO:TableVO
    {
        public int Open;

        public float proportion;

        public string Description;

        public int[] Attribute;

        public bool isSingle;

        public bool isFighting;

        public float Enable;

        public int Slot;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Open = xml.GetAttributeInt("Open", -1);
            proportion = xml.GetAttributeFloat("proportion", -1);
            Description = xml.GetAttributeStr("Description");
            // SortType and Type become booleans that are true only when the column is exactly 1. A
            // missing column reads as -1 and gives false.
            isSingle = xml.GetAttributeInt("SortType", -1) == 1;
            isFighting= xml.GetAttributeInt("Type", -1) == 1;
            Attribute = xml.GetAttributeIntArray("Attribute", ',');
            Enable = xml.GetAttributeFloat("Enable", -1);
            // The slot index is the last decimal digit of ID minus one: ID 1023 gives 2, and an ID
            // ending in 0 gives -1.
            Slot = ID%10-1;
        }
    }
}
