/*
 * Loads one PVP area row from XML: an id, a center point, a radius and an effect distance, with
 * each integer falling back to -1. The center comes from a "|"-separated Coordinate whose first
 * value is negated, so "100|200" becomes (-100, 200).
 */
using Mellalia.Xml;
using AldaRix.Grid;
using System.Xml.XPath;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class PVPAreaVO : TableVO
    {
        //VO的属性
        public string MapName;
        public Point AreaPosition = Point.zero;
        public int AreaRadius;
        public int EffectDistance;

        public override void CopyFrom(XElement xml)
        {
            this.ID = xml.GetAttributeInt("id", -1);
            int[] pos = xml.GetAttributeIntArray("Coordinate", '|');
            if (pos != null && pos.Length >= 2)
            {
                this.AreaPosition[0] = -pos[0];
                this.AreaPosition[1] = pos[1];
            }
            this.AreaRadius = xml.GetAttributeInt("AreaRadius", -1);
            this.EffectDistance = xml.GetAttributeInt("EffectDistance", -1);
        }
    }
}
