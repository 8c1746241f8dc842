/*
 * Reads one reward display row: the item ID kept as a string, and a count that defaults to 1
 * rather than -1 when Num is absent.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class TaskRewardShowVO : TableVO
    {
        public string ItemID;
        public int Num;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            ItemID = xml.GetAttributeStr("ItemID");
            Num = xml.GetAttributeInt("Num", 1);
        }
    }
}
