/*
 * Protobuf request carrying only a role ID under tag 1, defaulting to zero.
 */
using System;
// 引入PROTO
using ProtoBuf;


namespace Server.Data
{
    /// <summary>
    ///  通用proto数据类
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class CSCommonProtoRequest
    {
        [ProtoBuf.ProtoMember(1)]
        public System.Int64 RoleID = 0;                         ///< 角色ID

   	}


}
