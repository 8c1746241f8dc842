using System.Collections.Generic;
using ProtoBuf;

namespace Share.Protocol
{
    /// <summary>
    /// Shares most fields with FriendTranslateResult, but under other tags: the result puts nResult
    /// at 1 and strTargetName at 4.
    /// </summary>
    [ProtoContract]
    public class FriendTranslate
    {
        /// <summary>
        /// 操作类型.... 
        /// </summary>
        [ProtoMember(1)]
        public int nOpType;

        /// <summary>
        /// 发起请求 角色 ID
        /// </summary>
        [ProtoMember(2)]
        public long nRoleID;

        /// <summary>
        /// 受请求 角色ID
        /// </summary>
        [ProtoMember(3)]
        public List<long> nTargetRoleIDs;

        /// <summary>
        ///  关系好友类型..
        /// </summary>
        [ProtoMember(4)]
        public int nFriendType;

        /// <summary>
        /// 标志位
        /// </summary>
        [ProtoMember(5)]
        public int nFlag;
    }

    /// <summary>
    /// protobuf-net writes nothing for a null or empty list, so in either message nTargetRoleIDs
    /// decodes as null, not empty.
    /// </summary>
    [ProtoContract]
    public class FriendTranslateResult
    {
        /// <summary>
        /// 结果代码
        /// </summary>
        [ProtoMember(1)]
        public int nResult;

        /// <summary>
        /// 操作类型.... 
        /// </summary>
        [ProtoMember(2)]
        public int nOpType;

        /// <summary>
        /// 发起请求 角色 ID
        /// </summary>
        [ProtoMember(3)]
        public long nRoleID;

        /// <summary>
        /// 受请求 角色名
        /// </summary>
        [ProtoMember(4)]
        public string strTargetName;

        /// <summary>
        /// 受请求 角色ID
        /// </summary>
        [ProtoMember(5)]
        public List<long> nTargetRoleIDs;

        /// <summary>
        ///  关系好友类型..
        /// </summary>
        [ProtoMember(6)]
        public int nFriendType;

        /// <summary>
        /// 标志位
        /// </summary>
        [ProtoMember(7)]
        public int nFlag;
    }
}
