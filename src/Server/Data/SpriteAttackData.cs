/*
 * Carries an attack record: the attacker's roleID, mapCode and roleX/roleY, the enemy's ID and
 * enemyX/enemyY/enemyZ, a forwardX/forwardY point, magicCode and clientTicks. fromBytes and
 * toBytes implement IProtoBuffData by hand over ProtoUtil, keyed by the same twelve tag numbers as
 * the ProtoMember attributes. enemyZ is declared last but holds tag 12, after clientTicks at 11,
 * and the layout follows those numbers, not the declaration order. skillUITarget carries no tag
 * and neither method touches it, so decoding into an existing instance keeps its reference.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 精灵攻击数据
    /// </summary>
    [ProtoContract]
    public class SpriteAttackData : IProtoBuffData
    {
        [ProtoMember(1)]
        public long roleID;

        [ProtoMember(2)]
        public int mapCode;

        [ProtoMember(3)]
        public int roleX;

        [ProtoMember(4)]
        public int roleY;

        [ProtoMember(5)]
        public long enemy;

        [ProtoMember(6)]
        public int enemyX;

        [ProtoMember(7)]
        public int enemyY;

        [ProtoMember(8)]
        public int forwardX;

        [ProtoMember(9)]
        public int forwardY;

        [ProtoMember(10)]
        public int magicCode;

        [ProtoMember(11)]
        public long clientTicks;

        [ProtoMember(12)]
        public int enemyZ;

        /// <summary>
        /// The sprite a skill-UI preview aims at; client side only, never sent.
        /// </summary>
        public AldaRix.GameCore.GSprite skillUITarget;

        /// <summary>
        /// Reads the tags declared above; an unknown tag throws, as in SpriteLifeChangeData.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // back walks data from offset while n measures what this message has consumed; the
            // loop stops once n reaches count.
            int back = offset;
            int n = 0;
            while (n < count)
            {
                // Cleared every pass, so a field number from the previous pass is never reused if
                // GetTag does not set one.
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                // Dispatch is by tag, so fields may arrive in any order; a repeated tag keeps the
                // last value read, and an absent one leaves its field untouched.
                switch (field)
                {
                    case 1:
                        this.roleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.mapCode = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.roleX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 4:
                        this.roleY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 5:
                        // enemy is a long like roleID and clientTicks, so it uses the long reader;
                        // the coordinates and magicCode use the int reader.
                        this.enemy = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 6:
                        this.enemyX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 7:
                        this.enemyY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 8:
                        this.forwardX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 9:
                        this.forwardY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 10:
                        this.magicCode = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 11:
                        this.clientTicks = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 12:
                        this.enemyZ = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    default:
                        // Fields assigned before the unexpected tag remain set when this exception
                        // leaves, and its message begins with that tag number.
                        throw new Exception(field + "error!!! 请更新服务器");
                }
            }
            // Returns the absolute index after the last field read; count 0 returns offset as
            // given.
            return back;
        }

        public byte[] toBytes()
        {
            // Sizes are summed before allocating, using the same tag and trailing arguments as the
            // write calls, so the array length matches the bytes written.
            int count = 0;
            count += ProtoUtil.GetLongSize(this.roleID, true, 1, true, 0);
            count += ProtoUtil.GetIntSize(this.mapCode, true, 2, true, 0);
            count += ProtoUtil.GetIntSize(this.roleX, true, 3, true, 0);
            count += ProtoUtil.GetIntSize(this.roleY, true, 4, true, 0);
            count += ProtoUtil.GetLongSize(this.enemy, true, 5, true, 0);
            count += ProtoUtil.GetIntSize(this.enemyX, true, 6, true, 0);
            count += ProtoUtil.GetIntSize(this.enemyY, true, 7, true, 0);
            count += ProtoUtil.GetIntSize(this.forwardX, true, 8, true, 0);
            count += ProtoUtil.GetIntSize(this.forwardY, true, 9, true, 0);
            count += ProtoUtil.GetIntSize(this.magicCode, true, 10, true, 0);
            count += ProtoUtil.GetLongSize(this.clientTicks, true, 11, true, 0);
            count += ProtoUtil.GetIntSize(this.enemyZ, true, 12, true, 0);
            // This is one exact-size array; any write without a matching size line above would run
            // past its end.
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, this.roleID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, this.mapCode, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, this.roleX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, this.roleY, true, 0);
            ProtoUtil.LongMemberToBytes(data, 5, ref offset, this.enemy, true, 0);
            ProtoUtil.IntMemberToBytes(data, 6, ref offset, this.enemyX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 7, ref offset, this.enemyY, true, 0);
            ProtoUtil.IntMemberToBytes(data, 8, ref offset, this.forwardX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 9, ref offset, this.forwardY, true, 0);
            ProtoUtil.IntMemberToBytes(data, 10, ref offset, this.magicCode, true, 0);
            ProtoUtil.LongMemberToBytes(data, 11, ref offset, this.clientTicks, true, 0);
            // Written last to mirror the size pass, though fromBytes accepts tag 12 wherever it
            // appears.
            ProtoUtil.IntMemberToBytes(data, 12, ref offset, this.enemyZ, true, 0);
            return data;
        }
    }
}
