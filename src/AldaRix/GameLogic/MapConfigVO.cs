/*
 * Reads a map's rules through XmlManager from the Settings child of a map XML element. MapType
 * comes from the IsolatedMap attribute and RealiveMode from RealiveModeO, alongside PKMode and
 * NotLostEquip. CopyFrom leaves MapID unset.
 */
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class MapConfigVO
    {
        public int MapID;
        public int MapType;
        public int PKMode;
        public int NotLostEquip;
        public int RealiveMode;

        public void CopyFrom(XElement xml)
        {
            var settengs = XmlManager.GetXElement(xml, "Settings");
            MapType = XmlManager.GetXElementAttributeInt(settengs, "IsolatedMap");
            PKMode = XmlManager.GetXElementAttributeInt(settengs, "PKMode");
            NotLostEquip = XmlManager.GetXElementAttributeInt(settengs, "NotLostEquip");
            RealiveMode = XmlManager.GetXElementAttributeInt(settengs, "RealiveModeO");
        }

    }
}
