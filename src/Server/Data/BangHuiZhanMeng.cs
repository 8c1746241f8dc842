/*
 * Protobuf contracts for ZhanMengDaTi: a broadcast notice with the current question and end ticks,
 * per-role question and answer requests with their responses, and a PaiHangBang ranking of BHID
 * entries with a best role and score. The types hold fields only and enforce no order of use.
 * Error results travel in an ErrorCode field on each response rather than as exceptions.
 */
using Server.Tools;
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    //能够广播到全地图(zhanMeng)的数据
    [ProtoContract]
    public class ZhanMengDaTiNtfData
    {
        [ProtoMember(1)]
        public long EndTicks = 0;

        [ProtoMember(2)]
        public int CurQuestion = 0;

        [ProtoMember(3)]
        public int TotalQuestion = 0;

        [ProtoMember(4)]
        public int QuestionID = 0;

        /// <summary>
        /// Has no ProtoMember, so it is never serialized; a received notice holds only the empty
        /// list from the initializer.
        /// </summary>
        public List<int> Index = new List<int>();
    }

    [ProtoContract]
    public class ZhanMengDaTiQuestionReq
    {
        [ProtoMember(1)]
        public long RoleID = 0;
    }

    [ProtoContract]
    public class ZhanMengDaTiQuestionRsp
    {
        [ProtoMember(1)]
        public int ErrorCode;//出错时

        [ProtoMember(2)]
        public long RoleID;//请求广播出现, 其他时候不使用
    }

    [ProtoContract]
    public class ZhanMengDaTiAnswerReq
    {
        [ProtoMember(1)]
        public int QstID;

        [ProtoMember(2)]
        public string Anwser;
    }

    [ProtoContract]
    public class ZhanMengDaTiAnswerRsp
    {
        [ProtoMember(1)]
        public int ErrorCode;//出错时

        [ProtoMember(2)]
        public int QstID;

        [ProtoMember(3)]
        public int IsRight; //0未作答，1错误,2正确

        [ProtoMember(4)]
        public int IsFirst;

        /// <summary>
        /// Left null unless the sender assigns an award.
        /// </summary>
        [ProtoMember(5)]
        public AwardDataSet awardData;
    }


    [ProtoContract]
    public class ZhanMengDaTiPaiHangBangEndNtfData
    {
        [ProtoMember(1)]
        public long EndTicks = 0;
    }

    [ProtoContract]
    public class ZhanMengDaTiPaiHangBangDataRsp
    {
        [ProtoMember(1)]
        public int ErrorCode;

        /// <summary>
        /// Has no initializer, so it is null until assigned; check it before iterating.
        /// </summary>
        [ProtoMember(2)]
        public List<ZhanMengDaTiPaiHangBangData> list;
    }

    [ProtoContract]
    public class ZhanMengDaTiPaiHangBangData
    {
        [ProtoMember(1)]
        public long BHID;

        [ProtoMember(2)]
        public string BHName;

        [ProtoMember(3)]
        public long BestRoleID;

        [ProtoMember(4)]
        public string BestRoleName;

        [ProtoMember(5)]
        public int Score;
    }

}
