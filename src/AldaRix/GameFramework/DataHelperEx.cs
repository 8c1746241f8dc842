using Server.Tools;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// Message bodies to and from protobuf bytes, through Server.Tools.DataHelper.
    /// </summary>
    public static class DataHelperEx
    {
        public static T BytesToObject<T>(this byte[] bytesData, int offset, int length)
        {
            return DataHelper.BytesToObject<T>(bytesData, offset, length);
        }

        public static byte[] ObjectToBytes<T>(this T instance)
        {
            return DataHelper.ObjectToBytes<T>(instance);
        }
    }
}
