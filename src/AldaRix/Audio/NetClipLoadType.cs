/*
 * Numeric load categories for network audio clips, starting at Dynamic as zero.
 */
namespace AldaRix.Audio
{
    /// <summary>
    /// 音频加载类型
    /// </summary>
    public enum NetClipLoadType
    {
        Dynamic = 0,
        Scene = 1,
        Player = 2,
        Common = 3,
    }
}
