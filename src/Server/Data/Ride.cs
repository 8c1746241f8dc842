/*
 * Protobuf-net contracts for mounts. RideData holds a role's mount list, the mount in use, a
 * stable slot list and two slot counts, and each mount is a RideItemData. The remaining classes
 * are request, response and notify messages that repeat pieces of that state, with responses
 * carrying an error code and echoing the request's IDs. Only ProtoMember numbers matter on the
 * wire, so mixed names such as errorCode, errcode and ErrorCode do not conflict.
 */
using System;
using System.Collections.Generic;
using Mellalia.Contract;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class RideItemData
    {
        [ProtoMember(1)]
        public int id;
        //过期时间
        [ProtoMember(2)]
        public Int64 endTick;
        //非外形坐骑
        [ProtoMember(3)]
        public int exteriorid;
        /// <summary>
        /// Raw byte field; protobuf-net writes it as length-delimited bytes and omits it when null.
        /// </summary>
        [ProtoMember(4)]
        public byte[] HotfixBytes;
    }

    [ProtoContract]
    public class RideData
    {
        [ProtoMember(1)]
        public List<RideItemData> rideDataList;
        [ProtoMember(2)]
        public int useHorseId;
        [ProtoMember(3)]
        public byte isRide;
        /// <summary>
        /// Same int list that StableRideListNtf sends alone; the two counts below match the fields
        /// of StableRideGridNtf.
        /// </summary>
        [ProtoMember(4)]
        public List<int> StableRideList;
        [ProtoMember(5)]
        public int SysOpenGridNum;
        [ProtoMember(6)]
        public int CostOpenGridNum;
        [ProtoMember(7)]
        public byte[] HotfixBytes;
    }
    //更换外形坐骑
    [ProtoContract]
    public class CSChangeExteriorRideReq
    {
        [ProtoMember(1)]
        public int exteriorRideID;
    }

    [ProtoContract]
    public class SCChangeExteriorRideRsp
    {
        [ProtoMember(1)]
        public int errorCode;
        [ProtoMember(2)]
        public int exteriorRideID;
    }

    //请求激活
    [ProtoContract]
    public class CSExteriorRideActiveDataReq
    {
         [ProtoMember(1)]
         public int rideID;
    }

    [ProtoContract]
    public class SCExteriorRideActiveDataRsp
    {
        [ProtoMember(1)]
        public int errorCode;
        /// <summary>
        /// A list, unlike RideActiveData, which returns a single RideItemData.
        /// </summary>
        [ProtoMember(2)]
        public List<RideItemData> exteriorRideActiveData;
    }


    [ProtoContract]
    public class RideActiveDataReq
    {
        [ProtoMember(1)]
        public int rideID;
    }

    [ProtoContract]
    public class RideActiveData
    {
        [ProtoMember(1)]
        public int errorCode;
        [ProtoMember(2)]
        public RideItemData rideActiveData;
    }

    [ProtoContract]
    public class RideUseNotifyData
    {
        [ProtoMember(1)]
        public long roleID;
        /// <summary>
        /// Nested message; when null, protobuf-net leaves the field out of the encoded data.
        /// </summary>
        [ProtoMember(2)]
        public RideMiniData rideMiniData;
    }

    [ProtoContract]
    public class RideMiniData
    {
        [ProtoMember(1)]
        public int rideID;
    }

    [ProtoContract]
    public class CSRideEquipReq //骑乘装备
    {
        [ProtoMember(1)]
        public int equipID;
        [ProtoMember(2)]
        public Int64 roleId;
    }

    [ProtoContract]
    public class SCRideEquipRsp //骑乘装备
    {
        [ProtoMember(1)]
        public int errcode;
        /// <summary>
        /// Named rideStatusDataId, not equipID as in CSRideEquipReq.
        /// </summary>
        [ProtoMember(2)]
        public int rideStatusDataId;
        [ProtoMember(3)]
        public Int64 roleId;
    }
    
    [ProtoContract]
    public class CSRideUseReq //骑乘使用
    {
        [ProtoMember(1)]
        public int state;
        [ProtoMember(2)]
        public Int64 roleId;
    }

    [ProtoContract]
    public class SCRideUseRsp //骑乘使用
    {
        [ProtoMember(1)]
        public int errcode;
        [ProtoMember(2)]
        public Int64 roleId;
    }

    [ProtoContract]
    public class SCRideOverTime //骑乘超时
    {
        [ProtoMember(1)]
        public int rideID;
    }

    [ProtoContract]
    public class CSRideActiveLimitTime
    {
        [ProtoMember(1)]
        public int itemID; //物品itemID非坐骑模板ID
    }

    [ProtoContract]
    public class SCRideActiveLimitTime
    {
        [ProtoMember(1)]
        public int errorCode;
        [ProtoMember(2)]
        public int rideID;
        /// <summary>
        /// Same Int64 type as RideItemData.endTick.
        /// </summary>
        [ProtoMember(3)]
        public Int64 endTick;
    }

    [ProtoContract]
    public class CSChangeStableRideReq
    {
        /// <summary>
        /// Slot position in the stable; SCChangeStableRideRsp echoes it together with RideID.
        /// </summary>
        [ProtoMember(1)]
        public int GridIndex;
        [ProtoMember(2)]
        public int RideID;
    }

    [ProtoContract]
    public class SCChangeStableRideRsp
    {
        [ProtoMember(1)]
        public int ErrorCode;
        [ProtoMember(2)]
        public int GridIndex;
        [ProtoMember(3)]
        public int RideID;
    }

    [ProtoContract]
    public class SCUnlockStableGridRsp
    {
        [ProtoMember(1)]
        public int ErrorCode;
        /// <summary>
        /// Same field name as RideData field 6.
        /// </summary>
        [ProtoMember(2)]
        public int CostOpenGridNum;
    }

    [ProtoContract]
    public class StableRideListNtf
    {
        [ProtoMember(1)]
        public List<int> StableRideList;
    }

    [ProtoContract]
    public class StableRideGridNtf
    {
        [ProtoMember(1)]
        public int SysOpenGridNum;
        [ProtoMember(2)]
        public int CostOpenGridNum;
    }
}
