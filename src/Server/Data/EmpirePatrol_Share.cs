using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 发送打开 背景故事，跨服竞技场，竞技场 分享界面请求
    /// </summary>
    [ProtoContract]
    public class SendOpenShareViewReq
    {
        /// <summary>
        /// The view to open is sent as a string key; a null value is simply left out of the wire
        /// data.
        /// </summary>
        [ProtoMember(1)]
        public string ViewID = null;
    }

    /// <summary>
    /// 接收打开 背景故事，跨服竞技场，竞技场（此处指定为Arena） 分享界面请求
    /// </summary>
    [ProtoContract]
    public class ReciveOpenShareViewRsp
    {
        /// <summary>
        /// The server fills in the parameters as one string; the client splits them according to
        /// the view that was asked for.
        /// </summary>
        [ProtoMember(1)]
        public string Parameters = null;
    }
}
