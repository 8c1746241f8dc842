/*
 * Maps one row: the PinZhi attribute is stored as the row ID, so PinZhi and ID always read the
 * same value, alongside the Name text.
 */
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 个人运势表，只加载一次
    /// </summary>
    public class GeRenYunShiVO : TableVO
    {
        /// <summary>
        /// 品质
        /// </summary>
        public int PinZhi { get { return ID; } }
        public string Name;
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("PinZhi", -1);
            Name = xml.GetAttributeStr("Name");
        }
    }
}
