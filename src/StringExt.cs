/// <summary>
/// Formatting on string itself: "a{0}".XFormat(1) is string.Format("a{0}", 1).
/// </summary>
public static class StringExt
{
    public static string XFormat(this string format, params object[] args)
    {
        return string.Format(format, args);
    }
}
