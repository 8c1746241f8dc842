// Stands in for the FlatBuffers library's ByteBuffer, which src/FlatBuffers lacks (Struct holds
// one): it hands on to the served package's Google.FlatBuffers.ByteBuffer.
namespace FlatBuffers
{
    public class ByteBuffer : Google.FlatBuffers.ByteBuffer
    {
        public ByteBuffer(byte[] buffer) : base(buffer)
        {
        }
    }
}
