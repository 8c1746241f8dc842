/*
 * Holds one spawn row for the demon fuben: monster ID, counts and spawn point, boss type and ID
 * strings, and boss positions. CopyFrom converts each boss position from "x,y" text into a Point
 * scaled by 100.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
    public class DemonFubenconfigVO : TableVO
    {
        public int Monsterid;
        public int[] Monsternum;
        public int Monsterpoint;
        public string Bosstype;
        public string Bossid;
       
        public string[] BOSSpos;
        /// <summary>
        /// Filled at declaration; CopyFrom appends to it without clearing it first.
        /// </summary>
        public List<Point> BOSSposList = new List<Point>();
        public int Bosspoint;
      


        // ID int id号
        // Monsterid int 出生怪物ID，对应怪物配置表
        // Monsternum int[] 出生怪物数量
        // Monsterpoint int 出生怪物出生点
        // Bosstype string BOSS类型
        // Bossid string BOSSID，对应怪物配置表
        // BOSSpos string BOSS出生Pos
        // Bosspoint int BOSS出生点
        public override void CopyFrom(XElement xml)
        {
            // This table reads a lower-case "id" attribute, unlike the other rows that read "ID".
            ID = xml.GetAttributeInt("id", -1);
            Monsterid = xml.GetAttributeInt("Monsterid", -1);
            Monsternum = xml.GetAttributeIntArray("Monsternum", '|');
            Monsterpoint = xml.GetAttributeInt("Monsterpoint", -1);
            Bosstype = xml.GetAttributeStr("Bosstype");
            Bossid = xml.GetAttributeStr("Bossid");
            BOSSpos = xml.GetAttributeStringArray("BOSSpos", '|');
            Bosspoint = xml.GetAttributeInt("Bosspoint", -1);
            // Each '|' entry such as "12,34" becomes Point(1200, 3400). Empty entries and entries
            // with fewer than two parts are skipped, extra parts are ignored, and non-numeric
            // parts become 0.
            for (var i = 0; i < BOSSpos.Length; i++)
            {
                if (BOSSpos[i] != "")
                {
                    var temp = BOSSpos[i].Split(',');
                    if (temp.Length < 2)
                    {
                        continue;
                    }
                    BOSSposList.Add(new Point(LibExt.SafeToInt32(temp[0], 0) * 100, LibExt.SafeToInt32(temp[1], 0) * 100));
                }
            }
        }
    }
}
