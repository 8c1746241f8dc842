/*
 * Builds a message of type T and fills it from a byte slice through that type's own fromBytes.
 */
using System;
using Mellalia.Contract;

namespace Server.Data
{
    public static class ProtoHelper
    {
        public static object Unmarshal<T>(byte[] bytes, int offset, int count) where T : IProtoBuffData, new()
        {
            T response = new T();
            try
            {
                // A null buffer still yields a default-constructed instance instead of null.
                if (bytes == null) return response;
                response.fromBytes(bytes, offset, count);
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the caller gets back whatever fields
                // were read before the failure.
                ZalbeRia.Debug.LogException(ex);
            }
            return response;
        }
    }
}
