/*
 * Converts a string to hex-encoded AES ciphertext and back. Encrypt goes from UTF-8 bytes through
 * AesHelper.AesEncryptBytes to a hex string via DataHelper, and Decrypt runs the same steps in
 * reverse. Decrypt recovers the text only when given the same passwd and saltValue used to
 * encrypt. On empty input, and on every exception these methods catch, they log where applicable
 * and return null instead of throwing, so callers must test for null.
 */
using System;
using ZalbeRia;

namespace Server.Tools
{
    /// <summary>
    /// 字符串加密（AES算法）
    /// </summary>
    public class StringEncrypt
    {
        /// <summary>
        /// 字符串加密
        /// </summary>
        /// <param name="plainText"></param>
        /// <param name="passwd"></param>
        /// <param name="saltValue"></param>
        /// <returns></returns>
        public static string Encrypt(string plainText, string passwd, string saltValue)
        {
            // A null or empty input returns null rather than an empty string, so encrypting "" and
            // decrypting the result gives null, not "".
            if (string.IsNullOrEmpty(plainText))
                return null;

            // 文本 -> 数组
            byte[] textBytes = null;
            try
            {
                textBytes = (new System.Text.UTF8Encoding()).GetBytes(plainText);
            }
            catch (Exception e) { Debug.LogException(e); return null; }


            // AES加密
            byte[] encryptBytes = null;
            try
            {
                // Any exception from the AES step, such as one caused by a bad password or salt,
                // is logged and converted to a null result.
                encryptBytes = AesHelper.AesEncryptBytes(textBytes, passwd, saltValue);
            }
            catch (Exception e) { Debug.LogException(e); return null; }


            // 数组 -> 文本
            return DataHelper.Bytes2HexString(encryptBytes);
        }



        /// <summary>
        /// 字符串解密
        /// </summary>
        /// <param name="encryptText"></param>
        /// <param name="passwd"></param>
        /// <param name="saltValue"></param>
        /// <returns></returns>
        public static string Decrypt(string encryptText, string passwd, string saltValue)
        {
            if (string.IsNullOrEmpty(encryptText))
                return null;


            // 文本 -> 数组
            byte[] encryptBytes = DataHelper.HexString2Bytes(encryptText);
            // If the hex parse yields null, decryption stops here and returns null.
            if (encryptBytes == null) return null;


            // AES解密
            byte[] textBytes = null;
            try
            {
                textBytes = AesHelper.AesDecryptBytes(encryptBytes, passwd, saltValue);
            }
            catch (Exception e) { Debug.LogException(e); return null; }


            // 数组 -> 文本
            string plainText = null;
            try
            {
                // A default UTF8Encoding does not throw on invalid bytes; it replaces them with
                // U+FFFD. Decrypted bytes that are not valid UTF-8 therefore come back as altered
                // text rather than null.
                plainText = (new System.Text.UTF8Encoding()).GetString(textBytes, 0, textBytes.Length);
            }
            catch (Exception e) { Debug.LogException(e); return null; }

            return plainText;
        }



    }


}
