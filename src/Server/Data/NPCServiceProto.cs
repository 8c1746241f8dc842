using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 服务器向客户端发送与NPC交互必要开启消息--单机测试
    /// </summary>
    [ProtoContract]
    public class SCInteract_Start_Action_Response
    {
        /// <summary>
        /// 当返回-1时表示是采集物
        /// </summary>
        [ProtoMember(1)]
        public int nResult;//返回-1时表示是采集物，是浮点值的不处理

        /// <summary>
        /// NpcID
        /// </summary>
        [ProtoMember(2)]
        public int NpcID;

        /// <summary>
        /// 当nResult不为-1时需要具体数据，t_monster模式--npcid模式
        /// </summary>
        [ProtoMember(3)]
        public int MountID;

        /// <summary>
        /// Goods attached to the interaction; may be null.
        /// </summary>
        [ProtoMember(4)]
        public List<GoodsData> GoodsList;
        
    }

    #region 点击npc后的服务处理

    /// <summary>
    /// 服务Npc服务数据的请求消息--单机测试
    /// </summary>
    [ProtoContract]
    public class NPCServiceReq
    {
        /// <summary>
        /// 服务ID
        /// </summary>
        [ProtoMember(1)]
        public int NPCServiceID;

        /// <summary>
        /// Npcid
        /// </summary>
        [ProtoMember(2)]
        public int NpcID;
    }

    /// <summary>
    /// 服务Npc服务数据的应答消息--单机测试
    /// </summary>
    [ProtoContract]
    public class NPCServiceRsp
    {
        /// <summary>
        /// 正常 -1 npc服务列表错误
        /// </summary>
        [ProtoMember(1)]
        public int errcode;

        /// <summary>
        /// 服务ID
        /// </summary>
        [ProtoMember(2)]
        public int NPCServiceID;

    }
    #endregion

    #region 寻找npc
    /// <summary>
    /// 寻找的npc
    /// </summary>
    [ProtoContract]
    public class CSSpriteNpcScriptReq
    {
        /// <summary>
        /// Role that is searching for an NPC.
        /// </summary>
        [ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// 等于0
        /// </summary>
        [ProtoMember(2)]
        public int npcID;

        /// <summary>
        /// 等于0
        /// </summary>
        [ProtoMember(3)]
        public int scriptID;
    }
    #endregion
}
