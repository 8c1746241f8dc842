/*
 * Wire record pairing an entity ID with two coordinate pairs, PosX/PosY and PosX2/PosY2, under
 * protobuf tags 1 to 5.
 */
using System;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class FubenArrowsData
    {
        [ProtoMember(1)]
        public long EntityID;

        [ProtoMember(2)]
        public Int32 PosX;

        [ProtoMember(3)]
        public Int32 PosY;

        [ProtoMember(4)]
        public Int32 PosX2;

        [ProtoMember(5)]
        public Int32 PosY2;
    }
}
