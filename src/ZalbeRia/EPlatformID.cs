/*
 * Platform codes: PC is 0, Android 1 and IOS 2.
 */
namespace ZalbeRia
{
    public enum EPlatformID
    {
        PC,
        Android,
        IOS
    }
}
