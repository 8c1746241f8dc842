/*
 * Protobuf-net message contracts for changing a role's language and for a request/response pair
 * keyed by role ID and index. The ProtoMember numbers fix the wire layout and must stay as they
 * are.
 */
namespace Server.Data
{
    using ProtoBuf;

    /// <summary>
    /// 切换语言
    /// </summary>
    [ProtoContract]
    public class CSChangeLanguage
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// 语言
        /// </summary>
        [ProtoMember(2)]
        public string language;
    }

    [ProtoContract]
    public class CSPleaseTellMeReq
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleId;

        [ProtoMember(2)]
        public int index;

        [ProtoMember(3)]
        public string param;
    }

    [ProtoContract]
    public class SCPleaseTellMeRsp
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// Uses field 2 like the request's index; the request's param has no counterpart here.
        /// </summary>
        [ProtoMember(2)]
        public int index;
    }
}
