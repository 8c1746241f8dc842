using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class FuBenData
    {
        [ProtoMember(1)]
        public byte Level;

        [ProtoMember(2)]
        public int EnterNum;

        [ProtoMember(3)]
        public int FinishNum;

        [ProtoMember(4)]
        public int TimesID;

        [ProtoMember(5)]
        public int SPassRec;

        [ProtoMember(6)]
        public int AddNum;

        [ProtoMember(7)]
        public int ChangeDaySysNum;
    }
}
