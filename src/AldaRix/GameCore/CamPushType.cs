/*
 * Push-camera rules are numbered from one, so zero matches no named rule.
 */
using ZalbeRia;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 特效推镜规则类型
    /// </summary>
    public enum CamPushType : int
    {
        FixedAdditive = 1,
        PercentAdditive = 2,
        FixedVal = 3,
    }
}
