/*
 * Holds one sub-state of a timed stage for protobuf-net, including a DateTime end time and a start
 * time kept as a long. It offers read-only views over both times and over IsStateEnd.
 */
using System;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class SCSessionTimeStageSubState
    {
        [ProtoMember(1)]
        public int Lun;

        [ProtoMember(2)]
        public int Change;

        [ProtoMember(3)]
        public int RewardId;

        [ProtoMember(4)]
        public bool IsStateEnd;

        [ProtoMember(5)]
        public int SubIndex;

        [ProtoMember(6)]
        public string arg;

        [ProtoMember(7)]
        public bool uiIsRunIng;

        [ProtoMember(8)]
        public int State;

        [ProtoMember(9)]
        public DateTime uiLogicEndTime;

        [ProtoMember(10)]
        public int uiPkState;

        [ProtoMember(11)]
        public long startTime;

        /// <summary>
        /// startTime is in milliseconds of DateTime ticks.
        /// </summary>
        public DateTime StartTime { get { return new DateTime(startTime * 10000); } }

        public DateTime EndTime { get { return uiLogicEndTime; } }

        public bool CurrentIsFinish()
        {
            return IsStateEnd;
        }
    }
}
