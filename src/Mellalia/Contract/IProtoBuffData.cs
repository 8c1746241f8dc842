/*
 * Declares a contract for filling an object from a slice of a byte array and writing it back to
 * bytes, plus an extended form that also reports its byte size.
 */
namespace Mellalia.Contract
{
    public interface IProtoBuffData
    {
        int fromBytes(byte[] data, int offset, int count);

        byte[] toBytes();
    }

    public interface IProtoBuffDataEx : IProtoBuffData
    {
        int getBytesSize();
    }
}
