/*
 * Protobuf notice of the strengthen level for one equipment slot, identified by its grid index.
 */
using ProtoBuf;
namespace Server.Data
{
    #region 强化信息
    /// <summary>
    /// SC -> 装备强化信息
    /// </summary>
    [ProtoContract]
    public class SCForgeInfo
    {
        [ProtoMember(1)]
        public int equipGridIdx;
        [ProtoMember(2)]
        public int forgeLevel;
    }

    #endregion
}
