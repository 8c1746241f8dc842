/*
 * Table rows for the fly game, filled from XML elements. FlyMonsterSpawnVO gives a spawn's
 * monster, trigger position, distance, lifetime, drop and 2D position. FlyMonsterVO adds sizes to
 * the base table fields.
 */
using AldaRix.GameLogic;
using Mellalia.Contract;
using ZalbeRia;
using Mellalia.Xml;


namespace AldaRix.FlyGame
{
    public class FlyMonsterSpawnVO : TableVO
    {
        public int MonsterID;
        public int TriggerPos;
        public int Distance;
        public int LifeLen;
        public Vector2 Position;
        public int DropID;
        


        public override void CopyFrom(XElement xml)
        {
            xml.ParseInt("MonsterID", ref MonsterID);
            xml.ParseInt("TriggerPos", ref TriggerPos);
            xml.ParseInt("Distance", ref Distance);
            xml.ParseInt("LifeLen", ref LifeLen);
            xml.ParseInt("DropID", ref DropID);

            // The Position attribute is a comma-separated list, and its first two numbers become x
            // and y. It needs at least two entries.
            int[] RegionMap = xml.GetAttributeIntArray("Position", ',');
            Position = new Vector2(RegionMap[0], RegionMap[1]);
        }
    }

    public class FlyMonsterVO : TableVO
    {
        public float CenterOffset;
        public float Radius;
        public float HitRadius;

        public override void CopyFrom(XElement xml)
        {
            // The base fields are parsed first, and then the three float sizes are read.
            base.CopyFrom(xml);

            xml.ParseFloat("CenterOffset", ref CenterOffset);
            xml.ParseFloat("Radius", ref Radius);
            xml.ParseFloat("HitRadius", ref HitRadius);
        }
    }
}
