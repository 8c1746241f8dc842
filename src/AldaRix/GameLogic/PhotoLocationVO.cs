/*
 * Reads a photo location row: type, map, a position whose x is negated, an offset and a show
 * distance. Type 2 rows also read a photo point and rotation from Param1.
 */
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class PhotoLocationVO : TableVO
    {
        public int Type;
        public int MapID;
        public int x;
        public int y;
        public int z;
        public int Offset;
        public long ShowDis;
        public Vector3Int PaiZhaoPoint;
        public Vector3 PaiZhaoRotation;
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            Type = xml.GetAttributeInt("Type",-1);
            MapID = xml.GetAttributeInt("Map", -1);
            var posArr = xml.GetAttributeIntArray("Position", ',');
            //x*-1
            x = -posArr[0];
            y = posArr[1];
            z = posArr[2];
            Offset = xml.GetAttributeInt("Offset", -1);
            ShowDis = xml.GetAttributeLong("Param", -1);
            //'103,217,0|196,275,18'
            var param1 = xml.GetAttributeStringArray("Param1", '|');
            // Only type 2 rows read Param1; for other rows PaiZhaoPoint and PaiZhaoRotation keep
            // their defaults. The point's x is negated, as with Position.
            if (Type == 2)
            {
                var pos2 = param1[0].Split(',');
                PaiZhaoPoint = new Vector3Int(-pos2[0].SafeToInt32(), pos2[1].SafeToInt32(), pos2[2].SafeToInt32());
                var rotate = param1[1].Split(',');
                // Rotation parts go through float.Parse with the current culture, unlike the
                // invariant-culture parse in InterfaceModelVO.
                PaiZhaoRotation = new Vector3(float.Parse(rotate[0]), float.Parse(rotate[1]), float.Parse(rotate[2]));
            }
        }
    }
}
