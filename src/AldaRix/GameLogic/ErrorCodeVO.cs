/*
 * Reads one error code record on demand from a FlatBuffers table. __init points the accessor at a
 * position in the buffer, and each property decodes its field on first access and caches it.
 * Sentinel values mark a field as not yet read: int.MinValue for numbers and null for the array
 * and the string. So __init must run before any property is used.
 */
using FlatBuffers;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 错误码表
    /// </summary>

    public class ErrorCodeVO : IFlatbufferObject
    {
        public int mID = int.MinValue;
        public int[] mProtocol = null;
        public int mCode = int.MinValue;
        public string mMessage = null;

        public Table __p;
        /// <summary>
        /// Only the position is set here; values already cached from an earlier position are kept.
        /// </summary>
        public void __init(int _i, ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }
        public int ID
        {
            get
            {
                if (mID == int.MinValue)
                {
                    // Offset 4 is the first table field. __offset gives 0 when the field is
                    // absent, in which case ID becomes 0 and that 0 is cached.
                    int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mID;
            }
        }
        public int[] GetProtocolArray()
        {
            if (mProtocol == null)
            {
                // The field at offset 6 is read as an int array once and then reused.
                mProtocol = __p.__vector_as_array<int>(6);
            }
            return mProtocol;
        }
        public int Code
        {
            get
            {
                if (mCode == int.MinValue)
                {
                    int o = __p.__offset(8); mCode = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mCode;
            }
        }
        public string Message
        {
            get
            {
                if (mMessage == null)
                {
                    // An absent message leaves mMessage null, so each later read checks the buffer
                    // again.
                    int o = __p.__offset(10); mMessage = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mMessage;
            }
        }

        public int GetID()
        {
            return ID;
        }

        public int[] Protocol { get => GetProtocolArray(); }
        public string GetMessage_Language()
        {
            // Uses the stored message as the language key to translate.
            return MultiLangModule.GetLangConfig(Message);
        }
        /// <summary>
        /// Left empty because nothing translated is cached here; GetMessage_Language translates on
        /// every call.
        /// </summary>
        public void OnSwitchLangue()
        {
        }
    }
}
