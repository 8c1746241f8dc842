/*
 * Protobuf-net messages for skill schemes addressed by an integer index. They cover renaming,
 * replacing a scheme's content and unlocking a scheme. Rename and unlock each have a request and a
 * response, and every response echoes the index alongside a ret code.
 */
using ProtoBuf;
using Mellalia.Contract;


namespace Server.Data
{
    /// <summary>
    /// 重命名技能方案名称
    /// </summary>
    [ProtoContract]
    public class CSRenameSchemaName
    {
        /// <summary>
        /// 方案index
        /// </summary>
        [ProtoMember(1)]
        public int index;

        /// <summary>
        /// 名称
        /// </summary>
        [ProtoMember(2)]
        public string name;
    }

    /// <summary>
    /// 重命名方案响应
    /// </summary>
    [ProtoContract]
    public class SCRenameSchemaName
    {
        /// <summary>
        /// 方案index
        /// </summary>
        [ProtoMember(1)]
        public int index;

        /// <summary>
        /// 名称
        /// </summary>
        [ProtoMember(2)]
        public string name;

        /// <summary>
        /// The ret code is the only field the response adds over the request; the index and name
        /// are echoed back.
        /// </summary>
        [ProtoMember(3)]
        public int ret;
    }

    /// <summary>
    /// 修改方案内容
    /// </summary>
    [ProtoContract]
    public class ModifySkillScheme
    {
        [ProtoMember(1)]
        public int index;

        /// <summary>
        /// The scheme content travels as one opaque string, and this message defines no structure
        /// inside it.
        /// </summary>
        [ProtoMember(2)]
        public string scheme;
    }

    /// <summary>
    /// 解锁方案
    /// </summary>
    [ProtoContract]
    public class SCUnlockSchema
    {
        [ProtoMember(1)]
        public int index;

        /// <summary>
        /// The index is echoed so the reply states which scheme the ret code refers to.
        /// </summary>
        [ProtoMember(2)]
        public int ret;
    }


    [ProtoContract]
    public class CSUnlockSchema
    {
        [ProtoMember(1)]
        public int index;
    }

}
