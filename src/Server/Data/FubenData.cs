/*
 * Defines the protobuf-net message contracts for dungeon entry and count queries, and the per-role
 * list of dungeon records. It also answers one question: should a map appear in the dungeon help
 * UI? FuBenSystemData holds FuBenData records keyed by TimesID. IsShowInFuBenHelpUI finds the
 * record whose TimesID equals a map code and hides the map once that record's QuickPassTimer is
 * positive. The other classes are flat request and response shapes whose ProtoMember numbers fix
 * their wire layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using AldaRix.GameCore;
using System.Xml.Serialization;


namespace Server.Data
{
    [ProtoContract]
    public class FuBenSystemData
    {
        /// <summary>
        /// 已经废弃 这个数据好像没使用到
        /// </summary>
        [Obsolete("废弃字段")]
        public int TotalNum;
        /// <summary>
        /// 已经废弃 这个数据好像没使用到
        /// </summary>
        [Obsolete("废弃字段")]
        public int TotalFinishNum;
        /// <summary>
        /// The obsolete counters have no ProtoMember tag, so protobuf-net leaves them out of the
        /// wire format and only FuBenDataList (tag 1) is sent.
        /// </summary>
        [Obsolete("废弃字段")]
        public int TotalNum_Team;
        [Obsolete("废弃字段")]
        public int TotalFinishNum_Team;
        [Obsolete("废弃字段")]
        public int TotalNum_KaLiMa;
        [Obsolete("废弃字段")]
        public int TotalFinishNum_KaLiMa;
        [Obsolete("废弃字段")]
        public int TotalNum_Wolf;
        [Obsolete("废弃字段")]
        public int TotalFinishNum_Wolf;
        /// <summary>
        /// Starts as null until assigned, and IsShowInFuBenHelpUI treats a null list the same as an
        /// empty one.
        /// </summary>
        [ProtoMember(1)]
        public List<FuBenData> FuBenDataList = null;

        /// <summary>
        /// 检查副本是否需要显示在副本帮助界面
        /// </summary>
        /// <param name="mapCode"></param>
        /// <returns></returns>
        public bool IsShowInFuBenHelpUI(int mapCode)
        {
            //如果不是副本 则不用显示在副本帮助界面
            if (!MapGameModeUtil.IsBoxFuben(mapCode)) 
            {
                ///不是副本不用显示在副本帮助介面上
                return false;
            }

            //如果没有副本数据 则显示 （说明该地图角色未进入过 可以进入）
            if (this.FuBenDataList == null || this.FuBenDataList.Count <= 0)
            {
                return true;
            }

            //如果副本已经通关不需要显示
            for (int i = 0; i < FuBenDataList.Count; ++i) 
            {
                // Only the first record whose TimesID equals mapCode decides the result, and later
                // duplicates are never looked at; with records {TimesID 7, QuickPassTimer 0} then
                // {TimesID 7, QuickPassTimer 12}, mapCode 7 returns true.
                if (FuBenDataList[i].TimesID == mapCode)
                {
                    //如果已经复通关 则不显示
                    if (FuBenDataList[i].QuickPassTimer > 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            // A box dungeon with records present but none matching is shown, the same as when the
            // list is empty.
            return true;
        }
    }

    [ProtoContract]
    public class FubenInfoReq
    {
        [ProtoMember(1)]
        public Int64 roleId;
    }

    [ProtoContract]
    public class EnterFubenReq
    {
        [ProtoMember(1)]
        public Int64 roleId;
        [ProtoMember(2)]
        public int fuBenID;
    }

    [ProtoContract]
    public class EnterFubenRsp
    {
        [ProtoMember(1)]
        public int errCode;
        [ProtoMember(2)]
        public Int64 roleId;
    }

    [ProtoContract]
    public class StoryCopyMapinfo
    {
        [ProtoMember(1)]
        public int info;
        [ProtoMember(2)]
        public long roleId;
    }

    [ProtoContract]
    public class CSQuerySingleFubenNumReq
    {
        [ProtoMember(1)]
        public Int64 roleId;
    }

    [ProtoContract]
    public class SCQuerySingleFubenNumRsp
    {
        [ProtoMember(1)]
        public int todaySingleFubenCnt;
        [ProtoMember(2)]
        public int extCount;
        [ProtoMember(3)]
        public Int64 roleId;
    }

    [ProtoContract]
    public class JuQingFuBenStartStart
    {
        [ProtoMember(1)]
        public Int64 StartStarTimeCnt;
    }

    /// <summary>
    /// Per-dungeon record; the tag numbers 1 to 13 fix each field's wire position, so renumbering
    /// them makes earlier serialized data read into the wrong fields.
    /// </summary>
    [ProtoContract]
    public class FuBenData
    {
        [ProtoMember(1)]
        public byte Level;

        [ProtoMember(2)]
        public int EnterNum;

        [ProtoMember(3)]
        public int FinishNum;

        [ProtoMember(4)]
        public int TimesID;

        [ProtoMember(5)]
        public int SPassRec;

        [ProtoMember(6)]
        public int AddNum;

        [ProtoMember(7)]
        public int ChangeDaySysNum;

        [ProtoMember(8)]
        public int DayID;

        [ProtoMember(9)]
        public int StarCount;

        /// <summary>
        /// Any value above zero makes IsShowInFuBenHelpUI hide the matching map; zero or negative
        /// keeps it shown.
        /// </summary>
        [ProtoMember(10)]
        public int QuickPassTimer;

        [ProtoMember(11)]
        public int AssistEnterNum;

        [ProtoMember(12)]
        public int AssistAwardNum;

        [ProtoMember(13)]
        public int LevelRec;
    }
}
