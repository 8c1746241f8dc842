/*
 * Carries one sprite movement message: role, map, action code, target and start points, direction,
 * start tick and an optional list of path points. The message can go over the wire through the
 * ProtoBuf attributes or through the hand-written fromBytes and toBytes pair, and both use field
 * numbers 1 to 10 so the two routes agree on the layout. fromBytes fills an existing instance
 * field by field from a byte range. toBytes first totals the encoded size of every member,
 * allocates one array of exactly that length, and then writes each member into it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 角色移动协议
    /// </summary>
    [ProtoContract()]
    public class CSSpriteMoveData : IProtoBuffData
    {
        /// <summary>
        /// Leaves every field at its initializer, so a fresh instance can be passed to fromBytes.
        /// </summary>
        public CSSpriteMoveData()
        {
        }

        public CSSpriteMoveData(long roleID, int mapCode, int action, int toX, int toY, int extAction, int fromX, int fromY, long startMoveTicks, List<int> pathString)
        {
            this.roleID = roleID;
            this.mapCode = mapCode;
            this.action = action;
            this.toX = toX;
            this.toY = toY;
            this.extAction = extAction;
            this.fromX = fromX;
            this.fromY = fromY;
            this.startMoveTicks = startMoveTicks;
            // A null or empty path leaves pathString at null. A non-empty list is stored by
            // reference, not copied, so later changes the caller makes to that list show up in
            // this message.
            if (null != pathString && pathString.Count > 0)
            {
                this.pathString = pathString;
            }
        }

        /// <summary>
        /// The tag numbers 1 to 10 must match the case labels in fromBytes and the tag arguments in
        /// toBytes; changing one without the others breaks decoding.
        /// </summary>
        [ProtoMember(1)]
        public long roleID = 0;

        [ProtoMember(2)]
        public int mapCode = 0;

        /// <summary>
        /// 具体看SpriteAction中的定义
        /// </summary>
        [ProtoMember(3)]
        public int action = 0;

        [ProtoMember(4)]
        public int toX = 0;

        [ProtoMember(5)]
        public int toY = 0;

        /// <summary>
        /// 行走方向(原来的ng为ExtComponent)
        /// </summary>
        [ProtoMember(6)]
        public int extAction = 0;

        /// <summary>
        /// 为客户端预留，以免发生人物跳回问题
        /// 注意！！！fromX与fromY仅用于防止人物卡住，不参与验证。
        /// 组包务必清楚这点
        /// </summary>
        [ProtoMember(7)]
        public int fromX = 0;

        [ProtoMember(8)]
        public int fromY = 0;

        /// <summary>
        /// 起点时间
        /// </summary>
        [ProtoMember(9)]
        public long startMoveTicks = 0;

        /// <summary>
        /// 路径数据
        /// 高16位为X(偏移)，低16位为Y(偏移)
        /// </summary>
        [ProtoMember(10, IsRequired=false)]
        public List<int> pathString = null;

        #region 通讯

        /// <summary>
        /// Loops until n, the count of bytes consumed so far, reaches count. back and n go by ref
        /// into GetTag and every member helper, so the read position and the consumed count move on
        /// together. The method returns back, the position just past the last byte read, so a
        /// caller can go on reading after this message.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int back = offset;
            int n = 0;
            while (n < count)
            {
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref back, ref field, ref wireType, ref n);
                switch (field)
                {
                    case 1:
                        this.roleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 2:
                        this.mapCode = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 3:
                        this.action = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 4:
                        this.toX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 5:
                        this.toY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 6:
                        this.extAction = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 7:
                        this.fromX = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 8:
                        this.fromY = ProtoUtil.IntMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 9:
                        this.startMoveTicks = ProtoUtil.LongMemberFromBytes(data, wireType, ref back, ref n);
                        break;
                    case 10:
                        // The field goes by ref so the helper can set pathString even while it is
                        // still null.
                        ProtoUtil.ListMemberFromBytes(ref this.pathString, data, wireType, ref back, ref n);
                        break;
                    default:
                        // A field number outside 1 to 10 stops decoding with an ArgumentException
                        // instead of being skipped, so both ends must use the same field set.
                        throw new ArgumentException("error!!!");
                }
            }
            return back;
        }

        /// <summary>
        /// Two passes over the same members in the same order. The first sums their sizes so the
        /// array is allocated once at its exact length, and the second writes each member at
        /// offset. A member added to one pass must be added to the other with the same tag and
        /// arguments, or the written bytes will not match the array length.
        /// </summary>
        public byte[] toBytes()
        {
            int count = 0;
            count += ProtoUtil.GetLongSize(roleID, true, 1, true, 0);
            count += ProtoUtil.GetIntSize(mapCode, true, 2, true, 0);
            count += ProtoUtil.GetIntSize(action, true, 3, true, 0);
            count += ProtoUtil.GetIntSize(toX, true, 4, true, 0);
            count += ProtoUtil.GetIntSize(toY, true, 5, true, 0);
            count += ProtoUtil.GetIntSize(extAction, true, 6, true, 0);
            count += ProtoUtil.GetIntSize(fromX, true, 7, true, 0);
            count += ProtoUtil.GetIntSize(fromY, true, 8, true, 0);
            count += ProtoUtil.GetLongSize(startMoveTicks, true, 9, true, 0);
            // pathString may still be null here, since the constructor leaves it null when no path
            // points are given.
            count += ProtoUtil.GetListBytesSize(this.pathString, true, 10);
            byte[] data = new byte[count];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, roleID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, mapCode, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, action, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, toX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 5, ref offset, toY, true, 0);
            ProtoUtil.IntMemberToBytes(data, 6, ref offset, extAction, true, 0);
            ProtoUtil.IntMemberToBytes(data, 7, ref offset, fromX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 8, ref offset, fromY, true, 0);
            ProtoUtil.LongMemberToBytes(data, 9, ref offset, startMoveTicks, true, 0);
            ProtoUtil.ListToBytes(this.pathString, 10, ref offset, data);
            return data;
        }

        #endregion 通讯
    }
}
