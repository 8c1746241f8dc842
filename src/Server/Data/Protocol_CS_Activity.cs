/*
 * Defines protobuf-net message contracts for activity data: a notice carrying the number of days
 * since server opening, an activity record with its dates, state, parameter string and ranking
 * list, and a message that pairs one rank entry with an MRoleActivity. It also defines per-task
 * progress entries and plain id/value pairs. Each ProtoMember number is the field's tag on the
 * wire, so renumbering or reusing a tag breaks messages exchanged with peers built against the
 * current numbering.
 */
namespace Server.Data
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using AldaRix.GameLogic;
	using System.Collections.Generic;



    

	/// <summary>
	/// 单服运营活动数据通知
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class MsgChangeDayData
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 开服多少天
		/// </summary>
		public int KaiFuDays;

	} // end of class MsgChangeDayData
    /// <summary>
    /// Both DateTime members are written in protobuf-net's own DateTime encoding, so any peer
    /// reading this message must decode that format rather than a plain integer timestamp.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class MActivity
    {
        [ProtoBuf.ProtoMember(1)]
        public int m_Id;                                                            //活动ID

        [ProtoBuf.ProtoMember(2)]
        public int m_type;                                                          //活动类型

        [ProtoBuf.ProtoMember(3)]
        public DateTime m_beginDate;                                                //活动开始时间

        [ProtoBuf.ProtoMember(4)]
        public DateTime m_endDate;                                                  //活动结束时间

        [ProtoBuf.ProtoMember(5)]
        public int m_state;                                                         //活动状态

        [ProtoBuf.ProtoMember(6)]
        public string m_pamams;                                                     //参数集合

        /// <summary>
        /// The list has no initializer, so it stays null until it is assigned. A list sent with
        /// zero items writes nothing on the wire and also comes back as null, so readers must
        /// null-check it before iterating.
        /// </summary>
        [ProtoBuf.ProtoMember(7)]
        public List<Server.Data.MActivityRankItem> m_rankList;                      //排行榜


    }
    [ProtoBuf.ProtoContract]
    public class MActivityRankItem
    {
        [ProtoBuf.ProtoMember(1)]
        public long m_roleId;                                                       //玩家id

        [ProtoBuf.ProtoMember(2)]
        public string m_roleName;                                                   //玩家名称

        [ProtoBuf.ProtoMember(3)]
        public int m_roleOccupation;                                                //玩家职业

        [ProtoBuf.ProtoMember(4)]
        public int m_roleValue;                                                     //分数
    }
   /// <summary>
    /// 获得玩家信息
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class MsgActivityCharge
    {
        /// <summary>
        /// Both members are nested messages, and either one is null after deserialization when the
        /// sender left it unset.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public MActivityRankItem m_rankData;                                        //排行榜数据

        [ProtoBuf.ProtoMember(2)]
        public MRoleActivity m_roleData;                                            //玩家数据
    }

    [ProtoBuf.ProtoContract]
    public class MActivityRoleActivityLevelInfo
    {
        /// <summary>
        /// Identifies a task within the activity. The award state and completion value below are
        /// kept per entry, so several tasks of one activity travel as separate instances.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public int m_id;                                                            //活动期间任务ID

        [ProtoBuf.ProtoMember(2)]
        public int m_awardState;                                                    //奖励领取状态

        [ProtoBuf.ProtoMember(3)]
        public int m_value;                                                         //完成值
    }

    /// <summary>
    /// A bare id/value pair with no defaults: any field the sender omits reads back as 0.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class MRoleActivityValues
    {
        [ProtoBuf.ProtoMember(1)]
        public int m_id;

        [ProtoBuf.ProtoMember(2)]
        public int m_value;

    }
} // end of package Server.Data
