/*
 * Protobuf message for one role action in a scene. It holds the role, map, facing, action code,
 * the to, target and moveTo coordinate pairs, a target ID and a skill ID as fields 1 to 13 in
 * declaration order.
 */
using System;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 角色场景行为数据
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SpriteSceneActionData
    {
        [ProtoBuf.ProtoMember(1)]
        public System.Int64 roleID = 0;
        [ProtoBuf.ProtoMember(2)]
        public Int32 mapCode = 0;
        [ProtoBuf.ProtoMember(3)]
        public Int32 direction = 0;
        [ProtoBuf.ProtoMember(4)]
        public Int32 action = 0;
        [ProtoBuf.ProtoMember(5)]
        public Int32 toX = 0;
        [ProtoBuf.ProtoMember(6)]
        public Int32 toY = 0;														            
        [ProtoBuf.ProtoMember(7)]
        public Int32 targetX = 0;
        [ProtoBuf.ProtoMember(8)]
        public Int32 targetY = 0;
        /// <summary>
        /// yAngle is an Int32, so any angle travels in whole units only.
        /// </summary>
        [ProtoBuf.ProtoMember(9)]
        public Int32 yAngle = 0;
        [ProtoBuf.ProtoMember(10)]
        public Int32 moveToX = 0;
        [ProtoBuf.ProtoMember(11)]
        public Int32 moveToY = 0;
        [ProtoBuf.ProtoMember(12)]
        public Int64 targetID;
        [ProtoBuf.ProtoMember(13)]
        public Int32 SkillID;
    }
}
