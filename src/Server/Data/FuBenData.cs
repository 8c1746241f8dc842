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

        [ProtoMember(8)]
        public int DayID;

        [ProtoMember(9)]
        public int StarCount;

        [ProtoMember(10)]
        public int QuickPassTimer;

        [ProtoMember(11)]
        public int AssistEnterNum;

        [ProtoMember(12)]
        public int AssistAwardNum;

        [ProtoMember(13)]
        public int LevelRec;
    }
}
