/*
 * Protobuf request and reply for the PVP area check: the request carries a role ID, the reply a
 * state flag.
 */
using AldaRix.GameFramework;
using ProtoBuf;
using Server.Tools;
using AldaRix.Network;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    [ProtoContract]
    public class PVP_Check_Req
    {
        [ProtoMember(1)]
        public long roleID; //角色ID
    }

    [ProtoContract]
    public class PVP_Check_Rsp
    {
        [ProtoMember(1)]
        public int state;   //是否有1-是 0-否
    }
}
