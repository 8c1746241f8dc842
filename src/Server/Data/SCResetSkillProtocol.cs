using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class CSResetSkillReq
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long RoleID;

        /// <summary>
        /// 技能ID
        /// </summary>
        [ProtoMember(2)]
        public int SkillID;
    }

    /// <summary>
    /// Repeats RoleID and SkillID from CSResetSkillReq, but SkillID moves to tag 3 with ErrCode at
    /// tag 2, so tags do not line up with the request.
    /// </summary>
    [ProtoContract]
    public class SCResetSkillRsp
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long RoleID;

        /// <summary>
        /// 错误码  CResetSkillCmdRetType类型
        /// </summary>
        [ProtoMember(2)]
        public int ErrCode;

        /// <summary>
        /// 技能ID
        /// </summary>
        [ProtoMember(3)]
        public int SkillID;
    }
}
