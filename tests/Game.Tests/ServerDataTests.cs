/*
 * Checks that DataHelper's codec and protobuf-net agree on the wire layout of server data. Each
 * reads what the other writes, and DataHelper writes the same bytes as protobuf-net. Both read
 * packed repeated fields followed by other fields. Decoding honours an offset and a length into a
 * larger buffer.
 */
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
            // Every field gets a distinct non-default value, including fractional floats and a
            // long beyond the int range, so a dropped or swapped field shows up in AssertSame.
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
            // Byte-for-byte equality is stricter than the round trips, because it also fixes field
            // order and encoding.
            Assert.Equal(fromNet, bytes);
            AssertSame(sent, DataHelper.BytesToObject<BuffData>(fromNet, 0, fromNet.Length));
        }

        [Fact]
        public void PackedListFromTheServerReadsWholeWithTheFieldsAfterIt()
        {
            // Field 1 packed (1, 300, 5), then field 2 as a plain varint (7): what a packing server sends.
            byte[] bytes = { 0x0A, 0x04, 0x01, 0xAC, 0x02, 0x05, 0x10, 0x07 };
            // Both readers get the same bytes and must produce the same lists.
            foreach (var read in new[] { DataHelper.BytesToObject<SC_RemoveCreature>(bytes, 0, bytes.Length),
                Serializer.Deserialize<SC_RemoveCreature>(new MemoryStream(bytes)) })
            {
                Assert.Equal(new long[] { 1, 300, 5 }, read.otherIds);
                // The plain varint reads as a one-element list, so the repeated field accepts the
                // unpacked form as well.
                Assert.Equal(new long[] { 7 }, read.goodsPackIds);
            }
        }

        [Fact]
        public void BytesToObjectReadsOnlyTheGivenSlice()
        {
            byte[] body = DataHelper.ObjectToBytes(MakeBuff());
            // Six bytes before the body and three after it stay zero, and reading from offset 6
            // for body.Length must ignore both.
            byte[] packet = new byte[body.Length + 9];
            body.CopyTo(packet, 6);
            AssertSame(MakeBuff(), DataHelper.BytesToObject<BuffData>(packet, 6, body.Length));
        }
    }
}
