/*
 * Pairs a buffer with the position where a struct's fields begin.
 */
namespace FlatBuffers
{
    public struct Struct
    {
        public int bb_pos;
        public ByteBuffer bb;
    }
}
