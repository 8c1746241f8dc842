/*
 * Holds one row of an equipment enhancement table read from XML. Each row has a level, a role
 * level requirement, a success rate, cost strings and one attribute string per slot column. Static
 * helpers scan every row loaded in ConfigVO<EquipZhuiJiaVO>: one finds the row for a level, and
 * another finds the highest level a role level allows. The attribute helpers map an equipment
 * index to its column and pass the text to TableUtil.ParseAttribute. The power helpers read one
 * integer from each slot string, choosing one half by occupation when the string holds two.
 */
using Mellalia.Xml;
using FlatBuffers;
using ZalbeRia;
using System;
using AldaRix.GameLogic;
using AldaRix.GameFramework;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{

    public class EquipZhuiJiaVO : TableVO
    {
		public int        Level;                   // 等级
		public int        RoleLvLimit;             // 等级限制
		public string     Helmet;
		public string     Armor;
		public string     Hand;
		public string     Legguard;
		public string     Shoes;
		public string     Necklace;
		public string     Ring;
		public string     SorDWeapon;
		public string     FWeapon;
		public string     MaterialCost;
		public string     CurrencyCost;
		public string     InheritanceCost;
		public float      SuccessRate;             // 成功率
		public string      LevelDrop;
		public string     Collar;
		public string     Saddle;
		public string     HorseShoe;
		public string     HorseWhip;
		public string     Checkrein;
		public string     HorsePedal;
		public string     Belt;



        /// <summary>
        /// Calls the base first, then reads each column by its attribute name into the field of the
        /// same name.
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);

            xml.ParseInt("Level", ref Level);
            xml.ParseInt("RoleLvLimit", ref RoleLvLimit);
            xml.ParseStr("Helmet", ref Helmet);
            xml.ParseStr("Armor", ref Armor);
            xml.ParseStr("Hand", ref Hand);
            xml.ParseStr("Legguard", ref Legguard);
            xml.ParseStr("Shoes", ref Shoes);
            xml.ParseStr("Necklace", ref Necklace);
            xml.ParseStr("Ring", ref Ring);
            xml.ParseStr("SorDWeapon", ref SorDWeapon);
            xml.ParseStr("FWeapon", ref FWeapon);
            xml.ParseStr("MaterialCost", ref MaterialCost);
            xml.ParseStr("CurrencyCost", ref CurrencyCost);
            xml.ParseStr("InheritanceCost", ref InheritanceCost);
            xml.ParseFloat("SuccessRate", ref SuccessRate);
            xml.ParseStr("LevelDrop", ref LevelDrop);
			xml.ParseStr("Collar", ref Collar);
			xml.ParseStr("Saddle", ref Saddle);
			xml.ParseStr("HorseShoe", ref HorseShoe);
			xml.ParseStr("HorseWhip", ref HorseWhip);
			xml.ParseStr("Checkrein", ref Checkrein);
			xml.ParseStr("HorsePedal", ref HorsePedal);
			xml.ParseStr("Belt", ref Belt);
        }

		/// <summary>
		/// Adds up the power of the six columns from Collar through HorsePedal, each read with the
		/// occupation rule of GetZhuiJiaZhanLi. Belt and the gear columns are not counted.
		/// </summary>
		public int GetMountZhuiJiaZhanLi(int occ)
		{
			int Collar_zhanli = GetZhuiJiaZhanLi(Collar,occ);
			int Saddle_zhanli = GetZhuiJiaZhanLi(Saddle,occ);
			int HorseShoe_zhanli = GetZhuiJiaZhanLi(HorseShoe,occ);
			int HorseWhip_zhanli = GetZhuiJiaZhanLi(HorseWhip,occ);
			int Checkrein_zhanli = GetZhuiJiaZhanLi(Checkrein,occ);
			int HorsePedal_zhanli = GetZhuiJiaZhanLi(HorsePedal,occ);
			return Collar_zhanli+Saddle_zhanli+HorseShoe_zhanli+HorseWhip_zhanli+Checkrein_zhanli+HorsePedal_zhanli;
		}

		/// <summary>
		/// Returns the highest Level among rows whose RoleLvLimit is at most roleLevel, or 0 when
		/// no row qualifies or the table is empty. For rows (Level 1, limit 40) and (Level 2, limit
		/// 60), roleLevel 50 gives 1 and roleLevel 60 gives 2. The whole table is scanned, so row
		/// order does not matter.
		/// </summary>
		public static int GetMaxZhuiJiaLevelByRoleLevel(int roleLevel)
		{
			int level = 0;
			Dictionary<int,EquipZhuiJiaVO> zhuiJiaDic = ConfigVO<EquipZhuiJiaVO>.Instance.GetData();
			foreach (var item in zhuiJiaDic)
			{
				if (item.Value.RoleLvLimit <= roleLevel)
				{
					if (level < item.Value.Level) level = item.Value.Level;
				}
			}
			return level;
		}

		/// <summary>
		/// A string with '|' holds two variants: warrior and mage use the part before it, and every
		/// other occupation uses the part after it. For "1,2,300|1,2,280" a warrior gets 300 and
		/// any other occupation gets 280. A string without '|' is used as it is.
		/// </summary>
		public int GetZhuiJiaZhanLi(string str, int occ)
		{
			int zhanLi = 0;
			if (str.Contains("|"))
			{
				// Splitting a string that contains '|' always gives at least two parts, so strs[1]
				// exists.
				string[] strs = str.Split('|');
				if (strs != null && strs.Length >= 1)
				{
					if (occ == (int)OccupationType.OCCUPATION_WARRIOR ||
						occ == (int)OccupationType.OCCUPATION_MAGE )
					{
						zhanLi = GetZhuiJiaZhanLi(strs[0], occ, 0);
					}
					else 
					{
						zhanLi = GetZhuiJiaZhanLi(strs[1], occ, 1);
					}
				}
			}
			else 
			{
				zhanLi = GetZhuiJiaZhanLi(str, occ, -1);
			}
			return zhanLi;
		}

		/// <summary>
		/// Reads the third comma-separated token as the power value, so "1,2,350" gives 350. Fewer
		/// than three tokens, or a token that int.TryParse rejects, gives 0. occ and index do not
		/// change the result.
		/// </summary>
		public int GetZhuiJiaZhanLi(string str, int occ, int index)
		{
			int zhanLi = 0;
			string[] shuxingArray = str.Split(',');
			if (shuxingArray != null && shuxingArray.Length >= 3)
			{
				string tempStr = shuxingArray[2];
				int.TryParse(tempStr, out zhanLi);
			}
			return zhanLi;
		}


		/// <summary>
		/// Scans for the first row met whose Level equals the given level, and returns null when
		/// none matches.
		/// </summary>
		public static EquipZhuiJiaVO GetEquipZhuiJiaVO(int vSuperadditionLevel)
		{
			var dataTable = ConfigVO<EquipZhuiJiaVO>.Instance.GetData();
			EquipZhuiJiaVO vo = null;
			foreach(var item in dataTable)
			{
				if(item.Value.Level == vSuperadditionLevel)
				{
					vo = item.Value;
					break;
				}
			}
			return vo;
		}

		/// <summary>
		/// 根据等级和部位得到该部位该等级的属性
		/// </summary>
		public static Dictionary<int, AttributeDataForUIShow> GetAttributeByCategoryAndSuperadditionLevel(int equipIndex, int vSuperadditionLevel)
		{
			EquipZhuiJiaVO equipZhuiJiaVO = EquipZhuiJiaVO.GetEquipZhuiJiaVO(vSuperadditionLevel);
			// Returns null, not an empty dictionary, when no row has this level, so callers must
			// check for null.
			if(equipZhuiJiaVO == null) return null;
			string str = string.Empty;
			// Maps the equipment index to its column. Both ring slots share the Ring column, and
			// an index that no branch matches leaves str empty. This chain is repeated in
			// GetAttributeByEquipIndexAndLevel, and the two must be changed together.
			if(equipIndex == (int)EquipIndex.Hemlet) //1
			{
				str = equipZhuiJiaVO.Helmet;
			}
			else if(equipIndex == (int)EquipIndex.Rag) //5
			{
				str = equipZhuiJiaVO.Armor;
			}
			else if(equipIndex == (int)EquipIndex.Wat) //7
			{
				str = equipZhuiJiaVO.Hand;
			}
			else if(equipIndex == (int)EquipIndex.Pants) //2
			{
				str = equipZhuiJiaVO.Legguard;
			}
			else if(equipIndex == (int)EquipIndex.Shoe) //9
			{
				str = equipZhuiJiaVO.Shoes;
			}
			else if(equipIndex == (int)EquipIndex.Neck) //6
			{
				str = equipZhuiJiaVO.Necklace;
			}
			else if(equipIndex == (int)EquipIndex.Ring_0 || equipIndex == (int)EquipIndex.Ring_1) //3,8
			{
				str = equipZhuiJiaVO.Ring;
			}
			else if(equipIndex == (int)EquipIndex.Belt) //10
			{
				str = equipZhuiJiaVO.Belt;
			}
			else if(equipIndex == (int)EquipIndex.Monsters) //0
			{
				str = equipZhuiJiaVO.SorDWeapon;
			}
			else if(equipIndex == (int)EquipIndex.Fabao) //4
			{
				str = equipZhuiJiaVO.FWeapon;
			}

			List<KeyValuePair<int,float>> attributeList = new List<KeyValuePair<int,float>>();
			// A null or empty column skips parsing, so an empty list reaches the converter.
			if(!string.IsNullOrEmpty(str))
			{
				attributeList = TableUtil.ParseAttribute(str);
			}
			
			return UtilityFunctions.GetAttributeDataForDic(attributeList, "");
		}

		/// <summary>
		/// Uses the same slot-to-column mapping as the method above but returns the raw parsed
		/// pairs. It gives an empty list, never null, when no row has this level or the slot holds
		/// no data.
		/// </summary>
		public static List<KeyValuePair<int,float>> GetAttributeByEquipIndexAndLevel(int equipIndex,int level)
		{
			List<KeyValuePair<int,float>> attributeList = new List<KeyValuePair<int,float>>();
			EquipZhuiJiaVO equipZhuiJiaVO = EquipZhuiJiaVO.GetEquipZhuiJiaVO(level);
			if(equipZhuiJiaVO != null)
			{
				string str = string.Empty;
				if(equipIndex == (int)EquipIndex.Hemlet) //1
				{
					str = equipZhuiJiaVO.Helmet;
				}
				else if(equipIndex == (int)EquipIndex.Rag) //5
				{
					str = equipZhuiJiaVO.Armor;
				}
				else if(equipIndex == (int)EquipIndex.Wat) //7
				{
					str = equipZhuiJiaVO.Hand;
				}
				else if(equipIndex == (int)EquipIndex.Pants) //2
				{
					str = equipZhuiJiaVO.Legguard;
				}
				else if(equipIndex == (int)EquipIndex.Shoe) //9
				{
					str = equipZhuiJiaVO.Shoes;
				}
				else if(equipIndex == (int)EquipIndex.Neck) //6
				{
					str = equipZhuiJiaVO.Necklace;
				}
				else if(equipIndex == (int)EquipIndex.Ring_0 || equipIndex == (int)EquipIndex.Ring_1) //3,8
				{
					str = equipZhuiJiaVO.Ring;
				}
				else if(equipIndex == (int)EquipIndex.Belt) //10
				{
					str = equipZhuiJiaVO.Belt;
				}
				else if(equipIndex == (int)EquipIndex.Monsters) //0
				{
					str = equipZhuiJiaVO.SorDWeapon;
				}
				else if(equipIndex == (int)EquipIndex.Fabao) //4
				{
					str = equipZhuiJiaVO.FWeapon;
				}

				List<KeyValuePair<int,float>> attributeDataList = new List<KeyValuePair<int,float>>();
				if(!string.IsNullOrEmpty(str))
				{
					attributeDataList = TableUtil.ParseAttribute(str);
				}

				attributeList = attributeDataList;
			}
			
			return attributeList;
		}
    }
}
