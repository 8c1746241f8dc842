/*
 * Fills three integer service slots from the server1, server2 and server3 attributes after the
 * base fields load, passing -1 as each default.
 */
using AldaRix.Grid;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class NpcServiceVO: TableVO
    {
        public int Server1;
        public int Server2;
        public int Server3;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            this.Server1 = xml.GetAttributeInt("server1", -1);
            this.Server2 = xml.GetAttributeInt("server2", -1);
            this.Server3 = xml.GetAttributeInt("server3", -1);
        }
    }
}
