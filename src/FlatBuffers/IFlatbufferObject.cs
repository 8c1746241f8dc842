/*
 * Contract for table objects that are initialized at an offset within a byte stream.
 */
namespace FlatBuffers
{
    public interface IFlatbufferObject
    {
        void __init(int _i, ZalbeRia.ByteArrayFileStream _bb);
        int GetID();
        void OnSwitchLangue();
    }
}
