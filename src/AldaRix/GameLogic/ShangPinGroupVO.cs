/*
 * Shop goods row. After base.CopyFrom sets the shared fields, each int field is read by ParseInt
 * from the XML attribute of the same name, such as SalesID, GoodsID or Price. The class only holds
 * data and has no lookups of its own.
 */
using WELDAZO;
using Mellalia.Contract;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class ShangPinGroupVO : TableVO
    {
        public int SalesID;
        public int GoodsID;
        public int GoodsNum;
        public int MoneyType;
        public int Price;
        public int ZhanMengLv;
        public int Discount;
        public int GouMaiNum;
        public int EquipDropID;
        public int BangDing;
        public int SeverGouMaiNum;
        public int IsPush;
        
        /// <summary>
        /// Each attribute name is passed as a literal, so it must match the XML exactly, including
        /// the spelling of SeverGouMaiNum.
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseInt("SalesID", ref this.SalesID);
            xml.ParseInt("GoodsID", ref this.GoodsID);
            xml.ParseInt("GoodsNum", ref this.GoodsNum);
            xml.ParseInt("MoneyType", ref this.MoneyType);
            xml.ParseInt("Price", ref this.Price);
            xml.ParseInt("ZhanMengLv", ref this.ZhanMengLv);
            xml.ParseInt("Discount", ref this.Discount);
            xml.ParseInt("GouMaiNum", ref this.GouMaiNum);
            xml.ParseInt("EquipDropID", ref this.EquipDropID);
            xml.ParseInt("BangDing", ref this.BangDing);
            xml.ParseInt("SeverGouMaiNum", ref this.SeverGouMaiNum);
            xml.ParseInt("IsPush", ref this.IsPush);
        }
    }
}
