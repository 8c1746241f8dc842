using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 角色修改快捷栏请求协议
    /// </summary>
    [ProtoContract]
    public class ModifyQuickbarKeysReq
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long RoleID;

        /// <summary>
        /// 方案名称
        /// </summary>
        [ProtoMember(2)]
        public string Scheme;
    }

    /// <summary>
    /// 角色修改快捷栏响应协议
    /// </summary>
    [ProtoContract]
    public class ModifyQuickbarKeysRsp
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long RoleID;

        /// <summary>
        /// 方案名称
        /// </summary>
        [ProtoMember(2)]
        public string Scheme;
    }
}
