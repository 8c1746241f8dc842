/*
 * Reads a map's birth area from XML through XmlManager. The Code attribute becomes the table ID,
 * and BirthPosX, BirthPosY and BirthRadius are read as ints; no other attributes are read.
 */
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class Map_ConfigVO : TableVO
    {
        public int BirthPosX;
        public int BirthPosY;
        public int BirthRadius;

        public override void CopyFrom(XElement xml)
        {
            ID = XmlManager.GetXElementAttributeInt(xml, "Code");
            BirthPosX = XmlManager.GetXElementAttributeInt(xml, "BirthPosX");
            BirthPosY = XmlManager.GetXElementAttributeInt(xml, "BirthPosY");
            BirthRadius = XmlManager.GetXElementAttributeInt(xml, "BirthRadius");
        }
    }
}
