/*
 * Protobuf reply to an upgrade request: error code, zero meaning success, plus the new title ID.
 */
using ProtoBuf;

namespace AldaRix.GameLogic
{
    [ProtoContract]
    public class S2CFightTitleUpgradeRsp
    {
        [ProtoMember(1)]
        public int errorCode;

        [ProtoMember(2)]
        public int newTitleID;

        public S2CFightTitleUpgradeRsp()
        {
        }

    }
}
