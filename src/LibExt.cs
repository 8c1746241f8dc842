/// <summary>
/// 字符串扩展方法
/// </summary>
public static class LibExt
{
    /// <summary>
    /// Reads leading decimal digits and stops at the first other character, so "-12ab" gives -12
    /// and "ab12" gives 0; defValue is returned only for null or empty input, not for text without
    /// digits.
    /// </summary>
    public static int SafeToInt32(this string strNum, int defValue = 0)
    {
        if (string.IsNullOrEmpty(strNum))
            return defValue;

        int sign = 1;
        int result = 0;
        for (int i = 0; i < strNum.Length; i++)
        {
            char ch = strNum[i];
            if (char.IsDigit(ch))
            {
                result = result * 10 + (ch - '0');
            }
            else if (result == 0 && ch == '-')
            {
                // A minus counts only while the digits read so far total zero, e.g. "-7" sets sign
                // -1, then reads 7, giving -7.
                sign = -1;
            }
            else
            {
                break;
            }
        }
        return result * sign;
    }

    /// <summary>
    /// Same scan as SafeToInt32 but with a long accumulator; the default value is still an int.
    /// </summary>
    public static long SafeToInt64(this string strNum, int defValue = 0)
    {
        if (string.IsNullOrEmpty(strNum))
            return defValue;

        int sign = 1;
        long result = 0L;
        for (int i = 0; i < strNum.Length; i++)
        {
            char ch = strNum[i];
            if (char.IsDigit(ch))
            {
                result = result * 10L + (ch - '0');
            }
            else if (result == 0L && ch == '-')
            {
                sign = -1;
            }
            else
            {
                break;
            }
        }
        return result * sign;
    }

    /// <summary>
    /// Returns '\0' instead of throwing when index is at or past the end.
    /// </summary>
    public static char charAt(this string str, int index)
    {
        if (index < str.Length)
        {
            return str[index];
        }
        return '\0';
    }
}
