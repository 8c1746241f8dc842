/*
 * Holds one fight-title row loaded from XML and turns its per-occupation attribute strings into an
 * attribute map. CopyFrom fills the fields and splits the paired AwardShow and AwardShowCfg
 * values. GetAttributeDict then uses the current role's Occupation as an index into the '|'
 * separated attribute arrays.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using Mellalia.Xml;
using System;

namespace AldaRix.GameLogic
{
	public class FightTitleVO : TableVO
	{
		public string FightTitle;

		public int TitleStage;

		public int TitleLv;

		public int TitleFight;

		public string TitleIcon;

		public string TitleName;

		public string TitlePic;

		public string TitleAward;

		public string TitleFightColor;

		public string Anim;

		public string AwardShow;
        
		public string AwardShowCfg;

        public int AwardShowID = 0;
        public int AwardShowNum = 0;
        public int AwardShowCfgType = 0;
		public int AwardShowCfgID = 0;

		public string[] TitleAttributeOcc;

		public string[] BaseTitleAttributeOcc;

		public override void CopyFrom(XElement xml)
		{
			// Missing integer attributes default to -1.
			this.ID = xml.GetAttributeInt("ID", -1);
			this.FightTitle = xml.GetAttributeStr("FightTitle");
			this.TitleStage = xml.GetAttributeInt("TitleStage", -1);
			this.TitleLv = xml.GetAttributeInt("TitleLv", -1);
			this.TitleFight = xml.GetAttributeInt("TitleFight", -1);
			this.TitleIcon = xml.GetAttributeStr("TitleIcon");
			this.TitleName = xml.GetAttributeStr("TitleName");
			this.TitlePic = xml.GetAttributeStr("TitlePic");
			this.TitleAward = xml.GetAttributeStr("TitleAward");
			this.AwardShow = xml.GetAttributeStr("AwardShow");
			this.Anim = xml.GetAttributeStr("Anim");
			// AwardShow holds "id,num"; the two parsed fields stay 0 when it is empty.
			if (!string.IsNullOrEmpty(this.AwardShow))
			{
				string[] awardShowParts = xml.GetAttributeStringArray("AwardShow", ',');
				this.AwardShowID = int.Parse(awardShowParts[0]);
				this.AwardShowNum = int.Parse(awardShowParts[1]);
			}
			this.TitleFightColor = xml.GetAttributeStr("TitleFightColor");
			this.AwardShowCfg = xml.GetAttributeStr("AwardShowCfg");
			// AwardShowCfg is "type,id", parsed the same way.
			if (!string.IsNullOrEmpty(this.AwardShowCfg))
			{
				string[] awardShowCfgParts = xml.GetAttributeStringArray("AwardShowCfg", ',');
				this.AwardShowCfgType = int.Parse(awardShowCfgParts[0]);
				this.AwardShowCfgID = int.Parse(awardShowCfgParts[1]);
			}
			// Each '|' element belongs to one occupation, indexed by Occupation in
			// GetAttributeDict.
			this.TitleAttributeOcc = xml.GetAttributeStringArray("TitleAttribute", '|');
			this.BaseTitleAttributeOcc = xml.GetAttributeStringArray("TitleBaseAttribute", '|');
		}

		public string GetFightTitle_Language()
		{
			return MultiLangModule.GetLangConfig(FightTitle);
		}

		public Dictionary<int, float> GetAttributeDict()
		{
			Dictionary<int, float> attributes = new Dictionary<int, float>();
			// Entries are "attrKey,value" pairs split on ';', and a repeated key keeps its last
			// value. For Occupation 1 and "1,5|1,8;2,3" the map becomes {1:8, 2:3}.
			if (this.TitleAttributeOcc != null && Global.Data.roleData.Occupation < this.TitleAttributeOcc.Length)
			{
				string titleAttrStr = this.TitleAttributeOcc[Global.Data.roleData.Occupation];
				string[] titleEntries = XElement.String2StringArray(titleAttrStr, ';');
				for (int i = 0; i < titleEntries.Length; i++)
				{
					attributes[int.Parse(titleEntries[i].Split(new char[]
					{
						','
					})[0])] = Convert.ToSingle(titleEntries[i].Split(new char[]
					{
						','
					})[1]);
				}
			}
			// Base attributes run second, so they overwrite any title entry with the same key.
			if (this.BaseTitleAttributeOcc != null && Global.Data.roleData.Occupation < this.BaseTitleAttributeOcc.Length)
			{
				string baseAttrStr = this.BaseTitleAttributeOcc[Global.Data.roleData.Occupation];
				string[] baseEntries = XElement.String2StringArray(baseAttrStr, ';');
				for (int j = 0; j < baseEntries.Length; j++)
				{
					int key = 0;
					switch (int.Parse(baseEntries[j].Split(new char[]
					{
						','
					})[0]))
					{
					// Base codes 0 to 3 map to keys 9995 to 9998; any other code leaves key at 0,
					// so its value lands under key 0.
					case 0:
						key = 9995;
						break;
					case 1:
						key = 9996;
						break;
					case 2:
						key = 9997;
						break;
					case 3:
						key = 9998;
						break;
					}
					attributes[key] = Convert.ToSingle(baseEntries[j].Split(new char[]
					{
						','
					})[1]);
				}
			}
			return attributes;
		}
	}
}
