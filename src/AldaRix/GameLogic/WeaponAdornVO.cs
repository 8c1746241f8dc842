/*
 * Fills a TableVO row from one XML element by copying its ID, Occupation, Type and CoexistType
 * attributes.
 */
using System;
using Mellalia.Xml;
using System.Xml.Serialization;

namespace AldaRix.GameLogic
{
    //【武器时装】for 【美术】
    //----------------------------------------------------------
    //ID							    int				4
    //Occupation						int				4
    //Type							    string			256
    //CoexistType						string			256

    public class WeaponAdornVO : TableVO
    {
        public int OccupationId;
        public string Type;
        public string CoexistType;

        public override void CopyFrom(Mellalia.Xml.XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            // The XML attribute is named "Occupation" while the field is OccupationId.
            OccupationId = xml.GetAttributeInt("Occupation", -1);
            Type = xml.GetAttributeStr("Type");
            CoexistType = xml.GetAttributeStr("CoexistType");
        }
    }
}
