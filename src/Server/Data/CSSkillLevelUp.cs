/*
 * Protobuf-net request record holding a role ID, a skill ID and a useExp integer under tags 1 to
 * 3.
 */
using System.Windows;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class CSSkillLevelUp    // 升级技能请求协议
    {
        [ProtoMember(1)]
        public long RoleID = 0; // 角色ID

        [ProtoMember(2)]
        public int SkillID = 0; // 技能ID

        [ProtoMember(3)]
        public int useExp = 0;
    }
}
