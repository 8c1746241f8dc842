/*
 * Protobuf contracts for a paged role search. SearchData carries a type, one page of SearchItem
 * results, the page index and the total page count. NewTeamInviteSearchReq asks for a page by
 * search type, page index and role ID. Each SearchItem describes one role for display.
 */
using System;
using System.Collections.Generic;
using Mellalia.Contract;
using ProtoBuf;

namespace Server.Data
{
    [ProtoBuf.ProtoContract]
    public class SearchData
    {
        [ProtoBuf.ProtoMember(1)]
        public int type;

        [ProtoBuf.ProtoMember(2)]
        public List<SearchItem> list;

        [ProtoBuf.ProtoMember(3)]
        public int pageIndex;

        //总页数
        [ProtoBuf.ProtoMember(4)]
        public int pageCount;
    }

    [ProtoBuf.ProtoContract]
    public class SearchItem
    {
        [ProtoBuf.ProtoMember(1)]
        public long RoleID = 0;
        [ProtoBuf.ProtoMember(2)]
        public string RoleName;

        [ProtoBuf.ProtoMember(3)]
        public int RoleSex = 0;

        [ProtoBuf.ProtoMember(4)]
        public int Level = 0;

        [ProtoBuf.ProtoMember(5)]
        public int Occupation = 0;

        [ProtoBuf.ProtoMember(6)]
        public int CombatForce = 0;

        [ProtoBuf.ProtoMember(7)]
        public Int32 ServerId;

        [ProtoBuf.ProtoMember(8)]
        public int SchoolId;

        [ProtoBuf.ProtoMember(9)]
        public int VipLv;

        [ProtoBuf.ProtoMember(10)]
        public string OpenID;

        /// <summary>
        /// Each SearchItem starts with this icon path, and it stays unless a decoded message
        /// supplies field 11.
        /// </summary>
        [ProtoBuf.ProtoMember(11)]
        public string HeadIconURL = "/Game/UI/Atlas/Team/Frames/Team_HeadXiao03_png";

        [ProtoBuf.ProtoMember(12)]
        public int FightTitleID;

        /// <summary>
        /// Created up front, so Fashion2Data is non-null unless a caller assigns null.
        /// </summary>
        [ProtoBuf.ProtoMember(13)]
        public Fashion2DRoleData Fashion2Data = new Fashion2DRoleData();

        [ProtoBuf.ProtoMember(14)]
        public long BHId;

        /// <summary>
        /// FriendDegree is the last wire field; searchType and cdEndTick below have no ProtoMember,
        /// so protobuf-net neither writes nor reads them and they hold local values only.
        /// </summary>
        [ProtoBuf.ProtoMember(15)]
        public int FriendDegree;
        /// <summary>
        /// 搜索类型
        /// </summary>
        public int searchType;
        /// <summary>
        /// 满员的cDTime 结束
        /// </summary>
        public long cdEndTick;
    }

/// <summary>
/// ///<新的组队面板邀请按职业搜索协议数据信息
/// </summary>
    [ProtoBuf.ProtoContract]
    public class NewTeamInviteSearchReq
    {
        [ProtoBuf.ProtoMember(1)]
        public int SearchType;

        [ProtoBuf.ProtoMember(2)]
        public int pageIndex;

        [ProtoBuf.ProtoMember(3)]
        public long roleId;
    }



}
