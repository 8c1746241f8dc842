/*
 * ProtoBuf message carrying a combat value for one FairyId, plus an int flag, IsShow.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class SCFairySystemCombat
    {
        [ProtoMember(1)]
        public long Combat;         //战力

        [ProtoMember(2)]
        public int FairyId;         //仙缘功法Id

        [ProtoMember(3)]
        public int IsShow;          //是否仅显示战力
    }
}
