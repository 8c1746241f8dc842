using System.Collections.Generic;
using Server.Tools;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 玩家一条任务的数据
    /// </summary>
    [ProtoContract]
    public class TaskData
    {
        /// <summary>
        /// 任务类型
        /// </summary>
        [ProtoMember(1)]
        public int TaskClass; 

        /// <summary>
        /// 任务编号
        /// </summary>
        [ProtoMember(2)]
        public int TaskID; 

        /// <summary>
        /// 任务进度 怪物ID，或者采集物ID或者是使用的ItemID
        /// 活动任务时为任务上报的值
        /// </summary>
        [ProtoMember(3)]
        public int DoingTaskFocus;

        /// <summary>
        /// 任务进度 怪物数量，点数，次数(-1:未使用的任务)
        /// </summary>
        [ProtoMember(4)]
        public int DoingTaskVal1;

        /// <summary>
        /// 保存Task.xml中的Val2
        /// </summary>
        [ProtoMember(5)]
        public int DoingTaskVal2;

        /// <summary>
        /// 任务接收时间
        /// </summary>
        [ProtoMember(9)]
        public long AddDateTime;
        /// <summary>
        /// 任务完成时间
        /// </summary>
        [ProtoMember(10)]
        public long FinishDateTime;

        /// <summary>
        /// Tags, not declaration order, fix the wire layout, and tags 6 to 13 are declared further
        /// down, so never reuse or renumber one. This list has no initializer and stays null when a
        /// message carries no entries.
        /// </summary>
        [ProtoMember(14)]
        public List<long> multiProgress;

        /// <summary>
        /// 任务的真实ID
        /// </summary>
        [ProtoMember(15)]
        public int TaskRealID;

        /// <summary>
        /// 任务截止时间
        /// </summary>
        [ProtoMember(16)]
        public long EndDateTime;

        /// <summary>
        /// Not initialized, so it stays null when the message omits tag 17.
        /// </summary>
        [ProtoMember(17)]
        public byte[] HotfixBytes;

        /// <summary>
        /// 星级
        /// </summary>
        [ProtoMember(6)]
        public int StarLevel = 0;

        /// <summary>
        /// 质量
        /// </summary>
        [ProtoMember(7)]
        public int Quality = 0;

        /// <summary>
        /// 分享次数
        /// </summary>
        [ProtoMember(8)]
        public int ShareTimes = 0;

        /// <summary>
        /// 是否删除
        /// </summary>
        [ProtoMember(11)]
        public int IsDel = 0;

        /// <summary>
        /// 任务奖励
        /// </summary>
        [ProtoMember(12)]
        public TaskAwardsData TaskAwards = null;

        /// <summary>
        /// 操作类型
        /// </summary>
        [ProtoMember(13)]
        public byte operate = 0;
    }
    
    /// <summary>
    /// 任务数据列表 初始化时下发
    /// </summary>
    [ProtoContract]
    public class SCTaskDataList
    {
        /// <summary>
        /// 任务数据列表
        /// </summary>
        [ProtoMember(1)]
        public List<TaskData> taskDataList = new List<TaskData>();
        
        /// <summary>
        /// 每日任务列表
        /// </summary>
        [ProtoMember(2)]
        public List<DailyTaskData> dailyTaskList = new List<DailyTaskData>();
    }

    /// <summary>
    /// 通知播放旁白
    /// </summary>
    [ProtoContract]
    public class SCNotifyVoiceOverData
    {        
        [ProtoMember(1)]
        public int ID;
    }

    /// <summary>
    /// Carries one map code for a role; SCRecordMapCode carries the whole list.
    /// </summary>
    [ProtoContract]
    public class CSRecordMapCode
    {
        [ProtoMember(1)]
        public long roleId;

        [ProtoMember(2)]
        public int mapcode;
    }

    [ProtoContract]
    public class SCRecordMapCode
    {
        [ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// Null rather than empty when no codes were serialized.
        /// </summary>
        [ProtoMember(2)]
        public List<int> mapcodes;
    }

    [ProtoContract]
    public class GoToMapRet
    {
        [ProtoMember(1)]
        public int Ret;
    }
}
