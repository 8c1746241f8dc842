using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class CopyTeamMemberData
    {
        [ProtoMember(1)]
        public long RoleID;

        [ProtoMember(2)]
        public int OnlineState;

        [ProtoMember(3)]
        public int MapCode;

        [ProtoMember(4)]
        public int MapInstanceID;

        [ProtoMember(5)]
        public long NewCurrentLifeV;

        [ProtoMember(6)]
        public int PosX;

        [ProtoMember(7)]
        public int PosY;

        [ProtoMember(8)]
        public int RoleSex;

        [ProtoMember(9)]
        public int Level;

        [ProtoMember(10)]
        public int Occupation;

        [ProtoMember(11)]
        public long NewMaxLifeV;

        [ProtoMember(12)]
        public int CombatForce;

        [ProtoMember(13)]
        public int ChangeLifeLev;

        [ProtoMember(14)]
        public bool IsReady;

        [ProtoMember(15)]
        public int ServerId;

        [ProtoMember(16)]
        public int SchoolId;

        [ProtoMember(17)]
        public int VipLv;

        [ProtoMember(18)]
        public string OpenID;

        [ProtoMember(19)]
        public string HeadIconURL;

        [ProtoMember(20)]
        public long FollowRole;

        [ProtoMember(21)]
        public int MemberType;

        [ProtoMember(22)]
        public int YueLi;

        [ProtoMember(23)]
        public string BHName;

        [ProtoMember(24)]
        public bool AssistFight;

        [ProtoMember(25)]
        public int FightTitleID;

        [ProtoMember(26)]
        public long BHID;

        [ProtoMember(27)]
        public int BHZhiWu;

        [ProtoMember(28)]
        public Fashion2DRoleData Fashion2Data;

        [ProtoMember(29)]
        public int ReadyState;

        [ProtoMember(30)]
        public long RequestFollowRoleEndTick;

        [ProtoMember(31)]
        public string RoleName { get; set; }
    }
}
