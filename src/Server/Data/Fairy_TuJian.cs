/*
 * Protobuf messages for the fairy collection: a role's list of fairy IDs, plus a request and
 * response for claiming the award of one fairy.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    #region 精灵图鉴
    /// <summary>
    /// SC->精灵图鉴
    /// </summary>
    [ProtoContract]
    public class SCQueryFairyMap
    {
        [ProtoMember(1)]        
        public long roleId;
        [ProtoMember(2)]
        public List<int> allFairy;

    }

    /// <summary>
    /// CS->(领取图鉴奖励)
    /// </summary>
    [ProtoContract]
    public class CSGetFairyMapAward
    {
        [ProtoMember(1)]
        public int fairyId;
    }
    [ProtoContract]
    public class SCGetFairyMapAward
    {
        [ProtoMember(1)]
        public int fairyId;
        /// <summary>
        /// The error code comes after fairyId here, unlike most of the other responses.
        /// </summary>
        [ProtoMember(2)]
        public int errCode;
    }
    #endregion
}
