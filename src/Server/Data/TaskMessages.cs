using ProtoBuf;
using System;
using System.Collections.Generic;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// Client request. Only the tag numbers travel, so they must match the server's copy of this
    /// contract.
    /// </summary>
    [ProtoContract]
    public class CSTeamGuideTaskOperate
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        [ProtoMember(1)]
        public int taskid;

        /// <summary>
        /// 接受拒绝指引任务 = 0  进入指引任务 = 1 取消指引任务 = 2
        /// </summary>
        [ProtoMember(2)]
        public int operate;
    }

    /// <summary>
    /// Server form of the same operation. It adds the initiating role at tag 2, which moves operate
    /// to tag 3, so the client type cannot decode this message.
    /// </summary>
    [ProtoContract]
    public class SCTeamGuideTaskOperate
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        [ProtoMember(1)]
        public int taskid;

        /// <summary>
        /// 发起指引任务的玩家
        /// </summary>
        [ProtoMember(2)]
        public long roleId;

        /// <summary>
        /// 接受拒绝指引任务 = 0  进入指引任务 = 1 取消指引任务 = 2
        /// </summary>
        [ProtoMember(3)]
        public int operate;
    }

    /// <summary>
    /// 发送完成任务
    /// </summary>
    [ProtoContract]
    public class CSCompTask
    {
        /// <summary>
        /// Tags 1 to 5 are fixed by the server. Renaming a field keeps the wire format; renumbering
        /// breaks it.
        /// </summary>
        [ProtoMember(1)]
        public Int64 roleID;

        /// <summary>
        /// Int32 here, while the request to take a task carries the NPC as Int64. Both are written
        /// as varints.
        /// </summary>
        [ProtoMember(2)]
        public Int32 npcID;

        [ProtoMember(3)]
        public Int32 taskID;

        [ProtoMember(4)]
        public Int32 useYuanBao;

        [ProtoMember(5)]
        public Int32 taskParam;
    }

    /// <summary>
    /// 客户通知完成任务
    /// </summary>
    [ProtoContract]
    public class CSClientNotifyFinishTask
    {
        [ProtoMember(1)]
        public Int32 taskID;
    }

    /// <summary>
    /// 外部打开一条龙任务
    /// </summary>
    [ProtoContract]
    public class CSShowYiTiaoLongTask
    {
        [ProtoMember(1)]
        public Int32 ShowTaskId;
    }

    /// <summary>
    /// 一条龙每日获取奖励
    /// </summary>
    [ProtoContract]
    public class CSTaskYiTiaoLongTaskAward
    {
        /// <summary>
        /// Request and reply both use tag 1 for the role; the reply adds tags 2 and 3.
        /// </summary>
        [ProtoMember(1)]
        public Int64 roleId;
    }

    /// <summary>
    /// 一条龙每日获取奖励
    /// </summary>
    [ProtoContract]
    public class SCTaskYiTiaoLongTaskAward
    {
        [ProtoMember(1)]
        public Int64 roleId;

        /// <summary>
        /// protobuf-net does not write zero values, so an absent error and an error of 0 read the
        /// same.
        /// </summary>
        [ProtoMember(2)]
        public int error;

        [ProtoMember(3)]
        public int state;
    }

    /// <summary>
    /// 申请领取任务
    /// </summary>
    [ProtoContract]
    public class CSNewTaskReq
    {
        /// <summary>
        /// 角色id
        /// </summary>
        [ProtoMember(1)]
        public Int64 roleID;

        /// <summary>
        /// npcid
        /// </summary>
        [ProtoMember(2)]
        public Int64 npcID;

        /// <summary>
        /// 任务id
        /// </summary>
        [ProtoMember(3)]
        public Int32 taskID;
    }

    /// <summary>
    /// 请求放弃任务
    /// </summary>
    [ProtoContract]
    public class AbandonTaskReq
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public Int64 rid;

        /// <summary>
        /// DBID
        /// </summary>
        [ProtoMember(2)]
        public Int32 dbID;

        /// <summary>
        /// 任务ID
        /// </summary>
        [ProtoMember(3)]
        public Int32 taskID;
    }

    /// <summary>
    /// 放弃任务结果
    /// </summary>
    [ProtoContract]
    public class AbandonTaskRsp
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public Int64 rid;

        /// <summary>
        /// 任务ID
        /// </summary>
        [ProtoMember(2)]
        public int taskId;

        /// <summary>
        /// 错误码
        /// </summary>
        [ProtoMember(3)]
        public int errCode;
    }

    /// <summary>
    /// 进入任务副本
    /// </summary>
    [ProtoContract]
    public class EnterTaskFuben
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public Int64 roleID;

        /// <summary>
        /// 任务ID
        /// </summary>
        [ProtoMember(2)]
        public Int32 taskId;
    }


    /// <summary>
    /// 推送系统开放任务Id列表
    /// </summary>
    [ProtoContract]
    public class SCSystemOpenTaskIdList
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        [ProtoMember(1)]
        public List<Int32> taskIDs = null;
    }
    /// <summary>
    /// 推送系统开放任务Id
    /// </summary>
    [ProtoContract]
    public class SCSystemOpenTaskId
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        [ProtoMember(1)]
        public int taskID;
    }
}
