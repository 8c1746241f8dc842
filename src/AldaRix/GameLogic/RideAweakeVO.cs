/*
 * Reads one mount transformation row from XML and turns its Attribute string into a dictionary
 * keyed by attribute id. GetVoById is a direct lookup in the loaded table and returns whatever
 * GetData gives for an unknown id.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Mount transformation; IDs are mount ID * 1000 + step. Attribute is "id,value|id,value".
    /// </summary>
    public class RideAweakeVO : TableVO
    {
        public string Attribute;
        public string MaterialItem;
        public int zhanli;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Attribute = xml.GetAttributeStr("Attribute");
            MaterialItem = xml.GetAttributeStr("MaterialItem");
            zhanli = xml.GetAttributeInt("zhanli", -1);
            AttributeDict = new Dictionary<int, float>();
            List<KeyValuePair<int, float>> pairs = TableUtil.ParseAttribute(Attribute);
            for (int i = 0; i < pairs.Count; i++)
            {
                // Assignment is used rather than Add, so a repeated id keeps the later value
                // instead of throwing.
                AttributeDict[pairs[i].Key] = pairs[i].Value;
            }
        }

        public Dictionary<int, float> AttributeDict;

        public static RideAweakeVO GetVoById(int id)
        {
            return ConfigVO<RideAweakeVO>.Instance.GetData(id);
        }
    }
}
