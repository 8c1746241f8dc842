/*
 * None is -1, so the four platform sections take the values 0 to 3.
 */
namespace ZalbeRia
{
    public enum ELoginSectionID
    {
        None = -1,
        Android_QQ,
        Android_WX,
        Ios_QQ,
        Ios_WX
    }
}
