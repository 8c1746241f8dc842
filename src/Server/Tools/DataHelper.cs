using System;
using System.IO;
using System.Text;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Tools
{
    /// <summary>
    /// Turns protocol objects into the bytes of a packet body and back. Classes that implement
    /// IProtoBuffData use their own hand-written codec; anything else goes through protobuf-net.
    /// Both write the same protobuf layout.
    /// </summary>
    public static class DataHelper
    {
        #region 协议对象序列化
        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        public static byte[] ObjectToBytes<T>(T instance)
        {
            IProtoBuffData data = instance as IProtoBuffData;
            if (null != data)
            {
                return data.toBytes();
            }

            using (MemoryStream ms = new MemoryStream())
            {
                Serializer.NonGeneric.Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 字节转换到结构体: reads count bytes of bytes from offset.
        /// </summary>
        public static T BytesToObject<T>(byte[] bytes, int offset, int count)
        {
            if (typeof(IProtoBuffData).IsAssignableFrom(typeof(T)))
            {
                T result = Activator.CreateInstance<T>();
                ((IProtoBuffData)result).fromBytes(bytes, offset, count);
                return result;
            }

            using (MemoryStream ms = new MemoryStream(bytes, offset, count))
            {
                return (T)Serializer.NonGeneric.Deserialize(typeof(T), ms);
            }
        }
        #endregion

        #region 发送数据加密
        /// <summary>
        /// Running key of the send stream; ClearKey restarts it for each new connection.
        /// </summary>
        private static byte sSendKey = 0;

        public static void ClearKey()
        {
            sSendKey = 0;
        }

        /// <summary>
        /// Scrambles count bytes from offset in place before they are sent: each byte is XOR-ed
        /// with the running key, which then moves on by the byte's plain value. The receiving end
        /// keeps the same key from the start of the connection to undo it.
        /// </summary>
        public static void SortBytes(byte[] buffer, int offset, int count)
        {
            for (int i = offset; i < offset + count; i++)
            {
                byte plain = buffer[i];
                buffer[i] = (byte)(plain ^ sSendKey);
                sSendKey = (byte)(sSendKey + plain);
            }
        }
        #endregion

        #region 十六进制字符串
        public static string Bytes2HexString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Null when the text is not an even number of hex digits.
        /// </summary>
        public static byte[] HexString2Bytes(string hexString)
        {
            if (hexString.Length % 2 != 0)
                return null;

            byte[] bytes = new byte[hexString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                if (!byte.TryParse(hexString.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out bytes[i]))
                    return null;
            }
            return bytes;
        }
        #endregion

        /// <summary>
        /// Seconds since 1970-01-01 UTC.
        /// </summary>
        public static long UnixSecondsNow()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }
    }
}
