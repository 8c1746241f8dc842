/*
 * Protobuf request and response for strengthening one equipment item; the response carries an
 * error code, the item ID and its strengthen level.
 */
using ProtoBuf;
using System;
namespace Server.Data
{
    #region 装备强化协议
    /// <summary>
    /// CS-> 装备强化
    /// </summary>
    [ProtoContract]
    public class CSEquipLevelUp
    {
        [ProtoMember(1)]
        public Int64 dbid;
    }
    /// <summary>
    /// 强化返回
    /// </summary>
    [ProtoContract]
    public class SCEquipLevelUp
    {
        [ProtoMember(1)]
        public int errorCode;
        [ProtoMember(2)]
        public Int64 target_dbid;
        /// <summary>
        /// 强化等级
        /// </summary>
        [ProtoMember(3)]
        public int forge_star;       
    }
    #endregion
}
