/*
 * Defines rows of several XingHun tables loaded from XML: addable properties with weights and
 * colours, per-star base data with level growth and refresh costs, level-up costs, and unlock
 * requirements. Each CopyFrom reads its element's attributes. Packed '|' and ',' lists are split
 * into the small holder classes BasicInfo, AdditionInfo and TowerInfo. Localized names are stored
 * as keys and resolved through MultiLangModule when the property is read.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
	public class XingHunAddPropertyVO : TableVO
	{
		/// <summary>
		/// 属性ID
		/// </summary>
		public int AttrType;

		/// <summary>
		/// 相当于其它属性类型表的aid
		/// </summary>
		public int AttrID;

		/// <summary>
		/// 属性名字
		/// </summary>
		public string AttrName_Key;
		public string AttrName
		{
			get { return MultiLangModule.GetLangConfig(AttrName_Key); }
		}

		/// <summary>
		/// 权重，刷新得到的几率
		/// </summary>
		public int GetWeight;

		/// <summary>
		/// 最大取值
		/// </summary>
		public float MaxValue;

		/// <summary>
		/// 战力
		/// </summary>
		public float ZhanLi;

		/// <summary>
		/// 属性颜色人
		/// </summary>
		public List<int> AttrColorList;

		public override void CopyFrom(XElement xml)
		{
			this.ID = xml.GetAttributeInt("ID");
			this.AttrType = xml.GetAttributeInt("AttrType");
			this.AttrID = xml.GetAttributeInt("AttrID");
			this.AttrName_Key = xml.GetAttributeStr("AttrName");
			this.GetWeight = xml.GetAttributeInt("GetWeight");
			this.MaxValue = xml.GetAttributeFloat("MaxValue");
			this.ZhanLi = xml.GetAttributeFloat("ZhanLi");
			// AttrColour is a comma-separated int list, wrapped in a new List built from the
			// parsed array.
			this.AttrColorList = new List<int>(xml.GetAttributeIntArray("AttrColour", ','));
		}
	}

	//运星养成表
	public class BasicInfo
	{
		/// <summary>
		/// One BasicAttr group, read in the order type, value, ZhanLi coefficient.
		/// </summary>
		public int AttrType;
		public float AttrValue;
		public float ZhanLiCoe;
	}

	/// <summary>
	/// One refresh slot: an AddAttr type plus the dust and coin costs taken from the same position
	/// in FreshCostDust and FreshCostCoin.
	/// </summary>
	public class AdditionInfo
	{
		public int AttrType;
		public int FreshCostDust;
		public int FreshCostCoin;
	}
	
	public class XingHunBasicVO : TableVO
	{
		public int StarType;

		public string _StarName;

		public string StarName { get { return MultiLangModule.GetLangConfig(this._StarName); } }

		public List<BasicInfo> BasicInfoList;
		public List<float> LvUpAddProValList;

		public int DividedDustNum;

		public int MaxLevel;

		public int MaxAddProNum;

		public List<AdditionInfo> AdditionInfoList;

		public string QualityEffect;

		public string QualityImageSmall;
		public override void CopyFrom(XElement xml)
		{
			this.ID = xml.GetAttributeInt("ID");
			this.StarType = xml.GetAttributeInt("StarType");
			this._StarName = xml.GetAttributeStr("StarName");

			//基础属性处理 BasicAttr="1,1000,5000|2,1000,2500|3,1000,1500|4,1000,5200"
			BasicInfoList = new List<BasicInfo>();
			// Each '|' group must hold at least three comma-separated numbers. With the sample
			// above, "1,1000,5000" yields AttrType 1, AttrValue 1000 and ZhanLiCoe 5000. A group
			// with fewer parts throws IndexOutOfRangeException.
			string[] info = xml.GetAttributeStr("BasicAttr").Split('|');
			for (int i = 0; i < info.Length; i++)
			{
				string[] basicInfo = info[i].Split(',');
				BasicInfo bInfo = new BasicInfo();
				bInfo.AttrType = Convert.ToInt32(basicInfo[0]);
				bInfo.AttrValue = Convert.ToSingle(basicInfo[1]);
				bInfo.ZhanLiCoe = Convert.ToSingle(basicInfo[2]);

				BasicInfoList.Add(bInfo);
			}

			// LvUpAddAttr is a '|'-separated float list. The loop reads one value for each
			// BasicAttr group, by position.
			string[] lvUpinfoStrs = xml.GetAttributeStr("LvUpAddAttr").Split('|');
			LvUpAddProValList = new List<float>();
			for (int j = 0; j < info.Length; j++)
			{
				LvUpAddProValList.Add(Convert.ToSingle(lvUpinfoStrs[j]));
			}

			this.DividedDustNum = xml.GetAttributeInt("ResolveDustNum");
			this.MaxLevel = xml.GetAttributeInt("MaxLv");
			//刷新消耗处理 AddAttr="2,4,5,1"
			//这几个数量数值是一样的在一个集合
			AdditionInfoList = new List<AdditionInfo>();
			// The three lists are matched by index. With AddAttr "2,4,5,1" there are four slots,
			// so MaxAddProNum becomes 4, and FreshCostDust and FreshCostCoin each need at least
			// four values.
			string[] addInfo = xml.GetAttributeStr("AddAttr").Split(',');
			string[] dustInfo = xml.GetAttributeStr("FreshCostDust").Split(',');
			string[] coinInfo = xml.GetAttributeStr("FreshCostCoin").Split(',');
			MaxAddProNum = addInfo.Length;
			for (int i = 0; i < addInfo.Length; i++)
			{
				AdditionInfo addInfoVo = new AdditionInfo();
				addInfoVo.AttrType = Convert.ToInt32(addInfo[i]);
				addInfoVo.FreshCostDust = Convert.ToInt32(dustInfo[i]);
				addInfoVo.FreshCostCoin = Convert.ToInt32(coinInfo[i]);

				AdditionInfoList.Add(addInfoVo);
			}
			this.QualityEffect = xml.GetAttributeStr("QualityEffect");
			this.QualityImageSmall = xml.GetAttributeStr("QualityImage");
		}
	}

	public class XingHunLevUpVO : TableVO
	{
		public int LvlupCostDust;
		public int LvlupCostCoin;
		public int ActiveAddAttr;
		public override void CopyFrom(XElement xml)
		{
			this.ID = xml.GetAttributeInt("ID");
			this.LvlupCostDust = xml.GetAttributeInt("LvlupCostDust");
			this.LvlupCostCoin = xml.GetAttributeInt("LvlupCostCoin");
			this.ActiveAddAttr = xml.GetAttributeInt("ActiveAddAttr");
		}
	}

	/// <summary>
	/// 命轮解锁区间
	/// </summary>
	public class TowerInfo
	{
		public int Min;
		public int Max;
	}

	public class XingHunUnlockVO : TableVO
	{
		/// <summary>
		/// 每日免费刷新次数
		/// </summary>
		public int FreeFreshNum;

		/// <summary>
		/// 解锁要求,某天拥有星石的数量
		/// </summary>
		public int UnlockNum;

		/// <summary>
		/// 解锁某一个属性要求塔的个数
		/// </summary>
		public TowerInfo TInfo;
		public override void CopyFrom(XElement xml)
		{
			this.ID = xml.GetAttributeInt("ID");
			this.FreeFreshNum = xml.GetAttributeInt("FreeFreshNum");
			this.UnlockNum = xml.GetAttributeInt("StarNum");
			// TowerNum must hold at least two values: for example, "3,8" gives Min 3 and Max 8.
			// Fewer values throw when indexing.
			int[] towerInfo = xml.GetAttributeIntArray("TowerNum", ',');
			TInfo = new TowerInfo();
			TInfo.Min = towerInfo[0];
			TInfo.Max = towerInfo[1];
		}
	}
}
