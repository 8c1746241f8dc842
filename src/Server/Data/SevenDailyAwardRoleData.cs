/*
 * Holds PriceGetDayIDDict, an int-to-int map, and EndDayID as protobuf fields 1 and 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class SevenDailyAwardRoleData
    {
        [ProtoMember(1)]
        public Dictionary<int, int> PriceGetDayIDDict;

        [ProtoMember(2)]
        public int EndDayID;
    }
}
