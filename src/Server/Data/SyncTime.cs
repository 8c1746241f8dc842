namespace Server.Data
{
    using ProtoBuf;

    /// <summary>
    /// 同步时间
    /// </summary>
    [ProtoContract]
    public class SyncTimeReq
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleId;
        /// <summary>
        /// 客户端时间
        /// </summary>
        [ProtoMember(2)]
        public long ticks;
    }

    /// <summary>
    /// 同步时间
    /// </summary>
    [ProtoContract]
    public class SyncTimeRsp
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleId;
        /// <summary>
        /// 服务端原始时间
        /// </summary>
        [ProtoMember(2)]
        public long oldTicks;
        /// <summary>
        /// 服务端服务器端时间
        /// </summary>
        [ProtoMember(3)]
        public long serverTicks;
    }

    /// <summary>
    /// 验证报文结果请求
    /// </summary>
    [ProtoContract]
    public class CheckMsgReq
    {
        /// <summary>
        /// 角色Id
        /// </summary>
        [ProtoMember(1)]
        public long roleId;
        /// <summary>
        /// 第几帧
        /// </summary>
        [ProtoMember(2)]
        public int frameCount;
        /// <summary>
        /// 客户端时间戳
        /// </summary>
        [ProtoMember(3)]
        public long cltMills;

    }

    /// <summary>
    /// 验证报文结果响应
    /// </summary>
    [ProtoContract]
    public class CheckMsgRsp
    {
        /// <summary>
        /// 验证通过(0)or不通过(1)
        /// </summary>
        [ProtoMember(1)]
        public int flag = 1;

    }
}
