/*
 * Carries one team member's changing values, such as position, map, level, HP, VIP level, faction,
 * name and sex, and encodes them by hand in the tag-dispatch style. fromBytes reads tags until
 * count bytes are consumed and fills the matching member. toBytes sizes all fifteen fields,
 * allocates exactly that many bytes and writes them in field order. getBytesSize repeats the size
 * pass alone and returns the same total without building the array.
 */
using ProtoBuf;
using System;
using Mellalia.Contract;

namespace Server.Data
{
    [ProtoContract]
    public class NewTeamMemberChangeValus : IProtoBuffDataEx
    {
        [ProtoMember(1)]
        public long RoleID = 0;
        [ProtoMember(2)]
        public int MapCode = 0;
        [ProtoMember(3)]
        public int PosX = 0;
        [ProtoMember(4)]
        public int PosY = 0;
        [ProtoMember(5)]
        public int OnlineState = 0;
        [ProtoMember(6)]
        public int CombatForce = 0;
        [ProtoMember(7)]
        public int Lvl = 0;
        [ProtoMember(8)]
        public int MapInstaceID = 0;
        [ProtoMember(9)]
        public int ZhuanZhiLevel = 0;
        [ProtoMember(10)]
        public int VipLev = 0;
        [ProtoMember(11)]
        public long NewCurHP = 0;
        [ProtoMember(12)]
        public long NewMaxHP = 0;
        [ProtoMember(13)]
        public long FactionID = 0;
        /// <summary>
        /// RoleName has no initializer, so it stays null until it is set or decoded. That null is
        /// what GetStringSize and StringMemberToBytes receive.
        /// </summary>
        [ProtoMember(14)]
        public string RoleName;
        /// <summary>
        /// RoleSex has no initializer, so it is 0 until it is set or decoded.
        /// </summary>
        [ProtoMember(15)]
        public int RoleSex;

        /// <summary>
        /// Offset1 is the absolute read position in data, and i is the number of bytes consumed.
        /// The loop ends once i reaches count, and the method returns Offset1. For example, offset
        /// 10 and count 20 return 30 when the helpers consume exactly 20 bytes.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int Offset1 = offset;
            int i = 0;
            while (i < count)
            {
                int fieldNum = -1;
                int wireType = -1;

                ProtoUtil.GetTag(data, ref Offset1, ref fieldNum, ref wireType, ref i);

                switch (fieldNum)
                {
                    case 1:
                        this.RoleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref Offset1, ref i);
                        break;
                    case 2:
                        this.MapCode = ProtoUtil.IntMemberFromBytes(data, wireType, ref Offset1, ref i);
                        break;
                    case 3:
                        this.PosX = ProtoUtil.IntMemberFromBytes(data, wireType, ref Offset1, ref i);
                        break;
                    case 4:
                        this.PosY = ProtoUtil.IntMemberFromBytes(data, wireType, ref Offset1, ref i);
                        break;
                    case 5:
                        this.OnlineState = ProtoUtil.IntMemberFromBytes(data, wireType, ref Offset1, ref i);
                        break;
                    case 6:
                        this.CombatForce = ProtoUtil.IntMemberFromBytes(data, wireType, ref Offset1, ref i);
                        break;
                    case 7:
                        this.Lvl = ProtoUtil.IntMemberFromBytes(data, wireType, ref Offset1, ref i);
                        break;
                    case 8:
                        this.MapInstaceID = ProtoUtil.IntMemberFromBytes(data, wireType, ref Offset1, ref i);
                        break;
                    case 9:
                        this.ZhuanZhiLevel = ProtoUtil.IntMemberFromBytes(data, wireType, ref Offset1, ref i);
                        break;
                    case 10:
                        this.VipLev = ProtoUtil.IntMemberFromBytes(data, wireType, ref Offset1, ref i);
                        break;
                    case 11:
                        // The HP and faction fields use the long reader, and toBytes and
                        // getBytesSize must use the matching long size and write calls for fields
                        // 11 to 13.
                        this.NewCurHP = ProtoUtil.LongMemberFromBytes(data, wireType, ref Offset1, ref i);
                        break;
                    case 12:
                        this.NewMaxHP = ProtoUtil.LongMemberFromBytes(data, wireType, ref Offset1, ref i);
                        break;
                    case 13:
                        this.FactionID = ProtoUtil.LongMemberFromBytes(data, wireType, ref Offset1, ref i);
                        break;
                    case 14:
                        this.RoleName = ProtoUtil.StringMemberFromBytes(data, wireType, ref Offset1, ref i);
                        break;
                    case 15:
                        this.RoleSex = ProtoUtil.IntMemberFromBytes(data, wireType, ref Offset1, ref i);
                       break;
                    default:
                        // Unknown field numbers throw instead of being skipped, so both ends must
                        // agree on the same fifteen fields.
                        throw new Exception(fieldNum + "error!!!");
                }
            }
            return Offset1;
        }

        /// <summary>
        /// The size pass here is the same sequence as getBytesSize. A new field must be added to
        /// fromBytes, toBytes and getBytesSize with the same number and arguments, or the allocated
        /// array will not fit what is written.
        /// </summary>
        public byte[] toBytes()
        {
            int size = 0;
            size += ProtoUtil.GetLongSize(this.RoleID, true, 1, true, 0L);
            size += ProtoUtil.GetIntSize(this.MapCode, true, 2, true, 0);
            size += ProtoUtil.GetIntSize(this.PosX, true, 3, true, 0);
            size += ProtoUtil.GetIntSize(this.PosY, true, 4, true, 0);
            size += ProtoUtil.GetIntSize(this.OnlineState, true, 5, true, 0);
            size += ProtoUtil.GetIntSize(this.CombatForce, true, 6, true, 0);
            size += ProtoUtil.GetIntSize(this.Lvl, true, 7, true, 0);
            size += ProtoUtil.GetIntSize(this.MapInstaceID, true, 8, true, 0);
            size += ProtoUtil.GetIntSize(this.ZhuanZhiLevel, true, 9, true, 0);
            size += ProtoUtil.GetIntSize(this.VipLev, true, 10, true, 0);
            size += ProtoUtil.GetLongSize(this.NewCurHP, true, 11, true, 0L);
            size += ProtoUtil.GetLongSize(this.NewMaxHP, true, 12, true, 0L);
            size += ProtoUtil.GetLongSize(this.FactionID, true, 13, true, 0L);
            size += ProtoUtil.GetStringSize(this.RoleName, true, 14);
            size += ProtoUtil.GetIntSize(this.RoleSex, true, 15, true, 0);

            // The array is sized exactly. Each write advances nIndex by the bytes it adds, so
            // nIndex ends at size when both passes agree.
            byte[] result = new byte[size];
            int nIndex = 0;
            ProtoUtil.LongMemberToBytes(result, 1, ref nIndex, this.RoleID, true, 0L);
            ProtoUtil.IntMemberToBytes(result, 2, ref nIndex, this.MapCode, true, 0);
            ProtoUtil.IntMemberToBytes(result, 3, ref nIndex, this.PosX, true, 0);
            ProtoUtil.IntMemberToBytes(result, 4, ref nIndex, this.PosY, true, 0);
            ProtoUtil.IntMemberToBytes(result, 5, ref nIndex, this.OnlineState, true, 0);
            ProtoUtil.IntMemberToBytes(result, 6, ref nIndex, this.CombatForce, true, 0);
            ProtoUtil.IntMemberToBytes(result, 7, ref nIndex, this.Lvl, true, 0);
            ProtoUtil.IntMemberToBytes(result, 8, ref nIndex, this.MapInstaceID, true, 0);
            ProtoUtil.IntMemberToBytes(result, 9, ref nIndex, this.ZhuanZhiLevel, true, 0);
            ProtoUtil.IntMemberToBytes(result, 10, ref nIndex, this.VipLev, true, 0);
            ProtoUtil.LongMemberToBytes(result, 11, ref nIndex, this.NewCurHP, true, 0L);
            ProtoUtil.LongMemberToBytes(result, 12, ref nIndex, this.NewMaxHP, true, 0L);
            ProtoUtil.LongMemberToBytes(result, 13, ref nIndex, this.FactionID, true, 0L);
            ProtoUtil.StringMemberToBytes(result, 14, ref nIndex, this.RoleName);
            ProtoUtil.IntMemberToBytes(result, 15, ref nIndex, this.RoleSex, true, 0);
            return result;
        }

        /// <summary>
        /// Returns the length toBytes would produce by running the same fifteen size calls, without
        /// allocating or writing anything. It must be kept identical to the first half of toBytes.
        /// </summary>
        public int getBytesSize()
        {
            int size = 0;
            size += ProtoUtil.GetLongSize(this.RoleID, true, 1, true, 0L);
            size += ProtoUtil.GetIntSize(this.MapCode, true, 2, true, 0);
            size += ProtoUtil.GetIntSize(this.PosX, true, 3, true, 0);
            size += ProtoUtil.GetIntSize(this.PosY, true, 4, true, 0);
            size += ProtoUtil.GetIntSize(this.OnlineState, true, 5, true, 0);
            size += ProtoUtil.GetIntSize(this.CombatForce, true, 6, true, 0);
            size += ProtoUtil.GetIntSize(this.Lvl, true, 7, true, 0);
            size += ProtoUtil.GetIntSize(this.MapInstaceID, true, 8, true, 0);
            size += ProtoUtil.GetIntSize(this.ZhuanZhiLevel, true, 9, true, 0);
            size += ProtoUtil.GetIntSize(this.VipLev, true, 10, true, 0);
            size += ProtoUtil.GetLongSize(this.NewCurHP, true, 11, true, 0L);
            size += ProtoUtil.GetLongSize(this.NewMaxHP, true, 12, true, 0L);
            size += ProtoUtil.GetLongSize(this.FactionID, true, 13, true, 0L);
            size += ProtoUtil.GetStringSize(this.RoleName, true, 14);
            size += ProtoUtil.GetIntSize(this.RoleSex, true, 15, true, 0);
            return size;
        }
    }
}
