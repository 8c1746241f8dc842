using System;
using System.Collections.Generic;
using Mellalia.Contract;
using ProtoBuf;

/// <summary>
/// 福利数据，目前包括：vip 等级礼包，
/// </summary>
namespace Server.Data {
    /// <summary>
    /// 活动时间具体到秒的时间配置，重写了公用的一个结构中的转换时间队列函数
    /// </summary>
    [ProtoContract]
    public class TimingActConfig {
        /// <summary>
        /// 时间配置的ID
        /// </summary>
        [ProtoMember(1)]
        public int ID = 0;

        /// <summary>
        /// Timing settings for an activity. WeekList uses 0 for Sunday.
        /// </summary>
        [ProtoMember(2)]
        public int ActivityID = 0;      // 活动ID
        /// <summary>
        /// 每天对应的是星期几,0是星期天,1是星期一...
        /// </summary>
        [ProtoMember(3)]
        public List<int> WeekList = null;

        /// <summary>
        /// 时间段开始时间：采用HH:mm:ss的格式
        ///  TimeSpan TagTime = TimeSpan.Parse(OpenTime);
        ///  TagTime.Hours;//小时
        ///  TagTime.Minutes;//分钟
        /// </summary>
        [ProtoMember(4)]
        public string OpenTime = null;

        /// <summary>
        /// 时间段结束时间：采用HH:mm:ss的格式
        ///  TimeSpan TagTime = TimeSpan.Parse(OpenTime);
        ///  TagTime.Hours;//小时
        ///  TagTime.Minutes;//分钟
        /// </summary>
        [ProtoMember(5)]
        public string CloseTime = null;

        /// <summary>
        /// 开始与持续时间，以分钟为单位，如 “600”， “600-60” 分别代表 每天晚上10点， 10点-11点
        /// 最高优先级，所有定时活动都可用该字段来代替 开始与结束 时间
        /// </summary>
        [ProtoMember(6)]
        public string StartAndDuration = System.String.Empty;
    }
    #region Login
    /// <summary>
    /// Login request. Tag numbers are the wire contract, so new fields must take unused numbers.
    /// </summary>
    [ProtoContract]
    public class RoleLoginOnReq
    {
        [ProtoMember(1)]
        public string userID;

        [ProtoMember(2)]
        public string userName;

        [ProtoMember(3)]
        public string userToken;

        /// <summary>
        /// Sent along with userToken during login.
        /// </summary>
        [ProtoMember(4)]
        public int roleRandToken;

        [ProtoMember(5)]
        public int verSign;

        [ProtoMember(6)]
        public int userIsAdult;

        [ProtoMember(7)]
        public long roleId;

        /// <summary>
        /// 用户唯一ID
        /// </summary>
        [ProtoMember(8)]
        public long gameId;

        /// <summary>
        /// 游戏ID, 0 未知, 1明珠Mu--乌玛神话, 2传奇世界
        /// </summary>
        [ProtoMember(9)]
        public int gameType;

        /// <summary>
        /// 服务器ID
        /// </summary>
        [ProtoMember(10)]
        public int serverId;

        /// <summary>
        /// IP地址
        /// </summary>
        [ProtoMember(11)]
        public string ip;

        /// <summary>
        /// 端口
        /// </summary>
        [ProtoMember(12)]
        public int port;

        /// <summary>
        /// 型号
        /// </summary>
        [ProtoMember(13)]
        public string device;

        /// <summary>
        /// Separate from userIsAdult (tag 6); both are sent.
        /// </summary>
        [ProtoMember(14)]
        public int H5UserIsAdult;

        /// <summary>
        /// 是否断线重登
        /// </summary>
        [ProtoMember(15)]
        public byte ReConnect;

        /// <summary>
        /// 请求服务器序列号，每登一次服务器，增加1
        /// </summary>
        [ProtoMember(16)]
        public int seqID;

        /// <summary>
        /// 新增imme platform合作方字段 小月会员标志位
        /// </summary>
        [ProtoMember(17)]
        public int xingyue = 0;

        /// <summary>
        /// immeplatform 合作方字段 标识该玩家是否是大R玩家 0:普通玩家 1:小R玩家 2:中R玩家 3:大R玩家 
        /// </summary>
        [ProtoMember(18)]
        public int BigR = 0;//默认值为0

        /// <summary>
        /// 服务器登入游戏时所使用渠道数据,渠道登入的key值
        /// 注：活动程序中需要该字段，其他勿使用！
        /// </summary>
        [ProtoMember(19)]
        public string CAID;
    }

    /// <summary>
    /// A result of 0 means the client is queued and waitSecs applies; 1 means immediate entry.
    /// </summary>
    [ProtoContract]
    public class RoleLoginOnRsp
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        [ProtoMember(1)]
        public string userId;

        /// <summary>
        /// 登录结果: -1 认证失败( 请重新登录游戏), -2 请重新检查网络设置, -3 用户名已存在, 0 排队登录, 1 立即登录
        /// </summary>
        [ProtoMember(2)]
        public int result;

        /// <summary>
        /// 登录排队预计等待时间
        /// </summary>
        [ProtoMember(3)]
        public int waitSecs;
    }
    #endregion
    /// <summary>
    /// Declared tag order differs from field order. protobuf-net matches fields by tag number, so
    /// this is fine, but tags 1 to 9 are now all taken.
    /// </summary>
    [ProtoContract]
    public class InitGameReq
    {
        [ProtoMember(1)]
        public string userId;
        [ProtoMember(2)]
        public string strValue;
        [ProtoMember(3)]
        public string hid;
        [ProtoMember(4)]
        public int isYueYu;

        /// <summary>
        /// Nested message; may be null when there is no charge data.
        /// </summary>
        [ProtoMember(6)]
        public CSTencentCharge tencentChargeData;
        [ProtoMember(7)]
        public string imeiOrIdfaCode;
        [ProtoMember(8)]
        public int LoginChannel;
        /// <summary>
        /// 是否通行证登入
        /// </summary>
        [ProtoMember(9)]
        public int TequanValue;

        /// <summary>
        /// Initialised to an empty list, so it is never null after construction. Holds what the
        /// client reports it has not downloaded.
        /// </summary>
        [ProtoMember(5)]
        public List<int> listNotDownload = new List<int>();
    }
    /// <summary>
    /// Notice carrying only the role whose connection dropped.
    /// </summary>
    [ProtoContract]
    public class NetBroken
    { 
        [ProtoMember(1)]
        public long roleId;
    }

    #region 热云平台验证服务器返回数据
    /// <summary>
    /// Credentials sent to the verification service.
    /// </summary>
    [ProtoContract]
    public class CSUserVerify
    {
        [ProtoMember(1)]
        public int verSign;

        [ProtoMember(2)]
        public string uid;

        [ProtoMember(3)]
        public string password;
    }

    /// <summary>
    /// Verification result. NowTime is an int, unlike the long timestamps elsewhere.
    /// </summary>
    [ProtoContract]
    public class SCUserVerify
    {
        [ProtoMember(1)]
        public string UserID;

        [ProtoMember(2)]
        public string UserName;

        [ProtoMember(3)]
        public int NowTime;

        [ProtoMember(4)]
        public string UserToken;

        [ProtoMember(5)]
        public int GameServerID;

        [ProtoMember(6)]
        public int UserIsAdult;
    }
    #endregion

    #region H5 FCM 验证服务器返回数据
    /// <summary>
    /// The request and the reply share the same shape: the user and that user's H5 adult flag.
    /// </summary>
    [ProtoContract]
    public class CSH5SaveFcmVerifyInfo
    {
        [ProtoMember(1)]
        public string userID;

        [ProtoMember(2)]
        public int isH5Adult;
    }

    [ProtoContract]
    public class SCH5SaveFcmVerifyInfo
    {
        [ProtoMember(1)]
        public string userID;

        [ProtoMember(2)]
        public int isH5Adult;
    }
    #endregion

    #region [20130913]自动装备设置
    /// <summary>
    /// Auto-equip setting. State and type values are listed in the field docs.
    /// </summary>
    [ProtoContract]
    public class CSEquipSeting
    {
        /// <summary>
        /// 所开启的自动状态
        /// 1 开启 ， 2 无效， 3 无空闲格子  4 道具不足
        /// </summary>
        [ProtoMember(1)]
        public int state;

        /// <summary>
        /// 功能类型 
        /// 1 自动穿装备 ，2 自动锻造,3 自动激活神装,4 自动合成装备
        /// </summary>
        [ProtoMember(2)]
        public int type;
    }
    #endregion

    #region [20130913]自动应该问题的处理。激活活动预留协议逻辑
    /// <summary>
    /// 激活功能项请求
    /// </summary>
    [ProtoContract]
    public class CSTaskStartDo
    {
        /// <summary>
        /// 需要激活的功能项
        /// </summary>
        [ProtoMember(1)]
        public int taskId;
    }

    /// <summary>
    /// 功能项激活成功返回
    /// </summary>
    [ProtoContract]
    public class SCTaskStartDo
    {
        /// <summary>
        /// 错误码
        /// 1. （成功：）启动任务成功  
        /// 2. 参数错误 
        /// 3. 等级不足
        /// 4. 错误的Task ID
        /// </summary>
        [ProtoMember(1)]
        public int errorCode;

        /// <summary>
        /// 所激活的功能ID
        /// </summary>
        [ProtoMember(2)]
        public int taskId;
    }
    #endregion   
   
    #region 20131205获取和领取势力冲突日常任务和一条基本变量

    /// <summary>
    /// 势力日常基本数据
    /// </summary>
    [ProtoContract]
    public class DailyPrestigeCampData
    {
        /// <summary>
        /// 错误码
        /// </summary>
        [ProtoMember(1)]
        public int m_errorCode = 0;

        /// <summary>
        /// 任务ID，重置时间， 任务进度  未领取的奖励，时间结束切换了SessionID都发送一次
        /// </summary>
        [ProtoMember(2)]
        public Dictionary<int, int> prestigeCampDic = null;
    }

    /// <summary>
    /// 势力日常基础数据请求
    /// </summary>
    [ProtoContract]
    public class DailyPrestigeCampDataReq
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleId;
    }

    /// <summary>
    /// 重置日常势力任务
    /// </summary>
    [ProtoContract]
    public class DailyPrestigeTaskResetReq
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleId;
    }

    /// <summary>
    /// 重置日常势力任务响应消息
    /// </summary>
    [ProtoContract]
    public class DailyPrestigeTaskResetRsp
    {
        /// <summary>
        /// 重置次数
        /// </summary>
        [ProtoMember(1)]
        public int errCode;

        /// <summary>
        /// 重置次数
        /// </summary>
        [ProtoMember(2)]//20131128 为解决重置后领取奖励问题增加
        public int resetTime;

        /// <summary>
        /// 任务进度
        /// </summary>
        [ProtoMember(3)]
        public int takeProGress;
    }

    /// <summary>
    /// 日常势力任务重置次数响应消息
    /// </summary>
    [ProtoContract]
    public class DailyPrestigeTimeResetRsp
    {
        /// <summary>
        /// 重置次数
        /// </summary>
        [ProtoMember(1)]
        public int resetTimes;

        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(2)]
        public long roleId;
    }

    /// <summary>
    /// 日常势力任务进度响应消息
    /// </summary>
    [ProtoContract]
    public class DailyPrestigeTaskProgress
    {
        /// <summary>
        /// 任务进度
        /// </summary>
        [ProtoMember(1)]
        public int taskProgress = 0;

        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(2)]
        public long roleId = 0;
    }

    /// <summary>
    /// 人物历角色荣数据的基本定义
    /// </summary>
    [ProtoContract]
    public class DailyPrestigeData
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long rid;

        /// <summary>
        /// 重置次数
        /// </summary>
        [ProtoMember(2)]
        public int resettimes;

        /// <summary>
        /// 任务进度
        /// </summary>
        [ProtoMember(3)]
        public int taskprogress;
    }
    #endregion

    #region 修炼数据 -- 技能的距离修正，瞬发判断等

    /// <summary>
    /// 角色日常活动-通用数据
    /// </summary>
    [ProtoContract]
    public class DailyShiLianData
    {
        /// <summary>
        /// 正常其在线时间的记录
        /// </summary>
        [ProtoMember(1)]
        public long TotalMillSecond = 0L;

        /// <summary>
        /// 日常修炼系统数据的持久化
        /// </summary>
        [ProtoMember(2)]
        public long DurationMillSecond = 0L;//标识领取的一次20分钟，在2个小时后不作处理

        /// <summary>
        /// 结束的时间
        /// </summary>
        [ProtoMember(3)]
        public long EndMillSecond = 0L;

        /// <summary>
        ///  首先定义好已经领取的班这标识，见点击状态函数，这个是存储
        /// </summary>
        [ProtoMember(4)]
        public int MenuState = 0;//==1 表示领取  ==0 表示没有  ==2 表示昨日时间受用完

        /// <summary>
        /// 今天得到经验总和
        /// </summary>
        [ProtoMember(5)]
        public long TodayGetExp = 0L;
    }

    /// <summary>
    /// Carries only today's accumulated experience, without the other daily training fields.
    /// </summary>
    [ProtoContract]
    public class DailyShiLianExpData
    {
        /// <summary>
        /// 今天得到经验总和
        /// </summary>
        [ProtoMember(1)]
        public long TodayGetExp = 0L;
    }

    /// <summary>
    /// 每日修炼开启时间请求
    /// </summary>
    [ProtoContract]
    public class DailyShiLianInfoReq
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleId;
    }

    /// <summary>
    /// 每日修炼开启时间应答
    /// </summary>
    [ProtoContract]
    public class DailyShiLianInfoRsp
    {
        /// <summary>
        /// 错误码
        /// </summary>
        [ProtoMember(1)]
        public int errcode;

        /// <summary>
        /// 据到角色的修炼经验
        /// </summary>
        [ProtoMember(2)]
        public long totalMillSecond = 0L;

        /// <summary>
        /// 每日修炼结束时间 - 毫秒单位
        /// </summary>
        [ProtoMember(3)]
        public long dailyShiLianEndTicks;

        /// <summary>
        /// 每日修炼以得到的经验数
        /// </summary>
        [ProtoMember(4)]
        public long dailyShiLianTodayGetExp = 0L;

        /// <summary>
        /// 状态时间：1表示开始 2.表示结束
        /// </summary>
        [ProtoMember(5)]
        public int timeState;

        /// <summary>
        /// 跟随领队状态,1 开启 2 关闭
        /// </summary>
        [ProtoMember(6)]
        public int followLeader;
    }

    /// <summary>
    /// 日修炼的时间的开启
    /// </summary>
    [ProtoContract]
    public class SCDaliyShiLianTimeOnOff
    {
        /// <summary>
        /// 每日修炼开启错误码
        /// </summary>
        [ProtoMember(1)]
        public int Errcode;

        /// <summary>
        /// 每日修炼开启的类型
        /// -1 -- 正在皇城战中
        /// -2 -- 血色堡垒中
        /// -3 -- 赛车地图挂机状态中...
        /// -4 -- 处于阅兵中
        /// -5 -- 处于生死竞技场中
        /// </summary>
        [ProtoMember(2)]
        public int State;

        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(3)]
        public long RoleID;
    }

    /// <summary>
    /// 个人跟随领队请求消息
    /// </summary>
    [ProtoContract]
    public class SCDaliyShiLianFollowState
    {
        /// <summary>
        /// 每日修炼开启错误码
        /// </summary>
        [ProtoMember(1)]
        public int Errcode;

        /// <summary>
        /// 每日修炼开启的类型
        /// -1 -- 正在皇城战中
        /// -2 -- 血色堡垒中
        /// -3 -- 赛车地图挂机状态中...
        /// -4 -- 处于阅兵中
        /// -5 -- 处于生死竞技场中
        /// </summary>
        [ProtoMember(2)]
        public int State;

        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(3)]
        public long RoleID;
    }

    /// <summary>
    /// 每日修炼领取事件
    /// </summary>
    [ProtoContract]
    public class DaliyShiLianLingQuReq
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleId;
    }

    /// <summary>
    /// 每日修炼领取事件返回
    /// </summary>
    [ProtoContract]
    public class DaliyShiLianLingQuRsp
    {
        /// <summary>
        /// 错误码
        /// </summary>
        [ProtoMember(1)]
        public int errcode;

        /// <summary>
        /// 据到角色的修炼经验
        /// </summary>
        [ProtoMember(2)]
        public long totalMillSecond;//==0 表示已经被领取

        /// <summary>
        /// 领取的结束时间
        /// </summary>
        [ProtoMember(3)]
        public long endDateTime;

        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(4)]
        public long roleId;
    }

    /// <summary>
    /// 可以修炼的总经验值是否已经达到了上线
    /// </summary>
    [ProtoContract]
    public class DaliyShiLianGetExpMax
    { 
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleId;
    }

    /// <summary>
    /// 角色在线时间整机
    /// </summary>
    [ProtoContract]
    public class DaliyShiLianTimeAdd
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// 据到角色的修炼经验
        /// </summary>
        [ProtoMember(2)]
        public long TotalMillSecond = 0L;
    }
    #endregion
}
