/*
 * Holds one row of an XML rewards table, with its award text, prefab reference and image. GetBest
 * picks the last loaded row.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server;
using ZalbeRia;
using Mellalia.Contract;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class EscortRobRewardsVO : TableVO
    {
        public string AwardShow;
        public string MonstersID;
		public string _text;
		public string text{
			// Resolved through MultiLangModule on every read, so the current language always
			// applies.
			get{ return MultiLangModule.GetLangConfig (_text); }
		}
		public string Image;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            AwardShow = xml.GetAttributeStr("AwardShow");
			// The MonstersID field is filled from the "Prefabs" attribute, not from an attribute
			// of its own name.
			MonstersID = xml.GetAttributeStr("Prefabs");
            _text = xml.GetAttributeStr("text");
            Image = xml.GetAttributeStr("Image");
        }

        public static EscortRobRewardsVO GetBest()
        {
            List<EscortRobRewardsVO> list = ConfigVO<EscortRobRewardsVO>.Instance.GetDataList();
            // Takes the last row of the list as the best reward. An empty list makes this index -1
            // and throws.
            return list[list.Count - 1];
        }
    }
}
