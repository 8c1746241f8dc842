using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// A way to obtain goods: Type selects the action and Para its parameter; hidden while the systems in SystemOpenIdAry are closed unless IsShowWhenUnOpen.
    /// </summary>
    public class GoodsGetWayVO : TableVO
    {
        public int Type;
        public string Para;
        public string m_Name;
        public string Name { get { return MultiLangModule.GetLangConfig(m_Name); } }
        public string Image;
        public bool IsFuben;
        public bool IsShowWhenUnOpen;
        public int[] SystemOpenIdAry;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Type = xml.GetAttributeInt("Type", -1);
            Para = xml.GetAttributeStr("Para");
            m_Name = xml.GetAttributeStr("Name");
            Image = xml.GetAttributeStr("Image");
            IsFuben = xml.GetAttributeInt("IsFuben", -1) > 0;
            IsShowWhenUnOpen = xml.GetAttributeInt("IsShowWhenUnOpen", -1) > 0;
            SystemOpenIdAry = xml.GetAttributeIntArray("SystemOpenId", ',');
        }
    }
}
