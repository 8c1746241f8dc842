/*
 * Request naming a goods model ID and a count to recycle, and a reply that holds only an error
 * code.
 */
using ProtoBuf;
namespace Server.Data
{
    /// <summary>
    /// 回收物品
    /// </summary>
    [ProtoContract]
    public class SCKonwledgeRecycle_Request
    {
        [ProtoMember(1)]
        public int GoodsID;  //回收模型id
        [ProtoMember(2)]
        public int Count;
    }

    [ProtoContract]
    public class SCKonwledgeRecycle_Reply
    {
        [ProtoMember(1)]
        public int Errorcode;
    }
}
