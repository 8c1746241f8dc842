namespace AldaRix.GameCore
{
    /// <summary>
    /// 动作状态
    /// </summary>
    public enum ActionState
    {
        /// <summary>
        /// 待机
        /// </summary>
        Idle,
        /// <summary>
        /// 移动
        /// </summary>
        Move,
        /// <summary>
        /// 施法
        /// </summary>
        Cast,
        /// <summary>
        /// 攻击
        /// </summary>
        Attack,
        /// <summary>
        /// 受击
        /// </summary>
        Injured,
        /// <summary>
        /// 死亡
        /// </summary>
        Death,
        /// <summary>
        /// 采集
        /// </summary>
        Collect,
        /// <summary>
        /// 膜拜
        /// </summary>
        MoBai,
        /// <summary>
        /// 跳跃
        /// </summary>
        Jump,
        /// <summary>
        /// 出生
        /// </summary>
        Birth,
        /// <summary>
        /// 传功
        /// </summary>
        ChuanGong,
        /// <summary>
        /// 眩晕
        /// </summary>
        Stun,
        /// <summary>
        /// 修仙状态
        /// </summary>
        XiuXianIdle,

        /// <summary>
        /// 砍伐动作1
        /// </summary>
        PreCuttingDown,

        /// <summary>
        /// 砍伐动作2
        /// </summary>
        CuttingDown,

        /// <summary>
        /// 砍伐动作3
        /// </summary>
        PostCuttingDown,

        /// <summary>
        /// 逆向死亡出生
        /// </summary>
        BirthReverseDie,

        /// <summary>
        /// The three interaction states run prepare, loop, then result, the same split as the three
        /// cutting-down states above.
        /// </summary>
        PreInterAction,     // 交互动作1（用于交互前准备一个动作）
        InterAction,         // 交互动作2（重复播放的动作）
        PostInterAction, // 交互动作3（用于交互结果播放的动作）

        MapTravelling,//地图穿梭

        /// <summary>
        /// MaxAction sits after every real state, so a new state must go above it or any count or
        /// array sized from MaxAction would leave it out.
        /// </summary>
        MaxAction,

        /// <summary>
        /// None comes after MaxAction, so it never counts as a state and its value shifts whenever
        /// a state is added.
        /// </summary>
        None,
        Walk = Move,
        Injure = Injured,
        ReverseDeath = BirthReverseDie,
    }
}
