/*
 * Loads a login equipment display row from XML, taking only its ID, with -1 passed as the default.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class LoginEquipShowConfigVO : TableVO
    {

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
        }
    }
}
