/*
 * Reads a cross-server entrance row, keeping its ID and the Address string as written.
 */
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 跨服入口表
    /// </summary>
    public class KFEntranceVO : TableVO
    {
        public string Address;
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Address = xml.GetAttributeStr("Address");
        }
    }
}
