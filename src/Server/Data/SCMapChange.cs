/*
 * Holds a map change as nine fields, from RoleID and TeleportID through the target map code,
 * position and direction to State, SelectBirthPoint and NewMapInstID, and encodes them by hand
 * through ProtoUtil as well as through protobuf-net attributes. fromBytes only assigns the fields
 * whose tags it reads. An instance that is decoded into again therefore keeps stale values for
 * absent tags unless Reset is called first. toBytes sizes all nine fields, allocates one exact
 * array and writes them in tag order.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 切换地图 (request and answer)
    /// </summary>
    [ProtoContract]
    public class SCMapChange : IProtoBuffData
    {
        /// <summary>
        /// RoleID is the only long; tags 2 to 9 are ints. Each tag number must stay the same across
        /// the attributes, fromBytes and toBytes.
        /// </summary>
        [ProtoMember(1)]
        public long RoleID;

        [ProtoMember(2)]
        public int TeleportID;

        [ProtoMember(3)]
        public int NewMapCode;

        [ProtoMember(4)]
        public int ToNewMapX;

        [ProtoMember(5)]
        public int ToNewMapY;

        [ProtoMember(6)]
        public int ToNewDiection;

        [ProtoMember(7)]
        public int State;

        [ProtoMember(8)]
        public int SelectBirthPoint;

        [ProtoMember(9)]
        public int NewMapInstID;

        /// <summary>
        /// Back to the state of a new instance, so no earlier map change is taken for a repeat.
        /// </summary>
        public void Reset()
        {
            // Keep this list in step with the fields above, because a field left out here would
            // keep its old value across a Reset.
            RoleID = 0;
            TeleportID = 0;
            NewMapCode = 0;
            ToNewMapX = 0;
            ToNewMapY = 0;
            ToNewDiection = 0;
            State = 0;
            SelectBirthPoint = 0;
            NewMapInstID = 0;
        }

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int back = offset;
            int n = 0;
            // Reads tag and value pairs until n, the bytes consumed so far, reaches count.
            // Starting at offset lets the message sit inside a larger buffer.
            while (n < count)
            {
                // -1 matches no case, so if GetTag leaves field unset, the switch lands in default
                // and throws.
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                switch (field)
                {
                    case 1:
                        this.RoleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.TeleportID = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.NewMapCode = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 4:
                        this.ToNewMapX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 5:
                        this.ToNewMapY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 6:
                        this.ToNewDiection = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 7:
                        this.State = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 8:
                        this.SelectBirthPoint = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 9:
                        this.NewMapInstID = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            // back started at offset, so the result is a position in data and not a byte count.
            // For example, reading 6 bytes from offset 10 returns 16.
            return back;
        }

        public byte[] toBytes()
        {
            int count = 0;
            count += ProtoUtil.GetLongSize(this.RoleID, true, 1, true, 0);
            count += ProtoUtil.GetIntSize(this.TeleportID, true, 2, true, 0);
            count += ProtoUtil.GetIntSize(this.NewMapCode, true, 3, true, 0);
            count += ProtoUtil.GetIntSize(this.ToNewMapX, true, 4, true, 0);
            count += ProtoUtil.GetIntSize(this.ToNewMapY, true, 5, true, 0);
            count += ProtoUtil.GetIntSize(this.ToNewDiection, true, 6, true, 0);
            count += ProtoUtil.GetIntSize(this.State, true, 7, true, 0);
            count += ProtoUtil.GetIntSize(this.SelectBirthPoint, true, 8, true, 0);
            count += ProtoUtil.GetIntSize(this.NewMapInstID, true, 9, true, 0);
            // The array is allocated once from the summed sizes. Adding a field needs both a size
            // line above and a write line below with the same tag.
            byte[] data = new byte[count];
            int offset = 0;
            // Writes go in ascending tag order. The switch in fromBytes accepts any order, so the
            // order here only decides the byte layout.
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.RoleID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.TeleportID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.NewMapCode, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, this.ToNewMapX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 5, ref offset, this.ToNewMapY, true, 0);
            ProtoUtil.IntMemberToBytes(data, 6, ref offset, this.ToNewDiection, true, 0);
            ProtoUtil.IntMemberToBytes(data, 7, ref offset, this.State, true, 0);
            ProtoUtil.IntMemberToBytes(data, 8, ref offset, this.SelectBirthPoint, true, 0);
            ProtoUtil.IntMemberToBytes(data, 9, ref offset, this.NewMapInstID, true, 0);
            return data;
        }
    }
}
