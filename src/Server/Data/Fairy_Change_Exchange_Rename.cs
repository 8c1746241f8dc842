/*
 * Protobuf requests and responses for exchanging for a fairy and renaming one; the exchange
 * response returns a full FairyData, while the rename response echoes the fairy ID and the name.
 */
using ProtoBuf;


namespace Server.Data
{
    /// <summary>
    /// CS->精灵兑换
    /// </summary>
    [ProtoContract]
    public class CSFairyExchange
    {
        [ProtoMember(1)]
        public int FairyID;
    }
    /// <summary>
    /// 精灵兑换返回
    /// </summary>
    [ProtoContract]
    public class SCFairyExchange
    {
        //错误码
        [ProtoMember(1)]
        public int ErrorCode;
        /// <summary>
        /// 兑换得到的精灵数据
        /// </summary>
        [ProtoMember(2)]
        public FairyData SingleData;        
    }
    /// <summary>
    /// 精灵重命名通知
    /// </summary>
    [ProtoContract]
    public class CSFairyChangeName
    {
        [ProtoMember(1)]
        public int FairyID;
        /// <summary>
        /// A plain string field; unlike the FairyData.Name setter, nothing formats it on
        /// assignment.
        /// </summary>
        [ProtoMember(2)]
        public string NewName;
    }
    [ProtoContract]
    public class SCFairyChangeName
    {
        //错误码
        [ProtoMember(1)]
        public int ErrorCode;
        [ProtoMember(2)]
        public int FairyID;
        [ProtoMember(3)]
        public string NewName;
    }
}
