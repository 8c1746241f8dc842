/*
 * Defines protobuf messages for a dungeon mode: scene snapshot, match info, boss owner, remaining
 * challenge times, monster wave, score, kill count and player count. Most are serialized purely
 * from their ProtoContract and ProtoMember attributes, with every member optional.
 * DemonMonstersKilledNum also implements IProtoBuffData with hand-written encode and decode, which
 * must use the same field numbers as its attributes.
 */
using ProtoBuf;
using Server.Data;
using System;
using Mellalia.Contract;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Full scene snapshot; since no member is required, any field absent from the stream keeps its
    /// default of 0 or null.
    /// </summary>
    [ProtoContract]
    public class DemonSceneInfo
    {
        //Int32 	SceneState		副本状态
        [ProtoMember(1, IsRequired = false)]
        public int SceneState;
        //Int32 	BatchID			怪物波数
        [ProtoMember(2, IsRequired = false)]
        public int BatchID;
        //Int32	积分
        [ProtoMember(3, IsRequired = false)]
        public int Score;
        //Int32	击杀数
        [ProtoMember(4, IsRequired = false)]
        public int KilledMonsterNum;
        //	Int64 	BossBelongRoleID;	//boss归属玩家ID
        [ProtoMember(5, IsRequired = false)]
        public Int64 BossBelongRoleID;

        /// <summary>
        /// Fields 6 to 8 carry the same kinds of values as DemonMatchInfo, under different field
        /// numbers.
        /// </summary>
        [ProtoMember(6, IsRequired = false)]
        public Int64 StartTime;
        [ProtoMember(7, IsRequired = false)]
        public Int32 MaxPlayerNum;
        [ProtoMember(8, IsRequired = false)]
        public Int32 MaxMonsterNum;
        /// <summary>
        /// Nested award message as field 9; it stays null when the sender omits it.
        /// </summary>
        [ProtoMember(9, IsRequired = false)]
        public AwardDataSet awardData;
    }

    /// <summary>
    /// Match details; its field numbers start at 1, independent of DemonSceneInfo.
    /// </summary>
    [ProtoContract]
    public class DemonMatchInfo
    {
        //Int32 	FubenID;		//副本ID
        [ProtoMember(1, IsRequired = false)]
        public Int32 FubenID;
        //Int64 	StartTime;		//开始时间
        [ProtoMember(2, IsRequired = false)]
        public Int64 StartTime;
        //Int32 	MaxPlayerNum;	//副本玩家人数上限
        [ProtoMember(3, IsRequired = false)]
        public Int32 MaxPlayerNum;
    }

    [ProtoContract]
    public class DemonBossBelong
    {
        //Int64 	BossBelongRoleID	bss归属玩家ID
        [ProtoMember(1, IsRequired = false)]
        public Int64 BossBelongRoleID;
    }

    [ProtoContract]
    public class DemonChangeTimes
    {
        //challengetimes 	剩余挑战次数
        [ProtoMember(1, IsRequired = false)]
        public Int32 challengetimes;
        //roleId 玩家roleId
        [ProtoMember(2, IsRequired = false)]
        public Int64 roleId;
    }

    [ProtoContract]
    public class DemonMonsterFlush
    {
        /// <summary>
        /// The initializer sets flag to 1, so a message without field 1 deserializes with flag 1,
        /// not 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false)]
        public Int32 flag = 1;
        //Int32	召唤怪ID
        [ProtoMember(2, IsRequired = false)]
        public Int32 mCurBatchID;
        //Int32	怪物最大数量			
        [ProtoMember(3, IsRequired = false)]
        public Int32 MaxMonsterNum;
    }

    [ProtoContract]
    public class DemonScoreInfo
    {
        /// <summary>
        /// The current total and the change are sent together, so a receiver can show the delta
        /// without keeping the previous score.
        /// </summary>
        [ProtoMember(1, IsRequired = false)]
        public Int32 jiFen;			//当前积分
        [ProtoMember(2, IsRequired = false)]
        public Int32 jiFenChange;	//积分改变
        [ProtoMember(3, IsRequired = false)]
        public Int32 flag = 1;
        [ProtoMember(4, IsRequired = false)]
        public AwardDataSet awardData;
    }



    [ProtoContract]
    public class DemonMonstersKilledNum : IProtoBuffData
    {
        //Int32	击杀怪物数
        [ProtoMember(1, IsRequired = false)]
        public Int32 killNum;
        [ProtoMember(2, IsRequired = false)]
        public Int32 flag = 1;

        #region IProtoBuffData Members

        /// <summary>
        /// Reads tag and wire-type pairs until decodeBytesCount reaches count, sending field 1 to
        /// killNum and field 2 to flag. Any other tag throws, so new fields need a case here. The
        /// return value is the absolute position after decoding (offset plus bytes consumed), not
        /// the count.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int decodeOffset = offset;
            int decodeBytesCount = 0;
            while (decodeBytesCount < count)
            {
                int fieldTag = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref decodeOffset,
                                    ref fieldTag, ref wireType,
                                    ref decodeBytesCount);


                switch (fieldTag)
                {
                    case 1:
                        this.killNum = ProtoUtil.IntMemberFromBytes(data, wireType, ref decodeOffset, ref decodeBytesCount);

                        break;
                    case 2:
                        this.flag = ProtoUtil.IntMemberFromBytes(data, wireType, ref decodeOffset, ref decodeBytesCount);

                        break;
                    default:
                        throw new Exception(fieldTag + "error!!!");
                }
            }

            return decodeOffset;
        }

        /// <summary>
        /// Works in two passes: first it sums the encoded size of both fields, then it writes them
        /// in tag order 1 and 2 into an array of exactly that size. The tag numbers passed here
        /// must match the ProtoMember attributes and fromBytes.
        /// </summary>
        public byte[] toBytes()
        {
            int bytesSize = 0;
            bytesSize += ProtoUtil.GetIntSize(this.killNum, true, 1, true);
            bytesSize += ProtoUtil.GetIntSize(this.flag, true, 2, true);

            byte[] bytesArray = new byte[bytesSize];
            int encodeOffset = 0;
            ProtoUtil.IntMemberToBytes(bytesArray, 1, ref encodeOffset, this.killNum, true);
            ProtoUtil.IntMemberToBytes(bytesArray, 2, ref encodeOffset, this.flag, true);

            return bytesArray;
        }

        #endregion
    }

    [ProtoContract]
    public class DemonPlayerInfo
    {
        //Int32 动态人数
        [ProtoMember(1, IsRequired = false)]
        public Int32 PlayerNum;
    }
}
