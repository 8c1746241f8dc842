/*
 * Broadcast message from the server with a display type, a type index, text and an error code,
 * serialized by hand and by attributes. The text passes through
 * MultiLangModule.FormatServerInfoMsg whenever msgText is assigned, including during fromBytes, so
 * the stored text is always the formatted form. toBytes sizes each field, allocates once and
 * writes in tag order, reading the text through the getter.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;
using AldaRix.GameLogic;

namespace Server.Data
{
    /// <summary>
    /// 服务器广播消息定义（用于服务器广播）
    /// </summary>
    [ProtoContract]
    public class NotifyMsg : IProtoBuffData
    {
        /// <summary>
        /// 消息出现方式(1:在聊天窗直接提示 2:大图标显示 3:弹出提示框 4:飘字  7:右下角提示 )
        /// </summary>
        [ProtoMember(1)]
        public int showType;

        /// <summary>
        /// 消息类型(1,2,3-系统消息 4-常规提示 )
        /// </summary>
        [ProtoMember(2)]
        public int typeIndex;

        /// <summary>
        /// 消息文本
        /// </summary>
        [ProtoMember(3)]
        public string msgText
        {
            get { return _msgText; }
            // Formatting happens on set, not on get, so reading msgText does no work and returns
            // the formatted string; the raw input is not kept.
            set { _msgText = MultiLangModule.FormatServerInfoMsg(value); }
        }

        /// <summary>
        /// Backing field holding the already formatted text; in this class only the msgText setter
        /// writes it.
        /// </summary>
        private string _msgText;

        [ProtoMember(4)]
        public int errCode;

        #region IProtoBuffData Members

        public int fromBytes(byte[] data, int offset, int count)
        {
            int newoffset = offset;
            int fetchbytes = 0;
            while (fetchbytes < count)
            {
                int wiretype = -1;
                int tag = -1;
                ProtoBuf.ProtoUtil.GetTag(data, ref newoffset, ref tag, ref wiretype, ref fetchbytes);
                switch (tag)
                {
                    case 1:
                        showType = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 2:
                        typeIndex = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 3:
                        // Assigning the property rather than _msgText sends decoded text through
                        // the formatter, so decoding and then re-encoding writes the formatted
                        // text, not the bytes received.
                        msgText = ProtoBuf.ProtoUtil.StringMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    case 4:
                        errCode = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wiretype, ref newoffset, ref fetchbytes);
                        break;
                    default:
                        // Any tag other than 1 to 4 throws, e.g. tag 5 gives "5error!!!".
                        throw new Exception(tag + "error!!!");
                }
            }
            return newoffset;
        }

        public byte[] toBytes()
        {
            int needBytes = 0;
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.showType, true, 1, true, 0);
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.typeIndex, true, 2, true, 0);
            // Sizing and writing both read msgText through the getter, so they see the same string
            // and the allocated size fits it.
            needBytes += ProtoBuf.ProtoUtil.GetStringSize(this.msgText, true, 3);
            needBytes += ProtoBuf.ProtoUtil.GetIntSize(this.errCode, true, 4, true, 0);
            byte[] data = new byte[needBytes];
            int len = 0;
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 1, ref len, this.showType, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 2, ref len, this.typeIndex, true, 0);
            ProtoBuf.ProtoUtil.StringMemberToBytes(data, 3, ref len, this.msgText);
            ProtoBuf.ProtoUtil.IntMemberToBytes(data, 4, ref len, this.errCode, true, 0);
            return data;
        }

        #endregion
    }
}
