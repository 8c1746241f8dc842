/*
 * Protobuf encoding for a result that carries an error code, a long dbid and a list of randomly
 * generated properties, each property holding an ID, a double value and a quality. Both classes
 * carry ProtoContract attributes and also encode and decode themselves by hand through ProtoUtil.
 * Reading goes tag by tag until the byte count is used up. Writing first sums the field sizes,
 * then writes fields in tag order 1, 2, 3. RandomOutProp also reports its encoded size, which
 * matches the sum in its toBytes.
 */
using System.Collections.Generic;
using Mellalia.Contract;
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Server.Data
{
    /// <summary>
    /// 装备洗练属性表
    /// </summary>
    [ProtoContract]
    public class SurfaceFuLing : IProtoBuffData
    {
        /// <summary>
        /// 装备洗练属性列表
        /// </summary>
        [ProtoMember(3)]
        public List<RandomOutProp> fulingProps = new List<RandomOutProp>();
        /// <summary>
        /// 洗练错误码
        /// </summary>
        [ProtoMember(1)]
        public int errorCode;
        /// <summary>
        /// Declared after field 3, but toBytes writes it second because output follows tag numbers
        /// rather than declaration order.
        /// </summary>
        [ProtoMember(2)]
        public long dbid;

        /// <summary>
        /// 解析
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // left is passed by reference to every ProtoUtil read, and the loop ends once it
            // reaches count, so it tracks how many bytes have been consumed.
            int left = 0;
            while (left < count)
            {
                int fieldType = -1;
                int fieldTag = -1;
                // Reads the next field key and sets fieldTag for the switch and fieldType for the
                // member reader.
                ProtoUtil.GetTag(data, ref offset, ref fieldTag, ref fieldType, ref left);
                switch (fieldTag)
                {
                    case 1:
                        {
                            errorCode = ProtoUtil.IntMemberFromBytes(data, fieldType, ref offset, ref left);
                            break;
                        }
                    case 2:
                        {
                            dbid = ProtoUtil.LongMemberFromBytes(data, fieldType, ref offset, ref left);
                            break;
                        }
                    case 3:
                        {
                            // fulingProps is passed by reference so the helper can fill or replace
                            // it. The field initializer means it starts as an empty list.
                            ProtoUtil.ListMemberFromBytes<RandomOutProp>(ref fulingProps, data, fieldType, ref offset, ref left);
                            break;
                        }

                    // A tag other than 1, 2 or 3 aborts parsing with an exception instead of
                    // skipping the field, so a message with extra fields cannot be read.
                    default:
                        {

                            throw new Exception(fieldTag + "error!!!");

                        }
                }
            }

            // Returns the offset just past the consumed bytes rather than a count, so a caller can
            // go on reading from that position.
            return offset;
        }

        public byte[] toBytes()
        {
            // Summing the sizes first lets the buffer for the two scalar fields be allocated once.
            int size = 0;
            size += ProtoUtil.GetIntSize(errorCode, true, 1, true, 0);
            size += ProtoUtil.GetLongSize(dbid, true, 2, true, 0);
            size += ProtoUtil.GetListBytesSize<RandomOutProp>(fulingProps, true, 3);
            byte[] data = new byte[size];
            int offset = 0;
            ProtoUtil.IntMemberToBytes(data, 1, ref offset, errorCode, true, 0);
            ProtoUtil.LongMemberToBytes(data, 2, ref offset, dbid, true, 0);
            // The array returned by ListToBytes is the one that is returned, so data is reassigned
            // rather than assumed to be unchanged.
            data = ProtoUtil.ListToBytes<RandomOutProp>(fulingProps, 3, ref offset, data);
            return data;
        }
    }

    /// <summary>
    /// 随机出来的属性
    /// </summary>
    [ProtoContract]
    public class RandomOutProp : IProtoBuffDataEx
    {
        /// <summary>
        /// 属性ID
        /// </summary>
        [ProtoMember(1)]
        public int ID;
        /// <summary>
        /// 属性数值
        /// </summary>
        [ProtoMember(2)]
        public double value;
        /// <summary>
        /// 属性品阶
        /// </summary>
        [ProtoMember(3)]
        public int quality;

        /// <summary>
        /// Lets a deserializer create an empty instance before fromBytes fills in the fields.
        /// </summary>
        public RandomOutProp()
        {
            
        }

        public RandomOutProp(int ID, double value, int quality)
        {
            this.ID = ID;
            this.value = value;
            this.quality = quality;
        }

        /// <summary>
        /// Same tag loop as SurfaceFuLing.fromBytes. Field 2 uses the double reader to match
        /// value's type, and any unknown tag throws.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int left = 0;
            while (left < count)
            {
                int fieldType = -1;
                int fieldTag = -1;
                ProtoUtil.GetTag(data, ref offset, ref fieldTag, ref fieldType, ref left);
                switch (fieldTag)
                {
                    case 1:
                        {
                            ID = ProtoUtil.IntMemberFromBytes(data, fieldType, ref offset, ref left);
                            break;
                        }
                    case 2:
                        {
                            value = ProtoUtil.DoubleMemberFromBytes(data, fieldType, ref offset, ref left);
                            break;
                        }
                    case 3:
                        {
                            quality = ProtoUtil.IntMemberFromBytes(data, fieldType, ref offset, ref left);
                            break;
                        }

                    default:
                        {

                            throw new Exception(fieldTag + "error!!!");

                        }
                }
            }

            return offset;
        }

        public byte[] toBytes()
        {
            int size = 0;
            size += ProtoUtil.GetIntSize(ID, true, 1, true, 0);
            size += ProtoUtil.GetDoubleSize(value, true, 2, true, 0);
            size += ProtoUtil.GetIntSize(quality, true, 3, true, 0);
            byte[] data = new byte[size];
            int offset = 0;
            ProtoUtil.IntMemberToBytes(data, 1, ref offset, ID, true, 0);
            ProtoUtil.DoubleMemberToBytes(data, 2, ref offset, value, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, quality, true, 0);
            return data;
        }

        /// <summary>
        /// Repeats the three size terms from toBytes without allocating, so the two methods must
        /// change together when a field is added.
        /// </summary>
        public int getBytesSize()
        {
            int size = 0;
            size += ProtoUtil.GetIntSize(ID, true, 1, true, 0);
            size += ProtoUtil.GetDoubleSize(value, true, 2, true, 0);
            size += ProtoUtil.GetIntSize(quality, true, 3, true, 0);
            return size;
        }
    }
}
