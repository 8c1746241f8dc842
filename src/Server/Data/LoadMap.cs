/*
 * Two protobuf-net message contracts: one carries a single map code, the other a list of long
 * monster IDs.
 */
namespace Server.Data
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    public class SCNotifyDownLoadMapResource
    {
        [ProtoMember(1)]
        public int mapcode;
    }

    [ProtoContract]
    public class SCNotifyMonsterHatred
    {
        [ProtoMember(1)]
        public List<long> monsterList;
    }
}
