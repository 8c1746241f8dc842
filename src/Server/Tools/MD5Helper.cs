using System.Security.Cryptography;
using System.Text;

namespace Server.Tools
{
    /// <summary>
    /// MD5 摘要
    /// </summary>
    public static class MD5Helper
    {
        /// <summary>
        /// MD5 of the UTF-8 bytes of str as upper-case hex; callers that sign in lower case call ToLower.
        /// </summary>
        public static string get_md5_string(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                return DataHelper.Bytes2HexString(md5.ComputeHash(Encoding.UTF8.GetBytes(str)));
            }
        }
    }
}
