/*
 * Holds a list of SCTLSLSceneRankItem entries, serialized as field 1 through protobuf-net
 * attributes.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 场景排名
    /// </summary>
    [ProtoContract]
    public class SCTLSLSceneRank
    {
        [ProtoMember(1)]
        public List<SCTLSLSceneRankItem> ranks;
    }
}
