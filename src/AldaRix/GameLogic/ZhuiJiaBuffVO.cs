/*
 * Holds two XML-loaded config rows and the lookups built on them. ZhuiJiaBuffVO extends
 * EquipForgeBuffVO with a ZhuiJia level and an equipment count. Its static helpers count how many
 * of a role's equipment slots reach a row's ZhuiJiaLv to find the row that role qualifies for.
 * ZhuLingExcellentPropVO stores a min/max band for each of five quality tiers and maps an
 * attribute value to a colour name from UnifiedConfig.SpecialPara. Its string helpers wrap
 * formatted values in that colour tag and a closing "</>".
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
	public class ZhuiJiaBuffVO : EquipForgeBuffVO
	{
		public string ZhuiJiaProperty;

		public int EquipNum;

		public int ZhuiJiaLv;

		public string Text;

		public int ZhanLi;

		public float EquipBaseAttack;

		public float EquipBaseDefense;

		public float EquipBaseLife;

		public float ZhuiJiaAttack;

		public float ZhuiJiaDefense;

		public float ZhuiJiaLife;

		public string AttrIncreaseText;

		public int PassiveSkillId;

		public string PassiveSkillIcon;

		public string PassiveSkillName;

		public string PassiveSkillText;

		public string YuGaoText;

		public int PassiveSkillUp;

		public bool IsPassiveSkillLevelUp;

		public Dictionary<string, float> propertyDictionary;

		public string ZhuiJiaSkillTitle;

		public string ZhuiJiaSkillIcon;

		public string ZhuiJiaSkillDescibe;

		public override void CopyFrom(Mellalia.Xml.XElement xml)
		{
			// Base fields load first; the rest are read by attribute name.
			base.CopyFrom(xml);
			xml.ParseStr("ZhuiJiaProperty", ref ZhuiJiaProperty);
			xml.ParseInt("EquipNum", ref EquipNum);
			xml.ParseInt("ZhuiJiaLv", ref ZhuiJiaLv);
			xml.ParseStr("Text", ref Text);
			xml.ParseInt("ZhanLi", ref ZhanLi);
			xml.ParseFloat("EquipBaseAttack", ref EquipBaseAttack);
			xml.ParseFloat("EquipBaseDefense", ref EquipBaseDefense);
			xml.ParseFloat("EquipBaseLife", ref EquipBaseLife);
			xml.ParseFloat("ZhuiJiaAttack", ref ZhuiJiaAttack);
			xml.ParseFloat("ZhuiJiaDefense", ref ZhuiJiaDefense);
			xml.ParseFloat("ZhuiJiaLife", ref ZhuiJiaLife);
			xml.ParseStr("AttrIncreaseText", ref AttrIncreaseText);
			xml.ParseInt("PassiveSkillId", ref PassiveSkillId);
			xml.ParseStr("PassiveSkillIcon", ref PassiveSkillIcon);
			xml.ParseStr("PassiveSkillName", ref PassiveSkillName);
			xml.ParseStr("PassiveSkillText", ref PassiveSkillText);
			xml.ParseStr("YuGaoText", ref YuGaoText);
			xml.ParseInt("PassiveSkillUp", ref PassiveSkillUp);
			// Only the exact value 1 marks a passive-skill level-up row, which is what
			// GetLockBuffVo searches for.
			IsPassiveSkillLevelUp = PassiveSkillUp == 1;
			// propertyDictionary stays null when ZhuiJiaProperty is empty. Otherwise
			// UIHelper.GetSplitDicStr splits the '|' and ',' separated pairs into name-to-value
			// entries.
			if (!string.IsNullOrEmpty(ZhuiJiaProperty))
			{
				propertyDictionary = UIHelper.GetSplitDicStr(ZhuiJiaProperty, '|', ',');
			}
			xml.ParseStr("ZhuiJiaSkillTitle", ref ZhuiJiaSkillTitle);
			xml.ParseStr("ZhuiJiaSkillIcon", ref ZhuiJiaSkillIcon);
			xml.ParseStr("ZhuiJiaSkillDescibe", ref ZhuiJiaSkillDescibe);
		}

		public string GetAttrIncreaseText_Language()
		{
			return MultiLangModule.GetLangConfig(AttrIncreaseText);
		}

		public string GetAttrPassiveSkillText_Language()
		{
			return MultiLangModule.GetLangConfig(PassiveSkillText);
		}

		public string GetYuGaoText_Language()
		{
			return MultiLangModule.GetLangConfig(YuGaoText);
		}

		public string GetZhuiJiaSkillTitle_Language()
		{
			return MultiLangModule.GetLangConfig(ZhuiJiaSkillTitle);
		}

		public string GetZhuiJiaSkillDescibe_Language()
		{
			return MultiLangModule.GetLangConfig(ZhuiJiaSkillDescibe);
		}

		public string GetText_Language()
		{
			return MultiLangModule.GetLangConfig(Text);
		}

        public static ZhuiJiaBuffVO GetCurrentBuffVO(Server.Data.RoleData roleData)
		{
			ZhuiJiaBuffVO result = null;
			// Returns null when the table is empty or roleData is null.
			List<ZhuiJiaBuffVO> dataList = ConfigVO<ZhuiJiaBuffVO>.Instance.GetDataList();
			if (dataList == null || dataList.Count == 0 || roleData == null)
			{
				return result;
			}
			int equipCount;
			// Every row is checked and the last qualifying row in list order wins, so the result
			// is the highest tier only if rows are listed by ascending requirement. Example: take
			// rows (lv 1, 3 items) and (lv 2, 5 items). If 6 slots reach lv 1 but only 4 reach lv
			// 2, the first row is returned.
			for (int i = 0; i < dataList.Count; i++)
			{
				if (dataList[i] != null)
				{
					equipCount = GetEquipItemCountByZhuiJiaLevel(dataList[i].ZhuiJiaLv, roleData);
					if (equipCount >= dataList[i].EquipNum)
					{
						result = dataList[i];
					}
				}
			}
			return result;
		}

        public static int GetEquipItemCountByZhuiJiaLevel(int zhuiJiaLevel, Server.Data.RoleData roleData)
		{
			int count = 0;
			// Slots 0 to 10 are counted, eleven in all.
			for (int i = 0; i < 11; i++)
			{
				int slotLevel;
                    // The local player's levels come from EquipManager.GetZhuiJiaLevel; any other
                    // role is read through GetOtherZhuiJiaLevel with its roleData.
                    slotLevel = ((roleData.RoleID != Global.Data.RoleID) ? EquipManager.GetOtherZhuiJiaLevel(roleData, i) : EquipManager.GetZhuiJiaLevel(i));
				// A slot counts when its level meets or exceeds the requirement, so slot levels 3,
				// 3, 2 against a requirement of 3 give 2.
				if (slotLevel >= zhuiJiaLevel)
				{
					count++;
				}
			}
			return count;
		}

		public static ZhuiJiaBuffVO GetLockBuffVo()
		{
			ZhuiJiaBuffVO result = null;
			Dictionary<int, ZhuiJiaBuffVO> data = ConfigVO<ZhuiJiaBuffVO>.Instance.GetData();
			if (UtilityFunctions.IsNullOrEmpty(data))
			{
				return result;
			}
			// Returns the first row in dictionary enumeration order with IsPassiveSkillLevelUp
			// set, or null if there is none.
			using (Dictionary<int, ZhuiJiaBuffVO>.Enumerator enumerator = data.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					if (enumerator.Current.Value.IsPassiveSkillLevelUp)
					{
						result = enumerator.Current.Value;
						return result;
					}
				}
			}
			return result;
		}
	}

    public class ZhuLingExcellentPropVO : TableVO
    {
        public int GoodsID;

        public int GetTime;

        public int AttrType;

        public string AttrName;

        public double ZhanLi;

        public float WhiteAttrMin;

        public float GreenAttrMin;

        public float BlueAttrMin;

        public float PurpleAttrMin;

        public float OrangeAttrMin;

        public float WhiteAttrMax;

        public float GreenAttrMax;

        public float BlueAttrMax;

        public float PurpleAttrMax;

        public float OrangeAttrMax;

        /// <summary>
        /// Mathf.Approximately lets values that differ only by float rounding count as equal at a
        /// band edge.
        /// </summary>
        public static bool GreatEqual(float a, float b)
        {
            return a > b || Mathf.Approximately(a, b);
        }

        public static bool LessEqual(float a, float b)
        {
            return a < b || Mathf.Approximately(a, b);
        }

        public static string GetColorByKey(int key, double value)
        {
            // Looks up the row by its ID key; if the lookup yields null, string.Empty comes back.
            return ZhuLingExcellentPropVO.GetColorByKey(ConfigVO<ZhuLingExcellentPropVO>.Instance.GetData(key), value);
        }

        public static string GetColorByKey(ZhuLingExcellentPropVO vo, double value)
        {
            string onlyColorByKey = ZhuLingExcellentPropVO.GetOnlyColorByKey(vo, value);
            if (!string.IsNullOrEmpty(onlyColorByKey))
            {
                // The colour name becomes an opening tag in angle brackets, which callers close
                // with "</>".
                return "<" + onlyColorByKey + ">";
            }
            return string.Empty;
        }

        public static string GetOnlyColorByKey(ZhuLingExcellentPropVO vo, double value)
        {
            string result;
            if (vo == null)
            {
                result = string.Empty;
            }
            else
            {
                // Tiers are tested from orange down to white, so a value inside overlapping bands
                // takes the higher colour.
                float floatValue = (float)value;
                // Values above the orange maximum still get the top colour.
                if (floatValue > vo.OrangeAttrMax)
                {
                    result = UnifiedConfig.SpecialPara.GetStringData("ExcellentAttrColor5");
                }
                else if (ZhuLingExcellentPropVO.GreatEqual(floatValue, vo.OrangeAttrMin) && ZhuLingExcellentPropVO.LessEqual(floatValue, vo.OrangeAttrMax))
                {
                    result = UnifiedConfig.SpecialPara.GetStringData("ExcellentAttrColor5");
                }
                else if (ZhuLingExcellentPropVO.GreatEqual(floatValue, vo.PurpleAttrMin) && ZhuLingExcellentPropVO.LessEqual(floatValue, vo.PurpleAttrMax))
                {
                    result = UnifiedConfig.SpecialPara.GetStringData("ExcellentAttrColor4");
                }
                else if (ZhuLingExcellentPropVO.GreatEqual(floatValue, vo.BlueAttrMin) && ZhuLingExcellentPropVO.LessEqual(floatValue, vo.BlueAttrMax))
                {
                    result = UnifiedConfig.SpecialPara.GetStringData("ExcellentAttrColor3");
                }
                else if (ZhuLingExcellentPropVO.GreatEqual(floatValue, vo.GreenAttrMin) && ZhuLingExcellentPropVO.LessEqual(floatValue, vo.GreenAttrMax))
                {
                    result = UnifiedConfig.SpecialPara.GetStringData("ExcellentAttrColor2");
                }
                else if (ZhuLingExcellentPropVO.GreatEqual(floatValue, vo.WhiteAttrMin) && ZhuLingExcellentPropVO.LessEqual(floatValue, vo.WhiteAttrMax))
                {
                    result = UnifiedConfig.SpecialPara.GetStringData("ExcellentAttrColor1");
                }
                else if (value < vo.WhiteAttrMin)
                {
                    result = UnifiedConfig.SpecialPara.GetStringData("ExcellentAttrColor1");
                }
                else
                {
                    result = string.Empty;
                }
            }
            return result;
        }

        public override void CopyFrom(Mellalia.Xml.XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseInt("GoodsID", ref this.GoodsID);
            xml.ParseInt("GetTime", ref this.GetTime);
            xml.ParseInt("AttrType", ref this.AttrType);
            xml.ParseStr("AttrName", ref this.AttrName);
            xml.ParseDouble("ZhanLi", ref this.ZhanLi);
            string whiteAttr = string.Empty;
            string greenAttr = string.Empty;
            string blueAttr = string.Empty;
            string purpleAttr = string.Empty;
            string orangeAttr = string.Empty;
            string input6 = string.Empty;
            xml.ParseStr("WhiteAttr", ref whiteAttr);
            xml.ParseStr("GreenAttr", ref greenAttr);
            xml.ParseStr("BlueAttr", ref blueAttr);
            xml.ParseStr("PurpleAttr", ref purpleAttr);
            xml.ParseStr("OrangeAttr", ref orangeAttr);
            // Each tier attribute is "min,max", so "5,10" makes the white band 5 to 10.
            this.WhiteAttrMin = float.Parse(whiteAttr.Split(new char[]
            {
                ','
            })[0]);
            this.WhiteAttrMax = float.Parse(whiteAttr.Split(new char[]
            {
                ','
            })[1]);
            this.GreenAttrMin = float.Parse(greenAttr.Split(new char[]
            {
                ','
            })[0]);
            this.GreenAttrMax = float.Parse(greenAttr.Split(new char[]
            {
                ','
            })[1]);
            this.BlueAttrMin = float.Parse(blueAttr.Split(new char[]
            {
                ','
            })[0]);
            this.BlueAttrMax = float.Parse(blueAttr.Split(new char[]
            {
                ','
            })[1]);
            this.PurpleAttrMin = float.Parse(purpleAttr.Split(new char[]
            {
                ','
            })[0]);
            this.PurpleAttrMax = float.Parse(purpleAttr.Split(new char[]
            {
                ','
            })[1]);
            this.OrangeAttrMin = float.Parse(orangeAttr.Split(new char[]
            {
                ','
            })[0]);
            this.OrangeAttrMax = float.Parse(orangeAttr.Split(new char[]
            {
                ','
            })[1]);
        }

        public string GetAttrName_Language()
        {
            return MultiLangModule.GetLangConfig(AttrName);
        }

        public static ZhuLingExcellentPropVO GetVoByGoodsDataExcellenceDicKey(long ExcellenceDicKey)
        {
            // GoodsManager.GetExcellentPropKey turns the goods excellence key into this table's
            // row ID.
            int excellentPropKey = GoodsManager.GetExcellentPropKey(ExcellenceDicKey);
            ZhuLingExcellentPropVO data = ConfigVO<ZhuLingExcellentPropVO>.Instance.GetData(excellentPropKey);
            return data;
        }

        public static string GetZhuoyuePropStr(ZhuLingExcellentPropVO excellentPropVO, double value, bool withColor = false, bool onlyValue = false)
        {
            string empty = string.Empty;
            // Without a RoleTipVO for AttrType the result is string.Empty.
            RoleTipVO data = ConfigVO<RoleTipVO>.Instance.GetData(excellentPropVO.AttrType);
            if (data == null)
            {
                return empty;
            }
            string colorWord = string.Empty;
            if (withColor)
            {
                // The colour is found again through the row ID rather than taken from
                // excellentPropVO directly.
                colorWord = ZhuLingExcellentPropVO.GetColorByKey(excellentPropVO.ID, value);
            }
            empty = GoodsManager.GetZhuoYueString(excellentPropVO.AttrType, value, onlyValue);
            string result;
            // The closing "</>" is added only when a colour tag was opened, so the markup stays
            // paired; with withColor false the bare text is returned.
            if (string.IsNullOrEmpty(colorWord))
            {
                result = colorWord + empty;
            }
            else
            {
                result = colorWord + empty + "</>";
            }
            return result;
        }

        public static void GetZhuoYueString(ZhuLingExcellentPropVO excellentPropVO, double propertyValue, out string Name, out string Att)
        {
            string empty = string.Empty;
            Att = "";
            Name = "";
            string colorByKey = ZhuLingExcellentPropVO.GetColorByKey(excellentPropVO.ID, propertyValue);
            RoleTipVO data = ConfigVO<RoleTipVO>.Instance.GetData(excellentPropVO.AttrType);
            // Name and Att stay empty when no RoleTipVO exists for AttrType.
            if (data != null)
            {
                string name = data.Name;
                // Integer attributes show the rounded value. Others are fractions shown as
                // percentages with two decimals, so 0.1234 becomes "12.34%".
                if (RoleTipVO.IsInt(excellentPropVO.AttrType))
                {
                    Att = colorByKey + string.Format("{0}", Mathf.RoundToInt((float)propertyValue)) + "</>";
                    Name = colorByKey + name + "</>";
                }
                else
                {
                    double percent = propertyValue * 100.0;
                    Att = colorByKey + string.Format("{0}%", percent.ToString("f2")) + "</>";
                    Name = colorByKey + name + "</>";
                }
            }
        }
    }
}
