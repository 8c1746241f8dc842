namespace Server.Data
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using AldaRix.GameLogic;
	using System.Collections.Generic;

	/// <summary>
	/// 防沉迷提示消息备注暂时比较少 暂时暂定这样处理 要是内容增加 可能需要单独协议处理
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class AntiAddictionData
	{
		/// <summary>
		/// Setting _extent_data directly skips the formatting in the property setter.
		/// </summary>
		public string _extent_data;
		/// <summary>
		/// Tag 8 is declared first but numbered after the plain fields. Tag order on the wire
		/// follows the numbers, not the declaration order.
		/// </summary>
		[ProtoBuf.ProtoMember(8)]
		public string extent_data
		{
			get{ return _extent_data; }
			// protobuf-net decodes through this setter, so every received value is formatted by
			// MultiLangModule before it is stored.
			set{ _extent_data = MultiLangModule.FormatServerInfoMsg(value); }
		}
		
		[ProtoBuf.ProtoMember(1)]
		// 提示消息
		public string msg = "";
		
		[ProtoBuf.ProtoMember(2)]
		// 上报类型 -1提示已成年 0提示将进行防沉迷系统认证 1提示您未成年，严格防沉迷进入宵禁 2未成年，禁止登录 3强制下线，并告知预计下线时间
		public int report_type = 0;
		
		[ProtoBuf.ProtoMember(3)]
		// 下线时间限制，时间戳 错开如宵禁时间段，将会强制下线，强制下线时间为now + force_exit_rest_time
		public long force_exit_rest_time = 0;
		
		[ProtoBuf.ProtoMember(4)]
		// 宵禁开始时间，时间戳
		public long curfew_beg_time = 0;
		
		[ProtoBuf.ProtoMember(5)]
		// 宵禁结束时间，时间戳
		public long curfew_end_time = 0;
		
		[ProtoBuf.ProtoMember(6)]
		// 用户禁止登录时间，时间戳，非禁止登录，当report_type=2时有效
		public long ban_end_time = 0;
		
		[ProtoBuf.ProtoMember(7)]
		// trace_id，用于mina server日志搜索 wetest 定位问题使用
		public string trace_id = "";
		
		[ProtoBuf.ProtoMember(9)]
		// 防沉迷告示牌是否结束后触发客户端强制弹窗询问 1是强制弹窗 0是可以继续进行操作
		public int modal = 0;
		
	} // end of class AntiAddictionData
	[ProtoBuf.ProtoContract]
	public class ClearChatTalk
	{
		[ProtoBuf.ProtoMember(1)]
		public long nRoleId;
		[ProtoBuf.ProtoMember(2)]
		public int nType;
		[ProtoBuf.ProtoMember(3)]
		public string sRoleName;
	}

	/// <summary>
	/// 活跃图标状态
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class ActivityIconStateData
	{
		
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 活跃图标状态
		/// </summary>
		public ushort[] arrIconState;
		
	} // end of class ActivityIconStateData

	/// <summary>
	/// 获取活跃度
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class ActivationDataReq
	{
	} // end of class ActivationDataReq

	/// <summary>
	/// 下发活跃度
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class ActivationData
	{
		
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 已经获取的总活跃度
		/// </summary>
		public int ActivationNum;
		
		/// <summary>
		/// 每个int 32bit 记录一个表对应的值
		/// </summary>
		[ProtoBuf.ProtoMember(2)]
		public long ActivationRecState;
		
		/// <summary>
		/// Initialised empty so readers can iterate without a null check. protobuf-net adds decoded
		/// items to this existing list.
		/// </summary>
		[ProtoBuf.ProtoMember(3)]
		/// <summary>
		/// 活跃度
		/// </summary>
		public List<ActivationItemData> ActItemList = new List<ActivationItemData>();
		
	} // end of class ActivationData

	/// <summary>
	/// 每类活跃度 - 暂时不给客户小数
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class ActivationItemData
	{
		
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 活跃度ID
		/// </summary>
		public int ActID;
		
		[ProtoBuf.ProtoMember(2)]
		/// <summary>
		/// 当天已参与次数
		/// </summary>
		public int ActFinishedTimes;
		
		[ProtoBuf.ProtoMember(3)]
		/// <summary>
		/// 已领取的活跃度(获取此活跃度前会甩掉所有的小数)
		/// </summary>
		public int GetActivation;
		
		[ProtoBuf.ProtoMember(4)]
		/// <summary>
		/// 至此活跃度为止 一共能获取的活跃度值达到的总活跃度的值
		/// </summary>
		public int ActivationTotalValue;
		
		/// <summary>
		/// Config row cached after the first successful lookup. It is not a ProtoMember, so it is
		/// never serialized. A later change to ActID does not refresh it.
		/// </summary>
		ActivityPointVO mActivityPointVO = null;
		/// <summary>
		/// 根据条件获取当前的积分
		/// </summary>
		/// <returns></returns>
		public int GetCurPoint()
		{
			// While the config is missing, the lookup is retried on every call.
			if(mActivityPointVO == null)
			{
				mActivityPointVO = ConfigVO<ActivityPointVO>.Instance.GetData(ActID);
			}
			// An ActID with no config row yields 0 points.
			if(mActivityPointVO == null) return 0;
			int result = 0;

			switch(mActivityPointVO.PointType)
			{
			// Per-completion scoring until the cap count is reached. With OnceActivityPoint 10,
			// ActivityTime 5 and MaxActivityPoint 50, three completions give 30, and five or more
			// give 50. The capped value comes from MaxActivityPoint, not from Once times Time.
			case 0:
				if(ActFinishedTimes < mActivityPointVO.ActivityTime)
				{
					result = mActivityPointVO.OnceActivityPoint * ActFinishedTimes;
				}else{
					result = mActivityPointVO.MaxActivityPoint;
				}
				break;
			// All-or-nothing scoring: 0 until ActFinishedTimes reaches ActivityTime, then
			// MaxActivityPoint.
			case 1:
				if(ActFinishedTimes < mActivityPointVO.ActivityTime)
				{
					result = 0;
				}else{
					result = mActivityPointVO.MaxActivityPoint;
				}
				break;
			// Any other PointType scores 0.
			default:
				result = 0;
				break;
			}
			return result;
		}
	} // end of class ActivationItemData

	/// <summary>
	/// 领取活跃度奖励请求
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class ActivationRecAwardReq
	{
		
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 奖励ID
		/// </summary>
		public int AwardID;
		
	} // end of class ActivationRecAwardReq

	/// <summary>
	/// 领取活跃度奖励
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class ActivationRecAwardRsp
	{
		
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 0成功 1已领取 2配置错误 3未达到领取条件
		/// </summary>
		public int ErrorCode;
		
		[ProtoBuf.ProtoMember(2)]
		/// <summary>
		/// 领取奖励的ID
		/// </summary>
		public int AwardID;
		
	} // end of class ActivationRecAwardRsp

	/// <summary>
	///获得活跃度 方向C->S
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class CSGetActivation
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 活跃度ID
		/// </summary>
		public int ActId;
		
	} // end of class CSGetActivation

	/// <summary>
	///方向S->C
	/// </summary>

	/// <summary>
	///获得活跃度
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class SCGetActivation
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 活跃度ID
		/// </summary>
		public int ActId;
		
		[ProtoBuf.ProtoMember(2)]
		/// <summary>
		/// 是否成功0成功 1ID不存在
		/// </summary>
		public int ErrorCode;
		
		[ProtoBuf.ProtoMember(3)]
		/// <summary>
		/// 总活跃度
		/// </summary>
		public int ActivationNum;
		
	} // end of class SCGetActivation
	/// <summary>
	/// 玩家报名活动
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class CSActivitySignUp
	{
		[ProtoBuf.ProtoMember(1)]
		public int activityid;

	}

	/// <summary>
	/// 玩家报名
	/// </summary>
	[ProtoBuf.ProtoContract]
    public class SCActivitySignUp
	{
		[ProtoBuf.ProtoMember(1)]
		public long roleId;
		[ProtoBuf.ProtoMember(2)]
		public int errCode;
		[ProtoBuf.ProtoMember(3)]
		public int signUp;
		[ProtoBuf.ProtoMember(4)]
		public int activityid;
	}
	[ProtoBuf.ProtoContract]
	public class SCActivitySignUpInfo
	{
		[ProtoBuf.ProtoMember(1)]
		public long RoleId;
		/// <summary>
		/// Not initialised, so the list stays null when a message decodes with no entries. Readers
		/// must check for null.
		/// </summary>
		[ProtoBuf.ProtoMember(2)]
		public List<int> SignUp;
	}
	public class ArenaMainData
	{
		
	} // end of class ArenaMainData

	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场详细信息(客户端请求数据)
	/// </summary>
	public class JingJiChangDetailDataReq
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 玩家id
		/// </summary>
		public long RoleID;
		
		[ProtoBuf.ProtoMember(2)]
		/// <summary>
		/// 请求的是否是新手指式界面
		/// </summary>
		public int IsGuide;
		
	} // end of class JingJiChangDetailDataReq
	
	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场详细信息(服务端发送数据)
	/// </summary>
	public class JingJiChangDetailDataRsp
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 返回数据状态(0为成功)
		/// </summary>
		public int state;
		
		/// <summary>
		/// One JingJiChangChangerGroupData per group, each holding its own list of opponents. The
		/// list is null when no groups are sent.
		/// </summary>
		[ProtoBuf.ProtoMember(2)]
		public List<JingJiChangChangerGroupData> beChallengerGroupData;
		
		[ProtoBuf.ProtoMember(3)]
		/// <summary>
		/// 已打通进度,-1表示未打过
		/// </summary>
		public int PassRanking = -1;
		
		[ProtoBuf.ProtoMember(4)]
		/// <summary>
		/// 挑战关卡层数
		/// </summary>
		public int PassLevel = 0;
		
		[ProtoBuf.ProtoMember(5)]
		/// <summary>
		/// 上次刷新list的时间  
		/// </summary>
		public long LastRefreshListTick;
		
		[ProtoBuf.ProtoMember(6)]
		/// <summary>
		/// 新解锁的段位ID，为0表示没有新段位解锁
		/// </summary>
		public int UnlockLeagueID = 0;
		
	} // end of class JingJiChangDetailDataRsp
	
	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场购买次数
	/// </summary>
	public class JingJiChangBuyTimesRsp
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 返回数据状态(0为成功,1为扣钱错误,2为已经购满)
		/// </summary>
		public int ErrorCode;
		
		[ProtoBuf.ProtoMember(2)]
		/// <summary>
		/// 匹配到的uid
		/// </summary>
		public long RoleID;
		
	} // end of class JingJiChangBuyTimesRsp
	
	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场挑战次数改变
	/// </summary>
	public class JingJiChangTimesChangeNtf
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 匹配到的uid
		/// </summary>
		public long RoleID;
		
		[ProtoBuf.ProtoMember(2)]
		/// <summary>
		/// 当前的挑战次数
		/// </summary>
		public int ChallengeTimes;
		
		[ProtoBuf.ProtoMember(3)]
		/// <summary>
		/// 今日购买次数
		/// </summary>
		public int TodayBuyTimes;
		
	} // end of class JingJiChangTimesChangeNtf
	
	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场详细信息(发送给数据库存储)
	/// </summary>
	public class JingJiChangData
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 可挑战次数
		/// </summary>
		public int ChallengeTimes;
		
		[ProtoBuf.ProtoMember(2)]
		/// <summary>
		/// 上次刷新list时间
		/// </summary>
		public long LastRefreshListTick;
		
		[ProtoBuf.ProtoMember(3)]
		/// <summary>
		/// 已拿到奖励的关卡层次
		/// </summary>
		public List<int> GotPassAwardList;
		
		[ProtoBuf.ProtoMember(4)]
		/// <summary>
		/// 晋级赛段位ID
		/// </summary>
		public int PromoteId;
		
		[ProtoBuf.ProtoMember(5)]
		/// <summary>
		/// 今日购买次数
		/// </summary>
		public int TodayBuyTimes;
		
	} // end of class JingJiChangData
	
	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 被挑战者
	/// </summary>
	public class JingJiChangChangerGroupData
	{
		/// <summary>
		/// Null when the group arrives with no players, because the list has no initialiser.
		/// </summary>
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 被挑战者
		/// </summary>
		public List<PlayerJingJiMiniData> beChallengerData;
		
	} // end of class JingJiChangChangerGroupData
	
	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场站名目(服务端返回数据)
	/// </summary>
	public class JingJiChangChallengeInfoRsp
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 返回数据状态(0为成功)
		/// </summary>
		public int state;
		
		[ProtoBuf.ProtoMember(2)]
		public List<JingJiChangChangerGroupData> beChallengerGroupData;
		
		[ProtoBuf.ProtoMember(3)]
		/// <summary>
		/// 上次刷新list的时间
		/// </summary>
		public long LastRefreshListTick;
		
	} // end of class JingJiChangChallengeInfoRsp

	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场关卡赛请求
	/// </summary>
	public class JingJiChangGetPassAwardReq
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 关卡层数
		/// </summary>
		public int id;
		
	} // end of class JingJiChangGetPassAwardReq

	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场关卡赛奖励反馈
	/// </summary>
	public class JingJiChangGetPassAwardRsp
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 请求状态，0为成功 1为已领取
		/// </summary>
		public int state;
		
		[ProtoBuf.ProtoMember(2)]
		/// <summary>
		/// 返回关卡层数
		/// </summary>
		public int id;
		
	} // end of class JingJiChangGetPassAwardRsp

	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场挑战请求
	/// </summary>
	public class JingJiChangChallengeReq
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 被挑战者id
		/// </summary>
		public long beChallengerId;
		
		[ProtoBuf.ProtoMember(2)]
		/// <summary>
		/// beChallengerId的排名
		/// </summary>
		public int beChallengeRanking;
		
	} // end of class JingJiChangChallengeReq

	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场挑战反馈
	/// </summary>
	public class JingJiChangChallengeRsp
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 请求状态，0为成功 1为已领取
		/// </summary>
		public int state;
		
		[ProtoBuf.ProtoMember(2)]
		/// <summary>
		/// 被挑战者id
		/// </summary>
		public long beChallengerId;
		
		[ProtoBuf.ProtoMember(3)]
		/// <summary>
		/// beChallengerId的排名
		/// </summary>
		public int beChallengeRanking;
		
	} // end of class JingJiChangChallengeRsp

	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场关卡赛挑战反馈
	/// </summary>
	public class JingJiChangPassChallengeRsp
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 返回数据状态(0为成功,1为没有下一级挑战者,2为次数不足)
		/// </summary>
		public int state;
		
	} // end of class JingJiChangPassChallengeRsp

	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场关卡赛挑战者信息反馈
	/// </summary>
	public class JingJiChangPassChallengeInfoRsp
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 返回数据状态(0为成功,1为没有下一级挑战者,2为次数不足)
		/// </summary>
		public int state;
		
		[ProtoBuf.ProtoMember(2)]
		/// <summary>
		/// 被挑战者
		/// </summary>
		public List<PlayerJingJiMiniData> beChallengerData;
		
		[ProtoBuf.ProtoMember(3)]
		/// <summary>
		/// 身上已通过的关卡层次
		/// </summary>
		public int PassedProgress;
		
		[ProtoBuf.ProtoMember(4)]
		/// <summary>
		/// 挑战开始时间
		/// </summary>
		public long startTicks;
		
	} // end of class JingJiChangPassChallengeInfoRsp
	
	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 战报
	/// </summary>
	public class ArenaBattlefieldReportData
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 玩家id
		/// </summary>
		public long RoleId;
		
		[ProtoBuf.ProtoMember(2)]
		/// <summary>
		/// 玩家的名称
		/// </summary>
		public string RoleName;
		
		[ProtoBuf.ProtoMember(3)]
		/// <summary>
		/// 被打的玩家的id,小于0表示npc
		/// </summary>
		public long ChallengedRoleId;
		
		string _Name;
		/// <summary>
		/// Like extent_data, the name goes through MultiLangModule on every set, including during
		/// decoding. Reads return the formatted text.
		/// </summary>
		[ProtoBuf.ProtoMember(4)]
		/// <summary>
		/// 被打玩家的名称
		/// </summary>
		public string ChallengedRoleName {
			get{ return _Name; }
			set{ _Name=MultiLangModule.FormatServerInfoMsg(value); }
		}
		
		[ProtoBuf.ProtoMember(5)]
		/// <summary>
		/// 报告类型ArenaBattlefieldReportType
		/// </summary>
		public int ReportType;
		
		/// <summary>
		/// Serialized by protobuf-net's own DateTime encoding, so both ends must decode it with
		/// protobuf-net.
		/// </summary>
		[ProtoBuf.ProtoMember(6)]
		/// <summary>
		/// 报告时间
		/// </summary>
		public DateTime RePortTime;
		[ProtoBuf.ProtoMember(7)]
		/// <summary>
		/// 存数值
		/// </summary>
		public int IntVal1;
	} // end of class ArenaBattlefieldReportData

	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场事件
	/// </summary>
	public class JingJiChangShiJianRsp
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 返回数据状态(0为成功)
		/// </summary>
		public int state;
		
		[ProtoBuf.ProtoMember(2)]
		/// <summary>
		/// 战报数据列表
		/// </summary>
		public List<ArenaBattlefieldReportData> ShiJianList;
		
	} // end of class JingJiChangShiJianRsp

	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场战斗结果反馈
	/// </summary>
	public class JingJiChangBattleResultRsp
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 返回数据状态EJingJiChooseBeChallengerBack
		/// </summary>
		public int state;
		
		[ProtoBuf.ProtoMember(2)]
		/// <summary>
		/// 战斗结果(BattleResultType)
		/// </summary>
		public int Result;
		[ProtoBuf.ProtoMember(3)]
		public int BattleType;
		[ProtoBuf.ProtoMember(4)]
		public PlayerJingJiMiniData BeChallengedPlayerData;
		
		/// <summary>
		/// A value of 0 marks the promotion series as finished. Any positive value is the number of
		/// attempts remaining.
		/// </summary>
		[ProtoBuf.ProtoMember(5)]
		/// <summary>
		/// 剩余的晋级挑战次数（0表示结束了）
		/// </summary>
		public int PromoteTimes;
		
		[ProtoBuf.ProtoMember(6)]
		/// <summary>
		/// 晋级赛段位ID
		/// </summary>
		public int PromoteID;

		[ProtoBuf.ProtoMember(7)]
		/// <summary>
		/// 被挑战者上升名次数
		/// </summary>
		public int ChallengedUpNum;

		[ProtoBuf.ProtoMember(8)]
		/// <summary>
		/// 挑战结果的奖励
		/// </summary>
		public AwardDataSet ResultAwardData;

		[ProtoBuf.ProtoMember(9)]
		/// <summary>
		/// 晋级赛段位成功时服务端会同时下发一个活动领奖页
		/// </summary>
		public int NewLeagueRank;
	} // end of class JingJiChangBattleResultRsp
	
	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场假副本战斗
	/// </summary>
	public class JingJiChangFuBenFightData
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 开战时间戳
		/// </summary>
		public long FightTicks;
		
	} // end of class JingJiChangFuBenFightData

	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场假副本"准备中"
	/// </summary>
	public class JingJiChangFuBenReadyData
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 开始时间
		/// </summary>
		public long ReadyTicks;
		
	} // end of class JingJiChangFuBenReadyData

	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 竞技场假副本显示
	/// </summary>
	public class JingJiChangFuBenShowData
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 返回数据状态(0为成功)
		/// </summary>
		public int state;
		
		[ProtoBuf.ProtoMember(2)]
		public PlayerJingJiMiniData BeChallengedPlayerData;
		
		[ProtoBuf.ProtoMember(3)]
		/// <summary>
		/// 假副本目标玩家id
		/// </summary>
		public long DummyOnlyID;
		
	} // end of class JingJiChangFuBenShowData
	
	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 领取奖励反馈
	/// </summary>
	public class JingJiChangGetAwardRsp
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 返回数据状态(0为成功)
		/// </summary>
		public int ErrorCode;
		
		[ProtoBuf.ProtoMember(2)]
		/// <summary>
		/// 匹配到的uid
		/// </summary>
		public long RoleID;
		
	} // end of class JingJiChangGetAwardRsp

	[ProtoBuf.ProtoContract]
	/// <summary>
	/// 查询领取奖励反馈
	/// </summary>
	public class JingJiChangGetAwardInfoRsp
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 返回数据状态(0为成功)
		/// </summary>
		public int ErrorCode;
		
		[ProtoBuf.ProtoMember(2)]
		public int LeagueID;
		
		[ProtoBuf.ProtoMember(3)]
		public int LeagueRank;

		[ProtoBuf.ProtoMember(4)]
		public int IsHaveAward;//0表示未领取，1表示已领取
	} // end of class JingJiChangGetAwardInfoRsp
} // end of package Server.Data
