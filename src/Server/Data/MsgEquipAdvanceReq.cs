using System;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// CS -> 装备升阶 with the main equipment and two material equipments.
    /// </summary>
    [ProtoContract]
    public class MsgEquipAdvanceReq
    {
        [ProtoMember(1)]
        public Int64 main_dbid;

        [ProtoMember(2)]
        public Int64 sub_dbid1;

        [ProtoMember(3)]
        public Int64 sub_dbid2;
    }
}
