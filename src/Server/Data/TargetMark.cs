namespace Server.Data
{
    using ProtoBuf;

    /// <summary>
    /// 目标标记改变
    /// </summary>
    [ProtoContract]
    public class SCChangeTargetMark
    {
        /// <summary>
        /// 目标ID
        /// </summary>
        [ProtoMember(1)]
        public long TargetId;

        /// <summary>
        /// 攻击者ID
        /// </summary>
        [ProtoMember(2)]
        public long AttackerId;
    }

    /// <summary>
    /// 装备设置
    /// </summary>
    [ProtoContract]
    public class SCEquipSeting
    {
        /// <summary>
        /// 错误码 0是成功 其他是错误
        /// </summary>
        [ProtoMember(1)]
        public int errorCode;

        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(2)]
        public long rid;

        /// <summary>
        /// state and type are echoed with the settings reply. Their values are not defined in this
        /// file.
        /// </summary>
        [ProtoMember(3)]
        public int state;

        [ProtoMember(4)]
        public int type;
    }
}
