/*
 * Cue cache modes run from 0 to 2, with Auto as the zero default.
 */
namespace ZalbeRia
{
    public enum CriCueCacheType
    {
        Auto,
        Manual,
        Persistent
    }
}
