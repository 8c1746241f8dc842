/*
 * Defines the title contracts. TitlesData records one title of a role and computes a cached
 * SortFlag for ordering, reading the title configuration through ConfigVO<TitleRegisterVO>. The
 * remaining classes are request, response and notification messages for putting titles on, taking
 * them off, swapping, listing, adding and expiring them. TitleDataListRsp carries TitlesData
 * entries.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Server.Data
{
    [ProtoContract]
    public class TitlesData
    {
        /// <summary>
        /// lastState and sortFlag have no ProtoMember, so they are not serialized. lastState starts
        /// at -1, so the first read of SortFlag computes the key, unless titlestate is itself -1,
        /// in which case the initial 0 is returned.
        /// </summary>
        private int lastState = -1;
        private int sortFlag = 0;

        [ProtoMember(1)]
        public Int64 rid;
        [ProtoMember(2)]
        public Int32 titleid;
        [ProtoMember(3)]
        public Int32 titlecount;
        [ProtoMember(4)]
        public Int32 titlestate;
        [ProtoMember(5)]
        public Int64 gaintime;
        [ProtoMember(6)]
        public Int64 activestarttime;
        [ProtoMember(7)]
        public Int64 activeendtime;

        public int SortFlag
        {
            get
            {
                // The cache is keyed only on titlestate. A change to rid or titleid, or to the
                // loaded configuration, does not refresh sortFlag until titlestate changes.
                if (titlestate == lastState)
                    return sortFlag;

                //更新排序
                lastState = titlestate;
                // isGeted is 1 only when the NotGeted bit is clear and rid is positive.
                int isGeted = ((titlestate & (int)TitleState.NotGeted) != 0 || rid <= 0) ? 0 : 1;
                int state1 = isGeted * 1000000000;
                int state2 = 0;

                int onState = ((titlestate & (int)TitleState.UseOn) == 0 ? 0 : 1) * -10000000;
                int cantState = ((titlestate & (int)TitleState.Cant) == 0 ? 0 : 1) * 1000000;

                var config = ConfigVO<TitleRegisterVO>.Instance.GetData(titleid);
                // A missing configuration entry counts as Zhanli 0 and Rank 0.
                var zhanli = (config!=null?config.Zhanli:0) * 10;
                var rank = (config != null ? config.Rank : 0) * -1;

                // Example: a title that is obtained, not in use and not Cant, with Zhanli 500 and
                // Rank 3, gives 1000000000 + 0 + 0 + 0 + 5000 - 3 = 1000004997. The UseOn bit
                // would subtract 10000000, and the Cant bit would add 1000000.
                sortFlag = state1 + state2 + onState + cantState + zhanli + rank;

                return sortFlag;
            }
        }
    }

    /// <summary>
    /// 带上称号
    /// </summary>
    [ProtoContract]
    public class TitleTakenOnReq
    {
        [ProtoMember(1)]
        public Int32 TitleID;
        [ProtoMember(2)]
        public Int64 RoleId;
    }

    /// <summary>
    /// 带上称号
    /// </summary>
    [ProtoContract]
    public class TitleTakenOnRsp
    {
        [ProtoMember(1)]
        public Int32 OperateState;
        [ProtoMember(2)]
        public Int32 TitleID;

    }


    /// <summary>
    /// 取消称号
    /// </summary>
    [ProtoContract]
    public class TitleTakeOffReq
    {
        [ProtoMember(1)]
        public Int32 TitleID;
        [ProtoMember(2)]
        public Int64 RoleId;
    }

    /// <summary>
    /// 取消称号
    /// </summary>
    [ProtoContract]
    public class TitleTakeOffRsp
    {
        [ProtoMember(1)]
        public Int32 OperateState;
        [ProtoMember(2)]
        public Int32 TitleID;
    }

    /// <summary>
    /// 更换称号
    /// </summary>
    [ProtoContract]
    public class TitleTakeUseReq
    {
        [ProtoMember(1)]
        public Int32 TitleID; //佩戴管理称号id

        [ProtoMember(2)]
        public Int32 OperateType; //是否佩戴

        [ProtoMember(3)]
        public Int32 ChangedTitleID; //替换Titleid
    }

    /// <summary>
    /// 更换称号
    /// </summary>
    [ProtoContract]
    public class TitleTakeUseRsp
    {
        [ProtoMember(1)]
        public Int32 OperateState;

        [ProtoMember(2)]
        public Int32 TitleID; //佩戴管理称号id

        [ProtoMember(3)]
        public Int32 OperateType; //是否佩戴

        [ProtoMember(4)]
        public Int32 ChangedTitleID; //替换Titleid
    }

    /// <summary>
    /// 称号列表信息
    /// </summary>
    [ProtoContract]
    public class TitleDataListReq
    {
        [ProtoMember(1)]
        public Int64 RoleId;
    }

    /// <summary>
    /// 称号通知
    /// </summary>
    [ProtoContract]
    public class TitleNotifyRsp
    {
        [ProtoMember(1)]
        public Int64 RoleId;
        [ProtoMember(2)]
        public Int32 TaleOnTitleID;

    }

    /// <summary>
    /// 称号通知
    /// </summary>
    [ProtoContract]
    public class TitleAddRsp
    {
        [ProtoMember(1)]
        public Int32 configId;
        [ProtoMember(2)]
        public Int64 endTime;
    }

     /// <summary>
    /// 过期
    /// </summary>
    [ProtoContract]
    public class TitleOverDue
    {
        [ProtoMember(1)]
        public Int32 titleId;
        [ProtoMember(2)]
        public Int64 roleId;
    }

    /// <summary>
    /// 称号列表信息
    /// </summary>
    [ProtoContract]
    public class TitleDataListRsp
    {
        [ProtoMember(1)]
        public List<TitlesData> listValue;
    }
}
