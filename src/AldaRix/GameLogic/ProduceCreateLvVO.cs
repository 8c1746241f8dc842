using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Crafting level: NeedPoint points reach it, TitleId is the title it grants.
    /// </summary>
    public class ProduceCreateLvVO : TableVO
    {
        public int NeedPoint;
        public int TitleId;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            NeedPoint = xml.GetAttributeInt("NeedPoint", -1);
            TitleId = xml.GetAttributeInt("TitleId", -1);
        }
    }
}
