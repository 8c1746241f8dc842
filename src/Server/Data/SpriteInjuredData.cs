/*
 * Carries one damage event: attacker and injured role IDs, the injure and really_injure amounts,
 * injuredRoleLife, attackerLevel, hitToCoordX/Y, injureElement, skillID, stopCaiJi and hitTime. It
 * implements IProtoBuffData by hand over ProtoUtil. fromBytes dispatches on tags 1 to 12 until
 * count bytes are consumed. toBytes measures every field, allocates one array of that length and
 * writes the fields in tag order. The tag numbers in both methods must stay equal to the
 * ProtoMember numbers.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 精灵受伤数据
    /// </summary>
    [ProtoContract]
    public class SpriteInjuredData : IProtoBuffData
    {
        [ProtoMember(1)]
        public long attackerRoleID;

        [ProtoMember(2)]
        public long injuredRoleID;

        [ProtoMember(3)]
        public long injure;

        [ProtoMember(4)]
        public long really_injure;

        [ProtoMember(5)]
        public long injuredRoleLife;

        [ProtoMember(6)]
        public int attackerLevel;

        [ProtoMember(7)]
        public int hitToCoordX;

        [ProtoMember(8)]
        public int hitToCoordY;

        [ProtoMember(9)]
        public long injureElement;

        [ProtoMember(10)]
        public int skillID;

        [ProtoMember(11)]
        public int stopCaiJi;

        [ProtoMember(12)]
        public int hitTime;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // back is the absolute index into data; n counts the bytes read from this message and
            // alone decides when the loop ends.
            int back = offset;
            int n = 0;
            while (n < count)
            {
                // Reset each pass so that a field number from the previous pass is never reused.
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                // Dispatching on the tag lets fields arrive in any order; a repeated tag keeps its
                // last value, e.g. tag 5 sent as 900 and then 850 leaves injuredRoleLife at 850.
                switch (field)
                {
                    case 1:
                        this.attackerRoleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.injuredRoleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        // The damage amounts are longs, so injure and really_injure use the long
                        // reader to match LongMemberToBytes in toBytes.
                        this.injure = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 4:
                        this.really_injure = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 5:
                        this.injuredRoleLife = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 6:
                        this.attackerLevel = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 7:
                        this.hitToCoordX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 8:
                        this.hitToCoordY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 9:
                        // injureElement is a long, unlike its int neighbours at tags 8 and 10, so
                        // it takes the long reader.
                        this.injureElement = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 10:
                        this.skillID = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 11:
                        this.stopCaiJi = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 12:
                        this.hitTime = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        // The thrown message begins with the unexpected field number, and fields
                        // decoded earlier stay assigned.
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            // Returns the absolute position after the last field read; count 0 returns offset
            // unchanged, and tags absent from the input leave their fields as before.
            return back;
        }

        public byte[] toBytes()
        {
            // In this measuring pass, six fields are sized as longs and six as ints, each with the
            // same tag and trailing arguments as its write below.
            int count = 0;
            count += ProtoUtil.GetLongSize(this.attackerRoleID, true, 1, true, 0);
            count += ProtoUtil.GetLongSize(this.injuredRoleID, true, 2, true, 0);
            count += ProtoUtil.GetLongSize(this.injure, true, 3, true, 0);
            count += ProtoUtil.GetLongSize(this.really_injure, true, 4, true, 0);
            count += ProtoUtil.GetLongSize(this.injuredRoleLife, true, 5, true, 0);
            count += ProtoUtil.GetIntSize(this.attackerLevel, true, 6, true, 0);
            count += ProtoUtil.GetIntSize(this.hitToCoordX, true, 7, true, 0);
            count += ProtoUtil.GetIntSize(this.hitToCoordY, true, 8, true, 0);
            count += ProtoUtil.GetLongSize(this.injureElement, true, 9, true, 0);
            count += ProtoUtil.GetIntSize(this.skillID, true, 10, true, 0);
            count += ProtoUtil.GetIntSize(this.stopCaiJi, true, 11, true, 0);
            count += ProtoUtil.GetIntSize(this.hitTime, true, 12, true, 0);
            // The array has exactly the measured length; a write with no size line above it would
            // run past the end.
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.attackerRoleID, true, 0);
            ProtoUtil.LongMemberToBytes(data, 2, ref offset, this.injuredRoleID, true, 0);
            ProtoUtil.LongMemberToBytes(data, 3, ref offset, this.injure, true, 0);
            ProtoUtil.LongMemberToBytes(data, 4, ref offset, this.really_injure, true, 0);
            ProtoUtil.LongMemberToBytes(data, 5, ref offset, this.injuredRoleLife, true, 0);
            ProtoUtil.IntMemberToBytes(data, 6, ref offset, this.attackerLevel, true, 0);
            ProtoUtil.IntMemberToBytes(data, 7, ref offset, this.hitToCoordX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 8, ref offset, this.hitToCoordY, true, 0);
            // Must stay a long write to match the GetLongSize call for tag 9.
            ProtoUtil.LongMemberToBytes(data, 9, ref offset, this.injureElement, true, 0);
            ProtoUtil.IntMemberToBytes(data, 10, ref offset, this.skillID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 11, ref offset, this.stopCaiJi, true, 0);
            ProtoUtil.IntMemberToBytes(data, 12, ref offset, this.hitTime, true, 0);
            return data;
        }
    }
}
