/*
 * Request holding an int Param and an int-to-int AwardIDDict; the dictionary is tag 1 though
 * declared second.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Server.Data
{
    [ProtoContract]
    public class ParseAward_Request
    {
        /// <summary>
        /// protobuf-net places members by tag number, not by declaration order, so swapping these
        /// declarations changes nothing on the wire.
        /// </summary>
        [ProtoMember(2)]
        public int Param;

        [ProtoMember(1)]
        public Dictionary<int, int> AwardIDDict = new Dictionary<int, int>();
    }
}
