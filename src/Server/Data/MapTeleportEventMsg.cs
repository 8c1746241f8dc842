/*
 * Map event that toggles the visibility of a teleporter identified by teleID.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class MapTeleportEventMsg
    {
        [ProtoMember(1)]
        public int teleID = 0;

        [ProtoMember(2)]
        public int show = 0;   //0 隐藏  1显示
    }
}
