/*
 * Protobuf contracts for minimap data: a response holds a list of items, each giving a role ID, a
 * data type code and an X/Y position under fields 1–4.
 */
using System.Collections.Generic;
using ProtoBuf;
using Server.Data;

namespace AldaRix.GameLogic
{
    [ProtoContract]
    public class MiniMapDataRsp
    {
        [ProtoMember(1)]
        public List<MiniMapDataItem> miniMapDataItems;
    }

    [ProtoContract]
    public class MiniMapDataItem
    {
        [ProtoMember(1)]
        public long roleID; //角色ID

        [ProtoMember(2)]
        public int type;    //数据类型

        [ProtoMember(3)]
        public int posX;    //角色坐标X

        [ProtoMember(4)]
        public int posY;    //角色坐标Y
    }
}
