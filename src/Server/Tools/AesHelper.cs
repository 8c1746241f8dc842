/*
 * Encrypts and decrypts whole byte arrays with AES. The key and IV are rebuilt on every call from
 * the password and the UTF-8 bytes of the salt through PBKDF2, so both directions must be given
 * the same pair.
 */
using System.Security.Cryptography;
using System.Text;

namespace Server.Tools
{
    /// <summary>
    /// AES (CBC, PKCS7) with the key and IV derived from a password and a salt, for StringEncrypt.
    /// </summary>
    public static class AesHelper
    {
        private static SymmetricAlgorithm CreateAes(string passwd, string saltValue)
        {
            // This constructor uses Rfc2898DeriveBytes' default iteration count and throws
            // ArgumentException when the salt is shorter than 8 bytes.
            Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(passwd, Encoding.UTF8.GetBytes(saltValue));
            AesManaged aes = new AesManaged();
            // The key is taken before the IV from one derived stream, so swapping these two lines
            // changes both values. AesManaged defaults to a 256-bit key and a 128-bit block, which
            // gives 32 key bytes and then 16 IV bytes.
            aes.Key = derive.GetBytes(aes.KeySize / 8);
            aes.IV = derive.GetBytes(aes.BlockSize / 8);
            return aes;
        }

        public static byte[] AesEncryptBytes(byte[] data, string passwd, string saltValue)
        {
            using (SymmetricAlgorithm aes = CreateAes(passwd, saltValue))
            using (ICryptoTransform transform = aes.CreateEncryptor())
            {
                // TransformFinalBlock processes all of data in one call and adds the padding. An
                // empty input still yields one full 16-byte block.
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        public static byte[] AesDecryptBytes(byte[] data, string passwd, string saltValue)
        {
            using (SymmetricAlgorithm aes = CreateAes(passwd, saltValue))
            using (ICryptoTransform transform = aes.CreateDecryptor())
            {
                // The padding is checked and removed here. A wrong password or salt, or truncated
                // input, usually ends in a CryptographicException rather than in garbage output.
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
