/*
 * Once and Clamp share the value 1, so they compare equal; Default is 0.
 */
namespace ZalbeRia
{
    public enum WrapMode
    {
        Once = 1,
        Loop,
        PingPong = 4,
        Default = 0,
        ClampForever = 8,
        Clamp = 1
    }
}
