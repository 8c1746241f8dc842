/*
 * Holds one team-dungeon team's state and converts it to and from protobuf bytes by hand.
 * fromBytes dispatches each tag to a member. toBytes first sums every member's encoded size, then
 * writes into an array of exactly that size. SimpleClone and DeepClone build partial copies that
 * differ in which members they carry, and both recompute LeaderRoleSex from the leader's
 * Occupation instead of copying it. MemberCount and LogoutChangeLeaderTime have no field number
 * and are never read or written by the encoding methods.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Mellalia.Contract;

namespace Server.Data
{
    //组队副本辅助类
    [ProtoContract]
    public class CopyTeamData : IProtoBuffData
    {
        [ProtoMember(1)]
        public long TeamID = 0;
        [ProtoMember(2)]
        public long LeaderRoleID = 0;
        /// <summary>
        /// Starts as an empty list rather than null, so Find and Count in the clones and the leader
        /// lookup work on a new team. fromBytes hands it by ref to the list reader for field 3.
        /// </summary>
        [ProtoMember(3)]
        public List<CopyTeamMemberData> TeamRoles = new List<CopyTeamMemberData>();
        [ProtoMember(4)]
        public int FuBenId = 0;//副本id
        [ProtoMember(5)]
        public int FuBenSeqID = 0;//副本id
        [ProtoMember(6)]
        public int MinLevel = 0;
        /// <summary>
        /// MemberCount has no ProtoMember attribute and no case in fromBytes or toBytes, so it is
        /// never encoded. Both clones copy it directly.
        /// </summary>
        public int MemberCount = 0;
        [ProtoMember(7)]
        public string TeamName = String.Empty;
        [ProtoMember(8)]
        public int LeaderRoleSex = 0;
        [ProtoMember(9)]
        public long CreateTime = 0;
        [ProtoMember(10)]
        public int MaxLvl = 0;//等级上限
        [ProtoMember(11)]
        public int FuBenMinLvl = 0;//副本推荐最低等级
        [ProtoMember(12)]
        public int FuBenMaxLvl = 0;//副本推荐最高等级
        [ProtoMember(13)]
        public int TeamTargetType = 1;//队伍目标类型(1:永恒惩罚引诱 2:觉醒魔龙要塞)
        [ProtoMember(14)]
        public int MsgType = 0;//用于前台消息提示的次数 1.队伍成员变化 2.队长变化 3.好友请求，在创建的时候设置else为0
        [ProtoMember(15)]
        public bool MatchState = false;//匹配状态，True匹配中，False未匹配
        [ProtoMember(16)]
        public bool IsAutoInTeam = false;//是否允许自动加入队伍
        [ProtoMember(17)]
        public int BossID = 0;//当前挑战BOSSID，用于组队副本中根据点击的副本BOSS进行队伍查询
        [ProtoMember(18)]
        public int EmpirePatrolProgress = 0;//帝国邪恶势力巡逻进度
        /// <summary>
        /// LogoutChangeLeaderTime is not encoded, and neither clone copies it, so a clone starts at
        /// 0.
        /// </summary>
        public long LogoutChangeLeaderTime = 0;//队长角色登出后剩余的剩余转出时间点

        /// <summary>
        /// Copies the header fields but gives the clone an empty TeamRoles. CreateTime, MsgType,
        /// IsAutoInTeam and BossID stay at their defaults. The leader's sex is derived rather than
        /// copied.
        /// </summary>
        public CopyTeamData SimpleClone()
        {
            CopyTeamData newData = new CopyTeamData();
            newData.TeamID = this.TeamID;
            newData.LeaderRoleID = this.LeaderRoleID;
            newData.FuBenId = this.FuBenId;
            newData.FuBenSeqID = this.FuBenSeqID;
            newData.MinLevel = this.MinLevel;
            // The clone's list is empty, so its member count comes only from the copied
            // MemberCount, not from TeamRoles.
            newData.TeamRoles = new List<CopyTeamMemberData>();
            newData.MemberCount = this.MemberCount;
            newData.TeamName = this.TeamName;
            newData.MaxLvl = this.MaxLvl;
            newData.FuBenMinLvl = this.FuBenMinLvl;
            newData.FuBenMaxLvl = this.FuBenMaxLvl;
            newData.TeamTargetType = this.TeamTargetType;
            newData.MatchState = this.MatchState;
            newData.EmpirePatrolProgress = this.EmpirePatrolProgress;
     
            int occupation = 0;
            int leaderRoleSex = 0;
            // Finds the leader in this team's list. If the leader is absent, LeaderRoleSex stays
            // 0.
            var leaderData = this.TeamRoles.Find(x=> x.RoleID == this.LeaderRoleID);
            if(leaderData !=null)
            {
                occupation = leaderData.Occupation;
                // Only an Occupation above 1 sets LeaderRoleSex to 1. For example, Occupation 2
                // gives 1, while Occupation 0 or 1 gives 0.
                if(occupation>1)
                {
                    leaderRoleSex = 1;
                }
            }
            newData.LeaderRoleSex = leaderRoleSex;
            return newData;
        }

        /// <summary>
        /// Copies the member list and most header fields, but MatchState, IsAutoInTeam, BossID and
        /// EmpirePatrolProgress stay at their defaults. LeaderRoleSex is derived the same way as in
        /// SimpleClone.
        /// </summary>
        public CopyTeamData DeepClone()
        {
            CopyTeamData newData = new CopyTeamData();
            newData.TeamID = this.TeamID;
            newData.LeaderRoleID = this.LeaderRoleID;
            // The clone gets a new list holding the same elements. Adding or removing members on
            // the clone leaves this team's list unchanged, but the elements themselves are not
            // cloned here.
            newData.TeamRoles = new List<CopyTeamMemberData>(this.TeamRoles);
            newData.FuBenId = this.FuBenId;
            newData.FuBenSeqID = this.FuBenSeqID;
            newData.MinLevel = this.MinLevel;
            newData.MemberCount = this.MemberCount;
            newData.TeamName = this.TeamName;
            int occupation = 0;
            int leaderRoleSex = 0;
            // Same leader lookup and Occupation rule as in SimpleClone, run on this team's list.
            var leaderData = this.TeamRoles.Find(x=> x.RoleID == this.LeaderRoleID);
            if(leaderData !=null)
            {
                occupation = leaderData.Occupation;
                if(occupation>1)
                {
                    leaderRoleSex = 1;
                }
            }
            newData.LeaderRoleSex = leaderRoleSex;
            newData.CreateTime = this.CreateTime;
            newData.MaxLvl = this.MaxLvl;
            newData.FuBenMinLvl = this.FuBenMinLvl;
            newData.FuBenMaxLvl = this.FuBenMaxLvl;
            newData.TeamTargetType = this.TeamTargetType;
            newData.MsgType = MsgType;
            return newData;
        }

        //获取队长的队员数据
        public CopyTeamMemberData GetTeamLeaderCopyMemberTeamData()
        {
            // Linear scan that returns the first member whose RoleID equals LeaderRoleID. It
            // returns null when the leader is not in TeamRoles, including when the list is empty.
            long leaderRoleID = LeaderRoleID;
            int teamRoleNum = TeamRoles.Count;
            for (int i = 0; i < teamRoleNum; i++)
            {
                if (TeamRoles[i].RoleID == leaderRoleID)
                    return TeamRoles[i];
            }
            return null;
        }

        /// <summary>
        /// Decodes count bytes of data starting at offset and returns the position after the last
        /// byte read, that is offset plus the bytes consumed. pos is the absolute position and
        /// readCount the bytes consumed so far. Members whose tags are absent keep their current
        /// values.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int pos = offset;
            int readCount = 0;
            // The loop ends only when readCount reaches count, so it depends on GetTag and each
            // member reader adding what they consume to readCount through the ref argument.
            while (readCount < count)
            {
                int fieldNum = -1;
                int wireType = -1;

                ProtoUtil.GetTag(data, ref pos, ref fieldNum, ref wireType, ref readCount);

                switch (fieldNum)
                {
                    case 1:
                        this.TeamID = ProtoUtil.LongMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 2:
                        this.LeaderRoleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 3:
                        // TeamRoles is passed by ref, so the list reader can fill or replace the
                        // list instance held in the member.
                        ProtoUtil.ListMemberFromBytes<CopyTeamMemberData>(ref this.TeamRoles, data, wireType, ref pos, ref readCount);
                        break;
                    case 4:
                        this.FuBenId = ProtoUtil.IntMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 5:
                        this.FuBenSeqID = ProtoUtil.IntMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 6:
                        this.MinLevel = ProtoUtil.IntMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 7:
                        this.TeamName = ProtoUtil.StringMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 8:
                        this.LeaderRoleSex = ProtoUtil.IntMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 9:
                        this.CreateTime = ProtoUtil.LongMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 10:
                        this.MaxLvl = ProtoUtil.IntMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 11:
                        this.FuBenMinLvl = ProtoUtil.IntMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 12:
                        this.FuBenMaxLvl = ProtoUtil.IntMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 13:
                        this.TeamTargetType = ProtoUtil.IntMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 14:
                        this.MsgType = ProtoUtil.IntMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 15:
                        // Booleans travel as ints, and only 1 decodes as true, so a value such as
                        // 2 gives false. toBytes writes 1 or 0 to match.
                        this.MatchState = ProtoUtil.IntMemberFromBytes(data, wireType, ref pos, ref readCount) == 1;
                        break;
                    case 16:
                        this.IsAutoInTeam = ProtoUtil.IntMemberFromBytes(data, wireType, ref pos, ref readCount) == 1;
                        break;
                    case 17:
                        this.BossID = ProtoUtil.IntMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    case 18:
                        this.EmpirePatrolProgress = ProtoUtil.IntMemberFromBytes(data, wireType, ref pos, ref readCount);
                        break;
                    default:
                        // Any field number outside 1 to 18 aborts decoding with an exception. A
                        // peer that sends a new field cannot be read until a case is added here.
                        throw new Exception(fieldNum + "error!!!");
                }
            }
            return pos;
        }

        /// <summary>
        /// Makes two passes over the same 18 fields. The first sums their encoded sizes to allocate
        /// the buffer, and the second writes them in field order. Each size call must use the same
        /// value, field number and default arguments as its write call, or the buffer will not
        /// match what is written.
        /// </summary>
        public byte[] toBytes()
        {
            int size = 0;
            size += ProtoUtil.GetLongSize(this.TeamID, true, 1, true, 0L);
            size += ProtoUtil.GetLongSize(this.LeaderRoleID, true, 2, true, 0L);
            size += ProtoUtil.GetListBytesSize<CopyTeamMemberData>(this.TeamRoles, true, 3);
            size += ProtoUtil.GetIntSize(this.FuBenId, true, 4, true, 0);
            size += ProtoUtil.GetIntSize(this.FuBenSeqID, true, 5, true, 0);
            size += ProtoUtil.GetIntSize(this.MinLevel, true, 6, true, 0);
            size += ProtoUtil.GetStringSize(this.TeamName, true, 7);
            size += ProtoUtil.GetIntSize(this.LeaderRoleSex, true, 8, true, 0);
            size += ProtoUtil.GetLongSize(this.CreateTime, true, 9, true, 0L);
            size += ProtoUtil.GetIntSize(this.MaxLvl, true, 10, true, 0);
            size += ProtoUtil.GetIntSize(this.FuBenMinLvl, true, 11, true, 0);
            size += ProtoUtil.GetIntSize(this.FuBenMaxLvl, true, 12, true, 0);
            size += ProtoUtil.GetIntSize(this.TeamTargetType, true, 13, true, 0);
            size += ProtoUtil.GetIntSize(this.MsgType, true, 14, true, 0);
            // Booleans are turned into 1 or 0 here exactly as in the write pass, so both passes
            // measure the same value.
            size += ProtoUtil.GetIntSize(this.MatchState ? 1 : 0, true, 15, true, 0);
            size += ProtoUtil.GetIntSize(this.IsAutoInTeam ? 1 : 0, true, 16, true, 0);
            size += ProtoUtil.GetIntSize(this.BossID, true, 17, true, 0);
            size += ProtoUtil.GetIntSize(this.EmpirePatrolProgress, true, 18, true, 0);

            byte[] result = new byte[size];
            int nIndex = 0;
            ProtoUtil.LongMemberToBytes(result, 1, ref nIndex, this.TeamID, true, 0L);
            ProtoUtil.LongMemberToBytes(result, 2, ref nIndex, this.LeaderRoleID, true, 0L);
            // ListToBytes returns the array to keep using, so result must be reassigned before the
            // later writes. nIndex carries the write position through every call.
            result = ProtoUtil.ListToBytes<CopyTeamMemberData>(this.TeamRoles, 3, ref nIndex, result);
            ProtoUtil.IntMemberToBytes(result, 4, ref nIndex, this.FuBenId, true, 0);
            ProtoUtil.IntMemberToBytes(result, 5, ref nIndex, this.FuBenSeqID, true, 0);
            ProtoUtil.IntMemberToBytes(result, 6, ref nIndex, this.MinLevel, true, 0);
            ProtoUtil.StringMemberToBytes(result, 7, ref nIndex, this.TeamName);
            ProtoUtil.IntMemberToBytes(result, 8, ref nIndex, this.LeaderRoleSex, true, 0);
            ProtoUtil.LongMemberToBytes(result, 9, ref nIndex, this.CreateTime, true, 0L);
            ProtoUtil.IntMemberToBytes(result, 10, ref nIndex, this.MaxLvl, true, 0);
            ProtoUtil.IntMemberToBytes(result, 11, ref nIndex, this.FuBenMinLvl, true, 0);
            ProtoUtil.IntMemberToBytes(result, 12, ref nIndex, this.FuBenMaxLvl, true, 0);
            ProtoUtil.IntMemberToBytes(result, 13, ref nIndex, this.TeamTargetType, true, 0);
            ProtoUtil.IntMemberToBytes(result, 14, ref nIndex, this.MsgType, true, 0);
            ProtoUtil.IntMemberToBytes(result, 15, ref nIndex, this.MatchState ? 1 : 0, true, 0);
            ProtoUtil.IntMemberToBytes(result, 16, ref nIndex, this.IsAutoInTeam ? 1 : 0, true, 0);
            ProtoUtil.IntMemberToBytes(result, 17, ref nIndex, this.BossID, true, 0);
            ProtoUtil.IntMemberToBytes(result, 18, ref nIndex, this.EmpirePatrolProgress, true, 0);
            return result;
        }
    }
}
