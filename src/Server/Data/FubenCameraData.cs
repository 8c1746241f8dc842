/*
 * Holds four float camera parameters, serialized by protobuf-net in the order fixed by tags 1 to
 * 4.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class FubenCameraData
    {
        [ProtoMember(1)]
        public float Height;
        [ProtoMember(2)]
        public float Angle;
        [ProtoMember(3)]
        public float Distance;
        [ProtoMember(4)]
        public float ViewSpeed;
    }
}
