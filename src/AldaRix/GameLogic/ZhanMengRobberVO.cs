/*
 * Reads, for one robber row, the NPC, monster and fire IDs and their placements. Each placement
 * attribute is a '|'-separated list of "x,y,angle" triples, parsed into RobberInfo arrays in the
 * same order. TryPositionAndAngle looks a row up by ID, picks the array that matches a
 * RobberSceneType value, and returns the indexed grid point and angle through out parameters.
 * GetRealNpcExID maps an NPC ID down by integer division.
 */
using System;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
    public class RobberInfo
    {
        public int X;
        public int Y;
        public int Angle;
    }


    public class ZhanMengRobberVO : TableVO
    {
        public int[] NpcIDArr;
        public int[] MonsterIDArr;
        public int InvadeType;
        public int FireID;

        public RobberInfo[] MonsterInfoArr;
        public RobberInfo[] NpcInfoArr;
        public RobberInfo[] FireInfoArr;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            InvadeType = xml.GetAttributeInt("Type");
            NpcIDArr = xml.GetAttributeIntArray("NPCID", ',');
            MonsterIDArr = xml.GetAttributeIntArray("MonsterID", ',');
            FireID = xml.GetAttributeInt("FireID");

            // Each '|' entry needs at least three comma parts: for example, "12,34,90" gives X 12,
            // Y 34 and Angle 90. Fewer parts throw IndexOutOfRangeException.
            string[] monsterpos = xml.GetAttributeStringArray("MonsterPos", '|');
            if (monsterpos != null)
            {
                // Array slot i matches the i-th entry in MonsterPos, and TryPositionAndAngle
                // indexes by that position.
                MonsterInfoArr = new RobberInfo[monsterpos.Length];
                for (int i = 0; i < monsterpos.Length; ++i)
                {
                    string[] pos = monsterpos[i].Split(',');
                    if (pos != null)
                    {
                        RobberInfo p = new RobberInfo();
                        p.X = pos[0].SafeConvertToInt32();
                        p.Y = pos[1].SafeConvertToInt32();
                        p.Angle = pos[2].SafeConvertToInt32();
                        MonsterInfoArr[i] = p;
                    }
                }
            }

            // Parsed the same way as MonsterPos, into NpcInfoArr, which TryPositionAndAngle uses
            // for RobberSceneType.Normal.
            string[] npcpos = xml.GetAttributeStringArray("NPCPos", '|');
            if (npcpos != null)
            {
                NpcInfoArr = new RobberInfo[npcpos.Length];
                for (int i = 0; i < npcpos.Length; ++i)
                {
                    string[] pos = npcpos[i].Split(',');
                    if (pos != null)
                    {
                        RobberInfo p = new RobberInfo();
                        p.X = pos[0].SafeConvertToInt32();
                        p.Y = pos[1].SafeConvertToInt32();
                        p.Angle = pos[2].SafeConvertToInt32();
                        NpcInfoArr[i] = p;
                    }
                }
            }

            // Parsed the same way, into FireInfoArr, which is used for RobberSceneType.Fire.
            string[] firepos = xml.GetAttributeStringArray("FirePos", '|');
            if (firepos != null)
            {
                FireInfoArr = new RobberInfo[firepos.Length];
                for (int i = 0; i < firepos.Length; ++i)
                {
                    string[] pos = firepos[i].Split(',');
                    if (pos != null)
                    {
                        RobberInfo p = new RobberInfo();
                        p.X = pos[0].SafeConvertToInt32();
                        p.Y = pos[1].SafeConvertToInt32();
                        p.Angle = pos[2].SafeConvertToInt32();
                        FireInfoArr[i] = p;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when the row is missing, when the index is outside the chosen array, or
        /// when Type matches none of the three scene types. In those cases pos stays a new Point
        /// and angle stays 0.
        /// </summary>
        public static bool TryPositionAndAngle(int ID, int index, byte Type, out AldaRix.Grid.Point pos, out int angle)
        {
            pos = new Grid.Point();
            angle = 0;
            ZhanMengRobberVO vo = ConfigVO<ZhanMengRobberVO>.Instance.GetData(ID);
            if(vo == null)
                return false;
            RobberInfo info = null;
            if(Type == RobberSceneType.Normal)
            {
                if(index < 0 || index >= vo.NpcInfoArr.Length)
                    return false;
                info = vo.NpcInfoArr[index];
            }
            else if(Type == RobberSceneType.Monster)
            {
                if(index < 0 || index >= vo.MonsterInfoArr.Length)
                    return false;
                info = vo.MonsterInfoArr[index];
            }
            else if(Type == RobberSceneType.Fire)
            {
                if(index < 0 || index >= vo.FireInfoArr.Length)
                    return false;
                info = vo.FireInfoArr[index];
            }
            if(info == null)
                return false;
            pos.X = info.X;
            pos.Y = info.Y;
            angle = info.Angle;
            return true;
        }


        /// <summary>
        /// 获取真正的NPC(1202服务器发协议的特殊处理);
        /// 因为打兵魂副本的npc 1202是按这样的规则生成的，NpcID + 1000 * index
        /// </summary>
        public static int GetRealNpcExID(int npcID)
        {
            // Integer division drops the lower three digits; for example, 23045 becomes 23.
            return npcID / 1000;
        }
    }
}
