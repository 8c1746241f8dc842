/*
 * Holds one NPC placement from map XML: NPCID from the Code attribute, the X and Y coordinates,
 * and Dir.
 */
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
	public class MapNPCVO
	{
		public int NPCID;
		public int CoordX;
		public int CoordY;
		public int Dir;

		public void CopyFrom(XElement xml)
		{
			NPCID = xml.GetAttributeInt("Code");
			CoordX = xml.GetAttributeInt("X");
			CoordY = xml.GetAttributeInt("Y");
			Dir = xml.GetAttributeInt("Dir");
		}
	}
}
