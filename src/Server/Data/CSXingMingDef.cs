/*
 * Declares protobuf-net request and response contracts for operations on items identified by a
 * database ID (dbid): locking an index, equipping, upgrading, washing properties and settling the
 * wash, inheriting from a source item to a target, and recycling several items at once. Every
 * response except the recycle one repeats the request's identifiers next to an Int32 errorCode and
 * adds the resulting value, such as isLock, equipIndex, level, props or target_level. Int64 and
 * Int32 are the System names for long and int, so they encode the same way as the long and int
 * fields elsewhere.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class MsgXingMingLockReq
    {
        [ProtoMember(1)]
        public Int64 dbid;

        [ProtoMember(2)]
        public Int32 index;
    }

    [ProtoContract]
    public class MsgXingMingLockRsp
    {
        [ProtoMember(1)]
        public Int32 errorCode;

        [ProtoMember(2)]
        public Int64 dbid;

        [ProtoMember(3)]
        public Int32 index;

        [ProtoMember(4)]
        public Boolean isLock;
    }

    [ProtoContract]
    public class MsgXingMingEquipReq
    {
        [ProtoMember(1)]
        public Int64 dbid;
    }

    [ProtoContract]
    public class MsgXingMingEquipRsp
    {
        [ProtoMember(1)]
        public Int32 errorCode;

        [ProtoMember(2)]
        public Int64 dbid;

        [ProtoMember(3)]
        public Int32 equipIndex;
    }

    [ProtoContract]
    public class MsgXingMingUpgradeReq
    {
        [ProtoMember(1)]
        public Int64 dbid;
    }

    [ProtoContract]
    public class MsgXingMingUpgradeRsp
    {
        [ProtoMember(1)]
        public Int32 errorCode;

        [ProtoMember(2)]
        public Int64 dbid;

        [ProtoMember(3)]
        public Int32 level;
    }

    [ProtoContract]
    public class MsgXingMingWashReq
    {
        [ProtoMember(1)]
        public Int64 dbid;
    }

    /// <summary>
    /// The wash reply carries the new props list. MsgXingMingWashResultReq then sends an operType
    /// for the same dbid, and its response repeats that operType.
    /// </summary>
    [ProtoContract]
    public class MsgXingMingWashRsp
    {
        [ProtoMember(1)]
        public Int32 errorCode;

        [ProtoMember(2)]
        public Int64 dbid;

		[ProtoMember(3)]
		public List<ExtPropData> props;
    }

    [ProtoContract]
    public class MsgXingMingWashResultReq
    {
        [ProtoMember(1)]
        public Int64 dbid;

        [ProtoMember(2)]
        public Int32 operType;
    }

    [ProtoContract]
    public class MsgXingMingWashResultRsp
    {
        [ProtoMember(1)]
        public Int32 errorCode;

        [ProtoMember(2)]
        public Int64 dbid;

		[ProtoMember(3)]
		public Int32 operType;
    }

    [ProtoContract]
    public class MsgXingMingInheritReq
    {
        [ProtoMember(1)]
        public Int64 source_dbid;

        [ProtoMember(2)]
        public Int64 target_dbid;
    }

    [ProtoContract]
    public class MsgXingMingInheritRsp
    {
        [ProtoMember(1)]
        public Int32 errorCode;

        [ProtoMember(2)]
        public Int64 source_dbid;

		[ProtoMember(3)]
		public Int64 target_dbid;

		[ProtoMember(4)]
		public Int32 target_level;
    }

    /// <summary>
    /// Many dbids go in one request, but MsgXingMingRecycleRsp has only one errorCode and no result
    /// per item.
    /// </summary>
    [ProtoContract]
    public class MsgXingMingRecycleReq
    {
        [ProtoMember(1)]
        public List<Int64> dbids;
    }

    [ProtoContract]
    public class MsgXingMingRecycleRsp
    {
        [ProtoMember(1)]
        public Int32 errorCode;
    }

    /// <summary>
    /// washnum is paired with roleId and not with a dbid, so the count belongs to the role.
    /// </summary>
    [ProtoContract]
    public class MsgXingMingFreeWashNumData
    {
        [ProtoMember(1)]
        public Int32 washnum;

        [ProtoMember(2)]
        public long roleId;
    }
}
