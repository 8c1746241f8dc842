/*
 * Declares protobuf-net messages for gathering: a current-count notice, a one-key request carrying
 * an int-to-int dictionary, and a per-role result code.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Server.Data
{
    /// <summary>
    /// 采集数据
    /// </summary>
    [ProtoContract]
    public class SCNotiyCaiJiNumInfo
    {
        [ProtoMember(1)]
        public int curNum;
    }

    /// <summary>
    /// 一键采集
    /// </summary>
    [ProtoContract]
    public class CSOneKeyCaiJi
    {
        /// <summary>
        /// Initialized so the sender can add entries directly; the key and value meaning is not
        /// defined here.
        /// </summary>
        [ProtoMember(1)]
        public Dictionary<int, int> CaiJiDic = new Dictionary<int, int>();
    }

    /// <summary>
    /// 一键采集
    /// </summary>
    [ProtoContract]
    public class SCOneKeyCaiJi
    {
        [ProtoMember(1)]
        public Int64 RoleId;

        [ProtoMember(2)]
        public Int32 result;
    }
}
