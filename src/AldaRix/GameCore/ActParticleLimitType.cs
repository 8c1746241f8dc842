using ZalbeRia;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 动作限制器类型
    /// </summary>
    public enum ActParticleLimitType
    {
        /// <summary>
        /// 无限制
        /// </summary>
        None = 0,

        /// <summary>
        /// 自身特效数量限制
        /// </summary>
        SelfCountLimit = 1,

        /// <summary>
        ///  总量限制
        /// </summary>
        TotalCountLimit = 2,
        Player,
        Monster,
        ObjCountLimit,
    }
}
