/*
 * Protobuf-net contracts for school advancement. SchoolUpData holds a school's conditions keyed by
 * int, each a ConditionData with a state byte. The other classes are requests, responses and
 * notifies for viewing, rewarding and advancing. Two members add logic: GetFinishCount tallies
 * condition states, and IsHaveEffect folds two flags of SchoolUpNotify into one bool.
 */
namespace Server.Data
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    [ProtoContract]
    public class SchoolUpData
    {
        //stateCode (1=查看下一进阶任务 2=完成进阶任务 3=无任务
        [ProtoMember(1)]
        public int stateCode = 0;//查看下一进阶任务 2=完成进阶任务 3=无任务

        //门派ID
        [ProtoMember(2)]
        public int SchoolID = 0;


        /// <summary>
        /// Null by default; GetFinishCount treats null as zero conditions.
        /// </summary>
        [ProtoMember(3)]
        public Dictionary<int, ConditionData> SchoolCondits = null;//进阶条件

        /// <summary>
        /// Counts every condition whose state is above zero, which by the ConditionData legend
        /// means states 1, 2 and 3; for states {0, 1, 2, 3} it returns 3. A null dictionary returns
        /// 0, while a null ConditionData value would throw when .state is read.
        /// </summary>
        public int GetFinishCount()
        {
            if (this.SchoolCondits == null)
                return 0;

            int count = 0;
            Dictionary<int, ConditionData>.Enumerator enumerator = this.SchoolCondits.GetEnumerator();

            while (enumerator.MoveNext())
            {
                if (enumerator.Current.Value.state > 0)
                    count++;
            }

            return count;
        }
    }

    [ProtoContract]
    public class ConditionData
    {
        // (条件ID)
        [ProtoMember(1)]
        public int id;
        //(需要满足条件的数值)
        [ProtoMember(2)]
        public int value;
        //(0=没有接取任务 1=任务未完成 2=任务已经完成 3=任务奖励已领取)
        [ProtoMember(3)]
        public byte state;//(0=没有接取任务 1=任务未完成 2=任务已经完成 3=任务奖励已领取)
    }

    /// <summary>
    /// Same shape as SchoolUpData, but with a single ConditionData in place of the dictionary; its
    /// stateCode legend adds 0 for failure.
    /// </summary>
    [ProtoContract]
    public class SchoolUpRewardData
    {
        //stateCode (0=失败 1=查看下一进阶任务 2=完成进阶任务 3=无任务)
        [ProtoMember(1)]
        public int stateCode = 0;//查看下一进阶任务 2=完成进阶任务 3=无任务

        //门派ID
        [ProtoMember(2)]
        public int SchoolID = 0;

        //当期条件
        [ProtoMember(3)]
        public ConditionData conditionData = null;

    }

    [ProtoContract]
    public class SchoolUpDataReq
    {
        [ProtoMember(1)]
        public Int64 roleId;
        //门派ID
        [ProtoMember(2)]
        public int schoolId;
    }

    //门派进阶信息
    [ProtoContract]
    public class RecSchoolAwardReq
    {
        [ProtoMember(1)]
        public int schoolId;

        [ProtoMember(2)]
        public int conditId;

        [ProtoMember(3)]
        public Int64 roleId;
    }


    [ProtoContract]
    public class SchoolUpReq
    {
        [ProtoMember(1)]
        public int nextSchoolId;

        [ProtoMember(2)]
        public Int64 roleId;
    }

    /// <summary>
    /// Echoes nextSchoolId and roleId from SchoolUpReq and adds an error code and OccupationID.
    /// </summary>
    [ProtoContract]
    public class SchoolUpRsp
    {
        [ProtoMember(1)]
        public int errCode;
        [ProtoMember(2)]
        public int nextSchoolId;

        [ProtoMember(3)]
        public Int64 roleId;

        [ProtoMember(4)]
        public int OccupationID;
    }

    /// <summary>
    /// 进阶广播
    /// </summary>
    [ProtoContract]
    public class NotifySchoolUp
    {
        /// <summary>
        /// Same three values as SchoolUpRsp, without the error code.
        /// </summary>
        [ProtoMember(1)]
        public Int64 roleId;

        /// <summary>
        /// 门派ID
        /// </summary>
        [ProtoMember(2)]
        public int nextSchoolId;

        [ProtoMember(3)]
        public int OccupationID;
    }

    /// <summary>
    /// 进阶小红点推送
    /// </summary>
    [ProtoContract]
    public class SchoolUpNotify
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public Int64 roleId;

        /// <summary>
        /// 把门派所有进阶条件完成，门派进阶 1=有 0=无
        /// </summary>
        [ProtoMember(2)]
        public int finishedAllItemFlag;

        /// <summary>
        /// 有可领取的进阶条件奖励，领取后flag消失  1=有 0=无
        /// </summary>
        [ProtoMember(3)]
        public int canAwardFlag;

        /// <summary>
        /// Returns true when either flag is positive, because the negated expression reduces to
        /// finishedAllItemFlag &gt; 0 || canAwardFlag &gt; 0. So (0, 0) and (-1, 0) give false, and
        /// (0, 1) gives true.
        /// </summary>
        public bool IsHaveEffect()
        {
            bool rlt = !(this.finishedAllItemFlag <= 0 && !(this.canAwardFlag > 0));
            return rlt;
        }

    }

    /// <summary>
    /// 进阶任务完成数量推送
    /// </summary>
    [ProtoContract]
    public class SchoolUpTaskNotify
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public Int64 roleId;

        /// <summary>
        /// 已经完成的进阶任务数量
        /// </summary>
        [ProtoMember(2)]
        public int finishedTaskNum;

       
    }
}
