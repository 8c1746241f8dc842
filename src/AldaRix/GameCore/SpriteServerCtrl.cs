/*
 * Enums for follow-fight state, play mode with a Max count sentinel, and two fixed map codes.
 */
using ZalbeRia;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 跟随战斗状态
    /// </summary>
    public enum FollowFightState
    {
        None = 0,
        ManualInCD,
    }

    public enum GamePlayMode
    {
        Normal = 0,
        FlyGame = 1,
        Max = 2
    }

    public enum CommonMapCode
    {
        ZhanMengLingDi = 990,
        YaTeLanDiSi = 40,
    }
}
