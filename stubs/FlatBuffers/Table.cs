// Stands in for the FlatBuffers library's Table, the part src/FlatBuffers lacks. The
// generated config tables read through the engine's ZalbeRia.ByteArrayFileStream instead of the
// library's ByteBuffer, so the served Google.FlatBuffers Table (bound to its own ByteBuffer)
// cannot be used; the offsets follow the FlatBuffers format as the library reads it.
using ZalbeRia;

namespace FlatBuffers
{
    public struct Table
    {
        public int bb_pos;
        public ByteArrayFileStream bb;

        /// <summary>
        /// The offset of a field from the table start, looked up in the table's vtable; 0 when
        /// the field is absent.
        /// </summary>
        public int __offset(int vtableOffset)
        {
            int vtable = bb_pos - bb.GetInt(bb_pos);
            return vtableOffset < bb.GetShort(vtable) ? bb.GetShort(vtable + vtableOffset) : 0;
        }

        /// <summary>
        /// Follows the offset stored at offset.
        /// </summary>
        public int __indirect(int offset)
        {
            return offset + bb.GetInt(offset);
        }

        /// <summary>
        /// The UTF-8 string whose offset is stored at offset.
        /// </summary>
        public string __string(int offset)
        {
            offset += bb.GetInt(offset);
            int len = bb.GetInt(offset);
            return bb.GetStringUTF8(offset + sizeof(int), len);
        }

        /// <summary>
        /// The element count of the vector in the field at vtable offset offset.
        /// </summary>
        public int __vector_len(int offset)
        {
            offset += bb_pos;
            offset += bb.GetInt(offset);
            return bb.GetInt(offset);
        }

        /// <summary>
        /// Where the elements of the vector in the field at vtable offset offset start.
        /// </summary>
        public int __vector(int offset)
        {
            offset += bb_pos;
            return offset + bb.GetInt(offset) + sizeof(int);
        }

        /// <summary>
        /// The int or float vector of the field at vtable offset offset as an array; an empty one
        /// when the field is absent.
        /// </summary>
        public T[] __vector_as_array<T>(int offset) where T : struct
        {
            int o = __offset(offset);
            if (o == 0)
                return new T[0];

            int pos = __vector(o);
            T[] array = new T[__vector_len(o)];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = typeof(T) == typeof(float) ? (T)(object)bb.GetFloat(pos + i * 4) : (T)(object)bb.GetInt(pos + i * 4);
            }
            return array;
        }
    }
}
