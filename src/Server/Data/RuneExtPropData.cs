/*
 * Reads and writes a rune's suit ID, two extra-property groups and an index by hand through
 * ProtoUtil, instead of relying on protobuf-net reflection. toBytes sizes every field with the
 * same helpers getBytesSize uses, allocates an exact buffer and writes the fields in tag order 1
 * to 4. fromBytes walks tag and wire-type pairs and dispatches on the tag number. Adding a field
 * means changing all three methods with the same tag number.
 */
using System;
using Mellalia.Contract;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Server.Data
{
    [ProtoContract]
    public class RuneExtPropData : IProtoBuffDataEx
    {
        [ProtoMember(1)]
        public int SuitID = 0;      // 式神套ID

        [ProtoMember(2)]
        public ExtPropData Noraml;     // 正常副词条

        [ProtoMember(3)]
        public ExtPropData Add;     // 额外副词条组

        [ProtoMember(4)]
        public int Index = 0;       // 副词条数量范围[0,4]

        // 反序列化
        public int fromBytes(byte[] data, int offset, int count)
        {
            // offsetindex is the absolute read position in data, while endindex, advanced by the
            // ProtoUtil calls, is compared with count to end the loop.
            int offsetindex = offset;
            int endindex = 0;

            while(endindex < count)
            {
                int tag = -1;
                int wiretype = -1;
                ProtoUtil.GetTag(data, ref offsetindex, ref tag, ref wiretype, ref endindex);
                switch(tag)
                {
                    case 1:
                        {
                            SuitID = ProtoUtil.IntMemberFromBytes(data, wiretype, ref offsetindex, ref endindex);

                            break;
                        }
                    case 2:
                        {
                            Noraml = ProtoUtil.ObjectFromBytes<ExtPropData>(data, wiretype, ref offsetindex, ref endindex);

                            break;
                        }
                    case 3:
                        {
                            Add = ProtoUtil.ObjectFromBytes<ExtPropData>(data, wiretype, ref offsetindex, ref endindex);

                            break;
                        }
                    case 4:
                        {
                            Index = ProtoUtil.IntMemberFromBytes(data, wiretype, ref offsetindex, ref endindex);

                            break;
                        }
                    default:
                        // A tag outside 1 to 4 aborts parsing with an exception, so data carrying
                        // any extra field cannot be read by this class.
                        throw new Exception(tag + "error!!!");
                }
            }

            // Returns the absolute position after the last field read, not the number of bytes
            // read, so a caller can continue reading data from there.
            return offsetindex;
        }
        
        
        // 序列化
        public byte[] toBytes()
        {
            int totalsize = 0;
            // These sums use the same arguments as getBytesSize, so the buffer is exactly as long
            // as the four writes below fill.
            totalsize += ProtoUtil.GetIntSize(SuitID, true, 1);
            totalsize += ProtoUtil.GetObjectSize(Noraml, true, 2);
            totalsize += ProtoUtil.GetObjectSize(Add, true, 3);
            totalsize += ProtoUtil.GetIntSize(Index, true, 4);

            byte[] buffer = new byte[totalsize];

            // replace is the write cursor; each ToBytes call moves it past the field it just
            // wrote.
            int replace = 0;
            ProtoUtil.IntMemberToBytes(buffer, 1, ref replace, SuitID);
            ProtoUtil.ObjectToBytes<ExtPropData>(Noraml, 2, ref replace, buffer);
            ProtoUtil.ObjectToBytes<ExtPropData>(Add, 3, ref replace, buffer);
            ProtoUtil.IntMemberToBytes(buffer, 4, ref replace, Index);

            return buffer;
        }
        
        // 占字节大小
        public int getBytesSize()
        {
            // Must stay in step with the size sum in toBytes, or a caller sizing a buffer from
            // this value will disagree with the bytes toBytes produces.
            int count = 0;

            count += ProtoUtil.GetIntSize(SuitID, true, 1);
            count += ProtoUtil.GetObjectSize(Noraml, true, 2);
            count += ProtoUtil.GetObjectSize(Add, true, 3);
            count += ProtoUtil.GetIntSize(Index, true, 4);
            
            return count;
        }
    }
}
