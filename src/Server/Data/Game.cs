namespace Server.Data
{
    using ProtoBuf;
    using Mellalia.Contract;

    /// <summary>
    /// 游戏开始响应
    /// </summary>
    [ProtoContract]
    public class SCPlayGameRsp
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleId;
        /// <summary>
        /// 角色出生职业编号
        /// </summary>
        [ProtoMember(2)]
        public int schemeID;
        /// <summary>
        /// 是否首次进入该进的标记(0不是 1是)
        /// </summary>
        [ProtoMember(3)]
        public byte firstEnter;

    }

    /// <summary>
    /// 对话框消息
    /// </summary>
    [ProtoContract]
    public class NotifyDialogBoxMsg
    {
        /// <summary>
        /// Holds the text after server formatting, so reading msgText back never returns the raw
        /// value that was assigned.
        /// </summary>
        private string _msgText;

        /// <summary>
        /// 内容
        /// </summary>
        [ProtoMember(1)]
        public string msgText
        {
            get
            {
                return _msgText;
            }
            set
            {
                // Because ProtoMember sits on the property, protobuf-net also sets it through this
                // setter while deserializing, so incoming text is formatted as well.
                _msgText = AldaRix.GameLogic.MultiLangModule.FormatServerInfoMsg(value);
            }
        }

        /// <summary>
        /// 类型
        /// </summary>
        [ProtoMember(2)]
        public int msgType;
    }
}
