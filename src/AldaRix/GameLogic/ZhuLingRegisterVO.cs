/*
 * Holds one ZhuLing register row read from XML and offers lookups over all rows. CopyFrom reads
 * the scalar columns, parses BaseAttr into dicAttrs and FashionID into FashionIDs. The static
 * helpers scan ConfigVO's full row list to find a row by goods ID or by a model value built from
 * the role's occupation, and GetZhanLi combines a row's ZhanLi values with per-entry excellence
 * values from a goods item to give a combat power figure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mellalia.Xml;
using Server.Data;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
	[Serializable]
	public class ZhuLingRegisterVO : TableVO
	{
		public int GoodsID;
		
		public List<int> AttributeIDs = new List<int>();
		
		/// <summary>
		/// Filled from BaseAttr as attribute id to value, e.g. "3,10|5,2.5" gives {3: 10, 5: 2.5}.
		/// </summary>
		public Dictionary<int, float> dicAttrs = new Dictionary<int, float>(4);
		
		public float AttributeNum;
		
		public int ZhanLi;
		
		public string GoodsName;
		
		public string Picture;
		
		public int Class;
		
		public int ShowClass;
		
		public List<int> FashionIDs = new List<int>();
		
		public int Level;
		
		public int Model;
		
		public int BaseZhanLi;
		
		public int WingLevel;
		
		public override void CopyFrom(XElement xml)
		{
			//ID
			this.ID = xml.GetAttributeInt("ID", -1);
			//使用物品id
			this.GoodsID = xml.GetAttributeInt("GoodsID", -1);
			//属性类型 暂时无用
			this.AttributeIDs = xml.GetAttributeIntList("AttributeID", ',');
			//属性数量 暂时无用
			this.AttributeNum = xml.GetAttributeFloat("AttributeNum", -1f);
			//战力
			this.ZhanLi = xml.GetAttributeInt("ZhanLi", -1);
			//翅膀type，同物品表
			this.Class = xml.GetAttributeInt("Class", -1);
			//标识等阶，同物品表
			this.ShowClass = xml.GetAttributeInt("ShowClass", -1);
			//等级，央策划配置
			this.Level = xml.GetAttributeInt("Level", -1);
			//模型id， 动作注册id偏移值
			this.Model = xml.GetAttributeInt("Model", -1);
			//基础战力
			this.BaseZhanLi = xml.GetAttributeInt("BaseZhanLi", -1);
			//基础属性  格式：属性A，数值A|属性B，数值B
			string[] baseAttr = xml.GetAttributeStringArray("BaseAttr", '|');
			this.GoodsName = xml.GetAttributeStr("GoodsName");
			//等级英文
			this.WingLevel = xml.GetAttributeInt("WingLevel", -1);
			this.Picture = xml.GetAttributeStr("Picture");
			
			// Only the first entry is tested for a comma; when it has one, every entry with
			// exactly two comma pieces is added and the rest are skipped. A repeated attribute id
			// makes Dictionary.Add throw.
			if (baseAttr[0].Contains(","))
			{
				foreach (string s in baseAttr)
				{
					string[] temp = s.Split(',');
					if (temp.Length == 2)
					{
						int k = int.Parse(temp[0]);
						float v = float.Parse(temp[1]);
						dicAttrs.Add(k, v);
					}
				}
			}
			
			// Cleared first so a second CopyFrom on the same object does not keep the old IDs.
			FashionIDs.Clear();
			//对应时装ID
			string[] fashionIdTexts = xml.GetAttributeStringArray("FashionID", ',');
			if(fashionIdTexts != null && fashionIdTexts.Length>0)
			{
				for (int i=0;i<fashionIdTexts.Length;i++)
				{
					// A text that is not a number becomes 0 rather than stopping the parse.
					FashionIDs.Add(LibExt.SafeToInt32(fashionIdTexts[i],0));
				}
			}
		}
		
		/// <summary>
		/// 根据物品id获得vo
		/// </summary>
		public static ZhuLingRegisterVO GetVOByGoodsID(int id)
		{
			ZhuLingRegisterVO resultVo = null;
			// Linear scan in list order; the first row with a matching GoodsID wins, and null is
			// returned when none matches.
			List<ZhuLingRegisterVO> list = ConfigVO<ZhuLingRegisterVO>.Instance.GetDataList();
			foreach(ZhuLingRegisterVO vo in list)
			{
				if (vo.GoodsID == id)
				{
					resultVo = vo;
					break;
				}
			}
			return resultVo;
		}
		
		public static int GetZhanLi(GoodsData gd)
		{
			double zhanLi = 0;
			
			if(gd == null) return 0;
			//获取基础战力和基础属性战力
			ZhuLingRegisterVO vo = GetVOByGoodsID(gd.GoodsID);
			if (vo != null)
			{
				zhanLi += vo.ZhanLi;
				zhanLi += vo.BaseZhanLi;
			}
			//获取卓越属性战力  暂时取消掉属性栏目
			if (gd.ExcellenceDic != null)
			{
				foreach (KeyValuePair<long, double> kv in gd.ExcellenceDic)
				{
					// The config key is the excellence key divided by 10000 with the remainder
					// dropped, e.g. 1230005 gives row 123; entries whose value is 0 or below, or
					// whose row is missing, add nothing.
					ZhuLingExcellentPropVO zhuLingExcellentPropVO = ConfigVO<ZhuLingExcellentPropVO>.Instance.GetData((int)(kv.Key / 10000));
					if (zhuLingExcellentPropVO != null && kv.Value > 0)
					{
						zhanLi += zhuLingExcellentPropVO.ZhanLi * kv.Value;
					}
				}
			}
			
			// The sum is a double and is cut toward zero, so 1520.9 becomes 1520.
			return (int)zhanLi;
		}
		
		/// <summary>
		/// 根据模型获得vo
		/// </summary>
		public static ZhuLingRegisterVO GetVOByModelID(int id)
		{
			ZhuLingRegisterVO resultVo = null;
			List<ZhuLingRegisterVO> list = ConfigVO<ZhuLingRegisterVO>.Instance.GetDataList();
			foreach(ZhuLingRegisterVO vo in list)
			{
				// The target is occupation * 1000 + 200 + Model, e.g. occupation 2 and Model 5
				// match id 2205, so the result depends on the current role's occupation.
				if (Global.Data.roleData.Occupation * 1000 + 200 + vo.Model == id)
				{
					resultVo = vo;
					break;
				}
			}
			return resultVo;
		}
	}
}
