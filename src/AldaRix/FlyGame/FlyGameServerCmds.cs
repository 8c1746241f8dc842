/*
 * Protobuf messages for fly game moves, relive, track distance, skill counts and track speed; each
 * ProtoMember number fixes a field's wire tag, so renumbering changes the wire format while
 * renaming does not.
 */
using System.Collections.Generic;
namespace AldaRix.FlyGame
{
    /// <summary>
    /// Move order for one role from the X, Y, Z point to the ToX, ToY, ToZ point, all as integers.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class FlyGameEntityMoveToData
    {
        [ProtoBuf.ProtoMember(1)]
        public long roldID;
        [ProtoBuf.ProtoMember(2)]
        public int X = 0;
        [ProtoBuf.ProtoMember(3)]
        public int Y = 0;
        [ProtoBuf.ProtoMember(4)]
        public int Z = 0;
        [ProtoBuf.ProtoMember(5)]
        public int ToX = 0;
        [ProtoBuf.ProtoMember(6)]
        public int ToY = 0;
        [ProtoBuf.ProtoMember(7)]
        public int ToZ = 0;
        [ProtoBuf.ProtoMember(8)]
        public byte MoveType = 0;//移动类型:0:直线移动; 1:抛物线移动
        [ProtoBuf.ProtoMember(9)]
        public int moveSpeed = 0;//0. 直线移动时：参数1="移动时间，单位：毫秒", 1. 
    }
    
    /// <summary>
    /// End point of a move, with the same MoveType codes as FlyGameEntityMoveToData.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SCFlyGameSprMoveEnd
    {
        [ProtoBuf.ProtoMember(1)]
        public long RoleID;
        [ProtoBuf.ProtoMember(2)]
        public int X = 0;
        [ProtoBuf.ProtoMember(3)]
        public int Y = 0;
        [ProtoBuf.ProtoMember(4)]
        public int Z = 0;
        [ProtoBuf.ProtoMember(5)]
        public byte MoveType = 0;//移动类型:0:直线移动; 1:抛物线移动
    }

    /// <summary>
    /// Relive data for a role: track distances to start from and to reach, and a duration.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SCFlyGameRealiveData
    {
        [ProtoBuf.ProtoMember(1)]
        public long roleID;
        [ProtoBuf.ProtoMember(2)]
        public int StartTrackDistance;
        [ProtoBuf.ProtoMember(3)]
        public int TargetTrackDistance;
        [ProtoBuf.ProtoMember(4)]
        public int Duration;
    }
    //轨道距离同步
    [ProtoBuf.ProtoContract]
    public class SCTrackDistance
    {
        /// <summary>
        /// Own track distance, sent together with the remaining use count of each flying skill.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public int TrackDistance;
        [ProtoBuf.ProtoMember(2)]
        public List<SCAirFightSkillData> FlySkillList;
    }
    [ProtoBuf.ProtoContract]
    public class SCALLTrackDistance
    {
        /// <summary>
        /// Track distance of every player, keyed by role ID.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public Dictionary<long,int> PlaysTrackDistanceDic = new Dictionary<long, int>();
    }

    // 飞行技能
    [ProtoBuf.ProtoContract]
    public class SCAirFightSkillData
    {
        [ProtoBuf.ProtoMember(1)]
        public int SkillID;
        [ProtoBuf.ProtoMember(2)]
        public int RemainNum;
    }

    //轨道速度
    [ProtoBuf.ProtoContract]
    public class SCAirFightSpeedNotify
    {
        [ProtoBuf.ProtoMember(1)]
        public int SubStage;                        // 子关卡索引，从1开始
        [ProtoBuf.ProtoMember(2)]
        public float TrackSpeed;                    // 轨道速度，单位毫秒
        [ProtoBuf.ProtoMember(3)]
        public int TrackEndPos;                     // 轨道终点位置，单位厘米
    }
}
