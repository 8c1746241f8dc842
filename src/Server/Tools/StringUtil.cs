namespace Server.Tools
{
    /// <summary>
    /// 字符串工具
    /// </summary>
    public static class StringUtil
    {
        /// <summary>
        /// Replaces each {n} in str with args[n]; text without placeholders comes back unchanged,
        /// and stray braces are left as they are.
        /// </summary>
        public static string substitute(string str, params object[] args)
        {
            if (str == null)
                return "";

            for (int i = 0; i < args.Length; i++)
            {
                str = str.Replace("{" + i + "}", args[i] == null ? "" : args[i].ToString());
            }
            return str;
        }

        /// <summary>
        /// 去除头尾空白, the Unicode spaces and the zero-width space and byte order mark included.
        /// </summary>
        public static string trim(string str)
        {
            if (str == null)
                return "";

            int start = 0;
            int end = str.Length - 1;
            while (start <= end && IsWhitespace(str[start]))
                start++;
            while (end >= start && IsWhitespace(str[end]))
                end--;
            return str.Substring(start, end - start + 1);
        }

        private static bool IsWhitespace(char c)
        {
            return char.IsWhiteSpace(c) || c == '\u200B' || c == '\uFEFF';
        }

        /// <summary>
        /// Compares dotted versions part by part as numbers: above 0 when version1 is newer, below
        /// 0 when it is older, 0 when equal. A missing part counts as 0, so "1.2" equals "1.2.0".
        /// </summary>
        public static int CompareVersion(string version1, string version2)
        {
            string[] parts1 = (version1 ?? "").Split('.');
            string[] parts2 = (version2 ?? "").Split('.');
            for (int i = 0; i < parts1.Length || i < parts2.Length; i++)
            {
                int v1 = 0, v2 = 0;
                if (i < parts1.Length)
                    int.TryParse(parts1[i], out v1);
                if (i < parts2.Length)
                    int.TryParse(parts2[i], out v2);
                if (v1 != v2)
                    return v1 > v2 ? 1 : -1;
            }
            return 0;
        }
    }
}
