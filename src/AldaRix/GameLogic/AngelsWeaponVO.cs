/*
 * Holds one configuration row for a weapon at a given star level: its attribute string, the
 * equipment id it turns into after a star upgrade, and the item, money type and amount that
 * upgrade costs. CopyFrom fills every field from an XML element. GetVoByWeaponID then fetches a
 * loaded row from the shared ConfigVO<AngelsWeaponVO> table. The class is marked obsolete, so
 * every reference to it draws a compiler warning.
 */
using System;


using AldaRix.GameFramework;



namespace AldaRix.GameLogic

{
	[System.Obsolete]

    public class AngelsWeaponVO : TableVO

    {        

        public string AngelsAttr;//神兵属性,格式: 属性1,属性值|属性2,属性值

		public int StarLv;//星级

		public int NextStarEquip;//升星后的装备id

		public int StarUpCostItem;//升星消耗的道具id

		public int StarUpCostItemNum;//升星消耗的道具数量

		public int MoneyType;//值与物品表的MoneyType一致

		public int Cost;//升星消耗的钱

		public int GetNotice;//滚动公告的概率

		public int ReLifeEquip;//转生装备的id

        public string BaoShiChange;

		public string AngelsAttrNameColour;//星级以下神兵属性的字体颜色

		public string AngelsAttrNumColour;//星级以上神兵属性的字体颜色

		public string SuitName;//装备名称和神兵紫色名称一样

		public int SuitInstructionId; //神兵激活后显示的神兵属性id

		public float BaseAttrIncrease;//神兵属性提升系数



        public override void CopyFrom(Mellalia.Xml.XElement xml)

        {

            // The ID inherited from TableVO is filled from the "AngelsWeaponID" attribute, not
            // from one named "ID".
            xml.ParseInt("AngelsWeaponID", ref ID);

            xml.ParseStr("AngelsAttr", ref AngelsAttr);

            xml.ParseInt("StarLv", ref StarLv);

            xml.ParseInt("NextStarEquip", ref NextStarEquip);

            xml.ParseInt("StarUpCostItem", ref StarUpCostItem);

            xml.ParseInt("StarUpCostItemNum", ref StarUpCostItemNum);

            xml.ParseInt("MoneyType", ref MoneyType);

            xml.ParseInt("Cost", ref Cost);

            xml.ParseInt("GetNotice", ref GetNotice);

            xml.ParseInt("ReLifeEquip", ref ReLifeEquip);

            xml.ParseStr("BaoShiChange", ref BaoShiChange);

            xml.ParseStr("AngelsAttrNameColour", ref AngelsAttrNameColour);

            xml.ParseStr("AngelsAttrNumColour", ref AngelsAttrNumColour);

            xml.ParseStr("SuitName", ref SuitName);

			xml.ParseInt("SuitInstructionId", ref SuitInstructionId);

			xml.ParseFloat("BaseAttrIncrease", ref BaseAttrIncrease);

        }



        /// <summary>
        /// Has no lookup logic of its own and returns whatever
        /// ConfigVO&lt;AngelsWeaponVO&gt;.Instance.GetData gives for id.
        /// </summary>
        public static AngelsWeaponVO GetVoByWeaponID(int id)

        {

            return ConfigVO<AngelsWeaponVO>.Instance.GetData(id);

        }

    }

}
