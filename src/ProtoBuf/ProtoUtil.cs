/*
 * Encodes and decodes protobuf wire fields by hand for the data classes' toBytes and fromBytes.
 * Writing takes two passes. A caller first sums the Get*Size results for every member and
 * allocates exactly that many bytes. It then calls the matching *ToBytes methods in the same
 * order, with the same tag and skip arguments, so each size method must predict exactly the bytes
 * its writer emits. Reading is driven by the caller's loop: GetTag yields the field number and
 * wire type, and the caller dispatches to the reader for that field, which advances the shared
 * offset and length. Only ListToBytes may grow the buffer, and it returns the array to keep using.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mellalia.Contract;

namespace ProtoBuf
{
    /// <summary>
    /// Hand-written protobuf wire codec behind the fromBytes/toBytes/getBytesSize methods of the
    /// protocol data classes. It writes what protobuf-net writes for the same [ProtoMember] tags:
    /// int, uint and long as varints, float as fixed32, double as fixed64, strings, byte arrays
    /// and nested objects length-delimited, lists and arrays as one tagged element each, and
    /// dictionaries as entries with the key under tag 1 and the value under tag 2.
    /// A scalar equal to its default is left out (skipDefault), as protobuf-net leaves it out.
    /// Every reader advances offset (the absolute position in data) and length (the bytes
    /// consumed by the caller's message) by the same amount.
    /// </summary>
    public static class ProtoUtil
    {
        #region 基础编码
        /// <summary>
        /// Counts 7-bit groups, dropping seven bits per loop. So 127 takes 1 byte, 300 takes 2, and
        /// any negative int or long cast to ulong takes 10, because its top bit is set.
        /// </summary>
        private static int VarintSize(ulong value)
        {
            int size = 1;
            while (value >= 0x80)
            {
                value >>= 7;
                size++;
            }
            return size;
        }

        /// <summary>
        /// Emits the low seven bits first, with the high bit set on every byte but the last; for
        /// 300 it writes 0xAC then 0x02. The array must already have VarintSize(value) bytes free
        /// past offset.
        /// </summary>
        private static void WriteVarint(byte[] data, ref int offset, ulong value)
        {
            while (value >= 0x80)
            {
                data[offset++] = (byte)(value | 0x80);
                value >>= 7;
            }
            data[offset++] = (byte)value;
        }

        /// <summary>
        /// Reverses WriteVarint: ORs each byte's low seven bits in at a growing shift and stops at
        /// the first byte below 0x80. So 0xAC 0x02 gives 44 | (2 &lt;&lt; 7) = 300.
        /// </summary>
        private static ulong ReadVarint(byte[] data, ref int offset, ref int length)
        {
            ulong value = 0;
            int shift = 0;
            int start = offset;
            while (true)
            {
                byte b = data[offset++];
                value |= (ulong)(b & 0x7F) << shift;
                if (b < 0x80) break;
                shift += 7;
            }
            // Adds the number of bytes consumed, not the value, to the caller's message counter.
            length += offset - start;
            return value;
        }

        /// <summary>
        /// Little-endian: byte i holds bits 8i to 8i+7, so size 4 writes only the low 32 bits of
        /// value.
        /// </summary>
        private static void WriteFixed(byte[] data, ref int offset, ulong value, int size)
        {
            for (int i = 0; i < size; i++)
            {
                data[offset++] = (byte)(value >> (8 * i));
            }
        }

        /// <summary>
        /// Assembles size little-endian bytes and counts all of them into length.
        /// </summary>
        private static ulong ReadFixed(byte[] data, ref int offset, ref int length, int size)
        {
            ulong value = 0;
            for (int i = 0; i < size; i++)
            {
                value |= (ulong)data[offset++] << (8 * i);
            }
            length += size;
            return value;
        }

        /// <summary>
        /// Reads one number in whichever form the wire type gives: varint (0), fixed64 (1) or
        /// fixed32 (5).
        /// </summary>
        private static ulong ReadNumber(byte[] data, int wireType, ref int offset, ref int length)
        {
            switch (wireType)
            {
                case 1:
                    return ReadFixed(data, ref offset, ref length, 8);
                case 5:
                    return ReadFixed(data, ref offset, ref length, 4);
                // Wire type 0, and any type not listed above, is read as a varint.
                default:
                    return ReadVarint(data, ref offset, ref length);
            }
        }

        /// <summary>
        /// A key is the field number shifted left three bits, with the wire type in the low bits,
        /// which never adds a byte. So tags 1 to 15 take one byte and 16 to 2047 take two, since 16
        /// &lt;&lt; 3 = 128.
        /// </summary>
        private static int TagSize(int tag)
        {
            return VarintSize((ulong)(tag << 3));
        }

        private static void WriteTag(byte[] data, int tag, int wireType, ref int offset)
        {
            WriteVarint(data, ref offset, (ulong)((tag << 3) | wireType));
        }

        /// <summary>
        /// Reads a field key: the field number into field and the wire type into wireType.
        /// </summary>
        public static void GetTag(byte[] data, ref int offset, ref int field, ref int wireType, ref int length)
        {
            // The key's own bytes are counted into length like any other field bytes.
            ulong key = ReadVarint(data, ref offset, ref length);
            // Field 21 with wire type 2 arrives as key 170: 170 >> 3 = 21 and 170 & 7 = 2.
            field = (int)(key >> 3);
            wireType = (int)(key & 7);
        }
        #endregion

        #region 标量
        /// <summary>
        /// Returns 0 exactly when IntMemberToBytes would write nothing. With withTag false, only
        /// the varint is counted.
        /// </summary>
        public static int GetIntSize(int value, bool withTag, int tag, bool skipDefault = true, int defaultValue = 0)
        {
            if (skipDefault && value == defaultValue) return 0;
            // Sign-extends through long, so -1 costs 10 bytes plus the key.
            return (withTag ? TagSize(tag) : 0) + VarintSize((ulong)(long)value);
        }

        public static void IntMemberToBytes(byte[] data, int tag, ref int offset, int value, bool skipDefault = true, int defaultValue = 0)
        {
            if (skipDefault && value == defaultValue) return;
            WriteTag(data, tag, 0, ref offset);
            WriteVarint(data, ref offset, (ulong)(long)value);
        }

        /// <summary>
        /// Accepts any numeric wire type and keeps the low 32 bits, so a 10-byte negative varint
        /// comes back as the original int.
        /// </summary>
        public static int IntMemberFromBytes(byte[] data, int wireType, ref int offset, ref int length)
        {
            return (int)ReadNumber(data, wireType, ref offset, ref length);
        }

        /// <summary>
        /// Zero-extends instead of sign-extending, so uint.MaxValue takes 5 bytes rather than 10.
        /// </summary>
        public static int GetUIntSize(uint value, bool withTag, int tag, bool skipDefault = true, uint defaultValue = 0)
        {
            if (skipDefault && value == defaultValue) return 0;
            return (withTag ? TagSize(tag) : 0) + VarintSize(value);
        }

        public static void UIntMemberToBytes(byte[] data, int tag, ref int offset, uint value, bool skipDefault = true, uint defaultValue = 0)
        {
            if (skipDefault && value == defaultValue) return;
            WriteTag(data, tag, 0, ref offset);
            WriteVarint(data, ref offset, value);
        }

        public static uint UIntMemberFromBytes(byte[] data, int wireType, ref int offset, ref int length)
        {
            return (uint)ReadNumber(data, wireType, ref offset, ref length);
        }

        /// <summary>
        /// Negative longs take 10 bytes; values below 128 take 1.
        /// </summary>
        public static int GetLongSize(long value, bool withTag, int tag, bool skipDefault = true, long defaultValue = 0)
        {
            if (skipDefault && value == defaultValue) return 0;
            return (withTag ? TagSize(tag) : 0) + VarintSize((ulong)value);
        }

        public static void LongMemberToBytes(byte[] data, int tag, ref int offset, long value, bool skipDefault = true, long defaultValue = 0)
        {
            if (skipDefault && value == defaultValue) return;
            WriteTag(data, tag, 0, ref offset);
            WriteVarint(data, ref offset, (ulong)value);
        }

        public static long LongMemberFromBytes(byte[] data, int wireType, ref int offset, ref int length)
        {
            return (long)ReadNumber(data, wireType, ref offset, ref length);
        }

        /// <summary>
        /// Always 4 payload bytes, since a float goes out as fixed32 whatever its value.
        /// </summary>
        public static int GetFloatSize(float value, bool withTag, int tag, bool skipDefault = true, float defaultValue = 0)
        {
            if (skipDefault && value == defaultValue) return 0;
            return (withTag ? TagSize(tag) : 0) + 4;
        }

        public static void FloatMemberToBytes(byte[] data, int tag, ref int offset, float value, bool skipDefault = true, float defaultValue = 0)
        {
            if (skipDefault && value == defaultValue) return;
            WriteTag(data, tag, 5, ref offset);
            // Reinterprets the float's bits as a uint so that WriteFixed lays them out
            // little-endian.
            WriteFixed(data, ref offset, BitConverter.ToUInt32(BitConverter.GetBytes(value), 0), 4);
        }

        public static float FloatMemberFromBytes(byte[] data, int wireType, ref int offset, ref int length)
        {
            // A field written as a double (wire type 1) is read as fixed64 and narrowed, so either
            // encoding decodes.
            if (wireType == 1) return (float)DoubleMemberFromBytes(data, wireType, ref offset, ref length);
            // Otherwise the low 32 bits read are taken as the float's bit pattern.
            return BitConverter.ToSingle(BitConverter.GetBytes((uint)ReadNumber(data, wireType, ref offset, ref length)), 0);
        }

        public static int GetDoubleSize(double value, bool withTag, int tag, bool skipDefault = true, double defaultValue = 0)
        {
            if (skipDefault && value == defaultValue) return 0;
            // Always 8 payload bytes, as fixed64.
            return (withTag ? TagSize(tag) : 0) + 8;
        }

        public static void DoubleMemberToBytes(byte[] data, int tag, ref int offset, double value, bool skipDefault = true, double defaultValue = 0)
        {
            if (skipDefault && value == defaultValue) return;
            WriteTag(data, tag, 1, ref offset);
            WriteFixed(data, ref offset, (ulong)BitConverter.DoubleToInt64Bits(value), 8);
        }

        public static double DoubleMemberFromBytes(byte[] data, int wireType, ref int offset, ref int length)
        {
            // Wire type 5 holds a float: its 4 bytes are read and widened to double.
            if (wireType == 5) return BitConverter.ToSingle(BitConverter.GetBytes((uint)ReadNumber(data, wireType, ref offset, ref length)), 0);
            // Any other wire type is taken as the 64 bits of a double.
            return BitConverter.Int64BitsToDouble((long)ReadNumber(data, wireType, ref offset, ref length));
        }
        #endregion

        #region 字符串和字节数组
        /// <summary>
        /// A null string is left out; an empty one is written with length 0.
        /// </summary>
        public static int GetStringSize(string value, bool withTag, int tag)
        {
            if (value == null) return 0;
            // Counts UTF-8 bytes, not chars: "é" is one char but two bytes. The length prefix and
            // the copy must both use this byte count.
            int len = Encoding.UTF8.GetByteCount(value);
            return (withTag ? TagSize(tag) : 0) + VarintSize((ulong)len) + len;
        }

        public static void StringMemberToBytes(byte[] data, int tag, ref int offset, string value)
        {
            if (value == null) return;
            WriteTag(data, tag, 2, ref offset);
            WriteVarint(data, ref offset, (ulong)Encoding.UTF8.GetByteCount(value));
            // GetBytes returns the number of bytes it wrote, which moves offset past the text.
            offset += Encoding.UTF8.GetBytes(value, 0, value.Length, data, offset);
        }

        /// <summary>
        /// The field is taken as length-delimited. The prefix is counted into length by ReadVarint,
        /// and the text bytes are added separately after decoding.
        /// </summary>
        public static string StringMemberFromBytes(byte[] data, int wireType, ref int offset, ref int length)
        {
            int len = (int)ReadVarint(data, ref offset, ref length);
            string value = Encoding.UTF8.GetString(data, offset, len);
            offset += len;
            length += len;
            return value;
        }

        public static int GetArraySize(byte[] value, bool withTag, int tag)
        {
            if (value == null) return 0;
            // An empty array still costs the key plus a one-byte zero length.
            return (withTag ? TagSize(tag) : 0) + VarintSize((ulong)value.Length) + value.Length;
        }

        public static void ArrayMemberToBytes(byte[] data, int tag, ref int offset, byte[] value)
        {
            if (value == null) return;
            WriteTag(data, tag, 2, ref offset);
            WriteVarint(data, ref offset, (ulong)value.Length);
            Buffer.BlockCopy(value, 0, data, offset, value.Length);
            offset += value.Length;
        }

        /// <summary>
        /// Replaces value with a fresh array copied out of data, so later edits to it don't touch
        /// the message buffer.
        /// </summary>
        public static void ArrayMemberFromBytes(byte[] data, int wireType, ref int offset, ref int length, ref byte[] value)
        {
            int len = (int)ReadVarint(data, ref offset, ref length);
            value = new byte[len];
            Buffer.BlockCopy(data, offset, value, 0, len);
            offset += len;
            length += len;
        }

        /// <summary>
        /// An int array goes out as one tagged varint per element.
        /// </summary>
        public static int GetArraySize(int[] value, bool withTag, int tag)
        {
            if (value == null) return 0;
            int size = 0;
            foreach (int v in value)
            {
                // The key is repeated for every element, so [1, 300] under tag 20 costs (2+1) +
                // (2+2) = 7 bytes.
                size += (withTag ? TagSize(tag) : 0) + VarintSize((ulong)(long)v);
            }
            return size;
        }

        public static void ArrayMemberToBytes(byte[] data, int tag, ref int offset, int[] value)
        {
            if (value == null) return;
            foreach (int v in value)
            {
                // Unpacked: each element gets its own wire-type-0 key.
                WriteTag(data, tag, 0, ref offset);
                WriteVarint(data, ref offset, (ulong)(long)v);
            }
        }

        /// <summary>
        /// Adds the element (or, for a packed field, all of its elements) to value, which is
        /// created on the first call.
        /// </summary>
        public static void ArrayMemberFromBytes(byte[] data, int wireType, ref int offset, ref int length, ref List<int> value)
        {
            ListMemberFromBytes<int>(ref value, data, wireType, ref offset, ref length);
        }
        #endregion

        #region 对象
        /// <summary>
        /// Uses getBytesSize when the object offers it. Otherwise it encodes the whole object just
        /// to measure it, and ObjectToBytes will encode it again.
        /// </summary>
        private static int MessageSize(IProtoBuffData obj)
        {
            IProtoBuffDataEx ex = obj as IProtoBuffDataEx;
            return null != ex ? ex.getBytesSize() : obj.toBytes().Length;
        }

        /// <summary>
        /// Total is key + length prefix + body: a 200-byte child under tag 3 costs 1 + 2 + 200 =
        /// 203.
        /// </summary>
        public static int GetObjectSize<T>(T obj, bool withTag, int tag) where T : IProtoBuffData
        {
            if (obj == null) return 0;
            int len = MessageSize(obj);
            return (withTag ? TagSize(tag) : 0) + VarintSize((ulong)len) + len;
        }

        public static void ObjectToBytes<T>(T obj, int tag, ref int offset, byte[] data) where T : IProtoBuffData
        {
            if (obj == null) return;
            // The body is encoded first because the prefix needs its length. That length must
            // equal MessageSize, or the caller's buffer, sized by GetObjectSize, is overrun or
            // left with unwritten bytes.
            byte[] bytes = obj.toBytes();
            WriteTag(data, tag, 2, ref offset);
            WriteVarint(data, ref offset, (ulong)bytes.Length);
            Buffer.BlockCopy(bytes, 0, data, offset, bytes.Length);
            offset += bytes.Length;
        }

        public static T ObjectFromBytes<T>(byte[] data, int wireType, ref int offset, ref int length) where T : IProtoBuffData, new()
        {
            // The child receives exactly its len bytes at the current offset. The fromBytes return
            // value is ignored and offset is advanced here instead.
            int len = (int)ReadVarint(data, ref offset, ref length);
            T obj = new T();
            obj.fromBytes(data, offset, len);
            offset += len;
            length += len;
            return obj;
        }
        #endregion

        #region 列表
        /// <summary>
        /// Payload size of one list element without its key: the varint for an int or long, or a
        /// length prefix plus body for anything else. Any other element must implement
        /// IProtoBuffData, or the cast throws.
        /// </summary>
        private static int ElementSize(object value)
        {
            if (value is int) return VarintSize((ulong)(long)(int)value);
            if (value is long) return VarintSize((ulong)(long)value);
            int len = MessageSize((IProtoBuffData)value);
            return VarintSize((ulong)len) + len;
        }

        /// <summary>
        /// int and long elements are varints; any other element is a nested object. Null entries
        /// are left out.
        /// </summary>
        public static int GetListBytesSize<T>(List<T> list, bool withTag, int tag)
        {
            if (list == null) return 0;
            int size = 0;
            foreach (T item in list)
            {
                // Null entries are skipped here and in ListToBytes alike, so the size and write
                // passes stay in step.
                if (item == null) continue;
                size += (withTag ? TagSize(tag) : 0) + ElementSize(item);
            }
            return size;
        }

        /// <summary>
        /// Writes each element under tag and returns the array written to. The array is grown
        /// when the elements need more room than it has left, so callers must use the returned
        /// array from then on.
        /// </summary>
        public static byte[] ListToBytes<T>(List<T> list, int tag, ref int offset, byte[] data)
        {
            if (list == null) return data;
            foreach (T item in list)
            {
                if (item == null) continue;
                object value = item;
                // Objects are encoded once up front, so the same bytes serve both the room check
                // and the copy.
                byte[] bytes = (value is int || value is long) ? null : ((IProtoBuffData)value).toBytes();
                // need is this element's full key-plus-payload size.
                int need = TagSize(tag) + (null == bytes ? ElementSize(value) : VarintSize((ulong)bytes.Length) + bytes.Length);
                // Grows only to the end of this element. When the caller sized data with
                // GetListBytesSize, there is room and no copy is made.
                if (offset + need > data.Length)
                {
                    Array.Resize(ref data, offset + need);
                }
                if (null == bytes)
                {
                    WriteTag(data, tag, 0, ref offset);
                    // An int is unboxed as int before widening, because unboxing a boxed int as
                    // long would throw.
                    WriteVarint(data, ref offset, value is int ? (ulong)(long)(int)value : (ulong)(long)value);
                }
                else
                {
                    WriteTag(data, tag, 2, ref offset);
                    WriteVarint(data, ref offset, (ulong)bytes.Length);
                    Buffer.BlockCopy(bytes, 0, data, offset, bytes.Length);
                    offset += bytes.Length;
                }
            }
            return data;
        }

        /// <summary>
        /// Reads one element (or a packed run of numbers) and adds it to list, which is created
        /// when null. Entries already in list are kept.
        /// </summary>
        public static void ListMemberFromBytes<T>(ref List<T> list, byte[] data, int wireType, ref int offset, ref int length)
        {
            if (list == null) list = new List<T>();
            if (typeof(T) == typeof(int) || typeof(T) == typeof(long))
            {
                // A packed run (wire type 2) starts with its byte length, and end marks where it
                // stops. For a single unpacked element end is -1, so the do-while runs once.
                int end = wireType == 2 ? (int)ReadVarint(data, ref offset, ref length) + offset : -1;
                do
                {
                    // Inside a packed run the elements are bare varints, hence wire type 0.
                    long value = (long)ReadNumber(data, wireType == 2 ? 0 : wireType, ref offset, ref length);
                    // Boxing through object lets the generic T receive the int or long; an int
                    // keeps the low 32 bits.
                    list.Add(typeof(T) == typeof(int) ? (T)(object)(int)value : (T)(object)value);
                } while (offset < end);
                return;
            }
            // Any other T is a length-delimited nested message. T needs a public parameterless
            // constructor and must implement IProtoBuffData.
            int len = (int)ReadVarint(data, ref offset, ref length);
            T item = Activator.CreateInstance<T>();
            ((IProtoBuffData)item).fromBytes(data, offset, len);
            offset += len;
            length += len;
            list.Add(item);
        }
        #endregion

        #region 字典
        /// <summary>
        /// Handles only double, int and long; any other boxed type fails the final unbox to long.
        /// </summary>
        private static bool IsZero(object value)
        {
            return value is double ? (double)value == 0 : (value is int ? (int)value == 0 : (long)value == 0);
        }

        /// <summary>
        /// Zero is left out entirely, as in WriteScalar, so an entry whose key and value are both 0
        /// has length 0.
        /// </summary>
        private static int ScalarSize(int tag, object value)
        {
            if (IsZero(value)) return 0;
            // A double costs its key plus 8 fixed64 bytes.
            if (value is double) return TagSize(tag) + 8;
            if (value is int) return TagSize(tag) + VarintSize((ulong)(long)(int)value);
            return TagSize(tag) + VarintSize((ulong)(long)value);
        }

        /// <summary>
        /// Doubles go out as fixed64 (wire type 1); ints and longs go out as varints.
        /// </summary>
        private static void WriteScalar(byte[] data, int tag, ref int offset, object value)
        {
            if (IsZero(value)) return;
            if (value is double)
            {
                WriteTag(data, tag, 1, ref offset);
                WriteFixed(data, ref offset, (ulong)BitConverter.DoubleToInt64Bits((double)value), 8);
                return;
            }
            WriteTag(data, tag, 0, ref offset);
            WriteVarint(data, ref offset, value is int ? (ulong)(long)(int)value : (ulong)(long)value);
        }

        /// <summary>
        /// Picks the reader from the declared type, not the wire type, and boxes the result so the
        /// caller can cast it to TKey or TValue.
        /// </summary>
        private static object ReadScalar(Type type, byte[] data, int wireType, ref int offset, ref int length)
        {
            if (type == typeof(double)) return DoubleMemberFromBytes(data, wireType, ref offset, ref length);
            if (type == typeof(int)) return IntMemberFromBytes(data, wireType, ref offset, ref length);
            return LongMemberFromBytes(data, wireType, ref offset, ref length);
        }

        /// <summary>
        /// Key 5 and value 1.5 give (1+1) + (1+8) = 11 bytes.
        /// </summary>
        private static int EntrySize<TKey, TValue>(KeyValuePair<TKey, TValue> pair)
        {
            return ScalarSize(1, pair.Key) + ScalarSize(2, pair.Value);
        }

        /// <summary>
        /// Each entry is a nested message under tag with the key as field 1 and the value as
        /// field 2, each left out when 0 as protobuf-net does. A null dictionary is left out.
        /// </summary>
        public static int GetDictionarySize<TKey, TValue>(Dictionary<TKey, TValue> dict, bool withTag, int tag)
        {
            if (dict == null) return 0;
            int size = 0;
            foreach (KeyValuePair<TKey, TValue> pair in dict)
            {
                int len = EntrySize(pair);
                // Under tag 21, that 11-byte entry costs 2 + 1 + 11 = 14 bytes.
                size += (withTag ? TagSize(tag) : 0) + VarintSize((ulong)len) + len;
            }
            return size;
        }

        public static void DictionaryMemberToBytes<TKey, TValue>(byte[] data, int tag, ref int offset, Dictionary<TKey, TValue> dict)
        {
            if (dict == null) return;
            foreach (KeyValuePair<TKey, TValue> pair in dict)
            {
                WriteTag(data, tag, 2, ref offset);
                // The entry length is computed before anything is written, because the prefix
                // comes before the key and value.
                WriteVarint(data, ref offset, (ulong)EntrySize(pair));
                WriteScalar(data, 1, ref offset, pair.Key);
                WriteScalar(data, 2, ref offset, pair.Value);
            }
        }

        /// <summary>
        /// Reads the entry whose tag the caller has just read, then every entry that follows it
        /// under the same tag while the message (count bytes) lasts. dict is created when null;
        /// a repeated key keeps the last value.
        /// </summary>
        public static void DictionaryMemberFromBytes<TKey, TValue>(byte[] data, int wireType, ref int offset, ref int length, int tag, int count, ref Dictionary<TKey, TValue> dict)
        {
            if (dict == null) dict = new Dictionary<TKey, TValue>();
            while (true)
            {
                // Each pass reads one entry: its length prefix, then its fields until end.
                int len = (int)ReadVarint(data, ref offset, ref length);
                int end = offset + len;
                // A field absent from the entry keeps its default, which equals the zero the
                // writer left out.
                TKey key = default(TKey);
                TValue value = default(TValue);
                while (offset < end)
                {
                    int field = -1, type = -1;
                    GetTag(data, ref offset, ref field, ref type, ref length);
                    // Field 1 is the key; every other field number is read as the value.
                    if (field == 1)
                        key = (TKey)ReadScalar(typeof(TKey), data, type, ref offset, ref length);
                    else
                        value = (TValue)ReadScalar(typeof(TValue), data, type, ref offset, ref length);
                }
                dict[key] = value;

                // length counts the caller's whole message, so reaching count means no further
                // field follows.
                if (length >= count) return;
                // Peeks at the next key using copies of offset and length. If the key belongs to
                // another field, the caller's position stays just before it for the caller's own
                // loop.
                int nextOffset = offset, nextLength = length, nextField = -1, nextType = -1;
                GetTag(data, ref nextOffset, ref nextField, ref nextType, ref nextLength);
                if (nextField != tag || nextType != 2) return;
                // Same field again: commit the peeked position and read the next entry without
                // returning to the caller.
                offset = nextOffset;
                length = nextLength;
            }
        }
        #endregion
    }
}
