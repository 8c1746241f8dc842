/*
 * Groups an error code, ConstellationId, a long POINTID, DungeonRemainingTime, a MonsterData and a
 * list of CopyTeamData under tags 1 to 6. It relies on protobuf-net alone, with no hand-written
 * encoding.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 跨服队长点击NPC的返回
    /// </summary>
    [ProtoContract]
    public class SCKFLeaderTouchNpc
    {
        [ProtoMember(1)]
        public int ErrorCode;

        [ProtoMember(2)]
        public int ConstellationId;

        [ProtoMember(3)]
        public long POINTID;

        [ProtoMember(4)]
        public int DungeonRemainingTime;

        [ProtoMember(5)]
        public MonsterData monsterData;

        [ProtoMember(6)]
        public List<CopyTeamData> listTeamData;
    }
}
