/*
 * ProtoBuf record of one hole: its index, its open state, and the goods it holds, given both by
 * database ID and by item number.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class Ornament_HoleMiniInfo
    {
        [ProtoMember(1)]
        public int nHoleIndex = 0;  //孔

        [ProtoMember(2)]
        public int nOpenState = 0;  //开孔状态 0:未开启, 1:已开启', 有物品

        [ProtoMember(3)]
        public long nGoodsDBID = 0; //物品ID

        [ProtoMember(4)]
        public int nGoodsID = 0;    //物品编号

        /// <summary>
        /// Copies all four fields from another instance; a null source leaves this one unchanged.
        /// </summary>
        public void CopyFrom(Ornament_HoleMiniInfo from)
        {
            if(from!=null)
            {
                nHoleIndex = from.nHoleIndex;
                nOpenState = from.nOpenState;
                nGoodsDBID = from.nGoodsDBID;
                nGoodsID = from.nGoodsID;
            }
        }
    }
}
