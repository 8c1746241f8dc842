using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 点击NPC的返回数据
    /// </summary>
    [ProtoContract]
    public class NPCData
    {
        /// <summary>
        /// The NPC's role id: ExtensionID plus 2130706432.
        /// </summary>
        [ProtoMember(1)]
        public long NPCID;

        [ProtoMember(2)]
        public int ExtensionID;

        /// <summary>
        /// 采集时间; -1 lets the gathering go on.
        /// </summary>
        [ProtoMember(3)]
        public int GatherTime;
    }
}
