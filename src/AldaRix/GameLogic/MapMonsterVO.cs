/*
 * Holds one monster entry from map XML. MonsterID comes from the Code attribute and the position
 * from X and Y, plus ID, Radius and the unparsed TimePoints string.
 */
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
	public class MapMonsterVO
	{
		public int ID;
		public int CoordX;
		public int CoordY;
		public int MonsterID;
		public int Radius;
		public string TimePoints;

		public void CopyFrom(XElement xml)
		{
			ID = xml.GetAttributeInt("ID");
			CoordX = xml.GetAttributeInt("X");
			CoordY = xml.GetAttributeInt("Y");
			MonsterID = xml.GetAttributeInt("Code");
			Radius = xml.GetAttributeInt("Radius");
			TimePoints = xml.GetAttributeStr("TimePoints");
		}
	}
}
