/*
 * Attribute-only protobuf contract placing one NPC on a map with position, direction, show and
 * overtime flags, and MoveIndex, EventID and CurState values.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 场景中的NPC
    /// </summary>
    [ProtoContract]
    public class NPCRole
    {
        [ProtoMember(1)]
        public int NpcID;

        [ProtoMember(2)]
        public int MapCode;

        [ProtoMember(3)]
        public int PosX;

        [ProtoMember(4)]
        public int PosY;

        [ProtoMember(5)]
        public int Dir;

        [ProtoMember(6)]
        public bool IsShow;

        [ProtoMember(7)]
        public bool IsOverTime;

        /// <summary>
        /// MountStates maps int keys to long values. An empty dictionary writes no entries.
        /// </summary>
        [ProtoMember(8)]
        public Dictionary<int, long> MountStates;

        [ProtoMember(9)]
        public int MoveIndex;

        [ProtoMember(10)]
        public int EventID;

        [ProtoMember(11)]
        public int CurState;
    }
}
