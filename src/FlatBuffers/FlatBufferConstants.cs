/*
 * FlatBuffers byte lengths: the file identifier and the size prefix are four bytes each.
 */
namespace FlatBuffers
{
    public static class FlatBufferConstants
    {
        public const int FileIdentifierLength = 4;
        public const int SizePrefixLength = 4;
    }
}
