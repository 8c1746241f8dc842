using System.IO;
using ProtoBuf;
using Server.Data;
using Server.Tools;
using Xunit;

namespace Game.Tests
{
    public class ServerDataTests
    {
        static BuffData MakeBuff()
        {
            return new BuffData { ItemID = 7, BuffID = 1203, BuffLevel = 3, LayerCnt = 2, StartTime = 1700000000123L,
                DurationTime = 12.5f, RemainTime = 4.25f, EllapseTime = 8.25f, SkillID = 450 };
        }

        static void AssertSame(BuffData a, BuffData b)
        {
            Assert.Equal(a.ItemID, b.ItemID);
            Assert.Equal(a.BuffID, b.BuffID);
            Assert.Equal(a.BuffLevel, b.BuffLevel);
            Assert.Equal(a.LayerCnt, b.LayerCnt);
            Assert.Equal(a.StartTime, b.StartTime);
            Assert.Equal(a.DurationTime, b.DurationTime);
            Assert.Equal(a.RemainTime, b.RemainTime);
            Assert.Equal(a.EllapseTime, b.EllapseTime);
            Assert.Equal(a.SkillID, b.SkillID);
        }

        [Fact]
        public void HandWrittenCodecAndProtobufNetShareOneLayout()
        {
            // The client sends through DataHelper (BuffData's own codec); protobuf-net reads the
            // same bytes by the ProtoMember tags, and the other way round.
            var sent = MakeBuff();
            byte[] bytes = DataHelper.ObjectToBytes(sent);
            AssertSame(sent, Serializer.Deserialize<BuffData>(new MemoryStream(bytes)));

            var ms = new MemoryStream();
            Serializer.Serialize(ms, sent);
            byte[] fromNet = ms.ToArray();
            Assert.Equal(fromNet, bytes);
            AssertSame(sent, DataHelper.BytesToObject<BuffData>(fromNet, 0, fromNet.Length));
        }

        [Fact]
        public void BytesToObjectReadsOnlyTheGivenSlice()
        {
            byte[] body = DataHelper.ObjectToBytes(MakeBuff());
            byte[] packet = new byte[body.Length + 9];
            body.CopyTo(packet, 6);
            AssertSame(MakeBuff(), DataHelper.BytesToObject<BuffData>(packet, 6, body.Length));
        }
    }
}
