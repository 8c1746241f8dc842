/*
 * kModeUnknow is -1, and the other modes run from 0 to 5.
 */
namespace ZalbeRia
{
    public enum Mode
    {
        kModeUnknow = -1,
        kModeRealTime,
        kModeMessages,
        kModeTranslation,
        kModeRSTT,
        kModeHighQuality,
        kModeRSTS
    }
}
