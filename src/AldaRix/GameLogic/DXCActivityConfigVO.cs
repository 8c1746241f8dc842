/*
 * Holds one activity table row from XML: a map ID, a monster ID and the monster's spawn X and Y,
 * each read by CopyFrom with -1 as the fallback.
 */
using AldaRix.GameFramework;
using Mellalia.Contract;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class DXCActivityConfigVO : TableVO
    {
        // 地图ID
        public int MapID;
        // 怪物ID
        public int MonsterID;
        // 怪物出生位置X
        public int MonsterBirthPosX;
        // 怪物出生位置Y
        public int MonsterBirthPosY;

        public override void CopyFrom(XElement xml)
        {
            // The key attribute here is the lower-case "id", while the sibling tables read "ID".
            ID = xml.GetAttributeInt("id", -1);
            MapID = xml.GetAttributeInt("MapID", -1);
            MonsterID = xml.GetAttributeInt("MonsterID", -1);
            MonsterBirthPosX = xml.GetAttributeInt("MonsterBirthPosX", -1);
            MonsterBirthPosY = xml.GetAttributeInt("MonsterBirthPosY", -1);
        }


    }
}
