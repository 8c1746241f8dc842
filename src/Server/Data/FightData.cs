/*
 * Declares protobuf-net message contracts for combat: an auto-fight request carrying a role and a
 * fight type, a single summoned-monster notice, and a counter-attack list update.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Mellalia.Contract;

namespace Server.Data
{
    [ProtoContract]
    public class CSAutoFight
    {
        [ProtoMember(1)]
        public Int64 roleID;

        [ProtoMember(2)]
        public Int32 fightType;
    }
    /// <summary>
    /// 黑洞怪物召唤
    /// </summary>
    [ProtoContract]
    public class SCHoleSummonEffect
    {
        [ProtoMember(1)]
        public Int64 monsterRoleID;
    }
    /// <summary>
    /// 反击列表数据
    /// </summary>
    [ProtoContract]
    public class CounterAttackList
    {
        /// <summary>
        /// Neither list is initialized, so a receiver may find either one null when the sender had
        /// no entries to send.
        /// </summary>
        [ProtoMember(1)]
        public List<Int64> addRoleIDs;

        [ProtoMember(2)]
        public List<Int64> redRoleIDs;

        [ProtoMember(3)]
        public int isInit;//客户端标志位  0代表服务器推送 1代表客户端推送
    }
}
