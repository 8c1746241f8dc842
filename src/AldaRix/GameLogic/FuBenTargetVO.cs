/*
 * Loads one row of the dungeon target table, its ID and a priority, both read with -1 as the
 * default, and looks rows up by ID through the shared ConfigVO table.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class FuBenTargetVO : TableVO
    {
        public int priority;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            priority = xml.GetAttributeInt("priority", -1);
        }

        public static FuBenTargetVO GetVOById(int id)
        {
            return ConfigVO<FuBenTargetVO>.Instance.GetData(id);
        }
    }
}
