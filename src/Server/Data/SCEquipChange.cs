/*
 * Protobuf notice of an equipment swap: one item ID loaded and a list of item IDs unloaded.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// SC->装备替换
    /// </summary>
    [ProtoContract]
    public class SCEquipChange
    {        
        [ProtoMember(1)]
        public Int64 load_dbid;
        [ProtoMember(2)]
        public List<Int64> unload_dbids;
    }
}
