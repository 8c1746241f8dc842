/*
 * Holds one ZhuLing level row: two item costs with amounts, a gold cost, item and star experience
 * values, five attribute pairs and a ZhanLi value. CopyFrom reads the XML attributes, then splits
 * each of the five "type,value" attribute strings into integer type and amount fields. Unlike
 * ZhuLingAdvanceVO it adds GoodsExp and StarExp and has no localized text getter.
 */
using System;
using Mellalia.Xml;
using Server.Data;

namespace AldaRix.GameLogic
{
	[Serializable]
	public class ZhuLingInfoVO : TableVO
	{
		public string Leveltext;
		
		public int Item1;
		
		public int Num1;
		
		public int Item2;
		
		public int Num2;
		
		public int Gold;
		
		public int GoodsExp;
		
		public int StarExp;
		
		public string Attribute1;
		
		public string Attribute2;
		
		public string Attribute3;
		
		public string Attribute4;
		
		public string Attribute5;
		
		public int AttributeType1;
		
		public int AttributeType2;
		
		public int AttributeType3;
		
		public int AttributeType4;
		
		public int AttributeType5;
		
		public int AttributeNum1;
		
		public int AttributeNum2;
		
		public int AttributeNum3;
		
		public int AttributeNum4;
		
		public int AttributeNum5;
		
		public int ZhanLi;
		
		/// <summary>
		/// Each AttributeN string must hold two integers joined by a comma, e.g. "2,350" gives type
		/// 2 and amount 350. A string without a comma throws IndexOutOfRangeException and a
		/// non-integer part throws FormatException, so one bad attribute stops the whole row from
		/// loading.
		/// </summary>
		public override void CopyFrom(XElement xml)
		{
			//id
			this.ID = xml.GetAttributeInt("Id", -1);
			//成功率
			this.Leveltext = xml.GetAttributeStr("Leveltext");
			//消耗
			this.Item1 = xml.GetAttributeInt("Item1", -1);
			//消耗物品1增加属性数量
			this.Num1 = xml.GetAttributeInt("Num1", -1);
			//消耗物品2
			this.Item2 = xml.GetAttributeInt("Item2", -1);
			//消耗物品2增加属性数量
			this.Num2 = xml.GetAttributeInt("Num2", -1);
			//消耗铜币
			this.Gold = xml.GetAttributeInt("Gold", -1);
			//物品经验
			this.GoodsExp = xml.GetAttributeInt("GoodsExp", -1);
			//阶数经验
			this.StarExp = xml.GetAttributeInt("StarExp", -1);
			//属性1
			this.Attribute1 = xml.GetAttributeStr("Attribute1");
			//属性2
			this.Attribute2 = xml.GetAttributeStr("Attribute2");
			//属性3
			this.Attribute3 = xml.GetAttributeStr("Attribute3");
			//属性4
			this.Attribute4 = xml.GetAttributeStr("Attribute4");
			//属性5
			this.Attribute5 = xml.GetAttributeStr("Attribute5");
			//属性类型1
			this.AttributeType1 = int.Parse(this.Attribute1.Split(',')[0]);
			//属性值1
			this.AttributeNum1 = int.Parse(this.Attribute1.Split(',')[1]);
			//属性类型2
			this.AttributeType2 = int.Parse(this.Attribute2.Split(',')[0]);
			//属性值2
			this.AttributeNum2 = int.Parse(this.Attribute2.Split(',')[1]);
			//属性类型3
			this.AttributeType3 = int.Parse(this.Attribute3.Split(',')[0]);
			//属性值3
			this.AttributeNum3 = int.Parse(this.Attribute3.Split(',')[1]);
			//属性类型4
			this.AttributeType4 = int.Parse(this.Attribute4.Split(',')[0]);
			//属性值4
			this.AttributeNum4 = int.Parse(this.Attribute4.Split(',')[1]);
			//属性类型5
			this.AttributeType5 = int.Parse(this.Attribute5.Split(',')[0]);
			//属性值5
			this.AttributeNum5 = int.Parse(this.Attribute5.Split(',')[1]);
			//战力
			this.ZhanLi = xml.GetAttributeInt("ZhanLi", -1);
		}

	}
}
