/*
 * Int-backed log levels; Ignore is -1, so Info starts at 0.
 */
namespace Server.Tools
{
    public enum LogTypes : int
    {
        Ignore = -1,
        Info,
        Warning,
        Error,
        SQL
    }
}
