/*
 * Map event carrying a guangMuID, an int show flag and a clearGuangMuTime, each defaulting to 0.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class MapAIEventMsg
    {
        /// <summary>
        /// 光幕ID
        /// </summary>
        [ProtoMember(1)]
        public int guangMuID = 0;

        [ProtoMember(2)]
        public int show = 0;

        [ProtoMember(3)]
        public int clearGuangMuTime = 0;
    }
}
